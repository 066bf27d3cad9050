namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSPopType : object, System.ICloneable {
        
        private ModifiedRevType modifiedRevField;
        
        private string menuGroupField;
        
        private string pUIDField;
        
        private int displayField;
        
        private string uIDField;
        
        public ModifiedRevType ModifiedRev {
            get {
                return this.modifiedRevField;
            }
            set {
                this.modifiedRevField = value;
            }
        }
        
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
        public string pUID {
            get {
                return this.pUIDField;
            }
            set {
                this.pUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Display {
            get {
                return this.displayField;
            }
            set {
                this.displayField = value;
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
        
        public object Clone() {
            WSPopType cln = ((WSPopType)(this.MemberwiseClone()));
            cln.displayField = this.displayField;
            cln.menuGroupField = this.menuGroupField;
            cln.modifiedRevField = ((this.modifiedRevField == null) ? null : ((ModifiedRevType)(this.modifiedRevField.Clone())));
            cln.pUIDField = this.pUIDField;
            cln.uIDField = this.uIDField;
            return cln;
        }
    }
}
