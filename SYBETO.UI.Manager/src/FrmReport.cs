#if SYBETO_UI_PZV
using SYBETO.UI.Manager;
namespace SYBETO.UI.Pzv // the same dialog, built once more for the plan-symbol manager's own DlgMain
#else
namespace SYBETO.UI.Manager
#endif
{
    using ReportPrinting;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmReport :  Form
    {
        private System.ComponentModel.IContainer components;
        internal RadioButton rbShowAll;
        internal RadioButton rbShowSelection;
        private System.Windows.Forms.GroupBox grpOptions;
        internal CheckBox chkShowImages;
        private Button btnBgColor;
        private Label lblBgColor;
        private GroupBox grpGraphics;
        internal CheckedListBoxEx chkListBox;
        internal CheckBox chkShowPropNames;
        private GroupBox grpFields;
        internal PrintControl ctrlReportPrint;

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rbShowAll = new System.Windows.Forms.RadioButton();
            this.rbShowSelection = new System.Windows.Forms.RadioButton();
            this.grpOptions = new System.Windows.Forms.GroupBox();
            this.chkShowImages = new System.Windows.Forms.CheckBox();
            this.btnBgColor = new System.Windows.Forms.Button();
            this.lblBgColor = new System.Windows.Forms.Label();
            this.grpGraphics = new System.Windows.Forms.GroupBox();
            this.chkListBox = new SYBETO.UI.Manager.CheckedListBoxEx();
            this.chkShowPropNames = new System.Windows.Forms.CheckBox();
            this.grpFields = new System.Windows.Forms.GroupBox();
            this.ctrlReportPrint = new ReportPrinting.PrintControl();
            this.grpOptions.SuspendLayout();
            this.grpGraphics.SuspendLayout();
            this.grpFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbShowAll
            // 
            this.rbShowAll.AutoSize = true;
            this.rbShowAll.Checked = true;
            this.rbShowAll.Location = new System.Drawing.Point(18, 23);
            this.rbShowAll.Name = "rbShowAll";
            this.rbShowAll.Size = new System.Drawing.Size(47, 17);
            this.rbShowAll.TabIndex = 2;
            this.rbShowAll.TabStop = true;
            this.rbShowAll.Text = "Alles";
            this.rbShowAll.UseVisualStyleBackColor = true;
            // 
            // rbShowSelection
            // 
            this.rbShowSelection.AutoSize = true;
            this.rbShowSelection.Location = new System.Drawing.Point(18, 46);
            this.rbShowSelection.Name = "rbShowSelection";
            this.rbShowSelection.Size = new System.Drawing.Size(135, 17);
            this.rbShowSelection.TabIndex = 4;
            this.rbShowSelection.Text = "Nur markierte Elemente";
            this.rbShowSelection.UseVisualStyleBackColor = true;
            // 
            // grpOptions
            // 
            this.grpOptions.Controls.Add(this.rbShowSelection);
            this.grpOptions.Controls.Add(this.rbShowAll);
            this.grpOptions.Location = new System.Drawing.Point(20, 13);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(213, 97);
            this.grpOptions.TabIndex = 1;
            this.grpOptions.TabStop = false;
            this.grpOptions.Text = "Druckauswahl";
            // 
            // chkShowImages
            // 
            this.chkShowImages.AutoSize = true;            
            this.chkShowImages.Checked = true;
            this.chkShowImages.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowImages.Location = new System.Drawing.Point(18, 29);
            this.chkShowImages.Name = "chkShowImages";
            this.chkShowImages.Size = new System.Drawing.Size(112, 17);
            this.chkShowImages.TabIndex = 8;
            this.chkShowImages.Text = "Grafiken anzeigen";
            this.chkShowImages.UseVisualStyleBackColor = true;
            // 
            // btnBgColor
            // 
            this.btnBgColor.Location = new System.Drawing.Point(146, 55);
            this.btnBgColor.Name = "btnBgColor";
            this.btnBgColor.Size = new System.Drawing.Size(31, 23);
            this.btnBgColor.TabIndex = 9;
            this.btnBgColor.UseVisualStyleBackColor = true;
            // 
            // lblBgColor
            // 
            this.lblBgColor.AutoSize = true;
            this.lblBgColor.Location = new System.Drawing.Point(37, 60);
            this.lblBgColor.Name = "lblBgColor";
            this.lblBgColor.Size = new System.Drawing.Size(89, 13);
            this.lblBgColor.TabIndex = 10;
            this.lblBgColor.Text = "Hintergrundfarbe:";
            // 
            // grpGraphics
            // 
            this.grpGraphics.Controls.Add(this.lblBgColor);
            this.grpGraphics.Controls.Add(this.btnBgColor);
            this.grpGraphics.Controls.Add(this.chkShowImages);
            this.grpGraphics.Location = new System.Drawing.Point(250, 13);
            this.grpGraphics.Name = "grpGraphics";
            this.grpGraphics.Size = new System.Drawing.Size(220, 97);
            this.grpGraphics.TabIndex = 3;
            this.grpGraphics.TabStop = false;
            this.grpGraphics.Text = "Grafiken";
            // 
            // chkListBox
            // 
            this.chkListBox.AllowDrop = true;
            this.chkListBox.AutoReorder = false;
            this.chkListBox.CheckOnClick = true;
            this.chkListBox.FormattingEnabled = true;
            this.chkListBox.Location = new System.Drawing.Point(18, 26);
            this.chkListBox.Name = "chkListBox";
            this.chkListBox.Size = new System.Drawing.Size(413, 244);
            this.chkListBox.TabIndex = 7;
            // 
            // chkShowPropNames
            // 
            this.chkShowPropNames.AutoSize = true;
            this.chkShowPropNames.Checked = true;
            this.chkShowPropNames.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowPropNames.Location = new System.Drawing.Point(18, 284);
            this.chkShowPropNames.Name = "chkShowPropNames";
            this.chkShowPropNames.Size = new System.Drawing.Size(124, 17);
            this.chkShowPropNames.TabIndex = 6;
            this.chkShowPropNames.Text = "Feldnamen anzeigen";
            this.chkShowPropNames.UseVisualStyleBackColor = true;
            // 
            // grpFields
            // 
            this.grpFields.Controls.Add(this.chkShowPropNames);
            this.grpFields.Controls.Add(this.chkListBox);
            this.grpFields.Location = new System.Drawing.Point(20, 129);
            this.grpFields.Name = "grpFields";
            this.grpFields.Size = new System.Drawing.Size(450, 317);
            this.grpFields.TabIndex = 2;
            this.grpFields.TabStop = false;
            this.grpFields.Text = "Datenfelder";
            // 
            // ctrlReportPrint
            // 
            this.ctrlReportPrint.Document = null;
            this.ctrlReportPrint.HideOnPrint = true;
            this.ctrlReportPrint.Location = new System.Drawing.Point(11, 452);
            this.ctrlReportPrint.Name = "ctrlReportPrint";
            this.ctrlReportPrint.Size = new System.Drawing.Size(470, 40);
            this.ctrlReportPrint.TabIndex = 0;
            // 
            // FrmReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 504);
            this.Controls.Add(this.grpGraphics);            
            this.Controls.Add(this.grpFields);
            this.Controls.Add(this.grpOptions);
            this.Controls.Add(this.ctrlReportPrint);            
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;            
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmReport";
            this.ShowInTaskbar = false;
            this.Text = "Report";
            this.grpOptions.ResumeLayout(false);
            this.grpOptions.PerformLayout();
            this.grpGraphics.ResumeLayout(false);
            this.grpGraphics.PerformLayout();
            this.grpFields.ResumeLayout(false);
            this.grpFields.PerformLayout();
            this.ResumeLayout(false);

        }

        private DlgMain dlgMain;
        private ReportDocument reportDocument;

        public FrmReport(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;
            InitializeComponent();

            chkListBox.AutoReorder = true;
            // The button face shows the graphics view's current background colour.
            this.btnBgColor.BackColor = dlgMain.ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView.bgColor;
            // now loop thru all property names and add 'em to the list box
            foreach (string name in dlgMain.propertiesMain.GetPropertyNames()) {
                // Every property name starts checked, so the default report includes all fields.
                chkListBox.Items.Add(name, true); // add and check field as default
            }           

            this.reportDocument = new ReportDocument();            
            ctrlReportPrint.Document = this.reportDocument;
            // The report maker gets this form so it can read the chosen options when the report is
            // built.
            RptMain rm = new RptMain(dlgMain, this);
            this.reportDocument.ReportMaker = rm;
            // This replaces the fixed designer captions with the translated messages and can be
            // called again to switch language.
            this.UpdateComponentText();
            this.btnBgColor.Click += new EventHandler(this.btnBgColor_Click);
            this.ctrlReportPrint.btnHelp.Click += new EventHandler(btnHelp_Click);
        }

        internal void UpdateComponentText()
        {
            this.grpOptions.Text = this.dlgMain.msg.grpOptions;
            this.rbShowAll.Text = this.dlgMain.msg.rbShowAll;
            this.rbShowSelection.Text = this.dlgMain.msg.rbShowSelection;

            this.grpGraphics.Text = this.dlgMain.msg.grpGraphics;
            this.chkShowImages.Text = this.dlgMain.msg.chkShowImages;
            this.lblBgColor.Text = this.dlgMain.msg.lblBgColor;

            this.grpFields.Text = this.dlgMain.msg.grpFields;
            this.chkShowPropNames.Text = this.dlgMain.msg.chkShowPropNames;

            // Print control buttons are set by name, so these strings must match the buttons'
            // names.
            ctrlReportPrint.SetButtonText("btnPageSetup", this.dlgMain.msg.btnPageSetup);
            ctrlReportPrint.SetButtonText("btnPreview", this.dlgMain.msg.btnPagePreview);
            ctrlReportPrint.SetButtonText("btnOK", this.dlgMain.msg.btnPrint);
            ctrlReportPrint.SetButtonText("btnCancel", this.dlgMain.msg.btnCancel);
            ctrlReportPrint.btnHelp.Text = this.dlgMain.msg.btnHelp; 
        }

        private void btnBgColor_Click(object sender, EventArgs e)
        {
            this.dlgMain.mnuShowBgColor_Click(sender, e);
            // The colour is read back after the shared handler runs, so the swatch also matches
            // when the choice is kept unchanged.
            this.btnBgColor.BackColor = this.dlgMain.ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView.bgColor;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The key must be set before the click so that the help handler opens the report
            // topic.
            this.dlgMain.helpKey = "report";
            this.dlgMain.mnuHelpContent.PerformClick();
        }

    }
}
