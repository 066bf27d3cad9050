/*
 * Drives the property grid panel that edits the graphics attributes of the item selected in the
 * explorer. Each row of the Planzeichengrafik table for that item becomes a PropertySpec in a
 * PropertyBag, and the DataRow is kept as the spec's Tag. Grid edits flow from propBag_SetValue
 * back into that row, and the Save button writes the whole DataTable through AccessDb. A
 * semicolon-separated key word file, read again as an ini file for section bitmaps, supplies the
 * Add Attribute menu and maps raw attribute names to display names, categories and tooltips. The
 * key file must therefore be read before data is loaded. Any pending change is offered for saving
 * before another item replaces the table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Drawing;

using System.Drawing.Design;
using System.ComponentModel.Design;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// Several members are virtual, so a derived class can change how the key file and data are
    /// read, how the bag is built and how file or block names are picked.
    /// </summary>
    public class ProGraphicsData
    {
        /// <summary>
        /// Bag shown in the grid. A spec's Tag holds its source DataRow, and handlers match specs
        /// to rows by comparing that reference.
        /// </summary>
        internal PropertyBag propBag;
        protected DlgMain dlgMain;
        /// <summary>
        /// Taken from the docking manager in the constructor. All toolbar buttons and context menu
        /// items below are created on this panel.
        /// </summary>
        internal CtrlPropertyGridPanel ctrlPropGridPanel;
        /// <summary>
        /// Currently selected explorer entry, or null. Its Tag supplies _dbId, and the directory of
        /// its CShItem.Path is the start folder of every file picker.
        /// </summary>
        internal ExplorerControls.ExpListItem expListItem;

        /// <summary>
        /// Save is enabled only while dataTableDbPz holds edits that tbSave_Click has not yet
        /// handled.
        /// </summary>
        internal ToolStripButton tbSave;
        internal ToolStripDropDownButton tbAddAttribute;
        internal ToolStripButton tbDelAttribute;
        internal ToolStripButton tbNumbers;
        internal ToolStripButton tbHelp;
 
        /// <summary>
        /// Context items share the toolbar handlers, and each place that changes Save's state
        /// changes both controls together.
        /// </summary>
        internal ClonableToolStripMenuItem ctxMnuProps_Save;
        internal ClonableToolStripMenuItem ctxMnuProps_Delete;
        internal ClonableToolStripMenuItem ctxMnuProps_Numbers;
        internal ClonableToolStripMenuItem ctxMnuProps_Help;

        /// <summary>
        /// Name and path are joined by plain concatenation in InitAttributes and SetKeyFileName, so
        /// the path is expected to end with a backslash.
        /// </summary>
        protected string keyFileName;
        protected string keyFilePath;
        /// <summary>
        /// keyFile and iniFile open the same file: one reads it as lines of key words, the other
        /// reads its Bitmaps section.
        /// </summary>
        protected LineFile keyFile;
        protected SYBETO.IO.IniFile.IniFile iniFile;
        /// <summary>
        /// Rebuilt by ReadKeyFile on each CreateDropDownItems call. It stays null after the
        /// parameterless constructor, and the name-mapping code checks for that.
        /// </summary>
        internal ProGraphicsKeyWordList keyList;

        /// <summary>
        /// Path of the database dbCon is open on. It is empty when there is no connection, and
        /// EnableButtons compares it with dlgMain.dbPath.
        /// </summary>
        protected String dbPath = "";
        protected DbConnection dbCon;
        /// <summary>
        /// Rows for _dbId. The attribute getters read column 2 as the name and column 3 as the
        /// value, by position.
        /// </summary>
        protected DataTableEx dataTableDbPz;

        /// <summary>
        /// Set by ReadData from the attribute names present: isLine when COUNT exists without
        /// BLOCKS, isArea when INSERTHATCH or COLOR exists.
        /// </summary>
        internal bool isLine = false;
        internal bool isArea = false;
        /// <summary>
        /// Planzeichen_Id of the selected item, taken from expListItem.Tag. It is empty when
        /// nothing is selected.
        /// </summary>
        protected string _dbId;
        #region constructors

        /// <summary>
        /// Only sets up the key file readers and clears the selection. No buttons, drop-down or bag
        /// are created, so members that use them need the other constructor.
        /// </summary>
        public ProGraphicsData()
        {
            InitAttributes();
        }

        /// <summary>
        /// Order matters: buttons first, then the key word menu that fills tbAddAttribute, then the
        /// bag. Save starts disabled because nothing has been edited yet.
        /// </summary>
        public ProGraphicsData(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;
            ctrlPropGridPanel = dlgMain.ctrlDockingManager.ctrlGraphicsData;

            #region add standard toolbar and context menue buttons

            ctrlPropGridPanel.RemoveToolbarButtons();

            tbSave = ctrlPropGridPanel.AddToolbarButton("tbSave", SYBETO.UI.Pzv.Icons.Images_16Px.IMG_SAVE_16PX, false);
            tbSave.Click += new EventHandler(tbSave_Click);

            // Has no click handler of its own. The items CreateDropDownItems puts in its drop-down
            // carry tbAddAttribute_Click.
            tbAddAttribute = ctrlPropGridPanel.AddToolbarDropDownButton("tbAddAttribute", SYBETO.UI.Pzv.Icons.Images_16Px.IMG_ADDATTRIBUTE_16PX, false);

            tbDelAttribute = ctrlPropGridPanel.AddToolbarButton("tbDelAttribute", SYBETO.UI.Pzv.Icons.Images_16Px.IMG_DELATTRIBUTE_16PX, false);
            tbDelAttribute.Click += new EventHandler(tbDelAttribute_Click);

            tbNumbers = ctrlPropGridPanel.AddToolbarButton("tbNumbers", SYBETO.UI.Pzv.Icons.Images_16Px.IMG_NUMBERS_16PX, false);
            tbNumbers.Click += new EventHandler(tbNumbers_Click);

            tbHelp = ctrlPropGridPanel.AddToolbarButton("tbHelp", SYBETO.UI.Pzv.Icons.Images_16Px.IMG_HELP_16PX, true);
            // Pixels of color 192,192,192 in the help icon are drawn transparent.
            tbHelp.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            tbHelp.Click += new EventHandler(tbHelp_Click);

            // create context menu property buttons
            ctxMnuProps_Save = ctrlPropGridPanel.AddContextMenuItem("tbSave", SYBETO.UI.Pzv.Icons.Images_16Px.IMG_SAVE_16PX, false);
            ctxMnuProps_Save.Click += new EventHandler(tbSave_Click);

            ctxMnuProps_Delete = ctrlPropGridPanel.AddContextMenuItem("tbDelAttribute", SYBETO.UI.Pzv.Icons.Images_16Px.IMG_DELATTRIBUTE_16PX, false);
            ctxMnuProps_Delete.Click += new EventHandler(tbDelAttribute_Click);

            ctxMnuProps_Numbers = ctrlPropGridPanel.AddContextMenuItem("tbNumbers", SYBETO.UI.Pzv.Icons.Images_16Px.IMG_NUMBERS_16PX, false);
            ctxMnuProps_Numbers.Click += new EventHandler(tbNumbers_Click);

            ctxMnuProps_Help = ctrlPropGridPanel.AddContextMenuItem("tbHelp", SYBETO.UI.Pzv.Icons.Images_16Px.IMG_HELP_16PX, true);
            ctxMnuProps_Help.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            ctxMnuProps_Help.Click += new EventHandler(tbHelp_Click);

            // Attaches the panel's context menu, which now holds the four items created above.
            ctrlPropGridPanel.ContextMenuStrip = ctrlPropGridPanel.ctxMnuProps;

            #endregion

            // InitAttributes opens the key file that CreateDropDownItems reads, and
            // CreateDropDownItems needs tbAddAttribute to exist. That fixes the order of these
            // calls.
            InitAttributes();
            CreateDropDownItems();

            CreatePropertyBag();
            tbSave.Enabled = false;
            ctxMnuProps_Save.Enabled = false;
        }

        #endregion

        /// <summary>
        /// Resets the key file name and path to their defaults and reopens both readers on them. It
        /// also clears the selected item and id, but leaves the bag, connection and table as they
        /// are.
        /// </summary>
        protected void InitAttributes()
        {
            keyFileName = "KeyWordInput.txt";
            keyFilePath = "D:\\Programme\\WS2011\\LC\\Pzv\\";

            keyFile = new LineFile(keyFilePath + keyFileName);
            iniFile = new SYBETO.IO.IniFile.IniFile(keyFilePath + keyFileName);

            this.expListItem = null;

            _dbId = "";
        }


        #region user interface parameter functions

        /// <summary>
        /// Copies the current texts from dlgMain.msg into tooltips and menu captions. Call it again
        /// whenever those texts change.
        /// </summary>
        internal void UpdateMsgText()
        {
            // update toolbar message text
            tbSave.ToolTipText = dlgMain.msg.tbSaveGraphics;
            tbAddAttribute.ToolTipText = dlgMain.msg.tbNewGraphics;
            tbDelAttribute.ToolTipText = dlgMain.msg.tbDelGraphics;
            tbNumbers.ToolTipText = dlgMain.msg.tbNumbersGraphics;
            tbHelp.ToolTipText = dlgMain.msg.tbHelpGraphics;

            // update context menu message text
            ctxMnuProps_Save.Text = dlgMain.msg.tbSaveGraphics;
            ctxMnuProps_Delete.Text = dlgMain.msg.tbDelGraphics;
            ctxMnuProps_Numbers.Text = dlgMain.msg.tbNumbersGraphics;
            ctxMnuProps_Help.Text = dlgMain.msg.tbHelpProperties;
        }

        /// <summary>
        /// Covers only adding and deleting. Save follows edit state, and Numbers and Help stay
        /// enabled.
        /// </summary>
        internal void EnableButtons(bool bEnable)
        {
            tbAddAttribute.Enabled = bEnable;
            tbDelAttribute.Enabled = bEnable;

            ctxMnuProps_Delete.Enabled = bEnable;
        }

        #endregion

        #region ini and key file functions

        /// <summary>
        /// Rebuilds the Add Attribute menu from the key file: one submenu per non-empty section,
        /// with one item per usable key word.
        /// </summary>
        internal void CreateDropDownItems()
        {
            // Rereads the file on each call, so a changed key file name or path takes effect here.
            ReadKeyFile();

            EventHandler clickEvent = new EventHandler(tbAddAttribute_Click);
            // A fresh drop-down replaces the old one, so repeated calls do not pile up items.
            ToolStripDropDown dropDown = new ToolStripDropDown();
            tbAddAttribute.DropDown = dropDown;

            Image img;
            ToolStripDropDownButton button;
            foreach (ProGraphicsKeyWordSection section in keyList)
            {
                if (section.Count > 0)
                {
                    img = section.img;
                    // Sections without an ini bitmap fall back to fixed entries of the panel's
                    // image list chosen by section name. Any name not listed uses index 13.
                    if (img == null)
                    {
                        switch (section.name)
                        {
                            case "Block":
                                img = ctrlPropGridPanel.imageList.Images[9];
                                break;
                            case "Linie":
                                img = ctrlPropGridPanel.imageList.Images[10];
                                break;
                            case "Linienmuster":
                                img = ctrlPropGridPanel.imageList.Images[11];
                                break;
                            case "Schraffur":
                                img = ctrlPropGridPanel.imageList.Images[12];
                                break;
                            default:
                                img = ctrlPropGridPanel.imageList.Images[13];
                                break;
                        }
                    }

                    // Sub-items reuse this button's image, so each key word shows its section's
                    // picture.
                    button = new ToolStripDropDownButton(section.name, img);
                    dropDown.Items.Add(button);
                    button.DropDownDirection = ToolStripDropDownDirection.BelowRight;

                    ToolStripItem ti;
                    foreach (ProGraphicsKeyWord keyword in section)
                    {
                        // Key words with an empty keyName or display are left out. Tag keeps the
                        // key word so the shared click handler knows which one was chosen.
                        if (keyword != null && (keyword.keyName != "") && (keyword.display != ""))
                        {
                            ti = button.DropDown.Items.Add(keyword.display, button.Image, clickEvent);
                            // For example, keyName "K" with toolTip "text" gives the tooltip "K -
                            // text".
                            ti.ToolTipText = keyword.keyName + " - " + keyword.toolTip;
                            ti.Tag = keyword;
                        }
                    }
                }
            }
        }

        #endregion

        #region other functions

        /// <summary>
        /// Grid reads and writes go through the two handlers. A spec's DefaultValue serves as its
        /// current value (see propBag_GetValue).
        /// </summary>
        internal virtual void CreatePropertyBag()
        {
            propBag = new PropertyBag(this);
            propBag.GetValue += new PropertySpecEventHandler(this.propBag_GetValue);
            propBag.SetValue += new PropertySpecEventHandler(this.propBag_SetValue);
        }

        /// <summary>
        /// Returns display names, not raw attribute names, in bag order. The array is empty when
        /// the bag has no specs.
        /// </summary>
        internal string[] GetPropertyNames()
        {
            string[] result = new string[propBag.Properties.Count];
            for (int i = 0; i < propBag.Properties.Count; i++)
            {
                result[i] = propBag.Properties[i].Name;
            }

            return result;
        }

        /// <summary>
        /// Maps a raw attribute name to its display name, then sets the first spec with that name.
        /// It returns false when no spec matches. A spec without a row still gets the value, but
        /// Save is not enabled for it.
        /// </summary>
        internal virtual bool SetPropertyValue(string attributeName, string attributeValue)
        {
            string attr = attributeName;
            if (keyList != null)
            {
                ProGraphicsKeyWord keyWord = keyList.FindKeyWord(attributeName);
                if (keyWord != null)
                {
                    // Replace swaps every occurrence of keyName, so a numbered name keeps its
                    // suffix: keyName "K" with display "Kd" turns "K2" into "Kd2".
                    attr = attr.Replace(keyWord.keyName, keyWord.display);
                }
            }

            foreach (PropertySpec propSpec in propBag.Properties)
            {
                if (attr == propSpec.Name)
                {
                    DataRow row = propSpec.Tag as DataRow;
                    if (row != null)
                    {
                        row["Attributwert"] = attributeValue;
                        row.EndEdit();

                        tbSave.Enabled = true;
                        ctxMnuProps_Save.Enabled = true;
                    }
                    // propBag_GetValue hands DefaultValue to the grid, so this is what changes the
                    // shown value.
                    propSpec.DefaultValue = attributeValue;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns null, not an empty array, when no table is loaded or it has no rows.
        /// </summary>
        internal string[] GetAttributeNames()
        {
            if (dataTableDbPz != null && dataTableDbPz.Rows.Count > 0)
            {
                string[] result = new string[dataTableDbPz.Rows.Count];

                for (int i = 0; i < dataTableDbPz.Rows.Count; i++)
                {
                    DataRow row = dataTableDbPz.Rows[i];
                    string attrName = row[2].ToString();
                    result[i] = attrName;
                }

                return result;
            }

            return null;
        }

        /// <summary>
        /// Same row order and null rule as GetAttributeNames, reading column 3 instead of column 2.
        /// </summary>
        internal string[] GetAttributeValues()
        {
            if (dataTableDbPz != null && dataTableDbPz.Rows.Count > 0)
            {
                string[] result = new string[dataTableDbPz.Rows.Count];

                for (int i = 0; i < dataTableDbPz.Rows.Count; i++)
                {
                    DataRow row = dataTableDbPz.Rows[i];
                    string description = row[3].ToString();
                    result[i] = description;
                }

                return result;
            }

            return null;
        }

        /// <summary>
        /// Returns the value of the first row whose name matches exactly, or an empty string. It
        /// expects dataTableDbPz to be loaded.
        /// </summary>
        internal string GetAttributeValue(string attributeName)
        {
            foreach (DataRow row in dataTableDbPz.Rows)
            {
                if (attributeName == row[2].ToString())
                {
                    return row[3].ToString();
                }
            }
            return "";
        }

        #endregion

        #region public functions

        public string GetKeyFileName()
        {
            return keyFileName;
        }

        /// <summary>
        /// Reopens the readers only when the name changes. Unlike SetKeyFilePath it does not
        /// rebuild the menu, so call CreateDropDownItems afterwards to see the new key words.
        /// </summary>
        public void SetKeyFileName(string pKeyFileName)
        {
            if (keyFileName != pKeyFileName)
            {
                keyFileName = pKeyFileName;

                keyFile = new LineFile(keyFilePath + keyFileName);
                iniFile = new SYBETO.IO.IniFile.IniFile(keyFilePath + keyFileName);
            }
        }

        /// <summary>
        /// The path is stored as given, but a backslash is inserted before the file name when it is
        /// missing. Bitmap lookups use Path.Combine, so they work either way. The menu is rebuilt
        /// right away.
        /// </summary>
        public void SetKeyFilePath(string pKeyFilePath)
        {
            if (keyFilePath != pKeyFilePath)
            {
                keyFilePath = pKeyFilePath;

                if (!keyFilePath.EndsWith("\\"))
                {
                    keyFile = new LineFile(keyFilePath + "\\" + keyFileName);
                    iniFile = new SYBETO.IO.IniFile.IniFile(keyFilePath + "\\" + keyFileName);
                }
                else
                {
                    keyFile = new LineFile(keyFilePath + keyFileName);
                    iniFile = new SYBETO.IO.IniFile.IniFile(keyFilePath + keyFileName);
                }
                CreateDropDownItems();
            }
        }

        /// <summary>
        /// Before switching, pending edits trigger tbSave_Click, which asks the user whether to
        /// save. Drop on the data explorer is turned off first.
        /// </summary>
        public virtual void SetExpListItem(ExplorerControls.ExpListItem expListItem)
        {
            if (tbSave.Enabled)
            {
                dlgMain.dataExplorer.allowDrop = false;
                tbSave_Click(tbSave, null);
            }

            this.expListItem = expListItem;
            // Data is loaded only when the item and its shell item exist. Otherwise the id is
            // cleared and the grid empties.
            if (      expListItem != null
                    && expListItem.CShItem != null)
            {

                // Tag must be set on any item that has a CShItem, because ToString is called on it
                // here.
                _dbId = expListItem.Tag.ToString();
            

                ReadData();
                // ReadData sets dbPath. When the item's list points to a database other than the
                // main one, adding and deleting are disabled.
                EnableButtons(dbPath == dlgMain.dbPath);
            }
            else
            {
                _dbId = "";
                propBag.Properties.Clear();
            }
        }


        /// <summary>
        /// Closes and drops the connection and the table, so the next ReadData opens a new
        /// connection. The bag keeps its specs and their row references.
        /// </summary>
        public void ResetConnections()
        {
            dbPath = "";

            if (dbCon != null)
            {
                dbCon.Close();
                dbCon.Dispose();
                dbCon = null;
            }

            if (dataTableDbPz != null)
            {
                dataTableDbPz.Cleanup();
                dataTableDbPz = null;
            }
        }

        /// <summary>
        /// Both properties pass through the getters and can return null.
        /// </summary>
        public string[] AttributeNames
        {
            get
            {
                return GetAttributeNames();
            }
        }

        public string[] AttributeValues
        {
            get
            {
                return GetAttributeValues();
            }
        }

        #endregion

        #region protected functions

        /// <summary>
        /// Each line not starting with "//" is split on ';' and needs at least six fields: section;
        /// keyName; display; toolTip; preset; hasNumber. Shorter lines and lines with an empty
        /// section are skipped. A section is created on its first line. A key word is added only if
        /// it has a keyName and a preset and its keyName is not already in that section, so the
        /// first line for a name wins.
        /// </summary>
        protected virtual void ReadKeyFile()
        {
            if (keyFile != null)
            {
                // A fresh list on each call, so key words from an earlier file do not remain.
                keyList = new ProGraphicsKeyWordList();

                for (int i = 0; i < keyFile.GetLineCount(); i++)
                {
                    string line = keyFile.GetLine(i);

                    if (!line.StartsWith("//"))
                    {
                        string[] contents = line.Split(';');
                        if (contents.Length > 5)
                        {
                            string sectionName = contents[0];

                            if (sectionName != null && sectionName != "")
                            {
                                ProGraphicsKeyWordSection section = keyList.FindKeyWordSection(sectionName);
                                if (section == null)
                                {
                                    section = new ProGraphicsKeyWordSection(sectionName);
                                    keyList.Add(section);

                                    if (iniFile != null)
                                    {
                                        string iniValue;
                                        // Looks up the section's bitmap file in the ini Bitmaps
                                        // section, falling back to the Default entry. If the file
                                        // does not exist, img stays null and CreateDropDownItems
                                        // picks a fallback.
                                        iniValue = iniFile.GetValue("Bitmaps", sectionName);
                                        if (iniValue == null || iniValue == "")
                                        {
                                            iniValue = iniFile.GetValue("Bitmaps", "Default");
                                        }

                                        if (iniValue != null && iniValue != "")
                                        {
                                            string iniFilePath = Path.Combine(keyFilePath, iniValue);
                                            if (System.IO.File.Exists(iniFilePath))
                                            {
                                                section.img = Image.FromFile(iniFilePath);
                                            }
                                        }
                                    }
                                }

                                string keyName = contents[1];
                                if (keyName != null && keyName != "")
                                {
                                    string display = contents[2];
                                    string toolTip = contents[3];
                                    string preset = contents[4];
                                    string hasNumber = contents[5];

                                    ProGraphicsKeyWord keyWord = section.FindKeyWord(keyName);
                                    if (keyWord == null && preset != null && preset != "")
                                    {
                                        keyWord = new ProGraphicsKeyWord(keyName, preset, hasNumber, display, toolTip);
                                        keyWord.sectionName = sectionName;
                                        section.Add(keyWord);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the bag and the flags, loads the rows for _dbId, and adds one spec per row, using
        /// key words for display name, category and description.
        /// </summary>
        protected virtual void ReadData()
        {
            propBag.Properties.Clear();
            isLine = false;
            isArea = false;

            AccessDb accessDb = dlgMain.accessDb;

            // The item's list Tag names the database when it is set; otherwise the main dialog's
            // database is used.
            string tmpPath = dbPath;
            if (expListItem.ExpList != null && expListItem.ExpList.Tag != null)
            {
                tmpPath = expListItem.ExpList.Tag.ToString();
            }
            else
            {
                tmpPath = dlgMain.dbPath;
            }

            // Single quotes in the id are doubled so the value stays inside the SQL literal. Rows
            // come back ordered by AttributName.
            string selectCommand = "SELECT * FROM Planzeichengrafik WHERE Planzeichen_Id = '" +  _dbId.ToString().Replace("'", "''") + "' ORDER By AttributName;";

            // The existing connection is reused unless there is none or the database path has
            // changed.
            if (dbCon == null || dbPath != tmpPath)
            {
                dbPath = tmpPath;
                dbCon = accessDb.CreateConnection(dbPath);
            }
            // Replaces the previous table, so its edits must be saved before this call.
            // SetExpListItem handles that.
            dataTableDbPz = accessDb.CreateDataTable(dbCon, selectCommand, "Planzeichengrafik", false);

            bool countExists = false;
            bool blocksExists = false;

            foreach (DataRow row in dataTableDbPz.Rows)
            {
                // Each row defaults to the localized section name as its category. A key word with
                // a section name overrides it.
                string section = dlgMain.msg.proGraphicsSection;
                string attributeName = row["AttributName"].ToString();
                string attributeValue = row["Attributwert"].ToString();

                string attributeDisplay = attributeName;
                string attributeDesc = attributeName;
                // These tests are exact name matches. For example COUNT1 does not count as COUNT.
                if (attributeName == "COUNT")
                {
                    countExists = true;
                }
                if (attributeName  == "BLOCKS")
                {
                    blocksExists = true;
                }
                if (attributeName == "INSERTHATCH" || attributeName == "COLOR")
                {
                    isArea = true;
                }

                if (keyList != null)
                {
                    ProGraphicsKeyWord keyWord = keyList.FindKeyWord(attributeName);
                    if (keyWord != null)
                    {
                        attributeDisplay = attributeDisplay.Replace(keyWord.keyName, keyWord.display);
                        // The description is the raw name plus the key word tooltip, so the grid
                        // shows both.
                        attributeDesc = attributeDesc + "\n" + keyWord.toolTip;
                        if (keyWord.sectionName != "")
                        {
                            section = keyWord.sectionName;
                        }
                    }
                }

                AddPropertySpec(attributeName, attributeDisplay, section, attributeDesc, attributeValue, row);
            }

            if (countExists && !blocksExists)
            {
                isLine = true;
            }
        }

        /// <summary>
        /// Chooses the grid editor from the raw attribute name: substring tests, checked in this
        /// order, with PICTURE as the only exact match. A name containing LAYER gets the layer
        /// editor even if it also contains a later pattern. Unmatched names become plain string
        /// properties.
        /// </summary>
        internal void AddPropertySpec(string attributeName, string attributeDisplay, 
                                      string attributeSection, string attributeDesc, string attributeValue, 
                                      object tag)
        {
            if (attributeName.Contains("LAYER"))
            {
                propBag.Properties.Add(new PropertySpec(attributeDisplay, typeof(string), 
                                                        attributeSection, 
                                                        attributeDesc, 
                                                        attributeValue, 
                                                        typeof(LayerNameEditor),
                                                        typeof(StringConverter),
                                                        tag));
            }
            else if (attributeName.Contains("LTYPEFILE_"))
            {
                propBag.Properties.Add(new PropertySpec(attributeDisplay, typeof(string),
                                                        attributeSection,
                                                        attributeDesc,
                                                        attributeValue,
                                                        typeof(LTypeFileEditor),
                                                        typeof(StringConverter),
                                                        tag));
            }
            else if (attributeName.Contains("LTYPE_"))
            {
                propBag.Properties.Add(new PropertySpec(attributeDisplay, typeof(string),
                                                        attributeSection,
                                                        attributeDesc,
                                                        attributeValue,
                                                        typeof(LTypeEditor),
                                                        typeof(StringConverter),
                                                        tag));
            }
            else if (attributeName.Contains("HATCHNAME_"))
            {
                propBag.Properties.Add(new PropertySpec(attributeDisplay, typeof(string), 
                                                        attributeSection,
                                                        attributeDesc, 
                                                        attributeValue, 
                                                        typeof(HatchNameEditor),
                                                        typeof(StringConverter),
                                                        tag));
            }

            else if (attributeName.Contains("PLM_MUSTER_"))
            {
                propBag.Properties.Add(new PropertySpec(attributeDisplay, typeof(string),
                                                        attributeSection,
                                                        attributeDesc,
                                                        attributeValue,
                                                        typeof(PlmNameEditor),
                                                        typeof(StringConverter),
                                                        tag));
            }
            else if (attributeName.Contains("BLOCKNAME_") || 
                attributeName.Contains("ENDBLOCK") || attributeName.Contains("STARTBLOCK"))
            {
                propBag.Properties.Add(new PropertySpec(attributeDisplay, typeof(string),
                                                        attributeSection,
                                                        attributeDesc,
                                                        attributeValue,
                                                        typeof(BlockNameEditor),
                                                        typeof(StringConverter),
                                                        tag));
            }
            else if (attributeName == "PICTURE")
            {
                propBag.Properties.Add(new PropertySpec(attributeDisplay, typeof(string),
                                                        attributeSection,
                                                        attributeDesc,
                                                        attributeValue,
                                                        typeof(PictureNameEditor),
                                                        typeof(StringConverter),
                                                        tag));
            }
            else
            {
                propBag.Properties.Add(new PropertySpec(attributeDisplay, typeof(string),
                                                        attributeSection,
                                                        attributeDesc,
                                                        attributeValue,
                                                        tag));
            }
        }

        /// <summary>
        /// Asks ARXCallPzv for the layer control key of the item's path. Any exception, including a
        /// missing item, gives false.
        /// </summary>
        internal virtual bool GetLayerControlName(StringBuilder sb, int sCount)
        {
            try
            {
                ExplorerControls.CShItem shItem = expListItem.CShItem;
                return ARXCallPzv.Pzv_CB_GetLayerControlKey(shItem.Path, sb, sCount);
            }
            catch { };

            return false;
        }

        /// <summary>
        /// Extracts the name from a line that starts with "*" after trimming. For example "*DASHED,
        /// text" gives "DASHED". Without a leading "*" or a comma after it, the result is empty.
        /// </summary>
        internal string GetShLineType(string shLine)
        {
            string line = shLine.Trim();
            if (line.StartsWith("*"))
            {
                int nCommaPos = line.IndexOf(',');

                if (nCommaPos > 0)
                {
                    string linepatternName = line.Substring(1, nCommaPos - 1).Trim();
                    return linepatternName;
                }
            }

            return "";
        }


        /// <summary>
        /// Collects lines whose first character is "*". Unlike GetShLineType it does not trim, so
        /// indented lines are left out. A null file gives an empty list.
        /// </summary>
        internal List<string> GetShLines(LineFile lineFile)
        {
            List<string> shLines = new List<string>();
            if (lineFile != null)
            {
                for (int i = 0; i < lineFile.GetLineCount(); i++)
                {
                    string line = lineFile.GetLine(i);
                    if (line.StartsWith("*"))
                    {
                        shLines.Add(line);
                    }
                }
            }

            return shLines;
        }


        /// <summary>
        /// Asks ARXCallPzv first. Only an exception, not a false result, opens a .lin picker
        /// instead. On OK, sLTypeFile receives the file name with extension and true is returned;
        /// sLType and sCount are not used on that path.
        /// </summary>
        internal virtual bool GetLTypeFile(StringBuilder sLTypeFile, StringBuilder sLType, int sCount)
        {
            // Read outside the try, so a missing selection throws to the caller rather than
            // falling back.
            ExplorerControls.CShItem shItem = expListItem.CShItem;
            
            try
            {
                return ARXCallPzv.Pzv_CB_GetLTypeFile(shItem.Path, sLTypeFile, sLType, sCount);
            }
            catch
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Title = dlgMain.msg.dlgOpenLTypeFile;
                dlg.InitialDirectory = Path.GetDirectoryName(shItem.Path); 
                dlg.FileName = sLTypeFile.ToString();
                dlg.Filter = "*.lin|*.lin";
                dlg.CheckFileExists = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string strPath = dlg.FileName;

                    if (strPath != "" && File.Exists(strPath))
                    {
                        string doc = Path.GetFileName(strPath);
                        if (doc != "")
                        {
                            sLTypeFile.Remove(0, sLTypeFile.Length);
                            sLTypeFile.Append(doc);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same pattern as GetLTypeFile with .pat files, except that the hatch name is stored
        /// without its extension.
        /// </summary>
        internal virtual bool GetHatchName(StringBuilder sHatchName, int sCount)
        {
            ExplorerControls.CShItem shItem = expListItem.CShItem;

            try
            {
                return ARXCallPzv.Pzv_CB_GetHatchName(shItem.Path, sHatchName, sCount);
            }
            catch
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Title = dlgMain.msg.dlgOpenHatchFile;
                dlg.InitialDirectory = Path.GetDirectoryName(shItem.Path); 
                dlg.FileName = sHatchName.ToString();
                dlg.Filter = "*.pat|*.pat";
                dlg.CheckFileExists = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string strPath = dlg.FileName;

                    if (strPath != "" && File.Exists(strPath))
                    {
                        string doc = Path.GetFileNameWithoutExtension(strPath);
                        if (doc != "")
                        {
                            sHatchName.Remove(0, sHatchName.Length);
                            sHatchName.Append(doc);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same pattern with .plm files, keeping the extension in the result.
        /// </summary>
        internal virtual bool GetPlmName(StringBuilder sPlmName, int sCount)
        {
            ExplorerControls.CShItem shItem = expListItem.CShItem;

            try
            {
                return ARXCallPzv.Pzv_CB_GetPlmName(shItem.Path, sPlmName, sCount);
            }
            catch
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Title = dlgMain.msg.dlgOpenPlmFile;
                dlg.InitialDirectory = Path.GetDirectoryName(shItem.Path); 
                dlg.FileName = sPlmName.ToString();
                dlg.Filter = "*.plm|*.plm";
                dlg.CheckFileExists = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string strPath = dlg.FileName;

                    if (strPath != "" && File.Exists(strPath))
                    {
                        string doc = Path.GetFileName(strPath);
                        if (doc != "")
                        {
                            sPlmName.Remove(0, sPlmName.Length);
                            sPlmName.Append(doc);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same pattern with .dwg files. The block name is the file name without extension.
        /// </summary>
        internal virtual bool GetBlockName(StringBuilder sBlockName, int sCount)
        {
            ExplorerControls.CShItem shItem = expListItem.CShItem;

            try
            {
                return ARXCallPzv.Pzv_CB_GetBlockName(shItem.Path, sBlockName, sCount);
            }
            catch
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Title = dlgMain.msg.dlgOpenBlockFile;
                dlg.InitialDirectory = Path.GetDirectoryName(shItem.Path);
                dlg.FileName = sBlockName.ToString();
                dlg.Filter = "*.dwg|*.dwg";
                dlg.CheckFileExists = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string strPath = dlg.FileName;

                    if (strPath != "" && File.Exists(strPath))
                    {
                        string doc = Path.GetFileNameWithoutExtension(strPath);
                        if (doc != "")
                        {
                            sBlockName.Remove(0, sBlockName.Length);
                            sBlockName.Append(doc);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Always uses a .sld picker with no ARXCallPzv attempt. The current value plus ".sld" is
        /// proposed, and the chosen name is written back without its extension.
        /// </summary>
        internal virtual bool GetPictureName(StringBuilder sPictureName, int sCount)
        {
            ExplorerControls.CShItem shItem = expListItem.CShItem;

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = dlgMain.msg.dlgOpenBlockFile;
            dlg.InitialDirectory = Path.GetDirectoryName(shItem.Path);
            dlg.FileName = sPictureName.ToString() + ".sld";
            dlg.Filter = "*.sld|*.sld";
            dlg.CheckFileExists = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string strPath = dlg.FileName;

                if (strPath != "" && File.Exists(strPath))
                {
                    string doc = Path.GetFileNameWithoutExtension(strPath);
                    if (doc != "")
                    {
                        sPictureName.Remove(0, sPictureName.Length);
                        sPictureName.Append(doc);
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region propBag event functions

        /// <summary>
        /// Writes a grid edit into the spec's row and enables Save. For PICTURE it first points the
        /// explorer item at the matching picture file so the list shows it.
        /// </summary>
        protected virtual void propBag_SetValue(object sender, PropertySpecEventArgs e)
        {
            DataRow row = e.Property.Tag as DataRow;
            if (row != null)
            {
                if (row["AttributName"].ToString() == "PICTURE")
                {
                    ExplorerControls.CShItem shItem = expListItem.CShItem;
                    string dirName = Path.GetDirectoryName(shItem.Path);
                    // For value "p" this checks the item's directory for p.sld and then for p.jpg.
                    // If neither exists, dummy.sld is used.
                    string sldPath = dirName + "\\" + e.Value.ToString() + ".sld";
                    string jpgPath = dirName + "\\" + e.Value.ToString() + ".jpg";

                    if (File.Exists(sldPath))
                    {
                        expListItem.CShItem = new ExplorerControls.CShItem(sldPath);
                        expListItem.ExpList.Refresh();
                    }
                    else if (File.Exists(jpgPath))
                    {
                        expListItem.CShItem = new ExplorerControls.CShItem(jpgPath);
                        expListItem.ExpList.Refresh();
                    }
                    else
                    {
                        sldPath = dirName + "\\" + "dummy.sld";

                        if (!File.Exists(sldPath))
                        {
                            // Asked to create the file only when it is missing. The following
                            // existence check covers the case where creation fails.
                            DrawingCanvas.CreateSldFile(sldPath);
                        }

                        if (File.Exists(sldPath))
                        {
                            expListItem.CShItem = new ExplorerControls.CShItem(sldPath);
                            expListItem.ExpList.Refresh();
                        }
                    }
                }


                row["Attributwert"] = e.Value;
                row.EndEdit();

                tbSave.Enabled = true;
                ctxMnuProps_Save.Enabled = true;
            }
            // Updated even when no row is attached, so the grid keeps showing the new value.
            e.Property.DefaultValue = e.Value;
        }

        /// <summary>
        /// Values live in DefaultValue, which ReadData, AddPropertySpec and the setters fill.
        /// </summary>
        protected virtual void propBag_GetValue(object sender, PropertySpecEventArgs e)
        {
            e.Value = e.Property.DefaultValue;
        }

        #endregion

        #region button events

        /// <summary>
        /// Asks first. On Yes, with a table loaded, the whole table is written back and ARXCallPzv
        /// is told the database changed, with exceptions from that call ignored. Save is disabled
        /// whatever the answer.
        /// </summary>
        void tbSave_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(dlgMain.msg.ctrlGraphicsData + ": " + dlgMain.msg.msgSaveChanges,
                dlgMain.msg.msgProductName, MessageBoxButtons.YesNo, 
                MessageBoxIcon.Question) == DialogResult.Yes && dataTableDbPz != null)
            {
                AccessDb accessDb = dlgMain.accessDb;

                if (!accessDb.UpdateDataTable(dataTableDbPz))
                {
                    MessageBox.Show(dlgMain.msg.msgErrorSaveData,
                        dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    try
                    {
                        ARXCallPzv.Pzv_CB_DbModified();
                    }
                    catch { };
                }
            }

            tbSave.Enabled = false;
            ctxMnuProps_Save.Enabled = false;
        }

        void tbNewElement_Click(object sender, EventArgs e)
        {
            MessageBox.Show("tbNewElement_Click");
        }

        /// <summary>
        /// Adds a new attribute row for the chosen key word. A numbered key word gets one more than
        /// the highest number already used in its section, starting at 1. An unnumbered one is
        /// refused if a property already contains its display name.
        /// </summary>
        void tbAddAttribute_Click(object sender, EventArgs e)
        {
            ToolStripItem ti = sender as ToolStripItem;
            if (ti != null)
            {
                ProGraphicsKeyWord keyword = ti.Tag as ProGraphicsKeyWord;
                if (keyword != null && dataTableDbPz != null)
                {
                    uint maxOccurs = 0;
                    if (keyword.hasNumber == "1")
                    {
                        maxOccurs = 1;
                    }

                    foreach (PropertySpec propSpec in propBag.Properties)
                    {
                        // Contains also catches longer names. For display "B", a spec "Bx2" gives
                        // suffix "x2", which fails to convert and is skipped.
                        if (propSpec.Category == keyword.sectionName 
                         && propSpec.Name.Contains(keyword.display))
                        {
                            if (keyword.hasNumber == "1")
                            {
                                try
                                {
                                    string sNumber = propSpec.Name.Substring(keyword.display.Length);
                                    if (sNumber != "")
                                    {
                                        uint number = Convert.ToUInt32(sNumber);
                                        if (number >= maxOccurs)
                                        {
                                            // With specs "B1" and "B3" present, this ends at 4, so
                                            // the new attribute is keyName + "4".
                                            maxOccurs = number + 1;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }                               
                            }
                            else
                            {
                                MessageBox.Show(dlgMain.msg.msgPropertyExists, 
                                    dlgMain.msg.msgProductName, MessageBoxButtons.OK, 
                                    MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }

                    string attrName = keyword.keyName;
                    string attrDisplay = keyword.display;

                    if (maxOccurs > 0)
                    {
                        attrName += maxOccurs.ToString();
                        attrDisplay += maxOccurs.ToString();
                    }

                    // Added to the table so the next save inserts it. ColorFlag starts at 0 and
                    // the value starts at the key word's preset.
                    DataRow row = dataTableDbPz.NewRow();
                    row["Planzeichen_Id"] = _dbId;
                    row["AttributName"] = attrName;
                    row["Attributwert"] = keyword.preset;
                    row["ColorFlag"] = 0;
                    dataTableDbPz.Rows.Add(row);

                    AddPropertySpec(attrName, attrDisplay, 
                                    keyword.sectionName, attrName + "\n" + keyword.toolTip, 
                                    keyword.preset, row);

                    // Reassigning SelectedObject makes the grid rebuild from the changed bag.
                    ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = propBag;
                    tbSave.Enabled = true;
                    ctxMnuProps_Save.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Deletes the attribute behind the grid item selected in the panel. A PICTURE row is never
        /// deleted.
        /// </summary>
        void tbDelAttribute_Click(object sender, EventArgs e)
        {
            if (ctrlPropGridPanel.currentTag != null)
            {
                DataRow row = ctrlPropGridPanel.currentTag as DataRow;
                if (row != null && row["AttributName"].ToString() != "PICTURE")
                {
                    foreach (PropertySpec propSpec in propBag.Properties)
                    {
                        if (propSpec.Tag == ctrlPropGridPanel.currentTag)
                        {
                            // Removes only the first spec holding this row. Removal is followed by
                            // break, so the loop never continues over a changed collection.
                            propBag.Properties.Remove(propSpec);
                            break;
                        }
                    }
                    // Marks the row deleted so the next save removes it; a row that was never
                    // saved is dropped from the table at once.
                    row.Delete();
                    ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = propBag;

                    tbSave.Enabled = true;
                    ctxMnuProps_Save.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Lets the user change the number of a numbered attribute. The suffix after keyName is
        /// shown in a dialog and accepted only if it parses to an integer above 0. For example,
        /// "K2" changed to 5 becomes "K5".
        /// </summary>
        void tbNumbers_Click(object sender, EventArgs e)
        {
            if (ctrlPropGridPanel.currentTag != null)
            {
                DataRow row = ctrlPropGridPanel.currentTag as DataRow;
                if (row != null)
                {
                    string attributeName = row["AttributName"].ToString();
                    string attributeValue = row["Attributwert"].ToString();

                    if (keyList != null)
                    {
                        ProGraphicsKeyWord keyWord = keyList.FindKeyWord(attributeName);
                        if (keyWord != null && keyWord.hasNumber == "1")
                        {
                            string sNumber = attributeName.Substring(keyWord.keyName.Length);

                            FrmGraphicsNumber dlg = new FrmGraphicsNumber(dlgMain);
                            dlg.lblKeyWord.Text = keyWord.display;
                            dlg.txtNumber.Text = sNumber;
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                sNumber = dlg.txtNumber.Text;
                                bool bSave = false;
                                int nNumber = 0;
                                try
                                {
                                    nNumber = Convert.ToInt32(sNumber);
                                    bSave = nNumber > 0;
                                }
                                catch
                                {
                                }

                                if (bSave)
                                {
                                    // Builds the new name from the parsed integer, so input "05"
                                    // is stored as "5".
                                    attributeName = keyWord.keyName + nNumber.ToString();
                                    row["AttributName"] = attributeName;
                                    row.EndEdit();

                                    string attributeDisplay = attributeName;
                                    string attributeDesc = attributeName;
                                    attributeDisplay = attributeDisplay.Replace(keyWord.keyName, keyWord.display);
                                    attributeDesc = attributeDesc + "\n" + keyWord.toolTip;

                                    // The spec is renamed in place so it keeps its value and row.
                                    foreach (PropertySpec propSpec in propBag.Properties)
                                    {
                                        if (propSpec.Tag == ctrlPropGridPanel.currentTag)
                                        {
                                            propSpec.Name = attributeDisplay;
                                            propSpec.Description = attributeDesc;
                                            break;
                                        }
                                    }
                                    ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = propBag;

                                    tbSave.Enabled = true;
                                    ctxMnuProps_Save.Enabled = true;  
                                }
                            }
                        }
                    }
                }
            }
        }

        void tbHelp_Click(object sender, EventArgs e)
        {
            // Sets the help topic before opening the help content, which uses that topic.
            dlgMain.helpKey = "graphics_data";
            dlgMain.mnuHelpContent_Click(sender, e);
        }

        #endregion
    }
}
