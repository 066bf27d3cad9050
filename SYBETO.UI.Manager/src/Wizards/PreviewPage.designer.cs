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
    partial class PreviewPage
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal GroupBox groupPreview;
        internal RadioButton rbPreviewBmp;
        internal RadioButton rbPreviewSlide;
        internal Button btnPreview;
        internal DrawingCanvas pbPreview;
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupPreview = new System.Windows.Forms.GroupBox();
            this.btnPreview = new System.Windows.Forms.Button();
            this.rbPreviewBmp = new System.Windows.Forms.RadioButton();
            this.rbPreviewSlide = new System.Windows.Forms.RadioButton();
            this.pbPreview = new SYBETO.UI.Manager.DrawingCanvas();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.groupPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // groupPreview
            // 
            this.groupPreview.Controls.Add(this.pbPreview);
            this.groupPreview.Controls.Add(this.btnPreview);
            this.groupPreview.Controls.Add(this.rbPreviewBmp);
            this.groupPreview.Controls.Add(this.rbPreviewSlide);
            this.groupPreview.Location = new System.Drawing.Point(176, 104);
            this.groupPreview.Name = "groupPreview";
            this.groupPreview.Size = new System.Drawing.Size(302, 169);
            this.groupPreview.TabIndex = 6;
            this.groupPreview.TabStop = false;
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.AutoSize = true;
            this.btnPreview.Location = new System.Drawing.Point(184, 131);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(102, 23);
            this.btnPreview.TabIndex = 2;
            this.btnPreview.UseVisualStyleBackColor = true;
            // 
            // rbPreviewBmp
            // 
            this.rbPreviewBmp.Location = new System.Drawing.Point(23, 80);
            this.rbPreviewBmp.Name = "rbPreviewBmp";
            this.rbPreviewBmp.Size = new System.Drawing.Size(127, 24);
            this.rbPreviewBmp.TabIndex = 1;
            this.rbPreviewBmp.TabStop = true;
            this.rbPreviewBmp.UseVisualStyleBackColor = true;
            // 
            // rbPreviewSlide
            // 
            this.rbPreviewSlide.Location = new System.Drawing.Point(24, 39);
            this.rbPreviewSlide.Name = "rbPreviewSlide";
            this.rbPreviewSlide.Size = new System.Drawing.Size(126, 24);
            this.rbPreviewSlide.TabIndex = 0;
            this.rbPreviewSlide.TabStop = true;
            this.rbPreviewSlide.UseVisualStyleBackColor = true;
            // 
            // pbPreview
            // 
            this.pbPreview.BackColor = System.Drawing.Color.Black;
            this.pbPreview.Location = new System.Drawing.Point(184, 23);
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.Size = new System.Drawing.Size(102, 95);
            this.pbPreview.TabIndex = 3;
            this.pbPreview.TabStop = false;
            // 
            // PreviewPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupPreview);
            this.Name = "PreviewPage";
            this.Controls.SetChildIndex(this.groupPreview, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.groupPreview.ResumeLayout(false);
            this.groupPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    } // internal partial class PreviewPage : SMS.Windows.Forms.InteriorWizardPage
}
