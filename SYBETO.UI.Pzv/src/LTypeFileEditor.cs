/*
 * Modal editor for an LTYPEFILE_<id> attribute. It hands the current file name, together with the
 * line-type name of the partner LTYPE_<id> attribute, to ProGraphicsData.GetLTypeFile. When that
 * call returns true, it stores the new line-type name in the partner property and returns the new
 * file name.
 */
namespace SYBETO.UI.Pzv
{
    using System;
    
    using System.Windows.Forms;
    using System.Data;
    using System.Windows.Forms.Design;
    using System.Text;
    using System.ComponentModel;
    using System.Drawing.Design;

    internal class LTypeFileEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the grid show an ellipsis button that calls EditValue.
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
                    if (propertyBag.proGraphicsData != null)
                    {
                        ProGraphicsData proGraphicsData= propertyBag.proGraphicsData;
                       
                        String attributName= "";                        
                        String id= "";

                        PropertyBag.PropertySpecDescriptor item= context.PropertyDescriptor as PropertyBag.PropertySpecDescriptor;

                        if (item != null)
                        {
                            DataRow row = item.Item.Tag as DataRow;
                            if (row != null)
                            {
                                attributName = row["AttributName"].ToString();
                                if (attributName.Contains("LTYPEFILE_"))
                                { 
                                    // Substring(10) drops the ten characters of LTYPEFILE_, e.g.
                                    // LTYPEFILE_3 gives id 3, which names the partner LTYPE_3.
                                    id = attributName.Substring(10);
                                }
                            }
                        }

                        String lTypeName= "";
                        if (id != "")
                        {
                            lTypeName = proGraphicsData.GetAttributeValue("LTYPE_" + id);
                        }

                        // Both buffers start with the current texts and reserve 256 characters,
                        // the same size passed to GetLTypeFile, which can write new texts into
                        // them.
                        StringBuilder sbFilename = new StringBuilder(value.ToString(), 256);
                        StringBuilder sbLTypeName = new StringBuilder(lTypeName, 256);

                        // On false, neither property changes and the old value is returned.
                        if (proGraphicsData.GetLTypeFile(sbFilename, sbLTypeName,256))
                        {
                            // The line type goes straight into the partner property, while the
                            // file name reaches the grid through the return value.
                            proGraphicsData.SetPropertyValue("LTYPE_" + id, sbLTypeName.ToString());
                            value = sbFilename.ToString();
                        }   
                    }

                    
                }

            }
            return value;
        }
    }    
}
