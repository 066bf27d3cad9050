/*
 * A dialog with one labelled input row each for a new data field's name, database name, type,
 * description and default value. The base class adds the OK and Cancel buttons, and the fields are
 * internal so the caller can read them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// A new data field of the attribute catalogue (system database): name, database name, type,
    /// description and default value.
    /// </summary>
    public class FrmAttributesNew : FrmDialogBase
    {
        private Label lblFieldName;
        private Label lblFieldNameDb;
        private Label lblFieldType;
        private Label lblFieldDescription;
        private Label lblFieldValue;
        internal TextBox txtFieldName;
        internal TextBox txtFieldNameDb;
        internal ComboBox cbFieldTypes;
        internal TextBox txtFieldDescription;
        internal TextBox txtFieldValue;

        public FrmAttributesNew(DlgMain dlgMain)
            : base(dlgMain)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The label sits 3 px below the row's y so its text lines up with the text box on the same
        /// row. It adds itself to Controls.
        /// </summary>
        private Label AddLabel(string text, int y)
        {
            Label label = new Label();
            label.Location = new Point(12, y + 3);
            label.Size = new Size(150, 20);
            label.Text = text;
            this.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// Rows are spaced 30 px apart from y=12. The labels are already added by AddLabel, so only
        /// the inputs go into AddRange.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFieldName = AddLabel(dlgMain.msg.lblFieldName, 12);
            this.txtFieldName = new TextBox();
            this.txtFieldName.Location = new Point(165, 12);
            this.txtFieldName.Size = new Size(207, 20);
            this.lblFieldNameDb = AddLabel(dlgMain.msg.lblFieldNameDb, 42);
            this.txtFieldNameDb = new TextBox();
            this.txtFieldNameDb.Location = new Point(165, 42);
            this.txtFieldNameDb.Size = new Size(207, 20);
            this.lblFieldType = AddLabel(dlgMain.msg.lblFieldType, 72);
            this.cbFieldTypes = new ComboBox();
            this.cbFieldTypes.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFieldTypes.Location = new Point(165, 72);
            this.cbFieldTypes.Size = new Size(207, 21);
            this.lblFieldDescription = AddLabel(dlgMain.msg.lblFieldDescription, 102);
            this.txtFieldDescription = new TextBox();
            this.txtFieldDescription.Location = new Point(165, 102);
            this.txtFieldDescription.Size = new Size(207, 20);
            this.lblFieldValue = AddLabel(dlgMain.msg.lblFieldValue, 132);
            this.txtFieldValue = new TextBox();
            this.txtFieldValue.Location = new Point(165, 132);
            this.txtFieldValue.Size = new Size(207, 20);
            this.Controls.AddRange(new Control[] { txtFieldName, txtFieldNameDb, cbFieldTypes, txtFieldDescription, txtFieldValue });
            AddOkCancel(new Size(384, 205), dlgMain.msg.tbNewAttribute);
        }
    }
}
