namespace SYBETO.ProfileManagement.Cuix
{
    using System.Collections.Generic;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSQuickAccessToolbarRootType : System.ICloneable
    {

        private List<WSQuickAccessToolbarReferenceType> wSQuickAccessToolbarReferenceField;

        [System.Xml.Serialization.XmlElementAttribute("WSQuickAccessToolbarReference")]
        public List<WSQuickAccessToolbarReferenceType> WSQuickAccessToolbarReference
        {
            get
            {
                return this.wSQuickAccessToolbarReferenceField;
            }
            set
            {
                this.wSQuickAccessToolbarReferenceField = value;
            }
        }
        public object Clone()
        {
            SYBETO.ProfileManagement.Cuix.WSQuickAccessToolbarRootType cloned = new SYBETO.ProfileManagement.Cuix.WSQuickAccessToolbarRootType();

            if ((this.wSQuickAccessToolbarReferenceField == null))
            {
                cloned.wSQuickAccessToolbarReferenceField = null;
            }
            else
            {
                cloned.wSQuickAccessToolbarReferenceField = new System.Collections.Generic.List<SYBETO.ProfileManagement.Cuix.WSQuickAccessToolbarReferenceType>();
                foreach (SYBETO.ProfileManagement.Cuix.WSQuickAccessToolbarReferenceType item in this.wSQuickAccessToolbarReferenceField)
                {
                    cloned.wSQuickAccessToolbarReferenceField.Add(((SYBETO.ProfileManagement.Cuix.WSQuickAccessToolbarReferenceType)(item.Clone())));
                }
            }
            return cloned;
        }
    }
}
