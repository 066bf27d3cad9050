/*
 * Keeps named groups of favorite symbol files, each shown as a tab whose panel holds a list view
 * of shell items. The collection loads its groups from an INI file at construction. Each section
 * gives a hide flag, an item count and paired file and Id keys; groups not hidden get a tab, and
 * every group's list view is filled and registered with dataExplorer. Each group keeps two
 * parallel lists, file names and Ids, where index i of one belongs to index i of the other. A
 * group counts as visible only while its panel is among the tab items, and WriteFavoritesToIniFile
 * writes the groups back in collection order.
 */
namespace SYBETO.UI.Pzv
{
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;
   	using SYBETO.IO.IniFile;
	using ExplorerControls;
	using ShellItemView = ExplorerControls.ExpListView;
   	using Darwen.Windows.Forms.Controls.TabbedDocuments;

    /// <summary>
    /// Ordered list of groups; its order is the order written to the INI file and the order the
    /// sort dialog starts from.
    /// </summary>
    public class FavoritesCollection : Collection<Favorites>
    {
		DlgMain				dlgMain;
		/// <summary>
		/// Backing INI file, read once by the constructor and rewritten as a whole by
		/// WriteFavoritesToIniFile.
		/// </summary>
		IniFile             favFile;

        //----------------------------------------------------------
        public FavoritesCollection(DlgMain dlgMain, string pFavFileName)
        //----------------------------------------------------------
        {
        	this.dlgMain = dlgMain;
			favFile = new IniFile(pFavFileName);
            // The read begins with RemoveAllFavorites, which reads tab index 0, so the tab control
            // must already hold at least one item.
            ReadFavoritesFromIniFile();
        }
    
