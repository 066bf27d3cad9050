using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SMS.Windows.Forms;
namespace SYBETO.UI.Manager.Wizards
{
    internal class FolderPage : InteriorWizardPage
    {
		internal Label lblFolderDesc;
		internal Label lblFolder;
		internal TextBox txtFolderDesc;
		internal TextBox txtFolder;
		private FolderBrowserDialog folderBrowserDlg;
		private Button btnBrowseFolder;
		//Required by the Windows Form Designer
		private IContainer components;
		//Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer. 
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
            this.lblFolderDesc = new System.Windows.Forms.Label();
            this.lblFolder = new System.Windows.Forms.Label();
            this.txtFolderDesc = new System.Windows.Forms.TextBox();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.btnBrowseFolder = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFolderDesc
            // 
            this.lblFolderDesc.Location = new System.Drawing.Point(172, 197);
            this.lblFolderDesc.Name = "lblFolderDesc";
            this.lblFolderDesc.Size = new System.Drawing.Size(297, 23);
            this.lblFolderDesc.TabIndex = 13;
            // 
            // lblFolder
            // 
            this.lblFolder.Location = new System.Drawing.Point(172, 112);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(297, 23);
            this.lblFolder.TabIndex = 12;
            // 
            // txtFolderDesc
            // 
            this.txtFolderDesc.Location = new System.Drawing.Point(172, 223);
            this.txtFolderDesc.Name = "txtFolderDesc";
            this.txtFolderDesc.Size = new System.Drawing.Size(297, 20);
            this.txtFolderDesc.TabIndex = 11;
            // 
            // txtFolder
            // 
            this.txtFolder.BackColor = System.Drawing.SystemColors.Window;
            this.txtFolder.Location = new System.Drawing.Point(172, 138);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Size = new System.Drawing.Size(269, 20);
            this.txtFolder.TabIndex = 10;
            // 
            // btnBrowseFolder
            // 
            this.btnBrowseFolder.Location = new System.Drawing.Point(441, 137);
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.Size = new System.Drawing.Size(28, 23);
            this.btnBrowseFolder.TabIndex = 14;
            this.btnBrowseFolder.Text = "...";
            this.btnBrowseFolder.UseVisualStyleBackColor = true;
            this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
            // 
            // FolderPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnBrowseFolder);
            this.Controls.Add(this.lblFolderDesc);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.txtFolderDesc);
            this.Controls.Add(this.txtFolder);
            this.Name = "FolderPage";
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.txtFolder, 0);
            this.Controls.SetChildIndex(this.txtFolderDesc, 0);
            this.Controls.SetChildIndex(this.lblFolder, 0);
            this.Controls.SetChildIndex(this.lblFolderDesc, 0);
            this.Controls.SetChildIndex(this.btnBrowseFolder, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        private DlgWiz dlgWiz;
        public FolderPage(DlgWiz dlgWiz)
        {
            this.dlgWiz = dlgWiz;
            InitializeComponent();
            UpdateMsgText();
        }
        public override void UpdateMsgText()
        {
            this.m_titleLabel.Text = dlgWiz.msg.lblWizPageFolderTitle;
            this.m_subtitleLabel.Text =dlgWiz.msg.lblWizPageFolderSubtitle;
            lblFolder.Text =dlgWiz.msg.lblWizPageFolderFolder;
            lblFolderDesc.Text = dlgWiz.msg.lblWizPageFolderFolderDesc;
        }
        protected override bool OnSetActive()
        {
            if (!base.OnSetActive())
                return (false);
            base.Wizard.SetWizardButtons
                (WizardButton.Back | WizardButton.Next);
            return (true);
        }
        protected override string OnWizardBack()
        {
            DlgWiz dlgw = ((DlgWiz)this.Parent);
            if (dlgw != null)
                dlgw.UpdateTaskStatus(this, txtFolder.Text!="");
            return (base.OnWizardBack());
        }
        protected override string OnWizardNext()
        {
            DlgWiz dlgw = ((DlgWiz)this.Parent);
            if ((dlgw != null) && dlgw.CheckFolderName())
            {
                dlgw.UpdateTaskStatus(this, txtFolder.Text != "");
                return (base.OnWizardNext());
            }
            else
            {
                return (null);
            }
        }
        private void btnBrowseFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDlg.SelectedPath = txtFolder.Text;
            DialogResult dlgResult = folderBrowserDlg.ShowDialog();
            if (dlgResult != DialogResult.Cancel)
            {
                if (txtFolder.Text != folderBrowserDlg.SelectedPath)
                {
                    txtFolder.Text = folderBrowserDlg.SelectedPath;
                    dlgWiz.isFolderChanged = true;
                    dlgWiz.SetIniFilePath(folderBrowserDlg.SelectedPath);
                    txtFolderDesc.Text = dlgWiz.ReadPathDescription();
                    dlgWiz.SetDefaultLayer();
                }
            }

        }
    }
}
