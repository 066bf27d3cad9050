/*
 * Dialog for a paragraph's number and name. An OK close is refused while the name is blank after
 * trimming, but an empty number is accepted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// Number and name of a new paragraph (also used to edit the selected one).
    /// </summary>
    public class FrmParagraphNew : FrmDialogBase
    {
        private Label lblNumber;
        private Label lblName;
        internal TextBox txtNumber;
        internal TextBox txtName;

        public FrmParagraphNew(DlgMain dlgMain)
            : base(dlgMain)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblNumber = new Label();
            this.lblNumber.Location = new Point(12, 15);
            this.lblNumber.Size = new Size(90, 20);
            this.lblNumber.Text = dlgMain.msg.lblParaNumber;
            this.txtNumber = new TextBox();
            this.txtNumber.Location = new Point(105, 12);
            this.txtNumber.Size = new Size(267, 20);
            this.lblName = new Label();
            this.lblName.Location = new Point(12, 45);
            this.lblName.Size = new Size(90, 20);
            this.lblName.Text = dlgMain.msg.lblParaName;
            this.txtName = new TextBox();
            this.txtName.Location = new Point(105, 42);
            this.txtName.Size = new Size(267, 20);
            this.Controls.AddRange(new Control[] { lblNumber, txtNumber, lblName, txtName });
            AddOkCancel(new Size(384, 115), dlgMain.msg.msgNewPara);
            this.FormClosing += new FormClosingEventHandler(FrmParagraphNew_FormClosing);
        }

        /// <summary>
        /// Cancelling the close keeps the dialog open, with the typed text still there after the
        /// warning. Any result other than OK skips the check, so Cancel with an empty name closes
        /// normally.
        /// </summary>
        private void FrmParagraphNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A paragraph needs a name; the number may stay empty
            if (DialogResult == DialogResult.OK && txtName.Text.Trim() == "")
            {
                MessageBox.Show(dlgMain.msg.msgNewParaOK, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
            }
        }
    }
}
