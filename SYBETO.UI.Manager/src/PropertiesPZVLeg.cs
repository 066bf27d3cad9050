/*
 * Property-grid model for one item, backed by the INI section "LegendeEinstellungen". SetCShItem
 * picks the item's INI file and loads its description and two link strings into the base fields;
 * the Read and Save helpers then read and write keys in that section, storing line breaks as the
 * two-character markers "/r" and "/n". Construction binds the property bag to the docking
 * manager's property grid panel, and the layer-name methods query ARXCallPZVLeg and cache the
 * names they get.
 */
using System;
using System.Text;
using ExplorerControls;
using SYBETO.IO.IniFile;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

namespace SYBETO.UI.Manager
{
    /// <summary>
    /// Summary description for PropertiesPZVLeg.
    /// </summary>
    public class PropertiesPZVLeg : PropertiesMain
    {
        internal CtrlPropertyGridPanel ctrlPropGridPanel;
        internal bool hasChanged = false;

        public PropertiesPZVLeg(DlgMain dlgMain)
            : base()
        {
            // dlgMain must be set before CreatePropertyBag, which reaches the property panel
            // through it; InitAttributes runs first so sectionDescKey is in place.
            this.dlgMain = dlgMain;

            InitAttributes();
            CreatePropertyBag();
        }

        internal override void InitAttributes()
        {
            base.InitAttributes();
            sectionDescKey = "LegendeEinstellungen";
        }

        internal override void CreatePropertyBag()
        {
            base.CreatePropertyBag();

            ctrlPropGridPanel = dlgMain.ctrlDockingManager.ctrlPropertyPanel;
            ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = propBag;
        }

        public override void SetCShItem(CShItem cshItem)
        {
            this.cshItem = cshItem;

            // A file path opens its INI file and a folder clears it; if the path is neither,
            // iniFile keeps its previous value.
            if (cshItem != null)
            {
                if (File.Exists(cshItem.Path))
                {
                    iniFile = new IniFile(cshItem.Path);
                }
                else if (Directory.Exists(cshItem.Path))
                {
                    iniFile = null;
                }

                // With no INI file these reads all return "".
                _description = ReadItemString("LegendeDescription");
                _hyperLink1 = ReadItemString("Link1");
                _hyperLink2 = ReadItemString("Link2");
                _folderDescription = ReadFolderDescription();
            }
        }

        public override void ResetCShItem()
        {
            // Discards the change flag and reloads every field from the same item.
            hasChanged = false;
            SetCShItem(cshItem);
        }

        internal override string ReadItemDescription(string itemPath)
        {
            try
            {
                // Opens its own IniFile for the given path instead of using the field, and any
                // exception results in "".
                IniFile iniFile = new IniFile(itemPath);
                if (iniFile != null)
                {
                    string str = iniFile.GetValue(sectionDescKey, "LegendeDescription");
                    // Decodes the stored markers, so "a/nb" becomes "a" and "b" on separate lines.
                    str = str.Replace("/r", "\r");
                    str = str.Replace("/n", "\n");
                    return str;
                }
            }
            catch
            {
            }

            return "";
        }

