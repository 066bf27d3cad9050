using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// Edits the preset values of a data field, one value per line.
    /// </summary>
    public class FrmAttributesPreset : Form
    {
        private DlgMain dlgMain;
        private Label lblDescription;
        private Label lblDataField;
        private Label lblFieldValues;
        internal TextBox txtDescription;
        internal TextBox txtDataField;
        internal TextBox txtFieldValues;
        private Button btnOK;
        private Button btnCancel;

        public FrmAttributesPreset(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblDescription = new Label();
            this.lblDescription.Location = new Point(12, 15);
            this.lblDescription.Size = new Size(90, 20);
            this.lblDescription.Text = dlgMain.msg.lblDescription;
            this.txtDescription = new TextBox();
            this.txtDescription.Location = new Point(105, 12);
            this.txtDescription.Size = new Size(267, 20);
            this.txtDescription.ReadOnly = true;
            this.lblDataField = new Label();
            this.lblDataField.Location = new Point(12, 45);
            this.lblDataField.Size = new Size(90, 20);
            this.lblDataField.Text = dlgMain.msg.lblDataField;
            this.txtDataField = new TextBox();
            this.txtDataField.Location = new Point(105, 42);
            this.txtDataField.Size = new Size(267, 20);
            this.txtDataField.ReadOnly = true;
            this.lblFieldValues = new Label();
            this.lblFieldValues.Location = new Point(12, 75);
            this.lblFieldValues.Size = new Size(90, 20);
            this.lblFieldValues.Text = dlgMain.msg.lblFieldValues;
            this.txtFieldValues = new TextBox();
            this.txtFieldValues.Location = new Point(105, 72);
            this.txtFieldValues.Size = new Size(267, 200);
            this.txtFieldValues.Multiline = true;
            this.txtFieldValues.AcceptsReturn = true;
            this.txtFieldValues.ScrollBars = ScrollBars.Vertical;
            this.btnOK = new Button();
            this.btnOK.Location = new Point(210, 285);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = dlgMain.msg.btnOk;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel = new Button();
            this.btnCancel.Location = new Point(297, 285);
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
            this.ClientSize = new Size(384, 320);
            this.Text = dlgMain.msg.tbPresetAttribute;
            this.Controls.AddRange(new Control[] { lblDescription, txtDescription, lblDataField, txtDataField, lblFieldValues, txtFieldValues, btnOK, btnCancel });
        }
    }
}
