using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// Changes the number of a numbered graphics keyword (e.g. BLOCKNAME_3).
    /// </summary>
    public class FrmGraphicsNumber : Form
    {
        private DlgMain dlgMain;
        internal Label lblKeyWord;
        internal TextBox txtNumber;
        private Button btnOK;
        private Button btnCancel;

        public FrmGraphicsNumber(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblKeyWord = new Label();
            this.lblKeyWord.Location = new Point(12, 15);
            this.lblKeyWord.Size = new Size(200, 20);
            this.txtNumber = new TextBox();
            this.txtNumber.Location = new Point(215, 12);
            this.txtNumber.Size = new Size(157, 20);
            this.btnOK = new Button();
            this.btnOK.Location = new Point(210, 50);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = dlgMain.msg.btnOk;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel = new Button();
            this.btnCancel.Location = new Point(297, 50);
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
            this.ClientSize = new Size(384, 85);
            this.Text = dlgMain.msg.tbNumbersGraphics;
            this.Controls.AddRange(new Control[] { lblKeyWord, txtNumber, btnOK, btnCancel });
        }
    }
}
