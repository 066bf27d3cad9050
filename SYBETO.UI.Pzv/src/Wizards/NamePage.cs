/*
 * Wizard page that collects a name and a description and takes its texts, header image and element
 * type from the DlgWiz it is given. The Next button is enabled only while both text boxes are
 * non-empty. This check runs when the page becomes active and after each text change. Moving on
 * with Next marks task 2 as done and returns the message text for the current element type. Going
 * back with Back marks task 2 as not done.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using SMS.Windows.Forms;

namespace SYBETO.UI.Pzv.Wizards
{
	/// <summary>
	/// Seite für die Namenvergabe und die Beschreibung
	/// </summary>
	internal class NamePage : InteriorWizardPage
	{
		internal System.Windows.Forms.TextBox txtNameDesc;
		internal System.Windows.Forms.TextBox txtName;
		internal System.Windows.Forms.Label lblNameDesc;
		internal System.Windows.Forms.Label lblName;
		private System.ComponentModel.IContainer components = null;
		//
		// Zeiger für Zugriff auf die DlgWiz-Klasse der weiteren Verarbeitung
		//
		private DlgWiz dlgWiz = null;

		public NamePage(DlgWiz dlgWiz) : base()
		{
			// Must be assigned before UpdateMsgText runs, because that method reads dlgWiz.msg,
			// dlgWiz.symbolType and dlgWiz.imageList32.
			this.dlgWiz = dlgWiz;

			// Creates the controls that UpdateMsgText writes its texts into, so it has to run
			// first.
			InitializeComponent();
			UpdateMsgText();
			// Both boxes share one handler, so a change in either one rechecks whether Next may be
			// enabled.
			this.txtNameDesc.TextChanged +=new EventHandler(this.txtNameDesc_TextChanged);
			this.txtName.TextChanged +=new EventHandler(this.txtNameDesc_TextChanged);
		}

		/// <summary>
		/// Initialisierung der Texte für die diese WizardPage
		/// </summary>
		public override void UpdateMsgText()
		{
			// Textnachrichten
			this.Name = dlgWiz.msg.lblWizPageNameTitle;
			// Anpassung Symbole und Titelzeile
			switch (dlgWiz.symbolType)
			{
				case DlgWiz.ElementType.Block:
					m_titleLabel.Text = dlgWiz.msg.lblWizPageBlock;
					m_headerPicture.Image = (Image)dlgWiz.imageList32.Images[1];
					break;
				case DlgWiz.ElementType.Line:
					m_titleLabel.Text = dlgWiz.msg.lblWizPageLine;
					m_headerPicture.Image = (Image)dlgWiz.imageList32.Images[2];
					break;
				case DlgWiz.ElementType.LineHatch:
					m_titleLabel.Text = dlgWiz.msg.lblWizPageLineHatch;
					m_headerPicture.Image = (Image)dlgWiz.imageList32.Images[3];
					break;
				case DlgWiz.ElementType.Hatch:
					m_titleLabel.Text = dlgWiz.msg.lblWizPageHatch;
					m_headerPicture.Image = (Image)dlgWiz.imageList32.Images[4];
					break;
				// For any other element type, the title and header image keep whatever values they
				// had before.
				default:
					break;
			}
			m_subtitleLabel.Text = dlgWiz.msg.lblWizPageNameSubtitle;
			this.lblName.Text = dlgWiz.msg.lblWizPageNameName;
			this.lblNameDesc.Text = dlgWiz.msg.lblWizPageNameNameDesc;
		}

		/// <summary>
		/// Freigabe der verwendeten Ressourcen
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Initialisierung der Komponenten / Internal Use Only.
		/// Do not use the code editor to modify it.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtNameDesc = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.lblNameDesc = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.SuspendLayout();
			// txtName
			this.txtName.Location = new System.Drawing.Point(172, 247);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(297, 20);
			this.txtName.TabIndex = 9;
			// txtNameDesc
			this.txtNameDesc.Location = new System.Drawing.Point(172, 126);
			this.txtNameDesc.Multiline = true;
			this.txtNameDesc.Name = "txtNameDesc";
			this.txtNameDesc.Size = new System.Drawing.Size(297, 57);
			this.txtNameDesc.TabIndex = 7;			
			// lblName
			this.lblName.Location = new System.Drawing.Point(172, 221);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(297, 23);
			this.lblName.TabIndex = 8;
			this.lblName.Text = "Name: (wird als Dianame verwendet)";			
			// lblNameDesc
			this.lblNameDesc.Location = new System.Drawing.Point(172, 100);
			this.lblNameDesc.Name = "lblNameDesc";
			this.lblNameDesc.Size = new System.Drawing.Size(297, 23);
			this.lblNameDesc.TabIndex = 6;
			this.lblNameDesc.Text = "Bezeichnung:";			

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblNameDesc);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtNameDesc);			
			this.Controls.Add(this.txtName);						
			this.Name = "NamePage";
			this.Controls.SetChildIndex(this.txtName, 0);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.txtNameDesc, 0);
			this.Controls.SetChildIndex(this.lblName, 0);
			this.Controls.SetChildIndex(this.lblNameDesc, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region Click Button Behandlung
		/// <summary>
		/// Die Seite erhält den Focus. Texte werden aktualisiert und die
		/// Buttons je nach Eingabe freigegeben.
		/// </summary>
		/// <returns>true, wenn die Seite aktiviert wurde</returns>
		protected override bool OnSetActive()
		{
			if(!base.OnSetActive())
			{
				return false;
			}
			// The texts are refreshed on every activation, so changes to dlgWiz.msg or symbolType
			// made since the last visit appear here.
			this.UpdateMsgText();
			// A box that holds only spaces counts as filled, so Next is enabled for it.
			if (txtName.Text != "" && txtNameDesc.Text != "")
				Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next | WizardButton.Cancel);
			else
				Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Cancel);

			return true;
		}

		/// <summary>
		/// Click auf den BACK-Button
		/// </summary>
		/// <returns>die vorhergehende Seite</returns>
		protected override string OnWizardBack()
		{
			// Clears task 2 before the base class returns the previous page.
			this.dlgWiz.UpdateTaskStatus(2, false);
			return base.OnWizardBack();
		}

		/// <summary>
		/// Click auf den NEXT-Button (bzw. FINISH)
		/// </summary>
		/// <returns>die bzw. keine nachfolgene Seite.</returns>
		protected override string OnWizardNext()
		{
			if (txtName.Text != "" && txtNameDesc.Text != "")
			{
				// Task 2 is marked done only when both fields are filled.
				this.dlgWiz.UpdateTaskStatus(2, true);
				// Anpassung Symbole und Titelzeile
				switch (dlgWiz.symbolType)
				{
					case DlgWiz.ElementType.Block:
						return dlgWiz.msg.lblWizPageBlock;
					case DlgWiz.ElementType.Line:
						return dlgWiz.msg.lblWizPageLine;
					case DlgWiz.ElementType.LineHatch:
						return dlgWiz.msg.lblWizPageLineHatch;
					case DlgWiz.ElementType.Hatch:
						return dlgWiz.msg.lblWizPageHatch;
					default:
						return null;
				}
			}
			// Reached when either box is empty; the warning is shown and null is returned.
			MessageBox.Show(this, dlgWiz.msg.msgMissingName, dlgWiz.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return null;
		}
		#endregion
		
		#region TextChanged

		protected void txtNameDesc_TextChanged(object sender, EventArgs e)
		{
			// Applies the same rule as OnSetActive, so the buttons update while the user types.
			if (txtNameDesc.Text != "" && txtName.Text != "")
				Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next | WizardButton.Cancel);
			else
				Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Cancel);
		}

		#endregion

	}
}
