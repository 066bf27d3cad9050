namespace SYBETO.UI.Manager.Wizards
{
	internal class TestPage : SMS.Windows.Forms.InteriorWizardPage
	{
		#region Controls
		internal System.Windows.Forms.Label lblTestElements;
		internal System.Windows.Forms.Button btnTestElements;
		#endregion

		#region Members
		private System.ComponentModel.IContainer components = null;
		private DlgWiz dlgWiz;
		private void InitializeComponent()
		{
			this.lblTestElements = new System.Windows.Forms.Label();
			this.btnTestElements = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.SuspendLayout();

			// lblTestElements
			this.lblTestElements.Location = new System.Drawing.Point(172, 97);
			this.lblTestElements.Name = "lblTestElements";
			this.lblTestElements.Size = new System.Drawing.Size(304, 98);
			this.lblTestElements.TabIndex = 6;

			// btnTestElements
			this.btnTestElements.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnTestElements.AutoSize = true;
			this.btnTestElements.Location = new System.Drawing.Point(374, 214);
			this.btnTestElements.Name = "btnTestElements";
			this.btnTestElements.Size = new System.Drawing.Size(102, 23);
			this.btnTestElements.TabIndex = 8;
			this.btnTestElements.UseVisualStyleBackColor = true;

			// TestPage
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnTestElements);
			this.Controls.Add(this.lblTestElements);
			this.Name = "TestPage";
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.lblTestElements, 0);
			this.Controls.SetChildIndex(this.btnTestElements, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Construction
		public TestPage(DlgWiz dlgWiz)
		{
			this.dlgWiz = dlgWiz;

			InitializeComponent();

			UpdateMsgText();
		}
		#endregion

		#region UpdateMsg
		public override void UpdateMsgText()
		{
			m_titleLabel.Text = dlgWiz.msg.lblWizPageTestTitle;
			m_subtitleLabel.Text = dlgWiz.msg.lblWizPageTestSubtitle;
			lblTestElements.Text = dlgWiz.msg.lblWizPageTestTestElements;
			btnTestElements.Text = dlgWiz.msg.btnWizPageTestTestElements;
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
			DlgWiz parent = ((DlgWiz)Parent);

			return base.OnWizardBack();
		}

		protected override string OnWizardNext()
		{
			DlgWiz parent = ((DlgWiz)Parent);
			if (parent != null)
			{
				parent.UpdateTaskStatus(this, true);
			}

			return base.OnWizardNext();
		}

		#endregion
	}
}
