using System.IO;
using System.Linq;
using System.Windows.Forms;
using Darwen.Windows.Forms.Controls.Docking;
using Darwen.Windows.Forms.Controls.Docking.Serialization;
using Darwen.Windows.Forms.Controls.TabbedDocuments;
using Xunit;

namespace Replacements.Tests
{
    public class DockingTests
    {
        // Built as the managers' CtrlDockingManager builds its layout on start.
        private static DockingManagerControl Build(out IDockingPanel right, out IDockingPanel bottom)
        {
            DockingManagerControl manager = new DockingManagerControl();
            IDockingPanel left = manager.Panels[DockingType.Left].InsertPanel(0);
            right = manager.Panels[DockingType.Right].InsertPanel(0);
            bottom = manager.Panels[DockingType.Bottom].InsertPanel(0);
            left.DockedControls.Add("Navigation", new UserControl());
            right.DockedControls.Add("Properties", new UserControl());
            right.DockedControls.Add("Search", new UserControl());
            bottom.DockedControls.Add("Commands", new UserControl());
            right.Tabbed = true;
            bottom.Dimension = 70;
            return manager;
        }

        [Fact]
        public void SavedLayoutIsRestoredOnTheNextStart()
        {
            string file = Path.Combine(Path.GetTempPath(), "docking-" + System.Guid.NewGuid() + ".xml");
            try
            {
                IDockingPanel right, bottom;
                DockingManagerControl first = Build(out right, out bottom);
                right.Tabbed = false;
                bottom.Dimension = 120;
                first.DockingControls.First(c => c.Title == "Commands").Cancelled = true;
                first.DockingControls.First(c => c.Title == "Search").Cancelled = true;
                DockingControlsPersister.Serialize(first, file);

                using (Form form = new Form())
                {
                    DockingManagerControl second = Build(out right, out bottom);
                    second.Dock = DockStyle.Fill;
                    form.Controls.Add(second);
                    form.Show();
                    DockingControlsPersister.Deserialize(second, file);

                    Assert.False(right.Tabbed);
                    Assert.Equal(120, bottom.Dimension);
                    Assert.True(second.DockingControls.First(c => c.Title == "Commands").Cancelled);
                    Assert.True(second.DockingControls.First(c => c.Title == "Search").Cancelled);
                    Assert.False(second.DockingControls.First(c => c.Title == "Properties").Cancelled);
                    // The bottom panel has nothing left to show, so it is hidden; the others stay.
                    Control bottomHost = second.Controls.Cast<Control>().First(c => c is Panel && c.Dock == DockStyle.Bottom);
                    Control leftHost = second.Controls.Cast<Control>().First(c => c is Panel && c.Dock == DockStyle.Left);
                    Assert.False(bottomHost.Visible);
                    Assert.True(leftHost.Visible);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void RemovingTheSelectedDocumentSelectsItsNeighbour()
        {
            TabbedDocumentControl tabs = new TabbedDocumentControl();
            Control a = new UserControl(), b = new UserControl(), c = new UserControl();
            tabs.Items.Add("a", a);
            tabs.Items.Add("b", b);
            tabs.Items.Add("c", c);
            tabs.SelectedControl = b;
            int changes = 0;
            tabs.SelectedControlChanged += (s, e) => changes++;

            tabs.Items.Remove(b);

            Assert.Same(c, tabs.SelectedControl);
            Assert.Equal(1, changes);
            Assert.Equal(new[] { a, c }, tabs.Items.ToArray());
        }
    }
}
