#pragma warning disable 1591

namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ToolbarButtonType : object, System.ICloneable {
        
        private ModifiedRevType modifiedRevField;
        
        private NameType nameField;
        
        private MenuItemType menuItemField;

        private bool isSeparatorField = false;
        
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
        public NameType Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public MenuItemType MenuItem {
            get {
                return this.menuItemField;
            }
            set {
                this.menuItemField = value;
            }
        }

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public bool IsSeparator
		{
			get
			{
				return this.isSeparatorField;
			}
			set
			{
				this.isSeparatorField = value;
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
			ToolbarButtonType res = new ToolbarButtonType();

			res.isSeparatorField  = this.isSeparatorField;
			res.menuItemField     = this.menuItemField == null ? null : (SYBETO.ProfileManagement.Cuix.MenuItemType)this.menuItemField.Clone();
			res.modifiedRevField  = this.modifiedRevField == null ? null : (SYBETO.ProfileManagement.Cuix.ModifiedRevType)this.modifiedRevField.Clone();
			res.nameField         = this.nameField == null ? null : (SYBETO.ProfileManagement.Cuix.NameType)this.nameField.Clone();
			res.uIDField          = this.uIDField;

			return res;
		}
    }
}
