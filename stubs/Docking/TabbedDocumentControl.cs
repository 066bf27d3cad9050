// Replaces the docking library's Darwen.Windows.Forms.Controls.TabbedDocuments (not served by NuGet): only the
// members SYBETO.UI.Manager and SYBETO.UI.Pzv call. A strip of document buttons over the selected document, with a
// list of the open documents, a close button and a context menu to step to the next or previous document.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Darwen.Windows.Forms.Controls.TabbedDocuments
{
    /// <summary>
    /// Shows one document at a time in a filling panel under a tool strip with one button per
    /// document, a close button and a drop-down of the open documents. TabbedDocumentCollection
    /// keeps the controls and titles in two parallel lists and calls back OnAdded, OnRemoved and
    /// OnTitleChanged so that the strip and the panel follow each change. The SelectedControl
    /// setter hides the other documents, checks the matching button and raises
    /// SelectedControlChanged. Removing the selected document selects the one that moved into its
    /// index, or the new last one, and raises the event on its own once the list is empty.
    /// </summary>
    public class TabbedDocumentControl : UserControl
    {
        // Texts of the strip and its menu; the callers set them to their language and then call SetText.
        public static string sClose = "Close";
        public static string sActiveFiles = "Active Files";
        public static string sNextWindow = "Next Window";
        public static string sPreviousWindow = "Previous Window";

        /// <summary>
        /// When false, the last document cannot be closed by the user.
        /// </summary>
        public bool bAllowRemoveAllDocuments = true;

        public event EventHandler SelectedControlChanged;

        private readonly TabbedDocumentCollection items;
        private readonly ToolStrip strip;
        private readonly ToolStripDropDownButton activeFiles;
        private readonly ToolStripButton close;
        private readonly ContextMenuStrip menu;
        private readonly ToolStripMenuItem menuClose;
        private readonly ToolStripMenuItem menuNext;
        private readonly ToolStripMenuItem menuPrevious;
        private readonly Panel content;
        private Control selectedControl;

        public TabbedDocumentControl()
        {
            items = new TabbedDocumentCollection(this);
            content = new Panel();
            content.Dock = DockStyle.Fill;
            strip = new ToolStrip();
            strip.Dock = DockStyle.Top;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            activeFiles = new ToolStripDropDownButton();
            activeFiles.Alignment = ToolStripItemAlignment.Right;
            activeFiles.DisplayStyle = ToolStripItemDisplayStyle.Text;
            activeFiles.Text = "\u25bc";
            activeFiles.DropDownOpening += delegate { FillActiveFiles(); };
            activeFiles.DropDownItems.Add(new ToolStripMenuItem());
            close = new ToolStripButton(DockingTexts.CloseGlyph);
            close.Alignment = ToolStripItemAlignment.Right;
            close.DisplayStyle = ToolStripItemDisplayStyle.Text;
            close.Click += delegate { CloseSelected(); };
            strip.Items.Add(close);
            strip.Items.Add(activeFiles);

            menu = new ContextMenuStrip();
            menuClose = new ToolStripMenuItem();
            menuClose.Click += delegate { CloseSelected(); };
            menuNext = new ToolStripMenuItem();
            menuNext.Click += delegate { Step(1); };
            menuPrevious = new ToolStripMenuItem();
            menuPrevious.Click += delegate { Step(-1); };
            menu.Items.AddRange(new ToolStripItem[] { menuClose, new ToolStripSeparator(), menuNext, menuPrevious });
            menu.Opening += delegate { UpdateButtons(); };
            strip.ContextMenuStrip = menu;

            Controls.Add(content);
            Controls.Add(strip);
            SetText();
            UpdateButtons();
        }

        public TabbedDocumentCollection Items { get { return items; } }

        public Control SelectedControl
        {
            get { return selectedControl; }
            set
            {
                if (value != null && !items.Contains(value))
                    return;
                if (selectedControl == value)
                    return;
                selectedControl = value;
                foreach (Control c in items)
                    c.Visible = c == value;
                foreach (ToolStripItem button in strip.Items)
                    if (button.Tag != null)
                        ((ToolStripButton)button).Checked = button.Tag == value;
                UpdateButtons();
                if (SelectedControlChanged != null)
                    SelectedControlChanged(this, EventArgs.Empty);
            }
        }

        public ToolStripRenderer Renderer
        {
            get { return strip.Renderer; }
            set
            {
                strip.Renderer = value;
                menu.Renderer = value;
            }
        }

        /// <summary>
        /// Puts the static texts onto the strip and its menu.
        /// </summary>
        public void SetText()
        {
            close.ToolTipText = sClose;
            activeFiles.ToolTipText = sActiveFiles;
            menuClose.Text = sClose;
            menuNext.Text = sNextWindow;
            menuPrevious.Text = sPreviousWindow;
        }

        internal void OnAdded(Control control, string title)
        {
            ToolStripButton button = new ToolStripButton(title);
            button.Tag = control;
            button.DisplayStyle = ToolStripItemDisplayStyle.Text;
            button.Click += delegate { SelectedControl = control; };
            strip.Items.Insert(strip.Items.Count - 2, button);
            control.Dock = DockStyle.Fill;
            control.Visible = false;
            content.Controls.Add(control);
            if (selectedControl == null)
                SelectedControl = control;
            UpdateButtons();
        }

        internal void OnRemoved(Control control, int index)
        {
            ToolStripItem button = ButtonOf(control);
            if (button != null)
                strip.Items.Remove(button);
            content.Controls.Remove(control);
            if (selectedControl == control)
            {
                selectedControl = null;
                if (items.Count > 0)
                    SelectedControl = items[Math.Min(index, items.Count - 1)];
                else if (SelectedControlChanged != null)
                    SelectedControlChanged(this, EventArgs.Empty);
            }
            UpdateButtons();
        }

        internal void OnTitleChanged(Control control, string title)
        {
            ToolStripItem button = ButtonOf(control);
            if (button != null)
                button.Text = title;
        }

        private ToolStripItem ButtonOf(Control control)
        {
            foreach (ToolStripItem button in strip.Items)
                if (button.Tag == control)
                    return button;
            return null;
        }

        private bool CanClose
        {
            get { return selectedControl != null && (bAllowRemoveAllDocuments || items.Count > 1); }
        }

        private void UpdateButtons()
        {
            close.Enabled = CanClose;
            menuClose.Enabled = CanClose;
            menuNext.Enabled = items.Count > 1;
            menuPrevious.Enabled = items.Count > 1;
        }

        private void CloseSelected()
        {
            if (CanClose)
                items.Remove(selectedControl);
        }

        private void Step(int direction)
        {
            if (items.Count == 0)
                return;
            int index = selectedControl == null ? 0 : items.IndexOf(selectedControl);
            SelectedControl = items[(index + direction + items.Count) % items.Count];
        }

        private void FillActiveFiles()
        {
            activeFiles.DropDownItems.Clear();
            foreach (Control control in items)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(items.TitleOf(control));
                item.Checked = control == selectedControl;
                item.Click += delegate { SelectedControl = control; };
                activeFiles.DropDownItems.Add(item);
            }
        }
    }

    /// <summary>
    /// The documents of a TabbedDocumentControl with their titles, in tab order.
    /// </summary>
    public class TabbedDocumentCollection : IEnumerable<Control>
    {
        private readonly TabbedDocumentControl owner;
        private readonly List<Control> controls = new List<Control>();
        private readonly List<string> titles = new List<string>();

        internal TabbedDocumentCollection(TabbedDocumentControl owner)
        {
            this.owner = owner;
        }

        public int Count { get { return controls.Count; } }

        public Control this[int index] { get { return controls[index]; } }

        public void Add(string title, Control control)
        {
            controls.Add(control);
            titles.Add(title);
            owner.OnAdded(control, title);
        }

        public void Remove(Control control)
        {
            int index = controls.IndexOf(control);
            if (index >= 0)
                RemoveAt(index);
        }

        public void RemoveAt(int index)
        {
            Control control = controls[index];
            controls.RemoveAt(index);
            titles.RemoveAt(index);
            owner.OnRemoved(control, index);
        }

        public void SetTitle(string title, Control control)
        {
            int index = controls.IndexOf(control);
            if (index < 0)
                return;
            titles[index] = title;
            owner.OnTitleChanged(control, title);
        }

        internal bool Contains(Control control) { return controls.Contains(control); }

        internal int IndexOf(Control control) { return controls.IndexOf(control); }

        internal string TitleOf(Control control) { return titles[controls.IndexOf(control)]; }

        public IEnumerator<Control> GetEnumerator()
        {
            return controls.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
