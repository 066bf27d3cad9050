namespace SYBETO.UI.Manager.Wizards
{
	internal class FinishPage : SMS.Windows.Forms.ExteriorWizardPage
	{
		#region Controls
		internal System.Windows.Forms.CheckBox chkRemoveTemp;
		#endregion

		#region Members
		private System.ComponentModel.IContainer components = null;
		private DlgWiz dlgWiz;
		private void InitializeComponent()
		{
			this.chkRemoveTemp = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.m_watermarkPicture)).BeginInit();
			this.SuspendLayout();

			this.m_watermarkPicture.Image = global::SYBETO.UI.Manager.Properties.Resources.WSLC2011_164x312;
			this.m_watermarkPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;

			// chkRemoveTemp
			this.chkRemoveTemp.AutoSize = true;
			this.chkRemoveTemp.Checked = true;
			this.chkRemoveTemp.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRemoveTemp.Location = new System.Drawing.Point(173, 293);
			this.chkRemoveTemp.Name = "chkRemoveTemp";
			this.chkRemoveTemp.Size = new System.Drawing.Size(160, 17);
			this.chkRemoveTemp.TabIndex = 2;
			this.chkRemoveTemp.Text = "Remove temporary elements";
			this.chkRemoveTemp.UseVisualStyleBackColor = true;

			// FinishPage
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chkRemoveTemp);
			this.Name = "FinishPage";
			this.Controls.SetChildIndex(this.chkRemoveTemp, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_watermarkPicture, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_watermarkPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Construction
		public FinishPage(DlgWiz dlgWiz)
		{
			this.dlgWiz = dlgWiz;

			InitializeComponent();

			UpdateMsgText();
		}
		#endregion

		#region UpdateMsg
		public override void UpdateMsgText()
		{
			m_titleLabel.Text = dlgWiz.msg.lblWizPageFinishTitle;
			this.chkRemoveTemp.Text = dlgWiz.msg.chkWizPageFinishRemoveTemp;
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
			bool allSolved = dlgWiz.AreAllTasksSolved();
			base.Wizard.SetWizardButtons(SMS.Windows.Forms.WizardButton.Back | SMS.Windows.Forms.WizardButton.Cancel | (allSolved ? SMS.Windows.Forms.WizardButton.Finish : SMS.Windows.Forms.WizardButton.DisabledFinish));

			return true;
		}

		#endregion
	}
}
