/*
 * Provides a wizard page where the user picks a park base from a combo box of four translated
 * entries, with a label and an options button beside it. Captions and list entries come from the
 * owning DlgWiz's message set. Each time the page becomes active, it enables Back, Next and
 * Cancel. When the user leaves by Back or Next, the page tells its parent wizard whether the combo
 * box holds any text, so the wizard can record that task as done or not.
 */
namespace SYBETO.UI.Manager.Wizards
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class SelectParkPage : RALBETO.Windows.Forms.InteriorWizardPage
    {
        public SelectParkPage(DlgWiz dlgWiz)
        {

            //This call is required by the Windows Form Designer.
            this.dlgWiz = dlgWiz;
            // dlgWiz must be stored before this, because UpdateMsgText at the end of the
            // constructor reads its messages.
            this.InitializeComponent();

            //Add any initialization after the InitializeComponent() call.
            this.UpdateMsgText();
        }


        internal System.Windows.Forms.ComboBox cbParkBase;
        internal System.Windows.Forms.Button btnParkOptions;
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label lblParkBase;
        private DlgWiz dlgWiz;

        //UserControl overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblParkBase = new System.Windows.Forms.Label();
            this.cbParkBase = new System.Windows.Forms.ComboBox();
            this.btnParkOptions = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // lblParkBase
            // 
            this.lblParkBase.Location = new System.Drawing.Point(172, 127);
            this.lblParkBase.Name = "lblParkBase";
            this.lblParkBase.Size = new System.Drawing.Size(297, 23);
            this.lblParkBase.TabIndex = 17;
            // 
            // cbParkBase
            // 
            this.cbParkBase.FormattingEnabled = true;
            this.cbParkBase.Location = new System.Drawing.Point(172, 155);
            this.cbParkBase.Name = "cbParkBase";
            this.cbParkBase.Size = new System.Drawing.Size(297, 21);
            this.cbParkBase.TabIndex = 18;
            // 
            // btnParkOptions
            // 
            this.btnParkOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnParkOptions.AutoSize = true;
            this.btnParkOptions.Location = new System.Drawing.Point(369, 221);
            this.btnParkOptions.Name = "btnParkOptions";
            this.btnParkOptions.Size = new System.Drawing.Size(100, 23);
            this.btnParkOptions.TabIndex = 19;
            this.btnParkOptions.UseVisualStyleBackColor = true;
            // 
            // SelectParkPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblParkBase);
            this.Controls.Add(this.btnParkOptions);
            this.Controls.Add(this.cbParkBase);
            this.Name = "SelectParkPage";
            this.Controls.SetChildIndex(this.cbParkBase, 0);
            this.Controls.SetChildIndex(this.btnParkOptions, 0);
            this.Controls.SetChildIndex(this.lblParkBase, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        protected override bool OnSetActive()
        {

            //Return false to deny activation, otherwise return true
            if (!base.OnSetActive()) {
                return false;
            }

            // A false from the base call returns early and leaves the wizard buttons as they were.
            base.Wizard.SetWizardButtons(RALBETO.Windows.Forms.WizardButton.Back | RALBETO.Windows.Forms.WizardButton.Cancel | RALBETO.Windows.Forms.WizardButton.Next);
            return true;
        }

        protected override string OnWizardBack()
        {
            DlgWiz parent = (DlgWiz)this.Parent;
            if ((parent != null)) {
                // Any non-empty text counts as done, whether picked from the list or typed.
                parent.UpdateTaskStatus(this, cbParkBase.Text != "");
            }
            return base.OnWizardBack();
        }



        protected override string OnWizardNext()
        {
            DlgWiz parent = (DlgWiz)this.Parent;
            // The status is sent only when the page has a parent, and it is sent in both
            // directions.
            if ((parent != null)) {
                parent.UpdateTaskStatus(this, cbParkBase.Text != "");
            }
            return base.OnWizardNext();
        }

        public override void UpdateMsgText()
        {
            m_titleLabel.Text = dlgWiz.msg.lblWizPageSelectTitle;
            m_subtitleLabel.Text = dlgWiz.msg.lblWizPageSelectSubtitle;
            lblParkBase.Text = dlgWiz.msg.lblWizPageSelectSelectedElements;
            btnParkOptions.Text = dlgWiz.msg.btnWizPageSelectSelectElements;
            // Clearing the items first keeps repeated calls from appending a second set of four
            // entries.
            cbParkBase.Items.Clear();
            cbParkBase.Items.AddRange(new String[] { dlgWiz.msg.cbWizPageParkBase1,
                dlgWiz.msg.cbWizPageParkBase2, dlgWiz.msg.cbWizPageParkBase3, dlgWiz.msg.cbWizPageParkBase4 } );
        }
    }
}
