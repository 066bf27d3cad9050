/*
 * Builds a wizard dialog on top of DlgWiz by filling in its hooks: page index numbers, message and
 * ini file names, the page objects, help and layer lookups. Two SelectShLinePage instances are
 * created, one for the start element and one for following elements, and every element method
 * takes a bStartElement flag that routes the call to one page or the other. Remaining line length
 * and point spec count live only as label text on those pages and are parsed back when read. The
 * constructor reads buttons out of wizPages, so the page numbers and pages must already exist by
 * the time its body runs.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using ExplorerControls;
using SYBETO.WizardDialogLib;
using folderDef;
using DimInfoDef;
using Shl;
using CSharp.SimpleIni;


namespace SYBETO.UI.Manager.Wizards
{
	public class DlgWizShLine : DlgWiz
	{
		#region Element pages buttons

		/// <summary>
		/// Start-page buttons get their own fields, while the inherited btnSelectElements and
		/// btnResetElements point at the following-element page.
		/// </summary>
		public Button btnSelectStartElement;
		public Button btnResetStartElement;

		#endregion

		#region Constructor
		/// <summary>
		/// In C# the base DlgWiz constructor runs before this body, so the page array has to be
		/// filled there; otherwise every wizPages lookup below fails.
		/// </summary>
		public DlgWizShLine()
		{
			//---------------------------------------------------------------------------
			//
			//	INITIALIZE USER WIZARD ELEMENTS (DIALOG CONTROLS)
			//

			// base button declarations
			btnSelectLayer	= ((LayerPage)(wizPages[(int)LAYER])).btnSelectLayer;

			// start element buttons
			btnSelectStartElement = ((SelectShLinePage)(wizPages[(int)SELECTSHLINE_START])).btnSelectElements;
			// The same button names are read from both SelectShLinePage instances, so only the
			// page index tells them apart.
			btnResetStartElement  = ((SelectShLinePage)(wizPages[(int)SELECTSHLINE_START])).btnResetElements;

			//element buttons
			btnSelectElements = ((SelectShLinePage)(wizPages[(int)SELECTSHLINE_NEXT])).btnSelectElements;
			btnResetElements  = ((SelectShLinePage)(wizPages[(int)SELECTSHLINE_NEXT])).btnResetElements;

			btnTestElements		  = ((TestPage)(wizPages[(int)TEST])).btnTestElements;

			btnPreview			  = ((PreviewPage)(wizPages[(int)PREVIEW])).btnPreview;

			//
			// END INITIALIZE USER WIZARD ELEMENTS (BUTTON CONTROLS)
			//---------------------------------------------------------------------------
		
		}
		#endregion Constructor

		#region Set configuration

		public override void SetWizardName()
		{
			wizardName = "ShLineWiz";
		}

		protected override void InitFileNames()
		{
			msgFileName = "DlgWizShLine_de.msg";
			iniFileName = "Lines.ini";
			wizardExt   = ".LIN";
		}

		/// <summary>
		/// Indices run 0 to 8 without gaps and double as array positions; CreateWizardPages sizes
		/// the array from FINISH, so FINISH must stay the highest value.
		/// </summary>
		protected override void SetWizardPageNumbers()
		{
			START				= 0;
			FOLDER				= 1;
			NAME				= 2;
			LAYER				= 3;
			SELECTSHLINE_START	= 4;
			SELECTSHLINE_NEXT	= 5;
			TEST				= 6;
			PREVIEW				= 7;
			FINISH				= 8;
		}

		protected override void CreateWizardPages()
		{
			// With FINISH at 8 this gives 9 pages, one array slot per index above.
			nrOfPages = (int) FINISH+1;

			wizPages = new SMS.Windows.Forms.WizardPage[nrOfPages];

			wizPages[(int) START]				= new StartPage((DlgWiz) this);
			
			wizPages[(int) FOLDER]				= new FolderPage((DlgWiz) this);
			
			wizPages[(int) NAME]				= new NamePage((DlgWiz) this);
			
			wizPages[(int) LAYER]				= new LayerPage((DlgWiz) this);
			
			// The second constructor argument is true for the start-element page and false for the
			// following-element page.
			wizPages[(int) SELECTSHLINE_START]	= new SelectShLinePage((DlgWiz) this, true);
			
			wizPages[(int) SELECTSHLINE_NEXT]	= new SelectShLinePage((DlgWiz) this, false);
			
			wizPages[(int) TEST]				= new TestPage((DlgWiz) this);
			
			wizPages[(int) PREVIEW]				= new PreviewPage((DlgWiz) this);
			
			wizPages[(int) FINISH]				= new FinishPage((DlgWiz) this);

			this.Controls.AddRange(wizPages);

			hasStartPage  = true;
			hasFinishPage = true;
		}

		#endregion

		#region Element pages routine

		/// <summary>
		/// Adding a name enables that page's reset button, and ResetElementList undoes it by
		/// clearing the list, re-enabling select and disabling reset.
		/// </summary>
		public void AddElementToList(string elementName, bool bStartElement)
		{
			if(bStartElement)
			{
				((SelectShLinePage)(wizPages[(int) SELECTSHLINE_START])).lbElements.Items.Add(elementName);
				((SelectShLinePage)(wizPages[(int) SELECTSHLINE_START])).btnResetElements.Enabled = true;
			}
			else
			{
				((SelectShLinePage)(wizPages[(int) SELECTSHLINE_NEXT])).lbElements.Items.Add(elementName);
				((SelectShLinePage)(wizPages[(int) SELECTSHLINE_NEXT])).btnResetElements.Enabled = true;
			}
		}

		public void ResetElementList(bool bStartElement)
		{
			if(bStartElement)
			{
				((SelectShLinePage)(wizPages[(int) SELECTSHLINE_START])).lbElements.Items.Clear();
				((SelectShLinePage)(wizPages[(int) SELECTSHLINE_START])).btnSelectElements.Enabled = true;
				((SelectShLinePage)(wizPages[(int) SELECTSHLINE_START])).btnResetElements.Enabled  = false;
			}
			else
			{
				((SelectShLinePage)(wizPages[(int) SELECTSHLINE_NEXT])).lbElements.Items.Clear();
				((SelectShLinePage)(wizPages[(int) SELECTSHLINE_NEXT])).btnSelectElements.Enabled = true;
				((SelectShLinePage)(wizPages[(int) SELECTSHLINE_NEXT])).btnResetElements.Enabled  = false;
			}
		}

		/// <summary>
		/// The count is stored only as label text; GetRemainingLineLength reads it back by parsing
		/// that text.
		/// </summary>
		public void SetRemainingLineLength(int lineLength, bool bStartElement)
		{
			if(bStartElement)
				((SelectShLinePage)(wizPages[(int) SELECTSHLINE_START])).lblRemainingLineCount.Text = lineLength.ToString();
			else
				((SelectShLinePage)(wizPages[(int) SELECTSHLINE_NEXT])).lblRemainingLineCount.Text = lineLength.ToString();
		}

		/// <summary>
		/// Any conversion error is swallowed and yields 0, so "12" gives 12 while an empty or
		/// non-numeric label gives 0, just like a real zero.
		/// </summary>
		public int GetRemainingLineLength(bool bStartElement)
		{
			int remainLen = 0;
			try
			{
				if(bStartElement)
					remainLen = System.Convert.ToInt32(((SelectShLinePage)(wizPages[(int) SELECTSHLINE_START])).lblRemainingLineCount.Text);
				else
					remainLen = System.Convert.ToInt32(((SelectShLinePage)(wizPages[(int) SELECTSHLINE_NEXT])).lblRemainingLineCount.Text);
				return remainLen;
			}
			catch
			{}
			return 0;
		}

		public void SetRemainingPointSpecCount(int count, bool bStartElement)
		{
			if(bStartElement)
				((SelectShLinePage)(wizPages[(int) SELECTSHLINE_START])).lblRemainingPointSpecCount.Text = count.ToString();
			else
				((SelectShLinePage)(wizPages[(int) SELECTSHLINE_NEXT])).lblRemainingPointSpecCount.Text = count.ToString();
		}

		/// <summary>
		/// Same parse-back scheme as GetRemainingLineLength, with 0 returned whenever the label
		/// text does not convert.
		/// </summary>
		public int GetRemainingPointSpecCount(bool bStartElement)
		{
			int pointspecCount = 0;
			try
			{
				if(bStartElement)
					pointspecCount = System.Convert.ToInt32(((SelectShLinePage)(wizPages[(int) SELECTSHLINE_START])).lblRemainingPointSpecCount.Text);
				else
					pointspecCount = System.Convert.ToInt32(((SelectShLinePage)(wizPages[(int) SELECTSHLINE_NEXT])).lblRemainingPointSpecCount.Text);
				return pointspecCount;
			}
			catch
			{}
			return 0;
		}

		#endregion

		#region storage management

		/// <summary>
		/// Nothing is written when no ini file is loaded; otherwise the folder description is
		/// stored under section "Path", key "Text".
		/// </summary>
		public override void SaveDescription()
		{
			if (iniFile != null) 
			{
				string folderDescription = GetFolderDescription();
				string selectedElement   = GetElementName();   
				string selectedLayer = GetElementLayer();

				iniFile.Refresh();
				iniFile.SetValue("Path", 
					"Text", folderDescription);
				iniFile.Flush();
			}
		}

		#endregion

		#region general

		//---------------------------------------------------------------------------
		//
		//	GET LAYER NAME: returns the name of the selected layer
		//

		internal override bool GetLayerName(string blockPath, StringBuilder sb, int sCount)
		{
			// An exception from the callback yields false, the same result as a failed lookup.
			try
			{
				return ARXCallShLine.Manager_CB_GetLayerName(blockPath, "", sb, sCount);

			}
			catch {}
			return false;
		}

		//---------------------------------------------------------------------------

		internal override void SetDefaultLayer()
		{
			// The layer read by ReadDefaultLayer is applied through SetElementLayer.
			string elementLayer = ReadDefaultLayer();

			SetElementLayer(elementLayer);
		}



		#endregion general

		#region Event handling

		/// <summary>
		/// The override leaves finishing without any save step in this wizard.
		/// </summary>
		protected override void OnClickFinish(System.Object sender, System.EventArgs e)
		{
			// no finish saving needed
		}

		#endregion

		#region button event handling

		internal override void btnHelp_Click(System.Object sender, System.EventArgs e)
		{
			// A failure in the help callback is reported as a warning box naming the 'wizard' help
			// key instead of being thrown.
			try
			{
				ARXCallShLine.Manager_CB_GetHelp("wizard");
			}
			catch
			{
				MessageBox.Show("HelpKey [ShLineMan] - 'wizard' not found.",msg.msgProductName,MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion


	}


}
