/*
 * Options page with no settings of its own: it builds the base property bag and shows it in the
 * options panel's property grid.
 */
using SMS.Windows.Forms;

namespace SYBETO.UI.Manager
{
  public class OptionsCmd : OptionsMain
  {
    public OptionsCmd(DlgMain dlgMain)
    {
      this.dlgMain = dlgMain;
      InitAttributes();

      CreatePropertyBag();
    }


    protected override void InitAttributes()
    {
      base.InitAttributes();
    }

    internal override void CreatePropertyBag()
    {
      base.CreatePropertyBag();

      dlgMain.ctrlDockingManager.ctrlOptionsPanel.ctrlPropertyGrid.SelectedObject = propBag;
    }
  }
}
