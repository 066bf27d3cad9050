using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ExplorerControls;
using SYBETO.ReportPrinting;
using SYBETO.UI.Manager.Drawings;
using SYBETO.UI.Manager.Events;
namespace SYBETO.UI.Manager
{
	public class CtrlGraphicsPanel : UserControl
	{
		//UserControl overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}
        internal DrawingCanvas ctrlGraphicsView;
        //Required by the Windows Form Designer
        private IContainer components;
        internal DlgMain dlgMain;
        //'NOTE: The following procedure is required by the Windows Form Designer
		//'It can be modified using the Windows Form Designer.  
		//'Do not modify it using the code editor.
		private void InitializeComponent()
		{
			this.ctrlGraphicsView = new DrawingCanvas();
			((System.ComponentModel.ISupportInitialize)this.ctrlGraphicsView).BeginInit();
			this.SuspendLayout();
			//
			//ctrlGraphicsView
			//
			this.ctrlGraphicsView.BackColor = Color.Black;
			this.ctrlGraphicsView.Dock = DockStyle.Fill;
			this.ctrlGraphicsView.Location = new Point(0, 0);
			this.ctrlGraphicsView.Name = "ctrlGraphicsView";
			this.ctrlGraphicsView.Size = new System.Drawing.Size(287, 356);
			this.ctrlGraphicsView.TabIndex = 0;
			this.ctrlGraphicsView.TabStop = false;
			//
			//CtrlGraphicsPanel
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ctrlGraphicsView);
			this.Name = "CtrlGraphicsPanel";
			this.Size = new System.Drawing.Size(287, 356);
			((System.ComponentModel.ISupportInitialize)this.ctrlGraphicsView).EndInit();
			this.ResumeLayout(false);

		}
		public CtrlGraphicsPanel(DlgMain dlgMain)
		{
			this.dlgMain = dlgMain;

			//此呼叫為 Windows Form 設計工具所需的呼叫。
			InitializeComponent();
		}
	}
}
