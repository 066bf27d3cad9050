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

		public FrmFavoritesAdd(DlgMain dlgMain)
		{
			this.cbFavorites = new ComboBox();
			this.cbFavorites.Text = dlgMain.msg.msgNewFavorites;
			LayOut(this, dlgMain, dlgMain.msg.msgCreateFavorites, dlgMain.msg.msgNewFavoritesFolder, cbFavorites, 21, 96);
		}

		/// <summary>
		/// The layout the favourites dialogs share: the prompt above the input, OK and Cancel at
		/// buttonTop below it, a fixed dialog centred over its owner.
		/// </summary>
		internal static void LayOut(Form form, DlgMain dlgMain, string title, string prompt, Control input, int inputHeight, int buttonTop)
		{
			Label lblText = new Label();
			Button btnOk = new Button();
			Button btnCancel = new Button();

			lblText.Location = new Point(12, 12);
			lblText.Size = new Size(360, 44);
			lblText.Text = prompt;
			input.Location = new Point(12, 60);
			input.Size = new Size(360, inputHeight);
			btnOk.Location = new Point(216, buttonTop);
			btnOk.Text = dlgMain.msg.btnOk;
			btnOk.DialogResult = DialogResult.OK;
			btnCancel.Location = new Point(297, buttonTop);
			btnCancel.Text = dlgMain.msg.btnCancel;
			btnCancel.DialogResult = DialogResult.Cancel;

			form.Text = title;
			form.ClientSize = new Size(384, buttonTop + 35);
			form.Controls.AddRange(new Control[] { lblText, input, btnOk, btnCancel });
			form.AcceptButton = btnOk;
			form.CancelButton = btnCancel;
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.MaximizeBox = false;
			form.MinimizeBox = false;
			form.ShowInTaskbar = false;
			form.StartPosition = FormStartPosition.CenterParent;
		}
	}
}
