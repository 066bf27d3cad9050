/*
 * Lists the picked line elements in lbElements and shows the remaining line and point
 * specification counts, with texts for either the start element or the following ones, chosen by
 * bStartElement. Leaving the page reports to the hosting DlgWiz whether the list holds any entry,
 * and Next stays refused while it is empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SMS.Windows.Forms;

namespace SYBETO.UI.Manager.Wizards
{
	/// <summary>
	/// Page where the line elements are picked, once for the start element (a horizontal line)
	/// and once for the following ones. The host fills lbElements and the remaining line length
	/// and point specification count.
	/// </summary>
	internal class SelectShLinePage : InteriorWizardPage
	{
		internal Label lblElements;
		internal ListBox lbElements;
		internal Button btnSelectElements;
		internal Button btnResetElements;
		internal Label lblRemainingLine;
		internal Label lblRemainingLineCount;
		internal Label lblRemainingPointSpec;
		internal Label lblRemainingPointSpecCount;
		private System.ComponentModel.IContainer components = null;
		private DlgWiz dlgWiz;
		/// <summary>
		/// Fixed in the constructor and assigned before UpdateMsgText runs there; it only switches
		/// the title, subtitle and the two button captions, since the three remaining labels are
		/// shared by both variants.
		/// </summary>
		private bool bStartElement;

		public SelectShLinePage(DlgWiz dlgWiz, bool bStartElement)
		{
			this.dlgWiz = dlgWiz;
			this.bStartElement = bStartElement;

			InitializeComponent();

			this.UpdateMsgText();
		}

		public override void UpdateMsgText()
		{
			if (bStartElement)
			{
				m_titleLabel.Text = dlgWiz.msg.lblWizPageShLineStartTitle;
				m_subtitleLabel.Text = dlgWiz.msg.lblWizPageShLineStartSubtitle;
				btnSelectElements.Text = dlgWiz.msg.btnWizPageShLineStartElements;
				btnResetElements.Text = dlgWiz.msg.btnWizPageShLineStartReset;
			}
			else
			{
				m_titleLabel.Text = dlgWiz.msg.lblWizPageShLineNextTitle;
				m_subtitleLabel.Text = dlgWiz.msg.lblWizPageShLineNextSubtitle;
				btnSelectElements.Text = dlgWiz.msg.btnWizPageShLineNextElements;
				btnResetElements.Text = dlgWiz.msg.btnWizPageShLineNextReset;
			}
			lblElements.Text = dlgWiz.msg.lblWizPageShLineElements;
			lblRemainingLine.Text = dlgWiz.msg.lblWizPageShLineRemainingLine;
			lblRemainingPointSpec.Text = dlgWiz.msg.lblWizPageShLineRemainingPointSpec;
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
			this.lblElements = new Label();
			this.lbElements = new ListBox();
			this.btnSelectElements = new Button();
			this.btnResetElements = new Button();
			this.lblRemainingLine = new Label();
			this.lblRemainingLineCount = new Label();
			this.lblRemainingPointSpec = new Label();
			this.lblRemainingPointSpecCount = new Label();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// lblElements
			// 
			this.lblElements.Location = new Point(172, 68);
			this.lblElements.Name = "lblElements";
			this.lblElements.Size = new Size(150, 23);
			this.lblElements.TabIndex = 6;
			// 
			// lbElements
			// 
			this.lbElements.Location = new Point(172, 90);
			this.lbElements.Name = "lbElements";
			this.lbElements.Size = new Size(180, 150);
			this.lbElements.TabIndex = 7;
			// 
			// btnSelectElements
			// 
			this.btnSelectElements.AutoSize = true;
			this.btnSelectElements.Location = new Point(360, 90);
			this.btnSelectElements.Name = "btnSelectElements";
			this.btnSelectElements.Size = new Size(120, 23);
			this.btnSelectElements.TabIndex = 8;
			this.btnSelectElements.UseVisualStyleBackColor = true;
			// 
			// btnResetElements
			// 
			this.btnResetElements.AutoSize = true;
			this.btnResetElements.Enabled = false;
			this.btnResetElements.Location = new Point(360, 120);
			this.btnResetElements.Name = "btnResetElements";
			this.btnResetElements.Size = new Size(120, 23);
			this.btnResetElements.TabIndex = 9;
			this.btnResetElements.UseVisualStyleBackColor = true;
			// 
			// lblRemainingLine
			// 
			this.lblRemainingLine.Location = new Point(172, 248);
			this.lblRemainingLine.Name = "lblRemainingLine";
			this.lblRemainingLine.Size = new Size(240, 20);
			this.lblRemainingLine.TabIndex = 10;
			// 
			// lblRemainingLineCount
			// 
			this.lblRemainingLineCount.Location = new Point(420, 248);
			this.lblRemainingLineCount.Name = "lblRemainingLineCount";
			this.lblRemainingLineCount.Size = new Size(60, 20);
			this.lblRemainingLineCount.TabIndex = 11;
			this.lblRemainingLineCount.Text = "0";
			// 
			// lblRemainingPointSpec
			// 
			this.lblRemainingPointSpec.Location = new Point(172, 270);
			this.lblRemainingPointSpec.Name = "lblRemainingPointSpec";
			this.lblRemainingPointSpec.Size = new Size(240, 20);
			this.lblRemainingPointSpec.TabIndex = 12;
			// 
			// lblRemainingPointSpecCount
			// 
			this.lblRemainingPointSpecCount.Location = new Point(420, 270);
			this.lblRemainingPointSpecCount.Name = "lblRemainingPointSpecCount";
			this.lblRemainingPointSpecCount.Size = new Size(60, 20);
			this.lblRemainingPointSpecCount.TabIndex = 13;
			this.lblRemainingPointSpecCount.Text = "0";
			// 
			// SelectShLinePage
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.lblElements);
			this.Controls.Add(this.lbElements);
			this.Controls.Add(this.btnSelectElements);
			this.Controls.Add(this.btnResetElements);
			this.Controls.Add(this.lblRemainingLine);
			this.Controls.Add(this.lblRemainingLineCount);
			this.Controls.Add(this.lblRemainingPointSpec);
			this.Controls.Add(this.lblRemainingPointSpecCount);
			this.Name = "SelectShLinePage";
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
				// Back never blocks; the status is true only when at least one element is listed.
				wizardForm.UpdateTaskStatus(this, lbElements.Items.Count > 0);
			}
			return base.OnWizardBack();
		}

		/// <summary>
		/// Next needs at least one picked element.
		/// </summary>
		protected override string OnWizardNext()
		{
			DlgWiz wizardForm = (DlgWiz)Parent;
			// An empty list or a missing DlgWiz parent returns null instead of the base result,
			// without updating the status; once it passes, the status is always recorded as true,
			// as the check just made guarantees a non-empty list.
			if (wizardForm != null && lbElements.Items.Count > 0)
			{
				wizardForm.UpdateTaskStatus(this, true);
				return base.OnWizardNext();
			}
			return null;
		}
	}
}
