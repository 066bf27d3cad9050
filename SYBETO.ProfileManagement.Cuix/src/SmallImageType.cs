namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SmallImageType : object, System.ICloneable {
        
        private string nameField;
        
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
            SmallImageType cln = ((SmallImageType)(this.MemberwiseClone()));
            cln.nameField = this.nameField;
            return cln;
        }
    }
}
