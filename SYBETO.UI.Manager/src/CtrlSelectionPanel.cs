/*
 * Wraps one ExpCombo docked to the top of the panel, set up as a drop-down list that is rooted at
 * and starts from the desktop; other code reaches it through the internal field.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Manager
{
    public class CtrlSelectionPanel : UserControl
    {
        private System.ComponentModel.IContainer components;
        internal ExplorerControls.ExpCombo ctrlSelectionComboBox;

        public CtrlSelectionPanel()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ctrlSelectionComboBox = new ExplorerControls.ExpCombo();
            this.SuspendLayout();
            // 
            // ctrlSelectionComboBox
            // 
            this.ctrlSelectionComboBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlSelectionComboBox.DropDownWidth = 387;
            this.ctrlSelectionComboBox.FormattingEnabled = true;
            this.ctrlSelectionComboBox.Location = new System.Drawing.Point(0, 0);
            this.ctrlSelectionComboBox.Name = "ctrlSelectionComboBox";
            this.ctrlSelectionComboBox.RootDirectory = ExplorerControls.ExpTree.StartDir.Desktop;
            this.ctrlSelectionComboBox.SelectedItem = new ExplorerControls.ExpComboItem();
            this.ctrlSelectionComboBox.Size = new System.Drawing.Size(253, 21);
            this.ctrlSelectionComboBox.StartUpDirectory = ExplorerControls.ExpTree.StartDir.Desktop;
            this.ctrlSelectionComboBox.Style = ExplorerControls.ExpComboStyle.DropDownList;
            this.ctrlSelectionComboBox.TabIndex = 1;
            // 
            // CtrlSelectionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlSelectionComboBox);
            this.Name = "CtrlSelectionPanel";
            this.Size = new System.Drawing.Size(253, 60);
            this.ResumeLayout(false);

        }

    }
}
