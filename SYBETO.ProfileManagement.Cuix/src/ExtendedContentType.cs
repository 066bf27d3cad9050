namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ExtendedContentType : object, System.ICloneable {
        
        private string uriSourceField;
        
        private string sourceKeyField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UriSource {
            get {
                return this.uriSourceField;
            }
            set {
                this.uriSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SourceKey {
            get {
                return this.sourceKeyField;
            }
            set {
                this.sourceKeyField = value;
            }
        }
        
        public object Clone() {
            ExtendedContentType cln = ((ExtendedContentType)(this.MemberwiseClone()));
            cln.sourceKeyField = this.sourceKeyField;
            cln.uriSourceField = this.uriSourceField;
            return cln;
        }
    }
}
