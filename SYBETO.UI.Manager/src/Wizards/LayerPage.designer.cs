using System.Windows.Forms;
using SMS.Windows.Forms;
using SYBETO.UI.Queries;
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

namespace SYBETO.UI.Manager.Wizards
{
    partial class LayerPage
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal Label lblSelectedLayer;
        internal TextBox txtSelectedLayer;
        internal Button btnSelectLayer;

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
            this.lblSelectedLayer = new System.Windows.Forms.Label();
            this.txtSelectedLayer = new System.Windows.Forms.TextBox();
            this.btnSelectLayer = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSelectedLayer
            // 
            this.lblSelectedLayer.Location = new System.Drawing.Point(169, 137);
            this.lblSelectedLayer.Name = "lblSelectedLayer";
            this.lblSelectedLayer.Size = new System.Drawing.Size(60, 23);
            this.lblSelectedLayer.TabIndex = 6;
            // 
            // txtSelectedLayer
            // 
            this.txtSelectedLayer.BackColor = System.Drawing.SystemColors.Window;
            this.txtSelectedLayer.Location = new System.Drawing.Point(235, 137);
            this.txtSelectedLayer.Name = "txtSelectedLayer";
            this.txtSelectedLayer.ReadOnly = true;
            this.txtSelectedLayer.Size = new System.Drawing.Size(241, 20);
            this.txtSelectedLayer.TabIndex = 7;
            // 
            // btnSelectLayer
            // 
            this.btnSelectLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectLayer.AutoSize = true;
            this.btnSelectLayer.Location = new System.Drawing.Point(375, 214);
            this.btnSelectLayer.Name = "btnSelectLayer";
            this.btnSelectLayer.Size = new System.Drawing.Size(101, 23);
            this.btnSelectLayer.TabIndex = 8;
            this.btnSelectLayer.UseVisualStyleBackColor = true;
            // 
            // LayerPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSelectLayer);
            this.Controls.Add(this.txtSelectedLayer);
            this.Controls.Add(this.lblSelectedLayer);
            this.Name = "LayerPage";
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.lblSelectedLayer, 0);
            this.Controls.SetChildIndex(this.txtSelectedLayer, 0);
            this.Controls.SetChildIndex(this.btnSelectLayer, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    } // internal partial class LayerPage : SMS.Windows.Forms.InteriorWizardPage
}
