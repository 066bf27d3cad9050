/*
 * Connects the main dialog's panels to a database of symbols: two trees (the main database and an
 * import database), one or more element list views, a preview canvas and several property grids.
 * Selecting a tree node runs a joined query for that paragraph and hierarchy, resolves each row to
 * a preview file and fills the main list, tagging each item with its symbol id and the list with
 * its database path. Selecting a list item loads a preview, feeds the property grids and enables
 * the convert commands. Dragging items reorders either the database sort keys or the favorites
 * lists. The display mode and thumbnail settings are applied to every tab at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SYBETO.UI.Manager;

namespace SYBETO.UI.Pzv
{
    using Ex = ExplorerControls;

    /// <summary>
    /// Holds references to controls owned by the docking manager rather than creating its own. Most
    /// handlers read or update the shared fields below, so their values carry state between events.
    /// </summary>
    public class DataExplorer
    {
        /// <summary>
        /// Owner dialog; it supplies the database paths, the database helper, the menus and the
        /// property bag objects.
        /// </summary>
        internal DlgMain dlgMain;
        /// <summary>
        /// Tree for the main database; its selected node and hierarchy number drive what the main
        /// list shows.
        /// </summary>
        internal ExpDbTree tvPzvData;
        /// <summary>
        /// Tree for the import database; it fills the same main list as the main tree, but from the
        /// import path.
        /// </summary>
        internal ExpDbTree tvImportData;
        /// <summary>
        /// Main element list. Its Tag holds the database path last loaded into it, and the tree
        /// click handlers compare that path with the database paths.
        /// </summary>
        internal Ex.ExpList lvFiles;
        internal Darwen.Windows.Forms.Controls.TabbedDocuments.TabbedDocumentControl ctrlTab;
        internal DrawingCanvas gvPreview;
        internal PropertyGridEx propOptions;
        internal PropertyGridEx propProperties;
        internal PropertyGridEx propGraphicsData;
        internal PropertyGridEx propAttributeData;
        internal PropertyGridEx propBalanceData;
        /// <summary>
        /// Tag of the last item selected or found by SetSelectedSymbol; an empty string means no
        /// symbol is selected, and ItemActivate then does nothing.
        /// </summary>
        internal string selectedSymbolId;
        internal List<Ex.ExpListItem> expListTemp;
        /// <summary>
        /// Name of the selected tab, kept by ctrlTab_SelectedControlChanged. It starts empty, and
        /// GetActiveElementsPanelName later fills it with the main panel name.
        /// </summary>
        internal string activeElementsPanel;
        /// <summary>
        /// Gates one drop into the document; lvFiles_ItemsDropped resets it to true after each
        /// drop, so a false value suppresses only the next drop.
        /// </summary>
        internal bool allowDrop = true;

        // Constructor ----------------------------------------------------------------------------

        public DataExplorer(DlgMain dlgMain)
        {
            // Every reference below is read through this dialog, so its docking manager and panels
            // must already exist when the constructor runs.
            this.dlgMain = dlgMain;

            this.tvPzvData = dlgMain.ctrlDockingManager.ctrlNavigationPanel.expTreeView;
            this.tvImportData = dlgMain.ctrlDockingManager.ctrlImportPanel.expTreeView;
            this.lvFiles = dlgMain.ctrlDockingManager.ctrlElementsPanel.expListView;
            this.ctrlTab = dlgMain.ctrlDockingManager.tabbedDocumentControl;
            this.gvPreview = dlgMain.ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView;
            this.propOptions = dlgMain.ctrlDockingManager.ctrlOptionsPanel.ctrlPropertyGrid;
            this.propProperties = dlgMain.ctrlDockingManager.ctrlPropertyPanel.ctrlPropertyGrid;
            this.propGraphicsData = dlgMain.ctrlDockingManager.ctrlGraphicsData.ctrlPropertyGrid;
            this.propAttributeData = dlgMain.ctrlDockingManager.ctrlAttributeData.ctrlPropertyGrid;
            this.propBalanceData = dlgMain.ctrlDockingManager.ctrlBalanceData.ctrlPropertyGrid;

            // Empty strings rather than null, because later code calls Length and compares with ""
            // without null checks.
            this.selectedSymbolId = "";
            this.expListTemp = new List<Ex.ExpListItem>();
            this.activeElementsPanel = "";

            this.lvFiles.Filter = this.dlgMain.fileTypes;
            // With no tree attached, the list is filled only by AddFilesFromDb and the favorites
            // code, not by browsing folders.
            this.lvFiles.ExplorerTree = null;
            // Activating an item does not open the file; lvFiles_ItemActivate runs the "use
            // element" command instead.
            this.lvFiles.FileOpenOnActivate = false;
            this.lvFiles.AllowDrop = true;
            // Drops are not accepted on the import tree; only the list views take drops.
            this.tvImportData.tvEx.AllowDrop = false;
            this.lvFiles.Sortable = false;  // Damit man Files im ListView der Dateiliste an der gewünschten Stelle positionieren kann

            // Both trees handle AfterSelect and NodeMouseClick. The click handler covers a click
            // on a node that is already selected, which raises no AfterSelect.
            this.tvPzvData.tvEx.AfterSelect += new TreeViewEventHandler(tvPzvData_AfterSelect);
            this.tvPzvData.tvEx.NodeMouseClick += new TreeNodeMouseClickEventHandler(tvPzvData_NodeMouseClick);
            this.tvImportData.tvEx.AfterSelect += new TreeViewEventHandler(tvImportData_AfterSelect);
            this.tvImportData.tvEx.NodeMouseClick += new TreeNodeMouseClickEventHandler(tvImportData_NodeMouseClick);

            // These same handlers are also attached to every favorites list in AddListView, so
            // each handler tells the lists apart by its sender.
            this.lvFiles.ItemsAdded += new Ex.ExpList.ItemsAddedEventHandler(lvFiles_ItemsAdded);
            this.lvFiles.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(lvFiles_ItemSelectionChanged);
            this.lvFiles.ItemMouseHover += new ListViewItemMouseHoverEventHandler(lvFiles_ItemMouseHover);
            this.lvFiles.ItemActivate += new EventHandler(lvFiles_ItemActivate);
            this.lvFiles.ItemsDropped += new EventHandler(lvFiles_ItemsDropped);
            this.lvFiles.ItemsDroppedToExpList += new DragEventHandler(lvFiles_ItemsDroppedToExpList);

            // Keeps activeElementsPanel in step with the tab the user picks.
            this.ctrlTab.SelectedControlChanged += new EventHandler(ctrlTab_SelectedControlChanged);
        }

        /// <summary>
        /// Wires an extra list, such as a favorites tab, to the same handlers as the main list. Its
        /// Parent must be a CtrlElementsPanel, or the cast below throws.
        /// </summary>
        internal void AddListView(Ex.ExpList lvFav)
        {
            lvFav.Filter = this.dlgMain.fileTypes;
            lvFav.FileOpenOnActivate = false;
            lvFav.AllowDrop = true;

            lvFav.ItemsAdded += new Ex.ExpList.ItemsAddedEventHandler(lvFiles_ItemsAdded);
            lvFav.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(lvFiles_ItemSelectionChanged);
            lvFav.ItemMouseHover += new ListViewItemMouseHoverEventHandler(lvFiles_ItemMouseHover);
            lvFav.ItemActivate += new EventHandler(lvFiles_ItemActivate);
            lvFav.ItemsDropped += new EventHandler(lvFiles_ItemsDropped);
            lvFav.ItemsDroppedToExpList += new DragEventHandler(lvFiles_ItemsDroppedToExpList);

            CtrlElementsPanel ctrlElementsPanel = (CtrlElementsPanel)lvFav.Parent;
            ctrlElementsPanel.CreateContextMenus(true);
        }

        internal void ResetListView()
        {
            this.lvFiles.Items.Clear();
        }

        /// <summary>
        /// Clears every tab's list, the main list included. Each tab item must be a
        /// CtrlElementsPanel, or the foreach cast throws.
        /// </summary>
        internal void ResetAllListViews()
        {
            foreach (CtrlElementsPanel tabPage in this.dlgMain.ctrlDockingManager.tabbedDocumentControl.Items)
            {
                tabPage.expListView.Items.Clear();
            }
        }

        /// <summary>
        /// Each property object is given a null item first and then assigned back to its grid, so
        /// the grid shows the emptied bag and not the last symbol.
        /// </summary>
        internal void ResetAllPropGrids()
        {
            // PropertiesMain im Dialog auf null zurücksetzen
            this.dlgMain.propertiesMain.SetExpListItem(null);
            this.propProperties.SelectedObject = this.dlgMain.propertiesMain.propBag;
            this.dlgMain.proGraphicsData.SetExpListItem(null);
            // Buttons on the graphics and attribute panels are disabled because there is no item
            // for them to act on.
            this.dlgMain.proGraphicsData.EnableButtons(false);
            this.propGraphicsData.SelectedObject = this.dlgMain.proGraphicsData.propBag;
            this.dlgMain.proAttributeData.SetExpListItem(null);
            this.dlgMain.proAttributeData.EnableButtons(false);
            this.propAttributeData.SelectedObject = this.dlgMain.proAttributeData.propBag;
            this.dlgMain.proBalanceData.SetExpListItem(null);
            this.propBalanceData.SelectedObject = this.dlgMain.proBalanceData.propBag;
        }

        /// <summary>
        /// Clears the list, the selected symbol and the grids before loading the tree, so no data
        /// from the previous database stays visible.
        /// </summary>
        internal void OpenDb(string dbPath)
        {
            this.ResetListView();
            this.selectedSymbolId = "";
            this.ResetAllPropGrids();

            this.tvPzvData.OpenDb(dbPath);
        }

        /// <summary>
        /// Unlike OpenDb, this leaves the list and selectedSymbolId as they are and clears only the
        /// grids.
        /// </summary>
        internal void OpenImportDb(string dbPath)
        {
            this.ResetAllPropGrids();

            this.tvImportData.OpenDb(dbPath);
        }

        internal int GetImportHierarchyNr()
        {
            return this.tvImportData.selectedHierarchyNr;
        }

        // PZV -------------------------------------

        internal bool SetSelectedHierarchy(int hierarchyNr)
        {

            // Returns whatever the tree's SelectHierarchyNr returns; true means the tree found and
            // selected that hierarchy number.
            if (this.tvPzvData.SelectHierarchyNr(hierarchyNr))
            {
                return true;
            }

            return false;
        }

        internal int GetSelectedHierarchyNr()
        {
            return this.tvPzvData.selectedHierarchyNr;
        }

        internal string GetSelectedHierarchyName()
        {
            // Needs an item selected in the hierarchy combo box; if SelectedItem is null, ToString
            // throws.
            return this.tvPzvData.cbHierarchy.SelectedItem.ToString();
        }

        internal string GetSelectedHierarchyDesc()
        {
            // The description of the hierarchy is the text of the tree's root node, which is the
            // same text that RenameSelectedHierarchy writes.
            return this.tvPzvData.rootNode.Text;
        }

        /// <summary>
        /// The combo entries and hierarchyDescs share one index, so both are written at position i
        /// to keep them parallel.
        /// </summary>
        internal void RenameSelectedHierarchy(string newName, string newDesc)
        {
            // Hierarchieauswahlliste mit neuem Namen aktualisieren
            int i = this.tvPzvData.cbHierarchy.SelectedIndex;
            // With nothing selected (index -1), only the root node text changes.
            if (i >= 0)
            {
                this.tvPzvData.cbHierarchy.Items[i] = newName;
                this.tvPzvData.hierarchyDescs[i] = newDesc;
            }

            // Hierarchie in der Paragraphenauswahlliste(StaticTree) mit neuer Beschreibung aktualisieren
            this.tvPzvData.rootNode.Text = newDesc;
        }

        internal void SetSelectedParagraph(string pParagraphId)
        {
            this.tvPzvData.SetSelectedParagraph(pParagraphId);
        }

        internal string GetSelectedParagraphId()
        {
            return this.tvPzvData.GetSelectedParagraphId();
        }

        internal string GetSelectedParagraphNr()
        {
            return this.tvPzvData.GetSelectedParagraphNr();
        }

        internal string GetSelectedParagraphName()
        {
            return this.tvPzvData.GetSelectedParagraphName();
        }

        internal string GetSelectedParagraphSort()
        {
            return this.tvPzvData.GetSelectedParagraphSort();
        }

        internal string GetSelectedParentId()
        {
            return this.tvPzvData.GetSelectedParentId();
        }

        /// <summary>
        /// Refreshes the main list only; favorites tabs are not refreshed.
        /// </summary>
        internal void RefreshSelectedParagraph()
        {
            this.lvFiles.RefreshList();
        }

        /// <summary>
        /// Searches the selected tab's list first. If the symbol is not found there and that list
        /// is not the main list, it searches the main list too, so a symbol missing from favorites
        /// can still be highlighted.
        /// </summary>
        internal void SetSelectedSymbol(string pSymbolId)
        {

            Ex.ExpList lvList = this.lvFiles;

            if (this.ctrlTab.SelectedControl != null)
            {
                lvList = ((CtrlElementsPanel)this.ctrlTab.SelectedControl).expListView;
            }

            bool bResult = this.SetSelectedSymbol(pSymbolId, lvList);

            if (!bResult && lvList != this.lvFiles)
            {
                this.SetSelectedSymbol(pSymbolId, this.lvFiles);
            }
        }

        /// <summary>
        /// Selects every item whose Tag matches and deselects all others, so the selection ends up
        /// holding only the matches. selectedSymbolId changes only if there is a match. Returns
        /// true if at least one item matched.
        /// </summary>
        private bool SetSelectedSymbol(string pSymbolId, Ex.ExpList lvFiles)
        {
            bool bResult = false;

            // ExpListItem der Dateiliste selektieren
            foreach (Ex.ExpListItem item in lvFiles.Items)
            {
                if (item.Tag != null && item.Tag.ToString() == pSymbolId)
                {
                    item.Selected = true;
                    // Scrolls the list so the matched item can be seen, for example after a
                    // drag-reorder reloads the list.
                    item.EnsureVisible();
                    bResult = true;
                    this.selectedSymbolId = pSymbolId;
                }
                else
                {
                    item.Selected = false;
                }
            }

            return bResult;
        }

        internal string GetSelectedSymbolId()
        {
            return this.selectedSymbolId;
        }

        /// <summary>
        /// Removes the item that carries this symbol id from every tab, favorites included, so no
        /// tab still shows a symbol after it is removed.
        /// </summary>
        internal void RemoveSymbolFromAllListViews(string symbolId)
        {
            foreach (CtrlElementsPanel tabPage in this.dlgMain.ctrlDockingManager.tabbedDocumentControl.Items)
            {
                foreach (Ex.ExpListItem item in tabPage.expListView.Items)
                {
                    if (item.Tag != null && item.Tag.ToString() == symbolId)
                    {
                        tabPage.expListView.Items.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the main list with the symbols of one paragraph (pzvId) and hierarchy, in
        /// SortKey order. Image files are looked up in the database's folder.
        /// </summary>
        internal void AddFilesFromDb(string dbPath, string pzvId, int hierarchyNr)
        {
            string dirPath = Path.GetDirectoryName(dbPath);
            // Only rows whose graphics attribute is PICTURE are returned, and Attributwert names
            // the image file. Single quotes in the id are doubled inside the SQL literal, and a
            // null id becomes an empty string.
            string strSql = "SELECT Planzeichen.Id, Planzeichen.Beschreibung, Planzeichengrafik.AttributName, " +
                            "Planzeichengrafik.Attributwert, PZV_Symbol.PZV_Id, PZV_Symbol.Hierarchy " +
                            "FROM (PZV_Symbol " +
                            "INNER JOIN Planzeichen ON PZV_Symbol.PZV_Symbol_Id = Planzeichen.Id) " +
                            "INNER JOIN Planzeichengrafik ON Planzeichen.Id = Planzeichengrafik.Planzeichen_Id " +
                            "WHERE (((Planzeichengrafik.AttributName)='PICTURE') AND ((PZV_Symbol.PZV_Id)='" + (pzvId ?? "").Replace("'", "''") + "') AND " +
                            "((PZV_Symbol.Hierarchy)=" + hierarchyNr.ToString() + ")) " +
                            "ORDER BY SortKey;";

            this.lvFiles.Items.Clear();
            // The list records which database it now shows; the tree click handlers and the
            // drag-reorder handler compare this Tag with the database paths.
            this.lvFiles.Tag = dbPath;

            DataTableEx dt = this.dlgMain.accessDb.CreateDataTable(dbPath, strSql, "Planzeichengrafik", true);
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // File lookup order: name.sld, then name.jpg, then a shared dummy.sld, which
                    // is created when missing. For example, Attributwert "A12" with only A12.jpg
                    // present gives A12.jpg.
                    string fileName = row["Attributwert"].ToString() + ".sld";
                    string filePath = Path.Combine(dirPath, fileName);

                    if (!File.Exists(filePath))
                    {
                        fileName = row["Attributwert"].ToString() + ".jpg";
                        filePath = Path.Combine(dirPath, fileName);
                    }
                    if (!File.Exists(filePath))
                    {
                        // Falls es keine sld/jpg gibt, versuche das DummySld, wenns das auch nicht gibt, erstell es
                        filePath = Path.Combine(dirPath, "dummy.sld");
                        if (!File.Exists(filePath))
                        {
                            DrawingCanvas.CreateSldFile(filePath);
                        }
                    }

                    // Checked again because creating dummy.sld can fail to produce a file; in that
                    // case the row is skipped and adds no item.
                    if (File.Exists(filePath))
                    {
                        Ex.CShItem csItem = new Ex.CShItem(filePath);
                        Ex.ExpListItem item = lvFiles.Items.Add(csItem);

                        string description = row["Beschreibung"].ToString();
                        // With no description, the item keeps the text the list gives it from the
                        // file, and the tooltip shows the full path.
                        if (description == "")
                        {
                            item.ToolTipText = csItem.Path;
                        }
                        else
                        {
                            item.Text = description;
                            item.ToolTipText = description;
                        }

                        string symbolId = row["Id"].ToString();
                        // The symbol id in Tag is the key used for selection, removing duplicates,
                        // favorites and sort key updates.
                        item.Tag = symbolId;
                    }
                }
                // Runs only when a table was returned; a null table leaves the list empty, since
                // it was cleared above.
                dt.Cleanup();
            }
        }

        /// <summary>
        /// Renumber der Datei-Abfolge im ListView ergibt Renumber der SortKeys in den Tabellen PZV_Symbol (DB-Hauptdatei und ggf. DbImport)
        /// </summary>
        /// <param name="bRefreshList">true wenn der ListView neu aufgebaut werden soll</param>
        internal void RenumberSortKeys(bool bRefreshList)
        {
            // Paragraph and hierarchy come from the main tree, and the keys are written to
            // dlgMain.dbPath, so this is only correct when the main list shows the main database.
            string paragraphId = this.GetSelectedParagraphId();
            int hierarchyNr = this.GetSelectedHierarchyNr();

            if (this.lvFiles != null)
            {
                DbConnection cn = this.dlgMain.accessDb.CreateConnection(this.dlgMain.dbPath);
                // Sort keys start at 1 and follow list order: three items get 1, 2 and 3. An item
                // without a Tag is skipped but still uses its number, which leaves a gap.
                for (int i = 0; i < this.lvFiles.Items.Count; i++)
                {
                    Ex.ExpListItem item = this.lvFiles.Items[i];
                    if (item != null && item.Tag != null)
                    {
                        string symbolId = item.Tag.ToString();
                        this.dlgMain.accessDb.SetSymbolSortKey(cn, paragraphId, hierarchyNr, symbolId, i + 1);
                    }
                }
                // One connection is shared by all updates and closed after the loop.
                if (cn != null)
                {
                    cn.Close();
                    cn.Dispose();
                }

                if (bRefreshList == true)
                {
                    // Rebuilding from the database replaces the items, so callers must reselect by
                    // symbol id afterwards, as the drop handler does.
                    this.AddFilesFromDb(this.dlgMain.dbPath, paragraphId, hierarchyNr);
                }
            }
        }

        /// <summary>
        /// Matches the panel by its control Name; if no tab matches, the selection stays as it was.
        /// </summary>
        internal void SetActiveElementsPanel(string panelName)
        {
            foreach (CtrlElementsPanel panel in this.ctrlTab.Items)
            {
                if (panel.Name == panelName)
                {
                    this.ctrlTab.SelectedControl = panel;
                    break;
                }
            }
        }

        internal CtrlElementsPanel GetActiveElementsPanel()
        {
            return this.ctrlTab.SelectedControl as CtrlElementsPanel;
        }

        /// <summary>
        /// Falls back to the main panel's name from the message table the first time, when no tab
        /// change has been seen yet.
        /// </summary>
        internal string GetActiveElementsPanelName()
        {
            if (this.activeElementsPanel == "")
            {
                this.activeElementsPanel = this.dlgMain.msg.ctrlElementsPanel;
            }
            return this.activeElementsPanel;
        }

        /// <summary>
        /// Returns the list of the tab named in activeElementsPanel. If that name is empty or
        /// matches no tab, it returns the main list and makes sure the name is set to the main
        /// panel.
        /// </summary>
        internal Ex.ExpList GetActiveElementsListView()
        {
            if (this.activeElementsPanel != "")
            {
                // Alle ElementsPanels finden, Name überprüfen, sowie expListView holen
                foreach (CtrlElementsPanel panel in this.ctrlTab.Items)
                {
                    if (panel.Name == this.activeElementsPanel)
                    {
                        // Gefunden also raus hier
                        return panel.expListView;
                    }
                }
            }
            // Wenn nichts gefunden, dann halt Hauptelementspanel, aber erst activeElementsPanel richtig setzen
            this.GetActiveElementsPanelName();
            return this.lvFiles;
        }

        /// <summary>
        /// Maps a size back to its number in GetThumbnailSize's table, for example 128x96 gives 5.
        /// Any size not in the table gives 0.
        /// </summary>
        internal int GetThumbnailSizeNr(Size thumbSize)
        {
            if (thumbSize.Width == 48 && thumbSize.Height == 48)
            {
                return 1;
            }
            else if (thumbSize.Width == 72 && thumbSize.Height == 48)
            {
                return 2;
            }
            else if (thumbSize.Width == 96 && thumbSize.Height == 72)
            {
                return 3;
            }
            else if (thumbSize.Width == 96 && thumbSize.Height == 96)
            {
                return 4;
            }
            else if (thumbSize.Width == 128 && thumbSize.Height == 96)
            {
                return 5;
            }
            else if (thumbSize.Width == 128 && thumbSize.Height == 128)
            {
                return 6;
            }
            else if (thumbSize.Width == 192 && thumbSize.Height == 144)
            {
                return 7;
            }
            else if (thumbSize.Width == 192 && thumbSize.Height == 192)
            {
                return 8;
            }
            else if (thumbSize.Width == 256 && thumbSize.Height == 192)
            {
                return 9;
            }
            else if (thumbSize.Width == 256 && thumbSize.Height == 256)
            {
                return 10;
            }
            else if (thumbSize.Width == 320 && thumbSize.Height == 256)
            {
                return 11;
            }
            else if (thumbSize.Width == 320 && thumbSize.Height == 320)
            {
                return 12;
            }
            else if (thumbSize.Width == 512 && thumbSize.Height == 320)
            {
                return 13;
            }
            return 0;
        }

        /// <summary>
        /// Numbers 1 to 13 index the table from 1, for example 5 gives s[4] = 128x96. Any other
        /// number, including the 0 that GetThumbnailSizeNr returns for an unknown size, gives s[3]
        /// = 96x96, which is number 4.
        /// </summary>
        internal Size GetThumbnailSize(int thumbSizeNr)
        {
            Size[] s = {
                new Size(48, 48),
                new Size(72, 48),
                new Size(96, 72),
                new Size(96, 96),
                new Size(128, 96),
                new Size(128, 128),
                new Size(192, 144),
                new Size(192, 192),
                new Size(256, 192),
                new Size(256, 256),
                new Size(320, 256),
                new Size(320, 320),
                new Size(512, 320),
            };

            if (thumbSizeNr > 0 && thumbSizeNr < 14)
            {
                return s[thumbSizeNr - 1];
            }
            else
            {
                return s[3];
            }
        }

        /// <summary>
        /// Reads only the first tab, since ShowListView_ThumbnailSize gives every tab the same
        /// size. With no tabs it returns 0.
        /// </summary>
        internal int GetListView_ThumbnailSize()
        {
            if (this.dlgMain.ctrlDockingManager.tabbedDocumentControl.Items.Count > 0)
            {
                CtrlElementsPanel tabPage = (CtrlElementsPanel)this.dlgMain.ctrlDockingManager.tabbedDocumentControl.Items[0];
                Size cur = tabPage.expListView.ThumbSize;
                return GetThumbnailSizeNr(cur);
            }
            return 0;
        }

        /// <summary>
        /// Returns the same strings that ShowListView_Mode accepts, so a saved mode can be
        /// restored. It reads only the main list.
        /// </summary>
        internal string GetListView_Mode()
        {
            switch (lvFiles.View)
            {
                case Ex.ExpListView.Details:
                    return "Details";
                case Ex.ExpListView.List:
                    return "List";
                case Ex.ExpListView.LargeIcon:
                    return "Symbols";
                case Ex.ExpListView.Tile:
                    return "Tiles";
                case Ex.ExpListView.Thumbnail:
                    return "Thumbnails";
                default:
                    return "Thumbnails";
            }
        }

        // --------------------------------------------- Events ---------------------------------------------

        private void tvPzvData_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Clicking in the tree brings the main elements tab to the front, because the tree
            // fills the main list.
            this.SetActiveElementsPanel(dlgMain.msg.ctrlElementsPanel);
            // A click on the node that is already selected raises no AfterSelect. If the list
            // currently shows another database, for example after the import tree loaded it,
            // AfterSelect is called here to reload it from the main database. A null Tag (list
            // never loaded) skips this.
            if (this.lvFiles.Tag != null && this.lvFiles.Tag.ToString() != this.dlgMain.dbPath)
            {
                if (e.Node != null && e.Node == tvPzvData.tvEx.SelectedNode)
                {
                    this.tvPzvData_AfterSelect(this, new TreeViewEventArgs(e.Node));
                }
            }
        }

        private void tvPzvData_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The node's Name holds the paragraph id that is passed to the query as pzvId.
            string nodeId = e.Node.Name;
            this.ResetAllPropGrids();
            this.AddFilesFromDb(this.dlgMain.dbPath, nodeId, this.tvPzvData.selectedHierarchyNr);
        }

        private void tvImportData_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Mirrors tvPzvData_NodeMouseClick for the import tree: the list is reloaded when it
            // last showed something other than the import database.
            this.SetActiveElementsPanel(dlgMain.msg.ctrlElementsPanel);
            if (this.lvFiles.Tag != null && this.lvFiles.Tag.ToString() != this.dlgMain.dbImportPath)
            {
                if (e.Node != null && e.Node == tvImportData.tvEx.SelectedNode)
                {
                    this.tvImportData_AfterSelect(this, new TreeViewEventArgs(e.Node));
                }
            }
        }

        private void tvImportData_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string nodeId = e.Node.Name;
            this.ResetAllPropGrids();
            // Fills the same main list as the main tree, so its Tag becomes the import path, and
            // the drag-reorder handler then leaves sort keys unchanged.
            this.AddFilesFromDb(this.dlgMain.dbImportPath, nodeId, this.tvImportData.selectedHierarchyNr);
        }

        /// <summary>
        /// Handles selection in the main list and in every favorites list. It loads the preview,
        /// points all four property grids at the item and enables the convert commands. Any
        /// exception is shown in a message box instead of propagating out of the event.
        /// </summary>
        private void lvFiles_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                // Es können nur Dateien in der Liste sein, deshalb ist auch Tag immer gesetzt
                Ex.ExpList lvFiles = sender as Ex.ExpList;
                if (lvFiles == null || lvFiles.SelectedItems.Count > 1)
                {
                    return; // Wenn in der ListView mehrere Dateiobjekte selektiert sind,
                }   // dann sind Details eh nicht interessant

                Ex.ExpListItem item = e.Item as Ex.ExpListItem;

                // Deselection events (Selected false) also reach this handler and are ignored, so
                // the grids keep the last selected item.
                if (item == null || item.ExpList == null || item.Selected == false)
                {
                    return;
                }

                if (item.Tag != null)
                {
                    this.selectedSymbolId = item.Tag.ToString();
                    // Die Paragraphenauswahlliste bekommt den richtigen Eintrag
                    // neben den anderen möglichen Instanzen des ListViews der Dateiliste, so dass immer die
                    // Eigenschaften für den richtigen PZV-Eintrag aufgerufen werden
                    if (lvFiles != this.lvFiles)
                    {
                        // Looks up the paragraph in the main database only; an empty result leaves
                        // the tree selection unchanged.
                        string pzvId = this.dlgMain.accessDb.FindParagraphForSymbol(this.dlgMain.dbPath, this.selectedSymbolId, this.GetSelectedHierarchyNr());
                        if (pzvId != "")
                        {
                            this.SetSelectedParagraph(pzvId);
                        }
                    }
                }

                string filePath = item.CShItem.Path;
                string scanFilePath = filePath;
                // For the CAD and symbol file types listed below, a sibling preview file is tried
                // in the order .sld, .jpg, .png. If none exists the original file is kept. For
                // example, plan.dwg with only plan.png present previews plan.png.
                if (filePath.Length > 4)
                {
                    string strExt = filePath.Substring(filePath.Length - 4, 4);
                    if (strExt.Equals(".dwg", StringComparison.OrdinalIgnoreCase) ||
                        strExt.Equals(".cmd", StringComparison.OrdinalIgnoreCase) ||
                        strExt.Equals(".pat", StringComparison.OrdinalIgnoreCase) ||
                        strExt.Equals(".plm", StringComparison.OrdinalIgnoreCase) ||
                        strExt.Equals(".lin", StringComparison.OrdinalIgnoreCase) ||
                        strExt.Equals(".bld", StringComparison.OrdinalIgnoreCase) ||
                        strExt.Equals(".pzl", StringComparison.OrdinalIgnoreCase) ||
                        strExt.Equals(".pls", StringComparison.OrdinalIgnoreCase) ||
                        strExt.Equals(".wpl", StringComparison.OrdinalIgnoreCase) ||
                        strExt.Equals(".ppl", StringComparison.OrdinalIgnoreCase))
                    {
                        scanFilePath = filePath.Replace(strExt, ".sld");
                        if (!File.Exists(scanFilePath))
                        {
                            scanFilePath = filePath.Replace(strExt, ".jpg");
                            if (!File.Exists(scanFilePath))
                            {
                                scanFilePath = filePath.Replace(strExt, ".png");
                                if (!File.Exists(scanFilePath))
                                {
                                    scanFilePath = filePath;
                                }
                            }
                        }
                    }
                }

                // The canvas is cleared before loading, so an unreadable or unsupported file
                // leaves a blank preview instead of the previous symbol.
                this.gvPreview.Image = null;
                this.gvPreview.Clear();
                if (scanFilePath.Length > 0 && File.Exists(scanFilePath))
                {
                    // Extension checks are case-sensitive: .sld and .dwg are matched in lower or
                    // upper case, while .jpg, .tif and .png are matched only in lower case.
                    if (scanFilePath.EndsWith(".sld") || scanFilePath.EndsWith(".SLD"))
                    {
                        this.gvPreview.ReadSldFile(scanFilePath);
                        this.gvPreview.Refresh();
                    }
                    if (scanFilePath.EndsWith(".dwg") || scanFilePath.EndsWith(".DWG"))
                    {
                        this.gvPreview.ReadDwgFile(scanFilePath);
                        this.gvPreview.Refresh();
                    }
                    if (scanFilePath.EndsWith(".jpg") || scanFilePath.EndsWith(".tif") || scanFilePath.EndsWith(".png"))
                    {
                        this.gvPreview.ReadImgFile(scanFilePath);
                        this.gvPreview.Refresh();
                    }
                }

                // Each property object takes the item before its bag is assigned to the grid, so
                // the grid shows the new item's values.
                this.dlgMain.propertiesMain.SetExpListItem(item);
                this.propProperties.SelectedObject = this.dlgMain.propertiesMain.propBag;
                this.dlgMain.proGraphicsData.SetExpListItem(item);
                this.propGraphicsData.SelectedObject = this.dlgMain.proGraphicsData.propBag;
                this.dlgMain.proAttributeData.SetExpListItem(item);
                this.propAttributeData.SelectedObject = this.dlgMain.proAttributeData.propBag;
                this.dlgMain.proBalanceData.SetExpListItem(item);
                this.propBalanceData.SelectedObject = this.dlgMain.proBalanceData.propBag;

                int objectTypeNr = this.dlgMain.proBalanceData.GetObjectTypeNr();
                // Converting to an area is offered for every object type except 2 and 3; for
                // example, type 2 disables all three area controls, while type 0 enables them.
                // Line conversion follows the graphics object's isLine flag.
                bool bIsArea = (objectTypeNr != 2 && objectTypeNr != 3);
                bool bIsLine = this.dlgMain.proGraphicsData.isLine;

                this.dlgMain.mnuElementConvertArea.Enabled = bIsArea;
                this.dlgMain.tbElementConvertArea.Enabled = bIsArea;
                this.dlgMain.btnConvertArea.Enabled = bIsArea;
                this.dlgMain.mnuElementConvertLine.Enabled = bIsLine;
                this.dlgMain.tbElementConvertLine.Enabled = bIsLine;
                this.dlgMain.btnConvertLine.Enabled = bIsLine;

                // The context menu of the selected tab is updated as well, so it matches the main
                // menu, toolbar and button.
                CtrlElementsPanel panel = this.GetActiveElementsPanel();
                if (panel != null)
                {
                    panel.ctxMnuListView_ConvertArea.Enabled = bIsArea;
                    panel.ctxMnuListView_ConvertLine.Enabled = bIsLine;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Fills the tooltip with the file path only when it is empty, so descriptions set by
        /// AddFilesFromDb are kept.
        /// </summary>
        private void lvFiles_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            Ex.ExpListItem item = (Ex.ExpListItem)e.Item;
            if (item.ToolTipText == "")
            {
                item.ToolTipText = item.CShItem.Path;
            }
        }

        /// <summary>
        /// Double-click or Enter runs the "use element" menu command, but only after a symbol has
        /// been selected.
        /// </summary>
        private void lvFiles_ItemActivate(object sender, EventArgs e)
        {
            try
            {
                if (this.selectedSymbolId.Length > 0)
                {
                    this.dlgMain.mnuElementUse.PerformClick();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Removes duplicates by Tag, keeping the first item and removing later ones. For example,
        /// tags 5, 7, 5 remove the third item. Removal waits until after the loop, so the
        /// collection is not changed while it is being read.
        /// </summary>
        private void lvFiles_ItemsAdded(object sender, Ex.ExpList.ExpListItemsAddedEventArgs e)
        {
            // Doppelte löschen
            Ex.ExpList lv = (Ex.ExpList)sender;
            ArrayList aEx = new ArrayList();
            ArrayList aExDel = new ArrayList();
            foreach (Ex.ExpListItem item in lv.Items)
            {
                if (item.Tag != null)
                {
                    if (aEx.IndexOf(item.Tag.ToString()) > -1)
                    {
                        aExDel.Add(item);
                    }
                    aEx.Add(item.Tag.ToString());
                }
            }
            foreach (Ex.ExpListItem item in aExDel)
            {
                lv.Items.Remove(item);
            }

            // Falls es Favoriten gibt, Favoriten ergänzen
            CtrlElementsPanel ctrlElementsPanel = (CtrlElementsPanel)lv.Parent;
            if (ctrlElementsPanel.favorites != null)
            {
                // Only the items in this event are recorded, and an id is added only if it is not
                // already present. Ids and paths are added together, keeping the two lists
                // parallel by index.
                foreach (Ex.ExpListItem item in e.Items)
                {
                    if (item.Tag != null)
                    {
                        string id = item.Tag.ToString();
                        if (!ctrlElementsPanel.favorites.strFavoritesIDs.Contains(id))
                        {
                            ctrlElementsPanel.favorites.strFavoritesIDs.Add(id);
                            ctrlElementsPanel.favorites.strFavoritesNames.Add(item.CShItem.Path);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dropping an item onto the document window runs the same "use element" command as
        /// activation, if CheckDropTargetDocWnd accepts the target.
        /// </summary>
        private void lvFiles_ItemsDropped(object sender, EventArgs e)
        {
            if (this.allowDrop && this.dlgMain.CheckDropTargetDocWnd())
            {
                dlgMain.mnuElementUse.PerformClick();
            }
            allowDrop = true;
        }

        /// <summary>
        /// Reorders by drag and drop within one list; drops from another list (lv not equal to
        /// item.ExpList) or onto empty space or onto the dragged item itself do nothing.
        /// </summary>
        private void lvFiles_ItemsDroppedToExpList(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(Ex.ExpListItem)) == true)
            {
                Ex.ExpListItem item = (Ex.ExpListItem)e.Data.GetData(typeof(Ex.ExpListItem));
                Ex.ExpList lv = sender as Ex.ExpList;

                if (item != null && lv != null && lv == item.ExpList)
                {
                    // Drag coordinates are in screen space and must be converted to client
                    // coordinates before GetItemAt.
                    Point loc = new Point(e.X, e.Y);
                    loc = lv.PointToClient(loc);
                    Ex.ExpListItem tgt = lv.GetItemAt(loc.X, loc.Y) as Ex.ExpListItem;
                    if (tgt != null && item != tgt)
                    {
                        if (lv.Tag != null)
                        {
                            // Bei Dateien der PZV_Datenbank
                            string dbPath = lv.Tag.ToString();
                            // Only the main database's order is stored; a list loaded from the
                            // import database is not reordered.
                            if (dbPath == this.dlgMain.dbPath)
                            {
                                // Reihenfolge im ListView anpassen
                                int tgtNr = lv.Items.IndexOf(tgt);
                                lv.Items.Remove(item);
                                lv.Items.Insert(tgtNr, item);
                                // Sortkeys neu vergeben und markieren
                                this.RenumberSortKeys(true);
                                // Das zuvor verschobene Item wieder markieren nach der Neunummerierung
                                if (item.Tag != null)
                                {
                                    this.SetSelectedSymbol(item.Tag.ToString());
                                }
                            }
                        }
                        else
                        {
                            // Bei Files im Favoritenbereich
                            CtrlElementsPanel ctrlElementsPanel = (CtrlElementsPanel)lv.Parent;
                            if (ctrlElementsPanel != null && ctrlElementsPanel.favorites != null)
                            {
                                Favorites favorites = ctrlElementsPanel.favorites;
                                if (item.Tag != null && tgt.Tag != null)
                                {
                                    string activeId = item.Tag.ToString();
                                    string targetId = tgt.Tag.ToString();
                                    // Reihenfolge im IDs holen
                                    int activeNr = favorites.strFavoritesIDs.IndexOf(activeId);
                                    int targetNr = favorites.strFavoritesIDs.IndexOf(targetId);
                                    if (activeNr >= 0 && targetNr >= 0)
                                    {
                                        // Name rausholen
                                        string activeName = favorites.strFavoritesNames[activeNr];
                                        // Alte Einträge löschen
                                        favorites.strFavoritesIDs.RemoveAt(activeNr);
                                        favorites.strFavoritesNames.RemoveAt(activeNr);
                                        // Neue Einträge einfügen
                                        favorites.strFavoritesIDs.Insert(targetNr, activeId);
                                        favorites.strFavoritesNames.Insert(targetNr, activeName);
                                        // Und alle ListViews des CtrlElements ausmisten
                                        lv.Items.Clear();
                                        // Neu auslesen
                                        this.dlgMain.favoritesCollection.AddFavoritesToListView(favorites);
                                        // Das zuvor verschobene Item wieder markieren nach der Neunummerierung
                                        this.SetSelectedSymbol(activeId);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void ctrlTab_SelectedControlChanged(object sender, EventArgs e)
        {
            // The sender is the tab control wired in the constructor. A null selection keeps the
            // previous panel name.
            Control tb = ((Darwen.Windows.Forms.Controls.TabbedDocuments.TabbedDocumentControl)sender).SelectedControl;
            if (tb != null)
            {
                this.activeElementsPanel = tb.Name;
            }
        }


        /// <summary>
        /// Accepts the strings returned by GetListView_Mode; an unknown string falls back to
        /// thumbnails.
        /// </summary>
        internal void ShowListView_Mode(string strMode)
        {
            switch (strMode)
            {
                case "Details":
                    this.ShowListView_Details();
                    break;
                case "List":
                    this.ShowListView_List();
                    break;
                case "Symbols":
                    this.ShowListView_Symbols();
                    break;
                case "Tiles":
                    this.ShowListView_Tile();
                    break;
                case "Thumbnails":
                    this.ShowListView_Thumbnail();
                    break;
                default:
                    this.ShowListView_Thumbnail();
                    break;
            }
        }

        /// <summary>
        /// Applies the view to every tab and checks only the matching entry in each tab's context
        /// menu and in the main menu. The four ShowListView methods that follow work the same way.
        /// </summary>
        internal void ShowListView_Details()
        {
            foreach (CtrlElementsPanel tabPage in this.dlgMain.ctrlDockingManager.tabbedDocumentControl.Items)
            {
                tabPage.expListView.View = Ex.ExpListView.Details;
                foreach (ToolStripMenuItem mnu in tabPage.ctxMnuListView_ShowMode.DropDownItems)
                {
                    mnu.Checked = (mnu.Name == "mnuShowDetails");
                }
            }
            foreach (ToolStripMenuItem mnu in this.dlgMain.mnuShowMode.DropDownItems)
            {
                mnu.Checked = (mnu.Name == "mnuShowDetails");
            }
        }
        internal void ShowListView_List()
        {
            foreach (CtrlElementsPanel tabPage in this.dlgMain.ctrlDockingManager.tabbedDocumentControl.Items)
            {
                tabPage.expListView.View = Ex.ExpListView.List;
                foreach (ToolStripMenuItem mnu in tabPage.ctxMnuListView_ShowMode.DropDownItems)
                {
                    mnu.Checked = (mnu.Name == "mnuShowList");
                }
            }
            foreach (ToolStripMenuItem mnu in this.dlgMain.mnuShowMode.DropDownItems)
            {
                mnu.Checked = (mnu.Name == "mnuShowList");
            }
        }
        internal void ShowListView_Symbols()
        {
            foreach (CtrlElementsPanel tabPage in this.dlgMain.ctrlDockingManager.tabbedDocumentControl.Items)
            {
                tabPage.expListView.View = Ex.ExpListView.LargeIcon;
                foreach (ToolStripMenuItem mnu in tabPage.ctxMnuListView_ShowMode.DropDownItems)
                {
                    mnu.Checked = (mnu.Name == "mnuShowSymbols");
                }
            }
            foreach (ToolStripMenuItem mnu in this.dlgMain.mnuShowMode.DropDownItems)
            {
                mnu.Checked = (mnu.Name == "mnuShowSymbols");
            }
        }
        internal void ShowListView_Tile()
        {
            foreach (CtrlElementsPanel tabPage in this.dlgMain.ctrlDockingManager.tabbedDocumentControl.Items)
            {
                tabPage.expListView.View = Ex.ExpListView.Tile;
                foreach (ToolStripMenuItem mnu in tabPage.ctxMnuListView_ShowMode.DropDownItems)
                {
                    mnu.Checked = (mnu.Name == "mnuShowTiles");
                }
            }
            foreach (ToolStripMenuItem mnu in this.dlgMain.mnuShowMode.DropDownItems)
            {
                mnu.Checked = (mnu.Name == "mnuShowTiles");
            }
        }
        internal void ShowListView_Thumbnail()
        {
            foreach (CtrlElementsPanel tabPage in this.dlgMain.ctrlDockingManager.tabbedDocumentControl.Items)
            {
                tabPage.expListView.View = Ex.ExpListView.Thumbnail;
                foreach (ToolStripMenuItem mnu in tabPage.ctxMnuListView_ShowMode.DropDownItems)
                {
                    mnu.Checked = (mnu.Name == "mnuShowThumbnails");
                }
            }
            foreach (ToolStripMenuItem mnu in this.dlgMain.mnuShowMode.DropDownItems)
            {
                mnu.Checked = (mnu.Name == "mnuShowThumbnails");
            }
        }
        /// <summary>
        /// Sets one thumbnail size on all tabs. The menu entry checked is the one named with the
        /// number, for example 5 checks "mnuShowThumbSize_5".
        /// </summary>
        internal void ShowListView_ThumbnailSize(int pSizeNr)
        {
            // ThumbSize aller ListView-Instanzen setzen
            foreach (CtrlElementsPanel tabPage in this.dlgMain.ctrlDockingManager.tabbedDocumentControl.Items)
            {
                tabPage.expListView.ThumbSize = this.GetThumbnailSize(pSizeNr);
                // Only lists already in thumbnail view get the view assigned again; lists in other
                // views keep their mode and just store the new size.
                if (tabPage.expListView.View == ExplorerControls.ExpListView.Thumbnail)
                {
                    tabPage.expListView.View = ExplorerControls.ExpListView.Thumbnail;
                }

                foreach (ToolStripMenuItem mnu in tabPage.ctxMnuListView_ShowThumbSize.DropDownItems)
                {
                    mnu.Checked = (mnu.Name == "mnuShowThumbSize_" + pSizeNr.ToString());
                }
            }
            foreach (ToolStripMenuItem mnu in this.dlgMain.mnuShowThumbSize.DropDownItems)
            {
                mnu.Checked = (mnu.Name == "mnuShowThumbSize_" + pSizeNr.ToString());
            }
        }
        /// <summary>
        /// Redraws only lists in thumbnail view that have items, since RedrawItems(0, Count - 1) on
        /// an empty list would pass an invalid index range.
        /// </summary>
        internal void ShowListView_ThumbnailBgColor(Color col)
        {
            // BackColor aller ListView-Instanzen setzen
            foreach (CtrlElementsPanel tabPage in this.dlgMain.ctrlDockingManager.tabbedDocumentControl.Items)
            {
                tabPage.expListView.ThumbBgColor = col;
                if (tabPage.expListView.View == ExplorerControls.ExpListView.Thumbnail && tabPage.expListView.Items.Count > 0)
                {
                    tabPage.expListView.RedrawItems(0, tabPage.expListView.Items.Count - 1, true);
                }
            }
        }
    }
}
