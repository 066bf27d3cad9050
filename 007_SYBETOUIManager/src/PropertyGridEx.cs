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
