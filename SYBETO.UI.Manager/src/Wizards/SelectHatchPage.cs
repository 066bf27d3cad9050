/*
 * Runs a wizard page where the user selects elements for hatching and enters a segmentation angle
 * and distance. The constructor fills control texts from dlgWiz.msg and listens for changes to the
 * selected-count label, so the select button stays enabled only while the count reads "0". Each
 * segmentation box is checked when it loses focus by CheckStringDouble, which converts the text
 * through ARXCallHatch using units from the wizard; a rejected entry is replaced by the last
 * accepted text. Next proceeds only when the parent wizard's CheckSelectedElementsCount passes,
 * and both Back and Next tell the wizard whether any elements are selected.
 */
using System;
using System.Text;
using System.Windows.Forms;
using SMS.Windows.Forms;

namespace SYBETO.UI.Manager.Wizards {
   internal class SelectHatchPage : InteriorWizardPage {
      #region Private fields
      
      private DlgWiz dlgWiz;
      /// <summary>
      /// Last accepted texts of the distance and angle boxes, set on Load and after each valid
      /// entry, and restored when an entry is rejected.
      /// </summary>
      String oldSegmDist;
      String oldSegmAngle;

      #endregion
      
      #region Constructor
      
      /// <summary>
      /// CheckStringDouble later casts this wizard to DlgWizHatch; if it is not one, the cast
      /// exception is caught and every non-empty entry is rejected with a warning.
      /// </summary>
      public SelectHatchPage(DlgWiz dlgWiz) {
         this.dlgWiz = dlgWiz;

         // This call is required by the Windows Form Designer.
         InitializeComponent();

         // Update texts on controls
         this.UpdateMsgText();

         // Register event handler for selected elements count changed
         lblSelectedCount.TextChanged += new EventHandler(lblSelectedCount_TextChanged);
      }
      
      #endregion

      #region Base class overrides

      /// <summary>
      /// Must run after InitializeComponent, because it writes to the controls created there.
      /// </summary>
      public override void UpdateMsgText() {
         m_titleLabel.Text = dlgWiz.msg.lblWizPageSelectTitle;
         m_subtitleLabel.Text = dlgWiz.msg.lblWizPageSelectSubtitle;
         lblSelectedElements.Text = dlgWiz.msg.lblWizPageSelectSelectedElements;
         btnSelectElements.Text = dlgWiz.msg.btnWizPageSelectSelectElements;
         btnResetElements.Text = dlgWiz.msg.btnWizPageSelectResetElements;
         gbSegmentation.Text = dlgWiz.msg.lblWizPageSelectHatchSegm;
         lblSegmAngle.Text = dlgWiz.msg.lblWizPageSelectHatchSegmAngle;
         lblSegmDist.Text = dlgWiz.msg.lblWizPageSelectHatchSegmDist;
      }

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion

      #region Private methods

      /// <summary>
      /// An empty string is accepted unchanged. Commas become dots first, so "1,5" is passed on as
      /// "1.5". nUnitsType 0 asks the wizard for angle units and 1 for linear units; any other
      /// value passes -1. On success the input is replaced by the converted text.
      /// </summary>
      private bool CheckStringDouble(ref String stringVal, int nUnitsType) {

         if (stringVal == "") { 
            return true;
         }
         try {
            stringVal = stringVal.Replace(',', '.');
            // More than one separator, as in "1.2.3", skips conversion and falls through to the
            // warning.
            if (!stringVal.Contains(".") || stringVal.IndexOf('.') == stringVal.LastIndexOf('.')) { 
               StringBuilder converted = new StringBuilder(256);
               int nUnits = -1;
               if (nUnitsType == 0) {
                  nUnits = ((DlgWizHatch)dlgWiz).GetAUnits();
               }
               if (nUnitsType == 1) {
                  nUnits = ((DlgWizHatch)dlgWiz).GetLUnits();
               }
               // The native call writes into a 256-character buffer; a result of -1 or less counts
               // as failure.
               int nRes = ARXCallHatch.Manager_CB_GetLAUnits(stringVal, converted, 256, nUnitsType, nUnits);
               if (nRes > -1) {
                  stringVal = converted.ToString();
                  return true;
               }
            }
         }
         catch (DllNotFoundException) { }
         catch (Exception) { }

         // Reached on failed conversion and on any caught exception, including a missing native
         // library.
         System.Windows.Forms.MessageBox.Show(dlgWiz.msg.msgNumberDouble, dlgWiz.msg.msgWrongNumber, MessageBoxButtons.OK, MessageBoxIcon.Warning);
         return false;
      }

