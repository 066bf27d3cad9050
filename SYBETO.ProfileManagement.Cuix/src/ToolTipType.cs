namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ToolTipType : object, System.ICloneable {
        
        private ExtendedContentType extendedContentField;
        
        public ExtendedContentType ExtendedContent {
            get {
                return this.extendedContentField;
            }
            set {
                this.extendedContentField = value;
            }
        }
        
        public object Clone() {
            ToolTipType cln = ((ToolTipType)(this.MemberwiseClone()));
            cln.extendedContentField = ((this.extendedContentField == null) ? null : ((ExtendedContentType)(this.extendedContentField.Clone())));
            return cln;
        }
    }
}
