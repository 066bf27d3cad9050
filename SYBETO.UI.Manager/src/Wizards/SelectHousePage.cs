/*
 * Wizard step for picking house elements, reached through its owning DlgWiz. The step counts as
 * done while lblPropertiesHouse is visible, and that label starts hidden. Next is allowed only in
 * the done state and marks the task solved. Back is allowed only in the not-done state and marks
 * it unsolved.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SMS.Windows.Forms;

namespace SYBETO.UI.Manager.Wizards
{
    internal class SelectHousePage : SMS.Windows.Forms.InteriorWizardPage
    {
        internal Label lblPropertiesHouse;
        internal Button btnPropertiesHouse;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Owning wizard, used for message texts. Navigation uses Parent instead.
        /// </summary>
        private DlgWiz dlgWiz;

        public SelectHousePage(DlgWiz dlgWiz)
        {
            this.dlgWiz = dlgWiz;

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Update the page message
            this.UpdateMsgText();
        }

        public override void UpdateMsgText()
        {
            // Set the page title
            m_titleLabel.Text = dlgWiz.msg.lblWizPageSelectTitle;

            // Set the page subtitle
            m_subtitleLabel.Text = dlgWiz.msg.lblWizPageSelectSubtitle;

            // Select properties house
            lblPropertiesHouse.Text = dlgWiz.msg.lblWizPageSelectSelectedElements;
            // Uses the general select-page message texts, not texts specific to houses.
            btnPropertiesHouse.Text = dlgWiz.msg.btnWizPageSelectSelectElements;

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPropertiesHouse = new Label();
            this.btnPropertiesHouse = new Button();
            ((System.ComponentModel.ISupportInitialize)(m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPropertiesHouse
            // 
            this.lblPropertiesHouse.Location = new System.Drawing.Point(172, 122+15);
            this.lblPropertiesHouse.Name = "lblPropertiesHouse";
            this.lblPropertiesHouse.Size = new System.Drawing.Size(304, 23);
            this.lblPropertiesHouse.TabIndex = 6;
            this.lblPropertiesHouse.Visible = false;
            // 
            // btnPropertiesHouse
            // 
            this.btnPropertiesHouse.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnPropertiesHouse.AutoSize = true;
            this.btnPropertiesHouse.Location = new System.Drawing.Point(376, 214);
            this.btnPropertiesHouse.Name = "btnPropertiesHouse";
            this.btnPropertiesHouse.Size = new System.Drawing.Size(100, 23);
            this.btnPropertiesHouse.TabIndex = 8;
            this.btnPropertiesHouse.UseVisualStyleBackColor = true;
            // 
            // SelectHousePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnPropertiesHouse);
            this.Controls.Add(this.lblPropertiesHouse);
            this.Name = "SelectHousePage";
            this.Controls.SetChildIndex(this.lblPropertiesHouse, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.btnPropertiesHouse, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        protected override bool OnSetActive()
        {
            if (!base.OnSetActive())
                return false;

            // Finish is left out, so the wizard can only move on through Next.
            base.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next | WizardButton.Help);

            return true;
        }

        protected override string OnWizardBack()
        {
            // A Parent that is not a DlgWiz makes the cast throw. A page with no parent falls
            // through to null.
            DlgWiz wizardForm = (DlgWiz)this.Parent;
            // Going back is refused while the label is visible. When it is allowed, this page's
            // task is cleared on every task page first.
            if(wizardForm != null && !this.lblPropertiesHouse.Visible)
            {
                wizardForm.UpdateTaskStatus(this, false);

                return base.OnWizardBack();
            }

            return null;
        }

        protected override string OnWizardNext()
        {
            DlgWiz wizardForm = (DlgWiz)this.Parent;
            // Moving on requires the visible label, which is the sign that the house step is
            // complete. Otherwise null is returned instead of the base result.
            if (wizardForm != null && this.lblPropertiesHouse.Visible)
            {
                wizardForm.UpdateTaskStatus(this, true);

                return base.OnWizardNext();
            }

            return null;
        }
    }
}
