/*
 * Dialog for a hierarchy's name and description, with a copy option. While either text is blank
 * after trimming, an OK close is refused, so a caller that sees OK gets two non-blank texts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// Name and description of a new hierarchy (also used to edit the title of the selected one);
    /// optionally the references of the selected hierarchy are copied into the new one.
    /// </summary>
    public class FrmHierarchyNew : FrmDialogBase
    {
        private Label lblName;
        private Label lblDescription;
        internal TextBox txtName;
        internal TextBox txtDescription;
        internal CheckBox chkCopyHierarchy;

        public FrmHierarchyNew(DlgMain dlgMain)
            : base(dlgMain)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.lblName.Location = new Point(12, 15);
            this.lblName.Size = new Size(90, 20);
            this.lblName.Text = dlgMain.msg.lblHierarchyName;
            this.txtName = new TextBox();
            this.txtName.Location = new Point(105, 12);
            this.txtName.Size = new Size(267, 20);
            this.lblDescription = new Label();
            this.lblDescription.Location = new Point(12, 45);
            this.lblDescription.Size = new Size(90, 20);
            this.lblDescription.Text = dlgMain.msg.lblHierarchyDesc;
            this.txtDescription = new TextBox();
            this.txtDescription.Location = new Point(105, 42);
            this.txtDescription.Size = new Size(267, 20);
            this.chkCopyHierarchy = new CheckBox();
            this.chkCopyHierarchy.Location = new Point(105, 72);
            this.chkCopyHierarchy.Size = new Size(267, 20);
            this.chkCopyHierarchy.Text = dlgMain.msg.chkCopyHierarchy;
            this.Controls.AddRange(new Control[] { lblName, txtName, lblDescription, txtDescription, chkCopyHierarchy });
            AddOkCancel(new Size(384, 140), dlgMain.msg.msgNewHierarchy);
            this.FormClosing += new FormClosingEventHandler(FrmHierarchyNew_FormClosing);
        }

        /// <summary>
        /// Runs on every close, but only an OK result is checked, so Cancel closes with the fields
        /// as they are. A name of only spaces counts as empty because of Trim.
        /// </summary>
        private void FrmHierarchyNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A hierarchy needs a name and a description
            if (DialogResult == DialogResult.OK && (txtName.Text.Trim() == "" || txtDescription.Text.Trim() == ""))
            {
                MessageBox.Show(dlgMain.msg.msgNewHierarchyOK, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
            }
        }
    }
}
