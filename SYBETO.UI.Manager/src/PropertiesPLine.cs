/*
 * Backs the property grid for a selected file or folder. SetCShItem finds the ini location and
 * item name, loads the item's first line as its description, and reads the layer, link, folder and
 * default-layer values. Descriptions are kept on one line, so line breaks are written as the
 * two-character sequences "/r" and "/n" and turned back on read. Layer names come from
 * ARXCallPLine callbacks that fill a caller-supplied StringBuilder. The constructor runs
 * InitAttributes before CreatePropertyBag, and the bag is attached to the grid at the end of
 * CreatePropertyBag.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using ExplorerControls;
using SYBETO.UI.Pzv;

namespace SYBETO.UI.Manager
{
    public class PropertiesPLine : PropertiesMain
    {
        /// <summary>
        /// Set by SetCShItem; SaveItemDescription writes through it and does nothing while it or
        /// cshItem is null.
        /// </summary>
        protected LineFile lineFile;

        public PropertiesPLine(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;
            InitAttributes();
            CreatePropertyBag();
        }

        internal override void InitAttributes()
        {
            base.InitAttributes(); 

            iniFileName = "Plm.ini";
            sectionDescKey = "NoKey";
        }
        internal override void CreatePropertyBag()
        {
            base.CreatePropertyBag();

            // Both layer entries carry ReadOnlyAttribute.Yes and an empty default; the layer entry
            // sits in the general section and the default-layer entry in the folder section.
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.propLayer, typeof(string), dlgMain.msg.propSectionGeneral, dlgMain.msg.propLayerDesc, "", typeof(LayerNameEditor), typeof(StringConverter)) { Attributes = new Attribute[] { ReadOnlyAttribute.Yes } });
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.propDefaultLayer, typeof(string), dlgMain.msg.propSectionFolder, dlgMain.msg.propDefaultLayerDesc, "", typeof(DefaultLayerNameEditor), typeof(StringConverter)) { Attributes = new Attribute[] { ReadOnlyAttribute.Yes } });   
            
            // The bag is attached to the shared grid only after both specs are added.
            dlgMain.ctrlDockingManager.ctrlPropertyPanel.ctrlPropertyGrid.SelectedObject = propBag;

        }
        public override void SetCShItem(CShItem cshItem)
        {
            this.cshItem = cshItem;
            if (cshItem != null)
            {
                // For a file, the ini sits in its directory and the item name is the file name
                // without extension; for a folder, the folder itself holds the ini and the item
                // name is empty.
                if (File.Exists(cshItem.Path))
                {
                    SetIniFilePath(Path.GetDirectoryName(cshItem.Path));
                    itemName = Path.GetFileNameWithoutExtension(cshItem.Path);
                }
                else if (Directory.Exists(cshItem.Path))
                {
                    SetIniFilePath(cshItem.Path);
                    itemName = "";
                }

                lineFile = new LineFile(cshItem.Path);

                _description = lineFile.GetLine(0);
                // Escapes are undone so that "a/r/nb" reads as "a", CR, LF, "b".
                _description = _description.Replace("/r", "\r");
                _description = _description.Replace("/n", "\n");
                _currentLayerName = ReadLayerName();
                // The two links are read by index 1 and 2.
                _hyperLink1 = ReadItemLink(1); 
                _hyperLink2 = ReadItemLink(2);
                _folderDescription = ReadFolderDescription();
                _defaultLayerName = ReadDefaultLayerName();
            } 
        }	
        internal override string ReadItemDescription(string itemPath)
        {
            // Uses a local LineFile, so the stored lineFile is left as it is; the unescaping is
            // the same as in SetCShItem.
            LineFile lineFile = new LineFile(itemPath);
            if (lineFile != null)
            {
                string description = lineFile.GetLine(0);
                description = description.Replace("/r", "\r");
                description = description.Replace("/n", "\n");
                return  description;
            }

            return "";
        }
        protected override void SaveItemDescription(string pDescription)
        {
            if (lineFile != null && cshItem != null)
            {
                string msgSave = dlgMain.msg.msgPropertyDescChanged1 + itemName + dlgMain.msg.msgPropertyDescChanged2 + " " + dlgMain.msg.msgSaveChanges;
                if (MessageBox.Show(msgSave, dlgMain.msg.msgProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    pDescription = pDescription.Replace("\r", "/r");
                    pDescription = pDescription.Replace("\n", "/n");
                    lineFile.SetLine(0, pDescription);
                    lineFile.Flush();
                }
            }
        }


        internal override bool GetLayerName(string blockPath, StringBuilder sb, int sCount)
        {
            try
            {
                // If the callback throws, the method returns false, the same as a failed lookup.
                return ARXCallPLine.Manager_CB_GetLayerName(blockPath, sb, sCount);
            }
            catch{}
            return false;
        }
        internal override bool GetLayerControlName(StringBuilder sb, int sCount)
        {
            try
            {
                if (ARXCallPLine.Manager_CB_GetLayerControlName(cshItem.Path, sb, sCount))
                {
                    // On success the name also replaces the cached current layer name.
                    _currentLayerName = sb.ToString();
                    return true;
                }
            }
            catch { }
            return false;
        }

        internal override bool GetDefaultLayerControlName(StringBuilder sb, int sCount)
        {
            try
            {
                // The default layer uses the same callback with a DefaultLayer.xxx path in the ini
                // directory, and on success the result is cached in _defaultLayerName.
                if (ARXCallPLine.Manager_CB_GetLayerControlName(Path.Combine(iniFilePath,"DefaultLayer.xxx"), sb, sCount))
                {
                    _defaultLayerName = sb.ToString();
                    return true;
                }
            }
            catch { }
            return false;
        }
    }
}
