/*
 * List box for drop-down editors that closes the drop-down as soon as its selection changes.
 */
namespace SYBETO.UI.Pzv
{
	using System;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	
	internal class UIEditorListBox: ListBox
	{

        IWindowsFormsEditorService editorService;

		public UIEditorListBox()
		{	        	     
	        this.SelectedIndexChanged += new EventHandler(this.UIEditorListBox_SelectedIndexChanged);
		}

        internal void SetEditorService(IWindowsFormsEditorService editorService)
        {
            this.editorService = editorService;
        }

        private void UIEditorListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change, including SelectedIndex set in code, closes the drop-down once a service
            // has been set; before that, changes are ignored.
            if (this.editorService != null)
            {
                this.editorService.CloseDropDown();
            }
        }
	}	
}
