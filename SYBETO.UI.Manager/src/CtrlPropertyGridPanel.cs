/*
 * The control hosts a PropertyGridEx that always shows categories, can add a save button to its
 * toolbar for certain managers, and lets two hyperlink properties be opened by double-click. The
 * constructor creates the double-click handler, then runs InitializeComponent, then forces
 * Categorized sort and hides the toolbar. AddSaveButton must be called afterwards to show the
 * toolbar. Each selection change stores the item's label and value text in currentLabel and
 * currentValue. The double-click handler later reads these two fields to open the value with
 * Process.Start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Manager
{
    /// <summary>
    /// Represents the PropertyGridEx which stores the selection combobox item properties
    /// </summary>
    public class CtrlPropertyGridPanel : UserControl
    {

        private IContainer components;
        internal PropertyGridEx ctrlPropertyGrid;
        internal ImageList imageList;
        internal ImageList imageListProp;
        private DlgMain dlgMain;
        /// <summary>
        /// One shared delegate instance, so the exact handler can be removed from a TextBox before
        /// being added again, avoiding duplicate subscriptions.
        /// </summary>
        private MouseEventHandler mouseEventHandler;
        /// <summary>
        /// Label and value text of the selected grid item; set on every selection change and read
        /// by the double-click handler.
        /// </summary>
        private string currentLabel;
        private string currentValue;
        internal ToolStripButton tbSave;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlPropertyGridPanel));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.imageListProp = new System.Windows.Forms.ImageList(this.components);
            this.ctrlPropertyGrid = new SYBETO.UI.Manager.PropertyGridEx();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "SaveHS.png");
            // 
            // imageListProp
            // 
            this.imageListProp.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListProp.ImageStream")));
            this.imageListProp.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListProp.Images.SetKeyName(0, "PzvLeg_20_13_HorizontalDistance.png");
            this.imageListProp.Images.SetKeyName(1, "PzvLeg_20_13_VerticalDistance.png");
            this.imageListProp.Images.SetKeyName(2, "PzvLeg_20_13_TextStyle.png");
            this.imageListProp.Images.SetKeyName(3, "PzvLeg_20_13_BoxHeaderDistance.png");
            this.imageListProp.Images.SetKeyName(4, "PzvLeg_20_13_BoxSize.png");
            this.imageListProp.Images.SetKeyName(5, "PzvLeg_20_13_HeaderBoxDistance.png");
            this.imageListProp.Images.SetKeyName(6, "PzvLeg_20_13_PositionDistance.png");
            this.imageListProp.Images.SetKeyName(7, "PzvLeg_20_13_TextHeight.png");
            // 
            // ctrlPropertyGrid
            // 
            this.ctrlPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPropertyGrid.Location = new System.Drawing.Point(0, 0);
            this.ctrlPropertyGrid.Name = "ctrlPropertyGrid";
            this.ctrlPropertyGrid.Size = new System.Drawing.Size(289, 359);
            this.ctrlPropertyGrid.TabIndex = 0;
            this.ctrlPropertyGrid.ToolStrip.AccessibleName = "ToolBar";
            this.ctrlPropertyGrid.ToolStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.ctrlPropertyGrid.ToolStrip.AllowMerge = false;
            this.ctrlPropertyGrid.ToolStrip.AutoSize = false;
            this.ctrlPropertyGrid.ToolStrip.CanOverflow = false;
            this.ctrlPropertyGrid.ToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.ctrlPropertyGrid.ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ctrlPropertyGrid.ToolStrip.Location = new System.Drawing.Point(0, 1);
            this.ctrlPropertyGrid.ToolStrip.Name = "";
            this.ctrlPropertyGrid.ToolStrip.Padding = new System.Windows.Forms.Padding(2, 0, 1, 0);
            this.ctrlPropertyGrid.ToolStrip.Size = new System.Drawing.Size(289, 25);
            this.ctrlPropertyGrid.ToolStrip.TabIndex = 1;
            this.ctrlPropertyGrid.ToolStrip.TabStop = true;
            this.ctrlPropertyGrid.ToolStrip.Text = "PropertyGridToolBar";
            this.ctrlPropertyGrid.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.ctrlPropertyGrid_SelectedGridItemChanged);
            // 
            // CtrlPropertyGridPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlPropertyGrid);
            this.Name = "CtrlPropertyGridPanel";
            this.Size = new System.Drawing.Size(289, 359);
            this.ResumeLayout(false);
        }


        public CtrlPropertyGridPanel(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;
            // Must exist before any selection change, because the selection handler subtracts and
            // adds this exact instance.
            this.mouseEventHandler = new MouseEventHandler(this.ctrlPropertyGrid_MouseDoubleClick);

            InitializeComponent();  // ... initialize the control

            this.ctrlPropertyGrid.PropertySort = PropertySort.Categorized;  // overwrite the designer property PropertySort
            this.ctrlPropertyGrid.PropertySortChanged += new EventHandler(ctrlPropertyGrid_PropertySortChanged);
            this.ctrlPropertyGrid.ToolbarVisible = false;   // initialization without save button
        }


        public void AddSaveButton()
        {
            string mName = dlgMain.managerName;
            
            // add the toolbarbutton
            if (mName == "DetailMan" || mName == "HatchMan" || mName == "PLineMan" || mName == "ShLineMan")
            {
                this.ctrlPropertyGrid.ToolbarVisible = true;
                // Mono lays the grid out by docking: the designer's Dock None would leave the toolstrip under the grid.
                this.ctrlPropertyGrid.ToolStrip.Dock = DockStyle.Top;
                this.ctrlPropertyGrid.AddToolStripItem(new ToolStripSeparator());

                tbSave = new ToolStripButton();
                this.tbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.tbSave.Name = "tbSave";
                this.tbSave.Image = this.imageList.Images[0];
                this.tbSave.Click += new System.EventHandler(this.tbSave_Click);

                this.ctrlPropertyGrid.AddToolStripItem(tbSave);

                // Hands the button to the main dialog; each call to this method adds another
                // separator and button and replaces this reference.
                dlgMain.btnSaveOptions = tbSave;
            }
        }

        private void tbSave_Click(Object sender, EventArgs e)
        {
            // Saving is skipped when the main dialog has no options object.
            if (dlgMain.optionsMain != null) 
            {
                dlgMain.optionsMain.SaveOptions();
            }
        }


        /// <summary>
        /// Forces the propertygrid represatation to be allways in category mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlPropertyGrid_PropertySortChanged(Object sender, EventArgs e)
        {
            // Only CategorizedAlphabetical is reverted; if setting the sort raises this event
            // again, the check is then false, so it does not loop.
            if (this.ctrlPropertyGrid.PropertySort == PropertySort.CategorizedAlphabetical)
            {
                this.ctrlPropertyGrid.PropertySort = PropertySort.Categorized;
            }
        }

        /// <summary>
        /// changes the cursor style to hand when an item with hyperlink is selected
        /// </summary>
        private void ctrlPropertyGrid_SelectedGridItemChanged(Object sender, SelectedGridItemChangedEventArgs e)
        {

            // get the current item
            if (e.NewSelection != null) 
            {
                currentLabel = e.NewSelection.Label;
                
                // A null value becomes an empty string, which keeps the hyperlink behaviour below
                // switched off.
                if (e.NewSelection.Value != null)
                {
                    currentValue = e.NewSelection.Value.ToString(); 
                }
                else
                {
                    currentValue = "";
                }
            }
            else 
            { 
                currentLabel = ""; 
                currentValue = "";
            }

            
            // Searches only the grid's children and their direct children for the in-place edit
            // TextBox.
            foreach (Control tbController in ((PropertyGridEx)sender).Controls)
            {
                foreach (Control t in tbController.Controls)
                {
                    if (t as TextBox != null)
                    {
                        // remove previus eventhandler
                        t.MouseDoubleClick -= mouseEventHandler;

                        // Hand cursor and handler are attached only when the label is one of the
                        // two hyperlink labels, the value is non-empty and the TextBox shows
                        // exactly that value; every other TextBox gets the default cursor.
                        if (currentLabel == dlgMain.msg.propHyperLink1 || currentLabel == dlgMain.msg.propHyperLink2) 
                        {
                            if (currentValue != "")
                            {
                                if (((TextBox)t).Text == currentValue)
                                {
                                    t.MouseDoubleClick += mouseEventHandler;
                                    ((TextBox)t).Cursor = Cursors.Hand;
                                    continue;
                                }
                            }
                        }
                        ((TextBox)t).Cursor = Cursors.Default;
                    }
                }
            }
        }



        private void ctrlPropertyGrid_MouseDoubleClick(Object sender, MouseEventArgs e)
        {
            if (currentLabel == dlgMain.msg.propHyperLink1 || currentLabel == dlgMain.msg.propHyperLink2)
            {
                if (currentValue != "")
                {
                    //format the pathstring
                    if (currentValue.StartsWith(".\\"))
                    {
                        // Example: ".\docs\a.pdf" loses its dot to become "\docs\a.pdf", then gets
                        // the selected folder in front, such as "C:\proj\docs\a.pdf". currentValue
                        // itself is overwritten, so a later double-click no longer sees the
                        // leading ".\".
                        currentValue = currentValue.Remove(0, 1);
                        currentValue = dlgMain.GetSelectedFolder() + currentValue;
                    }

                    try
                    {
                        System.Diagnostics.Process.Start(currentValue);  
                    }
                    catch
                    {
                        // error handling, but no messaging
                    }
                }
            }
        }
    }
}