        protected override void SaveItemDescription(string pDescription)
        {
            if (iniFile != null && cshItem != null)
            {
                // Nothing is written unless both an INI file and an item exist and the user
                // answers Yes.
                string strMessage = dlgMain.msg.msgPropertyDescChanged1 + itemName + dlgMain.msg.msgPropertyDescChanged2
                    + " " + dlgMain.msg.msgSaveChanges;
                if (MessageBox.Show(strMessage, dlgMain.msg.msgProductName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Encodes line breaks as "/r" and "/n" before writing, the reverse of the
                    // decoding in ReadItemDescription.
                    pDescription = pDescription.Replace("\r", "/r");
                    pDescription = pDescription.Replace("\n", "/n");
                    iniFile.Refresh();
                    iniFile.SetValue(sectionDescKey, "LegendeDescription", pDescription);
                    iniFile.Flush();
                }
            }
        }   

        #region Free description area
        /// <summary>
        /// Overridden with an empty body, so this call does nothing for this item type.
        /// </summary>
        internal override void RemoveItemDescComplete()
        {
        }
        #endregion

        #region Additional description string methods
        internal virtual string ReadItemString(string propertyKey)
        {
            // Reads from the INI file chosen in SetCShItem and returns "" when there is none, such
            // as for a folder.
            if (iniFile != null)
            {
                string strValue = iniFile.GetValue(sectionDescKey, propertyKey);
             
                strValue = strValue.Replace("/r", "\r");
                strValue = strValue.Replace("/n", "\n");
                return strValue;
            }

            return "";
        }

        internal virtual void SaveItemString(string propertyKey, string strValue)
        {
            if (iniFile != null)
            {
                strValue = strValue.Replace("\r", "/r");
                strValue = strValue.Replace("\n", "/n"); 
                // Skipped silently when there is no INI file, and no Flush is called here.
                iniFile.SetValue(sectionDescKey, propertyKey, strValue);
            }
        }
        #endregion

        #region String to boolean methods
        internal virtual bool ReadItemBool(string propertyKey)
        {
            if (iniFile != null)
            {
                bool bValue = iniFile.GetBoolValue(sectionDescKey, propertyKey);
            
                return bValue;
            }

            // Missing INI file reads as false; SaveItemBool likewise does nothing without one.
            return false;
        }

        internal virtual void SaveItemBool(string propertyKey, bool bValue)
        {
            if (iniFile != null)
            {
                iniFile.SetBoolValue(sectionDescKey, propertyKey, bValue);
            }
        }
        #endregion

        #region General methods
        internal bool CheckStringDouble(ref string stringVal)
        {
            // Commas become dots and the string is parsed with the invariant culture, so "1,000"
            // turns into "1.000" and parses as 1.
            stringVal = stringVal.Replace(",", ".");
            double dblValue;
            try
            {
                dblValue = double.Parse(stringVal, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                // On failure the caller's string keeps its comma-to-dot replacement.
                return false;
            }
            // Rewrites the value with the current culture's ToString, so 1.5 may come back as
            // "1,5".
            stringVal = dblValue.ToString();
            return true;
        }

        internal override bool GetLayerControlName(System.Text.StringBuilder sb, int sCount)
        {
            try
            {
                // The callback fills sb up to sCount characters; on success the text is cached in
                // _currentLayerName, and any exception, including a null cshItem, yields false.
                if (ARXCallPZVLeg.Manager_CB_GetLayerControlName(cshItem.Path, sb, sCount))
                {
                    _currentLayerName = sb.ToString();
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        internal override bool GetDefaultLayerControlName(System.Text.StringBuilder sb, int sCount)
        {
            try
            {
                // Same query against "DefaultLayer.xxx" in iniFilePath, caching the result in
                // _defaultLayerName.
                if (ARXCallPZVLeg.Manager_CB_GetLayerControlName(Path.Combine(iniFilePath, "DefaultLayer.xxx"), sb, sCount))
                {
                    _defaultLayerName = sb.ToString();
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        internal virtual void EnableProperty(string propertyName, bool bEnable)
        {
            // Only the first property with a matching name is changed, and an unknown name changes
            // nothing.
            foreach (PropertySpec prop in propBag.Properties)
            {
                if (prop.Name == propertyName)
                {
                    // Slot 0 of the attributes is overwritten with the ReadOnly setting, replacing
                    // whatever attribute was there.
                    if (prop.Attributes != null && prop.Attributes.Length > 0)
                    {
                        if (bEnable)
                            prop.Attributes[0] = ReadOnlyAttribute.No;
                        else
                            prop.Attributes[0] = ReadOnlyAttribute.Yes;
                    }
                    else
                    {
                        // With no attributes only disabling adds one; enabling leaves the property
                        // as it is.
                        if (!bEnable)
                            prop.Attributes = new Attribute[] { ReadOnlyAttribute.Yes };
                    }
                    break;
                }
            }
        }
 
        #endregion
    }
}
