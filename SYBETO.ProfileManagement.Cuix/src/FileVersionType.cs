namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FileVersionType : object, System.ICloneable {
        
        private byte majorVersionField;
        
        private byte minorVersionField;
        
        private byte incrementalVersionField;
        
        private byte userVersionField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte MajorVersion {
            get {
                return this.majorVersionField;
            }
            set {
                this.majorVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte MinorVersion {
            get {
                return this.minorVersionField;
            }
            set {
                this.minorVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte IncrementalVersion {
            get {
                return this.incrementalVersionField;
            }
            set {
                this.incrementalVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte UserVersion {
            get {
                return this.userVersionField;
            }
            set {
                this.userVersionField = value;
            }
        }
        
        public object Clone() {
            FileVersionType cln = ((FileVersionType)(this.MemberwiseClone()));
            cln.incrementalVersionField = this.incrementalVersionField;
            cln.majorVersionField = this.majorVersionField;
            cln.minorVersionField = this.minorVersionField;
            cln.userVersionField = this.userVersionField;
            return cln;
        }
    }
}
