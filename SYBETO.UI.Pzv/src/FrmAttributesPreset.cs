/*
 * A dialog that shows the description and data field read-only and takes the preset values in a
 * multiline box. The fields are internal so the caller can fill and read them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// Edits the preset values of a data field, one value per line.
    /// </summary>
    public class FrmAttributesPreset : FrmDialogBase
    {
        private Label lblDescription;
        private Label lblDataField;
        private Label lblFieldValues;
        internal TextBox txtDescription;
        internal TextBox txtDataField;
        internal TextBox txtFieldValues;

        public FrmAttributesPreset(DlgMain dlgMain)
            : base(dlgMain)
        {
            InitializeComponent();
        }

        /// <summary>
        /// AcceptsReturn lets Enter start a new value line instead of closing the dialog.
        /// </summary>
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
            this.Controls.AddRange(new Control[] { lblDescription, txtDescription, lblDataField, txtDataField, lblFieldValues, txtFieldValues });
            AddOkCancel(new Size(384, 320), dlgMain.msg.tbPresetAttribute);
        }
    }
}
