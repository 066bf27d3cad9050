/*
 * A wizard page where the user picks a file through an open-file dialog and enters or chooses a
 * command name in a combo box. The chosen path is shown in a read-only text box. All captions come
 * from the message set of the shared DlgWiz. When the page becomes active, it clears the file and
 * command if the wizard has flagged a folder change. Moving Back or Next tells the parent wizard
 * whether a command name is filled in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SMS.Windows.Forms;
using SYBETO.Applications.TaskAPI;
using SYBETO.Applications.UI_Manager;
using SYBETO.Applications.UI_Manager.BaseService;

namespace SYBETO.UI.Manager.Wizards
{
    class SelectCmdPage : InteriorWizardPage
    {
        private Button btnBrowseFile;
        internal TextBox txtFileName;
        internal ComboBox cbCmdName;
        internal Button btnExtractCmd;
        internal Label lblFileName;
        internal Label lblCmdName;
        private OpenFileDialog openFileDlg;
        private IContainer components;
        private DlgWiz dlgWiz;
        public SelectCmdPage(DlgWiz dlgWiz):base()
        {
            this.dlgWiz = dlgWiz;
            this.InitializeComponent();
            // This must run after InitializeComponent, because the labels and buttons it sets text
            // on are created there.
            this.UpdateMsgText();
        }
        public override void UpdateMsgText()
        {
            //title and sub-title
            this.m_titleLabel.Text = this.dlgWiz.msg.lblWizPageSelectCmdTitle;
            this.m_subtitleLabel.Text = this.dlgWiz.msg.lblWizPageSelectCmdSubtitle;

            //label
            lblFileName.Text = this.dlgWiz.msg.lblWizPageSelectCmdFileName;
            lblCmdName.Text = this.dlgWiz.msg.lblWizPageSelectCmdName;

            //button
            btnExtractCmd.Text = this.dlgWiz.msg.btnWizPageSelectCmdExtract;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.btnBrowseFile = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.cbCmdName = new System.Windows.Forms.ComboBox();
            this.btnExtractCmd = new System.Windows.Forms.Button();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblCmdName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // btnBrowseFile
            // 
            this.btnBrowseFile.Location = new System.Drawing.Point(441, 137);
            this.btnBrowseFile.Name = "btnBrowseFile";
            this.btnBrowseFile.Size = new System.Drawing.Size(28, 23);
            this.btnBrowseFile.TabIndex = 16;
            this.btnBrowseFile.Text = "...";
            this.btnBrowseFile.UseVisualStyleBackColor = true;
            this.btnBrowseFile.Click += new System.EventHandler(this.btnBrowseFile_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.BackColor = System.Drawing.SystemColors.Window;
            this.txtFileName.Location = new System.Drawing.Point(172, 138);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(269, 20);
            this.txtFileName.TabIndex = 15;
            // 
            // cbCmdName
            // 
            this.cbCmdName.FormattingEnabled = true;
            this.cbCmdName.Location = new System.Drawing.Point(172, 223);
            this.cbCmdName.Name = "cbCmdName";
            this.cbCmdName.Size = new System.Drawing.Size(173, 21);
            this.cbCmdName.TabIndex = 17;
            // 
            // btnExtractCmd
            // 
            this.btnExtractCmd.Location = new System.Drawing.Point(351, 221);
            this.btnExtractCmd.Name = "btnExtractCmd";
            this.btnExtractCmd.Size = new System.Drawing.Size(118, 23);
            this.btnExtractCmd.TabIndex = 18;
            this.btnExtractCmd.UseVisualStyleBackColor = true;
            this.btnExtractCmd.Click += new System.EventHandler(this.btnExtractCmd_Click);
            // 
            // lblFileName
            // 
            this.lblFileName.Location = new System.Drawing.Point(172, 111);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(297, 23);
            this.lblFileName.TabIndex = 19;
            
            // 
            // lblCmdName
            // 
            this.lblCmdName.Location = new System.Drawing.Point(172, 195);
            this.lblCmdName.Name = "lblCmdName";
            this.lblCmdName.Size = new System.Drawing.Size(297, 23);
            this.lblCmdName.TabIndex = 20;
            
            // 
            // SelectCmdPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCmdName);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.btnExtractCmd);
            this.Controls.Add(this.cbCmdName);
            this.Controls.Add(this.btnBrowseFile);
            this.Controls.Add(this.txtFileName);
            this.Name = "SelectCmdPage";
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.txtFileName, 0);
            this.Controls.SetChildIndex(this.btnBrowseFile, 0);
            this.Controls.SetChildIndex(this.cbCmdName, 0);
            this.Controls.SetChildIndex(this.btnExtractCmd, 0);
            this.Controls.SetChildIndex(this.lblFileName, 0);
            this.Controls.SetChildIndex(this.lblCmdName, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        protected override bool OnSetActive()
        {
            if (!base.OnSetActive())
            {
                return false;
            }
            this.Wizard.SetWizardButtons(WizardButton.Next | WizardButton.Back);
            //reset file and command when the folder changed
            if (this.dlgWiz.isFolderChanged)
            {
                this.txtFileName.Text = "";
                this.cbCmdName.Items.Clear();
                // Clearing the flag means a later return to this page keeps the user's choices
                // until the folder changes again.
                this.dlgWiz.isFolderChanged = false;
            }
            return true;
        }
        protected override string OnWizardBack()
        {
            DlgWiz dlgParent = (DlgWiz)(this.Parent);
            if (dlgParent == null)
            {
                return base.OnWizardBack();
            }
            // The status is true when the combo text is non-empty, so a typed name counts even if
            // it is not in the list.
            dlgParent.UpdateTaskStatus(this, cbCmdName.Text != "");
            return base.OnWizardBack();
        }
        protected override string OnWizardNext()
        {
            DlgWiz dlgParent = (DlgWiz)(this.Parent);
            if (dlgParent == null)
            {
                return base.OnWizardNext();
            }
            dlgParent.UpdateTaskStatus(this, cbCmdName.Text != "");

            return base.OnWizardNext();
        }

        private void btnBrowseFile_Click(object sender, EventArgs e)
        {
            // Browsing needs a DlgWizCmd to supply the starting folder, so under any other wizard
            // type the button does nothing.
            DlgWizCmd dlgParent = dlgWiz as DlgWizCmd;
            if (dlgParent == null)
            {
                return;
            }
            openFileDlg.FileName = "";
            openFileDlg.InitialDirectory = dlgParent.GetFolderName();
            // There are two filter entries: the first shows only .arx, .lsp and .scr files, and
            // the second shows every file.
            openFileDlg.Filter = "*.arx; *.lsp; *.scr|*.arx; *.lsp; *.scr|*.*|*.*";
            DialogResult result = openFileDlg.ShowDialog();
            if (result == DialogResult.Cancel)
                return;

            // file name
            string fileName = openFileDlg.FileName;
            // The command list is cleared only when a different path is picked, so choosing the
            // same file again keeps the list.
            if (fileName != this.txtFileName.Text)
            {
                this.txtFileName.Text = fileName;
                this.cbCmdName.Items.Clear();
            }
        }

        private void btnExtractCmd_Click(object sender, EventArgs e)
        {

        }
    }
}
