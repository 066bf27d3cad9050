namespace SYBETO.ProfileManagement.Cuix
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WorkspaceType : System.ICloneable
    {
        private WSQuickAccessToolbarRootType wSQuickAccessToolbarRootField;
        private WSRibbonRootType wSRibbonRootField;
        public WSQuickAccessToolbarRootType WSQuickAccessToolbarRoot
        {
            get
            {
                return this.wSQuickAccessToolbarRootField;
            }
            set
            {
                this.wSQuickAccessToolbarRootField = value;
            }
        }


        public WSRibbonRootType WSRibbonRoot
        {
            get
            {
                return this.wSRibbonRootField;
            }
            set
            {
                this.wSRibbonRootField = value;
            }
        }
        private ModifiedRevType modifiedRevField;

        private NameType nameField;

        private DescriptionType descriptionField;

        private WSPopRootType wSPopRootField;

        private WSToolbarRootType wSToolbarRootField;

        private WSESWRootType wSESWRootField;

        private object wSPanelRootField;

        private string startOnField;

        private string scrollBarsField;

        private string screenMenusField;

        private string statusBarField;

        private string menuBarField;

        private string layoutModelTabsField;

        private string uIDField;

        private string scriptField;

     

        public ModifiedRevType ModifiedRev
        {
            get
            {
                return this.modifiedRevField;
            }
            set
            {
                this.modifiedRevField = value;
            }
        }

        public NameType Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public DescriptionType Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        public WSPopRootType WSPopRoot
        {
            get
            {
                return this.wSPopRootField;
            }
            set
            {
                this.wSPopRootField = value;
            }
        }

        public WSToolbarRootType WSToolbarRoot
        {
            get
            {
                return this.wSToolbarRootField;
            }
            set
            {
                this.wSToolbarRootField = value;
            }
        }

        public WSESWRootType WSESWRoot
        {
            get
            {
                return this.wSESWRootField;
            }
            set
            {
                this.wSESWRootField = value;
            }
        }

        public object WSPanelRoot
        {
            get
            {
                return this.wSPanelRootField;
            }
            set
            {
                this.wSPanelRootField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StartOn
        {
            get
            {
                return this.startOnField;
            }
            set
            {
                this.startOnField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ScrollBars
        {
            get
            {
                return this.scrollBarsField;
            }
            set
            {
                this.scrollBarsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ScreenMenus
        {
            get
            {
                return this.screenMenusField;
            }
            set
            {
                this.screenMenusField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StatusBar
        {
            get
            {
                return this.statusBarField;
            }
            set
            {
                this.statusBarField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MenuBar
        {
            get
            {
                return this.menuBarField;
            }
            set
            {
                this.menuBarField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LayoutModelTabs
        {
            get
            {
                return this.layoutModelTabsField;
            }
            set
            {
                this.layoutModelTabsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UID
        {
            get
            {
                return this.uIDField;
            }
            set
            {
                this.uIDField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Script
        {
            get
            {
                return this.scriptField;
            }
            set
            {
                this.scriptField = value;
            }
        }
        public object Clone()
        {
            SYBETO.ProfileManagement.Cuix.WorkspaceType cloned = new SYBETO.ProfileManagement.Cuix.WorkspaceType();

            cloned.descriptionField = (this.descriptionField == null) ? null : ((SYBETO.ProfileManagement.Cuix.DescriptionType)(this.descriptionField.Clone()));
            cloned.layoutModelTabsField = this.layoutModelTabsField;
            cloned.menuBarField = this.menuBarField;
            cloned.nameField = (this.nameField == null) ? null : ((SYBETO.ProfileManagement.Cuix.NameType)(this.nameField.Clone()));
            cloned.screenMenusField = this.screenMenusField;
            cloned.scriptField = this.scriptField;
            cloned.scrollBarsField = this.scrollBarsField;
            cloned.startOnField = this.startOnField;
            cloned.statusBarField = this.statusBarField;
            cloned.uIDField = this.uIDField;
            if ((this.wSESWRootField == null))
            {
                cloned.wSESWRootField = null;
            }
            else
            {
                if ((this.wSESWRootField != null))
                {
                    cloned.wSESWRootField = ((SYBETO.ProfileManagement.Cuix.WSESWRootType)(this.wSESWRootField.Clone()));
                }
            }
            if ((this.wSPanelRootField == null))
            {
                cloned.wSPanelRootField = null;
            }
            else
            {
                if ((this.wSPanelRootField is System.ICloneable))
                {
                    cloned.wSPanelRootField = ((System.ICloneable)(this.wSPanelRootField)).Clone();
                }
            }
            if ((this.wSPopRootField == null))
            {
                cloned.wSPopRootField = null;
            }
            else
            {
                if ((this.wSPopRootField != null))
                {
                    cloned.wSPopRootField = ((SYBETO.ProfileManagement.Cuix.WSPopRootType)(this.wSPopRootField.Clone()));
                }
            }
            if ((this.wSToolbarRootField == null))
            {
                cloned.wSToolbarRootField = null;
            }
            else
            {
                if ((this.wSToolbarRootField != null))
                {
                    cloned.wSToolbarRootField = ((SYBETO.ProfileManagement.Cuix.WSToolbarRootType)(this.wSToolbarRootField.Clone()));
                }
            }
            if ((this.wSQuickAccessToolbarRootField == null))
            {
                cloned.wSQuickAccessToolbarRootField = null;
            }
            else
            {
                if ((this.wSQuickAccessToolbarRootField != null))
                {
                    cloned.wSQuickAccessToolbarRootField = ((SYBETO.ProfileManagement.Cuix.WSQuickAccessToolbarRootType)(this.wSQuickAccessToolbarRootField.Clone()));
                }
            }
            if ((this.wSRibbonRootField == null))
            {
                cloned.wSRibbonRootField = null;
            }
            else
            {
                if ((this.wSRibbonRootField != null))
                {
                    cloned.wSRibbonRootField = ((SYBETO.ProfileManagement.Cuix.WSRibbonRootType)(this.wSRibbonRootField.Clone()));
                }
            }
            return cloned;
        }
    }
}
