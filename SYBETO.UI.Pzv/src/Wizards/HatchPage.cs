/*
 * Collects hatch and block-symbol settings on a wizard page and appends them as name/value pairs
 * to the owning wizard's attribute lists. The constructor fills captions, defaults to one hatch
 * and no block, hides the second-hatch and block rows, then attaches handlers. Every change to a
 * hatch or block name, the hatch count or the block checkbox ends in UpdateWizardButtons, which
 * enables Next only when each required visible name is filled. The pick buttons hand a
 * 256-capacity buffer seeded with the current text to ARXCallPzv routines and write the buffer
 * back. Back and Next set task 3's status on the wizard and return the title of the page to move
 * to.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using SMS.Windows.Forms;

namespace SYBETO.UI.Pzv.Wizards
{
    internal class HatchPage : InteriorWizardPage
    {
        internal System.Windows.Forms.Label lblHatchCount;
        internal System.Windows.Forms.ComboBox cbHatchCount;
        internal System.Windows.Forms.CheckBox chkInsBlock;
        internal System.Windows.Forms.Label lblBorderLayer;
        internal System.Windows.Forms.TextBox txtBorderLayer;
        internal System.Windows.Forms.Button btnBorderLayer;
        internal System.Windows.Forms.Label lblHatchLayer1;
        internal System.Windows.Forms.TextBox txtHatchLayer1;
        internal System.Windows.Forms.Button btnHatchLayer1;
        internal System.Windows.Forms.Label lblHatchType1;
        internal System.Windows.Forms.TextBox txtHatchType1;
        internal System.Windows.Forms.Button btnHatchType1;
        internal System.Windows.Forms.Label lblHatchLayer2;
        internal System.Windows.Forms.TextBox txtHatchLayer2;
        internal System.Windows.Forms.Button btnHatchLayer2;
        internal System.Windows.Forms.Label lblHatchType2;
        internal System.Windows.Forms.TextBox txtHatchType2;
        internal System.Windows.Forms.Button btnHatchType2;
        internal System.Windows.Forms.Label lblBlockLayer;
        internal System.Windows.Forms.TextBox txtBlockLayer;
        internal System.Windows.Forms.Button btnBlockLayer;
        internal System.Windows.Forms.Label lblBlockSymbol;
        internal System.Windows.Forms.TextBox txtBlockSymbol;
        internal System.Windows.Forms.Button btnBlockSymbol;

        #region private
        private IContainer components;

        /// <summary>
        /// Owning wizard: supplies message texts, image lists, the main dialog and task status, and
        /// receives the attribute lists this page fills.
        /// </summary>
        private DlgWiz dlgWiz;
        #endregion private

        public HatchPage(DlgWiz dlgWiz)
        {
            this.dlgWiz = dlgWiz;

            // Must run before UpdateMsgText, which sets properties on the controls created here.
            InitializeComponent();

            UpdateMsgText();

            // Defaults are set before the handlers below are attached, so they fire no events;
            // ShowHatch and ShowBlock are called directly to match them.
            cbHatchCount.SelectedIndex = 0;
            chkInsBlock.Checked = false;

            ShowHatch(2, false);
            ShowBlock(false);

            txtHatchType1.TextChanged += new EventHandler(txtHatchType_TextChanged);
            txtHatchType2.TextChanged += new EventHandler(txtHatchType_TextChanged);
            // The block symbol shares this handler because an empty symbol also blocks Next while
            // the checkbox is ticked.
            txtBlockSymbol.TextChanged += new EventHandler(txtHatchType_TextChanged);

            cbHatchCount.SelectedIndexChanged += new EventHandler(cbHatchCount_SelectedIndexChanged);
            chkInsBlock.CheckedChanged += new EventHandler(chkInsBlock_CheckedChanged);
            btnHatchType1.Click += new EventHandler(btnHatchType_Click);
            btnHatchType2.Click += new EventHandler(btnHatchType_Click);
            btnBlockSymbol.Click += new EventHandler(btnBlockSymbol_Click);
        }

        /// <summary>
        /// Refills every caption and button image from dlgWiz, so it can be called again whenever
        /// the message texts change; the page Name is set to the same text as its title.
        /// </summary>
        public override void UpdateMsgText()
        {
            this.Name = dlgWiz.msg.lblWizPageHatch;
            m_titleLabel.Text = dlgWiz.msg.lblWizPageHatch;
            m_subtitleLabel.Text = dlgWiz.msg.lblWizPageGraphicsSubtitle; 
            m_headerPicture.Image = dlgWiz.imageList32.Images[4];

            lblHatchCount.Text = dlgWiz.msg.lblWizPageHatchCount;
            chkInsBlock.Text = dlgWiz.msg.lblWizPageInsBlock;
            lblBorderLayer.Text = dlgWiz.msg.lblWizPageBorderLayer;
            // The "1. " and "2. " prefixes tell apart the two otherwise identical hatch rows built
            // from the same message text.
            lblHatchLayer1.Text = "1. " + dlgWiz.msg.lblWizPageHatchLayer;
            lblHatchType1.Text = "1. " + dlgWiz.msg.lblWizPageHatchType;
            lblHatchLayer2.Text = "2. " + dlgWiz.msg.lblWizPageHatchLayer;
            lblHatchType2.Text = "2. " + dlgWiz.msg.lblWizPageHatchType;
            lblBlockLayer.Text = dlgWiz.msg.lblWizPageBlockLayer;
            lblBlockSymbol.Text = dlgWiz.msg.lblWizPageBlockSymbol;

            // Buttons of the same kind share an image, so layer buttons all use one index and the
            // two hatch-type buttons another.
            btnBorderLayer.Image = dlgWiz.imageList16.Images[6];
            btnHatchLayer1.Image = dlgWiz.imageList16.Images[6];
            btnHatchLayer2.Image = dlgWiz.imageList16.Images[6];
            
            btnHatchType1.Image = dlgWiz.imageList16.Images[4];
            btnHatchType2.Image = dlgWiz.imageList16.Images[4];
            btnBlockLayer.Image = dlgWiz.imageList16.Images[6];
            btnBlockSymbol.Image = dlgWiz.imageList16.Images[1];
        }

        /// <summary>
        /// Appends to the lists and never clears them, so a second call adds duplicate entries.
        /// Names and values are always added together, keeping index i of both lists as one pair.
        /// Example: count 1, border empty, hatch 1 name "A" gives INSERTHATCH=1 then HATCHNAME_1=A.
        /// </summary>
        internal void AddGraphicsDataToWizList()
        {
            if (dlgWiz._attributeNames == null)
                dlgWiz._attributeNames = new System.Collections.Generic.List<string>();
            if (dlgWiz._attributeValues == null)
                dlgWiz._attributeValues = new System.Collections.Generic.List<string>();

            // Combo index 0 means one hatch, index 1 means two.
            int nrOfHatches = cbHatchCount.SelectedIndex + 1;

            if (txtBorderLayer.Text != "")
            {
                dlgWiz._attributeNames.Add("BORDERLAYER");
                dlgWiz._attributeValues.Add(txtBorderLayer.Text);
            }
            if (txtHatchLayer1.Text != "")
            {
                dlgWiz._attributeNames.Add("HATCH_LAYER_1");
                dlgWiz._attributeValues.Add(txtHatchLayer1.Text);
            }
            // The INSERTHATCH flag is written only alongside the first hatch name; the second
            // hatch adds no flag of its own.
            if (txtHatchType1.Text != "")
            {
                dlgWiz._attributeNames.Add("INSERTHATCH");
                dlgWiz._attributeValues.Add("1");

                dlgWiz._attributeNames.Add("HATCHNAME_1");
                dlgWiz._attributeValues.Add(txtHatchType1.Text);
            }
            // Second-hatch fields are skipped when the count is 1, even if they still hold text
            // from an earlier selection.
            if (nrOfHatches > 1)
            {
                if (txtHatchLayer2.Text != "")
                {
                    dlgWiz._attributeNames.Add("HATCH_LAYER_2");
                    dlgWiz._attributeValues.Add(txtHatchLayer2.Text);
                }
                if (txtHatchType2.Text != "")
                {
                    dlgWiz._attributeNames.Add("HATCHNAME_2");
                    dlgWiz._attributeValues.Add(txtHatchType2.Text);
                }
            }
            // INSERTBLOCK=1 is written whenever the box is ticked, even if both block fields are
            // empty.
            if (chkInsBlock.Checked)
            {
                dlgWiz._attributeNames.Add("INSERTBLOCK");
                dlgWiz._attributeValues.Add("1");

                if (txtBlockLayer.Text != "")
                {
                    dlgWiz._attributeNames.Add("BLOCK_LAYER_1");
                    dlgWiz._attributeValues.Add(txtBlockLayer.Text);
                }
                if (txtBlockSymbol.Text != "")
                {
                    dlgWiz._attributeNames.Add("BLOCKNAME_1");
                    dlgWiz._attributeValues.Add(txtBlockSymbol.Text);
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.lblHatchCount = new System.Windows.Forms.Label();
            this.cbHatchCount = new System.Windows.Forms.ComboBox();
            this.btnHatchType2 = new System.Windows.Forms.Button();
            this.txtHatchType2 = new System.Windows.Forms.TextBox();
            this.lblHatchType2 = new System.Windows.Forms.Label();
            this.txtHatchLayer2 = new System.Windows.Forms.TextBox();
            this.btnHatchLayer2 = new System.Windows.Forms.Button();
            this.lblHatchLayer2 = new System.Windows.Forms.Label();
            this.btnHatchType1 = new System.Windows.Forms.Button();
            this.txtHatchType1 = new System.Windows.Forms.TextBox();
            this.lblHatchType1 = new System.Windows.Forms.Label();
            this.txtHatchLayer1 = new System.Windows.Forms.TextBox();
            this.btnHatchLayer1 = new System.Windows.Forms.Button();
            this.lblHatchLayer1 = new System.Windows.Forms.Label();
            this.chkInsBlock = new System.Windows.Forms.CheckBox();
            this.btnBlockSymbol = new System.Windows.Forms.Button();
            this.txtBlockSymbol = new System.Windows.Forms.TextBox();
            this.lblBlockSymbol = new System.Windows.Forms.Label();
            this.txtBlockLayer = new System.Windows.Forms.TextBox();
            this.btnBlockLayer = new System.Windows.Forms.Button();
            this.lblBlockLayer = new System.Windows.Forms.Label();
            this.txtBorderLayer = new System.Windows.Forms.TextBox();
            this.btnBorderLayer = new System.Windows.Forms.Button();
            this.lblBorderLayer = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHatchCount
            // 
            this.lblHatchCount.Location = new System.Drawing.Point(157, 67);
            this.lblHatchCount.Name = "lblHatchCount";
            this.lblHatchCount.Size = new System.Drawing.Size(101, 20);
            this.lblHatchCount.TabIndex = 9;
            this.lblHatchCount.Text = "Musteranzahl:";
            // 
            // cbHatchCount
            // 
            this.cbHatchCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHatchCount.FormattingEnabled = true;
            this.cbHatchCount.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cbHatchCount.Location = new System.Drawing.Point(265, 65);
            this.cbHatchCount.Name = "cbHatchCount";
            this.cbHatchCount.Size = new System.Drawing.Size(48, 21);
            this.cbHatchCount.TabIndex = 10;
            // 
            // btnHatchType2
            // 
            this.btnHatchType2.Location = new System.Drawing.Point(444, 215);
            this.btnHatchType2.Name = "btnHatchType2";
            this.btnHatchType2.Size = new System.Drawing.Size(32, 24);
            this.btnHatchType2.TabIndex = 26;
            this.btnHatchType2.UseVisualStyleBackColor = true;
            // 
            // txtHatchType2
            // 
            this.txtHatchType2.BackColor = System.Drawing.SystemColors.Window;
            this.txtHatchType2.Location = new System.Drawing.Point(264, 216);
            this.txtHatchType2.Name = "txtHatchType2";
            this.txtHatchType2.ReadOnly = true;
            this.txtHatchType2.Size = new System.Drawing.Size(174, 20);
            this.txtHatchType2.TabIndex = 25;
            // 
            // lblHatchType2
            // 
            this.lblHatchType2.Location = new System.Drawing.Point(157, 216);
            this.lblHatchType2.Name = "lblHatchType2";
            this.lblHatchType2.Size = new System.Drawing.Size(101, 20);
            this.lblHatchType2.TabIndex = 24;
            this.lblHatchType2.Text = "2. Muster:";
            // 
            // txtHatchLayer2
            // 
            this.txtHatchLayer2.BackColor = System.Drawing.SystemColors.Window;
            this.txtHatchLayer2.Location = new System.Drawing.Point(264, 194);
            this.txtHatchLayer2.Name = "txtHatchLayer2";
            this.txtHatchLayer2.ReadOnly = true;
            this.txtHatchLayer2.Size = new System.Drawing.Size(174, 20);
            this.txtHatchLayer2.TabIndex = 22;
            // 
            // btnHatchLayer2
            // 
            this.btnHatchLayer2.Location = new System.Drawing.Point(444, 191);
            this.btnHatchLayer2.Name = "btnHatchLayer2";
            this.btnHatchLayer2.Size = new System.Drawing.Size(32, 24);
            this.btnHatchLayer2.TabIndex = 23;
            this.btnHatchLayer2.UseVisualStyleBackColor = true;
            // 
            // lblHatchLayer2
            // 
            this.lblHatchLayer2.Location = new System.Drawing.Point(157, 194);
            this.lblHatchLayer2.Name = "lblHatchLayer2";
            this.lblHatchLayer2.Size = new System.Drawing.Size(101, 20);
            this.lblHatchLayer2.TabIndex = 21;
            this.lblHatchLayer2.Text = "2. Musterlayer:";
            // 
            // btnHatchType1
            // 
            this.btnHatchType1.Location = new System.Drawing.Point(444, 152);
            this.btnHatchType1.Name = "btnHatchType1";
            this.btnHatchType1.Size = new System.Drawing.Size(32, 24);
            this.btnHatchType1.TabIndex = 20;
            this.btnHatchType1.UseVisualStyleBackColor = true;
            // 
            // txtHatchType1
            // 
            this.txtHatchType1.BackColor = System.Drawing.SystemColors.Window;
            this.txtHatchType1.Location = new System.Drawing.Point(264, 153);
            this.txtHatchType1.Name = "txtHatchType1";
            this.txtHatchType1.ReadOnly = true;
            this.txtHatchType1.Size = new System.Drawing.Size(174, 20);
            this.txtHatchType1.TabIndex = 19;
            // 
            // lblHatchType1
            // 
            this.lblHatchType1.Location = new System.Drawing.Point(157, 153);
            this.lblHatchType1.Name = "lblHatchType1";
            this.lblHatchType1.Size = new System.Drawing.Size(101, 20);
            this.lblHatchType1.TabIndex = 18;
            this.lblHatchType1.Text = "1. Muster:";
            // 
            // txtHatchLayer1
            // 
            this.txtHatchLayer1.BackColor = System.Drawing.SystemColors.Window;
            this.txtHatchLayer1.Location = new System.Drawing.Point(264, 131);
            this.txtHatchLayer1.Name = "txtHatchLayer1";
            this.txtHatchLayer1.ReadOnly = true;
            this.txtHatchLayer1.Size = new System.Drawing.Size(174, 20);
            this.txtHatchLayer1.TabIndex = 16;
            // 
            // btnHatchLayer1
            // 
            this.btnHatchLayer1.Location = new System.Drawing.Point(444, 128);
            this.btnHatchLayer1.Name = "btnHatchLayer1";
            this.btnHatchLayer1.Size = new System.Drawing.Size(32, 24);
            this.btnHatchLayer1.TabIndex = 17;
            this.btnHatchLayer1.UseVisualStyleBackColor = true;
            // 
            // lblHatchLayer1
            // 
            this.lblHatchLayer1.Location = new System.Drawing.Point(157, 131);
            this.lblHatchLayer1.Name = "lblHatchLayer1";
            this.lblHatchLayer1.Size = new System.Drawing.Size(101, 20);
            this.lblHatchLayer1.TabIndex = 15;
            this.lblHatchLayer1.Text = "1. Musterlayer:";
            // 
            // chkInsBlock
            // 
            this.chkInsBlock.Location = new System.Drawing.Point(344, 69);
            this.chkInsBlock.Name = "chkInsBlock";
            this.chkInsBlock.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkInsBlock.Size = new System.Drawing.Size(135, 17);
            this.chkInsBlock.TabIndex = 11;
            this.chkInsBlock.Text = "Symbol einfügen";
            this.chkInsBlock.UseVisualStyleBackColor = true;
            // 
            // btnBlockSymbol
            // 
            this.btnBlockSymbol.Location = new System.Drawing.Point(444, 276);
            this.btnBlockSymbol.Name = "btnBlockSymbol";
            this.btnBlockSymbol.Size = new System.Drawing.Size(32, 24);
            this.btnBlockSymbol.TabIndex = 32;
            this.btnBlockSymbol.UseVisualStyleBackColor = true;
            // 
            // txtBlockSymbol
            // 
            this.txtBlockSymbol.BackColor = System.Drawing.SystemColors.Window;
            this.txtBlockSymbol.Location = new System.Drawing.Point(264, 277);
            this.txtBlockSymbol.Name = "txtBlockSymbol";
            this.txtBlockSymbol.ReadOnly = true;
            this.txtBlockSymbol.Size = new System.Drawing.Size(174, 20);
            this.txtBlockSymbol.TabIndex = 31;
            // 
            // lblBlockSymbol
            // 
            this.lblBlockSymbol.Location = new System.Drawing.Point(157, 277);
            this.lblBlockSymbol.Name = "lblBlockSymbol";
            this.lblBlockSymbol.Size = new System.Drawing.Size(101, 20);
            this.lblBlockSymbol.TabIndex = 30;
            this.lblBlockSymbol.Text = "Blocksymbol:";
            // 
            // txtBlockLayer
            // 
            this.txtBlockLayer.BackColor = System.Drawing.SystemColors.Window;
            this.txtBlockLayer.Location = new System.Drawing.Point(264, 255);
            this.txtBlockLayer.Name = "txtBlockLayer";
            this.txtBlockLayer.ReadOnly = true;
            this.txtBlockLayer.Size = new System.Drawing.Size(174, 20);
            this.txtBlockLayer.TabIndex = 28;
            // 
            // btnBlockLayer
            // 
            this.btnBlockLayer.Location = new System.Drawing.Point(444, 252);
            this.btnBlockLayer.Name = "btnBlockLayer";
            this.btnBlockLayer.Size = new System.Drawing.Size(32, 24);
            this.btnBlockLayer.TabIndex = 29;
            this.btnBlockLayer.UseVisualStyleBackColor = true;
            // 
            // lblBlockLayer
            // 
            this.lblBlockLayer.Location = new System.Drawing.Point(157, 255);
            this.lblBlockLayer.Name = "lblBlockLayer";
            this.lblBlockLayer.Size = new System.Drawing.Size(101, 20);
            this.lblBlockLayer.TabIndex = 27;
            this.lblBlockLayer.Text = "Blocklayer:";
            // 
            // txtBorderLayer
            // 
            this.txtBorderLayer.BackColor = System.Drawing.SystemColors.Window;
            this.txtBorderLayer.Location = new System.Drawing.Point(264, 94);
            this.txtBorderLayer.Name = "txtBorderLayer";
            this.txtBorderLayer.ReadOnly = true;
            this.txtBorderLayer.Size = new System.Drawing.Size(174, 20);
            this.txtBorderLayer.TabIndex = 13;
            // 
            // btnBorderLayer
            // 
            this.btnBorderLayer.Location = new System.Drawing.Point(444, 91);
            this.btnBorderLayer.Name = "btnBorderLayer";
            this.btnBorderLayer.Size = new System.Drawing.Size(32, 24);
            this.btnBorderLayer.TabIndex = 14;
            this.btnBorderLayer.UseVisualStyleBackColor = true;
            // 
            // lblBorderLayer
            // 
            this.lblBorderLayer.Location = new System.Drawing.Point(157, 94);
            this.lblBorderLayer.Name = "lblBorderLayer";
            this.lblBorderLayer.Size = new System.Drawing.Size(101, 20);
            this.lblBorderLayer.TabIndex = 12;
            this.lblBorderLayer.Text = "Umgrenzungslayer:";
            // 
            // HatchPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtBorderLayer);
            this.Controls.Add(this.btnBorderLayer);
            this.Controls.Add(this.lblBorderLayer);
            this.Controls.Add(this.btnBlockSymbol);
            this.Controls.Add(this.txtBlockSymbol);
            this.Controls.Add(this.lblBlockSymbol);
            this.Controls.Add(this.txtBlockLayer);
            this.Controls.Add(this.btnBlockLayer);
            this.Controls.Add(this.lblBlockLayer);
            this.Controls.Add(this.chkInsBlock);
            this.Controls.Add(this.lblHatchCount);
            this.Controls.Add(this.cbHatchCount);
            this.Controls.Add(this.btnHatchType2);
            this.Controls.Add(this.txtHatchType2);
            this.Controls.Add(this.lblHatchType2);
            this.Controls.Add(this.txtHatchLayer2);
            this.Controls.Add(this.btnHatchLayer2);
            this.Controls.Add(this.lblHatchLayer2);
            this.Controls.Add(this.btnHatchType1);
            this.Controls.Add(this.txtHatchType1);
            this.Controls.Add(this.lblHatchType1);
            this.Controls.Add(this.txtHatchLayer1);
            this.Controls.Add(this.btnHatchLayer1);
            this.Controls.Add(this.lblHatchLayer1);
            this.Name = "HatchPage";
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.lblHatchLayer1, 0);
            this.Controls.SetChildIndex(this.btnHatchLayer1, 0);
            this.Controls.SetChildIndex(this.txtHatchLayer1, 0);
            this.Controls.SetChildIndex(this.lblHatchType1, 0);
            this.Controls.SetChildIndex(this.txtHatchType1, 0);
            this.Controls.SetChildIndex(this.btnHatchType1, 0);
            this.Controls.SetChildIndex(this.lblHatchLayer2, 0);
            this.Controls.SetChildIndex(this.btnHatchLayer2, 0);
            this.Controls.SetChildIndex(this.txtHatchLayer2, 0);
            this.Controls.SetChildIndex(this.lblHatchType2, 0);
            this.Controls.SetChildIndex(this.txtHatchType2, 0);
            this.Controls.SetChildIndex(this.btnHatchType2, 0);
            this.Controls.SetChildIndex(this.cbHatchCount, 0);
            this.Controls.SetChildIndex(this.lblHatchCount, 0);
            this.Controls.SetChildIndex(this.chkInsBlock, 0);
            this.Controls.SetChildIndex(this.lblBlockLayer, 0);
            this.Controls.SetChildIndex(this.btnBlockLayer, 0);
            this.Controls.SetChildIndex(this.txtBlockLayer, 0);
            this.Controls.SetChildIndex(this.lblBlockSymbol, 0);
            this.Controls.SetChildIndex(this.txtBlockSymbol, 0);
            this.Controls.SetChildIndex(this.btnBlockSymbol, 0);
            this.Controls.SetChildIndex(this.lblBorderLayer, 0);
            this.Controls.SetChildIndex(this.btnBorderLayer, 0);
            this.Controls.SetChildIndex(this.txtBorderLayer, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region separate methods

        /// <summary>
        /// Each time the page becomes active and the base accepts it, the buttons are recomputed
        /// from the current field contents.
        /// </summary>
        protected override bool OnSetActive()
        {
            if (!base.OnSetActive())
                return false;

            UpdateWizardButtons();

            return true;
        }

        protected override string OnWizardBack()
        {
            // Going back clears task 3's status and going forward sets it; the returned string
            // names the page the wizard shows next.
            dlgWiz.UpdateTaskStatus(3, false);

            return dlgWiz.msg.lblWizPageNameTitle; 
        }

        protected override string OnWizardNext()
        {
            dlgWiz.UpdateTaskStatus(3, true);

            return dlgWiz.msg.lblWizPageBalanceTitle;
        }

        /// <summary>
        /// Seeds a buffer with the clicked row's current name and passes it with its capacity to
        /// the hatch picker. If the sender is neither hatch button the buffer stays null and
        /// neither write-back below runs.
        /// </summary>
        private void btnHatchType_Click(object sender, System.EventArgs e)
        {
            int size = 256;
            StringBuilder text = null;

            string attributeFilePath = "";

            if (sender == btnHatchType1)
                text = new StringBuilder(txtHatchType1.Text, size);
            if (sender == btnHatchType2)
                text = new StringBuilder(txtHatchType2.Text, size);

            try
            {
                // With no main dialog or an empty database path, the picker receives an empty
                // directory.
                if (dlgWiz.dlgMain != null && dlgWiz.dlgMain.dbPath != "")
                    attributeFilePath = Path.GetDirectoryName(dlgWiz.dlgMain.dbPath);

                if (text != null)
                    ARXCallPzv.Pzv_CB_GetHatchName(attributeFilePath, text, size);
            }
            catch
            { }

            if (sender == btnHatchType1)
                txtHatchType1.Text = text.ToString();

            if (sender == btnHatchType2)
                txtHatchType2.Text = text.ToString();
        }

        /// <summary>
        /// Same pattern as the hatch picker, but the write-back sits inside the try, so on an
        /// exception the field keeps its old text.
        /// </summary>
        private void btnBlockSymbol_Click(object sender, System.EventArgs e)
        {
            int size = 256;

            StringBuilder text = new StringBuilder(txtBlockSymbol.Text, size);
            string attributeFilePath = "";

            try
            {
                if (dlgWiz.dlgMain != null && dlgWiz.dlgMain.dbPath != "")
                    attributeFilePath = Path.GetDirectoryName(dlgWiz.dlgMain.dbPath);

                ARXCallPzv.Pzv_CB_GetBlockName(attributeFilePath, text, size);

                txtBlockSymbol.Text = text.ToString();
            }
            catch
            { }
        }

        protected void txtHatchType_TextChanged(object sender, System.EventArgs e)
        {
            UpdateWizardButtons();
        }

        protected void cbHatchCount_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nrOfHatches = cbHatchCount.SelectedIndex + 1;
            // Index 1 shows the second-hatch row and index 0 hides it; hiding leaves its text in
            // place.
            ShowHatch(2, (nrOfHatches > 1));

            UpdateWizardButtons();
        }

        protected void chkInsBlock_CheckedChanged(object sender, System.EventArgs e)
        {
            ShowBlock(chkInsBlock.Checked);
            UpdateWizardButtons();
        }

        /// <summary>
        /// Back and Finish stay enabled in every case; Next needs hatch 1's name, hatch 2's name
        /// when two hatches are chosen, and the block symbol when the box is ticked. Layer fields
        /// play no part. Example: count 2 with hatch 2 empty leaves Next disabled.
        /// </summary>
        internal void UpdateWizardButtons()
        {
            bool closed = true;

            if (txtHatchType1.Text == "")
                closed = false;

            if (txtHatchType2.Text == "" && cbHatchCount.SelectedIndex > 0)
                closed = false;

            if (txtBlockSymbol.Text == "" && chkInsBlock.Checked)
                closed = false;

            if (closed)
                Wizard.SetWizardButtons(SMS.Windows.Forms.WizardButton.Next | SMS.Windows.Forms.WizardButton.Back | SMS.Windows.Forms.WizardButton.Finish);
            else
                Wizard.SetWizardButtons(SMS.Windows.Forms.WizardButton.Back | SMS.Windows.Forms.WizardButton.Finish);
        }

        /// <summary>
        /// Only row 2 can be toggled; any other hatchNr does nothing.
        /// </summary>
        internal void ShowHatch(int hatchNr, bool isVisible)
        {
            if (hatchNr == 2)
            {
                lblHatchLayer2.Visible = isVisible;
                txtHatchLayer2.Visible = isVisible;
                btnHatchLayer2.Visible = isVisible;
                lblHatchType2.Visible = isVisible;
                txtHatchType2.Visible = isVisible;
                btnHatchType2.Visible = isVisible;
            }
        }

        /// <summary>
        /// Toggles visibility only; AddGraphicsDataToWizList decides on the checkbox state, not on
        /// whether these controls are shown.
        /// </summary>
        internal void ShowBlock(bool isVisible)
        {
            lblBlockLayer.Visible = isVisible;
            txtBlockLayer.Visible = isVisible;
            btnBlockLayer.Visible = isVisible;
            lblBlockSymbol.Visible = isVisible;
            txtBlockSymbol.Visible = isVisible;
            btnBlockSymbol.Visible = isVisible;
        }

        #endregion separate methods
    }
}
