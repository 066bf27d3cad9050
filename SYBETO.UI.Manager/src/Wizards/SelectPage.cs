/*
 * Shows how many drawing elements have been picked, keeps the select button enabled only while
 * that count reads "0", and tells the hosting DlgWiz on Back and Next whether anything was picked.
 * The count lives only as the text of lblSelectedCount, so other code sets it as a string and this
 * page compares it with "0".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SMS.Windows.Forms;

namespace SYBETO.UI.Manager.Wizards
{
	/// <summary>
	/// Page where the drawing elements of the new element are picked; the host picks them
	/// (btnSelectElements) and reports their number into lblSelectedCount.
	/// </summary>
	internal class SelectPage : InteriorWizardPage
	{
		internal Label lblSelectedElements;
		internal Label lblSelectedCount;
		internal Button btnSelectElements;
		internal Button btnResetElements;
		private System.ComponentModel.IContainer components = null;
		private DlgWiz dlgWiz;

		public SelectPage(DlgWiz dlgWiz)
		{
			this.dlgWiz = dlgWiz;

			InitializeComponent();

			this.UpdateMsgText();

			// Subscribed after InitializeComponent has already set the text to "0", so the handler
			// does not fire for that first value and the button keeps its default enabled state.
			lblSelectedCount.TextChanged += new EventHandler(lblSelectedCount_TextChanged);
		}

		public override void UpdateMsgText()
		{
			m_titleLabel.Text = dlgWiz.msg.lblWizPageSelectTitle;
			m_subtitleLabel.Text = dlgWiz.msg.lblWizPageSelectSubtitle;
			lblSelectedElements.Text = dlgWiz.msg.lblWizPageSelectSelectedElements;
			btnSelectElements.Text = dlgWiz.msg.btnWizPageSelectSelectElements;
			btnResetElements.Text = dlgWiz.msg.btnWizPageSelectResetElements;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblSelectedElements = new Label();
			this.lblSelectedCount = new Label();
			this.btnSelectElements = new Button();
			this.btnResetElements = new Button();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSelectedElements
			// 
			this.lblSelectedElements.Location = new Point(169, 137);
			this.lblSelectedElements.Name = "lblSelectedElements";
			this.lblSelectedElements.Size = new Size(252, 23);
			this.lblSelectedElements.TabIndex = 6;
			// 
			// lblSelectedCount
			// 
			this.lblSelectedCount.Location = new Point(440, 137);
			this.lblSelectedCount.Name = "lblSelectedCount";
			this.lblSelectedCount.Size = new Size(36, 23);
			this.lblSelectedCount.TabIndex = 7;
			this.lblSelectedCount.Text = "0";
			// 
			// btnSelectElements
			// 
			this.btnSelectElements.AutoSize = true;
			this.btnSelectElements.Location = new Point(172, 204);
			this.btnSelectElements.Name = "btnSelectElements";
			this.btnSelectElements.Size = new Size(100, 23);
			this.btnSelectElements.TabIndex = 8;
			this.btnSelectElements.UseVisualStyleBackColor = true;
			// 
			// btnResetElements
			// 
			this.btnResetElements.AutoSize = true;
			this.btnResetElements.Location = new Point(376, 204);
			this.btnResetElements.Name = "btnResetElements";
			this.btnResetElements.Size = new Size(100, 23);
			this.btnResetElements.TabIndex = 9;
			this.btnResetElements.UseVisualStyleBackColor = true;
			// 
			// SelectPage
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.lblSelectedElements);
			this.Controls.Add(this.lblSelectedCount);
			this.Controls.Add(this.btnSelectElements);
			this.Controls.Add(this.btnResetElements);
			this.Name = "SelectPage";
			this.Controls.SetChildIndex(this.lblSelectedElements, 0);
			this.Controls.SetChildIndex(this.lblSelectedCount, 0);
			this.Controls.SetChildIndex(this.btnSelectElements, 0);
			this.Controls.SetChildIndex(this.btnResetElements, 0);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		protected override bool OnSetActive()
		{
			if (!base.OnSetActive())
				return false;

			Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
			return true;
		}

		protected override string OnWizardBack()
		{
			DlgWiz wizardForm = (DlgWiz)Parent;
			if (wizardForm != null)
			{
				// Back is never blocked; the status passed is true for any label text other than
				// "0".
				wizardForm.UpdateTaskStatus(this, lblSelectedCount.Text != "0");
			}
			return base.OnWizardBack();
		}

		protected override string OnWizardNext()
		{
			DlgWiz wizardForm = (DlgWiz)Parent;
			// The host's CheckSelectedElementsCount decides; when it fails, null is returned
			// instead of the base result and the task status is left unchanged.
			if (wizardForm != null && wizardForm.CheckSelectedElementsCount())
			{
				wizardForm.UpdateTaskStatus(this, lblSelectedCount.Text != "0");
				return base.OnWizardNext();
			}
			return null;
		}

		private void lblSelectedCount_TextChanged(object sender, EventArgs e)
		{
			// Any text other than exactly "0", including an empty one, disables picking, so only
			// one selection is allowed until the count goes back to "0".
			btnSelectElements.Enabled = lblSelectedCount.Text == "0";
		}
	}
}
