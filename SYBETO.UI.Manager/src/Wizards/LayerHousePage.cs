/*
 * Wizard page that shows one row per layer choice, each a label, a read-only text box and a "..."
 * button, for a selected layer and seven further layers. The title, subtitle and label texts come
 * from the message set of the DlgWiz passed to the constructor, so changing language means calling
 * UpdateMsgText again. When the user leaves the page by Back or Next, the page tells its parent
 * wizard whether a selected layer is present. That is judged only by the selected-layer text box
 * not being empty.
 */
using System.Windows.Forms;

using SMS.Windows.Forms;

namespace SYBETO.UI.Manager.Wizards
{
	internal class LayerHousePage : SMS.Windows.Forms.InteriorWizardPage
	{
		internal System.Windows.Forms.Label lblSelectedLayer;
		internal System.Windows.Forms.TextBox txtSelectedLayer;
		internal System.Windows.Forms.Button btnSelectLayer;
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Button btnWallLayer;
		internal System.Windows.Forms.TextBox txtWallLayer;
		internal System.Windows.Forms.Label lblWallLayer;
		internal System.Windows.Forms.Button btnBaseLineLayer;
		internal System.Windows.Forms.TextBox txtBaseLineLayer;
		internal System.Windows.Forms.Label lblBaseLineLayer;
		internal System.Windows.Forms.Button btnRoofLineLayer;
		internal System.Windows.Forms.TextBox txtRoofLineLayer;
		internal System.Windows.Forms.Label lblRoofLineLayer;
		internal System.Windows.Forms.Button btnRoofLayer;
		internal System.Windows.Forms.TextBox txtRoofLayer;
		internal System.Windows.Forms.Label lblRoofLayer;
		internal System.Windows.Forms.Button btnBorderLayer;
		internal System.Windows.Forms.TextBox txtBorderLayer;
		internal System.Windows.Forms.Label lblBorderLayer;
		internal System.Windows.Forms.Button btnWindowLayer;
		internal System.Windows.Forms.TextBox txtWindowLayer;
		internal System.Windows.Forms.Label lblWindowLayer;
		internal System.Windows.Forms.Button btnDistAreaLayer;
		internal System.Windows.Forms.TextBox txtDistAreaLayer;
		internal System.Windows.Forms.Label lblDistAreaLayer;
		/// <summary>
		/// Owning wizard, kept so that UpdateMsgText can read its message texts; the Back and Next
		/// handlers use Parent instead.
		/// </summary>
		DlgWiz dlgWiz;

		public LayerHousePage(DlgWiz dlgWiz)
		{
			this.dlgWiz = dlgWiz;

			// The controls must exist before UpdateMsgText assigns their Text, so this call has to
			// come first.
			this.InitializeComponent();

			this.UpdateMsgText();
		}

