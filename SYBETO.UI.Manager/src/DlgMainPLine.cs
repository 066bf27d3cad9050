/*
 * Adapts the shared main manager dialog to "plm" files. The constructor installs PLine options and
 * properties objects and records the creating assembly's path. The overridden hooks set the
 * manager name, file names and menus. Only the Open element item is removed, so X2 and all four
 * edit entries receive images here. Drop checks and help go through ARXCallPLine.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace SYBETO.UI.Manager
{
	public class DlgMainPLine : SYBETO.UI.Manager.DlgMain
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Both objects get this dialog and must keep these types, since the getters below cast the
		/// base fields back to them.
		/// </summary>
		public DlgMainPLine()
		{
			// Box mit Optionsbits erzeugen
			optionsMain = new OptionsPLine(this);

			// Box mit Eigenschaften erzeugen
			propertiesMain = new PropertiesPLine(this);

			// Takes the path of the assembly that called this constructor, except when that caller
			// is the core library, in which case arxPath is not touched.
			Assembly assembly = Assembly.GetCallingAssembly();
			if(assembly != null && !assembly.Location.EndsWith("mscorlib.dll")) 
			{
				arxPath = assembly.Location;
			}
		}

		public override void SetManagerName()
		{
			managerName = "PLineMan";
		}

		public OptionsPLine getOptionsPLine()			{ return (OptionsPLine)optionsMain; }
		public PropertiesPLine getPropertiesPLine()	{ return (PropertiesPLine)propertiesMain; }

		// Prüft ob das Ziel der Drag & Drop Operation innerhalb des entsprechenden Dokumentes liegt.
		internal override bool CheckDropTargetDocWnd()
		{
			try 
			{
				// Gives true only if the cursor is over the document window reported by
				// ARXCallPLine; a zero handle or any exception yields false.
				IntPtr hWnd = ARXCall.GetWindowUnderCursor();
				IntPtr docHWnd = ARXCallPLine.Manager_CB_GetDocHWnd();
				if (docHWnd != IntPtr.Zero)
				{
					if (hWnd == docHWnd) return true;
				}
			}
			catch {}
			return false;
		}
		#region "InitFile...()"
		protected override void InitFileNames()
		{
			// Relative names following the shared scheme with this class as prefix.
			iniFileName  = "DlgMainPLine.ini";
			xmlFileName  = "DlgMainPLine.xml";
			favFileName  = "DlgMainPLine.fav";
         msgFileName  = "DlgMainPLine_de.msg";
		}
		protected override void InitFileTypes()
		{
			fileTypes  = new string[] {"plm"};
		}
		#endregion

		#region "InitMenu()"
		protected override void InitMenu()
		{
			// Base setup must come first so the Open items exist when they are removed.
			base.InitMenu();

			//--- mnuElement -------------------------------------------------------
			mnuElement.DropDownItems.Remove(mnuElementOpen);

			//--- tbElement --------------------------------------------------------
			tbElement.Items.Remove(tbElementOpen);

			// The four toolbars are joined to the top panel's row 0; their order affects their
			// arrangement there.
			tbPanelTop.Join(tbHelp, 0);
			tbPanelTop.Join(tbShow, 0);
			tbPanelTop.Join(tbEdit, 0);
			tbPanelTop.Join(tbElement, 0);

			//--- mnuElement -------------------------------------------------------
			mnuElementUse .ImageTransparentColor = Color.FromArgb(192, 192, 192);
			// Light grey is drawn transparent in each menu image.
			mnuElementUse .Image = imgListMain.Images[ 0];
			mnuElementX1  .ImageTransparentColor = Color.FromArgb(192, 192, 192);
			mnuElementX1  .Image = imgListMain.Images[36];
			mnuElementX2  .ImageTransparentColor = Color.FromArgb(192, 192, 192);
			mnuElementX2  .Image = imgListMain.Images[45];
			mnuElementNew .ImageTransparentColor = Color.FromArgb(192, 192, 192);
			mnuElementNew .Image = imgListMain.Images[ 3];

			// Each toolbar button uses the same index number as its menu entry.
			tbElementUse.ImageIndex = 0;
			tbElementX1 .ImageIndex = 36;
			tbElementX2 .ImageIndex = 45;
			tbElementNew.ImageIndex = 3;

			//--- mnuEdit -------------------------------------------------------
			mnuEditX1.ImageTransparentColor = Color.FromArgb(192, 192, 192);
			mnuEditX1.Image = imgListMain.Images[37];
			mnuEditX2.ImageTransparentColor = Color.FromArgb(192, 192, 192);
			mnuEditX2.Image = imgListMain.Images[38];
			mnuEditX3.ImageTransparentColor = Color.FromArgb(192, 192, 192);
			mnuEditX3.Image = imgListMain.Images[39];
			mnuEditX4.ImageTransparentColor = Color.FromArgb(192, 192, 192);
			mnuEditX4.Image = imgListMain.Images[40];

			tbEditX1.ImageIndex = 37;
			tbEditX2.ImageIndex = 38;
			tbEditX3.ImageIndex = 39;
			tbEditX4.ImageIndex = 40;
		}

		#endregion

		#region "Events"
		// Event-Handler für's Menu
		protected override void mnuHelpContent_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// Any exception from the native help call is reported as a warning naming the
				// manager and key.
				ARXCallPLine.Manager_CB_GetHelp(helpKey);
			}
			catch
			{
				MessageBox.Show("HelpKey [" + managerName + "] - '" + helpKey + "' not found.",
                                        msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion
       /// <summary>
       /// Frees the designer container only on explicit disposal and when it exists, then always
       /// calls the base class.
       /// </summary>
       protected override void Dispose(bool disposing)
       {
          if (disposing)
          {
             if (components != null)
             {
                components.Dispose();
             }
          }
          base.Dispose( disposing );
       }

       #region "Component Designer generated code"
       /// <summary>
       /// Required method for Designer support - do not modify
       /// the contents of this method with the code editor.
       /// </summary>
       private void InitializeComponent()
       {
          this.components = new System.ComponentModel.Container();
       }
		#endregion
   }
}
