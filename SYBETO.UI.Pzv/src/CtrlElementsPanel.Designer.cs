using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using SYBETO.IO.IniFile;
using SYBETO.UI.Pzv;



namespace SYBETO.UI.Pzv
{

public class CtrlElementsPanel : System.Windows.Forms.UserControl

{

        //The panel overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose (bool disposing)
        {
        if (disposing && components != null) {
            components.Dispose ();
        }

        base.Dispose (disposing);

        }


        //Required by the Windows Form Designer
		
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        internal ExplorerControls.ExpList expListView;
        internal ExplorerControls.ExpListColumn expListColumn1;
        internal ExplorerControls.ExpListColumn expListColumn2;
        internal ExplorerControls.ExpListColumn expListColumn3;
        internal ExplorerControls.ExpListColumn expListColumn4;
        private ExplorerControls.ExpListColumn expListColumn5;
        private ExplorerControls.ExpListColumn expListColumn6;
        internal System.Windows.Forms.ContextMenuStrip ctxMnuListView;
        public ClonableToolStripMenuItem ctxMnuListView_ElementUse;
        public ClonableToolStripMenuItem ctxMnuListView_ConvertLine;
        public ClonableToolStripMenuItem ctxMnuListView_ConvertArea;
        public ClonableToolStripMenuItem ctxMnuListView_ElementTake;
        internal System.Windows.Forms.ToolStripSeparator ctxMnuListView_Separator1;
        public ClonableToolStripMenuItem ctxMnuListView_ElementNew;
        internal ClonableToolStripMenuItem ctxMnuListView_EditDelete;
        internal System.Windows.Forms.ToolStripSeparator ctxMnuListView_Separator2;
        public ClonableToolStripMenuItem ctxMnuListView_EditPreviewSlide;
        public ClonableToolStripMenuItem ctxMnuListView_EditPreviewBmp;
        internal System.Windows.Forms.ToolStripSeparator ctxMnuListView_Separator3;
        internal ClonableToolStripMenuItem ctxMnuListView_CopyItem;
        internal ClonableToolStripMenuItem ctxMnuListView_PasteItem;
        internal ClonableToolStripMenuItem ctxMnuListView_RemoveItem;
        internal ClonableToolStripMenuItem ctxMnuListView_SelectAll;
        internal System.Windows.Forms.ToolStripSeparator ctxMnuListView_Separator4;
        internal ClonableToolStripMenuItem ctxMnuListView_ShowMode;
        internal ClonableToolStripMenuItem ctxMnuListView_ShowThumbSize;
        internal ClonableToolStripMenuItem ctxMnuListView_ShowBgColor;
        internal ClonableToolStripMenuItem ctxMnuListView_ShowRefresh;
        internal System.Windows.Forms.ToolStripSeparator ctxMnuListView_Separator5;
        internal ClonableToolStripMenuItem ctxMnuListView_HelpContent;
        internal Favorites favorites;
        internal DataExplorer dataExplorer;
        internal DlgMain dlgMain;



        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent ()
        {
            this.components = new System.ComponentModel.Container ();
            expListView = new ExplorerControls.ExpList ();
            expListColumn1 = new ExplorerControls.ExpListColumn ();
            expListColumn2 = new ExplorerControls.ExpListColumn ();
            expListColumn3 = new ExplorerControls.ExpListColumn ();
            expListColumn4 = new ExplorerControls.ExpListColumn ();
            expListColumn5 = new ExplorerControls.ExpListColumn ();
            expListColumn6 = new ExplorerControls.ExpListColumn ();
            ctxMnuListView = new System.Windows.Forms.ContextMenuStrip (components);
            this.SuspendLayout ();
            //
            //expList_
            //
            this.expListView.AllowColumnReorder = true;
            this.expListView.Columns.AddRange (new ExplorerControls.ExpListColumn[] {
            this.expListColumn1,
            this.expListColumn2,
            this.expListColumn3,
            this.expListColumn4,
            this.expListColumn5,
            this.expListColumn6});
            this.expListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expListView.LabelEdit = true;
            this.expListView.Location = new System.Drawing.Point (0, 0);
            this.expListView.Name = "ctrlElementsListView";
            this.expListView.ShowItemToolTips = true;
            this.expListView.Size = new System.Drawing.Size (315, 419);
            this.expListView.TabIndex = 0;
            this.expListView.UseCompatibleStateImageBehavior = false;
            this.expListView.ViewStyle = ExplorerControls.ExpListView.Details;
            //
            //expList_Columns
            //
            this.expListColumn1.ColumnType = ExplorerControls.ExpListColumnType.Name;
            this.expListColumn1.ExpList = this.expListView;
            this.expListColumn1.Text = "Name";
            this.expListColumn1.Width = 130;
            //
            this.expListColumn2.ColumnType = ExplorerControls.ExpListColumnType.Size;
            this.expListColumn2.ExpList = this.expListView;
            this.expListColumn2.Text = "Size";
            this.expListColumn2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.expListColumn2.Width = 50;
            //
            this.expListColumn3.ColumnType = ExplorerControls.ExpListColumnType.Type;
            this.expListColumn3.ExpList = this.expListView;
            this.expListColumn3.Text = "Type";
            this.expListColumn3.Width = 90;
            //
            this.expListColumn4.ColumnType = ExplorerControls.ExpListColumnType.DateModified;
            this.expListColumn4.ExpList = this.expListView;
            this.expListColumn4.Text = "Date Modified";
            this.expListColumn4.Width = 85;
            //
            this.expListColumn5.ColumnType = ExplorerControls.ExpListColumnType.DateCreated;
            this.expListColumn5.ExpList = this.expListView;
            this.expListColumn5.Text = "Date Created";
            this.expListColumn5.Width = 85;
            //
            this.expListColumn6.ColumnType = ExplorerControls.ExpListColumnType.Path;
            this.expListColumn6.ExpList = this.expListView;
            this.expListColumn6.Text = "Path";
            this.expListColumn6.Width = 185;
            //
            //ctxMnuListView_
            //
            this.ctxMnuListView.Name = "ctxMnuListView";
            this.ctxMnuListView.Size = new System.Drawing.Size (153, 26);
            this.AutoScaleDimensions = new System.Drawing.SizeF (6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add (this.expListView);
            this.Name = "CtrlElementsPanel";
            this.Size = new System.Drawing.Size (315, 419);
            this.ResumeLayout (false);
        }

        public CtrlElementsPanel (DlgMain dlgMain) : base ()
        {
            this.dlgMain = dlgMain;

            //this call is required by the Windows Form Designer
            InitializeComponent ();

            //Add any initialization after the InitializeComponent() call
            expListView.LabelEdit = false;
            expListView.KeyDown += new System.Windows.Forms.KeyEventHandler (ctrlElementsListView_KeyDown);

        }

        public void CreateContextMenus (bool bFavorites)
        {
            dataExplorer = dlgMain.dataExplorer;

            ctxMnuListView_ElementUse = dlgMain.mnuElementUse.Clone ();
            ctxMnuListView_ConvertLine = dlgMain.mnuElementConvertLine.Clone ();
            ctxMnuListView_ConvertArea = dlgMain.mnuElementConvertArea.Clone ();
            ctxMnuListView_ElementTake = dlgMain.mnuElementTake.Clone ();
            ctxMnuListView_Separator1 = new System.Windows.Forms.ToolStripSeparator ();
            ctxMnuListView_ElementNew = dlgMain.mnuElementNew.Clone ();
            ctxMnuListView_EditDelete = dlgMain.mnuEditDelete.Clone ();
            ctxMnuListView_Separator2 = new System.Windows.Forms.ToolStripSeparator ();
            ctxMnuListView_EditPreviewSlide = dlgMain.mnuEditPreviewSlide.Clone ();
            ctxMnuListView_EditPreviewBmp = dlgMain.mnuEditPreviewBmp.Clone ();
            ctxMnuListView_Separator3 = new System.Windows.Forms.ToolStripSeparator ();
            ctxMnuListView_SelectAll = new ClonableToolStripMenuItem ();
            ctxMnuListView_SelectAll.Name = "ctxMnuListView_SelectAll";
            ctxMnuListView_SelectAll.ImageTransparentColor = System.Drawing.Color.Transparent;
            ctxMnuListView_SelectAll.Image = dlgMain.imgListMain.Images [39];
            ctxMnuListView_SelectAll.Click += new System.EventHandler (ctxMnuListView_SelectAll_Click);
            ctxMnuListView_SelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control));
            ctxMnuListView_CopyItem = new ClonableToolStripMenuItem ();
            ctxMnuListView_CopyItem.Name = "ctxMnuListView_CopyItem";
            ctxMnuListView_CopyItem.ImageTransparentColor = System.Drawing.Color.Transparent;
            ctxMnuListView_CopyItem.Image = dlgMain.imgListMain.Images [32];
            ctxMnuListView_CopyItem.Click += new System.EventHandler (ctxMnuListView_CopyItem_Click);
            ctxMnuListView_CopyItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control));
            if (bFavorites) {
                ctxMnuListView_PasteItem = new ClonableToolStripMenuItem ();
                ctxMnuListView_PasteItem.Name = "ctxMnuListView_PasteItem";
                ctxMnuListView_PasteItem.ImageTransparentColor = System.Drawing.Color.Transparent;
                ctxMnuListView_PasteItem.Image = dlgMain.imgListMain.Images [33];
                ctxMnuListView_PasteItem.Click += new System.EventHandler (ctxMnuListView_PasteItem_Click);
                ctxMnuListView_PasteItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control));
                ctxMnuListView_RemoveItem = new ClonableToolStripMenuItem ();
                ctxMnuListView_RemoveItem.Name = "ctxMnuListView_RemoveItem";
                ctxMnuListView_RemoveItem.ImageTransparentColor = System.Drawing.Color.Transparent;
                ctxMnuListView_RemoveItem.Image = dlgMain.imgListMain.Images [34];
                ctxMnuListView_RemoveItem.Click += new System.EventHandler (ctxMnuListView_RemoveItem_Click);
                ctxMnuListView_RemoveItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Delete));
            }
            ctxMnuListView_Separator4 = new System.Windows.Forms.ToolStripSeparator ();
            ctxMnuListView_ShowMode = dlgMain.mnuShowMode.Clone ();
            ctxMnuListView_ShowThumbSize = dlgMain.mnuShowThumbSize.Clone ();
            ctxMnuListView_ShowBgColor = dlgMain.mnuShowBgColor.Clone ();
            ctxMnuListView_ShowRefresh = dlgMain.mnuShowRefresh.Clone ();
            ctxMnuListView_ShowRefresh.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F5));
            ctxMnuListView_Separator5 = new System.Windows.Forms.ToolStripSeparator ();
            ctxMnuListView_HelpContent = dlgMain.mnuHelpContent.Clone ();
            this.ctxMnuListView.SuspendLayout ();

            if (bFavorites) {
                this.ctxMnuListView.Items.AddRange (new System.Windows.Forms.ToolStripItem[] {
                this.ctxMnuListView_ElementUse,
                this.ctxMnuListView_ConvertLine, 
                this.ctxMnuListView_ConvertArea, 
                this.ctxMnuListView_ElementTake, 
                this.ctxMnuListView_Separator1,
                this.ctxMnuListView_ElementNew,
                this.ctxMnuListView_Separator2, 
                this.ctxMnuListView_EditPreviewSlide, 
                this.ctxMnuListView_EditPreviewBmp, 
                this.ctxMnuListView_Separator3, 
                this.ctxMnuListView_SelectAll, 
                this.ctxMnuListView_CopyItem, 
                this.ctxMnuListView_PasteItem, 
                this.ctxMnuListView_RemoveItem, 
                this.ctxMnuListView_Separator4,
                this.ctxMnuListView_ShowMode, 
                this.ctxMnuListView_ShowThumbSize, 
                this.ctxMnuListView_ShowBgColor, 
                this.ctxMnuListView_ShowRefresh, 
                this.ctxMnuListView_Separator5,
                this.ctxMnuListView_HelpContent});
            } else {
                this.ctxMnuListView.Items.AddRange (new System.Windows.Forms.ToolStripItem[] {
                this.ctxMnuListView_ElementUse,
                this.ctxMnuListView_ConvertLine, 
                this.ctxMnuListView_ConvertArea, 
                this.ctxMnuListView_ElementTake, 
                this.ctxMnuListView_Separator1,
                this.ctxMnuListView_ElementNew, 
                this.ctxMnuListView_EditDelete, 
                this.ctxMnuListView_Separator2, 
                this.ctxMnuListView_EditPreviewSlide, 
                this.ctxMnuListView_EditPreviewBmp, 
                this.ctxMnuListView_Separator3, 
                this.ctxMnuListView_SelectAll, 
                this.ctxMnuListView_CopyItem, 
                this.ctxMnuListView_Separator4,
                this.ctxMnuListView_ShowMode, 
                this.ctxMnuListView_ShowThumbSize, 
                this.ctxMnuListView_ShowBgColor, 
                this.ctxMnuListView_ShowRefresh, 
                this.ctxMnuListView_Separator5,
                this.ctxMnuListView_HelpContent});
            }

            UpdateContextMenuText (bFavorites);

            this.expListView.ContextMenuStrip = this.ctxMnuListView;

            this.ctxMnuListView.ResumeLayout (false);
            this.ResumeLayout (false);
            this.PerformLayout ();

        }

        internal void UpdateContextMenuText (bool bFavorites)
        {
            this.ctxMnuListView_ElementUse.UpdateText (dlgMain.mnuElementUse);
            this.ctxMnuListView_ElementTake.UpdateText (dlgMain.mnuElementTake);
            this.ctxMnuListView_ElementNew.UpdateText (dlgMain.mnuElementNew);
            this.ctxMnuListView_EditDelete.UpdateText (dlgMain.mnuEditDelete);
            this.ctxMnuListView_EditPreviewSlide.UpdateText (dlgMain.mnuEditPreviewSlide);
            this.ctxMnuListView_EditPreviewBmp.UpdateText (dlgMain.mnuEditPreviewBmp);
            this.ctxMnuListView_CopyItem.Text = dlgMain.msg.ctxMnuListView_CopyItem;
            this.ctxMnuListView_SelectAll.Text = dlgMain.msg.ctxMnuListView_SelectAll;
            if (bFavorites) {
                this.ctxMnuListView_PasteItem.Text = dlgMain.msg.ctxMnuListView_PasteItem;
                this.ctxMnuListView_RemoveItem.Text = dlgMain.msg.ctxMnuListView_RemoveItem;
            }
            this.ctxMnuListView_ShowMode.UpdateText (dlgMain.mnuShowMode);
            this.ctxMnuListView_ShowThumbSize.UpdateText (dlgMain.mnuShowThumbSize);
            this.ctxMnuListView_ShowBgColor.UpdateText (dlgMain.mnuShowBgColor);
            this.ctxMnuListView_ShowRefresh.UpdateText (dlgMain.mnuShowRefresh);
            this.ctxMnuListView_HelpContent.UpdateText (dlgMain.mnuHelpContent);
            this.expListView.SetText ();
        }

        internal void ctxMnuListView_CopyItem_Click (object sender, System.EventArgs e)
        {
            if (dataExplorer != null) {

                dataExplorer.expListTemp.Clear ();
                foreach (ExplorerControls.ExpListItem item in expListView.SelectedItems) {
                    dataExplorer.expListTemp.Add (item);
                }
            }
        }

        internal void ctxMnuListView_PasteItem_Click (object sender, System.EventArgs e)
        {
            if (dataExplorer != null && (dataExplorer.lvFiles != expListView)) {
                ExplorerControls.ExpListItem newItem;
                bool bItemExist;

                foreach (ExplorerControls.ExpListItem item in dataExplorer.expListTemp) {
                    newItem = (ExplorerControls.ExpListItem)item.Clone ();
                    newItem.Text = item.Text;
                    newItem.ToolTipText = item.ToolTipText;
                    newItem.Tag = (object)(item.Tag.ToString ());
                    bItemExist = false;

                    if (bItemExist == false) {
                        expListView.Items.Add (newItem);

                        newItem.Text = item.Text;
                        newItem.ToolTipText = item.ToolTipText;
                        newItem.Tag = (object)(item.Tag.ToString ());

                        // the favourites keep the pasted symbol, as they keep a dropped one
                        if (favorites != null && !favorites.strFavoritesIDs.Contains (item.Tag.ToString ())) {
                            favorites.strFavoritesIDs.Add (item.Tag.ToString ());
                            favorites.strFavoritesNames.Add (newItem.CShItem.Path);
                        }
                    }
                }
            }
        }

        internal void ctxMnuListView_RemoveItem_Click (object sender, System.EventArgs e)
        {
            if (dataExplorer != null && (dataExplorer.lvFiles == expListView)) {
                dlgMain.mnuEditDelete_Click (sender, e);
            } else {
                RemoveSelectedFavorites (true);
            }
        }

        internal void RemoveSelectedFavorites (bool removeFromListView)
        {
            int i;

            foreach (ExplorerControls.ExpListItem item in expListView.SelectedItems) {
                if ((favorites != null)) {
                    try {
                        if (item.Tag != null) {
                            i = favorites.strFavoritesIDs.IndexOf (item.Tag.ToString ());
                            favorites.strFavoritesNames.RemoveAt (i);
                            favorites.strFavoritesIDs.RemoveAt (i);
                        }
                    } catch (System.Exception) {
                    }
                }

                if (removeFromListView) {
                    expListView.Items.Remove ((ExplorerControls.ExpListItem)item);
                }
            }
        }

        internal void ctxMnuListView_SelectAll_Click (object sender, System.EventArgs e)
        {
            if (dataExplorer != null) {
                foreach (ExplorerControls.ExpListItem item in expListView.Items) {
                    item.Selected = true;
                }
            }
        }

        private void ctrlElementsListView_KeyDown (object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyCode == System.Windows.Forms.Keys.A) & (e.Control == true)) {
                ctxMnuListView_SelectAll_Click (sender, e);
            }
            if ((e.KeyCode == System.Windows.Forms.Keys.C) & (e.Control == true)) {
                ctxMnuListView_CopyItem_Click (sender, e);
            }
            if ((e.KeyCode == System.Windows.Forms.Keys.V) & (e.Control == true)) {
                ctxMnuListView_PasteItem_Click (sender, e);
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Delete) {
                ctxMnuListView_RemoveItem_Click (sender, e);
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F5) {
                expListView.RefreshList ();
            }
        }
}
}
