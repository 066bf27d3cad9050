#pragma warning disable 1591

namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MacroGroupType : object, System.ICloneable {
        
        private System.Collections.Generic.List<MenuMacroType> menuMacroField;
        
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MenuMacro")]
        public System.Collections.Generic.List<MenuMacroType> MenuMacro {
            get {
                return this.menuMacroField;
            }
            set {
                this.menuMacroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        public object Clone()
        {
			MacroGroupType res = new MacroGroupType();

			if (this.menuMacroField == null)
				res.menuMacroField = null;
			else
			{
				res.menuMacroField = new System.Collections.Generic.List<MenuMacroType>();

				foreach (MenuMacroType mmt in this.menuMacroField)
				{
					res.menuMacroField.Add(mmt.Clone() as MenuMacroType);
				}
			}

			res.nameField = this.nameField;

			return res;
		}
    }
}
