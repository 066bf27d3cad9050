namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSESWRootType : object, System.ICloneable {
        
        private System.Collections.Generic.List<WSESWType> wSESWField;
        
        [System.Xml.Serialization.XmlElementAttribute("WSESW")]
        public System.Collections.Generic.List<WSESWType> WSESW {
            get {
                return this.wSESWField;
            }
            set {
                this.wSESWField = value;
            }
        }
        
        public object Clone() {
            WSESWRootType cln = ((WSESWRootType)(this.MemberwiseClone()));
            if ((this.wSESWField == null)) {
                cln.wSESWField = null;
            }
            else {
                cln.wSESWField = new System.Collections.Generic.List<WSESWType>();
                foreach (WSESWType v in this.wSESWField) {
                    cln.wSESWField.Add((WSESWType) v.Clone());
                }
            }
            return cln;
        }
    }
}
