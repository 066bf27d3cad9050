/*
 * Drop-down property editor offering a fixed list of even numbers in the inherited list box and
 * returning the chosen one as a string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.Design;
using System.ComponentModel;
using SYBETO.UI.Pzv;

namespace SYBETO.UI.Manager
{
	/// <summary>
	/// Summary description for HouseRoofRasterEditor.
	/// </summary>
	internal class HouseRoofRasterEditor : CustomListBoxEditor
	{
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edSvc = null;

            if (provider != null)
            {
                edSvc = provider.GetService(typeof(IWindowsFormsEditorService))
                    as IWindowsFormsEditorService;
            }

            if (edSvc != null)
            {
                // Filled only while the shared list box is empty: 4 to 32 in steps of 2, fifteen
                // entries.
                if (listBox.Items.Count == 0)
                {
                    listBox.Items.AddRange(new object[]  { 
                        4, 6, 8, 10, 12, 14, 16, 18, 
                        20, 22, 24, 26, 28, 30, 32});
                }

                listBox.SetEditorService(edSvc);
                // DropDownControl blocks until the drop-down closes, so SelectedItem is read only
                // after the user's choice.
                edSvc.DropDownControl(listBox);

                if (listBox.SelectedItem != null)
                    value = listBox.SelectedItem.ToString();
            }

            return value;
        }

    }
}
