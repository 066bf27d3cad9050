namespace SYBETO.UI.Manager.Wizards
{
	internal class SelectPLSPage : SMS.Windows.Forms.InteriorWizardPage
	{
		#region Controls
		internal System.Windows.Forms.Label lblSelectedPLS;
		internal System.Windows.Forms.Button btnSelectPLS;
		internal System.Windows.Forms.Button btnResetPLS;
		#endregion

		#region Members
		private System.ComponentModel.IContainer components = null;
		private DlgWiz dlgWiz;
		private void InitializeComponent()
		{
			this.lblSelectedPLS = new System.Windows.Forms.Label();
			this.btnSelectPLS = new System.Windows.Forms.Button();
			this.btnResetPLS = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.SuspendLayout();

			// lblSelectedPLS
			this.lblSelectedPLS.Location = new System.Drawing.Point(172, 137);
			this.lblSelectedPLS.Name = "lblSelectedPLS";
			this.lblSelectedPLS.Size = new System.Drawing.Size(304, 23);
			this.lblSelectedPLS.TabIndex = 6;

			// btnSelectPLS
			this.btnSelectPLS.AutoSize = true;
			this.btnSelectPLS.Location = new System.Drawing.Point(172, 214);
			this.btnSelectPLS.Name = "btnSelectPLS";
			this.btnSelectPLS.Size = new System.Drawing.Size(100, 23);
			this.btnSelectPLS.TabIndex = 8;
			this.btnSelectPLS.UseVisualStyleBackColor = true;

			// btnResetPLS
			this.btnResetPLS.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnResetPLS.AutoSize = true;
			this.btnResetPLS.Location = new System.Drawing.Point(376, 214);
			this.btnResetPLS.Name = "btnResetPLS";
			this.btnResetPLS.Size = new System.Drawing.Size(100, 23);
			this.btnResetPLS.TabIndex = 9;
			this.btnResetPLS.UseVisualStyleBackColor = true;

			// SelectPLSPage
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnResetPLS);
			this.Controls.Add(this.btnSelectPLS);
			this.Controls.Add(this.lblSelectedPLS);
			this.Name = "SelectPLSPage";
			this.Controls.SetChildIndex(this.lblSelectedPLS, 0);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.btnSelectPLS, 0);
			this.Controls.SetChildIndex(this.btnResetPLS, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Construction
		public SelectPLSPage(DlgWiz dlgWiz)
		{
			this.dlgWiz = dlgWiz;

			InitializeComponent();

			UpdateMsgText();
		}
		#endregion

		#region UpdateMsg
		public override void UpdateMsgText()
		{
			m_titleLabel.Text = dlgWiz.msg.lblWizPageSelectTitle;
			m_subtitleLabel.Text = dlgWiz.msg.lblWizPageSelectSubtitle;
			lblSelectedPLS.Text = dlgWiz.msg.lblWizPageSelectSelectedElements;
			btnSelectPLS.Text = dlgWiz.msg.btnWizPageSelectSelectElements;
			btnResetPLS.Text = dlgWiz.msg.btnWizPageSelectResetElements;
		}
		#endregion

		#region Methods
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Events

		protected override bool OnSetActive()
		{
			if (!base.OnSetActive())
				return false;

			// Set the wizard buttons
			base.Wizard.SetWizardButtons(SMS.Windows.Forms.WizardButton.Back | SMS.Windows.Forms.WizardButton.Next | SMS.Windows.Forms.WizardButton.Cancel);

			return true;
		}

		protected override string OnWizardBack()
		{
			DlgWiz parent = (DlgWiz)Parent;
			if (parent != null)
			{
				parent.UpdateTaskStatus(this, lblSelectedPLS.Visible);
			}

			return base.OnWizardBack();
		}

		protected override string OnWizardNext()
		{
			DlgWiz parent = (DlgWiz)Parent;
			if (parent != null && lblSelectedPLS.Visible)
			{
				parent.UpdateTaskStatus(this, true);
				return base.OnWizardNext();
			}

			return null;
		}

		#endregion
	}
}
