/*
 * Holds a legend item's text settings (chapters, text numbering, heights, styles and block-text
 * options) and exposes them to a property grid. Hard-coded defaults are overridden first by the
 * DefaultLegend section of the main ini file, then SetCShItem loads the selected item's values and
 * resolves the stored layer key into a display name through host callbacks. The grid reads and
 * writes through GetPropertyValue and SetPropertyValue, which match on the localized labels that
 * CreatePropertyBag registers; accepted edits set hasChanged and enable the save menu.
 * SaveItemDescription writes the values back, storing the layer key rather than the name, and
 * SetCShItem saves pending edits before it switches items. The block-text flag decides which
 * properties are editable, both here and in the general panel.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using SYBETO.IO.IniFile;

namespace SYBETO.UI.Manager {
	/// <summary>
	/// Every numeric setting (distances, heights, scale) is kept as a string. It is the string that
	/// passed CheckStringDouble, which may rewrite it, and SaveItemString writes it back in that
	/// form.
	/// </summary>
	public class ProPZVLegText : PropertiesPZVLeg {
        protected bool _useChapter;
        protected bool _chapterLeft;
        protected bool _chapterNumbers;
        protected string _chapterNumberDistance;
        protected bool _chapterOnNewColumn;
        protected string _chapterTextHeight;
        protected string _chapterTextStyle;

        protected string _textNumberDistance;
        protected string _textHeight;
        protected string _textStyle;
        protected bool _useBlockText;
        protected string _textBlockScale;
        protected string _textBlockPath;
        /// <summary>
        /// _textLayerName is what the grid shows and _textLayerKey is what is saved under
        /// Text_Layer. The two differ only when a host lookup maps one to the other.
        /// </summary>
        protected string _textLayerName;
        protected string _textLayerKey;

		public ProPZVLegText(DlgMain dlgMain):base(dlgMain){}
		// overrided methods
		#region overrided methods
		// method <InitAttributes>
		internal override void InitAttributes() {
			// The base attributes are set first. Every field assigned below is declared in this
			// class.
			base.InitAttributes();
            // These hard-coded defaults apply when there is no main ini. The fallback arguments in
            // the ini reads below repeat them, so a missing key gives the same result.
            _useChapter = true;
            _chapterLeft = true;
            _chapterNumbers = true;
            _chapterNumberDistance = "3.0";
            _chapterOnNewColumn = true;
            _chapterTextHeight = "3.5";
            _chapterTextStyle = "Arial";

            _textNumberDistance = "2.0";
            _textHeight = "2.5";
            _textStyle = "Arial";
            _useBlockText = false;
            _textBlockScale = "1.0";
            _textBlockPath = "";
            _textLayerKey = "";
            _textLayerName = "";

            // Both a main dialog and a non-empty ini file name are needed; otherwise the
            // hard-coded values stay.
            if ((dlgMain != null) && (dlgMain.iniFileName != "")) {
                IniFile ini = new IniFile(dlgMain.iniFileName);
                string section = "DefaultLegend";
                _useChapter = ini.GetBoolValue(section, "Chapter", true);
                _chapterLeft = ini.GetBoolValue(section, "Chapter_Left", true);
                _chapterNumbers = ini.GetBoolValue(section, "Chapter_Numbers", true);
                _chapterNumberDistance = ini.GetValue(section, "Chapter_NumberDistance", "3.0", false);
                _chapterOnNewColumn = ini.GetBoolValue(section, "Chapter_OnNewColumn", true);
                _chapterTextHeight = ini.GetValue(section, "Chapter_Text_Height", "3.5", false);
                _chapterTextStyle = ini.GetValue(section, "Chapter_Text_Style", "Arial", false);

                _textNumberDistance = ini.GetValue(section, "Text_NumberDistance", "2.0", false);
                _textHeight = ini.GetValue(section, "Text_Height", "2.5", false);
                _textStyle = ini.GetValue(section, "Text_Style", "Arial", false);
                _useBlockText = ini.GetBoolValue(section, "Block_Text", false);
                _textBlockScale = ini.GetValue(section, "TextBlock_Scale", "1.0", false);
                _textBlockPath = ini.GetValue(section, "Text_BlockPath", "", false);
                // Key and name are both read from the same Text_Layer entry. No host lookup is
                // done here, so the name equals the raw key until SetCShItem resolves it.
                _textLayerKey = ini.GetValue(section, "Text_Layer", "", false);
                _textLayerName = ini.GetValue(section, "Text_Layer", "", false);
            }
		}

		// method <GetPropertyGridControl>
		internal override CtrlPropertyGridPanel GetPropertyGridControl() {
            // Without a main dialog there is no panel, and the caller gets null.
            if (dlgMain != null)
                return dlgMain.ctrlDockingManager.ctrlPZVLegText;
            return null;
		}

		// method <CreatePropertyBag>
		internal override void CreatePropertyBag() {
			PropertySpec PZLegUseChapterSpec;
			PropertySpec PZLegChapLeftSpec;
			PropertySpec PZLegChapNumberSpec;
			PropertySpec PZLegChapNumberDistanceSpec;
			PropertySpec PZLegChapOnNewColSpec;
			PropertySpec PZLegChapTextHeightSpec;
			PropertySpec PZLegChapTextStyleSpec;

			PropertySpec PZLegTextNumberDistanceSpec;
			PropertySpec PZLegTextHeightSpec;
			PropertySpec PZLegTextStyleSpec;
			PropertySpec PZLegUseBlocktextSpec;
			PropertySpec PZLegBlocktextScaleSpec;
			PropertySpec PZLegTextBlockPathSpec;
			PropertySpec PZLegTextLayerSpec;

            // property bag for grid control
            propBag = new PropertyBag(this);
            // The bag calls these handlers for every grid read and write. Each spec name below is
            // a localized label that GetPropertyValue and SetPropertyValue compare by string
            // equality. Two properties whose labels had the same text could not be told apart.
            propBag.GetValue += new PropertySpecEventHandler(this.propBag_GetValue);
            propBag.SetValue += new PropertySpecEventHandler(this.propBag_SetValue);

            // The specs fall into three categories: chapters, text and block text. Every boolean
            // spec uses the custom boolean editor and converter.
            PZLegUseChapterSpec = new PropertySpec(dlgMain.msg.pzvLegUseChapter, typeof(Boolean), dlgMain.msg.pzvLegChapters, dlgMain.msg.pzvLegUseChapterDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter));
            propBag.Properties.Add(PZLegUseChapterSpec);

            PZLegChapLeftSpec = new PropertySpec(dlgMain.msg.pzvLegChapterLeft, typeof(Boolean), dlgMain.msg.pzvLegChapters, dlgMain.msg.pzvLegChapterLeftDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter));
            propBag.Properties.Add(PZLegChapLeftSpec);

            PZLegChapNumberSpec = new PropertySpec(dlgMain.msg.pzvLegChapterNumbers, typeof(Boolean), dlgMain.msg.pzvLegChapters, dlgMain.msg.pzvLegChapterNumbersDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter));
            propBag.Properties.Add(PZLegChapNumberSpec);

            PZLegChapNumberDistanceSpec = new PropertySpec(dlgMain.msg.pzvLegChapterNumberDistance, typeof(string), dlgMain.msg.pzvLegChapters, dlgMain.msg.pzvLegChapterNumberDistanceDesc, "", typeof(PZVLegChapterNumberDistanceEditor), typeof(StringConverter));
            propBag.Properties.Add(PZLegChapNumberDistanceSpec);

            PZLegChapOnNewColSpec = new PropertySpec(dlgMain.msg.pzvLegChapterOnNewColumn, typeof(Boolean), dlgMain.msg.pzvLegChapters, dlgMain.msg.pzvLegChapterOnNewColumnDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter));
            propBag.Properties.Add(PZLegChapOnNewColSpec);

            PZLegChapTextHeightSpec = new PropertySpec(dlgMain.msg.pzvLegChapterTextHeight, typeof(string), dlgMain.msg.pzvLegChapters, dlgMain.msg.pzvLegChapterTextHeightDesc, "", typeof(PZVLegTextHeightEditor), typeof(StringConverter));
            propBag.Properties.Add(PZLegChapTextHeightSpec);

            PZLegChapTextStyleSpec = new PropertySpec(dlgMain.msg.pzvLegChapterTextStyle, typeof(string), dlgMain.msg.pzvLegChapters, dlgMain.msg.pzvLegChapterTextStyleDesc, "", typeof(PZVLegChapterTextStyleEditor), typeof(StringConverter));
            propBag.Properties.Add(PZLegChapTextStyleSpec);

            // This spec and the block scale spec pass no editor or converter types, so they use
            // the shorter constructor overload.
            PZLegTextNumberDistanceSpec = new PropertySpec(dlgMain.msg.pzvLegTextNumberDistance, typeof(string), dlgMain.msg.pzvLegText, dlgMain.msg.pzvLegTextNumberDistanceDesc, "");
            propBag.Properties.Add(PZLegTextNumberDistanceSpec);

            PZLegTextHeightSpec = new PropertySpec(dlgMain.msg.pzvLegTextHeight, typeof(string), dlgMain.msg.pzvLegText, dlgMain.msg.pzvLegTextHeightDesc, "", typeof(PZVLegTextHeightEditor), typeof(StringConverter));
            propBag.Properties.Add(PZLegTextHeightSpec);

            PZLegTextStyleSpec = new PropertySpec(dlgMain.msg.pzvLegTextStyle, typeof(string), dlgMain.msg.pzvLegText, dlgMain.msg.pzvLegTextStyleDesc, "", typeof(PZVLegTextStyleEditor), typeof(StringConverter));
            propBag.Properties.Add(PZLegTextStyleSpec);

            PZLegUseBlocktextSpec = new PropertySpec(dlgMain.msg.pzvLegUseBlockText, typeof(Boolean), dlgMain.msg.pzvLegBlockText, dlgMain.msg.pzvLegUseBlockTextDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter));
            propBag.Properties.Add(PZLegUseBlocktextSpec);

            PZLegBlocktextScaleSpec = new PropertySpec(dlgMain.msg.pzvLegTextBlockScale, typeof(string), dlgMain.msg.pzvLegBlockText, dlgMain.msg.pzvLegTextBlockScaleDesc, "");
            propBag.Properties.Add(PZLegBlocktextScaleSpec);

            PZLegTextBlockPathSpec = new PropertySpec(dlgMain.msg.pzvLegTextBlockPath, typeof(string), dlgMain.msg.pzvLegBlockText, dlgMain.msg.pzvLegTextBlockPathDesc, "", typeof(PZVLegFolderNameEditor), typeof(StringConverter));
            propBag.Properties.Add(PZLegTextBlockPathSpec);

            // The layer spec displays _textLayerName. SetPropertyValue has no branch for this
            // label and returns false for it; the layer fields are changed in GetLayerControlName.
            PZLegTextLayerSpec = new PropertySpec(dlgMain.msg.pzvLegTextLayer, typeof(string), dlgMain.msg.pzvLegBlockText, dlgMain.msg.pzvLegTextLayerDesc, "", typeof(PZVLegLayerNameEditor), typeof(StringConverter));
            propBag.Properties.Add(PZLegTextLayerSpec);

            // dlgMain is dereferenced throughout this method, so unlike GetPropertyGridControl it
            // needs a main dialog.
            ctrlPropGridPanel = dlgMain.ctrlDockingManager.ctrlPZVLegText;
            ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = propBag;
        }

		// method <SetCShItem>
		public override void SetCShItem(ExplorerControls.CShItem cshItem) {
            // Unsaved edits of the previous item are offered for saving before the base switches
            // items. The user is asked, and the file is flushed on a Yes. File explorer drop is
            // turned off first.
            if (hasChanged) {
                dlgMain.fileExplorer.allowDrop = false;
                SaveItemDescription(true, true);
            }
            base.SetCShItem(cshItem);

            // When cshItem is null the fields keep the previous item's values, but the enable
            // states below are still applied from them.
            if (cshItem != null) {
                _useChapter = ReadItemBool("Chapter");
                _chapterLeft = ReadItemBool("Chapter_Left");
                _chapterNumbers = ReadItemBool("Chapter_Numbers");
                _chapterNumberDistance = ReadItemString("Chapter_NumberDistance");
                _chapterOnNewColumn = ReadItemBool("Chapter_OnNewColumn");
                _chapterTextHeight = ReadItemString("Chapter_Text_Height");
                _chapterTextStyle = ReadItemString("Chapter_Text_Style");

                _textNumberDistance = ReadItemString("Text_NumberDistance");
                _textHeight = ReadItemString("Text_Height");
                _textStyle = ReadItemString("Text_Style");
                _useBlockText = ReadItemBool("Block_Text");
                _textBlockScale = ReadItemString("TextBlock_Scale");
                _textBlockPath = ReadItemString("Text_BlockPath");
                // The file stores a layer key. The grid name starts as that key and is replaced by
                // the host's name when the lookup succeeds with a non-empty result.
                _textLayerKey = ReadItemString("Text_Layer");
                _textLayerName = _textLayerKey;
                try {
                    // With an empty key, or when the host call returns false or throws,
                    // _textLayerName keeps the key read above for this item.
                    if (_textLayerKey != "") {
                        // The host writes the name into this buffer, and its capacity of 256 is
                        // passed as the third argument of the call.
                        System.Text.StringBuilder sb = new System.Text.StringBuilder(256);
                        if (SYBETO.UI.Manager.ARXCallPZVLeg.Manager_CB_GetPZVLegLayerNameByKey(_textLayerKey, sb, 256)) {
                            if (sb.ToString() != "") {
                                _textLayerName = sb.ToString();
                            }
                            else
                                _textLayerName = _textLayerKey;
                        }
                    }
                }
                catch {}
            }
            // Block-text mode enables the scale, path and layer settings and disables seven
            // settings: chapter numbers, chapter number distance, chapter text height, chapter
            // text style, text number distance, text height and text style. Use chapter, chapter
            // left and chapter on new column stay editable in both modes. The same list is
            // repeated in SetPropertyValue for the block-text flag, so both places must change
            // together.
            EnableProperty(dlgMain.msg.pzvLegTextBlockScale, _useBlockText);
            EnableProperty(dlgMain.msg.pzvLegTextBlockPath, _useBlockText);
            EnableProperty(dlgMain.msg.pzvLegTextLayer, _useBlockText);

            EnableProperty(dlgMain.msg.pzvLegChapterNumbers, !_useBlockText);
            EnableProperty(dlgMain.msg.pzvLegChapterNumberDistance, !_useBlockText);
            EnableProperty(dlgMain.msg.pzvLegChapterTextHeight, !_useBlockText);
            EnableProperty(dlgMain.msg.pzvLegChapterTextStyle, !_useBlockText);

            EnableProperty(dlgMain.msg.pzvLegTextNumberDistance, !_useBlockText);
            EnableProperty(dlgMain.msg.pzvLegTextHeight, !_useBlockText);
            EnableProperty(dlgMain.msg.pzvLegTextStyle, !_useBlockText);

            ((DlgMainPZVLeg)dlgMain).proPZVLegGeneral.EnableProperty(dlgMain.msg.pzvLegTextFile, !_useBlockText);
            // SelectedObject is assigned again in both grids so they show the changed enabled
            // states.
            ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = propBag;
            ((DlgMainPZVLeg)dlgMain).proPZVLegGeneral.ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = ((DlgMainPZVLeg)dlgMain).proPZVLegGeneral.propBag;
            // Loading an item is not an edit, so the change flag is cleared even though every
            // field was just written.
            hasChanged = false;
        }

        #region Offset
        // method <GetPropertyValue>
        internal override object GetPropertyValue(string propertyName) {
            // Each branch compares against the label registered in CreatePropertyBag. The order of
            // the branches only matters if two labels had equal text.
            if (propertyName == dlgMain.msg.pzvLegUseChapter)
                return _useChapter;
            if (propertyName == dlgMain.msg.pzvLegChapterLeft)
                return _chapterLeft;
            if (propertyName == dlgMain.msg.pzvLegChapterNumbers)
                return _chapterNumbers;
            if (propertyName == dlgMain.msg.pzvLegChapterNumberDistance)
                return _chapterNumberDistance;
            if (propertyName == dlgMain.msg.pzvLegChapterOnNewColumn)
                return _chapterOnNewColumn;
            if (propertyName == dlgMain.msg.pzvLegChapterTextHeight)
                return _chapterTextHeight;
            if (propertyName == dlgMain.msg.pzvLegChapterTextStyle)
                return _chapterTextStyle;

            if (propertyName == dlgMain.msg.pzvLegTextNumberDistance)
                return _textNumberDistance;
            if (propertyName == dlgMain.msg.pzvLegTextHeight)
                return _textHeight;
            if (propertyName == dlgMain.msg.pzvLegTextStyle)
                return _textStyle;
            if (propertyName == dlgMain.msg.pzvLegUseBlockText)
                return _useBlockText;
            if (propertyName == dlgMain.msg.pzvLegTextBlockScale)
                return _textBlockScale;
            if (propertyName == dlgMain.msg.pzvLegTextBlockPath)
                return _textBlockPath;
            // The layer property returns the resolved display name, not the key that is saved.
            if (propertyName == dlgMain.msg.pzvLegTextLayer)
                return _textLayerName;
            // An unmatched label yields an empty string, not null.
            return "";
        }

		// method <SetPropertyValue>
		internal override bool SetPropertyValue(string propertyName, object propertyValue) {
            // Every branch works on this string form, and booleans are parsed from it with
            // GetStringBool. A null value would throw here.
            string s = propertyValue.ToString();

            if (propertyName == dlgMain.msg.pzvLegUseChapter) {
                // A boolean branch marks a change and enables saving only when the parsed value
                // differs, so picking the current value again leaves hasChanged untouched.
                if (_useChapter != GetStringBool(s)) {
                    _useChapter = GetStringBool(s);
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            else if (propertyName == dlgMain.msg.pzvLegChapterLeft) {
                if (_chapterLeft != GetStringBool(s)) {
                    _chapterLeft = GetStringBool(s);
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            else if (propertyName == dlgMain.msg.pzvLegChapterNumbers) {
                if (_chapterNumbers != GetStringBool(s)) {
                    _chapterNumbers = GetStringBool(s);
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            else if (propertyName == dlgMain.msg.pzvLegChapterNumberDistance) {
                // The raw text is compared first, and only a different string reaches
                // CheckStringDouble, which may rewrite s before it is stored. When the check
                // rejects the string, the old value stays and the method still returns true.
                if ((_chapterNumberDistance != s) && CheckStringDouble(ref s)) {
                    _chapterNumberDistance = s;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            else if (propertyName == dlgMain.msg.pzvLegChapterOnNewColumn) {
                if (_chapterOnNewColumn != GetStringBool(s)) {
                    _chapterOnNewColumn = GetStringBool(s);
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            else if (propertyName == dlgMain.msg.pzvLegChapterTextHeight) {
                if ((_chapterTextHeight != s) && CheckStringDouble(ref s)) {
                    _chapterTextHeight = s;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            else if (propertyName == dlgMain.msg.pzvLegChapterTextStyle) {
                // The style text is stored as entered, with no check.
                if (_chapterTextStyle != s) {
                    _chapterTextStyle = s;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }

            else if (propertyName == dlgMain.msg.pzvLegTextNumberDistance) {
                if ((_textNumberDistance != s) && CheckStringDouble(ref s)) {
                    _textNumberDistance = s;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            else if (propertyName == dlgMain.msg.pzvLegTextHeight) {
                if ((_textHeight != s) && CheckStringDouble(ref s)) {
                    _textHeight = s;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            else if (propertyName == dlgMain.msg.pzvLegTextStyle) {
                if (_textStyle != s) {
                    _textStyle = s;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            else if (propertyName == dlgMain.msg.pzvLegUseBlockText) {
                // Toggling block text reapplies the same enable list as SetCShItem and reselects
                // both grids before it marks the change.
                if (_useBlockText != GetStringBool(s)) {
                    _useBlockText = GetStringBool(s);
                    EnableProperty(dlgMain.msg.pzvLegTextBlockScale, _useBlockText);
                    EnableProperty(dlgMain.msg.pzvLegTextBlockPath, _useBlockText);
                    EnableProperty(dlgMain.msg.pzvLegTextLayer, _useBlockText);

                    EnableProperty(dlgMain.msg.pzvLegChapterNumbers, !_useBlockText);
                    EnableProperty(dlgMain.msg.pzvLegChapterNumberDistance, !_useBlockText);
                    EnableProperty(dlgMain.msg.pzvLegChapterTextHeight, !_useBlockText);
                    EnableProperty(dlgMain.msg.pzvLegChapterTextStyle, !_useBlockText);

                    EnableProperty(dlgMain.msg.pzvLegTextNumberDistance, !_useBlockText);
                    EnableProperty(dlgMain.msg.pzvLegTextHeight, !_useBlockText);
                    EnableProperty(dlgMain.msg.pzvLegTextStyle, !_useBlockText);

                    ((DlgMainPZVLeg)dlgMain).proPZVLegGeneral.EnableProperty(dlgMain.msg.pzvLegTextFile, !_useBlockText);
                    ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = propBag;
                    ((DlgMainPZVLeg)dlgMain).proPZVLegGeneral.ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = ((DlgMainPZVLeg)dlgMain).proPZVLegGeneral.propBag;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            else if (propertyName == dlgMain.msg.pzvLegTextBlockScale) {
                if ((_textBlockScale != s) && CheckStringDouble(ref s)) {
                    _textBlockScale = s;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            else if (propertyName == dlgMain.msg.pzvLegTextBlockPath) {
                // The block path is stored as given, with no check here.
                if (_textBlockPath != s) {
                    _textBlockPath = s;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            // False means the label matched no branch, and that includes the layer label.
            return false;
		}

		// method <GetLayerControlName>
		internal override bool GetLayerControlName(System.Text.StringBuilder sb, int sCount) {
			// Any exception is swallowed and reported as false. That includes one raised by a null
			// cshItem.
			try {
				// The host fills sb, whose capacity is sCount, with the layer name for this item's
				// path. A true result means the host supplied a name.
				if (SYBETO.UI.Manager.ARXCallPZVLeg.Manager_CB_GetLayerControlName(cshItem.Path, sb, sCount)) {
					// control changed?
                    string s = sb.ToString();
					// Only a different name counts as an edit. The key first falls back to the
					// name itself, then takes the host's key for that name when the lookup
					// succeeds and is non-empty. For example, if the name changes from A to B and
					// the lookup fails, B is saved as the key.
					if (_textLayerName != s) {
						_textLayerName = s;
                        _textLayerKey = _textLayerName;
						hasChanged = true;
						((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                        try {
                            if (_textLayerName != "") {
                                System.Text.StringBuilder sbKey = new System.Text.StringBuilder(256);
                                if (SYBETO.UI.Manager.ARXCallPZVLeg.Manager_CB_GetPZVLegLayerKeyByName(_textLayerName, sbKey, 256) && (sbKey.ToString() != ""))
                                    _textLayerKey = sbKey.ToString();
                            }
                        }
                        catch {}
					}
					// True reports that the host call succeeded, whether or not the layer changed.
					return true;
				}
			}
            catch {}
			return false;
		}
        #endregion
		#endregion

        // write item file
		internal void SaveItemDescription(string iniFilePath, bool askUser, bool writeFile) {
            // When the file does not exist, nothing happens: nothing is saved and hasChanged is
            // not cleared. Otherwise iniFile is replaced before the save.
            if (File.Exists(iniFilePath)) {
                iniFile = new IniFile(iniFilePath);
                SaveItemDescription(askUser, writeFile);
            }
		}

		// write item file
		internal void SaveItemDescription(bool askUser, bool writeFile) {
            // With no iniFile nothing is written, but the flag and the save menu are still reset
            // below.
            if (iniFile != null) {
                // The prompt text is built from message parts around the text panel's name.
                string descStr = dlgMain.msg.msgPropertyDescChanged1 + dlgMain.msg.ctrlPZVLegText + dlgMain.msg.msgPropertyDescChanged2 + " " + dlgMain.msg.msgSaveChanges;
                // When askUser is false the prompt is skipped and the values are written. A No
                // answer skips every write.
                if (!askUser || (MessageBox.Show(descStr, dlgMain.msg.msgProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)) {
                    iniFile.Refresh();
                    SaveItemBool("Chapter", _useChapter);
                    SaveItemBool("Chapter_Left", _chapterLeft);
                    SaveItemBool("Chapter_Numbers", _chapterNumbers);
                    SaveItemString("Chapter_NumberDistance", _chapterNumberDistance);
                    SaveItemBool("Chapter_OnNewColumn", _chapterOnNewColumn);
                    SaveItemString("Chapter_Text_Height", _chapterTextHeight);
                    SaveItemString("Chapter_Text_Style", _chapterTextStyle);

                    SaveItemString("Text_NumberDistance", _textNumberDistance);
                    SaveItemString("Text_Height", _textHeight);
                    SaveItemString("Text_Style", _textStyle);
                    SaveItemBool("Block_Text", _useBlockText);
                    SaveItemString("TextBlock_Scale", _textBlockScale);
                    SaveItemString("Text_BlockPath", _textBlockPath);
                    // The layer key is written, not the display name, which matches what
                    // SetCShItem reads back.
                    SaveItemString("Text_Layer", _textLayerKey);
                    if (writeFile)
                        iniFile.Flush();
                }
            }
            // Every path reaches this line. A No answer or a missing iniFile therefore also clears
            // the pending-change state, while the edited values stay in the fields.
            hasChanged = false;
            ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(false);
		}

		#region public methods
        // method <refresh>
        public void Refresh () {
			// This only redraws the grid; it does not reload values from the item.
			if (dlgMain!=null)
				dlgMain.ctrlDockingManager.ctrlPZVLegText.ctrlPropertyGrid.Refresh();
		}

        /// <summary>
        /// These accessors set fields directly. They skip hasChanged, the save menu and the
        /// enable-state updates, so setting UseBlockText here leaves the grid's enabled properties
        /// as they were.
        /// </summary>
        public bool UseChapter {
            get {return _useChapter;}
            set {_useChapter = value;}
        }
        public bool ChapterLeft {
            get {return _chapterLeft;}
            set {_chapterLeft = value;}
        }
        public bool ChapterNumbers {
            get {return _chapterNumbers;}
            set {_chapterNumbers = value;}
        }
        public string ChapterNumberDistance {
            get {return _chapterNumberDistance;}
            set {_chapterNumberDistance = value;}
        }
        public bool ChapterOnNewColumn {
            get {return _chapterOnNewColumn;}
            set {_chapterOnNewColumn = value;}
        }
        public string ChapterTextHeight {
            get {return _chapterTextHeight;}
            set {_chapterTextHeight = value;}
        }
        public string ChapterTextStyle {
            get {return _chapterTextStyle;}
            set {_chapterTextStyle = value;}
        }
        public string TextNumberDistance {
            get {return _textNumberDistance;}
            set {_textNumberDistance = value;}
        }
        public string TextHeight {
            get {return _textHeight;}
            set {_textHeight = value;}
        }
        public string TextStyle {
            get {return _textStyle;}
            set {_textStyle = value;}
        }
        public bool UseBlockText {
            get {return _useBlockText;}
            set {_useBlockText = value;}
        }
        public string TextBlockScale {
            get {return _textBlockScale;}
            set {_textBlockScale = value;}
        }
        public string TextBlockPath {
            get {return _textBlockPath;}
            set {_textBlockPath = value;}
        }
        /// <summary>
        /// TextLayer reads and writes only the display name. The key that SaveItemDescription
        /// writes is left unchanged.
        /// </summary>
        public string TextLayer {
            get {return _textLayerName;}
            set {_textLayerName = value;}
        }
		#endregion
	}
}
