// Replaces the docking library's Darwen.Windows.Forms.Controls.Docking (not served by NuGet): only the members
// SYBETO.UI.Manager and SYBETO.UI.Pzv call. Panels are docked to the four sides with a splitter each; the controls
// of a panel are stacked or shown as tabs, each with a caption bar whose close button hides (cancels) it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Darwen.Windows.Forms.Controls
{
    // Holds what the docking types share; it also makes the namespace that CtrlDockingManager imports.
    internal static class DockingTexts
    {
        internal const string CloseGlyph = "\u00d7";
    }
}

namespace Darwen.Windows.Forms.Controls.Docking
{
    public enum DockingType
    {
        Top,
        Left,
        Right,
        Bottom
    }

    public interface IDockingControl
    {
        string Title { get; }
        bool Cancelled { get; set; }
        void UpdateTitle();
    }

    public interface IDockingPanel
    {
        DockedControlCollection DockedControls { get; }
        int Dimension { get; set; }
        bool Tabbed { get; set; }
    }

    /// <summary>
    /// The panels of one side; the panel at index 0 lies nearest to the edge.
    /// </summary>
    public class DockingPanelList
    {
        private readonly DockingManagerControl manager;
        private readonly DockingType type;
        internal readonly List<DockingPanel> panels = new List<DockingPanel>();

        internal DockingPanelList(DockingManagerControl manager, DockingType type)
        {
            this.manager = manager;
            this.type = type;
        }

        public IDockingPanel InsertPanel(int index)
        {
            DockingPanel panel = new DockingPanel(manager, type);
            panels.Insert(index, panel);
            manager.ArrangeSides();
            return panel;
        }
    }

    public class DockingManagerControl : UserControl
    {
        private readonly Dictionary<DockingType, DockingPanelList> panels = new Dictionary<DockingType, DockingPanelList>();
        private ToolStripRenderer renderer;

        public DockingManagerControl()
        {
            foreach (DockingType type in new DockingType[] { DockingType.Top, DockingType.Left, DockingType.Right, DockingType.Bottom })
                panels[type] = new DockingPanelList(this, type);
        }

        public IDictionary<DockingType, DockingPanelList> Panels { get { return panels; } }

        /// <summary>
        /// Every docked control of every panel, side by side from Top to Bottom.
        /// </summary>
        public IEnumerable<IDockingControl> DockingControls
        {
            get
            {
                List<IDockingControl> all = new List<IDockingControl>();
                foreach (DockingPanel panel in AllPanels())
                    foreach (IDockingControl control in panel.DockedControls)
                        all.Add(control);
                return all;
            }
        }

        public ToolStripRenderer Renderer
        {
            get { return renderer; }
            set
            {
                renderer = value;
                foreach (DockingPanel panel in AllPanels())
                    panel.ApplyRenderer();
            }
        }

        internal IEnumerable<DockingPanel> AllPanels()
        {
            foreach (DockingPanelList list in panels.Values)
                foreach (DockingPanel panel in list.panels)
                    yield return panel;
        }

        internal List<DockingPanel> PanelsOf(DockingType type)
        {
            return panels[type].panels;
        }

        /// <summary>
        /// Puts the panels and their splitters into the docking order: WinForms docks the control with the highest
        /// child index first, so the edge panels go to the end, each splitter just before its panel, and filling
        /// controls (the document area) stay in front at index 0.
        /// </summary>
        internal void ArrangeSides()
        {
            SuspendLayout();
            List<Control> fill = new List<Control>();
            foreach (Control c in Controls)
                if (c.Dock == DockStyle.Fill)
                    fill.Add(c);
            foreach (DockingType type in new DockingType[] { DockingType.Top, DockingType.Bottom, DockingType.Left, DockingType.Right })
            {
                foreach (DockingPanel panel in panels[type].panels)
                {
                    if (!Controls.Contains(panel.Host))
                        Controls.Add(panel.Host);
                    if (!Controls.Contains(panel.Splitter))
                        Controls.Add(panel.Splitter);
                }
            }
            int index = Controls.Count - 1;
            foreach (DockingType type in new DockingType[] { DockingType.Top, DockingType.Bottom, DockingType.Left, DockingType.Right })
            {
                foreach (DockingPanel panel in panels[type].panels)
                {
                    Controls.SetChildIndex(panel.Host, index--);
                    Controls.SetChildIndex(panel.Splitter, index--);
                }
            }
            foreach (Control c in fill)
                Controls.SetChildIndex(c, 0);
            ResumeLayout(true);
        }
    }

