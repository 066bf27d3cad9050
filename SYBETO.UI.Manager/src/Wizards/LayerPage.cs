/*
 * Wizard page that shows the chosen layer in a read-only text box beside a select button, with
 * captions from the dlgWiz message set. On activation it enables Back, Next and Cancel. On leaving
 * it reports a task status to the parent wizard: Next always counts as done, Back only if a layer
 * name is shown.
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
    internal partial class LayerPage : SMS.Windows.Forms.InteriorWizardPage
    {
        private DlgWiz dlgWiz;

        public LayerPage(DlgWiz dlgWiz)
        {
            this.dlgWiz = dlgWiz;

            // This must run before UpdateMsgText, because the label and button that UpdateMsgText
            // writes to are created here.
            InitializeComponent();

            this.UpdateMsgText();
        }

        public override void UpdateMsgText()
        {
            m_titleLabel.Text = dlgWiz.msg.lblWizPageLayerTitle;
            m_subtitleLabel.Text = dlgWiz.msg.lblWizPageLayerSubtitle;
            lblSelectedLayer.Text = dlgWiz.msg.lblWizPageLayerSelectedLayer;
            btnSelectLayer.Text = dlgWiz.msg.btnWizPageLayerSelectLayer;
        }

        protected override bool OnSetActive()
        {
            // Perform any action before activating the page.
            if (!base.OnSetActive())
                return false;

            // This is reached only when the base page allowed activation; if the base returns
            // false, the buttons stay as they were.
            base.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next | WizardButton.Cancel);

            return true;
        }

        protected override string OnWizardBack()
        {
            // Perform any action after left the page.
            DlgWiz wiz = (DlgWiz)this.Parent;
            // The cast lets a null Parent through, so a page that has no parent yet skips the
            // status update.
            if (wiz != null)
            {
                // An empty text box, for example before any layer was picked, reports the task as
                // not done.
                wiz.UpdateTaskStatus(this, (this.txtSelectedLayer.Text != ""));
            }

            return base.OnWizardBack();
        }

        protected override string OnWizardNext()
        {
            // Perform any action after left the page.
            DlgWiz wiz = (DlgWiz)this.Parent;
            if (wiz != null)
            {
                // Going forward marks the task done whatever the text box holds.
                wiz.UpdateTaskStatus(this, true);
            }
            return base.OnWizardNext();
        }
    } // internal partial class LayerPage : SMS.Windows.Forms.InteriorWizardPage
}
