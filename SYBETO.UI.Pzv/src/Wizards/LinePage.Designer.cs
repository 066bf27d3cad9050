using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SMS.DB;
using SMS.Windows.Forms;
using SYBETO.Core;
using SYBETO.UI;
using HLU;
namespace SYBETO.UI.Pzv.Wizards{
	internal class LinePage : InteriorWizardPage{

		private System.ComponentModel.IContainer components;

		internal Label lblLineCount;
		internal ComboBox cbLineCount;
		internal Label lblLineBase;
		internal ComboBox cbLineBase;
		internal Label lblLineLayer1;
		internal TextBox txtLineLayer1;
		internal Button btnLineLayer1;
		internal Label lblLineType1;
		internal TextBox txtLineType1;
		internal Button btnLineType1;
		internal CheckBox chkTemp1;
		internal Label lblLineWidth1;
		internal TextBox txtLineWidth1;
		internal PictureBox pbLineWidth1;
		internal Label lblDist2;
		internal TextBox txtDist2;
		internal PictureBox pbDist2;
		internal Label lblLineLayer2;
		internal TextBox txtLineLayer2;
		internal Button btnLineLayer2;
		internal Label lblLineType2;
		internal TextBox txtLineType2;
		internal Button btnLineType2;
		internal CheckBox chkTemp2;
		internal Label lblLineWidth2;
		internal TextBox txtLineWidth2;
		internal PictureBox pbLineWidth2;
		internal Label lblDist3;
		internal TextBox txtDist3;
		internal PictureBox pbDist3;
		internal Label lblLineLayer3;
		internal TextBox txtLineLayer3;
		internal Button btnLineLayer3;
		internal Label lblLineType3;
		internal TextBox txtLineType3;
		internal Button btnLineType3;
		internal CheckBox chkTemp3;
		internal Label lblLineWidth3;
		internal TextBox txtLineWidth3;
		internal PictureBox pbLineWidth3;

		private DlgWiz dlgWiz;

		internal string lineFile1 = "";
		internal string lineFile2 = "";
		internal string lineFile3 = "";

		public LinePage(DlgWiz dlgWiz){
			this.dlgWiz = dlgWiz;
			this.InitializeComponent();
			this.UpdateMsgText();

			this.cbLineCount.SelectedIndex = 0;
			this.cbLineBase.SelectedIndex = 0;
			this.UpdateLineBase(1);
			this.ShowLine(2, false);
			this.ShowLine(3, false);
			this.UpdateTemp(1, 1);

			this.cbLineCount.SelectedIndexChanged += new System.EventHandler(this.cbLineCount_SelectedIndexChanged);
			this.cbLineBase.SelectedIndexChanged += new System.EventHandler(this.cbLineBase_SelectedIndexChanged);

			this.btnLineType1.Click += new System.EventHandler(this.btnLineType_Click);
			this.btnLineType2.Click += new System.EventHandler(this.btnLineType_Click);
			this.btnLineType3.Click += new System.EventHandler(this.btnLineType_Click);
		}

		public override void UpdateMsgText(){
			this.Name = this.dlgWiz.msg.lblWizPageLine;
			this.m_titleLabel.Text = this.dlgWiz.msg.lblWizPageLine;
			this.m_subtitleLabel.Text = this.dlgWiz.msg.lblWizPageGraphicsSubtitle;
			this.m_headerPicture.Image = this.dlgWiz.imageList32.Images[2];

			this.lblLineCount.Text = this.dlgWiz.msg.lblWizPageLineCount;
			this.lblLineBase.Text = this.dlgWiz.msg.lblWizPageLineBase;

			this.lblLineLayer1.Text = "1. " + this.dlgWiz.msg.lblWizPageLineLayer;
			this.lblLineType1.Text = "1. " + this.dlgWiz.msg.lblWizPageLineType;
			this.txtLineType1.Text = "Continuous";
			this.lblLineWidth1.Text = "1. " + this.dlgWiz.msg.lblWizPageLineWidth;
			this.chkTemp1.Text = this.dlgWiz.msg.lblWizPageLineTemp;
			this.lblDist2.Text = this.dlgWiz.msg.lblWizPageLineDist;

			this.lblLineLayer2.Text = "2. " + this.dlgWiz.msg.lblWizPageLineLayer;
			this.lblLineType2.Text = "2. " + this.dlgWiz.msg.lblWizPageLineType;
			this.txtLineType2.Text = "Continuous";
			this.lblLineWidth2.Text = "2. " + this.dlgWiz.msg.lblWizPageLineWidth;
			this.chkTemp2.Text = this.dlgWiz.msg.lblWizPageLineTemp;
			this.lblDist3.Text = this.dlgWiz.msg.lblWizPageLineDist;

			this.lblLineLayer3.Text = "3. " + this.dlgWiz.msg.lblWizPageLineLayer;
			this.lblLineType3.Text = "3. " + this.dlgWiz.msg.lblWizPageLineType;
			this.txtLineType3.Text = "Continuous";
			this.lblLineWidth3.Text = "3. " + this.dlgWiz.msg.lblWizPageLineWidth;
			this.chkTemp3.Text = this.dlgWiz.msg.lblWizPageLineTemp;

			this.btnLineLayer1.Image = this.dlgWiz.imageList16.Images[6];
			this.btnLineLayer2.Image = this.dlgWiz.imageList16.Images[6];
			this.btnLineLayer3.Image = this.dlgWiz.imageList16.Images[6];

			this.btnLineType1.Image = this.dlgWiz.imageList16.Images[2];
			this.btnLineType2.Image = this.dlgWiz.imageList16.Images[2];
			this.btnLineType3.Image = this.dlgWiz.imageList16.Images[2];

			this.pbLineWidth1.Image = this.dlgWiz.imageList16.Images[7];
			this.pbLineWidth2.Image = this.dlgWiz.imageList16.Images[7];
			this.pbLineWidth3.Image = this.dlgWiz.imageList16.Images[7];
			this.pbDist2.Image = this.dlgWiz.imageList16.Images[8];
			this.pbDist3.Image = this.dlgWiz.imageList16.Images[8];
		}

