/*
 * Drop-down property editor whose four choices are message texts taken from the main dialog
 * reached through the edited PropertyBag. The chosen text is returned as the new string value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.Design;
using System.ComponentModel;
using SYBETO.UI.Pzv;

namespace SYBETO.UI.Manager
{
	/// <summary>
	/// Summary description for ParkBaseTypeEditor.
	/// </summary>
	internal class ParkBaseTypeEditor : CustomListBoxEditor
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
                // context is used without a null check, and the choices are only added when the
                // edited object is a PropertyBag whose optionsMain and dlgMain are both set.
                object sd = context.Instance;
                PropertyBag propBag = sd as PropertyBag;
                if (propBag != null
                    && propBag.optionsMain != null
                    && propBag.optionsMain.dlgMain != null)
                {
                    DlgMain dlgMain = propBag.optionsMain.dlgMain;

                    // Texts are copied once, on the first call that reaches this point; later
                    // calls reuse the same four entries.
                    if (listBox.Items.Count == 0)
                    {
                        listBox.Items.AddRange(new object[]  { 
                            dlgMain.msg.optParkBase1, 
                            dlgMain.msg.optParkBase2, 
                            dlgMain.msg.optParkBase3, 
                            dlgMain.msg.optParkBase4});
                    }
                }

                // The drop-down is shown even when no texts could be added, in which case the list
                // may be empty and the value stays unchanged.
                listBox.SetEditorService(edSvc);
                edSvc.DropDownControl(listBox);

                if (listBox.SelectedItem != null)
                    value = listBox.SelectedItem.ToString();
            }

            return value;
        }

    }
}
