/*
 * Drop-down property editor that lets the user pick a value from a fixed list of whole numbers,
 * shown in the inherited list box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.Design;
using System.ComponentModel;
using SYBETO.UI.Pzv;

namespace SYBETO.UI.Manager
{
    /// <summary>
    /// Summary description for HouseRoofOffsetEditor.
    /// </summary>
    internal class HouseRoofOffsetEditor : CustomListBoxEditor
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
                // The list box lives on the editor, so it is filled only on the first call: 0 to
                // 20 in steps of 1, then 25 to 50 in steps of 5.
                if (listBox.Items.Count == 0)
                {
                    listBox.Items.AddRange(new object[]  { 
                        0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 
                        10, 11, 12, 13, 14, 15, 16, 17,
                        18, 19, 20, 25, 30, 35, 40, 45, 50});
                }

                listBox.SetEditorService(edSvc);
                edSvc.DropDownControl(listBox);

                // The pick is stored as its string, so 25 becomes "25"; with no selection or no
                // editor service the incoming value comes back unchanged.
                if (listBox.SelectedItem != null)
                    value = listBox.SelectedItem.ToString();
            }

            return value;
        }

    }
}
