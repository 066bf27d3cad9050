/*
 * Adapts the general manager dialog DlgMain to the ShLine manager. The constructor installs
 * ShLine-specific options and properties objects, and the typed getters cast those base fields
 * back to their ShLine types. The overrides supply the file names, the single "lin" file type, a
 * reduced menu and toolbar, drop-target detection and help lookup, the last two through native
 * ARXCallShLine callbacks.
 */
using System;
using System.Collections.Generic;
using System.Data.Common; 
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using SYBETO.UILib.Common;
using SYBETO.UILib.Controls;
using SYBETO.UILib.XmlData;
using SYBETO.UILib.OdbcData;
using SYBETO.UILib.Xls;

namespace SYBETO.UI.Manager
{
	public partial class DlgMainShLine : DlgMain
	{
		// Konstruktor 
		public DlgMainShLine()
		{
			// getOptionsShLine and getPropertiesShLine cast these two fields, so replacing them
			// elsewhere with objects of another type would make those getters throw an
			// InvalidCastException.
			optionsMain	= new OptionsShLine(this);
			propertiesMain = new PropertiesShLine(this);

			// arxPath is set to the calling assembly's location unless that caller is
			// mscorlib.dll; in that case arxPath keeps whatever value it already had.
			Assembly callingAssembly = Assembly.GetCallingAssembly();
			if (callingAssembly != null && ! callingAssembly.Location.EndsWith("mscorlib.dll"))
				arxPath = callingAssembly.Location;
		}



		// sonstige Funktionen

		public override void SetManagerName()
		{
			managerName = "ShLineMan";
		}

		public OptionsShLine getOptionsShLine()
		{
			return (OptionsShLine)this.optionsMain;
		}

		public PropertiesShLine getPropertiesShLine()
		{
			return (PropertiesShLine)this.propertiesMain;
		}


		// Ist ein Zeichenfenster unter dem Mauscursor
		internal override bool CheckDropTargetDocWnd()
		{
			try
			{
				// The result is true only when the document window handle is non-zero and equals
				// the window under the cursor. Any exception from either native call is swallowed
				// and counts as no drop target.
				IntPtr pt1 = ARXCall.GetWindowUnderCursor();
				IntPtr pt2 = ARXCallShLine.Manager_CB_GetDocHWnd();
				if (pt2 != IntPtr.Zero && pt1 == pt2)
					return true;
			}
			catch 
			{
			}
			return false;
		}


		// Initialisierungsfunktionen

		protected override void InitFileNames()
		{
			iniFileName	= "DlgMainShLine.ini";
			xmlFileName	= "DlgMainShLine.xml";
			favFileName	= "DlgMainShLine.fav";
			msgFileName = "DlgMainShLine_de.msg";
		}

		protected override void InitFileTypes()
		{
			fileTypes = new string [1] { "lin" };
		}

		protected override void InitMenu()
		{
			base.InitMenu();

			// Elementenmenü
			mnuEdit.DropDownItems.Remove( mnuElementSeparator1 );
			mnuElement.DropDownItems.Remove( mnuElementX2 );
			mnuElement.DropDownItems.Remove( mnuElementOpen );

			// Editmenü
			mnuEdit.DropDownItems.Remove( mnuEditX1 );
			mnuEdit.DropDownItems.Remove( mnuEditX2 );
			mnuEdit.DropDownItems.Remove( mnuEditSeparator1 );
			mnuEdit.DropDownItems.Remove( mnuEditX3 );
			mnuEdit.DropDownItems.Remove( mnuEditX4 );
			mnuEdit.DropDownItems.Remove( mnuEditSeparator2 );

			// Tooltoolbar
			tbElement.Items.Remove( tbElementSeparator1 );
			tbElement.Items.Remove( tbElementX2 );
			tbElement.Items.Remove( tbElementOpen );
			
			tbEdit.Items.Remove( tbEditX1 );
			tbEdit.Items.Remove( tbEditX2 );
			tbEdit.Items.Remove( tbEditSeparator1 );
			tbEdit.Items.Remove( tbEditX3 );
			tbEdit.Items.Remove( tbEditX4 );
			tbEdit.Items.Remove( tbEditSeparator2 );


			// Menu joinen (zusammensetzen)
			tbPanelTop.Join( tbHelp, 0 );
			tbPanelTop.Join( tbShow, 0 );
			tbPanelTop.Join( tbEdit, 0 );
			tbPanelTop.Join( tbElement, 0 );
			
			mnuElementUse.ImageTransparentColor = Color.FromArgb( 192, 192, 192 );
			// Each menu entry and its toolbar button use the same imgListMain position (0, 36 and
			// 3), so both show the same icon.
			mnuElementUse.Image = imgListMain.Images[ 0 ];
			mnuElementX1.ImageTransparentColor = Color.FromArgb( 192, 192, 192 );
			mnuElementX1.Image = imgListMain.Images[ 36 ];
			mnuElementNew.ImageTransparentColor = Color.FromArgb( 192, 192, 192 );
			mnuElementNew.Image = imgListMain.Images[ 3 ];
		
			tbElementUse.ImageIndex = 0;
			tbElementX1.ImageIndex = 36;
			tbElementNew.ImageIndex = 3;
		}

		protected override void mnuHelpContent_Click( Object sender, EventArgs e )
		{
			try
			{
				// If the help callback throws, a warning naming managerName and helpKey is shown
				// instead and the exception is not passed on.
				ARXCallShLine.Manager_CB_GetHelp( helpKey );
			}
			catch
			{
				MessageBox.Show( "HelpKey [" + managerName + "] - '" + helpKey + "' not found.", 
					msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
		}

	}
}
