#pragma warning disable 1591

namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ToolbarType : object, System.ICloneable {
        
        private ModifiedRevType modifiedRevField;
        
        private string aliasField;
        
        private DescriptionType descriptionField;
        
        private NameType nameField;
        
        private System.Collections.Generic.List<ToolbarButtonType> toolbarButtonField;
        
        private string toolbarOrientField;
        
        private string toolbarVisibleField;
        
        private int xvalField;
        
        private int yvalField;

        private int rowsField;
        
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
        public DescriptionType Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("ToolbarButton")]
        public System.Collections.Generic.List<ToolbarButtonType> ToolbarButton {
            get {
                return this.toolbarButtonField;
            }
            set {
                this.toolbarButtonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolbarOrient {
            get {
                return this.toolbarOrientField;
            }
            set {
                this.toolbarOrientField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolbarVisible {
            get {
                return this.toolbarVisibleField;
            }
            set {
                this.toolbarVisibleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int xval {
            get {
                return this.xvalField;
            }
            set {
                this.xvalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int yval {
            get {
                return this.yvalField;
            }
            set {
                this.yvalField = value;
            }
        }

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int rows
		{
			get
			{
				return this.rowsField;
			}
			set
			{
				this.rowsField = value;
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
			ToolbarType res = new ToolbarType();

			res.aliasField          = this.aliasField;
			res.descriptionField    = this.descriptionField;
			res.modifiedRevField    = this.modifiedRevField == null ? null : (SYBETO.ProfileManagement.Cuix.ModifiedRevType)this.modifiedRevField.Clone();
			res.nameField           = this.nameField == null ? null : (SYBETO.ProfileManagement.Cuix.NameType)this.nameField.Clone();
			res.rowsField           = this.rowsField;

			if (this.toolbarButtonField == null)
				res.toolbarButtonField = null;
			else
			{
				res.toolbarButtonField = new System.Collections.Generic.List<ToolbarButtonType>();

				foreach (ToolbarButtonType tbt in this.toolbarButtonField)
				{
					res.toolbarButtonField.Add(tbt.Clone() as ToolbarButtonType);
				}

			}
			res.toolbarOrientField  = this.toolbarOrientField;
			res.toolbarVisibleField = this.toolbarVisibleField;
			res.uIDField            = this.uIDField;
			res.xvalField           = this.xvalField;
			res.yvalField           = this.yvalField;

			return res;
		}
    }
}
