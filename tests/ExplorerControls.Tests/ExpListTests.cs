/*
 * Tests ExpList against a real temporary folder built fresh for each test: filling from a CShItem,
 * filtering by extension, showing columns, sorting on column clicks, drawing slide thumbnails, and
 * following an ExpTree. xUnit creates a new class instance per test, so every test gets its own
 * folder and Dispose removes it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ExplorerControls.Tests
{
	public class ExpListTests : IDisposable
	{
		private readonly string dir;

		public ExpListTests()
		{
			// A GUID in the name keeps runs that share the temp folder apart.
			dir = Path.Combine(Path.GetTempPath(), "ExpListTests_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(dir, "sub"));
			// The file sizes are chosen so that sorting by size (100 < 3000 bytes) gives a
			// different order from sorting by name.
			File.WriteAllBytes(Path.Combine(dir, "b.ppl"), new byte[100]);
			File.WriteAllBytes(Path.Combine(dir, "A.ppl"), new byte[3000]);
			File.WriteAllBytes(Path.Combine(dir, "c.txt"), new byte[10]);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Exposes the protected OnColumnClick, so a header click can be simulated without a
		/// visible window.
		/// </summary>
		private class ClickableList : ExpList
		{
			public void ClickColumn(int column)
			{
				OnColumnClick(new ColumnClickEventArgs(column));
			}
		}

		private static ExpListColumn Column(ExpList list, ExpListColumnType type)
		{
			ExpListColumn column = new ExpListColumn();
			column.ColumnType = type;
			column.ExpList = list;
			return column;
		}

		private static string[] Names(ExpList list)
		{
			return list.Items.Cast<ExpListItem>().Select(i => i.Text).ToArray();
		}

		[Fact]
		public void FillExpList_ListsFolderThenFilteredFiles_WithColumns_AndSortsByColumn()
		{
			ClickableList list = new ClickableList();
			list.Columns.AddRange(new ExpListColumn[] {
				Column(list, ExpListColumnType.ColumnName),
				Column(list, ExpListColumnType.ColumnSize),
				Column(list, ExpListColumnType.ColumnType),
				Column(list, ExpListColumnType.ColumnPath) });
			// Only .ppl files pass the filter, so c.txt is left out, while the folder sub is still
			// listed.
			list.Filter = new string[] { "ppl" };

			list.FillExpList(new CShItem(dir), true);

			// Folders come first, then files by name regardless of case, so A.ppl comes before
			// b.ppl.
			Assert.Equal(new[] { "sub", "A.ppl", "b.ppl" }, Names(list));
			ExpListItem a = list.Items[1];
			Assert.Equal(Path.Combine(dir, "A.ppl"), a.CShItem.Path);
			// The 3000-byte file is expected as "3 KB". The path column holds the containing
			// folder, not the file.
			Assert.Equal(new[] { "A.ppl", "3 KB", "PPL", dir }, a.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());

			// Size ascending, then descending; the folder stays first.
			list.ClickColumn(1);
			Assert.Equal(new[] { "sub", "b.ppl", "A.ppl" }, Names(list));
			list.ClickColumn(1);
			Assert.Equal(new[] { "sub", "A.ppl", "b.ppl" }, Names(list));
		}

		[Fact]
		public void ThumbnailView_DrawsTheSiblingSlideOfAnElement()
		{
			// A vertical red line in the middle of a 100x100 slide, preview of b.ppl.
			SlideFile.Write(Path.Combine(dir, "b.sld"), 100, 100, 0xFF01, 50, 0, 50, 100);
			ExpList list = new ExpList();
			list.ThumbBgColor = Color.Black;
			list.ThumbSize = new Size(48, 48);
			// b.ppl has no picture of its own; its thumbnail comes from b.sld beside it.
			ExpListItem item = list.Items.Add(new CShItem(Path.Combine(dir, "b.ppl")));
			list.View = ExpListView.Thumbnails;

			using (Bitmap thumb = item.GetThumbnail())
			{
				Assert.Equal(new Size(48, 48), thumb.Size);
				// With a 48-pixel thumbnail, the slide's middle line falls near x=24, so x=5 stays
				// background and x=25 is red.
				Assert.Equal(Color.Black.ToArgb(), thumb.GetPixel(5, 24).ToArgb());
				Assert.Equal(Color.Red.ToArgb(), thumb.GetPixel(25, 24).ToArgb());
			}
			Assert.Equal(item.CShItem.Path, item.ImageKey);
		}

		[Fact]
		public void ListOfTree_ShowsTheFolderThatExpandANodeSelects()
		{
			ExpTree tree = new ExpTree();
			ExpList list = new ExpList();
			list.Filter = new string[] { "txt" };
			list.ExplorerTree = tree;

			Assert.True(tree.ExpandANode(Path.Combine(dir, "sub")));
			Assert.Equal(Path.Combine(dir, "sub"), tree.SelectedItem.Path);
			// sub holds no .txt file and no folder, so selecting it empties the list.
			Assert.Empty(Names(list));

			Assert.True(tree.ExpandANode(dir));
			Assert.Equal(new[] { "sub", "c.txt" }, Names(list));
		}
	}
}
