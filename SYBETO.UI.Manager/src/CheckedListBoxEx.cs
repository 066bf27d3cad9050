/*
 * Lets the user drag an entry of a checked list box to a new position while keeping its check
 * state. Setting AutoReorder attaches or detaches all the drag handlers as one set. A mouse press
 * records the pressed index and starts a move drag that carries the entry's text. While that drag
 * runs, the drop handler inserts a copy at the target and removes the original. The press handler
 * clears the recorded index only after the drag has ended.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SYBETO.UI.Manager
{
    public class CheckedListBoxEx : CheckedListBox
    {
        /// <summary>
        /// Bool property specifying whether re-ordering of check boxes should be allowed.
        /// Only when this property is set, will all the necessary event handlers
        /// be added.
        /// </summary>
        protected bool m_AutoReorder;
        /// <summary>
        /// Set only after the drag started by the press has ended, from the same press point.
        /// </summary>
        private int indexOfItemUnderMouseToDrag;
        /// <summary>
        /// A DragSize rectangle centred on the press point, cleared again on mouse up.
        /// </summary>
        private Rectangle dragBoxFromMouseDown;
        /// <summary>
        /// Subtracted from the cursor position before QueryContinueDrag compares it with the form's
        /// bounds.
        /// </summary>
        private Point screenOffset;
        /// <summary>
        /// Index of the entry being dragged, or -1 when no drag from this control is running; the
        /// drop handler ignores any drop while it is -1.
        /// </summary>
        private int oriIndex = -1;
        private int newIndex;

        public CheckedListBoxEx()
        {
        }

        public bool AutoReorder
        {
            get
            {
                return m_AutoReorder;
            }
            set
            {
                // Acting only on a real change means setting true twice never subscribes the
                // handlers twice, which would run each of them twice per event.
                if (m_AutoReorder != value)
                {
                    m_AutoReorder = value;
                    if (m_AutoReorder)
                    {
                        AddReorderEvents();
                    }
                    else
                    {
                        RemoveReorderEvents();
                    }
                }
            }
        }

        protected void AddReorderEvents()
        {
            this.QueryContinueDrag += new QueryContinueDragEventHandler(chkListBox_QueryContinueDrag);
            this.MouseUp += new MouseEventHandler(chkListBox_MouseUp);
            this.DragOver += new DragEventHandler(chkListBox_DragOver);
            this.DragDrop += new DragEventHandler(chkListBox_DragDrop);
            this.MouseMove += new MouseEventHandler(chkListBox_MouseMove);
            this.MouseDown += new MouseEventHandler(chkListBox_MouseDown);
            this.DragEnter += new DragEventHandler(chkListBox_DragEnter);
        }

        protected void RemoveReorderEvents()
        {
            // Removing through new delegates works because delegates to the same method on the
            // same instance compare equal.
            this.QueryContinueDrag -= new QueryContinueDragEventHandler(chkListBox_QueryContinueDrag);
            this.MouseUp -= new MouseEventHandler(chkListBox_MouseUp);
            this.DragOver -= new DragEventHandler(chkListBox_DragOver);
            this.DragDrop -= new DragEventHandler(chkListBox_DragDrop);
            this.MouseMove -= new MouseEventHandler(chkListBox_MouseMove);
            this.MouseDown -= new MouseEventHandler(chkListBox_MouseDown);
            this.DragEnter -= new DragEventHandler(chkListBox_DragEnter);
        }

        #region re-order events

        protected void chkListBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (((CheckedListBox)sender).Items.Count == 0)
            {
                return;
            }
            // IndexFromPoint gives -1 when the press is below the last entry, and then no drag
            // starts.
            this.oriIndex = ((CheckedListBox)sender).IndexFromPoint(e.X, e.Y);
            if (this.oriIndex < 0)
            {
                return;
            }
            // Only the display text travels with the drag, so the entry put back is that string,
            // not the original item object.
            String item = (String)((CheckedListBox)sender).Items[this.oriIndex].ToString();
            // DoDragDrop does not return until the drop or cancel, so chkListBox_DragDrop runs
            // while oriIndex still holds the dragged index.
            this.DoDragDrop(item, DragDropEffects.Move);
            // Reset after the drag so that later drops that did not start here are ignored.
            this.oriIndex = -1;
            this.indexOfItemUnderMouseToDrag = this.IndexFromPoint(e.X, e.Y);
            if (this.indexOfItemUnderMouseToDrag != ListBox.NoMatches)
            {
                Size dragSize = SystemInformation.DragSize;
                // Example: with a 4x4 DragSize and a press at (10,20), the box spans (8,18) to
                // (12,22).
                this.dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
            {
                this.dragBoxFromMouseDown = Rectangle.Empty;
            }
        }

        protected void chkListBox_MouseUp(object sender, MouseEventArgs e)
        {
            this.dragBoxFromMouseDown = Rectangle.Empty;
        }

        protected void chkListBox_MouseMove(object sender, MouseEventArgs e)
        {
        }

        protected void chkListBox_DragOver(object sender, DragEventArgs e)
        {
            // Only string data can be dropped here, and only as a move.
            if (!e.Data.GetDataPresent(typeof(String)))
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        protected void chkListBox_DragDrop(object sender, DragEventArgs e)
        {
            // Acts only on a drag that began in this control and carries text.
            if (this.oriIndex > -1 && e.Data.GetDataPresent(typeof(String)) && e.Data.GetDataPresent(DataFormats.StringFormat))
            {
                // Zieldaten
                string strName = (string)e.Data.GetData(DataFormats.StringFormat);
                // The event's X and Y are screen coordinates, so they are turned into client
                // coordinates before the index lookup.
                this.newIndex = ((CheckedListBox)sender).IndexFromPoint(((CheckedListBox)sender).PointToClient(new Point(e.X, e.Y)));
                if (this.newIndex != this.oriIndex)
                {
                    if (this.newIndex > -1)
                    {
                        // Dropping lower: entries A,B,C,D with B (1) dropped on D (3) insert at 4,
                        // giving A,B,C,D,B; then RemoveAt(1) leaves A,C,D,B, so the entry lands
                        // after the target.
                        if (this.newIndex > this.oriIndex)
                        {
                            ((CheckedListBox)sender).Items.Insert(this.newIndex + 1, strName);
                            if (((CheckedListBox)sender).GetItemChecked(this.oriIndex) == true)
                            {
                                ((CheckedListBox)sender).SetItemChecked(this.newIndex + 1, true);
                            }
                            ((CheckedListBox)sender).Items.RemoveAt(this.oriIndex);
                        }
                        else
                        {
                            ((CheckedListBox)sender).Items.Insert(this.newIndex, strName);
                            // Inserting above pushed the original one place down, hence oriIndex +
                            // 1: C (2) dropped on A (0) gives C,A,B,C, then index 3 is removed,
                            // leaving C,A,B.
                            if (((CheckedListBox)sender).GetItemChecked(this.oriIndex + 1) == true)
                            {
                                ((CheckedListBox)sender).SetItemChecked(this.newIndex, true);
                            }
                            ((CheckedListBox)sender).Items.RemoveAt(this.oriIndex + 1);

                        }
                    }
                    else
                    {
                        ((CheckedListBox)sender).Items.Add(strName);
                        // A drop below the last entry (index -1) appends; the original's index is
                        // unchanged because the copy comes after it.
                        if (((CheckedListBox)sender).GetItemChecked(this.oriIndex) == true)
                        {
                            ((CheckedListBox)sender).SetItemChecked(((CheckedListBox)sender).Items.Count - 1, true);
                        }
                        ((CheckedListBox)sender).Items.RemoveAt(this.oriIndex);
                        }
                }
            }
        }

        protected void chkListBox_QueryContinueDrag(Object sender, QueryContinueDragEventArgs e)
        {
            // A sender of any other type leaves the drag running.
            CheckedListBoxEx clb = sender as CheckedListBoxEx;
            if (clb != null)
            {
                Form parent = clb.FindForm();
                if (parent != null)
                {
                    // The drag continues only while the offset cursor lies within the form's
                    // desktop bounds, edges included.
                    if (Control.MousePosition.X - this.screenOffset.X >= parent.DesktopBounds.Left &&
                        Control.MousePosition.X - this.screenOffset.X <= parent.DesktopBounds.Right &&
                        Control.MousePosition.Y - this.screenOffset.Y >= parent.DesktopBounds.Top &&
                        Control.MousePosition.Y - this.screenOffset.Y <= parent.DesktopBounds.Bottom)
                    {
                        return;
                    }
                    // Cancels once the cursor leaves the form.
                    e.Action = DragAction.Cancel;
                }
                else
                {
                    // A control with no form cancels every drag.
                    e.Action = DragAction.Cancel;
                }
            }
        }

        protected void chkListBox_DragEnter(object sender, DragEventArgs e)
        {
            // Entry checks the Text format; DragOver then decides per move whether String data is
            // present.
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }


        #endregion
    }
}