		internal void AddGraphicsDataToWizList(){
			if(dlgWiz._attributeNames == null)
				dlgWiz._attributeNames = new System.Collections.Generic.List<string>();
			if(dlgWiz._attributeValues == null)
				dlgWiz._attributeValues = new System.Collections.Generic.List<string>();

			int lineCount = this.cbLineCount.SelectedIndex + 1;
			int lineBase = this.cbLineBase.SelectedIndex + 1;

			if (this.cbLineCount.SelectedItem != null){
				this.dlgWiz._attributeNames.Add("COUNT");
				this.dlgWiz._attributeValues.Add(this.cbLineCount.SelectedItem.ToString());
			}
			if (this.cbLineBase.SelectedItem != null){
				this.dlgWiz._attributeNames.Add("FIXING_LINE");
				this.dlgWiz._attributeValues.Add(this.cbLineBase.SelectedItem.ToString());
			}
			if (this.lineFile1 != ""){
				this.dlgWiz._attributeNames.Add("LTYPEFILE_1");
				this.dlgWiz._attributeValues.Add(this.lineFile1);
			}
			if (this.txtLineLayer1.Text != ""){
				dlgWiz._attributeNames.Add("LINE_LAYER_1");
				dlgWiz._attributeValues.Add(this.txtLineLayer1.Text);
			}
			if (this.txtLineType1.Text != ""){
				this.dlgWiz._attributeNames.Add("LTYPE_1");
				this.dlgWiz._attributeValues.Add(this.txtLineType1.Text);
			}
			if(lineBase != 1 && this.chkTemp1.Checked){
				this.dlgWiz._attributeNames.Add("TEMP_1");
				this.dlgWiz._attributeValues.Add("1");
			}
			if (this.txtLineWidth1.Text != ""){
				this.dlgWiz._attributeNames.Add("WIDTH_1");
				this.dlgWiz._attributeValues.Add(this.txtLineWidth1.Text);
			}

			if (lineCount > 1){
				if (lineCount > 1 && this.txtDist2.Text != ""){
					this.dlgWiz._attributeNames.Add("DISTANCE_1");
					this.dlgWiz._attributeValues.Add(this.txtDist2.Text);
				}
				if (this.lineFile2 != ""){
					this.dlgWiz._attributeNames.Add("LTYPEFILE_2");
					this.dlgWiz._attributeValues.Add(this.lineFile2);
				}
				if (this.txtLineLayer2.Text != ""){
					dlgWiz._attributeNames.Add("LINE_LAYER_2");
					dlgWiz._attributeValues.Add(this.txtLineLayer2.Text);
				}
				if (this.txtLineType2.Text != ""){
					this.dlgWiz._attributeNames.Add("LTYPE_2");
					this.dlgWiz._attributeValues.Add(this.txtLineType2.Text);
				}
				if(lineBase !=2 && this.chkTemp2.Checked){
					this.dlgWiz._attributeNames.Add("TEMP_2");
					this.dlgWiz._attributeValues.Add("1");
				}
				if (this.txtLineWidth2.Text != ""){
					this.dlgWiz._attributeNames.Add("WIDTH_2");
					this.dlgWiz._attributeValues.Add(this.txtLineWidth2.Text);
				}
			}
			if (lineCount > 2){
				if (lineCount > 2 && this.txtDist3.Text != ""){
					this.dlgWiz._attributeNames.Add("DISTANCE_2");
					this.dlgWiz._attributeValues.Add(this.txtDist3.Text);
				}
				if (this.lineFile3 != ""){
					this.dlgWiz._attributeNames.Add("LTYPEFILE_3");
					this.dlgWiz._attributeValues.Add(this.lineFile3);
				}
				if (this.txtLineLayer3.Text != ""){
					dlgWiz._attributeNames.Add("LINE_LAYER_3");
					dlgWiz._attributeValues.Add(this.txtLineLayer3.Text);
				}
				if (this.txtLineType3.Text != ""){
					this.dlgWiz._attributeNames.Add("LTYPE_3");
					this.dlgWiz._attributeValues.Add(this.txtLineType3.Text);
				}
				if(lineBase != 3 && this.chkTemp3.Checked){
					this.dlgWiz._attributeNames.Add("TEMP_3");
					this.dlgWiz._attributeValues.Add("1");
				}
				if (this.txtLineWidth3.Text != ""){
					this.dlgWiz._attributeNames.Add("WIDTH_3");
					this.dlgWiz._attributeValues.Add(this.txtLineWidth3.Text);
				}
			}
		}

