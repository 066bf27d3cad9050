/*
 * Drop-down editor offering three list-mode labels from the dialog's message texts. The list box
 * is refilled on each edit, and the current value is preselected when it matches a label exactly.
 * The picked label is returned, or the old value if none is selected.
 */
namespace SYBETO.UI.Pzv
{
    using System;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    internal class ListModeEditor : CustomListBoxEditor
    {
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = null;
            if (provider != null)
                editorService = provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService)) as System.Windows.Forms.Design.IWindowsFormsEditorService;

            if (editorService != null)
            {
                Object instance = context.Instance;

                PropertyBag propertyBag = instance as PropertyBag;
                if (propertyBag != null)
                {
                    if (propertyBag.proAttributeData != null)
                    {
                        ProAttributeData proAttributeData = propertyBag.proAttributeData;
                        
                        // The order in which the labels are added is the display order;
                        // preselection below matches by text, not by position.
                        listBox.Items.Clear();
                        listBox.Items.Add(proAttributeData.dlgMain.msg.listMode_0);
                        listBox.Items.Add(proAttributeData.dlgMain.msg.listMode_1);
                        listBox.Items.Add(proAttributeData.dlgMain.msg.listMode_2);

                        int index = listBox.Items.IndexOf(value.ToString());
                        if (index >= 0)
                        {
                            listBox.SelectedIndex = index;
                        }

                        listBox.Height = listBox.PreferredHeight;
                    }
                }
                // The service must be set before showing, since the list box calls CloseDropDown
                // on it when the selection changes.
                listBox.SetEditorService(editorService);
                editorService.DropDownControl(listBox);
               
                // SelectedItem is null when nothing is selected, e.g. the value matched no label
                // and the drop-down was closed without a pick.
                if (listBox.SelectedItem != null)
                {
                    value = listBox.SelectedItem.ToString();
                }
            }

            return value;
        }
    }

    
}
