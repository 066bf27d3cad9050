/*
 * Runs an eight-page wizard for house elements on top of the DlgWiz base, filling in its name,
 * file names, page indices and pages. SetWizardPageNumbers fixes the page indices, and
 * CreateWizardPages then uses them to build wizPages and add the pages to the dialog. The
 * constructor copies buttons from those pages into fields, so the pages must already exist when
 * its body runs. Paired Set and Get methods move layer names to and from the layer page's text
 * boxes, swapping an empty name for the default-layer text and back again. Layer-name lookups and
 * help go through ARXCallHouse inside try blocks.
 */
using System;
using System.Windows.Forms;
using SMS.Windows.Forms;
using SMS.Windows.Forms.Wizards;
using System.Text;
using System.IO;
using SYBETO.UI.Manager.Wizards;

namespace SYBETO.UI.Manager.Wizards
{
	public class DlgWizHouse : DlgWiz
	{
		#region members
		public Button btnWallLayer;
		public Button btnBaseLineLayer;
		public Button btnRoofLineLayer;
		public Button btnRoofLayer;
		public Button btnBorderLayer;
		public Button btnWindowLayer;
		public Button btnDistAreaLayer;

		public System.Windows.Forms.Button	btnPropertiesHouse;
		#endregion

		#region constructors
		/// <summary>
		/// Each field is taken from the page that owns the control. The casts assume the slots hold
		/// the page types stored by CreateWizardPages; a different type there throws
		/// InvalidCastException.
		/// </summary>
		public DlgWizHouse()
		{
			btnSelectLayer				= ((LayerHousePage)	wizPages[LAYER]).btnSelectLayer;
			btnWallLayer				= ((LayerHousePage)	wizPages[LAYER]).btnWallLayer;
			btnBaseLineLayer			= ((LayerHousePage)	wizPages[LAYER]).btnBaseLineLayer;
			btnRoofLineLayer			= ((LayerHousePage)	wizPages[LAYER]).btnRoofLineLayer;
			btnRoofLayer				= ((LayerHousePage)	wizPages[LAYER]).btnRoofLayer;
			btnBorderLayer				= ((LayerHousePage)	wizPages[LAYER]).btnBorderLayer;
			btnWindowLayer				= ((LayerHousePage)	wizPages[LAYER]).btnWindowLayer;
			btnDistAreaLayer			= ((LayerHousePage)	wizPages[LAYER]).btnDistAreaLayer;

			btnPropertiesHouse			= ((SelectHousePage)		wizPages[SELECTHOUSE]).btnPropertiesHouse;

			btnTestElements				= ((TestPage)				wizPages[TEST]).btnTestElements;
			btnPreview					= ((PreviewPage)			wizPages[PREVIEW]).btnPreview;
		}
		#endregion

		#region methods

		#region overloaded base class methods
		public override void SetWizardName()
		{
			wizardName = "HouseWiz";
		}

		protected override void InitFileNames()
		{
			msgFileName = "DlgWizHouse_de.msg";
			iniFileName = "Building.ini";
			wizardExt = ".BLD";
		}

