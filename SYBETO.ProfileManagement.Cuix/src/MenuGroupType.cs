#pragma warning disable 1591

namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("MenuGroup", Namespace="", IsNullable=false)]
    public partial class MenuGroupType : object, System.ICloneable {
        
        private System.Collections.Generic.List<MacroGroupType> macroGroupField;
        
        private MenuRootType menuRootField;
        
        private string nameField;

        private string displayNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MacroGroup")]
        public System.Collections.Generic.List<MacroGroupType> MacroGroup {
            get {
                return this.macroGroupField;
            }
            set {
                this.macroGroupField = value;
            }
        }
        
        /// <remarks/>
        public MenuRootType MenuRoot {
            get {
                return this.menuRootField;
            }
            set {
                this.menuRootField = value;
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DisplayName
        {
            get
            {
                return this.displayNameField;
            }
            set
            {
                this.displayNameField = value;
            }
        }

        public object Clone()
        {
			MenuGroupType res = new MenuGroupType();

			if (this.macroGroupField == null)
				res.macroGroupField = null;
			else
			{
				res.macroGroupField = new System.Collections.Generic.List<MacroGroupType>();

				foreach (MacroGroupType mgt in this.macroGroupField)
				{
					res.macroGroupField.Add(mgt.Clone() as MacroGroupType);
				}

			}

			res.menuRootField = this.menuRootField == null ? null : (SYBETO.ProfileManagement.Cuix.MenuRootType)this.menuRootField.Clone();
			res.nameField = this.nameField;
			res.displayNameField = this.displayNameField;

			return res;

		}
    }
}
