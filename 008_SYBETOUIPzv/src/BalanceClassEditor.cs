namespace SYBETO.UI.Pzv
{
    using System;

    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Text;
    using System.ComponentModel;
    using System.Drawing.Design;

    /// <summary>
    /// Modal editor for the balance class: the host's picker returns the class id, which SetBalanceClass stores and resolves to its name.
    /// </summary>
    internal class BalanceClassEditor : UITypeEditor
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
                    StringBuilder sb = new StringBuilder(256);
                    if (propertyBag.proBalanceData.GetBalanceClass(sb, 256))
                    {
                        // The grid's set value is ignored for this property; the class is changed here.
                        propertyBag.proBalanceData.SetBalanceClass(sb.ToString());
                        value = sb.ToString();
                    }
                }
            }
            return value;
        }
    }
}
