/*
 * Shows and edits a building file's properties in the property grid. It extends the shared base
 * with seven layer names and a description stored inside the building file as lines. SetCShItem
 * loads an item: it points the base at Building.ini in the item's folder, reads the building file
 * into lineFile and fills every cached value. ReadItemDescription runs after lineFile is replaced
 * because it records houseLineNr, which SaveItemDescription later overwrites. Layer names come
 * from an external call on a path built by GetLayerPathName, with the ini Layer section as
 * fallback.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.IO;
using System.Windows.Forms;

using SYBETO.IO.IniFile;
using ExplorerControls;
using WizardDialogLib;
using DockingControls;
using SYBETO.UI.Pzv;

namespace SYBETO.UI.Manager
{
    /// <summary>
    /// Klasse zur Anzeige und Manipulation der Attribute von SYBETO_Haus-Pfaden
    /// - Hauptklasse für SYBETO3D/PropertiesHouse.cs
    /// </summary>
    public class PropertiesHouse : PropertiesMain
    {
        /// <summary>
        /// Lines of the current building file, replaced on every SetCShItem with an item; the
        /// description read and the description save both address it by index.
        /// </summary>
        protected LineFile lineFile;
        /// <summary>
        /// Index of the description line: one past the first line whose trimmed text equals
        /// itemName. 0 means no match; it can serve as that marker because a description can never
        /// sit at index 0.
        /// </summary>
        protected int houseLineNr;

        /// <summary>
        /// Cached layer names, one per layer row. SetCShItem and the three-argument
        /// GetLayerControlName fill them, and GetPropertyValue serves them to the grid.
        /// </summary>
        protected string _wallLayerName;
        protected string _baseLineLayerName;
        protected string _roofLineLayerName;
        protected string _roofLayerName;
        protected string _borderLayerName;
        protected string _windowLayerName;
        protected string _distAreaLayerName;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dlgMain"></param>
        public PropertiesHouse(DlgMain dlgMain)
        {
            // dlgMain is assigned before the two calls because CreatePropertyBag reads its message
            // strings. The implicit parameterless base constructor has already run InitAttributes
            // once, dispatched to the override below, before dlgMain was set. That works only
            // because InitAttributes does not touch dlgMain.
            this.dlgMain = dlgMain;
            InitAttributes();
            CreatePropertyBag();
        }

        /// <summary>
        /// Initialisierung aller Felder der Klasse
        /// </summary>
        internal override void InitAttributes()
        {
            base.InitAttributes();
            // SetIniFilePath joins this name to the item's folder, so every later ini read and
            // write in this class targets Building.ini.
            this.iniFileName = "Building.ini";
            // Returned by GetSectionDescKey. The description methods that would read this section
            // are overridden here to use the building file instead.
            this.sectionDescKey = "NoKey";
        }

        /// <summary>
        /// Aufbau der Property Tabelle
        /// </summary>
        internal override void CreatePropertyBag()
        {
            // The base adds the file name, description, link and folder-description rows first.
            // This override appends the layer and default-layer rows plus seven building layer
            // rows, all read-only, then binds the bag to the property grid. Each row's display
            // name must equal the string GetPropertyValue compares against, because the bag's
            // GetValue event passes only that name.
            base.CreatePropertyBag();

            // Current layer row. Its value is _currentLayerName, served by the base
            // GetPropertyValue, and the base SetPropertyValue accepts writes to this name without
            // storing anything.
            PropertySpec proFileName = new PropertySpec(
                dlgMain.msg.propLayer,
                typeof(string),
                dlgMain.msg.propSectionGeneral,
                dlgMain.msg.propLayerDesc,
                "",
                typeof(LayerNameEditor),
                typeof(System.ComponentModel.StringConverter));

            proFileName.Attributes = new Attribute[] { ReadOnlyAttribute.Yes };
            this.propBag.Properties.Add(proFileName);

            // Default layer row in the folder category; its value is _defaultLayerName, looked up
            // through DefaultLayer.xxx in the item's folder.
            PropertySpec proDefaultLayerName = new PropertySpec(
                dlgMain.msg.propDefaultLayer,
                typeof(string),
                dlgMain.msg.propSectionFolder,
                dlgMain.msg.propDefaultLayerDesc,
                "",
                typeof(DefaultLayerNameEditor),
                typeof(System.ComponentModel.StringConverter));

            proDefaultLayerName.Attributes = new Attribute[] { ReadOnlyAttribute.Yes };
            this.propBag.Properties.Add(proDefaultLayerName);

            // Hauswand-Zeichen-Layer
            PropertySpec proHouseWallLayer = new PropertySpec(
               dlgMain.msg.propHouseWallLayer,
               typeof(string),
               dlgMain.msg.propSectionLayer,
               dlgMain.msg.propHouseWallLayerDesc,
                "",
               typeof(LayerNameEditor),
               typeof(System.ComponentModel.StringConverter));

            // Assigning ReadOnlyAttribute.Yes as the attribute array keeps the user from typing
            // into the row; the same is done for each layer row below.
            proHouseWallLayer.Attributes = new Attribute[] { ReadOnlyAttribute.Yes };
            this.propBag.Properties.Add(proHouseWallLayer);

            // Basis-Linie-Layer
            PropertySpec proHouseBaseLayer = new PropertySpec(
               dlgMain.msg.propHouseBaseLayer,
               typeof(string),
               dlgMain.msg.propSectionLayer,
               dlgMain.msg.propHouseBaseLayerDesc,
                "",
               typeof(LayerNameEditor),
               typeof(System.ComponentModel.StringConverter));

            proHouseBaseLayer.Attributes = new Attribute[] { ReadOnlyAttribute.Yes };
            this.propBag.Properties.Add(proHouseBaseLayer);

            // Dachlinie-Layer
            PropertySpec proHouseRoofLineLayer = new PropertySpec(
               dlgMain.msg.propHouseRoofLineLayer,
               typeof(string),
               dlgMain.msg.propSectionLayer,
               dlgMain.msg.propHouseRoofLineLayerDesc,
                "",
               typeof(LayerNameEditor),
               typeof(System.ComponentModel.StringConverter));

            proHouseRoofLineLayer.Attributes = new Attribute[] { ReadOnlyAttribute.Yes };
            this.propBag.Properties.Add(proHouseRoofLineLayer);

            // Dachflächen-Layer
            PropertySpec proHouseRoofLayer = new PropertySpec(
               dlgMain.msg.propHouseRoofLayer,
               typeof(string),
               dlgMain.msg.propSectionLayer,
               dlgMain.msg.propHouseRoofLayerDesc,
                "",
               typeof(LayerNameEditor),
               typeof(System.ComponentModel.StringConverter));

            proHouseRoofLayer.Attributes = new Attribute[] { ReadOnlyAttribute.Yes };
            this.propBag.Properties.Add(proHouseRoofLayer);

            // Dachgesimslinien-Layer
            PropertySpec proHouseBorderLayer = new PropertySpec(
               dlgMain.msg.propHouseBorderLayer,
               typeof(string),
               dlgMain.msg.propSectionLayer,
               dlgMain.msg.propHouseBorderLayerDesc,
                "",
               typeof(LayerNameEditor),
               typeof(System.ComponentModel.StringConverter));

            proHouseBorderLayer.Attributes = new Attribute[] { ReadOnlyAttribute.Yes };
            this.propBag.Properties.Add(proHouseBorderLayer);

            // Fenster-Layer
            PropertySpec proHouseWindowLayer = new PropertySpec(
               dlgMain.msg.propHouseWindowLayer,
               typeof(string),
               dlgMain.msg.propSectionLayer,
               dlgMain.msg.propHouseWindowLayerDesc,
                "",
               typeof(LayerNameEditor),
               typeof(System.ComponentModel.StringConverter));

            proHouseWindowLayer.Attributes = new Attribute[] { ReadOnlyAttribute.Yes };
            this.propBag.Properties.Add(proHouseWindowLayer);

            // Abstands-Berechnungs-Fläche-Layer
            PropertySpec proHouseDistAreaLayer = new PropertySpec(
               dlgMain.msg.propHouseDistAreaLayer,
               typeof(string),
               dlgMain.msg.propSectionLayer,
               dlgMain.msg.propHouseDistAreaLayerDesc,
                "",
               typeof(LayerNameEditor),
               typeof(System.ComponentModel.StringConverter));

            proHouseDistAreaLayer.Attributes = new Attribute[] { ReadOnlyAttribute.Yes };
            this.propBag.Properties.Add(proHouseDistAreaLayer);

            // Eigenschaften ans Anzeigefeld binden
            this.dlgMain.ctrlDockingManager.ctrlPropertyPanel.ctrlPropertyGrid.SelectedObject = this.propBag;
        }

        /// <summary>
        /// Gibt den Wert einer Eigenschaft anhand des Namens zurück
        /// </summary>
        /// <param name="propertyName">Name der Eigenschaft</param>
        /// <returns></returns>
        internal override Object GetPropertyValue(string propertyName)
        {
            // Base rows are answered first. A null from the base means the name was not one of its
            // rows, or was the file name with no item selected, so the seven layer names are tried
            // next. A name matching none of them yields an empty string rather than null, giving a
            // blank cell in the grid.
            Object retVal = base.GetPropertyValue(propertyName);

            if (retVal != null)
            {
                return retVal;
            }
            else if (propertyName == dlgMain.msg.propHouseWallLayer)
            {
                return this._wallLayerName;
            }
            else if (propertyName == dlgMain.msg.propHouseBaseLayer)
            {
                return this._baseLineLayerName;
            }
            else if (propertyName == dlgMain.msg.propHouseRoofLineLayer)
            {
                return this._roofLineLayerName;
            }
            else if (propertyName == dlgMain.msg.propHouseRoofLayer)
            {
                return this._roofLayerName;
            }
            else if (propertyName == dlgMain.msg.propHouseBorderLayer)
            {
                return this._borderLayerName;
            }
            else if (propertyName == dlgMain.msg.propHouseWindowLayer)
            {
                return this._windowLayerName;
            }
            else if (propertyName == dlgMain.msg.propHouseDistAreaLayer)
            {
                return this._distAreaLayerName;
            }

            return "";
        }

        /// <summary>
        /// Setzt einen neuen Wert einer Eigenschaft anhand des Namens
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        internal override bool SetPropertyValue(string propertyName, Object propertyValue)
        {
            // Names the base knows are consumed there, including read-only ones it accepts without
            // storing. The remaining names only update the cached field: nothing is written to the
            // building file or the ini file. False tells the caller the name is unknown.
            if (base.SetPropertyValue(propertyName, propertyValue))
            {
                return true;
            }

            // For any name the base did not handle, a null value throws here, and a value that is
            // not a string throws at the casts below.
            string sValue = propertyValue.ToString();

            if (propertyName == dlgMain.msg.propHouseWallLayer)
            {
                this._wallLayerName = (String)propertyValue;
                return true;
            }
            else if (propertyName == dlgMain.msg.propHouseBaseLayer)
            {
                this._baseLineLayerName = (String)propertyValue;
                return true;
            }
            else if (propertyName == dlgMain.msg.propHouseRoofLineLayer)
            {
                this._roofLineLayerName = (String)propertyValue;
                return true;
            }
            else if (propertyName == dlgMain.msg.propHouseRoofLayer)
            {
                this._roofLayerName = (String)propertyValue;
                return true;
            }
            else if (propertyName == dlgMain.msg.propHouseBorderLayer)
            {
                this._borderLayerName = (String)propertyValue;
                return true;
            }
            else if (propertyName == dlgMain.msg.propHouseWindowLayer)
            {
                this._windowLayerName = (String)propertyValue;
                return true;
            }
            else if (propertyName == dlgMain.msg.propHouseDistAreaLayer)
            {
                this._distAreaLayerName = (String)propertyValue;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Setzt den aktuellen Pfad
        /// </summary>
        /// <param name="cshItem"></param>
        public override void SetCShItem(CShItem cshItem)
        {
            // Follows the base version, adding the line-file load and the seven layer reads. A
            // null item only clears the reference and leaves every cached value as it was.
            this.cshItem = cshItem;

            if (this.cshItem != null)
            {
                // For a building file, the ini lives in its folder and itemName is the file name
                // without extension. For a directory, the directory holds the ini and itemName is
                // empty. A path that is neither keeps the previous ini file and itemName.
                if (File.Exists(cshItem.Path))
                {
                    // Dateiname mit Pfadname?
                    this.SetIniFilePath(Path.GetDirectoryName(cshItem.Path));
                    this.itemName = Path.GetFileNameWithoutExtension(cshItem.Path);
                }
                else if (Directory.Exists(cshItem.Path))
                {
                    // Directoryname mit Pfadname?
                    this.SetIniFilePath(cshItem.Path);
                    this.itemName = "";
                }

                // Gebäudedatei zeilenweise einlesen
                lineFile = new LineFile(cshItem.Path);


                // lineFile has just been replaced, and this read scans it and sets houseLineNr for
                // later saves. The other reads use the ini file set above or the external layer
                // lookup.
                _description = ReadItemDescription();
                _currentLayerName = ReadLayerName();
                _hyperLink1 = ReadItemLink(1);
                _hyperLink2 = ReadItemLink(2);
                _folderDescription = ReadFolderDescription();
                _defaultLayerName = ReadDefaultLayerName();

                // Each read derives a suffixed block path from the building path. For
                // C:\P\Haus1.bld, the wall layer is looked up on C:\P\Haus1____WAND.bld, with ini
                // key Haus1____WAND as fallback.
                _wallLayerName = ReadLayerName(dlgMain.msg.propHouseWallLayer);
                _baseLineLayerName = ReadLayerName(dlgMain.msg.propHouseBaseLayer);
                _roofLineLayerName = ReadLayerName(dlgMain.msg.propHouseRoofLineLayer);
                _roofLayerName = ReadLayerName(dlgMain.msg.propHouseRoofLayer);
                _borderLayerName = ReadLayerName(dlgMain.msg.propHouseBorderLayer);
                _windowLayerName = ReadLayerName(dlgMain.msg.propHouseWindowLayer);
                _distAreaLayerName = ReadLayerName(dlgMain.msg.propHouseDistAreaLayer);

            }
        }

        /// <summary>
        /// Liest die Gebäudebeschreibung aus
        /// </summary>
        /// <returns></returns>
        protected override string ReadItemDescription()
        {
            // Scans from the top for the first line whose trimmed text equals itemName and takes
            // the following line as the description. It then decodes the two-character sequences
            // /r and /n back into line breaks. With lines "Haus1" and "Wand/nDach" and itemName
            // Haus1, houseLineNr becomes 1 and the result is Wand, a line break, Dach. For a
            // directory itemName is empty, so the first blank line matches.
            string pDesc;
            // Beschreibung nach Gebaeudenamen suchen
            this.houseLineNr = 0;

            if (lineFile != null)
            {
                for (int i = 0; i < lineFile.GetLineCount(); i++)
                {
                    if (lineFile.GetLine(i).Trim() == itemName)
                    {
                        this.houseLineNr = i + 1; // HouseDescription ist in der darauf folgenden Zeile
                        break;
                    }
                }
                // Rejects no match (0) and a name on the last line, where houseLineNr equals the
                // line count and no following line exists. houseLineNr keeps that value, and
                // SaveItemDescription checks the same range again.
                if (this.houseLineNr > 0 && this.houseLineNr < this.lineFile.GetLineCount())
                {
                    pDesc = this.lineFile.GetLine(this.houseLineNr);
                    pDesc = pDesc.Replace("/r", "\r");
                    pDesc = pDesc.Replace("/n", "\n");
                    return pDesc;
                }
            }

            return "";
        }

        /// <summary>
        /// Reads another building's description without disturbing the current item. The file and
        /// name come from itemPath, and the local lineFile and itemName hide the fields, so
        /// houseLineNr stays unchanged. The search and decoding match the parameterless version.
        /// </summary>
        internal override string ReadItemDescription(string itemPath)
        {
            string pDesc;
            string itemName = Path.GetFileNameWithoutExtension(itemPath);
            int itemLine = 0;

            LineFile lineFile = new LineFile(itemPath);

            if (lineFile != null)
            {
                // Beschreibung nach Gebaeudenamen suchen
                for (int i = 0; i < lineFile.GetLineCount(); i++)
                {
                    if (lineFile.GetLine(i).Trim() == itemName)
                    {
                        itemLine = i + 1; // HouseDescription ist in der darauf folgenden Zeile
                        break;
                    }
                }
                if (itemLine > 0 && itemLine < lineFile.GetLineCount())
                {
                    pDesc = lineFile.GetLine(itemLine);
                    pDesc = pDesc.Replace("/r", "\r");
                    pDesc = pDesc.Replace("/n", "\n");
                    return pDesc;
                }
            }

            return "";
        }

        /// <summary>
        /// Sichert die Gebäudebeschreibung
        /// </summary>
        /// <param name="pDescription"></param>
        protected override void SaveItemDescription(string pDescription)
        {
            // houseLineNr must still point inside the file as found by the last
            // ReadItemDescription. Without a matching name line nothing is saved, and no new line
            // is added.
            if (this.lineFile != null && this.cshItem != null &&
                this.houseLineNr > 0 && this.houseLineNr < this.lineFile.GetLineCount())
            {
                string msg = dlgMain.msg.msgPropertyDescChanged1 + itemName +
                    dlgMain.msg.msgPropertyDescChanged2 + " " +
                    dlgMain.msg.msgSaveChanges;

                // Writes only after the user answers Yes. Line breaks are encoded as /r and /n so
                // the description stays on its single line below the name line, which is left as
                // it is.
                if (MessageBox.Show(msg, dlgMain.msg.msgProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    pDescription = pDescription.Replace("\r", "/r");
                    pDescription = pDescription.Replace("\n", "/n");

                    // nach Gebaeudenamen suchen
                    this.lineFile.SetLine(houseLineNr, pDescription);
                    this.lineFile.Flush();
                }
            }
        }

        /// <summary>
        /// Liest den Layer des Blocks in der DWG aus
        /// </summary>
        /// <returns></returns>
        protected string ReadLayerName(string propertyName)
        {
            // Tries the external lookup on the suffixed block path with a 256-character buffer. If
            // that fails or throws, the ini Layer section is read with the suffixed file name as
            // key, such as Haus1____WAND, the keys RemoveItemDescComplete deletes. Without an ini
            // file the result stays empty.
            string layerName = "";

            string layerPath = GetLayerPathName(propertyName);
            string itemName = Path.GetFileNameWithoutExtension(layerPath);

            // Layer aus Block-Inhalt auslesen (ArxNet-Opertion)
            System.Text.StringBuilder sb = new System.Text.StringBuilder(256);

            if (this.GetLayerName(layerPath, sb, 256))
            {
                layerName = sb.ToString();
            }
            else if (iniFile != null)
            {
                // Layer aus der Ini-Datei lesen
                layerName = iniFile.GetValue("Layer", itemName);
            }

            return layerName;
        }

        internal string GetLayerPathName(string propertyName)
        {
            // Übergabewerte für ARXCall ermitteln (z.B. BeispieldwgName.bld_WAND -> suche in *.ini nach BeispieldwgName.bld____WAND (4 Underscores))
            string path = this.cshItem.Path;
            // Maps a layer row to its fixed suffix and inserts four underscores plus that suffix
            // just before the first .bld in the full path, matched case-insensitively.
            // C:\P\Haus1.BLD with the roof row becomes C:\P\Haus1____DACH.BLD. The current layer
            // row returns an empty path. An unknown name, a path without .bld, or .bld at index 0
            // returns the item path unchanged. cshItem must be set, since its Path is read before
            // any check.
            string layerName = "";

            if (propertyName == dlgMain.msg.propLayer) // Layername ohne Haus-Anhang
            {
                return "";
            }
            else if (propertyName == dlgMain.msg.propHouseWallLayer)
            {
                layerName = "WAND";
            }
            else if (propertyName == dlgMain.msg.propHouseBaseLayer)
            {
                layerName = "GRUNDRISS";
            }
            else if (propertyName == dlgMain.msg.propHouseRoofLineLayer)
            {
                layerName = "DACHGRUNDRISS";
            }
            else if (propertyName == dlgMain.msg.propHouseRoofLayer)
            {
                layerName = "DACH";
            }
            else if (propertyName == dlgMain.msg.propHouseBorderLayer)
            {
                layerName = "GESCHOSS";
            }
            else if (propertyName == dlgMain.msg.propHouseWindowLayer)
            {
                layerName = "FENSTER";
            }
            else if (propertyName == dlgMain.msg.propHouseDistAreaLayer)
            {
                layerName = "ABSTAND";
            }

            // Übergabewerte für ARXCall ermitteln (z.B. BeispieldwgName.bld -> BeispieldwgName.bld____WAND)
            int indexBldExt = this.cshItem.Path.IndexOf(".bld", 0, StringComparison.CurrentCultureIgnoreCase);

            if (indexBldExt > 0 && layerName != "")
            {
                path = this.cshItem.Path.Insert(indexBldExt, "____" + layerName);
            }

            return path;
        }

        /// <summary>
        /// Asks the external house call to fill sb with the layer of the block file. Any exception
        /// is swallowed and reported as false, so ReadLayerName falls back to the ini entry.
        /// </summary>
        internal override bool GetLayerName(string blockPath, System.Text.StringBuilder sb, int sCount)
        {
            try
            {
                return ARXCallHouse.Manager_CB_GetLayerName(blockPath, sb, sCount);
            }
            catch
            {
            }

            return false;
        }
        /// <summary>
        /// Fills sb through the external control-name call for blockPath and stores the result in
        /// the layer field chosen by propertyName. It returns true only when the call succeeds and
        /// the name is one of the seven layer rows. For any other name sb is filled but no field
        /// changes, and exceptions become false.
        /// </summary>
        internal virtual bool GetLayerControlName(string blockPath, System.Text.StringBuilder sb, string propertyName, int sCount)
        {
            try
            {
                if (ARXCallHouse.Manager_CB_GetLayerControlName(blockPath, sb, sCount))
                { 
                    string layerName = sb.ToString();

                    if (propertyName == dlgMain.msg.propHouseWallLayer)
                    {
                        _wallLayerName = layerName;
                        return true;
                    }
                    else if (propertyName == dlgMain.msg.propHouseBaseLayer)
                    {
                        _baseLineLayerName = layerName;
                        return true;
                    }
                    else if (propertyName == dlgMain.msg.propHouseRoofLineLayer)
                    {
                        _roofLineLayerName = layerName;
                        return true;
                    }
                    else if (propertyName == dlgMain.msg.propHouseRoofLayer)
                    {
                        _roofLayerName = layerName;
                        return true;
                    }
                    else if (propertyName == dlgMain.msg.propHouseBorderLayer)
                    {
                        _borderLayerName = layerName;
                        return true;
                    }
                    else if (propertyName == dlgMain.msg.propHouseWindowLayer)
                    {
                        _windowLayerName = layerName;
                        return true;
                    }
                    else if (propertyName == dlgMain.msg.propHouseDistAreaLayer)
                    {
                        _distAreaLayerName = layerName;
                        return true;
                    }
                }
            }
            catch
            {
            }

            return false;
        }
        /// <summary>
        /// Same external call on the current item's path, storing the result as the current layer;
        /// with no item selected the null access is caught and reported as false.
        /// </summary>
        internal override bool GetLayerControlName(System.Text.StringBuilder sb, int sCount)
        {
            try
            {
                if (ARXCallHouse.Manager_CB_GetLayerControlName(this.cshItem.Path, sb, sCount))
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

        /// <summary>
        /// Uses DefaultLayer.xxx in the ini folder as the block path and stores the result as the
        /// default layer; with an empty folder the bare file name is passed.
        /// </summary>
        internal override bool GetDefaultLayerControlName(System.Text.StringBuilder sb, int sCount)
        {
            try
            {
                if (ARXCallHouse.Manager_CB_GetLayerControlName(Path.Combine(iniFilePath, "DefaultLayer.xxx"), sb, sCount))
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

        /// <summary>
        /// Deletes the building's own Layer entry and the seven suffixed entries. The suffixes must
        /// stay in step with GetLayerPathName, or entries for a newly added layer would remain. The
        /// description line in the building file is not touched.
        /// </summary>
        internal override void RemoveItemDescComplete()
        {
            if (this.iniFile != null && this.cshItem != null)
            {
                iniFile.Refresh();
                iniFile.RemoveValue("Layer", itemName);
                iniFile.RemoveValue("Layer", itemName + "____WAND");
                iniFile.RemoveValue("Layer", itemName + "____DACH");
                iniFile.RemoveValue("Layer", itemName + "____GRUNDRISS");
                iniFile.RemoveValue("Layer", itemName + "____DACHGRUNDRISS");
                iniFile.RemoveValue("Layer", itemName + "____GESCHOSS");
                iniFile.RemoveValue("Layer", itemName + "____FENSTER");
                iniFile.RemoveValue("Layer", itemName + "____ABSTAND");
                iniFile.Flush();
            }
        }

        /// <summary>
        /// Plain accessors for the cached layer names: setting one changes only memory, not the
        /// building or ini file, and the grid sees the new value on its next read.
        /// </summary>
        public string WallLayerName
        {
            get
            {
                return _wallLayerName;
            }
            set
            {
                _wallLayerName = value;
            }
        }

        public string BaseLineLayerName
        {
            get
            {
                return _baseLineLayerName;
            }
            set
            {
                _baseLineLayerName = value;
            }
        }

        public string RoofLineLayerName
        {
            get
            {
                return _roofLineLayerName;
            }
            set
            {
                _roofLineLayerName = value;
            }
        }

        public string RoofLayerName
        {
            get
            {
                return _roofLayerName;
            }
            set
            {
                _roofLayerName = value;
            }
        }

        public string BorderLayerName
        {
            get
            {
                return _borderLayerName;
            }
            set
            {
                _borderLayerName = value;
            }
        }

        public string WindowLayerName
        {
            get
            {
                return _windowLayerName;
            }
            set
            {
                _windowLayerName = value;
            }
        }

        public string DistAreaLayerName
        {
            get
            {
                return _distAreaLayerName;
            }
            set
            {
                _distAreaLayerName = value;
            }
        }
    }
}
