/*
 * Last wizard page, with two hint labels and a remove-temporary-elements check box that starts
 * checked. Its texts come from the wizard's messages, set at construction and again on every
 * UpdateMsgText call, and it offers only Back and Finish.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv.Wizards
{
    /// <summary>
    /// Last page of the plan-symbol wizard: hints, and whether the temporary elements drawn for the
    /// test are removed when the symbol is finished.
    /// </summary>
    class FinishPage : SMS.Windows.Forms.ExteriorWizardPage
    {
        internal Label lblHint1;
        internal Label lblHint2;
        internal CheckBox chkRemoveTemp;
        private DlgWiz dlgWiz;

        public FinishPage(DlgWiz dlgWiz)
        {
            this.dlgWiz = dlgWiz;
            InitializeComponent();

            // Must follow InitializeComponent, because it writes to the labels and check box
            // created there.
            this.UpdateMsgText();
        }

        public override void UpdateMsgText()
        {
            this.Name = dlgWiz.msg.lblWizPageFinishTitle;
            m_titleLabel.Text = dlgWiz.msg.lblWizPageFinishTitle;
            lblHint1.Text = dlgWiz.msg.lblWizPageFinishHint1;
            lblHint2.Text = dlgWiz.msg.lblWizPageFinishHint2;
            chkRemoveTemp.Text = dlgWiz.msg.chkWizPageFinishRemoveTemp;
        }

        private void InitializeComponent()
        {
            this.lblHint1 = new Label();
            this.lblHint2 = new Label();
            this.chkRemoveTemp = new CheckBox();
            this.SuspendLayout();
            this.lblHint1.Location = new Point(173, 70);
            this.lblHint1.Size = new Size(300, 90);
            this.lblHint2.Location = new Point(173, 165);
            this.lblHint2.Size = new Size(300, 90);
            this.chkRemoveTemp.Location = new Point(173, 270);
            this.chkRemoveTemp.Size = new Size(300, 20);
            this.chkRemoveTemp.Checked = true;
            this.Controls.Add(this.lblHint1);
            this.Controls.Add(this.lblHint2);
            this.Controls.Add(this.chkRemoveTemp);
            this.Name = "FinishPage";
            this.ResumeLayout(false);
        }

        #region WizardMethods
        protected override bool OnSetActive()
        {
            // If the base page declines activation, the buttons are left unchanged and false is
            // passed on.
            if (!base.OnSetActive())
                return false;

            base.Wizard.SetWizardButtons(SMS.Windows.Forms.WizardButton.Back | SMS.Windows.Forms.WizardButton.Finish);
            return true;
        }
        #endregion WizardMethods
    }
}
