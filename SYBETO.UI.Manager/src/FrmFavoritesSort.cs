using System;
using System.Drawing;
using System.Windows.Forms;

#if SYBETO_UI_PZV
namespace SYBETO.UI.Pzv // the same dialog, built once more for the plan-symbol manager's own DlgMain
#else
namespace SYBETO.UI.Manager
#endif
{
	/// <summary>
	/// Lists the favourites folders in their order, checked when their tab is shown. A double
	/// click toggles the check, dragging an entry moves it; the caller reads chkListBox after OK.
	/// </summary>
	public class FrmFavoritesSort : Form
	{
		internal CheckedListBox chkListBox;
		private int dragIndex = -1;
		private Rectangle dragBox = Rectangle.Empty;

		public FrmFavoritesSort(DlgMain dlgMain, FavoritesCollection favoritesCollection)
		{
			this.chkListBox = new CheckedListBox();
			this.chkListBox.AllowDrop = true;
			this.chkListBox.MouseDown += new MouseEventHandler(chkListBox_MouseDown);
			this.chkListBox.MouseMove += new MouseEventHandler(chkListBox_MouseMove);
			this.chkListBox.DragOver += new DragEventHandler(chkListBox_DragOver);
			this.chkListBox.DragDrop += new DragEventHandler(chkListBox_DragDrop);
			foreach (Favorites fav in favoritesCollection)
			{
				this.chkListBox.Items.Add(fav.strTitle, fav.IsVisible(dlgMain));
			}
			FrmFavoritesAdd.LayOut(this, dlgMain, dlgMain.msg.msgSortFavorites, dlgMain.msg.msgSortFavoritesFolder, chkListBox, 184, 256);
		}

		private void chkListBox_MouseDown(object sender, MouseEventArgs e)
		{
			// The drag starts only once the mouse moves, so a double click stays with the list
			// box, which toggles the check.
			dragIndex = chkListBox.IndexFromPoint(e.Location);
			Size size = SystemInformation.DragSize;
			dragBox = new Rectangle(new Point(e.X - size.Width / 2, e.Y - size.Height / 2), size);
		}

		private void chkListBox_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && dragIndex >= 0 && !dragBox.Contains(e.Location))
				chkListBox.DoDragDrop(chkListBox.Items[dragIndex], DragDropEffects.Move);
		}

		private void chkListBox_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = (dragIndex >= 0) ? DragDropEffects.Move : DragDropEffects.None;
		}

		private void chkListBox_DragDrop(object sender, DragEventArgs e)
		{
			int target = chkListBox.IndexFromPoint(chkListBox.PointToClient(new Point(e.X, e.Y)));
			if (target < 0) target = chkListBox.Items.Count - 1;
			if (dragIndex >= 0 && target != dragIndex)
			{
				object item = chkListBox.Items[dragIndex];
				bool isChecked = chkListBox.GetItemChecked(dragIndex);
				chkListBox.Items.RemoveAt(dragIndex);
				chkListBox.Items.Insert(target, item);
				chkListBox.SetItemChecked(target, isChecked);
				chkListBox.SelectedIndex = target;
			}
			dragIndex = -1;
		}
	}
}
