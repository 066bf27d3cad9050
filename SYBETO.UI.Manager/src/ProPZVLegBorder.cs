/*
 * Shows and edits the box settings of a legend item in the "PZVLegMan" property grid. Defaults are
 * set in code and then replaced by values from the "DefaultLegend" section of the dialog's ini
 * file, if one is named. Selecting an item reads its values and resolves the stored layer key to a
 * display name through host callbacks. The grid reads and writes values through GetPropertyValue
 * and SetPropertyValue, matched by the localized property names. Every real edit sets hasChanged
 * and enables the save menu, and a save writes the values back with the layer stored as its key,
 * not its display name.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using SYBETO.IO.IniFile;

namespace SYBETO.UI.Manager
{
    /// <summary>
    /// Numeric settings are kept as strings exactly as typed or read, and are checked only when
    /// they are edited in the grid.
    /// </summary>
    public class ProPZVLegBorder : PropertiesPZVLeg
    {
        protected bool _useBox;
        protected string _boxHeight;
        protected string _boxLength;
        /// <summary>
        /// _boxLayerName is what the grid shows, while _boxLayerKey is what gets saved. The two
        /// differ only after a host lookup succeeds.
        /// </summary>
        protected string _boxLayerName;
        protected string _boxLayerKey;
        protected string _boxTextDistance;
        protected string _boxItemDistance;
        protected string _headerBoxDistance;
        protected string _boxHeaderDistance;
        
        #region "public Properties"
        /// <summary>
        /// Browsable(false) hides these properties from direct reflection. The grid shows the
        /// property bag built in CreatePropertyBag instead.
        /// </summary>
        [DescriptionAttribute(""), Browsable(false), DefaultValue(true)]
        public bool UseBox {
            get { return _useBox; }
            set { _useBox = value; }
        }
        
        [DescriptionAttribute(""), Browsable(false), DefaultValue("16.0")]
        public string BoxHeight {
            get { return _boxHeight; }
            set { _boxHeight = value; }
        }
        
        [DescriptionAttribute(""), Browsable(false), DefaultValue("22.0")]
        public string BoxLength {
            get { return _boxLength; }
            set { _boxLength = value; }
        }
        
        [DescriptionAttribute(""), Browsable(false), DefaultValue("")]
        public string BoxLayer {
            get { return _boxLayerName; }
            set { _boxLayerName = value; }
        }
        
        [DescriptionAttribute(""), Browsable(false), DefaultValue("1.25")]
        public string BoxTextDistance {
            get { return _boxTextDistance; }
            set { _boxTextDistance = value; }
        }
        
        [DescriptionAttribute(""), Browsable(false), DefaultValue("22")]
        public string BoxItemDistance {
            get { return _boxItemDistance; }
            set { _boxItemDistance = value; }
        }
        
        [DescriptionAttribute(""), Browsable(false), DefaultValue("12")]
        public string HeaderBoxDistance {
            get { return _headerBoxDistance; }
            set { _headerBoxDistance = value; }
        }
        
        [DescriptionAttribute(""), Browsable(false), DefaultValue("12")]
        public string BoxHeaderDistance {
            get { return _boxHeaderDistance; }
            set { _boxHeaderDistance = value; }
        }
        #endregion
        
        public ProPZVLegBorder(DlgMain dlgMain) : base(dlgMain) { }
        
        /// <summary>
        /// The hard-coded defaults match the DefaultValue attributes above and remain in effect
        /// when there is no dialog or no ini file name.
        /// </summary>
        internal override void InitAttributes()
        {
            base.InitAttributes();
            _useBox = true;
            _boxHeight = "16.0";
            _boxLength = "22.0";
            _boxLayerName = "";
            _boxLayerKey = "";
            _boxTextDistance = "1.25";
            _boxItemDistance = "22";
            _headerBoxDistance = "12";
            _boxHeaderDistance = "12";
            if ((dlgMain != null) && (dlgMain.iniFileName != ""))
            {
                IniFile iniFile;
                const string sectionName = "DefaultLegend";
                iniFile = new IniFile(dlgMain.iniFileName);
                // Each key falls back to the same hard-coded default when it is missing from the
                // ini section.
                _useBox = iniFile.GetBoolValue(sectionName, "Box_YES_NO", true);
                _boxHeight = iniFile.GetValue(sectionName, "Box_Height", "16.0", false);
                _boxLength = iniFile.GetValue(sectionName, "Box_Length", "22.0", false);
                // The name and the key both come from "Box_Layer", so until an item is selected
                // the raw key is shown without being resolved.
                _boxLayerName = iniFile.GetValue(sectionName, "Box_Layer", "", false);
                _boxLayerKey = iniFile.GetValue(sectionName, "Box_Layer", "", false);
                _boxTextDistance = iniFile.GetValue(sectionName, "Box_TextDistance", "1.25", false);
                _boxItemDistance = iniFile.GetValue(sectionName, "Item_Distance", "22", false);
                _headerBoxDistance = iniFile.GetValue(sectionName, "HeaderBox_Distance", "12", false);
                _boxHeaderDistance = iniFile.GetValue(sectionName, "BoxHeader_Distance", "12", false);
            }
        }
        
        /// <summary>
        /// Returns null without a dialog. With a dialog, the grid exists only when the docking
        /// manager was built for "PZVLegMan".
        /// </summary>
        internal override CtrlPropertyGridPanel GetPropertyGridControl()
        {
            if (dlgMain != null)
                return dlgMain.ctrlDockingManager.ctrlPZVLegBorder;
            else
                return null;
        }
             
        /// <summary>
        /// Adds eight specs under the box category. Their localized names must be the same strings
        /// that GetPropertyValue and SetPropertyValue compare against, or the grid reads "" and its
        /// writes are not recognized.
        /// </summary>
        internal override void CreatePropertyBag()
        {
            propBag = new PropertyBag(this);
            propBag.GetValue += new PropertySpecEventHandler(this.propBag_GetValue);
            propBag.SetValue += new PropertySpecEventHandler(this.propBag_SetValue);
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.pzvLegUseBox, typeof(bool), dlgMain.msg.pzvLegBox, dlgMain.msg.pzvLegUseBoxDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.pzvLegBoxHeight, typeof(string), dlgMain.msg.pzvLegBox, dlgMain.msg.pzvLegBoxHeightDesc, "", typeof(PZVLegBoxHeightEditor), typeof(StringConverter)));
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.pzvLegBoxLength, typeof(string), dlgMain.msg.pzvLegBox, dlgMain.msg.pzvLegBoxLengthDesc, "", typeof(PZVLegBoxLengthEditor), typeof(StringConverter)));
            var spec = new PropertySpec(dlgMain.msg.pzvLegBoxLayer, typeof(string), dlgMain.msg.pzvLegBox, dlgMain.msg.pzvLegBoxLayerDesc, "", typeof(PZVLegLayerNameEditor), typeof(StringConverter));
            propBag.Properties.Add(spec);
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.pzvLegBoxTextDistance, typeof(string), dlgMain.msg.pzvLegBox, dlgMain.msg.pzvLegBoxTextDistanceDesc, "", typeof(PZVLegBoxTextDistanceEditor), typeof(StringConverter)));
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.pzvLegBoxItemDistance, typeof(string), dlgMain.msg.pzvLegBox, dlgMain.msg.pzvLegBoxItemDistanceDesc, "", typeof(PZVLegBoxItemDistanceEditor), typeof(StringConverter)));
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.pzvLegHeaderBoxDistance, typeof(string), dlgMain.msg.pzvLegBox, dlgMain.msg.pzvLegHeaderBoxDistanceDesc, "", typeof(PZVLegHeaderBoxDistanceEditor), typeof(StringConverter)));
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.pzvLegBoxHeaderDistance, typeof(string), dlgMain.msg.pzvLegBox, dlgMain.msg.pzvLegBoxHeaderDistanceDesc, "", typeof(PZVLegBoxHeaderDistanceEditor), typeof(StringConverter)));
            // This depends on the docking manager having created the legend border grid, which
            // happens only for the "PZVLegMan" manager.
            ctrlPropGridPanel = dlgMain.ctrlDockingManager.ctrlPZVLegBorder;
            ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = propBag;
        }
        
        /// <summary>
        /// Unsaved edits of the previous item are written first, after the user is asked, and only
        /// then does the base class switch to the new item.
        /// </summary>
        public override void SetCShItem(ExplorerControls.CShItem cshItem)
        {
            if (hasChanged)
            {
                dlgMain.fileExplorer.allowDrop = false;
                SaveItemDescription(true, true);
            }
            base.SetCShItem(cshItem);
            // With a null item the previous field values are kept. Only the grid binding and the
            // change state are reset.
            if (cshItem != null)
            {
                _useBox = ReadItemBool("Box_YES_NO");
                _boxHeight = ReadItemString("Box_Height");
                _boxLength = ReadItemString("Box_Length");
                _boxLayerKey = ReadItemString("Box_Layer");
                // The display name starts as the key, so the key is what the grid shows whenever
                // the lookup fails or is skipped.
                _boxLayerName = _boxLayerKey;
                // The layer key is resolved to a display name through the host. Any failure is
                // swallowed and the key of this item is shown.
                try
                {
                    if (_boxLayerKey != "")
                    {
                        StringBuilder sb = new StringBuilder(256);
                        System.Boolean ret = ARXCallPZVLeg.Manager_CB_GetPZVLegLayerNameByKey(_boxLayerKey, sb, 256);
                        // The else belongs to the inner if. So a successful lookup that returns an
                        // empty name falls back to the key, and a failed lookup keeps the name
                        // already set from the key.
                        if (ret)
                            if (sb.ToString() != "")
                                _boxLayerName = sb.ToString();
                            else
                                _boxLayerName = _boxLayerKey;
                    }
                }
                catch { }
                _boxTextDistance = ReadItemString("Box_TextDistance");
                _boxItemDistance = ReadItemString("Item_Distance");
                _headerBoxDistance = ReadItemString("HeaderBox_Distance");
                _boxHeaderDistance = ReadItemString("BoxHeader_Distance");
            }
            // The layer property is editable only while the box is used.
            EnableProperty(dlgMain.msg.pzvLegBoxLayer, _useBox);
            ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = propBag;
            // Loading an item is not an edit, so the change flag and the save menu are cleared
            // after the fields are filled.
            hasChanged = false;
            ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(false);
        }
        
        /// <summary>
        /// An unknown property name yields an empty string instead of null.
        /// </summary>
        internal override Object GetPropertyValue(string propertyName)
        {
            if (propertyName == dlgMain.msg.pzvLegUseBox)
                return _useBox;
            if (propertyName == dlgMain.msg.pzvLegBoxHeight)
                return _boxHeight;
            if (propertyName == dlgMain.msg.pzvLegBoxLength)
                return _boxLength;
            if (propertyName == dlgMain.msg.pzvLegBoxLayer)
                return _boxLayerName;
            if (propertyName == dlgMain.msg.pzvLegBoxTextDistance)
                return _boxTextDistance;
            if (propertyName == dlgMain.msg.pzvLegBoxItemDistance)
                return _boxItemDistance;
            if (propertyName == dlgMain.msg.pzvLegHeaderBoxDistance)
                return _headerBoxDistance;
            if (propertyName == dlgMain.msg.pzvLegBoxHeaderDistance)
                return _boxHeaderDistance;
            return "";
        }
        
        internal override Boolean SetPropertyValue(string propertyName, Object propertyValue)
        {
            // The value is converted with ToString, so it must be non-null.
            string val = propertyValue.ToString();
            if (propertyName == dlgMain.msg.pzvLegUseBox)
            {
                if (_useBox != GetStringBool(val))
                {
                    _useBox = GetStringBool(val);
                    EnableProperty(dlgMain.msg.pzvLegBoxLayer, _useBox);
                    // Reassigning SelectedObject rebuilds the grid so that the changed enabled
                    // state of the layer property becomes visible.
                    ctrlPropGridPanel.ctrlPropertyGrid.SelectedObject = propBag;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            
            if (propertyName == dlgMain.msg.pzvLegBoxHeight)
            {
                // The value is stored only if it differs and CheckStringDouble accepts it; the
                // call may also rewrite it through ref. Rejected or unchanged input still returns
                // true. For example, entering "16.0" when _boxHeight is already "16.0" changes
                // nothing.
                if ((_boxHeight != val) && (CheckStringDouble(ref val)))
                {
                    _boxHeight = val;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            if (propertyName == dlgMain.msg.pzvLegBoxLength)
            {
                if ((_boxLength != val) && (CheckStringDouble(ref val)))
                {
                    _boxLength = val;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            if (propertyName == dlgMain.msg.pzvLegBoxTextDistance)
            {
                if ((_boxTextDistance != val) && (CheckStringDouble(ref val)))
                {
                    _boxTextDistance = val;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            if (propertyName == dlgMain.msg.pzvLegBoxItemDistance)
            {
                if ((_boxItemDistance != val) && (CheckStringDouble(ref val)))
                {
                    _boxItemDistance = val;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            if (propertyName == dlgMain.msg.pzvLegHeaderBoxDistance)
            {
                if ((_headerBoxDistance != val) && (CheckStringDouble(ref val)))
                {
                    _headerBoxDistance = val;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            if (propertyName == dlgMain.msg.pzvLegBoxHeaderDistance)
            {
                if ((_boxHeaderDistance != val) && (CheckStringDouble(ref val)))
                {
                    _boxHeaderDistance = val;
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return true;
            }
            // The layer property is not handled here, so grid writes to it return false. It
            // changes through GetLayerControlName instead.
            return false;
        }
        
        /// <summary>
        /// Asks the host for the layer name of the current item's path. A changed name is stored
        /// and marked as an edit, and its key is then looked up by name, falling back to the name
        /// itself. The method returns true whenever the host call succeeds, even if nothing
        /// changed, and false on failure or any exception.
        /// </summary>
        internal override Boolean GetLayerControlName(StringBuilder sb, int sCount)
        {
            try
            {
                Boolean ret = ARXCallPZVLeg.Manager_CB_GetLayerControlName(cshItem.Path, sb, sCount);
                if (ret)
                {
                    string str = sb.ToString();
                    if (_boxLayerName != str)
                    {
                        _boxLayerName = str;
                        _boxLayerKey = _boxLayerName;
                        hasChanged = true;
                        ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                        try
                        {
                            if (_boxLayerName != "")
                            {
                                StringBuilder sb2 = new StringBuilder(256);
                                Boolean ret2 = ARXCallPZVLeg.Manager_CB_GetPZVLegLayerKeyByName(_boxLayerName, sb2, 256);
                                if ((ret2) && (sb2.ToString() != ""))
                                    _boxLayerKey = sb2.ToString();
                            }
                        }
                        catch { }
                    }
                    return true;
                }
            }
            catch { }
            return false;
        }
        
        /// <summary>
        /// The file is replaced and written only when it exists. Otherwise nothing is saved and the
        /// change state is left as it was.
        /// </summary>
        internal void SaveItemDescription(string iniFilePath, Boolean askUser, Boolean writeFile)
        {
            if (System.IO.File.Exists(iniFilePath))
            {
                iniFile = new IniFile(iniFilePath);
                SaveItemDescription(askUser, writeFile);
            }
        }
        
        /// <summary>
        /// The change flag and the save menu are cleared even when no ini file is set or the user
        /// answers No, so those edits stop being tracked.
        /// </summary>
        internal void SaveItemDescription(Boolean askUser, Boolean writeFile)
        {
            if (iniFile != null)
            {
                string msgAsk = dlgMain.msg.msgPropertyDescChanged1 + dlgMain.msg.ctrlPZVLegBorder + dlgMain.msg.msgPropertyDescChanged2 + " " + dlgMain.msg.msgSaveChanges;
                if ((!askUser) || (System.Windows.Forms.MessageBox.Show(msgAsk, dlgMain.msg.msgProductName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes))
                {
                    // The file is refreshed before the item's keys are written. When writeFile is
                    // false, the values stay unflushed until a later Flush.
                    iniFile.Refresh();
                    SaveItemBool("Box_YES_NO", _useBox);
                    SaveItemString("Box_Height", _boxHeight);
                    SaveItemString("Box_Length", _boxLength);
                    // The key is saved, not the display name, so the value survives a different
                    // name being resolved for it later.
                    SaveItemString("Box_Layer", _boxLayerKey);
                    SaveItemString("Box_TextDistance", _boxTextDistance);
                    SaveItemString("Item_Distance", _boxItemDistance);
                    SaveItemString("HeaderBox_Distance", _headerBoxDistance);
                    SaveItemString("BoxHeader_Distance", _boxHeaderDistance);
                    if (writeFile)
                        iniFile.Flush();
                }
            }
            hasChanged = false;
            ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(false);
        }
        
        /// <summary>
        /// On success the host's strings replace both fields and the grid is refreshed. The item is
        /// marked changed even if the values are the same. The method returns the host's result,
        /// and false if the call throws.
        /// </summary>
        internal virtual Boolean GetPZVLegBoxSize(System.Text.StringBuilder sbHeight, System.Text.StringBuilder sbLength, int sCount)
        {
            try
            {
                Boolean ret = ARXCallPZVLeg.Manager_CB_GetPZVLegBoxSize(sbHeight, sbLength, sCount);
                if (ret)
                {
                    _boxLength = sbLength.ToString();
                    _boxHeight = sbHeight.ToString();
                    if (ctrlPropGridPanel != null)
                        ctrlPropGridPanel.ctrlPropertyGrid.Refresh();
                    hasChanged = true;
                    ((DlgMainPZVLeg)dlgMain).EnableSaveMenu(true);
                }
                return ret;
            }
            catch { }
            return false;
        }
    }
}
