using System;
using System.Text;

namespace SYBETO.UI.Manager
{
	/// <summary>
	/// Properties of detail drawings (.dwg). The descriptions sit in the folder's Block.ini under
	/// [Block], where the detail wizard writes them; the layer comes from the host.
	/// </summary>
	public class PropertiesDetail : PropertiesMain
	{
		public PropertiesDetail(DlgMain dlgMain)
		{
			this.dlgMain = dlgMain;
			InitAttributes();
			CreatePropertyBag();
		}
		internal override void InitAttributes()
		{
			base.InitAttributes();

			iniFileName = "Block.ini";
			sectionDescKey = "Block";
		}
		internal override void CreatePropertyBag()
		{
			base.CreatePropertyBag();
			dlgMain.ctrlDockingManager.ctrlPropertyPanel.ctrlPropertyGrid.SelectedObject = propBag;
		}
		internal override bool GetLayerName(string blockPath, StringBuilder sb, int sCount)
		{
			try
			{
				return ARXCallDetail.Manager_CB_GetLayerName(blockPath, sb, sCount);
			}
			catch
			{
			}
			return false;
		}
	}
}
