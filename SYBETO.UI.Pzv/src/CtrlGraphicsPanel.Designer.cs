namespace SYBETO.UI.Pzv
{
	partial class CtrlGraphicsPanel
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
			this.ctrlGraphicsView = new DrawingCanvas ();
			((System.ComponentModel.ISupportInitialize) (this.ctrlGraphicsView)).BeginInit ();
			this.SuspendLayout ();
			// 
			// ctrlGraphicsView
			// 
			this.ctrlGraphicsView.BackColor = System.Drawing.Color.Black;
			this.ctrlGraphicsView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlGraphicsView.Location = new System.Drawing.Point (0, 0);
			this.ctrlGraphicsView.Name = "ctrlGraphicsView";
			this.ctrlGraphicsView.Size = new System.Drawing.Size (287, 356);
			this.ctrlGraphicsView.TabIndex = 0;
			this.ctrlGraphicsView.TabStop = false;
			// 
			// CtrlGraphicsPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add (this.ctrlGraphicsView);
			this.Name = "CtrlGraphicsPanel";
			this.Size = new System.Drawing.Size (287, 356);
			((System.ComponentModel.ISupportInitialize) (this.ctrlGraphicsView)).EndInit ();
			this.ResumeLayout (false);
		}

		#endregion

		internal DrawingCanvas ctrlGraphicsView;
	}
}
