/*
 * Holds the drop-down editor for object types and the Ja/Nein display of boolean values in the
 * grid. ObjectTypeEditor fills its list with five labels from ProBalanceData's message texts,
 * preselects the current one and returns the pick. CustomBooleanConverter maps bool values to the
 * strings in trueVal and falseVal and back. CustomBooleanEditor adds nothing to UITypeEditor.
 */
namespace SYBETO.UI.Pzv
{
	using System;
	
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.ComponentModel;
	using System.Drawing.Design;

	 

    internal class ObjectTypeEditor : CustomListBoxEditor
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
                    // Unlike the attribute editors, this one reads its labels from the balance
                    // data.
                    if (propertyBag.proBalanceData != null)
                    {
                        ProBalanceData proBalanceData = propertyBag.proBalanceData;

                        listBox.Items.Clear();
                        listBox.Items.Add(proBalanceData.dlgMain.msg.objectType_0);
                        listBox.Items.Add(proBalanceData.dlgMain.msg.objectType_1);
                        listBox.Items.Add(proBalanceData.dlgMain.msg.objectType_2);
                        listBox.Items.Add(proBalanceData.dlgMain.msg.objectType_3);
                        listBox.Items.Add(proBalanceData.dlgMain.msg.objectType_4);
                        

                        // IndexOf compares text exactly; no match leaves the cleared list without
                        // a selection.
                        int index= listBox.Items.IndexOf(value.ToString());
                        if(index >= 0)
                        {
                            listBox.SelectedIndex= index;
                        }
                        listBox.Height= listBox.PreferredHeight;
                    }
                }
                listBox.SetEditorService(editorService);
                editorService.DropDownControl(listBox); 
                if(listBox.SelectedItem != null)
                {
                    value = listBox.SelectedItem.ToString();
                }                
			}
			return value;
		}
	}


    /// <summary>
    /// Inherits UITypeEditor unchanged, whose default edit style is None, so no button is shown.
    /// </summary>
    internal class CustomBooleanEditor : UITypeEditor
    {
        public CustomBooleanEditor()
        {
            
        }
    }

    internal class CustomBooleanConverter : BooleanConverter
    {
        /// <summary>
        /// Static, so every converter instance shares these labels; changing one changes both
        /// display and parsing everywhere.
        /// </summary>
        internal static string trueVal = "Ja";
        internal static string falseVal = "Nein";

        public CustomBooleanConverter()
        {
        }
        
        /// <summary>
        /// True comes first in the drop-down; BooleanConverter already marks the standard values as
        /// supported and exclusive, so only these two labels can be chosen.
        /// </summary>
        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            string[] values = new string[] { trueVal, falseVal };
            return new TypeConverter.StandardValuesCollection(values);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            string s = value as string;
            if (s != null)
            {
                // Comparison is exact and case-sensitive: "Ja" gives true, while "ja" or "True"
                // falls through to BooleanConverter's own parsing.
                if (s == trueVal)
                    return true;
                else if (s == falseVal)
                    return false;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Only bool to string is translated, e.g. false becomes Nein; other targets use the
            // base conversion.
            if (destinationType == typeof(string) && value != null && value is bool)
            {
                if (((bool)value) == false)
                    return falseVal;
                else
                    return trueVal;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
