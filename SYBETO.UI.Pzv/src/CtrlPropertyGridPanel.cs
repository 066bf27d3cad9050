/*
 * Hosts a property grid with its own toolstrip and a context menu. The owning dialog fills both at
 * run time through the Add methods, which append items in call order and take their images from
 * the shared image list. Whenever the grid selection changes, the section, label, value and tag of
 * the selected property are copied into the current* fields, so other code can read the selection
 * without touching the grid. The grid is kept in categorized sorting. The constructor must run
 * InitializeComponent before it uses ctrlPropertyGrid, because that method creates it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SYBETO.UI.Manager;

namespace SYBETO.UI.Pzv
{
	public class CtrlPropertyGridPanel : UserControl
	{
		// Keep the reference to the parent dialog.
		private DlgMain dlgMain = null;

		// Image indices into imageList
		internal const int ICON_SAVE			= 0;
		/// <summary>
		/// Each value must match the position of its image as keyed in InitializeComponent, 0
		/// through 15; the Add methods index imageList with them, and an index past the list
		/// throws.
		/// </summary>
		internal const int ICON_NEW_ELEMENT		= 1;
		internal const int ICON_NEW_ATTRIBUTE	= 2;
		internal const int ICON_DEL_ATTRIBUTE	= 3;
		internal const int ICON_DEL_ALL			= 4;
		internal const int ICON_PRESET			= 5;
		internal const int ICON_OPEN_FILE		= 6;
		internal const int ICON_NUMBERS			= 7;
		internal const int ICON_HELP			= 8;
		internal const int ICON_BLOCK			= 9;
		internal const int ICON_LINE			= 10;
		internal const int ICON_LINE_HATCH		= 11;
		internal const int ICON_HATCH			= 12;
		internal const int ICON_DEFAULT			= 13;
		internal const int ICON_CHECKED			= 14;	
		internal const int ICON_SCALE			= 15;	

		// containing property settings
		internal string		   currentSection;	// section of current property
		/// <summary>
		/// These fields are set only by ctrlPropertyGrid_SelectedGridItemChanged; after the first
		/// selection change the strings are "" rather than null when there is no selection or no
		/// value.
		/// </summary>
		internal string		   currentLabel;	// label	of current property
		internal string		   currentValue;	// value	of current property
		internal object		   currentTag;		// tag      of current property

		// UI controls on CtrlPropertyGridPanel
		private System.ComponentModel.IContainer components;
		internal PropertyGridEx ctrlPropertyGrid;
		internal System.Windows.Forms.ImageList imageList;
		internal System.Windows.Forms.ContextMenuStrip ctxMnuProps;


		public CtrlPropertyGridPanel(DlgMain dlgMain)
		{
			//-----------------------
			// Member initialisation
			//-----------------------
			// 
			// Keep the reference to our parent for future use.
			this.dlgMain = dlgMain;

			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();

			// Required for categorized view of PropertyGrid
			ctrlPropertyGrid.PropertySort = PropertySort.Categorized;
			// Hooked after the initial sort is set; from then on the handler keeps the grid from
			// leaving Categorized.
			ctrlPropertyGrid.PropertySortChanged += new EventHandler(this.ctrlPropertyGrid_PropertySortChanged);
			// Mono lays the grid out by docking: the designer's Dock None would leave the toolstrip under the grid.
			ctrlPropertyGrid.ToolStrip.Dock = DockStyle.Top;
		}

		internal void RemoveToolbarButtons()
		{
			// Remove all Toolbar Buttons
			ctrlPropertyGrid.ClearToolStrip();
		}

		/// <summary>
		/// Appends an image-only button, preceded by a separator when addSeparator is true. The
		/// button gets a Name but no Text or handler, so the caller wires Click on the returned
		/// instance.
		/// </summary>
		internal ToolStripButton AddToolbarButton(string buttonName, int imageIndex, bool addSeparator)
		{
			// Add separator
			if (addSeparator)
			{
				ctrlPropertyGrid.AddToolStripItem(new ToolStripSeparator());
			}

			// Create Single Toolbar Button
			ToolStripButton newButton = new ToolStripButton();
			newButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			newButton.Name = buttonName;
			newButton.Image = imageList.Images[imageIndex];
			ctrlPropertyGrid.AddToolStripItem(newButton);

			// Return newly created Button
			return newButton;
		}

		/// <summary>
		/// Like AddToolbarButton, but the caller fills the returned button's DropDownItems.
		/// </summary>
		internal ToolStripDropDownButton AddToolbarDropDownButton(string buttonName, int imageIndex, bool addSeparator)
		{
			// Add separator
			if (addSeparator)
			{
				ctrlPropertyGrid.AddToolStripItem(new ToolStripSeparator());
			}

			// Create Single Toolbar Button
			ToolStripDropDownButton newButton = new ToolStripDropDownButton();
			newButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			newButton.Name = buttonName;
			newButton.Image = imageList.Images[imageIndex];
			ctrlPropertyGrid.AddToolStripItem(newButton);

			// Return newly created Button
			return newButton;
		}

		/// <summary>
		/// The string given to the ToolStripComboBox constructor becomes the item's Name; no image
		/// is set.
		/// </summary>
		internal ToolStripComboBox AddToolbarCombo(string comboName, bool addSeparator)
		{
			// Add separator
			if (addSeparator)
			{
				ctrlPropertyGrid.AddToolStripItem(new ToolStripSeparator());
			}

			// Create Combo-Box
			ToolStripComboBox newCombo = new ToolStripComboBox(comboName);
			ctrlPropertyGrid.AddToolStripItem(newCombo);

			return newCombo;
		}

		/// <summary>
		/// Adds to ctxMnuProps rather than the toolstrip; the caller must set the item's text.
		/// </summary>
		internal ClonableToolStripMenuItem AddContextMenuItem(string itemName, int imageIndex, bool addSeparator)
		{
			// Add separator
			if (addSeparator)
			{
				ctxMnuProps.Items.Add(new ToolStripSeparator());
			}

			// Create Context-Menu-Item
			ClonableToolStripMenuItem newMenuItem = new ClonableToolStripMenuItem();
			newMenuItem.Name = itemName;
            newMenuItem.Image = imageList.Images[imageIndex];
			ctxMnuProps.Items.Add(newMenuItem);
			
			// Return created Menu-Item
			return newMenuItem;
		}


		/// <summary>
		/// ctrlPropertyGrid_SelectedGridItemChanged
		/// </summary>
		protected void ctrlPropertyGrid_SelectedGridItemChanged(object sender, System.Windows.Forms.SelectedGridItemChangedEventArgs e)
		{
			// A null selection clears all four fields, so stale values never outlive the
			// selection.
			if (e.NewSelection != null)
			{
				currentLabel   = e.NewSelection.Label;
				if (e.NewSelection.Value != null)
				{
					currentValue   = e.NewSelection.Value.ToString();
				}
				else
				{
					currentValue = "";
				}
				// Only PropertyBag descriptors supply a category and tag; any other descriptor, or
				// a row without one, yields an empty section and a null tag.
				if (e.NewSelection.PropertyDescriptor is PropertyBag.PropertySpecDescriptor)
				{
					currentSection = ((PropertyBag.PropertySpecDescriptor)e.NewSelection.PropertyDescriptor).Category;
					currentTag = ((PropertyBag.PropertySpecDescriptor)e.NewSelection.PropertyDescriptor).Item.Tag;
				}
				else
				{
					currentSection = "";
					currentTag = null;
				}
			}
			else
			{
				currentSection = "";
				currentLabel = "";
				currentValue = "";
				currentTag = null;
			}
		}

		private void ctrlPropertyGrid_PropertySortChanged(object sender, System.EventArgs e)
		{
			// CategorizedAlphabetical is switched back to Categorized; if the assignment raises
			// this event again, the check is then false and nothing more happens.
			if (ctrlPropertyGrid.PropertySort == PropertySort.CategorizedAlphabetical)
			{
				ctrlPropertyGrid.PropertySort = PropertySort.Categorized;
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns imageList and ctxMnuProps; the grid is a child control and is
				// disposed by base.Dispose.
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlPropertyGridPanel));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.ctrlPropertyGrid = new PropertyGridEx();
			this.ctxMnuProps = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.SuspendLayout();
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.imageList.Images.SetKeyName(0, "SaveHS.png");
			this.imageList.Images.SetKeyName(1, "NewDocumentHS.png");
			this.imageList.Images.SetKeyName(2, "NewCardHS.png");
			this.imageList.Images.SetKeyName(3, "DeleteHS.png");
			this.imageList.Images.SetKeyName(4, "DeleteFolderHS.png");
			this.imageList.Images.SetKeyName(5, "PropertiesHS.png");
			this.imageList.Images.SetKeyName(6, "openHS.png");
			this.imageList.Images.SetKeyName(7, "List_NumberedHS.png");
			this.imageList.Images.SetKeyName(8, "SYBETO_16_HELP.png");
			this.imageList.Images.SetKeyName(9, "PZV_16_BLOCKSYMBOL.png");
			this.imageList.Images.SetKeyName(10, "PZV_16_LINIE.png");
			this.imageList.Images.SetKeyName(11, "PZV_16_LINIENMUSTER.png");
			this.imageList.Images.SetKeyName(12, "PZV_16_SCHRAFFUR.png");
			this.imageList.Images.SetKeyName(13, "SYBETO_16_WHITEKEY.png");
			this.imageList.Images.SetKeyName(14, "SYBETO_16_HAKEN.png");
			this.imageList.Images.SetKeyName(15, "LANDCAD_16_SYBETO_SCALE.png");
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
			// ctxMnuProps
			// 
			this.ctxMnuProps.Name = "ctxMnuProps";
			this.ctxMnuProps.Size = new System.Drawing.Size(61, 4);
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
		#endregion
	}
}
