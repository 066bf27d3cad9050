namespace SYBETO.UI.Manager
{
  /// <summary>
  /// Summary description for OptionsPLLeg.
  /// </summary>
  public class OptionsPLLeg : OptionsMain
  {
    /// <summary>
    /// No page-specific options are shown here; only the base class entries appear in the grid.
    /// </summary>
    public OptionsPLLeg(DlgMain dlgMain)
    {
      // copy dlgMain
      this.dlgMain = dlgMain;

      // init attributes
      InitAttributes();

      // create property bag
      CreatePropertyBag();
    }

    protected override void InitAttributes()
    {
      // set default values:
      base.InitAttributes();
    }

    internal override void CreatePropertyBag()
    {
      // create property bag
      base.CreatePropertyBag();

      this.dlgMain.ctrlDockingManager.ctrlOptionsPanel.ctrlPropertyGrid.SelectedObject = propBag;
    }
  }
}
