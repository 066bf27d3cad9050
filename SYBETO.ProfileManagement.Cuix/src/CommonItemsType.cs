namespace SYBETO.ProfileManagement.Cuix
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CommonItemsType : System.ICloneable
    {
        private System.Collections.Generic.List<string> partialMenuFileField;

        private System.Xml.XmlElement[] anyField;

        private System.Xml.XmlAttribute[] anyAttrField;

        [System.Xml.Serialization.XmlElementAttribute("PartialMenuFile")]
        public System.Collections.Generic.List<string> PartialMenuFile
        {
            get
            {
                return this.partialMenuFileField;
            }
            set
            {
                this.partialMenuFileField = value;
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
            SYBETO.ProfileManagement.Cuix.CommonItemsType cloned = new SYBETO.ProfileManagement.Cuix.CommonItemsType();
            if ((this.partialMenuFileField == null))
            {
                cloned.partialMenuFileField = null;
            }
            else
            {
                cloned.partialMenuFileField = new System.Collections.Generic.List<string>();
                foreach (string item in this.partialMenuFileField)
                {
                    cloned.partialMenuFileField.Add(item);
                }
            }
            cloned.anyField = CuiClone.Nodes(this.anyField);
            cloned.anyAttrField = CuiClone.Nodes(this.anyAttrField);
            return cloned;
        }
    }

}
