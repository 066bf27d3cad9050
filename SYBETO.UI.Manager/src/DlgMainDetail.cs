/*
 * Adapts the shared manager dialog to one kind of manager. The constructor puts detail-specific
 * options and properties objects into the base fields and records the calling assembly's location.
 * The overridden hooks supply the manager name, the ini/xml/fav/msg file names, the single
 * accepted extension and a trimmed menu and toolbar layout. The typed getters cast the shared
 * fields back to their detail types. Drop-target checks and help lookups go through native
 * callback wrappers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace SYBETO.UI.Manager
{
	public class DlgMainDetail : DlgMain
	{
		private System.ComponentModel.IContainer components;

		public DlgMainDetail () : base ()
		{
			// Assigned after base() has run. getOptionsDetail and getPropertiesDetail cast these
			// fields back, so the fields must stay of these types.
			optionsMain		= new OptionsDetail (this);
			propertiesMain	= new PropertiesDetail (this);

			// The location of the assembly that called this constructor becomes arxPath. If that
			// location ends in mscorlib.dll, arxPath keeps its previous value.
			Assembly assembly = Assembly.GetCallingAssembly ();
			if (assembly != null && !assembly.Location.EndsWith ("mscorlib.dll")) {
				arxPath				= assembly.Location;                    
			}
		}

		public override void SetManagerName ()
		{
			managerName = "DetailMan";
		}
		public OptionsDetail getOptionsDetail ()
		{
			return ((OptionsDetail) optionsMain);
		}
		public PropertiesDetail getPropertiesDetail ()
		{
			return ((PropertiesDetail) propertiesMain);
		}

		/// <summary>
		/// Returns true only when the window under the cursor is exactly the document window
		/// reported by the callback. A zero document handle, or an exception from either native
		/// call, gives false.
		/// </summary>
		internal override bool CheckDropTargetDocWnd ()
		{
			try {
				IntPtr hWndCurrent		= ARXCall.GetWindowUnderCursor();
				IntPtr hWndDoc			= ARXCallDetail.Manager_CB_GetDocHWnd ();
				if (hWndDoc != IntPtr.Zero) {
					if (hWndCurrent == hWndDoc) {
						return true;
					}
				}
			} catch {
			}
			return false;
		}

		protected override void	InitFileNames ()
		{
			iniFileName		= "DlgMainDetail.ini";
			xmlFileName		= "DlgMainDetail.xml";
			favFileName		= "DlgMainDetail.fav";
			msgFileName		= "DlgMainDetail_de.msg";
		}
		protected override void InitFileTypes ()
		{
			// A single extension, written without a leading dot.
			fileTypes		= new string [] { "dwg" };
		}

		protected override void InitMenu ()
		{
			// The base builds the full menu and toolbars first; the removals below assume those
			// items already exist.
			base	.InitMenu ();

			//----- Menu / Edit -----
			mnuEdit					.DropDownItems.Remove (mnuEditX1);
			mnuEdit					.DropDownItems.Remove (mnuEditX2);
			mnuEdit					.DropDownItems.Remove (mnuEditSeparator1);
			mnuEdit					.DropDownItems.Remove (mnuEditX3);
			mnuEdit					.DropDownItems.Remove (mnuEditX4);
			mnuEdit					.DropDownItems.Remove (mnuEditSeparator2);

			//----- Toolbar / Edit -----
			tbEdit					.Items.Remove (tbEditX1);
			tbEdit					.Items.Remove (tbEditX2);
			tbEdit					.Items.Remove (tbEditSeparator1);
			tbEdit					.Items.Remove (tbEditX3);
			tbEdit					.Items.Remove (tbEditX4);
			tbEdit					.Items.Remove (tbEditSeparator2);

			// All four toolbars are joined to row 0 of the top panel.
			tbPanelTop				.Join (tbHelp, 0);
			tbPanelTop				.Join (tbShow, 0);
			tbPanelTop				.Join (tbEdit, 0);
			tbPanelTop  			.Join (tbElement, 0);

			//Replace missing icons for Menus and Toolbar buttons
			//---- Element ----
			mnuElementUse			.ImageTransparentColor = System.Drawing.Color.FromArgb (((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			// Icons are taken by position from imgListMain, so indices 0 to 3 must match that
			// list's order. The toolbar buttons below use the same indices, and gray 192,192,192
			// is treated as transparent.
			mnuElementUse			.Image = imgListMain.Images [0];

			mnuElementX1			.ImageTransparentColor = System.Drawing.Color.FromArgb (((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			mnuElementX1			.Image = imgListMain.Images [1];

			mnuElementX2			.ImageTransparentColor = System.Drawing.Color.FromArgb (((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			mnuElementX2			.Image = imgListMain.Images [2];

			mnuElementNew			.ImageTransparentColor = System.Drawing.Color.FromArgb (((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			mnuElementNew			.Image = imgListMain.Images [3];

			//toolbar
			tbElementUse			.ImageIndex = 0;
			tbElementX1				.ImageIndex = 1;
			tbElementX2				.ImageIndex = 2;
			tbElementNew			.ImageIndex = 3;
		}

		protected override void mnuHelpContent_Click (object sender, EventArgs e)
		{
			try
			{			
				// Any exception from the help callback ends in this warning box, whatever its
				// cause.
				ARXCallDetail.Manager_CB_GetHelp (helpKey);	
			}
			catch
			{
				MessageBox.Show ("HelpKey [" + managerName + "] - '" + helpKey + "' not found.", msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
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
