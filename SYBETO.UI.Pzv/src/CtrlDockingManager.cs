/*
 * Builds the main window's docking layout: four edge panels, a set of tool panels tied to the
 * owning main dialog, and a central tabbed document area. Construction first runs
 * InitializeComponent to create the tabbed area and then InitPanels. InitPanels inserts the edge
 * panels, creates the tool panels, names them from the dialog's message table, docks them and
 * hooks their Enter events. Each Enter handler writes a help key into the dialog, so the panel
 * that last took focus decides the help topic. Docking controls can be shown or hidden by title,
 * and the whole layout can be saved to or restored from a file.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Windows.Forms;
using Darwen.Windows.Forms.Controls;
using Darwen.Windows.Forms.Controls.Docking;
using Darwen.Windows.Forms.Controls.Docking.Serialization;
using Darwen.Windows.Forms.Controls.TabbedDocuments;
using SYBETO.UI.Pzv;

namespace SYBETO.UI.Pzv
{
    public class CtrlDockingManager : DockingManagerControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked with Fill and moved to child index 0, so it takes whatever centre space the edge
        /// panels leave and holds the elements panel as a document.
        /// </summary>
        internal TabbedDocumentControl tabbedDocumentControl;

        internal IDockingPanel panelTop;
        internal IDockingPanel panelLeft;
        internal IDockingPanel panelRight;
        internal IDockingPanel panelBottom;

        internal CtrlNavigationPanel ctrlNavigationPanel;
        internal CtrlNavigationPanel ctrlImportPanel;
        internal CtrlGraphicsPanel ctrlGraphicsPanel;
        internal CtrlPropertyGridPanel ctrlOptionsPanel;
        internal CtrlPropertyGridPanel ctrlPropertyPanel;
        internal CtrlPropertyGridPanel ctrlGraphicsData;
        internal CtrlPropertyGridPanel ctrlAttributeData;
        internal CtrlPropertyGridPanel ctrlBalanceData;
        internal CtrlSearchPanel ctrlSearchPanel;
        internal CtrlCommandPanel ctrlCommandPanel;
        internal CtrlElementsPanel ctrlElementsPanel;

        /// <summary>
        /// Supplies the message table used for panel names and receives help keys from the Enter
        /// handlers; it is null when the UserControl constructor gets something other than a
        /// DlgMain.
        /// </summary>
        private DlgMain dlgMain;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabbedDocumentControl = new Darwen.Windows.Forms.Controls.TabbedDocuments.TabbedDocumentControl();
            this.SuspendLayout();

            this.tabbedDocumentControl.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.tabbedDocumentControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabbedDocumentControl.Location = new System.Drawing.Point(30, 24);
            this.tabbedDocumentControl.Name = "tabbedDocumentControl";
            this.tabbedDocumentControl.Renderer = new ToolStripProfessionalRenderer { RoundedEdges = true };
            this.tabbedDocumentControl.SelectedControl = null;
            this.tabbedDocumentControl.Size = new System.Drawing.Size(751, 488);
            this.tabbedDocumentControl.TabIndex = 14;


            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabbedDocumentControl);
            this.Name = "CtrlDockingManager";
            this.Controls.SetChildIndex(this.tabbedDocumentControl, 0);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The argument is cast with "as", so a non-DlgMain control yields a null dlgMain; only the
        /// tabbed area is then built and every panel field stays null.
        /// </summary>
        public CtrlDockingManager(UserControl userCtrl)
        {
            dlgMain = userCtrl as DlgMain;

            InitializeComponent();
            // InitPanels is skipped without a dialog because every panel constructor receives
            // dlgMain and UpdatePanelText reads dlgMain.msg.
            if (this.dlgMain != null) InitPanels();
        }

        /// <summary>
        /// Always runs InitPanels, so dlgMain must be non-null here or UpdatePanelText fails when
        /// it reads the message table.
        /// </summary>
        public CtrlDockingManager(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;
            InitializeComponent();
            InitPanels();
        }

        protected void InitPanels()
        {

            // Each call inserts a new panel at position 0 of that edge's panel collection; the top
            // panel is sized below but gets no docked controls.
            this.panelTop = this.Panels[Darwen.Windows.Forms.Controls.Docking.DockingType.Top].InsertPanel(0);
            this.panelLeft = this.Panels[Darwen.Windows.Forms.Controls.Docking.DockingType.Left].InsertPanel(0);
            this.panelRight = this.Panels[Darwen.Windows.Forms.Controls.Docking.DockingType.Right].InsertPanel(0);
            this.panelBottom = this.Panels[Darwen.Windows.Forms.Controls.Docking.DockingType.Bottom].InsertPanel(0);

            this.ctrlNavigationPanel = new CtrlNavigationPanel(this.dlgMain);
            this.ctrlImportPanel = new CtrlNavigationPanel(this.dlgMain);

            this.ctrlGraphicsPanel = new CtrlGraphicsPanel(this.dlgMain);
            this.ctrlOptionsPanel = new CtrlPropertyGridPanel(this.dlgMain);
            this.ctrlPropertyPanel = new CtrlPropertyGridPanel(this.dlgMain);
            this.ctrlGraphicsData = new CtrlPropertyGridPanel(this.dlgMain);
            this.ctrlAttributeData = new CtrlPropertyGridPanel(this.dlgMain);
            this.ctrlBalanceData = new CtrlPropertyGridPanel(this.dlgMain);
            this.ctrlSearchPanel = new CtrlSearchPanel(this.dlgMain);
            this.ctrlCommandPanel = new CtrlCommandPanel(this.dlgMain);
            this.ctrlElementsPanel = new CtrlElementsPanel(this.dlgMain);

            // Must run before the Add calls below, because each control is added under its Name
            // and these names come from the message table. At this point the DockedControls loops
            // inside it find nothing to update.
            UpdatePanelText();

            this.panelLeft.DockedControls.Add(this.ctrlNavigationPanel.Name, this.ctrlNavigationPanel);

            // All eight right-side controls share one panel, and setting Tabbed below shows them
            // as tabs instead of stacked.
            this.panelRight.DockedControls.Add(this.ctrlGraphicsPanel.Name, this.ctrlGraphicsPanel);
            this.panelRight.DockedControls.Add(this.ctrlOptionsPanel.Name, this.ctrlOptionsPanel);
            this.panelRight.DockedControls.Add(this.ctrlPropertyPanel.Name, this.ctrlPropertyPanel);
            this.panelRight.DockedControls.Add(this.ctrlGraphicsData.Name, this.ctrlGraphicsData);
            this.panelRight.DockedControls.Add(this.ctrlAttributeData.Name, this.ctrlAttributeData);
            this.panelRight.DockedControls.Add(this.ctrlBalanceData.Name, this.ctrlBalanceData);
            this.panelRight.DockedControls.Add(this.ctrlSearchPanel.Name, this.ctrlSearchPanel);
            this.panelRight.DockedControls.Add(this.ctrlImportPanel.Name, this.ctrlImportPanel);

            this.panelBottom.DockedControls.Add(this.ctrlCommandPanel.Name, this.ctrlCommandPanel);

            // The elements panel lives in the document area, not in an edge panel, so the
            // UpdateTitle loops in UpdatePanelText never reach it.
            this.tabbedDocumentControl.Items.Add(this.ctrlElementsPanel.Name, this.ctrlElementsPanel);

            this.tabbedDocumentControl.bAllowRemoveAllDocuments = false;

            // Only the top and bottom edges get an explicit Dimension; left and right keep the
            // library's default.
            this.panelTop.Dimension = 100;
            this.panelBottom.Dimension = 70;
            this.panelRight.Tabbed = true;

            //
            // Help codes
            //
            this.ctrlNavigationPanel.Enter += new EventHandler(this.ctrlNavigationPanel_Enter);
            // The command panel gets no Enter handler, so focusing it leaves the previous help key
            // in place.
            this.ctrlImportPanel.Enter += new EventHandler(this.ctrlImportPanel_Enter);
            this.ctrlOptionsPanel.Enter += new EventHandler(this.ctrlOptionsPanel_Enter);
            this.ctrlPropertyPanel.Enter += new EventHandler(this.ctrlPropertyPanel_Enter);
            this.ctrlGraphicsData.Enter += new EventHandler(this.ctrlGraphicsData_Enter);
            this.ctrlAttributeData.Enter += new EventHandler(this.ctrlAttributeData_Enter);
            // The handler's name says balance sheet, but it sets the "balance_data" key.
            this.ctrlBalanceData.Enter += new EventHandler(this.ctrlBalanceSheet_Enter);
            this.ctrlSearchPanel.Enter += new EventHandler(this.ctrlSearchPanel_Enter);
            this.ctrlGraphicsPanel.Enter += new EventHandler(this.ctrlGraphicsPanel_Enter);
            this.ctrlElementsPanel.Enter += new EventHandler(this.ctrlElementsPanel_Enter);
        }

        /// <summary>
        /// Returns the inverted Cancelled flag of the first control whose Title equals the name.
        /// For example, a matching control with Cancelled true gives false, which is the same
        /// result as when no title matches.
        /// </summary>
        public bool IsDockingControlEnabled(string pDockingName)
        {
            foreach (Darwen.Windows.Forms.Controls.Docking.IDockingControl lDockingControl in this.DockingControls)
            {
                if (lDockingControl.Title == pDockingName)
                {
                    return !lDockingControl.Cancelled;
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike the lookup above, this does not stop at the first match; every control with that
        /// title is changed. If no title matches, nothing happens.
        /// </summary>
        public void EnableDockingControl(string pDockingName, bool pEnable)
        {
            foreach (Darwen.Windows.Forms.Controls.Docking.IDockingControl lDockingControl in this.DockingControls)
            {
                if (lDockingControl.Title == pDockingName)
                {
                    lDockingControl.Cancelled = !pEnable;
                }
            }
        }

        /// <summary>
        /// The library persister writes the current docking arrangement of this manager to the
        /// named file; LoadLayout reads such a file back into this manager.
        /// </summary>
        public void SaveLayout(string filename)
        {
            DockingControlsPersister.Serialize(this, filename);
        }

        public void LoadLayout(string filename)
        {
            DockingControlsPersister.Deserialize(this, filename);
        }

        /// <summary>
        /// Re-reads every panel name from the dialog's message table and then calls UpdateTitle on
        /// the controls docked at all four edges, so it can be called again to refresh titles. It
        /// needs InitPanels to have run, since it dereferences every panel field.
        /// </summary>
        public void UpdatePanelText()
        {
            this.ctrlNavigationPanel.Name = this.dlgMain.msg.ctrlNavigationPanel;
            this.ctrlImportPanel.Name = this.dlgMain.msg.ctrlImportPanel;
            this.ctrlGraphicsPanel.Name = this.dlgMain.msg.ctrlGraphicsPanel;
            this.ctrlOptionsPanel.Name = this.dlgMain.msg.ctrlOptionsPanel;
            this.ctrlPropertyPanel.Name = this.dlgMain.msg.ctrlPropertyPanel;
            this.ctrlGraphicsData.Name = this.dlgMain.msg.ctrlGraphicsData;
            this.ctrlAttributeData.Name = this.dlgMain.msg.ctrlAttributeData;
            this.ctrlBalanceData.Name = this.dlgMain.msg.ctrlBalanceData;
            this.ctrlSearchPanel.Name = this.dlgMain.msg.ctrlSearchPanel;
            this.ctrlCommandPanel.Name = this.dlgMain.msg.ctrlCommandPanel;
            this.ctrlElementsPanel.Name = this.dlgMain.msg.ctrlElementsPanel;

            foreach (IDockingControl lDockingControl in this.panelTop.DockedControls)
            {
                lDockingControl.UpdateTitle();
            }

            foreach (IDockingControl lDockingControl in this.panelLeft.DockedControls)
            {
                lDockingControl.UpdateTitle();
            }

            foreach (IDockingControl lDockingControl in this.panelRight.DockedControls)
            {
                lDockingControl.UpdateTitle();
            }

            foreach (IDockingControl lDockingControl in this.panelBottom.DockedControls)
            {
                lDockingControl.UpdateTitle();
            }
        }

        /// <summary>
        /// Each Enter handler only stores a fixed help key string in the dialog.
        /// </summary>
        private void ctrlNavigationPanel_Enter(object sender, System.EventArgs e)
        {
            this.dlgMain.helpKey = "navigation";
        }

        private void ctrlImportPanel_Enter(object sender, System.EventArgs e)
        {
            this.dlgMain.helpKey = "import";
        }

        private void ctrlOptionsPanel_Enter(object sender, System.EventArgs e)
        {
            this.dlgMain.helpKey = "options";
        }

        private void ctrlPropertyPanel_Enter(object sender, System.EventArgs e)
        {
            this.dlgMain.helpKey = "properties";
        }

        private void ctrlGraphicsData_Enter(object sender, System.EventArgs e)
        {
            this.dlgMain.helpKey = "graphics_data";
        }

        private void ctrlAttributeData_Enter(object sender, System.EventArgs e)
        {
            this.dlgMain.helpKey = "attribute_data";
        }

        private void ctrlBalanceSheet_Enter(object sender, System.EventArgs e)
        {
            this.dlgMain.helpKey = "balance_data";
        }

        private void ctrlSearchPanel_Enter(object sender, System.EventArgs e)
        {
            this.dlgMain.helpKey = "search";
        }

        private void ctrlGraphicsPanel_Enter(object sender, System.EventArgs e)
        {
            // The graphics panel maps to the "preview" key.
            this.dlgMain.helpKey = "preview";
        }

        private void ctrlElementsPanel_Enter(object sender, System.EventArgs e)
        {
            // Focusing the elements document sets the "intro" key.
            this.dlgMain.helpKey = "intro";
        }

    }
}