		#region Code generated by the Forms designer

		protected override void Dispose(bool disposing){
			if (disposing){
				if (!(components == null))
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent(){
			this.btnLineType1 = new Button();
			this.txtLineType1 = new TextBox();
			this.lblLineType1 = new Label();
			this.txtLineLayer1 = new TextBox();
			this.btnLineLayer1 = new Button();
			this.lblLineLayer1 = new Label();
			this.btnLineType2 = new Button();
			this.txtLineType2 = new TextBox();
			this.lblLineType2 = new Label();
			this.txtLineLayer2 = new TextBox();
			this.btnLineLayer2 = new Button();
			this.lblLineLayer2 = new Label();
			this.btnLineType3 = new Button();
			this.txtLineType3 = new TextBox();
			this.lblLineType3 = new Label();
			this.txtLineLayer3 = new TextBox();
			this.btnLineLayer3 = new Button();
			this.lblLineLayer3 = new Label();
			this.txtLineWidth3 = new TextBox();
			this.lblLineWidth3 = new Label();
			this.chkTemp3 = new CheckBox();
			this.chkTemp2 = new CheckBox();
			this.txtLineWidth2 = new TextBox();
			this.lblLineWidth2 = new Label();
			this.txtDist3 = new TextBox();
			this.lblDist3 = new Label();
			this.txtDist2 = new TextBox();
			this.lblDist2 = new Label();
			this.chkTemp1 = new CheckBox();
			this.txtLineWidth1 = new TextBox();
			this.lblLineWidth1 = new Label();
			this.cbLineCount = new ComboBox();
			this.lblLineCount = new Label();
			this.lblLineBase = new Label();
			this.cbLineBase = new ComboBox();
			this.pbLineWidth1 = new PictureBox();
			this.pbLineWidth2 = new PictureBox();
			this.pbLineWidth3 = new PictureBox();
			this.pbDist2 = new PictureBox();
			this.pbDist3 = new PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLineWidth1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLineWidth2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLineWidth3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbDist2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbDist3)).BeginInit();
			this.SuspendLayout();
			////btnLineType1
			//
			this.btnLineType1.Location = new System.Drawing.Point(343, 116);
			this.btnLineType1.Name = "btnLineType1";
			this.btnLineType1.Size = new System.Drawing.Size(32, 24);
			this.btnLineType1.TabIndex = 17;
			this.btnLineType1.UseVisualStyleBackColor = true;
			////txtLineType1
			//
			this.txtLineType1.BackColor = System.Drawing.SystemColors.Window;
			this.txtLineType1.Location = new System.Drawing.Point(232, 117);
			this.txtLineType1.Name = "txtLineType1";
			this.txtLineType1.ReadOnly = true;
			this.txtLineType1.Size = new System.Drawing.Size(109, 20);
			this.txtLineType1.TabIndex = 16;
			////lblLineType1
			//
			this.lblLineType1.Location = new System.Drawing.Point(155, 117);
			this.lblLineType1.Name = "lblLineType1";
			this.lblLineType1.Size = new System.Drawing.Size(71, 20);
			this.lblLineType1.TabIndex = 15;
			this.lblLineType1.Text = "1. Linientyp:";
			////txtLineLayer1
			//
			this.txtLineLayer1.BackColor = System.Drawing.SystemColors.Window;
			this.txtLineLayer1.Location = new System.Drawing.Point(232, 95);
			this.txtLineLayer1.Name = "txtLineLayer1";
			this.txtLineLayer1.ReadOnly = true;
			this.txtLineLayer1.Size = new System.Drawing.Size(109, 20);
			this.txtLineLayer1.TabIndex = 13;
			////btnLineLayer1
			//
			this.btnLineLayer1.Location = new System.Drawing.Point(343, 92);
			this.btnLineLayer1.Name = "btnLineLayer1";
			this.btnLineLayer1.Size = new System.Drawing.Size(32, 24);
			this.btnLineLayer1.TabIndex = 14;
			this.btnLineLayer1.UseVisualStyleBackColor = true;
			////lblLineLayer1
			//
			this.lblLineLayer1.Location = new System.Drawing.Point(155, 95);
			this.lblLineLayer1.Name = "lblLineLayer1";
			this.lblLineLayer1.Size = new System.Drawing.Size(71, 20);
			this.lblLineLayer1.TabIndex = 12;
			this.lblLineLayer1.Text = "1. Layer:";
			////btnLineType2
			//
			this.btnLineType2.Location = new System.Drawing.Point(343, 190);
			this.btnLineType2.Name = "btnLineType2";
			this.btnLineType2.Size = new System.Drawing.Size(32, 24);
			this.btnLineType2.TabIndex = 28;
			this.btnLineType2.UseVisualStyleBackColor = true;
			////txtLineType2
			//
			this.txtLineType2.BackColor = System.Drawing.SystemColors.Window;
			this.txtLineType2.Location = new System.Drawing.Point(232, 191);
			this.txtLineType2.Name = "txtLineType2";
			this.txtLineType2.ReadOnly = true;
			this.txtLineType2.Size = new System.Drawing.Size(109, 20);
			this.txtLineType2.TabIndex = 27;
			////lblLineType2
			//
			this.lblLineType2.Location = new System.Drawing.Point(155, 191);
			this.lblLineType2.Name = "lblLineType2";
			this.lblLineType2.Size = new System.Drawing.Size(71, 20);
			this.lblLineType2.TabIndex = 26;
			this.lblLineType2.Text = "2. Linientyp:";
			////txtLineLayer2
			//
			this.txtLineLayer2.BackColor = System.Drawing.SystemColors.Window;
			this.txtLineLayer2.Location = new System.Drawing.Point(232, 169);
			this.txtLineLayer2.Name = "txtLineLayer2";
			this.txtLineLayer2.ReadOnly = true;
			this.txtLineLayer2.Size = new System.Drawing.Size(109, 20);
			this.txtLineLayer2.TabIndex = 24;
			////btnLineLayer2
			//
			this.btnLineLayer2.Location = new System.Drawing.Point(343, 166);
			this.btnLineLayer2.Name = "btnLineLayer2";
			this.btnLineLayer2.Size = new System.Drawing.Size(32, 24);
			this.btnLineLayer2.TabIndex = 25;
			this.btnLineLayer2.UseVisualStyleBackColor = true;
			////lblLineLayer2
			//
			this.lblLineLayer2.Location = new System.Drawing.Point(155, 169);
			this.lblLineLayer2.Name = "lblLineLayer2";
			this.lblLineLayer2.Size = new System.Drawing.Size(71, 20);
			this.lblLineLayer2.TabIndex = 23;
			this.lblLineLayer2.Text = "2. Layer:";
			////btnLineType3
			//
			this.btnLineType3.Location = new System.Drawing.Point(343, 265);
			this.btnLineType3.Name = "btnLineType3";
			this.btnLineType3.Size = new System.Drawing.Size(32, 24);
			this.btnLineType3.TabIndex = 39;
			this.btnLineType3.UseVisualStyleBackColor = true;
			////txtLineType3
			//
			this.txtLineType3.BackColor = System.Drawing.SystemColors.Window;
			this.txtLineType3.Location = new System.Drawing.Point(232, 266);
			this.txtLineType3.Name = "txtLineType3";
			this.txtLineType3.ReadOnly = true;
			this.txtLineType3.Size = new System.Drawing.Size(109, 20);
			this.txtLineType3.TabIndex = 38;
			////lblLineType3
			//
			this.lblLineType3.Location = new System.Drawing.Point(155, 266);
			this.lblLineType3.Name = "lblLineType3";
			this.lblLineType3.Size = new System.Drawing.Size(71, 20);
			this.lblLineType3.TabIndex = 37;
			this.lblLineType3.Text = "3. Linientyp:";
			////txtLineLayer3
			//
			this.txtLineLayer3.BackColor = System.Drawing.SystemColors.Window;
			this.txtLineLayer3.Location = new System.Drawing.Point(232, 244);
			this.txtLineLayer3.Name = "txtLineLayer3";
			this.txtLineLayer3.ReadOnly = true;
			this.txtLineLayer3.Size = new System.Drawing.Size(109, 20);
			this.txtLineLayer3.TabIndex = 35;
			////btnLineLayer3
			//
			this.btnLineLayer3.Location = new System.Drawing.Point(343, 241);
			this.btnLineLayer3.Name = "btnLineLayer3";
			this.btnLineLayer3.Size = new System.Drawing.Size(32, 24);
			this.btnLineLayer3.TabIndex = 36;
			this.btnLineLayer3.UseVisualStyleBackColor = true;
			////lblLineLayer3
			//
			this.lblLineLayer3.Location = new System.Drawing.Point(155, 244);
			this.lblLineLayer3.Name = "lblLineLayer3";
			this.lblLineLayer3.Size = new System.Drawing.Size(71, 20);
			this.lblLineLayer3.TabIndex = 34;
			this.lblLineLayer3.Text = "3. Layer:";
			////txtLineWidth3
			//
			this.txtLineWidth3.Location = new System.Drawing.Point(453, 268);
			this.txtLineWidth3.Name = "txtLineWidth3";
			this.txtLineWidth3.Size = new System.Drawing.Size(30, 20);
			this.txtLineWidth3.TabIndex = 41;
			////lblLineWidth3
			//
			this.lblLineWidth3.Location = new System.Drawing.Point(376, 268);
			this.lblLineWidth3.Name = "lblLineWidth3";
			this.lblLineWidth3.Size = new System.Drawing.Size(54, 20);
			this.lblLineWidth3.TabIndex = 40;
			this.lblLineWidth3.Text = "3. Breite:";
			////chkTemp3
			//
			this.chkTemp3.Location = new System.Drawing.Point(232, 290);
			this.chkTemp3.Name = "chkTemp3";
			this.chkTemp3.RightToLeft = RightToLeft.Yes;
			this.chkTemp3.Size = new System.Drawing.Size(109, 17);
			this.chkTemp3.TabIndex = 42;
			this.chkTemp3.Text = "Temporär";
			this.chkTemp3.UseVisualStyleBackColor = true;
			////chkTemp2
			//
			this.chkTemp2.Location = new System.Drawing.Point(232, 215);
			this.chkTemp2.Name = "chkTemp2";
			this.chkTemp2.RightToLeft = RightToLeft.Yes;
			this.chkTemp2.Size = new System.Drawing.Size(109, 17);
			this.chkTemp2.TabIndex = 31;
			this.chkTemp2.Text = "Temporär";
			this.chkTemp2.UseVisualStyleBackColor = true;
			////txtLineWidth2
			//
			this.txtLineWidth2.Location = new System.Drawing.Point(453, 194);
			this.txtLineWidth2.Name = "txtLineWidth2";
			this.txtLineWidth2.Size = new System.Drawing.Size(30, 20);
			this.txtLineWidth2.TabIndex = 30;
			////lblLineWidth2
			//
			this.lblLineWidth2.Location = new System.Drawing.Point(378, 194);
			this.lblLineWidth2.Name = "lblLineWidth2";
			this.lblLineWidth2.Size = new System.Drawing.Size(52, 20);
			this.lblLineWidth2.TabIndex = 29;
			this.lblLineWidth2.Text = "2. Breite:";
			////txtDist3
			//
			this.txtDist3.Location = new System.Drawing.Point(453, 221);
			this.txtDist3.Name = "txtDist3";
			this.txtDist3.Size = new System.Drawing.Size(30, 20);
			this.txtDist3.TabIndex = 33;
			////lblDist3
			//
			this.lblDist3.Location = new System.Drawing.Point(377, 221);
			this.lblDist3.Name = "lblDist3";
			this.lblDist3.Size = new System.Drawing.Size(53, 20);
			this.lblDist3.TabIndex = 32;
			this.lblDist3.Text = "Abstand:";
			////txtDist2
			//
			this.txtDist2.Location = new System.Drawing.Point(453, 143);
			this.txtDist2.Name = "txtDist2";
			this.txtDist2.Size = new System.Drawing.Size(30, 20);
			this.txtDist2.TabIndex = 22;
			////lblDist2
			//
			this.lblDist2.Location = new System.Drawing.Point(379, 145);
			this.lblDist2.Name = "lblDist2";
			this.lblDist2.Size = new System.Drawing.Size(50, 20);
			this.lblDist2.TabIndex = 21;
			this.lblDist2.Text = "Abstand:";
			////chkTemp1
			//
			this.chkTemp1.Location = new System.Drawing.Point(232, 143);
			this.chkTemp1.Name = "chkTemp1";
			this.chkTemp1.RightToLeft = RightToLeft.Yes;
			this.chkTemp1.Size = new System.Drawing.Size(109, 17);
			this.chkTemp1.TabIndex = 20;
			this.chkTemp1.Text = "Temporär";
			this.chkTemp1.UseVisualStyleBackColor = true;
			////txtLineWidth1
			//
			this.txtLineWidth1.Location = new System.Drawing.Point(453, 117);
			this.txtLineWidth1.Name = "txtLineWidth1";
			this.txtLineWidth1.Size = new System.Drawing.Size(30, 20);
			this.txtLineWidth1.TabIndex = 19;
			////lblLineWidth1
			//
			this.lblLineWidth1.Location = new System.Drawing.Point(379, 119);
			this.lblLineWidth1.Name = "lblLineWidth1";
			this.lblLineWidth1.Size = new System.Drawing.Size(51, 20);
			this.lblLineWidth1.TabIndex = 18;
			this.lblLineWidth1.Text = "1. Breite:";
			////cbLineCount
			//
			this.cbLineCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLineCount.FormattingEnabled = true;
			this.cbLineCount.Items.AddRange(new object[] {"1", "2", "3"});
			this.cbLineCount.Location = new System.Drawing.Point(232, 67);
			this.cbLineCount.Name = "cbLineCount";
			this.cbLineCount.Size = new System.Drawing.Size(48, 21);
			this.cbLineCount.TabIndex = 9;
			////lblLineCount
			//
			this.lblLineCount.Location = new System.Drawing.Point(155, 69);
			this.lblLineCount.Name = "lblLineCount";
			this.lblLineCount.Size = new System.Drawing.Size(71, 20);
			this.lblLineCount.TabIndex = 8;
			this.lblLineCount.Text = "Linienanzahl:";
			////lblLineBase
			//
			this.lblLineBase.Location = new System.Drawing.Point(360, 69);
			this.lblLineBase.Name = "lblLineBase";
			this.lblLineBase.Size = new System.Drawing.Size(67, 20);
			this.lblLineBase.TabIndex = 10;
			this.lblLineBase.Text = "Bezugslinie:";
			////cbLineBase
			//
			this.cbLineBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLineBase.FormattingEnabled = true;
			this.cbLineBase.Items.AddRange(new object[] {"1", "2", "3"});
			this.cbLineBase.Location = new System.Drawing.Point(435, 67);
			this.cbLineBase.Name = "cbLineBase";
			this.cbLineBase.Size = new System.Drawing.Size(48, 21);
			this.cbLineBase.TabIndex = 11;
			////pbLineWidth1
			//
			this.pbLineWidth1.Location = new System.Drawing.Point(436, 119);
			this.pbLineWidth1.Name = "pbLineWidth1";
			this.pbLineWidth1.Size = new System.Drawing.Size(16, 16);
			this.pbLineWidth1.TabIndex = 47;
			this.pbLineWidth1.TabStop = false;
			////pbLineWidth2
			//
			this.pbLineWidth2.Location = new System.Drawing.Point(436, 196);
			this.pbLineWidth2.Name = "pbLineWidth2";
			this.pbLineWidth2.Size = new System.Drawing.Size(16, 16);
			this.pbLineWidth2.TabIndex = 48;
			this.pbLineWidth2.TabStop = false;
			////pbLineWidth3
			//
			this.pbLineWidth3.Location = new System.Drawing.Point(436, 269);
			this.pbLineWidth3.Name = "pbLineWidth3";
			this.pbLineWidth3.Size = new System.Drawing.Size(16, 16);
			this.pbLineWidth3.TabIndex = 49;
			this.pbLineWidth3.TabStop = false;
			////pbDist2
			//
			this.pbDist2.Location = new System.Drawing.Point(436, 145);
			this.pbDist2.Name = "pbDist2";
			this.pbDist2.Size = new System.Drawing.Size(16, 16);
			this.pbDist2.TabIndex = 50;
			this.pbDist2.TabStop = false;
			////pbDist3
			//
			this.pbDist3.Location = new System.Drawing.Point(436, 222);
			this.pbDist3.Name = "pbDist3";
			this.pbDist3.Size = new System.Drawing.Size(16, 16);
			this.pbDist3.TabIndex = 51;
			this.pbDist3.TabStop = false;
			////LinePage
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pbDist3);
			this.Controls.Add(this.pbDist2);
			this.Controls.Add(this.pbLineWidth3);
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
			this.Controls.Add(this.txtDist3);
			this.Controls.Add(this.lblDist3);
			this.Controls.Add(this.chkTemp2);
			this.Controls.Add(this.txtLineWidth2);
			this.Controls.Add(this.lblLineWidth2);
			this.Controls.Add(this.chkTemp3);
			this.Controls.Add(this.txtLineWidth3);
			this.Controls.Add(this.lblLineWidth3);
			this.Controls.Add(this.btnLineType3);
			this.Controls.Add(this.txtLineType3);
			this.Controls.Add(this.lblLineType3);
			this.Controls.Add(this.txtLineLayer3);
			this.Controls.Add(this.btnLineLayer3);
			this.Controls.Add(this.lblLineLayer3);
			this.Controls.Add(this.btnLineType2);
			this.Controls.Add(this.txtLineType2);
			this.Controls.Add(this.lblLineType2);
			this.Controls.Add(this.txtLineLayer2);
			this.Controls.Add(this.btnLineLayer2);
			this.Controls.Add(this.lblLineLayer2);
			this.Controls.Add(this.btnLineType1);
			this.Controls.Add(this.txtLineType1);
			this.Controls.Add(this.lblLineType1);
			this.Controls.Add(this.txtLineLayer1);
			this.Controls.Add(this.btnLineLayer1);
			this.Controls.Add(this.lblLineLayer1);
			this.Name = "LinePage";
			this.Size = new System.Drawing.Size(494, 313);
			this.Controls.SetChildIndex(this.lblLineLayer1, 0);
			this.Controls.SetChildIndex(this.btnLineLayer1, 0);
			this.Controls.SetChildIndex(this.txtLineLayer1, 0);
			this.Controls.SetChildIndex(this.lblLineType1, 0);
			this.Controls.SetChildIndex(this.txtLineType1, 0);
			this.Controls.SetChildIndex(this.btnLineType1, 0);
			this.Controls.SetChildIndex(this.lblLineLayer2, 0);
			this.Controls.SetChildIndex(this.btnLineLayer2, 0);
			this.Controls.SetChildIndex(this.txtLineLayer2, 0);
			this.Controls.SetChildIndex(this.lblLineType2, 0);
			this.Controls.SetChildIndex(this.txtLineType2, 0);
			this.Controls.SetChildIndex(this.btnLineType2, 0);
			this.Controls.SetChildIndex(this.lblLineLayer3, 0);
			this.Controls.SetChildIndex(this.btnLineLayer3, 0);
			this.Controls.SetChildIndex(this.txtLineLayer3, 0);
			this.Controls.SetChildIndex(this.lblLineType3, 0);
			this.Controls.SetChildIndex(this.txtLineType3, 0);
			this.Controls.SetChildIndex(this.btnLineType3, 0);
			this.Controls.SetChildIndex(this.lblLineWidth3, 0);
			this.Controls.SetChildIndex(this.txtLineWidth3, 0);
			this.Controls.SetChildIndex(this.chkTemp3, 0);
			this.Controls.SetChildIndex(this.lblLineWidth2, 0);
			this.Controls.SetChildIndex(this.txtLineWidth2, 0);
			this.Controls.SetChildIndex(this.chkTemp2, 0);
			this.Controls.SetChildIndex(this.lblDist3, 0);
			this.Controls.SetChildIndex(this.txtDist3, 0);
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
			this.Controls.SetChildIndex(this.pbLineWidth3, 0);
			this.Controls.SetChildIndex(this.pbDist2, 0);
			this.Controls.SetChildIndex(this.pbDist3, 0);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLineWidth1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLineWidth2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLineWidth3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbDist2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbDist3)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion Code generated by the Forms designer

