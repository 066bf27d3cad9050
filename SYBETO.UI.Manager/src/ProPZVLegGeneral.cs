/*
 * Holds the general legend settings shown in one property-grid panel. Ten values live in fields:
 * they are seeded from the DefaultLegend section of the main dialog's ini file, replaced by an
 * item's own values when an item is selected, and written back to that item's ini data.
 * GetPropertyValue and SetPropertyValue map each localized display name to its field for the
 * property bag. Edits set hasChanged and enable the save menu, and loading or saving clears both.
 * CreatePropertyBag must run before SetCShItem or SetPropertyValue, which use propBag and
 * ctrlPropGridPanel.
 */
using System.Windows.Forms;
using SYBETO.IO.IniFile;
using ExplorerControls;
using System.Text;

namespace SYBETO.UI.Manager
{
    public class ProPZVLegGeneral : PropertiesPZVLeg
    {
        /// <summary>
        /// Switches the column-length and column-distance properties between enabled and disabled
        /// in the grid.
        /// </summary>
        protected bool _useColumns;
        /// <summary>
        /// Numeric settings are kept as text; SetPropertyValue stores new text only after
        /// CheckStringDouble accepts it.
        /// </summary>
        protected string _columnLength;
        protected string _columnDistance;
        protected bool _useBlockPicture;
        protected string _pictureBlockScale;
        protected bool _pictureBlockHasText;
        /// <summary>
        /// The display name shown in the grid, while _pictureBlockLayerKey below is what
        /// SaveItemDescription writes.
        /// </summary>
        protected string _pictureBlockLayerName;
        protected string _pictureBlockLayerKey;
        protected string _pictureBlockPath;
        protected string _textFile;
        protected string _legendDescription;

        public ProPZVLegGeneral(DlgMain dlgMain) : base(dlgMain)
        { }

        /// <summary>
        /// Hard-coded defaults are set first, so they remain when there is no main dialog or its
        /// ini file name is empty. Otherwise each value is read from the DefaultLegend section,
        /// where the same literals act as fallbacks for missing keys.
        /// </summary>
        internal override void InitAttributes()
        {
            base.InitAttributes();
            _useColumns = true;
            _columnLength = "450.0";
            _columnDistance = "160.0";
            _useBlockPicture = false;
            _pictureBlockScale = "1.0";
            _pictureBlockHasText = false;
            _pictureBlockLayerName = "";
            _pictureBlockLayerKey = "";
            _pictureBlockPath = "";
            _textFile = "";
            _legendDescription = "";
            if ((dlgMain != null) && (dlgMain.iniFileName != ""))
            {
                IniFile disFormatIniFile = new IniFile(dlgMain.iniFileName);
                string sectionName = "DefaultLegend";
                _useColumns = disFormatIniFile.GetBoolValue(sectionName, "Use_Columns", true);
                _columnLength = disFormatIniFile.GetValue(sectionName, "Column_Length", "450.0");
                _columnDistance = disFormatIniFile.GetValue(sectionName, "Column_Distance", "160.0");
                _useBlockPicture = disFormatIniFile.GetBoolValue(sectionName, "Block_Picture", false);
                _pictureBlockScale = disFormatIniFile.GetValue(sectionName, "PictureBlock_Scale", "1.0");
                _pictureBlockHasText = disFormatIniFile.GetBoolValue(sectionName, "PictureBlock_HasText", false);
                // Name and key both start from the same PictureBlock_Layer entry, because no
                // key-to-name lookup happens here, unlike in SetCShItem.
                _pictureBlockLayerName = disFormatIniFile.GetValue(sectionName, "PictureBlock_Layer", "");
                _pictureBlockLayerKey = disFormatIniFile.GetValue(sectionName, "PictureBlock_Layer", "");
                _pictureBlockPath = disFormatIniFile.GetValue(sectionName, "PictureBlock_Path", "");
                _textFile = disFormatIniFile.GetValue(sectionName, "Text_File", "");
                _legendDescription = disFormatIniFile.GetValue(sectionName, "LegendeDescription", "");
            }
        }

