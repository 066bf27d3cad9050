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
            if ((this.ribbonRowItemField == null))
            {
                cloned.ribbonRowItemField = null;
            }
            else
            {
                cloned.ribbonRowItemField = new System.Collections.Generic.List<object>();
                foreach (object item in this.ribbonRowItemField)
                {
                    cloned.ribbonRowItemField.Add((item is System.ICloneable) ? ((System.ICloneable)(item)).Clone() : item);
                }
            }
            cloned.anyField = (this.anyField == null) ? null : System.Array.ConvertAll(this.anyField, node => (System.Xml.XmlElement)node.CloneNode(true));
            cloned.anyAttrField = (this.anyAttrField == null) ? null : System.Array.ConvertAll(this.anyAttrField, node => (System.Xml.XmlAttribute)node.CloneNode(true));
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
            if ((this.ribbonSplitButtonItemField == null))
            {
                cloned.ribbonSplitButtonItemField = null;
            }
            else
            {
                cloned.ribbonSplitButtonItemField = new System.Collections.Generic.List<object>();
                foreach (object item in this.ribbonSplitButtonItemField)
                {
                    cloned.ribbonSplitButtonItemField.Add((item is System.ICloneable) ? ((System.ICloneable)(item)).Clone() : item);
                }
            }
            cloned.anyField = (this.anyField == null) ? null : System.Array.ConvertAll(this.anyField, node => (System.Xml.XmlElement)node.CloneNode(true));
            cloned.anyAttrField = (this.anyAttrField == null) ? null : System.Array.ConvertAll(this.anyAttrField, node => (System.Xml.XmlAttribute)node.CloneNode(true));
            return cloned;
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RibbonRowPanelType : System.ICloneable
    {
        private System.Xml.XmlElement[] anyField;

        private System.Xml.XmlAttribute[] anyAttrField;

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
            SYBETO.ProfileManagement.Cuix.RibbonRowPanelType cloned = new SYBETO.ProfileManagement.Cuix.RibbonRowPanelType();
            cloned.anyField = (this.anyField == null) ? null : System.Array.ConvertAll(this.anyField, node => (System.Xml.XmlElement)node.CloneNode(true));
            cloned.anyAttrField = (this.anyAttrField == null) ? null : System.Array.ConvertAll(this.anyAttrField, node => (System.Xml.XmlAttribute)node.CloneNode(true));
            return cloned;
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RibbonToggleButtonType : System.ICloneable
    {
        private System.Xml.XmlElement[] anyField;

        private System.Xml.XmlAttribute[] anyAttrField;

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
            SYBETO.ProfileManagement.Cuix.RibbonToggleButtonType cloned = new SYBETO.ProfileManagement.Cuix.RibbonToggleButtonType();
            cloned.anyField = (this.anyField == null) ? null : System.Array.ConvertAll(this.anyField, node => (System.Xml.XmlElement)node.CloneNode(true));
            cloned.anyAttrField = (this.anyAttrField == null) ? null : System.Array.ConvertAll(this.anyAttrField, node => (System.Xml.XmlAttribute)node.CloneNode(true));
            return cloned;
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RibbonControlType : System.ICloneable
    {
        private System.Xml.XmlElement[] anyField;

        private System.Xml.XmlAttribute[] anyAttrField;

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
            SYBETO.ProfileManagement.Cuix.RibbonControlType cloned = new SYBETO.ProfileManagement.Cuix.RibbonControlType();
            cloned.anyField = (this.anyField == null) ? null : System.Array.ConvertAll(this.anyField, node => (System.Xml.XmlElement)node.CloneNode(true));
            cloned.anyAttrField = (this.anyAttrField == null) ? null : System.Array.ConvertAll(this.anyAttrField, node => (System.Xml.XmlAttribute)node.CloneNode(true));
            return cloned;
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RibbonSeparatorType : System.ICloneable
    {
        private System.Xml.XmlElement[] anyField;

        private System.Xml.XmlAttribute[] anyAttrField;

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
            SYBETO.ProfileManagement.Cuix.RibbonSeparatorType cloned = new SYBETO.ProfileManagement.Cuix.RibbonSeparatorType();
            cloned.anyField = (this.anyField == null) ? null : System.Array.ConvertAll(this.anyField, node => (System.Xml.XmlElement)node.CloneNode(true));
            cloned.anyAttrField = (this.anyAttrField == null) ? null : System.Array.ConvertAll(this.anyAttrField, node => (System.Xml.XmlAttribute)node.CloneNode(true));
            return cloned;
        }
    }

}
