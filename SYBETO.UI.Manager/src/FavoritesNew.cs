/*
 * Keeps the user's favorites groups, each with a title, a list of file paths and a panel that can
 * appear as a tab in the main dialog's tabbed document control. The collection loads from an INI
 * file as it is built and can write itself back to it. Each INI section is one group, holding
 * FavHide, FavAnz and the paths Fav0 to Fav(n-1). Tabs are matched to groups by panel name or
 * panel reference, and sorting rebuilds both the tabs and the collection order from a dialog.
 */
using System;
using System.Windows.Forms;
using SYBETO.IO.IniFile;
using ExplorerControls;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Darwen.Windows.Forms.Controls.TabbedDocuments;
using System.IO;

namespace SYBETO.UI.Manager
{
    public class FavoritesCollection : Collection<Favorites>
    {
        private DlgMain dlgMain;
        /// <summary>
        /// Opened once in the constructor and used for both loading and saving.
        /// </summary>
        private IniFile favFile;

        #region Constructor/Destructor

        public FavoritesCollection(DlgMain dlgMain, string pFavFileName)
        {
            this.dlgMain = dlgMain;
            favFile = new IniFile(pFavFileName);
            // Loading at construction adds the stored groups and their tabs right away.
            ReadFavoritesFromIniFile();
        }

        #endregion |Constructor/Destructor|

        #region Public methods

