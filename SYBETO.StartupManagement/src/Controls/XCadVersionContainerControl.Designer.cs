namespace SYBETO.StartupManagement.Controls
{
    partial class XCadVersionContainerControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XCadVersionContainerControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tlp_Versions = new System.Windows.Forms.TableLayoutPanel();
            this.dgv_Versions = new System.Windows.Forms.DataGridView();
            this.tlp_Profiles = new System.Windows.Forms.TableLayoutPanel();
            this.dgv_Profiles = new global::SYBETO.StartupManagement.Controls.XCadProfileDataGridView();
            this.cntxMnuS_Profiles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cntxMnuItem_CreateNewProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxMnuItem_DeleteProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxMnuItem_RenameProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxMnuItem_StartWithCurrentProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_Profiles = new System.Windows.Forms.ToolStrip();
            this.btn_CreateNewProfile = new System.Windows.Forms.ToolStripButton();
            this.btn_DeleteProfile = new System.Windows.Forms.ToolStripButton();
            this.btn_RenameProfile = new System.Windows.Forms.ToolStripButton();
            this.btn_StartWithCurrentProfile = new System.Windows.Forms.ToolStripButton();
            this.btn_UpdateStartupInfo = new System.Windows.Forms.ToolStripButton();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.tlp_EnterpriseWorkspaces = new System.Windows.Forms.TableLayoutPanel();
            this.dgv_EnterpriseWorkspaces = new System.Windows.Forms.DataGridView();
            this.cntxMnuS_EnterpriseWorkspaces = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cntxMnuItem_WeldWithLandcadWorkspace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_EnterpriseWorkspaces = new System.Windows.Forms.ToolStrip();
            this.btn_WeldWithLandcadWorkspace = new System.Windows.Forms.ToolStripButton();
            this.tlp_Workspaces = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip_Workspaces = new System.Windows.Forms.ToolStrip();
            this.btn_DeleteWorkspace = new System.Windows.Forms.ToolStripButton();
            this.btn_SetWorkspaceAsCurrent = new System.Windows.Forms.ToolStripButton();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.dgv_Workspaces = new System.Windows.Forms.DataGridView();
            this.cntxMnuS_Workspaces = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cntxMnuItem_DeleteWorkspace = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxMnuItem_SetWorkspaceAsCurrent = new System.Windows.Forms.ToolStripMenuItem();
            this.txtB_WorkspaceDescription = new System.Windows.Forms.TextBox();
            this.cntxMnuS_Versions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btn_CreateNewProfile1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.cntxMnuItem_ValidationOfProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tlp_Versions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Versions)).BeginInit();
            this.tlp_Profiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Profiles)).BeginInit();
            this.cntxMnuS_Profiles.SuspendLayout();
            this.toolStrip_Profiles.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tlp_EnterpriseWorkspaces.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_EnterpriseWorkspaces)).BeginInit();
            this.cntxMnuS_EnterpriseWorkspaces.SuspendLayout();
            this.toolStrip_EnterpriseWorkspaces.SuspendLayout();
            this.tlp_Workspaces.SuspendLayout();
            this.toolStrip_Workspaces.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Workspaces)).BeginInit();
            this.cntxMnuS_Workspaces.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(804, 404);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tlp_Versions);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tlp_Profiles);
            this.splitContainer2.Size = new System.Drawing.Size(804, 200);
            this.splitContainer2.SplitterDistance = 400;
            this.splitContainer2.TabIndex = 0;
            // 
            // tlp_Versions
            // 
            this.tlp_Versions.ColumnCount = 1;
            this.tlp_Versions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Versions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp_Versions.Controls.Add(this.dgv_Versions, 0, 1);
            this.tlp_Versions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Versions.Location = new System.Drawing.Point(0, 0);
            this.tlp_Versions.Name = "tlp_Versions";
            this.tlp_Versions.RowCount = 2;
            this.tlp_Versions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlp_Versions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Versions.Size = new System.Drawing.Size(400, 200);
            this.tlp_Versions.TabIndex = 0;
            this.tlp_Versions.Leave += new System.EventHandler(this.tlp_Versions_Leave);
            this.tlp_Versions.Enter += new System.EventHandler(this.tlp_Versions_Enter);
            // 
            // dgv_Versions
            // 
            this.dgv_Versions.AllowUserToAddRows = false;
            this.dgv_Versions.AllowUserToDeleteRows = false;
            this.dgv_Versions.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Versions.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Versions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Versions.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Versions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Versions.Location = new System.Drawing.Point(3, 27);
            this.dgv_Versions.MultiSelect = false;
            this.dgv_Versions.Name = "dgv_Versions";
            this.dgv_Versions.ReadOnly = true;
            this.dgv_Versions.Size = new System.Drawing.Size(394, 170);
            this.dgv_Versions.TabIndex = 0;
            this.dgv_Versions.CurrentCellChanged += new System.EventHandler(this.dgv_Versions_CurrentCellChanged);
            // 
            // tlp_Profiles
            // 
            this.tlp_Profiles.ColumnCount = 1;
            this.tlp_Profiles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Profiles.Controls.Add(this.dgv_Profiles, 0, 1);
            this.tlp_Profiles.Controls.Add(this.toolStrip_Profiles, 0, 0);
            this.tlp_Profiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Profiles.Location = new System.Drawing.Point(0, 0);
            this.tlp_Profiles.Name = "tlp_Profiles";
            this.tlp_Profiles.RowCount = 2;
            this.tlp_Profiles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlp_Profiles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Profiles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp_Profiles.Size = new System.Drawing.Size(400, 200);
            this.tlp_Profiles.TabIndex = 0;
            this.tlp_Profiles.Leave += new System.EventHandler(this.tlp_Profiles_Leave);
            this.tlp_Profiles.Enter += new System.EventHandler(this.tlp_Profiles_Enter);
            // 
            // dgv_Profiles
            // 
            this.dgv_Profiles.AllowUserToAddRows = false;
            this.dgv_Profiles.AllowUserToDeleteRows = false;
            this.dgv_Profiles.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Profiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_Profiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Profiles.ContextMenuStrip = this.cntxMnuS_Profiles;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Profiles.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_Profiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Profiles.Location = new System.Drawing.Point(3, 27);
            this.dgv_Profiles.MultiSelect = false;
            this.dgv_Profiles.Name = "dgv_Profiles";
            this.dgv_Profiles.ReadOnly = true;
            this.dgv_Profiles.Size = new System.Drawing.Size(394, 170);
            this.dgv_Profiles.TabIndex = 0;
            this.dgv_Profiles.CurrentCellChanged += new System.EventHandler(this.dgv_Profiles_CurrentCellChanged);
            // 
            // cntxMnuS_Profiles
            // 
            this.cntxMnuS_Profiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cntxMnuItem_CreateNewProfile,
            this.cntxMnuItem_DeleteProfile,
            this.cntxMnuItem_RenameProfile,
            this.cntxMnuItem_StartWithCurrentProfile,
            this.cntxMnuItem_ValidationOfProfile});
            this.cntxMnuS_Profiles.Name = "contextMenuStrip1";
            this.cntxMnuS_Profiles.Size = new System.Drawing.Size(215, 136);
            // 
            // cntxMnuItem_CreateNewProfile
            // 
            this.cntxMnuItem_CreateNewProfile.Name = "cntxMnuItem_CreateNewProfile";
            this.cntxMnuItem_CreateNewProfile.Size = new System.Drawing.Size(214, 22);
            this.cntxMnuItem_CreateNewProfile.Text = "Create new profile";
            this.cntxMnuItem_CreateNewProfile.Click += new System.EventHandler(this.cntxMnuItem_CreateNewProfile_Click);
            // 
            // cntxMnuItem_DeleteProfile
            // 
            this.cntxMnuItem_DeleteProfile.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cntxMnuItem_DeleteProfile.Name = "cntxMnuItem_DeleteProfile";
            this.cntxMnuItem_DeleteProfile.Size = new System.Drawing.Size(214, 22);
            this.cntxMnuItem_DeleteProfile.Text = "Delete profile";
            this.cntxMnuItem_DeleteProfile.Click += new System.EventHandler(this.cntxMnuItem_DeleteProfile_Click);
            // 
            // cntxMnuItem_RenameProfile
            // 
            this.cntxMnuItem_RenameProfile.Name = "cntxMnuItem_RenameProfile";
            this.cntxMnuItem_RenameProfile.Size = new System.Drawing.Size(214, 22);
            this.cntxMnuItem_RenameProfile.Text = "Rename profile";
            this.cntxMnuItem_RenameProfile.Click += new System.EventHandler(this.cntxMnuItem_RenameProfile_Click);
            // 
            // cntxMnuItem_StartWithCurrentProfile
            // 
            this.cntxMnuItem_StartWithCurrentProfile.Name = "cntxMnuItem_StartWithCurrentProfile";
            this.cntxMnuItem_StartWithCurrentProfile.Size = new System.Drawing.Size(214, 22);
            this.cntxMnuItem_StartWithCurrentProfile.Text = "Start with current profile";
            this.cntxMnuItem_StartWithCurrentProfile.Click += new System.EventHandler(this.cntxMnuItem_StartWithCurrentProfile_Click);
            // 
            // toolStrip_Profiles
            // 
            this.toolStrip_Profiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip_Profiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_CreateNewProfile,
            this.btn_DeleteProfile,
            this.btn_RenameProfile,
            this.btn_StartWithCurrentProfile,
            this.btn_UpdateStartupInfo});
            this.toolStrip_Profiles.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_Profiles.Name = "toolStrip_Profiles";
            this.toolStrip_Profiles.Size = new System.Drawing.Size(400, 24);
            this.toolStrip_Profiles.TabIndex = 1;
            this.toolStrip_Profiles.Text = "toolStrip1";
            // 
            // btn_CreateNewProfile
            // 
            this.btn_CreateNewProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_CreateNewProfile.Enabled = false;
            this.btn_CreateNewProfile.Image = ((System.Drawing.Image)(resources.GetObject("btn_CreateNewProfile.Image")));
            this.btn_CreateNewProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_CreateNewProfile.Name = "btn_CreateNewProfile";
            this.btn_CreateNewProfile.Size = new System.Drawing.Size(23, 21);
            this.btn_CreateNewProfile.Text = "toolStripButton1";
            this.btn_CreateNewProfile.Click += new System.EventHandler(this.btn_CreateNewProfile_Click);
            // 
            // btn_DeleteProfile
            // 
            this.btn_DeleteProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_DeleteProfile.Enabled = false;
            this.btn_DeleteProfile.Image = ((System.Drawing.Image)(resources.GetObject("btn_DeleteProfile.Image")));
            this.btn_DeleteProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_DeleteProfile.Name = "btn_DeleteProfile";
            this.btn_DeleteProfile.Size = new System.Drawing.Size(23, 21);
            this.btn_DeleteProfile.Text = "toolStripButton2";
            this.btn_DeleteProfile.Click += new System.EventHandler(this.btn_DeleteProfile_Click);
            // 
            // btn_RenameProfile
            // 
            this.btn_RenameProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_RenameProfile.Enabled = false;
            this.btn_RenameProfile.Image = ((System.Drawing.Image)(resources.GetObject("btn_RenameProfile.Image")));
            this.btn_RenameProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_RenameProfile.Name = "btn_RenameProfile";
            this.btn_RenameProfile.Size = new System.Drawing.Size(23, 21);
            this.btn_RenameProfile.Text = "Rename profile";
            this.btn_RenameProfile.ToolTipText = "Rename profile";
            this.btn_RenameProfile.Click += new System.EventHandler(this.btn_RenameProfile_Click);
            // 
            // btn_StartWithCurrentProfile
            // 
            this.btn_StartWithCurrentProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_StartWithCurrentProfile.Enabled = false;
            this.btn_StartWithCurrentProfile.Image = ((System.Drawing.Image)(resources.GetObject("btn_StartWithCurrentProfile.Image")));
            this.btn_StartWithCurrentProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_StartWithCurrentProfile.Name = "btn_StartWithCurrentProfile";
            this.btn_StartWithCurrentProfile.Size = new System.Drawing.Size(23, 21);
            this.btn_StartWithCurrentProfile.Text = "toolStripButton3";
            this.btn_StartWithCurrentProfile.Click += new System.EventHandler(this.btn_StartWithCurrentProfile_Click);
            // 
            // btn_UpdateStartupInfo
            // 
            this.btn_UpdateStartupInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_UpdateStartupInfo.Enabled = false;
            this.btn_UpdateStartupInfo.Image = ((System.Drawing.Image)(resources.GetObject("btn_UpdateStartupInfo.Image")));
            this.btn_UpdateStartupInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_UpdateStartupInfo.Name = "btn_UpdateStartupInfo";
            this.btn_UpdateStartupInfo.Size = new System.Drawing.Size(23, 21);
            this.btn_UpdateStartupInfo.Text = "toolStripButton1";
            this.btn_UpdateStartupInfo.Click += new System.EventHandler(this.btn_UpdateStartupInfo_Click);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.tlp_EnterpriseWorkspaces);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.tlp_Workspaces);
            this.splitContainer3.Size = new System.Drawing.Size(804, 200);
            this.splitContainer3.SplitterDistance = 400;
            this.splitContainer3.TabIndex = 0;
            // 
            // tlp_EnterpriseWorkspaces
            // 
            this.tlp_EnterpriseWorkspaces.ColumnCount = 1;
            this.tlp_EnterpriseWorkspaces.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_EnterpriseWorkspaces.Controls.Add(this.dgv_EnterpriseWorkspaces, 0, 1);
            this.tlp_EnterpriseWorkspaces.Controls.Add(this.toolStrip_EnterpriseWorkspaces, 0, 0);
            this.tlp_EnterpriseWorkspaces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_EnterpriseWorkspaces.Location = new System.Drawing.Point(0, 0);
            this.tlp_EnterpriseWorkspaces.Name = "tlp_EnterpriseWorkspaces";
            this.tlp_EnterpriseWorkspaces.RowCount = 2;
            this.tlp_EnterpriseWorkspaces.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlp_EnterpriseWorkspaces.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_EnterpriseWorkspaces.Size = new System.Drawing.Size(400, 200);
            this.tlp_EnterpriseWorkspaces.TabIndex = 0;
            this.tlp_EnterpriseWorkspaces.Leave += new System.EventHandler(this.tlp_EnterpriseWorkspaces_Leave);
            this.tlp_EnterpriseWorkspaces.Enter += new System.EventHandler(this.tlp_EnterpriseWorkspaces_Enter);
            // 
            // dgv_EnterpriseWorkspaces
            // 
            this.dgv_EnterpriseWorkspaces.AllowUserToAddRows = false;
            this.dgv_EnterpriseWorkspaces.AllowUserToDeleteRows = false;
            this.dgv_EnterpriseWorkspaces.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_EnterpriseWorkspaces.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_EnterpriseWorkspaces.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_EnterpriseWorkspaces.ContextMenuStrip = this.cntxMnuS_EnterpriseWorkspaces;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_EnterpriseWorkspaces.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgv_EnterpriseWorkspaces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_EnterpriseWorkspaces.Location = new System.Drawing.Point(3, 27);
            this.dgv_EnterpriseWorkspaces.MultiSelect = false;
            this.dgv_EnterpriseWorkspaces.Name = "dgv_EnterpriseWorkspaces";
            this.dgv_EnterpriseWorkspaces.ReadOnly = true;
            this.dgv_EnterpriseWorkspaces.Size = new System.Drawing.Size(394, 170);
            this.dgv_EnterpriseWorkspaces.TabIndex = 0;
            this.dgv_EnterpriseWorkspaces.CurrentCellChanged += new System.EventHandler(this.dgv_EnterpriseWorkspaces_CurrentCellChanged);
            // 
            // cntxMnuS_EnterpriseWorkspaces
            // 
            this.cntxMnuS_EnterpriseWorkspaces.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cntxMnuItem_WeldWithLandcadWorkspace});
            this.cntxMnuS_EnterpriseWorkspaces.Name = "cntxMnuS_EnterpriseWorkspaces";
            this.cntxMnuS_EnterpriseWorkspaces.Size = new System.Drawing.Size(178, 26);
            // 
            // cntxMnuItem_WeldWithLandcadWorkspace
            // 
            this.cntxMnuItem_WeldWithLandcadWorkspace.Name = "cntxMnuItem_WeldWithLandcadWorkspace";
            this.cntxMnuItem_WeldWithLandcadWorkspace.Size = new System.Drawing.Size(177, 22);
            this.cntxMnuItem_WeldWithLandcadWorkspace.Text = "Weld with template";
            this.cntxMnuItem_WeldWithLandcadWorkspace.Click += new System.EventHandler(this.cntxMnuItem_WeldWithLandcadWorkspace_Click);
            // 
            // toolStrip_EnterpriseWorkspaces
            // 
            this.toolStrip_EnterpriseWorkspaces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip_EnterpriseWorkspaces.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_WeldWithLandcadWorkspace});
            this.toolStrip_EnterpriseWorkspaces.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_EnterpriseWorkspaces.Name = "toolStrip_EnterpriseWorkspaces";
            this.toolStrip_EnterpriseWorkspaces.Size = new System.Drawing.Size(400, 24);
            this.toolStrip_EnterpriseWorkspaces.TabIndex = 1;
            this.toolStrip_EnterpriseWorkspaces.Text = "toolStrip1";
            // 
            // btn_WeldWithLandcadWorkspace
            // 
            this.btn_WeldWithLandcadWorkspace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_WeldWithLandcadWorkspace.Enabled = false;
            this.btn_WeldWithLandcadWorkspace.Image = ((System.Drawing.Image)(resources.GetObject("btn_WeldWithLandcadWorkspace.Image")));
            this.btn_WeldWithLandcadWorkspace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_WeldWithLandcadWorkspace.Name = "btn_WeldWithLandcadWorkspace";
            this.btn_WeldWithLandcadWorkspace.Size = new System.Drawing.Size(23, 21);
            this.btn_WeldWithLandcadWorkspace.Text = "toolStripButton4";
            this.btn_WeldWithLandcadWorkspace.Click += new System.EventHandler(this.btn_WeldWithLandcadWorkspace_Click);
            // 
            // tlp_Workspaces
            // 
            this.tlp_Workspaces.ColumnCount = 1;
            this.tlp_Workspaces.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Workspaces.Controls.Add(this.toolStrip_Workspaces, 0, 0);
            this.tlp_Workspaces.Controls.Add(this.splitContainer4, 0, 1);
            this.tlp_Workspaces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Workspaces.Location = new System.Drawing.Point(0, 0);
            this.tlp_Workspaces.Name = "tlp_Workspaces";
            this.tlp_Workspaces.RowCount = 2;
            this.tlp_Workspaces.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlp_Workspaces.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Workspaces.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp_Workspaces.Size = new System.Drawing.Size(400, 200);
            this.tlp_Workspaces.TabIndex = 0;
            this.tlp_Workspaces.Leave += new System.EventHandler(this.tlp_Workspaces_Leave);
            this.tlp_Workspaces.Enter += new System.EventHandler(this.tlp_Workspaces_Enter);
            // 
            // toolStrip_Workspaces
            // 
            this.toolStrip_Workspaces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip_Workspaces.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_DeleteWorkspace,
            this.btn_SetWorkspaceAsCurrent});
            this.toolStrip_Workspaces.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_Workspaces.Name = "toolStrip_Workspaces";
            this.toolStrip_Workspaces.Size = new System.Drawing.Size(400, 24);
            this.toolStrip_Workspaces.TabIndex = 1;
            this.toolStrip_Workspaces.Text = "toolStrip1";
            // 
            // btn_DeleteWorkspace
            // 
            this.btn_DeleteWorkspace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_DeleteWorkspace.Enabled = false;
            this.btn_DeleteWorkspace.Image = ((System.Drawing.Image)(resources.GetObject("btn_DeleteWorkspace.Image")));
            this.btn_DeleteWorkspace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_DeleteWorkspace.Name = "btn_DeleteWorkspace";
            this.btn_DeleteWorkspace.Size = new System.Drawing.Size(23, 21);
            this.btn_DeleteWorkspace.Text = "toolStripButton6";
            this.btn_DeleteWorkspace.Click += new System.EventHandler(this.btn_DeleteWorkspace_Click);
            // 
            // btn_SetWorkspaceAsCurrent
            // 
            this.btn_SetWorkspaceAsCurrent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_SetWorkspaceAsCurrent.Enabled = false;
            this.btn_SetWorkspaceAsCurrent.Image = ((System.Drawing.Image)(resources.GetObject("btn_SetWorkspaceAsCurrent.Image")));
            this.btn_SetWorkspaceAsCurrent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_SetWorkspaceAsCurrent.Name = "btn_SetWorkspaceAsCurrent";
            this.btn_SetWorkspaceAsCurrent.Size = new System.Drawing.Size(23, 21);
            this.btn_SetWorkspaceAsCurrent.Text = "toolStripButton7";
            this.btn_SetWorkspaceAsCurrent.Click += new System.EventHandler(this.btn_SetWorkspaceAsCurrent_Click);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(3, 27);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.dgv_Workspaces);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.txtB_WorkspaceDescription);
            this.splitContainer4.Size = new System.Drawing.Size(394, 170);
            this.splitContainer4.SplitterDistance = 78;
            this.splitContainer4.TabIndex = 2;
            // 
            // dgv_Workspaces
            // 
            this.dgv_Workspaces.AllowUserToAddRows = false;
            this.dgv_Workspaces.AllowUserToDeleteRows = false;
            this.dgv_Workspaces.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Workspaces.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgv_Workspaces.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Workspaces.ContextMenuStrip = this.cntxMnuS_Workspaces;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Workspaces.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgv_Workspaces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Workspaces.Location = new System.Drawing.Point(0, 0);
            this.dgv_Workspaces.MultiSelect = false;
            this.dgv_Workspaces.Name = "dgv_Workspaces";
            this.dgv_Workspaces.ReadOnly = true;
            this.dgv_Workspaces.Size = new System.Drawing.Size(394, 78);
            this.dgv_Workspaces.TabIndex = 0;
            this.dgv_Workspaces.CurrentCellChanged += new System.EventHandler(this.dgv_Workspaces_CurrentCellChanged);
            // 
            // cntxMnuS_Workspaces
            // 
            this.cntxMnuS_Workspaces.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cntxMnuItem_DeleteWorkspace,
            this.cntxMnuItem_SetWorkspaceAsCurrent});
            this.cntxMnuS_Workspaces.Name = "cntxMnuS_Workspaces";
            this.cntxMnuS_Workspaces.Size = new System.Drawing.Size(208, 48);
            // 
            // cntxMnuItem_DeleteWorkspace
            // 
            this.cntxMnuItem_DeleteWorkspace.Name = "cntxMnuItem_DeleteWorkspace";
            this.cntxMnuItem_DeleteWorkspace.Size = new System.Drawing.Size(207, 22);
            this.cntxMnuItem_DeleteWorkspace.Text = "Delete workspace";
            this.cntxMnuItem_DeleteWorkspace.Click += new System.EventHandler(this.cntxMnuItem_DeleteWorkspace_Click);
            // 
            // cntxMnuItem_SetWorkspaceAsCurrent
            // 
            this.cntxMnuItem_SetWorkspaceAsCurrent.Name = "cntxMnuItem_SetWorkspaceAsCurrent";
            this.cntxMnuItem_SetWorkspaceAsCurrent.Size = new System.Drawing.Size(207, 22);
            this.cntxMnuItem_SetWorkspaceAsCurrent.Text = "Set workspace as current";
            this.cntxMnuItem_SetWorkspaceAsCurrent.Click += new System.EventHandler(this.cntxMnuItem_SetWorkspaceAsCurrent_Click);
            // 
            // txtB_WorkspaceDescription
            // 
            this.txtB_WorkspaceDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtB_WorkspaceDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtB_WorkspaceDescription.Location = new System.Drawing.Point(0, 0);
            this.txtB_WorkspaceDescription.Multiline = true;
            this.txtB_WorkspaceDescription.Name = "txtB_WorkspaceDescription";
            this.txtB_WorkspaceDescription.ReadOnly = true;
            this.txtB_WorkspaceDescription.Size = new System.Drawing.Size(394, 88);
            this.txtB_WorkspaceDescription.TabIndex = 0;
            this.txtB_WorkspaceDescription.Validating += new System.ComponentModel.CancelEventHandler(this.txtB_WorkspaceDescription_Validating);
            // 
            // cntxMnuS_Versions
            // 
            this.cntxMnuS_Versions.Name = "cntxMnuS_Versions";
            this.cntxMnuS_Versions.Size = new System.Drawing.Size(61, 4);
            // 
            // btn_CreateNewProfile1
            // 
            this.btn_CreateNewProfile1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_CreateNewProfile1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_CreateNewProfile1.Name = "btn_CreateNewProfile1";
            this.btn_CreateNewProfile1.Size = new System.Drawing.Size(23, 21);
            this.btn_CreateNewProfile1.Text = "Create new profile";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 21);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // cntxMnuItem_ValidationOfProfile
            // 
            this.cntxMnuItem_ValidationOfProfile.Name = "cntxMnuItem_ValidationOfProfile";
            this.cntxMnuItem_ValidationOfProfile.Size = new System.Drawing.Size(214, 22);
            this.cntxMnuItem_ValidationOfProfile.Text = "Display validation of profile";
            this.cntxMnuItem_ValidationOfProfile.Click += new System.EventHandler(this.cntxMnuItem_ValidationOfProfile_Click);
            // 
            // XCadVersionContainerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "XCadVersionContainerControl";
            this.Size = new System.Drawing.Size(804, 404);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.tlp_Versions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Versions)).EndInit();
            this.tlp_Profiles.ResumeLayout(false);
            this.tlp_Profiles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Profiles)).EndInit();
            this.cntxMnuS_Profiles.ResumeLayout(false);
            this.toolStrip_Profiles.ResumeLayout(false);
            this.toolStrip_Profiles.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.tlp_EnterpriseWorkspaces.ResumeLayout(false);
            this.tlp_EnterpriseWorkspaces.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_EnterpriseWorkspaces)).EndInit();
            this.cntxMnuS_EnterpriseWorkspaces.ResumeLayout(false);
            this.toolStrip_EnterpriseWorkspaces.ResumeLayout(false);
            this.toolStrip_EnterpriseWorkspaces.PerformLayout();
            this.tlp_Workspaces.ResumeLayout(false);
            this.tlp_Workspaces.PerformLayout();
            this.toolStrip_Workspaces.ResumeLayout(false);
            this.toolStrip_Workspaces.PerformLayout();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Workspaces)).EndInit();
            this.cntxMnuS_Workspaces.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TableLayoutPanel tlp_Versions;
        private System.Windows.Forms.DataGridView dgv_Versions;
        private System.Windows.Forms.TableLayoutPanel tlp_Profiles;
        private System.Windows.Forms.TableLayoutPanel tlp_EnterpriseWorkspaces;
        private System.Windows.Forms.TableLayoutPanel tlp_Workspaces;
        private System.Windows.Forms.DataGridView dgv_EnterpriseWorkspaces;
        private System.Windows.Forms.DataGridView dgv_Workspaces;
        private System.Windows.Forms.ToolStrip toolStrip_Profiles;
        private System.Windows.Forms.ToolStripButton btn_CreateNewProfile;
        private System.Windows.Forms.ToolStripButton btn_DeleteProfile;
        private System.Windows.Forms.ToolStripButton btn_StartWithCurrentProfile;
        private System.Windows.Forms.ToolStrip toolStrip_EnterpriseWorkspaces;
        private System.Windows.Forms.ToolStripButton btn_WeldWithLandcadWorkspace;
        private System.Windows.Forms.ToolStrip toolStrip_Workspaces;
        private System.Windows.Forms.ToolStripButton btn_DeleteWorkspace;
        private System.Windows.Forms.ToolStripButton btn_SetWorkspaceAsCurrent;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.TextBox txtB_WorkspaceDescription;
        private System.Windows.Forms.ToolStripButton btn_UpdateStartupInfo;
        private System.Windows.Forms.ContextMenuStrip cntxMnuS_Profiles;
        private System.Windows.Forms.ToolStripMenuItem cntxMnuItem_CreateNewProfile;
        private System.Windows.Forms.ToolStripMenuItem cntxMnuItem_DeleteProfile;
        private System.Windows.Forms.ToolStripMenuItem cntxMnuItem_StartWithCurrentProfile;
        private System.Windows.Forms.ContextMenuStrip cntxMnuS_Versions;
        private System.Windows.Forms.ContextMenuStrip cntxMnuS_Workspaces;
        private System.Windows.Forms.ContextMenuStrip cntxMnuS_EnterpriseWorkspaces;
        private System.Windows.Forms.ToolStripMenuItem cntxMnuItem_WeldWithLandcadWorkspace;
        private System.Windows.Forms.ToolStripMenuItem cntxMnuItem_DeleteWorkspace;
        private System.Windows.Forms.ToolStripMenuItem cntxMnuItem_SetWorkspaceAsCurrent;
        private System.Windows.Forms.ToolStripButton btn_RenameProfile;
        private System.Windows.Forms.ToolStripMenuItem cntxMnuItem_RenameProfile;
        private System.Windows.Forms.ToolStripButton btn_CreateNewProfile1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem cntxMnuItem_ValidationOfProfile;
        private XCadProfileDataGridView dgv_Profiles;
    }
}