		/// <summary>
		/// FINISH must stay the largest index, because CreateWizardPages sizes wizPages as FINISH+1
		/// = 8. A larger index would fall outside the array.
		/// </summary>
		protected override void SetWizardPageNumbers()
		{
			START				= 0;
			FOLDER				= 1;
			NAME				= 2;
			LAYER				= 3;
			SELECTHOUSE			= 4;
			TEST				= 5;
			PREVIEW				= 6;
			FINISH				= 7;
		}
		protected override void CreateWizardPages()
		{
			nrOfPages			= FINISH+1;
			wizPages			= new WizardPage[nrOfPages];

			wizPages[START]		= new StartPage(this);
			wizPages[FOLDER]	= new FolderPage(this);
			wizPages[NAME]		= new NamePage(this);
			wizPages[LAYER]		= new LayerHousePage(this);
			wizPages[SELECTHOUSE]= new SelectHousePage(this);
			wizPages[TEST]		= new TestPage(this);
			wizPages[PREVIEW]	= new PreviewPage(this);
			wizPages[FINISH]	= new FinishPage(this);

			// hasStartPage and hasFinishPage are true because the START and FINISH slots hold a
			// StartPage and a FinishPage.
			this.Controls.AddRange(wizPages);
			hasStartPage		= true;
			hasFinishPage		= true;
		}
		/// <summary>
		/// An empty name is shown as the default-layer text from msg, so the box is not left blank.
		/// The other Set…Layer methods below follow the same rule for their own text box.
		/// </summary>
		public override void SetElementLayer(string layerName)
		{
			if(layerName == "")
			{
				layerName = msg.txtWizPageLayerDefaultLayer;
			}

			((LayerHousePage)wizPages[LAYER]).txtSelectedLayer.Text = layerName;
		}
		public void SetWallLayer(string layerName)
		{
			if(layerName == "")
			{
				layerName = msg.txtWizPageLayerDefaultLayer;
			}

			((LayerHousePage)wizPages[LAYER]).txtWallLayer.Text = layerName;
		}
		public void SetBaseLineLayer(string layerName)
		{
			if(layerName == "")
			{
				layerName = msg.txtWizPageLayerDefaultLayer;
			}

			((LayerHousePage)wizPages[LAYER]).txtBaseLineLayer.Text = layerName;
		}
		public void SetRoofLineLayer(string layerName)
		{
			if(layerName == "")
			{
				layerName = msg.txtWizPageLayerDefaultLayer;
			}

			((LayerHousePage)wizPages[LAYER]).txtRoofLineLayer.Text = layerName;
		}
		public void SetRoofLayer(string layerName)
		{
			if(layerName == "")
			{
				layerName = msg.txtWizPageLayerDefaultLayer;
			}

			((LayerHousePage)wizPages[LAYER]).txtRoofLayer.Text = layerName;
		}
		public void SetBorderLayer(string layerName)
		{
			if(layerName == "")
			{
				layerName = msg.txtWizPageLayerDefaultLayer;
			}

			((LayerHousePage)wizPages[LAYER]).txtBorderLayer.Text = layerName;
		}
		public void SetWindowLayer(string layerName)
		{
			if(layerName == "")
			{
				layerName = msg.txtWizPageLayerDefaultLayer;
			}

			((LayerHousePage)wizPages[LAYER]).txtWindowLayer.Text = layerName;
		}
		public void SetDistAreaLayer(string layerName)
		{
			if(layerName == "")
			{
				layerName = msg.txtWizPageLayerDefaultLayer;
			}

			((LayerHousePage)wizPages[LAYER]).txtDistAreaLayer.Text = layerName;
		}

