namespace SYBETO.UI.Pzv
{
    using System;

    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Text;
    using System.ComponentModel;
    using System.Drawing.Design;

    /// <summary>
    /// Modal editor for the legend (.ltx) file name: a file dialog.
    /// </summary>
    internal class LtxFileNameEditor : UITypeEditor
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
                if (propertyBag != null && propertyBag.proBalanceData != null)
                {
                    StringBuilder sb = new StringBuilder(value == null ? "" : value.ToString(), 256);
                    if (propertyBag.proBalanceData.GetLtxFileName(sb, 256))
                    {
                        value = sb.ToString();
                    }
                }
            }
            return value;
        }
    }
}
