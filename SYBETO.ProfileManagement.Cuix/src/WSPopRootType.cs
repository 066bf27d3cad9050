namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSPopRootType : object, System.ICloneable {
        
        private System.Collections.Generic.List<WSPopType> wSPopField;
        
        [System.Xml.Serialization.XmlElementAttribute("WSPop")]
        public System.Collections.Generic.List<WSPopType> WSPop {
            get {
                return this.wSPopField;
            }
            set {
                this.wSPopField = value;
            }
        }
        
        public object Clone() {
            WSPopRootType cln = ((WSPopRootType)(this.MemberwiseClone()));
            if ((this.wSPopField == null)) {
                cln.wSPopField = null;
            }
            else {
                cln.wSPopField = new System.Collections.Generic.List<WSPopType>();
                foreach (WSPopType v in this.wSPopField) {
                    cln.wSPopField.Add((WSPopType) v.Clone());
                }
            }
            return cln;
        }
    }
}
