namespace SYBETO.UI.Manager
{
  /// <summary>
  /// Summary description for OptionsPZVLeg.
  /// </summary>
  public class OptionsPZVLeg : OptionsMain
  {
    /// <summary>
    /// This page adds no properties of its own; the grid shows only what the base bag holds.
    /// </summary>
    public OptionsPZVLeg(DlgMain dlgMain)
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
