/*
 * Wizard page for choosing a preview type, slide or bitmap, with a preview button and a drawing
 * canvas, all captioned from the dlgWiz message set. The page starts with slide chosen and the
 * canvas cleared, and it enables Back, Next and Cancel when it becomes active. When it is left in
 * either direction, it reports the task as done only if exactly one of the two options is checked.
 */
using System.Windows.Forms;
using SMS.Windows.Forms;
using SYBETO.UI.Queries;
using que = SYBETO.UI.Queries;
using qLand = SYBETO.UI.Queries.Land;
using qKat = SYBETO.UI.Queries.Kataster;
using qHydro = SYBETO.UI.Queries.Hydrologie;
using qSchutz = SYBETO.UI.Queries.Schutzwald;
using qWaldbaulich = SYBETO.UI.Queries.Waldbaulich;
using qLand_sql = SYBETO.UI.Queries.Land.sql;
using qUmlegung_sql = SYBETO.UI.Queries.Umlegung.sql;
using qKat_sql = SYBETO.UI.Queries.Kataster.sql;
using qHydro_sql = SYBETO.UI.Queries.Hydrologie.sql;
using qSchutz_sql = SYBETO.UI.Queries.Schutzwald.sql;
using qWaldbaulich_sql = SYBETO.UI.Queries.Waldbaulich.sql;
using System.Data.Odbc;
using SYBETO.GlobalFunctions;



namespace SYBETO.UI.Manager.Wizards
{
    internal partial class PreviewPage : SMS.Windows.Forms.InteriorWizardPage
    {
        private DlgWiz dlgWiz;

        public PreviewPage(DlgWiz dlgWiz)
        {
            this.dlgWiz = dlgWiz;

            // This creates the controls that UpdateMsgText and the lines below it use, so it has
            // to come first.
            InitializeComponent();

            this.UpdateMsgText();

            // Both radio buttons sit in one group box, so checking this one clears the bitmap
            // option and gives the one-checked state that the status checks expect.
            rbPreviewSlide.Checked = true;
            // clear picturebox
            this.pbPreview.Image = null;
            this.pbPreview.Clear();
        }

        public override void UpdateMsgText()
        {
            m_titleLabel.Text = dlgWiz.msg.lblWizPagePreviewTitle;
            m_subtitleLabel.Text = dlgWiz.msg.lblWizPagePreviewSubtitle;

            groupPreview.Text = dlgWiz.msg.lblWizPagePreviewGroup;
            rbPreviewSlide.Text = dlgWiz.msg.lblWizPagePreviewSlide;
            rbPreviewBmp.Text = dlgWiz.msg.lblWizPagePreviewBmp;
            btnPreview.Text = dlgWiz.msg.btnWizPagePreview;
        }

        protected override bool OnSetActive()
        {
            // Perform any action before activating the page.
            if (!base.OnSetActive())
                return false;

            base.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next | WizardButton.Cancel);

            return true;
        }

        protected override string OnWizardBack()
        {
            // Perform any action after left the page.
            DlgWiz wiz = (DlgWiz)this.Parent;
            if (wiz != null)
            {
                // Two unequal Checked values mean exactly one option is chosen. Slide true and
                // bitmap false gives !(true == false), which is true; both false gives false.
                wiz.UpdateTaskStatus(this, !(rbPreviewSlide.Checked == rbPreviewBmp.Checked));
            }

            return base.OnWizardBack();
        }

        protected override string OnWizardNext()
        {
            // Perform any action after left the page.
            DlgWiz wiz = (DlgWiz)this.Parent;
            if (wiz != null)
            {
                // This uses the same rule as going back, so the status does not depend on the
                // direction.
                wiz.UpdateTaskStatus(this, !(rbPreviewSlide.Checked == rbPreviewBmp.Checked));
            }

            return base.OnWizardNext();
        }
    } // internal partial class PreviewPage : SMS.Windows.Forms.InteriorWizardPage
}
