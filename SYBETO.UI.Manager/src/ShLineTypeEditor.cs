using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using SYBETO.UI.Pzv;

namespace SYBETO.UI.Manager
{
	/// <summary>
	/// Drop-down of the line types defined in the selected line file (its "*NAME," lines).
	/// </summary>
	internal class ShLineTypeEditor : CustomListBoxEditor
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService edSvc = null;

			if (provider != null)
			{
				edSvc = provider.GetService(typeof(IWindowsFormsEditorService))
					as IWindowsFormsEditorService;
			}

			PropertyBag pMain = (context != null) ? context.Instance as PropertyBag : null;
			PropertiesShLine pShLine = (pMain != null) ? pMain.propertiesMain as PropertiesShLine : null;

			if (edSvc != null && pShLine != null)
			{
				// Filled anew each time, since the selected file may have changed.
				listBox.Items.Clear();
				foreach (string shLine in pShLine.GetShLines())
				{
					string lineType = pShLine.GetShLineType(shLine);
					if (lineType != "") listBox.Items.Add(lineType);
				}

				listBox.SetEditorService(edSvc);
				edSvc.DropDownControl(listBox);

				if (listBox.SelectedItem != null)
					value = listBox.SelectedItem.ToString();
			}

			return value;
		}
	}
}
