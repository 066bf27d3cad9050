/*
 * Hosts an explorer-style file list in a user control and gives it a right-click menu whose
 * entries are clones of the main dialog's menu items, plus its own select-all, copy, paste and
 * remove entries. The constructor builds the list through InitializeComponent. CreateContextMenus
 * must run afterwards, because it fetches the shared FileExplorer from DlgMain, which the copy,
 * paste and select-all handlers need. Copy and paste exchange paths through the explorer's
 * fileNamesTemp list, so one panel can copy and another can paste. A favourites panel adds paste
 * and remove entries and routes them through its Favorites object, and the KeyDown handler maps
 * the same shortcuts onto the same handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Windows.Forms;

using Microsoft.Win32;

using ExplorerControls;

namespace SYBETO.UI.Manager
{
    /// <summary>
    /// The menu entries match whatever DlgMain's menus hold when CreateContextMenus runs, and their
    /// text follows DlgMain whenever UpdateContextMenuText runs.
    /// </summary>
    public class CtrlElementsPanel : UserControl
    {
        /// <summary>
        /// Holds the container created in InitializeComponent, which owns the context menu strip,
        /// so Dispose can release it together with the control.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Docked to fill the control and shown in details view with six columns. Its
        /// ContextMenuStrip is attached only at the end of CreateContextMenus.
        /// </summary>
        internal ExpList ctrlElementsListView;
        internal ExpListColumn expListColumn1;
        internal ExpListColumn expListColumn2;
        internal ExpListColumn expListColumn3;
        internal ExpListColumn expListColumn4;
        private ExpListColumn expListColumn5;
        private ExpListColumn expListColumn6;
        internal ContextMenuStrip ctxMnuListView;
        /// <summary>
        /// These entries are cloned from DlgMain in CreateContextMenus and stay null until then.
        /// </summary>
        public ClonableToolStripMenuItem ctxMnuListView_ElementUse;
        public ClonableToolStripMenuItem ctxMnuListView_ElementX1;
        public ClonableToolStripMenuItem ctxMnuListView_ElementX2;
        /// <summary>
        /// Separators are new objects rather than clones. Separator3 and Separator4 appear only if
        /// the matching separators are in DlgMain's Edit menu.
        /// </summary>
        internal ToolStripSeparator ctxMnuListView_Separator1;
        public ClonableToolStripMenuItem ctxMnuListView_ElementNew;
        public ClonableToolStripMenuItem ctxMnuListView_ElementOpen;
        internal ClonableToolStripMenuItem ctxMnuListView_EditDelete;
        internal ToolStripSeparator ctxMnuListView_Separator2;
        public ClonableToolStripMenuItem ctxMnuListView_EditX1;
        public ClonableToolStripMenuItem ctxMnuListView_EditX2;
        internal ToolStripSeparator ctxMnuListView_Separator3;
        public ClonableToolStripMenuItem ctxMnuListView_EditX3;
        public ClonableToolStripMenuItem ctxMnuListView_EditX4;
        internal ToolStripSeparator ctxMnuListView_Separator4;
        public ClonableToolStripMenuItem ctxMnuListView_EditPreviewSlide;
        public ClonableToolStripMenuItem ctxMnuListView_EditPreviewBmp;
        internal ToolStripSeparator ctxMnuListView_Separator5;
        internal ClonableToolStripMenuItem ctxMnuListView_CopyItem;
        /// <summary>
        /// Created only for a favourites panel and null otherwise, which is why
        /// UpdateContextMenuText checks its bFavorites flag before touching these two.
        /// </summary>
        internal ClonableToolStripMenuItem ctxMnuListView_PasteItem;
        internal ClonableToolStripMenuItem ctxMnuListView_RemoveItem;
        internal ClonableToolStripMenuItem ctxMnuListView_SelectAll;
        internal ToolStripSeparator ctxMnuListView_Separator6;
        internal ClonableToolStripMenuItem ctxMnuListView_ShowMode;
        internal ClonableToolStripMenuItem ctxMnuListView_ShowThumbSize;
        internal ClonableToolStripMenuItem ctxMnuListView_ShowBgColor;
        internal ClonableToolStripMenuItem ctxMnuListView_ShowRefresh;
        internal ToolStripSeparator ctxMnuListView_Separator7;
        internal ClonableToolStripMenuItem ctxMnuListView_HelpContent;

        /// <summary>
        /// When set, paste and remove go through the favourites instead of only editing the list
        /// items. Nothing in this file assigns it.
        /// </summary>
        internal Favorites favorites;
        /// <summary>
        /// Taken from DlgMain in CreateContextMenus. While it is null, copy, paste and select-all
        /// do nothing. Its lvFiles tells whether this panel shows the explorer's own file list.
        /// </summary>
        internal FileExplorer fileExplorer;
        /// <summary>
        /// Set by the constructor and used for the menu clones, icons, message text and the delete
        /// command.
        /// </summary>
        internal DlgMain dlgMain;

        /// <summary>
        /// Releases the designer container, which owns the context menu strip, before the base
        /// class disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up six columns of 130, 50, 90, 85, 85 and 185 pixels and an empty context menu,
        /// which CreateContextMenus fills later. LabelEdit is set true here, but the constructor
        /// turns it off afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctrlElementsListView = new ExplorerControls.ExpList();
            this.expListColumn1 = new ExplorerControls.ExpListColumn();
            this.expListColumn2 = new ExplorerControls.ExpListColumn();
            this.expListColumn3 = new ExplorerControls.ExpListColumn();
            this.expListColumn4 = new ExplorerControls.ExpListColumn();
            this.expListColumn5 = new ExplorerControls.ExpListColumn();
            this.expListColumn6 = new ExplorerControls.ExpListColumn();
            this.ctxMnuListView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // ctrlElementsListView
            // 
            this.ctrlElementsListView.AllowColumnReorder = true;
            this.ctrlElementsListView.AllowDrop = true;
            this.ctrlElementsListView.Columns.AddRange(new ExplorerControls.ExpListColumn[] {
            this.expListColumn1,
            this.expListColumn2,
            this.expListColumn3,
            this.expListColumn4,
            this.expListColumn5,
            this.expListColumn6});
            this.ctrlElementsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlElementsListView.LabelEdit = true;
            this.ctrlElementsListView.Location = new System.Drawing.Point(0, 0);
            this.ctrlElementsListView.Name = "ctrlElementsListView";
            this.ctrlElementsListView.ShowItemToolTips = true;
            this.ctrlElementsListView.Size = new System.Drawing.Size(315, 419);
            this.ctrlElementsListView.TabIndex = 0;
            this.ctrlElementsListView.UseCompatibleStateImageBehavior = false;
            this.ctrlElementsListView.ViewStyle = ExplorerControls.ExpListView.Details;
            // 
            // expListColumn1
            // 
            this.expListColumn1.ColumnType = ExplorerControls.ExpListColumnType.ColumnName;
            this.expListColumn1.ExpList = this.ctrlElementsListView;
            this.expListColumn1.Text = "Name";
            this.expListColumn1.Width = 130;
            // 
            // expListColumn2
            // 
            this.expListColumn2.ColumnType = ExplorerControls.ExpListColumnType.ColumnSize;
            this.expListColumn2.ExpList = this.ctrlElementsListView;
            this.expListColumn2.Text = "Size";
            this.expListColumn2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.expListColumn2.Width = 50;
            // 
            // expListColumn3
            // 
            this.expListColumn3.ColumnType = ExplorerControls.ExpListColumnType.ColumnType;
            this.expListColumn3.ExpList = this.ctrlElementsListView;
            this.expListColumn3.Text = "Type";
            this.expListColumn3.Width = 90;
            // 
            // expListColumn4
            // 
            this.expListColumn4.ColumnType = ExplorerControls.ExpListColumnType.ColumnLastModified;
            this.expListColumn4.ExpList = this.ctrlElementsListView;
            this.expListColumn4.Text = "Date Modified";
            this.expListColumn4.Width = 85;
            // 
            // expListColumn5
            // 
            this.expListColumn5.ColumnType = ExplorerControls.ExpListColumnType.ColumnCreated;
            this.expListColumn5.ExpList = this.ctrlElementsListView;
            this.expListColumn5.Text = "Date Created";
            this.expListColumn5.Width = 85;
            // 
            // expListColumn6
            // 
            this.expListColumn6.ColumnType = ExplorerControls.ExpListColumnType.ColumnPath;
            this.expListColumn6.ExpList = this.ctrlElementsListView;
            this.expListColumn6.Text = "Path";
            this.expListColumn6.Width = 185;
            // 
            // ctxMnuListView
            // 
            this.ctxMnuListView.Name = "ctxMnuListView";
            this.ctxMnuListView.Size = new System.Drawing.Size(153, 26);
            // 
            // CtrlElementsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlElementsListView);
            this.Name = "CtrlElementsPanel";
            this.Size = new System.Drawing.Size(315, 419);
            this.ResumeLayout(false);

        }

        public CtrlElementsPanel(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;

            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Runs after the designer call so this value overrides the designer's LabelEdit =
            // true, and items cannot be renamed in place.
            ctrlElementsListView.LabelEdit = false;
            // Keyboard shortcuts call the same handlers as the menu entries, so Delete and Ctrl+V
            // still reach their handlers in a panel built without paste and remove entries.
            this.ctrlElementsListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctrlElementsListView_KeyDown);
        }

        /// <summary>
        /// Builds the menu in two stages: a fixed base list chosen by bFavorites, then optional
        /// entries inserted only when DlgMain's Element or Edit menu currently contains their
        /// source item. Call it once, after the constructor, because a second call would add a
        /// fresh set of entries to ctxMnuListView.
        /// </summary>
        public void CreateContextMenus(bool bFavorites)
        {
            this.fileExplorer = dlgMain.fileExplorer;

            // Every clone is made here whatever the mode, so UpdateContextMenuText can set text on
            // each one. Which clones appear in the menu is decided further down.
            ctxMnuListView_ElementUse = dlgMain.mnuElementUse.Clone();
            ctxMnuListView_ElementX1 = dlgMain.mnuElementX1.Clone();
            ctxMnuListView_ElementX2 = dlgMain.mnuElementX2.Clone();
            ctxMnuListView_Separator1 = new ToolStripSeparator();
            ctxMnuListView_ElementNew = dlgMain.mnuElementNew.Clone();
            ctxMnuListView_ElementOpen = dlgMain.mnuElementOpen.Clone();
            // EditDelete is cloned in both modes but added only to a non-favourites menu.
            ctxMnuListView_EditDelete = dlgMain.mnuEditDelete.Clone();
            ctxMnuListView_Separator2 = new ToolStripSeparator();
            ctxMnuListView_EditX1 = dlgMain.mnuEditX1.Clone();
            ctxMnuListView_EditX2 = dlgMain.mnuEditX2.Clone();
            ctxMnuListView_Separator3 = new ToolStripSeparator();
            ctxMnuListView_EditX3 = dlgMain.mnuEditX3.Clone();
            ctxMnuListView_EditX4 = dlgMain.mnuEditX4.Clone();
            ctxMnuListView_Separator4 = new ToolStripSeparator();
            ctxMnuListView_EditPreviewSlide = dlgMain.mnuEditPreviewSlide.Clone();
            ctxMnuListView_EditPreviewBmp = dlgMain.mnuEditPreviewBmp.Clone();
            ctxMnuListView_Separator5 = new ToolStripSeparator();

            ctxMnuListView_SelectAll = new ClonableToolStripMenuItem();
            ctxMnuListView_SelectAll.Name = "ctxMnuListView_SelectAll";
            ctxMnuListView_SelectAll.ImageTransparentColor = Color.Transparent;
            // Icons are taken by index from DlgMain's image list, so these indexes must match that
            // list's order.
            ctxMnuListView_SelectAll.Image = (Image)dlgMain.imgListMain.Images[48];
            ctxMnuListView_SelectAll.Click += new EventHandler(this.ctxMnuListView_SelectAll_Click);
            ctxMnuListView_SelectAll.ShortcutKeys = ((Keys.A | Keys.Control));
            ctxMnuListView_CopyItem = new ClonableToolStripMenuItem();
            ctxMnuListView_CopyItem.Name = "ctxMnuListView_CopyItem";
            ctxMnuListView_CopyItem.ImageTransparentColor = Color.Transparent;
            ctxMnuListView_CopyItem.Image = (Image)dlgMain.imgListMain.Images[20];
            ctxMnuListView_CopyItem.Click += new EventHandler(this.ctxMnuListView_CopyItem_Click);
            ctxMnuListView_CopyItem.ShortcutKeys = ((Keys.C | Keys.Control));
            // Paste and remove exist only in favourites panels. Other panels leave these fields
            // null.
            if (bFavorites)
            {
                ctxMnuListView_PasteItem = new ClonableToolStripMenuItem();
                ctxMnuListView_PasteItem.Name = "ctxMnuListView_PasteItem";
                ctxMnuListView_PasteItem.ImageTransparentColor = Color.Transparent;
                ctxMnuListView_PasteItem.Image = (Image)dlgMain.imgListMain.Images[21];
                ctxMnuListView_PasteItem.Click += new EventHandler(this.ctxMnuListView_PasteItem_Click);
                ctxMnuListView_PasteItem.ShortcutKeys = ((Keys.V | Keys.Control));
                ctxMnuListView_RemoveItem = new ClonableToolStripMenuItem();
                ctxMnuListView_RemoveItem.Name = "ctxMnuListView_RemoveItem";
                ctxMnuListView_RemoveItem.ImageTransparentColor = Color.Transparent;
                ctxMnuListView_RemoveItem.Image = (Image)dlgMain.imgListMain.Images[22];
                ctxMnuListView_RemoveItem.Click += new EventHandler(this.ctxMnuListView_RemoveItem_Click);
                ctxMnuListView_RemoveItem.ShortcutKeys = Keys.Delete;
            }
            ctxMnuListView_Separator6 = new ToolStripSeparator();

            ctxMnuListView_ShowMode = dlgMain.mnuShowMode.Clone();
            ctxMnuListView_ShowThumbSize = dlgMain.mnuShowThumbSize.Clone();
            ctxMnuListView_ShowBgColor = dlgMain.mnuShowBgColor.Clone();
            ctxMnuListView_ShowRefresh = dlgMain.mnuShowRefresh.Clone();
            ctxMnuListView_ShowRefresh.ShortcutKeys = Keys.F5;

            ctxMnuListView_Separator7 = new ToolStripSeparator();
            ctxMnuListView_HelpContent = dlgMain.mnuHelpContent.Clone();

            this.ctxMnuListView.SuspendLayout();

            // nCount is the index just after Separator2, where the Edit entries go: 5 for
            // favourites, and 6 otherwise because EditDelete sits before it. Each insertion ahead
            // of that point, and each Edit entry, moves it on by one. For example, a
            // non-favourites panel with ElementOpen and ElementX2 present takes nCount from 6 to 7
            // to 8. EditX1 then lands at index 8, right after Separator2, which those two
            // insertions shifted from 5 to 7.
            int nCount = 0;
            if (bFavorites)
            {
                this.ctxMnuListView.Items.AddRange(new ToolStripItem[] {
                    ctxMnuListView_ElementUse,
                    ctxMnuListView_ElementX1,
                    ctxMnuListView_Separator1,
                    ctxMnuListView_ElementNew,
                    ctxMnuListView_Separator2,
                    ctxMnuListView_EditPreviewSlide,
                    ctxMnuListView_EditPreviewBmp,
                    ctxMnuListView_Separator5,
                    ctxMnuListView_SelectAll,
                    ctxMnuListView_CopyItem,
                    ctxMnuListView_PasteItem,
                    ctxMnuListView_RemoveItem,
                    ctxMnuListView_Separator6,
                    ctxMnuListView_ShowMode,
                    ctxMnuListView_ShowThumbSize,
                    ctxMnuListView_ShowBgColor,
                    ctxMnuListView_ShowRefresh,
                    ctxMnuListView_Separator7,
                    ctxMnuListView_HelpContent
                });
                nCount = 5;
            }
            else
            {
                this.ctxMnuListView.Items.AddRange(new ToolStripItem[] {
                    ctxMnuListView_ElementUse,
                    ctxMnuListView_ElementX1,
                    ctxMnuListView_Separator1,
                    ctxMnuListView_ElementNew,
                    ctxMnuListView_EditDelete,
                    ctxMnuListView_Separator2,
                    ctxMnuListView_EditPreviewSlide,
                    ctxMnuListView_EditPreviewBmp,
                    ctxMnuListView_Separator5,
                    ctxMnuListView_SelectAll,
                    ctxMnuListView_CopyItem,
                    ctxMnuListView_Separator6,
                    ctxMnuListView_ShowMode,
                    ctxMnuListView_ShowThumbSize,
                    ctxMnuListView_ShowBgColor,
                    ctxMnuListView_ShowRefresh,
                    ctxMnuListView_Separator7,
                    ctxMnuListView_HelpContent
                });
                nCount = 6;
            }

            // Runs before the optional entries are inserted. It sets text on every cloned item,
            // inserted or not, so the later insertions already carry their text.
            UpdateContextMenuText(bFavorites);

            // Index 4 is right after ElementNew in both layouts only because ElementX2 has not yet
            // been inserted. This check must stay before the ElementX2 check, or ElementOpen would
            // land before ElementNew.
            if (dlgMain.mnuElement.DropDownItems.Contains(dlgMain.mnuElementOpen))
            {
                this.ctxMnuListView.Items.Insert(4, ctxMnuListView_ElementOpen);
                nCount++;
            }

            if (dlgMain.mnuElement.DropDownItems.Contains(dlgMain.mnuElementX2))
            {
                // Index 2 places ElementX2 right after ElementX1.
                this.ctxMnuListView.Items.Insert(2, ctxMnuListView_ElementX2);
                nCount++;
            }

            // Each Edit entry is inserted at nCount, right after the previous one, so present
            // entries keep the order EditX1, EditX2, Separator3, EditX3, EditX4, Separator4.
            if (dlgMain.mnuEdit.DropDownItems.Contains(dlgMain.mnuEditX1))
            {
                this.ctxMnuListView.Items.Insert(nCount, ctxMnuListView_EditX1);
                nCount++;
            }

            if (dlgMain.mnuEdit.DropDownItems.Contains(dlgMain.mnuEditX2))
            {
                this.ctxMnuListView.Items.Insert(nCount, ctxMnuListView_EditX2);
                nCount++;
            }

            if (dlgMain.mnuEdit.DropDownItems.Contains(dlgMain.mnuEditSeparator1))
            {
                this.ctxMnuListView.Items.Insert(nCount, ctxMnuListView_Separator3);
                nCount++;
            }

            if (dlgMain.mnuEdit.DropDownItems.Contains(dlgMain.mnuEditX3))
            {
                this.ctxMnuListView.Items.Insert(nCount, ctxMnuListView_EditX3);
                nCount++;
            }

            if (dlgMain.mnuEdit.DropDownItems.Contains(dlgMain.mnuEditX4))
            {
                this.ctxMnuListView.Items.Insert(nCount, ctxMnuListView_EditX4);
                nCount++;
            }

            if (dlgMain.mnuEdit.DropDownItems.Contains(dlgMain.mnuEditSeparator2))
            {
                this.ctxMnuListView.Items.Insert(nCount, ctxMnuListView_Separator4);
                nCount++;
            }

            // The menu is attached only once it is complete, so a right click before
            // CreateContextMenus shows no menu.
            this.ctrlElementsListView.ContextMenuStrip = this.ctxMnuListView;
            this.ctxMnuListView.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Copies the current text from DlgMain's menu items into the clones and from DlgMain.msg
        /// into the panel's own entries, then calls SetText on the list. Call it only after
        /// CreateContextMenus, with the same bFavorites. Passing true on a non-favourites panel
        /// reaches the null paste and remove fields.
        /// </summary>
        internal void UpdateContextMenuText(bool bFavorites)
        {
            ctxMnuListView_ElementUse.UpdateText(dlgMain.mnuElementUse);
            ctxMnuListView_ElementX1.UpdateText(dlgMain.mnuElementX1);
            ctxMnuListView_ElementX2.UpdateText(dlgMain.mnuElementX2);
            ctxMnuListView_ElementNew.UpdateText(dlgMain.mnuElementNew);
            ctxMnuListView_ElementOpen.UpdateText(dlgMain.mnuElementOpen);
            ctxMnuListView_EditDelete.UpdateText(dlgMain.mnuEditDelete);
            ctxMnuListView_EditX1.UpdateText(dlgMain.mnuEditX1);
            ctxMnuListView_EditX2.UpdateText(dlgMain.mnuEditX2);
            ctxMnuListView_EditX3.UpdateText(dlgMain.mnuEditX3);
            ctxMnuListView_EditX4.UpdateText(dlgMain.mnuEditX4);
            ctxMnuListView_EditPreviewSlide.UpdateText(dlgMain.mnuEditPreviewSlide);
            ctxMnuListView_EditPreviewBmp.UpdateText(dlgMain.mnuEditPreviewBmp);
            ctxMnuListView_CopyItem.Text = dlgMain.msg.ctxMnuListView_CopyItem;
            ctxMnuListView_SelectAll.Text = dlgMain.msg.ctxMnuListView_SelectAll;
            if (bFavorites)
            {
                ctxMnuListView_PasteItem.Text = dlgMain.msg.ctxMnuListView_PasteItem;
                ctxMnuListView_RemoveItem.Text = dlgMain.msg.ctxMnuListView_RemoveItem;
            }
            ctxMnuListView_ShowMode.UpdateText(dlgMain.mnuShowMode);
            ctxMnuListView_ShowThumbSize.UpdateText(dlgMain.mnuShowThumbSize);
            ctxMnuListView_ShowBgColor.UpdateText(dlgMain.mnuShowBgColor);
            ctxMnuListView_ShowRefresh.UpdateText(dlgMain.mnuShowRefresh);
            ctxMnuListView_HelpContent.UpdateText(dlgMain.mnuHelpContent);
            this.ctrlElementsListView.SetText();
        }

        /// <summary>
        /// Replaces the explorer's shared fileNamesTemp with the paths of the selected items. With
        /// nothing selected it just empties the list, so a later paste adds nothing.
        /// </summary>
        private void ctxMnuListView_CopyItem_Click(object sender, EventArgs e)
        {
            if (this.fileExplorer != null)
            {
                this.fileExplorer.fileNamesTemp.Clear();
                foreach (ExpListItem lvi in this.ctrlElementsListView.SelectedItems)
                {
                    this.fileExplorer.fileNamesTemp.Add(lvi.CShItem.Path);
                }
            }
        }

        private void ctxMnuListView_PasteItem_Click(object sender, EventArgs e)
        {
            // Pasting into the file explorer's own list is skipped. A favourites list takes each
            // path once, through its favourites; another list adds paths as given, with no
            // duplicate check, so pasting twice lists each path twice.
            if (this.fileExplorer != null && !(this.fileExplorer.lvFiles == this.ctrlElementsListView))
            {
                foreach (string strFileName in this.fileExplorer.fileNamesTemp)
                {
                    if (this.favorites != null) this.favorites.AddItem(strFileName);
                    else this.ctrlElementsListView.Items.Add(new CShItem(strFileName));
                }
            }
        }

        /// <summary>
        /// When this panel shows the explorer's own file list, removal is handed to DlgMain's
        /// delete command. Otherwise the selected items are taken out of the list and, for a
        /// favourites panel, their paths are removed from strFavoritesNames. Unlike copy and paste,
        /// this runs even while fileExplorer is null, and then it takes the second branch.
        /// </summary>
        private void ctxMnuListView_RemoveItem_Click(object sender, EventArgs e)
        {
            if (this.fileExplorer != null && this.fileExplorer.lvFiles == this.ctrlElementsListView)
            {
                dlgMain.mnuEditDelete_Click(sender, e);
            }
            else
            {
                foreach (ExpListItem lvi in this.ctrlElementsListView.SelectedItems)
                {
                    if (this.favorites != null)
                    {
                        this.favorites.strFavoritesNames.Remove(lvi.CShItem.Path);
                    }
                    this.ctrlElementsListView.Items.Remove(lvi);
                }
            }

        }

        /// <summary>
        /// Selects each item one by one, and does nothing until CreateContextMenus has set
        /// fileExplorer.
        /// </summary>
        private void ctxMnuListView_SelectAll_Click(object sender, EventArgs e)
        {
            if (this.fileExplorer != null)
            {
                foreach (ExpListItem lvi in this.ctrlElementsListView.Items)
                {
                    lvi.Selected = true;
                }
            }
        }

        /// <summary>
        /// e.Control is true whenever Ctrl is held, even with Shift or Alt, so Ctrl+Shift+C also
        /// copies. Delete and F5 are matched without looking at modifiers, and F5 refreshes the
        /// list directly rather than through the cloned refresh entry.
        /// </summary>
        private void ctrlElementsListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A && e.Control == true)
            {
                this.ctxMnuListView_SelectAll_Click(sender, e);
            }

            if (e.KeyCode == Keys.C && e.Control == true)
            {
                this.ctxMnuListView_CopyItem_Click(sender, e);
            }

            if (e.KeyCode == Keys.V && e.Control == true)
            {
                this.ctxMnuListView_PasteItem_Click(sender, e);
            }

            if (e.KeyCode == Keys.Delete)
            {
                this.ctxMnuListView_RemoveItem_Click(sender, e);
            }

            if (e.KeyCode == Keys.F5)
            {
                this.ctrlElementsListView.RefreshList();
            }
        }
    }
}
