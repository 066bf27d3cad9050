#pragma warning disable 1591

namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MenuMacroType : object, System.ICloneable {
        
        private MacroType macroField;
        
        private string uIDField;
        
        /// <remarks/>
        public MacroType Macro {
            get {
                return this.macroField;
            }
            set {
                this.macroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UID {
            get {
                return this.uIDField;
            }
            set {
                this.uIDField = value;
            }
        }

        public object Clone()
        {
			MenuMacroType res = new MenuMacroType();

			res.macroField = this.macroField == null ? null : (SYBETO.ProfileManagement.Cuix.MacroType)this.macroField.Clone();
			res.uIDField = this.uIDField;

			return res;
		}
    }
}