        /// <summary>
        /// Returns the ctrlPZVLegGeneral panel of the docking manager, or null when there is no
        /// main dialog.
        /// </summary>
        internal override CtrlPropertyGridPanel GetPropertyGridControl()
        {
            if (dlgMain != null)
                return dlgMain.ctrlDockingManager.ctrlPZVLegGeneral;
            return null;
        }

        /// <summary>
        /// Builds ten specs in three categories: three for columns, five for the block picture and
        /// two for the text file. The scale and description specs use the short constructor, so
        /// they get no custom editor or converter. Unlike GetPropertyGridControl, this method has
        /// no null check, so dlgMain must be set.
        /// </summary>
        internal override void CreatePropertyBag()
        {
            propBag = new PropertyBag(this);
            propBag.GetValue += propBag_GetValue;
            propBag.SetValue += propBag_SetValue;
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.pzvLegUseColumns,
                typeof(bool), dlgMain.msg.pzvLegColumns, dlgMain.msg.pzvLegUseColumnsDesc,
                "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.pzvLegColumnLength,
                typeof(string), dlgMain.msg.pzvLegColumns, dlgMain.msg.pzvLegColumnLengthDesc,
                "", typeof(PZVLegColumnLengthEditor), typeof(System.ComponentModel.StringConverter)));
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.pzvLegColumnDistance,
                typeof(string), dlgMain.msg.pzvLegColumns, dlgMain.msg.pzvLegColumnDistanceDesc,
                "", typeof(PZVLegColumnDistanceEditor), typeof(System.ComponentModel.StringConverter)));
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.pzvLegUseBlockPicture,
                typeof(bool), dlgMain.msg.pzvLegBlockPicture, dlgMain.msg.pzvLegUseBlockPictureDesc,
                "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.pzvLegPictureBlockScale,
                typeof(string), dlgMain.msg.pzvLegBlockPicture, dlgMain.msg.pzvLegPictureBlockScaleDesc, ""));
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.pzvLegPictureBlockHasText,
                typeof(bool), dlgMain.msg.pzvLegBlockPicture, dlgMain.msg.pzvLegPictureBlockHasTextDesc,
                "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
            PropertySpec prop = new PropertySpec(dlgMain.msg.pzvLegPictureBlockLayer,
                typeof(string), dlgMain.msg.pzvLegBlockPicture, dlgMain.msg.pzvLegPictureBlockLayerDesc,
                "", typeof(PZVLegLayerNameEditor), typeof(System.ComponentModel.StringConverter));
            propBag.Properties.Add(prop);
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.pzvLegPictureBlockPath,
                typeof(string), dlgMain.msg.pzvLegBlockPicture, dlgMain.msg.pzvLegPictureBlockPathDesc,
                "", typeof(PZVLegFolderNameEditor), typeof(System.ComponentModel.StringConverter)));
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.pzvLegTextFile,
                typeof(string), dlgMain.msg.pzvLegTextFile, dlgMain.msg.pzvLegTextFileDesc,
                "", typeof(PZVLegFileNameEditor), typeof(System.ComponentModel.StringConverter)));
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.pzvLegLegendDescription,
                typeof(string), dlgMain.msg.pzvLegTextFile, dlgMain.msg.pzvLegLegendDescriptionDesc, ""));
            // The panel is stored for later refreshes, and the bag becomes the grid's selected
            // object.
            ctrlPropGridPanel = dlgMain.ctrlDockingManager.ctrlPZVLegGeneral;
            ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = propBag;
            return;
        }

        public override void SetCShItem(CShItem cshItem)
        {
            // Pending edits of the previously shown item are saved before base.SetCShItem switches
            // items, because the fields are overwritten afterwards. The user is asked first, and
            // the data is flushed to the file.
            if (hasChanged)
            {
                dlgMain.fileExplorer.allowDrop = false;
                SaveItemDescription(true, true);
            }

            base.SetCShItem(cshItem);
            // With a null item the fields keep their previous values, but the enable states, grid
            // rebinding and dirty reset below still run.
            if (cshItem != null)
            {
                _useColumns = ReadItemBool("Use_Columns");
                _columnLength = ReadItemString("Column_Length");
                _columnDistance = ReadItemString("Column_Distance");
                _useBlockPicture = ReadItemBool("Block_Picture");
                _pictureBlockScale = ReadItemString("PictureBlock_Scale");
                _pictureBlockHasText = ReadItemBool("PictureBlock_HasText");
                _pictureBlockLayerKey = ReadItemString("PictureBlock_Layer");
                // The item stores the layer key, and the shown name starts as that key. A
                // non-empty lookup result replaces the name. For example, key "K1" whose lookup
                // returns true with "Walls" shows "Walls", while an empty result or an exception
                // leaves "K1".
                _pictureBlockLayerName = _pictureBlockLayerKey;
                try
                {
                    if (_pictureBlockLayerKey != "")
                    {
                        // A 256-character buffer, with the same size passed to the callback as its
                        // capacity.
                        StringBuilder sb = new StringBuilder(256);
                        // If the lookup returns false, _pictureBlockLayerName keeps the raw key
                        // of this item.
                        if (ARXCallPZVLeg.Manager_CB_GetPZVLegLayerNameByKey(_pictureBlockLayerKey, sb, 256))
                        {
                            if (sb.ToString() != "")
                                _pictureBlockLayerName = sb.ToString();
                            else
                                _pictureBlockLayerName = _pictureBlockLayerKey;
                        }
                    }
                }
                catch
                { }
                _pictureBlockPath = ReadItemString("PictureBlock_Path");
                _textFile = ReadItemString("Text_File");
                _legendDescription = ReadItemString("LegendeDescription");
            }
            // Enable states follow the two switches just loaded, so the dependent properties match
            // the new item.
            EnableProperty(dlgMain.msg.pzvLegColumnLength, _useColumns);
            EnableProperty(dlgMain.msg.pzvLegColumnDistance, _useColumns);
            EnableProperty(dlgMain.msg.pzvLegPictureBlockScale, _useBlockPicture);
            EnableProperty(dlgMain.msg.pzvLegPictureBlockHasText, _useBlockPicture);
            EnableProperty(dlgMain.msg.pzvLegPictureBlockLayer, _useBlockPicture);
            EnableProperty(dlgMain.msg.pzvLegPictureBlockPath, _useBlockPicture);
            ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = propBag;
            // Cleared last because loading an item's values does not count as an edit.
            hasChanged = false;
            ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(false);
            return;
        }

        /// <summary>
        /// Compares against the localized display names in dlgMain.msg, so the first matching name
        /// wins. An unknown name returns an empty string. The layer property returns the display
        /// name, not the stored key.
        /// </summary>
        internal override object GetPropertyValue(string propertyName)
        {
            if (propertyName == dlgMain.msg.pzvLegUseColumns)
                return _useColumns;
            if (propertyName == dlgMain.msg.pzvLegColumnLength)
                return _columnLength;
            if (propertyName == dlgMain.msg.pzvLegColumnDistance)
                return _columnDistance;
            if (propertyName == dlgMain.msg.pzvLegUseBlockPicture)
                return _useBlockPicture;
            if (propertyName == dlgMain.msg.pzvLegPictureBlockScale)
                return _pictureBlockScale;
            if (propertyName == dlgMain.msg.pzvLegPictureBlockHasText)
                return _pictureBlockHasText;
            if (propertyName == dlgMain.msg.pzvLegPictureBlockLayer)
                return _pictureBlockLayerName;
            if (propertyName == dlgMain.msg.pzvLegPictureBlockPath)
                return _pictureBlockPath;
            if (propertyName == dlgMain.msg.pzvLegTextFile)
                return _textFile;
            if (propertyName == dlgMain.msg.pzvLegLegendDescription)
                return _legendDescription;
            return "";
        }

        /// <summary>
        /// Returns true for every recognized name, even when the value is unchanged or rejected,
        /// and false otherwise. The picture-block layer has no branch here, so setting it returns
        /// false; in this class the layer changes through GetLayerControlName.
        /// </summary>
        internal override bool SetPropertyValue(string propertyName, object propertyValue)
        {
            string value = propertyValue.ToString();
            if (propertyName == dlgMain.msg.pzvLegUseColumns)
            {
                // GetStringBool turns the grid's text into a bool. Only a real change toggles the
                // dependent properties, rebinds the bag and marks the item dirty.
                if (_useColumns != GetStringBool(value))
                {
                    _useColumns = GetStringBool(value);
                    EnableProperty(dlgMain.msg.pzvLegColumnLength, _useColumns);
                    EnableProperty(dlgMain.msg.pzvLegColumnDistance, _useColumns);
                    // The bag is reassigned to the grid after the enable states change.
                    ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = propBag;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            if (propertyName == dlgMain.msg.pzvLegColumnLength)
            {
                // Equality is tested on the raw text before CheckStringDouble, which takes value
                // by ref, so whatever it leaves in value is what gets stored. A rejected text
                // leaves the field and the dirty state untouched. For example, typing "450.0" when
                // the field already holds "450.0" changes nothing.
                if ((_columnLength != value) && CheckStringDouble(ref value))
                {
                    _columnLength = value;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            if (propertyName == dlgMain.msg.pzvLegColumnDistance)
            {
                if ((_columnDistance != value) && CheckStringDouble(ref value))
                {
                    _columnDistance = value;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            if (propertyName == dlgMain.msg.pzvLegUseBlockPicture)
            {
                // Works like the column switch, but toggles the four block-picture properties:
                // scale, has-text, layer and path.
                if (_useBlockPicture != GetStringBool(value))
                {
                    _useBlockPicture = GetStringBool(value);
                    EnableProperty(dlgMain.msg.pzvLegPictureBlockScale, _useBlockPicture);
                    EnableProperty(dlgMain.msg.pzvLegPictureBlockHasText, _useBlockPicture);
                    EnableProperty(dlgMain.msg.pzvLegPictureBlockLayer, _useBlockPicture);
                    EnableProperty(dlgMain.msg.pzvLegPictureBlockPath, _useBlockPicture);
                    ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = propBag;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            if (propertyName == dlgMain.msg.pzvLegPictureBlockScale)
            {
                if ((_pictureBlockScale != value) && CheckStringDouble(ref value))
                {
                    _pictureBlockScale = value;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            if (propertyName == dlgMain.msg.pzvLegPictureBlockHasText)
            {
                if (_pictureBlockHasText != GetStringBool(value))
                {
                    _pictureBlockHasText = GetStringBool(value);
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            // Path, text file and description are stored as typed, with no validation beyond the
            // change check.
            if (propertyName == dlgMain.msg.pzvLegPictureBlockPath)
            {
                if (_pictureBlockPath != value)
                {
                    _pictureBlockPath = value;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            if (propertyName == dlgMain.msg.pzvLegTextFile)
            {
                if (_textFile != value)
                {
                    _textFile = value;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            if (propertyName == dlgMain.msg.pzvLegLegendDescription)
            {
                if (_legendDescription != value)
                {
                    _legendDescription = value;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Passes the current item's path, sb and sCount to the host callback to get a layer
        /// control name. It returns true whenever the callback returns true, whether or not the
        /// name changed. It returns false when the callback returns false or anything throws,
        /// including the NullReferenceException from a null cshItem.
        /// </summary>
        internal override bool GetLayerControlName(StringBuilder sb, int sCount)
        {
            try
            {
                if (ARXCallPZVLeg.Manager_CB_GetLayerControlName(cshItem.Path, sb, sCount))
                {
                    string name = sb.ToString();
                    if (_pictureBlockLayerName != name)
                    {
                        _pictureBlockLayerName = name;
                        // The key is first set to the name, so it still holds a usable value if
                        // the name-to-key lookup fails, throws or returns empty. For example,
                        // picking "Walls" with a lookup that returns "K1" leaves the name "Walls"
                        // and the key "K1".
                        _pictureBlockLayerKey = _pictureBlockLayerName;
                        hasChanged = true;
                        ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                        try
                        {
                            if (_pictureBlockLayerName != "")
                            {
                                StringBuilder sb2 = new StringBuilder(256);
                                if (ARXCallPZVLeg.Manager_CB_GetPZVLegLayerKeyByName(_pictureBlockLayerName, sb2, 256))
                                {
                                    if (sb2.ToString() != "")
                                        _pictureBlockLayerKey = sb2.ToString();
                                }
                            }
                        }
                        catch
                        { }
                    }
                    return true;
                }
            }
            catch
            { }
            return false;
        }

        /// <summary>
        /// Does nothing at all when the file does not exist, and also leaves hasChanged and the
        /// save menu as they were. Otherwise it replaces the shared iniFile field, so later saves
        /// without a path go to this file.
        /// </summary>
        internal void SaveItemDescription(string iniFilePath, bool askUser, bool writeFile)
        {
            if (System.IO.File.Exists(iniFilePath))
            {
                iniFile = new IniFile(iniFilePath);
                SaveItemDescription(askUser, writeFile);
            }
        }

        /// <summary>
        /// With a null iniFile nothing is written, but the dirty flag and save menu are still
        /// cleared.
        /// </summary>
        internal void SaveItemDescription(bool askUser, bool writeFile)
        {
            if (iniFile != null)
            {
                string strMsg = dlgMain.msg.msgPropertyDescChanged1 + dlgMain.msg.ctrlPZVLegGeneral + dlgMain.msg.msgPropertyDescChanged2 + " " + dlgMain.msg.msgSaveChanges;
                // Without askUser no prompt is shown. Declining the prompt also clears the dirty
                // state, while the fields keep their edited values.
                if (!askUser || (MessageBox.Show(strMsg, dlgMain.msg.msgProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                {
                    iniFile.Refresh();
                    SaveItemBool("Use_Columns", _useColumns);
                    SaveItemString("Column_Length", _columnLength);
                    SaveItemString("Column_Distance", _columnDistance);
                    SaveItemBool("Block_Picture", _useBlockPicture);
                    SaveItemString("PictureBlock_Scale", _pictureBlockScale);
                    SaveItemBool("PictureBlock_HasText", _pictureBlockHasText);
                    // Writes the key, not the displayed name, so the value read back in SetCShItem
                    // can be looked up again.
                    SaveItemString("PictureBlock_Layer", _pictureBlockLayerKey);
                    SaveItemString("PictureBlock_Path", _pictureBlockPath);
                    SaveItemString("Text_File", _textFile);
                    SaveItemString("LegendeDescription", _legendDescription);
                    // Flush is called only when writeFile is true; otherwise the values are only
                    // set on the iniFile object.
                    if (writeFile)
                        iniFile.Flush();
                }
            }
            hasChanged = false;
            ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(false);
            return;
        }

        /// <summary>
        /// These property setters write the fields directly. They do not mark the item dirty,
        /// enable the save menu or update the enable states.
        /// </summary>
        public bool UseColumns
        {
            get { return _useColumns; }
            set { _useColumns = value; }
        }

        public string ColumnLength
        {
            get { return _columnLength; }
            set { _columnLength = value; }
        }

        public string ColumnDistance
        {
            get { return _columnDistance; }
            set { _columnDistance = value; }
        }

        public bool UseBlockPicture
        {
            get { return _useBlockPicture; }
            set { _useBlockPicture = value; }
        }

        public string PictureBlockScale
        {
            get { return _pictureBlockScale; }
            set { _pictureBlockScale = value; }
        }

        public bool PictureBlockHasText
        {
            get { return _pictureBlockHasText; }
            set { _pictureBlockHasText = value; }
        }


        /// <summary>
        /// Reads and writes only the display name. The key, which is what SaveItemDescription
        /// stores, is left unchanged.
        /// </summary>
        public string PictureBlockLayer
        {
            get { return _pictureBlockLayerName; }
            set { _pictureBlockLayerName = value; }
        }
        public string PictureBlockPath
        {
            get { return _pictureBlockPath; }
            set { _pictureBlockPath = value; }
        }

        public string TextFile
        {
            get { return _textFile; }
            set { _textFile = value; }
        }

        public string LegendDescription
        {
            get { return _legendDescription; }
            set { _legendDescription = value; }
        }
    }
}
