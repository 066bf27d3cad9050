using System;
using System.Windows.Forms;
using que = SYBETO.UI.Queries;
using qLand = SYBETO.UI.Queries.Land;
using qKat = SYBETO.UI.Queries.Kataster;
using qHydro = SYBETO.UI.Queries.Hydrologie;
using qSchutz = SYBETO.UI.Queries.Schutzwald;
using qWaldbaulich = SYBETO.UI.Queries.Waldbaulich;
using qLand_sql = SYBETO.UI.Queries.Land.sql;
using qUmlegung_sql = SYBETO.UI.Queries.Umlegung.sql;
using qKat_sql = SYBETO.UI.Queries.Kataster.sql;
using qHydro_sql = SYBETO.UI.Queries.Hydrologie.sql;
using qSchutz_sql = SYBETO.UI.Queries.Schutzwald.sql;
using qWaldbaulich_sql = SYBETO.UI.Queries.Waldbaulich.sql;
using System.Data.Odbc;
using SYBETO.GlobalFunctions;
using SYBETO.Exceptions;

namespace SYBETO.UI.Manager.Wizards
{
    partial class WizFrmPLLegFrame
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal GroupBox gbHatchFrame;
        internal Button btnPickHatchFrame;
        internal Label lblHatchWidth;
        internal TextBox txtHatchWidth;
        internal Label lblhatchHeight;
        internal TextBox txtHatchHeight;
        internal GroupBox gbSymbolFrame;
        internal Button btnPickSymbolFrame;
        internal Label lblSymbolWidth;
        internal TextBox txtSymbolWidth;
        internal Label lblSymbolHeight;
        internal TextBox txtSymbolHeight;
        internal Button btnOK;
        internal Button btnCancel;
        internal Button btnHelp;

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbHatchFrame = new System.Windows.Forms.GroupBox();
            this.btnPickHatchFrame = new System.Windows.Forms.Button();
            this.lblHatchWidth = new System.Windows.Forms.Label();
            this.txtHatchWidth = new System.Windows.Forms.TextBox();
            this.lblhatchHeight = new System.Windows.Forms.Label();
            this.txtHatchHeight = new System.Windows.Forms.TextBox();
            this.gbSymbolFrame = new System.Windows.Forms.GroupBox();
            this.btnPickSymbolFrame = new System.Windows.Forms.Button();
            this.lblSymbolWidth = new System.Windows.Forms.Label();
            this.txtSymbolWidth = new System.Windows.Forms.TextBox();
            this.lblSymbolHeight = new System.Windows.Forms.Label();
            this.txtSymbolHeight = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.gbHatchFrame.SuspendLayout();
            this.gbSymbolFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbHatchFrame
            // 
            this.gbHatchFrame.Controls.Add(this.btnPickHatchFrame);
            this.gbHatchFrame.Controls.Add(this.lblHatchWidth);
            this.gbHatchFrame.Controls.Add(this.txtHatchWidth);
            this.gbHatchFrame.Controls.Add(this.lblhatchHeight);
            this.gbHatchFrame.Controls.Add(this.txtHatchHeight);
            this.gbHatchFrame.Location = new System.Drawing.Point(175, 10);
            this.gbHatchFrame.Name = "gbHatchFrame";
            this.gbHatchFrame.Size = new System.Drawing.Size(159, 117);
            this.gbHatchFrame.TabIndex = 9;
            this.gbHatchFrame.TabStop = false;
            this.gbHatchFrame.Text = "Schraffurrahmen";
            // 
            // btnPickHatchFrame
            // 
            this.btnPickHatchFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPickHatchFrame.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPickHatchFrame.Location = new System.Drawing.Point(23, 82);
            this.btnPickHatchFrame.Name = "btnPickHatchFrame";
            this.btnPickHatchFrame.Size = new System.Drawing.Size(123, 23);
            this.btnPickHatchFrame.TabIndex = 4;
            this.btnPickHatchFrame.Text = "Zeigen";
            this.btnPickHatchFrame.UseVisualStyleBackColor = true;
            // 
            // lblHatchWidth
            // 
            this.lblHatchWidth.Location = new System.Drawing.Point(20, 50);
            this.lblHatchWidth.Name = "lblHatchWidth";
            this.lblHatchWidth.Size = new System.Drawing.Size(47, 20);
            this.lblHatchWidth.TabIndex = 3;
            this.lblHatchWidth.Text = "Breite:";
            this.lblHatchWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtHatchWidth
            // 
            this.txtHatchWidth.Location = new System.Drawing.Point(70, 50);
            this.txtHatchWidth.Name = "txtHatchWidth";
            this.txtHatchWidth.Size = new System.Drawing.Size(76, 20);
            this.txtHatchWidth.TabIndex = 2;
            this.txtHatchWidth.Text = "2.00";
            this.txtHatchWidth.TextChanged += new System.EventHandler(this.txtHatchWidth_TextChanged);
            // 
            // lblhatchHeight
            // 
            this.lblhatchHeight.Location = new System.Drawing.Point(20, 24);
            this.lblhatchHeight.Name = "lblhatchHeight";
            this.lblhatchHeight.Size = new System.Drawing.Size(47, 20);
            this.lblhatchHeight.TabIndex = 1;
            this.lblhatchHeight.Text = "Höhe:";
            this.lblhatchHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtHatchHeight
            // 
            this.txtHatchHeight.Location = new System.Drawing.Point(70, 24);
            this.txtHatchHeight.Name = "txtHatchHeight";
            this.txtHatchHeight.Size = new System.Drawing.Size(76, 20);
            this.txtHatchHeight.TabIndex = 0;
            this.txtHatchHeight.Text = "1.00";
            this.txtHatchHeight.TextChanged += new System.EventHandler(this.txtHatchHeight_TextChanged);
            // 
            // gbSymbolFrame
            // 
            this.gbSymbolFrame.Controls.Add(this.btnPickSymbolFrame);
            this.gbSymbolFrame.Controls.Add(this.lblSymbolWidth);
            this.gbSymbolFrame.Controls.Add(this.txtSymbolWidth);
            this.gbSymbolFrame.Controls.Add(this.lblSymbolHeight);
            this.gbSymbolFrame.Controls.Add(this.txtSymbolHeight);
            this.gbSymbolFrame.Location = new System.Drawing.Point(10, 10);
            this.gbSymbolFrame.Name = "gbSymbolFrame";
            this.gbSymbolFrame.Size = new System.Drawing.Size(159, 117);
            this.gbSymbolFrame.TabIndex = 8;
            this.gbSymbolFrame.TabStop = false;
            this.gbSymbolFrame.Text = "Symbolrahmen";
            // 
            // btnPickSymbolFrame
            // 
            this.btnPickSymbolFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPickSymbolFrame.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPickSymbolFrame.Location = new System.Drawing.Point(23, 82);
            this.btnPickSymbolFrame.Name = "btnPickSymbolFrame";
            this.btnPickSymbolFrame.Size = new System.Drawing.Size(123, 23);
            this.btnPickSymbolFrame.TabIndex = 4;
            this.btnPickSymbolFrame.Text = "Zeigen";
            this.btnPickSymbolFrame.UseVisualStyleBackColor = true;
            // 
            // lblSymbolWidth
            // 
            this.lblSymbolWidth.Location = new System.Drawing.Point(20, 50);
            this.lblSymbolWidth.Name = "lblSymbolWidth";
            this.lblSymbolWidth.Size = new System.Drawing.Size(47, 20);
            this.lblSymbolWidth.TabIndex = 3;
            this.lblSymbolWidth.Text = "Breite:";
            this.lblSymbolWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSymbolWidth
            // 
            this.txtSymbolWidth.Location = new System.Drawing.Point(70, 50);
            this.txtSymbolWidth.Name = "txtSymbolWidth";
            this.txtSymbolWidth.Size = new System.Drawing.Size(76, 20);
            this.txtSymbolWidth.TabIndex = 2;
            this.txtSymbolWidth.Text = "3.00";
            this.txtSymbolWidth.TextChanged += new System.EventHandler(this.txtSymbolWidth_TextChanged);
            // 
            // lblSymbolHeight
            // 
            this.lblSymbolHeight.Location = new System.Drawing.Point(20, 24);
            this.lblSymbolHeight.Name = "lblSymbolHeight";
            this.lblSymbolHeight.Size = new System.Drawing.Size(47, 20);
            this.lblSymbolHeight.TabIndex = 1;
            this.lblSymbolHeight.Text = "Höhe:";
            this.lblSymbolHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSymbolHeight
            // 
            this.txtSymbolHeight.Location = new System.Drawing.Point(70, 24);
            this.txtSymbolHeight.Name = "txtSymbolHeight";
            this.txtSymbolHeight.Size = new System.Drawing.Size(76, 20);
            this.txtSymbolHeight.TabIndex = 0;
            this.txtSymbolHeight.Text = "3.00";
            this.txtSymbolHeight.TextChanged += new System.EventHandler(this.txtSymbolHeight_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(10, 146);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(122, 146);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Abbruch";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(234, 146);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(100, 23);
            this.btnHelp.TabIndex = 12;
            this.btnHelp.Text = "Hilfe";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // WizFrmPLLegFrame
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(343, 195);
            this.ControlBox = false;
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbHatchFrame);
            this.Controls.Add(this.gbSymbolFrame);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WizFrmPLLegFrame";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Symboleigenschaften";
            this.gbHatchFrame.ResumeLayout(false);
            this.gbHatchFrame.PerformLayout();
            this.gbSymbolFrame.ResumeLayout(false);
            this.gbSymbolFrame.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    } // partial class WizFrmPLLegFrame : Form
}
