/*
 * Provides a wizard page where the user sets balance data for a symbol: an object type, a balance
 * class with island and overlay flags, an object key and a legend text. Each pick button calls a
 * native routine that fills a StringBuilder of capacity 256 and then shows the result. Ids and
 * keys are kept in two hidden text boxes, and choices are shared with the dialog through dlgWiz
 * fields such as _objectType and _balanceClass. On activation the page reloads its texts, rebuilds
 * the object-type list for the current symbol type and enables the matching controls. Moving
 * forward or back reports task 4 as done or not done.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using SMS.Windows.Forms;

namespace SYBETO.UI.Pzv.Wizards
{
	internal class BalancePage : SMS.Windows.Forms.InteriorWizardPage
	{
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Label lblBalanceClass;
		/// <summary>
		/// Hidden after construction; holds the balance class id from the native lookup, and the
		/// next click passes it back in.
		/// </summary>
		internal System.Windows.Forms.TextBox txtBalanceClassId;
		internal System.Windows.Forms.TextBox txtBalanceClass;
		internal System.Windows.Forms.Button btnBalanceClass;

		internal System.Windows.Forms.Label lblObjectType;
		internal System.Windows.Forms.ComboBox cbObjectType;
		internal System.Windows.Forms.CheckBox chkIsland;
		internal System.Windows.Forms.CheckBox chkOverlay;

		internal System.Windows.Forms.Label lblObjectKey;
		internal System.Windows.Forms.TextBox txtObjectKey;
		internal System.Windows.Forms.Button btnObjectKey;

		internal System.Windows.Forms.Label lblLegend;
		internal System.Windows.Forms.TextBox txtLegendText;
		internal System.Windows.Forms.Button btnLegend;
		/// <summary>
		/// Hidden after construction; holds the legend key returned by the native lookup.
		/// </summary>
		internal System.Windows.Forms.TextBox txtLegendKey;

		private DlgWiz dlgWiz = null; 

		public BalancePage(DlgWiz dlgWiz)
		{
			//-----------------------
			// Member initialisation
			//-----------------------
			// 
			// Keep the reference to our parent for future use.
			this.dlgWiz = dlgWiz;

			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();

			// Also run on each activation, since dlgWiz.symbolType may differ by then.
			this.UpdateMsgText();

			this.txtBalanceClassId.Visible = false;
			this.txtLegendKey.Visible = false;

			// Add event handlers
			this.cbObjectType.SelectedIndexChanged += new System.EventHandler(this.cbObjectType_SelectedIndexChanged);
			this.btnBalanceClass.Click += new System.EventHandler(this.btnBalanceClass_Click);
			this.btnObjectKey.Click    += new System.EventHandler(this.btnObjectKey_Click);
			this.btnLegend.Click       += new System.EventHandler(this.btnLegend_Click);
		}


		public override void UpdateMsgText()
		{
			// Name and labels for item
			//
			this.Name = dlgWiz.msg.lblWizPageBalanceTitle;

			// A symbol type outside these four cases leaves the previous title and header image in
			// place.
			switch (dlgWiz.symbolType)
			{
				case DlgWiz.ElementType.Block:    // Blocksymbol
					m_titleLabel.Text = dlgWiz.msg.lblWizPageBlock;
					m_headerPicture.Image = dlgWiz.imageList32.Images[1];
					break;
				case DlgWiz.ElementType.Line:     // Linie
					m_titleLabel.Text = dlgWiz.msg.lblWizPageLine;
					m_headerPicture.Image = dlgWiz.imageList32.Images[2];
					break;
				case DlgWiz.ElementType.LineHatch:// Linienmuster
					m_titleLabel.Text = dlgWiz.msg.lblWizPageLineHatch;
					m_headerPicture.Image = dlgWiz.imageList32.Images[3];
					break;
				case DlgWiz.ElementType.Hatch:    // Schraffur
					m_titleLabel.Text = dlgWiz.msg.lblWizPageHatch;
					m_headerPicture.Image = dlgWiz.imageList32.Images[4];
					break;
			}
			m_subtitleLabel.Text = dlgWiz.msg.lblWizPageBalanceSubtitle;

			lblBalanceClass.Text = dlgWiz.msg.lblWizPageBalanceClass;

			lblObjectType.Text = dlgWiz.msg.lblWizPageObjectType;
			chkIsland.Text = dlgWiz.msg.chkWizPageIsland;
			chkOverlay.Text = dlgWiz.msg.chkWizPageOverlay;

			lblObjectKey.Text = dlgWiz.msg.lblWizPageObjectKey;

			lblLegend.Text = dlgWiz.msg.lblWizPageLegend;

			this.btnBalanceClass.Image = dlgWiz.imageList16.Images[9];
			this.btnObjectKey.Image = dlgWiz.imageList16.Images[10];
			this.btnLegend.Image = dlgWiz.imageList16.Images[11];
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
			this.txtBalanceClass = new System.Windows.Forms.TextBox();
			this.btnBalanceClass = new System.Windows.Forms.Button();
			this.lblBalanceClass = new System.Windows.Forms.Label();
			this.txtObjectKey = new System.Windows.Forms.TextBox();
			this.btnObjectKey = new System.Windows.Forms.Button();
			this.lblObjectKey = new System.Windows.Forms.Label();
			this.txtLegendText = new System.Windows.Forms.TextBox();
			this.btnLegend = new System.Windows.Forms.Button();
			this.lblLegend = new System.Windows.Forms.Label();
			this.lblObjectType = new System.Windows.Forms.Label();
			this.cbObjectType = new System.Windows.Forms.ComboBox();
			this.chkIsland = new System.Windows.Forms.CheckBox();
			this.chkOverlay = new System.Windows.Forms.CheckBox();
			this.txtBalanceClassId = new System.Windows.Forms.TextBox();
			this.txtLegendKey = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.SuspendLayout();
			this.txtBalanceClass.BackColor = System.Drawing.SystemColors.Window;
			this.txtBalanceClass.Location = new System.Drawing.Point(246, 104);
			this.txtBalanceClass.Name = "txtBalanceClass";
			this.txtBalanceClass.ReadOnly = true;
			this.txtBalanceClass.Size = new System.Drawing.Size(197, 20);
			this.txtBalanceClass.TabIndex = 10;
			this.btnBalanceClass.Location = new System.Drawing.Point(449, 98);
			this.btnBalanceClass.Name = "btnBalanceClass";
			this.btnBalanceClass.Size = new System.Drawing.Size(32, 32);
			this.btnBalanceClass.TabIndex = 11;
			this.btnBalanceClass.UseVisualStyleBackColor = true;
			this.lblBalanceClass.Location = new System.Drawing.Point(162, 104);
			this.lblBalanceClass.Name = "lblBalanceClass";
			this.lblBalanceClass.Size = new System.Drawing.Size(78, 20);
			this.lblBalanceClass.TabIndex = 9;
			this.lblBalanceClass.Text = "Bilanzklasse:";
			this.txtObjectKey.BackColor = System.Drawing.SystemColors.Window;
			this.txtObjectKey.Location = new System.Drawing.Point(246, 211);
			this.txtObjectKey.Name = "txtObjectKey";
			this.txtObjectKey.ReadOnly = true;
			this.txtObjectKey.Size = new System.Drawing.Size(197, 20);
			this.txtObjectKey.TabIndex = 17;
			this.btnObjectKey.Location = new System.Drawing.Point(449, 205);
			this.btnObjectKey.Name = "btnObjectKey";
			this.btnObjectKey.Size = new System.Drawing.Size(32, 32);
			this.btnObjectKey.TabIndex = 18;
			this.btnObjectKey.UseVisualStyleBackColor = true;
			this.lblObjectKey.Location = new System.Drawing.Point(162, 211);
			this.lblObjectKey.Name = "lblObjectKey";
			this.lblObjectKey.Size = new System.Drawing.Size(78, 20);
			this.lblObjectKey.TabIndex = 16;
			this.lblObjectKey.Text = "PZ-Schlüssel:";
			this.txtLegendText.BackColor = System.Drawing.SystemColors.Window;
			this.txtLegendText.Location = new System.Drawing.Point(246, 250);
			this.txtLegendText.Name = "txtLegendText";
			this.txtLegendText.ReadOnly = true;
			this.txtLegendText.Size = new System.Drawing.Size(197, 20);
			this.txtLegendText.TabIndex = 20;
			this.btnLegend.Location = new System.Drawing.Point(449, 244);
			this.btnLegend.Name = "btnLegend";
			this.btnLegend.Size = new System.Drawing.Size(32, 32);
			this.btnLegend.TabIndex = 21;
			this.btnLegend.UseVisualStyleBackColor = true;
			this.lblLegend.Location = new System.Drawing.Point(162, 250);
			this.lblLegend.Name = "lblLegend";
			this.lblLegend.Size = new System.Drawing.Size(78, 20);
			this.lblLegend.TabIndex = 19;
			this.lblLegend.Text = "Legendentext:";
			this.lblObjectType.Location = new System.Drawing.Point(162, 147);
			this.lblObjectType.Name = "lblObjectType";
			this.lblObjectType.Size = new System.Drawing.Size(78, 20);
			this.lblObjectType.TabIndex = 12;
			this.lblObjectType.Text = "Objekttyp:";
			this.cbObjectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbObjectType.FormattingEnabled = true;
			this.cbObjectType.Items.AddRange(new object[] {
            "Linie",
            "Fläche",
            "Nicht festgelegt"});
			this.cbObjectType.Location = new System.Drawing.Point(246, 145);
			this.cbObjectType.Name = "cbObjectType";
			this.cbObjectType.Size = new System.Drawing.Size(197, 21);
			this.cbObjectType.TabIndex = 13;
			this.chkIsland.Location = new System.Drawing.Point(246, 174);
			this.chkIsland.Name = "chkIsland";
			this.chkIsland.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkIsland.Size = new System.Drawing.Size(97, 17);
			this.chkIsland.TabIndex = 14;
			this.chkIsland.Text = "Inselabzug";
			this.chkIsland.UseVisualStyleBackColor = true;
			this.chkOverlay.Location = new System.Drawing.Point(349, 174);
			this.chkOverlay.Name = "chkOverlay";
			this.chkOverlay.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkOverlay.Size = new System.Drawing.Size(94, 17);
			this.chkOverlay.TabIndex = 15;
			this.chkOverlay.Text = "Überlagerung";
			this.chkOverlay.UseVisualStyleBackColor = true;
			this.txtBalanceClassId.Location = new System.Drawing.Point(246, 77);
			this.txtBalanceClassId.Name = "txtBalanceClassId";
			this.txtBalanceClassId.ReadOnly = true;
			this.txtBalanceClassId.Size = new System.Drawing.Size(197, 20);
			this.txtBalanceClassId.TabIndex = 8;
			this.txtLegendKey.Location = new System.Drawing.Point(245, 278);
			this.txtLegendKey.Name = "txtLegendKey";
			this.txtLegendKey.ReadOnly = true;
			this.txtLegendKey.Size = new System.Drawing.Size(197, 20);
			this.txtLegendKey.TabIndex = 22;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.txtLegendKey);
			this.Controls.Add(this.txtBalanceClassId);
			this.Controls.Add(this.chkOverlay);
			this.Controls.Add(this.chkIsland);
			this.Controls.Add(this.lblObjectType);
			this.Controls.Add(this.cbObjectType);
			this.Controls.Add(this.txtLegendText);
			this.Controls.Add(this.btnLegend);
			this.Controls.Add(this.lblLegend);
			this.Controls.Add(this.txtObjectKey);
			this.Controls.Add(this.btnObjectKey);
			this.Controls.Add(this.lblObjectKey);
			this.Controls.Add(this.txtBalanceClass);
			this.Controls.Add(this.btnBalanceClass);
			this.Controls.Add(this.lblBalanceClass);
			this.Name = "BalancePage";
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.lblBalanceClass, 0);
			this.Controls.SetChildIndex(this.btnBalanceClass, 0);
			this.Controls.SetChildIndex(this.txtBalanceClass, 0);
			this.Controls.SetChildIndex(this.lblObjectKey, 0);
			this.Controls.SetChildIndex(this.btnObjectKey, 0);
			this.Controls.SetChildIndex(this.txtObjectKey, 0);
			this.Controls.SetChildIndex(this.lblLegend, 0);
			this.Controls.SetChildIndex(this.btnLegend, 0);
			this.Controls.SetChildIndex(this.txtLegendText, 0);
			this.Controls.SetChildIndex(this.cbObjectType, 0);
			this.Controls.SetChildIndex(this.lblObjectType, 0);
			this.Controls.SetChildIndex(this.chkIsland, 0);
			this.Controls.SetChildIndex(this.chkOverlay, 0);
			this.Controls.SetChildIndex(this.txtBalanceClassId, 0);
			this.Controls.SetChildIndex(this.txtLegendKey, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		protected override bool OnSetActive() 
		{
			if (!base.OnSetActive())
			{
				return false;
			}

			// change labels due to settings
			this.UpdateMsgText();
			// Rebuilds the object-type choices on every visit, because the symbol type may have
			// changed since the last one.
			UpdateControlsForSymbolType();

			Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next | WizardButton.Cancel);

			return true;
		}

		/// <summary>
		/// Clears task 4 and returns the message string that this page also uses as its title for
		/// the current symbol type; returns null for any other type.
		/// </summary>
		protected override string OnWizardBack()
		{
			// Task not done correct
			dlgWiz.UpdateTaskStatus(4, false);

			// task label for next/back
			switch (dlgWiz.symbolType)
			{
				case DlgWiz.ElementType.Block:    // Blocksymbol
					return dlgWiz.msg.lblWizPageBlock;
				case DlgWiz.ElementType.Line:     // Linie
					return dlgWiz.msg.lblWizPageLine;
				case DlgWiz.ElementType.LineHatch:// Linienmuster
					return dlgWiz.msg.lblWizPageLineHatch;
				case DlgWiz.ElementType.Hatch:    // Schraffur
					return dlgWiz.msg.lblWizPageHatch;
			}
			return null;
		}


		protected override string OnWizardNext()	
		{
			// Task done
			dlgWiz.UpdateTaskStatus(4, true);
			return base.OnWizardNext();
		}


		private void btnBalanceClass_Click (object sender, System.EventArgs e)
		{
			int _maxLen = 256;
			System.Text.StringBuilder _balanceClassId = new System.Text.StringBuilder(_maxLen);
			// The current hidden id is passed in, and the buffer receives the chosen id.
			string _objectType = this.txtBalanceClassId.Text;
            try
            {
                ARXCallPzv.Pzv_CB_GetBalanceClass(_objectType, _balanceClassId, _maxLen);
                this.txtBalanceClassId.Text = _balanceClassId.ToString();
                if (dlgWiz.dlgMain != null)
                {
                    // An empty id clears the class name instead of looking it up. Without dlgMain,
                    // the id is stored but the name and dlgWiz._balanceClass stay as they were.
                    if (_balanceClassId.ToString() != "")
                    {
                        this.txtBalanceClass.Text = dlgWiz.dlgMain.accessDb.GetBalanceClassName(dlgWiz.dlgMain.dbSysPath, _balanceClassId.ToString());
                    }
                    else
                    {
                        this.txtBalanceClass.Text = "";
                    }

                    // Kept in dlgWiz so that UpdateControlsForObjectType can show the name again
                    // when object type number 1 is chosen.
                    dlgWiz._balanceClass = this.txtBalanceClass.Text;
                }
            }
            catch
            {
            }
		}


		private void btnObjectKey_Click(object sender, System.EventArgs e)
		{
			int _maxLen = 256;
			// The buffer starts with the current key, so the native call receives it as input and
			// overwrites it with the chosen key.
			System.Text.StringBuilder _symbolKey = new System.Text.StringBuilder(this.txtObjectKey.Text, _maxLen);
			string _symbolId = dlgWiz._symbolId;

            // An exception ends the handler without a message, and the text box keeps its old
            // value.
            try
            {
                ARXCallPzv.Pzv_CB_GetObjectKey(_symbolId, _symbolKey, _maxLen, true);
                this.txtObjectKey.Text = _symbolKey.ToString();
            }
            catch
            {
            }
        }

        private void btnLegend_Click(object sender, System.EventArgs e)
		{
			int _maxLen = 256;
			// Starts as the shown legend text. After the call it holds the key, which goes to
			// txtLegendKey, and the displayed text is looked up from that key.
			System.Text.StringBuilder ltxName = new System.Text.StringBuilder(this.txtLegendText.Text, _maxLen);
			
			// Key
			System.Text.StringBuilder dbKey = new System.Text.StringBuilder("", _maxLen);


            try
            {
                // GetDbKey
                if (dlgWiz.dlgMain != null)
                {
                    // Carries the legend file name into the native call; without dlgMain it stays
                    // empty.
                    dbKey.Append(dlgWiz.dlgMain.proBalanceData.LtxFileName);
                }
                ARXCallPzv.Pzv_CB_GetLtxKey(dbKey, ltxName, _maxLen);
                this.txtLegendKey.Text = ltxName.ToString();
                this.txtLegendText.Text = dlgWiz.dlgMain.proBalanceData.GetLegendText(ltxName.ToString());
            }
            catch
            {
            }
		}


		protected void cbObjectType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Stored as the display string, which UpdateControlsForSymbolType searches for to
			// restore the selection.
			dlgWiz._objectType = this.cbObjectType.SelectedItem.ToString();
			UpdateControlsForObjectType(dlgWiz._objectType);
		}


		internal void UpdateControlsForSymbolType()
		{
			// Block offers one type, Line and LineHatch three, and Hatch two, in the order added
			// below.
			this.cbObjectType.Items.Clear();
			switch(dlgWiz.symbolType)
			{
				case DlgWiz.ElementType.Block:    // Blocksymbol
					this.cbObjectType.Items.Add(dlgWiz.msg.objectType_3);
					break;
				case DlgWiz.ElementType.Line:     // Linie
				case DlgWiz.ElementType.LineHatch:// Linienmuster
					this.cbObjectType.Items.Add(dlgWiz.msg.objectType_2);
					this.cbObjectType.Items.Add(dlgWiz.msg.objectType_1);
					this.cbObjectType.Items.Add(dlgWiz.msg.objectType_0);
					break;
				case DlgWiz.ElementType.Hatch:    // Schraffur
					this.cbObjectType.Items.Add(dlgWiz.msg.objectType_1);
					this.cbObjectType.Items.Add(dlgWiz.msg.objectType_0);
					break;
			}

			// set default item
			int index = this.cbObjectType.Items.IndexOf(dlgWiz._objectType);
			// Keeps the earlier choice when the new list still contains it; otherwise the first
			// entry is selected and written back. For example, choosing objectType_2 and then
			// switching to Hatch finds no match, so objectType_1 becomes the choice.
			if (index >= 0) 
			{
				// Setting an unchanged index raises no SelectedIndexChanged, which is why the
				// controls are updated explicitly afterwards.
				this.cbObjectType.SelectedIndex = index;
			}
			else
			{
				this.cbObjectType.SelectedIndex = 0;
				dlgWiz._objectType = this.cbObjectType.SelectedItem.ToString();
			}

			// adapt GUI controls !!!
			UpdateControlsForObjectType(dlgWiz._objectType);
		}


		internal void UpdateControlsForObjectType(string objectType)
		{
			// Only number 1 enables the balance class and the island and overlay boxes and shows
			// the stored class name. Numbers 0, 2 and 3 show a fixed message, and any other number
			// leaves the text unchanged while still disabling those controls.
			int curSelInt = dlgWiz.GetObjectTypeNr(objectType);
			switch (curSelInt)
			{
				case 0:
					this.txtBalanceClass.Text = dlgWiz.msg.lblWizPageNoBalance;
					break;
				case 1:
					this.txtBalanceClass.Text = dlgWiz._balanceClass;
					break;
				case 2:
					this.txtBalanceClass.Text = dlgWiz.msg.lblWizPageNoBalanceLine;
					break;
				case 3:
					this.txtBalanceClass.Text = dlgWiz.msg.lblWizPageNoBalanceBlock;
					break;
			}
			this.txtBalanceClass.Enabled = (curSelInt == 1);
			this.btnBalanceClass.Enabled = (curSelInt == 1);
			this.chkIsland.Enabled = (curSelInt == 1);
			this.chkOverlay.Enabled = (curSelInt == 1);
		}
	}
}
