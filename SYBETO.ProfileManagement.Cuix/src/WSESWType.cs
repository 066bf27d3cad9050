namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSESWType : object, System.ICloneable {
        
        private ModifiedRevType modifiedRevField;
        
        private NameType nameField;
        
        private string displayField;
        
        private string dockFloatField;
        
        private string orientationField;
        
        private string allowDockField;
        
        private string autoHideField;
        
        private string useTransparencyField;
        
        private int xvalField;
        
        private int yvalField;
        
        private ushort heightField;
        
        private ushort widthField;
        
        private int dockxvalField;
        
        private int dockyvalField;
        
        private ushort dockwidthField;
        
        private ushort dockheightField;
        
        private string defaultGroupField;
        
        private string classNameField;
        
        private string commandNameField;
        
        private int commandPositionField;
        
        private string uIDField;
        
        public ModifiedRevType ModifiedRev {
            get {
                return this.modifiedRevField;
            }
            set {
                this.modifiedRevField = value;
            }
        }
        
        public NameType Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Display {
            get {
                return this.displayField;
            }
            set {
                this.displayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DockFloat {
            get {
                return this.dockFloatField;
            }
            set {
                this.dockFloatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Orientation {
            get {
                return this.orientationField;
            }
            set {
                this.orientationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AllowDock {
            get {
                return this.allowDockField;
            }
            set {
                this.allowDockField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AutoHide {
            get {
                return this.autoHideField;
            }
            set {
                this.autoHideField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UseTransparency {
            get {
                return this.useTransparencyField;
            }
            set {
                this.useTransparencyField = value;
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
        public ushort Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int dockxval {
            get {
                return this.dockxvalField;
            }
            set {
                this.dockxvalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int dockyval {
            get {
                return this.dockyvalField;
            }
            set {
                this.dockyvalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort dockwidth {
            get {
                return this.dockwidthField;
            }
            set {
                this.dockwidthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort dockheight {
            get {
                return this.dockheightField;
            }
            set {
                this.dockheightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultGroup {
            get {
                return this.defaultGroupField;
            }
            set {
                this.defaultGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ClassName {
            get {
                return this.classNameField;
            }
            set {
                this.classNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommandName {
            get {
                return this.commandNameField;
            }
            set {
                this.commandNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int CommandPosition {
            get {
                return this.commandPositionField;
            }
            set {
                this.commandPositionField = value;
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
            WSESWType cln = ((WSESWType)(this.MemberwiseClone()));
            cln.allowDockField = this.allowDockField;
            cln.autoHideField = this.autoHideField;
            cln.classNameField = this.classNameField;
            cln.commandNameField = this.commandNameField;
            cln.commandPositionField = this.commandPositionField;
            cln.defaultGroupField = this.defaultGroupField;
            cln.displayField = this.displayField;
            cln.dockFloatField = this.dockFloatField;
            cln.dockheightField = this.dockheightField;
            cln.dockwidthField = this.dockwidthField;
            cln.dockxvalField = this.dockxvalField;
            cln.dockyvalField = this.dockyvalField;
            cln.heightField = this.heightField;
            cln.modifiedRevField = this.modifiedRevField;
            cln.nameField = ((this.nameField == null) ? null : ((NameType)(this.nameField.Clone())));
            cln.orientationField = this.orientationField;
            cln.uIDField = this.uIDField;
            cln.useTransparencyField = this.useTransparencyField;
            cln.widthField = this.widthField;
            cln.xvalField = this.xvalField;
            cln.yvalField = this.yvalField;
            return cln;
        }
    }
}
