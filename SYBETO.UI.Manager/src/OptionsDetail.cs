/*
 * Detail options page holding X, Y and Z scale factors, an insertion point, a rotation angle and
 * several insert flags, with the numbers kept as text. The property grid reads and writes them
 * through GetPropertyValue and SetPropertyValue, matched by the localized names from dlgMain.msg.
 * Scale factors are checked as plain numbers. Insertion coordinates and the angle go through the
 * detail library's unit conversion, which may rewrite the text and report a new unit code. With
 * unique scale on, setting one scale factor copies it to the other two.
 */
using System;
using System.Text;
using System.Windows.Forms;
using SYBETO.DockingControls;
using ExplorerControls;
using SYBETO.ReportPrinting;
using System.Drawing.Printing;
using SYBETO.UI.Manager;

namespace SYBETO.UI.Manager
{
  public class OptionsDetail : OptionsMain
  {
    /// <summary>
    /// These start empty, and empty text passes every number check.
    /// </summary>
    private String _scalX;
    private String _scalY;
    private String _scalZ;
    private String _insX;
    private String _insY;
    private String _insZ;
    private String _angle;
    private bool _asBlock;
    private bool _useInsertOptions;
    private bool _useBKS;
    private bool _useExplode;
    private bool _useDynamicScale;
    private bool _useUniqueScale;
    private bool _imageFrameOff;

    public OptionsDetail(DlgMain dlgMain)
    {
      this.dlgMain = dlgMain;
      // InitAttributes has already run once from the parameterless base constructor, before
      // dlgMain was set, so it must not use dlgMain; this second call resets the same defaults.
      InitAttributes();

      CreatePropertyBag();
    }


    protected override void InitAttributes()
    {
      base.InitAttributes();

      _scalX = "";
      _scalY = "";
      _scalZ = "";
      _insX = "";
      _insY = "";
      _insZ = "";
      _angle = "";
      _asBlock = true;
      _useInsertOptions = false;
      _useBKS = false;
      _useExplode = false;
      _useDynamicScale = false;
      _useUniqueScale = false;
      _imageFrameOff = false;
    }

