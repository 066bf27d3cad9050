namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ToolbarRootType : object, System.ICloneable {
        
        private System.Collections.Generic.List<ToolbarType> toolbarField;
        
        [System.Xml.Serialization.XmlElementAttribute("Toolbar")]
        public System.Collections.Generic.List<ToolbarType> Toolbar {
            get {
                return this.toolbarField;
            }
            set {
                this.toolbarField = value;
            }
        }
        
        public object Clone() {
            ToolbarRootType cln = ((ToolbarRootType)(this.MemberwiseClone()));
            if ((this.toolbarField == null)) {
                cln.toolbarField = null;
            }
            else {
                cln.toolbarField = new System.Collections.Generic.List<ToolbarType>();
                foreach (ToolbarType v in this.toolbarField) {
                    cln.toolbarField.Add((ToolbarType) v.Clone());
                }
            }
            return cln;
        }
    }
}
