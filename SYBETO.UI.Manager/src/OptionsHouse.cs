/*
 * Holds the house-drawing settings for the options property grid: on/off flags, offset and roof
 * values kept as text, and layer names. The constructor sets defaults before building the grid
 * entries, so every field has a value before the bag is bound to the grid. GetPropertyValue and
 * SetPropertyValue map each localized name from dlgMain.msg to one field. A changed value triggers
 * SaveOptions, which asks the user and then hands the save to the ARXCallHouse callback. Layer
 * names are read-only in the grid and are refreshed from an ARX callback in
 * GetDefaultLayerControlName, and the public properties read and write the same fields without any
 * prompt.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;


namespace SYBETO.UI.Manager
{
  /// <summary>
  /// Summary description for OptionsHouse.
  /// </summary>
  public class OptionsHouse : OptionsMain
  {
    // >>>>> data area
    // Fields  
    private Boolean _baseLine;
    /// <summary>
    /// Each Ext flag is paired with the flag above it: CreatePropertyBag puts both under one grid
    /// section, and InitAttributes starts every flag false.
    /// </summary>
    private Boolean _baseLineExt;
    private Boolean _roofLine;
    private Boolean _roofLineExt;
    private Boolean _border;
    private Boolean _borderExt;
    /// <summary>
    /// Offsets are stored as the entered text, not as numbers; SetPropertyValue compares and stores
    /// them without parsing, and they start as "0.0".
    /// </summary>
    private string _borderOffset;
    private Boolean _window;
    private Boolean _windowExt;
    private string _windowOffset;
    private Boolean _distanceArea;
    private Boolean _distanceAreaExt;
    /// <summary>
    /// Roof raster and roof offset are text here but are exposed as uint by RoofRaster and
    /// RoofOffset, which parse the text on every read.
    /// </summary>
    private string _roofRaster;
    private string _roofOffset;
    /// <summary>
    /// Unlike the house-specific flags, Acis is listed in the Insert section and shown through its
    /// own converter.
    /// </summary>
    private Boolean _acis;

    /// <summary>
    /// Layer names start empty and are read-only in the grid. SetPropertyValue has no branch for
    /// them; within this class only GetDefaultLayerControlName and the public setters change them.
    /// </summary>
    private string _wallLayerName;
    private string _baseLineLayerName;
    private string _roofLineLayerName;
    private string _roofLayerName;
    private string _borderLayerName;
    private string _windowLayerName;
    private string _distAreaLayerName;
    // <<<<< data area

    public OptionsHouse(DlgMain dlgMain)
    {
      // copy dlgMain
      this.dlgMain = dlgMain;

      // init attributes
      InitAttributes();

      // create property bag
      CreatePropertyBag();
    }

    /// <summary>
    /// Runs after the base class resets its own state and overwrites every field here with its
    /// default. The constructor calls it before CreatePropertyBag, so the bag is built over
    /// initialized fields.
    /// </summary>
    protected override void InitAttributes()
    {
      // set default values:
      base.InitAttributes();

      _baseLine = false;
      _baseLineExt = false;
      _roofLine = false;
      _roofLineExt = false;
      _border = false;
      _borderExt = false;
      _borderOffset = "0.0";
      _window = false;
      _windowExt = false;
      _windowOffset = "0.0";
      _distanceArea = false;
      _distanceAreaExt = false;

      // The default "4" is also the value RoofRaster returns when the stored text cannot be
      // parsed.
      _roofRaster = "4";

      _roofOffset = "0";

      _acis = false;

      _wallLayerName = "";
      _baseLineLayerName = "";
      _roofLineLayerName = "";
      _roofLayerName = "";
      _borderLayerName = "";
      _windowLayerName = "";
      _distAreaLayerName = "";
    }

    /// <summary>
    /// Adds one PropertySpec per setting on top of the base entries. Each spec's name is a
    /// dlgMain.msg string, and GetPropertyValue must test that same string for the entry to read
    /// its field; a name without a branch there reads as an empty string. The third argument groups
    /// entries into grid sections, and the editor and converter types choose how a value is edited
    /// and displayed.
    /// </summary>
    internal override void CreatePropertyBag()
    {
      // create property bag
      // set default values:
      base.CreatePropertyBag();

      // Boolean entries use CustomBooleanEditor with CustomBooleanConverter; the Ext entry that
      // follows shares the same section string, so the pair appears together.
      propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseBaseLine, typeof(Boolean), dlgMain.msg.optSectionHouseBaseLine, dlgMain.msg.optHouseBaseLineDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));      
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseBaseLineExt, typeof(Boolean), dlgMain.msg.optSectionHouseBaseLine, dlgMain.msg.optHouseBaseLineExtDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseRoofLine, typeof(Boolean), dlgMain.msg.optSectionHouseRoofLine, dlgMain.msg.optHouseRoofLineDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseRoofLineExt, typeof(Boolean), dlgMain.msg.optSectionHouseRoofLine, dlgMain.msg.optHouseRoofLineExtDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseBorder, typeof(Boolean), dlgMain.msg.optSectionHouseBorder, dlgMain.msg.optHouseBorderDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseBorderExt, typeof(Boolean), dlgMain.msg.optSectionHouseBorder, dlgMain.msg.optHouseBorderExtDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
			// Offset entries are declared as string with no editor or converter types;
			// SetPropertyValue casts their value to string when storing it.
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseBorderOffset, typeof(string), dlgMain.msg.optSectionHouseBorder, dlgMain.msg.optHouseBorderOffsetDesc, ""));
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseWindow, typeof(Boolean), dlgMain.msg.optSectionHouseWindow, dlgMain.msg.optHouseWindowDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseWindowExt, typeof(Boolean), dlgMain.msg.optSectionHouseWindow, dlgMain.msg.optHouseWindowExtDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseWindowOffset, typeof(string), dlgMain.msg.optSectionHouseWindow, dlgMain.msg.optHouseWindowOffsetDesc, ""));
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseDistanceArea, typeof(Boolean), dlgMain.msg.optSectionHouseDistArea, dlgMain.msg.optHouseDistanceAreaDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseDistanceAreaExt, typeof(Boolean), dlgMain.msg.optSectionHouseDistArea, dlgMain.msg.optHouseDistanceAreaExtDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
			// Roof raster and roof offset use their own editors with StringConverter, so the field
			// holds text; the uint view exists only through the RoofRaster and RoofOffset
			// properties.
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseRoofRaster, typeof(string), dlgMain.msg.optSectionHouseRoof, dlgMain.msg.optHouseRoofRasterDesc, "", typeof(HouseRoofRasterEditor), typeof(System.ComponentModel.StringConverter)));
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseRoofOffset, typeof(string), dlgMain.msg.optSectionHouseRoof, dlgMain.msg.optHouseRoofOffsetDesc, "", typeof(HouseRoofOffsetEditor), typeof(System.ComponentModel.StringConverter)));
			// Acis uses AcisBooleanConverter instead of CustomBooleanConverter and sits in the
			// Insert section rather than a house section.
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseAcis, typeof(Boolean), dlgMain.msg.optSectionInsert, dlgMain.msg.optHouseAcisDesc, "", typeof(CustomBooleanEditor), typeof(AcisBooleanConverter)));

			// Each layer entry carries ReadOnlyAttribute.Yes, so its text cannot be typed into the
			// grid; its editor type is DefaultLayerNameEditor.
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseWallLayer, typeof(string), dlgMain.msg.optSectionDefaultLayer, dlgMain.msg.optHouseWallLayerDesc, "", typeof(DefaultLayerNameEditor), typeof(System.ComponentModel.StringConverter))
                     { Attributes = new System.Attribute[] { ReadOnlyAttribute.Yes } });			
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseBaseLayer, typeof(string), dlgMain.msg.optSectionDefaultLayer, dlgMain.msg.optHouseBaseLayerDesc, "", typeof(DefaultLayerNameEditor), typeof(System.ComponentModel.StringConverter))
                     { Attributes = new System.Attribute[] { ReadOnlyAttribute.Yes } });			
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseRoofLineLayer, typeof(string), dlgMain.msg.optSectionDefaultLayer, dlgMain.msg.optHouseRoofLineLayerDesc, "", typeof(DefaultLayerNameEditor), typeof(System.ComponentModel.StringConverter))        
                     { Attributes = new System.Attribute[] { ReadOnlyAttribute.Yes } });			
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseRoofLayer, typeof(string), dlgMain.msg.optSectionDefaultLayer, dlgMain.msg.optHouseRoofLayerDesc, "", typeof(DefaultLayerNameEditor), typeof(System.ComponentModel.StringConverter))        
                     { Attributes = new System.Attribute[] { ReadOnlyAttribute.Yes } });			
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseBorderLayer, typeof(string), dlgMain.msg.optSectionDefaultLayer, dlgMain.msg.optHouseBorderLayerDesc, "", typeof(DefaultLayerNameEditor), typeof(System.ComponentModel.StringConverter))          
                     { Attributes = new System.Attribute[] { ReadOnlyAttribute.Yes } });			
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseWindowLayer, typeof(string), dlgMain.msg.optSectionDefaultLayer, dlgMain.msg.optHouseWindowLayerDesc, "", typeof(DefaultLayerNameEditor), typeof(System.ComponentModel.StringConverter))         
                     { Attributes = new System.Attribute[] { ReadOnlyAttribute.Yes } });			
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.optHouseDistAreaLayer, typeof(string), dlgMain.msg.optSectionDefaultLayer, dlgMain.msg.optHouseDistAreaLayerDesc, "", typeof(DefaultLayerNameEditor), typeof(System.ComponentModel.StringConverter))     
                     { Attributes = new System.Attribute[] { ReadOnlyAttribute.Yes } });			

      // The bag is bound only after every spec is added, so the grid receives the full list; this
      // replaces whatever object the options panel showed before.
      this.dlgMain.ctrlDockingManager.ctrlOptionsPanel.ctrlPropertyGrid.SelectedObject = propBag;
    }

    /// <summary>
    /// Compares the name against each message string in turn and returns the field of the first
    /// match. Flags come back boxed as Boolean, while offsets, roof values and layer names come
    /// back as strings. Matching is by displayed text, so if two messages were identical, both
    /// names would resolve to the earlier branch.
    /// </summary>
    internal override object GetPropertyValue(string propertyName) 
    {
      if (propertyName == dlgMain.msg.optHouseBaseLine)
        return this._baseLine;
      else if (propertyName == dlgMain.msg.optHouseBaseLineExt)
        return this._baseLineExt;
      else if (propertyName == dlgMain.msg.optHouseRoofLine)
        return this._roofLine;
      else if (propertyName == dlgMain.msg.optHouseRoofLineExt)
        return this._roofLineExt;
      else if (propertyName == dlgMain.msg.optHouseBorder)
        return this._border;
      else if (propertyName == dlgMain.msg.optHouseBorderExt)
        return this._borderExt;
      else if (propertyName == dlgMain.msg.optHouseBorderOffset)
        return this._borderOffset;
			else if (propertyName == dlgMain.msg.optHouseWindow)
				return this._window;
			else if (propertyName == dlgMain.msg.optHouseWindowExt)
				return this._windowExt;
			else if (propertyName == dlgMain.msg.optHouseWindowOffset)
				return this._windowOffset;
			else if (propertyName == dlgMain.msg.optHouseDistanceArea)
				return this._distanceArea;
			else if (propertyName == dlgMain.msg.optHouseDistanceAreaExt)
				return this._distanceAreaExt;
			else if (propertyName == dlgMain.msg.optHouseRoofRaster)
				return this._roofRaster;
			else if (propertyName == dlgMain.msg.optHouseRoofOffset)
				return this._roofOffset;
			else if (propertyName == dlgMain.msg.optHouseAcis)
				return this._acis;

			else if (propertyName == dlgMain.msg.optHouseWallLayer)
				return this._wallLayerName;
			else if (propertyName == dlgMain.msg.optHouseBaseLayer)
				return this._baseLineLayerName;
			else if (propertyName == dlgMain.msg.optHouseRoofLineLayer)
				return this._roofLineLayerName;
			else if (propertyName == dlgMain.msg.optHouseRoofLayer)
				return this._roofLayerName;
			else if (propertyName == dlgMain.msg.optHouseBorderLayer)
				return this._borderLayerName;
			else if (propertyName == dlgMain.msg.optHouseWindowLayer)
				return this._windowLayerName;
			else if (propertyName == dlgMain.msg.optHouseDistAreaLayer)
				return this._distAreaLayerName;

      // A name that matches no branch yields an empty string rather than null or an exception.
      return "";
    }

    /// <summary>
    /// propertyValue must be non-null because it is turned into text first. Flags are compared and
    /// set through GetStringBool on that text; offsets and roof values are cast to string, so they
    /// must arrive as strings. A field is written and SaveOptions called only when the new value
    /// differs, and the field keeps the new value even if the user declines the save. Each inner
    /// else return pairs with its change check, leaving the next else if attached to the name
    /// check; removing one would attach the following branches to the wrong if. Layer and unknown
    /// names are ignored.
    /// </summary>
    internal override void SetPropertyValue(string propertyName, object propertyValue) 
    {
      // convert to string
      string sValue = propertyValue.ToString();

      // ----------------------------------

      if (propertyName == dlgMain.msg.optHouseBaseLine)
        if(this._baseLine != GetStringBool(sValue))
        {
          // convert and set attribute
          this._baseLine = GetStringBool(sValue);
          // save options
          SaveOptions();
        }
        else
          return;

      // ----------------------------------

      else if (propertyName == dlgMain.msg.optHouseBaseLineExt)
        if (this._baseLineExt != GetStringBool(sValue))
        {
          // convert and set attribute
          this._baseLineExt = GetStringBool(sValue);
          // save options
          SaveOptions();
        }
        else
          return;

      // ----------------------------------

      else if (propertyName == dlgMain.msg.optHouseRoofLine)
        if (this._roofLine != GetStringBool(sValue))
        {
          // convert and set attribute
          this._roofLine = GetStringBool(sValue);
          // save options
          SaveOptions();
        }
        else
          return;

      // ----------------------------------

      else if (propertyName == dlgMain.msg.optHouseRoofLineExt)
        if (this._roofLineExt != GetStringBool(sValue))
        {
          // convert and set attribute
          this._roofLineExt = GetStringBool(sValue);
          // save options
          SaveOptions();
        }
        else
          return;

      // ----------------------------------

      else if (propertyName == dlgMain.msg.optHouseBorder)
        if (this._border != GetStringBool(sValue))
        {
          // convert and set attribute
          this._border = GetStringBool(sValue);
          // save options
          SaveOptions();
        }
        else
          return;

      // ----------------------------------

      else if (propertyName == dlgMain.msg.optHouseBorderExt)
        if (this._borderExt != GetStringBool(sValue))
        {
          // convert and set attribute
          this._borderExt = GetStringBool(sValue);
          // save options
          SaveOptions();
        }
        else
          return;

      // ----------------------------------

      else if (propertyName == dlgMain.msg.optHouseBorderOffset)
        if (this._borderOffset != (string)propertyValue)
        {
          // convert and set attribute
          this._borderOffset = (string)propertyValue;
          // save options
          SaveOptions();
        }
        else
          return;

      // ----------------------------------

      else if (propertyName == dlgMain.msg.optHouseWindow)
        if (this._window != GetStringBool(sValue))
        {
          // convert and set attribute
          this._window = GetStringBool(sValue);
          // save options
          SaveOptions();
        }
        else
          return;

      // ----------------------------------

			else if (propertyName == dlgMain.msg.optHouseWindowExt)
				if (this._windowExt != GetStringBool(sValue))
				{
					// convert and set attribute
					this._windowExt = GetStringBool(sValue);
					// save options
					SaveOptions();
				}
				else
					return;

      // ----------------------------------

			else if (propertyName == dlgMain.msg.optHouseWindowOffset)
				if (this._windowOffset != (string)propertyValue)
				{
					// convert and set attribute
					this._windowOffset = (string)propertyValue;
					// save options
					SaveOptions();
				}
				else
					return;

      // ----------------------------------

			else if (propertyName == dlgMain.msg.optHouseDistanceArea)
				if (this._distanceArea != GetStringBool(sValue))
				{
					// convert and set attribute
					this._distanceArea = GetStringBool(sValue);
					// save options
					SaveOptions();
				}
				else
					return;

      // ----------------------------------

			else if (propertyName == dlgMain.msg.optHouseDistanceAreaExt)
				if (this._distanceAreaExt != GetStringBool(sValue))
				{
					// convert and set attribute
					this._distanceAreaExt = GetStringBool(sValue);
					// save options
					SaveOptions();
				}
				else
					return;

      // ----------------------------------

			else if (propertyName == dlgMain.msg.optHouseRoofRaster)
				if (this._roofRaster != (string)propertyValue)
				{
					// convert and set attribute
					this._roofRaster = (string)propertyValue;
					// save options
					SaveOptions();
				}
				else
					return;

      // ----------------------------------

			else if (propertyName == dlgMain.msg.optHouseRoofOffset)
				if (this._roofOffset != (string)propertyValue)
				{
					// convert and set attribute
					this._roofOffset = (string)propertyValue;
					// save options
					SaveOptions();
				}
				else
					return;

      // ----------------------------------

			else if (propertyName == dlgMain.msg.optHouseAcis)
				if (this._acis != GetStringBool(sValue))
				{
					// convert and set attribute
					this._acis = GetStringBool(sValue);
					// save options
					SaveOptions();
				}
				else
					return;
    }

    /// <summary>
    /// Passes sb and sCount to the ARX callback, which fills sb with a layer name, then stores that
    /// text in the layer field whose message matches propertyName. Returns true whenever the
    /// callback reports success, even if propertyName matches none of the seven layer names.
    /// Returns false when the callback reports failure, in which case no field is touched, or when
    /// any exception is thrown.
    /// </summary>
    internal override Boolean GetDefaultLayerControlName(StringBuilder sb, 
                                                         string propertyName, 
                                                         int sCount)
    {
      #region I/O ARX CALL
      // Any exception from the callback or from SaveOptions is swallowed here and ends in the
      // false result below.
      try
      {
        // The text is read from sb only after the callback returns true; on false, nothing is
        // assigned.
        if (ARXCallHouse.Manager_CB_GetLayerControlName("", sb, sCount))
        {
          // convert and set attribute
          string sValue = sb.ToString();

          // ----------------------------------

				  if (propertyName == dlgMain.msg.optHouseWallLayer)
          {
            // This follows the same pattern as SetPropertyValue: the field is written and a save
            // is offered only when the fetched name differs, so picking the current layer again
            // asks nothing.
            if (this._wallLayerName != sValue)
            {
              // convert and set attribute
              this._wallLayerName = sValue;
              // save options
              SaveOptions();
            }
          }

          // ----------------------------------

          else if (propertyName == dlgMain.msg.optHouseBaseLayer)
          {
            // The base line layer is matched by optHouseBaseLayer, and its field is
            // _baseLineLayerName.
            if (this._baseLineLayerName != sValue)
            {
              // convert and set attribute
              this._baseLineLayerName = sValue;
              // save options
              SaveOptions();
            }
          }

          // ----------------------------------

          else if (propertyName == dlgMain.msg.optHouseRoofLineLayer)
          {
            // Roof line layer and roof layer are separate entries with separate fields, matched by
            // optHouseRoofLineLayer and optHouseRoofLayer.
            if (this._roofLineLayerName != sValue)
            {
              // convert and set attribute
              this._roofLineLayerName = sValue;
              // save options
              SaveOptions();
            }
          }

          // ----------------------------------

          else if (propertyName == dlgMain.msg.optHouseRoofLayer)
          {
            if (this._roofLayerName != sValue)
            {
              // convert and set attribute
              this._roofLayerName = sValue;
              // save options
              SaveOptions();
            }
          }

          // ----------------------------------

          else if (propertyName == dlgMain.msg.optHouseBorderLayer)
          {
            if (this._borderLayerName != sValue)
            {
              // convert and set attribute
              this._borderLayerName = sValue;
              // save options
              SaveOptions();
            }
          }

          // ----------------------------------

          else if (propertyName == dlgMain.msg.optHouseWindowLayer)
          {
            if (this._windowLayerName != sValue)
            {
              // convert and set attribute
              this._windowLayerName = sValue;
              // save options
              SaveOptions();
            }
          }

          // ----------------------------------

          else if (propertyName == dlgMain.msg.optHouseDistAreaLayer)
          {
            // This is the last layer branch; a name outside these seven branches still falls
            // through to the true result with no field changed.
            if (this._distAreaLayerName != sValue)
            {
              // convert and set attribute
              this._distAreaLayerName = sValue;
              // save options
              SaveOptions();
            }
          }

          // ----------------------------------

          return true;
        }
      }
      catch
      {
      }
      #endregion

	 	 // Reached when the callback reports failure or after a swallowed exception.
	 	 return false;
    }

		/// <summary>
		/// Shows a Yes/No box asking whether to save, and on Yes returns the result of the ARX save
		/// callback. It returns false on No and also when the callback throws, so a caller cannot
		/// tell a declined save from a failed one.
		/// </summary>
		internal override Boolean SaveOptions()
		{
			// >>>>> save changed options?
			string sText = dlgMain.msg.msgOptionsChanged + " " + dlgMain.msg.msgSaveChanges;

			// The prompt joins the options-changed and save-changes messages with one space, and
			// the box title is the product name.
			if (System.Windows.Forms.MessageBox.Show(sText, 
				dlgMain.msg.msgProductName, 
				MessageBoxButtons.YesNo, 
				MessageBoxIcon.Question) == DialogResult.Yes)
			{
				#region I/O ARX CALL
				try
				{
					// The callback's boolean result is passed straight back to the caller.
					return ARXCallHouse.Manager_CB_SaveOptions();
				}
				catch
				{
				}
				#endregion
			}
			// Both a No answer and a thrown callback end here.
			return false;
		}

    /// <summary>
    /// Gets and sets base line.
    /// </summary>
    public Boolean BaseLine 
    { 
			get{ return this._baseLine; }
			// The public setters write fields directly and, unlike SetPropertyValue, never call
			// SaveOptions.
			set{ this._baseLine = value; }
		}

		/// <summary>
		/// Gets and sets base line with points.
		/// </summary>
		public Boolean BaseLineExt 
		{ 
			get{ return this._baseLineExt; }
			set{ this._baseLineExt = value; }
		} 

		/// <summary>
		/// Gets and sets roof line.
		/// </summary>
		public Boolean RoofLine 
		{ 
			get{ return this._roofLine; }
			set{ this._roofLine = value; }
		}
    
		/// <summary>
    /// Gets and sets roof line with points.
    /// </summary>
    public Boolean RoofLineExt 
    { 
			get{ return this._roofLineExt; }
			set{ this._roofLineExt = value; }
		}
    
		/// <summary>
    /// Gets and sets border.
    /// </summary>
    public Boolean Border 
    { 
      get{ return this._border; }
      set{ this._border = value; }
    }
    
		/// <summary>
    /// Gets and sets border with points.
    /// </summary>
    public Boolean BorderExt 
    { 
      get{ return this._borderExt; }
      set{ this._borderExt = value; }
    }
    
		/// <summary>
    /// Gets and sets border offset.
    /// </summary>
    public string BorderOffset 
    { 
      get{ return this._borderOffset; }
      // The setter takes any string, including text that is not a number; nothing here checks it.
      set{ this._borderOffset = value; }
    }
    
		/// <summary>
    /// Gets and sets windows.
    /// </summary>
    public Boolean Window 
    { 
			get{ return this._window; }
			set{ this._window = value; }
		}
    
		/// <summary>
		/// Gets and sets windows with points.
		/// </summary>
		public Boolean WindowExt 
		{ 
			get{ return this._windowExt; }
			set{ this._windowExt = value; }
		}        
    
		/// <summary>
    /// Gets and sets window offset.
    /// </summary>
    public string WindowOffset 
    { 
			get{ return this._windowOffset; }
			// The getter returns the stored text unparsed, like BorderOffset.
			set{ this._windowOffset = value; }
		}
    
		/// <summary>
    /// Gets and sets distance area.
    /// </summary>
    public Boolean DistanceArea 
    { 
			get{ return this._distanceArea; }
			set{ this._distanceArea = value; }
		}
    
		/// <summary>
    /// Gets and sets distance area with points.
    /// </summary>
    public Boolean DistanceAreaExt 
    { 
			get{ return this._distanceAreaExt; }
			set{ this._distanceAreaExt = value; }
		}
    
		/// <summary>
    /// Gets and sets roof raster.
    /// </summary>
    public uint RoofRaster 
    { 
			// Parses the stored text with Convert.ToUInt32 on every read, so "8" gives 8. Text
			// that is not a whole non-negative number, such as "4.5" or "-1", throws and yields 4.
			// A null string yields 0 without throwing.
			get
			{
				try
				{
					return Convert.ToUInt32(this._roofRaster);
				}
				catch(Exception)
				{
	      	// set default		
					return 4;
				}
			}
			// Stores the number as decimal text, so 12 becomes "12", which GetPropertyValue then
			// returns.
			set{ this._roofRaster = value.ToString(); }
		}

		/// <summary>
    /// Gets and sets roof offset.
    /// </summary>
    public uint RoofOffset 
    { 
			// Parsed the same way as RoofRaster: the default "0" gives 0, and unparsable text
			// falls back to 4.
			get
			{
				try
				{
					return Convert.ToUInt32(this._roofOffset);
				}
				catch(Exception)
				{
					// set default		
					return 4;
				}
			}
			// Writes decimal text, so any uint assigned here reads back unchanged through the
			// getter.
			set{ this._roofOffset = value.ToString(); }
		}

		/// <summary>
    /// Gets and sets acis.
    /// </summary>
    public Boolean Acis 
    { 
			get{ return this._acis; }
			set{ this._acis = value; }
		}


		/// <summary>
    /// Gets and sets wall layer name.
    /// </summary>
    public string WallLayerName 
    { 
			get{ return this._wallLayerName; }
			// Layer name setters change the field even though the grid entry is read-only, and
			// they do so without a save prompt.
			set{ this._wallLayerName = value; }
		}
    
		/// <summary>
    /// Gets and sets base line layer name.
    /// </summary>
    public string BaseLineLayerName 
    { 
			get{ return this._baseLineLayerName; }
			set{ this._baseLineLayerName = value; }
		}

		/// <summary>
    /// Gets and sets roof line layer name.
    /// </summary>
    public string RoofLineLayerName 
    { 
			get{ return this._roofLineLayerName; }
			set{ this._roofLineLayerName = value; }
		}
    
		/// <summary>
    /// Gets and sets roof layer name.
    /// </summary>
    public string RoofLayerName 
    { 
			get{ return this._roofLayerName; }
			set{ this._roofLayerName = value; }
		}
    
		/// <summary>
    /// Gets and sets border layer name.
    /// </summary>
    public string BorderLayerName 
    { 
			get{ return this._borderLayerName; }
			set{ this._borderLayerName = value; }
		}
    
		/// <summary>
    /// Gets and sets window layer name.
    /// </summary>
    public string WindowLayerName 
    { 
			get{ return this._windowLayerName; }
			set{ this._windowLayerName = value; }
		}
    
		/// <summary>
    /// Gets and sets dist area layer name.
    /// </summary>
    public string DistAreaLayerName 
    { 
			get{ return this._distAreaLayerName; }
			set{ this._distAreaLayerName = value; }
		}
  }
}
