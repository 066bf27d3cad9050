using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// Edits the preset values of a data field as a table (value, block, XPlan key, legend key);
    /// the grid edits the given table directly.
    /// </summary>
    public class FrmAttributesPresetX : Form
    {
        private DlgMain dlgMain;
        private Label lblDescription;
        private Label lblDataField;
        private Label lblXTypes;
        internal TextBox txtDescription;
        internal TextBox txtDataField;
        internal DataGridView dgvFieldValues;
        private Button btnOK;
        private Button btnCancel;

        public FrmAttributesPresetX(DlgMain dlgMain, DataTableEx dataTableDbObj)
        {
            this.dlgMain = dlgMain;
            InitializeComponent();
            this.dgvFieldValues.DataSource = dataTableDbObj;
        }

        private void InitializeComponent()
        {
            this.lblDescription = new Label();
            this.lblDescription.Location = new Point(12, 15);
            this.lblDescription.Size = new Size(90, 20);
            this.lblDescription.Text = dlgMain.msg.lblDescription;
            this.txtDescription = new TextBox();
            this.txtDescription.Location = new Point(105, 12);
            this.txtDescription.Size = new Size(467, 20);
            this.txtDescription.ReadOnly = true;
            this.lblDataField = new Label();
            this.lblDataField.Location = new Point(12, 45);
            this.lblDataField.Size = new Size(90, 20);
            this.lblDataField.Text = dlgMain.msg.lblDataField;
            this.txtDataField = new TextBox();
            this.txtDataField.Location = new Point(105, 42);
            this.txtDataField.Size = new Size(467, 20);
            this.txtDataField.ReadOnly = true;
            this.lblXTypes = new Label();
            this.lblXTypes.Location = new Point(12, 75);
            this.lblXTypes.Size = new Size(90, 20);
            this.lblXTypes.Text = dlgMain.msg.lblXTypes;
            this.dgvFieldValues = new DataGridView();
            this.dgvFieldValues.Location = new Point(105, 72);
            this.dgvFieldValues.Size = new Size(467, 250);
            this.btnOK = new Button();
            this.btnOK.Location = new Point(410, 335);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = dlgMain.msg.btnOk;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel = new Button();
            this.btnCancel.Location = new Point(497, 335);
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
            this.ClientSize = new Size(584, 370);
            this.Text = dlgMain.msg.tbPresetAttribute;
            this.Controls.AddRange(new Control[] { lblDescription, txtDescription, lblDataField, txtDataField, lblXTypes, dgvFieldValues, btnOK, btnCancel });
        }
    }
}
