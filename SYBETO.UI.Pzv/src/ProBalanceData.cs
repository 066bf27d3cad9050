/*
 * Shows one symbol record from a database table in a property grid, lets the user edit it, and
 * writes the changes back. The DlgMain constructor sets up the panel's toolbar, context menu and
 * property bag. SetExpListItem then loads a record: it first offers to save pending edits, clears
 * the fields and calls ReadData. ReadData caches one connection per database path, loads the
 * matching system class table and decodes the record's object type, mode bits and legend text.
 * Grid reads and writes go through the bag's GetValue and SetValue events into GetPropertyValue
 * and SetPropertyValue, whose setters write into the loaded rows and enable saving. tbSave_Click
 * commits those rows after a confirmation prompt, and ResetConnections drops every cached
 * connection and table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.Common;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Resources;
using ExplorerControls;
using System.IO;
using System.ComponentModel;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// Mirrors one record of the symbol table both as plain fields and as the rows of
    /// dataTableDbPz. Edits change both copies, and only the rows are written to the database.
    /// </summary>
    public class ProBalanceData
    {
        /// <summary>
        /// Property bag shown in the grid; its spec names are the localized message texts, so
        /// property lookups compare names against dlgMain.msg strings.
        /// </summary>
        internal PropertyBag propBag;
        /// <summary>
        /// Kept as a field so UpdateObjectTypeProps can remove this spec from the bag and add it
        /// back as the object type changes.
        /// </summary>
        internal PropertySpec propRemoveIslands;
        internal PropertySpec propOverlayAreas;

        /// <summary>
        /// Only set by the DlgMain constructor; every method that touches msg, the toolbar or the
        /// grid depends on it.
        /// </summary>
        internal DlgMain dlgMain;
        internal CtrlPropertyGridPanel ctrlPropGridPanel;
        internal ExpListItem expListItem;
        internal ToolStripButton tbSave;
        internal ToolStripButton tbHelp;
        internal ClonableToolStripMenuItem ctxMnuProps_Save;
        internal ClonableToolStripMenuItem ctxMnuProps_Help;

        /// <summary>
        /// Legend source file read by GetLegendText; stays null until SetLtxFileName accepts an
        /// existing file.
        /// </summary>
        protected LineFile ltxFile;
        /// <summary>
        /// Connection cached for the database at dbPath; ReadData reuses it until the path changes.
        /// </summary>
        protected DbConnection dbCon = null;
        /// <summary>
        /// Connection to the system database holding the class table; ReadSysData opens it lazily.
        /// </summary>
        protected DbConnection dbConSys = null;
        /// <summary>
        /// Rows loaded for the current record; the Set* methods edit these rows in place and
        /// tbSave_Click commits them.
        /// </summary>
        protected DataTableEx dataTableDbPz = null;
        protected DataTableEx dataTableDbSys = null;

        /// <summary>
        /// Path that dbCon was opened for; an empty value forces ReadData to open a fresh
        /// connection on the next read.
        /// </summary>
        protected string dbPath = "";
        /// <summary>
        /// Id of the current record, taken from the list item's Tag and used by GetObjectKey.
        /// </summary>
        protected string _dbId;
        /// <summary>
        /// Raw class id from the record; _balanceClass holds the name looked up from the system
        /// table.
        /// </summary>
        protected string _balanceId;
        protected string _balanceClass;
        protected string _classDescription;
        /// <summary>
        /// Numeric object type stored in the database column; 0 to 4 map to the objectType_n
        /// message texts.
        /// </summary>
        protected int _objectTypeNr;
        protected string _objectType;
        protected bool _removeIslands;
        protected bool _overlayAreas;
        protected string _objectKey;
        protected string _legendKey;
        protected string _legendText;
        /// <summary>
        /// Only ever set to a path that existed when SetLtxFileName accepted it.
        /// </summary>
        protected string _ltxFileName;

        /// <summary>
        /// Initializes the fields only. Toolbar, grid and dlgMain stay null, so methods that touch
        /// them need the other constructor.
        /// </summary>
        public ProBalanceData()
        {
            InitAttributes();
        }

        /// <summary>
        /// Wires the shared balance-data panel to this instance; the panel's old toolbar buttons
        /// are removed first so handlers from an earlier owner are not kept.
        /// </summary>
        public ProBalanceData(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;

            // init toolbar of CtrlBalanceData
            //
            this.ctrlPropGridPanel = dlgMain.ctrlDockingManager.ctrlBalanceData;
            ctrlPropGridPanel.RemoveToolbarButtons();            
            tbSave = ctrlPropGridPanel.AddToolbarButton("tbSave", 0, false);
            tbSave.Click += new EventHandler(tbSave_Click);
            // The icon index and the trailing flag are passed to the panel helper as they stand;
            // silver is made transparent for this icon.
            tbHelp = ctrlPropGridPanel.AddToolbarButton("tbHelp", 8, true);
            tbHelp.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            tbHelp.Click += new EventHandler(tbHelp_Click);
            
            // init popup menu of CtrlBalanceData
            //
            ctxMnuProps_Save = ctrlPropGridPanel.AddContextMenuItem("tbSave", 0, false);
            ctxMnuProps_Save.Click += new EventHandler(this.tbSave_Click);
            ctxMnuProps_Help = ctrlPropGridPanel.AddContextMenuItem("tbHelp", 8, true);
            ctxMnuProps_Help.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            ctxMnuProps_Help.Click += new EventHandler(tbHelp_Click);
            // Attach the context menu only after both items are added, so right-clicking already
            // shows Save and Help.
            ctrlPropGridPanel.ContextMenuStrip = ctrlPropGridPanel.ctxMnuProps;

            // init attributes of BalanceData
            //
            InitAttributes();

            // create property bag
            //
            CreatePropertyBag();

            // Nothing is loaded yet, so saving starts disabled; the Set* methods enable it once a
            // row changes.
            tbSave.Enabled = false;
            ctxMnuProps_Save.Enabled = false;
        }

        /// <summary>
        /// Resets the record fields to empty, zero or false. Derived classes may override this to
        /// add their own fields.
        /// </summary>
        protected virtual void InitAttributes()
        {
            this.ltxFile = null;
            this.expListItem = null;
            this._dbId = "";
            this._balanceId = "";
            this._balanceClass = "";
            this._classDescription = "";
            this._objectTypeNr = 0;
            this._objectType = "";
            this._removeIslands = false;
            this._overlayAreas = false;
            this._objectKey = "";
            this._legendKey = "";
            this._legendText = "";
            this._ltxFileName = "";
        }

        /// <summary>
        /// Reapplies the localized tooltips and menu texts, for example after the message language
        /// changes.
        /// </summary>
        internal virtual void UpdateMsgText()
        {
            tbSave.ToolTipText = dlgMain.msg.tbSaveBalance;
            tbHelp.ToolTipText = dlgMain.msg.tbHelpBalance;
            ctxMnuProps_Save.Text = dlgMain.msg.tbSaveBalance;
            ctxMnuProps_Help.Text = dlgMain.msg.tbHelpBalance;            
        }

        /// <summary>
        /// Builds the bag from the localized names and sets it as the grid's selected object. The
        /// category argument groups entries: class description falls under the class category, and
        /// the two boolean flags fall under the object type category.
        /// </summary>
        internal virtual void CreatePropertyBag()
        {
            propBag = new PropertyBag(this);
            propBag.GetValue += new PropertySpecEventHandler(propBag_GetValue);
            propBag.SetValue += new PropertySpecEventHandler(propBag_SetValue);

            propBag.Properties.Add(new PropertySpec(dlgMain.msg.proBalanceClass, typeof(string), dlgMain.msg.proBalanceClass,
                                    dlgMain.msg.proBalanceClassDesc, "", typeof(BalanceClassEditor), typeof(StringConverter)));
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.proClassDescription, typeof(string), dlgMain.msg.proBalanceClass,
                                    dlgMain.msg.proClassDescriptionDesc, ""));
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.proObjectType, typeof(string), dlgMain.msg.proObjectType,
                                    dlgMain.msg.proObjectTypeDesc, "", typeof(ObjectTypeEditor), typeof(StringConverter)));
            // The boolean specs use custom editor and converter types, so their values reach
            // SetPropertyValue as objects that GetStringBool reads through their string form.
            propRemoveIslands = new PropertySpec(dlgMain.msg.proRemoveIslands, typeof(bool), dlgMain.msg.proObjectType,
                                    dlgMain.msg.proRemoveIslandsDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter));
            propBag.Properties.Add(propRemoveIslands);
            propOverlayAreas = new PropertySpec(dlgMain.msg.proOverlayAreas, typeof(bool), dlgMain.msg.proObjectType,
                                    dlgMain.msg.proOverlayAreasDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter));
            propBag.Properties.Add(propOverlayAreas);
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.proObjectKey, typeof(string), dlgMain.msg.proObjectKey,
                                    dlgMain.msg.proObjectKeyDesc, "", typeof(ObjectKeyEditor), typeof(StringConverter)));
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.proLegendKey, typeof(string), dlgMain.msg.proSectionLegend,
                                    dlgMain.msg.proLegendKeyDesc, "", typeof(LtxKeyEditor), typeof(StringConverter)));
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.proLegendText, typeof(string), dlgMain.msg.proSectionLegend,
                                    dlgMain.msg.proLegendTextDesc, ""));
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.proLegendFile, typeof(string), dlgMain.msg.proSectionLegend,
                                    dlgMain.msg.proLegendFileDesc, "", typeof(LtxFileNameEditor), typeof(StringConverter)));

            ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = propBag;
        }

        /// <summary>
        /// Returns the spec names in bag order; the list shrinks by two when the object type hides
        /// the boolean flags.
        /// </summary>
        internal string[] GetPropertyNames()
        {
            string[] propNames = new string[propBag.Properties.Count];
            for (int i=0; i<propBag.Properties.Count; i++)
            {
                propNames[i] = propBag.Properties[i].Name;
            }
            return propNames;
        }

        /// <summary>
        /// Lookup by localized name; the db id can be queried here although no bag spec is created
        /// for it. Unknown names return an empty string rather than null.
        /// </summary>
        internal virtual object GetPropertyValue(string propertyName)
        {
            if (propertyName == dlgMain.msg.propDbId){ return _dbId; }
            if (propertyName == dlgMain.msg.proBalanceClass) { return _balanceClass; }
            if (propertyName == dlgMain.msg.proClassDescription) { return _classDescription; }
            if (propertyName == dlgMain.msg.proObjectType) { return _objectType; }
            if (propertyName == dlgMain.msg.proRemoveIslands) { return _removeIslands; }
            if (propertyName == dlgMain.msg.proOverlayAreas) { return _overlayAreas; }
            if (propertyName == dlgMain.msg.proObjectKey) { return _objectKey; }
            if (propertyName == dlgMain.msg.proLegendKey) { return _legendKey; }
            if (propertyName == dlgMain.msg.proLegendText) { return _legendText; }
            if (propertyName == dlgMain.msg.proLegendFile) { return _ltxFileName; }
            return "";           
        }

        /// <summary>
        /// Called from the grid's SetValue event. Class, class description and legend text are
        /// accepted but ignored here; they change only through SetBalanceClass or the legend key.
        /// Returns false only for names it does not know, and a null value throws at the first
        /// ToString.
        /// </summary>
        internal virtual bool SetPropertyValue(string propertyName, object propertyValue)
        {
            string val = propertyValue.ToString();
            if (propertyName == dlgMain.msg.proBalanceClass)
            {
                return true;
            }
            if (propertyName == dlgMain.msg.proClassDescription)
            {
                return true;
            }
            if (propertyName == dlgMain.msg.proObjectType)
            {
                // Changing the type can add or remove the two flag specs, so the bag is reassigned
                // to make the grid rebuild its rows.
                if (_objectType != (string)propertyValue)
                {
                    SetObjectType((string)propertyValue);
                    UpdateObjectTypeProps(_objectType);
                    // reset propertygrid
                    ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = propBag;
                }
                return true;
            }
            if (propertyName == dlgMain.msg.proRemoveIslands)
            {
                // val is the value's string form, which may be a localized true or false text;
                // GetStringBool turns it into a bool before comparing, so an unchanged flag does
                // not mark the record dirty.
                if (_removeIslands != GetStringBool(val))
                {
                    _removeIslands = GetStringBool(val);
                    SetObjectMode();
                }
                return true;
            }
            if (propertyName == dlgMain.msg.proOverlayAreas)
            {
                if (_overlayAreas != GetStringBool(val))
                {
                    _overlayAreas = GetStringBool(val);
                    SetObjectMode();
                }
                return true;
            }
            if (propertyName == dlgMain.msg.proObjectKey)
            {
                if (_objectKey != (string)propertyValue)
                {
                    SetObjectKey((string)propertyValue);
                }
                return true;
            }
            if (propertyName == dlgMain.msg.proLegendKey)
            {
                if (_legendKey != (string)propertyValue)
                {
                    SetLtxKey((string)propertyValue);
                }
                return true;
            }
            if (propertyName == dlgMain.msg.proLegendText)
            {
                return true;
            }
            if (propertyName == dlgMain.msg.proLegendFile)
            {
                if (_ltxFileName != (string)propertyValue)
                {
                    SetLtxFileName((string)propertyValue);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Switching records first commits pending edits. When Save is enabled, tbSave_Click asks
        /// the user and saves; allowDrop on the explorer is turned off before that modal prompt.
        /// </summary>
        public virtual void SetExpListItem(ExpListItem expListItem)
        {
            if (tbSave.Enabled)
            {
                dlgMain.dataExplorer.allowDrop = false;
                tbSave_Click((object)tbSave, null);
            }

            // Clears the record fields but keeps ltxFile and _ltxFileName, so the legend file
            // stays chosen across records.
            _balanceId = "";
            _balanceClass = "";
            _classDescription = "";
            _objectType = "";
            _objectTypeNr = 0;
            _removeIslands = false;
            _overlayAreas = false;
            _objectKey = "";
            _legendKey = "";
            _legendText = "";

            this.expListItem = expListItem;
            // A list item without a CShItem counts as no record: the id and loaded rows are
            // cleared and nothing is read.
            if (expListItem != null && expListItem.CShItem != null)
            {
                this._dbId = expListItem.Tag.ToString();
                ReadData();
                // ReadData only fills fields and rows, so Save is reset to disabled after loading
                // a clean record.
                tbSave.Enabled = false;
                ctxMnuProps_Save.Enabled = false;
            }
            else
            {
                this._dbId = "";
                dataTableDbPz = null;
            }
        }

        /// <summary>
        /// Empties dbPath so the next ReadData reconnects, and closes and disposes both connections
        /// and both tables.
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
            if (dbConSys != null)
            {
                dbConSys.Close();
                dbConSys.Dispose();
                dbConSys = null;
            }
            if (dataTableDbPz != null)
            {                                
                dataTableDbPz.Cleanup();
                dataTableDbPz = null;
            }
            if (dataTableDbSys != null)
            {
                dataTableDbSys.Cleanup();
                dataTableDbSys = null;
            }
        }

        /// <summary>
        /// Loads the whole class table from the system database into dataTableDbSys, reusing
        /// dbConSys when it is already open. If no connection can be created, dataTableDbSys keeps
        /// its previous value.
        /// </summary>
        protected virtual void ReadSysData(string dbSysPath)
        {
            string sqlSelect = "SELECT * FROM BilanzKlassen;";
            AccessDb accessDb = dlgMain.accessDb;
            if (dbConSys == null)
            {
                dbConSys = accessDb.CreateConnection(dbSysPath);
            }
            if (dbConSys != null)
            {
                dataTableDbSys = accessDb.CreateDataTable(dbConSys, sqlSelect, "BilanzKlassen", false);
            }
        }

        /// <summary>
        /// Loads the symbol row whose Id equals the list item's Tag. Single quotes in the id are
        /// doubled before it goes into the SQL text, so a Tag of O'Neil becomes O''Neil.
        /// </summary>
        protected virtual void ReadData()
        {
            AccessDb accessDb = dlgMain.accessDb;

            // This local shadows the field. It holds the path wanted for this item: the list's Tag
            // when present, otherwise the main database path.
            string dbPath = this.dbPath;
            if (expListItem.ExpList != null && expListItem.ExpList.Tag != null)
            {
                dbPath = expListItem.ExpList.Tag.ToString();
            }
            else
            {
                dbPath = dlgMain.dbPath;
            }

            string sqlSelect = "SELECT * FROM Planzeichen WHERE (((Id)= '" + expListItem.Tag.ToString().Replace("'", "''") + "'));";
            // A new connection is opened only when none exists or the wanted path differs from the
            // cached one. dbConSys is cleared so ReadSysData reconnects to the matching system
            // database, the import one for the import path.
            if (dbCon == null || this.dbPath != dbPath)
            {
                this.dbPath = dbPath;
                // get db connection
                dbCon = accessDb.CreateConnection(this.dbPath);
                dbConSys = null;
                if (this.dbPath == dlgMain.dbImportPath)
                {
                    ReadSysData(dlgMain.dbSysImportPath);
                }
                else
                {
                    ReadSysData(dlgMain.dbSysPath);
                }
            }
            
            dataTableDbPz = accessDb.CreateDataTable(dbCon, sqlSelect, "Planzeichen", false);

            // One row is expected; if the query returns several, the fields end up with the values
            // of the last one.
            foreach (DataRow dataRow in dataTableDbPz.Rows)
            {
                _balanceId = dataRow["Bilanzklasse"].ToString();
                // Resolves the class id to its name and description through the system table; with
                // no match both stay empty, as SetExpListItem left them.
                if (dataTableDbSys != null)
                {
                    foreach (DataRow sysRow in dataTableDbSys.Rows)
                    {
                        if (sysRow["Id"].ToString() == _balanceId)
                        {
                            _balanceClass = sysRow["Name"].ToString();
                            _classDescription = sysRow["Beschreibung"].ToString();
                            break;
                        }
                    }
                }

                // Older tables may lack the ObjectMode column, and an unconvertible value is
                // ignored; either way the mode stays 0 and both flags are false.
                int mode = 0;
                if (dataTableDbPz.Columns.Contains("ObjectMode"))
                {
                    try
                    {
                        mode = Convert.ToInt32(dataRow["ObjectMode"]);
                    }
                    catch
                    {
                    }
                }
                // Bit 1 is remove islands and bit 2 is overlay areas; a stored mode of 3 sets both
                // flags and 2 sets only overlay areas.
                _removeIslands = (mode & 1) > 0;
                _overlayAreas = (mode & 2) > 0;
                
                // The column holds a number such as "1", which GetObjectType turns into its
                // localized text before GetObjectTypeNr maps it back to an int.
                _objectType = dataRow["ObjektTyp"].ToString();
                _objectType = GetObjectType(_objectType);
                _objectTypeNr = GetObjectTypeNr(_objectType);
                UpdateObjectTypeProps(_objectType);
                
                _objectKey = dataRow["ObjektSchluessel"].ToString();

                _legendKey = dataRow["LegendeVerweis"].ToString();
                // Needs ltxFile to be set already; without a legend file the text is empty.
                _legendText = GetLegendText(_legendKey);
            }
        }

        /// <summary>
        /// Only object type 1 shows the two boolean flags. For any other type they are removed from
        /// the bag, and the Contains checks keep them from being added twice.
        /// </summary>
        internal void UpdateObjectTypeProps(string objectType)
        {
            if (objectType == dlgMain.msg.objectType_1)
            {
                if (!propBag.Properties.Contains(propRemoveIslands))
                {
                    propBag.Properties.Add(propRemoveIslands);
                }
                if (!propBag.Properties.Contains(propOverlayAreas))
                {
                    propBag.Properties.Add(propOverlayAreas);
                }
            }
            else
            {
                if (propBag.Properties.Contains(propRemoveIslands))
                {
                    propBag.Properties.Remove(propRemoveIslands);
                }
                if (propBag.Properties.Contains(propOverlayAreas))
                {
                    propBag.Properties.Remove(propOverlayAreas);
                }
            }
        }

        /// <summary>
        /// Writes the given id into every loaded row and enables Save. It then refills the system
        /// table and, when the id matches a class there, replaces _balanceClass with that class's
        /// name and sets the description.
        /// </summary>
        internal void SetBalanceClass(string balanceId)
        {
            _balanceClass = balanceId;
            if (dataTableDbPz != null)
            {
                foreach (DataRow dataRow in dataTableDbPz.Rows)
                {
                    dataRow["Bilanzklasse"] = _balanceClass;
                }
                tbSave.Enabled = true;
                ctxMnuProps_Save.Enabled = true;
            }

            if (dataTableDbSys != null)
            {
                // Refilling reads classes added since the table was loaded, so a class created
                // just before this call can still be found.
                if (dataTableDbSys.oleDbAdapter != null)
                { 
                    dataTableDbSys.oleDbAdapter.Fill(dataTableDbSys);
                }
                foreach (DataRow sysRow in dataTableDbSys.Rows)
                {
                    if (sysRow["Id"].ToString() == balanceId)
                    {
                        _balanceClass = sysRow["Name"].ToString();
                        _classDescription = sysRow["Beschreibung"].ToString();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Passes the record's class id and the caller's buffer and capacity to the external
        /// ARXCallPzv callback. Any exception it throws is swallowed and reported as false.
        /// </summary>
        internal virtual bool GetBalanceClass(StringBuilder sBalanceClassId, int sCount)
        {
            string balanceId = _balanceId;
            try
            { 
                return ARXCallPzv.Pzv_CB_GetBalanceClass(balanceId, sBalanceClassId, sCount);
            } 
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Writes the key to each loaded row and enables Save; with no rows loaded only the field
        /// changes.
        /// </summary>
        internal void SetObjectKey(string objectKey)
        {
            _objectKey = objectKey;
            if (dataTableDbPz != null)
            {
                foreach (DataRow dataRow in dataTableDbPz.Rows)
                {
                    dataRow["ObjektSchluessel"] = _objectKey;
                }
                tbSave.Enabled = true;
                ctxMnuProps_Save.Enabled = true;
            }
        }

        /// <summary>
        /// Asks the ARXCallPzv callback for an object key for the current record id; on an
        /// exception the result is false.
        /// </summary>
        internal virtual bool GetObjectKey(StringBuilder sObjectKey, int sCount)
        {
            string id = _dbId;
            try
            { 
                return ARXCallPzv.Pzv_CB_GetObjectKey(id, sObjectKey, sCount, false);
            } 
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Updates the key in each loaded row and then reads the matching legend text from the
        /// current legend file.
        /// </summary>
        internal void SetLtxKey(string ltxKey)
        {
            _legendKey = ltxKey;
            if (dataTableDbPz != null)
            {
                foreach (DataRow dataRow in dataTableDbPz.Rows)
                {
                    dataRow["LegendeVerweis"] = _legendKey;
                }
                tbSave.Enabled = true;
                ctxMnuProps_Save.Enabled = true;
            }
            _legendText = GetLegendText(ltxKey);
        }

        /// <summary>
        /// The buffer starts as the current legend file name with capacity sCount. If the callback
        /// succeeds it may return another file name, and SetLtxFileName loads it.
        /// </summary>
        internal virtual bool GetLtxKey(StringBuilder sLtxKey, int sCount)
        {
            StringBuilder sFileName = new StringBuilder(_ltxFileName, sCount);
            try
            { 
                bool ret = false;
                ret = ARXCallPzv.Pzv_CB_GetLtxKey(sFileName, sLtxKey, sCount);
                if (ret)
                {
                    SetLtxFileName(sFileName.ToString());
                }
                return ret;
            }
            catch
            {
            }                
            return false;
        }

        /// <summary>
        /// Finds the marker line "/$key$/" and returns the first later line that is not empty and
        /// does not start with a slash. For key A1, lines "/$A1$/", "/comment" and "Road" give
        /// "Road". A marker without such a line, or no marker at all, gives an empty string.
        /// </summary>
        internal string GetLegendText(string ltxKey)
        {
            if (ltxFile != null)
            {
                string ltxVerweis = "/$" + ltxKey + "$/";
                int lastLine = ltxFile.GetLineCount();
                for (int i = 0; i < lastLine; i++)
                {
                    string line = ltxFile.GetLine(i);
                    if (line.StartsWith(ltxVerweis))
                    {
                        for (int j = i + 1; j < lastLine; j++)
                        {
                            line = ltxFile.GetLine(j);
                            if (!line.StartsWith("/") && line != "")
                            {
                                return line;
                            }
                        }
                        // Only the first marker that matches is searched; the outer loop stops
                        // after it.
                        break;
                    }
                }
            }
            return "";            
        }

        /// <summary>
        /// Ignores names that do not exist on disk or are unchanged. In both cases the existing
        /// LineFile is kept and not reloaded.
        /// </summary>
        public void SetLtxFileName(string ltxFileName)
        {
            if (_ltxFileName != ltxFileName && File.Exists(ltxFileName))
            {
                _ltxFileName = ltxFileName;
                ltxFile = new LineFile(_ltxFileName);
            }
        }

        /// <summary>
        /// Opens a file dialog for .ltx files, starting in the folder of the given name or else in
        /// the folder of the item's shell path. On OK the chosen path replaces the buffer contents,
        /// the file is passed to the save callback, and true is returned.
        /// </summary>
        internal virtual bool GetLtxFileName(StringBuilder sFileName, int sCount)
        {
            if (expListItem == null)
            {
                return false;
            }
            string fileName = sFileName.ToString();
            CShItem cShItem = expListItem.CShItem;
            OpenFileDialog fileDlg = new OpenFileDialog();
            fileDlg.Title = dlgMain.msg.dlgOpenLtxFile;
            if (File.Exists(fileName))
            {
                fileDlg.InitialDirectory = Path.GetDirectoryName(fileName);
            }
            else
            {
                fileDlg.InitialDirectory = Path.GetDirectoryName(cShItem.Path);
            }
            fileDlg.FileName = fileName;
            fileDlg.Filter = "*.ltx|*.ltx";
            fileDlg.CheckFileExists = true;
            if (fileDlg.ShowDialog()==DialogResult.OK)
            {
                fileName = fileDlg.FileName;
                if (fileName != "" && File.Exists(fileName))
                {
                    // The buffer is cleared and refilled in place because callers read the result
                    // from this same StringBuilder.
                    sFileName.Remove(0, sFileName.Length);
                    sFileName.Append(fileName);

                    try
                    { 
                        ARXCallPzv.Pzv_CB_SaveLtxFile(fileName);
                    }
                    catch
                    {
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Stores the localized type text and writes its number, not the text, into each loaded
        /// row's ObjektTyp column.
        /// </summary>
        internal void SetObjectType(string objectType)
        {
            _objectType = objectType;
            _objectTypeNr = GetObjectTypeNr(objectType);
            if (dataTableDbPz != null)
            {
                foreach (DataRow dataRow in dataTableDbPz.Rows)
                {
                    dataRow["ObjektTyp"] = _objectTypeNr;
                }
                tbSave.Enabled = true;
                ctxMnuProps_Save.Enabled = true;
            }
        }

        /// <summary>
        /// Maps "0" to "4" to the localized type texts; any other input is returned as it is.
        /// </summary>
        public string GetObjectType(string objectTypeNr)
        {
            string objectType = objectTypeNr;
            switch (objectType)
            {
                case "0": objectType = dlgMain.msg.objectType_0;
                    break;
                case "1": objectType = dlgMain.msg.objectType_1;
                    break;
                case "2": objectType = dlgMain.msg.objectType_2;
                    break;
                case "3": objectType = dlgMain.msg.objectType_3;
                    break;
                case "4": objectType = dlgMain.msg.objectType_4;
                    break;
                default:
                    break;
            }
            return objectType;
        }

        /// <summary>
        /// Also stores the result in _objectTypeNr, so calling it, even through the ObjectTypeNr
        /// getter, changes the cached number. Unknown texts, including objectType_0, give 0.
        /// </summary>
        public int GetObjectTypeNr(string objectType)
        {
            _objectTypeNr = 0;
            if (objectType == dlgMain.msg.objectType_1)
            {
                _objectTypeNr = 1;
            }
            else if (objectType == dlgMain.msg.objectType_2)
            {
                _objectTypeNr = 2;
            }
            else if (objectType == dlgMain.msg.objectType_3)
            {
                _objectTypeNr = 3;
            }
            else if (objectType == dlgMain.msg.objectType_4)
            {
                _objectTypeNr = 4;
            }
            return _objectTypeNr;
        }

        public int GetObjectTypeNr()
        {
            return _objectTypeNr;
        }

        /// <summary>
        /// Rebuilds the mode from both flags as bit 1 plus bit 2, so both flags set gives 3. Writes
        /// it to each loaded row and enables Save.
        /// </summary>
        internal void SetObjectMode()
        {
            int mode = 0;
            if (_removeIslands)
            {
                mode = mode + 1;
            }
            if (_overlayAreas)
            {
                mode = mode + 2;
            }
            if (dataTableDbPz != null)
            {
                foreach (DataRow dataRow in dataTableDbPz.Rows)
                {
                    dataRow["ObjectMode"] = mode; 
                }
                tbSave.Enabled = true;
                ctxMnuProps_Save.Enabled = true;
            }
        }

        /// <summary>
        /// Accepts the localized true and false texts first; anything else goes to
        /// Convert.ToBoolean, which accepts "True" or "False" and throws on other text.
        /// </summary>
        internal bool GetStringBool(string stringVal)
        {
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

        /// <summary>
        /// Routes grid edits into SetPropertyValue; the returned bool is discarded.
        /// </summary>
        protected virtual void propBag_SetValue(object sender, PropertySpecEventArgs e)
        {
            this.SetPropertyValue(e.Property.Name, e.Value);
        }

        protected virtual void propBag_GetValue(object sender, PropertySpecEventArgs e)
        {
            e.Value = this.GetPropertyValue(e.Property.Name);
        }

        /// <summary>
        /// Commits only if the user confirms. A failed update shows an error, and a successful one
        /// notifies the external side through the callback. Save is disabled in every case, so a
        /// declined prompt leaves the row edits in memory but no longer offers to save them.
        /// </summary>
        private void tbSave_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(dlgMain.msg.ctrlBalanceData + ": " + dlgMain.msg.msgSaveChanges
                    , dlgMain.msg.msgProductName
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (dataTableDbPz != null)
                {
                    AccessDb accessDb = dlgMain.accessDb;
                    bool ret = accessDb.UpdateDataTable(dataTableDbPz);
                    if (!ret)
                    {
                        MessageBox.Show(dlgMain.msg.msgErrorSaveData,
                                dlgMain.msg.msgProductName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                    }
                    else
                    {
                        // signal modified db
                        try
                        {
                            ARXCallPzv.Pzv_CB_DbModified();
                        }
                        catch
                        {
                        }
                    }
                }
            }
            tbSave.Enabled = false;
            ctxMnuProps_Save.Enabled = false;
        }

        /// <summary>
        /// Sets the help topic key before calling the main dialog's help handler, which opens that
        /// topic.
        /// </summary>
        private void tbHelp_Click(object sender, EventArgs e)
        {
            dlgMain.helpKey = "balance_data";
            dlgMain.mnuHelpContent_Click((object)sender, e);
        }

        public string BalanceId
        {
            get { return this._balanceId; }
            set { this._balanceId = value; }
        }

        public string BalanceClass
        {
            get { return this._balanceClass; }
            set { this._balanceClass = value; }
        }

        public string ClassDescription
        {
            get { return this._classDescription; }
            set { this._classDescription = value; }
        }

        public string ObjectType
        {
            get { return this._objectType; }
            set { this._objectType = value; }
        }

        /// <summary>
        /// Reads and writes go through the number and text mapping; the getter also updates the
        /// cached _objectTypeNr.
        /// </summary>
        public string ObjectTypeNr
        {
            get { return GetObjectTypeNr(this._objectType).ToString(); }
            set { this._objectType = GetObjectType(value); }
        }

        public string ObjectKey
        {
            get { return this._objectKey; }
            set { this._objectKey = value; }
        }

        public string LegendKey
        {
            get { return this._legendKey; }
            set { this._legendKey = value; }
        }

        /// <summary>
        /// Setting goes through SetLtxFileName, so a path that does not exist is ignored silently.
        /// </summary>
        public string LtxFileName
        {
            get { return this._ltxFileName; }
            set { SetLtxFileName(value); }
        }
    }
}
