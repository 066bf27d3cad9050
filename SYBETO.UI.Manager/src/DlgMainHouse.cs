/*
 * Provides the house variant of the manager main dialog and a menu item that can copy itself.
 * DlgMainHouse puts house-specific options and properties objects into the base dialog's fields
 * and fills DlgMain's setup hooks: manager name, config file names, the "bld" file type and menu
 * and toolbar layout. Help requests and the cursor-over-document check go through native ARXCall
 * and ARXCallHouse functions, and their failures are caught. ClonableToolStripMenuItem deep-copies
 * an item's properties, handlers and child items, and UpdateText later copies texts back into such
 * a copy by matching child names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SYBETO.UI.Manager
{
    /// <summary>
    /// The typed getters below cast the base fields, so they depend on the constructor having
    /// stored house types there.
    /// </summary>
    public class DlgMainHouse : DlgMain
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /**
         * <summary>Constructor within initialization of options and properties class</summary> 
         */
        public DlgMainHouse()//constructor DlgMainHouse
        {
            // ARX Assembly fuellen
            optionsMain = new OptionsHouse(this);
            // Both helpers get this dialog as their owner; getOptionsHouse and getPropertiesHouse
            // cast these exact fields back.
            propertiesMain = new PropertiesHouse(this);

            // GetCallingAssembly gives the assembly whose code called this constructor; when that
            // caller is inside mscorlib, as with reflection-based creation, arxPath is left
            // unchanged.
            Assembly asm = Assembly.GetCallingAssembly();
            if (asm != null && !asm.Location.EndsWith("mscorlib.dll"))
                arxPath = asm.Location;
        }//constructor DlgMainHouse

        /**
         * <summary>set the manager Name</summary>
         */
        public override void SetManagerName()
        {
            // This name appears in the help warning text in mnuHelpContent_Click.
            managerName = "HouseMan";
        }//end of SetManagerName

        /**
         * <summary>get house options class</summary> 
         * <returns>house options class</returns>
         */
        public OptionsHouse getOptionsHouse()
        {
            // A direct cast, so it throws InvalidCastException if optionsMain was replaced by an
            // object of another type.
            return (OptionsHouse)optionsMain;
        }//end of getOptionsHouse

        /**
         * <summary>get house properties class</summary> 
         * <returns>house properties class</returns>
         */
        public PropertiesHouse getPropertiesHouse()
        {
            return (PropertiesHouse)propertiesMain;
        }//end of getPropertiesHouse

        /**
         * <summary>Check if cursor hovers over CAD window.</summary>
         * <returns><b>true</b> if cursor hovers over CAD window, otherwise <b>false</b>.</returns>
         */
        internal override bool CheckDropTargetDocWnd()
        {
            // Any exception from the native calls is swallowed and reported as "not over the CAD
            // window".
            try
            {
                System.IntPtr actWnd = ARXCall.GetWindowUnderCursor();
                System.IntPtr cadWnd = ARXCallHouse.Manager_CB_GetDocHWnd();
                // The zero check stops a false match when no document window exists and no window
                // is found under the cursor, which would make both handles zero.
                if (cadWnd != IntPtr.Zero && actWnd == cadWnd)
                    return true;
            }
            catch
            {
            }
            return false;
        }

        /**
         * <summary>Initialize the file names.</summary>
         */
        protected override void InitFileNames()
        {
            // Fixed names for settings, layout, favourites and messages; the message file carries
            // a German "_de" suffix.
            iniFileName = "DlgMainHouse.ini";
            xmlFileName = "DlgMainHouse.xml";
            favFileName = "DlgMainHouse.fav";
            msgFileName = "DlgMainHouse_de.msg";
        }//end of InitFileNames

        protected override void InitFileTypes()
        {
            // Replaces the array with a single extension, "bld".
            fileTypes = new string[] { "bld" };
        }//end of InitFileTypes

        /// <summary>initialize the menu</summary>
        protected override void InitMenu()
        {
            // The base menus must be built first, because the open items removed next only exist
            // after this call.
            base.InitMenu();

            // delete open element
            mnuElement.DropDownItems.Remove(mnuElementOpen);
            tbElement.Items.Remove(tbElementOpen);

            // i/o ribbon
            tbPanelTop.Join(tbHelp, 0);
            // Each toolbar, starting with tbHelp above, is joined into row 0 of the top panel, so
            // the order of these calls sets their order within that row.
            tbPanelTop.Join(tbShow, 0);
            tbPanelTop.Join(tbEdit, 0);
            tbPanelTop.Join(tbElement, 0);

            // element menu
            mnuElementUse.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            // Menu items take images straight from imgListMain while toolbar buttons below use
            // ImageIndex, so pairs such as 0, 2, 47 and 3 must stay equal in both places; silver
            // 192,192,192 is drawn transparent.
            mnuElementUse.Image = imgListMain.Images[0];
            mnuElementX1.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            mnuElementX1.Image = imgListMain.Images[2];
            mnuElementX2.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            mnuElementX2.Image = imgListMain.Images[47];
            mnuElementNew.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            mnuElementNew.Image = imgListMain.Images[3];


            // element ribbon
            tbElementUse.ImageIndex = 0;
            tbElementX1.ImageIndex = 2;
            tbElementX2.ImageIndex = 47;
            tbElementNew.ImageIndex = 3;


            // edit menu
            mnuEditX1.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            // Indices 41, 42, 46 and 27 must match the ImageIndex values of the edit toolbar
            // buttons that follow.
            mnuEditX1.Image = imgListMain.Images[41];
            mnuEditX2.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            mnuEditX2.Image = imgListMain.Images[42];
            mnuEditX3.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            mnuEditX3.Image = imgListMain.Images[46];
            mnuEditX4.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            mnuEditX4.Image = imgListMain.Images[27];


            // edit ribbon
            tbEditX1.ImageIndex = 41;
            tbEditX2.ImageIndex = 42;
            tbEditX3.ImageIndex = 46;
            tbEditX4.ImageIndex = 27;
        }//end of InitMenu

        #region private member functions

        /// <summary>
        /// Asks the host for help on helpKey; if the native call throws, a warning naming the
        /// manager and key is shown.
        /// </summary>
        protected override void mnuHelpContent_Click(object sender, EventArgs e)
        {
            try
            {
                ARXCallHouse.Manager_CB_GetHelp(helpKey);
            }
            catch
            {
                MessageBox.Show("HelpKey [" + managerName + "] - '" + helpKey + "' not found.", msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion


        #region Vom Windows Form-Designer generierter Code

        #region Component Designer generated code
        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a true disposing releases the designer container; the base dialog is disposed
            // in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion

    }

    /**
     * <summary>
     * <P>Title: ClonableToolStripMenuItem </P> 
     * <P>Description: Brings the ability to clone a ToolStripMenuItem including all possible properties and its subitems.</P> 
     * </summary>
     */
    public class ClonableToolStripMenuItem : ToolStripMenuItem
    {

        #region constructor

        /**
         * <summary>Create a new instance of ClonableToolStripMenuItem</summary>
         */
        public ClonableToolStripMenuItem()
            : base()
        {
        }//end of standard constructor

        #endregion


        #region public member functions

        /**
         * <summary>
         * Clones a ToolStripMenuItem with all its children.
         * </summary>
         * <returns>
         * The cloned ToolStripMenuItem.
         * </returns>
         */
        internal ClonableToolStripMenuItem Clone()
        {
            ClonableToolStripMenuItem clonedMenuItem = new ClonableToolStripMenuItem();

            // Copies every delegate stored in this item's event list, so clicking the copy runs
            // the same handlers, with the copy as sender.
            clonedMenuItem.Events.AddHandlers(this.Events);

            clonedMenuItem.AccessibleName = this.AccessibleName;
            clonedMenuItem.AccessibleRole = this.AccessibleRole;

            clonedMenuItem.Alignment = this.Alignment;
            clonedMenuItem.AllowDrop = this.AllowDrop;
            clonedMenuItem.Anchor = this.Anchor;
            clonedMenuItem.AutoSize = this.AutoSize;
            clonedMenuItem.AutoToolTip = this.AutoToolTip;
            clonedMenuItem.BackColor = this.BackColor;
            clonedMenuItem.BackgroundImage = this.BackgroundImage;
            clonedMenuItem.BackgroundImageLayout = this.BackgroundImageLayout;

            clonedMenuItem.Checked = Checked;
            clonedMenuItem.CheckOnClick = CheckOnClick;
            // CheckState is set after Checked, so an Indeterminate state survives the copy.
            clonedMenuItem.CheckState = CheckState;

            clonedMenuItem.DisplayStyle = this.DisplayStyle;
            clonedMenuItem.Dock = this.Dock;
            clonedMenuItem.DoubleClickEnabled = this.DoubleClickEnabled;

            clonedMenuItem.Enabled = this.Enabled;

            clonedMenuItem.Font = this.Font;
            clonedMenuItem.ForeColor = this.ForeColor;
            clonedMenuItem.Image = this.Image;
            clonedMenuItem.ImageAlign = this.ImageAlign;
            clonedMenuItem.ImageScaling = this.ImageScaling;
            clonedMenuItem.ImageTransparentColor = this.ImageTransparentColor;

            clonedMenuItem.Margin = this.Margin;
            clonedMenuItem.MergeAction = this.MergeAction;
            clonedMenuItem.MergeIndex = this.MergeIndex;

            clonedMenuItem.Name = this.Name;

            clonedMenuItem.Overflow = Overflow;

            clonedMenuItem.Padding = this.Padding;

            clonedMenuItem.RightToLeft = this.RightToLeft;

            // The copy gets the same shortcut keys, so both items claim that key combination.
            clonedMenuItem.ShortcutKeys = ShortcutKeys;
            clonedMenuItem.ShowShortcutKeys = ShowShortcutKeys;

            clonedMenuItem.Tag = this.Tag;
            clonedMenuItem.Text = this.Text;
            clonedMenuItem.TextAlign = this.TextAlign;
            clonedMenuItem.TextDirection = this.TextDirection;
            clonedMenuItem.TextImageRelation = this.TextImageRelation;
            clonedMenuItem.ToolTipText = this.ToolTipText;

            clonedMenuItem.Available = this.Available;

            // Size is copied only for fixed-size items; auto-sized items work out their own size.
            if (!this.AutoSize)
                clonedMenuItem.Size = this.Size;

            foreach (ToolStripMenuItem childMenuItem in this.DropDownItems)
            {
                // Recursive deep copy; every child must be a ClonableToolStripMenuItem, otherwise
                // the cast throws InvalidCastException.
                ClonableToolStripMenuItem clonedChildMenuItem = ((ClonableToolStripMenuItem)childMenuItem).Clone();
                clonedMenuItem.DropDownItems.Add(clonedChildMenuItem);
            }

            return clonedMenuItem;
        }//end of Clone

        /**
         * <summary>
         * Updates the text of this ClonableToolStripMenuItem and all its childrens.
         * </summary>
         * <param name="sourceItem">The source ToolStripMenuItem to use for updating the text.</param>
         */
        internal void UpdateText(ToolStripMenuItem sourceItem)
        {
            // Copies text and tooltip only; other properties and handlers stay as they are.
            this.Text = sourceItem.Text;
            this.ToolTipText = sourceItem.ToolTipText;

            foreach (ToolStripMenuItem destItem in this.DropDownItems)
            {
                foreach (ToolStripMenuItem srcItem in sourceItem.DropDownItems)
                {
                    // Children are paired by Name and the first match wins. Example: own children
                    // A,B and source children A,C update A only, leave B unchanged and ignore C.
                    if (destItem.Name == srcItem.Name)
                    {
                        ((ClonableToolStripMenuItem)destItem).UpdateText(srcItem);
                        break;
                    }
                }
            }
        }//end of UpdateText

        #endregion
    }//end of ClonableToolStripMenuItem
}
