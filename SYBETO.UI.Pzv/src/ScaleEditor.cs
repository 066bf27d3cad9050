/*
 * Offers a drop-down list of the scale strings from the OptionsMain held by the edited
 * PropertyBag. The chosen entry becomes the new property value. It reuses the base class's list
 * box, refilling it on each edit.
 */
namespace SYBETO.UI.Pzv
{
    using System;
    
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.ComponentModel;
    using System.Drawing.Design;

    /// <summary>
    /// Drop-down of the scale strings supplied by OptionsMain.
    /// </summary>
    internal class ScaleEditor : CustomListBoxEditor
    {       
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = null;
            if (provider != null)
                editorService = provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService)) as System.Windows.Forms.Design.IWindowsFormsEditorService;

            // Without an editor service no drop-down opens, and the incoming value is returned
            // unchanged.
            if (editorService != null)
            {
                Object instance = context.Instance;

                // If the instance is not a PropertyBag, the list is not cleared or refilled, so
                // items from an earlier edit by this editor stay in it.
                PropertyBag propertyBag = instance as PropertyBag;
                if (propertyBag != null)
                {
                    // Cleared before the null check, so without OptionsMain an empty list opens
                    // and the value is kept.
                    listBox.Items.Clear();                
                    if (propertyBag.optionsMain != null)
                    {
                        OptionsMain sMain = propertyBag.optionsMain;

                        if (sMain != null)
                        {
                            string[] scaleStrings = sMain.GetScaleStrings();
                            // When several strings equal the value, the last match wins, since
                            // each match overwrites SelectedIndex. For example, with {"1:2","1:2"}
                            // and value "1:2", index 1 ends up selected.
                            for (int i = 0; i < scaleStrings.Length; i++)
                            {
                                listBox.Items.Add(scaleStrings[i]);
                                // Exact string match. A value not offered by OptionsMain leaves
                                // nothing preselected.
                                if (value != null && scaleStrings[i] == value.ToString())
                                {
                                    listBox.SelectedIndex = i;
                                }
                            }
                        }
                    }                        
                }
                listBox.SetEditorService(editorService);
                // DropDownControl returns only after the drop-down closes, so the selection is
                // read afterwards.
                editorService.DropDownControl(listBox);

                // With no selected item, the value passed in is returned as is.
                if (listBox.SelectedItem != null)
                {
                    value = listBox.SelectedItem.ToString();
                }
            }
            return value;
        }
    }    
}
