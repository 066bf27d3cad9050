/*
 * Lets the user pick a field value from the values ProAttributeData holds for the edited
 * attribute's data field number. That number comes from the DataRow behind the grid row, reached
 * through the PropertySpecDescriptor's Tag. The values are listed in order and the current one is
 * preselected. The chosen text is returned, or the old value if nothing is selected.
 */
namespace SYBETO.UI.Pzv
{
    using System;
	using System.Data;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Collections.Generic;
	

    internal class FieldValueEditor : CustomListBoxEditor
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
                        ProAttributeData proAttributeData = propertyBag.proAttributeData;
                        
                        listBox.Items.Clear();


                        // The list stays empty when the grid row is not a PropertySpecDescriptor
                        // or its Tag is not a DataRow.
                        PropertyBag.PropertySpecDescriptor item1 = context.PropertyDescriptor as PropertyBag.PropertySpecDescriptor;
                        
                        if (item1 != null)
                        {
                            DataRow attributRow = item1.Item.Tag as DataRow;
                            if (attributRow != null)
                            {
                                String datenfeldnummer = attributRow["Datenfeldnummer"].ToString();
                                       
                                List< String> fieldValues= proAttributeData.GetFieldValues(datenfeldnummer);

                                for (int i = 0; i < fieldValues.Count; i++)
                                {
                                    string val= fieldValues[i];
                                    listBox.Items.Add(val);
                                    // Positions match because the list was just cleared and items
                                    // are added in order; with duplicate values the last match
                                    // wins, e.g. A, B, A with value A selects index 2.
                                    if (val == value.ToString())
                                    {
                                        listBox.SelectedIndex = i;
                                    }
                                }

                                // PreferredHeight is the height needed to show every item, so the
                                // drop-down lists them all without scrolling or empty space.
                                listBox.Height = listBox.PreferredHeight;
                            }
                        }
                    }                    
				}				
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
