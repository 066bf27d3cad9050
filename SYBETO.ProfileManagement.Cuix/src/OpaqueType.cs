namespace SYBETO.ProfileManagement.Cuix
{
    using System.Xml.Serialization;

    /// <summary>
    /// Base of the element types the program does not read into: all their attributes and child elements are kept as they are,
    /// so a file written back keeps them. It has no members of its own beyond those, so a type deriving from it is written as
    /// before; a type with elements of its own must not derive from it (base members are written first).
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public abstract class OpaqueType : System.ICloneable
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

        /// <summary>
        /// The copy is of the deriving type.
        /// </summary>
        public object Clone()
        {
            SYBETO.ProfileManagement.Cuix.OpaqueType cloned = (SYBETO.ProfileManagement.Cuix.OpaqueType)this.MemberwiseClone();
            cloned.anyField = CuiClone.Nodes(this.anyField);
            cloned.anyAttrField = CuiClone.Nodes(this.anyAttrField);
            return cloned;
        }
    }

    /// <summary>
    /// Deep copies of the member kinds the CUI types share.
    /// </summary>
    internal static class CuiClone
    {
        public static T[] Nodes<T>(T[] nodes) where T : System.Xml.XmlNode
        {
            return (nodes == null) ? null : System.Array.ConvertAll(nodes, node => (T)node.CloneNode(true));
        }

        /// <summary>
        /// Items that are not ICloneable are taken over as they are.
        /// </summary>
        public static System.Collections.Generic.List<object> Items(System.Collections.Generic.List<object> items)
        {
            if ((items == null))
            {
                return null;
            }
            System.Collections.Generic.List<object> cloned = new System.Collections.Generic.List<object>();
            foreach (object item in items)
            {
                cloned.Add((item is System.ICloneable) ? ((System.ICloneable)(item)).Clone() : item);
            }
            return cloned;
        }
    }
}