        public Favorites AddFavoritesTab(String pFavName, Boolean showMessage)
        {
            Favorites favorites = null;
            Boolean newFavorites = true;
            Boolean addTabItem = true;
            // Titles are compared with ==, which is exact and case-sensitive.
            foreach (Favorites item in this)
            {
                if (item.strTitle == pFavName)
                {
                    favorites = item;
                    newFavorites = false;
                    if (showMessage == true)
                    {
                        MessageBox.Show(dlgMain.msg.msgFavoritesFolderExist, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // An existing group that already has a tab gets no second tab; the existing
                    // group is returned.
                    if (favorites.IsVisible(dlgMain))
                    {
                        addTabItem = false;
                    }
                    break;
                }
            }
            if (newFavorites)
            {
                favorites = new Favorites(dlgMain, pFavName);
                this.Add(favorites);
            }
            if (addTabItem)
            {
                // An existing but hidden group gets a fresh panel rebuilt from its stored paths,
                // skipping files that no longer exist; the path list itself stays unchanged.
                if (newFavorites == false)
                {
                    favorites.ctrlElements = new CtrlElementsPanel(dlgMain);
                    favorites.ctrlElements.Name = pFavName;
                    favorites.ctrlElements.favorites = favorites;
                    foreach (String pathName in favorites.strFavoritesNames)
                    {
                        if (File.Exists(pathName))
                        {
                            favorites.ctrlElements.ctrlElementsListView.Items.Add(new CShItem(pathName));
                        }
                    }
                    // Thumbnails follow the file explorer's current thumbnail size setting.
                    Int32 iconSizeIndex = dlgMain.fileExplorer.GetListView_ThumbnailSize();
                    favorites.ctrlElements.ctrlElementsListView.ThumbSize = dlgMain.fileExplorer.GetThumbnailSize(iconSizeIndex);
                    if (favorites.ctrlElements.ctrlElementsListView.View == ExpListView.Tile)
                    {
                        favorites.ctrlElements.ctrlElementsListView.View = ExpListView.Tile;
                    }
                }
                // The tab takes the group's name as its title, and its list view is registered
                // with the file explorer.
                dlgMain.ctrlDockingManager.tabbedDocumentControl.Items.Add(pFavName, favorites.ctrlElements);
                dlgMain.fileExplorer.AddListView(favorites.ctrlElements.ctrlElementsListView);
            }
            return (favorites);
        }

        /// <summary>
        /// Returns the first group with exactly this title, or null.
        /// </summary>
        public Favorites GetFavorites(String pFavName)
        {
            foreach (Favorites item in this)
            {
                if (item.strTitle == pFavName)
                {
                    return (item);
                }
            }
            return (null);
        }

        /// <summary>
        /// The loop does not stop at the first match, so every group with the old title is renamed.
        /// </summary>
        public void RenameFavorites(String pFavName, String pNewName)
        {
            foreach (Favorites item in this)
            {
                if (item.strTitle == pFavName)
                {
                    TabbedDocumentControl tabControl = dlgMain.ctrlDockingManager.tabbedDocumentControl;
                    // Each tab item is cast to CtrlElementsPanel while searching for the tab by
                    // name.
                    foreach (CtrlElementsPanel panel in tabControl.Items)
                    {
                        if (panel.Name == pFavName)
                        {
                            panel.Name = pNewName;
                            dlgMain.ctrlDockingManager.tabbedDocumentControl.Items.SetTitle(pNewName, panel);
                            break;
                        }
                    }
                    item.strTitle = pNewName;
                }
            }
        }

        public void RemoveFavorites(String pFavName, Boolean pRemoveTab)
        {
            foreach (Favorites item in this)
            {
                if (item.strTitle == pFavName)
                {
                    if (pRemoveTab)
                    {
                        TabbedDocumentControl tabControl = dlgMain.ctrlDockingManager.tabbedDocumentControl;
                        foreach (CtrlElementsPanel panel in tabControl.Items)
                        {
                            if (panel.Name == pFavName)
                            {
                                tabControl.Items.Remove(panel);
                                break;
                            }
                        }
                    }
                    // The path list is cleared before the group leaves the collection.
                    item.strFavoritesNames.Clear();
                    this.Remove(item);
                    // Leaving at once matters because Remove changed the collection being
                    // enumerated.
                    break;
                }
            }
        }

        /// <summary>
        /// Only tabs are removed; the groups stay in the collection.
        /// </summary>
        public void RemoveAllFavorites()
        {
            TabbedDocumentControl tabControl = dlgMain.ctrlDockingManager.tabbedDocumentControl;
            // Removes from index 1 until one tab is left.
            while (tabControl.Items.Count > 1)
            {
                tabControl.Items.RemoveAt(1);
            }
            CtrlElementsPanel panel = (CtrlElementsPanel)tabControl.Items[0];
            // The last tab is kept only when it shows the file explorer's own file list.
            if (panel.ctrlElementsListView != dlgMain.fileExplorer.lvFiles)
            {
                tabControl.Items.RemoveAt(0);
            }
        }
        public void SortFavorites()
        {
            FrmFavoritesSort frm = new FrmFavoritesSort(dlgMain, this);
            if (frm.ShowDialog(dlgMain) == DialogResult.OK)
            {
                // Clearing the tabs first makes AddFavoritesTab find each checked group hidden, so
                // it builds fresh tabs in the dialog's order.
                RemoveAllFavorites();
                List<Favorites> favorites = new List<Favorites>();
                // Follows the dialog's list order; names with no matching group are skipped.
                foreach (String item in frm.chkListBox.Items)
                {
                    Favorites fav = this.GetFavorites(item);
                    if (fav != null)
                    {
                        favorites.Add(fav);
                        if (frm.chkListBox.CheckedItems.Contains(item))
                        {
                            this.AddFavoritesTab(item, false);
                        }
                    }
                }
                // The collection is rebuilt from the list, so any group whose title is not in the
                // dialog's list drops out.
                this.Clear();
                foreach (Favorites item in favorites)
                {
                    this.Add(item);
                }
            }
        }
        public void ReadFavoritesFromIniFile()
        {
            this.RemoveAllFavorites();
            foreach (String section in this.favFile.GetSectionNames())
            {

                Favorites favorites = new Favorites(dlgMain, section);
                this.Add(favorites);

                // Hidden groups are still added to the collection; only their tab is left out.
                Boolean hideFavorites = this.favFile.GetBoolValue(section, "FavHide");
                if (!hideFavorites)
                {
                    dlgMain.ctrlDockingManager.tabbedDocumentControl.Items.Add(section, favorites.ctrlElements);
                }

                // Example: FavAnz = 3 reads Fav0, Fav1 and Fav2; if the file in Fav1 is gone, the
                // group holds two paths.
                Int32 count = this.favFile.GetIntValue(section, "FavAnz");
                for (Int32 i = 0; i < count; i++)
                {
                    String valueKey = "Fav" + i;
                    String pathName = this.favFile.GetValue(section, valueKey);
                    if (File.Exists(pathName))
                    {
                        favorites.strFavoritesNames.Add(pathName);
                        favorites.ctrlElements.ctrlElementsListView.Items.Add(new CShItem(pathName));
                    }
                }
                // The list view is registered even for hidden groups.
                dlgMain.fileExplorer.AddListView(favorites.ctrlElements.ctrlElementsListView);
            }
        }

        public void WriteFavoritesToIniFile()
        {
            // The whole content is replaced, comments at the top of the file included.
            this.favFile.ClearContent();
            foreach (Favorites favorites in this)
            {
                // Groups with no paths are not written, so they are gone after the next load.
                if (favorites.strFavoritesNames.Count > 0)
                {
                    this.favFile.SetIntValue(favorites.strTitle, "FavAnz", favorites.strFavoritesNames.Count);
                    // FavHide records whether the group currently has a tab.
                    this.favFile.SetBoolValue(favorites.strTitle, "FavHide", !favorites.IsVisible(dlgMain));
                    for (Int32 position = 0; position < favorites.strFavoritesNames.Count; position++)
                    {
                        // Keys are renumbered from Fav0 with no gaps, matching how
                        // ReadFavoritesFromIniFile reads them.
                        this.favFile.SetValue(favorites.strTitle, "Fav" + position, favorites.strFavoritesNames[position]);
                    }
                }
            }
            // Nothing reaches the disk until Flush.
            this.favFile.Flush();
        }
        #endregion

        #region Internal methods
        internal void UpdateFavoritesText()
        {
            foreach (Favorites favorites in this)
            {
                // Refreshes the context menu text of every group's panel.
                favorites.ctrlElements.UpdateContextMenuText(true);
            }
        }
        #endregion
    }

    /// <summary>
    /// Implements the favorites class.
    /// </summary>
    public class Favorites
    {
        #region Public members

        /// <summary>
        /// Also serves as the panel name and tab title, and as the INI section name.
        /// </summary>
        internal String strTitle;
        internal CtrlElementsPanel ctrlElements;
        /// <summary>
        /// The stored paths, the part of a group that is saved to the INI file.
        /// </summary>
        internal List<String> strFavoritesNames;

        #endregion

        #region Constructor/Destructor

        public Favorites(DlgMain dlgMain, String pTitle)
        {
            this.strTitle = pTitle;
            this.ctrlElements = new CtrlElementsPanel(dlgMain);
            this.ctrlElements.Name = pTitle;
            // The back-reference lets the panel reach the group that owns it.
            this.ctrlElements.favorites = this;
            this.ctrlElements.Enter += new EventHandler(ctrlElements_Enter);

            this.strFavoritesNames = new List<String>();
        }
        #endregion

        #region Public methods
        public void AddItem(String pathName)
        {
            // Only exact duplicates are ignored; a path differing just in letter case is added
            // again.
            if (!strFavoritesNames.Contains(pathName))
            {
                strFavoritesNames.Add(pathName);
                ctrlElements.ctrlElementsListView.Items.Add(new CShItem(pathName));
            }
        }

        /// <summary>
        /// The path list is always cleared, but the list view only when the panel is currently a
        /// tab; a hidden panel keeps its entries.
        /// </summary>
        public void RemoveAllItems(DlgMain dlgMain)
        {
            strFavoritesNames.Clear();
            TabbedDocumentControl tabControl = dlgMain.ctrlDockingManager.tabbedDocumentControl;
            foreach (CtrlElementsPanel panel in tabControl.Items)
            {
                if (panel == this.ctrlElements)
                {
                    panel.ctrlElementsListView.Items.Clear();
                    break;
                }
            }
        }

        /// <summary>
        /// A group counts as visible only when its own panel instance is one of the tabs.
        /// </summary>
        public Boolean IsVisible(DlgMain dlgMain)
        {
            TabbedDocumentControl tabControl = dlgMain.ctrlDockingManager.tabbedDocumentControl;
            foreach (CtrlElementsPanel panel in tabControl.Items)
            {
                if (panel == this.ctrlElements)
                {
                    return (true);
                }
            }
            return (false);
        }
        #endregion

        #region Support methods

        private void ctrlElements_Enter(Object sender, EventArgs e)
        {
            CtrlElementsPanel ctrlElementsPanel = sender as CtrlElementsPanel;
            if (ctrlElementsPanel != null)
            {
                // Sets the dialog's help key whenever the panel receives focus.
                ctrlElementsPanel.dlgMain.helpKey = "favorites";
            }
        }
        #endregion
    }
}
