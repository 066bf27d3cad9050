using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ExplorerControls
{
	/// <summary>
	/// A list view of CShItems: the content of a folder (FillExpList, or the folder selected in
	/// ExplorerTree) or items added one by one. Views are those of ListView plus Thumbnail, which
	/// shows each file's slide or picture preview at ThumbSize on ThumbBgColor.
	/// </summary>
	public class ExpList : ListView
	{
		public static string sName = "Name";
		public static string sPath = "Path";
		public static string sType = "Type";
		public static string sSize = "Size";
		public static string sModified = "Date Modified";
		public static string sCreated = "Date Created";

		public delegate void ItemsAddedEventHandler(object sender, ExpListItemsAddedEventArgs e);

		/// <summary>
		/// Raised when items dropped from another list or from the file system were added.
		/// </summary>
		public event ItemsAddedEventHandler ItemsAdded;
		/// <summary>
		/// Raised when a drag of this list's items has ended, wherever they were dropped.
		/// </summary>
		public event EventHandler ItemsDropped;
		/// <summary>
		/// Raised when something is dropped onto this list, before any items are added.
		/// </summary>
		public event DragEventHandler ItemsDroppedToExpList;

		public class ExpListItemsAddedEventArgs : EventArgs
		{
			private ExpListItem[] items;

			public ExpListItemsAddedEventArgs(ExpListItem[] items)
			{
				this.items = items;
			}

			public ExpListItem[] Items
			{
				get { return items; }
			}
		}

		private const string dragFormat = "ExplorerControls.ExpListItems";

		private ExpListItemCollection items;
		private ExpListView viewStyle = ExpListView.Details;
		private string[] filter;
		private ExpTree explorerTree;
		private bool fileOpenOnActivate = true;
		private bool sortable = true;
		private Size thumbSize = new Size(96, 96);
		private Color thumbBgColor = Color.White;
		private CShItem currentFolder;
		private ImageList smallIcons;
		private ImageList largeIcons;
		private ImageList thumbs;
		private int sortColumn = -1;
		private SortOrder sortOrder = SortOrder.None;

		public ExpList()
		{
			items = new ExpListItemCollection(this);
			smallIcons = CreateIcons(16);
			largeIcons = CreateIcons(32);
			SmallImageList = smallIcons;
			LargeImageList = largeIcons;
			base.View = System.Windows.Forms.View.Details;
		}

		public new ExpListItemCollection Items
		{
			get { return items; }
		}

		internal ListView.ListViewItemCollection BaseItems
		{
			get { return base.Items; }
		}

		public new ExpListView View
		{
			get { return viewStyle; }
			set
			{
				viewStyle = value;
				switch (value)
				{
					case ExpListView.Details:
						base.View = System.Windows.Forms.View.Details;
						break;
					case ExpListView.List:
						base.View = System.Windows.Forms.View.List;
						break;
					case ExpListView.SmallIcon:
						base.View = System.Windows.Forms.View.SmallIcon;
						break;
					case ExpListView.Tile:
						base.View = System.Windows.Forms.View.Tile;
						break;
					default:
						base.View = System.Windows.Forms.View.LargeIcon;
						break;
				}
				// Setting Thumbnail again redraws the thumbnails, e.g. after ThumbSize changed.
				UpdateImages();
			}
		}

		public ExpListView ViewStyle
		{
			get { return View; }
			set { View = value; }
		}

		/// <summary>
		/// File types listed by FillExpList, as extensions ("ppl", ".ppl" or "*.ppl"); null or
		/// empty lists every file.
		/// </summary>
		public string[] Filter
		{
			get { return filter; }
			set { filter = value; }
		}

		/// <summary>
		/// The tree whose selected folder this list shows.
		/// </summary>
		public ExpTree ExplorerTree
		{
			get { return explorerTree; }
			set
			{
				if (explorerTree != null)
					explorerTree.ExpTreeNodeSelected -= new ExpTree.ExpTreeNodeSelectedEventHandler(ExplorerTree_ExpTreeNodeSelected);
				explorerTree = value;
				if (explorerTree != null)
					explorerTree.ExpTreeNodeSelected += new ExpTree.ExpTreeNodeSelectedEventHandler(ExplorerTree_ExpTreeNodeSelected);
			}
		}

		/// <summary>
		/// When true, activating an item opens the file, or the folder in ExplorerTree.
		/// </summary>
		public bool FileOpenOnActivate
		{
			get { return fileOpenOnActivate; }
			set { fileOpenOnActivate = value; }
		}

		/// <summary>
		/// When false, a column click does not sort, so the order items were added in is kept.
		/// </summary>
		public bool Sortable
		{
			get { return sortable; }
			set { sortable = value; }
		}

		public Size ThumbSize
		{
			get { return thumbSize; }
			set { thumbSize = value; }
		}

		public Color ThumbBgColor
		{
			get { return thumbBgColor; }
			set
			{
				thumbBgColor = value;
				if (viewStyle == ExpListView.Thumbnail)
					UpdateImages();
			}
		}

		/// <summary>
		/// Shows the folders and the files (as Filter allows) of folder, folders first, each sorted
		/// by name. bClear false appends them to the items already listed.
		/// </summary>
		public void FillExpList(CShItem folder, bool bClear)
		{
			BeginUpdate();
			try
			{
				if (bClear)
				{
					currentFolder = folder;
					base.Items.Clear();
				}
				foreach (CShItem dir in folder.GetDirectories())
					items.Add(dir);
				foreach (CShItem file in folder.GetFiles())
				{
					if (IsInFilter(file.Path))
						items.Add(file);
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Reads the shown folder again, keeping the selection; a list without a folder gets its
		/// columns and thumbnails renewed.
		/// </summary>
		public void RefreshList()
		{
			if (currentFolder != null)
			{
				ArrayList selected = new ArrayList();
				foreach (ExpListItem item in SelectedItems)
					selected.Add(item.CShItem.Path);
				FillExpList(currentFolder, true);
				foreach (ExpListItem item in items)
					item.Selected = selected.Contains(item.CShItem.Path);
			}
			else
			{
				foreach (ExpListItem item in items)
					UpdateItem(item);
			}
		}

		/// <summary>
		/// Gives the columns the texts in sName, sSize, ... (set before for the UI language).
		/// </summary>
		public void SetText()
		{
			foreach (ColumnHeader header in Columns)
			{
				ExpListColumn column = header as ExpListColumn;
				if (column == null)
					continue;
				switch (column.ColumnType)
				{
					case ExpListColumnType.Name: column.Text = sName; break;
					case ExpListColumnType.Size: column.Text = sSize; break;
					case ExpListColumnType.Type: column.Text = sType; break;
					case ExpListColumnType.Modified: column.Text = sModified; break;
					case ExpListColumnType.Created: column.Text = sCreated; break;
					case ExpListColumnType.Path: column.Text = sPath; break;
				}
			}
		}

		internal bool IsInFilter(string path)
		{
			if (filter == null || filter.Length == 0)
				return true;
			string ext = Path.GetExtension(path).TrimStart('.');
			foreach (string type in filter)
			{
				if (type != null && ext.Equals(type.TrimStart('*').TrimStart('.'), StringComparison.OrdinalIgnoreCase))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Fills the item's columns and image from its CShItem.
		/// </summary>
		internal void UpdateItem(ExpListItem item)
		{
			CShItem sh = item.CShItem;
			string text = item.Text;
			item.SubItems.Clear();
			item.Text = text;
			for (int i = 1; i < Columns.Count; i++)
			{
				ExpListColumn column = Columns[i] as ExpListColumn;
				item.SubItems.Add(column == null ? "" : GetColumnText(sh, column.ColumnType));
			}
			SetImage(item);
		}

		internal static string GetColumnText(CShItem sh, ExpListColumnType type)
		{
			try
			{
				switch (type)
				{
					case ExpListColumnType.Name:
						return sh.DisplayName;
					case ExpListColumnType.Size:
						return sh.IsFolder ? "" : ((sh.Length + 1023) / 1024).ToString("N0") + " KB";
					case ExpListColumnType.Type:
						return sh.IsFolder ? "" : Path.GetExtension(sh.Path).TrimStart('.').ToUpper();
					case ExpListColumnType.Modified:
						return sh.LastWriteTime.ToString("g");
					case ExpListColumnType.Created:
						return sh.CreationTime.ToString("g");
					case ExpListColumnType.Path:
						return Path.GetDirectoryName(sh.Path);
				}
			}
			catch (Exception)
			{
			}
			return "";
		}

		private void SetImage(ExpListItem item)
		{
			if (viewStyle == ExpListView.Thumbnail && thumbs != null)
			{
				string key = item.CShItem.Path;
				if (!thumbs.Images.ContainsKey(key))
				{
					Bitmap bmp = ExpListItem.CreateThumbnail(item.CShItem, thumbs.ImageSize, thumbBgColor);
					if (bmp == null)
						bmp = CreateIconThumbnail(item.CShItem.IsFolder, thumbs.ImageSize);
					thumbs.Images.Add(key, bmp);
				}
				item.ImageKey = key;
			}
			else
			{
				item.ImageKey = item.CShItem.IsFolder ? "folder" : "file";
			}
		}

		/// <summary>
		/// Chooses the image list of the view and sets every item's image; for Thumbnail the
		/// thumbnails are drawn anew. An image list holds at most 256x256, so a larger ThumbSize is
		/// scaled down to fit, keeping its proportions.
		/// </summary>
		private void UpdateImages()
		{
			ImageList old = thumbs;
			thumbs = null;
			if (viewStyle == ExpListView.Thumbnail)
			{
				double scale = Math.Min(1.0, Math.Min(256.0 / thumbSize.Width, 256.0 / thumbSize.Height));
				thumbs = new ImageList();
				thumbs.ColorDepth = ColorDepth.Depth32Bit;
				thumbs.ImageSize = new Size((int)(thumbSize.Width * scale), (int)(thumbSize.Height * scale));
				LargeImageList = thumbs;
			}
			else
			{
				LargeImageList = largeIcons;
			}
			BeginUpdate();
			foreach (ExpListItem item in items)
				SetImage(item);
			EndUpdate();
			if (old != null)
				old.Dispose();
		}

		private static ImageList CreateIcons(int size)
		{
			ImageList list = new ImageList();
			list.ColorDepth = ColorDepth.Depth32Bit;
			list.ImageSize = new Size(size, size);
			list.Images.Add("folder", DrawIcon(true, size));
			list.Images.Add("file", DrawIcon(false, size));
			return list;
		}

		private static Bitmap DrawIcon(bool folder, int size)
		{
			Bitmap bmp = new Bitmap(size, size);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				int m = size / 8;
				if (folder)
				{
					g.FillRectangle(Brushes.Goldenrod, m, m * 2, size / 2 - m, m);
					g.FillRectangle(Brushes.Gold, m, m * 3, size - 2 * m - 1, size - 5 * m);
					g.DrawRectangle(Pens.DarkGoldenrod, m, m * 3, size - 2 * m - 1, size - 5 * m);
				}
				else
				{
					g.FillRectangle(Brushes.White, m * 2, m, size - 4 * m - 1, size - 2 * m - 1);
					g.DrawRectangle(Pens.Gray, m * 2, m, size - 4 * m - 1, size - 2 * m - 1);
				}
			}
			return bmp;
		}

		private Bitmap CreateIconThumbnail(bool folder, Size size)
		{
			Bitmap bmp = new Bitmap(size.Width, size.Height);
			using (Graphics g = Graphics.FromImage(bmp))
			using (Bitmap icon = DrawIcon(folder, 32))
			{
				g.Clear(thumbBgColor);
				g.DrawImage(icon, (size.Width - 32) / 2, (size.Height - 32) / 2);
			}
			return bmp;
		}

		private void ExplorerTree_ExpTreeNodeSelected(string SelPath, CShItem item)
		{
			if (item != null)
				FillExpList(item, true);
		}

		protected override void OnItemActivate(EventArgs e)
		{
			base.OnItemActivate(e);
			if (!fileOpenOnActivate || SelectedItems.Count == 0)
				return;
			ExpListItem item = SelectedItems[0] as ExpListItem;
			if (item == null)
				return;
			if (item.CShItem.IsFolder)
			{
				if (explorerTree != null)
					explorerTree.ExpandANode(item.CShItem.Path);
				else
					FillExpList(item.CShItem, true);
			}
			else
			{
				try
				{
					Process.Start(item.CShItem.Path);
				}
				catch (Exception)
				{
				}
			}
		}

		protected override void OnColumnClick(ColumnClickEventArgs e)
		{
			base.OnColumnClick(e);
			if (!sortable)
				return;
			if (e.Column == sortColumn && sortOrder == SortOrder.Ascending)
				sortOrder = SortOrder.Descending;
			else
				sortOrder = SortOrder.Ascending;
			sortColumn = e.Column;
			ExpListColumn column = (e.Column < Columns.Count) ? Columns[e.Column] as ExpListColumn : null;
			ExpListColumnType type = (column != null) ? column.ColumnType : ExpListColumnType.Name;
			// Sorted here rather than by ListView.Sort, which works only once the window exists.
			ListViewItem[] sorted = new ListViewItem[base.Items.Count];
			base.Items.CopyTo(sorted, 0);
			Array.Sort(sorted, new ItemComparer(type, sortOrder));
			ArrayList selected = new ArrayList(SelectedItems);
			BeginUpdate();
			base.Items.Clear();
			base.Items.AddRange(sorted);
			foreach (ListViewItem item in selected)
				item.Selected = true;
			EndUpdate();
		}

		/// <summary>
		/// Compares by the column's value (sizes and dates as such), folders always first.
		/// </summary>
		private class ItemComparer : IComparer
		{
			private ExpListColumnType type;
			private int sign;
			// Each item's size or time, read from the file system once rather than at every comparison.
			private Hashtable keys = new Hashtable();

			public ItemComparer(ExpListColumnType type, SortOrder order)
			{
				this.type = type;
				this.sign = (order == SortOrder.Descending) ? -1 : 1;
			}

			private IComparable Key(CShItem item)
			{
				IComparable key = (IComparable)keys[item];
				if (key == null)
				{
					if (type == ExpListColumnType.Size)
						key = item.Length;
					else if (type == ExpListColumnType.Modified)
						key = item.LastWriteTime;
					else
						key = item.CreationTime;
					keys[item] = key;
				}
				return key;
			}

			public int Compare(object x, object y)
			{
				CShItem a = ((ExpListItem)x).CShItem;
				CShItem b = ((ExpListItem)y).CShItem;
				if (a.IsFolder != b.IsFolder)
					return a.IsFolder ? -1 : 1;
				int result;
				switch (type)
				{
					case ExpListColumnType.Size:
					case ExpListColumnType.Modified:
					case ExpListColumnType.Created:
						result = Key(a).CompareTo(Key(b));
						break;
					case ExpListColumnType.Name:
						result = a.CompareTo(b);
						break;
					default:
						result = string.Compare(GetColumnText(a, type), GetColumnText(b, type), StringComparison.CurrentCultureIgnoreCase);
						break;
				}
				if (result == 0 && type != ExpListColumnType.Name)
					result = a.CompareTo(b);
				return sign * result;
			}
		}

		protected override void OnItemDrag(ItemDragEventArgs e)
		{
			base.OnItemDrag(e);
			ExpListItem item = e.Item as ExpListItem;
			if (item == null)
				return;
			ArrayList dragged = new ArrayList();
			foreach (ListViewItem selected in SelectedItems)
			{
				if (selected is ExpListItem)
					dragged.Add(selected);
			}
			if (!dragged.Contains(item))
				dragged.Add(item);
			DataObject data = new DataObject();
			data.SetData(item);
			data.SetData(dragFormat, (ExpListItem[])dragged.ToArray(typeof(ExpListItem)));
			DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move);
			if (ItemsDropped != null)
				ItemsDropped(this, EventArgs.Empty);
		}

		protected override void OnDragEnter(DragEventArgs e)
		{
			base.OnDragEnter(e);
			SetDropEffect(e);
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			base.OnDragOver(e);
			SetDropEffect(e);
		}

		private void SetDropEffect(DragEventArgs e)
		{
			if (e.Data.GetDataPresent(dragFormat))
			{
				ExpListItem[] dragged = (ExpListItem[])e.Data.GetData(dragFormat);
				e.Effect = (dragged.Length > 0 && dragged[0].ExpList == this) ? DragDropEffects.Move : DragDropEffects.Copy;
			}
			else if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Raises ItemsDroppedToExpList; then items from another list (as copies) or dropped files
		/// are appended and ItemsAdded is raised. A list showing a folder takes no other items.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs e)
		{
			base.OnDragDrop(e);
			if (ItemsDroppedToExpList != null)
				ItemsDroppedToExpList(this, e);
			if (currentFolder != null)
				return;
			ArrayList added = new ArrayList();
			if (e.Data.GetDataPresent(dragFormat))
			{
				ExpListItem[] dragged = (ExpListItem[])e.Data.GetData(dragFormat);
				if (dragged.Length == 0 || dragged[0].ExpList == this)
					return;
				foreach (ExpListItem item in dragged)
					added.Add(items.Add((ExpListItem)item.Clone()));
			}
			else if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				foreach (string path in (string[])e.Data.GetData(DataFormats.FileDrop))
					added.Add(items.Add(new CShItem(path)));
			}
			if (added.Count > 0 && ItemsAdded != null)
				ItemsAdded(this, new ExpListItemsAddedEventArgs((ExpListItem[])added.ToArray(typeof(ExpListItem))));
		}
	}

	/// <summary>
	/// The items of an ExpList as ExpListItems. Enumerating works on a copy, so items may be
	/// removed inside a foreach.
	/// </summary>
	public class ExpListItemCollection : IEnumerable
	{
		private ExpList owner;

		internal ExpListItemCollection(ExpList owner)
		{
			this.owner = owner;
		}

		public int Count
		{
			get { return owner.BaseItems.Count; }
		}

		public ExpListItem this[int index]
		{
			get { return owner.BaseItems[index] as ExpListItem; }
		}

		public ExpListItem Add(CShItem item)
		{
			return Add(new ExpListItem(item));
		}

		public ExpListItem Add(ExpListItem item)
		{
			owner.BaseItems.Add(item);
			owner.UpdateItem(item);
			return item;
		}

		public void AddRange(CShItem[] items)
		{
			owner.BeginUpdate();
			foreach (CShItem item in items)
				Add(item);
			owner.EndUpdate();
		}

		public ExpListItem Insert(int index, ExpListItem item)
		{
			owner.BaseItems.Insert(index, item);
			owner.UpdateItem(item);
			return item;
		}

		public int IndexOf(ExpListItem item)
		{
			return owner.BaseItems.IndexOf(item);
		}

		public void Remove(ExpListItem item)
		{
			owner.BaseItems.Remove(item);
		}

		public void Clear()
		{
			owner.BaseItems.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			ListViewItem[] copy = new ListViewItem[owner.BaseItems.Count];
			owner.BaseItems.CopyTo(copy, 0);
			return copy.GetEnumerator();
		}
	}
}
