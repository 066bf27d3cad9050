/*
 * Configures the DlgWiz base as a seven-page wizard by overriding its setup hooks: the wizard
 * name, the message and ini file names, the file extension, the page indexes, and the page
 * objects, which are added as child controls in index order. The constructor reads buttons out of
 * wizPages, so the pages must already be created when its body runs.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SMS.Windows.Forms;
using SYBETO.appUtils;
using SYBETO.IO.IniFile;

namespace SYBETO.UI.Manager.Wizards
{
    public class DlgWizPLS : DlgWiz
    {
        public Button btnSelectPLS;
        public Button btnResetPLS;

        public DlgWizPLS()
        {
            //
            // The source code sets the buttons in the wizard to 
            // button controls defined in child dialog classes.
            //
            btnSelectPLS = ((SelectPLSPage)wizPages[SELECTPLS]).btnSelectPLS;
            btnResetPLS = ((SelectPLSPage)wizPages[SELECTPLS]).btnResetPLS;
            btnTestElements = ((TestPage)wizPages[TEST]).btnTestElements;
            btnPreview = ((PreviewPage)wizPages[PREVIEW]).btnPreview;
        }

        public override void SetWizardName()
        {
            wizardName = "PLSWiz";		
        }

        protected override void InitFileNames()
        {
            msgFileName = "DlgWizPLS_de.msg";
            iniFileName = "PflanzSchema.ini";
            wizardExt = ".pls";
        }
		
        protected override void SetWizardPageNumbers()
        {
            // CreateWizardPages sizes its array from FINISH, so FINISH must stay the highest index
            // and the indexes must fill 0 to FINISH.
            START     = 0;
            FOLDER    = 1;
            NAME      = 2;
            SELECTPLS = 3;
            TEST      = 4;
            PREVIEW   = 5;
            FINISH    = 6;
        }

        protected override void CreateWizardPages()
        {
            // FINISH is 6, so this gives seven slots, 0 through 6.
            nrOfPages = FINISH+1;
            wizPages  = new WizardPage[nrOfPages];
			
            wizPages[START]     = new StartPage(this);
            wizPages[FOLDER]    = new FolderPage(this);
            wizPages[NAME]      = new NamePage(this);
            wizPages[SELECTPLS] = new SelectPLSPage(this);
            wizPages[TEST]      = new TestPage(this);
            wizPages[PREVIEW]   = new PreviewPage(this);
            wizPages[FINISH]    = new FinishPage(this);

            Controls.AddRange(wizPages);
            hasStartPage = true;
            hasFinishPage = true;
        }

        //-------------------------------------------------------------------	
        // FUNCTIONS DEFINITION
        //-------------------------------------------------------------------	

        public void SetPLSSelected(bool bSelected)
        {
            ((SelectPLSPage)wizPages[SELECTPLS]).lblSelectedPLS.Visible  =  bSelected;
            ((SelectPLSPage)wizPages[SELECTPLS]).btnSelectPLS.Enabled    = !bSelected;
        }

        public override void SaveDescription()
        {
            // With no INI file loaded, nothing is saved. Otherwise the folder description is
            // written under section Path, key Text, and then flushed.
            if (iniFile != null)
            {
                string sDescr = GetFolderDescription();
                iniFile.Refresh();
                iniFile.SetValue("Path","Text",sDescr);
                iniFile.Flush();
            }
        }

        /// <summary>
        /// Empty override, so clicking Finish runs no extra code here.
        /// </summary>
        protected override void OnClickFinish(object sender, EventArgs e)
        {
        }

        internal override void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Any exception from the help call, not only a missing key, ends in this warning box.
            try{
                ARXCallPLS.Manager_CB_GetHelp("wizard");
            }
            catch{
                MessageBox.Show("HelpKey [PLSMan] - \'wizard\' not found.",msg.msgProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
        }
    }
}
