#pragma warning disable 1591

namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PanelSetRootType : object, System.ICloneable {
        
        private PanelSetType panelSetField;
        
        /// <remarks/>
        public PanelSetType PanelSet {
            get {
                return this.panelSetField;
            }
            set {
                this.panelSetField = value;
            }
        }

        public object Clone()
        {
			PanelSetRootType res = new PanelSetRootType();

			res.panelSetField = this.panelSetField == null ? null : (SYBETO.ProfileManagement.Cuix.PanelSetType)this.panelSetField.Clone();

			return res;
		}
    }
}
