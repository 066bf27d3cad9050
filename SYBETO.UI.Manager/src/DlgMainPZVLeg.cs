/*
 * Adapts DlgMain to "pzl" element files whose settings are split across three property pages:
 * general, border and text. The constructor creates the pages and routes toolbar clicks to the
 * menu handlers. It also drops the Misc button and starts with saving disabled. SaveProperties
 * treats the three pages as one unit: if any page reports a change, all three are saved or all
 * three are reset, and saving is disabled again. The New and Open handlers create or copy a .pzl
 * file, write all three pages into it, then point the file explorer at the result.
 */
namespace SYBETO.UI.Manager
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;
  using ExplorerControls;

  public class DlgMainPZVLeg : DlgMain
  {
    /// <summary>Required designer variable.</summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// These are created in the constructor; the null checks in UpdateMsgText let that method run
    /// while they are still unset.
    /// </summary>
    public ProPZVLegGeneral proPZVLegGeneral = null;
    public ProPZVLegBorder  proPZVLegBorder = null;
    public ProPZVLegText    proPZVLegText = null;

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

    public DlgMainPZVLeg() : base()
    {
      this.optionsMain = new OptionsPZVLeg(this);
      this.propertiesMain = new PropertiesPZVLeg(this);

      this.proPZVLegGeneral = new ProPZVLegGeneral(this);
      this.proPZVLegBorder  = new ProPZVLegBorder(this);
      this.proPZVLegText    = new ProPZVLegText(this);

      // Toolbar clicks arrive with the toolbar button as sender, so the menu handlers below
      // forward them to the matching menu item.
      this.tbElementX1.Click += new EventHandler(this.mnuElementX1_Click);
      this.tbElementNew.Click += new EventHandler(this.mnuElementNew_Click);
      this.tbElementOpen.Click += new EventHandler(this.mnuElementOpen_Click);

      // Remove Btn_Misc
      this.ctrlDockingManager.ctrlCommandPanel.panelTableLayout.Controls.Remove(this.btnMisc);
      // With the button removed, column 1 is collapsed to zero width and the other three columns
      // get 33.3 each.
      this.ctrlDockingManager.ctrlCommandPanel.panelTableLayout.ColumnStyles[0].Width = 33.3f;
      this.ctrlDockingManager.ctrlCommandPanel.panelTableLayout.ColumnStyles[1].Width =  0.0f;
      this.ctrlDockingManager.ctrlCommandPanel.panelTableLayout.ColumnStyles[2].Width = 33.3f;
      this.ctrlDockingManager.ctrlCommandPanel.panelTableLayout.ColumnStyles[3].Width = 33.3f;

      // Save-Menu disablen
      this.EnableSaveMenu(false);

      // Root-Path ermitteln
      System.Reflection.Assembly _ass = System.Reflection.Assembly.GetCallingAssembly();
      // As in the other managers, arxPath is left untouched when no calling assembly is found.
      if (_ass != null)
      {
        this.arxPath = _ass.Location;
      }
    }

    public override void SetManagerName()
    {
      this.managerName = "PZVLegMan";
    }

    public OptionsPZVLeg getOptionsPZVLeg()
    {
      return (OptionsPZVLeg)this.optionsMain;
    }

    public PropertiesPZVLeg getPropertiesPZVLeg()
    {
      return (PropertiesPZVLeg)this.propertiesMain;
    }

    internal override bool CheckDropTargetDocWnd()
    {
      try
      {
        IntPtr hWndFromPoint = ARXCall.GetWindowUnderCursor();
        IntPtr hWndDocWnd = ARXCallPZVLeg.Manager_CB_GetDocHWnd();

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
      // These per-manager names keep this manager's settings separate from the files of the other
      // DlgMain subclasses.
      this.iniFileName = "DlgMainPZVLeg.ini";
	    this.xmlFileName = "DlgMainPZVLeg.xml";
      this.favFileName = "DlgMainPZVLeg.fav";
	    this.msgFileName = "DlgMainPZVLeg_de.msg";
    }

    protected override void InitFileTypes()
    {
      this.fileTypes = new String[] {"pzl"};
    }

    protected override void InitMenu()
    {
      // The base menu must be built first; unlike the Cmd manager, the Open element entry is kept
      // here and receives its own image below.
      base.InitMenu();

      // Element Menu
      this.mnuElement.DropDownItems.Remove(this.mnuElementX2);

      // Edit Menu
      this.mnuEdit.DropDownItems.Remove(this.mnuElementSeparator2);
      this.mnuEdit.DropDownItems.Remove(this.mnuEditSeparator1);
      this.mnuEdit.DropDownItems.Remove(this.mnuEditX1);
      this.mnuEdit.DropDownItems.Remove(this.mnuEditX2);
      this.mnuEdit.DropDownItems.Remove(this.mnuEditX3);
      this.mnuEdit.DropDownItems.Remove(this.mnuEditX4);
      this.mnuEdit.DropDownItems.Remove(this.mnuEditSeparator2);

      // Element ToolBar
      this.tbElement.Items.Remove(this.tbElementX2);

      // Edit ToolBar
      this.tbEdit.Items.Remove(this.tbElementSeparator2);
      this.tbEdit.Items.Remove(this.tbEditSeparator1);
      this.tbEdit.Items.Remove(this.tbEditX1);
      this.tbEdit.Items.Remove(this.tbEditX2);
      this.tbEdit.Items.Remove(this.tbEditX3);
      this.tbEdit.Items.Remove(this.tbEditX4);
      this.tbEdit.Items.Remove(this.tbEditSeparator2);

      this.tbPanelTop.Join(this.tbHelp, 0);
      this.tbPanelTop.Join(this.tbShow, 0);
      this.tbPanelTop.Join(this.tbEdit, 0);
      this.tbPanelTop.Join(this.tbElement, 0);
      
      // Element Menu
      this.mnuElementUse.ImageTransparentColor = System.Drawing.Color.FromArgb(192, 192, 192);
      this.mnuElementUse.Image = imgListMain.Images[0];

      this.mnuElementX1.ImageTransparentColor = System.Drawing.Color.FromArgb(192, 192, 192);
      this.mnuElementX1.Image = imgListMain.Images[26];

      this.mnuElementNew.ImageTransparentColor = System.Drawing.Color.FromArgb(192, 192, 192);
      this.mnuElementNew.Image = imgListMain.Images[3];

      this.mnuElementOpen.ImageTransparentColor = System.Drawing.Color.FromArgb(192, 192, 192);
      this.mnuElementOpen.Image = imgListMain.Images[52];

      // Element ToolBar
      this.tbElementUse.ImageIndex  = 0;
      this.tbElementX1.ImageIndex   = 26;
      this.tbElementNew.ImageIndex  = 3;
      this.tbElementOpen.ImageIndex = 52;
    }

    protected override void UpdateMsgText()
    {
      // After the base update, each page that already exists has its property bag rebuilt.
      base.UpdateMsgText ();

      if (this.proPZVLegGeneral != null)
      {
        this.proPZVLegGeneral.CreatePropertyBag();
      }

      if (this.proPZVLegBorder != null)
      {
        this.proPZVLegBorder.CreatePropertyBag();
      }

      if (this.proPZVLegText != null)
      {
        this.proPZVLegText.CreatePropertyBag();
      }
    }

    /// <summary>
    /// Save is switched in three places: the menu item, the toolbar button and, when an elements
    /// panel is active, that panel's context-menu entry.
    /// </summary>
    internal void EnableSaveMenu(bool bEnabled)
    {
      // Save-Menu
      this.mnuElementX1.Enabled = bEnabled;
      this.tbElementX1.Enabled  = bEnabled;

      CtrlElementsPanel ctrlElementsPanel = this.fileExplorer.GetActiveElementsPanel();

      if (ctrlElementsPanel != null)
      {
        ctrlElementsPanel.ctxMnuListView_ElementX1.Enabled = bEnabled;
      }
    }

    public void SaveProperties(bool askUser)
    {
      // Example: if only the border page changed, hasChanged is true and all three pages are saved
      // or reset together. If no page changed, nothing happens and the save controls keep their
      // state.
      bool hasChanged = this.proPZVLegGeneral.hasChanged ||
                        this.proPZVLegBorder.hasChanged  ||
                        this.proPZVLegText.hasChanged;

      if (hasChanged)
      {
        string question = this.msg.msgSaveChanges;

        // Without a prompt the pages are written immediately. With a prompt, Yes saves and No
        // calls ResetCShItem on each page. Either way, saving is disabled afterwards.
        if (!askUser)
        {
          this.proPZVLegGeneral.SaveItemDescription(false, true);
          this.proPZVLegBorder.SaveItemDescription(false, true);
          this.proPZVLegText.SaveItemDescription(false, true);
        }
        else
        {
          if (MessageBox.Show(question, this.msg.msgProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            this.proPZVLegGeneral.SaveItemDescription(false, true);
            this.proPZVLegBorder.SaveItemDescription(false, true);
            this.proPZVLegText.SaveItemDescription(false, true);
          }
          else
          {
            this.proPZVLegGeneral.ResetCShItem();
            this.proPZVLegBorder.ResetCShItem();
            this.proPZVLegText.ResetCShItem();
          }
        }
        this.EnableSaveMenu(false);
      }
    }

    protected override void mnuElementX1_Click(object sender, System.EventArgs e)
    {
      // A click from another source is replayed on the menu item, which re-enters this method with
      // the menu item as sender and reaches the else branch. isExecutingCommand is set only after
      // that replay returns.
      if (sender != this.mnuElementX1)
      {
        this.mnuElementX1.PerformClick();
        isExecutingCommand = true;
      }
      else
      {
        // Save PropertyBag to ItemDescription
        this.SaveProperties(false);
      }
    }

    protected override void mnuElementNew_Click(object sender, System.EventArgs e)
    {
      if (sender != this.mnuElementNew)
      {
        this.mnuElementNew.PerformClick();
        isExecutingCommand = true;
      }
      else
      {
        // Create new Element
        SaveFileDialog fdlg = new SaveFileDialog();
        fdlg.Filter = "*.pzl|*.pzl";
        fdlg.InitialDirectory = this.fileExplorer.GetCurrentFolder();

        // Cancelling or confirming with an empty name leaves everything unchanged.
        if (fdlg.ShowDialog() == DialogResult.OK && fdlg.FileName != "")
        {
          string filePath = fdlg.FileName;

          try
          {
            // Writing an empty string creates the file, or truncates it if it already exists. The
            // pages are then reset to defaults and each one writes its defaults into that file.
            System.IO.File.WriteAllText(filePath, "");

            if (System.IO.File.Exists(filePath))
            {
              // Reset to default attributes
              this.proPZVLegGeneral.InitAttributes();
              this.proPZVLegBorder.InitAttributes();
              this.proPZVLegText.InitAttributes();

              this.proPZVLegGeneral.SaveItemDescription(filePath, false, true);
              this.proPZVLegBorder.SaveItemDescription(filePath, false, true);
              this.proPZVLegText.SaveItemDescription(filePath, false, true);

              // Set Explorer-Tab = Element-Tab
              this.fileExplorer.SetActiveElementsPanel(this.msg.ctrlElementsPanel);

              // Refresh the Workdirectory (Current Folder)
              this.fileExplorer.SetCurrentFolder(System.IO.Path.GetDirectoryName(filePath));
              // The folder is refreshed before the file is selected, so the new file is already in
              // the listing. Any exception in this block is swallowed without a message.
              this.fileExplorer.RefreshCurrentFolder();

              // SetFile
              this.fileExplorer.SetSelectedFile(filePath);
            }
          }
          catch
          {
          }
        }
      }
    }

    /// <summary>
    /// This acts as "save as": the default target is the active element's path, and the element
    /// file is copied to the chosen name.
    /// </summary>
    protected override void mnuElementOpen_Click(object sender, System.EventArgs e)
    {
      if (sender != this.mnuElementOpen)
      {
        this.mnuElementOpen.PerformClick();
        isExecutingCommand = true;
      }
      else
      {
        // Open new PZV Element
        SaveFileDialog fdlg = new SaveFileDialog();
        fdlg.Filter = "*.pzl|*.pzl";

        CShItem cShItemActive = this.proPZVLegGeneral.GetCShItem();

        if (cShItemActive != null)
        {
          fdlg.InitialDirectory = System.IO.Path.GetDirectoryName(cShItemActive.Path);
          fdlg.FileName = cShItemActive.Path;
        }
        else
        {
          fdlg.InitialDirectory = this.fileExplorer.GetCurrentFolder();
        }

        if (fdlg.ShowDialog() == DialogResult.OK && fdlg.FileName != "")
        {
          string filePath = fdlg.FileName;

          // With no active element, the dialog is still shown but its result is ignored.
          if (cShItemActive == null)
          {
            return;
          }

          // Special-Care. No Side-Effects on the same already opened Element.
          if (filePath == cShItemActive.Path)
          {
            // Choosing the element's own path saves the pages in place and skips the copy. The
            // comparison is an exact string match, so the same path spelled in different case
            // falls through to File.Copy.
            this.proPZVLegGeneral.SaveItemDescription(false, true);
            this.proPZVLegBorder.SaveItemDescription(false, true);
            this.proPZVLegText.SaveItemDescription(false, true);
            return;
          }

          // An element with an empty path is not copied.
          if (cShItemActive.Path != "")
          {
            try
            {
              // File.Copy does not overwrite. If the target already exists it throws, and the
              // catch shows the error to the user.
              System.IO.File.Copy(cShItemActive.Path, filePath);

              // After the copy, the current page values are written into the new file, so edits go
              // to the copy while the source file keeps its on-disk contents.
              if (System.IO.File.Exists(filePath))
              {
                this.proPZVLegGeneral.SaveItemDescription(filePath, false, true);
                this.proPZVLegBorder.SaveItemDescription(filePath, false, true);
                this.proPZVLegText.SaveItemDescription(filePath, false, true);

                // Set Explorer-Tab = Element-Tab
                this.fileExplorer.SetActiveElementsPanel(this.msg.ctrlElementsPanel);

                // Refresh the Workdirectory (Current Folder)
                this.fileExplorer.SetCurrentFolder(System.IO.Path.GetDirectoryName(filePath));
                this.fileExplorer.RefreshCurrentFolder();

                // SetFile
                this.fileExplorer.SetSelectedFile(filePath);
              }
            }
            catch (Exception ex)
            {
              MessageBox.Show(ex.Message, this.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
          }
        }
      }
    }

    protected override void mnuHelpContent_Click(object sender, System.EventArgs e)
    {
      try
      {
        // As in the Cmd manager, any exception from the help callback is reported as a missing
        // help key, here tagged with PZVLegMan.
        ARXCallPZVLeg.Manager_CB_GetHelp(this.helpKey);
      }
      catch
      {
        string errmsg = "HelpKey [" + this.managerName + "] - '" + this.helpKey + "' not found.";
        MessageBox.Show(errmsg, this.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }
  }
}