		/// <summary>
		/// Only the header, the labels and the select button get message texts; the other "..."
		/// buttons keep the text the designer gave them.
		/// </summary>
		public override void UpdateMsgText()
		{
			base.m_titleLabel.Text = dlgWiz.msg.lblWizPageLayerTitle;
			base.m_subtitleLabel.Text = dlgWiz.msg.lblWizPageLayerSubtitle;

			lblSelectedLayer.Text = dlgWiz.msg.lblWizPageLayerSelectedLayer;
			lblWallLayer.Text = dlgWiz.msg.lblWizPageHouseLayerWall;
			lblBaseLineLayer.Text = dlgWiz.msg.lblWizPageHouseLayerBaseLine;
			lblRoofLineLayer.Text = dlgWiz.msg.lblWizPageHouseLayerRoofLine;
			lblRoofLayer.Text = dlgWiz.msg.lblWizPageHouseLayerRoof;
			lblBorderLayer.Text = dlgWiz.msg.lblWizPageHouseLayerBorder;
			lblWindowLayer.Text = dlgWiz.msg.lblWizPageHouseLayerWindow;
			lblDistAreaLayer.Text = dlgWiz.msg.lblWizPageHouseLayerDistArea;

			btnSelectLayer.Text = dlgWiz.msg.btnWizPageLayerSelectLayer;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			this.lblSelectedLayer = new System.Windows.Forms.Label();
			this.txtSelectedLayer = new System.Windows.Forms.TextBox();
			this.btnSelectLayer = new System.Windows.Forms.Button();
			this.btnWallLayer = new System.Windows.Forms.Button();
			this.txtWallLayer = new System.Windows.Forms.TextBox();
			this.lblWallLayer = new System.Windows.Forms.Label();
			this.btnBaseLineLayer = new System.Windows.Forms.Button();
			this.txtBaseLineLayer = new System.Windows.Forms.TextBox();
			this.lblBaseLineLayer = new System.Windows.Forms.Label();
			this.btnRoofLineLayer = new System.Windows.Forms.Button();
			this.txtRoofLineLayer = new System.Windows.Forms.TextBox();
			this.lblRoofLineLayer = new System.Windows.Forms.Label();
			this.btnRoofLayer = new System.Windows.Forms.Button();
			this.txtRoofLayer = new System.Windows.Forms.TextBox();
			this.lblRoofLayer = new System.Windows.Forms.Label();
			this.btnBorderLayer = new System.Windows.Forms.Button();
			this.txtBorderLayer = new System.Windows.Forms.TextBox();
			this.lblBorderLayer = new System.Windows.Forms.Label();
			this.btnWindowLayer = new System.Windows.Forms.Button();
			this.txtWindowLayer = new System.Windows.Forms.TextBox();
			this.lblWindowLayer = new System.Windows.Forms.Label();
			this.btnDistAreaLayer = new System.Windows.Forms.Button();
			this.txtDistAreaLayer = new System.Windows.Forms.TextBox();
			this.lblDistAreaLayer = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSelectedLayer
			// 
			this.lblSelectedLayer.Location = new System.Drawing.Point(166, 67);
			this.lblSelectedLayer.Name = "lblSelectedLayer";
			this.lblSelectedLayer.Size = new System.Drawing.Size(82, 23);
			this.lblSelectedLayer.TabIndex = 6;
			this.lblSelectedLayer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSelectedLayer
			// 
			this.txtSelectedLayer.BackColor = System.Drawing.SystemColors.Window;
			this.txtSelectedLayer.Location = new System.Drawing.Point(254, 67);
			this.txtSelectedLayer.Name = "txtSelectedLayer";
			this.txtSelectedLayer.ReadOnly = true;
			this.txtSelectedLayer.Size = new System.Drawing.Size(196, 20);
			this.txtSelectedLayer.TabIndex = 7;
			// 
			// btnSelectLayer
			// 
			this.btnSelectLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelectLayer.Location = new System.Drawing.Point(452, 67);
			this.btnSelectLayer.Name = "btnSelectLayer";
			this.btnSelectLayer.Size = new System.Drawing.Size(27, 23);
			this.btnSelectLayer.TabIndex = 8;
			this.btnSelectLayer.Text = "...";
			this.btnSelectLayer.UseVisualStyleBackColor = true;
			// 
			// btnWallLayer
			// 
			this.btnWallLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnWallLayer.Location = new System.Drawing.Point(452, 97);
			this.btnWallLayer.Name = "btnWallLayer";
			this.btnWallLayer.Size = new System.Drawing.Size(27, 23);
			this.btnWallLayer.TabIndex = 11;
			this.btnWallLayer.Text = "...";
			this.btnWallLayer.UseVisualStyleBackColor = true;
			// 
			// txtWallLayer
			// 
			this.txtWallLayer.BackColor = System.Drawing.SystemColors.Window;
			this.txtWallLayer.Location = new System.Drawing.Point(254, 97);
			this.txtWallLayer.Name = "txtWallLayer";
			this.txtWallLayer.ReadOnly = true;
			this.txtWallLayer.Size = new System.Drawing.Size(196, 20);
			this.txtWallLayer.TabIndex = 10;
			// 
			// lblWallLayer
			// 
			this.lblWallLayer.Location = new System.Drawing.Point(166, 97);
			this.lblWallLayer.Name = "lblWallLayer";
			this.lblWallLayer.Size = new System.Drawing.Size(82, 23);
			this.lblWallLayer.TabIndex = 9;
			this.lblWallLayer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnBaseLineLayer
			// 
			this.btnBaseLineLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBaseLineLayer.Location = new System.Drawing.Point(452, 127);
			this.btnBaseLineLayer.Name = "btnBaseLineLayer";
			this.btnBaseLineLayer.Size = new System.Drawing.Size(27, 23);
			this.btnBaseLineLayer.TabIndex = 14;
			this.btnBaseLineLayer.Text = "...";
			this.btnBaseLineLayer.UseVisualStyleBackColor = true;
			// 
			// txtBaseLineLayer
			// 
			this.txtBaseLineLayer.BackColor = System.Drawing.SystemColors.Window;
			this.txtBaseLineLayer.Location = new System.Drawing.Point(254, 127);
			this.txtBaseLineLayer.Name = "txtBaseLineLayer";
			this.txtBaseLineLayer.ReadOnly = true;
			this.txtBaseLineLayer.Size = new System.Drawing.Size(196, 20);
			this.txtBaseLineLayer.TabIndex = 13;
			// 
			// lblBaseLineLayer
			// 
			this.lblBaseLineLayer.Location = new System.Drawing.Point(166, 127);
			this.lblBaseLineLayer.Name = "lblBaseLineLayer";
			this.lblBaseLineLayer.Size = new System.Drawing.Size(82, 23);
			this.lblBaseLineLayer.TabIndex = 12;
			this.lblBaseLineLayer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnRoofLineLayer
			// 
			this.btnRoofLineLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRoofLineLayer.Location = new System.Drawing.Point(452, 157);
			this.btnRoofLineLayer.Name = "btnRoofLineLayer";
			this.btnRoofLineLayer.Size = new System.Drawing.Size(27, 23);
			this.btnRoofLineLayer.TabIndex = 17;
			this.btnRoofLineLayer.Text = "...";
			this.btnRoofLineLayer.UseVisualStyleBackColor = true;
			// 
			// txtRoofLineLayer
			// 
			this.txtRoofLineLayer.BackColor = System.Drawing.SystemColors.Window;
			this.txtRoofLineLayer.Location = new System.Drawing.Point(254, 157);
			this.txtRoofLineLayer.Name = "txtRoofLineLayer";
			this.txtRoofLineLayer.ReadOnly = true;
			this.txtRoofLineLayer.Size = new System.Drawing.Size(196, 20);
			this.txtRoofLineLayer.TabIndex = 16;
			// 
			// lblRoofLineLayer
			// 
			this.lblRoofLineLayer.Location = new System.Drawing.Point(166, 157);
			this.lblRoofLineLayer.Name = "lblRoofLineLayer";
			this.lblRoofLineLayer.Size = new System.Drawing.Size(82, 23);
			this.lblRoofLineLayer.TabIndex = 15;
			this.lblRoofLineLayer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnRoofLayer
			// 
			this.btnRoofLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRoofLayer.Location = new System.Drawing.Point(452, 187);
			this.btnRoofLayer.Name = "btnRoofLayer";
			this.btnRoofLayer.Size = new System.Drawing.Size(27, 23);
			this.btnRoofLayer.TabIndex = 20;
			this.btnRoofLayer.Text = "...";
			this.btnRoofLayer.UseVisualStyleBackColor = true;
			// 
			// txtRoofLayer
			// 
			this.txtRoofLayer.BackColor = System.Drawing.SystemColors.Window;
			this.txtRoofLayer.Location = new System.Drawing.Point(254, 187);
			this.txtRoofLayer.Name = "txtRoofLayer";
			this.txtRoofLayer.ReadOnly = true;
			this.txtRoofLayer.Size = new System.Drawing.Size(196, 20);
			this.txtRoofLayer.TabIndex = 19;
			// 
			// lblRoofLayer
			// 
			this.lblRoofLayer.Location = new System.Drawing.Point(166, 187);
			this.lblRoofLayer.Name = "lblRoofLayer";
			this.lblRoofLayer.Size = new System.Drawing.Size(82, 23);
			this.lblRoofLayer.TabIndex = 18;
			this.lblRoofLayer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnBorderLayer
			// 
			this.btnBorderLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBorderLayer.Location = new System.Drawing.Point(452, 217);
			this.btnBorderLayer.Name = "btnBorderLayer";
			this.btnBorderLayer.Size = new System.Drawing.Size(27, 23);
			this.btnBorderLayer.TabIndex = 23;
			this.btnBorderLayer.Text = "...";
			this.btnBorderLayer.UseVisualStyleBackColor = true;
			// 
			// txtBorderLayer
			// 
			this.txtBorderLayer.BackColor = System.Drawing.SystemColors.Window;
			this.txtBorderLayer.Location = new System.Drawing.Point(254, 217);
			this.txtBorderLayer.Name = "txtBorderLayer";
			this.txtBorderLayer.ReadOnly = true;
			this.txtBorderLayer.Size = new System.Drawing.Size(196, 20);
			this.txtBorderLayer.TabIndex = 22;
			// 
			// lblBorderLayer
			// 
			this.lblBorderLayer.Location = new System.Drawing.Point(166, 217);
			this.lblBorderLayer.Name = "lblBorderLayer";
			this.lblBorderLayer.Size = new System.Drawing.Size(82, 23);
			this.lblBorderLayer.TabIndex = 21;
			this.lblBorderLayer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnWindowLayer
			// 
			this.btnWindowLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnWindowLayer.Location = new System.Drawing.Point(452, 247);
			this.btnWindowLayer.Name = "btnWindowLayer";
			this.btnWindowLayer.Size = new System.Drawing.Size(27, 23);
			this.btnWindowLayer.TabIndex = 26;
			this.btnWindowLayer.Text = "...";
			this.btnWindowLayer.UseVisualStyleBackColor = true;
			// 
			// txtWindowLayer
			// 
			this.txtWindowLayer.BackColor = System.Drawing.SystemColors.Window;
			this.txtWindowLayer.Location = new System.Drawing.Point(254, 247);
			this.txtWindowLayer.Name = "txtWindowLayer";
			this.txtWindowLayer.ReadOnly = true;
			this.txtWindowLayer.Size = new System.Drawing.Size(196, 20);
			this.txtWindowLayer.TabIndex = 25;
			// 
			// lblWindowLayer
			// 
			this.lblWindowLayer.Location = new System.Drawing.Point(166, 247);
			this.lblWindowLayer.Name = "lblWindowLayer";
			this.lblWindowLayer.Size = new System.Drawing.Size(82, 23);
			this.lblWindowLayer.TabIndex = 24;
			this.lblWindowLayer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnDistAreaLayer
			// 
			this.btnDistAreaLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDistAreaLayer.Location = new System.Drawing.Point(452, 277);
			this.btnDistAreaLayer.Name = "btnDistAreaLayer";
			this.btnDistAreaLayer.Size = new System.Drawing.Size(27, 23);
			this.btnDistAreaLayer.TabIndex = 29;
			this.btnDistAreaLayer.Text = "...";
			this.btnDistAreaLayer.UseVisualStyleBackColor = true;
			// 
			// txtDistAreaLayer
			// 
			this.txtDistAreaLayer.BackColor = System.Drawing.SystemColors.Window;
			this.txtDistAreaLayer.Location = new System.Drawing.Point(254, 277);
			this.txtDistAreaLayer.Name = "txtDistAreaLayer";
			this.txtDistAreaLayer.ReadOnly = true;
			this.txtDistAreaLayer.Size = new System.Drawing.Size(196, 20);
			this.txtDistAreaLayer.TabIndex = 28;
			// 
			// lblDistAreaLayer
			// 
			this.lblDistAreaLayer.Location = new System.Drawing.Point(166, 277);
			this.lblDistAreaLayer.Name = "lblDistAreaLayer";
			this.lblDistAreaLayer.Size = new System.Drawing.Size(82, 23);
			this.lblDistAreaLayer.TabIndex = 27;
			this.lblDistAreaLayer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LayerHousePage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnDistAreaLayer);
			this.Controls.Add(this.txtDistAreaLayer);
			this.Controls.Add(this.lblDistAreaLayer);
			this.Controls.Add(this.btnWindowLayer);
			this.Controls.Add(this.txtWindowLayer);
			this.Controls.Add(this.lblWindowLayer);
			this.Controls.Add(this.btnBorderLayer);
			this.Controls.Add(this.txtBorderLayer);
			this.Controls.Add(this.lblBorderLayer);
			this.Controls.Add(this.btnRoofLayer);
			this.Controls.Add(this.txtRoofLayer);
			this.Controls.Add(this.lblRoofLayer);
			this.Controls.Add(this.btnRoofLineLayer);
			this.Controls.Add(this.txtRoofLineLayer);
			this.Controls.Add(this.lblRoofLineLayer);
			this.Controls.Add(this.btnBaseLineLayer);
			this.Controls.Add(this.txtBaseLineLayer);
			this.Controls.Add(this.lblBaseLineLayer);
			this.Controls.Add(this.btnWallLayer);
			this.Controls.Add(this.txtWallLayer);
			this.Controls.Add(this.lblWallLayer);
			this.Controls.Add(this.btnSelectLayer);
			this.Controls.Add(this.txtSelectedLayer);
			this.Controls.Add(this.lblSelectedLayer);
			this.Name = "LayerHousePage";
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.lblSelectedLayer, 0);
			this.Controls.SetChildIndex(this.txtSelectedLayer, 0);
			this.Controls.SetChildIndex(this.btnSelectLayer, 0);
			this.Controls.SetChildIndex(this.lblWallLayer, 0);
			this.Controls.SetChildIndex(this.txtWallLayer, 0);
			this.Controls.SetChildIndex(this.btnWallLayer, 0);
			this.Controls.SetChildIndex(this.lblBaseLineLayer, 0);
			this.Controls.SetChildIndex(this.txtBaseLineLayer, 0);
			this.Controls.SetChildIndex(this.btnBaseLineLayer, 0);
			this.Controls.SetChildIndex(this.lblRoofLineLayer, 0);
			this.Controls.SetChildIndex(this.txtRoofLineLayer, 0);
			this.Controls.SetChildIndex(this.btnRoofLineLayer, 0);
			this.Controls.SetChildIndex(this.lblRoofLayer, 0);
			this.Controls.SetChildIndex(this.txtRoofLayer, 0);
			this.Controls.SetChildIndex(this.btnRoofLayer, 0);
			this.Controls.SetChildIndex(this.lblBorderLayer, 0);
			this.Controls.SetChildIndex(this.txtBorderLayer, 0);
			this.Controls.SetChildIndex(this.btnBorderLayer, 0);
			this.Controls.SetChildIndex(this.lblWindowLayer, 0);
			this.Controls.SetChildIndex(this.txtWindowLayer, 0);
			this.Controls.SetChildIndex(this.btnWindowLayer, 0);
			this.Controls.SetChildIndex(this.lblDistAreaLayer, 0);
			this.Controls.SetChildIndex(this.txtDistAreaLayer, 0);
			this.Controls.SetChildIndex(this.btnDistAreaLayer, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		protected override bool OnSetActive()
		{
			if (base.OnSetActive())
			{
				// Back, Next and Cancel are enabled only when the base accepts activation;
				// otherwise the page refuses activation by returning false.
				Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next | WizardButton.Cancel);
			}
			else
			{
				return false;
			}

			return true;
		}
		protected override string OnWizardBack()
		{
			DlgWiz thisWiz = (DlgWiz)Parent;
			// An empty selected-layer box reports the task as not done, so "" gives false; no
			// report is made when the page has no parent.
			if (thisWiz != null) thisWiz.UpdateTaskStatus(this, txtSelectedLayer.Text != "");
			return base.OnWizardBack();
		}

		protected override string OnWizardNext()
		{
			DlgWiz thisWiz = (DlgWiz)Parent;
			// Makes the same report as on Back, so the status stays current whichever way the user
			// leaves the page.
			if (thisWiz != null) thisWiz.UpdateTaskStatus(this, txtSelectedLayer.Text != "");
			return base.OnWizardNext();
		}
	}
}
