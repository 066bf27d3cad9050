using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using SYBETO.UI;
using Xunit;

namespace Replacements.Tests
{
    public class PropertyBagTests
    {
        private class UpperEditor : UITypeEditor { }

        [Fact]
        public void GridReadsAndWritesThroughTheBagEvents()
        {
            Dictionary<string, object> store = new Dictionary<string, object> { { "Layer", "0" } };
            PropertyBag bag = new PropertyBag();
            bag.GetValue += (s, e) => e.Value = store[e.Property.Name];
            bag.SetValue += (s, e) => store[e.Property.Name] = e.Value;
            bag.Properties.Add(new PropertySpec("Layer", typeof(string), "General", "Layer name", "",
                typeof(UpperEditor), typeof(StringConverter)));

            using (Form form = new Form())
            using (PropertyGrid grid = new PropertyGrid())
            {
                grid.Dock = DockStyle.Fill;
                form.Controls.Add(grid);
                grid.SelectedObject = bag;
                form.Show();

                GridItem item = grid.SelectedGridItem;
                while (item.Parent != null)
                    item = item.Parent;
                GridItem layer = FindItem(item, "Layer");
                Assert.Equal("0", layer.Value);
                Assert.IsType<UpperEditor>(layer.PropertyDescriptor.GetEditor(typeof(UITypeEditor)));
                Assert.False(layer.PropertyDescriptor.IsReadOnly);

                // What the grid does when the user types a value: convert the text, then set it.
                PropertyDescriptor pd = layer.PropertyDescriptor;
                pd.SetValue(bag, pd.Converter.ConvertFromString("Walls"));
                grid.Refresh();

                Assert.Equal("Walls", store["Layer"]);
                Assert.Equal("Walls", FindItem(RootOf(grid), "Layer").Value);
            }
        }

        private static GridItem RootOf(PropertyGrid grid)
        {
            GridItem item = grid.SelectedGridItem;
            while (item.Parent != null)
                item = item.Parent;
            return item;
        }

        private static GridItem FindItem(GridItem parent, string label)
        {
            foreach (GridItem child in parent.GridItems)
            {
                if (child.Label == label)
                    return child;
                GridItem found = FindItem(child, label);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
