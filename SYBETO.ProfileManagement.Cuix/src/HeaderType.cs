namespace SYBETO.ProfileManagement.Cuix
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class HeaderType : System.ICloneable
    {
        private CommonConfigurationType commonConfigurationField;

        private WorkspaceRootType workspaceRootField;

        private System.Xml.XmlElement[] anyField;

        private System.Xml.XmlAttribute[] anyAttrField;

        public CommonConfigurationType CommonConfiguration
        {
            get
            {
                return this.commonConfigurationField;
            }
            set
            {
                this.commonConfigurationField = value;
            }
        }

        public WorkspaceRootType WorkspaceRoot
        {
            get
            {
                return this.workspaceRootField;
            }
            set
            {
                this.workspaceRootField = value;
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
            SYBETO.ProfileManagement.Cuix.HeaderType cloned = new SYBETO.ProfileManagement.Cuix.HeaderType();
            cloned.commonConfigurationField = (this.commonConfigurationField == null) ? null : ((SYBETO.ProfileManagement.Cuix.CommonConfigurationType)(this.commonConfigurationField.Clone()));
            cloned.workspaceRootField = (this.workspaceRootField == null) ? null : ((SYBETO.ProfileManagement.Cuix.WorkspaceRootType)(this.workspaceRootField.Clone()));
            cloned.anyField = CuiClone.Nodes(this.anyField);
            cloned.anyAttrField = CuiClone.Nodes(this.anyAttrField);
            return cloned;
        }
    }

}
