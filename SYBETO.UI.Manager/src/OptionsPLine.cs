/*
 * Keeps three polyline settings for the options grid: a reactor flag, an insert scale kept as
 * text, and an image frame flag. GetPropertyValue and SetPropertyValue map dlgMain.msg names onto
 * these fields. The two flags are pushed to the ARX side through ARXCallPLine as soon as they are
 * set, while the scale is only stored after validation. SaveOptions asks the user and calls the
 * ARX save callback; SetPropertyValue itself never calls it.
 */
using System;
using System.Windows.Forms;


namespace SYBETO.UI.Manager
{
  /// <summary>
  /// Summary description for OptionsPLine.
  /// </summary>
  public class OptionsPLine : OptionsMain
  {
    // >>>>> data area
    // Fields  
    private Boolean _assocReactorOn;
    /// <summary>
    /// The scale is kept as text; SetPropertyValue replaces it only when CheckStringDouble accepts
    /// the new value.
    /// </summary>
    private string _scale;
    private Boolean _imageFrameOff;

    public OptionsPLine(DlgMain dlgMain)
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

      _assocReactorOn = true;
      _scale = "1.0";
      _imageFrameOff = true;
    }

    internal override void CreatePropertyBag()
    {
      // create property bag
      // set default values:
      base.CreatePropertyBag();

      // The reactor flag is in the Options section; scale and image frame are in the Insert
      // section, and the frame flag uses ImageFrameOffBooleanConverter.
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optPLineReactorOn, typeof(Boolean), dlgMain.msg.optSectionOptions, dlgMain.msg.optPLineReactorOnDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));       
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optPLineScale, typeof(string), dlgMain.msg.optSectionInsert, dlgMain.msg.optPLineScaleDesc, ""));
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optPLineImageFrameOff, typeof(Boolean), dlgMain.msg.optSectionInsert, dlgMain.msg.optPLineImageFrameOffDesc, "", typeof(CustomBooleanEditor), typeof(ImageFrameOffBooleanConverter)));      

      this.dlgMain.ctrlDockingManager.ctrlOptionsPanel.ctrlPropertyGrid.SelectedObject = propBag;
    }

    internal override object GetPropertyValue(string propertyName) 
    {
      if (propertyName == dlgMain.msg.optPLineReactorOn)
        return this._assocReactorOn;
      else if (propertyName == dlgMain.msg.optPLineScale)
        return this._scale;
      else if (propertyName == dlgMain.msg.optPLineImageFrameOff)
        return this._imageFrameOff;      

      // Unknown names read as an empty string.
      return "";
    }

    /// <summary>
    /// propertyValue must be non-null since it is converted to text first. There is no change check
    /// or save prompt here: each flag is stored and sent to ARX on every call, even when unchanged.
    /// Unknown names are ignored.
    /// </summary>
    internal override void SetPropertyValue(string propertyName, object propertyValue) 
    {
      // convert to string
      string sValue = propertyValue.ToString();

      // ----------------------------------

      if (propertyName == dlgMain.msg.optPLineReactorOn)
      {
        // convert and set attribute
        this._assocReactorOn = GetStringBool(sValue);

        #region I/O ARX CALL
        try
        {
          // The new reactor state is sent right after it is stored; an exception from the callback
          // is swallowed, and the field stays set regardless.
          ARXCallPLine.Manager_CB_SetReactor(this._assocReactorOn);
        }
        catch
        {
        }
        #endregion
      }

      // ----------------------------------

      else if (propertyName == dlgMain.msg.optPLineScale)
      {
        // CheckStringDouble receives sValue by ref and may rewrite it. The scale is stored only
        // when it returns true; otherwise the previous scale stays.
        if (CheckStringDouble(ref sValue, -1))
        {
          // set attribute
          this._scale = sValue;
        }
      }

      // ----------------------------------

			else if (propertyName == dlgMain.msg.optPLineImageFrameOff)
			{
        // convert and set attribute
        this._imageFrameOff = GetStringBool(sValue);

        #region I/O ARX CALL
        try
        {
          // The callback takes the inverse as an int: ImageFrameOff true sends 0, and false sends
          // 1.
          int value = this._imageFrameOff ? 0 : 1;
          ARXCallPLine.Manager_CB_SetImageFrame(value);
        }
        catch
        {
        }
        #endregion				
			}
    }

    /// <summary>
    /// Shows the save-options message in a Yes/No box. On Yes it returns the ARX save result; on
    /// No, or if the callback throws, it returns false.
    /// </summary>
    internal override Boolean SaveOptions()
    {
      // >>>>> save changed options?
      string sText = dlgMain.msg.msgSaveOptions;

      if (System.Windows.Forms.MessageBox.Show(sText, 
                                               dlgMain.msg.msgProductName, 
                                               MessageBoxButtons.YesNo, 
                                               MessageBoxIcon.Question) == DialogResult.Yes)
      {
        #region I/O ARX CALL
        try
        {
          return ARXCallPLine.Manager_CB_SaveOptions();
        }
        catch
        {
        }
        #endregion	
      }    

      return false;
    }


    /// <summary>
    /// Gets and sets assoc reactor on.
    /// </summary>
    public Boolean AssocReactorOn 
    { 
      get{ return this._assocReactorOn; }
      set{ this._assocReactorOn = value; }
    }

    /// <summary>
    /// Gets and sets scale.
    /// </summary>
    public string Scale 
    { 
			get{ return this._scale; }
			// The public setter skips the CheckStringDouble validation that SetPropertyValue
			// applies.
			set{ this._scale = value; }
    }

    /// <summary>
    /// Gets and sets image frame off.
    /// </summary>
    public Boolean ImageFrameOff 
    { 
			get{ return this._imageFrameOff; }
			set{ this._imageFrameOff = value; }
		}

  }


}
