using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Microsoft.Win32;
using SYBETO.UI.DockingControls;      // my C#-tools to implement docking controls
using ExplorerControls;             // my C#-tools to implement Explorer
using ReportPrintLib;               // my C#-tools to create a report an print it
using WizardDialogLib;              // my C#-tools to create wizard dialog boxes
using SYBETO.ARXCallWrapper;                   // ARXCallWrapper.dll - Class-library to use an AutoCAD-Managed-ARX application with Windows Forms
using SYBETO.UI.Pzv;

namespace SYBETO.UI.Manager
{
    /// <summary>
    /// Property page for a parking line file. The description is a single "Parkplatz=" line in
    /// which line breaks are stored as the two-character sequences "/r" and "/n".
    /// </summary>
    public class PropertiesPark : PropertiesMain
    {
        #region Class-level member variables

        protected LineFile lineFile;
        /// <summary>
        /// Index of the "Parkplatz=" line found by the last ReadItemDescription; it is 0 when none
        /// was found.
        /// </summary>
        protected int pplLineNr;

        #endregion

        #region Constructor and initialization code

        public PropertiesPark(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;

            InitAttributes();
            CreatePropertyBag();
        }

        internal override void InitAttributes()
        {
            base.InitAttributes();

            iniFileName = "PPL_Line.ini";
            sectionDescKey = "NoKey";
        }

        internal override void CreatePropertyBag()
        {
            base.CreatePropertyBag();
            PropertySpec specLayer = new PropertySpec(dlgMain.msg.propLayer, typeof(string), dlgMain.msg.propSectionGeneral, dlgMain.msg.propLayerDesc, "", typeof(LayerNameEditor), typeof(StringConverter));
            // Both layer entries are read-only in the grid. They are changed through their editor
            // types instead.
            specLayer.Attributes = new System.Attribute[] { ReadOnlyAttribute.Yes };
            propBag.Properties.Add(specLayer);
            PropertySpec specDefaultLayer = new PropertySpec(dlgMain.msg.propDefaultLayer, typeof(string), dlgMain.msg.propSectionFolder, dlgMain.msg.propDefaultLayerDesc, "", typeof(DefaultLayerNameEditor), typeof(StringConverter));
            specDefaultLayer.Attributes = new System.Attribute[] { ReadOnlyAttribute.Yes };
            propBag.Properties.Add(specDefaultLayer);
            dlgMain.ctrlDockingManager.ctrlPropertyPanel.ctrlPropertyGrid.SelectedObject = propBag;
        }

        #endregion

        #region Handle Properties

        // get the properties of the selected item from a file or a folder from the ExplorerControl
        public override void SetCShItem(CShItem cshItem)
        {
            this.cshItem = cshItem;

            if (cshItem != null)
            {
                if (File.Exists(cshItem.Path))  // file ?
                {
                    SetIniFilePath(Path.GetDirectoryName(cshItem.Path));
                    itemName = Path.GetFileNameWithoutExtension(cshItem.Path);
                }
                else if (Directory.Exists(cshItem.Path))    // folder ?
                {
                    SetIniFilePath(cshItem.Path);
                    itemName = "";
                }

                // The lineFile is made even for folders, so the read calls below see a directory
                // path.
                lineFile = new LineFile(cshItem.Path);

                _description = ReadItemDescription();
                _currentLayerName = ReadLayerName();
                _hyperLink1 = ReadItemLink(1);
                _hyperLink2 = ReadItemLink(2);
                _folderDescription = ReadFolderDescription();
                _defaultLayerName = ReadDefaultLayerName();
            }
        }

