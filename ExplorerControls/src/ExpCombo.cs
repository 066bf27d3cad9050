using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace ExplorerControls
{
	/// <summary>
	/// An entry of an ExpCombo: a folder, indented by its depth below the desktop.
	/// </summary>
	public class ExpComboItem
	{
		private CShItem cshItem;
		private int indent;
		private bool displayPath;

		public ExpComboItem()
		{
		}

		internal ExpComboItem(CShItem cshItem, int indent, bool displayPath)
		{
			this.cshItem = cshItem;
			this.indent = indent;
			this.displayPath = displayPath;
		}

		public CShItem CShItem
		{
			get { return cshItem; }
		}

		public override string ToString()
		{
			if (cshItem == null)
				return "";
			string text = (displayPath && !cshItem.IsDesktop) ? cshItem.Path : cshItem.DisplayName;
			return new string(' ', 3 * indent) + text;
		}
	}

	/// <summary>
	/// A folder combo: the desktop, the drives and the path down to the selected folder (with
	/// AllFolders also the folders inside it). The user picks an entry; SelectionChangeCommitted
	/// tells which.
	/// </summary>
	public class ExpCombo : ComboBox
	{
		private bool displayPath;
		private ExpComboStyle style = ExpComboStyle.CurrentFolder;
		private ExpTree.StartDir rootDirectory = ExpTree.StartDir.Desktop;
		private ExpTree.StartDir startUpDirectory = ExpTree.StartDir.Desktop;

		public ExpCombo()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			Fill(null);
		}

		/// <summary>
		/// Shows each folder with its full path instead of its name.
		/// </summary>
		public bool DisplayPath
		{
			get { return displayPath; }
			set
			{
				displayPath = value;
				Fill((SelectedItem != null) ? SelectedItem.CShItem : null);
			}
		}

		public ExpComboStyle Style
		{
			get { return style; }
			set { style = value; }
		}

		public ExpTree.StartDir RootDirectory
		{
			get { return rootDirectory; }
			set { rootDirectory = value; }
		}

		public ExpTree.StartDir StartUpDirectory
		{
			get { return startUpDirectory; }
			set { startUpDirectory = value; }
		}

		/// <summary>
		/// The selected entry; setting one that is not in the list is ignored.
		/// </summary>
		public new ExpComboItem SelectedItem
		{
			get { return base.SelectedItem as ExpComboItem; }
			set
			{
				if (value != null && Items.Contains(value))
					base.SelectedItem = value;
			}
		}

		/// <summary>
		/// Lists the path down to folder and selects it.
		/// </summary>
		public void SelectFolder(string path)
		{
			if (string.IsNullOrEmpty(path))
				return;
			Fill(new CShItem(path));
		}

		private void Fill(CShItem folder)
		{
			BeginUpdate();
			Items.Clear();
			CShItem desktop = CShItem.GetDeskTop();
			ExpComboItem selected = new ExpComboItem(desktop, 0, displayPath);
			Items.Add(selected);
			// The chain of folders from the drive down to folder.
			ArrayList chain = new ArrayList();
			if (folder != null && !folder.IsDesktop)
			{
				for (DirectoryInfo dir = new DirectoryInfo(folder.Path); dir != null; dir = dir.Parent)
					chain.Insert(0, dir.FullName);
			}
			foreach (CShItem drive in desktop.GetDirectories())
			{
				ExpComboItem driveItem = new ExpComboItem(drive, 1, displayPath);
				Items.Add(driveItem);
				if (chain.Count == 0 || !SamePath((string)chain[0], drive.Path))
					continue;
				selected = driveItem;
				for (int i = 1; i < chain.Count; i++)
				{
					selected = new ExpComboItem(new CShItem((string)chain[i]), i + 1, displayPath);
					Items.Add(selected);
				}
				if (style == ExpComboStyle.AllFolders)
				{
					foreach (CShItem sub in selected.CShItem.GetDirectories())
						Items.Add(new ExpComboItem(sub, chain.Count + 1, displayPath));
				}
			}
			base.SelectedItem = selected;
			EndUpdate();
		}

		private static bool SamePath(string a, string b)
		{
			return string.Equals(a.Replace('\\', '/').TrimEnd('/'), b.Replace('\\', '/').TrimEnd('/'), StringComparison.OrdinalIgnoreCase);
		}
	}
}
