/*
 * Adapts the main manager dialog to one manager type, using the "wpl" file extension. The
 * constructor installs concrete options and properties objects, and the two getters cast them back
 * to those types. It also records where the calling assembly lives. The overrides supply fixed
 * file names and a reduced menu and toolbar set. Help requests and drop-target checks go through
 * ARXCallPLLeg.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using ExplorerControls;             // my C#-tools to implement Explorer
using SYBETO.ARXCallWrapper;          // ARXCallWrapper.dll - Class-library to use an AutoCAD-Managed-ARX application with Windows Forms

namespace SYBETO.UI.Manager
{
    public class DlgMainPLLeg : DlgMain
    {
        private IContainer components;

        /// <summary>
        /// Both concrete objects are assigned here, so getOptionsPLLeg and getPropertiesPLLeg can
        /// cast them; if these base fields were later set to other types, those casts would throw
        /// InvalidCastException.
        /// </summary>
        public DlgMainPLLeg()
        {
            optionsMain = new OptionsPLLeg(this);
            propertiesMain = new PropertiesPLLeg(this);

            // GetCallingAssembly gives the assembly whose code ran this constructor; when that is
            // mscorlib, as for an instance created through framework code, arxPath keeps its
            // previous value.
            Assembly assembly = Assembly.GetCallingAssembly();
            if (assembly != null)
            {
                if (!assembly.Location.EndsWith("mscorlib.dll"))
                {
                    arxPath = assembly.Location;
                }
            }
        }

        #region Overrided methods

        public override void SetManagerName()
        {
            // The same name appears in the warning shown when a help key cannot be opened.
            managerName = "PLLegMan";
        }

        public OptionsPLLeg getOptionsPLLeg()
        {
            return (OptionsPLLeg)optionsMain;
        }

        public PropertiesPLLeg getPropertiesPLLeg()
        {
            return (PropertiesPLLeg)propertiesMain;
        }

        // check if the cursor is over the document window
        internal override bool CheckDropTargetDocWnd()
        {
            // The result is true only when the native call returns a non-zero document window
            // handle that equals the window under the cursor; any exception from either native
            // call yields false, so a failed lookup rejects the drop instead of raising.
            try
            {
                IntPtr hWnd = ARXCall.GetWindowUnderCursor();
                IntPtr docPtr = ARXCallPLLeg.Manager_CB_GetDocHWnd();
                if (docPtr != System.IntPtr.Zero)
                {
                    if (hWnd == docPtr)
                    {
                        return true;
                    }
                }
            }
            catch (System.Exception)
            {
            }

            return false;
        }

        #endregion

        #region Initialization

        //--------------------------------------------------
        // initialize filenames (.INI-filename, .msg-filename, .xml-filename)
        protected override void InitFileNames()
        {
            // Only bare file names are set here, with no directory part.
            iniFileName = "DlgMainPLLeg.ini";
            xmlFileName = "DlgMainPLLeg.xml";
            favFileName = "DlgMainPLLeg.fav";
            msgFileName = "DlgMainPLLeg_de.msg";
        }

        //--------------------------------------------------
        // initialize filetypes of the CustomExplorer
        protected override void InitFileTypes()
        {
            // The single entry is given without a leading dot.
            fileTypes = new string[] { "wpl" };
        }

        // Menü- und Toolbar-Items anpassen
        protected override void InitMenu()
        {
            // The base setup runs first, then the entries marked in the trailing comments and
            // their separators are dropped, both from the menus and from the matching toolbars, so
            // the two stay consistent.
            base.InitMenu();
            mnuEdit.DropDownItems.Remove(mnuElementSeparator1);
            mnuElement.DropDownItems.Remove(mnuElementX2);          // verwendet
            mnuEdit.DropDownItems.Remove(mnuEditX1);                // Duplizieren
            mnuEdit.DropDownItems.Remove(mnuEditX2);
            mnuEdit.DropDownItems.Remove(mnuEditSeparator1);
            mnuEdit.DropDownItems.Remove(mnuEditX3);                // schreiben
            mnuEdit.DropDownItems.Remove(mnuEditX4);                // Sicherheitskopie
            mnuEdit.DropDownItems.Remove(mnuEditSeparator2);
            tbElement.Items.Remove(tbElementSeparator1);
            tbElement.Items.Remove(tbElementX2);                // verwendet
            tbEdit.Items.Remove(tbEditX1);                          // Duplizieren
            tbEdit.Items.Remove(tbEditX2);
            tbEdit.Items.Remove(tbEditSeparator1);
            tbEdit.Items.Remove(tbEditX3);                          // schreiben
            tbEdit.Items.Remove(tbEditX4);                          // Sicherheitskopie
            tbEdit.Items.Remove(tbEditSeparator2);

            // Each toolbar is joined into row 0 of the top panel, so all four share one row; the
            // order of these calls affects their placement within it.
            tbPanelTop.Join(tbHelp, 0);
            tbPanelTop.Join(tbShow, 0);
            tbPanelTop.Join(tbEdit, 0);
            tbPanelTop.Join(tbElement, 0);

            // The menu images come from imgListMain at indexes 32, 33 and 3, with light grey
            // 192,192,192 as the transparent colour; the toolbar buttons below use the same
            // indexes so menu and toolbar icons match.
            mnuElementUse.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            mnuElementUse.Image = imgListMain.Images[32];
            mnuElementX1.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            mnuElementX1.Image = imgListMain.Images[33];
            mnuElementNew.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            mnuElementNew.Image = imgListMain.Images[3];

            tbElementUse.ImageIndex = 32;
            tbElementX1.ImageIndex = 33;
            tbElementNew.ImageIndex = 3;
        }

        protected override void mnuHelpContent_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Any exception from the native help call, not just a missing key, is reported as
                // this warning naming managerName and helpKey.
                ARXCallPLLeg.Manager_CB_GetHelp(helpKey);
            }
            catch
            {
                MessageBox.Show("HelpKey [" + managerName + "] - '" + helpKey + "' not found.", msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region Overrides

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not during
            // finalization, and the base is always given the call afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion

        #endregion

    }
}
