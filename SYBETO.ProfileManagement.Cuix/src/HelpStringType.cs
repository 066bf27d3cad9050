namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class HelpStringType : object, System.ICloneable {
        
        private bool xlateField;
        
        private string uIDField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool xlate {
            get {
                return this.xlateField;
            }
            set {
                this.xlateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UID {
            get {
                return this.uIDField;
            }
            set {
                this.uIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        public object Clone() {
            HelpStringType cln = ((HelpStringType)(this.MemberwiseClone()));
            cln.uIDField = this.uIDField;
            cln.valueField = this.valueField;
            cln.xlateField = this.xlateField;
            return cln;
        }
    }
}
