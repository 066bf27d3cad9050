/*
 * Shows and edits three values of the selected explorer item in a docked property grid: a
 * read-only database id, a description kept in the Beschreibung column of matching Planzeichen
 * rows, and a folder description kept in an ini file in the item's directory. SetExpListItem loads
 * an item: it first offers to save pending edits, then reads the rows through ReadData and the ini
 * text through ReadFolderDescription. The grid reads and writes through the property bag's
 * GetValue and SetValue events, which route to GetPropertyValue and SetPropertyValue. Description
 * edits change only the loaded rows until tbSave_Click writes them back. Folder description edits
 * go to the ini file at once, after a confirmation.
 */
namespace SYBETO.UI.Pzv {
	using System;
	using System.IO;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using System.Text;
	using System.Data.Common;
	using SYBETO.IO.IniFile;
	using ExplorerControls;
	
	public class PropertiesMain
	{
		/// <summary>
		/// Grid's selected object; its specs are named with localized texts from dlgMain.msg, and
		/// those same texts are the keys that GetPropertyValue and SetPropertyValue compare
		/// against.
		/// </summary>
		internal PropertyBag propBag;

		// ---------- References -------------------------------
		protected DlgMain dlgMain;
		internal ClonableToolStripMenuItem ctxMnuProps_Save;
		internal ClonableToolStripMenuItem ctxMnuProps_Help;
		protected ExpListItem expListItem;
		internal CtrlPropertyGridPanel ctrlPropGridPanel;
		internal ToolStripButton tbHelp;
		internal ToolStripButton tbSave;
		// ---------_End_References -------------------------------

		protected string iniFileName;
		protected string iniFilePath;
		protected IniFile iniFile;
		protected string sectionDescKey;

		/// <summary>
		/// Reused across items while the database path stays the same; ReadData reopens it only
		/// when the path changes, and ResetConnections closes it.
		/// </summary>
		protected DbConnection dbCon;
		protected DataTableEx dataTableDbPz;

		/// <summary>
		/// Path that dbCon was opened for; ReadData compares it with the newly chosen path to
		/// decide whether to reconnect.
		/// </summary>
		protected string dbPath = "";
		protected string _dbId;
		protected string _description;
		protected string _folderDescription;

		// Constructor
		public PropertiesMain()
		{
			// Leaves dlgMain, propBag and the save and help controls null, so members that use
			// them, such as UpdateMsgText or SetExpListItem, need the other constructor.
			InitAttributes();
		}

		// Constructor
		public PropertiesMain(DlgMain dlgMain)
		{
			this.dlgMain = dlgMain;
			ctrlPropGridPanel = dlgMain.ctrlDockingManager.ctrlPropertyPanel;

			// Clears any toolbar buttons already on the shared panel before this instance adds its
			// own.
			ctrlPropGridPanel.RemoveToolbarButtons();

			// Save
			tbSave = ctrlPropGridPanel.AddToolbarButton("tbSave", 0, false);
			tbSave.Click += new System.EventHandler(this.tbSave_Click);

			// Help
			tbHelp = ctrlPropGridPanel.AddToolbarButton("tbHelp", 8, true);
			tbHelp.ImageTransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			tbHelp.Click += new System.EventHandler(this.tbHelp_Click);

			// Save
			ctxMnuProps_Save = ctrlPropGridPanel.AddContextMenuItem("tbSave", 0, false);
			ctxMnuProps_Save.Click += new System.EventHandler(this.tbSave_Click);

			// Help
			ctxMnuProps_Help = ctrlPropGridPanel.AddContextMenuItem("tbHelp", 8, true);
			ctxMnuProps_Help.ImageTransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			ctxMnuProps_Help.Click += new System.EventHandler(this.tbHelp_Click);

			ctrlPropGridPanel.ContextMenuStrip = ctrlPropGridPanel.ctxMnuProps;

			InitAttributes();
			CreatePropertyBag();

			// Save starts disabled and is enabled only by a description edit on loaded rows.
			tbSave.Enabled = false;
			ctxMnuProps_Save.Enabled = false;
		}