        //----------------------------------------------------------
        public Favorites AddFavoritesTab(string pFavName, bool showMessage)
        //----------------------------------------------------------
        {
			// Returns the group with this title, creating it if none exists, and makes sure it is
			// shown as a tab.
			Favorites 	favorites 	= null;
            bool 		addNew 	    = true;
            bool 		addTab 	    = true;

            foreach(Favorites fav in this)
            {
                // Titles are compared with exact, case-sensitive string equality.
                if (fav.strTitle == pFavName)
                {
                    favorites = fav;
                    addNew = false;
                    
                    if (showMessage)
	                    MessageBox.Show(this.dlgMain.msg.msgFavoritesFolderExist, this.dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // A group that already has a tab needs no new one; both branches stop the
                    // search at the first match.
                    if (favorites.IsVisible(dlgMain))
                    {
                        addTab = false;
                        break;
                    }
                    break;
                }
            }

            // A new group gets a fresh panel with empty lists from the Favorites constructor, so
            // there is nothing to fill here.
            if (addNew)
            {
                favorites = new Favorites(this.dlgMain, pFavName);
                this.Add(favorites);
            }
            
            if (addTab)
            {
                // An existing but hidden group gets a new panel in place of the old one. Its list
                // view is refilled from the stored lists and takes the thumbnail size from
                // dataExplorer's current setting. For example, existing hidden "A" leads to a new
                // panel, a refill and a tab, while existing visible "A" is returned unchanged.
                if (!addNew)
                {
					favorites.ctrlElements = new CtrlElementsPanel(dlgMain);
					favorites.ctrlElements.Name = pFavName;
					favorites.ctrlElements.favorites = favorites;
					favorites.ctrlElements.Enter += new System.EventHandler(favorites.ctrlElements_Enter);
                    AddFavoritesToListView(favorites);
                    int listViewThumbnailSize = this.dlgMain.dataExplorer.GetListView_ThumbnailSize();
                    favorites.ctrlElements.expListView.ThumbSize = this.dlgMain.dataExplorer.GetThumbnailSize(listViewThumbnailSize);

                    if (favorites.ctrlElements.expListView.View == ShellItemView.Thumbnail)
		                    favorites.ctrlElements.expListView.View = ShellItemView.Thumbnail;
                }
                // The tab caption is the group title. Registering the list view with dataExplorer
                // happens for new groups and for re-shown hidden ones.
                this.dlgMain.ctrlDockingManager.tabbedDocumentControl.Items.Add(pFavName, favorites.ctrlElements);
                this.dlgMain.dataExplorer.AddListView(favorites.ctrlElements.expListView);
            }
            
            return favorites;
        }
    
    
        //----------------------------------------------------------
        internal void AddFavoritesToListView(Favorites favorites)
        //----------------------------------------------------------
        {
	        // Loads the whole Planzeichen table on each call and keys it on Id so each stored Id
	        // can be looked up with Rows.Find. A null or empty table adds nothing.
	        AccessDb      	accessDb      	= dlgMain.accessDb;
        
	        string			sSql			= @"SELECT * FROM Planzeichen;";
	        DataTableEx		dt				= accessDb.CreateDataTable(dlgMain.dbPath, sSql, "Planzeichen", true);
	        if (dt != null && dt.Rows.Count > 0)
	        {
		        dt.PrimaryKey = new DataColumn[1] { dt.Columns["Id"] };
        
                // Walks the parallel lists, pairing file i with Id i.
                for (int i = 0; i < favorites.strFavoritesNames.Count; i++)
                {
                    string fileName = favorites.strFavoritesNames[i];
                    string Id	    = favorites.strFavoritesIDs[i];
                    DataRow dr = dt.Rows.Find(Id);

	                // Entries whose Id is not in the table or whose file is missing are not shown.
	                // They stay in the lists, though, and are still written back to the INI file.
	                if (dr != null && File.Exists(fileName))
                    {
		                 CShItem           shItem     = new CShItem(fileName);
		                ExpListItem      shListItem  = favorites.ctrlElements.expListView.Items.Add(shItem);
                        shListItem.Tag      = Id;
                        // The item shows the Beschreibung column as text and tooltip, and its Tag
                        // carries the Id.
                        shListItem.Text     = dr["Beschreibung"].ToString();
                        shListItem.ToolTipText = shListItem.Text;
                    }
                }
                dt.Cleanup();
                dt = null;
	        }
        }

        //----------------------------------------------------------
        public Favorites GetFavorites(string pFavName)
        //----------------------------------------------------------
        {
            // Returns the first group whose title matches exactly, or null.
            foreach (Favorites favorites in this)
            {
                if (favorites.strTitle == pFavName)
                    return favorites;
            }
            return null;
        }

        //----------------------------------------------------------
        public void RenameFavorites(string pFavName, string pNewName)
        //----------------------------------------------------------
        {
            // The loop does not stop at a match, so every group with this title is renamed. Only
            // the tab whose panel Name matches is retitled; a hidden group just changes its title.
            foreach (Favorites favorites in this)
            {
                if (favorites.strTitle == pFavName)
                {
                    TabbedDocumentControl tabs = this.dlgMain.ctrlDockingManager.tabbedDocumentControl;
                    foreach (CtrlElementsPanel ctrlElements in tabs.Items)
                    {
                        if (ctrlElements.Name == pFavName)
                        {
                            ctrlElements.Name = pNewName;
                            this.dlgMain.ctrlDockingManager.tabbedDocumentControl.Items.SetTitle(pNewName, ctrlElements);
                            break;
                        }
                    }
                    favorites.strTitle = pNewName;
                }
            }
        }
    
        //----------------------------------------------------------
        public void RemoveFavorites(string pFavName, bool pRemoveTab)
        //----------------------------------------------------------
        {
            // Only the first match is removed. The break right after Remove ends the enumeration
            // before the changed collection is iterated again.
            foreach (Favorites favorites in this)
            {
                if (favorites.strTitle == pFavName)
                {            
                    // With pRemoveTab false, the group's tab, if any, stays in the tab control.
                    if (pRemoveTab)
                    {
		                TabbedDocumentControl tabs = this.dlgMain.ctrlDockingManager.tabbedDocumentControl;
		                foreach (CtrlElementsPanel ctrlElements in tabs.Items)
		                {
			                if (ctrlElements.Name == pFavName)
			                {
								tabs.Items.Remove(ctrlElements);
			                    break;
			                }
		                }
                    }
                    favorites.strFavoritesNames.Clear();
                    favorites.strFavoritesIDs.Clear();
                    this.Remove(favorites);
                    break;
                }
            }
        }

        //----------------------------------------------------------
        public void RemoveAllFavorites()
        //----------------------------------------------------------
        {
            // Removes every tab after the first, then removes the first too unless its list view
            // is dataExplorer.lvFiles. For example, tabs [files, A, B] become [files]. The groups
            // stay in the collection, so they all become hidden.
            TabbedDocumentControl tabs = this.dlgMain.ctrlDockingManager.tabbedDocumentControl;
            while (tabs.Items.Count > 1)
                tabs.Items.RemoveAt(1);

            CtrlElementsPanel ctrlElements = (CtrlElementsPanel) tabs.Items[0];
            if (ctrlElements.expListView != this.dlgMain.dataExplorer.lvFiles )
                tabs.Items.RemoveAt(0);
        }

        //----------------------------------------------------------
		public void SortFavorites()
        //----------------------------------------------------------
		{
			// On OK, all favorite tabs are removed, and groups are re-added in the dialog's list
			// order. Checked items are shown as tabs again.
			FrmFavoritesSort	dlg = new FrmFavoritesSort(dlgMain, this);
			if ( dlg.ShowDialog(dlgMain) == DialogResult.OK)
			{
		        RemoveAllFavorites();

				List<Favorites>		favList = new List<Favorites>();
				foreach (string item in dlg.chkListBox.Items)
				{
					Favorites	fav = GetFavorites(item);
					if ( fav!=null)
					{
						favList.Add(fav);
						// Because the tabs were just removed, each checked group is hidden here,
						// so AddFavoritesTab gives it a new panel and a refilled list view;
						// passing false suppresses the "exists" message.
						if ( dlg.chkListBox.CheckedItems.Contains(item) )
							AddFavoritesTab(item, false);
					}
				}
				// The collection is rebuilt from favList only, so a group whose title is not
				// listed in the dialog is not re-added.
				Clear();
				foreach (Favorites item in favList)
				{
					this.Add(item);
				}
			}
		}

        //----------------------------------------------------------
        public void ReadFavoritesFromIniFile()
        //----------------------------------------------------------
        {
            // Removes tabs only; the collection itself is not emptied here.
            RemoveAllFavorites();

            foreach (string section in favFile.GetSectionNames())
            {
                Favorites favorites = new Favorites(this.dlgMain, section);
                this.Add(favorites);

	            // A hidden group gets no tab, but its list view is still filled and registered
	            // below.
	            bool hide = favFile.GetBoolValue(section, "FavHide");
	            if (!hide)
		            this.dlgMain.ctrlDockingManager.tabbedDocumentControl.Items.Add(section, favorites.ctrlElements);

                // FavAnz gives the item count; for FavAnz=2 the keys read are Fav0/Id0 and
                // Fav1/Id1.
                int anz = favFile.GetIntValue(section, "FavAnz");
                for (int i = 0; i < anz; i++)
                {
                    string keyFav   = "Fav" + i;
                    string keyFavId = "Id"  + i;
                    
	                string fileName = favFile.GetValue(section, keyFav);
                    string Id       = favFile.GetValue(section, keyFavId);

                    // Entries whose file no longer exists are dropped here, so the next write
                    // leaves them out.
                    if (File.Exists(fileName))
                    {
	                    favorites.strFavoritesNames.Add(fileName);
	                    favorites.strFavoritesIDs.Add(Id);
                    }
                }
                AddFavoritesToListView(favorites);
                this.dlgMain.dataExplorer.AddListView(favorites.ctrlElements.expListView);
            }
        }

        /// <summary>
        /// write the data to the ini file 
        /// </summary>
        //----------------------------------------------------------
        public void WriteFavoritesToIniFile()
        //----------------------------------------------------------
        {
            // The file is emptied first, every group is written again, and the file is flushed
            // once at the end.
            favFile.ClearContent();

            foreach (Favorites favorites in this)
            {
                // Groups with no items are not written, so they are gone after the next load.
                if (favorites.strFavoritesNames.Count > 0)
                {
		            favFile.SetIntValue(favorites.strTitle, "FavAnz", favorites.strFavoritesNames.Count);
		            // FavHide is derived from whether the group's panel is currently among the
		            // tabs.
		            favFile.SetBoolValue(favorites.strTitle, "FavHide", !favorites.IsVisible(dlgMain));

		            for (int i = 0; i < favorites.strFavoritesNames.Count; i++)
		            {
			            favFile.SetValue(favorites.strTitle, "Fav" + i, favorites.strFavoritesNames[i]);
			            favFile.SetValue(favorites.strTitle, "Id"  + i, favorites.strFavoritesIDs[i]);
		            }
                }
            }
            favFile.Flush();
        }

        
		//----------------------------------------------------------
		internal void UpdateFavoritesText()
        //----------------------------------------------------------
		{
			// Refreshes the context-menu text of each group's panel.
			foreach(Favorites favorites in this)
			{
				favorites.ctrlElements.UpdateContextMenuText(true);
			}
		}
        
        //----------------------------------------------------------
		internal void CheckFavoritesVisibility()
        //----------------------------------------------------------
		{
			// Rebuilds each list view from the stored lists, rerunning the database lookup and the
			// file-existence check.
			foreach(Favorites favorites in this)
			{
				if ( favorites.ctrlElements != null )
				{
					favorites.ctrlElements.expListView.Items.Clear();
                    AddFavoritesToListView(favorites);
				}
			}
		}
    }

