/*
 * Lays out a dialog with two read-only text boxes above a grid. The grid is bound to the
 * DataTableEx passed in, so edits made in its cells change that table itself. Nothing in this
 * class fills the two text boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// Edits the preset values of a data field as a table (value, block, XPlan key, legend key);
    /// the grid edits the given table directly.
    /// </summary>
    public class FrmAttributesPresetX : FrmDialogBase
    {
        private Label lblDescription;
        private Label lblDataField;
        private Label lblXTypes;
        internal TextBox txtDescription;
        internal TextBox txtDataField;
        internal DataGridView dgvFieldValues;

        public FrmAttributesPresetX(DlgMain dlgMain, DataTableEx dataTableDbObj)
            : base(dlgMain)
        {
            InitializeComponent();
            // The binding has to come after InitializeComponent, because the grid only exists from
            // then on.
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
            this.Controls.AddRange(new Control[] { lblDescription, txtDescription, lblDataField, txtDataField, lblXTypes, dgvFieldValues });
            AddOkCancel(new Size(584, 370), dlgMain.msg.tbPresetAttribute);
        }
    }
}
