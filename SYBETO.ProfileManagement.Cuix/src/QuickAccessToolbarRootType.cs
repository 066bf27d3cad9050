namespace SYBETO.ProfileManagement.Cuix
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("QuickAccessToolbarRoot", Namespace = "", IsNullable = false)]
    public class QuickAccessToolbarRootType
    {

        private List<QuickAccessToolbarType> quickAccessToolbarField;

        [System.Xml.Serialization.XmlElementAttribute("QuickAccessToolbar")]
        public List<QuickAccessToolbarType> QuickAccessToolbar
        {
            get
            {
                return this.quickAccessToolbarField;
            }
            set
            {
                this.quickAccessToolbarField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class QuickAccessToolbarType : System.ICloneable
    {

        private string uidField;

        private ModifiedRevType modifiedRevField;

        private NameType nameField;

        private List<QuickAccessToolbarStandardItemType> quickAccessToolbarStandardItemField;

        private List<RibbonCommandButtonType> ribbonCommandButtonField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UID
        {
            get
            {
                return this.uidField;
            }
            set
            {
                this.uidField = value;
            }
        }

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

        [System.Xml.Serialization.XmlElementAttribute("QuickAccessToolbarStandardItem")]
        public List<QuickAccessToolbarStandardItemType> QuickAccessToolbarStandardItem
        {
            get
            {
                return this.quickAccessToolbarStandardItemField;
            }
            set
            {
                this.quickAccessToolbarStandardItemField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RibbonCommandButton")]
        public List<RibbonCommandButtonType> RibbonCommandButton
        {
            get
            {
                return this.ribbonCommandButtonField;
            }
            set
            {
                this.ribbonCommandButtonField = value;
            }
        }
        public object Clone()
        {
            SYBETO.ProfileManagement.Cuix.QuickAccessToolbarType cloned = new SYBETO.ProfileManagement.Cuix.QuickAccessToolbarType();

            if ((this.modifiedRevField == null))
            {
                cloned.modifiedRevField = null;
            }
            else
            {
                if ((this.modifiedRevField != null))
                {
                    cloned.modifiedRevField = ((SYBETO.ProfileManagement.Cuix.ModifiedRevType)(this.modifiedRevField.Clone()));
                }
            }
            if ((this.nameField == null))
            {
                cloned.nameField = null;
            }
            else
            {
                if ((this.nameField != null))
                {
                    cloned.nameField = ((SYBETO.ProfileManagement.Cuix.NameType)(this.nameField.Clone()));
                }
            }
            if ((this.quickAccessToolbarStandardItemField == null))
            {
                cloned.quickAccessToolbarStandardItemField = null;
            }
            else
            {
                cloned.quickAccessToolbarStandardItemField = new System.Collections.Generic.List<SYBETO.ProfileManagement.Cuix.QuickAccessToolbarStandardItemType>();
                foreach (SYBETO.ProfileManagement.Cuix.QuickAccessToolbarStandardItemType item in this.quickAccessToolbarStandardItemField)
                {
                    cloned.quickAccessToolbarStandardItemField.Add(((SYBETO.ProfileManagement.Cuix.QuickAccessToolbarStandardItemType)(item.Clone())));
                }
            }
            if ((this.ribbonCommandButtonField == null))
            {
                cloned.ribbonCommandButtonField = null;
            }
            else
            {
                cloned.ribbonCommandButtonField = new System.Collections.Generic.List<SYBETO.ProfileManagement.Cuix.RibbonCommandButtonType>();
                foreach (SYBETO.ProfileManagement.Cuix.RibbonCommandButtonType item in this.ribbonCommandButtonField)
                {
                    cloned.ribbonCommandButtonField.Add(((SYBETO.ProfileManagement.Cuix.RibbonCommandButtonType)(item.Clone())));
                }
            }
            cloned.uidField = this.uidField;
            return cloned;
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class QuickAccessToolbarStandardItemType : System.ICloneable
    {

        private string uidField;

        private string idField;

        private ModifiedRevType modifiedRevField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UID
        {
            get
            {
                return this.uidField;
            }
            set
            {
                this.uidField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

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
        public object Clone()
        {
            SYBETO.ProfileManagement.Cuix.QuickAccessToolbarStandardItemType cloned = new SYBETO.ProfileManagement.Cuix.QuickAccessToolbarStandardItemType();
            cloned.idField = this.idField;
            cloned.uidField = this.uidField;
            if ((this.modifiedRevField == null))
            {
                cloned.modifiedRevField = null;
            }
            else
            {
                if ((this.modifiedRevField != null))
                {
                    cloned.modifiedRevField = ((SYBETO.ProfileManagement.Cuix.ModifiedRevType)(this.modifiedRevField.Clone()));
                }
            }
            return cloned;
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RibbonCommandButtonType : System.ICloneable
    {

        private string uidField;

        private string idField;

        private string textField;

        private string buttonStyleField;

        private string menuMacroIDField;

        private string keyTipField;

        private TooltipTitleType tooltipTitleField;

        private ModifiedRevType modifiedRevField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UID
        {
            get
            {
                return this.uidField;
            }
            set
            {
                this.uidField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ButtonStyle
        {
            get
            {
                return this.buttonStyleField;
            }
            set
            {
                this.buttonStyleField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MenuMacroID
        {
            get
            {
                return this.menuMacroIDField;
            }
            set
            {
                this.menuMacroIDField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string KeyTip
        {
            get
            {
                return this.keyTipField;
            }
            set
            {
                this.keyTipField = value;
            }
        }

        public TooltipTitleType TooltipTitle
        {
            get
            {
                return this.tooltipTitleField;
            }
            set
            {
                this.tooltipTitleField = value;
            }
        }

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
        public object Clone()
        {
            SYBETO.ProfileManagement.Cuix.RibbonCommandButtonType cloned = new SYBETO.ProfileManagement.Cuix.RibbonCommandButtonType();
            cloned.buttonStyleField = this.buttonStyleField;
            cloned.idField = this.idField;
            cloned.keyTipField = this.keyTipField;
            cloned.menuMacroIDField = this.menuMacroIDField;
            cloned.textField = this.textField;
            cloned.uidField = this.uidField;
            if ((this.modifiedRevField == null))
            {
                cloned.modifiedRevField = null;
            }
            else
            {
                if ((this.modifiedRevField != null))
                {
                    cloned.modifiedRevField = ((SYBETO.ProfileManagement.Cuix.ModifiedRevType)(this.modifiedRevField.Clone()));
                }
            }
            if ((this.tooltipTitleField == null))
            {
                cloned.tooltipTitleField = null;
            }
            else
            {
                if ((this.tooltipTitleField != null))
                {
                    cloned.tooltipTitleField = ((SYBETO.ProfileManagement.Cuix.TooltipTitleType)(this.tooltipTitleField.Clone()));
                }
            }
            return cloned;
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TooltipTitleType : System.ICloneable
    {

        private bool xlateField;

        private string uIDField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool xlate
        {
            get
            {
                return this.xlateField;
            }
            set
            {
                this.xlateField = value;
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

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
        public object Clone()
        {
            SYBETO.ProfileManagement.Cuix.TooltipTitleType cloned = new SYBETO.ProfileManagement.Cuix.TooltipTitleType();
            cloned.uIDField = this.uIDField;
            cloned.xlateField = this.xlateField;
            cloned.valueField = this.valueField;
            return cloned;
        }
    }
}
