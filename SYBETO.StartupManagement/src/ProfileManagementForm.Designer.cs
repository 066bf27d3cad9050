namespace SYBETO.StartupManagement
{
    partial class ProfileManagementForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mnuS_Main = new System.Windows.Forms.MenuStrip();
            this.mnuItem_File = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_Apply = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_Cancel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_Settings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_CheckUpdateNow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_CheckingUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_Separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItem_ResetSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_HelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_About = new System.Windows.Forms.ToolStripMenuItem();
            this.vcc = new SYBETO.StartupManagement.Controls.XCadVersionContainerControl();
            this.pnl_Bottom = new System.Windows.Forms.Panel();
            this.lbl_Description = new System.Windows.Forms.Label();
            this.lbl_DescriptionHeader = new System.Windows.Forms.Label();
            this.flp_Buttons = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Apply = new System.Windows.Forms.Button();
            this.mnuS_Main.SuspendLayout();
            this.pnl_Bottom.SuspendLayout();
            this.flp_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuS_Main
            // 
            this.mnuS_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItem_File,
            this.mnuItem_Settings,
            this.mnuItem_HelpMenu});
            this.mnuS_Main.Name = "mnuS_Main";
            // 
            // mnuItem_File
            // 
            this.mnuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItem_Apply,
            this.mnuItem_Cancel,
            this.mnuItem_Separator1,
            this.mnuItem_Exit});
            this.mnuItem_File.Name = "mnuItem_File";
            this.mnuItem_File.Text = "&File";
            // 
            // mnuItem_Apply
            // 
            this.mnuItem_Apply.Name = "mnuItem_Apply";
            this.mnuItem_Apply.Text = "&Apply changes";
            this.mnuItem_Apply.Click += new System.EventHandler(this.Apply_Click);
            // 
            // mnuItem_Cancel
            // 
            this.mnuItem_Cancel.Name = "mnuItem_Cancel";
            this.mnuItem_Cancel.Text = "&Cancel changes";
            this.mnuItem_Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // mnuItem_Exit
            // 
            this.mnuItem_Exit.Name = "mnuItem_Exit";
            this.mnuItem_Exit.Text = "E&xit";
            this.mnuItem_Exit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // mnuItem_Settings
            // 
            this.mnuItem_Settings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItem_CheckUpdateNow,
            this.mnuItem_CheckingUpdates,
            this.mnuItem_Separator2,
            this.mnuItem_ResetSettings});
            this.mnuItem_Settings.Name = "mnuItem_Settings";
            this.mnuItem_Settings.Text = "&Settings";
            // 
            // mnuItem_CheckUpdateNow
            // 
            this.mnuItem_CheckUpdateNow.Name = "mnuItem_CheckUpdateNow";
            this.mnuItem_CheckUpdateNow.Text = "Check for &updates now";
            this.mnuItem_CheckUpdateNow.Click += new System.EventHandler(this.mnuItem_CheckUpdateNow_Click);
            // 
            // mnuItem_CheckingUpdates
            // 
            this.mnuItem_CheckingUpdates.Name = "mnuItem_CheckingUpdates";
            this.mnuItem_CheckingUpdates.Text = "Check for updates at start";
            // 
            // mnuItem_ResetSettings
            // 
            this.mnuItem_ResetSettings.Name = "mnuItem_ResetSettings";
            this.mnuItem_ResetSettings.Text = "&Reset settings";
            this.mnuItem_ResetSettings.Click += new System.EventHandler(this.mnuItem_ResetSettings_Click);
            // 
            // mnuItem_HelpMenu
            // 
            this.mnuItem_HelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItem_Help,
            this.mnuItem_About});
            this.mnuItem_HelpMenu.Name = "mnuItem_HelpMenu";
            this.mnuItem_HelpMenu.Text = "&Help";
            // 
            // mnuItem_Help
            // 
            this.mnuItem_Help.Name = "mnuItem_Help";
            this.mnuItem_Help.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnuItem_Help.Text = "&Help";
            this.mnuItem_Help.Click += new System.EventHandler(this.mnuItem_Help_Click);
            // 
            // mnuItem_About
            // 
            this.mnuItem_About.Name = "mnuItem_About";
            this.mnuItem_About.Text = "&About";
            this.mnuItem_About.Click += new System.EventHandler(this.mnuItem_About_Click);
            // 
            // vcc
            // 
            this.vcc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vcc.Name = "vcc";
            this.vcc.TabIndex = 0;
            // 
            // pnl_Bottom
            // 
            this.pnl_Bottom.Controls.Add(this.lbl_Description);
            this.pnl_Bottom.Controls.Add(this.lbl_DescriptionHeader);
            this.pnl_Bottom.Controls.Add(this.flp_Buttons);
            this.pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Bottom.Name = "pnl_Bottom";
            this.pnl_Bottom.Size = new System.Drawing.Size(820, 72);
            this.pnl_Bottom.TabIndex = 1;
            // 
            // lbl_Description
            // 
            this.lbl_Description.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Description.Name = "lbl_Description";
            this.lbl_Description.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            // 
            // lbl_DescriptionHeader
            // 
            this.lbl_DescriptionHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_DescriptionHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbl_DescriptionHeader.Name = "lbl_DescriptionHeader";
            this.lbl_DescriptionHeader.Padding = new System.Windows.Forms.Padding(6, 4, 6, 0);
            this.lbl_DescriptionHeader.Size = new System.Drawing.Size(560, 22);
            // 
            // flp_Buttons
            // 
            this.flp_Buttons.Controls.Add(this.btn_Exit);
            this.flp_Buttons.Controls.Add(this.btn_Cancel);
            this.flp_Buttons.Controls.Add(this.btn_Apply);
            this.flp_Buttons.Dock = System.Windows.Forms.DockStyle.Right;
            this.flp_Buttons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flp_Buttons.Name = "flp_Buttons";
            this.flp_Buttons.Padding = new System.Windows.Forms.Padding(0, 20, 6, 0);
            this.flp_Buttons.Size = new System.Drawing.Size(260, 72);
            // 
            // btn_Exit
            // 
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(75, 25);
            this.btn_Exit.TabIndex = 2;
            this.btn_Exit.Text = "Exit";
            this.btn_Exit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // btn_Apply
            // 
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.Size = new System.Drawing.Size(75, 25);
            this.btn_Apply.TabIndex = 0;
            this.btn_Apply.Text = "Apply";
            this.btn_Apply.Click += new System.EventHandler(this.Apply_Click);
            // 
            // ProfileManagementForm
            // 
            this.ClientSize = new System.Drawing.Size(820, 520);
            this.Controls.Add(this.vcc);
            this.Controls.Add(this.pnl_Bottom);
            this.Controls.Add(this.mnuS_Main);
            this.MainMenuStrip = this.mnuS_Main;
            this.Name = "ProfileManagementForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Profile Manager";
            this.Load += new System.EventHandler(this.ProfileManagementForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProfileManagementForm_FormClosing);
            this.mnuS_Main.ResumeLayout(false);
            this.mnuS_Main.PerformLayout();
            this.pnl_Bottom.ResumeLayout(false);
            this.flp_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mnuS_Main;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_File;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_Apply;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_Cancel;
        private System.Windows.Forms.ToolStripSeparator mnuItem_Separator1;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_Exit;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_Settings;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_CheckUpdateNow;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_CheckingUpdates;
        private System.Windows.Forms.ToolStripSeparator mnuItem_Separator2;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_ResetSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_HelpMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_Help;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_About;
        private SYBETO.StartupManagement.Controls.XCadVersionContainerControl vcc;
        private System.Windows.Forms.Panel pnl_Bottom;
        private System.Windows.Forms.Label lbl_Description;
        private System.Windows.Forms.Label lbl_DescriptionHeader;
        private System.Windows.Forms.FlowLayoutPanel flp_Buttons;
        private System.Windows.Forms.Button btn_Exit;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Apply;
    }
}
