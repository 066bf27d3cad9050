/*
 * Drives a multi-page wizard that collects a new symbol's name, graphics, balance settings and
 * preview, then writes it to the database and refreshes the main dialog. The constructor builds
 * eleven pages into wizPages, whose slots must match the page-index constants, and keeps direct
 * references to the layer, test and preview buttons on those pages. UpdateMsgText pushes localized
 * texts from msg to the buttons and pages and installs the six-entry task list on every interior
 * page. On Finish, UpdateDataFromPages copies page controls into the underscore fields,
 * InsertSymbolToDatabase writes them with a single connection, and the main dialog's explorer is
 * reloaded to select the new symbol.
 */
namespace SYBETO.UI.Pzv.Wizards
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using SMS.Windows.Forms;

    public class DlgWiz : WizardForm
	{
        #region Fields
        /// <summary>
        /// Page indexes into wizPages; they must match the order in which CreateWizardPages fills
        /// the array (0 is the start page, 10 the finish page).
        /// </summary>
        protected const int START = 0;
		protected const int SELECT = 1;
		protected const int NAME = 2;
		protected const int BLOCK = 3;
		protected const int LINE = 4;
		protected const int LINEHATCH = 5;
		protected const int HATCH = 6;
		protected const int BALANCE = 7;
        protected const int TEST = 8;
		protected const int PREVIEW = 9;
		protected const int FINISH = 10;
		/// <summary>
		/// Task numbers shown on each interior page's task list; UpdateMsgText registers exactly
		/// six of them, so a new task needs both a constant here and a higher count there.
		/// </summary>
		internal const int TASK_SELECT = 1;
		internal const int TASK_NAME = 2;
		internal const int TASK_GRAPHICS = 3;
		internal const int TASK_BALANCE = 4;
        internal const int TASK_TEST = 5;
        internal const int TASK_PREVIEW = 6;

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.ImageList imageList16;
        internal System.Windows.Forms.ImageList imageList32;
        /// <summary>
        /// Holds the pages by the index constants above; most accessors cast a slot to its concrete
        /// page type, so a subclass that reorders pages in CreateWizardPages must keep these types
        /// at these indexes.
        /// </summary>
        public SMS.Windows.Forms.WizardPage[] wizPages;
        /// <summary>
        /// Set by CreateWizardPages and used as the loop bound in UpdateMsgText and the task-range
        /// methods, so it must equal wizPages.Length.
        /// </summary>
        internal int nrOfPages;
        /// <summary>
        /// When true, slot 0 (and for hasFinishPage the last slot) is skipped by UpdateTaskStatus
        /// and IsTaskSolved(WizardPage), because those pages are not treated as interior pages.
        /// </summary>
        internal bool hasStartPage;
        internal bool hasFinishPage;
        /// <summary>
        /// Indexes into imageList16, matching the SetKeyName order in InitializeComponent (0 is the
        /// type image, 11 the legend image); only 0 to 4 also exist in imageList32.
        /// </summary>
        internal const int ICON_SELECT = 0;
        internal const int ICON_BLOCK = 1;
        internal const int ICON_LINE = 2;
        internal const int ICON_LINEHATCH = 3;
        internal const int ICON_HATCH = 4;
        internal const int ICON_PZV = 5;
        internal const int ICON_LAYER = 6;
        internal const int ICON_LINEWIDTH = 7;
        internal const int ICON_LINEDIST = 8;
        internal const int ICON_BALANCE = 9;
        internal const int ICON_KEY = 10;
        internal const int ICON_LEGEND = 11;

        /// <summary>
        /// Localized texts; created in the constructor from msgFileName and replaced or retargeted
        /// by SetMsgFileName.
        /// </summary>
        internal MsgWiz msg;
        /// <summary>
        /// Filled by InitFileNames before msg is built, which is why that call comes first in the
        /// constructor.
        /// </summary>
        protected string msgFileName;
        internal DlgMain dlgMain;
		/// <summary>
		/// References to buttons that live on the pages, copied in the constructor so callers can
		/// attach handlers without knowing page types.
		/// </summary>
		public Button btnBlockPageLayer;
		public Button btnLinePage_Layer1;
		public Button btnLinePage_Layer2;
		public Button btnLinePage_Layer3;
		public Button btnLineHatchPage_LineLayer1;
		public Button btnLineHatchPage_LineLayer2;
		public Button btnLineHatchPage_HatchLayer;
		public Button btnHatchPage_BorderLayer;
		public Button btnHatchPage_HatchLayer1;
		public Button btnHatchPage_HatchLayer2;
		public Button btnHatchPage_BlockLayer;
		public Button btnTestElements;
		public Button btnPreview;

		// Daten Planzeichen
		internal string _symbolId = "";
		internal string _symbolName = "";
		internal string _symbolDesc = "";
		/// <summary>
		/// 99 is the value UpdateDataFromPages always writes into the Typ column.
		/// </summary>
		internal int _symbolType = 99;	// SY_UNKNOWN
		internal string _balanceId = "";
		internal string _balanceClass = "";
		internal string _objectType = "";
		internal string _objectKey = "";
		internal string _legendKey = "";
		internal bool _removeIslands = false;
		internal bool _overlayAreas = false;
		/// <summary>
		/// Parallel lists: entry i of names belongs to entry i of values, and
		/// InsertSymbolToDatabase writes them pairwise; both are created or cleared only in
		/// UpdateDataFromPages.
		/// </summary>
		internal List<string> _attributeNames;
		internal List<string> _attributeValues;
        public Button btnHelp;
        public Button btnCancel;
        public Button btnFinish;
        /// <summary>
        /// Selects which graphics page contributes its data in UpdateDataFromPages.
        /// </summary>
        internal enum ElementType { Block = 0, Line, LineHatch, Hatch };
		internal ElementType symbolType;
        #endregion Fields

        #region Constructor
        /// <summary>
        /// Order matters: the message file name must exist before MsgWiz, the pages must exist
        /// before their buttons are copied, and UpdateMsgText needs both msg and the pages.
        /// </summary>
        public DlgWiz()
		{
            InitFileNames();
            msg = new MsgWiz(this, msgFileName);
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            CreateWizardPages();
            this.btnHelp = m_helpButton;
            this.btnCancel = m_cancelButton;
            this.btnFinish = m_finishButton;
            // These casts rely on the concrete page types CreateWizardPages placed at each index;
            // a mismatched subclass layout fails here with an InvalidCastException.
            this.btnBlockPageLayer = ((BlockPage)wizPages[(int)BLOCK]).btnBlockLayer;
            this.btnLinePage_Layer1 = ((LinePage)wizPages[(int)LINE]).btnLineLayer1;
            this.btnLinePage_Layer2 = ((LinePage)wizPages[(int)LINE]).btnLineLayer2;
            this.btnLinePage_Layer3 = ((LinePage)wizPages[(int)LINE]).btnLineLayer3;
            this.btnLineHatchPage_LineLayer1 = ((LineHatchPage)wizPages[(int)LINEHATCH]).btnLineLayer1;
            this.btnLineHatchPage_LineLayer2 = ((LineHatchPage)wizPages[(int)LINEHATCH]).btnLineLayer2;
            this.btnLineHatchPage_HatchLayer = ((LineHatchPage)wizPages[(int)LINEHATCH]).btnHatchLayer;
            this.btnHatchPage_BorderLayer = ((HatchPage)wizPages[(int)HATCH]).btnBorderLayer;
            this.btnHatchPage_HatchLayer1 = ((HatchPage)wizPages[(int)HATCH]).btnHatchLayer1;
            this.btnHatchPage_HatchLayer2 = ((HatchPage)wizPages[(int)HATCH]).btnHatchLayer2;
            this.btnHatchPage_BlockLayer = ((HatchPage)wizPages[(int)HATCH]).btnBlockLayer;
            this.btnTestElements = ((TestPage)wizPages[(int)TEST]).btnTestElements;
            this.btnPreview = ((PreviewPage)wizPages[(int)PREVIEW]).btnPreview;
            // Finish inserts and refreshes; Help calls the help callback. Back, Next and Cancel
            // keep whatever behaviour the base form gives them.
            this.btnFinish.Click += new EventHandler(this.btnFinish_Click);
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            UpdateMsgText();
		}
		#endregion Constructor

        #region Properties
        public string PZID
        {
            get { return _symbolId; }
            set { _symbolId = value; }
        }


        public string SymbolName
        {
            get { return _symbolName; }
            set { _symbolName = value; }
        }


        public string Description
        {
            get { return _symbolDesc; }
            set { _symbolDesc = value; }
        }


        public string BalanceId
        {
            get { return _balanceId; }
            set { _balanceId = value; }
        }


        public string BalanceClass
        {
            get { return _balanceClass; }
            set { _balanceClass = value; }
        }


        public string ObjectType
        {
            get { return _objectType; }
            set { _objectType = value; }
        }


        public string ObjectTypeNr
        {
            // Reading turns the stored display text back into its number, e.g. a stored text equal
            // to msg.objectType_3 reads as "3", and any unknown text reads as "0".
            get { return GetObjectTypeNr(_objectType).ToString(); }
            // Writing "0" to "4" stores the matching localized text; any other string is stored
            // unchanged.
            set { _objectType = GetObjectType(value); }
        }


        public string ObjectKey
        {
            get { return _objectKey; }
            set { _objectKey = value; }
        }


        public string LegendKey
        {
            get { return _legendKey; }
            set { _legendKey = value; }
        }


        public string[] AttributeNames
        {
            // ToArray returns a copy, so changing the returned array does not touch the wizard's
            // list; the list exists only after UpdateDataFromPages has run.
            get { return _attributeNames.ToArray(); }
        }


        public string[] AttributeValues
        {
            get { return _attributeValues.ToArray(); }
        }
        #endregion Properties

        #region Methods
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgWiz));
            this.imageList16 = new System.Windows.Forms.ImageList(this.components);
            this.imageList32 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList16
            // 
            this.imageList16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16.ImageStream")));
            this.imageList16.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.imageList16.Images.SetKeyName(0, "PZV_16_PLANZEICHENTYP.png");
            this.imageList16.Images.SetKeyName(1, "PZV_16_BLOCKSYMBOL.png");
            this.imageList16.Images.SetKeyName(2, "PZV_16_LINIE.png");
            this.imageList16.Images.SetKeyName(3, "PZV_16_LINIENMUSTER.png");
            this.imageList16.Images.SetKeyName(4, "PZV_16_SCHRAFFUR.png");
            this.imageList16.Images.SetKeyName(5, "PlanZV.ico");
            this.imageList16.Images.SetKeyName(6, "WSLC_16_LAYERSTEUERUNG.png");
            this.imageList16.Images.SetKeyName(7, "Pas_LineWidth.png");
            this.imageList16.Images.SetKeyName(8, "Pas_LineDist.png");
            this.imageList16.Images.SetKeyName(9, "PZV_16_BILANZIERUNG.png");
            this.imageList16.Images.SetKeyName(10, "SYBETO_16_PZVEDITOBJKEYS.png");
            this.imageList16.Images.SetKeyName(11, "SYBETO_16_PZVEDITLTX.png");
            // 
            // imageList32
            // 
            this.imageList32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList32.ImageStream"))); 
            this.imageList32.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList32.Images.SetKeyName(0, "PZV_32_PLANZEICHENTYP.png");
            this.imageList32.Images.SetKeyName(1, "PZV_32_BLOCKSYMBOL.png");
            this.imageList32.Images.SetKeyName(2, "PZV_32_LINIE.png");
            this.imageList32.Images.SetKeyName(3, "PZV_32_LINIEMUSTER.png");
            this.imageList32.Images.SetKeyName(4, "PZV_32_SCHRAFFUR.png");
            // 
            // DlgWiz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DlgWiz";
            this.ResumeLayout(false);

		}/* method InitializeComponent() */


        /// <summary>
        /// create and position the wizard pages
        /// </summary>
        protected virtual void CreateWizardPages()
        {
            // The eleven slots follow the page-index constants START to FINISH; an override must
            // keep that mapping and update nrOfPages and the two flags together.
            this.nrOfPages = 11;
            this.wizPages = new WizardPage[nrOfPages];
            this.wizPages[0] = new StartPage(this);
            this.wizPages[1] = new SelectPage(this);
            this.wizPages[2] = new NamePage(this);
            this.wizPages[3] = new BlockPage(this);
            this.wizPages[4] = new LinePage(this);
            this.wizPages[5] = new LineHatchPage(this);
            this.wizPages[6] = new HatchPage(this);
            this.wizPages[7] = new BalancePage(this);
            this.wizPages[8] = new TestPage(this);
            this.wizPages[9] = new PreviewPage(this);
            this.wizPages[10] = new FinishPage(this);
        
            // Adding the pages as child controls is what lets ActivatePage show them.
            this.Controls.AddRange(this.wizPages);
            this.hasStartPage = true;
            this.hasFinishPage = true;
        }/* method CreateWizardPages() */

        /// <summary>
        /// Virtual so a subclass can name a different message file; it runs from the constructor
        /// before msg exists.
        /// </summary>
        protected virtual void InitFileNames()
        {
            this.msgFileName = "DlgWizPzv_de.msg";
        }/* method InitFileNames() */


        public void SetMainDialog(DlgMain dlgMain)
		{
			this.dlgMain = dlgMain;
		}/* method SetMainDialog() */


        /// <summary>
        /// Reuses the existing MsgWiz when there is one, then redraws all button and page texts so
        /// a language switch takes effect immediately.
        /// </summary>
        public void SetMsgFileName(string msgFileName)
        {
            if (msg == null)
            {
                msg = new MsgWiz(this, msgFileName);
            }
            else
            {
                msg.SetMsgFileName(msgFileName);
            }
            UpdateMsgText();
        }/* method */

        /// <summary>
        /// Indexes outside 0 to wizPages.Length-1 are ignored silently rather than raising.
        /// </summary>
        public void SetCurrentWizardPage(int pageNr)
		{
			if (pageNr >= 0 && pageNr < wizPages.Length)
			{
				this.ActivatePage(pageNr);
			}
		}/* method SetCurrentWizardPage() */


        /// <summary>
        /// Every call generates a new GUID in braces, e.g.
        /// "{0f8fad5b-d9cb-469f-a165-70867728950e}", so calling this twice gives two different ids;
        /// InsertSymbolToDatabase relies on one call per insert.
        /// </summary>
        public void UpdateDataFromPages()
		{
			this._symbolId = "{" + Guid.NewGuid().ToString() + "}";
			this._symbolName = ((NamePage)wizPages[NAME]).txtName.Text;
			this._symbolDesc = ((NamePage)wizPages[NAME]).txtNameDesc.Text;
			this._symbolType = 99; // SY_UNKNOWN;

			// Reusing and clearing the lists means repeated calls do not pile up attributes from
			// earlier runs.
			if (this._attributeNames != null)
			{
				this._attributeNames.Clear();
			}
			else
			{
                _attributeNames = new List<string>();
            }

			if (this._attributeValues != null)
			{
				this._attributeValues.Clear();
			}
			else
			{
                _attributeValues = new List<string>();
            }
			// add the PICTURE attribute
			this._attributeNames.Add("PICTURE");
			// PICTURE is always the first attribute and carries the entered name.
			this._attributeValues.Add(((NamePage)wizPages[NAME]).txtName.Text);

			// Only the page for the chosen element type adds its graphics data; the other three
			// graphics pages are left untouched even if they hold input.
			switch (this.symbolType)
			{
				case ElementType.Block:
					((BlockPage)wizPages[BLOCK]).AddGraphicsDataToWizList();
					break;
				case ElementType.Line:
					((LinePage)wizPages[LINE]).AddGraphicsDataToWizList();
					break;
				case ElementType.LineHatch:
					((LineHatchPage)wizPages[LINEHATCH]).AddGraphicsDataToWizList();
					break;
				case ElementType.Hatch:
					((HatchPage)wizPages[HATCH]).AddGraphicsDataToWizList();
					break;
			}/* switch */
			this._balanceId = ((BalancePage)wizPages[BALANCE]).txtBalanceClassId.Text;
			this._balanceClass = ((BalancePage)wizPages[BALANCE]).txtBalanceClass.Text;
			// SelectedItem must be set, otherwise ToString is called on null and this throws.
			this._objectType = ((BalancePage)wizPages[BALANCE]).cbObjectType.SelectedItem.ToString();
			this._removeIslands = ((BalancePage)wizPages[BALANCE]).chkIsland.Checked;
			this._overlayAreas = ((BalancePage)wizPages[BALANCE]).chkOverlay.Checked;
			this._objectKey = ((BalancePage)wizPages[BALANCE]).txtObjectKey.Text;
			this._legendKey = ((BalancePage)wizPages[BALANCE]).txtLegendKey.Text;
		}/* method UpdateDataFromPages() */


        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. O'Brien
        /// becomes O''Brien; null passes through and concatenates as an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value == null) ? null : value.Replace("'", "''");
        }/* method SqlText() */


        /// <summary>
        /// Returns false without touching the database when no main dialog is set; otherwise it
        /// gathers data, then runs one Planzeichen insert, one Planzeichengrafik insert per
        /// attribute and one PZV_Symbol insert on one connection.
        /// </summary>
        public bool InsertSymbolToDatabase()
		{
			if (this.dlgMain != null)
			{
				this.UpdateDataFromPages();
				int objectType = GetObjectTypeNr(_objectType);
				// Bit flags: islands add 1 and overlay adds 2, so both checked gives 3 and neither
				// gives 0.
				int objectMode = 0;
				if (this._removeIslands)
					objectMode += 1;
				if (this._overlayAreas)
					objectMode += 2;
				// Hierarchy, paragraph, parent and sort position all come from the current
				// selection in the main dialog.
				int hierarchyNr = this.dlgMain.GetSelectedHierarchyNr();
				string paragraphId = this.dlgMain.GetSelectedParagraphId();
				string parentId = this.dlgMain.GetSelectedParentId();
				string paragraphSort = this.dlgMain.GetSelectedParagraphSort();

				AccessDb accDb = this.dlgMain.accessDb;
				System.Data.Common.DbConnection accCon = accDb.CreateConnection(this.dlgMain.dbPath);
				string sqlString;

				bool bOk = true;

				sqlString = "INSERT INTO Planzeichen (Id, Beschreibung, Typ, Bilanzklasse, LegendeVerweis, ObjektTyp, ObjektSchluessel, ObjectMode) VALUES ('"
					+ SqlText(this._symbolId) + "', '" + SqlText(this._symbolDesc) + "', " + this._symbolType.ToString() + ", '" + SqlText(this._balanceId)  + "', '"
					+ SqlText(this._legendKey) + "', " + objectType.ToString() + ", '" + SqlText(this._objectKey) + "', " + objectMode.ToString() + ");";

				// Once any command returns false, bOk stays false and every later command is
				// skipped, though the loop still runs to its end.
				if (bOk) bOk = accDb.ExecuteCommand(accCon, sqlString, false);

				// add the attributes
				if (this._attributeNames != null && this._attributeValues != null)
				{
					for (int i = 0; i < this._attributeNames.Count; i++)
					{
						// Values are read at the same index as names, so both lists must have
						// grown in step.
						sqlString = "INSERT INTO Planzeichengrafik (Planzeichen_Id, AttributName, Attributwert, Colorflag) VALUES ('"
							+ SqlText(this._symbolId) + "', '" + SqlText(this._attributeNames[i]) + "', '" + SqlText(this._attributeValues[i]) + "', 0);";
						if (bOk) bOk = accDb.ExecuteCommand(accCon, sqlString, false);
					}
				}
				
				// add the symbol to the PZV
				sqlString = "INSERT INTO PZV_Symbol (PZV_Id, PZV_Symbol_Id, Hierarchy, PZV_Parent_Id, PZV_Sort) VALUES ('"
					+ SqlText(paragraphId)  + "', '" + SqlText(this._symbolId) + "', " + hierarchyNr.ToString() + ", '" + SqlText(parentId) + "', "
					+ paragraphSort + ");";
				if (bOk) bOk = accDb.ExecuteCommand(accCon, sqlString, false);

				// The connection is closed before the callback, whether or not the inserts
				// succeeded.
				accCon.Close();
				accCon.Dispose();

				// refresh ObjektTypen and PZV objects
				try
				{
					// Any exception from the callback is swallowed, so the result depends only on
					// the database commands.
					ARXCallPzv.Pzv_CB_DbModified();
				}
				catch
				{ }

				return bOk;
			}
			else
			{
				return false;
			}
		}/* method InsertSymbolToDatabase() */


        /// <summary>
        /// Maps "0" to "4" to the localized object-type text; anything else, including null, is
        /// returned as it was passed.
        /// </summary>
        public string GetObjectType(string objectTypeNr)
        {
            string objectType = objectTypeNr;
            switch (objectTypeNr)
            {
                case "0":
                    objectType = msg.objectType_0;
                    break;

                case "1":
                    objectType = msg.objectType_1;
                    break;

                case "2":
                    objectType = msg.objectType_2;
                    break;

                case "3":
                    objectType = msg.objectType_3;
                    break;

                case "4":
                    objectType = msg.objectType_4;
                    break;
            }
            return objectType;
        }/* method GetObjectType() */

		/// <summary>
		/// Inverse of GetObjectType for texts 1 to 4; every other text, including msg.objectType_0
		/// and null, gives 0.
		/// </summary>
		public int GetObjectTypeNr(string objectType)
		{
			int objectTypeNr = 0;
			if (objectType == msg.objectType_1)
			{
				objectTypeNr = 1;
			}
			else if (objectType == msg.objectType_2)
			{
				objectTypeNr = 2;
			}
			else if (objectType == msg.objectType_3)
			{
				objectTypeNr = 3;
			}
			else if (objectType == msg.objectType_4)
			{
				objectTypeNr = 4;
			}
			return objectTypeNr;
		}/* method GetObjectTypeNr() */

		/// <summary>
		/// Virtual so subclasses can add their own texts; it needs msg and every page in wizPages
		/// to exist.
		/// </summary>
		internal virtual void UpdateMsgText()
        {
            this.m_helpButton.Text = msg.btnWizHelp;
            this.m_backButton.Text = msg.btnWizBack;
            this.m_nextButton.Text = msg.btnWizNext;
            this.m_cancelButton.Text = msg.btnWizCancel;
            this.m_finishButton.Text = msg.btnWizFinish;

			// update the dialog pages
			for (int i = 0; i < this.nrOfPages; i++)
			{
				wizPages[i].UpdateMsgText();
			}
			int nTasks = 6;
			// Starts at page 1 (TASK_SELECT equals SELECT) and stops before FINISH, so pages 1 to
			// 9 get the task list and the start and finish pages are left out.
			for (int i = TASK_SELECT; i < FINISH; i++)
			{
				((InteriorWizardPage)wizPages[i]).SetNumberOfTasks(nTasks);
				((InteriorWizardPage)wizPages[i]).SetTaskName(TASK_SELECT, msg.lblWizPageSelectTitle);
				((InteriorWizardPage)wizPages[i]).SetTaskName(TASK_NAME, msg.lblWizPageNameTitle);
				((InteriorWizardPage)wizPages[i]).SetTaskName(TASK_GRAPHICS, msg.lblWizPageGraphicsTitle);
				((InteriorWizardPage)wizPages[i]).SetTaskName(TASK_BALANCE, msg.lblWizPageBalanceTitle);
				((InteriorWizardPage)wizPages[i]).SetTaskName(TASK_TEST, msg.lblWizPageTestTitle);
				((InteriorWizardPage)wizPages[i]).SetTaskName(TASK_PREVIEW, msg.lblWizPagePreviewTitle);
            }
        }/* method UpdateMsgText() */


        /// <summary>
        /// Broadcasts one task's status to every interior page, so each page's task list shows the
        /// same state; with both flags true that is pages 1 to 9.
        /// </summary>
        public void UpdateTaskStatus(int taskNr, bool bSolved)
		{
			int startNr = (this.hasStartPage) ? 1 : 0;
			int finishNr = (this.hasFinishPage) ? (this.nrOfPages - 1) : this.nrOfPages;
			for (int i = startNr; i < finishNr; i++)
			{
				((InteriorWizardPage)wizPages[i]).UpdateTaskStatus(taskNr, bSolved);
			}
		}/* method UpdateTaskStatus() */


        /// <summary>
        /// Page 0 and indexes past the end give false instead of throwing.
        /// </summary>
        public bool IsTaskSolved(int pageNr, int taskNr)
		{
			if (pageNr > 0 && pageNr < wizPages.Length)
			{
				return ((InteriorWizardPage)wizPages[pageNr]).GetTaskStatus(taskNr);
			}
			else
			{
				return false;
			}
		}/* method IsTaskSolved() */


        internal bool AreAllTasksSolved()
		{
			// The && chain stops at the first unsolved task; the graphics task must be solved on
			// all four graphics pages, not only the page for the chosen element type.
			bool bReady = ((InteriorWizardPage)wizPages[SELECT]).GetTaskStatus(TASK_SELECT)
				&& ((InteriorWizardPage)wizPages[NAME]).GetTaskStatus(TASK_NAME)
				&& ((InteriorWizardPage)wizPages[BLOCK]).GetTaskStatus(TASK_GRAPHICS)
				&& ((InteriorWizardPage)wizPages[LINE]).GetTaskStatus(TASK_GRAPHICS)
				&& ((InteriorWizardPage)wizPages[LINEHATCH]).GetTaskStatus(TASK_GRAPHICS)
				&& ((InteriorWizardPage)wizPages[HATCH]).GetTaskStatus(TASK_GRAPHICS)
				&& ((InteriorWizardPage)wizPages[TEST]).GetTaskStatus(TASK_TEST)
                && ((InteriorWizardPage)wizPages[PREVIEW]).GetTaskStatus(TASK_PREVIEW);
			return bReady;
		}/* method AreAllTasksSolved() */


        /// <summary>
        /// Finds the page by reference among the interior pages; a page outside that range or not
        /// in the wizard gives false.
        /// </summary>
        internal bool IsTaskSolved(WizardPage wizPage, int taskNr)
		{
			int startNr = (this.hasStartPage) ? 
				START+1 : START;
			int finishNr = (this.hasFinishPage) ? (this.nrOfPages - 1) : this.nrOfPages;
			for (int i = startNr; i < finishNr; i++)
			{
				if (wizPages[i] == wizPage)
				{
					return ((InteriorWizardPage)wizPage).GetTaskStatus(taskNr);
				}
			}
			return false;
		}/* method IsTaskSolved() */


        internal virtual void btnHelp_Click(object sender, EventArgs e)
		{
			try
			{
				// Any exception from the help callback is turned into a warning box instead of
				// reaching the caller.
				ARXCallPzv.Pzv_CB_GetHelp("wizard");
			}
			catch
			{
				MessageBox.Show("HelpKey [PzvMan] - 'wizard' not found.", this.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);	
			}
        }/* method btnHelp_Click() */ 

		/// <summary>
		/// The refresh runs only after a successful insert; it reloads the explorer for the
		/// selected paragraph and hierarchy and then selects the new symbol by _symbolId, the id
		/// just written.
		/// </summary>
		private void btnFinish_Click(object sender, EventArgs e)
		{
			if (this.InsertSymbolToDatabase())
			{
				if (this.dlgMain != null)
				{
					string paragraphId = this.dlgMain.GetSelectedParagraphId();
					int hierarchyNr =  this.dlgMain.GetSelectedHierarchyNr();
					this.dlgMain.dataExplorer.SetActiveElementsPanel(this.dlgMain.msg.ctrlElementsPanel);
					this.dlgMain.dataExplorer.ResetAllPropGrids();
					this.dlgMain.dataExplorer.AddFilesFromDb(this.dlgMain.dbPath, paragraphId, hierarchyNr);
					this.dlgMain.dataExplorer.SetSelectedSymbol(this._symbolId);
				}
			}	
        }/* method btnFinish_Click() */

        /// <summary>
        /// Both radio buttons are set explicitly so the pair stays consistent even without
        /// automatic grouping.
        /// </summary>
        public virtual void SetPreviewSlide()
        {
            ((PreviewPage)wizPages[PREVIEW]).rbPreviewSlide.Checked = true;
            ((PreviewPage)wizPages[PREVIEW]).rbPreviewBmp.Checked = false;
        }/* method SetPreviewSlide() */


        public virtual void SetPreviewBitmap()
        {
            ((PreviewPage)wizPages[PREVIEW]).rbPreviewSlide.Checked = false;
            ((PreviewPage)wizPages[PREVIEW]).rbPreviewBmp.Checked = true;
        }/* method SetPreviewBitmap() */


        /// <summary>
        /// Slide gives 0 and bitmap gives 1; if both are checked, bitmap wins, and if neither is
        /// checked the result is 0.
        /// </summary>
        public virtual int GetPreviewType()
        {
            int pvType = 0;
            if (((PreviewPage)wizPages[PREVIEW]).rbPreviewSlide.Checked)
            {
                pvType = 0;
            }
            if (((PreviewPage)wizPages[PREVIEW]).rbPreviewBmp.Checked)
            {
                pvType = 1;
            }
            return pvType;
        }/* method GetPreviewType() */


        /// <summary>
        /// The canvas is cleared first, so a missing or unsupported file leaves an empty preview;
        /// filePath must not be null because its Length is read.
        /// </summary>
        public virtual void SetPreviewFile(string filePath)
        {
            DrawingCanvas pbPreview = ((PreviewPage)wizPages[(int)PREVIEW]).pbPreview;
            pbPreview.Image = null;
            pbPreview.Clear();
            if (filePath.Length > 0 && File.Exists(filePath))
            {
                // Extension matching is case-sensitive: ".sld" and ".SLD" match but ".Sld" does
                // not; images match only lowercase ".jpg", ".tif" and ".png", so "a.PNG" loads
                // nothing.
                if (filePath.EndsWith(".sld") || filePath.EndsWith(".SLD"))
                {
                    pbPreview.ReadSldFile(filePath);
                    pbPreview.Refresh();
                }
                if (filePath.EndsWith(".dwg") || filePath.EndsWith(".DWG"))
                {
                    pbPreview.ReadDwgFile(filePath);
                    pbPreview.Refresh();
                }
                if (filePath.EndsWith(".jpg") || filePath.EndsWith(".tif") || filePath.EndsWith(".png"))
                {
                    pbPreview.ReadImgFile(filePath);
                    pbPreview.Refresh();
                }
            }
        }/* method SetPreviewFile() */

        /// <summary>
        /// The remove-temp checkbox lives on the finish page; these three methods show, set and
        /// read it.
        /// </summary>
        public virtual void SetRemoveTempVisible(bool bVisible)
        {
            ((FinishPage)wizPages[FINISH]).chkRemoveTemp.Visible = bVisible;
        }/* method SetRemoveTempVisible() */


        public virtual void SetRemoveTempChecked(bool bChecked)
        {
            ((FinishPage)wizPages[FINISH]).chkRemoveTemp.Checked = bChecked;
        }/* method SetRemoveTempChecked() */


        public virtual bool IsRemoveTempChecked()
        {
            return ((FinishPage)wizPages[FINISH]).chkRemoveTemp.Checked;
        }/* method IsRemoveTempChecked() */


        /// <summary>
        /// The layer getters and setters read and write the layer text boxes on the graphics pages
        /// by index, pairing with the layer buttons copied in the constructor.
        /// </summary>
        public void SetBlockPageLayer(string layerKey)
		{
			((BlockPage)wizPages[BLOCK]).txtBlockLayer.Text = layerKey;
		}/* method SetBlockPageLayer() */
		

		public string GetBlockPageLayer()
		{
			return ((BlockPage)wizPages[BLOCK]).txtBlockLayer.Text;
		}/* method GetBlockPageLayer() */


        public void SetLinePage_Layer1(string layerKey)
		{
			((LinePage)wizPages[LINE]).txtLineLayer1.Text = layerKey;
		}/* method SetLinePage_Layer1() */


		public string GetLinePage_Layer1()
		{
			return ((LinePage)wizPages[LINE]).txtLineLayer1.Text;
		}/* method GetLinePage_Layer1() */


		public void SetLinePage_Layer2(string layerKey)
		{
			((LinePage)wizPages[LINE]).txtLineLayer2.Text = layerKey;
		}/* method SetLinePage_Layer2() */


		public string GetLinePage_Layer2()
		{
			return ((LinePage)wizPages[LINE]).txtLineLayer2.Text;
		}/* method GetLinePage_Layer2() */


		public void SetLinePage_Layer3(string layerKey)
		{
			((LinePage)wizPages[LINE]).txtLineLayer3.Text = layerKey;
		}/* method SetLinePage_Layer3() */


		public string GetLinePage_Layer3()
		{
			return ((LinePage)wizPages[LINE]).txtLineLayer3.Text;
		}/* method GetLinePage_Layer3() */


		public void SetLineHatchPage_LineLayer1(string layerKey)
		{
			((LineHatchPage)wizPages[LINEHATCH]).txtLineLayer1.Text = layerKey;
		}/* method SetLineHatchPage_LineLayer1() */


		public string GetLineHatchPage_LineLayer1()
		{
			return ((LineHatchPage)wizPages[LINEHATCH]).txtLineLayer1.Text;
		}/* method GetLineHatchPage_LineLayer1() */


		public void SetLineHatchPage_LineLayer2(string layerKey)
		{
			((LineHatchPage)wizPages[LINEHATCH]).txtLineLayer2.Text = layerKey;
		}/* method SetLineHatchPage_LineLayer2() */


		public string GetLineHatchPage_LineLayer2()
		{
			return ((LineHatchPage)wizPages[LINEHATCH]).txtLineLayer2.Text;
		}/* method GetLineHatchPage_LineLayer2 */


		public void SetLineHatchPage_HatchLayer(string layerKey)
		{
			((LineHatchPage)wizPages[LINEHATCH]).txtHatchLayer.Text = layerKey;
		}/* method SetLineHatchPage_HatchLayer() */


		public string GetLineHatchPage_HatchLayer()
		{
			return ((LineHatchPage)wizPages[LINEHATCH]).txtHatchLayer.Text;
		}/* method GetLineHatchPage_HatchLayer() */


		public void SetHatchPage_BorderLayer(string layerKey)
		{
			((HatchPage)wizPages[HATCH]).txtBorderLayer.Text = layerKey;
		}/* method SetHatchPage_BorderLayer() */


		public string GetHatchPage_BorderLayer()
		{
			return ((HatchPage)wizPages[HATCH]).txtBorderLayer.Text;
		}/* method GetHatchPage_BorderLayer() */


		public void SetHatchPage_HatchLayer1(string layerKey)
		{
			((HatchPage)wizPages[HATCH]).txtHatchLayer1.Text = layerKey;
		}/* method SetHatchPage_HatchLayer1() */


		public string GetHatchPage_HatchLayer1()
		{
			return ((HatchPage)wizPages[HATCH]).txtHatchLayer1.Text;
		}/* method GetHatchPage_HatchLayer1() */


		public void SetHatchPage_HatchLayer2(string layerKey)
		{
			((HatchPage)wizPages[HATCH]).txtHatchLayer2.Text = layerKey;
		}/* method SetHatchPage_HatchLayer2() */


		public string GetHatchPage_HatchLayer2()
		{
			return ((HatchPage)wizPages[HATCH]).txtHatchLayer2.Text;
		}/* method GetHatchPage_HatchLayer2() */


		public void SetHatchPage_BlockLayer(string layerKey)
		{
			((HatchPage)wizPages[HATCH]).txtBlockLayer.Text = layerKey;
		}/* method SetHatchPage_BlockLayer() */


		public string GetHatchPage_BlockLayer()
		{
			return ((HatchPage)wizPages[HATCH]).txtBlockLayer.Text;
		}/* method GetHatchPage_BlockLayer() */
        #endregion Methods

    } /* class DlgWiz */
} /* namespace */
