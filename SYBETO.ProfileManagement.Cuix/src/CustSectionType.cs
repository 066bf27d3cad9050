namespace SYBETO.ProfileManagement.Cuix
{
    using System.Xml.Serialization;

    /// <summary>
    /// Root of a CUI file and of the header part of a .cuix. Elements and attributes without a typed member are kept as they are, so a file written back keeps them.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("CustSection", Namespace = "", IsNullable = false)]
    public class CustSectionType : System.ICloneable
    {
        private FileVersionType fileVersionField;

        private HeaderType headerField;

        private MenuGroupType menuGroupField;

        private System.Xml.XmlElement[] anyField;

        private System.Xml.XmlAttribute[] anyAttrField;

        public FileVersionType FileVersion
        {
            get
            {
                return this.fileVersionField;
            }
            set
            {
                this.fileVersionField = value;
            }
        }

        public HeaderType Header
        {
            get
            {
                return this.headerField;
            }
            set
            {
                this.headerField = value;
            }
        }

        public MenuGroupType MenuGroup
        {
            get
            {
                return this.menuGroupField;
            }
            set
            {
                this.menuGroupField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            get
            {
                return this.anyAttrField;
            }
            set
            {
                this.anyAttrField = value;
            }
        }

        public object Clone()
        {
            SYBETO.ProfileManagement.Cuix.CustSectionType cloned = new SYBETO.ProfileManagement.Cuix.CustSectionType();
            cloned.fileVersionField = (this.fileVersionField == null) ? null : ((SYBETO.ProfileManagement.Cuix.FileVersionType)(this.fileVersionField.Clone()));
            cloned.headerField = (this.headerField == null) ? null : ((SYBETO.ProfileManagement.Cuix.HeaderType)(this.headerField.Clone()));
            cloned.menuGroupField = (this.menuGroupField == null) ? null : ((SYBETO.ProfileManagement.Cuix.MenuGroupType)(this.menuGroupField.Clone()));
            cloned.anyField = CuiClone.Nodes(this.anyField);
            cloned.anyAttrField = CuiClone.Nodes(this.anyAttrField);
            return cloned;
        }
    }

}
