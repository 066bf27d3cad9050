#pragma warning disable 1591

namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RevisionType : object, System.ICloneable {
        
        private int majorVersionField;
        
        private int minorVersionField;
        
        private int userVersionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MajorVersion {
            get {
                return this.majorVersionField;
            }
            set {
                this.majorVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MinorVersion {
            get {
                return this.minorVersionField;
            }
            set {
                this.minorVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int UserVersion {
            get {
                return this.userVersionField;
            }
            set {
                this.userVersionField = value;
            }
        }

        public object Clone()
        {
            RevisionType res = new RevisionType();

            res.majorVersionField = this.majorVersionField;
            res.minorVersionField = this.minorVersionField;
            res.userVersionField = this.userVersionField;

            return res;
        }
    }
}
