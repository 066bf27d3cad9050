/*
 * Dialog with a keyword label and a number box. This class never sets the label's text, and the
 * typed number is not checked when the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// Changes the number of a numbered graphics keyword (e.g. BLOCKNAME_3).
    /// </summary>
    public class FrmGraphicsNumber : FrmDialogBase
    {
        internal Label lblKeyWord;
        internal TextBox txtNumber;

        public FrmGraphicsNumber(DlgMain dlgMain)
            : base(dlgMain)
        {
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
            this.Controls.AddRange(new Control[] { lblKeyWord, txtNumber });
            AddOkCancel(new Size(384, 85), dlgMain.msg.tbNumbersGraphics);
        }
    }
}
