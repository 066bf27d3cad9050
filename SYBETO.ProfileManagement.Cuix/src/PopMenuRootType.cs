#pragma warning disable 1591

namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PopMenuRootType : object, System.ICloneable {

        private System.Collections.Generic.List<PopMenuType> popMenuField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PopMenu")]
        public System.Collections.Generic.List<PopMenuType> PopMenu {
            get {
                return this.popMenuField;
            }
            set {
                this.popMenuField = value;
            }
        }

        public object Clone()
        {
			PopMenuRootType res = new PopMenuRootType();

			if (this.popMenuField == null)
				res.popMenuField = null;
			else
			{
				res.popMenuField = new System.Collections.Generic.List<PopMenuType>();

				foreach (PopMenuType tbt in this.popMenuField)
				{
					res.popMenuField.Add(tbt.Clone() as PopMenuType);
				}

			}

			return res;
		}
	}
}
