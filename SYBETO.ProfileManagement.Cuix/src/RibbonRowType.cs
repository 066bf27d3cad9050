namespace SYBETO.ProfileManagement.Cuix
{
    using System.Xml.Serialization;

    /// <summary>
    /// Its items are buttons, controls, row panels and separators; XmlSerializerCache maps their element names onto RibbonRowItem.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RibbonRowType : System.ICloneable
    {
        private System.Collections.Generic.List<object> ribbonRowItemField;

        private System.Xml.XmlElement[] anyField;

        private System.Xml.XmlAttribute[] anyAttrField;

        public System.Collections.Generic.List<object> RibbonRowItem
        {
            get
            {
                return this.ribbonRowItemField;
            }
            set
            {
                this.ribbonRowItemField = value;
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
            SYBETO.ProfileManagement.Cuix.RibbonRowType cloned = new SYBETO.ProfileManagement.Cuix.RibbonRowType();
            cloned.ribbonRowItemField = CuiClone.Items(this.ribbonRowItemField);
            cloned.anyField = CuiClone.Nodes(this.anyField);
            cloned.anyAttrField = CuiClone.Nodes(this.anyAttrField);
            return cloned;
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RibbonSplitButtonType : System.ICloneable
    {
        private System.Collections.Generic.List<object> ribbonSplitButtonItemField;

        private System.Xml.XmlElement[] anyField;

        private System.Xml.XmlAttribute[] anyAttrField;

        public System.Collections.Generic.List<object> RibbonSplitButtonItem
        {
            get
            {
                return this.ribbonSplitButtonItemField;
            }
            set
            {
                this.ribbonSplitButtonItemField = value;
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
            SYBETO.ProfileManagement.Cuix.RibbonSplitButtonType cloned = new SYBETO.ProfileManagement.Cuix.RibbonSplitButtonType();
            cloned.ribbonSplitButtonItemField = CuiClone.Items(this.ribbonSplitButtonItemField);
            cloned.anyField = CuiClone.Nodes(this.anyField);
            cloned.anyAttrField = CuiClone.Nodes(this.anyAttrField);
            return cloned;
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RibbonRowPanelType : OpaqueType
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RibbonToggleButtonType : OpaqueType
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RibbonControlType : OpaqueType
    {
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RibbonSeparatorType : OpaqueType
    {
    }

}
