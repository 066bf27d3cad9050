using System;
using System.Text;

namespace SYBETO.UI.Manager
{
	/// <summary>
	/// Same flow as LayerNameEditor, except that PropertiesMain opens its default-layer dialog.
	/// </summary>
	internal class DefaultLayerNameEditor : LayerNameEditor
	{
		protected override bool GetLayerControlName(PropertiesMain propertiesMain, StringBuilder sb, int sCount)
		{
			return propertiesMain.GetDefaultLayerControlName(sb, 256);
		}
	}
}