    /// <summary>
    /// The docked controls of one panel, in order.
    /// </summary>
    public class DockedControlCollection : IEnumerable<IDockingControl>
    {
        private readonly DockingPanel panel;
        internal readonly List<DockingControl> items = new List<DockingControl>();

        internal DockedControlCollection(DockingPanel panel)
        {
            this.panel = panel;
        }

        public IDockingControl Add(string title, Control control)
        {
            DockingControl docked = new DockingControl(panel, title, control);
            items.Add(docked);
            panel.Relayout();
            return docked;
        }

        public IEnumerator<IDockingControl> GetEnumerator()
        {
            foreach (DockingControl item in items)
                yield return item;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A panel at one side: shown while one of its controls is not cancelled, sized by Dimension (its width at the
    /// left and right, its height at the top and bottom) and by dragging its splitter.
    /// </summary>
    public class DockingPanel : IDockingPanel
    {
        private readonly DockingManagerControl manager;
        private readonly DockingType type;
        private readonly DockedControlCollection dockedControls;
        private bool tabbed;
        internal readonly Panel Host;
        internal readonly Splitter Splitter;
        internal TabControl TabControl;

        internal DockingPanel(DockingManagerControl manager, DockingType type)
        {
            this.manager = manager;
            this.type = type;
            dockedControls = new DockedControlCollection(this);
            Host = new Panel();
            Splitter = new Splitter();
            DockStyle dock = type == DockingType.Top ? DockStyle.Top
                : type == DockingType.Bottom ? DockStyle.Bottom
                : type == DockingType.Left ? DockStyle.Left : DockStyle.Right;
            Host.Dock = dock;
            Splitter.Dock = dock;
            Host.Size = new Size(200, 150);
            Host.Visible = false;
            Splitter.Visible = false;
        }

        internal DockingType Type { get { return type; } }

        internal DockingManagerControl Manager { get { return manager; } }

        public DockedControlCollection DockedControls { get { return dockedControls; } }

        public int Dimension
        {
            get { return IsHorizontal ? Host.Height : Host.Width; }
            set
            {
                if (IsHorizontal)
                    Host.Height = value;
                else
                    Host.Width = value;
            }
        }

        public bool Tabbed
        {
            get { return tabbed; }
            set
            {
                if (tabbed == value)
                    return;
                tabbed = value;
                Relayout();
            }
        }

        /// <summary>
        /// True while a control of this panel is shown.
        /// </summary>
        internal bool Shown { get; private set; }

        private bool IsHorizontal { get { return type == DockingType.Top || type == DockingType.Bottom; } }

        internal void ApplyRenderer()
        {
            foreach (DockingControl control in dockedControls.items)
                control.ApplyRenderer(manager.Renderer);
        }

        /// <summary>
        /// Lays out the controls that are not cancelled: as tabs when Tabbed, else side by side across the panel
        /// (one above the other at the left and right).
        /// </summary>
        internal void Relayout(Control shownAgain = null)
        {
            Control selected = shownAgain;
            if (selected == null && TabControl != null && TabControl.SelectedTab != null && TabControl.SelectedTab.Controls.Count > 0)
                selected = TabControl.SelectedTab.Controls[0];

            Host.SuspendLayout();
            foreach (DockingControl control in dockedControls.items)
                if (control.Host.Parent != null)
                    control.Host.Parent.Controls.Remove(control.Host);
            // The emptied tab control or table is thrown away; the docked controls were taken out of it above.
            while (Host.Controls.Count > 0)
                Host.Controls[0].Dispose();
            TabControl = null;

            List<DockingControl> shown = dockedControls.items.FindAll(delegate (DockingControl c) { return !c.Cancelled; });
            if (tabbed)
            {
                TabControl = new TabControl();
                TabControl.Dock = DockStyle.Fill;
                TabControl.Alignment = TabAlignment.Bottom;
                foreach (DockingControl control in shown)
                {
                    TabPage page = new TabPage(control.Title);
                    control.Host.Dock = DockStyle.Fill;
                    page.Controls.Add(control.Host);
                    TabControl.TabPages.Add(page);
                    if (control.Host == selected)
                        TabControl.SelectedTab = page;
                }
                Host.Controls.Add(TabControl);
            }
            else if (shown.Count > 0)
            {
                TableLayoutPanel table = new TableLayoutPanel();
                table.Dock = DockStyle.Fill;
                if (IsHorizontal)
                {
                    table.RowCount = 1;
                    table.ColumnCount = shown.Count;
                    table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
                    for (int i = 0; i < shown.Count; i++)
                        table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / shown.Count));
                }
                else
                {
                    table.ColumnCount = 1;
                    table.RowCount = shown.Count;
                    table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
                    for (int i = 0; i < shown.Count; i++)
                        table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / shown.Count));
                }
                for (int i = 0; i < shown.Count; i++)
                {
                    shown[i].Host.Dock = DockStyle.Fill;
                    shown[i].Host.Margin = new Padding(0);
                    if (IsHorizontal)
                        table.Controls.Add(shown[i].Host, i, 0);
                    else
                        table.Controls.Add(shown[i].Host, 0, i);
                }
                Host.Controls.Add(table);
            }
            Shown = shown.Count > 0;
            Host.Visible = Shown;
            Splitter.Visible = Shown;
            Host.ResumeLayout(true);
        }

