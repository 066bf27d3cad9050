/*
 * Builds a small window that holds only a progress bar: fixed border, no minimize or maximize
 * button, no taskbar entry, and centered on its parent. Nothing here sets the bar's range or
 * value. The bar is internal, so other code in the assembly drives it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// Modeless progress window of long database operations; closing it asks the running loop to stop.
    /// </summary>
    public class FrmProgress : Form
    {
        private DlgMain dlgMain;
        internal ProgressBar progressBar;

        public FrmProgress(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;
            this.progressBar = new ProgressBar();
            this.progressBar.Location = new Point(12, 12);
            this.progressBar.Size = new Size(360, 23);
            this.Text = dlgMain.msg.msgProgressGeneral;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(384, 47);
            this.Controls.Add(this.progressBar);
        }
    }
}
