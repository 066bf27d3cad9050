using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ExplorerControls
{
	/// <summary>
	/// A list entry for one CShItem. Its sub items follow the columns of its ExpList.
	/// </summary>
	public class ExpListItem : ListViewItem
	{
		private CShItem cshItem;

		public ExpListItem(CShItem cshItem)
			: base(cshItem.DisplayName)
		{
			this.cshItem = cshItem;
		}

		/// <summary>
		/// Setting another item keeps the text and redraws the thumbnail and the columns.
		/// </summary>
		public CShItem CShItem
		{
			get { return cshItem; }
			set
			{
				cshItem = value;
				if (ExpList != null)
					ExpList.UpdateItem(this);
			}
		}

		public ExpList ExpList
		{
			get { return ListView as ExpList; }
		}

		public override object Clone()
		{
			ExpListItem item = new ExpListItem(cshItem);
			item.Text = Text;
			item.ToolTipText = ToolTipText;
			item.Tag = Tag;
			return item;
		}

		/// <summary>
		/// The thumbnail at the list's ThumbSize and ThumbBgColor (96x96 on white outside a list).
		/// </summary>
		public Bitmap GetThumbnail()
		{
			ExpList list = ExpList;
			Size size = (list != null) ? list.ThumbSize : new Size(96, 96);
			Color bgColor = (list != null) ? list.ThumbBgColor : Color.White;
			return CreateThumbnail(cshItem, size, bgColor);
		}

		/// <summary>
		/// Draws the preview of a file: the file itself if it is a slide or picture, else its
		/// sibling .sld/.jpg/.png/.bmp of the same name, else what the shell gives (Windows).
		/// Returns null if there is nothing to show.
		/// </summary>
		internal static Bitmap CreateThumbnail(CShItem item, Size size, Color bgColor)
		{
			if (item == null || item.IsFolder)
				return null;
			string preview = FindPreview(item.Path);
			if (preview == null)
			{
				return ShellDll.HasShell ? Thumbnail.ExtractThumbNail(item, size) : null;
			}
			Image img = new Bitmap(size.Width, size.Height);
			if (preview.EndsWith(".sld", StringComparison.OrdinalIgnoreCase))
			{
				new ImageSLD(ref preview, ref img, ref bgColor);
				return (Bitmap)img;
			}
			try
			{
				using (Image src = Image.FromFile(preview))
				using (Graphics g = Graphics.FromImage(img))
				{
					g.Clear(bgColor);
					// Fits the picture into the size, keeping its aspect ratio, centred.
					double scale = Math.Min((double)size.Width / src.Width, (double)size.Height / src.Height);
					int w = (int)(src.Width * scale);
					int h = (int)(src.Height * scale);
					g.DrawImage(src, (size.Width - w) / 2, (size.Height - h) / 2, w, h);
				}
				return (Bitmap)img;
			}
			catch (Exception)
			{
				img.Dispose();
				return null;
			}
		}

		private static readonly string[] previewTypes = { ".sld", ".jpg", ".png", ".bmp" };

		private static string FindPreview(string path)
		{
			string ext = Path.GetExtension(path);
			foreach (string type in previewTypes)
			{
				if (ext.Equals(type, StringComparison.OrdinalIgnoreCase))
					return path;
			}
			foreach (string type in previewTypes)
			{
				string preview = Path.ChangeExtension(path, type);
				if (File.Exists(preview))
					return preview;
			}
			return null;
		}
	}
}
