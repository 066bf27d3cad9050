#pragma warning disable 1591

namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PanelSetType : object, System.ICloneable {
        
        private string uIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UID {
            get {
                return this.uIDField;
            }
            set {
                this.uIDField = value;
            }
        }

        public object Clone()
        {
            PanelSetType res = new PanelSetType();

            res.uIDField = this.uIDField;

            return res;
        }
    }
}
