namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ImageType : object, System.ICloneable {
        
        private string iDField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public object Clone() {
            ImageType cln = ((ImageType)(this.MemberwiseClone()));
            cln.iDField = this.iDField;
            cln.nameField = this.nameField;
            return cln;
        }
    }
}
