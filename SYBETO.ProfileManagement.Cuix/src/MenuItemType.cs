#pragma warning disable 1591

namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MenuItemType : object, System.ICloneable {
        
        private MenuItemMacroRefType macroRefField;
        
        /// <remarks/>
        public MenuItemMacroRefType MacroRef {
            get {
                return this.macroRefField;
            }
            set {
                this.macroRefField = value;
            }
        }

        public object Clone()
        {
            MenuItemType res = new MenuItemType();

            res.macroRefField = this.macroRefField == null ? null : (SYBETO.ProfileManagement.Cuix.MenuItemMacroRefType)this.macroRefField.Clone();

            return res;
        }
    }
}
