/*
 * Offers the line types found in the line-type file linked to the edited attribute. An attribute
 * named LTYPE_<id> is paired with LTYPEFILE_<id>, whose value is a file name resolved in the
 * folder of the graphics item's path. GetShLines reads lines from that file, and GetShLineType
 * turns each line into one list entry. The current value is preselected, and the picked entry is
 * returned, or the old value if none is picked.
 */
namespace SYBETO.UI.Pzv
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Data;
    using System.IO;
    using System.Windows.Forms.Design;

    
    internal class LTypeEditor : CustomListBoxEditor
    {        
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = null;
            if (provider != null)
                editorService = provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService)) as System.Windows.Forms.Design.IWindowsFormsEditorService;

            if (editorService != null)
            {
                Object instance = context.Instance;

                PropertyBag propertyBag = instance as PropertyBag;
                if (propertyBag != null)
                {
                    if (propertyBag.proGraphicsData != null)
                    {
                        ProGraphicsData proGraphicsData = propertyBag.proGraphicsData;

                        listBox.Items.Clear();

                        // Empty strings mark a missing step: each later step runs only when the
                        // one before it produced a non-empty result.
                        String attributName = "";
                        String id = "";

                        PropertyBag.PropertySpecDescriptor item = context.PropertyDescriptor as PropertyBag.PropertySpecDescriptor;
                        DataRow attributRow;

                        if (item != null)
                        {
                            attributRow = item.Item.Tag as DataRow;
                            if (attributRow != null)
                            {
                                attributName = attributRow["AttributName"].ToString();                                
                                if (attributName.Contains("LTYPE_"))
                                {
                                    // Substring(6) drops the six characters of the LTYPE_ prefix,
                                    // e.g. LTYPE_3 gives id 3.
                                    id = attributName.Substring(6);
                                }
                            }
                        }

                        String lTypeFileName = "";
                        String lTypeFilePath = "";

                        if (id != "")
                        {
                            lTypeFileName = proGraphicsData.GetAttributeValue("LTYPEFILE_" + id);
                        }
                        if (lTypeFileName != "")
                        {
                            // The file name is taken as relative to the folder of the item's path,
                            // e.g. C:\data\item.ext with lines.txt gives C:\data\lines.txt.
                            lTypeFilePath = Path.GetDirectoryName(proGraphicsData.expListItem.CShItem.Path) + "\\" + lTypeFileName;
                        }
                        

                        // If the path is empty or no such file exists, the list stays empty after
                        // the Clear above.
                        if (lTypeFilePath != "" && File.Exists(lTypeFilePath))
                        {
                            LineFile lineFile= new LineFile(lTypeFilePath);
                          
                            List<String> lines = proGraphicsData.GetShLines(lineFile);
                            for (int i = 0; i < lines.Count; i++)
                            {
                                string lType = proGraphicsData.GetShLineType(lines[i]);
                                listBox.Items.Add(lType);
                                // Index i equals the item's position because entries are added in
                                // order after the Clear; duplicate types select the last match.
                                if (lType == value.ToString())
                                {
                                    listBox.SelectedIndex = i;
                                }
                            }
                        }                        
                    }
                }
                
                listBox.SetEditorService(editorService);
                editorService.DropDownControl(listBox);
               
                if (listBox.SelectedItem != null)
                {
                    value = listBox.SelectedItem.ToString();
                }
            }
            return value;
        }
    }    
}
