/*
 * Sets up the generic wizard for a park element: fixed file names and the .PPL extension, eight
 * pages in a set order, and layer lookup and help through ARXCallPark. The page index fields set
 * in SetWizardPageNumbers are used by CreateWizardPages to place the pages and by the constructor
 * to fetch buttons from them.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SYBETO.UI.Manager.Wizards
{
	/// <summary>	
	/// Summary description for DlgWizPark.
	/// </summary>
	public class DlgWizPark : DlgWiz
	{
		public System.Windows.Forms.Button btnParkOptions;

		public DlgWizPark()
		{
			// This body runs after the DlgWiz constructor, so wizPages must already hold the
			// matching pages at these indices, or the casts and lookups fail.
			btnSelectLayer = ((LayerPage)wizPages[LAYER]).btnSelectLayer;
			btnParkOptions = ((SelectParkPage)wizPages[SELECTPARK]).btnParkOptions;
			btnTestElements = ((TestPage)wizPages[TEST]).btnTestElements;			
			btnPreview = ((PreviewPage)wizPages[PREVIEW]).btnPreview;				
		}
		public override void SetWizardName()
		{
			wizardName = "ParkWiz";	
		}
		protected override void InitFileNames()
		{
			msgFileName = "DlgWizPark_de.msg";
			iniFileName = "PPL_Line.ini";
			wizardExt = ".PPL";			
		}
		protected override void SetWizardPageNumbers()
		{
			START = 0; // Start Page
			FOLDER = 1; // Folder Page
			NAME = 2; // Name Page
			LAYER = 3; // Layer Page
			SELECTPARK = 4; // SelectPark Page
			TEST = 5; // Test Page
			PREVIEW = 6; // Preview Page
			FINISH = 7; // Finish Page
		}
		
		protected override void CreateWizardPages()
		{				
			// FINISH must be the highest index, since the array is sized FINISH + 1 = 8.
			nrOfPages = FINISH + 1;			
			wizPages = new SMS.Windows.Forms.WizardPage[nrOfPages];
			
			wizPages[START] = new StartPage( this );	
			wizPages[FOLDER] = new FolderPage( this );	
			wizPages[NAME] = new NamePage( this );				
			wizPages[LAYER] = new LayerPage( this );
			wizPages[SELECTPARK] = new SelectParkPage( this );
			wizPages[TEST] = new TestPage( this );							
			wizPages[PREVIEW] = new PreviewPage( this );		
			wizPages[FINISH] = new FinishPage( this );		
								
			Controls.AddRange(wizPages);
			
			hasStartPage = true;
			hasFinishPage = true;			
		}
		public string GetSelectedParkBase()
		{
			// Returns "" when no park base is selected.
			if(((SelectParkPage)wizPages[SELECTPARK]).cbParkBase.SelectedItem != null)
			{
				string selBase = ((SelectParkPage)wizPages[SELECTPARK]).cbParkBase.SelectedItem.ToString();
				return selBase;
			}
			else
				return "";
		}
		public override void SaveDescription()
		{
			if(iniFile != null)
			{
				string pathDesc = GetFolderDescription();
				string elemName = GetElementName();
				string elemLayer = GetElementLayer();
				string parkBase = GetSelectedParkBase();

				// Only the folder description is written, under section Path and key Text.
				iniFile.Refresh();
				iniFile.SetValue("Path", "Text", pathDesc);
				iniFile.Flush();
			}
			
			return;
		}
		internal override bool GetLayerName(string blockPath, StringBuilder sb, int sCount)
		{
			try
			{
				return ARXCallPark.Manager_CB_GetLayerName(blockPath, sb, sCount);
			}
			catch
			{
			}
			return false;
		}
		internal override void SetDefaultLayer()
		{
			// The default layer that is read becomes the element's layer.
			string newLayerName = ReadDefaultLayer();
			SetElementLayer(newLayerName);
		}
		protected override void OnClickFinish(object sender, EventArgs e)
		{
		}

		internal override void btnHelp_Click(object sender, System.EventArgs e)
		{
			// If the help call fails, a warning box is shown instead of the exception being passed
			// on.
			try
			{
				ARXCallPark.Manager_CB_GetHelp("wizard");
			}
			catch
			{
				MessageBox.Show("HelpKey [ParkMan] - 'wizard' not found.", msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
