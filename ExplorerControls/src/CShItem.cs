using System;
using System.Collections;
using System.IO;

namespace ExplorerControls
{
	/// <summary>
	/// A file-system item (a file, a folder or the desktop, the root of the trees and combos):
	/// its path, folder flag, times and children. Items sort folders first, then by name.
	/// </summary>
	public class CShItem : IComparable
	{
		private string path;
		private string displayName;
		private bool isFolder;
		private bool isDesktop;
		private IntPtr pidl = IntPtr.Zero;

		public CShItem(string path)
		{
			this.path = path;
			this.isFolder = Directory.Exists(path);
			// Backslashes count as separators on Unix too, where paths come from Windows settings.
			string trimmed = path.TrimEnd('\\', '/');
			string name = trimmed.Substring(trimmed.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
			this.displayName = (name == "") ? path : name;
		}

		private CShItem()
		{
		}

		/// <summary>
		/// The desktop: its children are the drives (the file-system root on Unix).
		/// </summary>
		internal static CShItem GetDeskTop()
		{
			CShItem desktop = new CShItem();
			desktop.path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			desktop.displayName = "Desktop";
			desktop.isFolder = true;
			desktop.isDesktop = true;
			return desktop;
		}

		public string Path
		{
			get { return path; }
		}

		internal string DisplayName
		{
			get { return displayName; }
		}

		public bool IsFolder
		{
			get { return isFolder; }
		}

		internal bool IsDesktop
		{
			get { return isDesktop; }
		}

		public DateTime CreationTime
		{
			get { return isFolder ? Directory.GetCreationTime(path) : File.GetCreationTime(path); }
		}

		internal DateTime LastWriteTime
		{
			get { return isFolder ? Directory.GetLastWriteTime(path) : File.GetLastWriteTime(path); }
		}

		internal long Length
		{
			get { return (!isFolder && File.Exists(path)) ? new FileInfo(path).Length : 0; }
		}

		/// <summary>
		/// The files of a folder, sorted by name; empty for a file or an unreadable folder.
		/// </summary>
		public ArrayList GetFiles()
		{
			ArrayList files = new ArrayList();
			if (isFolder && !isDesktop)
			{
				try
				{
					foreach (string file in Directory.GetFiles(path))
						files.Add(new CShItem(file));
				}
				catch (Exception)
				{
				}
				files.Sort();
			}
			return files;
		}

		/// <summary>
		/// The subfolders, sorted by name; for the desktop, the drives.
		/// </summary>
		internal ArrayList GetDirectories()
		{
			ArrayList dirs = new ArrayList();
			if (isDesktop)
			{
				if (System.IO.Path.DirectorySeparatorChar == '/')
				{
					dirs.Add(new CShItem("/"));
				}
				else
				{
					foreach (string drive in Environment.GetLogicalDrives())
						dirs.Add(new CShItem(drive));
				}
				return dirs;
			}
			if (isFolder)
			{
				try
				{
					foreach (string dir in Directory.GetDirectories(path))
						dirs.Add(new CShItem(dir));
				}
				catch (Exception)
				{
				}
				dirs.Sort();
			}
			return dirs;
		}

		/// <summary>
		/// The item's shell id list (Windows only; IntPtr.Zero without a shell).
		/// </summary>
		public IntPtr PIDL
		{
			get
			{
				if (pidl == IntPtr.Zero && ShellDll.HasShell)
				{
					uint attr;
					try
					{
						ShellDll.SHParseDisplayName(path, IntPtr.Zero, out pidl, 0, out attr);
					}
					catch (Exception)
					{
						pidl = IntPtr.Zero;
					}
				}
				return pidl;
			}
		}

		/// <summary>
		/// The shell folder that holds pidl, with pidlLast set to the item's own part of it; null
		/// without a shell.
		/// </summary>
		public static ShellDll.IShellFolder GetParentOf(IntPtr pidl, ref IntPtr pidlLast)
		{
			if (pidl == IntPtr.Zero)
				return null;
			Guid iidShellFolder = typeof(ShellDll.IShellFolder).GUID;
			ShellDll.IShellFolder parent;
			if (ShellDll.SHBindToParent(pidl, ref iidShellFolder, out parent, out pidlLast) != 0)
				return null;
			return parent;
		}

		public int CompareTo(object obj)
		{
			CShItem other = obj as CShItem;
			if (other == null)
				return 1;
			if (isFolder != other.isFolder)
				return isFolder ? -1 : 1;
			return string.Compare(displayName, other.displayName, StringComparison.CurrentCultureIgnoreCase);
		}

		public override string ToString()
		{
			return displayName;
		}
	}
}
