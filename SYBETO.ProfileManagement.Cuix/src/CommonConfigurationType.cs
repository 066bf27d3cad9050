namespace SYBETO.ProfileManagement.Cuix
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CommonConfigurationType : System.ICloneable
    {
        private System.Collections.Generic.List<CommonItemsType> commonItemsField;

        private System.Xml.XmlElement[] anyField;

        private System.Xml.XmlAttribute[] anyAttrField;

        [System.Xml.Serialization.XmlElementAttribute("CommonItems")]
        public System.Collections.Generic.List<CommonItemsType> CommonItems
        {
            get
            {
                return this.commonItemsField;
            }
            set
            {
                this.commonItemsField = value;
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
            SYBETO.ProfileManagement.Cuix.CommonConfigurationType cloned = new SYBETO.ProfileManagement.Cuix.CommonConfigurationType();
            if ((this.commonItemsField == null))
            {
                cloned.commonItemsField = null;
            }
            else
            {
                cloned.commonItemsField = new System.Collections.Generic.List<SYBETO.ProfileManagement.Cuix.CommonItemsType>();
                foreach (SYBETO.ProfileManagement.Cuix.CommonItemsType item in this.commonItemsField)
                {
                    cloned.commonItemsField.Add(((SYBETO.ProfileManagement.Cuix.CommonItemsType)(item.Clone())));
                }
            }
            cloned.anyField = CuiClone.Nodes(this.anyField);
            cloned.anyAttrField = CuiClone.Nodes(this.anyAttrField);
            return cloned;
        }
    }

}
