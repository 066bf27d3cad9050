/*
 * Builds a deep copy of a menu item with its whole drop-down tree, and later refreshes a copy's
 * text from another item. Clone copies appearance, behaviour and event handlers property by
 * property, then recurses into each drop-down item. UpdateText walks the copy's children, pairs
 * each one with the source child of the same Name, and recurses, so text changes made on one tree
 * can be pushed into its copies.
 */
using System.Windows.Forms;
namespace SYBETO.UI.Pzv
{
	public class ClonableToolStripMenuItem: ToolStripMenuItem
	{
		public ClonableToolStripMenuItem() : base()
		{}
		internal ClonableToolStripMenuItem Clone()
		{
			ClonableToolStripMenuItem	newItem	= new ClonableToolStripMenuItem();
			// Adds the source's registered event handlers to the copy, so clicks and other events
			// on the copy run the same delegates.
			newItem.Events.AddHandlers(Events);
			newItem.AccessibleName				= AccessibleName;
			newItem.AccessibleRole				= AccessibleRole;
			newItem.Alignment					= Alignment;
			newItem.AllowDrop					= AllowDrop;
			newItem.Anchor						= Anchor;
			newItem.AutoSize					= AutoSize;
			newItem.AutoToolTip					= AutoToolTip;
			newItem.BackColor					= BackColor;
			newItem.BackgroundImage				= BackgroundImage;
			newItem.BackgroundImageLayout		= BackgroundImageLayout;
			newItem.Checked						= Checked;
			newItem.CheckOnClick				= CheckOnClick;
			newItem.CheckState					= CheckState;
			newItem.DisplayStyle				= DisplayStyle;
			newItem.Dock						= Dock;
			newItem.DoubleClickEnabled			= DoubleClickEnabled;
			newItem.Enabled						= Enabled;
			newItem.Font						= Font;
			newItem.ForeColor					= ForeColor;
			newItem.Image						= Image;
			newItem.ImageAlign					= ImageAlign;
			newItem.ImageScaling				= ImageScaling;
			newItem.ImageTransparentColor		= ImageTransparentColor;
			newItem.Margin						= Margin;
			newItem.MergeAction					= MergeAction;
			newItem.MergeIndex					= MergeIndex;
			newItem.Name						= Name;
			newItem.Overflow					= Overflow;
			newItem.Padding						= Padding;
			newItem.RightToLeft					= RightToLeft;
			newItem.ShortcutKeys				= ShortcutKeys;
			newItem.ShowShortcutKeys			= ShowShortcutKeys;
			newItem.Tag							= Tag;
			newItem.Text						= Text;
			newItem.TextAlign					= TextAlign;
			newItem.TextDirection				= TextDirection;
			newItem.TextImageRelation			= TextImageRelation;
			newItem.ToolTipText					= ToolTipText;
			newItem.Available					= Available;
			// With AutoSize on, the size comes from the content, so a fixed Size is copied only
			// when AutoSize is off.
			if(AutoSize==false)
				newItem.Size					= Size;
			// Each drop-down item must be a ClonableToolStripMenuItem or the cast throws
			// InvalidCastException; children are cloned recursively and added in their original
			// order.
			foreach(ToolStripMenuItem subItem in DropDownItems)
			{
				ClonableToolStripMenuItem newSubItem = ((ClonableToolStripMenuItem)subItem).Clone();
				newItem.DropDownItems.Add(newSubItem);
			}
			return newItem;
		}
		internal void UpdateText(ToolStripMenuItem sourceItem)
		{
			Text			= sourceItem.Text;
			ToolTipText		= sourceItem.ToolTipText;
			foreach(ToolStripMenuItem destSubItem in DropDownItems)
			{
				foreach(ToolStripMenuItem sourceSubItem in sourceItem.DropDownItems)
				{
					// Children are paired by Name: the first source match wins, and a child with
					// no match keeps its old text and tooltip.
					if(destSubItem.Name==sourceSubItem.Name)
					{
						((ClonableToolStripMenuItem)destSubItem).UpdateText(sourceSubItem);
						break;
					}
				}
			}
		}
	}
}
