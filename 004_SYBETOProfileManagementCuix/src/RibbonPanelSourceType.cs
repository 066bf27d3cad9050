namespace SYBETO.ProfileManagement.Cuix
{
    using System.Xml.Serialization;

    /// <summary>
    /// Its items are rows and panel breaks; XmlSerializerCache maps their element names onto RibbonPanelSourceItem.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RibbonPanelSourceType : System.ICloneable
    {
        private System.Collections.Generic.List<object> ribbonPanelSourceItemField;

        private System.Xml.XmlElement[] anyField;

        private System.Xml.XmlAttribute[] anyAttrField;

        public System.Collections.Generic.List<object> RibbonPanelSourceItem
        {
            get
            {
                return this.ribbonPanelSourceItemField;
            }
            set
            {
                this.ribbonPanelSourceItemField = value;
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
            SYBETO.ProfileManagement.Cuix.RibbonPanelSourceType cloned = new SYBETO.ProfileManagement.Cuix.RibbonPanelSourceType();
            if ((this.ribbonPanelSourceItemField == null))
            {
                cloned.ribbonPanelSourceItemField = null;
            }
            else
            {
                cloned.ribbonPanelSourceItemField = new System.Collections.Generic.List<object>();
                foreach (object item in this.ribbonPanelSourceItemField)
                {
                    cloned.ribbonPanelSourceItemField.Add((item is System.ICloneable) ? ((System.ICloneable)(item)).Clone() : item);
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
    public class RibbonPanelBreakType : System.ICloneable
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
            SYBETO.ProfileManagement.Cuix.RibbonPanelBreakType cloned = new SYBETO.ProfileManagement.Cuix.RibbonPanelBreakType();
            cloned.anyField = (this.anyField == null) ? null : System.Array.ConvertAll(this.anyField, node => (System.Xml.XmlElement)node.CloneNode(true));
            cloned.anyAttrField = (this.anyAttrField == null) ? null : System.Array.ConvertAll(this.anyAttrField, node => (System.Xml.XmlAttribute)node.CloneNode(true));
            return cloned;
        }
    }

}
