/*
 * Hatch wizard dialog. It fixes eight pages in the order start, folder, name, layer, hatch
 * selection, test, preview and finish, and sets its message and ini file names and the ".pat"
 * extension. Layer lookup and help are passed to the hatch library. Its getters and setters read
 * and write the controls of the hatch selection page directly.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using SMS.Windows.Forms;
using SYBETO.UI.Manager.Wizards;

namespace SYBETO.UI.Manager.Wizards
{
  public class DlgWizHatch : DlgWiz
  {
    internal int LUnits;
    internal int AUnits;
	  /// <summary>
	  /// This body runs after the base constructor and indexes wizPages directly, so the pages must
	  /// exist by then; the cached buttons point at controls on the layer, hatch selection, test
	  /// and preview pages.
	  /// </summary>
	  public DlgWizHatch() : base()
    {
      LUnits = -1;
      AUnits = -1;
      btnSelectLayer = ((LayerPage)wizPages[LAYER]).btnSelectLayer;
      btnSelectElements = ((SelectHatchPage)wizPages[SELECTHATCH]).btnSelectElements;
      btnResetElements = ((SelectHatchPage)wizPages[SELECTHATCH]).btnResetElements;
      btnTestElements = ((TestPage)wizPages[TEST]).btnTestElements;
      btnPreview = ((PreviewPage)wizPages[PREVIEW]).btnPreview;
    }

    public override void SetWizardName()
    {
      wizardName = "HatchWiz";
    }

    protected override void InitFileNames()
    {
      msgFileName = "DlgWizHatch_de.msg";
      iniFileName = "Hatch.ini";
      wizardExt = ".pat";
    }

    protected override void SetWizardPageNumbers()
    {
      // These indexes must be set before CreateWizardPages runs, since it sizes the array as
      // FINISH + 1, here 8.
      START = 0;
      FOLDER = 1;
      NAME = 2;
      LAYER = 3;
      SELECTHATCH = 4;
      TEST = 5;
      PREVIEW = 6;
      FINISH = 7;
    }

    protected override void CreateWizardPages()
    {
      nrOfPages = FINISH + 1;
      wizPages = new WizardPage[nrOfPages];
      wizPages[START] = new StartPage(this);
      wizPages[FOLDER] = new FolderPage(this);
      wizPages[NAME] = new NamePage(this);
      wizPages[LAYER] = new LayerPage(this);
      wizPages[SELECTHATCH] = new SelectHatchPage(this);
      wizPages[TEST] = new TestPage(this);
      wizPages[PREVIEW] = new PreviewPage(this);
      wizPages[FINISH] = new FinishPage(this);

      // The pages are added to the dialog's controls in index order.
      this.Controls.AddRange(wizPages);

      hasStartPage = true;
      hasFinishPage = true;
    }

    public override void SaveDescription()
    {
      // Without an ini file nothing is saved. Otherwise the file is re-read, the folder
      // description is written under "Path" and "Text", and the file is flushed.
      if (iniFile != null)
      {
        string folder = GetFolderDescription();
        string name = GetElementName();
        string layer = GetElementLayer();
        iniFile.Refresh();
        iniFile.SetValue("Path", "Text", folder);
        iniFile.Flush();
      }
    }

    public void SetLUnits(int LUnits)
    { this.LUnits = LUnits; }

    public void SetAUnits(int AUnits)
    { this.AUnits = AUnits; }

    public int GetLUnits()
    { return LUnits; }

    public int GetAUnits()
    { return AUnits; }

    public void SetSegmAngle(string angle)
    {
      ((SelectHatchPage)wizPages[SELECTHATCH]).txtSegmAngle.Text = angle;
    }

    public string GetSegmAngle()
    {
      // Falls back to an empty string if the page lookup or the cast throws.
      try
      {
        string angle = ((SelectHatchPage)wizPages[SELECTHATCH]).txtSegmAngle.Text;
        return angle;
      }
      catch (Exception)
      { }
      return "";
    }

    public void SetSegmDist(string distance)
    {
      ((SelectHatchPage)wizPages[SELECTHATCH]).txtSegmDist.Text = distance;
    }

    public string GetSegmDist()
    {
      try
      {
        string distance = ((SelectHatchPage)wizPages[SELECTHATCH]).txtSegmDist.Text;
        return distance;
      }
      catch (Exception)
      { }
      return "";
    }

    public override void SetSelectedElementsCount(int elementsCount)
    {
      ((SelectHatchPage)wizPages[SELECTHATCH]).lblSelectedCount.Text = (elementsCount).ToString();
    }

    public override int GetSelectedElementsCount()
    {
      // The count is parsed back from the label text; text that is not an integer gives 0.
      try
      {
        int selElementsCount = Convert.ToInt32(((SelectHatchPage)wizPages[SELECTHATCH]).lblSelectedCount.Text);
        return selElementsCount;
      }
      catch (Exception)
      { }
      return 0;
    }

    internal override bool GetLayerName(string blockPath, StringBuilder sb, int sCount)
    {
      try
      {
        // Asks the hatch library for the layer of the block at blockPath, written into sb up to
        // sCount characters; any exception gives false.
        return ARXCallHatch.Manager_CB_GetLayerName(blockPath, sb, sCount);
      }
      catch (Exception)
      {}
      return false;
    }

    internal override void SetDefaultLayer()
    {
      string pLayerName = ReadDefaultLayer();
      SetElementLayer(pLayerName);
    }

    protected override void OnClickFinish(object sender, EventArgs e)
    {
    }

    internal override void btnHelp_Click(object sender, EventArgs e)
    {
      // A failing help call shows a warning instead of letting the exception escape.
      try
      { ARXCallHatch.Manager_CB_GetHelp("wizard"); }
      catch (Exception)
      { MessageBox.Show("HelpKey [HatchMan] - 'wizard' not found.", msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
    }
  }
}
