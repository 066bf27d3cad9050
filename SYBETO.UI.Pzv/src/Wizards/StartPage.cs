/*
 * Welcome page that shows a description and a hint on how to go on, both taken from the wizard's
 * message texts. When the page becomes active it enables only Next.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv.Wizards
{
    /// <summary>
    /// Welcome page of the plan-symbol wizard: what it does and how to go on.
    /// </summary>
    class StartPage : SMS.Windows.Forms.ExteriorWizardPage
    {
        internal Label lblDescription;
        internal Label lblNext;
        private DlgWiz dlgWiz;

        public StartPage(DlgWiz dlgWiz)
        {
            this.dlgWiz = dlgWiz;
            InitializeComponent();

            // Fills the page name, the title and both labels. Calling it again refreshes them
            // after the message texts change.
            this.UpdateMsgText();
        }

        public override void UpdateMsgText()
        {
            this.Name = dlgWiz.msg.lblWizPageStartTitle;
            m_titleLabel.Text = dlgWiz.msg.lblWizPageStartTitle;
            lblDescription.Text = dlgWiz.msg.lblWizPageStartDescription;
            lblNext.Text = dlgWiz.msg.lblWizPageStartNext;
        }

        private void InitializeComponent()
        {
            this.lblDescription = new Label();
            this.lblNext = new Label();
            this.SuspendLayout();
            this.lblDescription.Location = new Point(173, 100);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(300, 120);
            this.lblNext.Location = new Point(173, 280);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new Size(300, 20);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblNext);
            this.Name = "StartPage";
            this.ResumeLayout(false);
        }

        #region WizardMethods
        protected override bool OnSetActive()
        {
            // A false from the base keeps the page from becoming active and skips the button
            // change.
            if (!base.OnSetActive())
                return false;

            base.Wizard.SetWizardButtons(SMS.Windows.Forms.WizardButton.Next);
            return true;
        }
        #endregion WizardMethods
    }
}
