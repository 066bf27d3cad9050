using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// Description of a new plan symbol.
    /// </summary>
    public class FrmSymbolNew : Form
    {
        private DlgMain dlgMain;
        private Label lblDescription;
        internal TextBox txtDescription;
        private Button btnOK;
        private Button btnCancel;

        public FrmSymbolNew(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblDescription = new Label();
            this.lblDescription.Location = new Point(12, 15);
            this.lblDescription.Size = new Size(90, 20);
            this.lblDescription.Text = dlgMain.msg.lblSymbolDesc;
            this.txtDescription = new TextBox();
            this.txtDescription.Location = new Point(105, 12);
            this.txtDescription.Size = new Size(267, 20);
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
            this.Text = dlgMain.msg.msgNewSymbol;
            this.Controls.AddRange(new Control[] { lblDescription, txtDescription, btnOK, btnCancel });
        }
    }
}
