/*
 * Hatch options page with a use-insert-options flag, a scale and a rotation, the last two kept as
 * text. Values pass between the grid and the fields through GetPropertyValue and SetPropertyValue.
 * The scale is checked as a plain number. The rotation goes through the hatch library's unit
 * conversion, which may rewrite the text and record the angle unit code it reports. SaveOptions
 * asks the user before calling the library.
 */
using System;
using System.Text;
using System.Windows.Forms;
using SMS.Windows.Forms;

namespace SYBETO.UI.Manager
{
  public class OptionsHatch : OptionsMain
  {
    private bool _useInsertOptions;
    private string _scale;
    private string _rotate;

    public OptionsHatch(DlgMain dlgMain)
    {
      this.dlgMain = dlgMain;
      InitAttributes();

      CreatePropertyBag();
    }


    protected override void InitAttributes()
    {
      base.InitAttributes();
      _useInsertOptions = false;
      _scale = "1.0";
      _rotate = "0.0";
    }

    internal override void CreatePropertyBag()
    {
      base.CreatePropertyBag();

      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHatchUseInsertOptions, typeof(bool), dlgMain.msg.optSectionGeneral, dlgMain.msg.optHatchUseInsertOptionsDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHatchScale, typeof(System.String), dlgMain.msg.optSectionInsert, dlgMain.msg.optHatchScaleDesc, ""));
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHatchRotate, typeof(System.String), dlgMain.msg.optSectionInsert, dlgMain.msg.optHatchRotateDesc, ""));

      dlgMain.ctrlDockingManager.ctrlOptionsPanel.ctrlPropertyGrid.SelectedObject = propBag;
    }

    internal override object GetPropertyValue(string propertyName)
    {
      if (propertyName == dlgMain.msg.optHatchUseInsertOptions) return _useInsertOptions;
      if (propertyName == dlgMain.msg.optHatchScale) return _scale;
      if (propertyName == dlgMain.msg.optHatchRotate) return _rotate;
      // Unknown names yield an empty string, not null.
      return "";
    }

    internal override void SetPropertyValue(string propertyName, object propertyValue)
    {
      string sValue = propertyValue.ToString();
      if (propertyName == dlgMain.msg.optHatchUseInsertOptions)
      {
        _useInsertOptions = GetStringBool(sValue);
        return;
      }
      // A value that fails its check leaves the field unchanged after the warning.
      if (propertyName == dlgMain.msg.optHatchScale)
      {
        if (CheckStringDouble(ref sValue, UNITS_DEFAULT))
        {
          _scale = sValue;
          return;
        }
      }
      if (propertyName == dlgMain.msg.optHatchRotate)
      {
        if (CheckStringDouble(ref sValue, UNITS_ANGLE))
        {
          _rotate = sValue;
          return;
        }
      }
    }

    /// <summary>
    /// Returns the library's result only when the user answers Yes; No, or a call that throws,
    /// gives false.
    /// </summary>
    internal override bool SaveOptions()
    {
      string sSave = dlgMain.msg.msgSaveOptions;
      if (MessageBox.Show(sSave, dlgMain.msg.msgProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        try
        { return ARXCallHatch.Manager_CB_SaveOptions(); }
        catch (Exception)
        { }
      }
      return false;
    }

    /// <summary>
    /// Follows the same steps as the detail page's check, except that a changed unit code is only
    /// recorded and no other values are refreshed.
    /// </summary>
    internal override bool CheckStringDouble(ref string stringVal, int nUnitsType)
    {
      if (stringVal == "") return true;
      if (nUnitsType == UNITS_DEFAULT) return base.CheckStringDouble(ref stringVal, nUnitsType);
      // If the library DLL cannot be loaded, the text is checked as a plain number instead.
      try
      { 
        stringVal = stringVal.Replace(',', '.');
        if (!stringVal.Contains(".") ||
            (stringVal.IndexOf('.') == stringVal.LastIndexOf('.')))
        {
          StringBuilder sb = new StringBuilder(256);
          int lAUnits = -1;
          if (nUnitsType == UNITS_ANGLE) lAUnits = nAUnits;
          if (nUnitsType == UNITS_LENGTH) lAUnits = nLUnits;
          // Passes the text, a 256-character buffer and the last known unit code for this kind, or
          // -1 for any other kind; a result of -1 or less means the library rejected the text.
          int lUnits = ARXCallHatch.Manager_CB_GetLAUnits(stringVal, sb, 256, nUnitsType, lAUnits);
          if (lUnits > -1)
          {
            // The buffer's text replaces the input, and a returned code that differs becomes the
            // new unit code for its kind.
            stringVal = sb.ToString();
            if (lUnits != lAUnits)
            {
              if ((nUnitsType == UNITS_LENGTH) && (!refreshUnits))
              {
                nLUnits = lUnits;
              }
              if ((nUnitsType == UNITS_ANGLE) && (!refreshUnits))
              {
                nAUnits = lUnits;
              }
            }
            return true;
          }
        }
      }
      catch (DllNotFoundException) // also if 'lower version found'
      { return base.CheckStringDouble(ref stringVal, UNITS_DEFAULT); }
      catch (Exception)
      { }
      // Reached when the library rejects the text, the point check fails, or another exception is
      // thrown.
      System.Windows.Forms.MessageBox.Show(dlgMain.msg.msgNumberDouble, dlgMain.msg.msgWrongNumber,
                                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
      return false;
    }

    #region Properties
    public bool UseInsertOptions
    {
      get { return _useInsertOptions; }
      set { _useInsertOptions = value; }
    }
    public string Scale
    {
      get { return _scale; }
      set { _scale = value; }
    }
    public string Rotate
    {
      get { return _rotate; }
      set { _rotate = value; }
    }
    #endregion Properties
  }
}
