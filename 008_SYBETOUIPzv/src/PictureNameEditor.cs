namespace SYBETO.UI.Pzv
{
    using System;

    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Text;
    using System.ComponentModel;
    using System.Drawing.Design;

    /// <summary>
    /// Modal editor for the PICTURE attribute: picks a slide (.sld) and keeps its name without extension.
    /// </summary>
    internal class PictureNameEditor : UITypeEditor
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
                PropertyBag propertyBag = context.Instance as PropertyBag;
                if (propertyBag != null && propertyBag.proGraphicsData != null)
                {
                    StringBuilder sb = new StringBuilder(value == null ? "" : value.ToString(), 256);
                    if (propertyBag.proGraphicsData.GetPictureName(sb, 256))
                    {
                        value = sb.ToString();
                    }
                }
            }
            return value;
        }
    }
}
