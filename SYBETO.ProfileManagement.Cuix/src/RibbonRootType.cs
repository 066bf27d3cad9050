namespace SYBETO.ProfileManagement.Cuix
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("RibbonRoot", Namespace = "", IsNullable = false)]
    public class RibbonRootType : System.ICloneable
    {
        private RibbonPanelSourceCollectionType ribbonPanelSourceCollectionFiled;
        public RibbonPanelSourceCollectionType RibbonPanelSourceCollection
        {
            get
            {
                return this.ribbonPanelSourceCollectionFiled;
            }
            set
            {
                this.ribbonPanelSourceCollectionFiled = value;
            }
        }

        private RibbonTabSourceCollectionType ribbonTabSourceCollectionField;

        private RibbonTabSelectorsType ribbonTabSelectorsField;

        public RibbonTabSourceCollectionType RibbonTabSourceCollection
        {
            get
            {
                return this.ribbonTabSourceCollectionField;
            }
            set
            {
                this.ribbonTabSourceCollectionField = value;
            }
        }

        public RibbonTabSelectorsType RibbonTabSelectors
        {
            get
            {
                return this.ribbonTabSelectorsField;
            }
            set
            {
                this.ribbonTabSelectorsField = value;
            }
        }
        public object Clone()
        {
            SYBETO.ProfileManagement.Cuix.RibbonRootType cloned = new SYBETO.ProfileManagement.Cuix.RibbonRootType();
            cloned.ribbonPanelSourceCollectionFiled = (this.ribbonPanelSourceCollectionFiled == null) ? null : ((SYBETO.ProfileManagement.Cuix.RibbonPanelSourceCollectionType)(this.ribbonPanelSourceCollectionFiled.Clone()));
            cloned.ribbonTabSourceCollectionField = (this.ribbonTabSourceCollectionField == null) ? null : ((SYBETO.ProfileManagement.Cuix.RibbonTabSourceCollectionType)(this.ribbonTabSourceCollectionField.Clone()));
            cloned.ribbonTabSelectorsField = (this.ribbonTabSelectorsField == null) ? null : ((SYBETO.ProfileManagement.Cuix.RibbonTabSelectorsType)(this.ribbonTabSelectorsField.Clone()));
            return cloned;
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RibbonPanelSourceCollectionType : System.ICloneable
    {
        private System.Collections.Generic.List<RibbonPanelSourceType> ribbonPanelSourceField;

        [System.Xml.Serialization.XmlElementAttribute("RibbonPanelSource")]
        public System.Collections.Generic.List<RibbonPanelSourceType> RibbonPanelSource
        {
            get
            {
                return this.ribbonPanelSourceField;
            }
            set
            {
                this.ribbonPanelSourceField = value;
            }
        }
        public object Clone()
        {
            SYBETO.ProfileManagement.Cuix.RibbonPanelSourceCollectionType cloned = new SYBETO.ProfileManagement.Cuix.RibbonPanelSourceCollectionType();

            if ((this.ribbonPanelSourceField == null))
            {
                cloned.ribbonPanelSourceField = null;
            }
            else
            {
                cloned.ribbonPanelSourceField = new System.Collections.Generic.List<SYBETO.ProfileManagement.Cuix.RibbonPanelSourceType>();
                foreach (SYBETO.ProfileManagement.Cuix.RibbonPanelSourceType item in this.ribbonPanelSourceField)
                {
                    cloned.ribbonPanelSourceField.Add(((SYBETO.ProfileManagement.Cuix.RibbonPanelSourceType)(item.Clone())));
                }
            }
            return cloned;
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RibbonTabSourceCollectionType : System.ICloneable
    {

        private System.Collections.Generic.List<RibbonTabSourceType> ribbonTabSourceField;

        [System.Xml.Serialization.XmlElementAttribute("RibbonTabSource")]
        public System.Collections.Generic.List<RibbonTabSourceType> RibbonTabSource
        {
            get
            {
                return this.ribbonTabSourceField;
            }
            set
            {
                this.ribbonTabSourceField = value;
            }
        }
        public object Clone()
        {
            SYBETO.ProfileManagement.Cuix.RibbonTabSourceCollectionType cloned = new SYBETO.ProfileManagement.Cuix.RibbonTabSourceCollectionType();

            if ((this.ribbonTabSourceField == null))
            {
                cloned.ribbonTabSourceField = null;
            }
            else
            {
                cloned.ribbonTabSourceField = new System.Collections.Generic.List<SYBETO.ProfileManagement.Cuix.RibbonTabSourceType>();
                foreach (SYBETO.ProfileManagement.Cuix.RibbonTabSourceType item in this.ribbonTabSourceField)
                {
                    cloned.ribbonTabSourceField.Add(((SYBETO.ProfileManagement.Cuix.RibbonTabSourceType)(item.Clone())));
                }
            }
            return cloned;
        }
    }

}