      #endregion

      #region Windows Form Designer generated code

      internal System.Windows.Forms.Label lblSelectedCount;
      internal System.Windows.Forms.Label lblSelectedElements;
      internal System.Windows.Forms.Button btnSelectElements;
      internal System.Windows.Forms.Button btnResetElements;
      private System.ComponentModel.IContainer components;
      internal System.Windows.Forms.TextBox txtSegmAngle;
      internal System.Windows.Forms.TextBox txtSegmDist;
      internal System.Windows.Forms.Label lblSegmAngle;
      internal System.Windows.Forms.Label lblSegmDist;
      private System.Windows.Forms.GroupBox gbSegmentation;

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.lblSelectedElements = new System.Windows.Forms.Label();
         this.lblSelectedCount = new System.Windows.Forms.Label();
         this.btnSelectElements = new System.Windows.Forms.Button();
         this.btnResetElements = new System.Windows.Forms.Button();
         this.txtSegmAngle = new System.Windows.Forms.TextBox();
         this.txtSegmDist = new System.Windows.Forms.TextBox();
         this.lblSegmAngle = new System.Windows.Forms.Label();
         this.lblSegmDist = new System.Windows.Forms.Label();
         this.gbSegmentation = new System.Windows.Forms.GroupBox();
         ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
         this.gbSegmentation.SuspendLayout();
         this.SuspendLayout();
         // 
         // lblSelectedElements
         // 
         this.lblSelectedElements.Location = new System.Drawing.Point(169, 137);
         this.lblSelectedElements.Name = "lblSelectedElements";
         this.lblSelectedElements.Size = new System.Drawing.Size(252, 23);
         this.lblSelectedElements.TabIndex = 6;
         // 
         // lblSelectedCount
         // 
         this.lblSelectedCount.Location = new System.Drawing.Point(440, 137);
         this.lblSelectedCount.Name = "lblSelectedCount";
         this.lblSelectedCount.Size = new System.Drawing.Size(36, 23);
         this.lblSelectedCount.TabIndex = 7;
         this.lblSelectedCount.Text = "0";
         // 
         // btnSelectElements
         // 
         this.btnSelectElements.AutoSize = true;
         this.btnSelectElements.Location = new System.Drawing.Point(172, 204);
         this.btnSelectElements.Name = "btnSelectElements";
         this.btnSelectElements.Size = new System.Drawing.Size(100, 23);
         this.btnSelectElements.TabIndex = 8;
         this.btnSelectElements.UseVisualStyleBackColor = true;
         // 
         // btnResetElements
         // 
         this.btnResetElements.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.btnResetElements.AutoSize = true;
         this.btnResetElements.Location = new System.Drawing.Point(374, 204);
         this.btnResetElements.Name = "btnResetElements";
         this.btnResetElements.Size = new System.Drawing.Size(102, 23);
         this.btnResetElements.TabIndex = 9;
         this.btnResetElements.UseVisualStyleBackColor = true;
         // 
         // txtSegmAngle
         // 
         this.txtSegmAngle.Location = new System.Drawing.Point(54, 19);
         this.txtSegmAngle.Name = "txtSegmAngle";
         this.txtSegmAngle.Size = new System.Drawing.Size(46, 20);
         this.txtSegmAngle.TabIndex = 10;
         this.txtSegmAngle.Leave += new System.EventHandler(this.txtSegmAngle_Leave);
         // 
         // txtSegmDist
         // 
         this.txtSegmDist.Location = new System.Drawing.Point(54, 44);
         this.txtSegmDist.Name = "txtSegmDist";
         this.txtSegmDist.Size = new System.Drawing.Size(46, 20);
         this.txtSegmDist.TabIndex = 11;
         this.txtSegmDist.Leave += new System.EventHandler(this.txtSegmDist_Leave);
         // 
         // lblSegmAngle
         // 
         this.lblSegmAngle.AutoSize = true;
         this.lblSegmAngle.Location = new System.Drawing.Point(106, 22);
         this.lblSegmAngle.Name = "lblSegmAngle";
         this.lblSegmAngle.Size = new System.Drawing.Size(34, 13);
         this.lblSegmAngle.TabIndex = 12;
         this.lblSegmAngle.Text = "Angle";
         // 
         // lblSegmDist
         // 
         this.lblSegmDist.AutoSize = true;
         this.lblSegmDist.Location = new System.Drawing.Point(106, 44);
         this.lblSegmDist.Name = "lblSegmDist";
         this.lblSegmDist.Size = new System.Drawing.Size(49, 13);
         this.lblSegmDist.TabIndex = 13;
         this.lblSegmDist.Text = "Distance";
         // 
         // gbSegmentation
         // 
         this.gbSegmentation.Controls.Add(this.txtSegmAngle);
         this.gbSegmentation.Controls.Add(this.lblSegmAngle);
         this.gbSegmentation.Controls.Add(this.txtSegmDist);
         this.gbSegmentation.Controls.Add(this.lblSegmDist);
         this.gbSegmentation.Location = new System.Drawing.Point(172, 233);
         this.gbSegmentation.Name = "gbSegmentation";
         this.gbSegmentation.Size = new System.Drawing.Size(304, 70);
         this.gbSegmentation.TabIndex = 14;
         this.gbSegmentation.TabStop = false;
         this.gbSegmentation.Text = "Segmentation";
         // 
         // SelectHatchPage
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.lblSelectedCount);
         this.Controls.Add(this.lblSelectedElements);
         this.Controls.Add(this.gbSegmentation);
         this.Controls.Add(this.btnSelectElements);
         this.Controls.Add(this.btnResetElements);
         this.Name = "SelectHatchPage";
         this.Load += new System.EventHandler(this.SelectHatchPage_Load);
         this.Controls.SetChildIndex(this.btnResetElements, 0);
         this.Controls.SetChildIndex(this.btnSelectElements, 0);
         this.Controls.SetChildIndex(this.gbSegmentation, 0);
         this.Controls.SetChildIndex(this.lblSelectedElements, 0);
         this.Controls.SetChildIndex(this.lblSelectedCount, 0);
         this.Controls.SetChildIndex(this.m_headerPanel, 0);
         this.Controls.SetChildIndex(this.m_headerSeparator, 0);
         this.Controls.SetChildIndex(this.m_titleLabel, 0);
         this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
         this.Controls.SetChildIndex(this.m_headerPicture, 0);
         ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
         this.gbSegmentation.ResumeLayout(false);
         this.gbSegmentation.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

