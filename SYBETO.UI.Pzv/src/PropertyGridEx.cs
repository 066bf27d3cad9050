/*
 * PropertyGrid subclass that exposes the grid's built-in toolbar and draws it with the system
 * renderer.
 */
namespace SYBETO.UI.Pzv
{
    using System.ComponentModel;	
	using System.Windows.Forms;
    using System.Reflection;
	


	public class PropertyGridEx : PropertyGrid	{						
		
        protected ToolStrip oToolStrip;		

        public PropertyGridEx()
		{
            // Reads the private toolStrip field of the base class by reflection, since
            // PropertyGrid offers no public access to it.
            oToolStrip = (ToolStrip) this.GetType().BaseType.InvokeMember("toolStrip", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, null);        
            oToolStrip.Renderer = new ToolStripSystemRenderer();
		}

        [ DisplayName("Toolstrip"), Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("Toolbar object"), Browsable(true)]
        public ToolStrip ToolStrip
        {
            get{ return oToolStrip; }
        }		
	}
}
