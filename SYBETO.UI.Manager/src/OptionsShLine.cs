/*
 * Holds four insert settings for the options grid: a polyline trace flag, a keep-original flag, a
 * polyline generation flag, and a scale kept as text. GetPropertyValue and SetPropertyValue map
 * dlgMain.msg names onto these fields. Setting a value only updates memory, with no ARX call and
 * no save prompt. SaveOptions asks the user and, on Yes, returns the result of the ARXCallShLine
 * save callback.
 */
using System;
using System.Windows.Forms;


namespace SYBETO.UI.Manager
{
  /// <summary>
  /// Summary description for OptionsShLine.
  /// </summary>
  public class OptionsShLine : OptionsMain
  {
    // >>>>> data area
    // Fields  
    private Boolean _useWSLCPolyLineTrace;

		private Boolean _keepOrig;
		private Boolean _pLineGen;
    /// <summary>
    /// The scale is text and changes through SetPropertyValue only when CheckStringDouble accepts
    /// it.
    /// </summary>
    private string _scale;

    public OptionsShLine(DlgMain dlgMain)
    {
      // copy dlgMain
      this.dlgMain = dlgMain;

      // init attributes
      InitAttributes();

      // create property bag
      CreatePropertyBag();
    }

    protected override void InitAttributes()
    {
      // set default values:
      base.InitAttributes();

      // Trace and polyline generation start on, while keep-original starts off.
      _useWSLCPolyLineTrace = true;

      _keepOrig = false;
      _pLineGen = true; 
      _scale = "1.0";
    }

    internal override void CreatePropertyBag()
    {
      // create property bag
      // set default values:
      base.CreatePropertyBag();

      // All four entries share the Insert section. The flags use the custom boolean editor and
      // converter, and the scale is a plain string entry.
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optShLineUseWSLCPolyLineTrace, typeof(Boolean), dlgMain.msg.optSectionInsert, dlgMain.msg.optShLineUseWSLCPolyLineTraceDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
      
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optShLineKeepOrig, typeof(Boolean), dlgMain.msg.optSectionInsert, dlgMain.msg.optShLineKeepOrigDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optShLinePLineGen, typeof(Boolean), dlgMain.msg.optSectionInsert, dlgMain.msg.optShLinePLineGenDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optShLineScale, typeof(string), dlgMain.msg.optSectionInsert, dlgMain.msg.optShLineScaleDesc, "")); 

      this.dlgMain.ctrlDockingManager.ctrlOptionsPanel.ctrlPropertyGrid.SelectedObject = propBag;
    }

    internal override object GetPropertyValue(string propertyName) 
    {
      if (propertyName == dlgMain.msg.optShLineUseWSLCPolyLineTrace)
        return this._useWSLCPolyLineTrace;

      else if (propertyName == dlgMain.msg.optShLineKeepOrig)
        return this._keepOrig;
      else if (propertyName == dlgMain.msg.optShLinePLineGen)
        return this._pLineGen;
      else if (propertyName == dlgMain.msg.optShLineScale)
        return this._scale;

      // Unknown names read as an empty string.
      return "";
    }

    /// <summary>
    /// propertyValue must be non-null since it is converted to text first. Flags are stored through
    /// GetStringBool on every call, whether or not they changed. Nothing here calls SaveOptions or
    /// the ARX side, and unknown names fall through untouched.
    /// </summary>
    internal override void SetPropertyValue(string propertyName, object propertyValue) 
    {
      // convert to string
      string sValue = propertyValue.ToString();

      // ----------------------------------

      if (propertyName == dlgMain.msg.optShLineUseWSLCPolyLineTrace)
      {
        // convert and set attribute
        this._useWSLCPolyLineTrace = GetStringBool(sValue);
      }

      // ----------------------------------

      else if (propertyName == dlgMain.msg.optShLineKeepOrig)
			{
        // convert and set attribute
        this._keepOrig = GetStringBool(sValue);
      }
      else if (propertyName == dlgMain.msg.optShLinePLineGen)
			{
        // convert and set attribute
        this._pLineGen = GetStringBool(sValue);
      }
      else if (propertyName == dlgMain.msg.optShLineScale)
			{
        // CheckStringDouble receives sValue by ref and may change it; the scale is replaced only
        // on true, so a rejected entry leaves the previous text, such as the default "1.0", in
        // place.
        if (CheckStringDouble(ref sValue, -1))
        {
          // set attribute
          this._scale = sValue;
        }
      }
    }

    internal override Boolean SaveOptions()
    {
      // >>>>> save changed options?
      string sText = dlgMain.msg.msgSaveOptions;

      // The prompt is the single save-options message, titled with the product name.
      if (System.Windows.Forms.MessageBox.Show(sText, 
        dlgMain.msg.msgProductName, 
        MessageBoxButtons.YesNo, 
        MessageBoxIcon.Question) == DialogResult.Yes)	
      {
        #region I/O ARX CALL
        try
        {
          // On Yes the ARX callback's result is returned; an exception is swallowed and gives
          // false below.
          return ARXCallShLine.Manager_CB_SaveOptions();
        }
        catch
        {
        }
        #endregion	
      }    

      // Reached on a No answer or after a thrown callback.
      return false;
    }

    /// <summary>
    /// Gets and sets use WSLC polyline trace.
    /// </summary>
    public Boolean UseWSLCPolyLineTrace 
    { 
      get{ return this._useWSLCPolyLineTrace; }
      set{ this._useWSLCPolyLineTrace = value; }
		}

    /// <summary>
    /// Gets and sets keep original arc.
    /// </summary>
    public Boolean KeepOrig 
    { 
      get{ return this._keepOrig; }
      set{ this._keepOrig = value; }
    }

    /// <summary>
    /// Gets and sets draw polyline.
    /// </summary>
    public Boolean PLineGen 
    { 
      get{ return this._pLineGen; }
      set{ this._pLineGen = value; }
    }

    /// <summary>
    /// Gets and sets scale.
    /// </summary>
    public string Scale 
    { 
      get{ return this._scale; }
      // Setting Scale directly bypasses the CheckStringDouble validation used in SetPropertyValue.
      set{ this._scale = value; }
    }

  }

}
