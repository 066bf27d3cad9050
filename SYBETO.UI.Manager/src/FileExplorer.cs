/*
 * Connects the main dialog's folder tree, folder combo, element list views, document tabs, preview
 * canvas and property grids so that they stay in step. Picking a folder in the tree updates the
 * combo and the property grid. Picking a single file in any element list stores its path in
 * fileNameSelected, looks for a preview file beside it, draws that preview and fills the property
 * grid. Favorites lists attached through AddListView share the main list's handlers; when items
 * are added to them, duplicates are removed, folders are replaced by their files and the paths are
 * stored in the panel's favorites. The name of the selected tab is kept in activeElementsPanel and
 * decides which list is refreshed or searched. View mode and thumbnail size changes go to every
 * tab's list and are mirrored in the check marks of both the context menus and the main menu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;
using ExplorerControls;
using SYBETO.UI.Docking;

namespace SYBETO.UI.Manager
{
	public class FileExplorer
	{
		#region Public Instance Constructors

		/// <summary>
		/// Reads every control from dlgMain.ctrlDockingManager, so those panels must exist before
		/// this runs. Building a second instance for the same dialog would attach each handler a
		/// second time.
		/// </summary>
		public FileExplorer(DlgMain dlgMain)
		{
			this.dlgMain = dlgMain;

			this.tvFolders = dlgMain.ctrlDockingManager.ctrlNavigationPanel.ctrlNavigationTreeView;
			this.cbFolders = dlgMain.ctrlDockingManager.ctrlSelectionPanel.ctrlSelectionComboBox;
			this.lvFiles = dlgMain.ctrlDockingManager.ctrlElementsPanel.ctrlElementsListView;
			this.ctrlTab = dlgMain.ctrlDockingManager.tabbedDocumentControl;

			this.gvPreview = dlgMain.ctrlDockingManager.ctrlGraphicsPanel.ctrlGraphicsView;
			this.propProperties = dlgMain.ctrlDockingManager.ctrlPropertyPanel.ctrlPropertyGrid;
			this.propOptions = dlgMain.ctrlDockingManager.ctrlOptionsPanel.ctrlPropertyGrid;
			this.fileNameSelected = "";
			this.fileNamesTemp = new List<string>();
			this.activeElementsPanel = "";

			//Set up common objects - begin
			this.lvFiles.Filter = dlgMain.fileTypes;
			// Only the main list gets the tree as its ExplorerTree; lists attached through
			// AddListView do not get this link.
			this.lvFiles.ExplorerTree = tvFolders;
			// Activation is handled in lvFiles_ItemActivate, which runs the element-use menu
			// command instead.
			this.lvFiles.FileOpenOnActivate = false;

			this.cbFolders.DisplayPath = true;
			//Set up common objects - end

			//Add the events handlers - begin

			//ExplorerControls.ExpTree
			this.tvFolders.ExpTreeNodeClicked += new ExplorerControls.ExpTree.ExpTreeNodeClickedEventHandler(this.tvFolders_ExpTreeNodeClicked);
			this.tvFolders.ExpTreeNodeSelected += new ExplorerControls.ExpTree.ExpTreeNodeSelectedEventHandler(this.tvFolders_ExpTreeNodeSelected);
			//ExplorerControls.ExpCombo
			this.cbFolders.SelectionChangeCommitted += new System.EventHandler(this.cbFolders_SelectionChangeCommitted);
			//ExplorerControls.ExpList
			this.lvFiles.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.lvFiles_ItemSelectionChanged);
			this.lvFiles.ItemMouseHover += new ListViewItemMouseHoverEventHandler(this.lvFiles_ItemMouseHover);
			this.lvFiles.ItemActivate += new System.EventHandler(this.lvFiles_ItemActivate);
			this.lvFiles.ItemsDropped += new System.EventHandler(this.lvFiles_ItemsDropped);
			//Darwen.Windows.Forms.Controls.TabbedDocuments.TabbedDocumentControl
			ctrlTab.SelectedControlChanged += new EventHandler(ctrlTab_SelectedControlChanged);
			//Add the events handlers - end
		}
		#endregion

		#region Internal variables
		internal DlgMain dlgMain;
		internal ExplorerControls.ExpTree tvFolders;
		internal ExplorerControls.ExpCombo cbFolders;
		internal ExplorerControls.ExpList lvFiles;
		internal Darwen.Windows.Forms.Controls.TabbedDocuments.TabbedDocumentControl ctrlTab;
		internal DrawingCanvas gvPreview;
		internal PropertyGridEx propProperties;
		internal PropertyGridEx propOptions;
		/// <summary>
		/// Path of the last file picked, set by the selection handler and by SetSelectedFile; it
		/// can point to a file that was deleted since, so the getters check File.Exists.
		/// </summary>
		internal string fileNameSelected;
		internal List<string> fileNamesTemp;
		/// <summary>
		/// Name of the selected tab; stays empty until a tab changes or GetActiveElementsPanelName
		/// fills in the default name.
		/// </summary>
		internal string activeElementsPanel;
		/// <summary>
		/// Gates lvFiles_ItemsDropped; because that handler sets it back to true after each drop, a
		/// false value only blocks the next drop.
		/// </summary>
		internal bool allowDrop = true;
		#endregion

		#region Internal functions
		/// <summary>
		/// The parent of lvFav must be a CtrlElementsPanel, or the cast below throws. Selection,
		/// hover, activate and drop reuse the main list's handlers; lvFiles_ItemSelectionChanged
		/// tells the lists apart by comparing the sender with lvFiles. Only favorites lists get the
		/// ItemsAdded handler.
		/// </summary>
		internal void AddListView(ExplorerControls.ExpList lvFav)
		{
			//Add new events to lvFav - begin
			lvFav.Filter = dlgMain.fileTypes;
			lvFav.FileOpenOnActivate = false;
			lvFav.ItemsAdded += new ExpList.ItemsAddedEventHandler(this.lvFav_ItemsAdded);
			//ExplorerControls.ExpList
			lvFav.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.lvFiles_ItemSelectionChanged);
			lvFav.ItemMouseHover += new ListViewItemMouseHoverEventHandler(this.lvFiles_ItemMouseHover);
			lvFav.ItemActivate += new System.EventHandler(this.lvFiles_ItemActivate);
			lvFav.ItemsDropped += new System.EventHandler(this.lvFiles_ItemsDropped);
			//Add new events to lvFav - end

			//Create  the Context Menu for the CtrlElementsPanel content
			CtrlElementsPanel favorites = (CtrlElementsPanel) lvFav.Parent;
			favorites.CreateContextMenus(true);
		}

		/// <summary>
		/// Moves the tree and the combo to the same folder, e.g. after a file from another folder
		/// is picked in a favorites list.
		/// </summary>
		internal void SetCurrentFolder(string pFolderName)
		{
			this.tvFolders.ExpandANode(pFolderName);
			this.cbFolders.SelectFolder(pFolderName);
		}

		/// <summary>
		/// The path comes from the tree's selected node, not from the combo.
		/// </summary>
		internal string GetCurrentFolder()
		{
			return this.tvFolders.SelectedItem.Path;
		}

		/// <summary>
		/// Refreshes the list of the active tab and then also the main list when it is a different
		/// list. Example: with a favorites tab active, both the favorites list and the folder
		/// contents are refreshed.
		/// </summary>
		internal void RefreshCurrentFolder()
		{
			ExplorerControls.ExpList activeList = GetActiveElementsListView();
			if(activeList != null)
			{
				activeList.RefreshList();
			}
			if(activeList != this.lvFiles)
			{
				this.lvFiles.RefreshList();
			}
		}

		/// <summary>
		/// Searches the list of the selected tab first and falls back to the main list when the
		/// file is not there. The selected control is cast to CtrlElementsPanel.
		/// </summary>
		internal void SetSelectedFile(string pFilePath)
		{
			ExplorerControls.ExpList actList = this.lvFiles;
			if(ctrlTab.SelectedControl != null)
			{
				actList = ((CtrlElementsPanel)ctrlTab.SelectedControl).ctrlElementsListView;
			}
			bool fileFound = SetSelectedFile(pFilePath, actList);
			if ((fileFound == false) && (actList != this.lvFiles))
			{
				fileFound = SetSelectedFile(pFilePath, this.lvFiles);
			}
		}

		/// <summary>
		/// Every item's Selected flag is set, so all other items are deselected. The path
		/// comparison is ordinal and case-sensitive, and fileNameSelected changes only when a match
		/// is found.
		/// </summary>
		private bool SetSelectedFile(string pFilePath, ExplorerControls.ExpList lvFiles)
		{
			bool fileFound = false;
			foreach (ExplorerControls.ExpListItem lvItem in lvFiles.Items)
			{
				lvItem.Selected = (lvItem.CShItem.Path == pFilePath);
				if(lvItem.Selected)
				{
					lvItem.EnsureVisible();
					fileFound = true;
					this.fileNameSelected = pFilePath;
				}
			}
			return fileFound;
		}

		/// <summary>
		/// Returns "" when nothing was picked yet or the stored file no longer exists.
		/// </summary>
		internal string GetSelectedFileName()
		{
			if (File.Exists(this.fileNameSelected))
			{
				return this.fileNameSelected;
			}
			return "";
		}

		/// <summary>
		/// Returns the file name with its extension but without its directory, or "" under the same
		/// conditions as GetSelectedFileName.
		/// </summary>
		internal string GetSelectedFileNameWithoutPath()
		{
			if (File.Exists(this.fileNameSelected))
			{
				FileInfo fi = new FileInfo(this.fileNameSelected);
				return fi.Name;
			}
			return "";
		}

		/// <summary>
		/// Goes through every panel in the tab control and compares paths case-insensitively with
		/// the current culture.
		/// </summary>
		internal void RemoveFileFromAllListViews(string fileName)
		{
			foreach (CtrlElementsPanel pnl in dlgMain.ctrlDockingManager.tabbedDocumentControl.Items)
			{
				foreach (ExplorerControls.ExpListItem lvItem in pnl.ctrlElementsListView.Items)
				{
					if (lvItem.CShItem.Path.Equals(fileName, StringComparison.CurrentCultureIgnoreCase))
					{
						pnl.ctrlElementsListView.Items.Remove(lvItem);
					}
				}
			}
		}

		/// <summary>
		/// useRecursive is fixed to false, so the folder's direct files are sorted and appended to
		/// lvFav; an empty folder adds nothing.
		/// </summary>
		internal void AddFilesFromFolder(CShItem folder, ExpList lvFav)
		{
			bool useRecursive = false;
			if (useRecursive == false)
			{
				ArrayList shItems = new ArrayList();
				shItems = folder.GetFiles();
				if (shItems.Count > 0)
				{
					shItems.Sort();
					lvFav.Items.AddRange((CShItem[]) shItems.ToArray(typeof(CShItem)));
				}
			}
			else
			{
				lvFav.FillExpList(folder, false);
			}
		}

		/// <summary>
		/// Matches tabs by control Name and selects the first match; when no tab matches, the
		/// selection stays as it was.
		/// </summary>
		internal void SetActiveElementsPanel(string panelName)
		{
			foreach (CtrlElementsPanel ctrl in ctrlTab.Items)
			{
				if (ctrl.Name == panelName)
				{
					ctrlTab.SelectedControl = ctrl;
					break;
				}
			}
		}

		/// <summary>
		/// Returns null when no tab is selected or the selected control is not a CtrlElementsPanel.
		/// </summary>
		internal CtrlElementsPanel GetActiveElementsPanel()
		{
			return ctrlTab.SelectedControl as CtrlElementsPanel;
		}

		/// <summary>
		/// Fills in the default panel name from dlgMain.msg on first use; GetActiveElementsListView
		/// relies on this side effect.
		/// </summary>
		internal string GetActiveElementsPanelName()
		{
			if (this.activeElementsPanel == "")
			{
				this.activeElementsPanel = dlgMain.msg.ctrlElementsPanel;
			}
			return this.activeElementsPanel;
		}

		/// <summary>
		/// Finds the list of the tab named in activeElementsPanel. When the name is empty or no tab
		/// matches, the main list is returned, and the call below stores the default name for later
		/// calls.
		/// </summary>
		internal ExplorerControls.ExpList GetActiveElementsListView()
		{
			if (activeElementsPanel != "")
			{
				foreach (CtrlElementsPanel ctrl in ctrlTab.Items)
				{
					if (ctrl.Name == activeElementsPanel)
					{
						return ctrl.ctrlElementsListView;
					}
				}
			}
			GetActiveElementsPanelName();
			return this.lvFiles;
		}

		/// <summary>
		/// Maps the 13 supported sizes to the numbers 1 to 13 in the same order as the table in
		/// GetThumbnailSize, and any other size to 0. Example: 128x96 gives 5.
		/// </summary>
		internal int GetThumbnailSizeNr(Size thumbSize)
		{
			if ((thumbSize.Width == 48) && 
				(thumbSize.Height == 48))
			{
				return 1;
			}
			if ((thumbSize.Width == 72) && 
				(thumbSize.Height == 48))
			{
				return 2;
			}
			if ((thumbSize.Width == 96) && 
				(thumbSize.Height == 72))
			{
				return 3;
			}
			if ((thumbSize.Width == 96) && 
				(thumbSize.Height == 96))
			{
				return 4;
			}
			if ((thumbSize.Width == 128) && 
				(thumbSize.Height == 96))
			{
				return 5;
			}
			if ((thumbSize.Width == 128) && 
				(thumbSize.Height == 128))
			{
				return 6;
			}
			if ((thumbSize.Width == 192) && 
				(thumbSize.Height == 144))
			{
				return 7;
			}
			if ((thumbSize.Width == 192) && 
				(thumbSize.Height == 192))
			{
				return 8;
			}
			if ((thumbSize.Width == 256) && 
				(thumbSize.Height == 192))
			{
				return 9;
			}
			if ((thumbSize.Width == 256) && 
				(thumbSize.Height == 256))
			{
				return 10;
			}
			if ((thumbSize.Width == 320) && 
				(thumbSize.Height == 256))
			{
				return 11;
			}
			if ((thumbSize.Width == 320) && 
				(thumbSize.Height == 320))
			{
				return 12;
			}
			if ((thumbSize.Width == 512) && 
				(thumbSize.Height == 320))
			{
				return 13;
			}
			return 0;
		}

		internal Size GetThumbnailSize(int thumbSizeNr)
		{
			Size[] szArray = { new Size(48, 48),//Size for index 1
								 new Size(72, 48),//Size for index 2
								 new Size(96, 72),//Size for index 3
								 new Size(96, 96),//Size for index 4
								 new Size(128, 96),//Size for index 5
								 new Size(128, 128),//Size for index 6
								 new Size(192, 144),//Size for index 7
								 new Size(192, 192),//Size for index 8
								 new Size(256, 192),//Size for index 9
								 new Size(256, 256),//Size for index 10
								 new Size(320, 256),//Size for index 11
								 new Size(320, 320),//Size for index 12
								 new Size(512, 320)};//Size for index 13
			// Example: 5 gives szArray[4], which is 128x96. Zero, negative numbers and numbers
			// above 13 fall back to szArray[3], which is 96x96 (number 4), so an unsupported size
			// from GetThumbnailSizeNr ends up as 96x96.
			if ((thumbSizeNr > 0) && (thumbSizeNr < 14))
			{
				return szArray[thumbSizeNr - 1];
			}
			return szArray[3];
		}

		/// <summary>
		/// Reads the size from the first tab only; ShowListView_ThumbnailSize gives all tabs the
		/// same size. Returns 0 when there are no tabs or the size is not in the table.
		/// </summary>
		internal int GetListView_ThumbnailSize()
		{
			if (dlgMain.ctrlDockingManager.tabbedDocumentControl.Items.Count > 0)
			{
				CtrlElementsPanel pnl = (CtrlElementsPanel)dlgMain.ctrlDockingManager.tabbedDocumentControl.Items[0];
				Size thumbSize = pnl.ctrlElementsListView.ThumbSize;
				return GetThumbnailSizeNr(thumbSize);
			}
			return 0;
		}

		/// <summary>
		/// Reports the main list's view, not the tab lists'. The strings are the same ones
		/// ShowListView_Mode accepts, so the value can be handed back to it.
		/// </summary>
		internal string GetListView_Mode()
		{
			switch (this.lvFiles.View)
			{
				case ExplorerControls.ExpListView.Details:
					return "Details";
				case ExplorerControls.ExpListView.List:
					return "List";
				case ExplorerControls.ExpListView.Symbols:
					return "Symbols";
				case ExplorerControls.ExpListView.Tile:
					return "Tiles";
				case ExplorerControls.ExpListView.Thumbnails:
					return "Thumbnails";
				default:
					return "Thumbnails";
			}
		}
		#endregion
		#region Private functions
		/// <summary>
		/// A click in the tree switches back to the main elements tab, whose name comes from
		/// dlgMain.msg.
		/// </summary>
		private void tvFolders_ExpTreeNodeClicked(string SelPath, ExplorerControls.CShItem cshItem)
		{
			SetActiveElementsPanel(dlgMain.msg.ctrlElementsPanel);
		}

		/// <summary>
		/// Keeps the combo on the same folder and shows the folder's properties in the property
		/// grid.
		/// </summary>
		private void tvFolders_ExpTreeNodeSelected(string SelPath, ExplorerControls.CShItem cshItem)
		{
			this.cbFolders.SelectFolder(SelPath);
			dlgMain.propertiesMain.SetCShItem(cshItem);
			this.propProperties.SelectedObject = dlgMain.propertiesMain.propBag;
		}

		private void cbFolders_SelectionChangeCommitted(object sender, EventArgs e)
		{
			this.tvFolders.ExpandANode(this.cbFolders.SelectedItem.CShItem.Path);
		}

		/// <summary>
		/// This event fires on deselection as well as on selection. The checks below let only a
		/// single, newly selected item change the stored path, the preview and the properties.
		/// </summary>
		private void lvFiles_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			try
			{
				ExpList lv = sender as ExpList;
				if (lv == null)
				{
					//Not an explorer list, stop here
					return;
				}
				if (lv.SelectedItems.Count > 1)
				{
					//No, only one file
					return;
				}

				ExpListItem selectedItem = e.Item as ExpListItem;

				if((selectedItem == null) || (!selectedItem.Selected))
				{
					//No, the item has not been selected
					return;
				}

				string selItemPath = selectedItem.CShItem.Path;

				this.fileNameSelected = selItemPath;

				// Items in a favorites list can come from any folder, so the tree and the combo
				// are moved to the file's folder.
				if (lv != this.lvFiles)
				{
					//This is a custom Favorites list, make sure the current folder is also selected
					SetCurrentFolder(Path.GetDirectoryName(selItemPath));
				}

				//Look for a preview file that belongs to the selected file
				string previewPath = this.fileNameSelected;
				// Example: for "D:\x\door.dwg" the extension is ".dwg", so "D:\x\door.sld" is
				// tried first, then "door.jpg", then "door.png"; if none exists, the drawing
				// itself is used.
				if (this.fileNameSelected.Length > 4)
				{
					string extension = this.fileNameSelected.Substring(this.fileNameSelected.Length - 4, 4);
					if ((extension.Equals(".dwg", StringComparison.OrdinalIgnoreCase)) ||
					    (extension.Equals(".cmd", StringComparison.OrdinalIgnoreCase)) ||
					    (extension.Equals(".pat", StringComparison.OrdinalIgnoreCase)) ||
					    (extension.Equals(".plm", StringComparison.OrdinalIgnoreCase)) ||
					    (extension.Equals(".lin", StringComparison.OrdinalIgnoreCase)) ||
					    (extension.Equals(".bld", StringComparison.OrdinalIgnoreCase)) ||
					    (extension.Equals(".pzl", StringComparison.OrdinalIgnoreCase)) ||
					    (extension.Equals(".pls", StringComparison.OrdinalIgnoreCase)) ||
					    (extension.Equals(".wpl", StringComparison.OrdinalIgnoreCase)) ||
					    (extension.Equals(".ppl", StringComparison.OrdinalIgnoreCase)))
					{
						//Try the corresponding sld file first
						previewPath = this.fileNameSelected.Replace(extension, ".sld");
						if (!File.Exists(previewPath))
						{
							//Then the jpg file
							previewPath = this.fileNameSelected.Replace(extension, ".jpg");
							if (!File.Exists(previewPath))
							{
								//Then the png file
								previewPath = this.fileNameSelected.Replace(extension, ".png");
								if (!File.Exists(previewPath))
								{
									//No preview file available --> reset to fileName and try to read the drawing directly
									previewPath = this.fileNameSelected;
								}
							}
						}
					}
				}

				//Reset display and then show the preview drawing
				this.gvPreview.Image = null;
				// The canvas is cleared first, so a file without a readable preview leaves it
				// empty rather than showing the previous one.
				this.gvPreview.Clear();
					
				//Show the preview drawing if it exists
				if ((previewPath.Length > 0) && (File.Exists(previewPath)))
				{
					// These suffix checks accept only all-lower or all-upper case. Example: a
					// ".pat" file without a preview file keeps its own path, no branch below
					// matches and the canvas stays empty.
					if (previewPath.EndsWith(".sld") ||
						previewPath.EndsWith(".SLD"))
					{
						this.gvPreview.ReadSldFile(previewPath);
						this.gvPreview.Refresh();
					}
					if (previewPath.EndsWith(".dwg") ||
						previewPath.EndsWith(".DWG"))
					{
						this.gvPreview.ReadDwgFile(previewPath);
						this.gvPreview.Refresh();
					}
					//Show an image
					if (previewPath.EndsWith(".jpg") ||
						previewPath.EndsWith(".tif") ||
						previewPath.EndsWith(".png"))
					{
						this.gvPreview.ReadImgFile(previewPath);
						this.gvPreview.Refresh();
					}
				}

				//Show properties
				dlgMain.propertiesMain.SetCShItem(selectedItem.CShItem);
				this.propProperties.SelectedObject = dlgMain.propertiesMain.propBag;

				//Managers with special properties
				if (dlgMain.managerName == "PZVLegMan")
				{
					//Refresh additional properties of the legend manager
					DlgMainPZVLeg dlgMainPZVLeg = (DlgMainPZVLeg)dlgMain;
					if (dlgMainPZVLeg.proPZVLegGeneral != null)
					{
						dlgMainPZVLeg.proPZVLegGeneral.SetCShItem(selectedItem.CShItem);
					}
					if (dlgMainPZVLeg.proPZVLegBorder != null)
					{
						dlgMainPZVLeg.proPZVLegBorder.SetCShItem(selectedItem.CShItem);
					}
					if (dlgMainPZVLeg.proPZVLegText != null)
					{
						dlgMainPZVLeg.proPZVLegText.SetCShItem(selectedItem.CShItem);
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception is shown in a message box and not allowed to escape from the event
				// handler.
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// The tooltip is built once, on the first hover, and kept in ToolTipText. It holds the
		/// path and, when a description exists, the description on a second line.
		/// </summary>
		private void lvFiles_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
		{
			ExpListItem item = (ExpListItem)e.Item;
			if ((item.ToolTipText == ""))
			{
				string desc = dlgMain.propertiesMain.ReadItemDescription(item.CShItem.Path);
				if (desc == "")
				{
					item.ToolTipText = item.CShItem.Path;
				}
				else
				{
					item.ToolTipText = item.CShItem.Path + "\n" + desc;
				}
			}
		}

		/// <summary>
		/// Uses fileNameSelected, which the selection handler has already set, rather than the
		/// activated item itself.
		/// </summary>
		private void lvFiles_ItemActivate(object sender, EventArgs e)
		{
			try
			{
				if ((this.fileNameSelected.Length > 0) && (File.Exists(this.fileNameSelected)))
				{
					dlgMain.mnuElementUse.PerformClick();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Duplicates are found by exact path, with a case-sensitive string match. The first copy
		/// is kept and the later copies are collected, then removed after the loop, so the
		/// collection is not changed while it is being read. Example: A, B, A loses the third item.
		/// </summary>
		private void lvFav_ItemsAdded(object sender, ExpList.ExpListItemsAddedEventArgs e)
		{
			ExpList lvFav = (ExpList)sender;

			//Remove duplicate entries
			ArrayList hs = new ArrayList();
			ArrayList duplicates = new ArrayList();
			foreach (ExpListItem lvItem in lvFav.Items)
			{
				if (hs.IndexOf(lvItem.CShItem.Path) > -1)
				{
					duplicates.Add(lvItem);
				}
				hs.Add(lvItem.CShItem.Path);
			}
			foreach (ExpListItem lvItem in duplicates)
			{
				lvFav.Items.Remove(lvItem);
			}

			//Replace added folders by the files they contain
			foreach (ExpListItem lvItem in e.Items)
			{
				if (lvItem.CShItem.IsFolder)
				{
					AddFilesFromFolder(lvItem.CShItem, lvFav);
					lvFav.Items.Remove(lvItem);
				}
			}

			//Store the item list in the Favorites
			CtrlElementsPanel panel = (CtrlElementsPanel)lvFav.Parent;
			if (panel.favorites != null)
			{
				panel.favorites.strFavoritesNames.Clear();
				foreach (ExpListItem lvItem in lvFav.Items)
				{
					panel.favorites.strFavoritesNames.Add(lvItem.CShItem.Path);
				}
			}
		}

		private void lvFiles_ItemsDropped(object sender, EventArgs e)
		{
			// The element-use command runs only when drops are allowed and the dialog accepts the
			// target window; the flag is reset either way.
			if ((allowDrop) && (dlgMain.CheckDropTargetDocWnd()))
			{
				dlgMain.mnuElementUse.PerformClick();
			}
			//Reset the flag after inserting the drawing
			allowDrop = true;
		}

		private void ctrlTab_SelectedControlChanged(object sender, EventArgs e)
		{
			Control activeTab = ((Darwen.Windows.Forms.Controls.TabbedDocuments.TabbedDocumentControl)sender).SelectedControl;
			// A null selection keeps the previous panel name.
			if (activeTab != null)
			{
				this.activeElementsPanel = activeTab.Name;
			}
		}

		internal void ShowListView_Mode(string strMode)
		{
			// An unknown string falls back to thumbnail view, the same default that
			// GetListView_Mode reports.
			switch (strMode)
			{
				case "Details":
					ShowListView_Details();
					break;
				case "List":
					ShowListView_List();
					break;
				case "Symbols":
					ShowListView_Symbols();
					break;
				case "Tiles":
					ShowListView_Tile();
					break;
				case "Thumbnails":
					ShowListView_Thumbnail();
					break;
				default:
					ShowListView_Thumbnail();
					break;
			}
		}

		/// <summary>
		/// Sets the view of every tab's list and checks the menu item with the matching name in
		/// each panel's context submenu and in the main menu. The four methods that follow work the
		/// same way for their own views.
		/// </summary>
		internal void ShowListView_Details()
		{
			foreach (CtrlElementsPanel pnl in dlgMain.ctrlDockingManager.tabbedDocumentControl.Items)
			{
				pnl.ctrlElementsListView.View = ExpListView.Details;
				foreach (ToolStripMenuItem mnuItem in pnl.ctxMnuListView_ShowMode.DropDownItems)
				{
					mnuItem.Checked = (mnuItem.Name == "mnuShowDetails");
				}
			}
			foreach (ToolStripMenuItem mnuItem in dlgMain.mnuShowMode.DropDownItems)
			{
				mnuItem.Checked = (mnuItem.Name == "mnuShowDetails");
			}
		}

		internal void ShowListView_List()
		{
			foreach (CtrlElementsPanel pnl in dlgMain.ctrlDockingManager.tabbedDocumentControl.Items)
			{
				pnl.ctrlElementsListView.View = ExpListView.List;
				foreach (ToolStripMenuItem mnuItem in pnl.ctxMnuListView_ShowMode.DropDownItems)
				{
					mnuItem.Checked = (mnuItem.Name == "mnuShowList");
				}
			}
			foreach (ToolStripMenuItem mnuItem in dlgMain.mnuShowMode.DropDownItems)
			{
				mnuItem.Checked = (mnuItem.Name == "mnuShowList");
			}
		}

		internal void ShowListView_Symbols()
		{
			foreach (CtrlElementsPanel pnl in dlgMain.ctrlDockingManager.tabbedDocumentControl.Items)
			{
				pnl.ctrlElementsListView.View = ExpListView.Symbols;
				foreach (ToolStripMenuItem mnuItem in pnl.ctxMnuListView_ShowMode.DropDownItems)
				{
					mnuItem.Checked = (mnuItem.Name == "mnuShowSymbols");
				}
			}
			foreach (ToolStripMenuItem mnuItem in dlgMain.mnuShowMode.DropDownItems)
			{
				mnuItem.Checked = (mnuItem.Name == "mnuShowSymbols");
			}
		}

		internal void ShowListView_Tile()
		{
			foreach (CtrlElementsPanel pnl in dlgMain.ctrlDockingManager.tabbedDocumentControl.Items)
			{
				pnl.ctrlElementsListView.View = ExpListView.Tile;
				foreach (ToolStripMenuItem mnuItem in pnl.ctxMnuListView_ShowMode.DropDownItems)
				{
					mnuItem.Checked = (mnuItem.Name == "mnuShowTiles");
				}
			}
			foreach (ToolStripMenuItem mnuItem in dlgMain.mnuShowMode.DropDownItems)
			{
				mnuItem.Checked = (mnuItem.Name == "mnuShowTiles");
			}
		}

		internal void ShowListView_Thumbnail()
		{
			foreach (CtrlElementsPanel pnl in dlgMain.ctrlDockingManager.tabbedDocumentControl.Items)
			{
				pnl.ctrlElementsListView.View = ExpListView.Thumbnails;
				foreach (ToolStripMenuItem mnuItem in pnl.ctxMnuListView_ShowMode.DropDownItems)
				{
					mnuItem.Checked = (mnuItem.Name == "mnuShowThumbnails");
				}
			}
			foreach (ToolStripMenuItem mnuItem in dlgMain.mnuShowMode.DropDownItems)
			{
				mnuItem.Checked = (mnuItem.Name == "mnuShowThumbnails");
			}
		}

		/// <summary>
		/// Applies the size to every tab. A list already in thumbnail view has that view assigned
		/// again after the size change. Menu items are found by a name built from the number, e.g.
		/// 5 gives "mnuShowThumbSize_5", so no item is checked unless one has that name.
		/// </summary>
		internal void ShowListView_ThumbnailSize(int pSizeNr)
		{
			foreach (CtrlElementsPanel pnl in dlgMain.ctrlDockingManager.tabbedDocumentControl.Items)
			{
				pnl.ctrlElementsListView.ThumbSize = GetThumbnailSize(pSizeNr);
				if (pnl.ctrlElementsListView.View == ExpListView.Thumbnails)
				{
					pnl.ctrlElementsListView.View = ExpListView.Thumbnails;
				}
				foreach (ToolStripMenuItem mnuItem in pnl.ctxMnuListView_ShowThumbSize.DropDownItems)
				{
					mnuItem.Checked = (mnuItem.Name == "mnuShowThumbSize_" + pSizeNr.ToString());
				}
			}
			foreach (ToolStripMenuItem mnuItem in dlgMain.mnuShowThumbSize.DropDownItems)
			{
				mnuItem.Checked = (mnuItem.Name == "mnuShowThumbSize_" + pSizeNr.ToString());
			}
		}

		internal void ShowListView_ThumbnailBgColor(Color col)
		{
			foreach (CtrlElementsPanel pnl in dlgMain.ctrlDockingManager.tabbedDocumentControl.Items)
			{
				pnl.ctrlElementsListView.ThumbBgColor = col;
				// Empty lists are skipped, since the range from 0 to -1 would not be a valid
				// argument for RedrawItems.
				if ((pnl.ctrlElementsListView.View == ExpListView.Thumbnails) &&
					(pnl.ctrlElementsListView.Items.Count > 0))
				{
					pnl.ctrlElementsListView.RedrawItems(0, pnl.ctrlElementsListView.Items.Count - 1, true);
				}
			}
		}
		#endregion

	}

}
