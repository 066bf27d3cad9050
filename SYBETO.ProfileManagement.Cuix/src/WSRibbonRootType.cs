namespace SYBETO.ProfileManagement.Cuix {
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSRibbonRootType : System.ICloneable
    {
        
        private string autoHideModeField;
        
        private string lockModeField;
        
        private bool showPanelTitleInHorizontalOrientationField;
        
        private bool showPanelTitleInVerticalOrientationField;
        
        private ModifiedRevType modifiedRevField;

        private List<WSRibbonTabSourceReferenceType> wSRibbonTabSourceReferenceField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AutoHideMode {
            get {
                return this.autoHideModeField;
            }
            set {
                this.autoHideModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LockMode {
            get {
                return this.lockModeField;
            }
            set {
                this.lockModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ShowPanelTitleInHorizontalOrientation {
            get {
                return this.showPanelTitleInHorizontalOrientationField;
            }
            set {
                this.showPanelTitleInHorizontalOrientationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ShowPanelTitleInVerticalOrientation {
            get {
                return this.showPanelTitleInVerticalOrientationField;
            }
            set {
                this.showPanelTitleInVerticalOrientationField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("WSRibbonTabSourceReference")]
        public List<WSRibbonTabSourceReferenceType> WSRibbonTabSourceReference {
            get {
                return this.wSRibbonTabSourceReferenceField;
            }
            set {
                this.wSRibbonTabSourceReferenceField = value;
            }
        }
        public object Clone()
        {
            SYBETO.ProfileManagement.Cuix.WSRibbonRootType cloned = new SYBETO.ProfileManagement.Cuix.WSRibbonRootType();
            
            cloned.autoHideModeField = this.autoHideModeField;
            cloned.lockModeField = this.lockModeField;
            if ((this.modifiedRevField == null))
            {
                this.modifiedRevField = null;
            }
            else
            {
                if ((this.modifiedRevField != null))
                {
                    cloned.modifiedRevField = ((SYBETO.ProfileManagement.Cuix.ModifiedRevType)(this.modifiedRevField.Clone()));
                }
            }
            cloned.showPanelTitleInHorizontalOrientationField = this.showPanelTitleInHorizontalOrientationField;
            cloned.showPanelTitleInVerticalOrientationField = this.showPanelTitleInVerticalOrientationField;
            if ((this.wSRibbonTabSourceReferenceField == null))
            {
                cloned.wSRibbonTabSourceReferenceField = null;
            }
            else
            {
                cloned.wSRibbonTabSourceReferenceField = new System.Collections.Generic.List<SYBETO.ProfileManagement.Cuix.WSRibbonTabSourceReferenceType>();
                foreach (SYBETO.ProfileManagement.Cuix.WSRibbonTabSourceReferenceType item in this.wSRibbonTabSourceReferenceField)
                {
                    cloned.wSRibbonTabSourceReferenceField.Add(((SYBETO.ProfileManagement.Cuix.WSRibbonTabSourceReferenceType)(item.Clone())));
                }
            }
            return cloned;
        }
    }
}
