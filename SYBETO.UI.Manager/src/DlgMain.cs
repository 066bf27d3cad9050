/*
 * DlgMain builds the shared window of an element manager: a main menu, four toolbars in a top
 * panel, a context menu, and a docking area that reaches the command, elements, graphics, search,
 * property and options panels. Construction runs as a fixed chain: file names and message texts
 * come first, then the designer controls, icons, options and property bags, the explorer and the
 * context menus, and last InitConfig, which reads the ini, favourites and xml files and restores
 * the layout. configMain is the state that loading and saving share. LoadLayout copies it into the
 * explorer, toolbars and colours, and SaveLayout, which runs when the control is disposed, copies
 * the live state back and writes it. Most element and edit handlers only pass a click that comes
 * from elsewhere on to their menu item with PerformClick, leaving the action itself to derived
 * managers; the favourites, view, colour, toolbar and delete handlers act directly.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using Darwen.Windows.Forms.Controls.Docking;
using ExplorerControls;

using SYBETO.DockingControls;

#endregion

namespace SYBETO.UI.Manager
{
  /// <summary>
  /// Base panel for element managers. The constructor calls the virtual SetManagerName,
  /// InitFileNames, InitFileTypes and InitMenu. Overrides of these therefore run before any derived
  /// constructor body and can rely only on field initializers.
  /// </summary>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
  public class DlgMain : UserControl
  {
    #region Consts

    /// <summary>
    /// Help topic keys; helpKey starts at HELP_INTRO.
    /// </summary>
    internal const string HELP_INTRO = "intro";
    /// <summary>
    /// Each key is a plain topic string. Whichever one is stored in helpKey is what the rest of the
    /// manager sees as the current help topic.
    /// </summary>
    internal const string HELP_NAVIGATION = "navigation";
    internal const string HELP_OPTIONS = "options";
    internal const string HELP_PROPERTIES = "properties";
    internal const string HELP_PROP_GENERAL = "propGeneral";
    internal const string HELP_PROP_BORDER = "propBorder";
    internal const string HELP_PROP_TEXT = "propText";
    internal const string HELP_SEARCH = "search";
    internal const string HELP_PREVIEW = "preview";
    internal const string HELP_FAVORITES = "favorites";
    internal const string HELP_REPORT = "report";
    internal const string HELP_WIZARD = "wizard";

    #region Icon Indexes

    /// <summary>
    /// Indexes into imgListMain. Each must equal the position of the matching image in
    /// InitializeComponent, e.g. ICON_HELP = 12 with WSLC_16_HELP.png at 12. A new image has to be
    /// placed in the stream at the index its constant names.
    /// </summary>
    internal const int ICON_USE = 0;
    internal const int ICON_SPREAD = 1;
    internal const int ICON_PREVIEW = 2;
    internal const int ICON_NEW = 3;
    internal const int ICON_OPEN = 4;
    internal const int ICON_REPORT = 5;
    internal const int ICON_EXIT = 6;
    internal const int ICON_UPDATE_SLIDE = 7;
    internal const int ICON_UPDATE_BMP = 8;
    internal const int ICON_SEARCH = 9;
    internal const int ICON_DELETE_DETAIL = 10;
    internal const int ICON_ZOOM = 11;
    internal const int ICON_HELP = 12;
    /// <summary>
    /// Used for the create-favourites menu entry and toolbar button.
    /// </summary>
    internal const int ICON_FAVORITES = 13;
    internal const int ICON_MENU = 14;
    internal const int ICON_TOOLBAR = 15;
    internal const int ICON_COMPONENTS = 16;
    internal const int ICON_VIEWMODE = 17;
    internal const int ICON_THUMBSIZE = 18;
    /// <summary>
    /// Indexes 0 to 19 are the WSLC images at the start of the stream, in the order listed in
    /// InitializeComponent.
    /// </summary>
    internal const int ICON_BGCOLOR = 19;

    /// <summary>
    /// ICON_COPY also serves as the 20-pixel margin that LoadToolbars adds when it widens the
    /// control to fit a toolbar.
    /// </summary>
    internal const int ICON_COPY = 20;
    internal const int ICON_PASTE = 21;
    internal const int ICON_DELETE = 22;
    internal const int ICON_NEW_FOLDER = 23;
    internal const int ICON_RENAME_FOLDER = 24;
    internal const int ICON_DELETE_FOLDER = 25;
    /// <summary>
    /// Indexes 20 to 26 are the generic copy, paste, delete, folder and save images that follow the
    /// WSLC block.
    /// </summary>
    internal const int ICON_SAVE = 26;
    internal const int ICON_HOUSE_CONVERT = 27;
    internal const int ICON_PLS_TAKEOVER = 28;
    internal const int ICON_PLS_INFILE = 29;
    internal const int ICON_PLS_SETSCHEMA = 30;
    internal const int ICON_PLS_DESCRIPTION = 31;
    internal const int ICON_PLLEG_LEGEND = 32;
    internal const int ICON_PLLEG_LABEL = 33;
    internal const int ICON_PARK_COUNTER = 34;
    internal const int ICON_PARK_PROP = 35;
    internal const int ICON_CONVERT = 36;
    internal const int ICON_PLINE_PROPS = 37;
    internal const int ICON_PLINE_EDIT = 38;
    internal const int ICON_ASSO_ON = 39;
    internal const int ICON_ASSO_OFF = 40;
    internal const int ICON_HOUSE_PROPS_GENERAL = 41;
    internal const int ICON_HOUSE_PROPS_TYPE = 42;
    internal const int ICON_PLS_SCHEMADLG = 43;
    internal const int ICON_HATCH_MULTI = 44;
    internal const int ICON_PLINE_FROM_ELEMENT = 45;
    internal const int ICON_HOUSE_EDIT = 46;
    internal const int ICON_HOUSE_FROM_ELEMENT = 47;

    /// <summary>
    /// Indexes 48 to 53 follow ThumbnailView.png through WindowsHS.png at the end of the stream.
    /// ICON_MOVE_FOLDER is used for sorting favourites, and ICON_WINDOWS for the reset entry.
    /// </summary>
    internal const int ICON_SELECT_ALL = 48;
    internal const int ICON_SORT = 49;
    internal const int ICON_REFRESH = 50;
    internal const int ICON_MOVE_FOLDER = 51;
    internal const int ICON_SAVE_AS = 52;
    internal const int ICON_WINDOWS = 53;

    #endregion Icon Indexes

    #endregion Consts

    #region Windows Form Designer generated code

    #region Members

    // Required designer variable.
    private System.ComponentModel.IContainer components = null;

    #region Menu Item Members

    /// <summary>
    /// Its visibility comes from configMain.mnuHide in LoadLayout. mnuShowMenuMain_Click and
    /// mnuShowReset_Click change it and keep mnuHide in step.
    /// </summary>
    internal System.Windows.Forms.MenuStrip mnuMain;

    /// <summary>
    /// The entries with X in their name get only a caption and the forwarding handler in this
    /// class. InitMenu gives them no image, so btnMisc shows whatever image an override gives
    /// mnuElementX1.
    /// </summary>
    internal ClonableToolStripMenuItem mnuElement;
    /// <summary>
    /// Public items can be reached from outside the class, for example by derived managers that
    /// attach their own Click handlers.
    /// </summary>
    public ClonableToolStripMenuItem mnuElementUse;
    public ClonableToolStripMenuItem mnuElementX1;
    internal System.Windows.Forms.ToolStripSeparator mnuElementSeparator1;
    public ClonableToolStripMenuItem mnuElementX2;
    internal System.Windows.Forms.ToolStripSeparator mnuElementSeparator2;
    public ClonableToolStripMenuItem mnuElementNew;
    public ClonableToolStripMenuItem mnuElementOpen;
    internal System.Windows.Forms.ToolStripSeparator mnuElementSeparator3;
    public ClonableToolStripMenuItem mnuElementReport;
    internal System.Windows.Forms.ToolStripSeparator mnuElementSeparator4;
    public ClonableToolStripMenuItem mnuElementExit;

    /// <summary>
    /// Holds the edit, preview, favourites, search, delete and zoom entries. Their captions come
    /// from msg in UpdateComponentText.
    /// </summary>
    internal ClonableToolStripMenuItem mnuEdit;
    public ClonableToolStripMenuItem mnuEditX1;
    public ClonableToolStripMenuItem mnuEditX2;
    internal System.Windows.Forms.ToolStripSeparator mnuEditSeparator1;
    public ClonableToolStripMenuItem mnuEditX3;
    public ClonableToolStripMenuItem mnuEditX4;
    internal System.Windows.Forms.ToolStripSeparator mnuEditSeparator2;
    public ClonableToolStripMenuItem mnuEditPreviewSlide;
    public ClonableToolStripMenuItem mnuEditPreviewBmp;
    internal System.Windows.Forms.ToolStripSeparator mnuEditSeparator3;
    public ClonableToolStripMenuItem mnuEditFavCreate;
    public ClonableToolStripMenuItem mnuEditFavRename;
    public ClonableToolStripMenuItem mnuEditFavDelete;
    public ClonableToolStripMenuItem mnuEditFavSort;
    internal System.Windows.Forms.ToolStripSeparator mnuEditSeparator4;
    public ClonableToolStripMenuItem mnuEditSearch;
    public ClonableToolStripMenuItem mnuEditDelete;
    internal System.Windows.Forms.ToolStripSeparator mnuEditSeparator5;
    public ClonableToolStripMenuItem mnuEditZoom;

    /// <summary>
    /// Holds the menu and toolbar toggles, the panel list, the list mode, the thumbnail size, the
    /// background colour, refresh and reset.
    /// </summary>
    internal ClonableToolStripMenuItem mnuShow;
    internal ClonableToolStripMenuItem mnuShowMenu;
    internal ClonableToolStripMenuItem mnuShowToolbar;
    internal ClonableToolStripMenuItem mnuShowToolbarElement;
    internal ClonableToolStripMenuItem mnuShowToolbarEdit;
    internal ClonableToolStripMenuItem mnuShowToolbarShow;
    internal ClonableToolStripMenuItem mnuShowToolbarHelp;
    /// <summary>
    /// Its designer text "Toolbars" is replaced by msg.mnuShowComponents in UpdateComponentText.
    /// UpdateMsgText links it to ctrlDockingManager through Initialise.
    /// </summary>
    internal DockingWindowListMenuItem mnuShowComponents;
    internal ClonableToolStripMenuItem mnuShowMode;
    internal ClonableToolStripMenuItem mnuShowDetails;
    internal ClonableToolStripMenuItem mnuShowList;
    internal ClonableToolStripMenuItem mnuShowSymbols;
    internal ClonableToolStripMenuItem mnuShowTiles;
    internal ClonableToolStripMenuItem mnuShowThumbnails;
    /// <summary>
    /// Thirteen size entries. Entry n calls ShowListView_ThumbnailSize(n).
    /// </summary>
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
    /// <summary>
    /// Public, like the element and edit commands, while the other show entries are internal.
    /// </summary>
    public ClonableToolStripMenuItem mnuShowReset;

    internal ClonableToolStripMenuItem mnuHelp;
    public ClonableToolStripMenuItem mnuHelpContent;
    #endregion

    #region Toolbar Members

    /// <summary>
    /// InitializeComponent adds no toolbar to this panel. LoadToolbar joins the strips at runtime,
    /// and the panel starts with height 0.
    /// </summary>
    internal System.Windows.Forms.ToolStripPanel tbPanelTop;

    /// <summary>
    /// Slot 0 in the configMain toolbar arrays and in the show-toolbar menus.
    /// </summary>
    internal System.Windows.Forms.ToolStrip tbElement;
    /// <summary>
    /// InitializeComponent wires no Click for this button, nor for X1, X2, New, Open and Exit. Of
    /// the element buttons, only Report has a handler there.
    /// </summary>
    public System.Windows.Forms.ToolStripButton tbElementUse;
    public System.Windows.Forms.ToolStripButton tbElementX1;
    internal System.Windows.Forms.ToolStripSeparator tbElementSeparator1;
    public System.Windows.Forms.ToolStripButton tbElementX2;
    internal System.Windows.Forms.ToolStripSeparator tbElementSeparator2;
    public System.Windows.Forms.ToolStripButton tbElementNew;
    public System.Windows.Forms.ToolStripButton tbElementOpen;
    internal System.Windows.Forms.ToolStripSeparator tbElementSeparator3;
    public System.Windows.Forms.ToolStripButton tbElementReport;
    internal System.Windows.Forms.ToolStripSeparator tbElementSeparator4;
    public System.Windows.Forms.ToolStripButton tbElementExit;

    /// <summary>
    /// Slot 1 in the configMain toolbar arrays. InitializeComponent wires Click for the favourites,
    /// search and delete buttons only.
    /// </summary>
    internal System.Windows.Forms.ToolStrip tbEdit;
    public System.Windows.Forms.ToolStripButton tbEditX1;
    public System.Windows.Forms.ToolStripButton tbEditX2;
    internal System.Windows.Forms.ToolStripSeparator tbEditSeparator1;
    public System.Windows.Forms.ToolStripButton tbEditX3;
    public System.Windows.Forms.ToolStripButton tbEditX4;
    internal System.Windows.Forms.ToolStripSeparator tbEditSeparator2;
    public System.Windows.Forms.ToolStripButton tbEditPreviewSlide;
    public System.Windows.Forms.ToolStripButton tbEditPreviewBmp;
    internal System.Windows.Forms.ToolStripSeparator tbEditSeparator3;
    public System.Windows.Forms.ToolStripButton tbEditFavCreate;
    public System.Windows.Forms.ToolStripButton tbEditFavRename;
    public System.Windows.Forms.ToolStripButton tbEditFavSort;
    public System.Windows.Forms.ToolStripButton tbEditFavDelete;
    internal System.Windows.Forms.ToolStripSeparator tbEditSeparator4;
    public System.Windows.Forms.ToolStripButton tbEditSearch;
    public System.Windows.Forms.ToolStripButton tbEditDelete;
    internal System.Windows.Forms.ToolStripSeparator tbEditSeparator5;
    public System.Windows.Forms.ToolStripButton tbEditZoom;

    /// <summary>
    /// Slot 2 in the configMain toolbar arrays. All three buttons share the handlers of their menu
    /// entries.
    /// </summary>
    internal System.Windows.Forms.ToolStrip tbShow;
    internal System.Windows.Forms.ToolStripButton tbShowMenu;
    internal System.Windows.Forms.ToolStripButton tbShowBgColor;
    internal System.Windows.Forms.ToolStripButton tbShowRefresh;

    /// <summary>
    /// Slot 3 in the configMain toolbar arrays. Its only button uses the same handler as the help
    /// menu entry and btnHelp.
    /// </summary>
    internal System.Windows.Forms.ToolStrip tbHelp;
    public System.Windows.Forms.ToolStripButton tbHelpContent;

    #endregion

    #region Other Members

    /// <summary>
    /// Shared by the menus, through Image objects, and by the four toolbars, through ImageIndex.
    /// Its stream order must match the ICON_* constants.
    /// </summary>
    internal System.Windows.Forms.ImageList imgListMain;
    /// <summary>
    /// Created with this DlgMain as its argument. The panels reached through it, such as
    /// ctrlCommandPanel and ctrlGraphicsPanel, are used throughout this class.
    /// </summary>
    internal CtrlDockingManager ctrlDockingManager;

    /// <summary>
    /// The designer creates the strip empty. CreateContextMenus fills it and sets it as this
    /// control's ContextMenuStrip.
    /// </summary>
    internal System.Windows.Forms.ContextMenuStrip ctxMnuMain;
    /// <summary>
    /// These entries are clones of main menu items, made in CreateContextMenus, so their captions
    /// are refreshed through UpdateText rather than straight from msg.
    /// </summary>
    internal ClonableToolStripMenuItem ctxMnuMain_FavCreate;
    internal ClonableToolStripMenuItem ctxMnuMain_FavRename;
    internal ClonableToolStripMenuItem ctxMnuMain_FavSort;
    internal ClonableToolStripMenuItem ctxMnuMain_FavDelete;
    internal System.Windows.Forms.ToolStripSeparator ctxMnuMain_Separator1;
    internal ClonableToolStripMenuItem ctxMnuMain_ShowMenu;
    internal ClonableToolStripMenuItem ctxMnuMain_ShowToolbar;
    /// <summary>
    /// Not a clone; it is built by hand and takes its caption from msg.mnuShowComponents.
    /// </summary>
    internal DockingWindowListMenuItem ctxMnuMain_ShowComponents;
    internal System.Windows.Forms.ToolStripSeparator ctxMnuMain_Separator2;
    internal ClonableToolStripMenuItem ctxMnuMain_HelpContent;

    #endregion
  	
    #region Menu Item Implementation

    /// <summary>
    /// No texts or images are set here; UpdateComponentText and InitMenu supply them from msg and
    /// imgListMain.
    /// </summary>
    private void InitializeComponent() 
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgMain));
      System.Windows.Forms.ToolStripProfessionalRenderer windowRendererVS2003 = new System.Windows.Forms.ToolStripProfessionalRenderer();
      this.mnuMain = new System.Windows.Forms.MenuStrip();
      this.mnuElement = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuElementUse = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuElementX1 = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuElementSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuElementX2 = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuElementSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuElementNew = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuElementOpen = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuElementSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuElementReport = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuElementSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuElementExit = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuEdit = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuEditX1 = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuEditX2 = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuEditSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuEditX3 = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuEditX4 = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuEditSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuEditPreviewSlide = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuEditPreviewBmp = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuEditSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuEditFavCreate = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuEditFavRename = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuEditFavSort = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuEditFavDelete = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuEditSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuEditSearch = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuEditDelete = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuEditSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuEditZoom = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShow = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowMenu = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowToolbar = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowToolbarElement = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowToolbarEdit = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowToolbarShow = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowToolbarHelp = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowComponents = new Darwen.Windows.Forms.Controls.Docking.DockingWindowListMenuItem();
      this.mnuShowMode = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowDetails = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowList = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowSymbols = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowTiles = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowThumbnails = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowThumbSize = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowThumbSize_1 = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowThumbSize_2 = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowThumbSize_3 = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowThumbSize_4 = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowThumbSize_5 = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowThumbSize_6 = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowThumbSize_7 = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowThumbSize_8 = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowThumbSize_9 = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowThumbSize_10 = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowThumbSize_11 = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowThumbSize_12 = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowThumbSize_13 = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowBgColor = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowRefresh = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuShowReset = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuHelp = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.mnuHelpContent = new SYBETO.UI.Manager.ClonableToolStripMenuItem();
      this.imgListMain = new System.Windows.Forms.ImageList(this.components);
      this.tbPanelTop = new System.Windows.Forms.ToolStripPanel();
      this.tbElement = new System.Windows.Forms.ToolStrip();
      this.tbElementUse = new System.Windows.Forms.ToolStripButton();
      this.tbElementX1 = new System.Windows.Forms.ToolStripButton();
      this.tbElementSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.tbElementX2 = new System.Windows.Forms.ToolStripButton();
      this.tbElementSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.tbElementNew = new System.Windows.Forms.ToolStripButton();
      this.tbElementOpen = new System.Windows.Forms.ToolStripButton();
      this.tbElementSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.tbElementReport = new System.Windows.Forms.ToolStripButton();
      this.tbElementSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.tbElementExit = new System.Windows.Forms.ToolStripButton();
      this.tbEdit = new System.Windows.Forms.ToolStrip();
      this.tbEditX1 = new System.Windows.Forms.ToolStripButton();
      this.tbEditX2 = new System.Windows.Forms.ToolStripButton();
      this.tbEditSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.tbEditX3 = new System.Windows.Forms.ToolStripButton();
      this.tbEditX4 = new System.Windows.Forms.ToolStripButton();
      this.tbEditSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.tbEditPreviewSlide = new System.Windows.Forms.ToolStripButton();
      this.tbEditPreviewBmp = new System.Windows.Forms.ToolStripButton();
      this.tbEditSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.tbEditFavCreate = new System.Windows.Forms.ToolStripButton();
      this.tbEditFavRename = new System.Windows.Forms.ToolStripButton();
      this.tbEditFavSort = new System.Windows.Forms.ToolStripButton();
      this.tbEditFavDelete = new System.Windows.Forms.ToolStripButton();
      this.tbEditSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.tbEditSearch = new System.Windows.Forms.ToolStripButton();
      this.tbEditDelete = new System.Windows.Forms.ToolStripButton();
      this.tbEditSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.tbEditZoom = new System.Windows.Forms.ToolStripButton();
      this.tbShow = new System.Windows.Forms.ToolStrip();
      this.tbShowMenu = new System.Windows.Forms.ToolStripButton();
      this.tbShowBgColor = new System.Windows.Forms.ToolStripButton();
      this.tbShowRefresh = new System.Windows.Forms.ToolStripButton();
      this.tbHelp = new System.Windows.Forms.ToolStrip();
      this.tbHelpContent = new System.Windows.Forms.ToolStripButton();
      this.ctxMnuMain = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.ctrlDockingManager = new SYBETO.UI.Manager.CtrlDockingManager(this);
      this.mnuMain.SuspendLayout();
      this.tbElement.SuspendLayout();
      this.tbEdit.SuspendLayout();
      this.tbShow.SuspendLayout();
      this.tbHelp.SuspendLayout();
      this.SuspendLayout();
      // 
      // mnuMain
      // 
      this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuElement,
            this.mnuEdit,
            this.mnuShow,
            this.mnuHelp});
      this.mnuMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
      this.mnuMain.Location = new System.Drawing.Point(0, 0);
      this.mnuMain.Name = "mnuMain";
      this.mnuMain.Size = new System.Drawing.Size(736, 8);
      this.mnuMain.TabIndex = 0;
      // 
      // mnuElement
      // 
      this.mnuElement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuElementUse,
            this.mnuElementX1,
            this.mnuElementSeparator1,
            this.mnuElementX2,
            this.mnuElementSeparator2,
            this.mnuElementNew,
            this.mnuElementOpen,
            this.mnuElementSeparator3,
            this.mnuElementReport,
            this.mnuElementSeparator4,
            this.mnuElementExit});
      this.mnuElement.Name = "mnuElement";
      this.mnuElement.Size = new System.Drawing.Size(12, 4);
      // 
      // mnuElementUse
      // 
      this.mnuElementUse.Name = "mnuElementUse";
      this.mnuElementUse.Size = new System.Drawing.Size(78, 22);
      this.mnuElementUse.Click += new System.EventHandler(this.mnuElementUse_Click);
      // 
      // mnuElementX1
      // 
      this.mnuElementX1.Name = "mnuElementX1";
      this.mnuElementX1.Size = new System.Drawing.Size(78, 22);
      this.mnuElementX1.Click += new System.EventHandler(this.mnuElementX1_Click);
      // 
      // mnuElementSeparator1
      // 
      this.mnuElementSeparator1.Name = "mnuElementSeparator1";
      this.mnuElementSeparator1.Size = new System.Drawing.Size(75, 6);
      // 
      // mnuElementX2
      // 
      this.mnuElementX2.Name = "mnuElementX2";
      this.mnuElementX2.Size = new System.Drawing.Size(78, 22);
      this.mnuElementX2.Click += new System.EventHandler(this.mnuElementX2_Click);
      // 
      // mnuElementSeparator2
      // 
      this.mnuElementSeparator2.Name = "mnuElementSeparator2";
      this.mnuElementSeparator2.Size = new System.Drawing.Size(75, 6);
      // 
      // mnuElementNew
      // 
      this.mnuElementNew.Name = "mnuElementNew";
      this.mnuElementNew.Size = new System.Drawing.Size(78, 22);
      this.mnuElementNew.Click += new System.EventHandler(this.mnuElementNew_Click);
      // 
      // mnuElementOpen
      // 
      this.mnuElementOpen.Name = "mnuElementOpen";
      this.mnuElementOpen.Size = new System.Drawing.Size(78, 22);
      this.mnuElementOpen.Click += new System.EventHandler(this.mnuElementOpen_Click);
      // 
      // mnuElementSeparator3
      // 
      this.mnuElementSeparator3.Name = "mnuElementSeparator3";
      this.mnuElementSeparator3.Size = new System.Drawing.Size(75, 6);
      // 
      // mnuElementReport
      // 
      this.mnuElementReport.Name = "mnuElementReport";
      this.mnuElementReport.Size = new System.Drawing.Size(78, 22);
      this.mnuElementReport.Click += new System.EventHandler(this.mnuElementReport_Click);
      // 
      // mnuElementSeparator4
      // 
      this.mnuElementSeparator4.Name = "mnuElementSeparator4";
      this.mnuElementSeparator4.Size = new System.Drawing.Size(75, 6);
      // 
      // mnuElementExit
      // 
      this.mnuElementExit.Name = "mnuElementExit";
      this.mnuElementExit.Size = new System.Drawing.Size(78, 22);
      this.mnuElementExit.Click += new System.EventHandler(this.mnuElementExit_Click);
      // 
      // mnuEdit
      // 
      this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEditX1,
            this.mnuEditX2,
            this.mnuEditSeparator1,
            this.mnuEditX3,
            this.mnuEditX4,
            this.mnuEditSeparator2,
            this.mnuEditPreviewSlide,
            this.mnuEditPreviewBmp,
            this.mnuEditSeparator3,
            this.mnuEditFavCreate,
            this.mnuEditFavRename,
            this.mnuEditFavSort,
            this.mnuEditFavDelete,
            this.mnuEditSeparator4,
            this.mnuEditSearch,
            this.mnuEditDelete,
            this.mnuEditSeparator5,
            this.mnuEditZoom});
      this.mnuEdit.Name = "mnuEdit";
      this.mnuEdit.Size = new System.Drawing.Size(12, 4);
      // 
      // mnuEditX1
      // 
      this.mnuEditX1.Name = "mnuEditX1";
      this.mnuEditX1.Size = new System.Drawing.Size(78, 22);
      this.mnuEditX1.Click += new System.EventHandler(this.mnuEditX1_Click);
      // 
      // mnuEditX2
      // 
      this.mnuEditX2.Name = "mnuEditX2";
      this.mnuEditX2.Size = new System.Drawing.Size(78, 22);
      this.mnuEditX2.Click += new System.EventHandler(this.mnuEditX2_Click);
      // 
      // mnuEditSeparator1
      // 
      this.mnuEditSeparator1.Name = "mnuEditSeparator1";
      this.mnuEditSeparator1.Size = new System.Drawing.Size(75, 6);
      // 
      // mnuEditX3
      // 
      this.mnuEditX3.Name = "mnuEditX3";
      this.mnuEditX3.Size = new System.Drawing.Size(78, 22);
      this.mnuEditX3.Click += new System.EventHandler(this.mnuEditX3_Click);
      // 
      // mnuEditX4
      // 
      this.mnuEditX4.Name = "mnuEditX4";
      this.mnuEditX4.Size = new System.Drawing.Size(78, 22);
      this.mnuEditX4.Click += new System.EventHandler(this.mnuEditX4_Click);
      // 
      // mnuEditSeparator2
      // 
      this.mnuEditSeparator2.Name = "mnuEditSeparator2";
      this.mnuEditSeparator2.Size = new System.Drawing.Size(75, 6);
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
      // mnuEditSeparator3
      // 
      this.mnuEditSeparator3.Name = "mnuEditSeparator3";
      this.mnuEditSeparator3.Size = new System.Drawing.Size(75, 6);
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
      // mnuEditSeparator4
      // 
      this.mnuEditSeparator4.Name = "mnuEditSeparator4";
      this.mnuEditSeparator4.Size = new System.Drawing.Size(75, 6);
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
      // mnuEditSeparator5
      // 
      this.mnuEditSeparator5.Name = "mnuEditSeparator5";
      this.mnuEditSeparator5.Size = new System.Drawing.Size(75, 6);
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
      this.mnuShow.Size = new System.Drawing.Size(12, 4);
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
            this.mnuShowToolbarElement,
            this.mnuShowToolbarEdit,
            this.mnuShowToolbarShow,
            this.mnuShowToolbarHelp});
      this.mnuShowToolbar.Name = "mnuShowToolbar";
      this.mnuShowToolbar.Size = new System.Drawing.Size(126, 22);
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
      this.mnuHelp.Size = new System.Drawing.Size(12, 4);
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
      this.imgListMain.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
      this.imgListMain.Images.SetKeyName(0, "WSLC_16_ANWENDEN3.png");
      this.imgListMain.Images.SetKeyName(1, "WSLC_16_VERTEILEN3.png");
      this.imgListMain.Images.SetKeyName(2, "WSLC_16_VORSCHAU.png");
      this.imgListMain.Images.SetKeyName(3, "WSLC_16_ZAUBERSTAB.png");
      this.imgListMain.Images.SetKeyName(4, "WSLC_16_ORDNER.png");
      this.imgListMain.Images.SetKeyName(5, "WSLC_16_ALLESDRUCKEN.png");
      this.imgListMain.Images.SetKeyName(6, "WSLC_16_SCLIESSEN2.png");
      this.imgListMain.Images.SetKeyName(7, "WSLC_16_DIAUPDATE.png");
      this.imgListMain.Images.SetKeyName(8, "WSLC_16_BILDUPDATE.png");
      this.imgListMain.Images.SetKeyName(9, "WSLC_16_SUCHEN4.png");
      this.imgListMain.Images.SetKeyName(10, "WSLC_16_DETAILLOESCHEN2.png");
      this.imgListMain.Images.SetKeyName(11, "WSLC_16_ZOOM.png");
      this.imgListMain.Images.SetKeyName(12, "WSLC_16_HELP.png");
      this.imgListMain.Images.SetKeyName(13, "WSLC_16_FAVORITEN.png");
      this.imgListMain.Images.SetKeyName(14, "WSLC_16_ANSICHTSUCHE1.png");
      this.imgListMain.Images.SetKeyName(15, "WSLC_16_TOOLBAR.png");
      this.imgListMain.Images.SetKeyName(16, "WSLC_16_ANSICHT.png");
      this.imgListMain.Images.SetKeyName(17, "WSLC_16_VERZEICHNIS.png");
      this.imgListMain.Images.SetKeyName(18, "WSLC_16_ANSICHTGROß.png");
      this.imgListMain.Images.SetKeyName(19, "WSLC_16_RAHMENHINTERGRUND.png");
      this.imgListMain.Images.SetKeyName(20, "CopyHS.png");
      this.imgListMain.Images.SetKeyName(21, "PasteHS.png");
      this.imgListMain.Images.SetKeyName(22, "DeleteHS.png");
      this.imgListMain.Images.SetKeyName(23, "NewFolderHS.png");
      this.imgListMain.Images.SetKeyName(24, "RenameFolderHS.png");
      this.imgListMain.Images.SetKeyName(25, "DeleteFolderHS.png");
      this.imgListMain.Images.SetKeyName(26, "SaveHS.png");
      this.imgListMain.Images.SetKeyName(27, "WSLC_16_GEBAEUDEKONVERTIEREN.png");
      this.imgListMain.Images.SetKeyName(28, "SYBETO_16_PLANZSCHEMAUEBERNEHMEN.png");
      this.imgListMain.Images.SetKeyName(29, "SYBETO_16_INDATEIUEBERNEHMEN.png");
      this.imgListMain.Images.SetKeyName(30, "SYBETO_16_SCHEMADARSTELLUNG.png");
      this.imgListMain.Images.SetKeyName(31, "WSLC_16_BESCHREIBUNGSUPDATE.png");
      this.imgListMain.Images.SetKeyName(32, "SYBETO_16_LEGENDE.png");
      this.imgListMain.Images.SetKeyName(33, "SYBETO_16_BESCHRIFTUNG.png");
      this.imgListMain.Images.SetKeyName(34, "WSLC_16_PARKPLATZZAEHLER.png");
      this.imgListMain.Images.SetKeyName(35, "WSLC_16_PARKPLATZMUSTEREIGENSCHAFTEN.png");
      this.imgListMain.Images.SetKeyName(36, "SYBETO_16_SYMBOLLINIENKONVERTIEREN.png");
      this.imgListMain.Images.SetKeyName(37, "SYBETO_16_MUSTEREIGENSCHAFETEN.png");
      this.imgListMain.Images.SetKeyName(38, "SYBETO_16_MUSTEREDITIEREN.png");
      this.imgListMain.Images.SetKeyName(39, "SYBETO_16_ASSOAKTIVIEREN.png");
      this.imgListMain.Images.SetKeyName(40, "SYBETO_16_ASSODEAKTIVIEREN.png");
      this.imgListMain.Images.SetKeyName(41, "WSLC_16_ABSTANDSFLAECHE.png");
      this.imgListMain.Images.SetKeyName(42, "WSLC_16_GEBAEUDETYPENEIGENSCHAFTEN.png");
      this.imgListMain.Images.SetKeyName(43, "SYBETO_16_PLANZSCHEMADEFINITION.png");
      this.imgListMain.Images.SetKeyName(44, "SYBETO_16_MULTISCHRAFFUR.png");
      this.imgListMain.Images.SetKeyName(45, "WSLC_16_MUSTERVONELEMENT.png");
      this.imgListMain.Images.SetKeyName(46, "WSLC_16_GEBAEUDEEDITIEREN.png");
      this.imgListMain.Images.SetKeyName(47, "WSLC_16_MUSTERVONHAUSELEMENT.png");
      this.imgListMain.Images.SetKeyName(48, "ThumbnailView.png");
      this.imgListMain.Images.SetKeyName(49, "SortHS.png");
      this.imgListMain.Images.SetKeyName(50, "RefreshDocViewHS.png");
      this.imgListMain.Images.SetKeyName(51, "MoveFolderHS.png");
      this.imgListMain.Images.SetKeyName(52, "SaveAsWebPageHS.png");
      this.imgListMain.Images.SetKeyName(53, "WindowsHS.png");
      // 
      // tbPanelTop
      // 
      this.tbPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.tbPanelTop.Location = new System.Drawing.Point(0, 8);
      this.tbPanelTop.Name = "tbPanelTop";
      this.tbPanelTop.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.tbPanelTop.RowMargin = new System.Windows.Forms.Padding(0);
      this.tbPanelTop.Size = new System.Drawing.Size(736, 0);
      // 
      // tbElement
      // 
      this.tbElement.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbElementUse,
            this.tbElementX1,
            this.tbElementSeparator1,
            this.tbElementX2,
            this.tbElementSeparator2,
            this.tbElementNew,
            this.tbElementOpen,
            this.tbElementSeparator3,
            this.tbElementReport,
            this.tbElementSeparator4,
            this.tbElementExit});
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
      // tbElementX1
      // 
      this.tbElementX1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbElementX1.Name = "tbElementX1";
      this.tbElementX1.Size = new System.Drawing.Size(23, 22);
      // 
      // tbElementSeparator1
      // 
      this.tbElementSeparator1.Name = "tbElementSeparator1";
      this.tbElementSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // tbElementX2
      // 
      this.tbElementX2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbElementX2.Name = "tbElementX2";
      this.tbElementX2.Size = new System.Drawing.Size(23, 22);
      // 
      // tbElementSeparator2
      // 
      this.tbElementSeparator2.Name = "tbElementSeparator2";
      this.tbElementSeparator2.Size = new System.Drawing.Size(6, 25);
      // 
      // tbElementNew
      // 
      this.tbElementNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbElementNew.Name = "tbElementNew";
      this.tbElementNew.Size = new System.Drawing.Size(23, 4);
      // 
      // tbElementOpen
      // 
      this.tbElementOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbElementOpen.Name = "tbElementOpen";
      this.tbElementOpen.Size = new System.Drawing.Size(23, 4);
      // 
      // tbElementSeparator3
      // 
      this.tbElementSeparator3.Name = "tbElementSeparator3";
      this.tbElementSeparator3.Size = new System.Drawing.Size(6, 6);
      // 
      // tbElementReport
      // 
      this.tbElementReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbElementReport.Name = "tbElementReport";
      this.tbElementReport.Size = new System.Drawing.Size(23, 4);
      this.tbElementReport.Click += new System.EventHandler(this.mnuElementReport_Click);
      // 
      // tbElementSeparator4
      // 
      this.tbElementSeparator4.Name = "tbElementSeparator4";
      this.tbElementSeparator4.Size = new System.Drawing.Size(6, 6);
      // 
      // tbElementExit
      // 
      this.tbElementExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbElementExit.Name = "tbElementExit";
      this.tbElementExit.Size = new System.Drawing.Size(23, 4);
      // 
      // tbEdit
      // 
      this.tbEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbEditX1,
            this.tbEditX2,
            this.tbEditSeparator1,
            this.tbEditX3,
            this.tbEditX4,
            this.tbEditSeparator2,
            this.tbEditPreviewSlide,
            this.tbEditPreviewBmp,
            this.tbEditSeparator3,
            this.tbEditFavCreate,
            this.tbEditFavRename,
            this.tbEditFavSort,
            this.tbEditFavDelete,
            this.tbEditSeparator4,
            this.tbEditSearch,
            this.tbEditDelete,
            this.tbEditSeparator5,
            this.tbEditZoom});
      this.tbEdit.Location = new System.Drawing.Point(0, 0);
      this.tbEdit.Name = "tbEdit";
      this.tbEdit.Size = new System.Drawing.Size(100, 25);
      this.tbEdit.TabIndex = 2;
      // 
      // tbEditX1
      // 
      this.tbEditX1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbEditX1.Name = "tbEditX1";
      this.tbEditX1.Size = new System.Drawing.Size(23, 22);
      // 
      // tbEditX2
      // 
      this.tbEditX2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbEditX2.Name = "tbEditX2";
      this.tbEditX2.Size = new System.Drawing.Size(23, 22);
      // 
      // tbEditSeparator1
      // 
      this.tbEditSeparator1.Name = "tbEditSeparator1";
      this.tbEditSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // tbEditX3
      // 
      this.tbEditX3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbEditX3.Name = "tbEditX3";
      this.tbEditX3.Size = new System.Drawing.Size(23, 22);
      // 
      // tbEditX4
      // 
      this.tbEditX4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbEditX4.Name = "tbEditX4";
      this.tbEditX4.Size = new System.Drawing.Size(23, 4);
      // 
      // tbEditSeparator2
      // 
      this.tbEditSeparator2.Name = "tbEditSeparator2";
      this.tbEditSeparator2.Size = new System.Drawing.Size(6, 6);
      // 
      // tbEditPreviewSlide
      // 
      this.tbEditPreviewSlide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbEditPreviewSlide.Name = "tbEditPreviewSlide";
      this.tbEditPreviewSlide.Size = new System.Drawing.Size(23, 4);
      // 
      // tbEditPreviewBmp
      // 
      this.tbEditPreviewBmp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbEditPreviewBmp.Name = "tbEditPreviewBmp";
      this.tbEditPreviewBmp.Size = new System.Drawing.Size(23, 4);
      // 
      // tbEditSeparator3
      // 
      this.tbEditSeparator3.Name = "tbEditSeparator3";
      this.tbEditSeparator3.Size = new System.Drawing.Size(6, 25);
      // 
      // tbEditFavCreate
      // 
      this.tbEditFavCreate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbEditFavCreate.Name = "tbEditFavCreate";
      this.tbEditFavCreate.Size = new System.Drawing.Size(23, 4);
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
      // tbEditSeparator4
      // 
      this.tbEditSeparator4.Name = "tbEditSeparator4";
      this.tbEditSeparator4.Size = new System.Drawing.Size(6, 6);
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
      // tbEditSeparator5
      // 
      this.tbEditSeparator5.Name = "tbEditSeparator5";
      this.tbEditSeparator5.Size = new System.Drawing.Size(6, 6);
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
      this.ctrlDockingManager.Location = new System.Drawing.Point(0, 8);
      this.ctrlDockingManager.Name = "ctrlDockingManager";
      windowRendererVS2003.RoundedEdges = true;
      this.ctrlDockingManager.Renderer = windowRendererVS2003;
      this.ctrlDockingManager.Size = new System.Drawing.Size(736, 492);
      this.ctrlDockingManager.TabIndex = 3;
      // 
      // DlgMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.ctrlDockingManager);
      this.Controls.Add(this.tbPanelTop);
      this.Controls.Add(this.mnuMain);
      this.Name = "DlgMain";
      this.Size = new System.Drawing.Size(736, 500);
      this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
      this.mnuMain.ResumeLayout(false);
      this.mnuMain.PerformLayout();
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

    #endregion

    #endregion 

    /// <summary>
    /// components owns imgListMain and ctxMnuMain. The base call raises Disposed, whose handler
    /// saves the layout.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components holds imgListMain and ctxMnuMain, the two designer parts created with a
      // container argument.
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      // DlgMain_Disposed runs inside this call, after imgListMain and ctxMnuMain have already been
      // disposed. SaveLayout reads neither of them.
      base.Dispose(disposing);
    }

    #endregion

    #region Variables

    #region Class Variables

    /// <summary>
    /// Stays empty unless a SetManagerName override sets it.
    /// </summary>
    internal string managerName = "";
    /// <summary>
    /// Holds one of the HELP_* keys and starts at the intro topic.
    /// </summary>
    internal string helpKey = HELP_INTRO;
    /// <summary>
    /// Set after a click has been forwarded to a menu item.
    /// </summary>
    internal bool isExecutingCommand;

    #endregion
    #region Inherit Variables

    /// <summary>
    /// Created in the constructor after optionsMain and propertiesMain and before
    /// CreateContextMenus. LoadLayout, which InitConfig calls, and almost every handler read it.
    /// </summary>
    public FileExplorer fileExplorer;
    /// <summary>
    /// Replaced on each InitConfig call with a non-empty name. LoadLayout and SaveLayout keep the
    /// same instance even when they switch to another file set.
    /// </summary>
    public FavoritesCollection favoritesCollection;

    /// <summary>
    /// Holds the values read from iniFileName. It is rebuilt whenever LoadLayout or SaveLayout gets
    /// a different ini name. Its toolbar arrays tbPosX, tbPosY, tbRow and tbHide are indexed by
    /// slots 0 to 3.
    /// </summary>
    public ConfigMain configMain;
    /// <summary>
    /// Its propBag is shown by RefreshOptions. The save button that
    /// CtrlPropertyGridPanel.AddSaveButton adds calls its SaveOptions.
    /// </summary>
    public OptionsMain optionsMain;
    /// <summary>
    /// Its propBag is shown by RefreshProperties. mnuEditDelete_Click calls RemoveItemDescComplete
    /// on it after deleting files.
    /// </summary>
    public PropertiesMain propertiesMain;

    /// <summary>
    /// Every caption and message box text in this class is read from msg. It is created before
    /// InitializeComponent and switched to another file by SetMsgFileName.
    /// </summary>
    internal MsgMain msg;

    /// <summary>
    /// Read when OptionsMain is constructed, so an override of InitFileTypes must fill it.
    /// </summary>
    internal string[] fileTypes;
    /// <summary>
    /// InitFileNames sets the four names directly. InitConfig, LoadLayout and SaveLayout then
    /// derive xmlFileName and favFileName again from the ini name.
    /// </summary>
    internal string iniFileName;
    internal string xmlFileName;
    internal string favFileName;
    internal string msgFileName;

    /// <summary>
    /// Folder of the assembly that contains DlgMain, taken once in the constructor from
    /// GetAssemblyPath.
    /// </summary>
    internal string arxPath;

    #endregion
    #region Button Variables

    /// <summary>
    /// Shortcuts to the command panel buttons. UpdateButtons copies captions and images from menu
    /// items into them.
    /// </summary>
    public System.Windows.Forms.Button btnUse;
    public System.Windows.Forms.Button btnMisc;
    public System.Windows.Forms.Button btnClose;
    public System.Windows.Forms.Button btnHelp;
    /// <summary>
    /// Set by CtrlPropertyGridPanel.AddSaveButton, and only for the manager names it checks. For
    /// any other manager it stays null.
    /// </summary>
    public System.Windows.Forms.ToolStripButton btnSaveOptions;

    #endregion

    #endregion

    #region Constructor

    /// <summary>
    /// A derived constructor body runs only after all of the steps below, including InitConfig and
    /// UpdateMsgText, have finished. Values that a derived body sets are therefore not yet visible
    /// while the layout is being loaded.
    /// </summary>
    public DlgMain() 
    {
      //
      // Wichtig:
      // 1. zuerst eigene virtuelle Function für den Manager-Name SetManagerName()
      // 2. dann Object-Pfad für AutoLISP-LIBRARY ermitteln GetAssemblyPath()
      // 3. danach Dateinamen festlegen InitFileNames()
      // 4. jetzt vom abgeleiteten Objekt die FileTypes holen InitFileTypes()
      //    wichtig um das "Optionen-Object zu erzeugen

      SetManagerName();
      // This is the folder of the assembly that holds DlgMain, which need not be the host
      // program's folder.
      arxPath = GetAssemblyPath();
      InitFileNames();
      InitFileTypes();

      // Text- und MessageBar-Resource laden
      msg = new MsgMain(this, msgFileName);
      
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
      // UpdateComponentText and InitMenu both touch items created by InitializeComponent, so they
      // must follow it. UpdateComponentText also reads msg, which is created above.
      UpdateComponentText();
      InitMenu();
            
      // optionsMain kann erst hier ausgeführt werden, weil die InitFileName- und InitFileType-Methode 
      // vorher von abgeleiten Objekten überschrieben werden muß!!!
      optionsMain = new OptionsMain(this);   
      // PropertiesMain must exist before UpdateMsgText calls its CreatePropertyBag.
      propertiesMain = new PropertiesMain(this);   

      // der Explorer wird im DockmanagerPanel der Collection Items hinzugefügt
      fileExplorer = new FileExplorer(this); 
      // dieser Aufruf muß nach dem Laden des Docking-Layouts ausdrücklich passieren .
      // da die Default-Werte im Userconfig.ini gespeichert sind, müssen die ListView-Eine
      // stellungen noch in diesem Objekt ausgeführt werden. Dadurch werden sie gelesen aber auch gesetzt!
      CreateContextMenus();

      // styles for flicker free drawing
      this.SetStyle(ControlStyles.DoubleBuffer, true);
      // UserPaint together with AllPaintingInWmPaint does all painting in WM_PAINT, which with
      // DoubleBuffer reduces flicker.
      this.SetStyle(ControlStyles.UserPaint, true);
      this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      // ResizeRedraw invalidates the whole control when it resizes, in addition to the Refresh
      // that OnSizeChanged performs.
      this.SetStyle(ControlStyles.ResizeRedraw, true);
      
      // Create Shortcuts for CommandPanel
      btnUse = this.ctrlDockingManager.ctrlCommandPanel.btnUse;
      // These shortcuts must be set before UpdateMsgText, because its UpdateButtons call writes
      // their text and image. The handlers below also need btnClose and btnHelp to be non-null.
      btnMisc = this.ctrlDockingManager.ctrlCommandPanel.btnMisc;
      btnClose = this.ctrlDockingManager.ctrlCommandPanel.btnClose;
      btnHelp = this.ctrlDockingManager.ctrlCommandPanel.btnHelp;
      
      // Event Handler
      this.Disposed += new EventHandler(this.DlgMain_Disposed);
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // The command panel's help button shares the menu's help handler.
      this.btnHelp.Click += new System.EventHandler(this.mnuHelpContent_Click);
      
      // Passing the current iniFileName lets LoadLayout keep the configMain built in InitConfig,
      // so the file is read only once. This call must follow CreateContextMenus, because
      // LoadToolbar reads ctxMnuMain_ShowToolbar. It must also precede UpdateMsgText, which
      // dereferences favoritesCollection. InitConfig only creates that collection for a non-empty
      // name, so iniFileName must be non-empty here.
      InitConfig(iniFileName);
      // UpdateMsgText runs last because it touches everything built above: the menus, the command
      // panel buttons, favoritesCollection and both property bags.
      UpdateMsgText();
    }

    #endregion
		
    #region Publics Methods

    /// <summary>
    /// CtrlPropertyGridPanel.AddSaveButton compares managerName with a fixed set of names, so the
    /// value an override sets here decides whether the property grid gets a save button.
    /// </summary>
    public virtual void SetManagerName()
    {
      // Runs from the base constructor, before derived constructor bodies.
      managerName = "";
    }

    /// <summary>
    /// A null or empty name leaves every field unchanged. Otherwise the last four characters are
    /// taken as the extension and replaced wherever they occur: "C:\Cfg\User.ini" gives
    /// "C:\Cfg\User.xml" and "C:\Cfg\User.fav". A name shorter than four characters throws
    /// ArgumentOutOfRangeException from Substring.
    /// </summary>
    public void InitConfig(string pIniFileName)
    {
      if (pIniFileName != null && pIniFileName != "") {
        // With "C:\Cfg\User.ini" this yields ".ini", which is then swapped for the other
        // extensions.
        string sExstension = pIniFileName.Substring(pIniFileName.Length - 4, 4);
        iniFileName = pIniFileName;
        xmlFileName = pIniFileName.Replace(sExstension, ".xml");
        favFileName = pIniFileName.Replace(sExstension, ".fav");
        // The ConfigMain is built from the ini name just stored, so LoadLayout below sees an
        // unchanged name and keeps it.
        this.configMain = new ConfigMain(iniFileName);

        // Favourites are loaded before LoadLayout, because the saved selectedTab may name a
        // favourites tab.
        this.favoritesCollection = new FavoritesCollection(this, favFileName);
          
        LoadLayout(iniFileName);
      }
    }

    /// <summary>
    /// Creates msg on first use and otherwise switches its file. Either way, every localized text
    /// is refreshed afterwards.
    /// </summary>
    public void SetMsgFileName(string msgFileName)
    {
      if (this.msg == null) {
        this.msg = new MsgMain(this, msgFileName);
      } else {
        // msg keeps its identity and only reloads its texts, so code holding a reference to it
        // sees the new language.
        this.msg.SetMsgFileName(msgFileName);
      }
      UpdateMsgText();
    }

    /// <summary>
    /// iniFileName must be non-null, since Equals is called on it. A different name rebuilds
    /// configMain from that file; favoritesCollection is not reloaded here. The same name reuses
    /// the configMain already loaded.
    /// </summary>
    public void LoadLayout(string pIniFileName)
    {
      if (this.iniFileName.Equals(pIniFileName) == false) {
         // Same derivation as in InitConfig: the last four characters are taken as the extension.
         string sExstension = pIniFileName.Substring(pIniFileName.Length - 4, 4);
        this.iniFileName = pIniFileName;
        xmlFileName = pIniFileName.Replace(sExstension, ".xml");
        favFileName = pIniFileName.Replace(sExstension, ".fav");
        this.configMain = new ConfigMain(iniFileName);
      }

      // The docking layout comes from the .xml file next to the ini, for example "User.xml" for
      // "User.ini".
      this.ctrlDockingManager.LoadLayout(xmlFileName);

      // A stored mnuHide of true hides the main menu. mnuShowMenuMain_Click writes the inverse of
      // visibility back.
      mnuMain.Visible = !this.configMain.mnuHide;

      // Rebuilds tbPanelTop from the four toolbar slots in configMain and sets the check marks in
      // both show-toolbar menus.
      this.LoadToolbars();
      // The folder is applied before the tab and the file, the same order SetSelectedFileName
      // uses, so the selected file lies in the listed folder.
      this.fileExplorer.SetCurrentFolder(configMain.selectedDir);
      this.fileExplorer.SetActiveElementsPanel(configMain.selectedTab);
      this.fileExplorer.SetSelectedFile(configMain.selectedFile);
      // listMode and thumbSize are passed on as stored. thumbSize uses the same 1 to 13 numbers as
      // the thumbnail size menu.
      this.fileExplorer.ShowListView_Mode(configMain.listMode);
      this.fileExplorer.ShowListView_ThumbnailSize(configMain.thumbSize);     
      // A stored colour of 0 (the ARGB value of transparent black) counts as unset. Both views
      // then keep their current colour.
      if (configMain.bgColor != 0) {     
        // Both the thumbnail list and the graphics view get the same colour, so they look alike
        // after loading.
        this.fileExplorer.ShowListView_ThumbnailBgColor(Color.FromArgb(configMain.bgColor));
        this.ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView.bgColor = Color.FromArgb(configMain.bgColor);
      }
      
      // Runs on every LoadLayout call, also when the ini name did not change.
      this.ctrlDockingManager.ctrlSearchPanel.LoadSearchConfig();
    }

    /// <summary>
    /// Favourites are written before any file switch, so they go to the .fav of the current file
    /// set. Config and docking layout go to pIniFileName and its derived .xml.
    /// </summary>
    public void SaveLayout(string pIniFileName)
    {
      // Written before the name check below, so the favourites go to the current favFileName.
      this.favoritesCollection.WriteFavoritesToIniFile();
      if (this.iniFileName.Equals(pIniFileName) == false) {
         string sExstension = pIniFileName.Substring(pIniFileName.Length - 4, 4);
        this.iniFileName = pIniFileName;
        xmlFileName = pIniFileName.Replace(sExstension, ".xml");
        favFileName = pIniFileName.Replace(sExstension, ".fav");
        this.configMain = new ConfigMain(iniFileName);
      }
      // Explorer state is copied into configMain first, then the toolbars. Everything is written
      // in the single WriteConfigToIniFile call below.
      this.configMain.selectedDir = this.fileExplorer.GetCurrentFolder();
      this.configMain.selectedFile = this.fileExplorer.GetSelectedFileName();
      this.configMain.selectedTab = this.fileExplorer.GetActiveElementsPanelName();
      this.configMain.listMode = this.fileExplorer.GetListView_Mode();
      this.configMain.thumbSize = this.fileExplorer.GetListView_ThumbnailSize();
      
      // Slot numbers 0..3 must match LoadToolbars, LoadToolbar and the menu toggle handlers.
      this.SaveToolbar(tbElement, 0, false);
      // Each call stores the strip's Left, Top and panel row in its slot without removing it,
      // because bRemove is false.
      this.SaveToolbar(tbEdit, 1, false);
      this.SaveToolbar(tbShow, 2, false);
      this.SaveToolbar(tbHelp, 3, false);
 
      // The graphics view's colour stands for both views. LoadLayout later applies it to the
      // thumbnails as well.
      Color color = this.ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView.bgColor;
      // Stored as a signed ARGB int, which LoadLayout reads back with Color.FromArgb.
      this.configMain.bgColor = color.ToArgb();

      // Until this call nothing is written. The values set above only live in configMain.
      this.configMain.WriteConfigToIniFile();
      
      // xmlFileName has already followed pIniFileName if the name changed above.
      this.ctrlDockingManager.SaveLayout(xmlFileName);
    }

    /// <summary>
    /// Returns what the explorer reports. mnuEditDelete_Click treats an empty string as no
    /// selection.
    /// </summary>
    public string GetSelectedFileName()
    {
      return this.fileExplorer.GetSelectedFileName();
    }

    /// <summary>
    /// A name that is not an existing file is ignored without notice. The folder is set before the
    /// file so that the file is in the listed folder.
    /// </summary>
    public void SetSelectedFileName(string pFileName)
    {
      if (File.Exists(pFileName)) {
        FileInfo fileInfo = new FileInfo(pFileName);
        this.fileExplorer.SetCurrentFolder(fileInfo.DirectoryName);
        this.fileExplorer.SetSelectedFile(pFileName);
      }
    }

    /// <summary>
    /// CtrlPropertyGridPanel puts this folder in front of hyperlink values that start with ".\".
    /// </summary>
    public string GetSelectedFolder()
    {
      return this.fileExplorer.GetCurrentFolder();
    }

    public void SetSelectedFolder(string pFolderName)
    {
      // Unlike SetSelectedFileName, this passes the name on without checking that it exists.
      this.fileExplorer.SetCurrentFolder(pFolderName);
    }

    public void RefreshSelectedFolder()
    {
      this.fileExplorer.RefreshCurrentFolder();
    }

    /// <summary>
    /// Assigning the bag again makes the grid show its current contents. Call this after
    /// propertiesMain.propBag has changed.
    /// </summary>
    public void RefreshProperties()
    {
      this.ctrlDockingManager.ctrlPropertyPanel.ctrlPropertyGrid.SelectedObject = propertiesMain.propBag;
    }

    public void RefreshOptions() 
    {
      // Same as RefreshProperties, for the options grid and optionsMain.propBag.
      this.ctrlDockingManager.ctrlOptionsPanel.ctrlPropertyGrid.SelectedObject = optionsMain.propBag;
    }

    #endregion

    #region Internal Methods

    /// <summary>
    /// Location is empty for an assembly loaded from a byte array, and FileInfo then throws
    /// ArgumentException.
    /// </summary>
    protected static string GetAssemblyPath()
    {
      string path = Assembly.GetExecutingAssembly().Location;
      FileInfo fileInfo = new FileInfo(path);

      // For an assembly at "C:\App\Manager.dll" this returns "C:\App".
      return fileInfo.DirectoryName;
    }

    /// <summary>
    /// The base reports false. Derived managers override it with their own test.
    /// </summary>
    internal virtual bool CheckDropTargetDocWnd()
    {
      return false;
    }

    /// <summary>
    /// The defaults are relative names, so they resolve against the process's current directory.
    /// MsgMain reads msgFileName before InitializeComponent runs.
    /// </summary>
    protected virtual void InitFileNames()
    {
      // These base names apply only when no override of InitFileNames replaces them.
      iniFileName = "DlgMain.ini";
      xmlFileName = "DlgMain.xml";
      favFileName = "DlgMain.fav";
      msgFileName = "DlgMain_de.msg";
    }

    /// <summary>
    /// The base sets no file types, so fileTypes stays null unless an override fills it before
    /// OptionsMain is created.
    /// </summary>
    protected virtual void InitFileTypes()
    {
      // An override fills fileTypes here; OptionsMain is created from it later in the constructor.
      return;
    }

    #region Icon-Implementation

    /// <summary>
    /// Menu items receive Image objects, while toolbar buttons receive an ImageIndex into
    /// imgListMain. Both rely on the ICON_* values matching the image order in
    /// imgListMain.ImageStream. The colour 192,192,192 is the same key as
    /// imgListMain.TransparentColor.
    /// </summary>
    protected virtual void InitMenu()
    {
      // mnuElement

      tbElement.Items.Remove(tbElementSeparator4);
      // With the line above, this takes Exit and its separator off the element toolbar. The menu
      // item and btnClose still show Exit.
      tbElement.Items.Remove(tbElementExit);

      // In the element menu only Open, Report and Exit get an image here. Use, X1, X2 and New are
      // left without one.
      mnuElementOpen.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      mnuElementOpen.Image = imgListMain.Images[ICON_OPEN];
      
      mnuElementReport.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      mnuElementReport.Image = imgListMain.Images[ICON_REPORT];

      mnuElementExit.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      mnuElementExit.Image = imgListMain.Images[ICON_EXIT];

      // Setting the strip's ImageList is what lets the ImageIndex values on its buttons resolve to
      // images.
      tbElement.ImageList = imgListMain;
      tbElementOpen.ImageIndex = ICON_OPEN;
      tbElementReport.ImageIndex = ICON_REPORT;
      tbElementExit.ImageIndex = ICON_EXIT;

      // mnuEdit

      mnuEditPreviewSlide.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      // The two preview entries use the slide and bitmap update images.
      mnuEditPreviewSlide.Image = imgListMain.Images[ICON_UPDATE_SLIDE];
      
      mnuEditPreviewBmp.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      mnuEditPreviewBmp.Image = imgListMain.Images[ICON_UPDATE_BMP];
      
      mnuEditFavCreate.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      // The favourites entries borrow folder images: rename folder for rename, delete folder for
      // delete and move folder for sort.
      mnuEditFavCreate.Image = imgListMain.Images[ICON_FAVORITES];
      
      mnuEditFavRename.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      mnuEditFavRename.Image = imgListMain.Images[ICON_RENAME_FOLDER];
      
      mnuEditFavDelete.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      mnuEditFavDelete.Image = imgListMain.Images[ICON_DELETE_FOLDER];
      
      mnuEditFavSort.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      mnuEditFavSort.Image = imgListMain.Images[ICON_MOVE_FOLDER];

      mnuEditSearch.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      mnuEditSearch.Image = imgListMain.Images[ICON_SEARCH];

      mnuEditDelete.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      mnuEditDelete.Image = imgListMain.Images[ICON_DELETE_DETAIL];

      mnuEditZoom.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      mnuEditZoom.Image = imgListMain.Images[ICON_ZOOM];

      // Same ImageIndex pattern as the element toolbar. tbEditX1 to tbEditX4 get no index.
      tbEdit.ImageList = imgListMain;
      tbEditPreviewSlide.ImageIndex = ICON_UPDATE_SLIDE;
      tbEditPreviewBmp.ImageIndex = ICON_UPDATE_BMP;
      tbEditFavCreate.ImageIndex = ICON_FAVORITES;
      tbEditFavRename.ImageIndex = ICON_RENAME_FOLDER;
      tbEditFavSort.ImageIndex = ICON_MOVE_FOLDER;
      tbEditFavDelete.ImageIndex = ICON_DELETE_FOLDER;
      tbEditSearch.ImageIndex = ICON_SEARCH;
      tbEditDelete.ImageIndex = ICON_DELETE_DETAIL;
      tbEditZoom.ImageIndex = ICON_ZOOM;
      
      // mnuShow

      mnuShowMenu.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      // The show menu items use the menu, toolbar, components, view mode, thumbnail size,
      // background, refresh and windows images.
      mnuShowMenu.Image = imgListMain.Images[ICON_MENU];

      mnuShowToolbar.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      mnuShowToolbar.Image = imgListMain.Images[ICON_TOOLBAR];
     
      this.mnuShowComponents.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      this.mnuShowComponents.Image = imgListMain.Images[ICON_COMPONENTS];

      mnuShowMode.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      mnuShowMode.Image = imgListMain.Images[ICON_VIEWMODE];

      mnuShowThumbSize.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      mnuShowThumbSize.Image = imgListMain.Images[ICON_THUMBSIZE];
    
      mnuShowBgColor.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      mnuShowBgColor.Image = imgListMain.Images[ICON_BGCOLOR];

      mnuShowRefresh.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      mnuShowRefresh.Image = imgListMain.Images[ICON_REFRESH];

      mnuShowReset.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      mnuShowReset.Image = imgListMain.Images[ICON_WINDOWS];

      // Only three buttons live on the show toolbar: menu toggle, background colour and refresh.
      tbShow.ImageList = imgListMain;
      tbShowMenu.ImageIndex = ICON_MENU;
      tbShowBgColor.ImageIndex = ICON_BGCOLOR;
      tbShowRefresh.ImageIndex = ICON_REFRESH;

      // mnuHelp

      mnuHelpContent.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      // btnHelp later takes this image through UpdateButtons.
      mnuHelpContent.Image = imgListMain.Images[ICON_HELP];

      tbHelp.ImageList = imgListMain;
      // The help toolbar has a single button.
      tbHelpContent.ImageIndex = ICON_HELP;
    }
    #endregion
	
    /// <summary>
    /// The command panel buttons mirror the text and image of menu items, so this must run after
    /// UpdateComponentText and InitMenu. btnMisc mirrors mnuElementX1, and btnClose mirrors
    /// mnuElementExit.
    /// </summary>
    protected virtual void UpdateButtons() 
    {
      this.btnUse.ImageAlign = ContentAlignment.TopLeft;
      this.btnUse.TextAlign = ContentAlignment.MiddleCenter;
      this.btnUse.Text = mnuElementUse.Text;
      // btnUse takes the caption and image of mnuElementUse, so it changes with the menu item
      // after each UpdateMsgText.
      this.btnUse.Image = mnuElementUse.Image;

      this.btnMisc.ImageAlign = ContentAlignment.TopLeft;
      this.btnMisc.TextAlign = ContentAlignment.MiddleCenter;
      this.btnMisc.Text = mnuElementX1.Text;
      // Shows whatever caption msg gives mnuElementX1 and whatever image an override assigns to
      // it.
      this.btnMisc.Image = mnuElementX1.Image;

      this.btnClose.ImageAlign = ContentAlignment.TopLeft;
      this.btnClose.TextAlign = ContentAlignment.MiddleCenter;
      this.btnClose.Text = mnuElementExit.Text;
      // Exit is taken off the element toolbar in InitMenu, but btnClose still mirrors the menu
      // entry.
      this.btnClose.Image = mnuElementExit.Image;

      this.btnHelp.ImageAlign = ContentAlignment.TopLeft;
      this.btnHelp.TextAlign = ContentAlignment.MiddleCenter;
      this.btnHelp.Text = mnuHelpContent.Text;
      this.btnHelp.Image = mnuHelpContent.Image;
    }

    #endregion
		
    #region Private Methods

    #region UI-Update

    /// <summary>
    /// The Darwen, ExpList and converter fields are static. Their texts therefore apply to every
    /// instance in the process, and the last instance to update wins.
    /// </summary>
    private void UpdateComponentText() // private
    {
      // Content für Dock-Tab
      Darwen.Windows.Forms.Controls.TabbedDocuments.TabbedDocumentControl.sClose = msg.dockTabClose;
      Darwen.Windows.Forms.Controls.TabbedDocuments.TabbedDocumentControl.sActiveFiles = msg.dockTabActiveFiles;
      Darwen.Windows.Forms.Controls.TabbedDocuments.TabbedDocumentControl.sNextWindow = msg.dockTabNextWindow;
      Darwen.Windows.Forms.Controls.TabbedDocuments.TabbedDocumentControl.sPreviousWindow = msg.dockTabPreviousWindow;
      this.ctrlDockingManager.tabbedDocumentControl.SetText();

      // Content für ListViewHeader
      ExplorerControls.ExpList.sName = msg.expListName;
      ExplorerControls.ExpList.sPath = msg.expListPath;
      ExplorerControls.ExpList.sType = msg.expListType;
      ExplorerControls.ExpList.sSize = msg.expListSize;
      ExplorerControls.ExpList.sModified = msg.expListModified;
      ExplorerControls.ExpList.sCreated = msg.expListCreated;

      // Bool-Booleans
      SYBETO.UI.Manager.CustomBooleanConverter.trueVal = msg.trueVal;
      // Each converter pair gets the two captions for its true and false states, taken from the
      // current language file.
      SYBETO.UI.Manager.CustomBooleanConverter.falseVal = msg.falseVal;
      
      // Insert-Booleans
      SYBETO.UI.Manager.InsertAsBooleanConverter.trueVal = msg.optDetailInsertAsBlock;
      SYBETO.UI.Manager.InsertAsBooleanConverter.falseVal = msg.optDetailInsertAsXRef;
      SYBETO.UI.Manager.ImageFrameOffBooleanConverter.trueVal = msg.optImageFrameOff;
      SYBETO.UI.Manager.ImageFrameOffBooleanConverter.falseVal = msg.optImageFrameOn;
      SYBETO.UI.Manager.AcisBooleanConverter.trueVal = msg.optHouseAcisAcis;
      SYBETO.UI.Manager.AcisBooleanConverter.falseVal = msg.optHouseAcisAreas;

      // Zuweisung des MenuText
      this.mnuMain.Text = this.msg.mnuMain;
      
      // The top-level captions are reused further down for the toolbar toggles in the show menu.
      this.mnuElement.Text = this.msg.mnuElement;
      this.mnuElementUse.Text = this.msg.mnuElementUse;
      this.mnuElementX1.Text = this.msg.mnuElementX1;
      this.mnuElementX2.Text = this.msg.mnuElementX2;
      this.mnuElementNew.Text = this.msg.mnuElementNew;
      this.mnuElementOpen.Text = this.msg.mnuElementOpen;
      this.mnuElementReport.Text = this.msg.mnuElementReport;
      this.mnuElementExit.Text = this.msg.mnuElementExit;
      
      this.mnuEdit.Text = this.msg.mnuEdit;
      this.mnuEditX1.Text = this.msg.mnuEditX1;
      this.mnuEditX2.Text = this.msg.mnuEditX2;
      this.mnuEditX3.Text = this.msg.mnuEditX3;
      this.mnuEditX4.Text = this.msg.mnuEditX4;
      this.mnuEditPreviewSlide.Text = this.msg.mnuEditPreviewSlide;
      this.mnuEditPreviewBmp.Text = this.msg.mnuEditPreviewBmp;
      this.mnuEditFavCreate.Text = this.msg.mnuEditFavCreate;
      this.mnuEditFavRename.Text = this.msg.mnuEditFavRename;
      this.mnuEditFavSort.Text = this.msg.mnuEditFavSort;
      this.mnuEditFavDelete.Text = this.msg.mnuEditFavDelete;
      this.mnuEditSearch.Text = this.msg.mnuEditSearch;
      this.mnuEditDelete.Text = this.msg.mnuEditDelete;
      this.mnuEditZoom.Text = this.msg.mnuEditZoom;
     
      this.mnuShow.Text = this.msg.mnuShow;
      this.mnuShowMenu.Text = this.msg.mnuShowMenu;
      this.mnuShowToolbar.Text = this.msg.mnuShowToolbar;
      // The toolbar toggles reuse the captions of the top-level menus.
      this.mnuShowToolbarElement.Text = this.msg.mnuElement;
      this.mnuShowToolbarEdit.Text = this.msg.mnuEdit;
      this.mnuShowToolbarShow.Text = this.msg.mnuShow;
      this.mnuShowToolbarHelp.Text = this.msg.mnuHelp;
      this.mnuShowComponents.Text = this.msg.mnuShowComponents;
      this.mnuShowMode.Text = this.msg.mnuShowMode;
      this.mnuShowDetails.Text = this.msg.mnuShowDetails;
      this.mnuShowList.Text = this.msg.mnuShowList;
      this.mnuShowSymbols.Text = this.msg.mnuShowSymbols;
      this.mnuShowTiles.Text = this.msg.mnuShowTiles;
      this.mnuShowThumbnails.Text = this.msg.mnuShowThumbnails;
      this.mnuShowThumbSize.Text = this.msg.mnuShowThumbSize;
      // The thirteen size captions come one by one from msg, matching sizes 1 to 13.
      this.mnuShowThumbSize_1.Text = this.msg.mnuShowThumbSize_1;
      this.mnuShowThumbSize_2.Text = this.msg.mnuShowThumbSize_2;
      this.mnuShowThumbSize_3.Text = this.msg.mnuShowThumbSize_3;
      this.mnuShowThumbSize_4.Text = this.msg.mnuShowThumbSize_4;
      this.mnuShowThumbSize_5.Text = this.msg.mnuShowThumbSize_5;
      this.mnuShowThumbSize_6.Text = this.msg.mnuShowThumbSize_6;
      this.mnuShowThumbSize_7.Text = this.msg.mnuShowThumbSize_7;
      this.mnuShowThumbSize_8.Text = this.msg.mnuShowThumbSize_8;
      this.mnuShowThumbSize_9.Text = this.msg.mnuShowThumbSize_9;
      this.mnuShowThumbSize_10.Text = this.msg.mnuShowThumbSize_10;
      this.mnuShowThumbSize_11.Text = this.msg.mnuShowThumbSize_11;
      this.mnuShowThumbSize_12.Text = this.msg.mnuShowThumbSize_12;
      this.mnuShowThumbSize_13.Text = this.msg.mnuShowThumbSize_13;
      this.mnuShowBgColor.Text = this.msg.mnuShowBgColor;
      this.mnuShowRefresh.Text = this.msg.mnuShowRefresh;
      this.mnuShowReset.Text = this.msg.mnuShowReset;
    
      this.mnuHelp.Text = this.msg.mnuHelp;
      this.mnuHelpContent.Text = this.msg.mnuHelpContent;
 
      // alle anderen Tooltips und Button-Texts

      tbElementUse.Text = this.msg.mnuElementUse;
      // The buttons show only an image, so their Text serves as the tooltip.
      tbElementX1.Text = this.msg.mnuElementX1;
      tbElementX2.Text = this.msg.mnuElementX2;
      tbElementNew.Text = this.msg.mnuElementNew;
      tbElementOpen.Text = this.msg.mnuElementOpen;
      tbElementReport.Text = this.msg.mnuElementReport;
      tbElementExit.Text = this.msg.mnuElementExit;

      tbEditX1.Text = this.msg.mnuEditX1;
      tbEditX2.Text = this.msg.mnuEditX2;
      tbEditX3.Text = this.msg.mnuEditX3;
      tbEditX4.Text = this.msg.mnuEditX4;
      tbEditPreviewSlide.Text = this.msg.mnuEditPreviewSlide;
      tbEditPreviewBmp.Text = this.msg.mnuEditPreviewBmp;
      tbEditFavCreate.Text = this.msg.mnuEditFavCreate;
      tbEditFavRename.Text = this.msg.mnuEditFavRename;
      tbEditFavSort.Text = this.msg.mnuEditFavSort;
      tbEditFavDelete.Text = this.msg.mnuEditFavDelete;
      tbEditSearch.Text = this.msg.mnuEditSearch;
      tbEditDelete.Text = this.msg.mnuEditDelete;
      tbEditZoom.Text = this.msg.mnuEditZoom;

      tbShowMenu.Text = this.msg.mnuShowMenu;
      tbShowBgColor.Text = this.msg.mnuShowBgColor;
      // Same source as the menu entry, like every other button tooltip set here.
      tbShowRefresh.Text = msg.mnuShowRefresh;

      tbHelpContent.Text = this.msg.mnuHelpContent;
    }

    /// <summary>
    /// Most items are clones of main menu entries and take new captions through UpdateText. The
    /// DockingWindowListMenuItem copy is built and initialised by hand instead.
    /// </summary>
    private void CreateContextMenus() // private
    {
      // Create ContextMenus Items
      this.ctxMnuMain_FavCreate = this.mnuEditFavCreate.Clone();
      // Clone copies the main menu item, so the context menu shows the same entries without new
      // handlers being written here.
      this.ctxMnuMain_FavRename = this.mnuEditFavRename.Clone();
      this.ctxMnuMain_FavSort = this.mnuEditFavSort.Clone();
      this.ctxMnuMain_FavDelete = this.mnuEditFavDelete.Clone();
      // Separators are new objects, because an item can belong to only one strip.
      this.ctxMnuMain_Separator1 = new System.Windows.Forms.ToolStripSeparator();
      this.ctxMnuMain_ShowMenu = this.mnuShowMenu.Clone();
      this.ctxMnuMain_ShowToolbar = this.mnuShowToolbar.Clone();
      this.ctxMnuMain_ShowComponents = new DockingWindowListMenuItem();
      this.ctxMnuMain_ShowComponents.Name = "ctxMnuMain_showComponents";
      this.ctxMnuMain_ShowComponents.Size = this.mnuShowComponents.Size;
      // Initialise links the item to ctrlDockingManager, which InitializeComponent has already
      // created.
      this.ctxMnuMain_ShowComponents.Initialise(this.ctrlDockingManager);
      this.ctxMnuMain_ShowComponents.Image = imgListMain.Images[ICON_COMPONENTS];
      this.ctxMnuMain_Separator2 = new System.Windows.Forms.ToolStripSeparator();
      this.ctxMnuMain_HelpContent = this.mnuHelpContent.Clone();
            
      // Deaktiviertes ContextMenu für alle Menu-Objekte
      this.ctxMnuMain.SuspendLayout();
      // The order of these items is what the user sees. LoadToolbar and RemoveToolbar index into
      // ctxMnuMain_ShowToolbar's own drop-down, not into this list.
      this.ctxMnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                     this.ctxMnuMain_FavCreate,
                                     this.ctxMnuMain_FavRename,
                                     this.ctxMnuMain_FavSort,
                                     this.ctxMnuMain_FavDelete,
                                     this.ctxMnuMain_Separator1,
                                     this.ctxMnuMain_ShowMenu,
                                     this.ctxMnuMain_ShowToolbar,
                                     this.ctxMnuMain_ShowComponents,
                                     this.ctxMnuMain_Separator2,
                                     this.ctxMnuMain_HelpContent});
      // Needs the items created above; UpdateMsgText calls it again after a language change.
      UpdateContextMenuText();
      // From here on the strip opens on a right-click on this control.
      this.ContextMenuStrip = this.ctxMnuMain;
      this.ctxMnuMain.ResumeLayout(false);

      // The false argument is passed the same way in UpdateMsgText's UpdateContextMenuText call
      // for the elements panel.
      this.ctrlDockingManager.ctrlElementsPanel.CreateContextMenus(false);
      // The graphics panel shares the elements panel's list view menu. It needs
      // CreateContextMenus(false) to have run first.
      this.ctrlDockingManager.ctrlGraphicsPanel.ContextMenuStrip = this.ctrlDockingManager.ctrlElementsPanel.ctxMnuListView;
      this.ResumeLayout(false);

      this.PerformLayout();
    }

    private void UpdateContextMenuText() // private
    {
      this.ctxMnuMain_FavCreate.UpdateText(this.mnuEditFavCreate);
      this.ctxMnuMain_FavRename.UpdateText(this.mnuEditFavRename);
      this.ctxMnuMain_FavDelete.UpdateText(this.mnuEditFavDelete);
      this.ctxMnuMain_ShowMenu.UpdateText(this.mnuShowMenu);
      this.ctxMnuMain_ShowToolbar.UpdateText(this.mnuShowToolbar);
      // This item is not a clone, so it takes its caption straight from msg.
      this.ctxMnuMain_ShowComponents.Text = msg.mnuShowComponents;
      this.ctxMnuMain_HelpContent.UpdateText(this.mnuHelpContent);
    }

    #endregion
		
    #region UI-Update After Language Change

    /// <summary>
    /// Order matters here. UpdateComponentText sets the menu texts that UpdateContextMenuText and
    /// UpdateButtons copy. The property bags are rebuilt last, so their captions use the current
    /// msg.
    /// </summary>
    protected virtual void UpdateMsgText()
    {
      this.UpdateComponentText();
      this.UpdateContextMenuText();
      
      // Panel captions come before the command panel and elements panel texts.
      this.ctrlDockingManager.UpdatePanelText();
      this.ctrlDockingManager.ctrlCommandPanel.UpdateComponentText();
      this.ctrlDockingManager.ctrlElementsPanel.UpdateContextMenuText(false);

      // favoritesCollection must exist here; InitConfig with a non-empty ini name creates it.
      this.favoritesCollection.UpdateFavoritesText();

      // Runs again after each language change, after the panel texts above have been updated.
      this.mnuShowComponents.Initialise(this.ctrlDockingManager);

      this.UpdateButtons();

      // The bags are rebuilt so their captions use the current msg. RefreshOptions and
      // RefreshProperties put the new bags into the grids.
      this.optionsMain.CreatePropertyBag();
      this.propertiesMain.CreatePropertyBag();
    }

    #endregion

    #region LoadLayout-Implementation

    /// <summary>
    /// LoadLayout calls this once configMain is current. It reads only the four toolbar arrays and
    /// the tbHide flags.
    /// </summary>
    public void LoadToolbars()
    {
      // Clearing takes all four strips out first. Hidden strips are then simply not joined again.
      this.tbPanelTop.Controls.Clear();
      // Array positions are the slot numbers: 0 Element, 1 Edit, 2 Show, 3 Help.
      ToolStrip[] toolStripPanes = new ToolStrip[4] {this.tbElement, this.tbEdit, this.tbShow, this.tbHelp};
      // Slots 0..3 are Element, Edit, Show and Help. These are the same slot numbers used by
      // tbRow, tbPosX, tbPosY, tbHide and SaveToolbar. The loops below sort the slots by ascending
      // row, and within one row by descending X. Example: rows {0,0,1,0} and X {0,120,0,300} give
      // the order 3,1,0,2. That is Help, Edit and Element on row 0 from right to left, then Show
      // on row 1.
      int[] toolStripOrder = new int[4]{3,2,1,0};
      // Sortieren die Index-Order nach dem ermittelten Row-Value aus Userconfig.ini
      for (int i = 0; i < 3; i++) {
        // i runs from 0 to 2 and j from i+1 to 3, so every pair of positions is compared once.
        for(int j = i + 1; j < 4; j++) {
					// Exchange sort over the four entries. When two slots share both row and X,
					// they keep whatever order the earlier swaps left.
					if (this.configMain.tbRow[toolStripOrder[j]] < this.configMain.tbRow[toolStripOrder[i]]) {
					  int ilTemp = toolStripOrder[j];
					  toolStripOrder[j] = toolStripOrder[i];
						toolStripOrder[i]  = ilTemp;   
				  }
				  else if (this.configMain.tbRow[toolStripOrder[j]] == this.configMain.tbRow[toolStripOrder[i]]
				      && this.configMain.tbPosX[toolStripOrder[j]] > this.configMain.tbPosX[toolStripOrder[i]]) {
				    int ilTemp = toolStripOrder[j];
        	  toolStripOrder[j] = toolStripOrder[i];
						toolStripOrder[i]  = ilTemp;
				  }
				}
      }
      // Strips are joined in the sorted order. LoadToolbar skips the join for a hidden strip but
      // still sets its menu checks.
      for (int i = 0; i < 4; i++) {
        // The strip and its slot number come from the same sorted entry, so LoadToolbar reads the
        // matching configMain values.
        LoadToolbar(toolStripPanes[toolStripOrder[i]], toolStripOrder[i], false);   
      }
      for (int i = 0; i < 4; i++) {
        // If a joined strip reaches past the control's right edge, the width grows to that edge
        // plus ICON_COPY (20). The saved X is then applied to Left once more.
        if (Width < toolStripPanes[toolStripOrder[i]].Right) Width = toolStripPanes[toolStripOrder[i]].Right + ICON_COPY;
        toolStripPanes[toolStripOrder[i]].Left = this.configMain.tbPosX[toolStripOrder[i]];
      }
    }

    /// <summary>
    /// With alwaysVisible set, tbHide is ignored; the menu toggles use this when showing a strip.
    /// tbNr also indexes the drop-down of ctxMnuMain_ShowToolbar, a clone of mnuShowToolbar. That
    /// clone must therefore keep the Element, Edit, Show, Help order. It must also exist before
    /// this runs, which the constructor ensures by calling CreateContextMenus before InitConfig.
    /// </summary>
    protected void LoadToolbar(ToolStrip tbObject, int tbNr, bool alwaysVisible)
    {
      // All three values come from slot tbNr.
      int tbX    = this.configMain.tbPosX[tbNr];
      int tbY    = this.configMain.tbPosY[tbNr];
      // Example: tbHide[2] true with alwaysVisible false gives tbVis false. tbShow then stays out
      // of the panel, and its check marks are cleared.
      bool tbVis = (alwaysVisible == true)?true:!this.configMain.tbHide[tbNr];
      if (tbVis) {
        // Join places the strip at the saved point. Left and Top are then set again to the same
        // values.
        this.tbPanelTop.Join(tbObject, tbX, tbY);
        tbObject.Left = tbX;
        tbObject.Top  = tbY;
      }
      // The check marks are set whether or not the strip was joined, so the menus always show the
      // state just applied.
      switch (tbNr) {
        case 0: mnuShowToolbarElement.Checked = tbVis; break;
        case 1: mnuShowToolbarEdit.Checked = tbVis; break;
        case 2: mnuShowToolbarShow.Checked = tbVis; break;
        case 3: mnuShowToolbarHelp.Checked = tbVis; break;
      }
      // The cast gives null when the item at tbNr is not a menu item, and then only the main menu
      // check changes.
      ToolStripMenuItem tbCxtMnu = this.ctxMnuMain_ShowToolbar.DropDownItems[tbNr] as ToolStripMenuItem;
      // Keeps the context menu copy in step with the main menu entry set above.
      if (tbCxtMnu != null) tbCxtMnu.Checked = tbVis;
    }

    /// <summary>
    /// Unchecks the matching entries in both menus. A strip that is none of the four leaves index
    /// at -1, and no menu entry changes.
    /// </summary>
    protected void RemoveToolbar(ToolStrip tbObject)
    {
      if (this.tbPanelTop.Contains(tbObject)) {
        // Removing the strip from the panel's controls takes it off its row. The strip itself
        // stays alive for a later LoadToolbar.
        this.tbPanelTop.Controls.Remove(tbObject);
      }
      int index = -1;
      // The checks are independent ifs. A strip matches at most one field, so index ends as its
      // slot or -1.
      if (tbObject == this.tbElement) { index = 0; mnuShowToolbarElement.Checked = false; }
      if (tbObject == this.tbEdit) { index = 1; mnuShowToolbarEdit.Checked = false; }
      if (tbObject == this.tbShow) { index = 2; mnuShowToolbarShow.Checked = false; }
      if (tbObject == this.tbHelp) { index = 3; mnuShowToolbarHelp.Checked = false; }
      if (index > -1) {
        // Same indexing into the context menu copy as in LoadToolbar.
        ToolStripMenuItem tbCxtMnu = this.ctxMnuMain_ShowToolbar.DropDownItems[index] as ToolStripMenuItem;
        if (tbCxtMnu != null) tbCxtMnu.Checked = false;
      }
    }

    /// <summary>
    /// Stores Left, Top and the panel row index of the strip in slot tbNr, even for a strip that is
    /// not in the panel; such a strip keeps row 0. Returns true only when bRemove is set and the
    /// strip was found in a row and removed.
    /// </summary>
    protected bool SaveToolbar(ToolStrip tbObject, int tbNr, bool bRemove)
    {
      this.configMain.tbPosX[tbNr] = tbObject.Left;
      this.configMain.tbPosY[tbNr] = tbObject.Top;
      // The row is reset first, so only a strip found in a row below gets a non-zero row.
      this.configMain.tbRow[tbNr] = 0;
      if (this.tbPanelTop.Contains(tbObject)) {
        // j counts the panel rows from the first row on. LoadToolbars sorts the slots by this
        // value in ascending order.
        for (int j = 0; j < this.tbPanelTop.Rows.Length; j++) {
          ToolStripPanelRow row = this.tbPanelTop.Rows[j];
          for (int k = 0; k < row.Controls.Length; k++) {
		        if (row.Controls[k] == tbObject) {
		          this.configMain.tbRow[tbNr] = j;
		          if (bRemove) this.tbPanelTop.Controls.Remove(tbObject);
		          // With bRemove false the method returns false here too, after storing the row.
		          return bRemove;
        	  }
          }
        }
      }
      return false;
    }

    #endregion

    #endregion

    #region Event Handler

    /// <summary>
    /// Every disposal writes favourites, config, toolbars and docking layout back to the file set
    /// named by iniFileName.
    /// </summary>
    private void DlgMain_Disposed(object sender, EventArgs e) 
    {
      // iniFileName is the current name, so SaveLayout writes to the same file set and keeps
      // configMain.
      this.SaveLayout(iniFileName);
    }

    /// <summary>
    /// Refresh repaints synchronously on every size change.
    /// </summary>
    protected virtual void OnSizeChanged(object sender, EventArgs e) 
    {
      // Refresh repaints synchronously on each size change, not just invalidates.
      this.Refresh();
    }

    private void btnClose_Click(object sender, EventArgs e) // private not virtual
    {
    }

    #region mnuElement-Implementation

    protected virtual void mnuElementUse_Click(object sender, EventArgs e)
    {
      // Forwarding rule: a click from any other sender is passed to the menu item only while the
      // main explorer list is the active list. PerformClick raises this same handler with the menu
      // item as sender, so the test fails and there is no loop. The action itself belongs to
      // overrides or other Click subscribers. isExecutingCommand is set only after PerformClick
      // has returned.
      if (sender != this.mnuElementUse && this.fileExplorer.lvFiles == this.fileExplorer.GetActiveElementsListView()) {
        // PerformClick runs every Click subscriber of the menu item, including this handler, which
        // then ends at the sender test.
        this.mnuElementUse.PerformClick();
        this.isExecutingCommand = true;
      }
    }

    protected virtual void mnuElementX1_Click(object sender, EventArgs e)
    {
      // Same forwarding rule as mnuElementUse_Click.
      if (sender != this.mnuElementX1 && this.fileExplorer.lvFiles == this.fileExplorer.GetActiveElementsListView()) {
        this.mnuElementX1.PerformClick();
        this.isExecutingCommand = true;
      }
    }

    protected virtual void mnuElementX2_Click(object sender, EventArgs e)
    {
      // From the menu item's own designer-wired Click the sender is the item itself, so the branch
      // runs only when this handler is called with another sender.
      if (sender != this.mnuElementX2 && this.fileExplorer.lvFiles == this.fileExplorer.GetActiveElementsListView()) {
        this.mnuElementX2.PerformClick();
        this.isExecutingCommand = true;
      }
    }

    protected virtual void mnuElementNew_Click(object sender, EventArgs e)
    {
      // Same forwarding rule as mnuElementUse_Click, for the New entry.
      if (sender != this.mnuElementNew && this.fileExplorer.lvFiles == this.fileExplorer.GetActiveElementsListView()) {
        this.mnuElementNew.PerformClick();
        this.isExecutingCommand = true;
      }
    }

    protected virtual void mnuElementOpen_Click(object sender, EventArgs e)
    {
      // Same forwarding rule as mnuElementUse_Click, for the Open entry.
      if (sender != this.mnuElementOpen && this.fileExplorer.lvFiles == this.fileExplorer.GetActiveElementsListView()) {
        this.mnuElementOpen.PerformClick();
        this.isExecutingCommand = true;
      }
    }

    /// <summary>
    /// The background colour is captured before the report dialog opens. If the dialog changed it,
    /// the captured colour is put back on both the thumbnails and the graphics view.
    /// </summary>
    protected virtual void mnuElementReport_Click(object sender, EventArgs e)
    {
      Color color = this.ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView.bgColor; 
      // The report dialog gets this DlgMain and can therefore change the graphics view's colour.
      FrmReport dlg = new FrmReport(this);
      // ShowDialog with this as owner blocks until the report dialog closes. Only then is the
      // colour compared.
      dlg.ShowDialog(this);
      if (color != this.ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView.bgColor) {
        this.fileExplorer.ShowListView_ThumbnailBgColor(color);
        this.ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView.bgColor = color;
        // Refresh repaints the graphics view at once with the restored colour.
        this.ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView.Refresh();
      }
    }

    protected virtual void mnuElementExit_Click(object sender, EventArgs e)
    {
      // Same forwarding rule as mnuElementUse_Click. btnClose has its own handler and does not
      // call this one.
      if (sender != this.mnuElementExit && this.fileExplorer.lvFiles == this.fileExplorer.GetActiveElementsListView()) {
        this.mnuElementExit.PerformClick();
        this.isExecutingCommand = true;
      }
    }

    #endregion

    #region mnuEdit-Implementation

    protected virtual void mnuEditPreviewSlide_Click(object sender, EventArgs e)
    {
      // Same forwarding rule as mnuElementUse_Click.
      if (sender != this.mnuEditPreviewSlide && this.fileExplorer.lvFiles == fileExplorer.GetActiveElementsListView()) {
        this.mnuEditPreviewSlide.PerformClick();
        this.isExecutingCommand = true;
      }
    }

    protected virtual void mnuEditPreviewBmp_Click(object sender, EventArgs e)
    {
      if (sender != this.mnuEditPreviewBmp && this.fileExplorer.lvFiles == fileExplorer.GetActiveElementsListView()) {
        // Same forwarding rule as mnuElementUse_Click, for the bitmap preview entry.
        this.mnuEditPreviewBmp.PerformClick();
        this.isExecutingCommand = true;
      }
    }

    protected virtual void mnuEditX1_Click(object sender, EventArgs e)
    {
      // The X entries of the edit menu follow the same forwarding rule as mnuElementUse_Click.
      if (sender != this.mnuEditX1 && this.fileExplorer.lvFiles == this.fileExplorer.GetActiveElementsListView()) {
        this.mnuEditX1.PerformClick();
        this.isExecutingCommand = true;
      }
    }

    protected virtual void mnuEditX2_Click(object sender, EventArgs e)
    {
      if (sender != this.mnuEditX2 && this.fileExplorer.lvFiles == this.fileExplorer.GetActiveElementsListView()) {
        this.mnuEditX2.PerformClick();
        this.isExecutingCommand = true;
      }
    }

    protected virtual void mnuEditX3_Click(object sender, EventArgs e)
    {
      if (sender != this.mnuEditX3 && this.fileExplorer.lvFiles == this.fileExplorer.GetActiveElementsListView()) {
        this.mnuEditX3.PerformClick();
        this.isExecutingCommand = true;
      }
    }

    protected virtual void mnuEditX4_Click(object sender, EventArgs e)
    {
      if (sender != this.mnuEditX4 && this.fileExplorer.lvFiles == this.fileExplorer.GetActiveElementsListView()) {
        this.mnuEditX4.PerformClick();
        this.isExecutingCommand = true;
      }
    }

    /// <summary>
    /// The existing titles are offered in the combo box. An empty entry adds nothing; otherwise the
    /// new tab is activated by its title.
    /// </summary>
    protected virtual void mnuEditFavCreate_Click(object sender, EventArgs e)
    {
      // The dialog gets this DlgMain, and the existing titles are filled into its combo box before
      // it is shown.
      FrmFavoritesAdd dlg = new FrmFavoritesAdd(this);
      
      foreach (Favorites fav in favoritesCollection) {
        dlg.cbFavorites.Items.Add(fav.strTitle);
      }

      // cbFavorites.Text is the typed or chosen title. Picking an existing title still calls
      // AddFavoritesTab with it.
      if (dlg.ShowDialog() == DialogResult.OK) {
        string strFavorites = dlg.cbFavorites.Text;
        if (strFavorites != "") {
          // The second argument is true, as in RemoveFavorites(name, true) below.
          this.favoritesCollection.AddFavoritesTab(strFavorites, true);
          this.fileExplorer.SetActiveElementsPanel(strFavorites);
        }
      }
    }

    protected virtual void mnuEditFavRename_Click(object sender, EventArgs e)
    {
      // The active panel's name is used both to refuse the explorer and search panels and as the
      // tab to rename.
      string name = this.fileExplorer.GetActiveElementsPanelName();
      
      // The explorer and search panels are recognised by their localized captions. A favourites
      // tab titled the same as either caption is refused as well.
      if (name == msg.ctrlElementsPanel || name == msg.ctrlSearchResults) { // test for Explorer or SearchResult
        MessageBox.Show(msg.msgNoRenameFavorites, msg.msgRenameFavorites, MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      
      FrmFavoritesRename dlg = new FrmFavoritesRename(this);
      if (dlg.ShowDialog() == DialogResult.OK) {
        // The old name is the one read before the dialog opened, and the new one is the dialog's
        // text as entered.
        this.favoritesCollection.RenameFavorites(name, dlg.txtFavorites.Text);
        // The explorer's active panel name follows the new title, so later rename or delete calls
        // find the tab.
        this.fileExplorer.activeElementsPanel = dlg.txtFavorites.Text;
      }
    }
    
    protected virtual void mnuEditFavDelete_Click(object sender, EventArgs e)
    {
      // Same caption test as in mnuEditFavRename_Click.
      string name = this.fileExplorer.GetActiveElementsPanelName();
      if (name == msg.ctrlElementsPanel || name == msg.ctrlSearchResults) { // test for Explorer or SearchResult
        MessageBox.Show(msg.msgNoDeleteFavorites, msg.msgDeleteFavorites, MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      // Only a Yes answer removes the tab. No leaves everything unchanged.
      if (MessageBox.Show(msg.msgDeleteFavoritesFolder, msg.msgDeleteFavorites, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
        this.favoritesCollection.RemoveFavorites(name, true);
      }
    }

    protected virtual void mnuEditFavSort_Click(object sender, EventArgs e)
    {
      // Sorting acts on the collection directly, with no dialog and no check of the active panel.
      this.favoritesCollection.SortFavorites();
    }

    protected virtual void mnuEditSearch_Click(object sender, EventArgs e)
    {
      // An enabled search panel is switched off first, so the enable call below always starts from
      // a disabled panel.
      if (this.ctrlDockingManager.IsDockingControlEnabled(msg.ctrlSearchPanel)) {
        // Example: with the search panel open, it is disabled and then enabled again in this
        // handler.
        this.ctrlDockingManager.EnableDockingControl(msg.ctrlSearchPanel, false);
      }
      this.ctrlDockingManager.EnableDockingControl(msg.ctrlSearchPanel, true);
    }

    /// <summary>
    /// An empty name means nothing is selected, and nothing happens. Otherwise every file in the
    /// selected file's folder is deleted whose name without extension matches, ignoring case under
    /// the current culture. Selecting "Door.dwg" therefore also removes "door.bmp" and "DOOR.sld".
    /// </summary>
    internal virtual void mnuEditDelete_Click(object sender, EventArgs e)
    {
      string fileName = this.fileExplorer.GetSelectedFileName();
      // An empty string here means no file is selected, as GetSelectedFileName reports it.
      if (fileName != "") {
        if (MessageBox.Show(msg.msgDeleteElement1 + fileName + msg.msgDeleteElement2, msg.msgProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
          string name = Path.GetFileNameWithoutExtension(fileName);
          string dir = Path.GetDirectoryName(fileName);
          // GetFiles without arguments lists only the top level of the folder, so files of the
          // same name in subfolders are kept.
          DirectoryInfo fileNames	= new DirectoryInfo(dir);
          foreach (FileInfo file in fileNames.GetFiles()) {
            // The comparison uses names without extension, so "Door.dwg" matches "door.bmp".
            if (name.Equals(Path.GetFileNameWithoutExtension(file.FullName), StringComparison.CurrentCultureIgnoreCase) == true) {
              try {
                File.Delete(file.FullName);
              } catch {
                // A failed delete shows one message per file, and the loop continues with the next
                // file.
                MessageBox.Show(msg.msgErrorDeleteFile, msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
              }
            }
          }
          // These run whatever the outcome of the individual deletes.
          this.propertiesMain.RemoveItemDescComplete();
          // The name is removed from every list view, not just the active one.
          this.fileExplorer.RemoveFileFromAllListViews(fileName);
        }
      }
    }

    protected virtual void mnuEditZoom_Click(object sender, EventArgs e)
    {
      // Same forwarding rule as mnuElementUse_Click.
      if (sender != this.mnuEditZoom && this.fileExplorer.lvFiles == this.fileExplorer.GetActiveElementsListView()) {
        this.mnuEditZoom.PerformClick();
        this.isExecutingCommand = true;
      }
    }

    #endregion

    #region mnuShow-Implementation

    protected virtual void mnuShowMenuMain_Click(object sender, EventArgs e)
    {
      // Toggles the current state, so repeated clicks alternate between shown and hidden.
      mnuMain.Visible = !mnuMain.Visible;
      // The stored flag is the inverse of visibility, matching the mnuHide read in LoadLayout.
      this.configMain.mnuHide = !mnuMain.Visible;
    }

    protected virtual void mnuShowToolbarElement_Click(object sender, EventArgs e) 
    {
      // The new state is the opposite of the current check mark. LoadToolbar is forced visible so
      // the still-set tbHide flag is ignored, and tbHide is updated afterwards.
      bool tbVis = !this.mnuShowToolbarElement.Checked;
      // Example: with the entry checked, tbVis is false, the strip is removed and tbHide[0]
      // becomes true.
      if (tbVis == true) {
        this.LoadToolbar(tbElement, 0, true);
      } else {
        this.RemoveToolbar(tbElement);
      }
      // tbHide stores the inverse of visibility, as LoadToolbar reads it.
      this.configMain.tbHide[0] = !tbVis;
      return;
    }

    protected virtual void mnuShowToolbarEdit_Click(object sender, EventArgs e) 
    {
      // Same toggle pattern as mnuShowToolbarElement_Click, for slot 1.
      bool tbVis = !this.mnuShowToolbarEdit.Checked;
      if (tbVis == true) {
        this.LoadToolbar(tbEdit, 1, true);
      } else {
        this.RemoveToolbar(tbEdit);
      }
      this.configMain.tbHide[1] = !tbVis;
    }

    protected virtual void mnuShowToolbarShow_Click(object sender, EventArgs e) 
    {
      // Same toggle pattern, for slot 2.
      bool tbVis = !this.mnuShowToolbarShow.Checked;
      if (tbVis == true) {
        this.LoadToolbar(tbShow, 2, true);
      } else {
        this.RemoveToolbar(tbShow);
      }
      this.configMain.tbHide[2] = !tbVis;
    }

    protected virtual void mnuShowToolbarHelp_Click(object sender, EventArgs e) 
    {
      // Same toggle pattern, for slot 3.
      bool tbVis = !this.mnuShowToolbarHelp.Checked;
      if (tbVis == true) {
        this.LoadToolbar(tbHelp, 3, true);
      } else {
        this.RemoveToolbar(tbHelp);
      }
      this.configMain.tbHide[3] = !tbVis;
    }

    private void mnuShowDetails_Click(object sender, EventArgs e)
    {
      // The list modes go straight to the explorer. SaveLayout reads the mode back with
      // GetListView_Mode.
      this.fileExplorer.ShowListView_Details();
    }

    private void mnuShowList_Click(object sender, EventArgs e)
    {
      this.fileExplorer.ShowListView_List();
    }

    private void mnuShowSymbols_Click(object sender, EventArgs e)
    {
      this.fileExplorer.ShowListView_Symbols();
    }

    private void mnuShowTiles_Click(object sender, EventArgs e)
    {
      this.fileExplorer.ShowListView_Tile();
    }

    private void mnuShowThumbnails_Click(object sender, EventArgs e)
    {
      this.fileExplorer.ShowListView_Thumbnail();
    }

    /// <summary>
    /// Sizes 1..13 map one to one onto the thirteen menu entries, and configMain.thumbSize stores
    /// the same number.
    /// </summary>
    private void mnuShowThumbSize_1_Click(object sender, EventArgs e)
    {
      // configMain is not written here. SaveLayout picks up the size through
      // GetListView_ThumbnailSize.
      this.fileExplorer.ShowListView_ThumbnailSize(1);
    }

    private void mnuShowThumbSize_2_Click(object sender, EventArgs e)
    {
      this.fileExplorer.ShowListView_ThumbnailSize(2);
    }

    private void mnuShowThumbSize_3_Click(object sender, EventArgs e)
    {
      this.fileExplorer.ShowListView_ThumbnailSize(3);
    }

    private void mnuShowThumbSize_4_Click(object sender, EventArgs e)
    {
      this.fileExplorer.ShowListView_ThumbnailSize(4);
    }

    private void mnuShowThumbSize_5_Click(object sender, EventArgs e)
    {
      this.fileExplorer.ShowListView_ThumbnailSize(5);
    }

    private void mnuShowThumbSize_6_Click(object sender, EventArgs e)
    {
      this.fileExplorer.ShowListView_ThumbnailSize(6);
    }

    private void mnuShowThumbSize_7_Click(object sender, EventArgs e)
    {
      this.fileExplorer.ShowListView_ThumbnailSize(7);
    }

    private void mnuShowThumbSize_8_Click(object sender, EventArgs e)
    {
      this.fileExplorer.ShowListView_ThumbnailSize(8);
    }

    private void mnuShowThumbSize_9_Click(object sender, EventArgs e)
    {
      this.fileExplorer.ShowListView_ThumbnailSize(9);
    }

    private void mnuShowThumbSize_10_Click(object sender, EventArgs e)
    {
      this.fileExplorer.ShowListView_ThumbnailSize(10);
    }

    private void mnuShowThumbSize_11_Click(object sender, EventArgs e)
    {
      this.fileExplorer.ShowListView_ThumbnailSize(11);
    }

    private void mnuShowThumbSize_12_Click(object sender, EventArgs e)
    {
      this.fileExplorer.ShowListView_ThumbnailSize(12);
    }

    private void mnuShowThumbSize_13_Click(object sender, EventArgs e)
    {
      this.fileExplorer.ShowListView_ThumbnailSize(13);
    }

    internal void mnuShowBgColor_Click(object sender, EventArgs e) {
      // The graphics view's colour is taken as the current colour for both views.
      Color color = this.ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView.bgColor; 
      ColorDialog cl = new ColorDialog();
      cl.AllowFullOpen = true;
      cl.FullOpen = true;
      // CustomColors takes OLE colour values, hence ToOle. The current colour is offered as the
      // only custom colour and is also preselected.
      cl.CustomColors = new int[] {ColorTranslator.ToOle(color)};
      cl.Color = color;
      // Cancel leaves both colours unchanged.
      if (cl.ShowDialog() == DialogResult.OK) {
        this.fileExplorer.ShowListView_ThumbnailBgColor(cl.Color);
        this.ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView.bgColor = cl.Color;
        // configMain.bgColor is not updated here. SaveLayout reads the colour back from the
        // graphics view.
        this.ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView.Refresh();
      }
    }

    /// <summary>
    /// Only the active list view is reloaded.
    /// </summary>
    internal void mnuShowRefresh_Click(object sender, System.EventArgs e) {
      // Other list views keep their contents until they are refreshed themselves.
      this.fileExplorer.GetActiveElementsListView().RefreshList();
    }

    private void mnuShowReset_Click(object sender, System.EventArgs e) {
      // Shows every panel, the menu and the four toolbars again.
      foreach (IDockingControl control in this.ctrlDockingManager.DockingControls) control.Cancelled = false;
      mnuMain.Visible = true;
      // mnuHide is written at once, as in mnuShowMenuMain_Click.
      this.configMain.mnuHide = false;
      ToolStrip[] toolStrips = new ToolStrip[4] {this.tbElement, this.tbEdit, this.tbShow, this.tbHelp};
      for (int i = 0; i < 4; i++) {
        // A strip already in the panel keeps its place. A missing one is joined at its saved
        // position, ignoring tbHide.
        if (!this.tbPanelTop.Contains(toolStrips[i])) this.LoadToolbar(toolStrips[i], i, true);
        // Cleared for all four slots, so the next LoadLayout after a save shows every toolbar.
        this.configMain.tbHide[i] = false;
      }
    }

    #endregion

    #region mnuHelp-Implementation

    /// <summary>
    /// The base body is empty. An override here handles the help menu entry, the help toolbar
    /// button and btnHelp together, since all three use this handler.
    /// </summary>
    protected virtual void mnuHelpContent_Click(object sender, EventArgs e)
    {
    }

    #endregion

    #endregion	
	
  }
}
