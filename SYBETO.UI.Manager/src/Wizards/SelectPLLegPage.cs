/*
 * Shows a checked list of field names taken from the hosting wizard, which is cast to DlgWizPLLeg
 * to reach its fields collection, and writes each check change back to the matching field object.
 * Each activation adds any new fields to the list and enables Back, Next and Finish. Leaving the
 * page reports its task status to the parent wizard.
 */
using System;
using System.Windows.Forms;
using RALBETO.Windows.Forms;
using RALBETO.Pipeline.Configurations.ConfigurationManager;

namespace SYBETO.UI.Manager.Wizards
{
    internal partial class SelectPLLegPage : InteriorWizardPage
    {
        #region Global Variables
        /// <summary>
        /// Used only for message texts; field data is read through Parent instead.
        /// </summary>
        private DlgWiz dlgWiz;

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dlgWiz">Dialog-Wizard Object</param>
        public SelectPLLegPage(DlgWiz dlgWiz)
        {
            this.dlgWiz = dlgWiz;
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites texts of the controls created
            // there.
            UpdateMsgText();
            chkLbSelectFields.ItemCheck += new ItemCheckEventHandler(chkLbSelectFields_ItemCheck);

        }
        #endregion
        /// <summary>
        /// Input Text
        /// </summary>
        public override void UpdateMsgText()
        {
            m_titleLabel.Text = dlgWiz.msg.lblWizPageSelectPLLegTitle;
            m_subtitleLabel.Text = dlgWiz.msg.lblWizPageSelectPLLegSubtitle;
            lblSelectFields.Text = dlgWiz.msg.lblWizPageSelectPLLegFields;
            btnSelectFields.Text = dlgWiz.msg.btnWizPageSelectPLLegFields;
        }

        #region Private Functions
        /// <summary>
        /// Felder des Wizards in die Liste übernehmen, sofern noch nicht vorhanden
        /// </summary>
        internal void AddFields()
        {
            DlgWiz dw = (DlgWiz)this.Parent;
            if (dw != null)
            {
                foreach (PLLegField field in ((DlgWizPLLeg)dw).fields)
                {
                    // Empty names and names already listed are skipped, so activating the page
                    // again adds only fields that are new since the last visit; the initial check
                    // state comes from field.selected.
                    if ((field.fieldName != "") && !(chkLbSelectFields.Items.Contains(field.fieldName)))
                    {
                        chkLbSelectFields.Items.Add(field.fieldName, field.selected);
                    }
                }
            }
        }
        /// <summary>
        /// nur ein Feld hinzufügen
        /// </summary>
        internal void AddField(PLLegField field)
        {
            // Same filter as AddFields, applied to one field.
            if (field.fieldName != "" && !(chkLbSelectFields.Items.Contains(field.fieldName)))
            {
                chkLbSelectFields.Items.Add(field.fieldName, field.selected);
            }
        }
        #endregion

        #region Event Functions
   /// <summary>
        /// Checkbox
        /// </summary>
        private void chkLbSelectFields_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            DlgWiz dw = (DlgWiz)this.Parent;
            if (dw != null)
            {
                // Items hold plain names, so the field is found by comparing names; only the first
                // field with that name is updated, because of the break.
                String fieldname=chkLbSelectFields.Items[e.Index].ToString();
                foreach (PLLegField field in ((DlgWizPLLeg)dw).fields)
                {
                    if (field.fieldName == fieldname)
                    {
                        // ItemCheck fires before the list changes its state, so e.NewValue is read
                        // rather than the list's current check state; Indeterminate counts as
                        // unselected.
                        field.selected = (e.NewValue == CheckState.Checked) ? true : false;
                        if (field.selected) break;
                        else
                        {
                            // Unchecking resets both positions to -1, while checking keeps
                            // whatever positions the field already had.
                            field.idxTop = -1;
                            field.idxLeft = -1;
                        }                        
                        break;
                    }
                }
            }

        }
        #endregion
        /// <summary>
        /// Verwalten von Buttons
        /// </summary>
        protected override bool OnSetActive()
        {
            if (!base.OnSetActive())
                return false;
            AddFields();
            base.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next | WizardButton.Finish);

            return true;
        }
        /// <summary>
        /// Verwalten von Buttons
        /// </summary>
        protected override string OnWizardBack()
        {
            DlgWiz dw = (DlgWiz)this.Parent;
            // Back reports false, Next reports true.
            if (dw != null)
                dw.UpdateTaskStatus(this, false);
            return base.OnWizardBack();
        }
        /// <summary>
        /// Verwalten von Buttons
        /// </summary>
        protected override string OnWizardNext()
        {
            DlgWiz dw = (DlgWiz)this.Parent;
            if (dw != null)
            {
                dw.UpdateTaskStatus(this, true);
                return base.OnWizardNext();
            }
            // Without a parent wizard, no status is reported and null is returned instead of the
            // base result.
            return null;
        }
    }
}
