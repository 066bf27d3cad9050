namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MenuRootType : object, System.ICloneable {
        
        private object acceleratorRootField;
        
        private object overrideRootField;
        
        private object mouseButtonRootField;
        
        private object digitizerButtonRootField;
        
        private PopMenuRootType popMenuRootField;
        
        private ToolbarRootType toolbarRootField;
        
        private object screenMenuRootField;
        
        private object imageMenuRootField;
        
        private object tabletMenuRootField;
        
        private object doubleClickRootField;
        
        private object toolPanelRootField;
        
        private PanelSetRootType panelSetRootField;
        
        private object quickPropertiesRootField;
        
        private object rolloverTooltipRootField;
        
        private object ribbonField;
        
        public object AcceleratorRoot {
            get {
                return this.acceleratorRootField;
            }
            set {
                this.acceleratorRootField = value;
            }
        }
        
        public object OverrideRoot {
            get {
                return this.overrideRootField;
            }
            set {
                this.overrideRootField = value;
            }
        }
        
        public object MouseButtonRoot {
            get {
                return this.mouseButtonRootField;
            }
            set {
                this.mouseButtonRootField = value;
            }
        }
        
        public object DigitizerButtonRoot {
            get {
                return this.digitizerButtonRootField;
            }
            set {
                this.digitizerButtonRootField = value;
            }
        }
        
        public PopMenuRootType PopMenuRoot {
            get {
                return this.popMenuRootField;
            }
            set {
                this.popMenuRootField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ToolbarRoot", IsNullable=false)]
        public ToolbarRootType ToolbarRoot {
            get {
                return this.toolbarRootField;
            }
            set {
                this.toolbarRootField = value;
            }
        }
        
        public object ScreenMenuRoot {
            get {
                return this.screenMenuRootField;
            }
            set {
                this.screenMenuRootField = value;
            }
        }
        
        public object ImageMenuRoot {
            get {
                return this.imageMenuRootField;
            }
            set {
                this.imageMenuRootField = value;
            }
        }
        
        public object TabletMenuRoot {
            get {
                return this.tabletMenuRootField;
            }
            set {
                this.tabletMenuRootField = value;
            }
        }
        
        public object DoubleClickRoot {
            get {
                return this.doubleClickRootField;
            }
            set {
                this.doubleClickRootField = value;
            }
        }
        
        public object ToolPanelRoot {
            get {
                return this.toolPanelRootField;
            }
            set {
                this.toolPanelRootField = value;
            }
        }
        
        public PanelSetRootType PanelSetRoot {
            get {
                return this.panelSetRootField;
            }
            set {
                this.panelSetRootField = value;
            }
        }
        
        public object QuickPropertiesRoot {
            get {
                return this.quickPropertiesRootField;
            }
            set {
                this.quickPropertiesRootField = value;
            }
        }
        
        public object RolloverTooltipRoot {
            get {
                return this.rolloverTooltipRootField;
            }
            set {
                this.rolloverTooltipRootField = value;
            }
        }
        
        public object Ribbon {
            get {
                return this.ribbonField;
            }
            set {
                this.ribbonField = value;
            }
        }
        
        public object Clone() {
            MenuRootType cln = new MenuRootType();
            if ((this.acceleratorRootField == null)) {
                cln.acceleratorRootField = null;
            }
            else {
                if ((this.acceleratorRootField is System.ICloneable)) {
                    cln.acceleratorRootField = ((System.ICloneable)(this.acceleratorRootField)).Clone();
                }
            }
            if ((this.digitizerButtonRootField == null)) {
                cln.digitizerButtonRootField = null;
            }
            else {
                if ((this.digitizerButtonRootField is System.ICloneable)) {
                    cln.digitizerButtonRootField = ((System.ICloneable)(this.digitizerButtonRootField)).Clone();
                }
            }
            if ((this.doubleClickRootField == null)) {
                cln.doubleClickRootField = null;
            }
            else {
                if ((this.doubleClickRootField is System.ICloneable)) {
                    cln.doubleClickRootField = ((System.ICloneable)(this.doubleClickRootField)).Clone();
                }
            }
            if ((this.imageMenuRootField == null)) {
                cln.imageMenuRootField = null;
            }
            else {
                if ((this.imageMenuRootField is System.ICloneable)) {
                    cln.imageMenuRootField = ((System.ICloneable)(this.imageMenuRootField)).Clone();
                }
            }
            if ((this.mouseButtonRootField == null)) {
                cln.mouseButtonRootField = null;
            }
            else {
                if ((this.mouseButtonRootField is System.ICloneable)) {
                    cln.mouseButtonRootField = ((System.ICloneable)(this.mouseButtonRootField)).Clone();
                }
            }
            if ((this.overrideRootField == null)) {
                cln.overrideRootField = null;
            }
            else {
                if ((this.overrideRootField is System.ICloneable)) {
                    cln.overrideRootField = ((System.ICloneable)(this.overrideRootField)).Clone();
                }
            }
            cln.panelSetRootField = ((this.panelSetRootField == null) ? null : ((PanelSetRootType)(this.panelSetRootField.Clone())));
            cln.popMenuRootField = ((this.popMenuRootField == null) ? null : ((PopMenuRootType)(this.popMenuRootField.Clone())));
            if ((this.quickPropertiesRootField == null)) {
                cln.quickPropertiesRootField = null;
            }
            else {
                if ((this.quickPropertiesRootField is System.ICloneable)) {
                    cln.quickPropertiesRootField = ((System.ICloneable)(this.quickPropertiesRootField)).Clone();
                }
            }
            if ((this.rolloverTooltipRootField == null)) {
                cln.rolloverTooltipRootField = null;
            }
            else {
                if ((this.rolloverTooltipRootField is System.ICloneable)) {
                    cln.rolloverTooltipRootField = ((System.ICloneable)(this.rolloverTooltipRootField)).Clone();
                }
            }
            if ((this.screenMenuRootField == null)) {
                cln.screenMenuRootField = null;
            }
            else {
                if ((this.screenMenuRootField is System.ICloneable)) {
                    cln.screenMenuRootField = ((System.ICloneable)(this.screenMenuRootField)).Clone();
                }
            }
            if ((this.tabletMenuRootField == null)) {
                cln.tabletMenuRootField = null;
            }
            else {
                if ((this.tabletMenuRootField is System.ICloneable)) {
                    cln.tabletMenuRootField = ((System.ICloneable)(this.tabletMenuRootField)).Clone();
                }
            }
            cln.toolbarRootField = ((this.toolbarRootField == null) ? null : ((ToolbarRootType)(this.toolbarRootField.Clone())));
            if ((this.toolPanelRootField == null)) {
                cln.toolPanelRootField = null;
            }
            else {
                if ((this.toolPanelRootField is System.ICloneable)) {
                    cln.toolPanelRootField = ((System.ICloneable)(this.toolPanelRootField)).Clone();
                }
            }
            if ((this.ribbonField == null)) {
                cln.ribbonField = null;
            } else {
                if ((this.ribbonField is System.ICloneable)) {
                    cln.ribbonField = ((System.ICloneable)(this.ribbonField)).Clone();
                }
            }
            return cln;
        }
    }
}
