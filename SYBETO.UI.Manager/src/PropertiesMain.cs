/*
 * Holds the state behind the property grid for one selected explorer item: its path, the ini file
 * in its folder, and cached description, link, folder and layer values. SetCShItem picks the ini
 * location from the path and reads every value into the cache. The PropertyBag raises GetValue and
 * SetValue, which route by display name to GetPropertyValue and SetPropertyValue. Editable changes
 * are written only after a Yes in a confirmation box. Here the layer lookups return false, so
 * layer values stay empty unless a derived class overrides them.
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

namespace SYBETO.UI.Manager
{
    /// <summary>
    /// Klasse zur Anzeige und Manipulation der Attribute von SYBETO_Projekt/Haus/HLZC-Pfaden
    /// - Hauptklasse für SYBETO3D/Properties_Project.cs
    /// - Hauptklasse für SYBETO3D/Properties_House.cs
    /// - Hauptklasse für SYBETO3D/Properties_HLZC.cs
    /// </summary>
    public class PropertiesMain
    {
        /// <summary>
        /// Created by CreatePropertyBag with this object as owner; its events call back into
        /// GetPropertyValue and SetPropertyValue.
        /// </summary>
        internal PropertyBag propBag;
        protected DlgMain dlgMain;

        /// <summary>
        /// Selected item, null until SetCShItem receives one; the item save methods do nothing
        /// while it is null.
        /// </summary>
        protected CShItem cshItem;
        /// <summary>
        /// File name without extension for a file, empty for a directory; used as the key in the
        /// description, link and Layer sections.
        /// </summary>
        protected string itemName;
        protected string iniFileName;
        protected string iniFilePath;
        /// <summary>
        /// Rebuilt by SetIniFilePath and SetIniFileName from iniFilePath and iniFileName. It is
        /// null after InitAttributes, which makes the read methods return empty strings.
        /// </summary>
        protected IniFile iniFile;
        protected string sectionDescKey;
        /// <summary>
        /// Prefix of the link sections: link 1 is read from section Link1 and link 2 from Link2,
        /// each keyed by itemName.
        /// </summary>
        protected string sectionLinkKey;
        
        // Aktuelle Eigenschaften
        protected string _description;
        /// <summary>
        /// Cached values served to the grid. They change through SetCShItem, the SetPropertyValue
        /// branches, the control-name lookups or the public setters, not when the files change on
        /// disk.
        /// </summary>
        protected string _currentLayerName;
        protected string _hyperLink1;
        protected string _hyperLink2;
        protected string _folderDescription;
        protected string _defaultLayerName;

        /// <summary>
        /// Constructor 1
        /// </summary>
        public PropertiesMain()
        {
            // Leaves dlgMain null and builds no property bag, since CreatePropertyBag needs
            // dlgMain for its message strings. Derived constructors chain to this one implicitly,
            // so this call dispatches to their InitAttributes override.
            InitAttributes();
        }

        /// <summary>
        /// Constructor 2
        /// </summary>
        /// <param name="dlgMain"></param>
        public PropertiesMain(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;
            InitAttributes();
            CreatePropertyBag();
        }

        /// <summary>
        /// Initialisierung aller Felder der Klasse
        /// </summary>
        internal virtual void InitAttributes()
        {
            // 3D_Master.ini-Datei
            this.iniFileName = "";
            // Resets every field to its empty state; derived overrides call this first and then
            // set their own ini name and description section.
            this.iniFilePath = "";
            this.iniFile = null;

            // Eintrag im Tabellenkopf
            this.sectionDescKey = "";

            // Eintrag im Tabellenkopf
            this.sectionLinkKey = "Link";

            // Aktueller Pfad
            this.cshItem = null;
            this.itemName = "";

            // Aktuelle Eigenschaften
            this._description = "";
            this._currentLayerName = "";
            this._hyperLink1 = "";
            this._hyperLink2 = "";
            this._folderDescription = "";
            this._defaultLayerName = "";
        }

        /// <summary>
        /// Gibt das Explorer-Kontrollelement zur Anzeige und Manipulation der Eigenschaften zurück
        /// </summary>
        /// <returns></returns>
        internal virtual CtrlPropertyGridPanel GetPropertyGridControl()
        {
            // Returns the docked property panel, or null when the object was built without
            // dlgMain.
            if (this.dlgMain != null)
            {
                return this.dlgMain.ctrlDockingManager.ctrlPropertyPanel;
            }

            return null;
        }

        /// <summary>
        /// Aufbau der Property Tabelle
        /// </summary>
        internal virtual void CreatePropertyBag()
        {
            //Create PropertyBag
            this.propBag = new PropertyBag(this);
            // Both handlers are attached before any row is added. The grid fetches every value
            // through GetValue by display name, so a row with no branch in GetPropertyValue shows
            // null.
            this.propBag.GetValue += new PropertySpecEventHandler(this.propBag_GetValue);
            this.propBag.SetValue += new PropertySpecEventHandler(this.propBag_SetValue);

            PropertySpec proFileName = new PropertySpec(
                dlgMain.msg.propFilename,
                typeof(string),
                dlgMain.msg.propSectionGeneral,
                dlgMain.msg.propFilenameDesc,
                "");
            // The file name row is read-only; it shows cshItem.Path, and SetPropertyValue accepts
            // writes to it without storing them.
            proFileName.Attributes = new Attribute[] { ReadOnlyAttribute.Yes };
            this.propBag.Properties.Add(proFileName);
            
            // The multiline editor lets the description contain line breaks; they are stored
            // encoded as /r and /n.
            this.propBag.Properties.Add(new PropertySpec(
                dlgMain.msg.propDescription,
                typeof(string),
                dlgMain.msg.propSectionGeneral,
                dlgMain.msg.propDescriptionDesc,
                "",
                typeof(System.ComponentModel.Design.MultilineStringEditor),
                typeof(System.ComponentModel.StringConverter)));

           this.propBag.Properties.Add(new PropertySpec(
                dlgMain.msg.propHyperLink1,
                typeof(string),
                dlgMain.msg.propSectionLinks,
                dlgMain.msg.propHyperLinkDesc,
                ""));

           this.propBag.Properties.Add(new PropertySpec(
               dlgMain.msg.propHyperLink2,
               typeof(string),
               dlgMain.msg.propSectionLinks,
               dlgMain.msg.propHyperLinkDesc,
               ""));

           this.propBag.Properties.Add(new PropertySpec(
                dlgMain.msg.propFolderDescription,
                typeof(string),
                dlgMain.msg.propSectionFolder,
                dlgMain.msg.propFolderDescriptionDesc,
                ""));
        }

        /// <summary>
        /// Gibt die Namen aller Eigenschaften als Feld zurück
        /// </summary>
        /// <returns></returns>
        internal string[] GetPropertyNames()
        {
            // Names come back in insertion order: base rows first, then any rows a derived class
            // appended.
            string[] propertyNames = new string[this.propBag.Properties.Count];
            
            for (int i = 0; i < this.propBag.Properties.Count; i++)
            {
                propertyNames[i] = this.propBag.Properties[i].Name;
            }

            return propertyNames;
        }

        /// <summary>
        /// Gibt den Wert einer Eigenschaft anhand des Namens zurück
        /// </summary>
        /// <param name="propertyName">Name der Eigenschaft</param>
        /// <returns></returns>
        internal virtual Object GetPropertyValue(string propertyName)
        {
            // Returns null for an unknown name and for the file name while no item is selected;
            // derived classes use that null to continue with their own rows.
            if (propertyName == dlgMain.msg.propFilename && this.cshItem != null)
            {
                    return this.cshItem.Path;
            }
            else if (propertyName == dlgMain.msg.propDescription)
            {
                return this._description;
            }
            else if (propertyName == dlgMain.msg.propLayer)
            {
                return this._currentLayerName;
            }
            else if (propertyName == dlgMain.msg.propHyperLink1)
            {
                return this._hyperLink1;
            }
            else if (propertyName == dlgMain.msg.propHyperLink2)
            {
                return this._hyperLink2;
            }
            else if (propertyName == dlgMain.msg.propFolderDescription)
            {
                return this._folderDescription;
            }
            else if (propertyName == dlgMain.msg.propDefaultLayer)
            {
                return this._defaultLayerName;
            }
        
            return null;
        }

        /// <summary>
        /// Setzt einen neuen Wert einer Eigenschaft anhand des Namens
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        internal virtual bool SetPropertyValue(string propertyName, Object propertyValue)
        {
            // Returns true when the name is one of this class's rows, so a derived class stops
            // there, and read-only rows return true without storing. For editable rows, the cached
            // field is updated and its save runs only when the new string differs. The field keeps
            // the new value even if the user then answers No.
            if (propertyName == dlgMain.msg.propFilename)
            {
                return true;
            }
            else if (propertyName == dlgMain.msg.propDescription)
            {
                // Ist die Aenderung in den Eigenschaften okay?
                if (this._description != (String)propertyValue)
                {
                    this._description = (String)propertyValue;
                    SaveItemDescription(this._description);
                }

                return true;
            }
            else if (propertyName == dlgMain.msg.propLayer)
            {
                return true;
            }
            else if (propertyName == dlgMain.msg.propHyperLink1)
            {
                // Ist die Aenderung in den Eigenschaften okay?
                if (this._hyperLink1 != (String)propertyValue)
                {
                    this._hyperLink1 = (String)propertyValue;
                    SaveItemLink(this._hyperLink1, 1);
                }

                return true;
            }
            else if (propertyName == dlgMain.msg.propHyperLink2)
            {
                // Ist die Aenderung in den Eigenschaften okay?
                if (this._hyperLink2 != (String)propertyValue)
                {
                    this._hyperLink2 = (String)propertyValue;
                    SaveItemLink(this._hyperLink2, 2);
                }

                return true;
            }
            else if (propertyName == dlgMain.msg.propFolderDescription)
            {
                // Ist die Aenderung in den Eigenschaften okay?
                if (this._folderDescription != (String)propertyValue)
                {
                    this._folderDescription = (String)propertyValue;
                    SaveFolderDescription(this._folderDescription);
                }

                return true;
            }
            else if (propertyName == dlgMain.msg.propDefaultLayer)
            {
                return true;
            }

            return false;
        }

        /* Gibt den Abschnitttitel der Ini-Datei zurück, der die Beschreibungsschlüssel enthält */
        public string GetSectionDescKey()
        {
            return this.sectionDescKey;
        }

        /* Gibt den Namen der 3D_Master.ini-Datei zurück */
        public string GetIniFileName()
        {
            return this.iniFileName;
        }

        /* Setzt den Namen der 3D_Master.ini-Datei */
        public void SetIniFileName(string pIniFileName)
        {

            // Only a changed name rebuilds the ini file. The folder and name are joined with a
            // backslash unless the folder is empty or already ends with one: C:\P with
            // Building.ini gives C:\P\Building.ini, and an empty folder gives Building.ini.
            if (this.iniFileName != pIniFileName)
            {
                this.iniFileName = pIniFileName;

                if (iniFilePath.Length > 0 && !iniFilePath.EndsWith("\\"))
                {
                    this.iniFile = new IniFile(iniFilePath + "\\" + iniFileName);
                }
                else
                {
                    this.iniFile = new IniFile(iniFilePath + iniFileName);
                }
            }
         }

        /* Setzt den Pfadnamen der 3D_Master.ini-Datei */
        public void SetIniFilePath(string pIniFilePath)
        {
            // Rebuilds the ini file on every call with the current iniFileName, so the name must
            // be set before the folder. C:\P and C:\P\ both give C:\P\Building.ini, while an empty
            // folder gives \Building.ini. A null folder throws at EndsWith.
            this.iniFilePath = pIniFilePath;

            if (!iniFilePath.EndsWith("\\"))
            {
                this.iniFile = new IniFile(iniFilePath + "\\" + iniFileName);
            }
            else
            {
                this.iniFile = new IniFile(iniFilePath + iniFileName);
            }
        }

        /* Gibt den aktuellen Path zurück (SYBETO-Projekt-/ -Haus-, HLZC-Pfade) */
        public CShItem GetCShItem()
        {
            return this.cshItem;
        }

        /* Setzt den aktuellen Pfad (SYBETO-Projekt-/ -Haus-, HLZC-Pfade) */
        public virtual void SetCShItem(CShItem cshItem)
        {
            // A null item only clears the reference and leaves every cached value as it was.
            this.cshItem = cshItem;

            if (this.cshItem != null)
            {
                // Files take their ini from the containing folder and their name as key; a
                // directory holds its own ini and has an empty key. A path that exists as neither
                // keeps the previous ini file and itemName, and the reads below still run against
                // them.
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

                // These reads depend on iniFile and itemName set above, so they must stay after
                // the path checks.
                _description = ReadItemDescription();
                _currentLayerName = ReadLayerName();
                _hyperLink1 = ReadItemLink(1);
                _hyperLink2 = ReadItemLink(2);
                _folderDescription = ReadFolderDescription();
                _defaultLayerName = ReadDefaultLayerName();
            }
        }

        /// <summary>
        /// Löst Neu-Einlesen der Attributwerte aus
        /// </summary>
        public virtual void ResetCShItem()
        {
            // Re-reads every value from disk for the same item, replacing cached edits; with no
            // item selected nothing happens.
            this.SetCShItem(this.cshItem);
        }

        /// <summary>
        /// Liest die Beschreibung der Datei/Ordners aus
        /// </summary>
        /// <returns></returns>
        protected virtual string ReadItemDescription()
        {
            if (this.iniFile != null)
            {
                // Reads the item's entry in the description section and decodes /r and /n into
                // line breaks.
                string pDesc = iniFile.GetValue(sectionDescKey, itemName);
                pDesc = pDesc.Replace("/r", "\r");
                pDesc = pDesc.Replace("/n", "\n");
                return pDesc;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Liest die Beschreibung der zugehörigen Ini-Datei aus, die über itemPath angegeben wird
        /// </summary>
        /// <param name="itemPath">Pfadname der Datei deren Ini-Datei-Eintrag gesucht wird</param>
        /// <returns></returns>
        internal virtual string ReadItemDescription(string itemPath)
        {
            // Opens a separate ini object in itemPath's folder with the current iniFileName and
            // reads that item's description, leaving the current item and its ini as they are. Any
            // exception yields an empty string. Here the folder is joined with a backslash in
            // every case.
            string itemName, itemDir;

            try
            {
                itemDir = Path.GetDirectoryName(itemPath);
                itemName = Path.GetFileNameWithoutExtension(itemPath);

                IniFile iniFile = new IniFile(itemDir + "\\" + this.iniFileName);

                if (iniFile != null)
                {
                    string pDesc = iniFile.GetValue(sectionDescKey, itemName);
                    pDesc = pDesc.Replace("/r", "\r");
                    pDesc = pDesc.Replace("/n", "\n");
                    return pDesc;
                }
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Sichert die Beschreibung der Datei/Ordners
        /// </summary>
        /// <param name="pDescription"></param>
        protected virtual void SaveItemDescription(string pDescription)
        {
            // Saves only with an ini file and a selected item, and only after the user confirms;
            // line breaks are encoded so the value stays on one ini line.
            if (this.iniFile != null && this.cshItem != null)
            {
                string msg = dlgMain.msg.msgPropertyDescChanged1 + itemName +
                    dlgMain.msg.msgPropertyDescChanged2 + " " +
                    dlgMain.msg.msgSaveChanges;

                if (MessageBox.Show(msg, dlgMain.msg.msgProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    pDescription = pDescription.Replace("\r", "/r");
                    pDescription = pDescription.Replace("\n", "/n");

                    // Refresh comes before SetValue and Flush after it; every save and removal in
                    // this class uses this order.
                    iniFile.Refresh();
                    iniFile.SetValue(sectionDescKey, itemName, pDescription);
                    iniFile.Flush();
                }
            }
        }


        /// <summary>
        /// Liest Hyperlink-Zeile aus
        /// </summary>
        /// <param name="pLinkNr"></param>
        /// <returns></returns>
        protected virtual string ReadItemLink(int pLinkNr)
        {
            if (this.iniFile != null)
            {
                // Links are read as stored, without the /r and /n decoding used for descriptions.
                return iniFile.GetValue(sectionLinkKey + pLinkNr.ToString(), this.itemName);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Schreibt  Hyperlink-Zeile ein
        /// </summary>
        /// <param name="pHyperLink"></param>
        /// <param name="pLinkNr"></param>
        protected virtual void SaveItemLink(string pHyperLink, int pLinkNr)
        {
            if (this.iniFile != null && this.cshItem != null)
            {
                string msg = dlgMain.msg.msgPropertyDescChanged1 + itemName +
                    dlgMain.msg.msgPropertyDescChanged2 + " " +
                    dlgMain.msg.msgSaveChanges;

                if (MessageBox.Show(msg, dlgMain.msg.msgProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    iniFile.Refresh();
                    // The link is written unencoded, in section Link1 or Link2 under itemName.
                    iniFile.SetValue(sectionLinkKey + pLinkNr.ToString(), itemName, pHyperLink);
                    iniFile.Flush();
                }
            }
        }

        /// <summary>
        /// Liest den Layer des Blocks in der DWG aus
        /// </summary>
        /// <returns></returns>
        protected virtual string ReadLayerName()
        {
            string layerName = "";

            // Layer aus Block-Inhalt auslesen (ArxNet-Opertion)
            System.Text.StringBuilder sb = new System.Text.StringBuilder(256);

            // Reads cshItem.Path without a check, so an item must be selected; SetCShItem calls
            // this only in its non-null branch.
            if (this.GetLayerName(cshItem.Path, sb, 256))
            {
                layerName = sb.ToString();
            }

            return layerName;
        }

        internal virtual bool GetLayerName(string blockPath, System.Text.StringBuilder sb, int sCount)
        {
            // Base lookup reports no layer, leaving layer values empty; derived classes supply the
            // external call.
            return false;
        }
       

        internal virtual bool GetLayerControlName(System.Text.StringBuilder sb, int sCount)
        {
            return false;
        }

        /// <summary>
        /// Liest die Beschreibung aus dem "Path"-Feld der 3D_Master.ini-Datei
        /// </summary>
        /// <returns></returns>
        internal virtual string ReadFolderDescription()
        {
            if (this.iniFile != null)
            {
                // Text auslesen (von ini-Datei)

                string text = iniFile.GetValue("Path", "Text");
                text = text.Replace("/r", "\r");
                text = text.Replace("/n", "\n");
                return text;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Sichert die Beschreibung im "Path"-Feld der 3D_Master.ini-Datei
        /// </summary>
        /// <param name="pDescription"></param>
        protected virtual void SaveFolderDescription(string pDescription)
        {
            // Unlike the item saves, this needs only an ini file, not a selected item.
            if (this.iniFile != null)
            {
                string msg = dlgMain.msg.msgFolderDescChanged + " " + dlgMain.msg.msgSaveChanges;

                if (MessageBox.Show(msg, dlgMain.msg.msgProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    pDescription = pDescription.Replace("\r", "/r");
                    pDescription = pDescription.Replace("\n", "/n");

                    iniFile.Refresh();
                    iniFile.SetValue("Path", "Text", pDescription );
                    iniFile.Flush();
                }
            }
        }

        /// <summary>
        /// Liest den DefaultLayer aus der "DefaultLayer.xxx"-Datei aus
        /// </summary>
        /// <returns></returns>
        protected virtual string ReadDefaultLayerName()
        {
            string defaultLayerName = "";

            // Layer aus Block-Inhalt auslesen (ArxNet-Opertion)
            string defaultLayerPath = Path.Combine(iniFilePath, "DefaultLayer.xxx");
            System.Text.StringBuilder sb = new System.Text.StringBuilder(256);

            if (this.GetLayerName(defaultLayerPath, sb, 256))
            {
                defaultLayerName = sb.ToString();
            }

            return defaultLayerName;
        }

        internal virtual bool GetDefaultLayerControlName(System.Text.StringBuilder sb, int sCount)
        {
            return false;
        }

        /// <summary>
        /// Schreibt den DefaultLayer in der "DefaultLayer.xxx"-Datei neu
        /// </summary>
        /// <param name="pLayerName"></param>
        protected virtual void SaveDefaultLayerName(string pLayerName)
        {
            if (this.iniFile != null)
            {
                string msg = dlgMain.msg.msgDefaultLayerChanged + " " + dlgMain.msg.msgSaveChanges;

                if (MessageBox.Show(msg, dlgMain.msg.msgProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    iniFile.Refresh();
                    // The name is stored in the ini file, under key Layer in section Path.
                    iniFile.SetValue("Path", "Layer", pLayerName);
                    iniFile.Flush();
                }
            }
        }

        internal virtual void RemoveItemDescComplete()
        {
            if (this.iniFile != null && this.cshItem != null)
            {
                iniFile.Refresh();
                // Removes only the item's description entry and its Layer entry, leaving its links
                // and the folder text in place.
                iniFile.RemoveValue(sectionDescKey, itemName);
                iniFile.RemoveValue("Layer", itemName);              
                iniFile.Flush();
            }
        }

        internal bool GetStringBool(string stringVal)
        {
            // Accepts the localized true and false strings first. Anything else goes to
            // Convert.ToBoolean, which accepts True and False in any case, gives false for null
            // and throws FormatException for other text.
            if (stringVal == dlgMain.msg.trueVal)
            {
                return true;
            }
            else if (stringVal == dlgMain.msg.falseVal)
            {
                return false;
            }
            else
            {
                return Convert.ToBoolean(stringVal);
            }
        }

        protected virtual void propBag_SetValue(object sender, PropertySpecEventArgs e)
        {
            // The bool result is dropped, so a name that no branch handles is ignored without
            // notice.
            SetPropertyValue(e.Property.Name, e.Value);
        }

        protected virtual void propBag_GetValue(object sender, PropertySpecEventArgs e)
        {
            e.Value = this.GetPropertyValue(e.Property.Name);
        }

        public string Description
        {
            // Plain accessors: the setters change only the cache and save nothing to disk.
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }
        public string CurrentLayerName
        {
            get
            {
                return _currentLayerName;
            }
            set
            {
                _currentLayerName = value;
            }
        }

        public string HyperLink1
        {
            get
            {
                return _hyperLink1;
            }
            set
            {
                _hyperLink1 = value;
            }
        }

        public string HyperLink2
        {
            get
            {
                return _hyperLink2;
            }
            set
            {
                _hyperLink2 = value;
            }
        }

        public string FolderDescription
        {
            get
            {
                return _folderDescription;
            }
            set
            {
                _folderDescription = value;
            }
        }

        public string DefaultLayerName
        {
            get
            {
                return _defaultLayerName;
            }
            set
            {
                _defaultLayerName = value;
            }
        }
    }
}