      #region Event handling

      /// <summary>
      /// Next is enabled here even with nothing selected; the selection is checked in OnWizardNext.
      /// </summary>
      protected override bool OnSetActive() {
         if (!base.OnSetActive()) {
            return false;
         }
            // Set required wizard buttons
            Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
            return true;
      }

      protected override String OnWizardBack() {
         // Update page status (enable next button)
         DlgWiz dlgWiz = (DlgWiz)Parent;
         if (dlgWiz != null) {
            // Going back still records whether this page has a selection, so the wizard's task
            // status stays current.
            dlgWiz.UpdateTaskStatus(this, lblSelectedCount.Text != "0");
         }
         return base.OnWizardBack();
      }

      protected override String OnWizardNext() {
         DlgWiz dlgWiz = (DlgWiz)Parent;
         if (dlgWiz != null && dlgWiz.CheckSelectedElementsCount() ) {
            // Update page status
            dlgWiz.UpdateTaskStatus(this, lblSelectedCount.Text != "0");
            return base.OnWizardNext();
         } else {
            // Returns null when the check fails, instead of the base result.
            return null;
         }
      }

      private void lblSelectedCount_TextChanged(object sender, EventArgs e) {
         // Selecting is possible only while the count is "0"; once elements are chosen, only the
         // reset button changes the selection.
         btnSelectElements.Enabled = lblSelectedCount.Text == "0";
      }

      #endregion

      private void SelectHatchPage_Load(object sender, EventArgs e) {
         // Snapshot of the starting texts, so that an invalid first entry can be reverted.
         oldSegmAngle = txtSegmAngle.Text;
         oldSegmDist = txtSegmDist.Text;
      }

      private void txtSegmAngle_Leave(object sender, EventArgs e) {
         String newText = txtSegmAngle.Text;
         // Unit type 0: the angle is converted in angle units.
         if (this.CheckStringDouble(ref newText, 0)) {
            txtSegmAngle.Text = newText;
            oldSegmAngle = newText;
         } else {
            txtSegmAngle.Text = oldSegmAngle;
         }
         txtSegmAngle.Refresh();
      }

      private void txtSegmDist_Leave(object sender, EventArgs e) {
         String newText = txtSegmDist.Text;
         // Unit type 1: the distance is converted in linear units.
         if (this.CheckStringDouble(ref newText, 1)) {
            txtSegmDist.Text = newText;
            oldSegmDist = newText;
         } else {
            txtSegmDist.Text = oldSegmDist;
         }
         txtSegmDist.Refresh();
      }
   }
}
