using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;

namespace SYBETO.UI.Manager
{
    /// <summary>
    /// Erweitertes von der Klasse Propertygrid abgeleitetet um einen Toolstrip.
    /// </summary>
    public class PropertyGridEx : PropertyGrid
    {
        /// <summary>
        /// Gibt den Toolstrip zureck.
        /// </summary>
        [Category("Appearance"), DisplayName("Toolstrip"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("Toolbar object")]
        public ToolStrip ToolStrip
        {
            get { return oToolStrip; }
        }

        protected ToolStrip oToolStrip;    //Toolstrip

        /// <summary>
        /// Konstruktor
        /// </summary>
        public PropertyGridEx()
        {
            //Get propertygrids toolstrip (one of its child controls; the private field's name differs between runtimes)
            foreach (Control control in this.Controls)
                if (control is ToolStrip) oToolStrip = (ToolStrip)control;
            // Replaces the grid's own toolstrip renderer with the system look.
            oToolStrip.Renderer = new ToolStripSystemRenderer();
        }//PropertyGridEx

        // The items added by AddToolStripItem: Mono's grid rebuilds its toolstrip for each new object and drops them.
        private readonly System.Collections.Generic.List<ToolStripItem> addedItems = new System.Collections.Generic.List<ToolStripItem>();

        /// <summary>
        /// Adds an item to the toolstrip that stays there when the grid shows another object.
        /// </summary>
        public void AddToolStripItem(ToolStripItem item)
        {
            addedItems.Add(item);
            oToolStrip.Items.Add(item);
        }

        /// <summary>
        /// Takes every item off the toolstrip, the grid's own and the added ones.
        /// </summary>
        public void ClearToolStrip()
        {
            addedItems.Clear();
            oToolStrip.Items.Clear();
        }

        /// <summary>
        /// Puts the added items back once the grid has rebuilt its toolstrip for the new object.
        /// </summary>
        protected override void OnSelectedObjectsChanged(System.EventArgs e)
        {
            base.OnSelectedObjectsChanged(e);
            foreach (ToolStripItem item in addedItems)
                if (!oToolStrip.Items.Contains(item))
                    oToolStrip.Items.Add(item);
        }

        /// <summary>
        /// Setting the object shown again re-reads its values, as the grid does on Windows (Mono's
        /// grid ignores the same object).
        /// </summary>
        public new object SelectedObject
        {
            get { return base.SelectedObject; }
            set
            {
                if (value != null && value == base.SelectedObject) base.SelectedObject = null;
                base.SelectedObject = value;
            }
        }

    }//PropertyGridEx
}
