/*
 * Wizard page showing a descriptive label and a test button, both captioned from DlgWiz's msg
 * object. Leaving it reports task 5 to the shared DlgWiz as done on Next and as not done on Back.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv.Wizards
{
    class TestPage : SMS.Windows.Forms.InteriorWizardPage
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Internal, so other classes in the same assembly can reach the label and button.
        /// </summary>
        internal Label lblTestElements;
        internal Button btnTestElements;
        private DlgWiz dlgWiz;

        public TestPage(DlgWiz dlgWiz)
        {
            this.dlgWiz = dlgWiz;
            InitializeComponent();

            this.UpdateMsgText();
        }

        public override void UpdateMsgText()
        {
            // Overwrites the designer Name "TestPage" with the localized title, since the
            // constructor calls this after InitializeComponent.
            this.Name = dlgWiz.msg.lblWizPageTestTitle;
            m_titleLabel.Text = dlgWiz.msg.lblWizPageTestTitle;
            m_subtitleLabel.Text = dlgWiz.msg.lblWizPageTestSubtitle;

            lblTestElements.Text = dlgWiz.msg.lblWizPageTestTestElements;
            btnTestElements.Text = dlgWiz.msg.btnWizPageTestTestElements;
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
            this.lblTestElements = new System.Windows.Forms.Label();
            this.btnTestElements = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTestElements
            // 
            this.lblTestElements.Location = new System.Drawing.Point(172, 97);
            this.lblTestElements.Name = "lblTestElements";
            this.lblTestElements.Size = new System.Drawing.Size(304, 98);
            this.lblTestElements.TabIndex = 6;
            // 
            // btnTestElements
            // 
            this.btnTestElements.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTestElements.AutoSize = true;
            this.btnTestElements.Location = new System.Drawing.Point(374, 214);
            this.btnTestElements.Name = "btnTestElements";
            this.btnTestElements.Size = new System.Drawing.Size(102, 23);
            this.btnTestElements.TabIndex = 8;
            this.btnTestElements.UseVisualStyleBackColor = true;
            // 
            // TestPage
            // 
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

        #region WizardMethods
        protected override bool OnSetActive()
        {
            if (!base.OnSetActive())
                return false;

            // Next is enabled at once; this page sets no precondition for moving on.
            base.Wizard.SetWizardButtons(SMS.Windows.Forms.WizardButton.Back | SMS.Windows.Forms.WizardButton.Next);
            return true;
        }

        protected override string OnWizardBack()
        {
            // Going back marks task 5 as not done.
            dlgWiz.UpdateTaskStatus(5, false);

            return base.OnWizardBack();
        }

        protected override string OnWizardNext()
        {
            // Moving on marks task 5 as done.
            dlgWiz.UpdateTaskStatus(5, true);

            return base.OnWizardNext();
        }

        #endregion WizardMethods
    }
}