    /// <summary> Class <c> Favorites </c> contains a list of favorites </summary>
    public class Favorites
    {
        /// <summary>
        /// Title used as the INI section name, the tab caption and the panel Name.
        /// </summary>
        internal string			strTitle;
        internal CtrlElementsPanel ctrlElements;
        /// <summary>
        /// File names and Ids are kept parallel: index i of each describes the same item.
        /// </summary>
        internal List<string>	strFavoritesNames;
        internal List<string>	strFavoritesIDs;
        
        //----------------------------------------------------------
        public Favorites(DlgMain dlgMain, string pTitle)
        //----------------------------------------------------------
        {
            strTitle             = pTitle;
            // The panel is linked back to this group, and its Enter handler sets the help key.
            ctrlElements		 = new CtrlElementsPanel(dlgMain);
            ctrlElements.Name    = pTitle;
            ctrlElements.favorites = this;
            ctrlElements.Enter  += new System.EventHandler(ctrlElements_Enter);

            strFavoritesNames    = new List<string>();
            strFavoritesIDs      = new List<string>();
        }

        //----------------------------------------------------------
        public void AddItem(string fileName, string symbolId, string symbolDesc)
        //----------------------------------------------------------
        {
            // A symbol is added only once per group, keyed by its Id: symbols without a picture
            // share the file dummy.sld.
            if (!strFavoritesIDs.Contains(symbolId))
            {
                // Name and Id are added together so the two lists stay aligned by index.
                strFavoritesNames.Add(fileName);
                strFavoritesIDs.Add(symbolId);

                CShItem shItem     = new CShItem(fileName);
                ExpListItem shListItem = ctrlElements.expListView.Items.Add(shItem);
                shListItem.Tag      = symbolId;
                shListItem.Text     = symbolDesc;
                shListItem.ToolTipText = shListItem.Text;
            }
        }