		/// <summary>
		/// Activates the page.
		/// </summary>
		/// <remarks>
		/// <para>To react to the activation of the page, override this method as necessary,
		/// being sure to call the base class method <em>before</em> performing your own
		/// operations.</para>
		/// </remarks> <returns><em>True</em> if the activations succeeded, <em>false</em> to refuse activation.</returns>
		protected override bool OnSetActive(){
			if (!base.OnSetActive()){
				return false;
			}

			this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);

			return true;
		}

		/// <summary>
		/// Called when the user clicks the Back button.
		/// </summary>
		/// <remarks>
		/// To support the back operation, override this method as necessary, being sure to
		/// call the base class method <em><strong>after</strong></em> performing your own
		/// operations.
		/// </remarks> <returns>
		/// <para>The identifier of the previous page if the back operation succeeded,</para>
		/// <p><em>null</em> to retain the current page.</p>
		/// </returns>
		protected override string OnWizardBack(){
			this.dlgWiz.UpdateTaskStatus(3, false);
			return this.dlgWiz.msg.lblWizPageNameTitle;
		}

		/// <summary>
		/// Called when the user clicks the Next button.
		/// </summary>
		/// <remarks>
		/// <para>To support the next operation, override this method as necessary,
		/// being sure to call the base class method <em><strong>after</strong></em>
		/// performing your own operations.</para>
		/// </remarks>
		protected override string OnWizardNext(){
			this.dlgWiz.UpdateTaskStatus(3, true);
			return this.dlgWiz.msg.lblWizPageBalanceTitle;
		}

		/// <summary>
		/// Click event happened, if the LineType Button was clicked.
		/// The line type selection dialog is opened and the chosen line type file and line type are stored.
		/// <param name=" sender">The button which called the event.</param>
		/// <param name="e">The standard e-parameter for click events.</param>
		/// </summary>
		private void btnLineType_Click(Object sender, System.EventArgs e){
			int LINE_TYPE_LENGTH = 256;
			System.Text.StringBuilder lineFile = null;
			System.Text.StringBuilder type = null;
			string arxPath = "";

			//dialog windows for line selection
			if(sender == this.btnLineType1){
				lineFile = new System.Text.StringBuilder(this.lineFile1, LINE_TYPE_LENGTH);
				type = new System.Text.StringBuilder(this.txtLineType1.Text, LINE_TYPE_LENGTH);
			}
			if(sender == this.btnLineType2){
				lineFile = new System.Text.StringBuilder(this.lineFile2, LINE_TYPE_LENGTH);
				type = new System.Text.StringBuilder(this.txtLineType2.Text, LINE_TYPE_LENGTH);
			}
			if(sender == this.btnLineType3){
				lineFile = new System.Text.StringBuilder(this.lineFile3, LINE_TYPE_LENGTH);
				type = new System.Text.StringBuilder(this.txtLineType3.Text, LINE_TYPE_LENGTH);
			}
			//line choosing dialogWindow
			try{
				if(this.dlgWiz.dlgMain != null && this.dlgWiz.dlgMain.dbPath != "")
					arxPath = System.IO.Path.GetDirectoryName(dlgWiz.dlgMain.dbPath);

				if(type != null)
					ARXCallPzv.Pzv_CB_GetLTypeFile(arxPath, lineFile, type, LINE_TYPE_LENGTH);
			}catch{}

			if(sender == this.btnLineType1){
				this.lineFile1 = lineFile.ToString();
				this.txtLineType1.Text = type.ToString();
			}
			if(sender == this.btnLineType2){
				this.lineFile2 = lineFile.ToString();
				this.txtLineType2.Text = type.ToString();
			}
			if(sender == this.btnLineType3){
				this.lineFile3 = lineFile.ToString();
				this.txtLineType3.Text = type.ToString();
			}
		}

		/// <summary>
		/// Change number of lines to display.
		/// </summary>
		protected void cbLineCount_SelectedIndexChanged(Object sender, System.EventArgs e){
			int lineCount = this.cbLineCount.SelectedIndex + 1;
			this.ShowLine(2, (lineCount > 1));
			this.ShowLine(3, (lineCount > 2));
			this.UpdateLineBase(lineCount);
		}

		/// <summary>
		/// Change line base to remove "Temporary" box for that.
		/// </summary>
		protected void cbLineBase_SelectedIndexChanged(Object sender, System.EventArgs e){
			this.UpdateTemp(this.cbLineCount.SelectedIndex + 1, this.cbLineBase.SelectedIndex + 1);
		}

		/// <summary>
		/// Shows or hides the lines 2 or 3.
		/// </summary>
		/// <param name="lineNr">The number of line (2 or 3).</param>
		/// <param name="isVisible">Determines whether the lines are visible.</param>
		internal void ShowLine(int lineNr, bool isVisible){
			if(lineNr == 2){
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
			if(lineNr == 3){
				this.lblDist3.Visible = isVisible;
				this.txtDist3.Visible = isVisible;
				this.pbDist3.Visible = isVisible;

				this.lblLineLayer3.Visible = isVisible;
				this.txtLineLayer3.Visible = isVisible;
				this.btnLineLayer3.Visible = isVisible;

				this.lblLineType3.Visible = isVisible;
				this.txtLineType3.Visible = isVisible;
				this.btnLineType3.Visible = isVisible;

				this.chkTemp3.Visible = isVisible;

				this.lblLineWidth3.Visible = isVisible;
				this.txtLineWidth3.Visible = isVisible;
				this.pbLineWidth3.Visible = isVisible;
			}
		}

		/// <summary>
		/// Updates the temp.
		/// </summary>
		/// <param name="lineCount">The line count.</param>
		/// <param name="lineBaseNr">The line base nr.</param>
		internal void UpdateTemp(int lineCount, int lineBaseNr){
			this.chkTemp1.Visible = !(lineBaseNr == 1);
			this.chkTemp2.Visible = ((lineCount > 1) && (lineBaseNr != 2));
			this.chkTemp3.Visible = ((lineCount > 2) && (lineBaseNr != 3));
		}

		/// <summary>
		/// Updates the line base.
		/// </summary>
		internal void UpdateLineBase(int lineCount){
			int tmp = this.cbLineBase.SelectedIndex;
			this.cbLineBase.Items.Clear();
			for(int i = 1; i <= lineCount; i++)
				this.cbLineBase.Items.Add(i.ToString());
			if(tmp < this.cbLineBase.Items.Count){
				this.cbLineBase.SelectedIndex = tmp;
			}else{
				this.cbLineBase.SelectedIndex = 0;
			}
		}

	}
}
