using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace SYBETO.UI.Pzv
{
	partial class DlgMain
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgMain));
			System.Windows.Forms.ToolStripProfessionalRenderer toolStripProfessionalRenderer1 = new System.Windows.Forms.ToolStripProfessionalRenderer();
			this.mnuMain = new System.Windows.Forms.MenuStrip();
			this.mnuFile = new ClonableToolStripMenuItem();
			this.mnuFileNew = new ClonableToolStripMenuItem();
			this.mnuFileOpen = new ClonableToolStripMenuItem();
			this.mnuFileImport = new ClonableToolStripMenuItem();
			this.mnuFileSaveAs = new ClonableToolStripMenuItem();
			this.mnuFileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFileNewHierarchy = new ClonableToolStripMenuItem();
			this.mnuFileDeleteHierarchy = new ClonableToolStripMenuItem();
			this.mnuFileSortHierarchy = new ClonableToolStripMenuItem();
			this.mnuFileEditTitle = new ClonableToolStripMenuItem();
			this.mnuFileSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFileNewParagraph = new ClonableToolStripMenuItem();
			this.mnuFileEditParagraph = new ClonableToolStripMenuItem();
			this.mnuFileDeleteParagraph = new ClonableToolStripMenuItem();
			this.mnuFileSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFileReport = new ClonableToolStripMenuItem();
			this.mnuFileSeparator4	= new System.Windows.Forms.ToolStripSeparator();
			this.mnuFileRecent1	= new ClonableToolStripMenuItem();
			this.mnuFileRecent2	= new ClonableToolStripMenuItem();
			this.mnuFileRecent3	= new ClonableToolStripMenuItem();
			this.mnuFileRecent4	= new ClonableToolStripMenuItem();
			this.mnuFileSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFileExit = new ClonableToolStripMenuItem();
			this.mnuElement = new ClonableToolStripMenuItem();
			this.mnuElementUse = new ClonableToolStripMenuItem();
			this.mnuElementConvertLine = new ClonableToolStripMenuItem();
			this.mnuElementConvertArea = new ClonableToolStripMenuItem();
			this.mnuElementTake = new ClonableToolStripMenuItem();
			this.mnuElementSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuElementNew = new ClonableToolStripMenuItem();
			this.mnuElementWizard = new ClonableToolStripMenuItem();
			this.mnuElementSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuElementCopy = new ClonableToolStripMenuItem();
			this.mnuElementPaste = new ClonableToolStripMenuItem();
			this.mnuElementSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuElementRegenLine = new ClonableToolStripMenuItem();
			this.mnuElementSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuElementEditAttributes = new ClonableToolStripMenuItem();
			this.mnuEdit = new ClonableToolStripMenuItem();
			this.mnuEditPreviewSlide = new ClonableToolStripMenuItem();
			this.mnuEditPreviewBmp = new ClonableToolStripMenuItem();
			this.mnuEditSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuEditFavCreate = new ClonableToolStripMenuItem();
			this.mnuEditFavRename = new ClonableToolStripMenuItem();
			this.mnuEditFavSort = new ClonableToolStripMenuItem();
			this.mnuEditFavDelete = new ClonableToolStripMenuItem();
			this.mnuEditSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuEditSearch = new ClonableToolStripMenuItem();
			this.mnuEditDelete = new ClonableToolStripMenuItem();
			this.mnuEditSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuEditZoom = new ClonableToolStripMenuItem();
			this.mnuShow = new ClonableToolStripMenuItem();
			this.mnuShowMenu = new ClonableToolStripMenuItem();
			this.mnuShowToolbar = new ClonableToolStripMenuItem();
			this.mnuShowToolbarFile = new ClonableToolStripMenuItem();
			this.mnuShowToolbarElement = new ClonableToolStripMenuItem();
			this.mnuShowToolbarEdit = new ClonableToolStripMenuItem();
			this.mnuShowToolbarShow = new ClonableToolStripMenuItem();
			this.mnuShowToolbarHelp = new ClonableToolStripMenuItem();
			this.mnuShowComponents = new Darwen.Windows.Forms.Controls.Docking.DockingWindowListMenuItem();
			this.mnuShowMode = new ClonableToolStripMenuItem();
			this.mnuShowDetails = new ClonableToolStripMenuItem();
			this.mnuShowList = new ClonableToolStripMenuItem();
			this.mnuShowSymbols = new ClonableToolStripMenuItem();
			this.mnuShowTiles = new ClonableToolStripMenuItem();
			this.mnuShowThumbnails = new ClonableToolStripMenuItem();
			this.mnuShowThumbSize = new ClonableToolStripMenuItem();
			this.mnuShowThumbSize_1 = new ClonableToolStripMenuItem();
			this.mnuShowThumbSize_2 = new ClonableToolStripMenuItem();
			this.mnuShowThumbSize_3 = new ClonableToolStripMenuItem();
			this.mnuShowThumbSize_4 = new ClonableToolStripMenuItem();
			this.mnuShowThumbSize_5 = new ClonableToolStripMenuItem();
			this.mnuShowThumbSize_6 = new ClonableToolStripMenuItem();
			this.mnuShowThumbSize_7 = new ClonableToolStripMenuItem();
			this.mnuShowThumbSize_8 = new ClonableToolStripMenuItem();
			this.mnuShowThumbSize_9 = new ClonableToolStripMenuItem();
			this.mnuShowThumbSize_10 = new ClonableToolStripMenuItem();
			this.mnuShowThumbSize_11 = new ClonableToolStripMenuItem();
			this.mnuShowThumbSize_12 = new ClonableToolStripMenuItem();
			this.mnuShowThumbSize_13 = new ClonableToolStripMenuItem();
			this.mnuShowBgColor = new ClonableToolStripMenuItem();
			this.mnuShowRefresh = new ClonableToolStripMenuItem();
			this.mnuShowReset = new ClonableToolStripMenuItem();
			this.mnuHelp = new ClonableToolStripMenuItem();
			this.mnuHelpContent = new ClonableToolStripMenuItem();
			this.imgListMain = new System.Windows.Forms.ImageList(this.components);
			this.tbPanelTop = new System.Windows.Forms.ToolStripPanel();
			this.tbFile = new System.Windows.Forms.ToolStrip();
			this.tbFileNew = new System.Windows.Forms.ToolStripButton();
			this.tbFileOpen = new System.Windows.Forms.ToolStripButton();
			this.tbFileImport = new System.Windows.Forms.ToolStripButton();
			this.tbFileSaveAs = new System.Windows.Forms.ToolStripButton();
			this.tbFileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbFileNewHierarchy = new System.Windows.Forms.ToolStripButton();
			this.tbFileDeleteHierarchy = new System.Windows.Forms.ToolStripButton();
			this.tbFileSortHierarchy = new System.Windows.Forms.ToolStripButton();
			this.tbFileEditTitle = new System.Windows.Forms.ToolStripButton();
			this.tbFileSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tbFileNewParagraph = new System.Windows.Forms.ToolStripButton();
			this.tbFileEditParagraph = new System.Windows.Forms.ToolStripButton();
			this.tbFileDeleteParagraph = new System.Windows.Forms.ToolStripButton();
			this.tbFileSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tbFileReport = new System.Windows.Forms.ToolStripButton();
			this.tbElement = new System.Windows.Forms.ToolStrip();
			this.tbElementUse = new System.Windows.Forms.ToolStripButton();
			this.tbElementConvertLine = new System.Windows.Forms.ToolStripButton();
			this.tbElementConvertArea = new System.Windows.Forms.ToolStripButton();
			this.tbElementTake = new System.Windows.Forms.ToolStripButton();
			this.tbElementSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbElementNew = new System.Windows.Forms.ToolStripButton();
			this.tbElementWizard = new System.Windows.Forms.ToolStripButton();
			this.tbElementSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tbElementCopy = new System.Windows.Forms.ToolStripButton();
			this.tbElementPaste = new System.Windows.Forms.ToolStripButton();
			this.tbElementSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tbElementRegenLine = new System.Windows.Forms.ToolStripButton();
			this.tbElementSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tbElementEditAttributes = new System.Windows.Forms.ToolStripButton();
			this.tbEdit = new System.Windows.Forms.ToolStrip();
			this.tbEditPreviewSlide = new System.Windows.Forms.ToolStripButton();
			this.tbEditPreviewBmp = new System.Windows.Forms.ToolStripButton();
			this.tbEditSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbEditFavCreate = new System.Windows.Forms.ToolStripButton();
			this.tbEditFavRename = new System.Windows.Forms.ToolStripButton();
			this.tbEditFavSort = new System.Windows.Forms.ToolStripButton();
			this.tbEditFavDelete = new System.Windows.Forms.ToolStripButton();
			this.tbEditSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tbEditSearch = new System.Windows.Forms.ToolStripButton();
			this.tbEditDelete = new System.Windows.Forms.ToolStripButton();
			this.tbEditSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tbEditZoom = new System.Windows.Forms.ToolStripButton();
			this.tbShow = new System.Windows.Forms.ToolStrip();
			this.tbShowMenu = new System.Windows.Forms.ToolStripButton();
			this.tbShowBgColor = new System.Windows.Forms.ToolStripButton();
			this.tbShowRefresh = new System.Windows.Forms.ToolStripButton();
			this.tbHelp = new System.Windows.Forms.ToolStrip();
			this.tbHelpContent = new System.Windows.Forms.ToolStripButton();
			this.ctxMnuMain = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.ctrlDockingManager = new CtrlDockingManager(this);
			this.mnuMain.SuspendLayout();
			this.tbFile.SuspendLayout();
			this.tbElement.SuspendLayout();
			this.tbEdit.SuspendLayout();
			this.tbShow.SuspendLayout();
			this.tbHelp.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnuMain
			// 
			this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuElement,
            this.mnuEdit,
            this.mnuShow,
            this.mnuHelp});
			this.mnuMain.Location = new System.Drawing.Point(0, 0);
			this.mnuMain.Name = "mnuMain";
			this.mnuMain.Size = new System.Drawing.Size(736, 24);
			this.mnuMain.TabIndex = 0;
			// 
			// mnuFile
			// 
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileNew,
            this.mnuFileOpen,
            this.mnuFileImport,
            this.mnuFileSaveAs,
            this.mnuFileSeparator1,
            this.mnuFileNewHierarchy,
            this.mnuFileDeleteHierarchy,
            this.mnuFileSortHierarchy,
            this.mnuFileEditTitle,
            this.mnuFileSeparator2,
            this.mnuFileNewParagraph,
            this.mnuFileEditParagraph,
            this.mnuFileDeleteParagraph,
            this.mnuFileSeparator3,
            this.mnuFileReport,
            this.mnuFileSeparator4,
            this.mnuFileRecent1,
            this.mnuFileRecent2,
            this.mnuFileRecent3,
            this.mnuFileRecent4,
            this.mnuFileSeparator5,
            this.mnuFileExit});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(12, 20);
			// 
			// mnuFileNew
			// 
			this.mnuFileNew.Name = "mnuFileNew";
			this.mnuFileNew.Size = new System.Drawing.Size(78, 22);
			this.mnuFileNew.Click += new System.EventHandler(this.mnuFileNew_Click);
			// 
			// mnuFileOpen
			// 
			this.mnuFileOpen.Name = "mnuFileOpen";
			this.mnuFileOpen.Size = new System.Drawing.Size(78, 22);
			this.mnuFileOpen.Click += new System.EventHandler(this.mnuFileOpen_Click);
			// 
			// mnuFileImport
			// 
			this.mnuFileImport.Name = "mnuFileImport";
			this.mnuFileImport.Size = new System.Drawing.Size(78, 22);
			this.mnuFileImport.Click += new System.EventHandler(this.mnuFileImport_Click);
			// 
			// mnuFileSaveAs
			// 
			this.mnuFileSaveAs.Name = "mnuFileSaveAs";
			this.mnuFileSaveAs.Size = new System.Drawing.Size(78, 22);
			this.mnuFileSaveAs.Click += new System.EventHandler(this.mnuFileSaveAs_Click);
			// 
			// mnuFileSeparator1
			// 
			this.mnuFileSeparator1.Name = "mnuFileSeparator1";
			this.mnuFileSeparator1.Size = new System.Drawing.Size(75, 6);
			// 
			// mnuFileNewHierarchy
			// 
			this.mnuFileNewHierarchy.Name = "mnuFileNewHierarchy";
			this.mnuFileNewHierarchy.Size = new System.Drawing.Size(78, 22);
			this.mnuFileNewHierarchy.Click += new System.EventHandler(this.mnuFileNewHierarchy_Click);
			// 
			// mnuFileDeleteHierarchy
			// 
			this.mnuFileDeleteHierarchy.Name = "mnuFileDeleteHierarchy";
			this.mnuFileDeleteHierarchy.Size = new System.Drawing.Size(78, 22);
			this.mnuFileDeleteHierarchy.Click += new System.EventHandler(this.mnuFileDeleteHierarchy_Click);
			// 
			// mnuFileSortHierarchy
			// 
			this.mnuFileSortHierarchy.Name = "mnuFileSortHierarchy";
			this.mnuFileSortHierarchy.Size = new System.Drawing.Size(78, 22);
			this.mnuFileSortHierarchy.Click += new System.EventHandler(this.mnuFileSortHierarchy_Click);
			// 
			// mnuFileEditTitle
			// 
			this.mnuFileEditTitle.Name = "mnuFileEditTitle";
			this.mnuFileEditTitle.Size = new System.Drawing.Size(78, 22);
			this.mnuFileEditTitle.Click += new System.EventHandler(this.mnuFileEditTitle_Click);
			// 
			// mnuFileSeparator2
			// 
			this.mnuFileSeparator2.Name = "mnuFileSeparator2";
			this.mnuFileSeparator2.Size = new System.Drawing.Size(75, 6);
			// 
			// mnuFileNewParagraph
			// 
			this.mnuFileNewParagraph.Name = "mnuFileNewParagraph";
			this.mnuFileNewParagraph.Size = new System.Drawing.Size(78, 22);
			this.mnuFileNewParagraph.Click += new System.EventHandler(this.mnuFileNewParagraph_Click);
			// 
			// mnuFileEditParagraph
			// 
			this.mnuFileEditParagraph.Name = "mnuFileEditParagraph";
			this.mnuFileEditParagraph.Size = new System.Drawing.Size(78, 22);
			this.mnuFileEditParagraph.Click += new System.EventHandler(this.mnuFileEditParagraph_Click);
			// 
			// mnuFileDeleteParagraph
			// 
			this.mnuFileDeleteParagraph.Name = "mnuFileDeleteParagraph";
			this.mnuFileDeleteParagraph.Size = new System.Drawing.Size(78, 22);
			this.mnuFileDeleteParagraph.Click += new System.EventHandler(this.mnuFileDeleteParagraph_Click);
			// 
			// mnuFileSeparator3
			// 
			this.mnuFileSeparator3.Name = "mnuFileSeparator3";
			this.mnuFileSeparator3.Size = new System.Drawing.Size(75, 6);
			// 
			// mnuFileReport
			// 
			this.mnuFileReport.Name = "mnuFileReport";
			this.mnuFileReport.Size = new System.Drawing.Size(78, 22);
			this.mnuFileReport.Click += new System.EventHandler(this.mnuFileReport_Click);
			// 
			// mnuFileSeparator4
			// 
			this.mnuFileSeparator4.Name = "mnuFileSeparator4";
			this.mnuFileSeparator4.Size = new System.Drawing.Size(75, 6);
			// 
			// mnuFileRecent1
			// 
			this.mnuFileRecent1.Name = "mnuFileRecent1";
			this.mnuFileRecent1.Size = new System.Drawing.Size(78, 22);
			this.mnuFileRecent1.Click += new System.EventHandler(this.mnuFileRecent_Click);
			// 
			// mnuFileRecent2
			// 
			this.mnuFileRecent2.Name = "mnuFileRecent2";
			this.mnuFileRecent2.Size = new System.Drawing.Size(78, 22);
			this.mnuFileRecent2.Click += new System.EventHandler(this.mnuFileRecent_Click);
			// 
			// mnuFileRecent3
			// 
			this.mnuFileRecent3.Name = "mnuFileRecent3";
			this.mnuFileRecent3.Size = new System.Drawing.Size(78, 22);
			this.mnuFileRecent3.Click += new System.EventHandler(this.mnuFileRecent_Click);
			// 
			// mnuFileRecent4
			// 
			this.mnuFileRecent4.Name = "mnuFileRecent4";
			this.mnuFileRecent4.Size = new System.Drawing.Size(78, 22);
			this.mnuFileRecent4.Click += new System.EventHandler(this.mnuFileRecent_Click);
			// 
			// mnuFileSeparator5
			// 
			this.mnuFileSeparator5.Name = "mnuFileSeparator5";
			this.mnuFileSeparator5.Size = new System.Drawing.Size(75, 6);
			// 
			// mnuFileExit
			// 
			this.mnuFileExit.Name = "mnuFileExit";
			this.mnuFileExit.Size = new System.Drawing.Size(78, 22);
			this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
			// 
			// mnuElement
			// 
			this.mnuElement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuElementUse,
            this.mnuElementConvertLine,
            this.mnuElementConvertArea,
            this.mnuElementTake,
            this.mnuElementSeparator1,
            this.mnuElementNew,
            this.mnuElementWizard,
            this.mnuElementSeparator2,
            this.mnuElementCopy,
            this.mnuElementPaste,
            this.mnuElementSeparator3,
            this.mnuElementRegenLine,
            this.mnuElementSeparator4,
            this.mnuElementEditAttributes});
			this.mnuElement.Name = "mnuElement";
			this.mnuElement.Size = new System.Drawing.Size(12, 20);
			// 
			// mnuElementUse
			// 
			this.mnuElementUse.Name = "mnuElementUse";
			this.mnuElementUse.Size = new System.Drawing.Size(78, 22);
			this.mnuElementUse.Click += new System.EventHandler(this.mnuElementUse_Click);
			// 
			// mnuElementConvertLine
			// 
			this.mnuElementConvertLine.Name = "mnuElementConvertLine";
			this.mnuElementConvertLine.Size = new System.Drawing.Size(78, 22);
			this.mnuElementConvertLine.Click += new System.EventHandler(this.mnuElementConvertLine_Click);
			// 
			// mnuElementConvertArea
			// 
			this.mnuElementConvertArea.Name = "mnuElementConvertArea";
			this.mnuElementConvertArea.Size = new System.Drawing.Size(78, 22);
			this.mnuElementConvertArea.Click += new System.EventHandler(this.mnuElementConvertArea_Click);
			// 
			// mnuElementTake
			// 
			this.mnuElementTake.Name = "mnuElementTake";
			this.mnuElementTake.Size = new System.Drawing.Size(78, 22);
			this.mnuElementTake.Click += new System.EventHandler(this.mnuElementTake_Click);
			// 
			// mnuElementSeparator1
			// 
			this.mnuElementSeparator1.Name = "mnuElementSeparator1";
			this.mnuElementSeparator1.Size = new System.Drawing.Size(75, 6);
			// 
			// mnuElementNew
			// 
			this.mnuElementNew.Name = "mnuElementNew";
			this.mnuElementNew.Size = new System.Drawing.Size(78, 22);
			this.mnuElementNew.Click += new System.EventHandler(this.mnuElementNew_Click);
			// 
			// mnuElementWizard
			// 
			this.mnuElementWizard.Name = "mnuElementWizard";
			this.mnuElementWizard.Size = new System.Drawing.Size(78, 22);
			this.mnuElementWizard.Click += new System.EventHandler(this.mnuElementWizard_Click);
			// 
			// mnuElementSeparator2
			// 
			this.mnuElementSeparator2.Name = "mnuElementSeparator2";
			this.mnuElementSeparator2.Size = new System.Drawing.Size(75, 6);
			// 
			// mnuElementCopy
			// 
			this.mnuElementCopy.Name = "mnuElementCopy";
			this.mnuElementCopy.Size = new System.Drawing.Size(78, 22);
			this.mnuElementCopy.Click += new System.EventHandler(this.mnuElementCopy_Click);
			// 
			// mnuElementPaste
			// 
			this.mnuElementPaste.Name = "mnuElementPaste";
			this.mnuElementPaste.Size = new System.Drawing.Size(78, 22);
			this.mnuElementPaste.Click += new System.EventHandler(this.mnuElementPaste_Click);
			// 
			// mnuElementSeparator3
			// 
			this.mnuElementSeparator3.Name = "mnuElementSeparator3";
			this.mnuElementSeparator3.Size = new System.Drawing.Size(75, 6);
			// 
			// mnuElementRegenLine
			// 
			this.mnuElementRegenLine.Name = "mnuElementRegenLine";
			this.mnuElementRegenLine.Size = new System.Drawing.Size(78, 22);
			this.mnuElementRegenLine.Click += new System.EventHandler(this.mnuElementRegenLine_Click);
			// 
			// mnuElementSeparator4
			// 
			this.mnuElementSeparator4.Name = "mnuElementSeparator4";
			this.mnuElementSeparator4.Size = new System.Drawing.Size(75, 6);
			// 
			// mnuElementEditAttributes
			// 
			this.mnuElementEditAttributes.Name = "mnuElementEditAttributes";
			this.mnuElementEditAttributes.Size = new System.Drawing.Size(78, 22);
			this.mnuElementEditAttributes.Click += new System.EventHandler(this.mnuElementEditAttributes_Click);
			// 
			// mnuEdit
			// 
			this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEditPreviewSlide,
            this.mnuEditPreviewBmp,
            this.mnuEditSeparator1,
            this.mnuEditFavCreate,
            this.mnuEditFavRename,
            this.mnuEditFavSort,
            this.mnuEditFavDelete,
            this.mnuEditSeparator2,
            this.mnuEditSearch,
            this.mnuEditDelete,
            this.mnuEditSeparator3,
            this.mnuEditZoom});
			this.mnuEdit.Name = "mnuEdit";
			this.mnuEdit.Size = new System.Drawing.Size(12, 20);
			// 
			// mnuEditPreviewSlide
			// 
			this.mnuEditPreviewSlide.Name = "mnuEditPreviewSlide";
			this.mnuEditPreviewSlide.Size = new System.Drawing.Size(78, 22);
			this.mnuEditPreviewSlide.Click += new System.EventHandler(this.mnuEditPreviewSlide_Click);
			// 
			// mnuEditPreviewBmp
			// 
			this.mnuEditPreviewBmp.Name = "mnuEditPreviewBmp";
			this.mnuEditPreviewBmp.Size = new System.Drawing.Size(78, 22);
			this.mnuEditPreviewBmp.Click += new System.EventHandler(this.mnuEditPreviewBmp_Click);
			// 
			// mnuEditSeparator1
			// 
			this.mnuEditSeparator1.Name = "mnuEditSeparator1";
			this.mnuEditSeparator1.Size = new System.Drawing.Size(75, 6);
			// 
			// mnuEditFavCreate
			// 
			this.mnuEditFavCreate.Name = "mnuEditFavCreate";
			this.mnuEditFavCreate.Size = new System.Drawing.Size(78, 22);
			this.mnuEditFavCreate.Click += new System.EventHandler(this.mnuEditFavCreate_Click);
			// 
			// mnuEditFavRename
			// 
			this.mnuEditFavRename.Name = "mnuEditFavRename";
			this.mnuEditFavRename.Size = new System.Drawing.Size(78, 22);
			this.mnuEditFavRename.Click += new System.EventHandler(this.mnuEditFavRename_Click);
			// 
			// mnuEditFavSort
			// 
			this.mnuEditFavSort.Name = "mnuEditFavSort";
			this.mnuEditFavSort.Size = new System.Drawing.Size(78, 22);
			this.mnuEditFavSort.Click += new System.EventHandler(this.mnuEditFavSort_Click);
			// 
			// mnuEditFavDelete
			// 
			this.mnuEditFavDelete.Name = "mnuEditFavDelete";
			this.mnuEditFavDelete.Size = new System.Drawing.Size(78, 22);
			this.mnuEditFavDelete.Click += new System.EventHandler(this.mnuEditFavDelete_Click);
			// 
			// mnuEditSeparator2
			// 
			this.mnuEditSeparator2.Name = "mnuEditSeparator2";
			this.mnuEditSeparator2.Size = new System.Drawing.Size(75, 6);
			// 
			// mnuEditSearch
			// 
			this.mnuEditSearch.Name = "mnuEditSearch";
			this.mnuEditSearch.Size = new System.Drawing.Size(78, 22);
			this.mnuEditSearch.Click += new System.EventHandler(this.mnuEditSearch_Click);
			// 
			// mnuEditDelete
			// 
			this.mnuEditDelete.Name = "mnuEditDelete";
			this.mnuEditDelete.Size = new System.Drawing.Size(78, 22);
			this.mnuEditDelete.Click += new System.EventHandler(this.mnuEditDelete_Click);
			// 
			// mnuEditSeparator3
			// 
			this.mnuEditSeparator3.Name = "mnuEditSeparator3";
			this.mnuEditSeparator3.Size = new System.Drawing.Size(75, 6);
			// 
			// mnuEditZoom
			// 
			this.mnuEditZoom.Name = "mnuEditZoom";
			this.mnuEditZoom.Size = new System.Drawing.Size(78, 22);
			this.mnuEditZoom.Click += new System.EventHandler(this.mnuEditZoom_Click);
			// 
			// mnuShow
			// 
			this.mnuShow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuShowMenu,
            this.mnuShowToolbar,
            this.mnuShowComponents,
            this.mnuShowMode,
            this.mnuShowThumbSize,
            this.mnuShowBgColor,
            this.mnuShowRefresh,
            this.mnuShowReset});
			this.mnuShow.Name = "mnuShow";
			this.mnuShow.Size = new System.Drawing.Size(12, 20);
			// 
			// mnuShowMenu
			// 
			this.mnuShowMenu.Name = "mnuShowMenu";
			this.mnuShowMenu.Size = new System.Drawing.Size(126, 22);
			this.mnuShowMenu.Click += new System.EventHandler(this.mnuShowMenuMain_Click);
			// 
			// mnuShowToolbar
			// 
			this.mnuShowToolbar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuShowToolbarFile,
            this.mnuShowToolbarElement,
            this.mnuShowToolbarEdit,
            this.mnuShowToolbarShow,
            this.mnuShowToolbarHelp});
			this.mnuShowToolbar.Name = "mnuShowToolbar";
			this.mnuShowToolbar.Size = new System.Drawing.Size(126, 22);
			// 
			// mnuShowToolbarFile
			// 
			this.mnuShowToolbarFile.Name = "mnuShowToolbarFile";
			this.mnuShowToolbarFile.Size = new System.Drawing.Size(78, 22);
			this.mnuShowToolbarFile.Click += new System.EventHandler(this.mnuShowToolbarFile_Click);
			// 
			// mnuShowToolbarElement
			// 
			this.mnuShowToolbarElement.Name = "mnuShowToolbarElement";
			this.mnuShowToolbarElement.Size = new System.Drawing.Size(78, 22);
			this.mnuShowToolbarElement.Click += new System.EventHandler(this.mnuShowToolbarElement_Click);
			// 
			// mnuShowToolbarEdit
			// 
			this.mnuShowToolbarEdit.Name = "mnuShowToolbarEdit";
			this.mnuShowToolbarEdit.Size = new System.Drawing.Size(78, 22);
			this.mnuShowToolbarEdit.Click += new System.EventHandler(this.mnuShowToolbarEdit_Click);
			// 
			// mnuShowToolbarShow
			// 
			this.mnuShowToolbarShow.Name = "mnuShowToolbarShow";
			this.mnuShowToolbarShow.Size = new System.Drawing.Size(78, 22);
			this.mnuShowToolbarShow.Click += new System.EventHandler(this.mnuShowToolbarShow_Click);
			// 
			// mnuShowToolbarHelp
			// 
			this.mnuShowToolbarHelp.Name = "mnuShowToolbarHelp";
			this.mnuShowToolbarHelp.Size = new System.Drawing.Size(78, 22);
			this.mnuShowToolbarHelp.Click += new System.EventHandler(this.mnuShowToolbarHelp_Click);
			// 
			// mnuShowComponents
			// 
			this.mnuShowComponents.Name = "mnuShowComponents";
			this.mnuShowComponents.Size = new System.Drawing.Size(126, 22);
			this.mnuShowComponents.Text = "Toolbars";
			// 
			// mnuShowMode
			// 
			this.mnuShowMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuShowDetails,
            this.mnuShowList,
            this.mnuShowSymbols,
            this.mnuShowTiles,
            this.mnuShowThumbnails});
			this.mnuShowMode.Name = "mnuShowMode";
			this.mnuShowMode.Size = new System.Drawing.Size(126, 22);
			// 
			// mnuShowDetails
			// 
			this.mnuShowDetails.Name = "mnuShowDetails";
			this.mnuShowDetails.Size = new System.Drawing.Size(78, 22);
			this.mnuShowDetails.Click += new System.EventHandler(this.mnuShowDetails_Click);
			// 
			// mnuShowList
			// 
			this.mnuShowList.Name = "mnuShowList";
			this.mnuShowList.Size = new System.Drawing.Size(78, 22);
			this.mnuShowList.Click += new System.EventHandler(this.mnuShowList_Click);
			// 
			// mnuShowSymbols
			// 
			this.mnuShowSymbols.Name = "mnuShowSymbols";
			this.mnuShowSymbols.Size = new System.Drawing.Size(78, 22);
			this.mnuShowSymbols.Click += new System.EventHandler(this.mnuShowSymbols_Click);
			// 
			// mnuShowTiles
			// 
			this.mnuShowTiles.Name = "mnuShowTiles";
			this.mnuShowTiles.Size = new System.Drawing.Size(78, 22);
			this.mnuShowTiles.Click += new System.EventHandler(this.mnuShowTiles_Click);
			// 
			// mnuShowThumbnails
			// 
			this.mnuShowThumbnails.Name = "mnuShowThumbnails";
			this.mnuShowThumbnails.Size = new System.Drawing.Size(78, 22);
			this.mnuShowThumbnails.Click += new System.EventHandler(this.mnuShowThumbnails_Click);
			// 
			// mnuShowThumbSize
			// 
			this.mnuShowThumbSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuShowThumbSize_1,
            this.mnuShowThumbSize_2,
            this.mnuShowThumbSize_3,
            this.mnuShowThumbSize_4,
            this.mnuShowThumbSize_5,
            this.mnuShowThumbSize_6,
            this.mnuShowThumbSize_7,
            this.mnuShowThumbSize_8,
            this.mnuShowThumbSize_9,
            this.mnuShowThumbSize_10,
            this.mnuShowThumbSize_11,
            this.mnuShowThumbSize_12,
            this.mnuShowThumbSize_13});
			this.mnuShowThumbSize.Name = "mnuShowThumbSize";
			this.mnuShowThumbSize.Size = new System.Drawing.Size(126, 22);
			// 
			// mnuShowThumbSize_1
			// 
			this.mnuShowThumbSize_1.Name = "mnuShowThumbSize_1";
			this.mnuShowThumbSize_1.Size = new System.Drawing.Size(78, 22);
			this.mnuShowThumbSize_1.Click += new System.EventHandler(this.mnuShowThumbSize_1_Click);
			// 
			// mnuShowThumbSize_2
			// 
			this.mnuShowThumbSize_2.Name = "mnuShowThumbSize_2";
			this.mnuShowThumbSize_2.Size = new System.Drawing.Size(78, 22);
			this.mnuShowThumbSize_2.Click += new System.EventHandler(this.mnuShowThumbSize_2_Click);
			// 
			// mnuShowThumbSize_3
			// 
			this.mnuShowThumbSize_3.Name = "mnuShowThumbSize_3";
			this.mnuShowThumbSize_3.Size = new System.Drawing.Size(78, 22);
			this.mnuShowThumbSize_3.Click += new System.EventHandler(this.mnuShowThumbSize_3_Click);
			// 
			// mnuShowThumbSize_4
			// 
			this.mnuShowThumbSize_4.Name = "mnuShowThumbSize_4";
			this.mnuShowThumbSize_4.Size = new System.Drawing.Size(78, 22);
			this.mnuShowThumbSize_4.Click += new System.EventHandler(this.mnuShowThumbSize_4_Click);
			// 
			// mnuShowThumbSize_5
			// 
			this.mnuShowThumbSize_5.Name = "mnuShowThumbSize_5";
			this.mnuShowThumbSize_5.Size = new System.Drawing.Size(78, 22);
			this.mnuShowThumbSize_5.Click += new System.EventHandler(this.mnuShowThumbSize_5_Click);
			// 
			// mnuShowThumbSize_6
			// 
			this.mnuShowThumbSize_6.Name = "mnuShowThumbSize_6";
			this.mnuShowThumbSize_6.Size = new System.Drawing.Size(78, 22);
			this.mnuShowThumbSize_6.Click += new System.EventHandler(this.mnuShowThumbSize_6_Click);
			// 
			// mnuShowThumbSize_7
			// 
			this.mnuShowThumbSize_7.Name = "mnuShowThumbSize_7";
			this.mnuShowThumbSize_7.Size = new System.Drawing.Size(78, 22);
			this.mnuShowThumbSize_7.Click += new System.EventHandler(this.mnuShowThumbSize_7_Click);
			// 
			// mnuShowThumbSize_8
			// 
			this.mnuShowThumbSize_8.Name = "mnuShowThumbSize_8";
			this.mnuShowThumbSize_8.Size = new System.Drawing.Size(78, 22);
			this.mnuShowThumbSize_8.Click += new System.EventHandler(this.mnuShowThumbSize_8_Click);
			// 
			// mnuShowThumbSize_9
			// 
			this.mnuShowThumbSize_9.Name = "mnuShowThumbSize_9";
			this.mnuShowThumbSize_9.Size = new System.Drawing.Size(78, 22);
			this.mnuShowThumbSize_9.Click += new System.EventHandler(this.mnuShowThumbSize_9_Click);
			// 
			// mnuShowThumbSize_10
			// 
			this.mnuShowThumbSize_10.Name = "mnuShowThumbSize_10";
			this.mnuShowThumbSize_10.Size = new System.Drawing.Size(78, 22);
			this.mnuShowThumbSize_10.Click += new System.EventHandler(this.mnuShowThumbSize_10_Click);
			// 
			// mnuShowThumbSize_11
			// 
			this.mnuShowThumbSize_11.Name = "mnuShowThumbSize_11";
			this.mnuShowThumbSize_11.Size = new System.Drawing.Size(78, 22);
			this.mnuShowThumbSize_11.Click += new System.EventHandler(this.mnuShowThumbSize_11_Click);
			// 
			// mnuShowThumbSize_12
			// 
			this.mnuShowThumbSize_12.Name = "mnuShowThumbSize_12";
			this.mnuShowThumbSize_12.Size = new System.Drawing.Size(78, 22);
			this.mnuShowThumbSize_12.Click += new System.EventHandler(this.mnuShowThumbSize_12_Click);
			// 
			// mnuShowThumbSize_13
			// 
			this.mnuShowThumbSize_13.Name = "mnuShowThumbSize_13";
			this.mnuShowThumbSize_13.Size = new System.Drawing.Size(78, 22);
			this.mnuShowThumbSize_13.Click += new System.EventHandler(this.mnuShowThumbSize_13_Click);
			// 
			// mnuShowBgColor
			// 
			this.mnuShowBgColor.Name = "mnuShowBgColor";
			this.mnuShowBgColor.Size = new System.Drawing.Size(126, 22);
			this.mnuShowBgColor.Click += new System.EventHandler(this.mnuShowBgColor_Click);
			// 
			// mnuShowRefresh
			// 
			this.mnuShowRefresh.Name = "mnuShowRefresh";
			this.mnuShowRefresh.Size = new System.Drawing.Size(126, 22);
			this.mnuShowRefresh.Click += new System.EventHandler(this.mnuShowRefresh_Click);
			// 
			// mnuShowReset
			// 
			this.mnuShowReset.Name = "mnuShowReset";
			this.mnuShowReset.Size = new System.Drawing.Size(126, 22);
			this.mnuShowReset.Click += new System.EventHandler(this.mnuShowReset_Click);
			// 
			// mnuHelp
			// 
			this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpContent});
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(12, 20);
			// 
			// mnuHelpContent
			// 
			this.mnuHelpContent.Name = "mnuHelpContent";
			this.mnuHelpContent.Size = new System.Drawing.Size(78, 22);
			this.mnuHelpContent.Click += new System.EventHandler(this.mnuHelpContent_Click);
			// 
			// imgListMain
			// 
			this.imgListMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListMain.ImageStream")));
			this.imgListMain.TransparentColor = System.Drawing.Color.FromArgb(192,192,192);
			this.imgListMain.Images.SetKeyName(0, "PlanZV.ico");
			this.imgListMain.Images.SetKeyName(1, "PLANZV_16_BEFEHL.png");
			this.imgListMain.Images.SetKeyName(2, "PLANZV_16_OEFFNEN.png");
			this.imgListMain.Images.SetKeyName(3, "PZV_16_EXTRAS.png");
			this.imgListMain.Images.SetKeyName(4, "PLANZV_16_SPEICHERN.png");
			this.imgListMain.Images.SetKeyName(5, "PZV_16_EXTRAS2.png");
			this.imgListMain.Images.SetKeyName(6, "SYBETO_16_PZVEDITLTX.png");
			this.imgListMain.Images.SetKeyName(7, "PLANZV_16_PLANZEICHENLOESCHEN.png");
			this.imgListMain.Images.SetKeyName(8, "PLANZV_16_BESCHREIBUNGSUPDATE.png");
			this.imgListMain.Images.SetKeyName(9, "WSLC_16_ALLESDRUCKEN.png");
			this.imgListMain.Images.SetKeyName(10, "WSLC_16_SCLIESSEN2.png");
			this.imgListMain.Images.SetKeyName(11, "WSLC_16_ANWENDEN3.png");
			this.imgListMain.Images.SetKeyName(12, "PLANZV_16_UEBERNEHMEN.png");
			this.imgListMain.Images.SetKeyName(13, "PLANZV_16_UMWIDMEN.png");
			this.imgListMain.Images.SetKeyName(14, "PLANZV_16_KONVERTIEREN.png");
			this.imgListMain.Images.SetKeyName(15, "PLANZV_16_LINIEREGENERIEREN.png");
			this.imgListMain.Images.SetKeyName(16, "EditTableHS.png");
			this.imgListMain.Images.SetKeyName(17, "PZV_16_PROJEKT.png");
			this.imgListMain.Images.SetKeyName(18, "WSLC_16_ZAUBERSTAB.png");
			this.imgListMain.Images.SetKeyName(19, "WSLC_16_DIAUPDATE.png");
			this.imgListMain.Images.SetKeyName(20, "WSLC_16_BILDUPDATE.png");
			this.imgListMain.Images.SetKeyName(21, "WSLC_16_SUCHEN4.png");
			this.imgListMain.Images.SetKeyName(22, "WSLC_16_DETAILLOESCHEN2.png");
			this.imgListMain.Images.SetKeyName(23, "WSLC_16_ZOOM.png");
			this.imgListMain.Images.SetKeyName(24, "WSLC_16_HELP.png");
			this.imgListMain.Images.SetKeyName(25, "WSLC_16_FAVORITEN.png");
			this.imgListMain.Images.SetKeyName(26, "WSLC_16_ANSICHTSUCHE1.png");
			this.imgListMain.Images.SetKeyName(27, "WSLC_16_TOOLBAR.png");
			this.imgListMain.Images.SetKeyName(28, "WSLC_16_ANSICHT.png");
			this.imgListMain.Images.SetKeyName(29, "WSLC_16_VERZEICHNIS.png");
			this.imgListMain.Images.SetKeyName(30, "WSLC_16_ANSICHTGROß.png");
			this.imgListMain.Images.SetKeyName(31, "WSLC_16_RAHMENHINTERGRUND.png");
			this.imgListMain.Images.SetKeyName(32, "CopyHS.png");
			this.imgListMain.Images.SetKeyName(33, "PasteHS.png");
			this.imgListMain.Images.SetKeyName(34, "DeleteHS.png");
			this.imgListMain.Images.SetKeyName(35, "NewFolderHS.png");
			this.imgListMain.Images.SetKeyName(36, "RenameFolderHS.png");
			this.imgListMain.Images.SetKeyName(37, "DeleteFolderHS.png");
			this.imgListMain.Images.SetKeyName(38, "SaveHS.png");
			this.imgListMain.Images.SetKeyName(39, "ThumbnailView.png");
			this.imgListMain.Images.SetKeyName(40, "SortHS.png");
			this.imgListMain.Images.SetKeyName(41, "RefreshDocViewHS.png");
			this.imgListMain.Images.SetKeyName(42, "OrgChartHS.png");
			this.imgListMain.Images.SetKeyName(43, "OrgChartHS_del.png");
			this.imgListMain.Images.SetKeyName(44, "MoveFolderHS.png");
			this.imgListMain.Images.SetKeyName(45, "SYBETO_16_KOPIERENMITBASISPUNKT.png");
			this.imgListMain.Images.SetKeyName(46, "SYBETO_16_EINFUEGEN.png");
			this.imgListMain.Images.SetKeyName(47, "WindowsHS.png");
			//
			// tbPanelTop
			//
			this.tbPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.tbPanelTop.Location = new System.Drawing.Point(0, 24);
			this.tbPanelTop.Name = "tbPanelTop";
			this.tbPanelTop.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.tbPanelTop.RowMargin = new System.Windows.Forms.Padding(0);
			this.tbPanelTop.Size = new System.Drawing.Size(736, 0);
			// 
			// tbFile
			// 
			this.tbFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbFileNew,
            this.tbFileOpen,
            this.tbFileImport,
            this.tbFileSaveAs,
            this.tbFileSeparator1,
            this.tbFileNewHierarchy,
            this.tbFileDeleteHierarchy,
            this.tbFileSortHierarchy,
            this.tbFileEditTitle,
            this.tbFileSeparator2,
            this.tbFileNewParagraph,
            this.tbFileEditParagraph,
            this.tbFileDeleteParagraph,
            this.tbFileSeparator3,
            this.tbFileReport});
			this.tbFile.Location = new System.Drawing.Point(0, 24);
			this.tbFile.Name = "tbFile";
			this.tbFile.Size = new System.Drawing.Size(736, 25);
			this.tbFile.TabIndex = 1;
			// 
			// tbFileNew
			// 
			this.tbFileNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFileNew.Name = "tbFileNew";
			this.tbFileNew.Size = new System.Drawing.Size(23, 22);
			this.tbFileNew.Click += new System.EventHandler(this.mnuFileNew_Click);
			// 
			// tbFileOpen
			// 
			this.tbFileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFileOpen.Name = "tbFileOpen";
			this.tbFileOpen.Size = new System.Drawing.Size(23, 22);
			this.tbFileOpen.Click += new System.EventHandler(this.mnuFileOpen_Click);
			// 
			// tbFileImport
			// 
			this.tbFileImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFileImport.Name = "tbFileImport";
			this.tbFileImport.Size = new System.Drawing.Size(23, 22);
			this.tbFileImport.Click += new System.EventHandler(this.mnuFileImport_Click);
			// 
			// tbFileSaveAs
			// 
			this.tbFileSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFileSaveAs.Name = "tbFileSaveAs";
			this.tbFileSaveAs.Size = new System.Drawing.Size(23, 22);
			this.tbFileSaveAs.Click += new System.EventHandler(this.mnuFileSaveAs_Click);
			// 
			// tbFileSeparator1
			// 
			this.tbFileSeparator1.Name = "tbFileSeparator1";
			this.tbFileSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tbFileNewHierarchy
			// 
			this.tbFileNewHierarchy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFileNewHierarchy.Name = "tbFileNewHierarchy";
			this.tbFileNewHierarchy.Size = new System.Drawing.Size(23, 22);
			this.tbFileNewHierarchy.Click += new System.EventHandler(this.mnuFileNewHierarchy_Click);
			// 
			// tbFileDeleteHierarchy
			// 
			this.tbFileDeleteHierarchy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFileDeleteHierarchy.Name = "tbFileDeleteHierarchy";
			this.tbFileDeleteHierarchy.Size = new System.Drawing.Size(23, 22);
			this.tbFileDeleteHierarchy.Click += new System.EventHandler(this.mnuFileDeleteHierarchy_Click);
			// 
			// tbFileSortHierarchy
			// 
			this.tbFileSortHierarchy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFileSortHierarchy.Name = "tbFileSortHierarchy";
			this.tbFileSortHierarchy.Size = new System.Drawing.Size(23, 22);
			this.tbFileSortHierarchy.Click += new System.EventHandler(this.mnuFileSortHierarchy_Click);
			// 
			// tbFileEditTitle
			// 
			this.tbFileEditTitle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFileEditTitle.Name = "tbFileEditTitle";
			this.tbFileEditTitle.Size = new System.Drawing.Size(23, 22);
			this.tbFileEditTitle.Click += new System.EventHandler(this.mnuFileEditTitle_Click);
			// 
			// tbFileSeparator2
			// 
			this.tbFileSeparator2.Name = "tbFileSeparator2";
			this.tbFileSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tbFileNewParagraph
			// 
			this.tbFileNewParagraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFileNewParagraph.Name = "tbFileNewParagraph";
			this.tbFileNewParagraph.Size = new System.Drawing.Size(23, 22);
			this.tbFileNewParagraph.Click += new System.EventHandler(this.mnuFileNewParagraph_Click);
			// 
			// tbFileEditParagraph
			// 
			this.tbFileEditParagraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFileEditParagraph.Name = "tbFileEditParagraph";
			this.tbFileEditParagraph.Size = new System.Drawing.Size(23, 22);
			this.tbFileEditParagraph.Click += new System.EventHandler(this.mnuFileEditParagraph_Click);
			// 
			// tbFileDeleteParagraph
			// 
			this.tbFileDeleteParagraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFileDeleteParagraph.Name = "tbFileDeleteParagraph";
			this.tbFileDeleteParagraph.Size = new System.Drawing.Size(23, 22);
			this.tbFileDeleteParagraph.Click += new System.EventHandler(this.mnuFileDeleteParagraph_Click);
			// 
			// tbFileSeparator3
			// 
			this.tbFileSeparator3.Name = "tbFileSeparator3";
			this.tbFileSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// tbFileReport
			// 
			this.tbFileReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFileReport.Name = "tbFileReport";
			this.tbFileReport.Size = new System.Drawing.Size(23, 22);
			this.tbFileReport.Click += new System.EventHandler(this.mnuFileReport_Click);
			// 
			// tbElement
			// 
			this.tbElement.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbElementUse,
            this.tbElementConvertLine,
            this.tbElementConvertArea,
            this.tbElementTake,
            this.tbElementSeparator1,
            this.tbElementNew,
            this.tbElementWizard,
            this.tbElementSeparator2,
            this.tbElementCopy,
            this.tbElementPaste,
            this.tbElementSeparator3,
            this.tbElementRegenLine,
            this.tbElementSeparator4,
            this.tbElementEditAttributes});
			this.tbElement.Location = new System.Drawing.Point(0, 0);
			this.tbElement.Name = "tbElement";
			this.tbElement.Size = new System.Drawing.Size(100, 25);
			this.tbElement.TabIndex = 1;
			// 
			// tbElementUse
			// 
			this.tbElementUse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbElementUse.Name = "tbElementUse";
			this.tbElementUse.Size = new System.Drawing.Size(23, 22);
			// 
			// tbElementConvertLine
			// 
			this.tbElementConvertLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbElementConvertLine.Name = "tbElementConvertLine";
			this.tbElementConvertLine.Size = new System.Drawing.Size(23, 22);
			// 
			// tbElementConvertArea
			// 
			this.tbElementConvertArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbElementConvertArea.Name = "tbElementConvertArea";
			this.tbElementConvertArea.Size = new System.Drawing.Size(23, 22);
			// 
			// tbElementTake
			// 
			this.tbElementTake.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbElementTake.Name = "tbElementTake";
			this.tbElementTake.Size = new System.Drawing.Size(23, 4);
			// 
			// tbElementSeparator1
			// 
			this.tbElementSeparator1.Name = "tbElementSeparator1";
			this.tbElementSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tbElementNew
			// 
			this.tbElementNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbElementNew.Name = "tbElementNew";
			this.tbElementNew.Size = new System.Drawing.Size(23, 4);
			this.tbElementNew.Click += new System.EventHandler(this.mnuElementNew_Click);
			// 
			// tbElementWizard
			// 
			this.tbElementWizard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbElementWizard.Name = "tbElementWizard";
			this.tbElementWizard.Size = new System.Drawing.Size(23, 4);
			// 
			// tbElementSeparator2
			// 
			this.tbElementSeparator2.Name = "tbElementSeparator2";
			this.tbElementSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tbElementCopy
			// 
			this.tbElementCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbElementCopy.Name = "tbElementCopy";
			this.tbElementCopy.Size = new System.Drawing.Size(23, 4);
			// 
			// tbElementPaste
			// 
			this.tbElementPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbElementPaste.Name = "tbElementPaste";
			this.tbElementPaste.Size = new System.Drawing.Size(23, 4);
			// 
			// tbElementSeparator3
			// 
			this.tbElementSeparator3.Name = "tbElementSeparator3";
			this.tbElementSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// tbElementRegenLine
			// 
			this.tbElementRegenLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbElementRegenLine.Name = "tbElementRegenLine";
			this.tbElementRegenLine.Size = new System.Drawing.Size(23, 4);
			// 
			// tbElementSeparator4
			// 
			this.tbElementSeparator4.Name = "tbElementSeparator4";
			this.tbElementSeparator4.Size = new System.Drawing.Size(6, 6);
			// 
			// tbElementEditAttributes
			// 
			this.tbElementEditAttributes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbElementEditAttributes.Name = "tbElementEditAttributes";
			this.tbElementEditAttributes.Size = new System.Drawing.Size(23, 4);
			// 
			// tbEdit
			// 
			this.tbEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbEditPreviewSlide,
            this.tbEditPreviewBmp,
            this.tbEditSeparator1,
            this.tbEditFavCreate,
            this.tbEditFavRename,
            this.tbEditFavSort,
            this.tbEditFavDelete,
            this.tbEditSeparator2,
            this.tbEditSearch,
            this.tbEditDelete,
            this.tbEditSeparator3,
            this.tbEditZoom});
			this.tbEdit.Location = new System.Drawing.Point(0, 0);
			this.tbEdit.Name = "tbEdit";
			this.tbEdit.Size = new System.Drawing.Size(100, 25);
			this.tbEdit.TabIndex = 2;
			// 
			// tbEditPreviewSlide
			// 
			this.tbEditPreviewSlide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbEditPreviewSlide.Name = "tbEditPreviewSlide";
			this.tbEditPreviewSlide.Size = new System.Drawing.Size(23, 22);
			// 
			// tbEditPreviewBmp
			// 
			this.tbEditPreviewBmp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbEditPreviewBmp.Name = "tbEditPreviewBmp";
			this.tbEditPreviewBmp.Size = new System.Drawing.Size(23, 22);
			// 
			// tbEditSeparator1
			// 
			this.tbEditSeparator1.Name = "tbEditSeparator1";
			this.tbEditSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tbEditFavCreate
			// 
			this.tbEditFavCreate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbEditFavCreate.Name = "tbEditFavCreate";
			this.tbEditFavCreate.Size = new System.Drawing.Size(23, 22);
			this.tbEditFavCreate.Click += new System.EventHandler(this.mnuEditFavCreate_Click);
			// 
			// tbEditFavRename
			// 
			this.tbEditFavRename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbEditFavRename.Name = "tbEditFavRename";
			this.tbEditFavRename.Size = new System.Drawing.Size(23, 4);
			this.tbEditFavRename.Click += new System.EventHandler(this.mnuEditFavRename_Click);
			// 
			// tbEditFavSort
			// 
			this.tbEditFavSort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbEditFavSort.Name = "tbEditFavSort";
			this.tbEditFavSort.Size = new System.Drawing.Size(23, 4);
			this.tbEditFavSort.Click += new System.EventHandler(this.mnuEditFavSort_Click);
			// 
			// tbEditFavDelete
			// 
			this.tbEditFavDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbEditFavDelete.Name = "tbEditFavDelete";
			this.tbEditFavDelete.Size = new System.Drawing.Size(23, 4);
			this.tbEditFavDelete.Click += new System.EventHandler(this.mnuEditFavDelete_Click);
			// 
			// tbEditSeparator2
			// 
			this.tbEditSeparator2.Name = "tbEditSeparator2";
			this.tbEditSeparator2.Size = new System.Drawing.Size(6, 6);
			// 
			// tbEditSearch
			// 
			this.tbEditSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbEditSearch.Name = "tbEditSearch";
			this.tbEditSearch.Size = new System.Drawing.Size(23, 4);
			this.tbEditSearch.Click += new System.EventHandler(this.mnuEditSearch_Click);
			// 
			// tbEditDelete
			// 
			this.tbEditDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbEditDelete.Name = "tbEditDelete";
			this.tbEditDelete.Size = new System.Drawing.Size(23, 4);
			this.tbEditDelete.Click += new System.EventHandler(this.mnuEditDelete_Click);
			// 
			// tbEditSeparator3
			// 
			this.tbEditSeparator3.Name = "tbEditSeparator3";
			this.tbEditSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// tbEditZoom
			// 
			this.tbEditZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbEditZoom.Name = "tbEditZoom";
			this.tbEditZoom.Size = new System.Drawing.Size(23, 4);
			// 
			// tbShow
			// 
			this.tbShow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbShowMenu,
            this.tbShowBgColor,
            this.tbShowRefresh});
			this.tbShow.Location = new System.Drawing.Point(0, 0);
			this.tbShow.Name = "tbShow";
			this.tbShow.Size = new System.Drawing.Size(100, 25);
			this.tbShow.TabIndex = 3;
			// 
			// tbShowMenu
			// 
			this.tbShowMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbShowMenu.Name = "tbShowMenu";
			this.tbShowMenu.Size = new System.Drawing.Size(23, 22);
			this.tbShowMenu.Click += new System.EventHandler(this.mnuShowMenuMain_Click);
			// 
			// tbShowBgColor
			// 
			this.tbShowBgColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbShowBgColor.Name = "tbShowBgColor";
			this.tbShowBgColor.Size = new System.Drawing.Size(23, 22);
			this.tbShowBgColor.Click += new System.EventHandler(this.mnuShowBgColor_Click);
			// 
			// tbShowRefresh
			// 
			this.tbShowRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbShowRefresh.Name = "tbShowRefresh";
			this.tbShowRefresh.Size = new System.Drawing.Size(23, 22);
			this.tbShowRefresh.Click += new System.EventHandler(this.mnuShowRefresh_Click);
			// 
			// tbHelp
			// 
			this.tbHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbHelpContent});
			this.tbHelp.Location = new System.Drawing.Point(0, 0);
			this.tbHelp.Name = "tbHelp";
			this.tbHelp.Size = new System.Drawing.Size(100, 25);
			this.tbHelp.TabIndex = 4;
			// 
			// tbHelpContent
			// 
			this.tbHelpContent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbHelpContent.Name = "tbHelpContent";
			this.tbHelpContent.Size = new System.Drawing.Size(23, 22);
			this.tbHelpContent.Click += new System.EventHandler(this.mnuHelpContent_Click);
			// 
			// ctxMnuMain
			//
			this.ctxMnuMain.Name = "ctxMnuMain";
			this.ctxMnuMain.Size = new System.Drawing.Size(61, 4);
			// 
			// ctrlDockingManager
			// 
			this.ctrlDockingManager.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlDockingManager.Location = new System.Drawing.Point(0, 24);
			this.ctrlDockingManager.Name = "ctrlDockingManager";
			toolStripProfessionalRenderer1.RoundedEdges = true;
			this.ctrlDockingManager.Renderer = toolStripProfessionalRenderer1;
			this.ctrlDockingManager.Size = new System.Drawing.Size(1024, 616);
			this.ctrlDockingManager.TabIndex = 3;
			// 
			// DlgMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tbFile);
			this.Controls.Add(this.ctrlDockingManager);
			this.Controls.Add(this.tbPanelTop);
			this.Controls.Add(this.mnuMain);
			this.Name = "DlgMain";
			this.Size = new System.Drawing.Size(1024, 640);
			this.SizeChanged += new System.EventHandler(OnSizeChanged);
			this.mnuMain.ResumeLayout(false);
			this.mnuMain.PerformLayout();
			this.tbFile.ResumeLayout(false);
			this.tbFile.PerformLayout();
			this.tbElement.ResumeLayout(false);
			this.tbElement.PerformLayout();
			this.tbEdit.ResumeLayout(false);
			this.tbEdit.PerformLayout();
			this.tbShow.ResumeLayout(false);
			this.tbShow.PerformLayout();
			this.tbHelp.ResumeLayout(false);
			this.tbHelp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Component Designer generated code
	}
}
