namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSRibbonPanelSourceReferenceType : System.ICloneable
    {
        private string panelIdField;

        private string orientationField;

        private bool showField;

        private int xvalField;

        private int yvalField;

        private int floatingGroupField;

        private int floatingOrderField;

        private string floatingOrientationField;

        private int panelResizeOrderField;

        private string uidField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PanelId {
            get {
                return this.panelIdField;
            }
            set {
                this.panelIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Orientation {
            get {
                return this.orientationField;
            }
            set {
                this.orientationField = value;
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
        public int Xval {
            get {
                return this.xvalField;
            }
            set {
                this.xvalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Yval {
            get {
                return this.yvalField;
            }
            set {
                this.yvalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FloatingGroup {
            get {
                return this.floatingGroupField;
            }
            set {
                this.floatingGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FloatingOrder {
            get {
                return this.floatingOrderField;
            }
            set {
                this.floatingOrderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FloatingOrientation {
            get {
                return this.floatingOrientationField;
            }
            set {
                this.floatingOrientationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int PanelResizeOrder {
            get {
                return this.panelResizeOrderField;
            }
            set {
                this.panelResizeOrderField = value;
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
        public object Clone()
        {
            SYBETO.ProfileManagement.Cuix.WSRibbonPanelSourceReferenceType cloned = new SYBETO.ProfileManagement.Cuix.WSRibbonPanelSourceReferenceType();
            
            cloned.floatingGroupField = this.floatingGroupField;
            cloned.floatingOrderField = this.floatingOrderField;
            cloned.floatingOrientationField = this.floatingOrientationField;
            cloned.orientationField = this.orientationField;
            cloned.panelIdField = this.panelIdField;
            cloned.panelResizeOrderField = this.panelResizeOrderField;
            cloned.showField = this.showField;
            cloned.uidField = this.uidField;
            cloned.xvalField = this.xvalField;
            cloned.yvalField = this.yvalField;
            return cloned;
        }
    }
}
