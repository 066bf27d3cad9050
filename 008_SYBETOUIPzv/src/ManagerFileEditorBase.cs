namespace SYBETO.UI.Pzv
{
    using System;

    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Text;
    using System.ComponentModel;
    using System.Drawing.Design;

    /// <summary>
    /// Modal editor for the names the host's managers pick (hatch, pattern, block). The subclasses
    /// (ManagerFileEditor.cs) choose which ProGraphicsData dialog fills the 256-character buffer.
    /// </summary>
    internal class ManagerFileEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        protected virtual Boolean GetManagerFileName(ProGraphicsData proGraphicsData, StringBuilder sb, Int32 sCount)
        {
            return false;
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
                    if (GetManagerFileName(propertyBag.proGraphicsData, sb, 256))
                    {
                        value = sb.ToString();
                    }
                }
            }
            return value;
        }
    }
}
