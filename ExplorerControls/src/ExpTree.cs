using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace ExplorerControls
{
	/// <summary>
	/// A folder tree from the desktop down to the drives and their folders. Folders are read when
	/// their node is first expanded.
	/// </summary>
	public class ExpTree : UserControl
	{
		public enum StartDir
		{
			Desktop = 0
		}

		public delegate void ExpTreeNodeClickedEventHandler(string SelPath, CShItem Item);
		public delegate void ExpTreeNodeSelectedEventHandler(string SelPath, CShItem Item);

		/// <summary>
		/// Raised when the user clicks a node.
		/// </summary>
		public event ExpTreeNodeClickedEventHandler ExpTreeNodeClicked;
		/// <summary>
		/// Raised when a node becomes the selected one, by the user or by ExpandANode.
		/// </summary>
		public event ExpTreeNodeSelectedEventHandler ExpTreeNodeSelected;

		private TreeView tv;
		private TreeNode rootNode;
		private bool selectRaised;
		private CShItem lastSelected;

		public ExpTree()
		{
			tv = new TreeView();
			tv.Dock = DockStyle.Fill;
			tv.HideSelection = false;
			tv.BeforeExpand += new TreeViewCancelEventHandler(tv_BeforeExpand);
			tv.AfterSelect += new TreeViewEventHandler(tv_AfterSelect);
			tv.NodeMouseClick += new TreeNodeMouseClickEventHandler(tv_NodeMouseClick);
			Controls.Add(tv);
			rootNode = CreateNode(CShItem.GetDeskTop());
			tv.Nodes.Add(rootNode);
			LoadChildren(rootNode);
			rootNode.Expand();
		}

		/// <summary>
		/// The folder of the selected node (the last one selected once the tree is disposed).
		/// </summary>
		public CShItem SelectedItem
		{
			get { return (tv.SelectedNode != null) ? (CShItem)tv.SelectedNode.Tag : lastSelected; }
		}

		/// <summary>
		/// Opens the tree down to the folder path and selects it. Returns false if the folder is
		/// not found.
		/// </summary>
		public bool ExpandANode(string path)
		{
			if (string.IsNullOrEmpty(path))
				return false;
			string target = Normalize(path);
			TreeNode node = rootNode;
			while (true)
			{
				LoadChildren(node);
				node.Expand();
				TreeNode next = null;
				foreach (TreeNode child in node.Nodes)
				{
					CShItem item = child.Tag as CShItem;
					if (item == null)
						continue;
					string childPath = Normalize(item.Path);
					if (string.Equals(childPath, target, StringComparison.OrdinalIgnoreCase))
					{
						// Without a window handle TreeView raises no AfterSelect, so it is raised here.
						selectRaised = false;
						tv.SelectedNode = child;
						if (!selectRaised)
							OnNodeSelected(child);
						child.EnsureVisible();
						return true;
					}
					string prefix = childPath.EndsWith("/") ? childPath : childPath + "/";
					if (target.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
					{
						next = child;
						break;
					}
				}
				if (next == null)
					return false;
				node = next;
			}
		}

		/// <summary>
		/// Compares paths with '/' as separator and without a trailing one (except the root).
		/// </summary>
		private static string Normalize(string path)
		{
			string p = path.Replace('\\', '/');
			// On Unix a drive letter (from Windows settings, mapped by MONO_IOMAP) is dropped.
			if (System.IO.Path.DirectorySeparatorChar == '/' && p.Length >= 2 && p[1] == ':')
				p = p.Substring(2);
			if (p.Length > 1 && p.EndsWith("/") && !p.EndsWith(":/"))
				p = p.TrimEnd('/');
			if (p.Length == 0)
				p = "/";
			return p;
		}

		private static TreeNode CreateNode(CShItem item)
		{
			TreeNode node = new TreeNode(item.DisplayName);
			node.Tag = item;
			// A placeholder child makes the node expandable until its folders are read.
			node.Nodes.Add(new TreeNode(""));
			return node;
		}

		private void tv_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			LoadChildren(e.Node);
		}

		private static void LoadChildren(TreeNode node)
		{
			if (node.Nodes.Count == 1 && node.Nodes[0].Tag == null)
			{
				node.Nodes.Clear();
				foreach (CShItem dir in ((CShItem)node.Tag).GetDirectories())
					node.Nodes.Add(CreateNode(dir));
			}
		}

		private void tv_AfterSelect(object sender, TreeViewEventArgs e)
		{
			selectRaised = true;
			OnNodeSelected(e.Node);
		}

		private void OnNodeSelected(TreeNode node)
		{
			CShItem item = node.Tag as CShItem;
			if (item != null) lastSelected = item;
			if (item != null && ExpTreeNodeSelected != null)
				ExpTreeNodeSelected(item.Path, item);
		}

		private void tv_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			CShItem item = e.Node.Tag as CShItem;
			if (item != null && ExpTreeNodeClicked != null)
				ExpTreeNodeClicked(item.Path, item);
		}
	}
}
