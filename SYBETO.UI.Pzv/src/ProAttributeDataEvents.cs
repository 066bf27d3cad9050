/*
 * Handlers of the attribute panel, sharing fields with the other part of this class. Grid edits
 * are written into the PlanzDatenFelder row carried in each spec's Tag and enable Save. Add,
 * delete and delete-all change rows, specs and drop-down marks in memory only, and tbSave_Click
 * writes the table back after a yes/no question. Preset editing writes value lists to
 * ObjectDataValue at once through the helper methods and only flags HasList on the row. A new
 * attribute is written straight to the system table, and the drop-down is then rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

using SYBETO.UI;

namespace SYBETO.UI.Pzv
{
  public partial class ProAttributeData
  {
    #region protected propBag_SetValue
    /// <summary>
    /// Stores a grid edit in the spec's tagged row, mapping each display name to its column, and
    /// enables Save.
    /// </summary>
    protected virtual void propBag_SetValue(object sender, PropertySpecEventArgs e)
    {
      String fieldName = e.Property.Name;
      
      //exclude not editable properties
      if (fieldName == dlgMain.msg.proFieldType)
        return;
      
      if (fieldName == dlgMain.msg.proFieldDesc)
        return;

      // A name not matched below is used as the column name itself.
      String fieldNameDb = fieldName;

      if (fieldName == dlgMain.msg.proFieldValue)
        fieldNameDb = "Vorgabe";
      
      else if (fieldName == dlgMain.msg.proAttribute)
        fieldNameDb = "Attribut";

      else if (fieldName == dlgMain.msg.proListMode)
        fieldNameDb = "ListMode";
      
      DataRow dataRow = e.Property.Tag as DataRow;

      if (dataRow != null)
      {
        // The list mode is stored as its number, for example listMode_2 text gives 2.
        if (fieldName == dlgMain.msg.proListMode)
          dataRow[fieldNameDb] = GetListModeNr(e.Value.ToString());
        else
          dataRow[fieldNameDb] = e.Value;

        // Ends the edit so the change counts on the row before the table is saved.
        dataRow.EndEdit();
        
        tbSave.Enabled = true;
        ctxMnuProps_Save.Enabled = true;
      }
      
      // DefaultValue holds the shown value, and propBag_GetValue returns it, so the grid shows the
      // edit even when Tag is not a row.
      e.Property.DefaultValue = e.Value;
    }
    #endregion


    #region protected propBag_GetValue
    protected virtual void propBag_GetValue(object sender, PropertySpecEventArgs e)
    {
      // Values live in each spec's DefaultValue, which SetValue keeps current.
      e.Value = e.Property.DefaultValue;
    }
    #endregion
    
    
    #region private tbSave_Click
    /// <summary>
    /// Save data base
    /// </summary>
    private void tbSave_Click(Object sender, EventArgs e)
    {
      // Save is disabled below whatever the answer; after "No" the edits stay only in the
      // in-memory table until the next reload replaces it.
      if (MessageBox.Show(dlgMain.msg.ctrlAttributeData + ": " + dlgMain.msg.msgSaveChanges, dlgMain.msg.msgProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        if (dataTableDbPz != null)
        {

          AccessDb accessDb = dlgMain.accessDb;

          if (!accessDb.UpdateDataTable(dataTableDbPz))
          {
            MessageBox.Show(dlgMain.msg.msgErrorSaveData, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          else
          {

            try
            {
              // Runs only after a successful update; any exception is ignored, so the save result
              // stands.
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
    #endregion


    #region private tbNewAttribute_Click
    /// <summary>
    /// Create a new attribute
    /// </summary>
    private void tbNewAttribute_Click(Object sender, EventArgs e)
    {
      // Needs a loaded system table to add the new row to.
      if (dataTableDbSys != null)
      {
        FrmAttributesNew frmAttributesNew = new FrmAttributesNew(dlgMain);

        frmAttributesNew.cbFieldTypes.Items.Add(dlgMain.msg.fieldType_3);
        frmAttributesNew.cbFieldTypes.Items.Add(dlgMain.msg.fieldType_6);
        frmAttributesNew.cbFieldTypes.Items.Add(dlgMain.msg.fieldType_7);
        frmAttributesNew.cbFieldTypes.Items.Add(dlgMain.msg.fieldType_11);
        frmAttributesNew.cbFieldTypes.Items.Add(dlgMain.msg.fieldType_33);
        frmAttributesNew.cbFieldTypes.Items.Add(dlgMain.msg.fieldType_65);

        frmAttributesNew.cbFieldTypes.SelectedItem = dlgMain.msg.fieldType_7;
        
        if (frmAttributesNew.ShowDialog() == DialogResult.OK)
        {
          DataRow dataRowObj = dataTableDbSys.NewRow();

          dataRowObj["FeldId"] = 0;
          dataRowObj["FeldDbName"] = frmAttributesNew.txtFieldNameDb.Text;
          dataRowObj["FeldName"] = frmAttributesNew.txtFieldName.Text;
          // The chosen text is turned back into a code; an unknown text gives 0.
          dataRowObj["FeldTyp"] = GetFieldTypeNr(frmAttributesNew.cbFieldTypes.Text);
          dataRowObj["FeldFlags"] = 1;
          dataRowObj["FeldBeschreibung"] = frmAttributesNew.txtFieldDescription.Text;
          dataRowObj["Vorgabewert"] = frmAttributesNew.txtFieldValue.Text;

          dataTableDbSys.Rows.Add(dataRowObj);

          AccessDb accessDb = dlgMain.accessDb;

          // On failure it returns before the rebuild, and the unsaved row stays in the table.
          if (!accessDb.UpdateDataTable(dataTableDbSys))
          {
            MessageBox.Show(dlgMain.msg.msgErrorSaveData, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }

          // Reloads the system table through ReadSysData and rebuilds the drop-down so it includes
          // the stored field.
          CreateDropDownItems();
        }
      }
    }
    #endregion


    #region private tbAddAttribute_Click
    /// <summary>
    /// Add attribute to the property window
    /// </summary>
    private void tbAddAttribute_Click(Object sender, EventArgs e)
    {
      ToolStripItem toolStripItem = sender as ToolStripItem;

      if (toolStripItem != null)
      {
        // A marked item is already in use, so a click on it removes the attribute instead.
        if (toolStripItem.Image != null)
        {
          tbDelAttribute_Click(sender, e);
          return;
        }

        DataRow dataRowObj = toolStripItem.Tag as DataRow;

        if (dataRowObj != null)
        {
          int dataFieldNr = 0;
        
          try
          {
            // An unparsable FeldId leaves the field number at 0.
            dataFieldNr = Convert.ToInt32(dataRowObj["FeldId"]);
          }
          catch { };


          String fieldName = dataRowObj["Feldname"].ToString();
          String fieldType = dataRowObj["FeldTyp"].ToString();
          String fieldDescription = dataRowObj["FeldBeschreibung"].ToString();
          String fieldValue = dataRowObj["Vorgabewert"].ToString();
          String attribut = dataRowObj["Attributname"].ToString();
          String listMode = "0";

          fieldType = GetFieldType(fieldType);
          listMode = GetListMode(listMode);

          // Without a loaded PlanzDatenFelder table, nothing is added.
          if (dataTableDbPz != null)
          {
            DataRow dataRowPz = dataTableDbPz.NewRow();

            // The new row belongs to the current item and stays in memory until Save.
            dataRowPz["PlanzeichenId"] = _dbId;
            dataRowPz["Datenfeldnummer"] = dataFieldNr;
            dataRowPz["Vorgabe"] = fieldValue;
            dataRowPz["Attribut"] = attribut;
            dataRowPz["HasList"] = 0;
            dataRowPz["ListMode"] = 0;
            
            dataTableDbPz.Rows.Add(dataRowPz);

            AddPropertySpec(dlgMain.msg.proFieldType, dlgMain.msg.proFieldType, fieldName, dlgMain.msg.proFieldType, fieldType, dataRowPz, true);
            AddPropertySpec(dlgMain.msg.proFieldValue, dlgMain.msg.proFieldValue, fieldName, dlgMain.msg.proFieldValue, fieldValue, dataRowPz, false);
            AddPropertySpec(dlgMain.msg.proFieldDesc, dlgMain.msg.proFieldDesc, fieldName, dlgMain.msg.proFieldDesc, fieldDescription, dataRowPz, true);
            AddPropertySpec(dlgMain.msg.proAttribute, dlgMain.msg.proAttribute, fieldName, dlgMain.msg.proAttribute, attribut, dataRowPz, false);
            AddPropertySpec(dlgMain.msg.proListMode, dlgMain.msg.proListMode, fieldName, dlgMain.msg.proListMode, listMode, dataRowPz, false);

            // Setting SelectedObject again makes the grid show the new specs.
            ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = propBag;
            SetDropDownItemCheck(fieldName, true);

            tbSave.Enabled = true;
            ctxMnuProps_Save.Enabled = true;
          }
        }
      }
    }
    #endregion


    #region private tbDelAttribute_Click
    /// <summary>
    /// Remove an attribute
    /// </summary>
    private void tbDelAttribute_Click(Object sender, EventArgs e)
    {
      // Two cases: a drop-down item carrying a system row removes that whole field, and otherwise
      // the row behind the selected grid property is removed.
      ToolStripItem toolStripItem = sender as ToolStripItem;

      if (toolStripItem != null && toolStripItem.Tag != null)
      {
        DataRow dataRowObj = toolStripItem.Tag as DataRow;

        if (dataRowObj != null)
        {
          int dataFieldNr = 0;
        
          try
          {
            dataFieldNr = Convert.ToInt32(dataRowObj["FeldId"]);
          }
          catch { };


          String fieldName = dataRowObj["Feldname"].ToString();
          

          // Iterating backwards keeps removals from skipping the next spec.
          for (int i = propBag.Properties.Count - 1; i >= 0; i--)
          {
            PropertySpec prpSpec = propBag.Properties[i];

            if (prpSpec.Category == fieldName)
              propBag.Properties.Remove(prpSpec);
          }

          if (dataTableDbPz != null)
          {
            for (int i = dataTableDbPz.Rows.Count - 1; i >= 0; i--)
            {
              DataRow dataRowPz = dataTableDbPz.Rows[i];

              // Reading a row that is already deleted throws; the catch skips such rows.
              try
              {
                if (dataRowPz["PlanzeichenId"].ToString() == _dbId && Convert.ToInt32(dataRowPz["Datenfeldnummer"]) == dataFieldNr)
                  dataRowPz.Delete();
              }
              catch { };
            }
          }
          
          ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = propBag;
          // Clears the mark on the clicked item directly, as it is the item the click came from.
          toolStripItem.Image = null;

          tbSave.Enabled = true;
          ctxMnuProps_Save.Enabled = true;
        }
      }
      else if (ctrlPropGridPanel.currentTag != null)
      {
        DataRow dataRowPz = ctrlPropGridPanel.currentTag as DataRow;
        
        if (dataRowPz != null)
        {
          String fieldName = "";

          for (int i = propBag.Properties.Count - 1; i >= 0; i--)
          {
            PropertySpec prpSpec = propBag.Properties[i];

            // Compares by reference: all five specs of a field share the same row object.
            if (prpSpec.Tag == ctrlPropGridPanel.currentTag)
            {
              if (fieldName == "")
                fieldName = prpSpec.Category;

              propBag.Properties.Remove(prpSpec);
            }
          }

          // Marks the row for deletion on Save; a row added since the last save is removed at
          // once.
          dataRowPz.Delete();
          
          ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = propBag;
          SetDropDownItemCheck(fieldName, false);

          tbSave.Enabled = true;
          ctxMnuProps_Save.Enabled = true;
        }
      }
    }
    #endregion


    #region private tbDelAll_Click
    /// <summary>
    /// Delete al attributes
    /// </summary>
    private void tbDelAll_Click(Object sender, EventArgs e)
    {
      // Deletes only rows of the current item; rows whose values cannot be read are skipped.
      propBag.Properties.Clear();

      if (dataTableDbPz != null)
      {
        for (int i = dataTableDbPz.Rows.Count - 1; i >= 0 ; i--)
        {
          DataRow dataRowPz = dataTableDbPz.Rows[i];

          try
          {
            if (dataRowPz["PlanzeichenId"].ToString() == _dbId)
              dataRowPz.Delete();
          }
          catch { };
        }
      }

      ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = propBag;
      ResetDropDownItemCheck();

      tbSave.Enabled = true;
      ctxMnuProps_Save.Enabled = true;
    }
    #endregion


    #region private tbPreset_Click
    /// <summary>
    /// Edit preset data
    /// </summary>
    private void tbPreset_Click(Object sender, EventArgs e)
    {
      // Uses the row of the property selected in the grid; with none selected nothing happens.
      DataRow dataRowPz = ctrlPropGridPanel.currentTag as DataRow;

      if (dataRowPz != null)
      {
        String dataFieldNr = dataRowPz["Datenfeldnummer"].ToString();
        String listMode = dataRowPz["ListMode"].ToString();
        String hasList = dataRowPz["HasList"].ToString();
        
        Boolean isOk = false;

        // List modes 1 and 2 use the table dialog, and every other mode uses the text dialog with
        // mode "0".
        if (listMode == "1" || listMode == "2")
          isOk = EditPresetValuesX(dataFieldNr, listMode);
        else
          isOk = EditPresetValues(dataFieldNr);

        // The values are already stored by the helpers; only the HasList flag is a pending change,
        // so Save is enabled for it.
        if (isOk && hasList != "1")
        {
          dataRowPz["HasList"] = 1;
          tbSave.Enabled = true;
          ctxMnuProps_Save.Enabled = true;
        }
      }
    }
    #endregion


    #region private tbHelp_Click
    /// <summary>
    /// Show help
    /// </summary>
    private void tbHelp_Click(Object sender, EventArgs e)
    {
      // The help key is set first, then the main help handler runs with the same sender and
      // arguments.
      dlgMain.helpKey = "attribute_data";
      dlgMain.mnuHelpContent_Click(sender, e);
    }
    #endregion
  }
}
