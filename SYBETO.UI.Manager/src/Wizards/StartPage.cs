/*
 * Welcome page with a watermark image, a title, a description and a hint on how to go on, all
 * texts taken from the wizard's message set so UpdateMsgText can refresh them.
 */
using System.Drawing;
using System.Windows.Forms;
using SMS.Windows.Forms;

namespace SYBETO.UI.Manager.Wizards
{
	/// <summary>
	/// Welcome page of every wizard: what it does and how to go on.
	/// </summary>
	internal class StartPage : SMS.Windows.Forms.ExteriorWizardPage
	{
		internal Label lblDescription;
		internal Label lblNext;
		private System.ComponentModel.IContainer components = null;
		private DlgWiz dlgWiz;

		public StartPage(DlgWiz dlgWiz)
		{
			this.dlgWiz = dlgWiz;

			InitializeComponent();

			UpdateMsgText();
		}

		public override void UpdateMsgText()
		{
			m_titleLabel.Text = dlgWiz.msg.lblWizPageStartTitle;
			lblDescription.Text = dlgWiz.msg.lblWizPageStartDescription;
			lblNext.Text = dlgWiz.msg.lblWizPageStartNext;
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
			this.lblDescription = new Label();
			this.lblNext = new Label();
			((System.ComponentModel.ISupportInitialize)(this.m_watermarkPicture)).BeginInit();
			this.SuspendLayout();

			this.m_watermarkPicture.Image = global::SYBETO.UI.Manager.Properties.Resources.WSLC2011_164x312;
			this.m_watermarkPicture.SizeMode = PictureBoxSizeMode.AutoSize;

			// lblDescription
			this.lblDescription.Location = new Point(173, 100);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new Size(300, 80);
			this.lblDescription.TabIndex = 2;

			// lblNext
			this.lblNext.Location = new Point(173, 280);
			this.lblNext.Name = "lblNext";
			this.lblNext.Size = new Size(300, 23);
			this.lblNext.TabIndex = 3;

			// StartPage
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.lblNext);
			this.Name = "StartPage";
			this.Controls.SetChildIndex(this.lblDescription, 0);
			this.Controls.SetChildIndex(this.lblNext, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_watermarkPicture, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_watermarkPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		protected override bool OnSetActive()
		{
			if (!base.OnSetActive())
				return false;

			// Back is left out here, unlike the interior pages, which offer Back and Next.
			base.Wizard.SetWizardButtons(WizardButton.Next | WizardButton.Cancel);

			return true;
		}
	}
}
