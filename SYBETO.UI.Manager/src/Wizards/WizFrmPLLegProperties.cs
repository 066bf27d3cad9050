/*
 * Fixed-size modal dialog with three justification radio buttons and two text boxes; OK and Cancel
 * close it through their DialogResult values and answer Enter and Escape, while Help asks the CAD
 * host for the 'wizard' help topic.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Manager.Wizards
{
    /// <summary>
    /// Properties of one legend field: its justification and the texts put before and after it.
    /// The rearrange page sets the captions and values and reads them back after OK.
    /// </summary>
    public class WizFrmPLLegProperties : Form
    {
        internal GroupBox gbPosition;
        internal RadioButton rbLeft;
        internal RadioButton rbRight;
        internal RadioButton rbCenter;
        internal Label lblPreText;
        internal TextBox txtPreText;
        internal Label lblAfterText;
        internal TextBox txtAfterText;
        internal Button btnOK;
        internal Button btnCancel;
        internal Button btnHelp;

        public WizFrmPLLegProperties()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.gbPosition = new GroupBox();
            this.rbLeft = new RadioButton();
            this.rbRight = new RadioButton();
            this.rbCenter = new RadioButton();
            this.lblPreText = new Label();
            this.txtPreText = new TextBox();
            this.lblAfterText = new Label();
            this.txtAfterText = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.btnHelp = new Button();
            this.gbPosition.SuspendLayout();
            this.SuspendLayout();

            this.rbLeft.Location = new Point(12, 20);
            this.rbLeft.Size = new Size(96, 20);
            this.rbRight.Location = new Point(12, 44);
            this.rbRight.Size = new Size(96, 20);
            this.rbCenter.Location = new Point(12, 68);
            this.rbCenter.Size = new Size(96, 20);
            this.gbPosition.Controls.AddRange(new Control[] { rbLeft, rbRight, rbCenter });
            this.gbPosition.Location = new Point(12, 12);
            this.gbPosition.Size = new Size(120, 98);

            this.lblPreText.Location = new Point(144, 16);
            this.lblPreText.Size = new Size(160, 18);
            this.txtPreText.Location = new Point(144, 36);
            this.txtPreText.Size = new Size(160, 20);
            this.lblAfterText.Location = new Point(144, 64);
            this.lblAfterText.Size = new Size(160, 18);
            this.txtAfterText.Location = new Point(144, 84);
            this.txtAfterText.Size = new Size(160, 20);

            this.btnOK.Location = new Point(66, 122);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel.Location = new Point(150, 122);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnHelp.Location = new Point(234, 122);
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(318, 158);
            this.Controls.AddRange(new Control[] { gbPosition, lblPreText, txtPreText, lblAfterText, txtAfterText, btnOK, btnCancel, btnHelp });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.gbPosition.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Any exception from the native help call is caught here and shown as a warning, so it
            // never reaches the dialog's caller.
            try
            {
                ARXCallPLLeg.Manager_CB_GetHelp("wizard");
            }
            catch
            {
                MessageBox.Show("HelpKey [PLLegMan] - 'wizard' not found.", "WS LANDCAD", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
