/*
 * Base form for small modal input dialogs. The constructor keeps the main dialog, whose msg
 * supplies the button captions. A subclass adds its own controls, then calls AddOkCancel with the
 * final client size and title. AddOkCancel places OK and Cancel at the lower right and applies
 * fixed-dialog settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// The common part of the small input dialogs: OK and Cancel in the lower right corner and the
    /// fixed-dialog settings. The subclasses add their own controls first, then call AddOkCancel.
    /// </summary>
    public class FrmDialogBase : Form
    {
        private protected DlgMain dlgMain;
        private protected Button btnOK;
        private protected Button btnCancel;

        private protected FrmDialogBase(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;
        }

        private protected void AddOkCancel(Size clientSize, string text)
        {
            this.btnOK = new Button();
            // With width 75, Cancel at Width-87 ends 12 px from the right edge, and OK at
            // Width-174 ends 12 px before Cancel. Height-35 leaves 12 px below the 23-px buttons.
            this.btnOK.Location = new Point(clientSize.Width - 174, clientSize.Height - 35);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = dlgMain.msg.btnOk;
            // In a modal dialog, clicking a button with a DialogResult closes the form with that
            // result.
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel = new Button();
            this.btnCancel.Location = new Point(clientSize.Width - 87, clientSize.Height - 35);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = dlgMain.msg.btnCancel;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = clientSize;
            this.Text = text;
            this.Controls.AddRange(new Control[] { btnOK, btnCancel });
        }
    }
}
