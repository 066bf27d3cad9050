namespace SYBETO.ProfileManagement.Cuix {
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSRibbonTabSourceReferenceType : System.ICloneable
    {
        
        private string menuGroupField;
        
        private string tabIdField;
        
        private bool showField;
        
        private bool isActiveField;
        
        private string uidField;
        
        private ModifiedRevType modifiedRevField;

        private List<WSRibbonPanelSourceReferenceType> wSRibbonPanelSourceReferenceField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MenuGroup {
            get {
                return this.menuGroupField;
            }
            set {
                this.menuGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TabId {
            get {
                return this.tabIdField;
            }
            set {
                this.tabIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Show {
            get {
                return this.showField;
            }
            set {
                this.showField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UID {
            get {
                return this.uidField;
            }
            set {
                this.uidField = value;
            }
        }
        
        public ModifiedRevType ModifiedRev {
            get {
                return this.modifiedRevField;
            }
            set {
                this.modifiedRevField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WSRibbonPanelSourceReference")]
        public List<WSRibbonPanelSourceReferenceType> WSRibbonPanelSourceReference {
            get {
                return this.wSRibbonPanelSourceReferenceField;
            }
            set {
                this.wSRibbonPanelSourceReferenceField = value;
            }
        }
        public object Clone()
        {
            SYBETO.ProfileManagement.Cuix.WSRibbonTabSourceReferenceType cloned = new SYBETO.ProfileManagement.Cuix.WSRibbonTabSourceReferenceType();
            
            cloned.isActiveField = this.isActiveField;
            cloned.menuGroupField = this.menuGroupField;
            cloned.showField = this.showField;
            cloned.tabIdField = this.tabIdField;
            cloned.uidField = this.uidField;
            if ((this.modifiedRevField == null))
            {
                cloned.modifiedRevField = null;
            }
            else
            {
                if ((this.modifiedRevField != null))
                {
                    cloned.modifiedRevField = ((SYBETO.ProfileManagement.Cuix.ModifiedRevType)(this.modifiedRevField.Clone()));
                }
            }
            if ((this.wSRibbonPanelSourceReferenceField == null))
            {
                cloned.wSRibbonPanelSourceReferenceField = null;
            }
            else
            {
                cloned.wSRibbonPanelSourceReferenceField = new System.Collections.Generic.List<SYBETO.ProfileManagement.Cuix.WSRibbonPanelSourceReferenceType>();
                foreach (SYBETO.ProfileManagement.Cuix.WSRibbonPanelSourceReferenceType item in this.wSRibbonPanelSourceReferenceField)
                {
                    cloned.wSRibbonPanelSourceReferenceField.Add(((SYBETO.ProfileManagement.Cuix.WSRibbonPanelSourceReferenceType)(item.Clone())));
                }
            }
            return cloned;
        }        
    }
}
