/*
 * Wizard page that collects an element name and a multiline description, with its header and label
 * texts taken from the owning wizard's message set. The constructor builds the controls, then
 * fills in those texts. Activation enables only Back and Next. Leaving by Back reports the page's
 * status to the parent wizard. Leaving by Next first runs the parent's name and file-path checks
 * and moves on only when both pass.
 */
using System; using System.Collections.Generic; using System.ComponentModel; using System.Drawing; using System.Data; using System.Text; using System.Windows.Forms; using System.IO; using SMS.Windows.Forms; namespace SYBETO.UI.Manager.Wizards {
    internal class NamePLLegPage : SMS.Windows.Forms.InteriorWizardPage
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.TextBox txtName;
        /// <summary>
        /// Wizard given to the constructor and used only for message texts; the navigation handlers
        /// reach the wizard through Parent instead.
        /// </summary>
        DlgWiz dlgWiz;
        internal System.Windows.Forms.TextBox txtNameDesc;
        internal System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.Label lblNameDesc;
        public NamePLLegPage(DlgWiz dlgWiz)
        {
            // Must be assigned before UpdateMsgText, which reads dlgWiz.msg.
            this.dlgWiz = dlgWiz;
            InitializeComponent();

            // Runs after InitializeComponent because the labels it fills are created there.
            UpdateMsgText();

        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        public override void UpdateMsgText()
        {
            m_titleLabel.Text = dlgWiz.msg.lblWizPageNameTitle;
            m_subtitleLabel.Text = dlgWiz.msg.lblWizPageNameSubtitle;
            lblName.Text = dlgWiz.msg.lblWizPageNameName;
            lblNameDesc.Text=dlgWiz.msg.lblWizPageNameNameDesc;

        }
        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtNameDesc = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblNameDesc = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(172, 138);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(297, 20);
            this.txtName.TabIndex = 6;
            // 
            // txtNameDesc
            // 
            this.txtNameDesc.AcceptsReturn = true;
            this.txtNameDesc.Location = new System.Drawing.Point(172, 223);
            this.txtNameDesc.Multiline = true;
            this.txtNameDesc.Name = "txtNameDesc";
            this.txtNameDesc.Size = new System.Drawing.Size(297, 80);
            this.txtNameDesc.TabIndex = 7;
            this.txtNameDesc.WordWrap = false;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(172, 112);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(297, 23);
            this.lblName.TabIndex = 8;
            // 
            // lblNameDesc
            // 
            this.lblNameDesc.Location = new System.Drawing.Point(172, 197);
            this.lblNameDesc.Name = "lblNameDesc";
            this.lblNameDesc.Size = new System.Drawing.Size(297, 23);
            this.lblNameDesc.TabIndex = 9;
            // 
            // NamePLLegPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblNameDesc);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtNameDesc);
            this.Controls.Add(this.txtName);
            this.Name = "NamePLLegPage";
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.txtNameDesc, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.lblNameDesc, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        protected override bool OnSetActive()
        {
            // If the base page refuses activation, the buttons are left unchanged.
            if (base.OnSetActive() == false)
                return false;
            Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
            return true;
        }

        protected override string OnWizardBack()
        {
            DlgWiz myWizard = (DlgWiz)this.Parent;
            if (myWizard != null)
            {
                // The page counts as complete only when the name is non-empty; the description is
                // never checked.
                myWizard.UpdateTaskStatus(this, this.txtName.Text != "");
            }
            return base.OnWizardBack();
        }
        protected override string OnWizardNext()
        {
            DlgWiz myWizard = (DlgWiz)this.Parent;
              if (myWizard != null)
	    {
//check if this name is unique in this path
                        if(myWizard.CheckElementName()&&myWizard.CheckElementFilePath())
                        {
                            myWizard.UpdateTaskStatus(this, this.txtName.Text != ""); 
                            return base.OnWizardNext();
                        }
                      // A failed check returns null instead of the base result, and the task
                      // status is not updated.
                      return null;  
	    }
                return null;
            }

    }
}