		protected void InitAttributes()
		{
			iniFileName = "";
			iniFilePath = "";
			iniFile = null;
			sectionDescKey = "";

			expListItem = null;

			_dbId = "";
			_description = "";
			_folderDescription = "";

			// Overrides the blanks set above, so an instance starts with Block.ini and the Block
			// section key.
			iniFileName = "Block.ini";
			sectionDescKey = "Block";
		}

		internal void UpdateMsgText()
		{
			tbSave.ToolTipText = dlgMain.msg.tbSaveProperties;
			tbHelp.ToolTipText = dlgMain.msg.tbHelpProperties;
			ctxMnuProps_Save.Text = dlgMain.msg.tbSaveProperties;
			ctxMnuProps_Help.Text = dlgMain.msg.tbHelpProperties;
		}

		// Create Properties Table
		internal void CreatePropertyBag()
		{
			// Spec names double as lookup keys, so a spec renamed here must also be matched in
			// GetPropertyValue and SetPropertyValue, or it falls through to "" or false.
			propBag = new PropertyBag(this);
			propBag.GetValue += new PropertySpecEventHandler(this.propBag_GetValue);
			propBag.SetValue += new PropertySpecEventHandler(this.propBag_SetValue);
			PropertySpec ps = new PropertySpec(dlgMain.msg.propDbId, typeof(string), dlgMain.msg.propSectionGeneral, dlgMain.msg.propDbIdDesc, "");
			ps.Attributes = new Attribute[] { ReadOnlyAttribute.Yes };
			propBag.Properties.Add(ps);

			propBag.Properties.Add(new PropertySpec(dlgMain.msg.propDescription, typeof(string), dlgMain.msg.propSectionGeneral, dlgMain.msg.propDescriptionDesc,
				"", typeof(MultilineStringEditor), typeof(StringConverter)));

			propBag.Properties.Add(new PropertySpec(dlgMain.msg.propFolderDescription, typeof(string), dlgMain.msg.propSectionFolder, dlgMain.msg.propFolderDescriptionDesc,
				""));

			// Add properties to PropertyGrid
			dlgMain.ctrlDockingManager.ctrlPropertyPanel.ctrlPropertyGrid.SelectedObject = propBag;
		}

		// Get Properties Names
		internal string[] GetPropertyNames()
		{
			string[] result = new string[propBag.Properties.Count];
			for (int i = 0 ; i < propBag.Properties.Count ; i++) {
				result[i] = propBag.Properties[i].Name;
			}
			return result;
		}

		// Get Value
		internal virtual object GetPropertyValue(string propertyName)
		{
			// Names not matched below, and the filename when no item or CShItem is set, all yield
			// "".
			if (propertyName == dlgMain.msg.propFilename) {
				if ((this.expListItem != null) && (this.expListItem.CShItem != null)) {
					return this.expListItem.CShItem.Path;
				}
			} else if (propertyName == dlgMain.msg.propDbId) {
				return _dbId;
			} else if (propertyName == dlgMain.msg.propDescription) {
				return _description;
			} else if (propertyName == dlgMain.msg.propFolderDescription) {
				return _folderDescription;
			}

			return "";
		}

		// Set Value
		internal virtual bool SetPropertyValue(string propertyName, object propertyValue)
		{
			// Returns true for names it handles and false otherwise; the filename is accepted but
			// changes nothing.
			if (propertyName == dlgMain.msg.propFilename) {
				return true;
			} else if (propertyName == dlgMain.msg.propDescription) {
				// Acts only on a real change: the new text goes into Beschreibung of every loaded
				// row and onto the list item's text and tooltip at once, while the save controls
				// are enabled only when rows are loaded.
				if (_description != (string)propertyValue) {
					_description = (string)propertyValue;

					if (dataTableDbPz != null) {
						foreach (DataRow dr in dataTableDbPz.Rows) {
							dr["Beschreibung"] = _description;
						}

						tbSave.Enabled = true;
						ctxMnuProps_Save.Enabled = true;
					}

					if (expListItem != null) {
						((ListViewItem)expListItem).Text = _description;
						((ListViewItem)expListItem).ToolTipText = _description;
					}
				}

				return true;
			} else if (propertyName == dlgMain.msg.propFolderDescription) {
				if (_folderDescription != (string)propertyValue) {
					_folderDescription = (string)propertyValue;

					SaveFolderDescription(_folderDescription);
				}

				return true;
			}

			return false;
		}