        /// <summary>
        /// Takes a control out of this panel and appends it to another one (used when a layout is read back).
        /// </summary>
        internal void MoveTo(DockingControl control, DockingPanel target)
        {
            dockedControls.items.Remove(control);
            control.Panel = target;
            target.dockedControls.items.Add(control);
            Relayout();
            target.Relayout();
        }
    }

    /// <summary>
    /// A control docked into a panel, shown below a caption bar with its title and a close button.
    /// </summary>
    public class DockingControl : IDockingControl
    {
        private string title;
        private bool cancelled;
        private readonly ToolStrip caption;
        private readonly ToolStripLabel captionLabel;
        internal readonly Panel Host;

        internal DockingControl(DockingPanel panel, string title, Control control)
        {
            Panel = panel;
            Control = control;
            this.title = title;

            Host = new Panel();
            caption = new ToolStrip();
            caption.GripStyle = ToolStripGripStyle.Hidden;
            caption.Dock = DockStyle.Top;
            captionLabel = new ToolStripLabel(title);
            ToolStripButton close = new ToolStripButton(DockingTexts.CloseGlyph);
            close.Alignment = ToolStripItemAlignment.Right;
            close.DisplayStyle = ToolStripItemDisplayStyle.Text;
            close.Click += delegate { Cancelled = true; };
            caption.Items.Add(captionLabel);
            caption.Items.Add(close);
            control.Dock = DockStyle.Fill;
            Host.Controls.Add(control);
            Host.Controls.Add(caption);
            ApplyRenderer(panel.Manager.Renderer);
        }

        internal DockingPanel Panel { get; set; }

        internal Control Control { get; private set; }

        public string Title { get { return title; } }

        /// <summary>
        /// A cancelled control is hidden; setting it back to false shows it again, as the selected tab.
        /// </summary>
        public bool Cancelled
        {
            get { return cancelled; }
            set
            {
                if (cancelled == value)
                    return;
                cancelled = value;
                Panel.Relayout(value ? null : Host);
            }
        }

        /// <summary>
        /// Takes the title from the control's current Name (the callers rename their panels when the language changes).
        /// </summary>
        public void UpdateTitle()
        {
            title = Control.Name;
            captionLabel.Text = title;
            if (Host.Parent is TabPage)
                Host.Parent.Text = title;
        }

        internal void ApplyRenderer(ToolStripRenderer renderer)
        {
            if (renderer != null)
                caption.Renderer = renderer;
        }
    }

    /// <summary>
    /// A menu item that lists the docked controls of a manager; a checked entry is shown, clicking one shows or hides it.
    /// </summary>
    public class DockingWindowListMenuItem : ToolStripMenuItem
    {
        private DockingManagerControl manager;

        public DockingWindowListMenuItem()
        {
            DropDownOpening += delegate { FillItems(); };
        }

        public void Initialise(DockingManagerControl manager)
        {
            this.manager = manager;
            FillItems();
        }

        private void FillItems()
        {
            DropDownItems.Clear();
            if (manager == null)
                return;
            foreach (IDockingControl control in manager.DockingControls)
            {
                IDockingControl target = control;
                ToolStripMenuItem item = new ToolStripMenuItem(control.Title);
                item.Checked = !control.Cancelled;
                item.Click += delegate { target.Cancelled = !target.Cancelled; };
                DropDownItems.Add(item);
            }
        }
    }
}
