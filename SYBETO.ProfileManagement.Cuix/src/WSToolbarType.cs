namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSToolbarType : object, System.ICloneable {
        
        private ModifiedRevType modifiedRevField;
        
        private string menuGroupField;
        
        private string pUIDField;
        
        private byte displayField;
        
        private string toolbarOrientField;
        
        private int xvalField;
        
        private int yvalField;
        
        private int rowsField;
        
        private int dockrowField;
        
        private int dockcolumnField;
        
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
        public byte Display {
            get {
                return this.displayField;
            }
            set {
                this.displayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolbarOrient {
            get {
                return this.toolbarOrientField;
            }
            set {
                this.toolbarOrientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int xval {
            get {
                return this.xvalField;
            }
            set {
                this.xvalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int yval {
            get {
                return this.yvalField;
            }
            set {
                this.yvalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int rows {
            get {
                return this.rowsField;
            }
            set {
                this.rowsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int dockrow {
            get {
                return this.dockrowField;
            }
            set {
                this.dockrowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int dockcolumn {
            get {
                return this.dockcolumnField;
            }
            set {
                this.dockcolumnField = value;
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
            WSToolbarType cln = ((WSToolbarType)(this.MemberwiseClone()));
            cln.displayField = this.displayField;
            cln.dockcolumnField = this.dockcolumnField;
            cln.dockrowField = this.dockrowField;
            cln.menuGroupField = this.menuGroupField;
            cln.modifiedRevField = this.modifiedRevField;
            cln.pUIDField = this.pUIDField;
            cln.rowsField = this.rowsField;
            cln.toolbarOrientField = this.toolbarOrientField;
            cln.uIDField = this.uIDField;
            cln.xvalField = this.xvalField;
            cln.yvalField = this.yvalField;
            return cln;
        }
    }
}