        protected override string ReadItemDescription()
        {
            // Reset first, so a file without a "Parkplatz=" line makes SaveItemDescription
            // add one at its end.
            pplLineNr = -1;
            if (lineFile != null)
            {
                for (int i = 0; i < lineFile.GetLineCount(); i++)
                {
                    string desc = GetPPLDescription(lineFile.GetLine(i));
                    // An empty description counts as missing, so a "Parkplatz=" line with nothing
                    // after it is passed over and the search goes on; the first such line is
                    // kept for the save unless one with a description follows.
                    if (pplLineNr < 0 && lineFile.GetLine(i).Trim().StartsWith("Parkplatz="))
                        pplLineNr = i;
                    if (desc != "")
                    {
                        pplLineNr = i;
                        // Turns the stored markers back into real breaks; "a/nb" gives "a" and "b"
                        // on two lines. Any literal "/n" typed by the user is changed too.
                        desc = desc.Replace("/r", "\r");
                        desc = desc.Replace("/n", "\n");
                        return desc;
                    }
                }
            }
            return "";
        }

        internal override string ReadItemDescription(string itemPath)
        {
            LineFile lFile = new LineFile(itemPath);
            // Always true, since the constructor never yields null.
            if (lFile != null)
            {
                for (int i = 0; i < lFile.GetLineCount(); i++)
                {
                    string desc = GetPPLDescription(lFile.GetLine(i));
                    if (desc != "")
                    {
                        desc = desc.Replace("/r", "\r");
                        desc = desc.Replace("/n", "\n");
                        return desc;
                    }
                }
            }
            return "";
        }

        protected override void SaveItemDescription(string pDescription)
        {
            if (lineFile != null && cshItem != null)
            {
                string msg = dlgMain.msg.msgPropertyDescChanged1 + $"{itemName}" + dlgMain.msg.msgPropertyDescChanged2 + " " + dlgMain.msg.msgSaveChanges;
                if (MessageBox.Show(msg, dlgMain.msg.msgProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // "\r" is encoded before "\n", which mirrors how ReadItemDescription decodes
                    // them.
                    pDescription = pDescription.Replace("\r", "/r");
                    pDescription = pDescription.Replace("\n", "/n");
                    string strPPL = "Parkplatz=" + pDescription;
                    // Overwrites the line found on the last read, whatever it holds, or adds one
                    // when none was found; SetCShItem must have run before this.
                    if (pplLineNr < 0)
                        pplLineNr = lineFile.GetLineCount();
                    lineFile.SetLine(pplLineNr, strPPL);
                    lineFile.Flush();
                }
            }
        }

        // get the current layer name
        internal override bool GetLayerName(string blockPath, StringBuilder sb, int sCount)
        {
            try
            {
                // Any exception from the ARX call is swallowed and treated as "no layer name".
                return ARXCallPark.Manager_CB_GetLayerName(blockPath, sb, sCount);
            }
            catch (System.Exception)
            {
            }
            return false;
        }

        // get the LayerControl name
        internal override bool GetLayerControlName(StringBuilder sb, int sCount)
        {
            try
            {
                // The call dereferences cshItem, so with no item selected it throws, and the catch
                // returns false.
                if (ARXCallPark.Manager_CB_GetLayerControlName(cshItem.Path, sb, sCount))
                {
                    _currentLayerName = sb.ToString();
                    return true;
                }
            }
            catch (System.Exception)
            {
            }
            return false;
        }

        // get the LayerControl name
        internal override bool GetDefaultLayerControlName(StringBuilder sb, int sCount)
        {
            try
            {
                // The default layer is looked up through a "DefaultLayer.xxx" path in the ini
                // folder, not through the selected item.
                if (ARXCallPark.Manager_CB_GetLayerControlName(Path.Combine(iniFilePath, "DefaultLayer.xxx"), sb, sCount))
                {
                    _defaultLayerName = sb.ToString();
                    return true;
                }
            }
            catch (System.Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Parses the parklning description line  "Parkplatz=........"
        /// </summary>
        /// <param name="pplLine">Parkplatz description line</param>
        /// <returns>description</returns>
        internal string GetPPLDescription(string pplLine)
        {
            string line = pplLine.Trim();
            if (line.StartsWith("Parkplatz="))
            {
                // The prefix check above ensures '=' is at index 9, so pos is always greater than
                // 0 here.
                int pos = line.IndexOf('=');
                if (pos > 0)
                {
                    // "Parkplatz=Description"
                    string desc = line.Substring(pos + 1).Trim();
                    return desc;
                }
            }
            return "";
        }


        #endregion

    }
}