		public string GetSectionDescKey()
		{
			return sectionDescKey;
		}

		public string GetIniFileName()
		{
			return iniFileName;
		}

		public void SetIniFileName(string pIniFileName)
		{
			// Rebuilds iniFile only when the name changes, adding a backslash only for a non-empty
			// directory without one; for example "C:\Data" and "X.ini" give "C:\Data\X.ini", and
			// an empty directory gives just "X.ini".
			if (iniFileName != pIniFileName) {
				iniFileName = pIniFileName;
				string dir = iniFilePath;
				if ((dir.Length > 0) && (! dir.EndsWith("\\"))) {
					dir += "\\";
				}
				iniFile = new IniFile(dir + iniFileName);
			}
		}

		public void SetIniFilePath(string pIniFilePath)
		{
			// Always rebuilds iniFile and adds a backslash whenever the path lacks one, including
			// an empty path, which yields "\Block.ini".
			iniFilePath = pIniFilePath;
			if (! iniFilePath.EndsWith("\\")) {
				iniFile = new IniFile(iniFilePath + "\\" + iniFileName);
			} else {
				iniFile = new IniFile(iniFilePath + iniFileName);
			}
		}

		public virtual void SetExpListItem(ExpListItem expListItem)
		{
			// Runs before expListItem is replaced, so a pending save writes the rows of the
			// previous item.
			if (tbSave.Enabled) {
				dlgMain.dataExplorer.allowDrop = false;
				tbSave_Click(tbSave, null);
			}

			this.expListItem = expListItem;

			if ((expListItem != null) && (expListItem.CShItem != null)) {
				// The list item's Tag supplies the id that ReadData queries.
				_dbId = ((ListViewItem)expListItem).Tag.ToString();
				ReadData();

				CShItem cshItem = expListItem.CShItem;

				// A file uses its containing directory and a directory uses itself; if the path
				// exists as neither, iniFile stays as set for the previous item.
				if (File.Exists(cshItem.Path)) {
					SetIniFilePath(Path.GetDirectoryName(cshItem.Path));
				} else if (Directory.Exists(cshItem.Path)) {
					SetIniFilePath(cshItem.Path);
				}

				_folderDescription = ReadFolderDescription();
				tbSave.Enabled = false;
				ctxMnuProps_Save.Enabled = false;
			} else {
				// Clears the values and the rows but leaves dbCon open for reuse.
				_dbId = "";
				_description = "";
				_folderDescription = "";
				dataTableDbPz = null;
			}
		}

		public void ResetConnections()
		{
			// Emptying dbPath makes the next ReadData open a new connection even for the same
			// path.
			dbPath = "";

			if (dbCon != null) {
				dbCon.Close();
				dbCon.Dispose();
				dbCon = null;
			}

			if (dataTableDbPz != null) {
				dataTableDbPz.Cleanup();
				dataTableDbPz = null;
			}
		}

		protected virtual void ReadData()
		{
			AccessDb accessDb = dlgMain.accessDb;

			string path = this.dbPath;
			// The starting value of path is replaced in both branches: the list control's Tag
			// wins, otherwise the main dialog's database path.
			if ((expListItem.ExpList != null) && (((Control)expListItem.ExpList).Tag != null)) {
				path = ((Control)expListItem.ExpList).Tag.ToString();
			} else {
				path = dlgMain.dbPath;
			}

			// Single quotes in the id are doubled for the SQL literal, for example O'1 becomes
			// 'O''1'.
			string sqlSelect = "SELECT * FROM Planzeichen WHERE ((Id)= '" + _dbId.ToString().Replace("'", "''") + "');";

			if ((dbCon == null) || (dbPath != path)) {
				dbPath = path;
				dbCon = accessDb.CreateConnection(dbPath);
			}
			dataTableDbPz = accessDb.CreateDataTable(dbCon, sqlSelect, "Planzeichen", false);

			// With several rows the last Beschreibung wins; with none, _description keeps its
			// previous value.
			foreach (DataRow dr in dataTableDbPz.Rows) {
				_description = dr["Beschreibung"].ToString();
			}
		}

