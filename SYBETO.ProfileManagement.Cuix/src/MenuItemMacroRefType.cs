#pragma warning disable 1591

namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MenuItemMacroRefType : object, System.ICloneable {
        
        private string menuMacroIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MenuMacroID {
            get {
                return this.menuMacroIDField;
            }
            set {
                this.menuMacroIDField = value;
            }
        }

        public object Clone()
        {
            MenuItemMacroRefType res = new MenuItemMacroRefType();

            res.menuMacroIDField = this.menuMacroIDField;

            return res;
        }
    }
}
