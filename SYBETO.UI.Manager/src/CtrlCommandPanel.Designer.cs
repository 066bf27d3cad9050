namespace SYBETO.UI.Manager
{
    using System.Windows.Forms;

    public class CtrlCommandPanel : UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        internal TableLayoutPanel panelTableLayout;
        internal Button btnUse;
        internal Button btnMisc;
        internal Button btnClose;
        internal Button btnHelp;

        DlgMain dlgMain;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.panelTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.btnUse = new System.Windows.Forms.Button();
            this.btnMisc = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.panelTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTableLayout
            // 
            this.panelTableLayout.ColumnCount = 4;
            this.panelTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.panelTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.panelTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.panelTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.panelTableLayout.Controls.Add(this.btnUse, 0, 0);
            this.panelTableLayout.Controls.Add(this.btnMisc, 1, 0);
            this.panelTableLayout.Controls.Add(this.btnClose, 2, 0);
            this.panelTableLayout.Controls.Add(this.btnHelp, 3, 0);
            this.panelTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTableLayout.Location = new System.Drawing.Point(0, 0);
            this.panelTableLayout.Name = "panelTableLayout";
            this.panelTableLayout.RowCount = 1;
            this.panelTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelTableLayout.Size = new System.Drawing.Size(507, 48);
            this.panelTableLayout.TabIndex = 0;
            // 
            // btnUse
            // 
            this.btnUse.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnUse.Location = new System.Drawing.Point(3, 3);
            this.btnUse.Name = "btnUse";
            this.btnUse.Size = new System.Drawing.Size(120, 26);
            this.btnUse.TabIndex = 0;
            this.btnUse.UseVisualStyleBackColor = true;
            this.btnUse.SizeChanged += new System.EventHandler(this.btnCommand_SizeChanged);
            // 
            // btnMisc
            // 
            this.btnMisc.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMisc.Location = new System.Drawing.Point(129, 3);
            this.btnMisc.Name = "btnMisc";
            this.btnMisc.Size = new System.Drawing.Size(120, 26);
            this.btnMisc.TabIndex = 1;
            this.btnMisc.UseVisualStyleBackColor = true;
            this.btnMisc.SizeChanged += new System.EventHandler(this.btnCommand_SizeChanged);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnClose.Location = new System.Drawing.Point(255, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 26);
            this.btnClose.TabIndex = 2;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.SizeChanged += new System.EventHandler(this.btnCommand_SizeChanged);
            // 
            // btnHelp
            // 
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnHelp.Location = new System.Drawing.Point(381, 3);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(123, 26);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.SizeChanged += new System.EventHandler(this.btnCommand_SizeChanged);
            // 
            // CtrlCommandPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelTableLayout);
            this.Name = "CtrlCommandPanel";
            this.Size = new System.Drawing.Size(507, 48);
            this.panelTableLayout.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public CtrlCommandPanel(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;

            InitializeComponent();

            UpdateComponentText();
        }

        internal void UpdateComponentText()
        {
            btnUse.Text = dlgMain.msg.btnUse;
            btnMisc.Text = dlgMain.msg.btnMisc;
            btnClose.Text = dlgMain.msg.btnClose;
            btnHelp.Text = dlgMain.msg.btnHelp;
        }

        internal void SetButtonText(Button button)
        {
            if (button == btnUse)
            {
                button.Text = dlgMain.mnuElementUse.Text;
            }

            if (button == btnMisc)
            {
                button.Text = dlgMain.mnuElementX1.Text;
            }

            if (button == btnClose)
            {
                button.Text = dlgMain.msg.btnClose;
            }

            if (button == btnHelp)
            {
                button.Text = dlgMain.msg.btnHelp;
            }
        }

        private void btnCommand_SizeChanged(object sender, System.EventArgs e)
        {
            Button button = sender as Button;

            if (button != null)
            {
                SetButtonText(button);

                if (button.Width > 16 + button.Text.Length * 9)
                {
                    button.TextImageRelation = TextImageRelation.Overlay;
                }
                else
                    if (button.Width > 16 + 20)
                    {
                        button.TextImageRelation = TextImageRelation.ImageBeforeText;
                    }
                    else
                    {
                        button.Text = "";
                    }
            }
        }
    }
}
