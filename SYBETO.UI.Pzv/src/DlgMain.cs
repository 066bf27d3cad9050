/*
 * Provides the main user control of the editor, tying a database, a docking layout, menus,
 * toolbars and message texts together. The constructor runs in a fixed order: file names and
 * messages first, then database access, the designer controls and their texts, the helper objects,
 * the context menus, and finally the configuration, whose layout pass already uses every one of
 * those. The layout (docking panels, toolbar rows and positions, recent files, list view settings,
 * background color) is read from the ini and xml files and written back when the control is
 * disposed. Most File and Edit handlers change the database through accessDb, refresh
 * dataExplorer, then notify the host through ARXCallPzv and ignore any exception from that call.
 * Many element handlers only forward a click from another source to the matching menu item.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace SYBETO.UI.Pzv
{
	public partial class DlgMain : UserControl
	{
		/// <summary>
		/// Performs all database file work: creating the database ini file, checking, copying and
		/// changing databases, hierarchies, paragraphs and symbols.
		/// </summary>
		internal AccessDb accessDb;

		/// <summary>
		/// Holds the tree and list views of the open database; most selection getters and setters
		/// of this class delegate to it.
		/// </summary>
		public DataExplorer dataExplorer;
		/// <summary>
		/// Created in InitConfig, not in the constructor body, so it is null until a non-empty ini
		/// name has been passed there.
		/// </summary>
		public FavoritesCollection favoritesCollection;
		/// <summary>
		/// Replaced whenever a different ini name reaches InitConfig, LoadLayout or SaveLayout; it
		/// carries toolbar rows, positions and hide flags indexed 0 to 4 in the order File,
		/// Element, Edit, Show, Help.
		/// </summary>
		public ConfigMain configMain;
		public OptionsMain optionsMain;
		public PropertiesMain propertiesMain;
		public ProGraphicsData proGraphicsData;
		public ProAttributeData proAttributeData;
		public ProBalanceData proBalanceData;
		/// <summary>
		/// Source of every user-visible text; it must exist before InitializeComponent's controls
		/// get their texts in UpdateComponentText.
		/// </summary>
		internal MsgMain msg;

		/// <summary>
		/// File extensions set by InitFileTypes, which derived classes may override.
		/// </summary>
		internal string[] fileTypes;
		/// <summary>
		/// InitFileNames sets defaults next to the assembly; InitConfig, LoadLayout and SaveLayout
		/// replace this and derive the xml and fav names from it.
		/// </summary>
		internal string iniFileName;
		internal string xmlFileName;
		internal string favFileName;
		internal string msgFileName;
		/// <summary>
		/// Companion system database of dbPath, found through accessDb.GetDbSysPath; also used as
		/// the source when a new database needs a system file.
		/// </summary>
		internal string dbSysPath;
		/// <summary>
		/// Path of the open database; OpenDb sets it only after both checks pass, and skips a path
		/// equal to it.
		/// </summary>
		internal string dbPath;
		/// <summary>
		/// Import counterparts of dbSysPath and dbPath, set only by OpenImportDb and independent of
		/// the open database.
		/// </summary>
		internal string dbSysImportPath;
		internal string dbImportPath;
		/// <summary>
		/// Name of the database ini file, rebuilt inside arxDir both at construction and in
		/// SetPzvArxDir.
		/// </summary>
		internal string dbIniFileName = "PlanzvDb.ini";
		/// <summary>
		/// Default directory for the database ini file, the database template and the default
		/// system database until SetPzvArxDir replaces it.
		/// </summary>
		internal string arxDir = "D:\\Programme\\WS2011\\LC\\Pzv\\";

		/// <summary>
		/// Set by the virtual SetManagerName; shown in the help error message.
		/// </summary>
		internal string managerName = "";
		/// <summary>
		/// Key passed to the help call; starts at the introduction key and can be changed to any of
		/// the HELP_ constants below.
		/// </summary>
		internal string helpKey = HELP_INTRO;

		/// <summary>
		/// Set to true only in the click-forwarding handlers, after the menu item's own click has
		/// run; nothing in this class resets it.
		/// </summary>
		internal bool isExecutingCommand;

		/// <summary>
		/// Help keys that can be stored in helpKey and passed to the host's help call.
		/// </summary>
		internal const string HELP_INTRO				= "intro";	
		internal const string HELP_NAVIGATION		= "navigation";
		internal const string HELP_IMPORT			= "import";
		internal const string HELP_OPTIONS = "options";
		internal const string HELP_PROPERTIES				= "properties";
		internal const string HELP_GRAPHICS_DATA		= "graphics_data";
		internal const string HELP_ATTRIBUTE_DATA		= "attribute_data";
		internal const string HELP_BALANCE_DATA		= "balance_data";
		internal const string HELP_SEARCH			= "search";
		internal const string HELP_PREVIEW			= "preview";
		internal const string HELP_FAVORITES		= "favorites";
		internal const string HELP_REPORT			= "report";
		internal const string HELP_WIZARD			= "wizard";

		/// <summary>
		/// Indexes into imgListMain; each value matches the position given to the same image by
		/// SetKeyName in InitializeComponent, so adding or reordering images requires changing
		/// these constants too.
		/// </summary>
		internal const int ICON_PRODUCT				= 0;
		internal const int ICON_NEW_DB				= 1;	
		internal const int ICON_OPEN_DB				= 2;	
		internal const int ICON_IMPORT_DB			= 3;	
		internal const int ICON_SAVE_DB				= 4;	
		internal const int ICON_NEW_PARAG			= 5;	
		internal const int ICON_EDIT_PARAG			= 6;	
		internal const int ICON_DELETE_PARAG		= 7;	
		internal const int ICON_EDIT_TITLE			= 8;	
		internal const int ICON_REPORT				= 9;	
		internal const int ICON_EXIT					= 10;
		internal const int ICON_USE					= 11;
		internal const int ICON_TAKEOVER			= 12;
		internal const int ICON_CONVERT_AREA		= 13;
		internal const int ICON_CONVERT_LINE		= 14;
		internal const int ICON_REGEN_LINE			= 15;
		internal const int ICON_EDIT_ATTRIBUTES	= 16;
		internal const int ICON_NEW_PZ				= 17;
		internal const int ICON_WIZARD				= 18;
		internal const int ICON_UPDATE_SLIDE		= 19;
		internal const int ICON_UPDATE_BMP			= 20;
		internal const int ICON_SEARCH				= 21;
		internal const int ICON_DELETE_DETAIL		= 22;
		internal const int ICON_ZOOM					= 23;
		internal const int ICON_HELP					= 24;
		internal const int ICON_FAVORITES			= 25;
		internal const int ICON_MENU				= 26;
		internal const int ICON_TOOLBAR				= 27;
		internal const int ICON_COMPONENTS			= 28;
		internal const int ICON_VIEWMODE			= 29;
		internal const int ICON_THUMBSIZE			= 30;
		internal const int ICON_BGCOLOR				= 31;
		internal const int ICON_COPY					= 32;
		internal const int ICON_PASTE				= 33;
		internal const int ICON_DELETE				= 34;
		internal const int ICON_NEW_FOLDER			= 35;
		internal const int ICON_RENAME_FOLDER		= 36;
		internal const int ICON_DELETE_FOLDER		= 37;
		internal const int ICON_SAVE					= 38;
		internal const int ICON_SELECT_ALL			= 39;
		internal const int ICON_SORT					= 40;
		internal const int ICON_REFRESH				= 41;
		internal const int ICON_HIERARCHY			= 42;
		internal const int ICON_HIERARCHY_DEL		= 43;
		internal const int ICON_MOVE_FOLDER			= 44;
		internal const int ICON_COPY_PZ				= 45;
		internal const int ICON_PASTE_PZ			= 46;
		internal const int ICON_WINDOWS			= 47;

		#region Control members

		internal System.Windows.Forms.MenuStrip mnuMain;

		internal ClonableToolStripMenuItem mnuFile;
		public ClonableToolStripMenuItem mnuFileNew;
		public ClonableToolStripMenuItem mnuFileOpen;
		public ClonableToolStripMenuItem mnuFileImport;
		public ClonableToolStripMenuItem mnuFileSaveAs;
		internal System.Windows.Forms.ToolStripSeparator mnuFileSeparator1;
		public ClonableToolStripMenuItem mnuFileNewHierarchy;
		public ClonableToolStripMenuItem mnuFileDeleteHierarchy;
		public ClonableToolStripMenuItem mnuFileSortHierarchy;
		public ClonableToolStripMenuItem mnuFileEditTitle;
		internal System.Windows.Forms.ToolStripSeparator mnuFileSeparator2;
		public ClonableToolStripMenuItem mnuFileNewParagraph;
		public ClonableToolStripMenuItem mnuFileEditParagraph;
		public ClonableToolStripMenuItem mnuFileDeleteParagraph;
		internal System.Windows.Forms.ToolStripSeparator mnuFileSeparator3;
		public ClonableToolStripMenuItem mnuFileReport;
		internal System.Windows.Forms.ToolStripSeparator mnuFileSeparator4;
		/// <summary>
		/// The four recent file slots: Tag holds the full path, Text the possibly shortened display
		/// name; AddRecentFileName shifts both together.
		/// </summary>
		public ClonableToolStripMenuItem mnuFileRecent1;
		public ClonableToolStripMenuItem mnuFileRecent2;
		public ClonableToolStripMenuItem mnuFileRecent3;
		public ClonableToolStripMenuItem mnuFileRecent4;
		internal System.Windows.Forms.ToolStripSeparator mnuFileSeparator5;
		public ClonableToolStripMenuItem mnuFileExit;

		internal ClonableToolStripMenuItem mnuElement;
		public ClonableToolStripMenuItem mnuElementUse;
		public ClonableToolStripMenuItem mnuElementConvertLine;
		public ClonableToolStripMenuItem mnuElementConvertArea;
		public ClonableToolStripMenuItem mnuElementTake;
		internal System.Windows.Forms.ToolStripSeparator mnuElementSeparator1;
		public ClonableToolStripMenuItem mnuElementNew;
		public ClonableToolStripMenuItem mnuElementWizard;
		internal System.Windows.Forms.ToolStripSeparator mnuElementSeparator2;
		public ClonableToolStripMenuItem mnuElementCopy;
		public ClonableToolStripMenuItem mnuElementPaste;
		internal System.Windows.Forms.ToolStripSeparator mnuElementSeparator3;
		public ClonableToolStripMenuItem mnuElementRegenLine;
		internal System.Windows.Forms.ToolStripSeparator mnuElementSeparator4;
		public ClonableToolStripMenuItem mnuElementEditAttributes;

		internal ClonableToolStripMenuItem mnuEdit;
		public ClonableToolStripMenuItem mnuEditPreviewSlide;
		public ClonableToolStripMenuItem mnuEditPreviewBmp;
		internal System.Windows.Forms.ToolStripSeparator mnuEditSeparator1;
		public ClonableToolStripMenuItem mnuEditFavCreate;
		public ClonableToolStripMenuItem mnuEditFavRename;
		public ClonableToolStripMenuItem mnuEditFavDelete;
		public ClonableToolStripMenuItem mnuEditFavSort;
		internal System.Windows.Forms.ToolStripSeparator mnuEditSeparator2;
		public ClonableToolStripMenuItem mnuEditSearch;
		public ClonableToolStripMenuItem mnuEditDelete;
		internal System.Windows.Forms.ToolStripSeparator mnuEditSeparator3;
		public ClonableToolStripMenuItem mnuEditZoom;

		internal ClonableToolStripMenuItem mnuShow;
		internal ClonableToolStripMenuItem mnuShowMenu;
		internal ClonableToolStripMenuItem mnuShowToolbar;
		internal ClonableToolStripMenuItem mnuShowToolbarFile;
		internal ClonableToolStripMenuItem mnuShowToolbarElement;
		internal ClonableToolStripMenuItem mnuShowToolbarEdit;
		internal ClonableToolStripMenuItem mnuShowToolbarShow;
		internal ClonableToolStripMenuItem mnuShowToolbarHelp;
		internal Darwen.Windows.Forms.Controls.Docking.DockingWindowListMenuItem mnuShowComponents;
		internal ClonableToolStripMenuItem mnuShowMode;
		internal ClonableToolStripMenuItem mnuShowDetails;
		internal ClonableToolStripMenuItem mnuShowList;
		internal ClonableToolStripMenuItem mnuShowSymbols;
		internal ClonableToolStripMenuItem mnuShowTiles;
		internal ClonableToolStripMenuItem mnuShowThumbnails;
		internal ClonableToolStripMenuItem mnuShowThumbSize;
		internal ClonableToolStripMenuItem mnuShowThumbSize_1;
		internal ClonableToolStripMenuItem mnuShowThumbSize_2;
		internal ClonableToolStripMenuItem mnuShowThumbSize_3;
		internal ClonableToolStripMenuItem mnuShowThumbSize_4;
		internal ClonableToolStripMenuItem mnuShowThumbSize_5;
		internal ClonableToolStripMenuItem mnuShowThumbSize_6;
		internal ClonableToolStripMenuItem mnuShowThumbSize_7;
		internal ClonableToolStripMenuItem mnuShowThumbSize_8;
		internal ClonableToolStripMenuItem mnuShowThumbSize_9;
		internal ClonableToolStripMenuItem mnuShowThumbSize_10;
		internal ClonableToolStripMenuItem mnuShowThumbSize_11;
		internal ClonableToolStripMenuItem mnuShowThumbSize_12;
		internal ClonableToolStripMenuItem mnuShowThumbSize_13;
		internal ClonableToolStripMenuItem mnuShowBgColor;
		internal ClonableToolStripMenuItem mnuShowRefresh;
		public ClonableToolStripMenuItem mnuShowReset;

		internal ClonableToolStripMenuItem mnuHelp;
		public ClonableToolStripMenuItem mnuHelpContent;

		/// <summary>
		/// Panel that holds the five toolbars; LoadToolbars clears it and rejoins the visible ones
		/// at their saved places.
		/// </summary>
		internal System.Windows.Forms.ToolStripPanel tbPanelTop;

		internal System.Windows.Forms.ToolStrip tbFile;
		public System.Windows.Forms.ToolStripButton tbFileNew;
		public System.Windows.Forms.ToolStripButton tbFileOpen;
		public System.Windows.Forms.ToolStripButton tbFileImport;
		public System.Windows.Forms.ToolStripButton tbFileSaveAs;
		internal System.Windows.Forms.ToolStripSeparator tbFileSeparator1;
		public System.Windows.Forms.ToolStripButton tbFileNewHierarchy;
		public System.Windows.Forms.ToolStripButton tbFileDeleteHierarchy;
		public System.Windows.Forms.ToolStripButton tbFileSortHierarchy;
		public System.Windows.Forms.ToolStripButton tbFileEditTitle;
		internal System.Windows.Forms.ToolStripSeparator tbFileSeparator2;
		public System.Windows.Forms.ToolStripButton tbFileNewParagraph;
		public System.Windows.Forms.ToolStripButton tbFileEditParagraph;
		public System.Windows.Forms.ToolStripButton tbFileDeleteParagraph;
		internal System.Windows.Forms.ToolStripSeparator tbFileSeparator3;
		public System.Windows.Forms.ToolStripButton tbFileReport;

		internal System.Windows.Forms.ToolStrip tbElement;
		public System.Windows.Forms.ToolStripButton tbElementUse;
		public System.Windows.Forms.ToolStripButton tbElementConvertLine;
		public System.Windows.Forms.ToolStripButton tbElementConvertArea;
		public System.Windows.Forms.ToolStripButton tbElementTake;
		internal System.Windows.Forms.ToolStripSeparator tbElementSeparator1;
		public System.Windows.Forms.ToolStripButton tbElementNew;
		public System.Windows.Forms.ToolStripButton tbElementWizard;
		internal System.Windows.Forms.ToolStripSeparator tbElementSeparator2;
		public System.Windows.Forms.ToolStripButton tbElementCopy;
		public System.Windows.Forms.ToolStripButton tbElementPaste;
		internal System.Windows.Forms.ToolStripSeparator tbElementSeparator3;
		public System.Windows.Forms.ToolStripButton tbElementRegenLine;
		internal System.Windows.Forms.ToolStripSeparator tbElementSeparator4;
		public System.Windows.Forms.ToolStripButton tbElementEditAttributes;

		internal System.Windows.Forms.ToolStrip tbEdit;
		public System.Windows.Forms.ToolStripButton tbEditPreviewSlide;
		public System.Windows.Forms.ToolStripButton tbEditPreviewBmp;
		internal System.Windows.Forms.ToolStripSeparator tbEditSeparator1;
		public System.Windows.Forms.ToolStripButton tbEditFavCreate;
		public System.Windows.Forms.ToolStripButton tbEditFavRename;
		public System.Windows.Forms.ToolStripButton tbEditFavSort;
		public System.Windows.Forms.ToolStripButton tbEditFavDelete;
		internal System.Windows.Forms.ToolStripSeparator tbEditSeparator2;
		public System.Windows.Forms.ToolStripButton tbEditSearch;
		public System.Windows.Forms.ToolStripButton tbEditDelete;
		internal System.Windows.Forms.ToolStripSeparator tbEditSeparator3;
		public System.Windows.Forms.ToolStripButton tbEditZoom;
		/// <summary>
		/// Not created by InitializeComponent; the constructor points it at the options object's
		/// button.
		/// </summary>
		public System.Windows.Forms.ToolStripButton tbScale;

		internal System.Windows.Forms.ToolStrip tbShow;
		internal System.Windows.Forms.ToolStripButton tbShowMenu;
		internal System.Windows.Forms.ToolStripButton tbShowBgColor;
		internal System.Windows.Forms.ToolStripButton tbShowRefresh;
		internal System.Windows.Forms.ToolStrip tbHelp;
		public System.Windows.Forms.ToolStripButton tbHelpContent;

		internal System.Windows.Forms.ImageList imgListMain;

		internal CtrlDockingManager ctrlDockingManager;
		/// <summary>
		/// These six buttons belong to the command panel inside ctrlDockingManager; the constructor
		/// only stores references, and UpdateButtons copies texts and images onto them.
		/// </summary>
		public System.Windows.Forms.Button btnUse;
		public System.Windows.Forms.Button btnConvertLine;
		public System.Windows.Forms.Button btnConvertArea;
		public System.Windows.Forms.Button btnTake;
		public System.Windows.Forms.Button btnClose;
		public System.Windows.Forms.Button btnHelp;
		/// <summary>
		/// Context menu of the whole control; CreateContextMenus fills it with the items below,
		/// most of them clones of main menu items.
		/// </summary>
		internal System.Windows.Forms.ContextMenuStrip ctxMnuMain;
		internal ClonableToolStripMenuItem ctxMnuMain_FavCreate;
		internal ClonableToolStripMenuItem ctxMnuMain_FavRename;
		internal ClonableToolStripMenuItem ctxMnuMain_FavSort;
		internal ClonableToolStripMenuItem ctxMnuMain_FavDelete;
		internal System.Windows.Forms.ToolStripSeparator ctxMnuMain_Separator1;
		internal ClonableToolStripMenuItem ctxMnuMain_ShowMenu;
		internal ClonableToolStripMenuItem ctxMnuMain_ShowToolbar;
		internal Darwen.Windows.Forms.Controls.Docking.DockingWindowListMenuItem ctxMnuMain_ShowComponents;
		internal System.Windows.Forms.ToolStripSeparator ctxMnuMain_Separator2;
		internal ClonableToolStripMenuItem ctxMnuMain_HelpContent;
		internal System.Windows.Forms.OpenFileDialog openFileDialog;
		internal System.Windows.Forms.SaveFileDialog saveFileDialog;
		#endregion Control members

		#region Constructors
		/// <summary>
		/// Builds the control in an order each step depends on, ending with configuration and
		/// texts.
		/// </summary>
		public DlgMain()
		{
			// Runs before InitFileNames so that derived classes can set managerName and file names
			// through their overrides before anything uses them.
			SetManagerName();
			InitFileNames();
			InitFileTypes();

			// msgFileName comes from InitFileNames, so messages can only be loaded after it;
			// accessDb must exist before the database ini file is written below.
			msg =			new MsgMain(this, msgFileName);
			accessDb =		new AccessDb(this);

			// Datenbank INI-Datei wird immer neu angelegt.
			String dbIniFName = System.IO.Path.Combine(arxDir, dbIniFileName);
			accessDb.CreateDbIniFile(dbIniFName);

			// The designer controls exist only after this call; UpdateComponentText and InitMenu
			// both set texts and images on them.
			InitializeComponent();
			UpdateComponentText();
			InitMenu();

			// These helpers are created before dataExplorer, and the explorer before
			// CreateContextMenus, which uses the docking manager's navigation, elements and
			// graphics panels.
			optionsMain =	new OptionsMain(this);
			propertiesMain = new PropertiesMain(this);
			proGraphicsData= new ProGraphicsData(this);
			proAttributeData = new ProAttributeData(this);
			proBalanceData = new ProBalanceData(this);

			dataExplorer =	new DataExplorer(this);	// dockingControls m&uuml;ssen instanziert sein
			// Must run before InitConfig, because LoadLayout calls LoadToolbar, which checks items
			// of the cloned ctxMnuMain_ShowToolbar submenu.
			CreateContextMenus();

			// Double buffering with all painting in WM_PAINT and redraw on resize reduce flicker;
			// OnSizeChanged additionally repaints the whole control.
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);

			// Reference control members
			btnUse =			ctrlDockingManager.ctrlCommandPanel.btnUse;
			btnConvertLine =	ctrlDockingManager.ctrlCommandPanel.btnConvertLine;
			btnConvertArea =	ctrlDockingManager.ctrlCommandPanel.btnConvertArea;
			btnTake =			ctrlDockingManager.ctrlCommandPanel.btnTake;
			btnClose =			ctrlDockingManager.ctrlCommandPanel.btnClose;
			btnHelp =			ctrlDockingManager.ctrlCommandPanel.btnHelp;
			// The button references must be in place before UpdateMsgText, whose UpdateButtons
			// call writes to them.
			tbScale =			optionsMain.tbScale;

			// Disposing the control writes the layout back through SaveLayout; the help button
			// shares the help menu handler.
			this.Disposed +=				new EventHandler(DlgMain_Disposed);
			btnClose.Click +=				new EventHandler(btnClose_Click);
			btnHelp.Click +=				new EventHandler(mnuHelpContent_Click);

			// InitConfig creates favoritesCollection, which UpdateMsgText needs, so the message
			// text pass has to come after it.
			InitConfig(iniFileName);
			UpdateMsgText();
		}
		#endregion Constructors
		
		#region Access methods

		/// <summary>
		/// Virtual so a derived class can supply its own manager name; the constructor calls it
		/// first.
		/// </summary>
		public virtual	void SetManagerName() 
		{
			managerName = "PzvMan";
		}

		/// <summary>
		/// Loads the configuration and favorites for an ini file and applies the stored layout; a
		/// null or empty name leaves everything unchanged.
		/// </summary>
		public void InitConfig(string pIniFileName)
		{
			if (pIniFileName != null && pIniFileName != "")
			{
				// The last four characters are taken as the extension, so the name must be at
				// least four characters long or Substring throws; for "x.ini" iniFExt is ".ini"
				// and the xml name becomes "x.xml".
				string iniFExt = pIniFileName.Substring(pIniFileName.Length - 4, 4);

				iniFileName = pIniFileName;
				xmlFileName = pIniFileName.Replace(iniFExt, ".xml");
				favFileName = pIniFileName.Replace(iniFExt, ".fav");

				// Because iniFileName already equals pIniFileName here, LoadLayout reuses this
				// configMain instead of creating another.
				configMain = new ConfigMain(iniFileName);
				favoritesCollection = new FavoritesCollection(this, favFileName);
				LoadLayout(iniFileName);
			}
		}

		/// <summary>
		/// Moves the working directory and recreates the database ini file there, then passes the
		/// directory to the graphics data and options objects for their own files.
		/// </summary>
		public void SetPzvArxDir(string pzvArxDir)
		{
			arxDir = pzvArxDir;
			// Datenbank INI-Datei wird immer neu angelegt.
			String dbIniFName = System.IO.Path.Combine(arxDir, dbIniFileName);
			accessDb.CreateDbIniFile(dbIniFName);

			proGraphicsData.SetKeyFilePath(arxDir);
			optionsMain.SetScaleIniFilePath(arxDir);
		}

		/// <summary>
		/// Switches the message file at run time; afterwards UpdateMsgText reapplies every text, so
		/// menus, panels and property bags follow the new language.
		/// </summary>
		public void SetMsgFileName(String msgFileName)
		{
			if (msg == null)
				msg = new MsgMain(this, msgFileName);
			else
				msg.SetMsgFileName(msgFileName);
			UpdateMsgText();
		}

		public String GetDbPath()
		{
			return dbPath;
		}

		/// <summary>
		/// Opens a database only if the file exists, differs from the current one and both the
		/// system database and the database pass their checks; otherwise nothing changes.
		/// </summary>
		public void OpenDb(String dbPath)
		{
			if (System.IO.File.Exists(dbPath) && dbPath != this.dbPath)
			{
				// The system database path is derived from the database path, so each database has
				// its own companion file.
				string dbSysPath = accessDb.GetDbSysPath(dbPath);
				if (accessDb.CheckSysDatabase(dbSysPath, true, true))
				if (accessDb.CheckDatabase(dbPath, true, true))
				{
					this.dbPath = dbPath;
					this.dbSysPath = dbSysPath;
					AddRecentFileName(dbPath);

					// Connections of the property and data objects are reset before the explorer
					// loads the new database, so none of them keeps using the previous file.
					propertiesMain.ResetConnections();
					proGraphicsData.ResetConnections();
					proAttributeData.ResetConnections();
					proBalanceData.ResetConnections();
					dataExplorer.OpenDb(dbPath);

					// Favorites are checked again against the newly opened database.
					favoritesCollection.CheckFavoritesVisibility();

					// bekanntgeben das sich DWG geändert hat
					try
					{
						// The fields are already updated before the host is told, so an exception
						// here, for example when running without the host, leaves the database
						// open.
						ARXCallPzv.Pzv_CB_SetDbPath(dbPath);
					}
					catch	// läuft nicht unter AcadApp
					{
					}
				}
			}
		}

		/// <summary>
		/// Like OpenDb but for the import database: there is no check against the current import
		/// path, no recent file entry and no host notification.
		/// </summary>
		public void OpenImportDb(String dbImportPath)
		{
			if (System.IO.File.Exists(dbImportPath))
			{
				string dbSysPath = accessDb.GetDbSysPath(dbImportPath);
				if (accessDb.CheckSysDatabase(dbSysPath, true, true))
				if (accessDb.CheckDatabase(dbImportPath, true, true))
				{
					this.dbImportPath = dbImportPath;
					this.dbSysImportPath = dbSysPath;
					propertiesMain.ResetConnections();
					proGraphicsData.ResetConnections();
					proAttributeData.ResetConnections();
					proBalanceData.ResetConnections();
					dataExplorer.OpenImportDb(dbImportPath);
				}
			}
		}

		/// <summary>
		/// Applies the stored layout: docking panels from the xml file, menu visibility, toolbars,
		/// recent files and the explorer's selection and view settings.
		/// </summary>
		public void LoadLayout(string pIniFileName)
		{
			// iniFileName must already be set, as it is after InitFileNames; a new name produces
			// new xml and fav names and a fresh configMain, while favoritesCollection keeps its
			// file.
			if (!iniFileName.Equals(pIniFileName))
			{
				string iniFExt = pIniFileName.Substring(pIniFileName.Length - 4, 4);

				iniFileName = pIniFileName;
				xmlFileName = pIniFileName.Replace(iniFExt, ".xml");
				favFileName = pIniFileName.Replace(iniFExt, ".fav");

				configMain = new ConfigMain(iniFileName);
			}
			// The docking layout has to be loaded before the explorer selections below, which act
			// on panels it restores.
			ctrlDockingManager.LoadLayout(xmlFileName);

			this.mnuMain.Visible =	!configMain.mnuHide;

			// Toolbars are placed after the menu visibility is applied, using rows and positions
			// from configMain.
			LoadToolbars();

			// Each call moves its file to the top of the list, so the entry added last ends up in
			// the first slot; missing or empty names are skipped by AddRecentFileName.
			AddRecentFileName(configMain.recentFile[0]);
			AddRecentFileName(configMain.recentFile[1]);
			AddRecentFileName(configMain.recentFile[2]);
			AddRecentFileName(configMain.recentFile[3]);
			// The paragraph is selected before the elements tab and the symbol, since the symbol
			// belongs to the list the paragraph fills.
			dataExplorer.SetSelectedParagraph(configMain.selectedParagraph);
			dataExplorer.SetActiveElementsPanel(configMain.selectedTab);
			dataExplorer.SetSelectedSymbol(configMain.selectedSymbol);
			dataExplorer.ShowListView_Mode(configMain.listMode);
			dataExplorer.ShowListView_ThumbnailSize(configMain.thumbSize);
			// A stored value of zero leaves both the thumbnail background and the graphics view
			// color unchanged; any other value is an ARGB integer as written by SaveLayout.
			if (configMain.bgColor != 0)
			{
				dataExplorer.ShowListView_ThumbnailBgColor(Color.FromArgb(configMain.bgColor));
				ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView.bgColor = Color.FromArgb(configMain.bgColor);
			}
			ctrlDockingManager.ctrlSearchPanel.LoadSearchConfig();
		}

		/// <summary>
		/// Writes the current state back: favorites, configuration ini and docking xml; called with
		/// the current name when the control is disposed.
		/// </summary>
		public void SaveLayout(string pIniFileName)
		{
			// Favorites are written before any ini name change below, so they go to the file the
			// collection was created with.
			favoritesCollection.WriteFavoritesToIniFile();

			if (!iniFileName.Equals(pIniFileName))
			{
				string iniFExt = pIniFileName.Substring(pIniFileName.Length - 4, 4);

				iniFileName = pIniFileName;
				xmlFileName = pIniFileName.Replace(iniFExt, ".xml");
				favFileName = pIniFileName.Replace(iniFExt, ".fav");
				configMain = new ConfigMain(iniFileName);
			}

			// Recent slots whose Tag is null leave the stored entry untouched, so earlier entries
			// survive when fewer than four files were opened in this session.
			configMain.dbPath =				dbPath;
			configMain.selectedParagraph =	dataExplorer.GetSelectedParagraphId();
			configMain.selectedSymbol =		dataExplorer.GetSelectedSymbolId();
			configMain.selectedTab =		dataExplorer.GetActiveElementsPanelName();
			configMain.listMode =			dataExplorer.GetListView_Mode();
			configMain.thumbSize =			dataExplorer.GetListView_ThumbnailSize();
			if (mnuFileRecent1.Tag != null)	configMain.recentFile[0] = mnuFileRecent1.Tag.ToString();
			if (mnuFileRecent2.Tag != null)	configMain.recentFile[1] = mnuFileRecent2.Tag.ToString();
			if (mnuFileRecent3.Tag != null)	configMain.recentFile[2] = mnuFileRecent3.Tag.ToString();
			if (mnuFileRecent4.Tag != null)	configMain.recentFile[3] = mnuFileRecent4.Tag.ToString();

			// The indices 0 to 4 must match those used by LoadToolbars, LoadToolbar and the tbHide
			// flags.
			SaveToolbar(tbFile,		0, false);
			SaveToolbar(tbElement,	1, false);
			SaveToolbar(tbEdit,		2, false);
			SaveToolbar(tbShow,		3, false);
			SaveToolbar(tbHelp,		4, false);

			// The graphics view color is stored as ARGB; LoadLayout reapplies it only when the
			// stored value is non-zero.
			Color clr = ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView.bgColor;
			configMain.bgColor = clr.ToArgb();

			// The ini file is written before the docking layout is saved to the xml file derived
			// from the same name.
			configMain.WriteConfigToIniFile();
			ctrlDockingManager.SaveLayout(xmlFileName);
		}

		/// <summary>
		/// These accessors pass straight through to dataExplorer, giving outside callers the
		/// selected hierarchy, paragraph and symbol without touching the explorer.
		/// </summary>
		public int GetImportHierarchyNr()
		{
			return dataExplorer.GetImportHierarchyNr();
		}

		public int GetSelectedHierarchyNr()
		{
			return dataExplorer.GetSelectedHierarchyNr();
		}

		/// <summary>
		/// Returns the explorer's result, which tells whether a hierarchy with that number could be
		/// selected.
		/// </summary>
		public bool SetSelectedHierarchyNr(int hierarchyNr)
		{
			return dataExplorer.SetSelectedHierarchy(hierarchyNr);
		}

		public String GetSelectedHierarchyDesc()
		{
			return dataExplorer.GetSelectedHierarchyDesc();
		}

		public String GetSelectedSymbolId()
		{
			return dataExplorer.GetSelectedSymbolId();
		}

		public void SetSelectedSymbol(String pSymbolId)
		{
			dataExplorer.SetSelectedSymbol(pSymbolId);
		}

		public String GetSelectedParagraphId()
		{
			String paragraphId = dataExplorer.GetSelectedParagraphId();
			return paragraphId;
		}

		public String GetSelectedParagraphNr()
		{
			return dataExplorer.GetSelectedParagraphNr();
		}

		public String GetSelectedParagraphName()
		{
			return dataExplorer.GetSelectedParagraphName();
		}

		public String GetSelectedParagraphSort()
		{
			return dataExplorer.GetSelectedParagraphSort();
		}

		public String GetSelectedParentId()
		{
			return dataExplorer.GetSelectedParentId();
		}

		public void SetSelectedParagraph(String pParagraphId)
		{
			dataExplorer.SetSelectedParagraph(pParagraphId);
		}

		public void RefreshSelectedParagraph()
		{
			dataExplorer.RefreshSelectedParagraph();
		}

		/// <summary>
		/// Reassigning SelectedObject makes the property grid read the property bag again, so
		/// changed values show.
		/// </summary>
		public void RefreshProperties()
		{
			ctrlDockingManager.ctrlPropertyPanel.ctrlPropertyGrid.SelectedObject = propertiesMain.propBag;
		}
		public void RefreshOptions()
		{
			ctrlDockingManager.ctrlOptionsPanel.ctrlPropertyGrid.SelectedObject = optionsMain.propBag;
		}
		#endregion Access methods

		#region Support methods
		/// <summary>
		/// Directory of the executing assembly; InitFileNames puts the default ini, xml, fav and
		/// message files there.
		/// </summary>
		protected static String GetAssemblyPath()
		{
			System.IO.FileInfo di = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
			return di.DirectoryName;
		}

		/// <summary>
		/// Reports whether the mouse is over the host's document window, returning true only when
		/// that handle is non-zero and equals the window under the cursor.
		/// </summary>
		internal virtual bool CheckDropTargetDocWnd()
		{
			try
			{
				IntPtr hWndDropTarget = SystemCall.GetWindowUnderCursor();
				IntPtr hWndDoc = ARXCallPzv.Pzv_CB_GetDocHWnd();
				if (hWndDoc != IntPtr.Zero && hWndDropTarget == hWndDoc)
					return true;
			}
			catch { }
			return false;
		}

		/// <summary>
		/// Virtual so a derived class can place its files elsewhere; the constructor calls it
		/// before the message file is loaded.
		/// </summary>
		protected virtual void InitFileNames()
		{
			String assemblyPath =	GetAssemblyPath();
			this.iniFileName = assemblyPath + "\\DlgMainPzv.ini";
			this.xmlFileName = assemblyPath + "\\DlgMainPzv.xml";
			this.favFileName = assemblyPath + "\\DlgMainPzv.fav";
			this.msgFileName = assemblyPath + "\\DlgMainPzv_de.msg";
		}

		protected virtual void InitFileTypes()
		{
			fileTypes = new String[]{"sld", "jpg"};
		}

		/// <summary>
		/// Prepares menus and toolbars once after InitializeComponent: it hides the recent block,
		/// assigns icons and groups the toolbars in the top panel.
		/// </summary>
		protected virtual void InitMenu()
		{
			// hide recent file separator and entries in possible ChildView files
			mnuFile.DropDownItems.Remove(this.mnuFileRecent1);
			mnuFile.DropDownItems.Remove(this.mnuFileRecent2);
			mnuFile.DropDownItems.Remove(this.mnuFileRecent3);
			mnuFile.DropDownItems.Remove(this.mnuFileRecent4);
			mnuFile.DropDownItems.Remove(this.mnuFileSeparator4);

			// Menu items take the image from imgListMain by the ICON_ index; the transparent color
			// matches the one set on the image list in InitializeComponent.
			mnuFileNew.ImageTransparentColor =				Color.FromArgb(192, 192, 192);
			mnuFileNew.Image =								imgListMain.Images[ICON_NEW_DB];
			mnuFileOpen.ImageTransparentColor =				Color.FromArgb(192, 192, 192);
			mnuFileOpen.Image =								imgListMain.Images[ICON_OPEN_DB];
			mnuFileImport.ImageTransparentColor =			Color.FromArgb(192, 192, 192);
			mnuFileImport.Image =							imgListMain.Images[ICON_IMPORT_DB];
			mnuFileSaveAs.ImageTransparentColor =			Color.FromArgb(192, 192, 192);
			mnuFileSaveAs.Image =							imgListMain.Images[ICON_SAVE_DB];
			mnuFileNewHierarchy.ImageTransparentColor =		Color.FromArgb(192, 192, 192);
			mnuFileNewHierarchy.Image =						imgListMain.Images[ICON_HIERARCHY];
			mnuFileDeleteHierarchy.ImageTransparentColor =	Color.FromArgb(192, 192, 192);
			mnuFileDeleteHierarchy.Image =					imgListMain.Images[ICON_HIERARCHY_DEL];
			mnuFileSortHierarchy.ImageTransparentColor =	Color.FromArgb(192, 192, 192);
			mnuFileSortHierarchy.Image =					imgListMain.Images[ICON_SORT];
			mnuFileNewParagraph.ImageTransparentColor =		Color.FromArgb(192, 192, 192);
			mnuFileNewParagraph.Image =						imgListMain.Images[ICON_NEW_PARAG];
			mnuFileEditParagraph.ImageTransparentColor =	Color.FromArgb(192, 192, 192);
			mnuFileEditParagraph.Image =					imgListMain.Images[ICON_EDIT_PARAG];
			mnuFileDeleteParagraph.ImageTransparentColor =	Color.FromArgb(192, 192, 192);
			mnuFileDeleteParagraph.Image =					imgListMain.Images[ICON_DELETE_PARAG];
			mnuFileEditTitle.ImageTransparentColor =		Color.FromArgb(192, 192, 192);
			mnuFileEditTitle.Image =						imgListMain.Images[ICON_EDIT_TITLE];
			mnuFileReport.ImageTransparentColor =			Color.FromArgb(192, 192, 192);
			mnuFileReport.Image =							imgListMain.Images[ICON_REPORT];
			mnuFileExit.ImageTransparentColor =				Color.FromArgb(192, 192, 192);
			mnuFileExit.Image =								imgListMain.Images[ICON_EXIT];

			// Toolbar buttons instead reference the shared image list and an index, using the same
			// ICON_ constants as the matching menu items.
			tbFile.ImageList =								imgListMain;
			tbFileNew.ImageIndex =							ICON_NEW_DB;
			tbFileOpen.ImageIndex =							ICON_OPEN_DB;
			tbFileImport.ImageIndex =						ICON_IMPORT_DB;
			tbFileSaveAs.ImageIndex =						ICON_SAVE_DB;
			tbFileNewHierarchy.ImageIndex =					ICON_HIERARCHY;
			tbFileDeleteHierarchy.ImageIndex =				ICON_HIERARCHY_DEL;
			tbFileSortHierarchy.ImageIndex =				ICON_SORT;
			tbFileNewParagraph.ImageIndex =					ICON_NEW_PARAG;
			tbFileEditParagraph.ImageIndex =				ICON_EDIT_PARAG;
			tbFileDeleteParagraph.ImageIndex =				ICON_DELETE_PARAG;
			tbFileEditTitle.ImageIndex =					ICON_EDIT_TITLE;
			tbFileReport.ImageIndex =						ICON_REPORT;

			mnuElementUse.ImageTransparentColor =			Color.FromArgb(192, 192, 192);
			mnuElementUse.Image =							imgListMain.Images[ICON_USE];
			mnuElementConvertLine.ImageTransparentColor =	Color.FromArgb(192, 192, 192);
			mnuElementConvertLine.Image =					imgListMain.Images[ICON_CONVERT_LINE];
			mnuElementConvertArea.ImageTransparentColor =	Color.FromArgb(192, 192, 192);
			mnuElementConvertArea.Image =					imgListMain.Images[ICON_CONVERT_AREA];
			mnuElementTake.ImageTransparentColor =			Color.FromArgb(192, 192, 192);
			mnuElementTake.Image =							imgListMain.Images[ICON_TAKEOVER];
			mnuElementNew.ImageTransparentColor =			Color.FromArgb(192, 192, 192);
			mnuElementNew.Image =							imgListMain.Images[ICON_NEW_PZ];
			mnuElementWizard.ImageTransparentColor =		Color.FromArgb(192, 192, 192);
			mnuElementWizard.Image =						imgListMain.Images[ICON_WIZARD];
			mnuElementCopy.ImageTransparentColor =			Color.FromArgb(192, 192, 192);
			mnuElementCopy.Image =							imgListMain.Images[ICON_COPY_PZ];
			mnuElementPaste.ImageTransparentColor =			Color.FromArgb(192, 192, 192);
			mnuElementPaste.Image =							imgListMain.Images[ICON_PASTE_PZ];
			mnuElementRegenLine.ImageTransparentColor =		Color.FromArgb(192, 192, 192);
			mnuElementRegenLine.Image =						imgListMain.Images[ICON_REGEN_LINE];
			mnuElementEditAttributes.ImageTransparentColor= Color.FromArgb(192, 192, 192);
			mnuElementEditAttributes.Image =				imgListMain.Images[ICON_EDIT_ATTRIBUTES];

			tbElement.ImageList =							imgListMain;
			tbElementUse.ImageIndex =						ICON_USE;
			tbElementConvertLine.ImageIndex =				ICON_CONVERT_LINE;
			tbElementConvertArea.ImageIndex =				ICON_CONVERT_AREA;
			tbElementTake.ImageIndex =						ICON_TAKEOVER;
			tbElementNew.ImageIndex =						ICON_NEW_PZ;
			tbElementWizard.ImageIndex =					ICON_WIZARD;
			tbElementCopy.ImageIndex =						ICON_COPY_PZ;
			tbElementPaste.ImageIndex =						ICON_PASTE_PZ;
			tbElementRegenLine.ImageIndex =					ICON_REGEN_LINE;
			tbElementEditAttributes.ImageIndex =			ICON_EDIT_ATTRIBUTES;

			mnuEditPreviewSlide.ImageTransparentColor =		Color.FromArgb(192, 192, 192);
			mnuEditPreviewSlide.Image =						imgListMain.Images[ICON_UPDATE_SLIDE];
			mnuEditPreviewBmp.ImageTransparentColor =		Color.FromArgb(192, 192, 192);
			mnuEditPreviewBmp.Image =						imgListMain.Images[ICON_UPDATE_BMP];
			mnuEditFavCreate.ImageTransparentColor =		Color.FromArgb(192, 192, 192);
			mnuEditFavCreate.Image =						imgListMain.Images[ICON_FAVORITES];
			mnuEditFavRename.ImageTransparentColor =		Color.FromArgb(192, 192, 192);
			mnuEditFavRename.Image =						imgListMain.Images[ICON_RENAME_FOLDER];
			mnuEditFavDelete.ImageTransparentColor =		Color.FromArgb(192, 192, 192);
			mnuEditFavDelete.Image =						imgListMain.Images[ICON_DELETE_FOLDER];
			mnuEditFavSort.ImageTransparentColor =			Color.FromArgb(192, 192, 192);
			mnuEditFavSort.Image =							imgListMain.Images[ICON_MOVE_FOLDER];
			mnuEditSearch.ImageTransparentColor =			Color.FromArgb(192, 192, 192);
			mnuEditSearch.Image =							imgListMain.Images[ICON_SEARCH];
			mnuEditDelete.ImageTransparentColor =			Color.FromArgb(192, 192, 192);
			mnuEditDelete.Image =							imgListMain.Images[ICON_DELETE_DETAIL];
			mnuEditZoom.ImageTransparentColor =				Color.FromArgb(192, 192, 192);
			mnuEditZoom.Image =								imgListMain.Images[ICON_ZOOM];

			tbEdit.ImageList =								imgListMain;
			tbEditPreviewSlide.ImageIndex =					ICON_UPDATE_SLIDE;
			tbEditPreviewBmp.ImageIndex =					ICON_UPDATE_BMP;
			tbEditFavCreate.ImageIndex =					ICON_FAVORITES;
			tbEditFavRename.ImageIndex =					ICON_RENAME_FOLDER;
			tbEditFavSort.ImageIndex =						ICON_MOVE_FOLDER;
			tbEditFavDelete.ImageIndex =					ICON_DELETE_FOLDER;
			tbEditSearch.ImageIndex =						ICON_SEARCH;
			tbEditDelete.ImageIndex =						ICON_DELETE_DETAIL;
			tbEditZoom.ImageIndex =							ICON_ZOOM;

			mnuShowMenu.ImageTransparentColor =				Color.FromArgb(192, 192, 192);
			mnuShowMenu.Image =								imgListMain.Images[ICON_MENU];
			mnuShowToolbar.ImageTransparentColor =			Color.FromArgb(192, 192, 192);
			mnuShowToolbar.Image =							imgListMain.Images[ICON_TOOLBAR];
			mnuShowComponents.ImageTransparentColor =		Color.FromArgb(192, 192, 192);
			mnuShowComponents.Image =						imgListMain.Images[ICON_COMPONENTS];
			mnuShowMode.ImageTransparentColor =				Color.FromArgb(192, 192, 192);
			mnuShowMode.Image =								imgListMain.Images[ICON_VIEWMODE];
			mnuShowThumbSize.ImageTransparentColor =		Color.FromArgb(192, 192, 192);
			mnuShowThumbSize.Image =						imgListMain.Images[ICON_THUMBSIZE];
			mnuShowBgColor.ImageTransparentColor =			Color.FromArgb(192, 192, 192);
			mnuShowBgColor.Image =							imgListMain.Images[ICON_BGCOLOR];
			mnuShowRefresh.ImageTransparentColor =			Color.FromArgb(192, 192, 192);
			mnuShowRefresh.Image =							imgListMain.Images[ICON_REFRESH];
			mnuShowReset.ImageTransparentColor =			Color.FromArgb(192, 192, 192);
			mnuShowReset.Image =							imgListMain.Images[ICON_WINDOWS];

			tbShow.ImageList =								imgListMain;
			tbShowMenu.ImageIndex =							ICON_MENU;
			tbShowBgColor.ImageIndex =						ICON_BGCOLOR;
			tbShowRefresh.ImageIndex =						ICON_REFRESH;
	
			mnuHelpContent.ImageTransparentColor =			Color.FromArgb(192, 192, 192);
			mnuHelpContent.Image =							imgListMain.Images[ICON_HELP];
			tbHelp.ImageList =								imgListMain;
			tbHelpContent.ImageIndex =						ICON_HELP;

			// Joins every toolbar to row 0 of the top panel; LoadToolbars later clears the panel
			// and places them from the saved configuration.
			tbPanelTop.Join(tbHelp, 0);
			tbPanelTop.Join(tbShow, 0);
			tbPanelTop.Join(tbEdit, 0);
			tbPanelTop.Join(tbElement, 0);
			tbPanelTop.Join(tbFile, 0);
	   }

		/// <summary>
		/// Copies text and image of the matching menu items onto the command panel buttons, so the
		/// buttons follow any text change; UpdateMsgText calls it after UpdateComponentText.
		/// </summary>
		protected virtual void UpdateButtons()
		{
			btnUse.ImageAlign =			ContentAlignment.TopLeft;
			btnUse.TextAlign =			ContentAlignment.MiddleCenter;
			btnUse.Text =				mnuElementUse.Text;
			btnUse.Image =				mnuElementUse.Image;
			btnConvertLine.ImageAlign =	ContentAlignment.TopLeft;
			btnConvertLine.TextAlign =	ContentAlignment.MiddleCenter;
			btnConvertLine.Text =		mnuElementConvertLine.Text;
			btnConvertLine.Image =		mnuElementConvertLine.Image;
			btnConvertArea.ImageAlign =	ContentAlignment.TopLeft;
			btnConvertArea.TextAlign =	ContentAlignment.MiddleCenter;
			btnConvertArea.Text =		mnuElementConvertArea.Text;
			btnConvertArea.Image =		mnuElementConvertArea.Image;
			btnTake.ImageAlign =		ContentAlignment.TopLeft;
			btnTake.TextAlign =			ContentAlignment.MiddleCenter;
			btnTake.Text =				mnuElementTake.Text;
			btnTake.Image =				mnuElementTake.Image;
			btnClose.ImageAlign =		ContentAlignment.TopLeft;
			btnClose.TextAlign =		ContentAlignment.MiddleCenter;
			btnClose.Text =				mnuFileExit.Text;
			btnClose.Image =			mnuFileExit.Image;
			btnHelp.ImageAlign =		ContentAlignment.TopLeft;
			btnHelp.TextAlign =			ContentAlignment.MiddleCenter;
			btnHelp.Text =				mnuHelpContent.Text;
			btnHelp.Image =				mnuHelpContent.Image;
		}

		/// <summary>
		/// Sets all texts from the message object, including static texts of library controls.
		/// </summary>
		private void UpdateComponentText()
		{
			// These are static fields, so the texts apply to every instance of these classes in
			// the process, not just this control's.
			Darwen.Windows.Forms.Controls.TabbedDocuments.TabbedDocumentControl.sClose =				msg.dockTabClose;
			Darwen.Windows.Forms.Controls.TabbedDocuments.TabbedDocumentControl.sActiveFiles =			msg.dockTabActiveFiles;
			Darwen.Windows.Forms.Controls.TabbedDocuments.TabbedDocumentControl.sNextWindow =			msg.dockTabNextWindow;
			Darwen.Windows.Forms.Controls.TabbedDocuments.TabbedDocumentControl.sPreviousWindow =		msg.dockTabPreviousWindow;
			// Runs after the static strings are assigned so the tabbed document control picks up
			// the new values.
			this.ctrlDockingManager.tabbedDocumentControl.SetText();

			ExplorerControls.ExpList.sName =			msg.expListName;
			ExplorerControls.ExpList.sPath =			msg.expListPath;
			ExplorerControls.ExpList.sType =			msg.expListType;
			ExplorerControls.ExpList.sSize =			msg.expListSize;
			ExplorerControls.ExpList.sModified =		msg.expListModified;
			ExplorerControls.ExpList.sCreated =			msg.expListCreated;

			// Strings that CustomBooleanConverter shows for true and false values, static as well.
			CustomBooleanConverter.trueVal =			msg.trueVal;
			CustomBooleanConverter.falseVal =			msg.falseVal;

			mnuMain.Text =								msg.mnuMain;
			mnuFile.Text =								msg.mnuFile;
			mnuFileNew.Text =							msg.mnuFileNew;
			mnuFileOpen.Text =							msg.mnuFileOpen;
			mnuFileImport.Text =						msg.mnuFileImport;
			mnuFileSaveAs.Text =						msg.mnuFileSaveAs;
			mnuFileNewHierarchy.Text =					msg.mnuFileNewHierarchy;
			mnuFileDeleteHierarchy.Text =				msg.mnuFileDeleteHierarchy;
			mnuFileSortHierarchy.Text =					msg.mnuFileSortHierarchy;
			mnuFileNewParagraph.Text =					msg.mnuFileNewParagraph;
			mnuFileEditParagraph.Text =					msg.mnuFileEditParagraph;
			mnuFileDeleteParagraph.Text =				msg.mnuFileDeleteParagraph;
			mnuFileEditTitle.Text =						msg.mnuFileEditTitle;
			mnuFileReport.Text =						msg.mnuFileReport;
			mnuFileExit.Text =							msg.mnuFileExit;

			mnuElement.Text =							msg.mnuElement;
			mnuElementUse.Text =						msg.mnuElementUse;
			mnuElementConvertLine.Text =				msg.mnuElementConvertLine;
			mnuElementConvertArea.Text =				msg.mnuElementConvertArea;
			mnuElementTake.Text =						msg.mnuElementTake;
			mnuElementNew.Text =						msg.mnuElementNew;
			mnuElementWizard.Text =						msg.mnuElementWizard;
			mnuElementCopy.Text =						msg.mnuElementCopy;
			mnuElementPaste.Text =						msg.mnuElementPaste;
			mnuElementRegenLine.Text =					msg.mnuElementRegenLine;
			mnuElementEditAttributes.Text =				msg.mnuElementEditAttributes;

			mnuEdit.Text =								msg.mnuEdit;
			mnuEditPreviewSlide.Text =					msg.mnuEditPreviewSlide;
			mnuEditPreviewBmp.Text =					msg.mnuEditPreviewBmp;
			mnuEditFavCreate.Text =						msg.mnuEditFavCreate;
			mnuEditFavRename.Text =						msg.mnuEditFavRename;
			mnuEditFavSort.Text =						msg.mnuEditFavSort;
			mnuEditFavDelete.Text =						msg.mnuEditFavDelete;
			mnuEditSearch.Text =						msg.mnuEditSearch;
			mnuEditDelete.Text =						msg.mnuEditDelete;
			mnuEditZoom.Text =							msg.mnuEditZoom;

			mnuShow.Text =								msg.mnuShow;
			mnuShowMenu.Text =							msg.mnuShowMenu;
			mnuShowToolbar.Text =						msg.mnuShowToolbar;
			// The Show Toolbar submenu reuses the top level menu titles, so each toolbar entry is
			// named like its menu.
			mnuShowToolbarFile.Text =					msg.mnuFile;
			mnuShowToolbarElement.Text =				msg.mnuElement;
			mnuShowToolbarEdit.Text =					msg.mnuEdit;
			mnuShowToolbarShow.Text =					msg.mnuShow;
			mnuShowToolbarHelp.Text =					msg.mnuHelp;
			mnuShowComponents.Text =					msg.mnuShowComponents;
			mnuShowMode.Text =							msg.mnuShowMode;
			mnuShowDetails.Text =						msg.mnuShowDetails;
			mnuShowList.Text =							msg.mnuShowList;
			mnuShowSymbols.Text =						msg.mnuShowSymbols;
			mnuShowTiles.Text =							msg.mnuShowTiles;
			mnuShowThumbnails.Text =					msg.mnuShowThumbnails;
			mnuShowThumbSize.Text =						msg.mnuShowThumbSize;
			mnuShowThumbSize_1.Text =					msg.mnuShowThumbSize_1;
			mnuShowThumbSize_2.Text =					msg.mnuShowThumbSize_2;
			mnuShowThumbSize_3.Text =					msg.mnuShowThumbSize_3;
			mnuShowThumbSize_4.Text =					msg.mnuShowThumbSize_4;
			mnuShowThumbSize_5.Text =					msg.mnuShowThumbSize_5;
			mnuShowThumbSize_6.Text =					msg.mnuShowThumbSize_6;
			mnuShowThumbSize_7.Text =					msg.mnuShowThumbSize_7;
			mnuShowThumbSize_8.Text =					msg.mnuShowThumbSize_8;
			mnuShowThumbSize_9.Text =					msg.mnuShowThumbSize_9;
			mnuShowThumbSize_10.Text =					msg.mnuShowThumbSize_10;
			mnuShowThumbSize_11.Text =					msg.mnuShowThumbSize_11;
			mnuShowThumbSize_12.Text =					msg.mnuShowThumbSize_12;
			mnuShowThumbSize_13.Text =					msg.mnuShowThumbSize_13;
			mnuShowBgColor.Text =						msg.mnuShowBgColor;
			mnuShowRefresh.Text =						msg.mnuShowRefresh;
			mnuShowReset.Text =							msg.mnuShowReset;

			mnuHelp.Text =								msg.mnuHelp;
			mnuHelpContent.Text =						msg.mnuHelpContent;

			// Toolbar buttons get the same strings as their menu items; with image-only display
			// the text serves as the tooltip.
			tbFile.Text =								msg.mnuFile;
			tbFileNew.Text =							msg.mnuFileNew;
			tbFileOpen.Text =							msg.mnuFileOpen;
			tbFileImport.Text =							msg.mnuFileImport;
			tbFileSaveAs.Text =							msg.mnuFileSaveAs;
			tbFileNewHierarchy.Text =					msg.mnuFileNewHierarchy;
			tbFileDeleteHierarchy.Text =				msg.mnuFileDeleteHierarchy;
			tbFileSortHierarchy.Text =					msg.mnuFileSortHierarchy;
			tbFileNewParagraph.Text =					msg.mnuFileNewParagraph;
			tbFileEditParagraph.Text =					msg.mnuFileEditParagraph;
			tbFileDeleteParagraph.Text =				msg.mnuFileDeleteParagraph;
			tbFileEditTitle.Text =						msg.mnuFileEditTitle;
			tbFileReport.Text =							msg.mnuFileReport;

			tbElement.Text =							msg.mnuElement;
			tbElementUse.Text =							msg.mnuElementUse;
			tbElementConvertLine.Text =					msg.mnuElementConvertLine;
			tbElementConvertArea.Text =					msg.mnuElementConvertArea;
			tbElementTake.Text =						msg.mnuElementTake;
			tbElementNew.Text =							msg.mnuElementNew;
			tbElementWizard.Text =						msg.mnuElementWizard;
			tbElementCopy.Text =						msg.mnuElementCopy;
			tbElementPaste.Text =						msg.mnuElementPaste;
			tbElementRegenLine.Text =					msg.mnuElementRegenLine;
			tbElementEditAttributes.Text =				msg.mnuElementEditAttributes;

			tbEditPreviewSlide.Text =					msg.mnuEditPreviewSlide;
			tbEditPreviewBmp.Text =						msg.mnuEditPreviewBmp;
			tbEditFavCreate.Text =						msg.mnuEditFavCreate;
			tbEditFavRename.Text =						msg.mnuEditFavRename;
			tbEditFavSort.Text =						msg.mnuEditFavSort;
			tbEditFavDelete.Text =						msg.mnuEditFavDelete;
			tbEditSearch.Text =							msg.mnuEditSearch;
			tbEditDelete.Text =							msg.mnuEditDelete;
			tbEditZoom.Text =							msg.mnuEditZoom;

			tbShowMenu.Text =							msg.mnuShowMenu;
			tbShowBgColor.Text =						msg.mnuShowBgColor;
			tbShowRefresh.Text =						msg.mnuShowRefresh;
			tbHelpContent.Text =						msg.mnuHelpContent;
		}

		/// <summary>
		/// Builds the control's context menu from clones of main menu items and wires the docking
		/// panels' own context menus.
		/// </summary>
		private void CreateContextMenus()
		{
			// Clone is called after InitMenu, so the clones are made from items that already have
			// their images.
			ctxMnuMain_FavCreate =			mnuEditFavCreate.Clone();
			ctxMnuMain_FavRename =			mnuEditFavRename.Clone();
			ctxMnuMain_FavSort =			mnuEditFavSort.Clone();
			ctxMnuMain_FavDelete =			mnuEditFavDelete.Clone();
			ctxMnuMain_Separator1 =			new System.Windows.Forms.ToolStripSeparator();
			ctxMnuMain_ShowMenu =			mnuShowMenu.Clone();
			ctxMnuMain_ShowToolbar =		mnuShowToolbar.Clone();
			// The docking window list item cannot be cloned this way; it is built new, given the
			// main item's size and initialised with the docking manager.
			ctxMnuMain_ShowComponents =		new Darwen.Windows.Forms.Controls.Docking.DockingWindowListMenuItem();
			ctxMnuMain_ShowComponents.Name = "ctxMnuMain_showComponents";
			ctxMnuMain_ShowComponents.Size = mnuShowComponents.Size;
			ctxMnuMain_ShowComponents.Initialise(ctrlDockingManager);
			ctxMnuMain_ShowComponents.Image =			imgListMain.Images[ICON_COMPONENTS];
			ctxMnuMain_Separator2 =			new System.Windows.Forms.ToolStripSeparator();
			ctxMnuMain_HelpContent =		mnuHelpContent.Clone();

			this.ctxMnuMain.SuspendLayout();
			this.ctxMnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {ctxMnuMain_FavCreate, ctxMnuMain_FavRename, ctxMnuMain_FavSort, ctxMnuMain_FavDelete,
				ctxMnuMain_Separator1, ctxMnuMain_ShowMenu, ctxMnuMain_ShowToolbar, ctxMnuMain_ShowComponents, ctxMnuMain_Separator2, ctxMnuMain_HelpContent});

			UpdateContextMenuText();
			// From here on a right click anywhere on the control without its own context menu
			// opens ctxMnuMain.
			this.ContextMenuStrip = this.ctxMnuMain;

			this.ctxMnuMain.ResumeLayout(false);
			// The graphics panel shares the elements panel's list view context menu rather than
			// having its own.
			this.ctrlDockingManager.ctrlNavigationPanel.CreateContextMenus();
			this.ctrlDockingManager.ctrlElementsPanel.CreateContextMenus(false);
			this.ctrlDockingManager.ctrlGraphicsPanel.ContextMenuStrip = this.ctrlDockingManager.ctrlElementsPanel.ctxMnuListView;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Copies text from each main menu item onto its clone; the docking window item takes its
		/// text from the message object directly.
		/// </summary>
		private void UpdateContextMenuText()
		{
			this.ctxMnuMain_FavCreate.UpdateText(		mnuEditFavCreate);
			this.ctxMnuMain_FavRename.UpdateText(		mnuEditFavRename);
			this.ctxMnuMain_FavDelete.UpdateText(		mnuEditFavDelete);
			this.ctxMnuMain_ShowMenu.UpdateText(		mnuShowMenu);
			this.ctxMnuMain_ShowToolbar.UpdateText(		mnuShowToolbar);
			this.ctxMnuMain_ShowComponents.Text =		msg.mnuShowComponents;
			this.ctxMnuMain_HelpContent.UpdateText(		mnuHelpContent);
		}

		/// <summary>
		/// Reapplies every text after the messages change: own controls, context menus, docking
		/// panels, favorites, buttons and the helper objects.
		/// </summary>
		protected void UpdateMsgText()
		{
			UpdateComponentText();
			UpdateContextMenuText();
			ctrlDockingManager.UpdatePanelText();
			ctrlDockingManager.ctrlCommandPanel.UpdateComponentText();
			ctrlDockingManager.ctrlElementsPanel.UpdateContextMenuText(false);
			// favoritesCollection is created in InitConfig, so this method can only run once a
			// configuration has been loaded.
			favoritesCollection.UpdateFavoritesText();
			this.mnuShowComponents.Initialise(ctrlDockingManager);
			UpdateButtons();

			// Property bags are created again after their texts change so the grids show the new
			// captions.
			optionsMain.UpdateMsgText();
			optionsMain.CreatePropertyBag();
			propertiesMain.UpdateMsgText();
			propertiesMain.CreatePropertyBag();
			proGraphicsData.UpdateMsgText();
			proAttributeData.UpdateMsgText();
			proBalanceData.UpdateMsgText();
		}

		/// <summary>
		/// Places the five toolbars from the saved rows and x positions, ordered by row ascending
		/// and, within a row, by x descending.
		/// </summary>
		public void LoadToolbars()
		{	
			// Clearing first removes every toolbar; LoadToolbar rejoins only those whose hide flag
			// is false.
			tbPanelTop.Controls.Clear();
			ToolStrip[] tbToolStrips = {tbFile, tbElement, tbEdit, tbShow, tbHelp};

			// Exchange sort over toolbar numbers. With rows {0,0,1,0,1} and x {0,200,0,400,150}
			// for File, Element, Edit, Show, Help, the result is {3,1,0,4,2}: Show, Element, File
			// in row 0, then Help, Edit in row 1.
			int[] tbNrSorted = {4, 3, 2, 1, 0};
			for (int i = 0; i < 4; i++)
			for (int j = i + 1; j < 5; j++)
			{
				// A toolbar in an earlier row moves ahead; in the same row, the one with the
				// larger x moves ahead; equal row and x keep their order.
				if (configMain.tbRow[tbNrSorted[j]] < configMain.tbRow[tbNrSorted[i]])
				{
					int tmpNr = tbNrSorted[j];
					tbNrSorted[j] = tbNrSorted[i];
					tbNrSorted[i] = tmpNr;
				}
				else if (configMain.tbRow[tbNrSorted[j]] == configMain.tbRow[tbNrSorted[i]] &&
					  configMain.tbPosX[tbNrSorted[j]] > configMain.tbPosX[tbNrSorted[i]])
				{
					int tmpNr = tbNrSorted[j];
					tbNrSorted[j] = tbNrSorted[i];
					tbNrSorted[i] = tmpNr;
				}
			}

			// Toolbars are joined in the sorted order.
			for	(int i = 0; i < 5; i++)	LoadToolbar(tbToolStrips[tbNrSorted[i]],	tbNrSorted[i], false);
			for	(int i = 0; i < 5; i++)	
			{
				// Widens the control by 20 pixels past a toolbar that extends beyond its width,
				// then resets each toolbar's left edge to the saved x.
				if (this.Width < tbToolStrips[tbNrSorted[i]].Right)
					this.Width = tbToolStrips[tbNrSorted[i]].Right + 20;
				tbToolStrips[tbNrSorted[i]].Left = configMain.tbPosX[tbNrSorted[i]];
			}
		}

		/// <summary>
		/// Shows one toolbar at its saved coordinates unless its hide flag is set, and syncs the
		/// check marks in both the Show Toolbar submenu and its context menu clone.
		/// </summary>
		protected void LoadToolbar(System.Windows.Forms.ToolStrip tbObject, int tbNr, bool alwaysVisible)
		{	
			int tbRow =			configMain.tbRow[tbNr];
			int tbX =			configMain.tbPosX[tbNr];
			int tbY =			configMain.tbPosY[tbNr];
			// alwaysVisible lets the Show Toolbar handlers override the stored hide flag, which
			// they update only after this call returns.
			bool tbVisible =	(alwaysVisible) ? true : !configMain.tbHide[tbNr];

			if (tbVisible)
			{	
				// The toolbar is joined at the saved x and y and then its Left and Top are set to
				// the same values.
				tbPanelTop.Join(tbObject, tbX, tbY);
				tbObject.Left =	tbX;
				tbObject.Top =	tbY;
			}
			// tbNr selects the matching check item: 0 File, 1 Element, 2 Edit, 3 Show, 4 Help.
			switch (tbNr)
			{
				case 0:	this.mnuShowToolbarFile.Checked =		tbVisible; break;
				case 1:	this.mnuShowToolbarElement.Checked =	tbVisible; break;
				case 2:	this.mnuShowToolbarEdit.Checked =		tbVisible; break;
				case 3:	this.mnuShowToolbarShow.Checked =		tbVisible; break;
				case 4:	this.mnuShowToolbarHelp.Checked =		tbVisible; break;
			}
			// The context clone's submenu item at the same index gets the same check state; an
			// entry that is not a menu item is skipped by the as-cast.
			ToolStripMenuItem ctxMnuTb = this.ctxMnuMain_ShowToolbar.DropDownItems[tbNr] as ToolStripMenuItem;
			if (ctxMnuTb != null)
				ctxMnuTb.Checked =		tbVisible;
		}

		/// <summary>
		/// Takes a toolbar out of the top panel and clears its check marks in both menus.
		/// </summary>
		protected void RemoveToolbar(System.Windows.Forms.ToolStrip tbObject)
		{	
			if (tbPanelTop.Contains(tbObject))
				tbPanelTop.Controls.Remove(tbObject);

			// The index is found by comparing the object with each of the five toolbars; any other
			// toolstrip keeps -1 and leaves the context menu untouched.
			int tbNr = -1;
			if (tbObject == tbFile)
			{
				tbNr = 0;
				this.mnuShowToolbarFile.Checked = false;
			}
			if (tbObject == tbElement)
			{
				tbNr = 1;
				this.mnuShowToolbarElement.Checked = false;
			}
			if (tbObject == tbEdit)
			{
				tbNr = 2;
				this.mnuShowToolbarEdit.Checked = false;
			}
			if (tbObject == tbShow)
			{
				tbNr = 3;
				this.mnuShowToolbarShow.Checked = false;
			}
			if (tbObject == tbHelp)
			{
				tbNr = 4;
				this.mnuShowToolbarHelp.Checked = false;
			}
			if (tbNr > -1)
			{
				ToolStripMenuItem ctxMnuTb = this.ctxMnuMain_ShowToolbar.DropDownItems[tbNr] as ToolStripMenuItem;
				if (ctxMnuTb != null)
					ctxMnuTb.Checked = false;
			}
		}

		/// <summary>
		/// Copies a toolbar's position and row into configMain, optionally removing it from the
		/// panel; it returns true only when the toolbar was found in the panel and bRemove was set.
		/// </summary>
		protected bool SaveToolbar(System.Windows.Forms.ToolStrip tbObject, int tbNr, bool bRemove)
		{	
			configMain.tbPosX[tbNr] =	tbObject.Left;
			configMain.tbPosY[tbNr] =	tbObject.Top;
			// Row 0 is the default for a toolbar that is not in the panel.
			configMain.tbRow[tbNr] =	0;
			// The row index is the index of the panel row whose controls contain this toolbar.
			if (tbPanelTop.Contains(tbObject))
			{
				for	(int i = 0; i < tbPanelTop.Rows.Length; i++)
				{	ToolStripPanelRow tbRow = tbPanelTop.Rows[i];
					for	(int j = 0; j < tbRow.Controls.Length; j++)
					{	if (tbRow.Controls[j] == tbObject)
						{	configMain.tbRow[tbNr] =	i;
							if (bRemove) tbPanelTop.Controls.Remove(tbObject);
							return bRemove;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Puts a file at the top of the four recent slots and makes sure the slots that have text
		/// are present in the File menu; null, empty or missing files are ignored.
		/// </summary>
		protected void AddRecentFileName(String fileName)
		{	
			if (fileName != null && fileName != "" && System.IO.File.Exists(fileName))
			{	int maxLen =	28;
				String displayName = fileName;
				// Names longer than 28 characters are shortened for display by SystemCall; the
				// full path stays in Tag.
				if (displayName.Length > maxLen)
					displayName = SystemCall.GetShortDisplayName(fileName, maxLen);
				
				// The checks below find the file in slot 3, 2 or 1 and shift only the slots above
				// it down by one, so nothing below the old position moves.
				bool inList =	false;
				// With slots [A,B,C,D], adding C gives [C,A,B,D], adding B gives [B,A,C,D] and
				// adding A changes nothing.
				if (!inList && mnuFileRecent3.Tag != null && mnuFileRecent3.Tag.ToString() == fileName)
				{	inList =	true;
					mnuFileRecent3.Tag =	mnuFileRecent2.Tag;
					mnuFileRecent3.Text =	mnuFileRecent2.Text;
					mnuFileRecent2.Tag =	mnuFileRecent1.Tag;
					mnuFileRecent2.Text =	mnuFileRecent1.Text;
				}
				if (!inList && mnuFileRecent2.Tag != null && mnuFileRecent2.Tag.ToString() == fileName)
				{	inList =	true;
					mnuFileRecent2.Tag =	mnuFileRecent1.Tag;
					mnuFileRecent2.Text =	mnuFileRecent1.Text;
				}
				if (!inList && mnuFileRecent1.Tag != null && mnuFileRecent1.Tag.ToString() == fileName)
				{	inList =	true;
				}
				// A new name shifts slots 1 to 3 down and drops slot 4: adding E to [A,B,C,D]
				// gives [E,A,B,C]; a name already in slot 4 also takes this path, giving
				// [D,A,B,C].
				if (!inList)
				{	mnuFileRecent4.Tag =	mnuFileRecent3.Tag;
					mnuFileRecent4.Text =	mnuFileRecent3.Text;
					mnuFileRecent3.Tag =	mnuFileRecent2.Tag;
					mnuFileRecent3.Text =	mnuFileRecent2.Text;
					mnuFileRecent2.Tag =	mnuFileRecent1.Tag;
					mnuFileRecent2.Text =	mnuFileRecent1.Text;
				}
				mnuFileRecent1.Tag =		fileName;
				mnuFileRecent1.Text =		displayName;

				// After InitMenu removed the recent block, index 16 lies just after the fifth
				// separator; each insert there pushes the previously inserted items down.
				int	recentPos =				16;
				// The separator goes in first; Recent1 inserted at the same index ends up above
				// it, with Recent2 to Recent4 following at the next indices.
				if (!mnuFile.DropDownItems.Contains(this.mnuFileSeparator4))
					mnuFile.DropDownItems.Insert(recentPos, this.mnuFileSeparator4);
				// Only slots with non-empty text are inserted, so empty slots stay out of the
				// menu.
				if (!mnuFile.DropDownItems.Contains(this.mnuFileRecent1) && mnuFileRecent1.Text != "")
					mnuFile.DropDownItems.Insert(recentPos, this.mnuFileRecent1);
				if (!mnuFile.DropDownItems.Contains(this.mnuFileRecent2) && mnuFileRecent2.Text != "")
					mnuFile.DropDownItems.Insert(recentPos + 1, this.mnuFileRecent2);
				if (!mnuFile.DropDownItems.Contains(this.mnuFileRecent3) && mnuFileRecent3.Text != "")
					mnuFile.DropDownItems.Insert(recentPos + 2, this.mnuFileRecent3);
				if (!mnuFile.DropDownItems.Contains(this.mnuFileRecent4) && mnuFileRecent4.Text != "")
					mnuFile.DropDownItems.Insert(recentPos + 3, this.mnuFileRecent4);
			}	
		}
		#endregion Support methods

		#region Event handlers
		/// <summary>
		/// Writes the layout back under the current ini name when the control is disposed.
		/// </summary>
		private void DlgMain_Disposed(object sender, EventArgs e)
		{
			SaveLayout(iniFileName);
		}

		/// <summary>
		/// Repaints the whole control after every size change; wired up in InitializeComponent.
		/// </summary>
		protected virtual void OnSizeChanged(Object sender, EventArgs e)
		{
			this.Refresh();
		}

		/// <summary>
		/// Records toolbar positions and rows into configMain without writing the ini file;
		/// SaveLayout writes it later.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			SaveToolbar(tbFile,		0, false);
			SaveToolbar(tbElement,	1, false);
			SaveToolbar(tbEdit,		2, false);
			SaveToolbar(tbShow,		3, false);
			SaveToolbar(tbHelp,		4, false);
		}

		/// <summary>
		/// Creates a new database from the template in arxDir, gives it a system database and opens
		/// it.
		/// </summary>
		protected virtual void mnuFileNew_Click(object sender, EventArgs e)
		{
			saveFileDialog.Title =				msg.dbNewTitel;
			saveFileDialog.FileName =			"";
			if (System.IO.File.Exists(this.dbPath))
				saveFileDialog.InitialDirectory =	System.IO.Path.GetDirectoryName(this.dbPath);
			saveFileDialog.Filter =				msg.dbFileFilter;
			// Only a confirmed dialog with a non-empty file name continues.
			if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.FileName != "")
			{
				String dbTemplateName =	System.IO.Path.Combine(arxDir, msg.dbTemplate);
				String dbNewName =		saveFileDialog.FileName;
				// The third argument is false for the database copy here and in Save As.
				if (accessDb.CopyDatabaseFile(dbTemplateName, dbNewName, false))
				{
					// The system database to copy from is the current one, or the default file in
					// arxDir when no database is open.
					String dbSysNewName =	this.dbSysPath;
					if (dbSysNewName == null || dbSysNewName == "")
						dbSysNewName =		System.IO.Path.Combine(arxDir, msg.dbSysName);
					String newDbPath =		dbNewName;	
					String newDbSysPath =	accessDb.GetDbSysPath(newDbPath);
					// An existing system file next to the new database is kept as it is; only
					// otherwise is one copied, and the database opens only when one exists.
					if (System.IO.File.Exists(newDbSysPath) || accessDb.CopyDatabaseFile(dbSysNewName, newDbSysPath, false))
					{
						OpenDb(newDbPath);
					}
				}
			}
		}

		/// <summary>
		/// Opens the chosen database through OpenDb, which ignores a file equal to the current one.
		/// </summary>
		protected virtual void mnuFileOpen_Click(object sender, System.EventArgs e)
		{
			openFileDialog.Title =				msg.dbOpenTitel;
			openFileDialog.FileName =			"";
			if (System.IO.File.Exists(this.dbPath))
				openFileDialog.InitialDirectory =	System.IO.Path.GetDirectoryName(this.dbPath);
			openFileDialog.Filter =				msg.dbFileFilter;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{	
				OpenDb(openFileDialog.FileName);
			}
		}

		/// <summary>
		/// Picks an import database and shows the import panel.
		/// </summary>
		protected virtual void mnuFileImport_Click(object sender, System.EventArgs e)
		{
			openFileDialog.FileName =			"";
			// The dialog starts in the import database's folder, otherwise in the open database's
			// folder.
			if		(System.IO.File.Exists(this.dbImportPath))
				openFileDialog.InitialDirectory =	System.IO.Path.GetDirectoryName(this.dbImportPath);
			else if (System.IO.File.Exists(this.dbPath))
				openFileDialog.InitialDirectory =	System.IO.Path.GetDirectoryName(this.dbPath);
			openFileDialog.Filter =				msg.dbFileFilter;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{	
				OpenImportDb(openFileDialog.FileName);
			}
			// The import panel ends up enabled in every case, including a cancelled dialog; when
			// it is already enabled it is disabled first, so the enable call always acts on a
			// disabled panel.
			if (ctrlDockingManager.IsDockingControlEnabled(msg.ctrlImportPanel))
				ctrlDockingManager.EnableDockingControl(msg.ctrlImportPanel, false);
			ctrlDockingManager.EnableDockingControl(msg.ctrlImportPanel, true);
		}

		/// <summary>
		/// Copies the open database and its system file to a new name and opens the copy.
		/// </summary>
		protected virtual void mnuFileSaveAs_Click(object sender, EventArgs e)
		{
			saveFileDialog.Title =				msg.dbSaveAsTitel;
			saveFileDialog.FileName =			"";
			// With an existing database the dialog starts with its full path as the file name.
			if (System.IO.File.Exists(this.dbPath))
			{
				saveFileDialog.InitialDirectory =	System.IO.Path.GetDirectoryName(this.dbPath);
				saveFileDialog.FileName =			this.dbPath;
			}
			saveFileDialog.Filter =				msg.dbFileFilter;
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				String dbOldName =	this.dbPath;
				String dbNewName =	saveFileDialog.FileName;

				if (accessDb.CopyDatabaseFile(dbOldName, dbNewName, false))
				{
					String dbSysOldName =	this.dbSysPath;
					String dbSysNewName =	accessDb.GetDbSysPath(dbNewName);
					// The system file is copied with true as the third argument, unlike the
					// database copy above; the copy opens only if both copies succeed.
					if(accessDb.CopyDatabaseFile(dbSysOldName, dbSysNewName, true))
					{
						OpenDb(dbNewName);
					}
				}
			}
		}

		/// <summary>
		/// Adds a hierarchy through the dialog and optionally copies references of the hierarchy
		/// that was selected when the command started.
		/// </summary>
		protected virtual void mnuFileNewHierarchy_Click(object sender, EventArgs e)
		{
			// Captured before the dialog so the copy source stays the hierarchy selected at the
			// start.
			int copyHierarchyNr =	dataExplorer.GetSelectedHierarchyNr();
			FrmHierarchyNew dlgNewHierarchy = new FrmHierarchyNew(this);
			if (dlgNewHierarchy.ShowDialog() == DialogResult.OK)
			{
				int newHierarchyNr =	accessDb.InsertNewHierarchy(this.dbPath, dlgNewHierarchy.txtName.Text, dlgNewHierarchy.txtDescription.Text);
				// Only a number above zero counts as a created hierarchy.
				if (newHierarchyNr > 0)
				{
					if (dlgNewHierarchy.chkCopyHierarchy.Checked)
						accessDb.CopyHierarchyRef(this.dbPath, copyHierarchyNr, newHierarchyNr);

					// The hierarchy combo box is refilled from the database before the new number
					// can be selected.
					dataExplorer.tvPzvData.FillComboBox(dbPath);
					dataExplorer.tvPzvData.SelectHierarchyNr(newHierarchyNr);

					// bekanntgeben das sich DWG geändert hat
					try
					{
						ARXCallPzv.Pzv_CB_DbModified();
					}
					catch	// läuft nicht unter AcadApp
					{
					}
				}
			}
		}

		/// <summary>
		/// Deletes the selected hierarchy after confirmation; the first hierarchy of the database
		/// can never be deleted.
		/// </summary>
		protected virtual void mnuFileDeleteHierarchy_Click(object sender, EventArgs e)
		{
			int firstHierarchyNr =	accessDb.GetFirstHierarchyNr(dbPath);
			int selHierarchyNr =	dataExplorer.GetSelectedHierarchyNr();

			// If the selection is the first hierarchy, a warning is shown and nothing is deleted.
			if (selHierarchyNr == firstHierarchyNr)
			{
				MessageBox.Show(msg.msgDontDelHierarchy, msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			DialogResult dlgDelResult = MessageBox.Show(msg.msgDelHierarchy, msg.msgProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			// Only Yes proceeds; No and Cancel both leave the hierarchy in place.
			if (dlgDelResult == DialogResult.Yes)
			{
				if (accessDb.DeleteHierarchy(dbPath, selHierarchyNr))
				{
					dataExplorer.tvPzvData.FillComboBox(dbPath);
					// After deletion the first hierarchy, which always remains, becomes the
					// selection.
					dataExplorer.tvPzvData.SelectHierarchyNr(firstHierarchyNr);

					// bekanntgeben das sich DWG geändert hat
					try
					{
						ARXCallPzv.Pzv_CB_DbModified();
					}
					catch	// läuft nicht unter AcadApp
					{
					}
				}
			}
		}

		/// <summary>
		/// After confirmation sorts the paragraph table, then the selected hierarchy by paragraph,
		/// and rebuilds the tree only when both steps succeed.
		/// </summary>
		protected virtual void mnuFileSortHierarchy_Click(object sender, EventArgs e)
		{
			DialogResult dlgSortResult = MessageBox.Show(msg.msgSortHierarchy, msg.msgProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dlgSortResult == DialogResult.Yes)
			{
				if (accessDb.SortParagraphTable(dbPath))
				{
					int hierarchyNr =	dataExplorer.GetSelectedHierarchyNr();
					if (accessDb.SortHierarchyByParagraph(dbPath, hierarchyNr))
						dataExplorer.tvPzvData.BuildTree(dbPath, hierarchyNr);
				}
			}
		}

		/// <summary>
		/// Edits name and description of the selected hierarchy with the new-hierarchy dialog.
		/// </summary>
		protected virtual void mnuFileEditTitle_Click(object sender, EventArgs e)
		{
			int hierarchyNr =	dataExplorer.GetSelectedHierarchyNr();
			String name =		dataExplorer.GetSelectedHierarchyName();
			String desc =		dataExplorer.GetSelectedHierarchyDesc();
			// The paragraph selection is captured so it can be restored after the hierarchy entry
			// is renamed in the explorer.
			String paragraphId =dataExplorer.GetSelectedParagraphId();

			FrmHierarchyNew dlgEditHierarchy = new FrmHierarchyNew(this);
			// The copy option makes no sense when editing, so it is hidden.
			dlgEditHierarchy.chkCopyHierarchy.Visible =	false;
			dlgEditHierarchy.Text =						msg.msgEditHierarchy;

			dlgEditHierarchy.txtName.Text =				name;
			dlgEditHierarchy.txtDescription.Text =		desc;
			DialogResult dlgEditHierarchyResult =		dlgEditHierarchy.ShowDialog();
			if (dlgEditHierarchyResult == DialogResult.OK)
			{
				// Nothing is written to the database unless name or description actually changed.
				if (dlgEditHierarchy.txtName.Text != name || dlgEditHierarchy.txtDescription.Text != desc)
				{
					name =			dlgEditHierarchy.txtName.Text;
					desc =			dlgEditHierarchy.txtDescription.Text;
					if (accessDb.RenameHierarchy(dbPath, hierarchyNr, name, desc))
					{
						dataExplorer.RenameSelectedHierarchy(name, desc);
						dataExplorer.SetSelectedParagraph(paragraphId);

						// bekanntgeben das sich DWG geändert hat
						try
						{
							ARXCallPzv.Pzv_CB_DbModified();
						}
						catch	// läuft nicht unter AcadApp
						{
						}
					}
				}
			}
		}

		/// <summary>
		/// Creates a paragraph under the selected paragraph of the selected hierarchy and adds its
		/// node to the tree without reloading it.
		/// </summary>
		protected virtual void mnuFileNewParagraph_Click(object sender, EventArgs e)
		{
			int hierarchyNr =		dataExplorer.GetSelectedHierarchyNr();
			String parentId =		dataExplorer.GetSelectedParagraphId();
			// A hierarchy number of zero or less means none is selected, and the command does
			// nothing.
			if (hierarchyNr > 0)
			{
				FrmParagraphNew dlgNewParagraph = new FrmParagraphNew(this);
				DialogResult dlgNewParagraphResult = dlgNewParagraph.ShowDialog();
				if (dlgNewParagraphResult == DialogResult.OK)
				{
					String paragraphNr =	dlgNewParagraph.txtNumber.Text;
					String paragraphName =	dlgNewParagraph.txtName.Text;
					// The sort value is the selected node's Tag plus one, for example Tag "3"
					// gives 4; without a selected node or with a non-numeric Tag it stays 1.
					Int32 paragraphSort =	1;
					
					TreeNode selectedNode = dataExplorer.tvPzvData.tvEx.SelectedNode;
					if (selectedNode != null && selectedNode.Tag != null)
					{
						try { paragraphSort =	System.Convert.ToInt32(selectedNode.Tag.ToString()) + 1; }
						catch { }
					}

					String newId =				accessDb.CreateNewParagraph(dbPath, parentId, hierarchyNr,
													paragraphNr, paragraphName, paragraphSort);
					// An empty id means the paragraph was not created.
					if (newId != "")
					{	// einfacher ohne TreeView neu zu laden
						// Without a selected node the new node goes under the tree's root node.
						if (selectedNode == null)
							selectedNode =		dataExplorer.tvPzvData.rootNode;
						TreeNode newNode =		new TreeNode(paragraphNr + " " + paragraphName, 0, 1);
						if (newNode != null)
						{
							// The node is inserted as first child, named with the new id and
							// tagged with its sort value, with image indices 0 and 1 for normal
							// and selected.
							selectedNode.Nodes.Insert(0, newNode);
							newNode.Name =			newId;
							newNode.Tag =			paragraphSort.ToString();
						}
						// The tree's node tags are renumbered after the insert.
						dataExplorer.tvPzvData.RenumberNodeTags();

						// bekanntgeben das sich DWG geändert hat
						try
						{
							ARXCallPzv.Pzv_CB_DbModified();
						}
						catch	// läuft nicht unter AcadApp
						{
						}
					}
				}
			}
		}

		/// <summary>
		/// Changes number and name of the selected paragraph and updates tree node and cached row
		/// without reloading.
		/// </summary>
		protected virtual void mnuFileEditParagraph_Click(object sender, EventArgs e)
		{
			int hierarchyNr =		dataExplorer.GetSelectedHierarchyNr();
			String paragraphId =	dataExplorer.GetSelectedParagraphId();
			String paragraphNr =	"";
			String paragraphName =	"";
			// Requires a selected hierarchy, a paragraph id and a loaded tree table.
			if (hierarchyNr > 0 && paragraphId != "" && dataExplorer.tvPzvData.dbTableTree != null)
			{
				// Current values come from the cached tree table row; without a row the dialog
				// starts with empty fields.
				DataRow dataRow = dataExplorer.tvPzvData.FindDbTableTreeRow(paragraphId);
				if (dataRow != null)
				{
					paragraphNr =	dataRow["Paragraph"].ToString();
					paragraphName =	dataRow["ParagraphName"].ToString();
				}

				FrmParagraphNew dlgEditParagraph = new FrmParagraphNew(this);
				dlgEditParagraph.Text =					msg.msgEditPara;
				dlgEditParagraph.txtNumber.Text =		paragraphNr;
				dlgEditParagraph.txtName.Text =			paragraphName;
				DialogResult dlgEditParagraphResult =	dlgEditParagraph.ShowDialog();
				if (dlgEditParagraphResult == DialogResult.OK)
				{
					// The database is only written when number or name changed.
					if (paragraphNr != dlgEditParagraph.txtNumber.Text || paragraphName != dlgEditParagraph.txtName.Text)
					{
						paragraphNr =	dlgEditParagraph.txtNumber.Text;
						paragraphName =	dlgEditParagraph.txtName.Text;
						if (accessDb.RenameParagraph(dbPath, paragraphId, paragraphNr, paragraphName))
						{	// einfacher ohne TreeView neu zu laden
							// The selected node's text is rebuilt as number and name separated by
							// a space, the same form used when creating a paragraph.
							TreeNode encSelectedNode =		dataExplorer.tvPzvData.tvEx.SelectedNode;
							if (encSelectedNode != null)
								encSelectedNode.Text =		paragraphNr + " " + paragraphName;

							if (dataRow != null)
							{
								dataRow["Paragraph"] =		paragraphNr;
								dataRow["ParagraphName"] =	paragraphName;
								// EndEdit ends the edit on the cached row after its two columns
								// change.
								dataRow.EndEdit();
							}

							// bekanntgeben das sich DWG geändert hat
							try
							{
								ARXCallPzv.Pzv_CB_DbModified();
							}
							catch	// läuft nicht unter AcadApp
							{
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Removes the selected paragraph either from the hierarchy only or from the database, then
		/// renumbers the hierarchy and rebuilds the tree.
		/// </summary>
		protected virtual void mnuFileDeleteParagraph_Click(object sender, EventArgs e)
		{
			int hierarchyNr =		dataExplorer.GetSelectedHierarchyNr();
			String paragraphId =	dataExplorer.GetSelectedParagraphId();
			String paragraphNr =	dataExplorer.GetSelectedParagraphNr();
			String paragraphName =	dataExplorer.GetSelectedParagraphName();
			if (hierarchyNr > 0 && paragraphId != "")
			{
				FrmParagraphDelete dlgDeleteParagraph = new FrmParagraphDelete(this);
				dlgDeleteParagraph.lblItemToDelete.Text =	paragraphNr + " " + paragraphName;
				DialogResult dlgDeleteParagraphResult =		dlgDeleteParagraph.ShowDialog();
				if (dlgDeleteParagraphResult == DialogResult.OK)
				{
					// Reference-only removal takes the sub-items along only when the dialog's
					// sub-item option is checked.
					if (dlgDeleteParagraph.rbRefOnly.Checked)
					{
						bool delSubItems =	dlgDeleteParagraph.chkDelSubItems.Checked;
						if (accessDb.RemoveParagraphFromHierarchy(dbPath, paragraphId, hierarchyNr, delSubItems))
						{
							accessDb.RenumberHierarchy(dbPath, hierarchyNr);
							dataExplorer.tvPzvData.BuildTree(dbPath, hierarchyNr);
						}
					}
					else if (dlgDeleteParagraph.rbComplete.Checked)
					{
						// Complete deletion removes the paragraph from the database; renumbering
						// and rebuilding follow only on success.
						if (accessDb.DeleteParagraph(dbPath, paragraphId))
						{
							accessDb.RenumberHierarchy(dbPath, hierarchyNr);
							dataExplorer.tvPzvData.BuildTree(dbPath, hierarchyNr);
						}
					}

					// bekanntgeben das sich DWG geändert hat
					try
					{
						// The host notification follows any confirmed dialog, independent of which
						// option was chosen or whether the database call succeeded.
						ARXCallPzv.Pzv_CB_DbModified();
					}
					catch	// läuft nicht unter AcadApp
					{
					}
				}
			}
		}

		/// <summary>
		/// Shows the report dialog modally and then undoes any background color change it made.
		/// </summary>
		protected virtual void mnuFileReport_Click(object sender, EventArgs e)
		{
			Color oldBgClr = ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView.bgColor;
			FrmReport dlgReport = new FrmReport(this);
			dlgReport.ShowDialog(this);

			// A changed color is set back on both the thumbnail list and the graphics view, which
			// is then repainted.
			if (oldBgClr != ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView.bgColor)
			{
				dataExplorer.ShowListView_ThumbnailBgColor(oldBgClr);
				ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView.bgColor = oldBgClr;	// erstmal rückgängig machen da nicht explizit beendet
				ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView.Refresh();
			}
		}

		/// <summary>
		/// Opens the file stored in the clicked recent entry's Tag, provided it still exists.
		/// </summary>
		protected virtual void mnuFileRecent_Click(object sender, EventArgs e)
		{
			ClonableToolStripMenuItem mnuRecent = sender as ClonableToolStripMenuItem;
			if (mnuRecent != null && mnuRecent.Tag != null)
			{
				String fileName =	mnuRecent.Tag.ToString();
				if (System.IO.File.Exists(fileName))
				{
					OpenDb(fileName);
				}
			}
		}

		/// <summary>
		/// Clicks arriving from any other source, such as a button, are passed on to the exit menu
		/// item itself; when that item raises the event, this handler does nothing further.
		/// </summary>
		protected virtual void mnuFileExit_Click(object sender, EventArgs e)
		{
			if (sender != this.mnuFileExit)
			{
				((ToolStripMenuItem)mnuFileExit).PerformClick();
				// The flag is set only after PerformClick has returned, so the menu item's click
				// runs before it is set.
				isExecutingCommand = true;
			}
		}

		/// <summary>
		/// The element, zoom and preview handlers below follow the same forwarding pattern: another
		/// sender triggers the menu item's click, the menu item itself does nothing here.
		/// </summary>
		protected virtual void mnuElementUse_Click(object sender, EventArgs e)
		{
			if (sender != this.mnuElementUse)
			{
				((ToolStripMenuItem)mnuElementUse).PerformClick();
				isExecutingCommand = true;
			}
		}

		protected virtual void mnuElementTake_Click(object sender, EventArgs e)
		{
			if (sender != this.mnuElementTake)
			{
				((ToolStripMenuItem)mnuElementTake).PerformClick();
				isExecutingCommand = true;
			}
		}

		/// <summary>
		/// Forwards clicks from other sources like the handlers above; a click on the menu item
		/// itself creates a new symbol in the selected paragraph.
		/// </summary>
		protected virtual void mnuElementNew_Click(object sender, EventArgs e)
		{
			if (sender != this.mnuElementNew)
			{
				((ToolStripMenuItem)mnuElementNew).PerformClick();
				isExecutingCommand = true;
			}
			else
			{
				FrmSymbolNew dlgNew = new FrmSymbolNew(this);
				if (dlgNew.ShowDialog() == DialogResult.OK)
				{
					int selParagraphHierarchyNr =	dataExplorer.GetSelectedHierarchyNr();
					String selParagraphId =			dataExplorer.GetSelectedParagraphId();
					String selParentId =			dataExplorer.GetSelectedParentId();
					String selParagraphSort =		dataExplorer.GetSelectedParagraphSort();

					// A symbol is added only when a paragraph is selected.
					if (selParagraphId != "")
					{
						String symbolId =	accessDb.InsertNewSymbolToParagraph(dbPath, dlgNew.txtDescription.Text,
												selParagraphId, selParagraphHierarchyNr, selParentId, selParagraphSort);
						if (symbolId != "")
						{
							// On success the elements panel is activated, property grids cleared
							// and its list reloaded from the database before the new symbol is
							// selected.
							dataExplorer.SetActiveElementsPanel(msg.ctrlElementsPanel);
							dataExplorer.ResetAllPropGrids();
							dataExplorer.AddFilesFromDb(dbPath, selParagraphId, selParagraphHierarchyNr);
							dataExplorer.SetSelectedSymbol(symbolId);
						}

						// bekanntgeben das sich DWG geändert hat
						try
						{
							// Sent whenever a paragraph was selected, even if the insert returned
							// an empty id.
							ARXCallPzv.Pzv_CB_DbModified();
						}
						catch	// läuft nicht unter AcadApp
						{
						}
					}
				}
			}
		}

		protected virtual void mnuElementWizard_Click(object sender, EventArgs e)
		{
		}

		protected virtual void mnuElementConvertArea_Click(object sender, EventArgs e)
		{
			if (sender != this.mnuElementConvertArea)
			{
				((ToolStripMenuItem)mnuElementConvertArea).PerformClick();
				isExecutingCommand = true;
			}
		}

		protected virtual void mnuElementConvertLine_Click(object sender, EventArgs e)
		{
			if (sender != this.mnuElementConvertLine)
			{
				((ToolStripMenuItem)mnuElementConvertLine).PerformClick();
				isExecutingCommand = true;
			}
		}

		protected virtual void mnuElementCopy_Click(object sender, EventArgs e)
		{
			if (sender != this.mnuElementCopy)
			{
				((ToolStripMenuItem)mnuElementCopy).PerformClick();
				isExecutingCommand = true;
			}
		}

		protected virtual void mnuElementPaste_Click(object sender, EventArgs e)
		{
			if (sender != this.mnuElementPaste)
			{
				((ToolStripMenuItem)mnuElementPaste).PerformClick();
				isExecutingCommand = true;
			}
		}

		protected virtual void mnuElementRegenLine_Click(object sender, EventArgs e)
		{
			if (sender != this.mnuElementRegenLine)
			{
				((ToolStripMenuItem)mnuElementRegenLine).PerformClick();
				isExecutingCommand = true;
			}
		}

		protected virtual void mnuElementEditAttributes_Click(object sender, EventArgs e)
		{
			if (sender != this.mnuElementEditAttributes)
			{
				((ToolStripMenuItem)mnuElementEditAttributes).PerformClick();
				isExecutingCommand = true;
			}
		}

		protected virtual void mnuEditPreviewSlide_Click(object sender, EventArgs e)
		{
			if (sender != this.mnuEditPreviewSlide)
			{
				((ToolStripMenuItem)mnuEditPreviewSlide).PerformClick();
				isExecutingCommand = true;
			}
		}

		protected virtual void mnuEditPreviewBmp_Click(object sender, EventArgs e)
		{
			if (sender != this.mnuEditPreviewBmp)
			{
				((ToolStripMenuItem)mnuEditPreviewBmp).PerformClick();
				isExecutingCommand = true;
			}
		}

		/// <summary>
		/// Adds a favorites tab by the name entered, and activates it.
		/// </summary>
		protected virtual void mnuEditFavCreate_Click(object sender, EventArgs e)
		{
			FrmFavoritesAdd dlgNewFavorites = new FrmFavoritesAdd(this);
			// The combo box is prefilled with the titles of the existing favorites.
			foreach (Favorites fav in favoritesCollection)
				dlgNewFavorites.cbFavorites.Items.Add(fav.strTitle);
			if (dlgNewFavorites.ShowDialog() == DialogResult.OK)
			{
				String favoriteName =	dlgNewFavorites.cbFavorites.Text;
				// An empty name adds nothing.
				if (favoriteName != "")
				{
					favoritesCollection.AddFavoritesTab(favoriteName, true);
					dataExplorer.SetActiveElementsPanel(favoriteName);
				}
			}
		}

		/// <summary>
		/// Renames the active favorites tab; the main elements panel and the search results are not
		/// favorites and are refused with a message.
		/// </summary>
		protected virtual void mnuEditFavRename_Click(object sender, EventArgs e)
		{
			String activePanelName =	dataExplorer.GetActiveElementsPanelName();
			if (activePanelName == msg.ctrlElementsPanel || activePanelName == msg.ctrlSearchResults)
			{
				MessageBox.Show(msg.msgNoRenameFavorites, msg.msgRenameFavorites, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			FrmFavoritesRename dlgRenameFavorites = new FrmFavoritesRename(this);
			if (dlgRenameFavorites.ShowDialog() == DialogResult.OK)
				favoritesCollection.RenameFavorites(activePanelName, dlgRenameFavorites.txtFavorites.Text);
		}

		/// <summary>
		/// Deletes the active favorites tab after a Yes/No confirmation, under the same restriction
		/// as renaming.
		/// </summary>
		protected virtual void mnuEditFavDelete_Click(object sender, EventArgs e)
		{
			String activePanelName =	dataExplorer.GetActiveElementsPanelName();
			if (activePanelName == msg.ctrlElementsPanel || activePanelName == msg.ctrlSearchResults)
			{
				MessageBox.Show(msg.msgNoDeleteFavorites, msg.msgDeleteFavorites, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			DialogResult dlgFavDeleteResult = MessageBox.Show(msg.msgDeleteFavoritesFolder, msg.msgDeleteFavorites, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dlgFavDeleteResult == DialogResult.Yes)
				favoritesCollection.RemoveFavorites(activePanelName, true);
		}

		protected virtual void mnuEditFavSort_Click(object sender, EventArgs e)
		{
			favoritesCollection.SortFavorites();
		}

		/// <summary>
		/// Shows the search panel, disabling it first if it is already enabled, so the enable call
		/// always acts on a disabled panel.
		/// </summary>
		protected virtual void mnuEditSearch_Click(object sender, EventArgs e)
		{
			if (ctrlDockingManager.IsDockingControlEnabled(msg.ctrlSearchPanel))
				ctrlDockingManager.EnableDockingControl(msg.ctrlSearchPanel, false);
			ctrlDockingManager.EnableDockingControl(msg.ctrlSearchPanel, true);
		}

		/// <summary>
		/// Deletes the symbols selected in the active list, either from the paragraph only or from
		/// the database.
		/// </summary>
		internal virtual void mnuEditDelete_Click(object sender, EventArgs e)
		{
			int selParagraphHierarchyNr =	dataExplorer.GetSelectedHierarchyNr();
			String selParagraphId =			dataExplorer.GetSelectedParagraphId();
			String selSymbolId =			dataExplorer.GetSelectedSymbolId();
			// Nothing happens unless a symbol is selected.
			if (selSymbolId != "")
			{
				FrmSymbolCopyDel dlgDel = new FrmSymbolCopyDel(this, FrmSymbolCopyDel.CopyDelMode.Delete);
				if (dlgDel.ShowDialog() == DialogResult.OK)
				{
					// Only acts when the selected tabbed document is an elements panel; otherwise
					// the confirmed dialog has no effect.
					CtrlElementsPanel elementsPanel = ctrlDockingManager.tabbedDocumentControl.SelectedControl as CtrlElementsPanel;
					if (elementsPanel != null)
					{
						// In a favorites tab the selected items are first removed from the
						// favorites.
						if (elementsPanel != this.ctrlDockingManager.ctrlElementsPanel)
							elementsPanel.RemoveSelectedFavorites(false);

						// Reference-only removal needs a selected paragraph and hierarchy; each
						// removed reference also drops its item from this list only.
						if (dlgDel.rbRefOnly.Checked && selParagraphId != "" && selParagraphHierarchyNr > 0)
						{
							foreach (ExplorerControls.ExpListItem zvExItem in elementsPanel.expListView.SelectedItems)
							{
								if (zvExItem.Tag != null)
								{
									selSymbolId =	zvExItem.Tag.ToString();
									if (accessDb.RemoveSymbolFromParagraph(dbPath, selSymbolId, selParagraphId, selParagraphHierarchyNr))
										elementsPanel.expListView.Items.Remove(zvExItem);
								}
							}
						}
						else if (dlgDel.rbComplete.Checked)
						{
							// Complete deletion removes each symbol from the database and from all
							// list views; only this branch notifies the host.
							foreach (ExplorerControls.ExpListItem zvExItem in elementsPanel.expListView.SelectedItems)
							{
								if (zvExItem.Tag != null)
								{
									selSymbolId =	zvExItem.Tag.ToString();
									if (accessDb.DeleteSymbol(dbPath, selSymbolId))
										dataExplorer.RemoveSymbolFromAllListViews(selSymbolId);
								}
							}

							// bekanntgeben das sich DWG geändert hat
							try
							{
								ARXCallPzv.Pzv_CB_DbModified();
							}
							catch	// läuft nicht unter AcadApp
							{
							}
						}
					}
				}
			}
		}

		protected virtual void mnuEditZoom_Click(object sender, EventArgs e)
		{
			if (sender != this.mnuEditZoom)
			{
				((ToolStripMenuItem)mnuEditZoom).PerformClick();
				isExecutingCommand = true;
			}
		}

		/// <summary>
		/// Toggles the main menu and stores the new state as the hide flag.
		/// </summary>
		protected virtual void mnuShowMenuMain_Click(object sender, EventArgs e)
		{
			this.mnuMain.Visible = !this.mnuMain.Visible;
			configMain.mnuHide =	!this.mnuMain.Visible;
		}

		/// <summary>
		/// The new state is the inverse of the check mark; LoadToolbar or RemoveToolbar set the
		/// check marks, and the hide flag is written afterwards.
		/// </summary>
		protected virtual void mnuShowToolbarFile_Click(object sender, EventArgs e)
		{
			bool visible = !mnuShowToolbarFile.Checked;
			// alwaysVisible is true because configMain.tbHide still holds the old value at this
			// point.
			if (visible)	LoadToolbar(tbFile, 0, true);
			else			RemoveToolbar(tbFile);
			configMain.tbHide[0] = !visible;
		}

		/// <summary>
		/// Same as the File toolbar handler, for toolbar index 1; the next three use indices 2, 3
		/// and 4.
		/// </summary>
		protected virtual void mnuShowToolbarElement_Click(object sender, EventArgs e)
		{
			bool visible =	!mnuShowToolbarElement.Checked;
			if (visible)	LoadToolbar(tbElement, 1, true);
			else			RemoveToolbar(tbElement);
			configMain.tbHide[1] = !visible;
		}

		protected virtual void mnuShowToolbarEdit_Click(object sender, EventArgs e)
		{
			bool visible =	!mnuShowToolbarEdit.Checked;
			if (visible)	LoadToolbar(tbEdit, 2, true);
			else			RemoveToolbar(tbEdit);
			configMain.tbHide[2] = !visible;
		}

		protected virtual void mnuShowToolbarShow_Click(object sender, EventArgs e)
		{
			bool visible =	!mnuShowToolbarShow.Checked;
			if (visible)	LoadToolbar(tbShow, 3, true);
			else			RemoveToolbar(tbShow);
			configMain.tbHide[3] = !visible;
		}

		protected virtual void mnuShowToolbarHelp_Click(object sender, EventArgs e)
		{
			bool visible =	!mnuShowToolbarHelp.Checked;
			if (visible)	LoadToolbar(tbHelp, 4, true);
			else			RemoveToolbar(tbHelp);
			configMain.tbHide[4] = !visible;
		}

		/// <summary>
		/// The view mode handlers each switch the active list view to one mode through the
		/// explorer.
		/// </summary>
		private void mnuShowDetails_Click(object sender, EventArgs e)
		{
			dataExplorer.ShowListView_Details();
		}

		private void mnuShowList_Click(object sender, EventArgs e)
		{
			dataExplorer.ShowListView_List();
		}

		private void mnuShowSymbols_Click(object sender, EventArgs e)
		{
			dataExplorer.ShowListView_Symbols();
		}

		private void mnuShowTiles_Click(object sender, EventArgs e)
		{
			dataExplorer.ShowListView_Tile();
		}

		private void mnuShowThumbnails_Click(object sender, EventArgs e)
		{
			dataExplorer.ShowListView_Thumbnail();
		}

		/// <summary>
		/// Thumbnail size handlers pass their number, 1 to 13, straight to the explorer.
		/// </summary>
		private void mnuShowThumbSize_1_Click(object sender, EventArgs e)
		{
			dataExplorer.ShowListView_ThumbnailSize(1);
		}

		private void mnuShowThumbSize_2_Click(object sender, EventArgs e)
		{
			dataExplorer.ShowListView_ThumbnailSize(2);
		}

		private void mnuShowThumbSize_3_Click(object sender, EventArgs e)
		{
			dataExplorer.ShowListView_ThumbnailSize(3);
		}

		private void mnuShowThumbSize_4_Click(object sender, EventArgs e)
		{
			dataExplorer.ShowListView_ThumbnailSize(4);
		}

		private void mnuShowThumbSize_5_Click(object sender, EventArgs e)
		{
			dataExplorer.ShowListView_ThumbnailSize(5);
		}

		private void mnuShowThumbSize_6_Click(object sender, EventArgs e)
		{
			dataExplorer.ShowListView_ThumbnailSize(6);
		}

		private void mnuShowThumbSize_7_Click(object sender, EventArgs e)
		{
			dataExplorer.ShowListView_ThumbnailSize(7);
		}

		private void mnuShowThumbSize_8_Click(object sender, EventArgs e)
		{
			dataExplorer.ShowListView_ThumbnailSize(8);
		}

		private void mnuShowThumbSize_9_Click(object sender, EventArgs e)
		{
			dataExplorer.ShowListView_ThumbnailSize(9);
		}

		private void mnuShowThumbSize_10_Click(object sender, EventArgs e)
		{
			dataExplorer.ShowListView_ThumbnailSize(10);
		}

		private void mnuShowThumbSize_11_Click(object sender, EventArgs e)
		{
			dataExplorer.ShowListView_ThumbnailSize(11);
		}

		private void mnuShowThumbSize_12_Click(object sender, EventArgs e)
		{
			dataExplorer.ShowListView_ThumbnailSize(12);
		}

		private void mnuShowThumbSize_13_Click(object sender, EventArgs e)
		{
			dataExplorer.ShowListView_ThumbnailSize(13);
		}

		/// <summary>
		/// Lets the user pick the background color used by both the thumbnail list and the graphics
		/// view.
		/// </summary>
		internal void mnuShowBgColor_Click(object sender, EventArgs e)
		{
			Color currClr = this.ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView.bgColor;
			ColorDialog clrDlg = new ColorDialog();
			clrDlg.AllowFullOpen = true;
			clrDlg.FullOpen = true;
			// The current color is offered as the single custom color, converted to the OLE color
			// form the dialog expects.
			clrDlg.CustomColors =	new Int32[]{	System.Drawing.ColorTranslator.ToOle(currClr)};
			clrDlg.Color =			currClr;
			if (clrDlg.ShowDialog() == DialogResult.OK)
			{
				// The choice is applied only on OK, to the list thumbnails and the graphics view,
				// which is then repainted.
				dataExplorer.ShowListView_ThumbnailBgColor(clrDlg.Color);
				ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView.bgColor = clrDlg.Color;
				ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView.Refresh();
			}
		}

		/// <summary>
		/// Refreshes only the list view of the active elements panel.
		/// </summary>
		internal void mnuShowRefresh_Click(object sender, EventArgs e)
		{
			dataExplorer.GetActiveElementsListView().RefreshList();
		}

		private void mnuShowReset_Click(object sender, EventArgs e)
		{
			// Shows every panel, the menu and the five toolbars again.
			foreach (Darwen.Windows.Forms.Controls.Docking.IDockingControl lDockingControl in ctrlDockingManager.DockingControls)	lDockingControl.Cancelled = false;
			// The menu is shown and its hide flag cleared.
			this.mnuMain.Visible =	true;
			configMain.mnuHide =	false;
			ToolStrip[] tbToolStrips = {tbFile, tbElement, tbEdit, tbShow, tbHelp};
			for	(int i = 0; i < 5; i++)
			{
				// Toolbars not in the top panel are loaded at their saved position with the hide
				// flag overridden; every hide flag is then cleared.
				if (!tbPanelTop.Contains(tbToolStrips[i]))	LoadToolbar(tbToolStrips[i], i, true);
				configMain.tbHide[i] = false;
			}
		}

		/// <summary>
		/// Asks the host to show help for the current helpKey.
		/// </summary>
		internal virtual void mnuHelpContent_Click(object sender, EventArgs e)
		{
			try
			{
				ARXCallPzv.Pzv_CB_GetHelp(helpKey);
			}
			catch
			{
				// Any exception from the help call, including running without the host, shows a
				// warning naming managerName and the key.
				MessageBox.Show("HelpKey [" + managerName + "] - '" + helpKey + "' not found.", msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion Event handlers
	}
}
