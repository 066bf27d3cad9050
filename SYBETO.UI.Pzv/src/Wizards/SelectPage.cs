/*
 * Wizard page where the user picks one of four element kinds, each shown as a radio button beside
 * a 32-pixel icon. All state lives in the shared DlgWiz: its msg object supplies captions, its
 * imageList32 the icons, and its symbolType field holds the choice. OnSetActive copies symbolType
 * into the buttons, and leaving by Back or Next copies the checked button back and reports task 1
 * as not done or done.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv.Wizards
{
    class SelectPage : SMS.Windows.Forms.InteriorWizardPage
    {
        private System.ComponentModel.IContainer components = null;
        private RadioButton rbBlock;
        private RadioButton rbLine;
        private RadioButton rbLineHatch;
        private RadioButton rbHatch;
        private PictureBox pbBlock;
        private PictureBox pbLine;
        private PictureBox pbLineHatch;
        private PictureBox pbHatch;

        /// <summary>
        /// Shared wizard object; this page both reads and writes its symbolType.
        /// </summary>
        DlgWiz dlgWiz;

        public SelectPage(DlgWiz dlgWiz)
        {
            this.dlgWiz = dlgWiz;
            // Must run before the image assignments below, since it is what creates the picture
            // boxes.
            InitializeComponent();

            // Icons come from imageList32 indices 1 to 4 in option order; index 0 is the header
            // image set in UpdateMsgText.
            pbBlock.Image = dlgWiz.imageList32.Images[1];
            pbLine.Image = dlgWiz.imageList32.Images[2];
            pbLineHatch.Image = dlgWiz.imageList32.Images[3];
            pbHatch.Image = dlgWiz.imageList32.Images[4];

            this.UpdateMsgText();
        }

        public override void UpdateMsgText()
        {
            // Because the constructor calls this after InitializeComponent, the localized title
            // replaces the designer Name "SelectPage".
            this.Name = dlgWiz.msg.lblWizPageSelectTitle;
            m_titleLabel.Text = dlgWiz.msg.lblWizPageSelectTitle;
            m_subtitleLabel.Text = dlgWiz.msg.lblWizPageSelectSubtitle;
            m_headerPicture.Image = dlgWiz.imageList32.Images[0];

            rbBlock.Text = dlgWiz.msg.lblWizPageBlock;
            rbLine.Text = dlgWiz.msg.lblWizPageLine;
            rbLineHatch.Text = dlgWiz.msg.lblWizPageLineHatch;
            rbHatch.Text = dlgWiz.msg.lblWizPageHatch;
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rbBlock = new System.Windows.Forms.RadioButton();
            this.rbLine = new System.Windows.Forms.RadioButton();
            this.rbLineHatch = new System.Windows.Forms.RadioButton();
            this.rbHatch = new System.Windows.Forms.RadioButton();
            this.pbBlock = new System.Windows.Forms.PictureBox();
            this.pbLine = new System.Windows.Forms.PictureBox();
            this.pbLineHatch = new System.Windows.Forms.PictureBox();
            this.pbHatch = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBlock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLineHatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHatch)).BeginInit();
            this.SuspendLayout();
            // 
            // rbBlock
            // 
            this.rbBlock.AutoSize = true;
            this.rbBlock.Location = new System.Drawing.Point(261, 99);
            this.rbBlock.Name = "rbBlock";
            this.rbBlock.Size = new System.Drawing.Size(84, 17);
            this.rbBlock.TabIndex = 6;
            this.rbBlock.TabStop = true;
            this.rbBlock.Text = "Blocksymbol";
            this.rbBlock.UseVisualStyleBackColor = true;
            // 
            // rbLine
            // 
            this.rbLine.AutoSize = true;
            this.rbLine.Location = new System.Drawing.Point(261, 152);
            this.rbLine.Name = "rbLine";
            this.rbLine.Size = new System.Drawing.Size(47, 17);
            this.rbLine.TabIndex = 7;
            this.rbLine.TabStop = true;
            this.rbLine.Text = "Linie";
            this.rbLine.UseVisualStyleBackColor = true;
            // 
            // rbLineHatch
            // 
            this.rbLineHatch.AutoSize = true;
            this.rbLineHatch.Location = new System.Drawing.Point(261, 205);
            this.rbLineHatch.Name = "rbLineHatch";
            this.rbLineHatch.Size = new System.Drawing.Size(84, 17);
            this.rbLineHatch.TabIndex = 8;
            this.rbLineHatch.TabStop = true;
            this.rbLineHatch.Text = "Linienmuster";
            this.rbLineHatch.UseVisualStyleBackColor = true;
            // 
            // rbHatch
            // 
            this.rbHatch.AutoSize = true;
            this.rbHatch.Location = new System.Drawing.Point(261, 258);
            this.rbHatch.Name = "rbHatch";
            this.rbHatch.Size = new System.Drawing.Size(68, 17);
            this.rbHatch.TabIndex = 9;
            this.rbHatch.TabStop = true;
            this.rbHatch.Text = "Schraffur";
            this.rbHatch.UseVisualStyleBackColor = true;
            // 
            // pbBlock
            // 
            this.pbBlock.Location = new System.Drawing.Point(197, 93);
            this.pbBlock.Name = "pbBlock";
            this.pbBlock.Size = new System.Drawing.Size(32, 32);
            this.pbBlock.TabIndex = 10;
            this.pbBlock.TabStop = false;
            // 
            // pbLine
            // 
            this.pbLine.Location = new System.Drawing.Point(197, 146);
            this.pbLine.Name = "pbLine";
            this.pbLine.Size = new System.Drawing.Size(32, 32);
            this.pbLine.TabIndex = 11;
            this.pbLine.TabStop = false;
            // 
            // pbLineHatch
            // 
            this.pbLineHatch.Location = new System.Drawing.Point(197, 199);
            this.pbLineHatch.Name = "pbLineHatch";
            this.pbLineHatch.Size = new System.Drawing.Size(32, 32);
            this.pbLineHatch.TabIndex = 12;
            this.pbLineHatch.TabStop = false;
            // 
            // pbHatch
            // 
            this.pbHatch.Location = new System.Drawing.Point(197, 252);
            this.pbHatch.Name = "pbHatch";
            this.pbHatch.Size = new System.Drawing.Size(32, 32);
            this.pbHatch.TabIndex = 13;
            this.pbHatch.TabStop = false;
            // 
            // SelectPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbHatch);
            this.Controls.Add(this.pbLineHatch);
            this.Controls.Add(this.pbLine);
            this.Controls.Add(this.pbBlock);
            this.Controls.Add(this.rbHatch);
            this.Controls.Add(this.rbLineHatch);
            this.Controls.Add(this.rbLine);
            this.Controls.Add(this.rbBlock);
            this.Name = "SelectPage";
            this.Controls.SetChildIndex(this.rbBlock, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.rbLine, 0);
            this.Controls.SetChildIndex(this.rbLineHatch, 0);
            this.Controls.SetChildIndex(this.rbHatch, 0);
            this.Controls.SetChildIndex(this.pbBlock, 0);
            this.Controls.SetChildIndex(this.pbLine, 0);
            this.Controls.SetChildIndex(this.pbLineHatch, 0);
            this.Controls.SetChildIndex(this.pbHatch, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBlock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLineHatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHatch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region WizardMethods
        protected override bool OnSetActive()
        {
            if (!base.OnSetActive())
                return false;

            // A symbolType outside these four cases leaves every button as it was. All four
            // buttons sit directly in this page's Controls, so checking one unchecks the others.
            switch (dlgWiz.symbolType)
            {
                case DlgWiz.ElementType.Block:
                    rbBlock.Checked = true;
                    break;
                case DlgWiz.ElementType.Line:
                    rbLine.Checked = true;
                    break;
                case DlgWiz.ElementType.LineHatch:
                    rbLineHatch.Checked = true;
                    break;
                case DlgWiz.ElementType.Hatch:
                    rbHatch.Checked = true;
                    break;
            }

            // Both Back and Next stay enabled, even before any button is checked.
            base.Wizard.SetWizardButtons(SMS.Windows.Forms.WizardButton.Back | SMS.Windows.Forms.WizardButton.Next);
            return true;
        }

        protected override string OnWizardBack()
        {
            // The choice is saved on Back too, so the same button is checked when the page is
            // shown again.
            if (rbBlock.Checked)
                dlgWiz.symbolType = DlgWiz.ElementType.Block;
            else if (rbLine.Checked)
                dlgWiz.symbolType = DlgWiz.ElementType.Line;
            else if (rbLineHatch.Checked)
                dlgWiz.symbolType = DlgWiz.ElementType.LineHatch;
            else if (rbHatch.Checked)
                dlgWiz.symbolType = DlgWiz.ElementType.Hatch;

            // Going back marks task 1 as not done.
            dlgWiz.UpdateTaskStatus(1, false);
            return base.OnWizardBack();
        }

        protected override string OnWizardNext()
        {
            // Each branch saves the kind, marks task 1 done and then defers to the base class for
            // the next page.
            if (rbBlock.Checked)
            {
                dlgWiz.symbolType = DlgWiz.ElementType.Block;
                dlgWiz.UpdateTaskStatus(1, true);
                return base.OnWizardNext();
            }
            else if (rbLine.Checked)
            {
                dlgWiz.symbolType = DlgWiz.ElementType.Line;
                dlgWiz.UpdateTaskStatus(1, true);
                return base.OnWizardNext();
            }
            else if (rbLineHatch.Checked)
            {
                dlgWiz.symbolType = DlgWiz.ElementType.LineHatch;
                dlgWiz.UpdateTaskStatus(1, true);
                return base.OnWizardNext();
            }
            else if (rbHatch.Checked)
            {
                dlgWiz.symbolType = DlgWiz.ElementType.Hatch;
                dlgWiz.UpdateTaskStatus(1, true);
                return base.OnWizardNext();
            }

            // With no button checked, nothing is saved, the task status is left alone and the base
            // class is not called.
            return null;
        }

        #endregion WizardMethods
    }
}
