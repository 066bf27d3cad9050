/*
 * Runs the attribute panel of a property grid. The constructor attaches toolbar buttons and
 * context menu items to the panel taken from the docking manager. It fills an add-attribute
 * drop-down with the system field table, grouped by first letter, and creates a property bag.
 * SetExpListItem then calls ReadData, which loads the selected item's rows from PlanzDatenFelder
 * and finds each row's system field by number. It adds five property specs per field, with the
 * field name as category, and marks used fields in the drop-down with an image. Connections and
 * tables stay in fields and are reused until ResetConnections discards them. Preset value lists in
 * ObjectDataValue are read, deleted and reinserted through the helper methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

using SYBETO.UI;
using ExplorerControls;

namespace SYBETO.UI.Pzv
{
  public partial class ProAttributeData
  {
    #region internal Objects
    /// <summary>
    /// Holds the property specs shown in the grid; grid reads and writes go through its GetValue
    /// and SetValue handlers.
    /// </summary>
    internal PropertyBag propBag;
    internal DlgMain dlgMain;
    internal CtrlPropertyGridPanel ctrlPropGridPanel;
    /// <summary>
    /// Currently selected explorer item; its Tag string is the PlanzeichenId in every query, and it
    /// is null when nothing is selected.
    /// </summary>
    internal ExpListItem expListItem;
    internal ToolStripButton tbSave;
    internal ToolStripButton tbNewAttribute;
    internal ToolStripDropDownButton tbAddAttribute;
    internal ToolStripButton tbDelAttribute;
    internal ToolStripButton tbDelAll;
    internal ToolStripButton tbPreset;
    internal ToolStripButton tbHelp;
    internal ClonableToolStripMenuItem ctxMnuProps_Save;
    internal ClonableToolStripMenuItem ctxMnuProps_New;
    internal ClonableToolStripMenuItem ctxMnuProps_Delete;
    internal ClonableToolStripMenuItem ctxMnuProps_DelAll;
    internal ClonableToolStripMenuItem ctxMnuProps_Preset;
    internal ClonableToolStripMenuItem ctxMnuProps_Help;
    #endregion


    #region protected Objects
    /// <summary>
    /// Connection to the data base at dbPath; created on demand and replaced by ReadData when the
    /// path changes.
    /// </summary>
    protected DbConnection dbCon;
    /// <summary>
    /// Connection for the system table; ReadSysData opens a new one only when this is null.
    /// </summary>
    protected DbConnection dbConSys;
    /// <summary>
    /// Rows of PlanzDatenFelder for the current item; edits stay in memory until tbSave_Click
    /// writes the table back.
    /// </summary>
    protected DataTableEx dataTableDbPz;
    /// <summary>
    /// Objektdatenfeld rows keyed by FeldId; each drop-down item keeps its row in Tag.
    /// </summary>
    protected DataTableEx dataTableDbSys;
    /// <summary>
    /// Tag string of the current item, or empty; delete handlers match rows against it, and new
    /// rows take it as PlanzeichenId.
    /// </summary>
    protected String _dbId;
    /// <summary>
    /// Path that dbCon was opened for; ReadData compares it with the wanted path to decide whether
    /// to reconnect.
    /// </summary>
    protected String dbPath = "";
    #endregion


    #region constructor
    /// <summary>
    /// Only resets the selection state; the toolbar fields, dlgMain and propBag stay null.
    /// </summary>
    public ProAttributeData()
    {
      InitAttributes();
    }
    #endregion


    #region public constructor
    /// <summary>
    /// Order matters: the buttons must exist before InitAttributes, CreateDropDownItems and
    /// CreatePropertyBag, because CreateDropDownItems fills tbAddAttribute.
    /// </summary>
    public ProAttributeData(DlgMain dlgMain)
    {
      this.dlgMain = dlgMain;

      ctrlPropGridPanel = dlgMain.ctrlDockingManager.ctrlAttributeData;

      // Clears buttons already on the panel, so only the buttons added below are shown.
      ctrlPropGridPanel.RemoveToolbarButtons();

      // The numeric arguments go to the panel unchanged, and each context item below reuses its
      // button's number.
      tbSave = ctrlPropGridPanel.AddToolbarButton("tbSave", 0, false);
      tbSave.Click += new EventHandler(tbSave_Click);

      tbNewAttribute = ctrlPropGridPanel.AddToolbarButton("tbNewAttribute", 1, false);
      tbNewAttribute.Click += new EventHandler(tbNewAttribute_Click);

      // Gets no Click handler of its own; each item in its drop-down is wired to
      // tbAddAttribute_Click in CreateDropDownItems.
      tbAddAttribute = ctrlPropGridPanel.AddToolbarDropDownButton("tbAddAttribute", 2, false);

      tbDelAttribute = ctrlPropGridPanel.AddToolbarButton("tbDelAttribute", 3, false);
      tbDelAttribute.Click += new EventHandler(tbDelAttribute_Click);

      tbDelAll = ctrlPropGridPanel.AddToolbarButton("tbDelAll", 4, false);
      tbDelAll.Click += new EventHandler(tbDelAll_Click);
      
      tbPreset = ctrlPropGridPanel.AddToolbarButton("tbPreset", 5, false);
      tbPreset.Click += new EventHandler(tbPreset_Click);

      tbHelp = ctrlPropGridPanel.AddToolbarButton("tbHelp", 8, true);
      tbHelp.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      tbHelp.Click += new EventHandler(tbHelp_Click);

      // Context items share the toolbar handlers, so menu and toolbar run the same code.
      ctxMnuProps_Save = ctrlPropGridPanel.AddContextMenuItem("tbSave", 0, false);
      ctxMnuProps_Save.Click += new EventHandler(tbSave_Click);

      ctxMnuProps_New = ctrlPropGridPanel.AddContextMenuItem("tbNewAttribute", 1, false);
      ctxMnuProps_New.Click += new EventHandler(tbNewAttribute_Click);

      ctxMnuProps_Delete = ctrlPropGridPanel.AddContextMenuItem("tbDelAttribute", 3, false);
      ctxMnuProps_Delete.Click += new EventHandler(tbDelAttribute_Click);

      ctxMnuProps_DelAll = ctrlPropGridPanel.AddContextMenuItem("tbDelAttribute", 4, false);
      ctxMnuProps_DelAll.Click += new EventHandler(tbDelAll_Click);

      ctxMnuProps_Preset = ctrlPropGridPanel.AddContextMenuItem("tbPreset", 5, false);
      ctxMnuProps_Preset.Click += new EventHandler(tbPreset_Click);

      ctxMnuProps_Help = ctrlPropGridPanel.AddContextMenuItem("tbHelp", 8, true);
      ctxMnuProps_Help.ImageTransparentColor = Color.FromArgb(192, 192, 192);
      ctxMnuProps_Help.Click += new EventHandler(tbHelp_Click);

      // Attaches the panel's context menu so the items added above appear on right-click.
      ctrlPropGridPanel.ContextMenuStrip = ctrlPropGridPanel.ctxMnuProps;

      // Runs before the property bag exists; it only clears the selection fields.
      InitAttributes();

      CreateDropDownItems();

      CreatePropertyBag();

      // Save starts disabled; edits in the handlers turn it on, and tbSave_Click turns it off.
      tbSave.Enabled = false;
      ctxMnuProps_Save.Enabled = false;
    }
    #endregion


    #region protected InitAttributes
    /// <summary>
    /// Initialization of attributes
    /// </summary>
    protected void InitAttributes()
    {
      // With both cleared, no item counts as selected until SetExpListItem sets them again.
      expListItem = null;
      _dbId = "";
    }
    #endregion


    #region internal UpdateMsgText
    /// <summary>
    /// Update message text
    /// </summary>
    internal void UpdateMsgText()
    {
      // Toolbar buttons get tooltips and context items get their Text; the add drop-down has no
      // context counterpart.
      tbSave.ToolTipText = dlgMain.msg.tbSaveAttribute;
      tbNewAttribute.ToolTipText = dlgMain.msg.tbNewAttribute;
      tbAddAttribute.ToolTipText = dlgMain.msg.tbAddAttribute;
      tbDelAttribute.ToolTipText = dlgMain.msg.tbDelAttribute;
      tbDelAll.ToolTipText = dlgMain.msg.tbDelAllAttribute;
      tbPreset.ToolTipText = dlgMain.msg.tbPresetAttribute;
      tbHelp.ToolTipText = dlgMain.msg.tbHelpAttribute;

      ctxMnuProps_Save.Text = dlgMain.msg.tbSaveAttribute;
      ctxMnuProps_New.Text = dlgMain.msg.tbNewAttribute;
      ctxMnuProps_Delete.Text = dlgMain.msg.tbDelAttribute;
      ctxMnuProps_DelAll.Text = dlgMain.msg.tbDelAllAttribute;
      ctxMnuProps_Preset.Text = dlgMain.msg.tbPresetAttribute;
      ctxMnuProps_Help.Text = dlgMain.msg.tbHelpAttribute;
    }
    #endregion


    #region internal EnableButtons
    /// <summary>
    /// Enable/disable buttons
    /// </summary>
    internal void EnableButtons(Boolean bEnable)
    {
      // Save and Help are not touched here; Save follows pending edits instead.
      tbNewAttribute.Enabled = bEnable;
      tbAddAttribute.Enabled = bEnable;
      tbDelAttribute.Enabled = bEnable;
      tbDelAll.Enabled = bEnable;
      tbPreset.Enabled = bEnable;

      ctxMnuProps_New.Enabled = bEnable;
      ctxMnuProps_Delete.Enabled = bEnable;
      ctxMnuProps_DelAll.Enabled = bEnable;
      ctxMnuProps_Preset.Enabled = bEnable;
    }
    #endregion


    #region internal CreateDropDownItems
    /// <summary>
    /// Creates the grouped drop down items of the available attributes
    /// </summary>
    internal void CreateDropDownItems()
    {
      // If the path is empty, ReadSysData returns early and leaves any earlier system table in
      // place.
      ReadSysData(dlgMain.dbSysPath);

      // Without a system table, the existing drop-down is kept unchanged.
      if (dataTableDbSys != null)
      {
        EventHandler addHandler = new EventHandler(tbAddAttribute_Click);
        // Each call builds a fresh drop-down that replaces the old one, so calling again rebuilds
        // every item.
        ToolStripDropDown dropDown = new ToolStripDropDown();
        tbAddAttribute.DropDown = dropDown;

        // The first and last characters of each caption serve as the letter range of that group.
        ToolStripDropDownButton[] groupButtons = new ToolStripDropDownButton[6];
        groupButtons[0] = new ToolStripDropDownButton(dlgMain.msg.dropDownAttribute_0);
        groupButtons[1] = new ToolStripDropDownButton(dlgMain.msg.dropDownAttribute_1);
        groupButtons[2] = new ToolStripDropDownButton(dlgMain.msg.dropDownAttribute_2);
        groupButtons[3] = new ToolStripDropDownButton(dlgMain.msg.dropDownAttribute_3);
        groupButtons[4] = new ToolStripDropDownButton(dlgMain.msg.dropDownAttribute_4);
        groupButtons[5] = new ToolStripDropDownButton(dlgMain.msg.dropDownAttribute_5);

        dropDown.Items.AddRange(groupButtons);

        for (int i = 0; i < groupButtons.Length; i++)
          groupButtons[i].DropDownDirection = ToolStripDropDownDirection.BelowRight;

        foreach (DataRow dataRowObj in dataTableDbSys.Rows)
        {
          // An empty field name is skipped below, because Substring(0, 1) needs at least one
          // character.
          String fieldName = dataRowObj["Feldname"].ToString();
          String fieldDescription = dataRowObj["FeldBeschreibung"].ToString();

          if (fieldName != "")
          {
            String firstLetter = fieldName.ToUpper().Substring(0, 1);

            for (int i = 0; i < groupButtons.Length; i++)
            {
              String groupText = groupButtons[i].Text;
              int lastIndex = groupText.Length - 1;

              // Group 0 takes any letter at or below its caption's last character, and the last
              // group takes any letter at or above its first character; the others need the letter
              // inside both bounds. For example, with captions "A-F" and "G-L", "H" fails group 0
              // and lands in group 1. The first match wins through break, and a letter outside
              // every range gets no item.
              if ((i == 0 && firstLetter.CompareTo(groupText.Substring(lastIndex, 1)) <= 0) ||
                  (i == groupButtons.Length - 1 && firstLetter.CompareTo(groupText.Substring(0, 1)) >= 0) ||
                  (firstLetter.CompareTo(groupText.Substring(0, 1)) >= 0 && firstLetter.CompareTo(groupText.Substring(lastIndex, 1)) <= 0))
              {
                ToolStripItem toolStripItem = groupButtons[i].DropDown.Items.Add(fieldName, null, addHandler);
                toolStripItem.ToolTipText = fieldDescription;
                // The system row in Tag is where tbAddAttribute_Click and tbDelAttribute_Click
                // read FeldId and the field data.
                toolStripItem.Tag = dataRowObj;
                toolStripItem.ImageTransparentColor = Color.FromArgb(192, 192, 192);
                break;
              }
            }
          }
        }
      }
    }
    #endregion


    #region internal SetDropDownItemCheck
    /// <summary>
    /// Marks a drop down item as used or unused
    /// </summary>
    internal void SetDropDownItemCheck(String itemName, Boolean bChecked)
    {
      // Matches by Text, so every item with this name changes. An item that has an image is
      // treated as in use: clicking it runs the delete path instead of adding it again.
      foreach (ToolStripDropDownButton groupButton in tbAddAttribute.DropDown.Items)
      {
        foreach (ToolStripItem toolStripItem in groupButton.DropDown.Items)
        {
          if (toolStripItem.Text == itemName)
          {
            // Image 14 of the panel's image list is the in-use mark; null removes it.
            if (bChecked)
              toolStripItem.Image = ctrlPropGridPanel.imageList.Images[14];
            else
              toolStripItem.Image = null;
          }
        }
      }
    }
    #endregion


    #region internal ResetDropDownItemCheck
    /// <summary>
    /// Marks all drop down items as unused
    /// </summary>
    internal void ResetDropDownItemCheck()
    {
      // Clears every mark so that ReadData can set them again for the newly loaded item only.
      foreach (ToolStripDropDownButton groupButton in tbAddAttribute.DropDown.Items)
      {
        foreach (ToolStripItem toolStripItem in groupButton.DropDown.Items)
          toolStripItem.Image = null;
      }
    }
    #endregion


    #region internal CreatePropertyBag
    /// <summary>
    /// Creates the property bag of the property grid
    /// </summary>
    internal virtual void CreatePropertyBag()
    {
      // Virtual so derived classes can supply other handlers; a new bag drops all existing specs.
      propBag = new PropertyBag(this);
      propBag.GetValue += new PropertySpecEventHandler(propBag_GetValue);
      propBag.SetValue += new PropertySpecEventHandler(propBag_SetValue);
    }
    #endregion


    #region internal GetPropertyNames
    /// <summary>
    /// Returns the names of all properties
    /// </summary>
    internal String[] GetPropertyNames()
    {
      // Names are the display texts from the messages, so they repeat for each field; two fields
      // give ten entries, each name twice.
      String[] propertyNames = new String[propBag.Properties.Count];

      for (int i = 0; i < propBag.Properties.Count; i++)
        propertyNames[i] = propBag.Properties[i].Name;

      return propertyNames;
    }
    #endregion


    #region public ResetConnections
    /// <summary>
    /// Reset connections
    /// </summary>
    public void ResetConnections()
    {
      // An empty dbPath together with a null dbCon makes the next ReadData reconnect.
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

      // With both the system table and its connection null, this opens a new system connection to
      // dlgMain.dbSysPath and rebuilds the drop-down.
      CreateDropDownItems();
    }
    #endregion


    #region protected ReadSysData
    /// <summary>
    /// Reading XPlanung system data base
    /// </summary>
    /// <param name="dbSysPath">Address of system data base</param>
    protected virtual void ReadSysData(String dbSysPath)
    {
      // Returns without touching dataTableDbSys, so an earlier table stays loaded.
      if (dbSysPath == null || dbSysPath == "")
        return;

      String selectCommand = "SELECT * FROM Objektdatenfeld ORDER BY Feldname;";

      AccessDb accessDb = dlgMain.accessDb;

      // An existing system connection is reused; callers set it to null to switch data bases.
      if (dbConSys == null)
        dbConSys = accessDb.CreateConnection(dbSysPath);

      if (dbConSys != null)
        dataTableDbSys = accessDb.CreateDataTable(dbConSys, selectCommand, "Objektdatenfeld", false);

      if (dataTableDbSys != null)
      {
        // A FeldId primary key lets ReadData use Rows.Find with a field number.
        DataColumn[] PrimaryKeyColumns = new DataColumn[1];
        PrimaryKeyColumns[0] = dataTableDbSys.Columns["FeldId"];
        dataTableDbSys.PrimaryKey = PrimaryKeyColumns;
      }
    }
    #endregion


    #region protected ReadData
    /// <summary>
    /// Needs expListItem and its Tag to be non-null; SetExpListItem checks the item before calling.
    /// </summary>
    protected virtual void ReadData()
    {
      // Cleared first so that the grid and the drop-down marks show only the item being loaded.
      propBag.Properties.Clear();
      ResetDropDownItemCheck();
      AccessDb accessDb = dlgMain.accessDb;
      String pzdPath = dbPath;


      // A path in the list's Tag wins; otherwise the main data base path is used.
      if (expListItem.ExpList != null && expListItem.ExpList.Tag != null)
        pzdPath = expListItem.ExpList.Tag.ToString();
      else
        pzdPath = dlgMain.dbPath;

      // SqlQuote doubles single quotes so the id stays inside the literal.
      String selectCommand = "SELECT * FROM PlanzDatenFelder WHERE ((PlanzeichenId)='" + SqlQuote(expListItem.Tag.ToString()) + "');";

      //searching the correct db path
      if (dbCon == null || dbPath != pzdPath)
      {
        dbPath = pzdPath;
        dbCon = accessDb.CreateConnection(dbPath);
        dbConSys = null;

        if (dbPath == dlgMain.dbImportPath)
          ReadSysData(dlgMain.dbSysImportPath);
        else
          ReadSysData(dlgMain.dbSysPath);
      }

      // Replaces the previous table; SetExpListItem offers to save pending edits before it calls
      // this.
      dataTableDbPz = accessDb.CreateDataTable(dbCon, selectCommand, "PlanzDatenFelder", false);

      foreach (DataRow dataRowPz in dataTableDbPz.Rows)
      {
        // A missing or unparsable number stays 0, and Find(0) then matches only a system row whose
        // FeldId is 0.
        int dataFieldNr = 0;

        try
        {
          dataFieldNr = Convert.ToInt32(dataRowPz["Datenfeldnummer"]);
        }
        catch { };


        // Rows whose field number is not in the system table are neither shown nor marked.
        DataRow dataRowObj = dataTableDbSys.Rows.Find(dataFieldNr);

        if (dataRowObj != null)
        {
          String fieldName = dataRowObj["FeldName"].ToString();
          String fieldType = dataRowObj["FeldTyp"].ToString();
          String fieldDescription = dataRowObj["FeldBeschreibung"].ToString();
          String fieldValue = dataRowPz["Vorgabe"].ToString();
          String attribut = dataRowPz["Attribut"].ToString();
          String listMode = dataRowPz["ListMode"].ToString();

          // Codes become display texts; unknown codes pass through unchanged.
          fieldType = GetFieldType(fieldType);
          listMode = GetListMode(listMode);

          // All five specs share the field name as category and dataRowPz as tag, which is how the
          // delete handlers find them. Type and description are read-only.
          AddPropertySpec(dlgMain.msg.proFieldType, dlgMain.msg.proFieldType, fieldName, dlgMain.msg.proFieldType, fieldType, dataRowPz, true);
          AddPropertySpec(dlgMain.msg.proFieldValue, dlgMain.msg.proFieldValue, fieldName, dlgMain.msg.proFieldValue, fieldValue, dataRowPz, false);
          AddPropertySpec(dlgMain.msg.proFieldDesc, dlgMain.msg.proFieldDesc, fieldName, dlgMain.msg.proFieldDesc, fieldDescription, dataRowPz, true);
          AddPropertySpec(dlgMain.msg.proAttribute, dlgMain.msg.proAttribute, fieldName, dlgMain.msg.proAttribute, attribut, dataRowPz, false);
          AddPropertySpec(dlgMain.msg.proListMode, dlgMain.msg.proListMode, fieldName, dlgMain.msg.proListMode, listMode, dataRowPz, false);
          SetDropDownItemCheck(fieldName, true);
        }
      }
    }
    #endregion


    #region internal AddPropertySpec
    /// <summary>
    /// Add a property to the property grid
    /// </summary>
    internal void AddPropertySpec(String attributeName, String attributeDisplay, String attributeSection, String attributeDesc, String attributeValue, Object tag, Boolean readOnly)
    {
      // Chooses the editor by comparing attributeName with the message texts, so the names must
      // match the messages exactly.
      if (attributeName == dlgMain.msg.proFieldType)
      {
        PropertySpec prpSpec = new PropertySpec(attributeDisplay, typeof(String), attributeSection, attributeDesc, attributeValue, typeof(FieldTypeEditor), typeof(System.ComponentModel.StringConverter), tag);
        
        if (readOnly)
          prpSpec.Attributes = new Attribute[] {System.ComponentModel.ReadOnlyAttribute.Yes};
      
        propBag.Properties.Add(prpSpec);
      }
      else if (attributeName == dlgMain.msg.proFieldValue)
      {
        PropertySpec prpSpec = new PropertySpec(attributeDisplay, typeof(String), attributeSection, attributeDesc, attributeValue, typeof(FieldValueEditor), typeof(System.ComponentModel.StringConverter), tag);

        if (readOnly)
          prpSpec.Attributes = new Attribute[] { System.ComponentModel.ReadOnlyAttribute.Yes };

        propBag.Properties.Add(prpSpec);
      }
      else if (attributeName == dlgMain.msg.proListMode)
      {
        // readOnly is not applied in this branch.
        propBag.Properties.Add(new PropertySpec(attributeDisplay, typeof(String), attributeSection, attributeDesc, attributeValue, typeof(ListModeEditor), typeof(System.ComponentModel.StringConverter), tag));
      }
      else
      {
        // Any other name gets a plain string property with no custom editor.
        PropertySpec prpSpec = new PropertySpec(attributeDisplay, typeof(String), attributeSection, attributeDesc, attributeValue, tag);
        
        if (readOnly)
          prpSpec.Attributes = new Attribute[] { System.ComponentModel.ReadOnlyAttribute.Yes };
        
        propBag.Properties.Add(prpSpec);
      }
    }
    #endregion


    #region public GetFieldType
    /// <summary>
    /// Rteturns a string from a field type number
    /// </summary>
    /// <param name="fieldTypeNr">Field type number</param>
    /// <returns>Field type string</returns>
    public String GetFieldType(String fieldTypeNr)
    {
      // Unknown codes come back unchanged: "7" gives fieldType_7, while "5" stays "5".
      String fieldType = fieldTypeNr;

      switch (fieldType)
      {
        case "3": fieldType = dlgMain.msg.fieldType_3;
          break;
        
        case "6": fieldType = dlgMain.msg.fieldType_6;
          break;

        case "7": fieldType = dlgMain.msg.fieldType_7;
          break;

        case "11": fieldType = dlgMain.msg.fieldType_11;
          break;

        case "33": fieldType = dlgMain.msg.fieldType_33;
          break;

        case "65": fieldType = dlgMain.msg.fieldType_65;
          break;
      }

      return fieldType;
    }
    #endregion


    #region public GetFieldTypeNr
    /// <summary>
    /// Returns a field type number from a field type string
    /// </summary>
    /// <returns>Field type number</returns>
    public int GetFieldTypeNr(String fieldType)
    {
      // Reverse of GetFieldType; any text it does not know gives 0.
      int fieldTypeNr = 0;

      if (fieldType == dlgMain.msg.fieldType_3)
        fieldTypeNr = 3;

      else if (fieldType == dlgMain.msg.fieldType_6)
        fieldTypeNr = 6;

      else if (fieldType == dlgMain.msg.fieldType_7)
        fieldTypeNr = 7;

      else if (fieldType == dlgMain.msg.fieldType_11)
        fieldTypeNr = 11;

      else if (fieldType == dlgMain.msg.fieldType_33)
        fieldTypeNr = 33;

      else if (fieldType == dlgMain.msg.fieldType_65)
        fieldTypeNr = 65;

      return fieldTypeNr;
    }
    #endregion


    #region public GetListMode
    /// <summary>
    /// Returns a list mode string from a list mode number
    /// </summary>
    /// <param name="listModeNr">List mode number</param>
    /// <returns>List mode string</returns>
    public String GetListMode(String listModeNr)
    {
      // Only "0", "1" and "2" are translated; anything else is returned as given.
      String listMode = listModeNr;

      switch (listMode)
      {
        case "0": listMode = dlgMain.msg.listMode_0;
          break;

        case "1": listMode = dlgMain.msg.listMode_1;
          break;

        case "2": listMode = dlgMain.msg.listMode_2;
          break;
      }

      return listMode;
    }
    #endregion


    #region public GetListModeNr
    /// <summary>
    /// Returns a list mode number from a list mode string
    /// </summary>
    /// <returns>List mode number</returns>
    public int GetListModeNr(String listMode)
    {
      // listMode_0 and any unknown text both give 0, so no branch for 0 is needed.
      int listModeNr = 0;

      if (listMode == dlgMain.msg.listMode_1)
        listModeNr = 1;

      else if (listMode == dlgMain.msg.listMode_2)
        listModeNr = 2;

      return listModeNr;
    }
    #endregion


    #region internal GetFieldValues
    /// <summary>
    /// Returns the field value list
    /// </summary>
    internal List<String> GetFieldValues(String dataFieldNr)
    {
      // Needs a selected item with a Tag, because GetFieldValueTable returns null otherwise.
      List<String> fieldValueList = new List<string>();

      DataTable dataFieldValueTable = GetFieldValueTable(dataFieldNr);

      foreach (DataRow dataRow in dataFieldValueTable.Rows)
      {
        String fieldValue = dataRow["FieldValue"].ToString();
        fieldValueList.Add(fieldValue);
      }
      return fieldValueList;
    }
    #endregion


    #region internal GetFieldValueTable
    /// <summary>
    /// Returns the field value data table
    /// </summary>
    internal DataTableEx GetFieldValueTable(String dataFieldNr)
    {
      if (expListItem != null && expListItem.Tag != null)
      {
        // The field number goes in unquoted as a numeric literal; callers pass Datenfeldnummer
        // values as strings.
        String selectCommand = "SELECT XPlanKey, FieldValue, BlockName, LegendKey FROM ObjectDataValue WHERE (((PlanzeichenId)='" + SqlQuote(expListItem.Tag.ToString()) + "') AND ((Datenfeldnummer)=" + dataFieldNr + "));";
        AccessDb accessDb = dlgMain.accessDb;

        // Opens a connection to dbPath on demand if ReadData has not opened one yet.
        if (dbCon == null)
          dbCon = accessDb.CreateConnection(dbPath);

        return accessDb.CreateDataTable(dbCon, selectCommand, "ObjectDataValue", false);
      }
      
      return null;
    }
    #endregion


    #region internal DeleteFieldValueTable
    /// <summary>
    /// Deletes a field value data table
    /// </summary>
    internal bool DeleteFieldValueTable(String dataFieldNr)
    {
      String sqlCommand = "DELETE FROM ObjectDataValue WHERE (((PlanzeichenId)='" + SqlQuote(expListItem.Tag.ToString()) + "') AND ((Datenfeldnummer)=" + dataFieldNr + "));";
      
      AccessDb accessDb = dlgMain.accessDb;

      // With no connection nothing is deleted and false is returned; the delete itself runs by
      // path, not through dbCon.
      return ((dbCon != null) && accessDb.ExecuteCommand(dbPath, sqlCommand, false));
    }
    #endregion


    #region internal InsertFieldValueTable
    /// <summary>
    /// Inserts a field value data table
    /// </summary>
    internal bool InsertFieldValueTable(String dataFieldNr, String listMode, DataTableEx dataTableDbObj)
    {
      // The shared prefix already holds the item id and the field number; each row adds its own
      // values.
      String part1 = "INSERT INTO ObjectDataValue (PlanzeichenId, Datenfeldnummer, FieldValue, BlockName, ListMode, XPlanKey, LegendKey)  VALUES ('" + SqlQuote(expListItem.Tag.ToString()) + "', " + dataFieldNr + ", ";

      Boolean retval = true;

      AccessDb accessDb = dlgMain.accessDb;

      if (dataTableDbObj != null)
      {
        foreach (DataRow dataRowPz in dataTableDbObj.Rows)
        {
          // Values of deleted rows cannot be read, and those rows must not be reinserted, so they
          // are skipped.
          if (dataRowPz.RowState != DataRowState.Deleted)
          {
            String sqlCommand = part1 + "'" + SqlQuote(dataRowPz["FieldValue"].ToString()) + "', '" + SqlQuote(dataRowPz["BlockName"].ToString()) + "', " + listMode + ", '" + SqlQuote(dataRowPz["XPlanKey"].ToString()) + "', '" + SqlQuote(dataRowPz["LegendKey"].ToString()) + "');";
            // Each row's result overwrites retval, so only the last command decides the return
            // value; a table with no rows returns true.
            retval = accessDb.ExecuteCommand(dbCon, sqlCommand, false);
          }
        }
      }
      else
      {
        retval = false;
      }

      return retval;
    }
    #endregion


    #region private SqlQuote
    /// <summary>
    /// Escapes a text value for use inside a quoted SQL literal
    /// </summary>
    private static String SqlQuote(String value)
    {
      // Doubles single quotes, so "it's" becomes "it''s"; null gives an empty string.
      return value == null ? "" : value.Replace("'", "''");
    }
    #endregion


    #region internal EditPresetValues
    /// <summary>
    /// Shows the current values one per line. On OK it deletes the stored values and reinserts the
    /// edited lines with list mode "0"; it returns false if the dialog is cancelled or the delete
    /// fails.
    /// </summary>
    internal bool EditPresetValues(String dataFieldNr)
    {
      DataTableEx dataTableDbObj = GetFieldValueTable(dataFieldNr);

      if (dataTableDbObj != null)
      {
        FrmAttributesPreset frmAttributesPreset = new FrmAttributesPreset(dlgMain);

        frmAttributesPreset.txtDescription.Text = dlgMain.propertiesMain.Description;
        frmAttributesPreset.txtDataField.Text = ctrlPropGridPanel.currentSection;
        
        foreach (DataRow dataRowPz in dataTableDbObj.Rows)
        {
          String fieldValue = dataRowPz["FieldValue"].ToString();
          frmAttributesPreset.txtFieldValues.Text += fieldValue + "\r\n";
        }

        if (frmAttributesPreset.ShowDialog() == DialogResult.OK)
        {
          // If the delete fails nothing is inserted, so the stored values stay as they were.
          if (DeleteFieldValueTable(dataFieldNr))
          {
            // Cleared first so that only the edited lines are inserted.
            dataTableDbObj.Clear();
            // Empty lines are dropped: "a\r\n\r\nb" gives two values. New rows leave BlockName,
            // XPlanKey and LegendKey unset, and DBNull.ToString inserts them as empty strings.
            string[] tmpStr = frmAttributesPreset.txtFieldValues.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < tmpStr.Length; i++)
            {
              DataRow dataRowPz = dataTableDbObj.NewRow();
              dataRowPz["FieldValue"] = tmpStr[i];
              dataTableDbObj.Rows.Add(dataRowPz);
            }

            return InsertFieldValueTable(dataFieldNr, "0", dataTableDbObj);
          }
        }
      }

      return false;
    }
    #endregion


    #region internal EditPresetValuesX
    /// <summary>
    /// The dialog receives the table and edits it in place; on OK the stored values are replaced by
    /// its rows with the given list mode.
    /// </summary>
    internal bool EditPresetValuesX(String dataFieldNr, String listMode)
    {

      DataTableEx dataTableDbObj = GetFieldValueTable(dataFieldNr);

      if (dataTableDbObj != null)
      {
        FrmAttributesPresetX frmAttributesPresetX = new FrmAttributesPresetX(dlgMain, dataTableDbObj);

        frmAttributesPresetX.txtDescription.Text = dlgMain.propertiesMain.Description;
        frmAttributesPresetX.txtDataField.Text = ctrlPropGridPanel.currentSection;

        if (frmAttributesPresetX.ShowDialog() == DialogResult.OK)
        {
          if (DeleteFieldValueTable(dataFieldNr))
          {
            return InsertFieldValueTable(dataFieldNr, listMode, dataTableDbObj);
          }
        }
      }

      return false;
    }
    #endregion

    #region public SetExpListItem
    /// <summary>
    /// Pending edits are offered for saving before the selection changes, because ReadData replaces
    /// the table.
    /// </summary>
    public virtual void SetExpListItem(ExpListItem expListItem)
    {
      if (tbSave.Enabled)
      {
        // Drag and drop is switched off before tbSave_Click shows its question box.
        dlgMain.dataExplorer.allowDrop = false;
        tbSave_Click(tbSave, null);
      }
      
      this.expListItem = expListItem;

      // Needs a non-null CShItem; the item's Tag is then read without a null check.
      if (expListItem != null && expListItem.CShItem != null)
      {
        _dbId = expListItem.Tag.ToString();
        ReadData();

        // Editing is allowed only when the loaded data base is the main one; any other path is
        // shown read-only.
        if (dbPath == dlgMain.dbPath)
        {
          tbNewAttribute.Enabled = true;
          tbAddAttribute.Enabled = true;
          tbDelAttribute.Enabled = true;
          tbDelAll.Enabled = true;
          tbPreset.Enabled = true;

          ctxMnuProps_New.Enabled = true;
          ctxMnuProps_Save.Enabled = true;
          ctxMnuProps_Delete.Enabled = true;
          ctxMnuProps_Help.Enabled = true;
          ctxMnuProps_DelAll.Enabled = true;
          ctxMnuProps_Preset.Enabled = true;
        }
        else
        {
          tbNewAttribute.Enabled = false;
          tbAddAttribute.Enabled = false;
          tbDelAttribute.Enabled = false;
          tbDelAll.Enabled = false;
          tbPreset.Enabled = false;

          ctxMnuProps_New.Enabled = false;
          ctxMnuProps_Save.Enabled = false;
          ctxMnuProps_Delete.Enabled = false;
          ctxMnuProps_DelAll.Enabled = false;
          ctxMnuProps_Preset.Enabled = false;
        }
      }
      else
      {
        // With no item, the grid and marks are cleared, while the buttons keep their last state.
        _dbId = "";
        propBag.Properties.Clear();
        ResetDropDownItemCheck();
      }
    }
    #endregion
  }
}
