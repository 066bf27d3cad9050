using System;
using System.Drawing;
using System.Windows.Forms;

#if SYBETO_UI_PZV
namespace SYBETO.UI.Pzv // the same dialog, built once more for the plan-symbol manager's own DlgMain
#else
namespace SYBETO.UI.Manager
#endif
{
	/// <summary>
	/// Asks for the new title of the active favourites folder; it starts with the current title.
	/// </summary>
	public class FrmFavoritesRename : Form
	{
		internal TextBox txtFavorites;

		public FrmFavoritesRename(DlgMain dlgMain)
		{
			this.txtFavorites = new TextBox();
#if SYBETO_UI_PZV
			this.txtFavorites.Text = dlgMain.dataExplorer.GetActiveElementsPanelName();
#else
			this.txtFavorites.Text = dlgMain.fileExplorer.GetActiveElementsPanelName();
#endif
			FrmFavoritesAdd.LayOut(this, dlgMain, dlgMain.msg.msgRenameFavorites, dlgMain.msg.msgRenameFavoritesFolder, txtFavorites, 21, 96);
		}
	}
}
