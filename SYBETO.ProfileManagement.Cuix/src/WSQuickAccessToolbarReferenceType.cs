namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSQuickAccessToolbarReferenceType : System.ICloneable
    {
        
        private string menuGroupField;
        
        private string toolbarIdField;

        private string orientationField;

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
        public string ToolbarId {
            get {
                return this.toolbarIdField;
            }
            set {
                this.toolbarIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Orientation
        {
            get
            {
                return this.orientationField;
            }
            set
            {
                this.orientationField = value;
            }
        }

        public object Clone()
        {
            SYBETO.ProfileManagement.Cuix.WSQuickAccessToolbarReferenceType cloned = new SYBETO.ProfileManagement.Cuix.WSQuickAccessToolbarReferenceType();
            
            cloned.menuGroupField = this.menuGroupField;
            cloned.orientationField = this.orientationField;
            cloned.toolbarIdField = this.toolbarIdField;
            return cloned;
        }
    }
}
