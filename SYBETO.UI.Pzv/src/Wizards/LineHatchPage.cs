using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace SYBETO.UI.Pzv.Wizards
{
    internal class LineHatchPage : SMS.Windows.Forms.InteriorWizardPage
    {
        #region Vars

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        //Diverses
        internal System.Windows.Forms.Label lblLineCount;
        internal System.Windows.Forms.ComboBox cbLineCount;
        internal System.Windows.Forms.Label lblLineBase;
        internal System.Windows.Forms.ComboBox cbLineBase;

        //Linie 1:
        internal System.Windows.Forms.Label lblLineLayer1;
        internal System.Windows.Forms.TextBox txtLineLayer1;
        internal System.Windows.Forms.Button btnLineLayer1;
        internal System.Windows.Forms.Label lblLineType1;
        internal System.Windows.Forms.TextBox txtLineType1;
        internal System.Windows.Forms.Button btnLineType1;
        internal System.Windows.Forms.Label lblLineWidth1;
        internal System.Windows.Forms.TextBox txtLineWidth1;
        internal System.Windows.Forms.PictureBox pbLineWidth1;
        internal System.Windows.Forms.CheckBox chkTemp1;

        //Linie 2:
        internal System.Windows.Forms.Label lblDist2;
        internal System.Windows.Forms.TextBox txtDist2;
        internal System.Windows.Forms.PictureBox pbDist2;
        internal System.Windows.Forms.Label lblLineLayer2;
        internal System.Windows.Forms.TextBox txtLineLayer2;
        internal System.Windows.Forms.Button btnLineLayer2;
        internal System.Windows.Forms.Label lblLineType2;
        internal System.Windows.Forms.TextBox txtLineType2;
        internal System.Windows.Forms.Button btnLineType2;
        internal System.Windows.Forms.Label lblLineWidth2;
        internal System.Windows.Forms.TextBox txtLineWidth2;
        internal System.Windows.Forms.PictureBox pbLineWidth2;
        internal System.Windows.Forms.CheckBox chkTemp2;

        //Schraffur:
        internal System.Windows.Forms.Label lblHatchLayer;
        internal System.Windows.Forms.TextBox txtHatchLayer;
        internal System.Windows.Forms.Button btnHatchLayer;
        internal System.Windows.Forms.Label lblHatchType;
        internal System.Windows.Forms.TextBox txtHatchType;
        internal System.Windows.Forms.Button btnHatchType;

        /// <summary>
        /// Owning wizard, which supplies message texts, image lists, the attribute lists, dlgMain
        /// and the task status used by navigation.
        /// </summary>
        private DlgWiz dlgWiz;

        internal string lineFile1 = "";
        internal string lineFile2 = "";

        #endregion

        #region KONSTRUKTOR

        public LineHatchPage(DlgWiz dlgWiz)
        {
            this.dlgWiz = dlgWiz;

            // Must run before UpdateMsgText and the selections below, because those use the
            // controls created here.
            InitializeComponent();

            // Texte setzen
            UpdateMsgText();

            cbLineCount.SelectedIndex = 0;
            cbLineBase.SelectedIndex = 0;

            // Shrinks the base-line list to the single entry "1", so the base line can never point
            // at the hidden second line.
            UpdateLineBase(1);

            ShowLine(2, false);
            UpdateTemp(1, 1);

            // Attached after the initial state is set, so the selections and the repopulation
            // above do not run these handlers.
            cbLineCount.SelectedIndexChanged += new EventHandler(cbLineCount_SelectedIndexChanged);
            cbLineBase.SelectedIndexChanged += new EventHandler(cbLineBase_SelectedIndexChanged);
            btnLineType1.Click += new EventHandler(btnLineType_Click);
            btnLineType2.Click += new EventHandler(btnLineType_Click);
            btnHatchType.Click += new EventHandler(btnHatchType_Click);
        }
        #endregion

        #region Update Texte

        public override void UpdateMsgText()
        {
            // The page Name is set to the localized title. The navigation methods below also
            // return localized titles to name their target pages.
            this.Name = dlgWiz.msg.lblWizPageLineHatch;
            base.m_titleLabel.Text = dlgWiz.msg.lblWizPageLineHatch;
            base.m_subtitleLabel.Text = dlgWiz.msg.lblWizPageGraphicsSubtitle;
            base.m_headerPicture.Image = dlgWiz.imageList32.Images[3];

            lblLineCount.Text = dlgWiz.msg.lblWizPageLineCount;
            lblLineBase.Text = dlgWiz.msg.lblWizPageLineBase;

            lblLineLayer1.Text = "1. " + dlgWiz.msg.lblWizPageLineLayer;
            lblLineType1.Text = "1. " + dlgWiz.msg.lblWizPageLineType;
            // Each call resets the line types to "Continuous", replacing any type picked earlier.
            this.txtLineType1.Text = "Continuous";
            lblLineWidth1.Text = "1. " + dlgWiz.msg.lblWizPageLineWidth;
            // These captions match UpdateTemp's base-line-1 case: the base line's box reads as
            // "unvisible" and the other line's box as "temporary".
            chkTemp1.Text = dlgWiz.msg.lblWizPageLineUnvisible;

            lblDist2.Text = dlgWiz.msg.lblWizPageLineDist;
            lblLineLayer2.Text = "2. " + dlgWiz.msg.lblWizPageLineLayer;
            lblLineType2.Text = "2. " + dlgWiz.msg.lblWizPageLineType;
            this.txtLineType2.Text = "Continuous";
            lblLineWidth2.Text = "2. " + dlgWiz.msg.lblWizPageLineWidth;
            chkTemp2.Text = dlgWiz.msg.lblWizPageLineTemp;

            lblHatchLayer.Text = dlgWiz.msg.lblWizPageHatchLayer;
            lblHatchType.Text = dlgWiz.msg.lblWizPageHatchType;

            btnLineLayer1.Image = dlgWiz.imageList16.Images[6];
            btnLineLayer2.Image = dlgWiz.imageList16.Images[6];
            btnHatchLayer.Image = dlgWiz.imageList16.Images[6];
            btnLineType1.Image = dlgWiz.imageList16.Images[2];
            btnLineType2.Image = dlgWiz.imageList16.Images[2];
            btnHatchType.Image = dlgWiz.imageList16.Images[3];
            pbLineWidth1.Image = dlgWiz.imageList16.Images[7];
            pbLineWidth2.Image = dlgWiz.imageList16.Images[7];
            pbDist2.Image = dlgWiz.imageList16.Images[8];
        }
        #endregion

        #region Update Layer

        /// <summary>
        /// Die Linien- und Schraffurangaben werden zur Attributliste des PZV-Wizards hinzugefügt.
        /// </summary>
        internal void AddGraphicsDataToWizList()
        {
            // The lists are created on first use and only appended to, so calling this twice adds
            // every entry twice. Names and values are always added in pairs to keep their indexes
            // aligned.
            if (dlgWiz._attributeNames == null)
                dlgWiz._attributeNames = new List<string>();
            if (dlgWiz._attributeValues == null)
                dlgWiz._attributeValues = new List<string>();

            // Converts to 1-based numbers; with no selection, SelectedIndex is -1 and the result
            // is 0.
            int lineCount = cbLineCount.SelectedIndex + 1;
            int lineBaseNr = cbLineBase.SelectedIndex + 1;


            // COUNT and FIXING_LINE take the displayed item text, "1" or "2", not the index.
            if (cbLineCount.SelectedItem != null)
            {
                dlgWiz._attributeNames.Add("COUNT");
                dlgWiz._attributeValues.Add(cbLineCount.SelectedItem.ToString());
            }

            if (cbLineBase.SelectedItem != null)
            {
                dlgWiz._attributeNames.Add("FIXING_LINE");
                dlgWiz._attributeValues.Add(cbLineBase.SelectedItem.ToString());
            }

            // Each attribute is written only when its source is non-empty; an empty field leaves
            // the attribute out rather than writing an empty value.
            if (lineFile1 != "")
            {
                dlgWiz._attributeNames.Add("LTYPEFILE_1");
                dlgWiz._attributeValues.Add(lineFile1);
            }

            if (txtLineLayer1.Text != "")
            {
                dlgWiz._attributeNames.Add("LINE_LAYER_1");
                dlgWiz._attributeValues.Add(txtLineLayer1.Text);
            }

            if (txtLineType1.Text != "")
            {
                dlgWiz._attributeNames.Add("LTYPE_1");
                dlgWiz._attributeValues.Add(txtLineType1.Text);
            }

            if (txtLineWidth1.Text != "")
            {
                dlgWiz._attributeNames.Add("WIDTH_1");
                dlgWiz._attributeValues.Add(txtLineWidth1.Text);
            }

            if (chkTemp1.Checked)
            {
                if (lineBaseNr == 1)
                {
                    dlgWiz._attributeNames.Add("PLM_KEEP_1");
                    dlgWiz._attributeValues.Add("0");
                }
                else
                {
                    dlgWiz._attributeNames.Add("TEMP_1");
                    dlgWiz._attributeValues.Add("1");
                }
            }

            // Second-line values are ignored when only one line is chosen, even if the hidden
            // fields still hold text.
            if (lineCount > 1)
            {
                if (lineCount > 1)
                {
                    if (txtDist2.Text != "")
                    {
                        dlgWiz._attributeNames.Add("DISTANCE_1");
                        dlgWiz._attributeValues.Add(txtDist2.Text);
                    }
                }

                if (lineFile2 != "")
                {
                    dlgWiz._attributeNames.Add("LTYPEFILE_2");
                    dlgWiz._attributeValues.Add(lineFile2);
                }

                if (txtLineLayer2.Text != "")
                {
                    dlgWiz._attributeNames.Add("LINE_LAYER_2");
                    dlgWiz._attributeValues.Add(txtLineLayer2.Text);
                }

                if (txtLineType2.Text != "")
                {
                    dlgWiz._attributeNames.Add("LTYPE_2");
                    dlgWiz._attributeValues.Add(txtLineType2.Text);
                }

                if (txtLineWidth2.Text != "")
                {
                    dlgWiz._attributeNames.Add("WIDTH_2");
                    dlgWiz._attributeValues.Add(txtLineWidth2.Text);
                }

                if (chkTemp2.Checked)
                {
                    if (lineBaseNr == 2)
                    {
                        // Only the base line can produce PLM_KEEP_1, so at most one such entry is
                        // written per call.
                        dlgWiz._attributeNames.Add("PLM_KEEP_1");
                        dlgWiz._attributeValues.Add("0");
                    }
                    else
                    {
                        dlgWiz._attributeNames.Add("TEMP_2");
                        dlgWiz._attributeValues.Add("1");
                    }
                }
            }

            // Hatch attributes are written regardless of the line count.
            if (txtHatchLayer.Text != "")
            {
                dlgWiz._attributeNames.Add("PLM_LAYER_1");
                dlgWiz._attributeValues.Add(txtHatchLayer.Text);
            }

            if (txtHatchType.Text != "")
            {
                dlgWiz._attributeNames.Add("PLM_MUSTER_1");
                dlgWiz._attributeValues.Add(txtHatchType.Text);
            }
        }
        #endregion

        #region IDisposable Support
        /// <summary>
        /// Releases the components container, if present, before the base class disposes the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Vom Designer generierter Code
        /// <summary>
        /// Layout for the page. The layer and type text boxes are read-only and are filled through
        /// their buttons, while width and distance are free text. Each SetChildIndex(…, 0) brings a
        /// control to the front, so the base-class header controls, moved last, end up on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbDist2 = new System.Windows.Forms.PictureBox();
            this.pbLineWidth2 = new System.Windows.Forms.PictureBox();
            this.pbLineWidth1 = new System.Windows.Forms.PictureBox();
            this.lblLineBase = new System.Windows.Forms.Label();
            this.cbLineBase = new System.Windows.Forms.ComboBox();
            this.lblLineCount = new System.Windows.Forms.Label();
            this.cbLineCount = new System.Windows.Forms.ComboBox();
            this.txtDist2 = new System.Windows.Forms.TextBox();
            this.lblDist2 = new System.Windows.Forms.Label();
            this.chkTemp1 = new System.Windows.Forms.CheckBox();
            this.txtLineWidth1 = new System.Windows.Forms.TextBox();
            this.lblLineWidth1 = new System.Windows.Forms.Label();
            this.chkTemp2 = new System.Windows.Forms.CheckBox();
            this.txtLineWidth2 = new System.Windows.Forms.TextBox();
            this.lblLineWidth2 = new System.Windows.Forms.Label();
            this.btnLineType2 = new System.Windows.Forms.Button();
            this.txtLineType2 = new System.Windows.Forms.TextBox();
            this.lblLineType2 = new System.Windows.Forms.Label();
            this.txtLineLayer2 = new System.Windows.Forms.TextBox();
            this.btnLineLayer2 = new System.Windows.Forms.Button();
            this.lblLineLayer2 = new System.Windows.Forms.Label();
            this.btnHatchType = new System.Windows.Forms.Button();
            this.txtHatchType = new System.Windows.Forms.TextBox();
            this.lblHatchType = new System.Windows.Forms.Label();
            this.txtHatchLayer = new System.Windows.Forms.TextBox();
            this.btnHatchLayer = new System.Windows.Forms.Button();
            this.lblHatchLayer = new System.Windows.Forms.Label();
            this.btnLineType1 = new System.Windows.Forms.Button();
            this.txtLineType1 = new System.Windows.Forms.TextBox();
            this.lblLineType1 = new System.Windows.Forms.Label();
            this.txtLineLayer1 = new System.Windows.Forms.TextBox();
            this.btnLineLayer1 = new System.Windows.Forms.Button();
            this.lblLineLayer1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDist2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLineWidth2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLineWidth1)).BeginInit();
            this.SuspendLayout();
            // 
            // pbDist2
            // 
            this.pbDist2.Location = new System.Drawing.Point(437, 218);
            this.pbDist2.Name = "pbDist2";
            this.pbDist2.Size = new System.Drawing.Size(16, 16);
            this.pbDist2.TabIndex = 90;
            this.pbDist2.TabStop = false;
            // 
            // pbLineWidth2
            // 
            this.pbLineWidth2.Location = new System.Drawing.Point(437, 269);
            this.pbLineWidth2.Name = "pbLineWidth2";
            this.pbLineWidth2.Size = new System.Drawing.Size(16, 16);
            this.pbLineWidth2.TabIndex = 89;
            this.pbLineWidth2.TabStop = false;
            // 
            // pbLineWidth1
            // 
            this.pbLineWidth1.Location = new System.Drawing.Point(437, 119);
            this.pbLineWidth1.Name = "pbLineWidth1";
            this.pbLineWidth1.Size = new System.Drawing.Size(16, 16);
            this.pbLineWidth1.TabIndex = 87;
            this.pbLineWidth1.TabStop = false;
            // 
            // lblLineBase
            // 
            this.lblLineBase.Location = new System.Drawing.Point(361, 69);
            this.lblLineBase.Name = "lblLineBase";
            this.lblLineBase.Size = new System.Drawing.Size(67, 20);
            this.lblLineBase.TabIndex = 54;
            this.lblLineBase.Text = "Bezugslinie:";
            // 
            // cbLineBase
            // 
            this.cbLineBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLineBase.FormattingEnabled = true;
            this.cbLineBase.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cbLineBase.Location = new System.Drawing.Point(436, 67);
            this.cbLineBase.Name = "cbLineBase";
            this.cbLineBase.Size = new System.Drawing.Size(48, 21);
            this.cbLineBase.TabIndex = 55;
            // 
            // lblLineCount
            // 
            this.lblLineCount.Location = new System.Drawing.Point(156, 69);
            this.lblLineCount.Name = "lblLineCount";
            this.lblLineCount.Size = new System.Drawing.Size(71, 20);
            this.lblLineCount.TabIndex = 52;
            this.lblLineCount.Text = "Linienanzahl:";
            // 
            // cbLineCount
            // 
            this.cbLineCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLineCount.FormattingEnabled = true;
            this.cbLineCount.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cbLineCount.Location = new System.Drawing.Point(233, 67);
            this.cbLineCount.Name = "cbLineCount";
            this.cbLineCount.Size = new System.Drawing.Size(48, 21);
            this.cbLineCount.TabIndex = 53;
            // 
            // txtDist2
            // 
            this.txtDist2.Location = new System.Drawing.Point(454, 216);
            this.txtDist2.Name = "txtDist2";
            this.txtDist2.Size = new System.Drawing.Size(30, 20);
            this.txtDist2.TabIndex = 72;
            // 
            // lblDist2
            // 
            this.lblDist2.Location = new System.Drawing.Point(380, 218);
            this.lblDist2.Name = "lblDist2";
            this.lblDist2.Size = new System.Drawing.Size(50, 20);
            this.lblDist2.TabIndex = 71;
            this.lblDist2.Text = "Abstand:";
            // 
            // chkTemp1
            // 
            this.chkTemp1.Location = new System.Drawing.Point(233, 143);
            this.chkTemp1.Name = "chkTemp1";
            this.chkTemp1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkTemp1.Size = new System.Drawing.Size(109, 17);
            this.chkTemp1.TabIndex = 64;
            this.chkTemp1.Text = "Temporär";
            this.chkTemp1.UseVisualStyleBackColor = true;
            // 
            // txtLineWidth1
            // 
            this.txtLineWidth1.Location = new System.Drawing.Point(454, 117);
            this.txtLineWidth1.Name = "txtLineWidth1";
            this.txtLineWidth1.Size = new System.Drawing.Size(30, 20);
            this.txtLineWidth1.TabIndex = 63;
            // 
            // lblLineWidth1
            // 
            this.lblLineWidth1.Location = new System.Drawing.Point(380, 119);
            this.lblLineWidth1.Name = "lblLineWidth1";
            this.lblLineWidth1.Size = new System.Drawing.Size(51, 20);
            this.lblLineWidth1.TabIndex = 62;
            this.lblLineWidth1.Text = "1. Breite:";
            // 
            // chkTemp2
            // 
            this.chkTemp2.Location = new System.Drawing.Point(233, 290);
            this.chkTemp2.Name = "chkTemp2";
            this.chkTemp2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkTemp2.Size = new System.Drawing.Size(109, 17);
            this.chkTemp2.TabIndex = 86;
            this.chkTemp2.Text = "Temporär";
            this.chkTemp2.UseVisualStyleBackColor = true;
            // 
            // txtLineWidth2
            // 
            this.txtLineWidth2.Location = new System.Drawing.Point(454, 268);
            this.txtLineWidth2.Name = "txtLineWidth2";
            this.txtLineWidth2.Size = new System.Drawing.Size(30, 20);
            this.txtLineWidth2.TabIndex = 85;
            // 
            // lblLineWidth2
            // 
            this.lblLineWidth2.Location = new System.Drawing.Point(377, 268);
            this.lblLineWidth2.Name = "lblLineWidth2";
            this.lblLineWidth2.Size = new System.Drawing.Size(54, 20);
            this.lblLineWidth2.TabIndex = 84;
            this.lblLineWidth2.Text = "2. Breite:";
            // 
            // btnLineType2
            // 
            this.btnLineType2.Location = new System.Drawing.Point(344, 265);
            this.btnLineType2.Name = "btnLineType2";
            this.btnLineType2.Size = new System.Drawing.Size(32, 24);
            this.btnLineType2.TabIndex = 83;
            this.btnLineType2.UseVisualStyleBackColor = true;
            // 
            // txtLineType2
            // 
            this.txtLineType2.BackColor = System.Drawing.SystemColors.Window;
            this.txtLineType2.Location = new System.Drawing.Point(233, 266);
            this.txtLineType2.Name = "txtLineType2";
            this.txtLineType2.ReadOnly = true;
            this.txtLineType2.Size = new System.Drawing.Size(109, 20);
            this.txtLineType2.TabIndex = 82;
            // 
            // lblLineType2
            // 
            this.lblLineType2.Location = new System.Drawing.Point(156, 266);
            this.lblLineType2.Name = "lblLineType2";
            this.lblLineType2.Size = new System.Drawing.Size(71, 20);
            this.lblLineType2.TabIndex = 81;
            this.lblLineType2.Text = "2. Linientyp:";
            // 
            // txtLineLayer2
            // 
            this.txtLineLayer2.BackColor = System.Drawing.SystemColors.Window;
            this.txtLineLayer2.Location = new System.Drawing.Point(233, 244);
            this.txtLineLayer2.Name = "txtLineLayer2";
            this.txtLineLayer2.ReadOnly = true;
            this.txtLineLayer2.Size = new System.Drawing.Size(109, 20);
            this.txtLineLayer2.TabIndex = 79;
            // 
            // btnLineLayer2
            // 
            this.btnLineLayer2.Location = new System.Drawing.Point(344, 241);
            this.btnLineLayer2.Name = "btnLineLayer2";
            this.btnLineLayer2.Size = new System.Drawing.Size(32, 24);
            this.btnLineLayer2.TabIndex = 80;
            this.btnLineLayer2.UseVisualStyleBackColor = true;
            // 
            // lblLineLayer2
            // 
            this.lblLineLayer2.Location = new System.Drawing.Point(156, 244);
            this.lblLineLayer2.Name = "lblLineLayer2";
            this.lblLineLayer2.Size = new System.Drawing.Size(71, 20);
            this.lblLineLayer2.TabIndex = 78;
            this.lblLineLayer2.Text = "2. Layer:";
            // 
            // btnHatchType
            // 
            this.btnHatchType.Location = new System.Drawing.Point(344, 190);
            this.btnHatchType.Name = "btnHatchType";
            this.btnHatchType.Size = new System.Drawing.Size(32, 24);
            this.btnHatchType.TabIndex = 70;
            this.btnHatchType.UseVisualStyleBackColor = true;
            // 
            // txtHatchType
            // 
            this.txtHatchType.BackColor = System.Drawing.SystemColors.Window;
            this.txtHatchType.Location = new System.Drawing.Point(233, 191);
            this.txtHatchType.Name = "txtHatchType";
            this.txtHatchType.ReadOnly = true;
            this.txtHatchType.Size = new System.Drawing.Size(109, 20);
            this.txtHatchType.TabIndex = 69;
            // 
            // lblHatchType
            // 
            this.lblHatchType.Location = new System.Drawing.Point(156, 191);
            this.lblHatchType.Name = "lblHatchType";
            this.lblHatchType.Size = new System.Drawing.Size(71, 20);
            this.lblHatchType.TabIndex = 68;
            this.lblHatchType.Text = "Muster:";
            // 
            // txtHatchLayer
            // 
            this.txtHatchLayer.BackColor = System.Drawing.SystemColors.Window;
            this.txtHatchLayer.Location = new System.Drawing.Point(233, 169);
            this.txtHatchLayer.Name = "txtHatchLayer";
            this.txtHatchLayer.ReadOnly = true;
            this.txtHatchLayer.Size = new System.Drawing.Size(109, 20);
            this.txtHatchLayer.TabIndex = 66;
            // 
            // btnHatchLayer
            // 
            this.btnHatchLayer.Location = new System.Drawing.Point(344, 166);
            this.btnHatchLayer.Name = "btnHatchLayer";
            this.btnHatchLayer.Size = new System.Drawing.Size(32, 24);
            this.btnHatchLayer.TabIndex = 67;
            this.btnHatchLayer.UseVisualStyleBackColor = true;
            // 
            // lblHatchLayer
            // 
            this.lblHatchLayer.Location = new System.Drawing.Point(156, 169);
            this.lblHatchLayer.Name = "lblHatchLayer";
            this.lblHatchLayer.Size = new System.Drawing.Size(71, 20);
            this.lblHatchLayer.TabIndex = 65;
            this.lblHatchLayer.Text = "Musterlayer:";
            // 
            // btnLineType1
            // 
            this.btnLineType1.Location = new System.Drawing.Point(344, 116);
            this.btnLineType1.Name = "btnLineType1";
            this.btnLineType1.Size = new System.Drawing.Size(32, 24);
            this.btnLineType1.TabIndex = 61;
            this.btnLineType1.UseVisualStyleBackColor = true;
            // 
            // txtLineType1
            // 
            this.txtLineType1.BackColor = System.Drawing.SystemColors.Window;
            this.txtLineType1.Location = new System.Drawing.Point(233, 117);
            this.txtLineType1.Name = "txtLineType1";
            this.txtLineType1.ReadOnly = true;
            this.txtLineType1.Size = new System.Drawing.Size(109, 20);
            this.txtLineType1.TabIndex = 60;
            // 
            // lblLineType1
            // 
            this.lblLineType1.Location = new System.Drawing.Point(156, 117);
            this.lblLineType1.Name = "lblLineType1";
            this.lblLineType1.Size = new System.Drawing.Size(71, 20);
            this.lblLineType1.TabIndex = 59;
            this.lblLineType1.Text = "1. Linientyp:";
            // 
            // txtLineLayer1
            // 
            this.txtLineLayer1.BackColor = System.Drawing.SystemColors.Window;
            this.txtLineLayer1.Location = new System.Drawing.Point(233, 95);
            this.txtLineLayer1.Name = "txtLineLayer1";
            this.txtLineLayer1.ReadOnly = true;
            this.txtLineLayer1.Size = new System.Drawing.Size(109, 20);
            this.txtLineLayer1.TabIndex = 57;
            // 
            // btnLineLayer1
            // 
            this.btnLineLayer1.Location = new System.Drawing.Point(344, 92);
            this.btnLineLayer1.Name = "btnLineLayer1";
            this.btnLineLayer1.Size = new System.Drawing.Size(32, 24);
            this.btnLineLayer1.TabIndex = 58;
            this.btnLineLayer1.UseVisualStyleBackColor = true;
            // 
            // lblLineLayer1
            // 
            this.lblLineLayer1.Location = new System.Drawing.Point(156, 95);
            this.lblLineLayer1.Name = "lblLineLayer1";
            this.lblLineLayer1.Size = new System.Drawing.Size(71, 20);
            this.lblLineLayer1.TabIndex = 56;
            this.lblLineLayer1.Text = "1. Layer:";
            // 
            // LineHatchPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbDist2);
            this.Controls.Add(this.pbLineWidth2);
            this.Controls.Add(this.pbLineWidth1);
            this.Controls.Add(this.lblLineBase);
            this.Controls.Add(this.cbLineBase);
            this.Controls.Add(this.lblLineCount);
            this.Controls.Add(this.cbLineCount);
            this.Controls.Add(this.txtDist2);
            this.Controls.Add(this.lblDist2);
            this.Controls.Add(this.chkTemp1);
            this.Controls.Add(this.txtLineWidth1);
            this.Controls.Add(this.lblLineWidth1);
            this.Controls.Add(this.chkTemp2);
            this.Controls.Add(this.txtLineWidth2);
            this.Controls.Add(this.lblLineWidth2);
            this.Controls.Add(this.btnLineType2);
            this.Controls.Add(this.txtLineType2);
            this.Controls.Add(this.lblLineType2);
            this.Controls.Add(this.txtLineLayer2);
            this.Controls.Add(this.btnLineLayer2);
            this.Controls.Add(this.lblLineLayer2);
            this.Controls.Add(this.btnHatchType);
            this.Controls.Add(this.txtHatchType);
            this.Controls.Add(this.lblHatchType);
            this.Controls.Add(this.txtHatchLayer);
            this.Controls.Add(this.btnHatchLayer);
            this.Controls.Add(this.lblHatchLayer);
            this.Controls.Add(this.btnLineType1);
            this.Controls.Add(this.txtLineType1);
            this.Controls.Add(this.lblLineType1);
            this.Controls.Add(this.txtLineLayer1);
            this.Controls.Add(this.btnLineLayer1);
            this.Controls.Add(this.lblLineLayer1);
            this.Name = "LineHatchPage";
            this.Controls.SetChildIndex(this.lblLineLayer1, 0);
            this.Controls.SetChildIndex(this.btnLineLayer1, 0);
            this.Controls.SetChildIndex(this.txtLineLayer1, 0);
            this.Controls.SetChildIndex(this.lblLineType1, 0);
            this.Controls.SetChildIndex(this.txtLineType1, 0);
            this.Controls.SetChildIndex(this.btnLineType1, 0);
            this.Controls.SetChildIndex(this.lblHatchLayer, 0);
            this.Controls.SetChildIndex(this.btnHatchLayer, 0);
            this.Controls.SetChildIndex(this.txtHatchLayer, 0);
            this.Controls.SetChildIndex(this.lblHatchType, 0);
            this.Controls.SetChildIndex(this.txtHatchType, 0);
            this.Controls.SetChildIndex(this.btnHatchType, 0);
            this.Controls.SetChildIndex(this.lblLineLayer2, 0);
            this.Controls.SetChildIndex(this.btnLineLayer2, 0);
            this.Controls.SetChildIndex(this.txtLineLayer2, 0);
            this.Controls.SetChildIndex(this.lblLineType2, 0);
            this.Controls.SetChildIndex(this.txtLineType2, 0);
            this.Controls.SetChildIndex(this.btnLineType2, 0);
            this.Controls.SetChildIndex(this.lblLineWidth2, 0);
            this.Controls.SetChildIndex(this.txtLineWidth2, 0);
            this.Controls.SetChildIndex(this.chkTemp2, 0);
            this.Controls.SetChildIndex(this.lblLineWidth1, 0);
            this.Controls.SetChildIndex(this.txtLineWidth1, 0);
            this.Controls.SetChildIndex(this.chkTemp1, 0);
            this.Controls.SetChildIndex(this.lblDist2, 0);
            this.Controls.SetChildIndex(this.txtDist2, 0);
            this.Controls.SetChildIndex(this.cbLineCount, 0);
            this.Controls.SetChildIndex(this.lblLineCount, 0);
            this.Controls.SetChildIndex(this.cbLineBase, 0);
            this.Controls.SetChildIndex(this.lblLineBase, 0);
            this.Controls.SetChildIndex(this.pbLineWidth1, 0);
            this.Controls.SetChildIndex(this.pbLineWidth2, 0);
            this.Controls.SetChildIndex(this.pbDist2, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDist2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLineWidth2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLineWidth1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Wizard-Navigation

        /// <summary>
        /// Runs each time the page becomes active. If the base class refuses activation, this
        /// returns false without touching the buttons.
        /// </summary>
        protected override bool OnSetActive()
        {
            if (!base.OnSetActive())
            {
                return false;
            }

            // Enables Next, Back and Cancel together; the page has no condition that disables
            // Next.
            base.Wizard.SetWizardButtons(SMS.Windows.Forms.WizardButton.Next | SMS.Windows.Forms.WizardButton.Back | SMS.Windows.Forms.WizardButton.Cancel);

            return true;
        }

        protected override string OnWizardBack()
        {
            // Marks the wizard's task 3 as not done before returning the name of the previous
            // page.
            dlgWiz.UpdateTaskStatus(3, false);
            return dlgWiz.msg.lblWizPageNameTitle;
        }

        protected override string OnWizardNext()
        {
            // Marks task 3 as done and moves on to the balance page. The graphics data is not
            // gathered here but by AddGraphicsDataToWizList.
            dlgWiz.UpdateTaskStatus(3, true);
            return dlgWiz.msg.lblWizPageBalanceTitle;
        }
        #endregion

        #region Events
        /// <summary>
        /// Button, um den Linientyp setzen zu können
        /// </summary>
        private void btnLineType_Click(object sender, EventArgs e)
        {
            // Capacity passed along with the buffers. The buffers are seeded with the current file
            // and type, so the native picker receives the existing choice.
            int BUFSIZE = 256;
            StringBuilder lineFile = null;
            StringBuilder lineType = null;

            string dbDir = "";

            // One handler serves both line-type buttons; sender selects which line's file and type
            // are used and written back.
            if (sender == btnLineType1)
            {
                lineFile = new StringBuilder(lineFile1, BUFSIZE);
                lineType = new StringBuilder(txtLineType1.Text, BUFSIZE);
            }
            if (sender == btnLineType2)
            {
                lineFile = new StringBuilder(lineFile2, BUFSIZE);
                lineType = new StringBuilder(txtLineType2.Text, BUFSIZE);
            }

            try
            {
                // dbDir is the directory of the main dialog's database, and stays empty when there
                // is no main dialog or its path is empty.
                if (dlgWiz.dlgMain != null)
                {
                    if (dlgWiz.dlgMain.dbPath != "")
                        dbDir = Path.GetDirectoryName(dlgWiz.dlgMain.dbPath);                        
                }

                // lineType is null only when the sender is neither button, and then no native call
                // is made.
                if (lineType != null)
                    ARXCallPzv.Pzv_CB_GetLTypeFile(dbDir, lineFile, lineType, BUFSIZE);
            }
            catch { }

            // Any exception above is swallowed, and the write-back still runs with whatever the
            // buffers hold at that point.
            if (sender == btnLineType1)
            {
                lineFile1 = lineFile.ToString();
                txtLineType1.Text = lineType.ToString();
            }
            if (sender == btnLineType2)
            {
                lineFile2 = lineFile.ToString();
                txtLineType2.Text = lineType.ToString();
            }
        }

        /// <summary>
        /// Button, um die Musterlayer-Bezeichnung zu setzen
        /// </summary>
        private void btnHatchType_Click(object sender, EventArgs e)
        {
            // Same pattern as btnLineType_Click: the buffer is seeded with the current pattern
            // name and given a fixed capacity.
            int BUFSIZE = 256;
            StringBuilder plmName = new StringBuilder(txtHatchType.Text, BUFSIZE);

            string dbDir = "";

            try
            {
                if (dlgWiz.dlgMain != null)
                {
                    if (dlgWiz.dlgMain.dbPath != "")
                        dbDir = Path.GetDirectoryName(dlgWiz.dlgMain.dbPath);
                }

                ARXCallPzv.Pzv_CB_GetPlmName(dbDir, plmName, BUFSIZE);
            }
            catch { }

            // Runs even if the native call threw, and then writes back the buffer's contents.
            txtHatchType.Text = plmName.ToString();
        }

        /// <summary>
        /// Auswahl der Anzahl von Zeilen führt zur Aktivierung/Deaktivierung der 2. Zeile
        /// </summary>
        protected void cbLineCount_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Example: choosing "2" shows the line-2 controls and rebuilds the base-line list as
            // "1","2", keeping the current base line.
            int lineCount = cbLineCount.SelectedIndex + 1;

            ShowLine(2, lineCount > 1);
            UpdateLineBase(lineCount);

        }

        /// <summary>
        /// Die Auswahl der Bezugslinie führt zur Aktualisierung der Beschriftungen (siehe UpdateTemp())
        /// </summary>
        protected void cbLineBase_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Passes 1-based numbers, as UpdateTemp expects.
            UpdateTemp(cbLineCount.SelectedIndex + 1, cbLineBase.SelectedIndex + 1);
        }
        #endregion

        #region Update


        /// <summary>
        /// Die 2. Linie kann nur dann angezeigt werden, wenn 2 eingegeben wurden.
        /// </summary>
        internal void ShowLine(int lineNr, bool isVisible)
        {
            //Nr.2:
            if (lineNr == 2)
            {
                this.lblDist2.Visible = isVisible;
                this.txtDist2.Visible = isVisible;
                this.pbDist2.Visible = isVisible;

                this.lblLineLayer2.Visible = isVisible;
                this.txtLineLayer2.Visible = isVisible;
                this.btnLineLayer2.Visible = isVisible;
                this.lblLineType2.Visible = isVisible;
                this.txtLineType2.Visible = isVisible;
                this.btnLineType2.Visible = isVisible;
                this.chkTemp2.Visible = isVisible;
                this.lblLineWidth2.Visible = isVisible;
                this.txtLineWidth2.Visible = isVisible;
                this.pbLineWidth2.Visible = isVisible;
            }
        }

        /// <summary>
        /// Temporäre Linie kann nicht die "Bezugslinie" sein.
        /// Beschriftung des Kontrollkästchens wird geändert.
        /// </summary>
        internal void UpdateTemp(int lineCount, int lineBaseNr)
        {
            // The second checkbox is visible only when two lines are chosen.
            this.chkTemp2.Visible = lineCount > 1;

            if (lineBaseNr == 1)
            {
                this.chkTemp1.Text = dlgWiz.msg.lblWizPageLineUnvisible;
                this.chkTemp2.Text = dlgWiz.msg.lblWizPageLineTemp;
            }
            else
            {
                if (lineCount > 1)
                {
                    if (lineBaseNr == 2)
                    {
                        this.chkTemp1.Text = dlgWiz.msg.lblWizPageLineTemp;
                        this.chkTemp2.Text = dlgWiz.msg.lblWizPageLineUnvisible;
                    }
                }
            }
        }

        /// <summary>
        /// Auswahl der Linie, auf die sich die Schraffur - und ggf. der Abstand von Zeile 2 - bezieht (Bezugslinie)
        /// </summary>
        internal void UpdateLineBase(int lineCount)
        {
            // Saves the 0-based selection before Clear wipes it, so it can be restored after the
            // list is rebuilt.
            int lineBaseNr = cbLineBase.SelectedIndex;
            cbLineBase.Items.Clear();

            for (int i = 1; i <= lineCount; i++)
            {
                cbLineBase.Items.Add(i.ToString());
            }

            if (lineBaseNr < cbLineBase.Items.Count)
                cbLineBase.SelectedIndex = lineBaseNr;
            else
                cbLineBase.SelectedIndex = 0;
        }

        #endregion 
    }
}
