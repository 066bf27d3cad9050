#pragma warning disable 1591

namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PopMenuItem : object, System.ICloneable {
        
        private ModifiedRevType modifiedRevField;
        
        private NameRefType nameRefField;
        
        private MenuItemType menuItemField;

        private bool isSeparatorField = false;
        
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
        public NameRefType NameRef {
            get {
                return this.nameRefField;
            }
            set {
                this.nameRefField = value;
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
            PopMenuItem res = new PopMenuItem();

			res.hasDieselField   = this.hasDieselField;
			res.isSeparatorField = this.isSeparatorField;
			res.uIDField         = this.uIDField;

			res.menuItemField    = this.menuItemField == null ? null : (MenuItemType)this.menuItemField.Clone();
            res.modifiedRevField = this.modifiedRevField == null ? null : (ModifiedRevType)this.modifiedRevField.Clone();
            res.nameRefField     = this.nameRefField == null ? null : (NameRefType)this.nameRefField.Clone();

            return res;
        }
    }
}