        //----------------------------------------------------------
        public void RemoveAllItems(DlgMain dlgMain)
        //----------------------------------------------------------
        {
            // Clears both lists. The list view is cleared only if its panel is currently a tab; a
            // hidden panel keeps its items until AddFavoritesTab replaces it.
            strFavoritesIDs.Clear();
            strFavoritesNames.Clear();

            TabbedDocumentControl tabs = dlgMain.ctrlDockingManager.tabbedDocumentControl;
            foreach (CtrlElementsPanel ctrlElements in tabs.Items)
            {
                if (ctrlElements == this.ctrlElements)
                {
                    ctrlElements.expListView.Items.Clear();
                    break;
                }
            }
        }
        
        //----------------------------------------------------------
        public bool IsVisible(DlgMain dlgMain)
        //----------------------------------------------------------
        {
            // Visibility is a reference comparison of this group's panel against each tab item.
            TabbedDocumentControl tabs = dlgMain.ctrlDockingManager.tabbedDocumentControl;
            foreach (CtrlElementsPanel ctrlElements in tabs.Items)
            {
                if (ctrlElements == this.ctrlElements)
                    return true;
            }
            return false;
        }
        

		//----------------------------------------------------------
		internal void ctrlElements_Enter(object sender, System.EventArgs e)
		//----------------------------------------------------------
		{
			// Only a CtrlElementsPanel sender sets the main dialog's help key to "favorites".
			CtrlElementsPanel	ctrlElem = sender as CtrlElementsPanel;
			if ( ctrlElem != null )
			{
				ctrlElem.dlgMain.helpKey = "favorites";
			}
		}
    }
}
