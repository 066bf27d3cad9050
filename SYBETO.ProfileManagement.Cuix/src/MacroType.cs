#pragma warning disable 1591

namespace SYBETO.ProfileManagement.Cuix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MacroType : object, System.ICloneable {
        
        private RevisionType revisionField;
        
        private ModifiedRevType modifiedRevField;
        
        private NameType nameField;
        
        private string commandField;
        
        private HelpStringType helpStringField;
        
        private SmallImageType smallImageField;
        
        private LargeImageType largeImageField;
        
        private ImageType imageField;
        
        private CLICommandType cLICommandField;
        
        private ToolTipType toolTipField;
        
        private string typeField;
        
        /// <remarks/>
        public RevisionType Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
        }
        
        /// <remarks/>
        public ModifiedRevType ModifiedRev {
            get {
                return this.modifiedRevField;
            }
            set {
                this.modifiedRevField = value;
            }
        }
        
        /// <remarks/>
        public NameType Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string Command {
            get {
                return this.commandField;
            }
            set {
                this.commandField = value;
            }
        }
        
        /// <remarks/>
        public HelpStringType HelpString {
            get {
                return this.helpStringField;
            }
            set {
                this.helpStringField = value;
            }
        }
        
        /// <remarks/>
        public SmallImageType SmallImage {
            get {
                return this.smallImageField;
            }
            set {
                this.smallImageField = value;
            }
        }
        
        /// <remarks/>
        public LargeImageType LargeImage {
            get {
                return this.largeImageField;
            }
            set {
                this.largeImageField = value;
            }
        }
        
        /// <remarks/>
        public ImageType Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        /// <remarks/>
        public CLICommandType CLICommand {
            get {
                return this.cLICommandField;
            }
            set {
                this.cLICommandField = value;
            }
        }
        
        /// <remarks/>
        public ToolTipType ToolTip {
            get {
                return this.toolTipField;
            }
            set {
                this.toolTipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        public object Clone()
        {
			MacroType res = new MacroType();

			res.cLICommandField  = this.cLICommandField == null ? null : (CLICommandType)this.cLICommandField.Clone();
			res.commandField     = this.commandField;
			res.helpStringField  = this.helpStringField == null ? null : (HelpStringType)this.helpStringField.Clone();
			res.imageField       = this.imageField == null ? null : (ImageType)this.imageField.Clone();
			res.largeImageField  = this.largeImageField == null ? null : (LargeImageType)this.largeImageField.Clone();
			res.smallImageField  = this.smallImageField == null ? null : (SmallImageType)this.smallImageField.Clone();
			res.modifiedRevField = this.modifiedRevField == null ? null : (ModifiedRevType)this.modifiedRevField.Clone();
			res.nameField        = this.nameField == null ? null : (NameType)this.nameField.Clone();
			res.revisionField    = this.revisionField == null ? null : (RevisionType)this.revisionField.Clone();
			res.toolTipField     = this.toolTipField == null ? null : (ToolTipType)this.toolTipField.Clone();
			res.typeField        = this.typeField;

			return res;
		}
    }
}
