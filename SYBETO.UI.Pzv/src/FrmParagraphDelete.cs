/*
 * Asks how to delete a paragraph, with two radio buttons and a sub-items check box. The check box
 * is enabled only while reference-only is chosen, and the dialog opens with reference-only
 * selected and Cancel focused.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// Asks how a paragraph is deleted: only its reference in the hierarchy (optionally with the
    /// references of its sub-paragraphs) or completely.
    /// </summary>
    public class FrmParagraphDelete : FrmDialogBase
    {
        internal Label lblItemToDelete;
        private GroupBox gbHowDelete;
        internal RadioButton rbRefOnly;
        internal RadioButton rbComplete;
        internal CheckBox chkDelSubItems;

        public FrmParagraphDelete(DlgMain dlgMain)
            : base(dlgMain)
        {
            InitializeComponent();
            // Setting Checked raises CheckedChanged, so the sub-items box starts enabled along
            // with the default choice.
            this.rbRefOnly.Checked = true;
            this.btnCancel.Select();
        }

        private void InitializeComponent()
        {
            this.lblItemToDelete = new Label();
            this.lblItemToDelete.Location = new Point(12, 12);
            this.lblItemToDelete.Size = new Size(360, 20);
            this.gbHowDelete = new GroupBox();
            this.gbHowDelete.Location = new Point(12, 38);
            this.gbHowDelete.Size = new Size(360, 100);
            this.gbHowDelete.Text = dlgMain.msg.lblHowDelPara;
            this.rbRefOnly = new RadioButton();
            this.rbRefOnly.Location = new Point(12, 20);
            this.rbRefOnly.Size = new Size(340, 20);
            this.rbRefOnly.Text = dlgMain.msg.lblDelRefOnlyPara;
            this.rbRefOnly.CheckedChanged += new EventHandler(rbRefOnly_CheckedChanged);
            this.chkDelSubItems = new CheckBox();
            this.chkDelSubItems.Location = new Point(30, 44);
            this.chkDelSubItems.Size = new Size(322, 20);
            this.chkDelSubItems.Text = dlgMain.msg.lblDelSubPara;
            this.rbComplete = new RadioButton();
            this.rbComplete.Location = new Point(12, 70);
            this.rbComplete.Size = new Size(340, 20);
            this.rbComplete.Text = dlgMain.msg.lblDelCompletePara;
            this.gbHowDelete.Controls.AddRange(new Control[] { rbRefOnly, chkDelSubItems, rbComplete });
            this.Controls.AddRange(new Control[] { lblItemToDelete, gbHowDelete });
            AddOkCancel(new Size(384, 185), dlgMain.msg.msgDelPara);
        }

        private void rbRefOnly_CheckedChanged(object sender, EventArgs e)
        {
            // The sub-items option belongs to deleting the reference only
            chkDelSubItems.Enabled = rbRefOnly.Checked;
        }
    }
}
