namespace SYBETO.ProfileManagement.Cuix
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("WorkspaceRoot", Namespace = "", IsNullable = false)]
    public class WorkspaceRootType : System.ICloneable
    {
        private WorkspaceConfigRootType workspaceConfigRootField;

        private System.Collections.Generic.List<WorkspaceType> workspaceField;

        private System.Xml.XmlElement[] anyField;

        private System.Xml.XmlAttribute[] anyAttrField;

        public WorkspaceConfigRootType WorkspaceConfigRoot
        {
            get
            {
                return this.workspaceConfigRootField;
            }
            set
            {
                this.workspaceConfigRootField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Workspace")]
        public System.Collections.Generic.List<WorkspaceType> Workspace
        {
            get
            {
                return this.workspaceField;
            }
            set
            {
                this.workspaceField = value;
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
            SYBETO.ProfileManagement.Cuix.WorkspaceRootType cloned = new SYBETO.ProfileManagement.Cuix.WorkspaceRootType();
            cloned.workspaceConfigRootField = (this.workspaceConfigRootField == null) ? null : ((SYBETO.ProfileManagement.Cuix.WorkspaceConfigRootType)(this.workspaceConfigRootField.Clone()));
            if ((this.workspaceField == null))
            {
                cloned.workspaceField = null;
            }
            else
            {
                cloned.workspaceField = new System.Collections.Generic.List<SYBETO.ProfileManagement.Cuix.WorkspaceType>();
                foreach (SYBETO.ProfileManagement.Cuix.WorkspaceType item in this.workspaceField)
                {
                    cloned.workspaceField.Add(((SYBETO.ProfileManagement.Cuix.WorkspaceType)(item.Clone())));
                }
            }
            cloned.anyField = CuiClone.Nodes(this.anyField);
            cloned.anyAttrField = CuiClone.Nodes(this.anyAttrField);
            return cloned;
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WorkspaceConfigRootType : System.ICloneable
    {
        private System.Collections.Generic.List<WorkspaceConfigType> workspaceConfigField;

        private System.Xml.XmlElement[] anyField;

        private System.Xml.XmlAttribute[] anyAttrField;

        [System.Xml.Serialization.XmlElementAttribute("WorkspaceConfig")]
        public System.Collections.Generic.List<WorkspaceConfigType> WorkspaceConfig
        {
            get
            {
                return this.workspaceConfigField;
            }
            set
            {
                this.workspaceConfigField = value;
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
            SYBETO.ProfileManagement.Cuix.WorkspaceConfigRootType cloned = new SYBETO.ProfileManagement.Cuix.WorkspaceConfigRootType();
            if ((this.workspaceConfigField == null))
            {
                cloned.workspaceConfigField = null;
            }
            else
            {
                cloned.workspaceConfigField = new System.Collections.Generic.List<SYBETO.ProfileManagement.Cuix.WorkspaceConfigType>();
                foreach (SYBETO.ProfileManagement.Cuix.WorkspaceConfigType item in this.workspaceConfigField)
                {
                    cloned.workspaceConfigField.Add(((SYBETO.ProfileManagement.Cuix.WorkspaceConfigType)(item.Clone())));
                }
            }
            cloned.anyField = CuiClone.Nodes(this.anyField);
            cloned.anyAttrField = CuiClone.Nodes(this.anyAttrField);
            return cloned;
        }
    }

}
