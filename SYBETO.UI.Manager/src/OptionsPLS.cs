namespace SYBETO.UI.Manager
{
  /// <summary>
  /// Summary description for OptionsPLS.
  /// </summary>
  public class OptionsPLS : OptionsMain
  {
    /// <summary>
    /// This page has no properties of its own, so the grid shows only the base bag's entries.
    /// </summary>
    public OptionsPLS(DlgMain dlgMain)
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
