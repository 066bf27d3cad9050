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
		private Label lblText;
		private Button btnOk;
		private Button btnCancel;

		public FrmFavoritesRename(DlgMain dlgMain)
		{
			this.lblText = new Label();
			this.txtFavorites = new TextBox();
			this.btnOk = new Button();
			this.btnCancel = new Button();

			this.lblText.Location = new Point(12, 12);
			this.lblText.Size = new Size(360, 44);
			this.lblText.Text = dlgMain.msg.msgRenameFavoritesFolder;
			this.txtFavorites.Location = new Point(12, 60);
			this.txtFavorites.Size = new Size(360, 21);
#if SYBETO_UI_PZV
			this.txtFavorites.Text = dlgMain.dataExplorer.GetActiveElementsPanelName();
#else
			this.txtFavorites.Text = dlgMain.fileExplorer.GetActiveElementsPanelName();
#endif
			this.btnOk.Location = new Point(216, 96);
			this.btnOk.Text = dlgMain.msg.btnOk;
			this.btnOk.DialogResult = DialogResult.OK;
			this.btnCancel.Location = new Point(297, 96);
			this.btnCancel.Text = dlgMain.msg.btnCancel;
			this.btnCancel.DialogResult = DialogResult.Cancel;

			this.Text = dlgMain.msg.msgRenameFavorites;
			this.ClientSize = new Size(384, 131);
			this.Controls.AddRange(new Control[] { lblText, txtFavorites, btnOk, btnCancel });
			this.AcceptButton = btnOk;
			this.CancelButton = btnCancel;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
		}
	}
}
