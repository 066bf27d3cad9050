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

        /// <summary>Fills sb from the property bag's owner; true when a value was picked.</summary>
        protected virtual Boolean GetValue(PropertyBag propertyBag, StringBuilder sb)
        {
            return propertyBag.proGraphicsData != null && GetManagerFileName(propertyBag.proGraphicsData, sb, 256);
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = null;
            if (provider != null)
                editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

            if (editorService != null && context != null)
            {
                PropertyBag propertyBag = context.Instance as PropertyBag;
                if (propertyBag != null)
                {
                    StringBuilder sb = new StringBuilder(value == null ? "" : value.ToString(), 256);
                    if (GetValue(propertyBag, sb))
                    {
                        value = sb.ToString();
                    }
                }
            }
            return value;
        }
    }

    /// <summary>
    /// The same editing flow for the balance data's pickers (legend file and key, object key, balance class):
    /// the subclasses choose which ProBalanceData dialog fills the 256-character buffer.
    /// </summary>
    internal class BalanceDataEditor : ManagerFileEditor
    {
        protected virtual Boolean GetBalanceValue(ProBalanceData proBalanceData, StringBuilder sb, Int32 sCount)
        {
            return false;
        }

        protected override Boolean GetValue(PropertyBag propertyBag, StringBuilder sb)
        {
            return propertyBag.proBalanceData != null && GetBalanceValue(propertyBag.proBalanceData, sb, 256);
        }
    }
}
