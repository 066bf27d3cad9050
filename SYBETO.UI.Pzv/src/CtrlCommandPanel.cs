/*
 * Shows six command buttons in a single-row table of six equal-width columns, with their captions
 * taken from the message texts of the owning DlgMain. Each button's SizeChanged event runs one
 * shared handler that first restores the caption and then, based on the new width, chooses how
 * text and image are arranged or drops the text entirely. UpdateComponentText sets all captions at
 * once, and SetButtonText sets the caption of one button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv
{
    public class CtrlCommandPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Owner dialog; its msg object supplies every caption, so it must be set before any
        /// caption is read.
        /// </summary>
        private DlgMain dlgMain;

        //RESOURCES
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel panelTableLayout;
        internal Button btnUse;
        internal Button btnConvertLine;
        internal Button btnConvertArea;
        internal Button btnTake;
        internal Button btnClose;
        internal Button btnHelp;

        //-----------------
        //CONSTRUCTOR
        //-----------------
        public CtrlCommandPanel(DlgMain dlgMain)
        {
            // Assigned before InitializeComponent because that method wires the SizeChanged
            // handlers, and those read dlgMain.msg whenever a button is resized.
            this.dlgMain = dlgMain;
            InitializeComponent();
            UpdateComponentText();
        }


        //-----------------
        //DLG EVENTS
        //-----------------
        internal void UpdateComponentText()
        {
            btnUse.Text = dlgMain.msg.mnuElementUse;
            btnConvertLine.Text = dlgMain.msg.mnuElementConvertLine;
            btnConvertArea.Text = dlgMain.msg.mnuElementConvertArea;
            btnTake.Text = dlgMain.msg.mnuElementTake;
            btnClose.Text = dlgMain.msg.btnClose;
            btnHelp.Text = dlgMain.msg.btnHelp;
        }

        //-----------------
        internal void SetButtonText(Button button)
        {
            // Matches by reference against the six fields, so a button that is none of them keeps
            // its text unchanged.
            if (button == btnUse)
            {
                button.Text = dlgMain.msg.mnuElementUse;
            }

            if (button == btnConvertLine)
            {
                button.Text = dlgMain.msg.mnuElementConvertLine;
            }

            if (button == btnConvertArea)
            {
                button.Text = dlgMain.msg.mnuElementConvertArea;
            }

            if (button == btnTake)
            {
                button.Text = dlgMain.msg.mnuElementTake;
            }

            if (button == btnClose)
            {
                button.Text = dlgMain.msg.btnClose;
            }

            if (button == btnHelp)
            {
                button.Text = dlgMain.msg.btnHelp;
            }
        }

        //-----------------
        private void btnCommand_SizeChanged(object sender, System.EventArgs e)
        {
            Button cmd = sender as Button;
            if (cmd != null)
            {
                // The caption is restored first because a narrower earlier resize may have cleared
                // it, and the width test below needs its real length.
                SetButtonText(cmd);
                // Estimates 9 pixels per character plus 16 of padding: a 6-character caption needs
                // more than 70 pixels, so the 78-pixel design width gives Overlay.
                if (cmd.Width > 16 + cmd.Text.Length * 9)
                {
                    cmd.TextImageRelation = TextImageRelation.Overlay;
                }
                else
                {
                    // Between 37 pixels and the text estimate the image comes before the text; at
                    // 36 or less the caption is blanked until the next resize restores it.
                    if (cmd.Width > 36)
                    {
                        cmd.TextImageRelation = TextImageRelation.ImageBeforeText;
                    }
                    else
                    {
                        cmd.Text = "";
                    }
                }
            }
        }


        //-----------------
        //DISPOSE
        //-----------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //-----------------
        #region Component Designer generated code
        //Erforderlich fÄr die Designerunterstätzung - BeschreibungsÄnderung nicht vornehmen.
        private void InitializeComponent()
        {
            panelTableLayout = new System.Windows.Forms.TableLayoutPanel();
            btnUse = new System.Windows.Forms.Button();
            btnConvertLine = new System.Windows.Forms.Button();
            btnConvertArea = new System.Windows.Forms.Button();
            btnTake = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            btnHelp = new System.Windows.Forms.Button();
            panelTableLayout.SuspendLayout();
            SuspendLayout();
            // 
            // panelTableLayout
            // 
            panelTableLayout.ColumnCount = 6;
            panelTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
            panelTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
            panelTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
            panelTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
            panelTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
            panelTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
            panelTableLayout.Controls.Add(btnUse, 0, 0);
            panelTableLayout.Controls.Add(btnConvertLine, 1, 0);
            panelTableLayout.Controls.Add(btnConvertArea, 2, 0);
            panelTableLayout.Controls.Add(btnTake, 3, 0);
            panelTableLayout.Controls.Add(btnClose, 4, 0);
            panelTableLayout.Controls.Add(btnHelp, 5, 0);
            panelTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            panelTableLayout.Location = new System.Drawing.Point(0, 0);
            panelTableLayout.Name = "panelTableLayout";
            panelTableLayout.RowCount = 1;
            panelTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            panelTableLayout.Size = new System.Drawing.Size(507, 48);
            panelTableLayout.TabIndex = 0;
            // 
            // btnUse
            // 
            btnUse.Dock = System.Windows.Forms.DockStyle.Top;
            btnUse.Location = new System.Drawing.Point(3, 3);
            btnUse.Name = "btnUse";
            btnUse.Size = new System.Drawing.Size(78, 26);
            btnUse.TabIndex = 0;
            btnUse.UseVisualStyleBackColor = true;
            btnUse.SizeChanged += new System.EventHandler(btnCommand_SizeChanged);
            // 
            // btnConvertLine
            // 
            btnConvertLine.Dock = System.Windows.Forms.DockStyle.Top;
            btnConvertLine.Location = new System.Drawing.Point(87, 3);
            btnConvertLine.Name = "btnConvertLine";
            btnConvertLine.Size = new System.Drawing.Size(78, 26);
            btnConvertLine.TabIndex = 1;
            btnConvertLine.UseVisualStyleBackColor = true;
            btnConvertLine.SizeChanged += new System.EventHandler(btnCommand_SizeChanged);
            // 
            // btnConvertArea
            // 
            btnConvertArea.Dock = System.Windows.Forms.DockStyle.Top;
            btnConvertArea.Location = new System.Drawing.Point(171, 3);
            btnConvertArea.Name = "btnConvertArea";
            btnConvertArea.Size = new System.Drawing.Size(78, 26);
            btnConvertArea.TabIndex = 2;
            btnConvertArea.UseVisualStyleBackColor = true;
            btnConvertArea.SizeChanged += new System.EventHandler(btnCommand_SizeChanged);
            // 
            // btnTake
            // 
            btnTake.Dock = System.Windows.Forms.DockStyle.Top;
            btnTake.Location = new System.Drawing.Point(255, 3);
            btnTake.Name = "btnTake";
            btnTake.Size = new System.Drawing.Size(78, 26);
            btnTake.TabIndex = 3;
            btnTake.UseVisualStyleBackColor = true;
            btnTake.SizeChanged += new System.EventHandler(btnCommand_SizeChanged);
            // 
            // btnClose
            // 
            btnClose.Dock = System.Windows.Forms.DockStyle.Top;
            btnClose.Location = new System.Drawing.Point(339, 3);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(78, 26);
            btnClose.TabIndex = 4;
            btnClose.UseVisualStyleBackColor = true;
            btnClose.SizeChanged += new System.EventHandler(btnCommand_SizeChanged);
            // 
            // btnHelp
            // 
            btnHelp.Dock = System.Windows.Forms.DockStyle.Top;
            btnHelp.Location = new System.Drawing.Point(423, 3);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new System.Drawing.Size(81, 26);
            btnHelp.TabIndex = 5;
            btnHelp.UseVisualStyleBackColor = true;
            btnHelp.SizeChanged += new System.EventHandler(btnCommand_SizeChanged);
            // 
            // CtrlCommandPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panelTableLayout);
            Name = "CtrlCommandPanel";
            Size = new System.Drawing.Size(507, 48);
            panelTableLayout.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
