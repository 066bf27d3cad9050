/*
 * Modal editors that let PropertiesMain or ProGraphicsData choose a layer name. EditValue copies
 * the current value into a 256-character buffer and passes it to the virtual GetLayerControlName
 * overloads. When they report success, the buffer's text is returned. DefaultLayerNameEditor swaps
 * in the default-layer call, but only for PropertiesMain.
 */
namespace SYBETO.UI.Pzv
{
	using System;

	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Windows.Forms.Design;

	using System.Windows.Forms;
    using System.Text;
	

    internal class LayerNameEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = null;
            if (provider != null)
                editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

            if (editorService != null && context != null)
            {
                Object instance = context.Instance;
                                              
                PropertyBag propertyBag = instance as PropertyBag;
                if (propertyBag != null)
                {
                    // Both blocks can run; the second starts from the value the first may already
                    // have changed.
                    if (propertyBag.propertiesMain != null)
                    {
                        String newValue = "";
                        // Capacity 256 matches the size the overloads pass on to the data object.
                        StringBuilder sb = new StringBuilder(256); 
                        sb.Append(value);
                        // When false, value keeps its incoming text.
                        if (this.GetLayerControlName(propertyBag.propertiesMain, sb, 256))
                        {
                            newValue = sb.ToString();
                            value = newValue;
                        }
                    }

                    if (propertyBag.proGraphicsData != null)
                    {
                        String newValue = "";
                        StringBuilder sb = new StringBuilder(256);
                        sb.Append(value);
                        if (this.GetLayerControlName(propertyBag.proGraphicsData, sb, 256))
                        {
                            newValue = sb.ToString();
                            value = newValue;
                        }   
                    }
                }
            }
            return value;
        }


        /// <summary>
        /// Virtual so subclasses can replace the lookup; both overloads pass a fixed 256 to the
        /// data object.
        /// </summary>
        protected virtual Boolean GetLayerControlName(PropertiesMain propertiesMain, StringBuilder sb, Int32 sCount)
        {
            return propertiesMain.GetLayerControlName(sb, 256);
            
        }

        protected virtual Boolean GetLayerControlName(ProGraphicsData proGraphicsData, StringBuilder sb, Int32 sCount)
        {
            return proGraphicsData.GetLayerControlName(sb, 256);

        }
    }



    internal class DefaultLayerNameEditor : LayerNameEditor
    {
        /// <summary>
        /// Only the PropertiesMain path changes; a ProGraphicsData instance still uses the base
        /// lookup.
        /// </summary>
        protected override Boolean GetLayerControlName(PropertiesMain propertiesMain, StringBuilder sb, Int32 sCount)
        {
            return propertiesMain.GetDefaultLayerControlName(sb, 256);
        }
    }
}
