using SYBETO.UI.Controls.ExplorerControls;

namespace SYBETO.UI.Pzv
{
    partial class CtrlNavigationPanel
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlNavigationPanel));
            expTreeView = new ExpDbTree(dlgMain);
            imageListTreeView = new System.Windows.Forms.ImageList(this.components);
            ctxMnuTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            ctxMnuInsNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // expTreeView
            // 
            expTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            expTreeView.Location = new System.Drawing.Point(0, 0);
            expTreeView.Name = "expTreeView";
            expTreeView.Size = new System.Drawing.Size(290, 369);
            expTreeView.TabIndex = 0;
            // 
            // imageListTreeView
            // 
            imageListTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeView.ImageStream")));
            imageListTreeView.TransparentColor = System.Drawing.Color.Transparent;
            imageListTreeView.Images.SetKeyName(0, "");
            imageListTreeView.Images.SetKeyName(1, "");
            imageListTreeView.Images.SetKeyName(2, "");
            // 
            // ctxMnuTreeView
            // 
            ctxMnuTreeView.Name = "ctxMnuTreeView";
            ctxMnuTreeView.Size = new System.Drawing.Size(61, 4);
            // 
            // ctxMnuInsNode
            // 
            ctxMnuInsNode.Name = "ctxMnuInsNode";
            ctxMnuInsNode.Size = new System.Drawing.Size(61, 4);
            // 
            // CtrlNavigationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(expTreeView);
            this.Name = "CtrlNavigationPanel";
            this.Size = new System.Drawing.Size(290, 369);
            this.ResumeLayout(false);
        }

        #endregion

        internal ExpDbTree expTreeView;
        internal System.Windows.Forms.ImageList imageListTreeView;
        internal System.Windows.Forms.ContextMenuStrip ctxMnuTreeView;
        internal System.Windows.Forms.ContextMenuStrip ctxMnuInsNode;
    }
}
