/*
 * Base for drop-down editors: the grid shows an arrow, and subclasses refill one list box kept per
 * editor instance.
 */
namespace SYBETO.UI.Pzv
{
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Drawing.Design;
    using System.ComponentModel;

	

	internal class CustomListBoxEditor : UITypeEditor
	{
        protected UIEditorListBox listBox = new UIEditorListBox();

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{	
			return UITypeEditorEditStyle.DropDown;
		}
	}
}
