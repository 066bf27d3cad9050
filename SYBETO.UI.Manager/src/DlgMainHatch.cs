/*
 * Adapts the shared main manager dialog to hatch patterns. The constructor installs hatch options
 * and properties objects and records the path of the assembly that created the dialog. The
 * overridden init hooks supply the manager name, file names, the "pat" extension and a reduced
 * menu and toolbar set. Drop checks and help requests go through ARXCallHatch, and both absorb
 * failures.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace SYBETO.UI.Manager
{
	public class DlgMainHatch : SYBETO.UI.Manager.DlgMain
	{
       /// <summary>
       /// Required designer variable.
       /// </summary>
       private System.ComponentModel.Container components = null;
          /// <summary>
          /// Both objects receive this dialog, and the typed getters below depend on exactly these
          /// types staying in the base fields.
          /// </summary>
          public DlgMainHatch()
		{
			// Box mit Optionsbits erzeugen
			optionsMain = new OptionsHatch(this);

			// Box mit Eigenschaften erzeugen
			propertiesMain = new PropertiesHatch(this);

			// Gets the assembly whose code called this constructor; if that is the core library,
			// arxPath is left unchanged.
			Assembly assembly = Assembly.GetCallingAssembly();
			if(assembly != null && !assembly.Location.EndsWith("mscorlib.dll")) 
			{
				arxPath = assembly.Location;
			}
		}

		public override void SetManagerName()
		{
			managerName = "HatchMan";
		}

		public OptionsHatch getOptionsHatch() { return (OptionsHatch)optionsMain; }
		public PropertiesHatch getPropertiesHatch() { return (PropertiesHatch)propertiesMain; }

		// Prüft ob das Ziel der Drag & Drop Operation innerhalb des entsprechenden Dokumentes liegt.
		internal override bool CheckDropTargetDocWnd()
		{
			try 
			{
				// Returns true only when the window under the cursor is the document window
				// itself; a zero document handle never matches, and any exception from the native
				// calls also gives false.
				IntPtr hWnd = ARXCall.GetWindowUnderCursor();
				IntPtr docHWnd = ARXCallHatch.Manager_CB_GetDocHWnd();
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
			// Fixed relative names that differ between the managers only by the class prefix.
			iniFileName  = "DlgMainHatch.ini";
			xmlFileName  = "DlgMainHatch.xml";
			favFileName  = "DlgMainHatch.fav";
         msgFileName  = "DlgMainHatch_de.msg";
		}
		protected override void InitFileTypes()
		{
			fileTypes  = new string[] {"pat"};
		}
		#endregion

		#region "InitMenu()"
		protected override void InitMenu()
		{
			// The base menu is built first, because the removals below act on the items it
			// created.
			base.InitMenu();

			//--- mnuEdit ----------------------------------------------------------
			mnuEdit.DropDownItems.Remove(mnuElementSeparator1);

			//--- mnuElement -------------------------------------------------------
		  mnuElement.DropDownItems.Remove(mnuElementX2);
		  mnuElement.DropDownItems.Remove(mnuElementOpen);

			//--- mnuEdit -------------------------------------------------------
        mnuEdit.DropDownItems.Remove(mnuEditX1);
        mnuEdit.DropDownItems.Remove(mnuEditX2);
        mnuEdit.DropDownItems.Remove(mnuEditSeparator1);
        mnuEdit.DropDownItems.Remove(mnuEditX3);
        mnuEdit.DropDownItems.Remove(mnuEditX4);
        mnuEdit.DropDownItems.Remove(mnuEditSeparator2);

         //--- tbElement --------------------------------------------------------
			tbElement.Items.Remove(tbElementSeparator1);
			tbElement.Items.Remove(tbElementX2);
			tbElement.Items.Remove(tbElementOpen);

			//--- tbEdit ----------------------------------------------------------
        tbEdit.Items.Remove(tbEditX1);
        tbEdit.Items.Remove(tbEditX2);
        tbEdit.Items.Remove(tbEditSeparator1);
        tbEdit.Items.Remove(tbEditX3);
        tbEdit.Items.Remove(tbEditX4);
        tbEdit.Items.Remove(tbEditSeparator2);

			// All four toolbars go into row 0 of the top panel after trimming, and the call order
			// affects their placement in that row.
			tbPanelTop.Join(tbHelp, 0);
			tbPanelTop.Join(tbShow, 0);
			tbPanelTop.Join(tbEdit, 0);
			tbPanelTop.Join(tbElement, 0);


			//--- mnuElement -------------------------------------------------------
			mnuElementUse .ImageTransparentColor = Color.FromArgb(192, 192, 192);
			// Light grey pixels in each menu image are drawn transparent; the toolbar buttons
			// below take the same index numbers as their menu items.
			mnuElementUse .Image = imgListMain.Images[ 0];
			mnuElementX1  .ImageTransparentColor = Color.FromArgb(192, 192, 192);
			mnuElementX1  .Image = imgListMain.Images[44];
			mnuElementNew .ImageTransparentColor = Color.FromArgb(192, 192, 192);
			mnuElementNew .Image = imgListMain.Images[ 3];

			tbElementUse.ImageIndex = 0;
			tbElementX1 .ImageIndex = 44;
			tbElementNew.ImageIndex = 3;
		}

		#endregion

   #region "Events"
       // Event-Handler für's Menu
       protected override void mnuHelpContent_Click(object sender, System.EventArgs e)
       {
          try 
          {
             // Any failure of the native help lookup becomes a warning naming this manager and
             // key, rather than escaping the handler.
             ARXCallHatch.Manager_CB_GetHelp(helpKey);
          }
          catch
          {
             MessageBox.Show("HelpKey [" + managerName + "] - '" + helpKey + "' not found.",
                                     msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          }
       }
   #endregion
       /// <summary>
       /// Disposes the designer container only on explicit disposal and only if it exists; the base
       /// class is always called afterwards.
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
