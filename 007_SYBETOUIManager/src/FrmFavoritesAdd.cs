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
	/// Asks for the title of a favourites folder; the caller fills cbFavorites with the existing
	/// titles and reads the chosen or typed text after OK.
	/// </summary>
	public class FrmFavoritesAdd : Form
	{
		internal ComboBox cbFavorites;
		private Label lblText;
		private Button btnOk;
		private Button btnCancel;

		public FrmFavoritesAdd(DlgMain dlgMain)
		{
			this.lblText = new Label();
			this.cbFavorites = new ComboBox();
			this.btnOk = new Button();
			this.btnCancel = new Button();

			this.lblText.Location = new Point(12, 12);
			this.lblText.Size = new Size(360, 44);
			this.lblText.Text = dlgMain.msg.msgNewFavoritesFolder;
			this.cbFavorites.Location = new Point(12, 60);
			this.cbFavorites.Size = new Size(360, 21);
			this.cbFavorites.Text = dlgMain.msg.msgNewFavorites;
			this.btnOk.Location = new Point(216, 96);
			this.btnOk.Text = dlgMain.msg.btnOk;
			this.btnOk.DialogResult = DialogResult.OK;
			this.btnCancel.Location = new Point(297, 96);
			this.btnCancel.Text = dlgMain.msg.btnCancel;
			this.btnCancel.DialogResult = DialogResult.Cancel;

			this.Text = dlgMain.msg.msgCreateFavorites;
			this.ClientSize = new Size(384, 131);
			this.Controls.AddRange(new Control[] { lblText, cbFavorites, btnOk, btnCancel });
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
