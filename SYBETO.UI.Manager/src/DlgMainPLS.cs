/*
 * Adapts the shared main manager dialog to files with the "pls" extension. The constructor
 * installs PLS options and properties objects and records where the creating assembly lives. The
 * overridden init hooks set the manager name, file names and the menu and toolbar items this
 * manager keeps. The drop-target check and the help command both call into ARXCallPLS and turn any
 * exception into false or a warning.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace SYBETO.UI.Manager
{
    public class DlgMainPLS : SYBETO.UI.Manager.DlgMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The options and properties objects go into the base fields that the typed getters below
        /// cast back, so those casts hold while these objects stay in place.
        /// </summary>
        public DlgMainPLS()
        {
            // Box mit Optionsbits erzeugen
            optionsMain = new OptionsPLS(this);

            // Box mit Eigenschaften erzeugen
            propertiesMain = new PropertiesPLS(this);

            // Records the location of the assembly that invoked this constructor; a caller in the
            // core library does not count, and arxPath then keeps its previous value.
            Assembly assembly = Assembly.GetCallingAssembly();
            if (assembly != null && !assembly.Location.EndsWith("mscorlib.dll"))
            {
                arxPath = assembly.Location;
            }
        }

        public override void SetManagerName()
        {
            managerName = "PLSMan";
        }

        public OptionsPLS getOptionsPLS() { return (OptionsPLS)optionsMain; }
        public PropertiesPLS getPropertiesPLS() { return (PropertiesPLS)propertiesMain; }

        // Prüft ob das Ziel der Drag & Drop Operation innerhalb des entsprechenden Dokumentes liegt.
        internal override bool CheckDropTargetDocWnd()
        {
            try
            {
                // Compares the handle under the cursor with the document handle from ARXCallPLS; a
                // zero document handle means no match, and a thrown exception also ends in false.
                IntPtr hWnd = ARXCall.GetWindowUnderCursor();
                IntPtr docHWnd = ARXCallPLS.Manager_CB_GetDocHWnd();
                if (docHWnd != IntPtr.Zero)
                {
                    if (hWnd == docHWnd) return true;
                }
            }
            catch { }
            return false;
        }
        #region "InitFile...()"
        protected override void InitFileNames()
        {
            // Same naming scheme as the other managers, differing only in the class prefix.
            iniFileName = "DlgMainPLS.ini";
            xmlFileName = "DlgMainPLS.xml";
            favFileName = "DlgMainPLS.fav";
            msgFileName = "DlgMainPLS_de.msg";
        }
        protected override void InitFileTypes()
        {
            fileTypes = new string[] { "pls" };
        }
        #endregion

        #region "InitMenu()"
        protected override void InitMenu()
        {
            // The base menu setup runs first; only then do the items removed below exist in their
            // collections.
            base.InitMenu();

            //--- mnuEdit ----------------------------------------------------------
            mnuEdit.DropDownItems.Remove(mnuElementSeparator1);

            //--- mnuElement -------------------------------------------------------
            mnuElement.DropDownItems.Remove(mnuElementX2);

            //--- mnuEdit -------------------------------------------------------
            mnuEdit.DropDownItems.Remove(mnuEditX2);

            //--- tbElement --------------------------------------------------------
            tbElement.Items.Remove(tbElementSeparator1);
            tbElement.Items.Remove(tbElementX2);

            //--- tbEdit --------------------------------------------------------
            tbEdit.Items.Remove(tbEditX2);

            // Places the four toolbars in row 0 of the top panel once their contents are final;
            // changing the call order changes their arrangement.
            tbPanelTop.Join(tbHelp, 0);
            tbPanelTop.Join(tbShow, 0);
            tbPanelTop.Join(tbEdit, 0);
            tbPanelTop.Join(tbElement, 0);


            //--- mnuElement -------------------------------------------------------
            mnuElementUse.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            mnuElementUse.Image = imgListMain.Images[0];
            mnuElementX1.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            mnuElementX1.Image = imgListMain.Images[28];
            // This dialog keeps the Open entry, so it gets an image too; light grey is the colour
            // drawn transparent in every menu image here.
            mnuElementOpen.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            mnuElementOpen.Image = imgListMain.Images[29];
            mnuElementNew.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            mnuElementNew.Image = imgListMain.Images[3];

            // The toolbar buttons reuse the index numbers of the matching menu items.
            tbElementUse.ImageIndex = 0;
            tbElementX1.ImageIndex = 28;
            tbElementOpen.ImageIndex = 29;
            tbElementNew.ImageIndex = 3;

            //--- mnuEdit -------------------------------------------------------
            mnuEditX1.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            mnuEditX1.Image = imgListMain.Images[30];
            mnuEditX3.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            mnuEditX3.Image = imgListMain.Images[31];
            mnuEditX4.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            mnuEditX4.Image = imgListMain.Images[43];

            // Edit buttons X1, X3 and X4 take the same indices as their menu entries; X2 was
            // removed from both menu and toolbar and gets none.
            tbEditX1.ImageIndex = 30;
            tbEditX3.ImageIndex = 31;
            tbEditX4.ImageIndex = 43;
        }
        #endregion

        #region "Events"
        // Event-Handler für's Menu
        protected override void mnuHelpContent_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A failure of the native help lookup is shown as a warning with the manager name
                // and key instead of propagating.
                ARXCallPLS.Manager_CB_GetHelp(helpKey);
            }
            catch
            {
                MessageBox.Show("HelpKey [" + managerName + "] - '" + helpKey + "' not found.",
                    msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        /// <summary>
        /// Releases the designer container on explicit disposal when it exists, and always passes
        /// the call on to the base class.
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
            base.Dispose(disposing);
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
