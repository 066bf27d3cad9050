/*
 * Configures the wizard for detail drawings: eight pages in a fixed order, Block.ini for
 * descriptions and .dwg as the file extension. The indices from SetWizardPageNumbers address the
 * array built in CreateWizardPages, and the constructor then takes buttons from those pages, so
 * the three must agree. Layer names and help go through native calls on ARXCallDetail.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using SYBETO.IO.IniFile;
using SMS.IO.File;

namespace SYBETO.UI.Manager.Wizards
{
	public class DlgWizDetail : DlgWiz
	{
		public DlgWizDetail()
			: base()
		{
			// The base constructor must already have filled wizPages, since these casts depend on
			// each index holding the matching page type.
			btnSelectLayer = ((LayerPage)wizPages[LAYER]).btnSelectLayer;
			btnSelectElements = ((SelectPage)wizPages[SELECT]).btnSelectElements;
			btnResetElements = ((SelectPage)wizPages[SELECT]).btnResetElements;
			btnTestElements = ((TestPage)wizPages[TEST]).btnTestElements;
			btnPreview = ((PreviewPage)wizPages[PREVIEW]).btnPreview;
		}

		public override void SetWizardName()
		{
			this.wizardName = "DetailWiz";
		}

		protected override void InitFileNames()
		{
			msgFileName = @"DlgWizDetail_de.msg";
			iniFileName = @"Block.ini";
			wizardExt = ".dwg";
		}

        protected override void SetWizardPageNumbers()
        {
            START = 0;
            FOLDER = 1;
            NAME = 2;
            LAYER = 3;
            SELECT = 4;
            TEST = 5;
            PREVIEW = 6;
			FINISH = 7;
        }

		protected override void CreateWizardPages()
		{
			// FINISH is the highest index, so 7 + 1 gives an array of 8 pages.
			nrOfPages = FINISH + 1;
			wizPages = new SMS.Windows.Forms.WizardPage[nrOfPages];

			wizPages[START] = new StartPage(this);
			wizPages[FOLDER] = new FolderPage(this);
			wizPages[NAME] = new NamePage(this);
			wizPages[LAYER] = new LayerPage(this);
			wizPages[SELECT] = new SelectPage(this);
			wizPages[TEST] = new TestPage(this);
			wizPages[PREVIEW] = new PreviewPage(this);
			wizPages[FINISH] = new FinishPage(this);
			this.Controls.AddRange(wizPages);

			hasStartPage = true;
			hasFinishPage = true;
		}

		public override void SaveDescription()
		{
			if (iniFile != null)
			{
				string pPathDescription = GetFolderDescription();
				string elementName = GetElementName();
				string elementDescription = GetElementDescription();
				string elementLayer = GetElementLayer();

				// The ini file is refreshed just before the writes; the folder text goes to
				// section Path, key Text, and the element's description to section Block under the
				// element's name.
				iniFile.Refresh();

				iniFile.SetValue("Path", "Text", pPathDescription);

				iniFile.SetValue("Block", elementName, elementDescription);

				iniFile.Flush();
			}
		}

		internal override bool GetLayerName(string blockPath, System.Text.StringBuilder sb, int sCount)
		{
			// Exceptions from the native call are swallowed and reported as false.
			try
			{
				return ARXCallDetail.Manager_CB_GetLayerName(blockPath, sb, sCount);
			}
			catch
			{
			}
			return false;
		}

		internal override void SetDefaultLayer()
		{
			// The element starts on the default layer read from the folder settings.
			string defLayerName = ReadDefaultLayer();
			SetElementLayer(defLayerName);
		}

        protected override void OnClickFinish(object sender, EventArgs e)
        {
		}

		internal override void btnHelp_Click(object sender, System.EventArgs e)
		{
            try
            {
                ARXCallDetail.Manager_CB_GetHelp("wizard");
            }
            catch
            {
                // Any exception from the help call, not only an unknown keyword, shows this
                // warning.
                MessageBox.Show("HelpKey [DetailMan] - 'wizard' not found.", msg.msgProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
		}
	}
}