    internal override void CreatePropertyBag()
    {
      // The base call creates the bag and hooks its value events before any property is added.
      base.CreatePropertyBag();

      // Each spec takes a localized name, a value type, a section text and a description from
      // dlgMain.msg. The boolean specs also get a custom editor and converter, and the insert-as
      // and image-frame flags get converters of their own.
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optDetailUseUniqueScale, typeof(bool), dlgMain.msg.optSectionScale, dlgMain.msg.optDetailUseUniqueScaleDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optDetailScalX, typeof(System.String), dlgMain.msg.optSectionScale, dlgMain.msg.optDetailScalXDesc, ""));
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optDetailScalY, typeof(System.String), dlgMain.msg.optSectionScale, dlgMain.msg.optDetailScalYDesc, ""));
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optDetailScalZ, typeof(System.String), dlgMain.msg.optSectionScale, dlgMain.msg.optDetailScalZDesc, ""));
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optDetailInsX, typeof(System.String), dlgMain.msg.optSectionInsPoint, dlgMain.msg.optDetailInsXDesc, ""));
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optDetailInsY, typeof(System.String), dlgMain.msg.optSectionInsPoint, dlgMain.msg.optDetailInsYDesc, ""));
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optDetailInsZ, typeof(System.String), dlgMain.msg.optSectionInsPoint, dlgMain.msg.optDetailInsZDesc, ""));
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optDetailAngle, typeof(System.String), dlgMain.msg.optSectionRotate, dlgMain.msg.optDetailAngleDesc, ""));
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optDetailInsertAs, typeof(bool), dlgMain.msg.optSectionInsert, dlgMain.msg.optDetailInsertAsDesc, "", typeof(CustomBooleanEditor), typeof(InsertAsBooleanConverter)));
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optDetailUseInsertOptions, typeof(bool), dlgMain.msg.optSectionGeneral, dlgMain.msg.optDetailUseInsertOptionsDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optDetailUseBKS, typeof(bool), dlgMain.msg.optSectionInsert, dlgMain.msg.optDetailUseBKSDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optDetailUseExplode, typeof(bool), dlgMain.msg.optSectionInsert, dlgMain.msg.optDetailUseExplodeDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optDetailUseDynamicScale, typeof(bool), dlgMain.msg.optSectionScale, dlgMain.msg.optDetailUseDynamicScaleDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optDetailImageFrameOff, typeof(bool), dlgMain.msg.optSectionInsert, dlgMain.msg.optDetailImageFrameOffDesc, "", typeof(CustomBooleanEditor), typeof(ImageFrameOffBooleanConverter)));

      dlgMain.ctrlDockingManager.ctrlOptionsPanel.ctrlPropertyGrid.SelectedObject = propBag;
    }

    internal override object GetPropertyValue(string propertyName)
    {
      // Names are compared with the localized texts in this order, so the first matching text
      // wins; an unknown name yields an empty string rather than null.
      if (propertyName == dlgMain.msg.optDetailScalX) return _scalX;
      if (propertyName == dlgMain.msg.optDetailScalY) return _scalY;
      if (propertyName == dlgMain.msg.optDetailScalZ) return _scalZ;
      if (propertyName == dlgMain.msg.optDetailInsX) return _insX;
      if (propertyName == dlgMain.msg.optDetailInsY) return _insY;
      if (propertyName == dlgMain.msg.optDetailInsZ) return _insZ;
      if (propertyName == dlgMain.msg.optDetailAngle) return _angle;
      if (propertyName == dlgMain.msg.optDetailInsertAs) return _asBlock;
      if (propertyName == dlgMain.msg.optDetailUseInsertOptions) return _useInsertOptions;
      if (propertyName == dlgMain.msg.optDetailUseBKS) return _useBKS;
      if (propertyName == dlgMain.msg.optDetailUseExplode) return _useExplode;
      if (propertyName == dlgMain.msg.optDetailUseDynamicScale) return _useDynamicScale;
      if (propertyName == dlgMain.msg.optDetailUseUniqueScale) return _useUniqueScale;
      if (propertyName == dlgMain.msg.optDetailImageFrameOff) return _imageFrameOff;
      return "";
    }

    internal override void SetPropertyValue(string propertyName, object propertyValue)
    {
      // Values of any type are handled as their text form from here on.
      string sValue = propertyValue.ToString();
      if (propertyName == dlgMain.msg.optDetailScalX)
      {
        // Scale factors are plain numbers without units; a rejected value leaves the old one in
        // place.
        if (CheckStringDouble(ref sValue, UNITS_DEFAULT))
        {
          _scalX = sValue;
          // With unique scale on, the accepted factor is copied to the other two axes, and Refresh
          // re-checks the insertion point and redraws the grid; for example, X set to "2" makes Y
          // and Z "2" as well.
          if (_useUniqueScale)
          {
            _scalY = _scalX;
            _scalZ = _scalX;
            Refresh();
          }
        }
        return;
      }
      if (propertyName == dlgMain.msg.optDetailScalY)
      {
        if (CheckStringDouble(ref sValue, UNITS_DEFAULT))
        {
          _scalY = sValue;
          if (_useUniqueScale)
          {
            _scalX = _scalY;
            _scalZ = _scalY;
            Refresh();
          }
        }
        return;
      }
      if (propertyName == dlgMain.msg.optDetailScalZ)
      {
        if (CheckStringDouble(ref sValue, UNITS_DEFAULT))
        {
          _scalZ = sValue;
          if (_useUniqueScale)
          {
            _scalX = _scalZ;
            _scalY = _scalZ;
            Refresh();
          }
        }
        return;
      }
      if (propertyName == dlgMain.msg.optDetailInsX)
      {
        // Insertion coordinates go through the unit conversion, which may store rewritten text
        // and, on a new length unit, refresh the other coordinates.
        if (CheckStringDouble(ref sValue, UNITS_LENGTH))
        {
          _insX = sValue;
          return;
        }
      }
      if (propertyName == dlgMain.msg.optDetailInsY)
      {
        if (CheckStringDouble(ref sValue, UNITS_LENGTH))
        {
          _insY = sValue;
          return;
        }
      }
      if (propertyName == dlgMain.msg.optDetailInsZ)
      {
        if (CheckStringDouble(ref sValue, UNITS_LENGTH))
        {
          _insZ = sValue;
          return;
        }
      }
      if (propertyName == dlgMain.msg.optDetailAngle)
      {
        if (CheckStringDouble(ref sValue, UNITS_ANGLE))
        {
          _angle = sValue;
          return;
        }
      }
      if (propertyName == dlgMain.msg.optDetailInsertAs)
      {
        // Flags go through GetStringBool, which throws for text that is neither a localized
        // true/false text nor a boolean literal.
        _asBlock = GetStringBool(sValue);
        return;
      }
      if (propertyName == dlgMain.msg.optDetailUseInsertOptions)
      {
        _useInsertOptions = GetStringBool(sValue);
        return;
      }
      if (propertyName == dlgMain.msg.optDetailUseBKS)
      {
        _useBKS = GetStringBool(sValue);
        return;
      }
      if (propertyName == dlgMain.msg.optDetailUseExplode)
      {
        _useExplode = GetStringBool(sValue);
        return;
      }
      if (propertyName == dlgMain.msg.optDetailUseDynamicScale)
      {
        _useDynamicScale = GetStringBool(sValue);
        return;
      }
      if (propertyName == dlgMain.msg.optDetailUseUniqueScale)
      {
        // Turning unique scale on copies X into Y and Z; turning it off leaves all three values as
        // they are.
        _useUniqueScale = GetStringBool(sValue);
        if (_useUniqueScale)
        {
          _scalY = _scalX;
          _scalZ = _scalX;
          Refresh();
        }
        return;
      }
      if (propertyName == dlgMain.msg.optDetailImageFrameOff)
      {
        _imageFrameOff = GetStringBool(sValue);
        // The library gets 0 when the frame is off and 1 when it is on; if the call throws, the
        // flag keeps its new value and no message is shown.
        try
        {
          int nFrame = (_imageFrameOff) ? 0 : 1;
          ARXCallDetail.Manager_CB_SetImageFrame(nFrame);
        }
        catch (Exception)
        { }
        return;
      }
    }

    /// <summary>
    /// Running SetPropertyValue again on the insertion coordinates sends them back through
    /// CheckStringDouble, which can rewrite them for the current unit; the grid is then redrawn to
    /// show the stored values.
    /// </summary>
    public override void Refresh()
    {
      if (dlgMain != null)
      {
        SetPropertyValue(dlgMain.msg.optDetailInsX, _insX);
        SetPropertyValue(dlgMain.msg.optDetailInsY, _insY);
        SetPropertyValue(dlgMain.msg.optDetailInsZ, _insZ);

        dlgMain.ctrlDockingManager.ctrlOptionsPanel.ctrlPropertyGrid.Refresh();
      }
    }

    /// <summary>
    /// Asks the user first and returns the library's result only on Yes; No, or a call that throws,
    /// gives false.
    /// </summary>
    internal override bool SaveOptions()
    {
      string sSave = dlgMain.msg.msgSaveOptions;
      if (MessageBox.Show(sSave, dlgMain.msg.msgProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        try
        { return ARXCallDetail.Manager_CB_SaveOptions(); }
        catch (Exception)
        { }
      }
      return false;
    }

    internal override bool CheckStringDouble(ref string stringVal, int nUnitsType)
    {
      // Empty text passes unchanged, and plain numbers skip the library entirely.
      if (stringVal == "") return true;
      if (nUnitsType == UNITS_DEFAULT) return base.CheckStringDouble(ref stringVal, nUnitsType);
      // If the library DLL cannot be loaded, the value is checked as a plain number instead.
      try
      { 
        // Commas become points, and text with more than one point is rejected before the library
        // is asked; for example, "12,5" goes on as "12.5".
        stringVal = stringVal.Replace(',', '.');
        if (!stringVal.Contains(".") ||
            (stringVal.IndexOf('.') == stringVal.LastIndexOf('.')))
        {
          StringBuilder sb = new StringBuilder(256);
          int lAUnits = -1;
          if (nUnitsType == UNITS_ANGLE) lAUnits = nAUnits;
          if (nUnitsType == UNITS_LENGTH) lAUnits = nLUnits;
          // The library gets the text, a 256-character buffer and the last known unit code for
          // this kind, or -1 for any other kind; a result of -1 or less rejects the text.
          int lUnits = ARXCallDetail.Manager_CB_GetLAUnits(stringVal, sb, 256, nUnitsType, lAUnits);
          if (lUnits > -1)
          {
            // The buffer's text replaces the input, so the caller stores the library's form of the
            // value.
            stringVal = sb.ToString();
            if (lUnits != lAUnits)
            {
              // On a new length unit, Refresh re-checks all three insertion coordinates with
              // refreshUnits set, so those nested checks neither refresh again nor change nLUnits.
              // nLUnits takes the new code only after Refresh returns, so the nested checks still
              // pass the previous code.
              if ((nUnitsType == UNITS_LENGTH) && (!refreshUnits))
              {
                refreshUnits = true;
                Refresh();
                refreshUnits = false;
                nLUnits = lUnits;
              }
              // A new angle unit is only recorded; it triggers no refresh.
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
      // Reached when the library rejects the text, the text has more than one point, or another
      // exception is thrown; the warning is modal, and false leaves the field unchanged.
      System.Windows.Forms.MessageBox.Show(dlgMain.msg.msgNumberDouble, dlgMain.msg.msgWrongNumber,
                                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
      return false;
    }


    #region Properties
    /// <summary>
    /// These properties read and write the fields directly, bypassing the number checks, the
    /// unique-scale copying and the library call in SetPropertyValue.
    /// </summary>
    public string ScalX
    {
      get { return _scalX; }
      set { _scalX = value; }
    }
    public string ScalY
    {
      get { return _scalY; }
      set { _scalY = value; }
    }
    public string ScalZ
    {
      get { return _scalZ; }
      set { _scalZ = value; }
    }
    public string InsX
    {
      get { return _insX; }
      set { _insX = value; }
    }
    public string InsY
    {
      get { return _insY; }
      set { _insY = value; }
    }
    public string InsZ
    {
      get { return _insZ; }
      set { _insZ = value; }
    }
    public string Angle
    {
      get { return _angle; }
      set { _angle = value; }
    }
    public bool AsBlock
    {
      get { return _asBlock; }
      set { _asBlock = value; }
    }
    public bool UseInsertOptions
    {
      get { return _useInsertOptions; }
      set { _useInsertOptions = value; }
    }
    public bool UseBKS
    {
      get { return _useBKS; }
      set { _useBKS = value; }
    }
    public bool UseExplode
    {
      get { return _useExplode; }
      set { _useExplode = value; }
    }
    public bool UseDynamicScale
    {
      get { return _useDynamicScale; }
      set { _useDynamicScale = value; }
    }
    public bool UseUniqueScale
    {
      get { return _useUniqueScale; }
      set { _useUniqueScale = value; }
    }
    public bool ImageFrameOff
    {
      get { return _imageFrameOff; }
      set { _imageFrameOff = value; }
    }
    #endregion Properties
  }
}
