/*
 * Builds the docking layout of the main dialog. A tabbed document area fills the centre, and four
 * docking panels (top, left, right and bottom) hold tool panels, some of which depend on the
 * dialog's manager name. Panel names come from the dialog's message strings and are reapplied by
 * UpdatePanelText, which also refreshes the titles of the docked controls. Each panel with an
 * Enter handler sets the dialog's help key, so the help shown follows the focused panel. Layouts
 * can be saved to and loaded from a file, and docking controls can be queried or enabled by their
 * title.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Darwen.Windows.Forms.Controls.Docking;

namespace SYBETO.UI.Manager
{
    public class CtrlDockingManager : DockingManagerControl
    {
        private IContainer components;
        /// <summary>
        /// Created in InitializeComponent. InitPanels adds the elements panel to it as the only
        /// document.
        /// </summary>
        internal Darwen.Windows.Forms.Controls.TabbedDocuments.TabbedDocumentControl tabbedDocumentControl;
        /// <summary>
        /// The four docking panels are created by InitPanels and stay null when it is skipped.
        /// </summary>
        internal IDockingPanel panelTop;
        internal IDockingPanel panelLeft;
        internal IDockingPanel panelRight;
        internal IDockingPanel panelBottom;
        internal CtrlSelectionPanel ctrlSelectionPanel;
        internal CtrlNavigationPanel ctrlNavigationPanel;
        internal CtrlGraphicsPanel ctrlGraphicsPanel;
        internal CtrlPropertyGridPanel ctrlOptionsPanel;
        internal CtrlPropertyGridPanel ctrlPropertyPanel;
        internal CtrlSearchPanel ctrlSearchPanel;
        internal CtrlCommandPanel ctrlCommandPanel;
        internal CtrlElementsPanel ctrlElementsPanel;
        /// <summary>
        /// These three grids are created, named and docked only when the manager name is
        /// "PZVLegMan". For every other manager they stay null.
        /// </summary>
        internal CtrlPropertyGridPanel ctrlPZVLegGeneral;
        internal CtrlPropertyGridPanel ctrlPZVLegBorder;
        internal CtrlPropertyGridPanel ctrlPZVLegText;
        /// <summary>
        /// Supplies the manager name, the localized message strings and the help key. It is null
        /// when the UserControl constructor gets something that is not a DlgMain.
        /// </summary>
        private DlgMain dlgMain;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ToolStripProfessionalRenderer toolStripProfessionalRenderer1 = new ToolStripProfessionalRenderer();
            this.tabbedDocumentControl = new Darwen.Windows.Forms.Controls.TabbedDocuments.TabbedDocumentControl();
            this.SuspendLayout();
            // 
            // tabbedDocumentControl
            // 
            this.tabbedDocumentControl.BackColor = SystemColors.AppWorkspace;
            this.tabbedDocumentControl.Dock = DockStyle.Fill;
            this.tabbedDocumentControl.Location = new System.Drawing.Point(30, 24);
            this.tabbedDocumentControl.Name = "tabbedDocumentControl";
            toolStripProfessionalRenderer1.RoundedEdges = true;
            this.tabbedDocumentControl.Renderer = toolStripProfessionalRenderer1;
            this.tabbedDocumentControl.SelectedControl = null;
            this.tabbedDocumentControl.Size = new System.Drawing.Size(751, 488);
            this.tabbedDocumentControl.TabIndex = 14;
            // 
            // CtrlDockingManager
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabbedDocumentControl);
            this.Name = "CtrlDockingManager";
            this.Controls.SetChildIndex(this.tabbedDocumentControl, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #endregion
        
        /// <summary>
        /// Accepts any UserControl. If it is not a DlgMain, InitPanels is skipped and every panel
        /// field stays null, so UpdatePanelText must not be called on such an instance.
        /// </summary>
        public CtrlDockingManager(UserControl userCtrl)
        {
            DlgMain dlgMain = userCtrl as DlgMain;
            this.dlgMain = dlgMain;
            // InitializeComponent must run first, because InitPanels adds the elements panel to
            // tabbedDocumentControl, which is created there.
            InitializeComponent();
            if (dlgMain != null)
            {
                InitPanels();
            }
        }
        
        /// <summary>
        /// Always builds the panels, so dlgMain must be non-null: InitPanels reads its managerName
        /// straight away.
        /// </summary>
        public CtrlDockingManager(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;
            InitializeComponent();
            InitPanels();
        }
        
        /// <summary>
        /// The order matters: the docking panels are inserted, the controls are created,
        /// UpdatePanelText gives them their localized names, and only then are they docked under
        /// those names as keys.
        /// </summary>
        protected void InitPanels()
        {
            this.panelTop = Panels[DockingType.Top].InsertPanel(0);
            this.panelLeft = Panels[DockingType.Left].InsertPanel(0);
            this.panelRight = Panels[DockingType.Right].InsertPanel(0);
            this.panelBottom = Panels[DockingType.Bottom].InsertPanel(0);
            
            this.ctrlSelectionPanel = new CtrlSelectionPanel();
            this.ctrlNavigationPanel = new CtrlNavigationPanel(dlgMain);
            this.ctrlGraphicsPanel = new CtrlGraphicsPanel(dlgMain);
            this.ctrlOptionsPanel = new CtrlPropertyGridPanel(dlgMain);
            this.ctrlOptionsPanel.AddSaveButton();
            this.ctrlPropertyPanel = new CtrlPropertyGridPanel(dlgMain);
            this.ctrlSearchPanel = new CtrlSearchPanel(dlgMain);
            this.ctrlCommandPanel = new CtrlCommandPanel(dlgMain);
            this.ctrlElementsPanel = new CtrlElementsPanel(dlgMain);
            if (dlgMain.managerName == "PZVLegMan")
            {
                this.ctrlPZVLegGeneral = new CtrlPropertyGridPanel(dlgMain);
                this.ctrlPZVLegBorder = new CtrlPropertyGridPanel(dlgMain);
                this.ctrlPZVLegText = new CtrlPropertyGridPanel(dlgMain);
            }
            // This must run before the DockedControls.Add calls below, because each control is
            // added under its Name. The title loops inside it find none of these controls docked
            // yet.
            UpdatePanelText();
            
            this.panelTop.DockedControls.Add(ctrlSelectionPanel.Name, ctrlSelectionPanel);
            this.panelLeft.DockedControls.Add(ctrlNavigationPanel.Name, ctrlNavigationPanel);
            this.panelRight.DockedControls.Add(ctrlGraphicsPanel.Name, ctrlGraphicsPanel);
            // For these four managers the options grid is still created, named and given an Enter
            // handler, but it is never docked.
            if ((dlgMain.managerName != "CmdMan") && (dlgMain.managerName != "PLLegMan") && (dlgMain.managerName != "PLSMan") && (dlgMain.managerName != "PZVLegMan"))
            {
                this.panelRight.DockedControls.Add(ctrlOptionsPanel.Name, ctrlOptionsPanel);
            }
            // For "PZVLegMan" the three legend grids take the place of the single property grid on
            // the right panel. The search panel follows in both cases.
            if (dlgMain.managerName == "PZVLegMan")
            {
                this.panelRight.DockedControls.Add(ctrlPZVLegGeneral.Name, ctrlPZVLegGeneral);
                this.panelRight.DockedControls.Add(ctrlPZVLegBorder.Name, ctrlPZVLegBorder);
                this.panelRight.DockedControls.Add(ctrlPZVLegText.Name, ctrlPZVLegText);
            }
            else
                this.panelRight.DockedControls.Add(ctrlPropertyPanel.Name, ctrlPropertyPanel);
            this.panelRight.DockedControls.Add(ctrlSearchPanel.Name, ctrlSearchPanel);
            this.panelBottom.DockedControls.Add(ctrlCommandPanel.Name, ctrlCommandPanel);
            this.tabbedDocumentControl.Items.Add(ctrlElementsPanel.Name, ctrlElementsPanel);
            // The elements document can then not be closed, which keeps at least one document in
            // the centre area.
            this.tabbedDocumentControl.bAllowRemoveAllDocuments = false;

            // The top and bottom strips get fixed dimensions of 100 and 70. The right panel shows
            // its several controls as tabs instead of stacking them.
            this.panelTop.Dimension = 100;
            this.panelBottom.Dimension = 70;
            this.panelRight.Tabbed = true;
            
            // The command panel gets no Enter handler, so focusing it leaves the help key at its
            // previous value.
            this.ctrlSelectionPanel.Enter += new EventHandler(ctrlSelectionPanel_Enter);
            this.ctrlNavigationPanel.Enter += new EventHandler(ctrlNavigationPanel_Enter);
            this.ctrlOptionsPanel.Enter += new EventHandler(ctrlOptionsPanel_Enter);
            this.ctrlPropertyPanel.Enter += new EventHandler(ctrlPropertyPanel_Enter);
            this.ctrlSearchPanel.Enter += new EventHandler(ctrlSearchPanel_Enter);
            this.ctrlGraphicsPanel.Enter += new EventHandler(ctrlGraphicsPanel_Enter);
            this.ctrlElementsPanel.Enter += new EventHandler(ctrlElementsPanel_Enter);
            if (dlgMain.managerName == "PZVLegMan")
            {
                this.ctrlPZVLegGeneral.Enter += new EventHandler(ctrlPZVLegGeneral_Enter);
                this.ctrlPZVLegBorder.Enter += new EventHandler(ctrlPZVLegBorder_Enter);
                this.ctrlPZVLegText.Enter += new EventHandler(ctrlPZVLegText_Enter);
            }
        }
            
        /// <summary>
        /// Returns the negated Cancelled flag of the first control whose Title matches. It returns
        /// false when no title matches.
        /// </summary>
        public bool IsDockingControlEnabled(string pDockingName)
        {
            foreach (IDockingControl control in base.DockingControls)
            {
                if (control.Title == pDockingName)
                {
                    return !control.Cancelled;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Unlike IsDockingControlEnabled, this updates every control with a matching title, not
        /// just the first. An unknown title does nothing.
        /// </summary>
        public void EnableDockingControl(string pDockingName, bool pEnable)
        {
            foreach (IDockingControl control in base.DockingControls)
            {
                if (control.Title == pDockingName)
                {
                    control.Cancelled = (!pEnable);
                }
            }
        }
        
        /// <summary>
        /// Hands this manager and the file name to the library persister, which serializes the
        /// current arrangement of the docking controls.
        /// </summary>
        public void SaveLayout(string filename)
        {
            Darwen.Windows.Forms.Controls.Docking.Serialization.DockingControlsPersister.Serialize(this, filename);
        }
        
        public void LoadLayout(string filename)
        {
            Darwen.Windows.Forms.Controls.Docking.Serialization.DockingControlsPersister.Deserialize(this, filename);
        }
        
        /// <summary>
        /// Can be called again after the message strings change, to rename the panels. It requires
        /// InitPanels to have run, because it dereferences every panel field.
        /// </summary>
        public void UpdatePanelText()
        {
            this.ctrlSelectionPanel.Name = dlgMain.msg.ctrlSelectionPanel;
            this.ctrlNavigationPanel.Name = dlgMain.msg.ctrlNavigationPanel;
            this.ctrlGraphicsPanel.Name = dlgMain.msg.ctrlGraphicsPanel;
            this.ctrlOptionsPanel.Name = dlgMain.msg.ctrlOptionsPanel;
            // The save button exists only on the options grid, after AddSaveButton has been
            // called, so its tooltip is set only when the button is present.
            if (this.ctrlOptionsPanel.tbSave != null)
                this.ctrlOptionsPanel.tbSave.ToolTipText = dlgMain.msg.tbSaveOptions;
            this.ctrlPropertyPanel.Name = dlgMain.msg.ctrlPropertyPanel;
            this.ctrlSearchPanel.Name = dlgMain.msg.ctrlSearchPanel;
            this.ctrlCommandPanel.Name = dlgMain.msg.ctrlCommandPanel;
            this.ctrlElementsPanel.Name = dlgMain.msg.ctrlElementsPanel;
            if (dlgMain.managerName == "PZVLegMan")
            {
                this.ctrlPZVLegGeneral.Name = dlgMain.msg.ctrlPZVLegGeneral;
                this.ctrlPZVLegBorder.Name = dlgMain.msg.ctrlPZVLegBorder;
                this.ctrlPZVLegText.Name = dlgMain.msg.ctrlPZVLegText;
            }
            // Titles are refreshed for the four docking panels only. The elements panel sits in
            // the tabbed document control and is not covered by these loops.
            foreach (IDockingControl ctrl in panelTop.DockedControls)
                ctrl.UpdateTitle();
            foreach (IDockingControl ctrl in panelLeft.DockedControls)
                ctrl.UpdateTitle();
            foreach (IDockingControl ctrl in panelRight.DockedControls)
                ctrl.UpdateTitle();
            foreach (IDockingControl ctrl in panelBottom.DockedControls)
                ctrl.UpdateTitle();
        }
        
        /// <summary>
        /// Both the selection and the navigation panel map to the same "navigation" help key.
        /// </summary>
        private void ctrlSelectionPanel_Enter(Object sender, EventArgs e)
        {
            dlgMain.helpKey = "navigation";
        }
        
        private void ctrlNavigationPanel_Enter(Object sender, EventArgs e)
        {
            dlgMain.helpKey = "navigation";
        }
        
        private void ctrlOptionsPanel_Enter(Object sender, EventArgs e)
        {
            dlgMain.helpKey = "options";
        }
        
        private void ctrlPropertyPanel_Enter(Object sender, EventArgs e)
        {
            dlgMain.helpKey = "properties";
        }
        
        private void ctrlPZVLegGeneral_Enter(Object sender, EventArgs e)
        {
            dlgMain.helpKey = "propGeneral";
        }
        
        private void ctrlPZVLegBorder_Enter(Object sender, EventArgs e)
        {
            dlgMain.helpKey = "propBorder";
        }
        
        private void ctrlPZVLegText_Enter(Object sender, EventArgs e)
        {
            dlgMain.helpKey = "propText";
        }
        
        private void ctrlSearchPanel_Enter(Object sender, EventArgs e)
        {
            dlgMain.helpKey = "search";
        }
        
        private void ctrlGraphicsPanel_Enter(Object sender, EventArgs e)
        {
            dlgMain.helpKey = "preview";
        }
        
        /// <summary>
        /// Focusing the central elements document selects the "intro" help key.
        /// </summary>
        private void ctrlElementsPanel_Enter(Object sender, EventArgs e)
        {
            dlgMain.helpKey = "intro";
        }
    }
}
