#pragma warning disable 1591

namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PopMenuType : object, System.ICloneable {
        
        private ModifiedRevType modifiedRevField;
        
        private string aliasField;
        
        private NameType nameField;
        
        private DescriptionType descriptionField;
        
        private System.Collections.Generic.List<PopMenuItem> popMenuItemField;
        
        private bool hasDieselField;
        
        private string uIDField;
        
        /// <remarks/>
        public ModifiedRevType ModifiedRev {
            get {
                return this.modifiedRevField;
            }
            set {
                this.modifiedRevField = value;
            }
        }
        
        /// <remarks/>
        public string Alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        /// <remarks/>
        public NameType Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public DescriptionType Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PopMenuItem")]
        public System.Collections.Generic.List<PopMenuItem> PopMenuItem {
            get {
                return this.popMenuItemField;
            }
            set {
                this.popMenuItemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool hasDiesel {
            get {
                return this.hasDieselField;
            }
            set {
                this.hasDieselField = value;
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
            PopMenuType res = new PopMenuType();

            res.aliasField          = this.aliasField;
            res.descriptionField    = this.descriptionField == null ? null : (DescriptionType)this.descriptionField.Clone();
            res.hasDieselField      = this.hasDieselField;
            res.modifiedRevField    = this.modifiedRevField == null ? null : (ModifiedRevType)this.modifiedRevField.Clone();
            res.nameField           = this.nameField == null ? null : (NameType)this.nameField.Clone();

			if (this.popMenuItemField == null)
				res.popMenuItemField = null;
			else
			{
				res.popMenuItemField = new System.Collections.Generic.List<PopMenuItem>();

				foreach (PopMenuItem tbt in this.popMenuItemField)
				{
					res.popMenuItemField.Add(tbt.Clone() as PopMenuItem);
				}

			}

			res.uIDField            = this.uIDField;

            return res;
        }
    }
}
