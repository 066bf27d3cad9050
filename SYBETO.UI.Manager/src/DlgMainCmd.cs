/*
 * Adapts the shared DlgMain manager window to "cmd" files. The constructor installs the
 * Cmd-specific options and properties objects and records an assembly path. The overrides then
 * supply the manager name, the settings file names, the accepted file type and a reduced menu and
 * toolbar set. Drop-target checks and help requests go through ARXCallCmd callbacks rather than
 * through the base class.
 */
namespace SYBETO.UI.Manager
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;
  using ExplorerControls;

  public class DlgMainCmd : DlgMain
  {
    /// <summary>Required designer variable.</summary>
    private System.ComponentModel.Container components = null;

    /// <summary>Clean up any resources being used.</summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code
    /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #endregion

    /// <summary>
    /// The base constructor runs first, and only then are optionsMain and propertiesMain set to the
    /// Cmd types, which the two getters below rely on when they cast.
    /// </summary>
    public DlgMainCmd() : base()
    {
      this.optionsMain = new OptionsCmd(this);
      this.propertiesMain = new PropertiesCmd(this);

      // Root-Path ermitteln
      System.Reflection.Assembly _ass = System.Reflection.Assembly.GetCallingAssembly();
      // GetCallingAssembly returns the assembly of the method that invoked this constructor; if it
      // is null, arxPath keeps whatever value it already had.
      if (_ass != null)
      {
        this.arxPath = _ass.Location;
      }
    }

    public override void SetManagerName()
    {
      this.managerName = "CmdMan";
    }

    /// <summary>
    /// The direct cast throws InvalidCastException if optionsMain ever holds something other than
    /// an OptionsCmd.
    /// </summary>
    public OptionsCmd getOptionsCmd()
    {
      return (OptionsCmd)this.optionsMain;
    }

    public PropertiesCmd getPropertiesCmd()
    {
      return (PropertiesCmd)this.propertiesMain;
    }

    /// <summary>
    /// Returns true only when a non-zero document handle from the callback equals the window under
    /// the cursor; a zero handle or any exception from either call yields false.
    /// </summary>
    internal override bool CheckDropTargetDocWnd()
    {
      try
      {
        IntPtr hWndFromPoint = ARXCall.GetWindowUnderCursor();
        IntPtr hWndDocWnd = ARXCallCmd.Manager_CB_GetDocHWnd();

        if (hWndDocWnd != IntPtr.Zero)
        {
          if (hWndFromPoint == hWndDocWnd)
          {
            return true;
          }
        }
      }
      catch
      {
      }
      return false;
    }

    protected override void InitFileNames()
    {
      // These names differ from the other DlgMain subclasses (for example DlgMainPZVLeg.ini), so
      // each manager keeps its own settings, favourites and message files.
      this.iniFileName = "DlgMainCmd.ini";
      this.xmlFileName = "DlgMainCmd.xml";
      this.favFileName = "DlgMainCmd.fav";
      this.msgFileName = "DlgMainCmd_de.msg";
    }

    protected override void InitFileTypes()
    {
      this.fileTypes = new String[] {"cmd"};
    }

    protected override void InitMenu()
    {
      // The base builds the full menu and toolbar first; this override only removes entries and
      // assigns images, so it must run after the base call.
      base.InitMenu();

      // Edit Menu
      this.mnuEdit.DropDownItems.Remove(this.mnuElementSeparator1);

      // Element Menu
      this.mnuElement.DropDownItems.Remove(this.mnuElementX2);
      this.mnuElement.DropDownItems.Remove(this.mnuElementOpen);

      // Edit Menu
      this.mnuEdit.DropDownItems.Remove(this.mnuEditX1);
      this.mnuEdit.DropDownItems.Remove(this.mnuEditX2);
      this.mnuEdit.DropDownItems.Remove(this.mnuEditSeparator1);
      this.mnuEdit.DropDownItems.Remove(this.mnuEditX3);
      this.mnuEdit.DropDownItems.Remove(this.mnuEditX4);
      this.mnuEdit.DropDownItems.Remove(this.mnuEditSeparator2);

      // Element ToolBar
      this.tbElement.Items.Remove(this.tbElementSeparator1);
      this.tbElement.Items.Remove(this.tbElementX2);
      this.tbElement.Items.Remove(this.tbElementOpen);

      // Edit ToolBar
      this.tbEdit.Items.Remove(this.tbEditX1);
      this.tbEdit.Items.Remove(this.tbEditX2);
      this.tbEdit.Items.Remove(this.tbEditSeparator1);
      this.tbEdit.Items.Remove(this.tbEditX3);
      this.tbEdit.Items.Remove(this.tbEditX4);
      this.tbEdit.Items.Remove(this.tbEditSeparator2);

      // All four toolbars are joined into row 0 of the top panel.
      this.tbPanelTop.Join(this.tbHelp, 0);
      this.tbPanelTop.Join(this.tbShow, 0);
      this.tbPanelTop.Join(this.tbEdit, 0);
      this.tbPanelTop.Join(this.tbElement, 0);

      // Element Menu
      this.mnuElementUse.ImageTransparentColor = System.Drawing.Color.FromArgb(192, 192, 192);
      // Menu icons come from imgListMain at indices 0, 2 and 3, with light grey (192,192,192)
      // drawn as transparent.
      this.mnuElementUse.Image = imgListMain.Images[0];

      this.mnuElementX1.ImageTransparentColor = System.Drawing.Color.FromArgb(192, 192, 192);
      this.mnuElementX1.Image = imgListMain.Images[2];

      this.mnuElementNew.ImageTransparentColor = System.Drawing.Color.FromArgb(192, 192, 192);
      this.mnuElementNew.Image = imgListMain.Images[3];

      // Element ToolBar
      this.tbElementUse.ImageIndex  = 0;
      // The toolbar buttons use the same index numbers as the menu images above.
      this.tbElementX1.ImageIndex   = 2;
      this.tbElementNew.ImageIndex  = 3;
    }

    protected override void mnuHelpContent_Click(object sender, System.EventArgs e)
    {
      try
      {
        // Any exception from the help callback is caught and reported as a missing key, for
        // example "HelpKey [CmdMan] - 'abc' not found."
        ARXCallCmd.Manager_CB_GetHelp(this.helpKey);
      }
      catch
      {
        string errmsg = "HelpKey [" + this.managerName + "] - '" + this.helpKey + "' not found.";
        MessageBox.Show(errmsg, this.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }
  }
}
