/*
 * Lets the user lay out the wizard's selected legend fields on a grid by dragging buttons inside a
 * scrolling panel, and edit each field's text options or, for the picture field, its hatch and
 * symbol frame sizes. OnSetActive rebuilds one button per selected field with a non-empty name
 * from the parent wizard's field list, placing each at its stored row and column or at a default
 * cell. The mouse handlers drag a button, snap it to the cell under its centre on release, and
 * swap it with a field already in that cell, writing the indices back to the shared field objects.
 * Each button's context menu opens one of two dialogs created once in the constructor. The frame
 * dialog can close with Retry from its pick buttons, which leaves a flag set so OnSetVisible
 * reopens it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SMS.Windows.Forms;
using ExplorerControls;

namespace SYBETO.UI.Manager.Wizards
{
    /// <summary>
    /// Summary description for RearrangePLLegPage.
    /// </summary>
    internal class RearrangePLLegPage : InteriorWizardPage
    {
        /// <summary>
        /// Holds only the field buttons, so the swap loop in btnField_MouseUp can treat every child
        /// control as a Button.
        /// </summary>
        internal System.Windows.Forms.Panel panelArrange;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The button being dragged, or null when no drag is in progress. It is set on a left
        /// MouseDown and cleared on every MouseUp of a button or the panel.
        /// </summary>
        private Button btnDrag;
        private int origX;
        private int origY;
        /// <summary>
        /// Cursor offset inside the button at the moment it was grabbed, in the button's own
        /// coordinates. MouseMove uses it to keep that grab point under the cursor.
        /// </summary>
        private int startX;
        private int startY;
        /// <summary>
        /// Grid cell size in pixels, used both to place buttons from their indices and to turn a
        /// dropped position back into indices.
        /// </summary>
        private int buttonWidth = 112;
        private int buttonHeight = 24;
        /// <summary>
        /// True while the picture field is selected and pinned to column 0, so other fields must
        /// start at column 1 or further right.
        /// </summary>
        private bool reserveFirstColumn;
        /// <summary>
        /// Both dialogs are created once and reused for every field, so values shown in them come
        /// from whatever the opening code loads before each ShowDialog.
        /// </summary>
        internal WizFrmPLLegFrame dlgFrame;
        internal WizFrmPLLegProperties dlgProperties;
        private System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// Wizard passed to the constructor and used for messages and field data. OnSetActive, the
        /// navigation handlers and MouseUp instead read Parent into a local of the same name.
        /// </summary>
        DlgWiz dlgWiz;
        /// <summary>
        /// Set by either pick button in the frame dialog. It stays true after the dialog returns
        /// Retry, and OnSetVisible then reopens the dialog until it closes any other way.
        /// </summary>
        private bool restartDlgFrame = false;
		
        /// <summary>
        /// The wizard must be assigned before UpdateMsgText, which reads its message texts. The
        /// pick button handlers are wired once here, on the single frame dialog instance.
        /// </summary>
        public RearrangePLLegPage(DlgWiz dlgWiz)
        {
            this.dlgWiz = dlgWiz;
            InitializeComponent();
            
            dlgFrame      = new WizFrmPLLegFrame();
            dlgProperties = new WizFrmPLLegProperties();
            
            UpdateMsgText();

            panelArrange.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelArrange_MouseDown);
            panelArrange.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelArrange_MouseUp);
            panelArrange.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelArrange_MouseMove);
            dlgFrame.btnPickHatchFrame.Click  += new System.EventHandler(this.btnPickHatchFrame_Click);
            dlgFrame.btnPickSymbolFrame.Click += new System.EventHandler(this.btnPickSymbolFrame_Click);
        }

        #region setLanguage
        /// <summary> 
        /// Update all localizable controls in this page to the customer's current language.
        /// </summary> 
        /// <remarks>
        /// Typically, this means get all the localizable string assets (such as prompt strings, 
        /// menus, dialog text, etc.) from the current resource (and null in the case of the English resource).
        /// </remarks>
        public override void UpdateMsgText()
        {
            // Only the header texts are set here; the dialog texts are localised each time the
            // context menu opens them.
            m_titleLabel.Text    = dlgWiz.msg.lblWizPageRearrangePLLegTitle;
            m_subtitleLabel.Text = dlgWiz.msg.lblWizPageRearrangePLLegSubtitle;
        }
        #endregion // setLanguage

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RearrangePLLegPage));
            this.panelArrange = new System.Windows.Forms.Panel();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // panelArrange
            // 
            this.panelArrange.AllowDrop = true;
            this.panelArrange.AutoScroll = true;
            this.panelArrange.BackColor = System.Drawing.SystemColors.Window;
            this.panelArrange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelArrange.Location = new System.Drawing.Point(155, 65);
            this.panelArrange.Name = "panelArrange";
            this.panelArrange.Size = new System.Drawing.Size(338, 242);
            this.panelArrange.TabIndex = 6;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "PropertiesHS.png");
            this.imageList.Images.SetKeyName(1, "WizPLLegPickBlock.png");
            this.imageList.Images.SetKeyName(2, "WizPLLegPickHatch.png");
            // 
            // RearrangePLLegPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelArrange);
            this.Name = "RearrangePLLegPage";
            this.Controls.SetChildIndex(this.panelArrange, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Returns false without touching the panel if the base page refuses activation. Otherwise
        /// it clears the panel and rebuilds every button from the field data, so positions always
        /// come from the field objects and not from earlier buttons.
        /// </summary>
        protected override bool OnSetActive()
        {
            if (!base.OnSetActive())
            {
                return false;
            }

            // Clearing first keeps buttons from an earlier activation from piling up alongside the
            // new ones.
            panelArrange.Controls.Clear();
            
            //extract selected fields
            DlgWiz dlgWiz = (DlgWiz)Parent;
            if (dlgWiz != null)
            {
                // Unplaced fields are appended below the existing rows, starting at the wizard's
                // rowCount and going down one row each.
                int r = ((DlgWizPLLeg)dlgWiz).rowCount;
                int c = 0;
                bool isReserve = false;
                // Reset on every activation so that a picture field deselected since last time no
                // longer reserves column 0.
                reserveFirstColumn = false;

                //if field KeyPLLegPicture is selected then this field will be dispalyed at column '0',
                //and the other fields will arrange in column '1'.
                //Otherwise, all the fields will display in column '0'
                foreach (PLLegField field in ((DlgWizPLLeg)dlgWiz).fields)
                {
                    // The first pass only classifies the fields. The second pass needs to know
                    // beforehand both whether the picture is present and whether any other field
                    // already sits in column 0.
                    if (field.selected)
                    {
                        // The picture field is always put at row 0, column 0. This reserves the
                        // first column for this activation.
                        if (field.fieldKey == ((DlgWizPLLeg)dlgWiz).keyPLLegPicture)
                        {
                            field.idxTop = 0;
                            field.idxLeft = 0;
                            c = 1;
                            reserveFirstColumn = true;
                        }
                        else if (field.idxLeft == 0)
                        {
                            // Marks that some other selected field already uses column 0, which
                            // the picture now claims, so placed fields must move right by one.
                            isReserve = true;
                        }
                    }
                }
                
                foreach (PLLegField field in ((DlgWizPLLeg)dlgWiz).fields)
                {
                    // Fields with an empty name get no button, although the first pass still
                    // counted them.
                    if (field.selected && field.fieldName != "")
                    {
                        Button btnField = new Button();
                        btnField.Tag = field;
                        btnField.Name = field.fieldKey;
                        btnField.Text = field.fieldName;
                        btnField.Width = buttonWidth;
                        btnField.Height = buttonHeight;
                        btnField.FlatStyle = FlatStyle.Flat;
                        btnField.BackColor = System.Drawing.SystemColors.ActiveCaption;
                        btnField.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                           
                        // An index of -1 marks a field that has never been placed. It goes into
                        // column c, which is 1 when the picture was found and 0 otherwise.
                        if( field.idxTop == -1 || field.idxLeft == -1)
                        {
                            //initialize default position (Row:r ; Column: c)
                            field.idxTop = r;
                            field.idxLeft = c;
                            r++;
                        }
                        else
                        {
                            // Only placed fields are shifted, and each one moves, not just those
                            // in column 0. For example, with the picture selected, fields at
                            // columns 0 and 1 end up in columns 1 and 2, which keeps their
                            // relative layout. Once shifted, nothing else is in column 0, so
                            // re-entering the page unchanged does not shift them again.
                            if (reserveFirstColumn)
                            {
                                if (isReserve && field.fieldKey != ((DlgWizPLLeg)dlgWiz).keyPLLegPicture)
                                {
                                    field.idxLeft ++;
                                }
                            }
                        }
                        // Cell indices become pixels at the cell size; for example, row 3 and
                        // column 1 give Top 72 and Left 112. No scroll offset is added because the
                        // panel has just been cleared.
                        btnField.Top = buttonHeight * field.idxTop;
                        btnField.Left = buttonWidth * field.idxLeft;

                        // The menu item keeps a reference to this button, and the button's Tag
                        // keeps the field, which is how the Properties click finds the field to
                        // edit.
                        CreateContextMenu(btnField);
                        
                        //register events
                        btnField.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnField_MouseDown);
                        btnField.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnField_MouseMove);
                        btnField.MouseUp  += new System.Windows.Forms.MouseEventHandler(this.btnField_MouseUp);						
                                                
                        //add button to panel
                        panelArrange.Controls.Add(btnField);
                    }
                }
            }
            // Both Back and Next are enabled because nothing on this page has to be filled in
            // before moving on.
            Wizard.SetWizardButtons(WizardButton.Back|WizardButton.Next);
            return true;
        }

        /// <summary>
        /// Reopens the frame dialog after a pick button closed it with Retry, reloading the text
        /// boxes from the wizard's stored sizes. On Retry nothing is saved, so values typed before
        /// the pick are replaced by the stored ones.
        /// </summary>
        protected override void OnSetVisible()
        {
            if (restartDlgFrame)
            {
                dlgFrame.txtHatchWidth.Text = ((DlgWizPLLeg)dlgWiz).GetHatchWidth();
                dlgFrame.txtHatchHeight.Text = ((DlgWizPLLeg)dlgWiz).GetHatchHeight();
                dlgFrame.txtSymbolWidth.Text = ((DlgWizPLLeg)dlgWiz).GetBlockWidth();
                dlgFrame.txtSymbolHeight.Text = ((DlgWizPLLeg)dlgWiz).GetBlockHeight();
                
                // OK writes all four sizes back to the wizard. Cancel discards them and clears the
                // flag; Retry keeps the flag so the dialog comes back again.
                DialogResult rc = dlgFrame.ShowDialog(this);
                if (rc == DialogResult.OK)
                {
                    ((DlgWizPLLeg)dlgWiz).SetHatchWidth(dlgFrame.txtHatchWidth.Text);
                    ((DlgWizPLLeg)dlgWiz).SetHatchHeight(dlgFrame.txtHatchHeight.Text);
                    ((DlgWizPLLeg)dlgWiz).SetBlockWidth(dlgFrame.txtSymbolWidth.Text);
                    ((DlgWizPLLeg)dlgWiz).SetBlockHeight(dlgFrame.txtSymbolHeight.Text);
                }
                if (rc != DialogResult.Retry)
                {
                    restartDlgFrame = false;
                }
            }
        }

        /// <summary>
        /// Create a ContextMenu, and add 2 menuItem, MenuItem 1 is Properities...
        /// When user click this menuItem 1, a dialog will pop up to allow user 
        /// to set the large fonts or to type the prefix, suffix for each field.
        /// </summary>
        /// <param name="btnField">A selected navigate button</param>
        public void CreateContextMenu(Button btnField)
        {
            //config ContextMenu
            ContextMenuStrip btnMenu       = new ContextMenuStrip();
            // Only one item is added, the Properties entry, shown with the first image in the
            // list.
            ClonableToolStripMenuItem menuPro = new ClonableToolStripMenuItem();
            menuPro.Text	= dlgWiz.msg.mnuWizPageRearrangeProperties;
            menuPro.Image = imageList.Images[0];
            // Stores the button so the shared click handler can tell which field the menu belongs
            // to.
            menuPro.Tag = btnField;

            //register event
            menuPro.Click += new System.EventHandler(this.ctxMnuButton_PropertiesItem_Click);

            //add sub menuItem
            btnMenu.SuspendLayout();
            btnMenu.Items.Add(menuPro);
            btnMenu.ResumeLayout(false);
            
            // Each button gets its own menu instance.
            btnField.ContextMenuStrip = btnMenu;
            btnField.ResumeLayout(false);
            btnField.PerformLayout();
        }

        /// <summary>
        /// Walks from menu item to button to field through the Tag values and does nothing if
        /// either link is missing. The picture field opens the frame dialog; every other field
        /// opens the properties dialog.
        /// </summary>
        private void ctxMnuButton_PropertiesItem_Click(object sender, System.EventArgs e)
        {
            Button btnField = ((ClonableToolStripMenuItem)sender).Tag as Button;
            if (btnField != null)
            {
                PLLegField field = btnField.Tag as PLLegField;
                if (field != null)
                {
                    if (field.fieldKey == ((DlgWizPLLeg)dlgWiz).keyPLLegPicture) //Hatch, Symbol
                    {
                        // Images 1 and 2 are the block and hatch pick icons, matching the key
                        // names set in InitializeComponent.
                        dlgFrame.btnPickSymbolFrame.Image = this.imageList.Images[1];
                        dlgFrame.btnPickHatchFrame.Image = this.imageList.Images[2];

                        dlgFrame.Text = dlgWiz.msg.lblWizPageFramePLLegTitle;
                        dlgFrame.gbSymbolFrame.Text = dlgWiz.msg.lblWizPageFramePLLegSymbol;
                        dlgFrame.gbHatchFrame.Text = dlgWiz.msg.lblWizPageFramePLLegHatch;
                        dlgFrame.lblSymbolHeight.Text = dlgWiz.msg.lblWizPageFramePLLegHeight;
                        dlgFrame.lblSymbolWidth.Text = dlgWiz.msg.lblWizPageFramePLLegWidth;
                        dlgFrame.btnPickSymbolFrame.Text = dlgWiz.msg.btnWizPageFramePLLegPick;
                        dlgFrame.lblhatchHeight.Text = dlgWiz.msg.lblWizPageFramePLLegHeight;
                        dlgFrame.lblHatchWidth.Text = dlgWiz.msg.lblWizPageFramePLLegWidth;
                        dlgFrame.btnPickHatchFrame.Text = dlgWiz.msg.btnWizPageFramePLLegPick;
                        dlgFrame.btnOK.Text = dlgWiz.msg.btnWizOK;
                        dlgFrame.btnCancel.Text = dlgWiz.msg.btnWizCancel;
                        dlgFrame.btnHelp.Text = dlgWiz.msg.btnWizHelp;

                        // Sizes come from the wizard as text and go back unchanged on OK; no
                        // parsing happens on this page.
                        dlgFrame.txtHatchWidth.Text = ((DlgWizPLLeg)dlgWiz).GetHatchWidth();
                        dlgFrame.txtHatchHeight.Text = ((DlgWizPLLeg)dlgWiz).GetHatchHeight();
                        dlgFrame.txtSymbolWidth.Text = ((DlgWizPLLeg)dlgWiz).GetBlockWidth();
                        dlgFrame.txtSymbolHeight.Text = ((DlgWizPLLeg)dlgWiz).GetBlockHeight();
                        
                        // Same result handling as in OnSetVisible: a pick button ends the dialog
                        // with Retry, leaving restartDlgFrame set so the dialog is shown again
                        // later.
                        DialogResult rc = dlgFrame.ShowDialog(this);
                        if (rc == DialogResult.OK)
                        {
                            ((DlgWizPLLeg)dlgWiz).SetHatchWidth(dlgFrame.txtHatchWidth.Text);
                            ((DlgWizPLLeg)dlgWiz).SetHatchHeight(dlgFrame.txtHatchHeight.Text);
                            ((DlgWizPLLeg)dlgWiz).SetBlockWidth(dlgFrame.txtSymbolWidth.Text);
                            ((DlgWizPLLeg)dlgWiz).SetBlockHeight(dlgFrame.txtSymbolHeight.Text);
                        }
                        if (rc != DialogResult.Retry)
                        {
                            restartDlgFrame = false;
                        }
                    }
                    else
                    {
                        // Labels are assigned before every showing so that the one shared dialog
                        // always shows the current language.
                        dlgProperties.gbPosition.Text           = dlgWiz.msg.gbWizPagePropertiesPLLegPosition;
                        dlgProperties.rbLeft.Text               = dlgWiz.msg.rbWizPagePropertiesPLLegLeft;
                        dlgProperties.rbRight.Text              = dlgWiz.msg.rbWizPagePropertiesPLLegRight;
                        dlgProperties.rbCenter.Text             = dlgWiz.msg.rbWizPagePropertiesPLLegCenter;
                        dlgProperties.lblPreText.Text           = dlgWiz.msg.lblWizPagePropertiesPLLegPreText;
                        dlgProperties.lblAfterText.Text         = dlgWiz.msg.lblWizPagePropertiesPLLegAfterText;
                        dlgProperties.btnOK.Text                = dlgWiz.msg.btnWizOK;
                        dlgProperties.btnCancel.Text            = dlgWiz.msg.btnWizCancel;
                        dlgProperties.btnHelp.Text              = dlgWiz.msg.btnWizHelp;
                        // Any þ marker added when the value was last saved is trimmed off both
                        // ends for display; the same character is trimmed wherever it appears at
                        // the ends.
                        dlgProperties.txtAfterText.Text         = field.suffix.Trim('þ');
                        dlgProperties.txtPreText.Text           = field.prefix.Trim('þ');
                        // Justification is stored as 0 left, 1 right, 2 center. A value outside
                        // these leaves all three buttons unchecked.
                        dlgProperties.rbLeft.Checked            = (field.justification == 0);
                        dlgProperties.rbRight.Checked           = (field.justification == 1);
                        dlgProperties.rbCenter.Checked          = (field.justification == 2);
                        // Changes are written straight into the shared field object, and only when
                        // the user confirms with OK.
                        if (dlgProperties.ShowDialog(this) == DialogResult.OK)
                        {
                            field.suffix = dlgProperties.txtAfterText.Text;
                            // A space at either end is enclosed by a þ marker, so " kg" is stored
                            // as "þ kg" and "m " as "m þ". The Trim above removes the markers when
                            // the dialog reopens.
                            if (field.suffix.StartsWith(" ")) { field.suffix = "þ" + field.suffix; }
                            if (field.suffix.EndsWith(" "))   { field.suffix = field.suffix + "þ" ; }
                            field.prefix = dlgProperties.txtPreText.Text;
                            if (field.prefix.StartsWith(" ")) { field.prefix = "þ" + field.prefix; }
                            if (field.prefix.EndsWith(" "))   { field.prefix = field.prefix + "þ" ; }
                            // If no radio button is checked, the stored justification stays as it
                            // was.
                            if (dlgProperties.rbLeft.Checked) { field.justification = 0; }
                            else if (dlgProperties.rbRight.Checked) { field.justification = 1; }
                            else if (dlgProperties.rbCenter.Checked) { field.justification = 2; }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closing with Retry rather than OK or Cancel is what tells the result checks to keep
        /// restartDlgFrame set.
        /// </summary>
        private void btnPickSymbolFrame_Click(object sender, System.EventArgs e)
        {
            restartDlgFrame = true;
            // Setting DialogResult before Close makes ShowDialog return Retry to whichever code
            // opened the dialog.
            dlgFrame.DialogResult = DialogResult.Retry;
            dlgFrame.Close();
        }

        private void btnPickHatchFrame_Click(object sender, System.EventArgs e)
        {
            restartDlgFrame = true;
            dlgFrame.DialogResult = DialogResult.Retry;
            dlgFrame.Close();
        }

        /// <summary>
        /// Records the page as not completed before going back, whenever the wizard parent is
        /// present.
        /// </summary>
        protected override string OnWizardBack()
        {            
            DlgWiz dlgWiz = (DlgWiz)Parent;
            if (dlgWiz != null)
            {
                dlgWiz.UpdateTaskStatus(this, false);
            }
            return base.OnWizardBack();           				
        }

        /// <summary>
        /// Records the page as completed and only then asks the base class where to go. Without a
        /// wizard parent it returns null and records nothing.
        /// </summary>
        protected override string OnWizardNext()
        {            
            DlgWiz dlgWiz = (DlgWiz)Parent;
            if (dlgWiz != null)
            {
                dlgWiz.UpdateTaskStatus(this, true);
                return base.OnWizardNext();
            }
            else
            {
                return null;
            }
        }

        #region event handling operation
        /// <summary>
        /// Only the left button starts a drag. The drag state covers the grabbed button, its
        /// starting position and the grab point within it.
        /// </summary>
        private void btnField_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                /* If the arguments send from MouseDown equal to left mouse button, 
                 * dispatch function will start dragging operation
                 * otherwise, do some the other operations 
                 */

                //point to the button
                Button btnField = (sender as Button);
                if (btnField != null)
                {
                    //processing button to let it display in the frount panel
                    btnDrag = btnField;
                    // Bringing the button to the front keeps it drawn above the others while it
                    // passes over them.
                    btnField.BringToFront();

                    origX = btnField.Left;
                    origY = btnField.Top;
                    startX = e.X;
                    startY = e.Y;						
                }
                else
                {
                    btnDrag = null;
                }
            }
        }

        /// <summary>
        /// Moves the button by how far the cursor has moved relative to the grab point. For
        /// example, grabbed at X 10, a move to X 15 shifts Left by 5, after which the cursor is
        /// back at X 10 within the button.
        /// </summary>
        private void btnField_MouseMove(object sender, MouseEventArgs e)
        {
            //only do when there is a selected button
            if (btnDrag != null)
            {
                //moving button's location
                btnDrag.Left += e.X - startX;
                btnDrag.Top  += e.Y - startY;
            }
        }

        /// <summary>
        /// Snaps the dropped button to the cell under its centre, swaps it with any field already
        /// in that cell, and clears the drag state in every case.
        /// </summary>
        private void btnField_MouseUp(object sender, MouseEventArgs e)
        {
            if (btnDrag != null)
            {
                //extract data in selected button
                PLLegField selectedField = btnDrag.Tag as PLLegField;                 
                if (selectedField != null)
                {
                    //get the position of AutoScrollPosition
                    int autoScrPosX, autoScrPosY;
                    // AutoScrollPosition is zero or negative once the panel is scrolled, and
                    // control positions are relative to the visible area, so subtracting it
                    // converts to unscrolled content coordinates.
                    autoScrPosX = panelArrange.AutoScrollPosition.X;
                    autoScrPosY = panelArrange.AutoScrollPosition.Y;

                    /* Calculate the column and row value using the foumlar
                     * btnDrag.Left: the left position of selected button
                     * btnDrag.Top: the top position of selected button
                     * btnDrag.Width: the width of selected button
                     * btnDrag.Height: the height of selected button
                     * autoScrPosX: AutoScrollPosition's X axis
                     * autoScrPosY: AutoScrollPosition's Y axis
                     */
                    int x = (btnDrag.Left + btnDrag.Width / 2 - autoScrPosX)/ buttonWidth;
                    // Integer division gives the cell holding the button's centre. For example,
                    // Left 130 and Top 50 with no scroll give column (130+56)/112 = 1 and row
                    // (50+12)/24 = 2. Scrolled 50 pixels right, Left 62 still maps to
                    // (62+56+50)/112 = 1.
                    int y = (btnDrag.Top + btnDrag.Height / 2 - autoScrPosY)/ buttonHeight;

                    //setting position (Columns/Rows) for selected button
                    DlgWiz dlgWiz = (DlgWiz)Parent;
                    if (dlgWiz != null)
                    {
                        foreach (PLLegField field in ((DlgWizPLLeg)dlgWiz).fields)
                        {
                            // Fields are matched by name against the button text, so the dragged
                            // field itself is never chosen. The check does not look at whether a
                            // field is selected, and only the first match is moved.
                            if (field.fieldName != btnDrag.Text 
                                && field.idxLeft == x
                                && field.idxTop == y)
                            {
                                // The displaced field takes the dragged field's old cell, which
                                // has not been overwritten yet; this must happen before
                                // selectedField gets its new indices.
                                field.idxLeft = selectedField.idxLeft;
                                field.idxTop = selectedField.idxTop;
                                
                                foreach (Button btn in panelArrange.Controls)
                                {
                                    if (btn.Tag == field)
                                    {
                                        //calculate btn's position
                                        btn.Left = field.idxLeft * buttonWidth + autoScrPosX;
                                        // The scroll offset is added back so the button lands at
                                        // the right spot in the currently scrolled view.
                                        btn.Top = field.idxTop * buttonHeight + autoScrPosY;
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }

                    //setting new idxLeft, idxTop to Selected Button's tag data
                    selectedField.idxLeft = x;
                    // Written into the field object itself, so OnSetActive and the rest of the
                    // wizard see the new cell.
                    selectedField.idxTop = y;

                    //re-display the selected button
                    btnDrag.Left = x * buttonWidth + autoScrPosX;
                    // Snaps the button from its free drag position to the exact cell origin in the
                    // scrolled view.
                    btnDrag.Top = y * buttonHeight + autoScrPosY;

                    //make it visual in the panel
                    panelArrange.ScrollControlIntoView(btnDrag);
                }
            }

            //reset button selection
            btnDrag = null;
        }
		
        /// <summary>
        /// Intentionally empty; the panel's mouse down and move are wired in the constructor but do
        /// nothing.
        /// </summary>
        protected void panelArrange_MouseDown(object sender, MouseEventArgs e)
        {
        }

        protected void panelArrange_MouseMove(object sender, MouseEventArgs e)
        {
        }

        protected void panelArrange_MouseUp(object sender, MouseEventArgs e)
        {
            // A mouse release over the empty panel also ends any drag, without snapping or storing
            // a position.
            btnDrag = null;
        }

        #endregion // Events Handling Operation
    }
}
