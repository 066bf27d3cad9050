namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSToolbarRootType : object, System.ICloneable {
        
        private System.Collections.Generic.List<WSToolbarType> wSToolbarField;
        
        [System.Xml.Serialization.XmlElementAttribute("WSToolbar")]
        public System.Collections.Generic.List<WSToolbarType> WSToolbar {
            get {
                return this.wSToolbarField;
            }
            set {
                this.wSToolbarField = value;
            }
        }
        
        public object Clone() {
            WSToolbarRootType cln = ((WSToolbarRootType)(this.MemberwiseClone()));
            if ((this.wSToolbarField == null)) {
                cln.wSToolbarField = null;
            }
            else {
                cln.wSToolbarField = new System.Collections.Generic.List<WSToolbarType>();
                foreach (WSToolbarType v in this.wSToolbarField) {
                    cln.wSToolbarField.Add((WSToolbarType) v.Clone());
                }
            }
            return cln;
        }
    }
}