		/// <summary>
		/// Reverses SetElementLayer by returning the default-layer text as an empty string, so
		/// SetElementLayer("") followed by GetElementLayer() returns "". A real layer whose name
		/// equals that text also comes back as "". Each Get…Layer method below follows the same
		/// rule.
		/// </summary>
		public override string GetElementLayer()
		{
			string layerName =((LayerHousePage)wizPages[LAYER]).txtSelectedLayer.Text;
			if(layerName == msg.txtWizPageLayerDefaultLayer)
			{
				layerName = "";
			}
			return layerName;
		}
		public string GetWallLayer()
		{
			string layerName =((LayerHousePage)wizPages[LAYER]).txtWallLayer.Text;
			if(layerName == msg.txtWizPageLayerDefaultLayer)
			{
				layerName = "";
			}
			return layerName;
		}
		public string GetBaseLineLayer()
		{
			string layerName =((LayerHousePage)wizPages[LAYER]).txtBaseLineLayer.Text;
			if(layerName == msg.txtWizPageLayerDefaultLayer)
			{
				layerName = "";
			}
			return layerName;
		}
		public string GetRoofLineLayer()
		{
			string layerName =((LayerHousePage)wizPages[LAYER]).txtRoofLineLayer.Text;
			if(layerName == msg.txtWizPageLayerDefaultLayer)
			{
				layerName = "";
			}
			return layerName;
		}
		public string GetRoofLayer()
		{
			string layerName =((LayerHousePage)wizPages[LAYER]).txtRoofLayer.Text;
			if(layerName == msg.txtWizPageLayerDefaultLayer)
			{
				layerName = "";
			}
			return layerName;
		}
		public string GetBorderLayer()
		{
			string layerName =((LayerHousePage)wizPages[LAYER]).txtBorderLayer.Text;
			if(layerName == msg.txtWizPageLayerDefaultLayer)
			{
				layerName = "";
			}
			return layerName;
		}
		public string GetWindowLayer()
		{
			string layerName =((LayerHousePage)wizPages[LAYER]).txtWindowLayer.Text;
			if(layerName == msg.txtWizPageLayerDefaultLayer)
			{
				layerName = "";
			}
			return layerName;
		}
		public string GetDistAreaLayer()
		{
			string layerName =((LayerHousePage)wizPages[LAYER]).txtDistAreaLayer.Text;
			if(layerName == msg.txtWizPageLayerDefaultLayer)
			{
				layerName = "";
			}
			return layerName;
		}
		/// <summary>
		/// With true, the label is shown and the properties button is disabled. With false, the
		/// label is hidden and the button is enabled again.
		/// </summary>
		public void SetHouseSelected(bool bSelected)
		{
			((SelectHousePage)wizPages[SELECTHOUSE]).lblPropertiesHouse.Visible	= bSelected;
			((SelectHousePage)wizPages[SELECTHOUSE]).btnPropertiesHouse.Enabled	= !bSelected;
			((SelectHousePage)wizPages[SELECTHOUSE]).btnPropertiesHouse.Enabled	= !bSelected;
		}
		#endregion

		#region events
		/// <summary>
		/// Does nothing when there is no ini file. Otherwise it refreshes the file, stores the
		/// folder description under "Path" and "Text", and then flushes it.
		/// </summary>
		public override void SaveDescription()
		{
			if(iniFile != null)
			{
				// save text section
				string desc = GetFolderDescription();
				string eName = GetElementName();
				string eLayer = GetElementLayer();

				iniFile.Refresh();
				iniFile.SetValue("Path","Text",desc);
				iniFile.Flush();
			}
		}		
		#endregion

		#region wrapper functions for managed/unmanaged communication
		/// <summary>
		/// Passes the block path, sb and sCount to the native callback, which may write the layer
		/// name into sb. Any exception gives false, the same result as a failed lookup.
		/// </summary>
		internal override bool GetLayerName(string blockPath, StringBuilder sb, int sCount)
		{
			try
			{
				return ARXCallHouse.Manager_CB_GetLayerName(blockPath,sb,sCount);
			}
			catch (Exception)
			{
			}
			return false;
		}
		/// <summary>
		/// The value from ReadDefaultLayer goes through SetElementLayer, so an empty default is
		/// shown as the default-layer text.
		/// </summary>
		internal override void SetDefaultLayer()
		{
			string defLayer = ReadDefaultLayer();
            SetElementLayer(defLayer);
		}
		#endregion

		#region events
		#region new
		#region button events
		#region finish page event handlers
		protected override void OnClickFinish(object sender, EventArgs e) 
		{
		}
		#endregion finish page event handlers
		#region help event handler
		/// <summary>
		/// Asks the native side for the "wizard" help entry. If that call throws, a warning box
		/// titled with msg.msgProductName reports the missing key instead.
		/// </summary>
		internal override void btnHelp_Click(object sender, EventArgs e)
		{
            try
            {
                ARXCallHouse.Manager_CB_GetHelp("wizard");
            }
            catch
            {
                MessageBox.Show("HelpKey [HouseMan] - 'wizard' not found.", msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
		}
		#endregion help event handler
		#endregion button events
		#endregion new
		#endregion events
		#endregion methods
	}
}