		// Returns a layer control key, to select a layer control in the layer controls tab
		internal virtual bool GetLayerControlName(StringBuilder sb, int sCount)
		{
			// Any exception, including a null expListItem, is swallowed and reported as false.
			try {
				CShItem cshItem = expListItem.CShItem;
				return ARXCallPzv.Pzv_CB_GetLayerControlKey(cshItem.Path, sb, sCount);
			} catch {
			}

			return false;
		}

		internal virtual string ReadFolderDescription()
		{
			if (iniFile != null) {
				string desc = iniFile.GetValue("Path", "Text");
				// Reverses the escaping in SaveFolderDescription, for example "A/r/nB" becomes
				// "A", CR, LF, "B"; literal /r or /n text in the file also turns into line breaks.
				desc = desc.Replace("/r", "\r");
				desc = desc.Replace("/n", "\n");
				return desc;
			}

			return "";
		}

		protected virtual void SaveFolderDescription(string pDescription)
		{
			if (iniFile != null) {
				StringBuilder question = new StringBuilder();
				question.Append(dlgMain.msg.msgFolderDescChanged);
				question.Append(" ");
				question.Append(dlgMain.msg.msgSaveChanges);

				DialogResult result = MessageBox.Show(question.ToString(), dlgMain.msg.msgProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.Yes) {
					// Line breaks are stored as the two-character texts /r and /n so the value
					// stays on one ini line.
					pDescription = pDescription.Replace("\r", "/r");
					pDescription = pDescription.Replace("\n", "/n");

					iniFile.Refresh();
					iniFile.SetValue("Path", "Text", pDescription);
					iniFile.Flush();
				}
			}
		}

		internal virtual bool GetDefaultLayerControlName(StringBuilder sb, int sCount)
		{
			try {
				// Asks for the layer key of a file named DefaultLayer.xxx in the ini folder;
				// exceptions give false.
				return ARXCallPzv.Pzv_CB_GetLayerControlKey(Path.Combine(iniFilePath, "DefaultLayer.xxx"), sb, sCount);
			} catch {
			}

			return false;
		}

		protected virtual void propBag_SetValue(object sender, PropertySpecEventArgs e)
		{
			SetPropertyValue(e.Property.Name, e.Value);
		}

		protected virtual void propBag_GetValue(object sender, PropertySpecEventArgs e)
		{
			e.Value = GetPropertyValue(e.Property.Name);
		}

		// Save
		private void tbSave_Click(object sender, System.EventArgs e)
		{
			// Both answers end with save disabled; answering No leaves the edited rows in memory
			// unsaved.
			DialogResult result = MessageBox.Show(dlgMain.msg.ctrlPropertyPanel + ": " + dlgMain.msg.msgSaveChanges, dlgMain.msg.msgProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.Yes) {
				if (dataTableDbPz != null) {
					AccessDb accessDb = dlgMain.accessDb;
					if (! accessDb.UpdateDataTable(dataTableDbPz)) {
						MessageBox.Show(dlgMain.msg.msgErrorSaveData, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					} else {
						try {
							// The modified-database callback runs only after a successful update,
							// and its exceptions are ignored.
							ARXCallPzv.Pzv_CB_DbModified();
						} catch {
						}
					}
				}
			}

			tbSave.Enabled = false;
			ctxMnuProps_Save.Enabled = false;
		}

		private void tbHelp_Click(object sender, System.EventArgs e)
		{
			dlgMain.helpKey = "properties";
			dlgMain.mnuHelpContent_Click(sender, e);
		}

		/// <summary>
		/// Plain accessors: setting these changes no table row, ini value or save control.
		/// </summary>
		public string PZID {
			get {
				return _dbId;
			}
			set {
				_dbId = value;
			}
		}

		public string Description {
			get {
				return _description;
			}
			set {
				_description = value;
			}
		}

		public string FolderDescription {
			get {
				return _folderDescription;
			}
			set {
				_folderDescription = value;
			}
		}
	}
}
