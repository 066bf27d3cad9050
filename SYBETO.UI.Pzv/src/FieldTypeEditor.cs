/*
 * Shows a drop-down of six field-type labels taken from the dialog's message texts and returns the
 * label the user picks. The list box is cleared and refilled on each edit, and the current value
 * is preselected by its text. The drop-down closes when the selection changes. If nothing is
 * selected, the incoming value is returned unchanged.
 */
namespace SYBETO.UI.Pzv
{
	using System;
    using System.Windows.Forms; 

	using System.Windows.Forms.Design;

	


    internal class FieldTypeEditor : CustomListBoxEditor
	{				
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context,  IServiceProvider provider, object value)
		{			
			IWindowsFormsEditorService editorService=null;
			if(  provider!=null	)
				editorService = provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService))	as System.Windows.Forms.Design.IWindowsFormsEditorService;
			  
			if( editorService != null ) 
			{
				Object instance = context.Instance;	

				PropertyBag propertyBag = instance as PropertyBag;
				if( propertyBag!=null )
				{
                    if (propertyBag.proAttributeData != null)
                    {
                        ProAttributeData proAttributData = propertyBag.proAttributeData;                        
                        
                        // Cleared first because the list box is reused across edits; Clear also
                        // drops the previous selection.
                        listBox.Items.Clear();   
                        listBox.Items.Add(proAttributData.dlgMain.msg.fieldType_3);
                        listBox.Items.Add(proAttributData.dlgMain.msg.fieldType_6);
                        listBox.Items.Add(proAttributData.dlgMain.msg.fieldType_7);
                        listBox.Items.Add(proAttributData.dlgMain.msg.fieldType_11);
                        listBox.Items.Add(proAttributData.dlgMain.msg.fieldType_33);
                        listBox.Items.Add(proAttributData.dlgMain.msg.fieldType_65);                       
                        

                        // Exact text match; a value that is not one of the six labels leaves
                        // nothing selected.
                        int index = listBox.Items.IndexOf(value.ToString());
                        if(index >= 0)
                        {
                            listBox.SelectedIndex = index;
                        }

                        listBox.Height = listBox.PreferredHeight;
                    }                    
				}				
				// Set before DropDownControl, which blocks until the list box closes the drop-down
				// on a selection change.
				listBox.SetEditorService( editorService );				
				editorService.DropDownControl( listBox );
               
				if(listBox.SelectedItem != null)
				{
					value = listBox.SelectedItem.ToString();				
				}
			}	

			return value;
		}
	}
}
