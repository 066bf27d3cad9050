/*
 * Wraps one explorer tree in a user control and lets it fill the panel's whole area. The
 * constructor stores the owning dialog before InitializeComponent runs, so dlgMain is already set
 * when the tree is built.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Manager
{
    /// <summary>
    /// Panel holding only the folder tree, docked to the left and rooted at the desktop; the
    /// file explorer takes the tree from here.
    /// </summary>
    public class CtrlNavigationPanel : UserControl
    {
        private System.ComponentModel.IContainer components;
        internal DlgMain dlgMain;
        internal ExplorerControls.ExpTree ctrlNavigationTreeView;

        public CtrlNavigationPanel(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tree and the panel share the 253 by 300 design size, and Fill docking keeps the tree
        /// matching whatever size the panel is later given.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlNavigationTreeView = new ExplorerControls.ExpTree();
            this.SuspendLayout();
            // 
            // ctrlNavigationTreeView
            // 
            this.ctrlNavigationTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlNavigationTreeView.Location = new System.Drawing.Point(0, 0);
            this.ctrlNavigationTreeView.Name = "ctrlNavigationTreeView";
            this.ctrlNavigationTreeView.Size = new System.Drawing.Size(253, 300);
            this.ctrlNavigationTreeView.TabIndex = 0;
            // 
            // CtrlNavigationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlNavigationTreeView);
            this.Name = "CtrlNavigationPanel";
            this.Size = new System.Drawing.Size(253, 300);
            this.ResumeLayout(false);
        }
    }
}
