namespace SYBETO.UI.Manager.Wizards
{
    partial class SelectPLLegPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkLbSelectFields = new System.Windows.Forms.CheckedListBox();
            this.lblSelectFields = new System.Windows.Forms.Label();
            this.btnSelectFields = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // chkLbSelectFields
            // 
            this.chkLbSelectFields.FormattingEnabled = true;
            this.chkLbSelectFields.Location = new System.Drawing.Point(180, 97);
            this.chkLbSelectFields.Name = "chkLbSelectFields";
            this.chkLbSelectFields.Size = new System.Drawing.Size(282, 169);
            this.chkLbSelectFields.TabIndex = 6;
            // 
            // lblSelectFields
            // 
            this.lblSelectFields.Location = new System.Drawing.Point(177, 74);
            this.lblSelectFields.Name = "lblSelectFields";
            this.lblSelectFields.Size = new System.Drawing.Size(282, 23);
            this.lblSelectFields.TabIndex = 7;
            this.lblSelectFields.Text = "Vorhandene Felder:";
            // 
            // btnSelectFields
            // 
            this.btnSelectFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectFields.AutoSize = true;
            this.btnSelectFields.Location = new System.Drawing.Point(363, 277);
            this.btnSelectFields.Name = "btnSelectFields";
            this.btnSelectFields.Size = new System.Drawing.Size(99, 23);
            this.btnSelectFields.TabIndex = 8;
            this.btnSelectFields.Text = "Felder nachladen";
            this.btnSelectFields.UseVisualStyleBackColor = true;
            // 
            // SelectPLLegPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkLbSelectFields);
            this.Controls.Add(this.lblSelectFields);
            this.Controls.Add(this.btnSelectFields);
            this.Name = "SelectPLLegPage";
            this.Controls.SetChildIndex(this.btnSelectFields, 0);
            this.Controls.SetChildIndex(this.lblSelectFields, 0);
            this.Controls.SetChildIndex(this.chkLbSelectFields, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Label lblSelectFields;
        internal System.Windows.Forms.CheckedListBox chkLbSelectFields;
        internal System.Windows.Forms.Button btnSelectFields;

    }
}
