/*
 * Backs an options property grid with two settings, a scale string and a boolean reactor flag, and
 * validates numeric input for it. The grid reads and writes through a PropertyBag whose GetValue
 * and SetValue events go to GetPropertyValue and SetPropertyValue. These keep the values in
 * private fields and pass changes to ARXCallPzv calls, ignoring any exception those calls throw. A
 * scale is accepted only if it is a key in the "scale" section of an ini file found under
 * dlgMain.arxDir. PropertyTable is a separate PropertyBag that keeps values in a hashtable by
 * property name.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.IO;

using SYBETO.IO.IniFile;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// This class provides a table of properties to set.
    /// </summary>
    public class PropertyTable : PropertyBag
    {
        /// <summary>
        /// Values keyed by property name; reading a key that was never set gives null, as Hashtable
        /// does.
        /// </summary>
        private System.Collections.Hashtable propValues;

        public PropertyTable() : base()
        {
            propValues = new System.Collections.Hashtable();
        }

         //  Get/Set values using an indexer
        public object this[string key]
        {
            get{ return this.propValues[key]; }

            set{ propValues[key] = value; }
        }

        //  Handle GetValue events from the property bag
        protected override void OnGetValue(PropertySpecEventArgs e)
        {
            // The stored value is put into the event args before the base handling runs.
            e.Value = propValues[e.Property.Name];
            base.OnGetValue (e);
        }

        //  Handle SetValue events from the property bag
        protected override void OnSetValue(PropertySpecEventArgs e)
        {
            // Stores under the property name, replacing any earlier value for that name.
            propValues[e.Property.Name] = e.Value;
            base.OnSetValue (e);
        }
    }

    public class OptionsMain
    {
        /// <summary>
        /// Unit kinds passed to CheckStringDouble and Pzv_CB_GetLAUnits. UNITS_DEFAULT also means
        /// "no unit recorded yet" in nLUnits and nAUnits, and only native results greater than it
        /// count as success.
        /// </summary>
        protected const int UNITS_DEFAULT = -1;
        protected const int UNITS_ANGLE = 0;
        protected const int UNITS_LENGTH = 1;

        /// <summary>
        /// Last length and angle unit codes reported by Pzv_CB_GetLAUnits; both start as
        /// UNITS_DEFAULT until a conversion reports one.
        /// </summary>
        internal int nLUnits = UNITS_DEFAULT;
        internal int nAUnits = UNITS_DEFAULT;

        internal PropertyBag propBag;

        /// <summary>
        /// True only while CheckStringDouble is refreshing the grid; while it is set, that method
        /// neither updates unit codes nor refreshes again.
        /// </summary>
        protected bool refreshUnits;

        /// <summary>
        /// The keys of this file's "scale" section are the only scale values SetPropertyValue
        /// accepts.
        /// </summary>
        protected IniFile scaleIniFile;

        internal DlgMain dlgMain;
        protected CtrlPropertyGridPanel ctrlPropGridPanel;

        internal ToolStripButton tbScale;
        internal ToolStripButton tbHelp;

        internal ClonableToolStripMenuItem ctxMnuProps_Scale;
        internal ClonableToolStripMenuItem ctxMnuProps_Help;

        private string _scale;
        private bool _reactorOn;


        /// <summary>
        /// Leaves dlgMain, propBag and scaleIniFile null, so any member that dereferences them
        /// throws on this instance; only Refresh checks dlgMain for null.
        /// </summary>
        public OptionsMain()
        {
            InitAttributes();
        }

        public OptionsMain(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;
            this.ctrlPropGridPanel = dlgMain.ctrlDockingManager.ctrlOptionsPanel;

            string fullName = Path.Combine(dlgMain.arxDir, dlgMain.msg.pzvIniFile);
            scaleIniFile = new IniFile(fullName);

            // Existing toolbar buttons are removed first so this instance's buttons are not added
            // next to earlier ones.
            ctrlPropGridPanel.RemoveToolbarButtons();
            this.tbScale = ctrlPropGridPanel.AddToolbarButton("tbScale", 15, false);
            // Pixels of this colour in the button image are drawn transparent.
            this.tbScale.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            this.tbHelp = ctrlPropGridPanel.AddToolbarButton("tbHelp", 8, true);
            this.tbHelp.ImageTransparentColor = Color.FromArgb(192, 192, 192);

            // In this constructor only the help button gets its own Click handler; the scale menu
            // item forwards to the toolbar button.
            this.tbHelp.Click += new System.EventHandler(this.tbHelp_Click);

            //  Add context Menu Items
            this.ctxMnuProps_Scale = ctrlPropGridPanel.AddContextMenuItem("tbScale", 15, false);
            this.ctxMnuProps_Scale.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            this.ctxMnuProps_Scale.Click += new System.EventHandler(this.tbScale_Click);
            this.ctxMnuProps_Help = ctrlPropGridPanel.AddContextMenuItem("tbHelp", 8, true);
            this.ctxMnuProps_Help.ImageTransparentColor = Color.FromArgb(192, 192, 192);
            this.ctxMnuProps_Help.Click += new System.EventHandler(this.tbHelp_Click);

            this.ctrlPropGridPanel.ContextMenuStrip = ctrlPropGridPanel.ctxMnuProps;

            // InitAttributes runs before CreatePropertyBag; otherwise _scale would still be null
            // when the grid first reads it.
            InitAttributes();
            CreatePropertyBag();
        }

        /// <summary>
        /// Virtual so subclasses can reset their own fields as well; the base resets the scale to
        /// empty and the reactor flag to off.
        /// </summary>
        protected virtual void InitAttributes()
        {
            this._scale = "";
            this._reactorOn = false;
        }

        /// <summary>
        /// The texts come from dlgMain.msg, so calling this again after the messages change updates
        /// both tooltips and menu captions.
        /// </summary>
        internal virtual void UpdateMsgText()
        {
            tbScale.ToolTipText = dlgMain.msg.tbScaleOptions;
            ctxMnuProps_Scale.Text = dlgMain.msg.tbScaleOptions;
            tbHelp.ToolTipText = dlgMain.msg.tbHelpOptions;
            ctxMnuProps_Help.Text = dlgMain.msg.tbHelpOptions;
        }

        /// <summary>
        /// The property names are message strings, and GetPropertyValue and SetPropertyValue
        /// compare against those same strings, so the names must stay distinct. The bag is handed
        /// to the grid only after both properties are added.
        /// </summary>
        internal virtual void CreatePropertyBag()
        {
            propBag = new PropertyBag(this);
            propBag.GetValue += new PropertySpecEventHandler(this.propBag_GetValue);
            propBag.SetValue += new PropertySpecEventHandler(this.propBag_SetValue);

            propBag.Properties.Add(new PropertySpec(dlgMain.msg.optScale, typeof(string), dlgMain.msg.optSectionGeneral,
                                                    dlgMain.msg.optScaleDesc, "", typeof(ScaleEditor), typeof(System.ComponentModel.StringConverter)));
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.optReactorOn, typeof(bool), dlgMain.msg.optSectionGeneral,
                                                    dlgMain.msg.optReactorOnDesc, "", typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));


            dlgMain.ctrlDockingManager.ctrlOptionsPanel.ctrlPropertyGrid.SelectedObject = propBag;
        }

        /// <summary>
        /// Names come back in the order the properties were added: scale first, then the reactor
        /// flag.
        /// </summary>
        internal string[] GetPropertyNames()
        {
            string[] names = new string[propBag.Properties.Count];
            for (int i = 0; i < propBag.Properties.Count; i++)
            {
                names[i] = propBag.Properties[i].Name;
            }
            return names;
        }

        /// <summary>
        /// Matches on the displayed name; an unknown name gives "" rather than null.
        /// </summary>
        internal virtual object GetPropertyValue(string propertyName)
        {
            if (propertyName == dlgMain.msg.optScale)
            {
                return _scale;
            }
            if (propertyName == dlgMain.msg.optReactorOn)
            {
                return _reactorOn;
            }

            return "";
        }

        internal virtual void SetPropertyValue(string propertyName, object propertyValue)
        {

            // A null propertyValue throws here before any check is made.
            string strPropertyValue = propertyValue.ToString();

            if (propertyName == dlgMain.msg.optScale)
            {
                // The key lookup ignores case (see Section.FindKey). A rejected value shows a
                // message and leaves _scale unchanged.
                Section section = scaleIniFile.FindSection("scale");
                if (section.HasKey(strPropertyValue))
                {
                    // The field is set before the native call, so it keeps the new value even if
                    // that call throws.
                    _scale = strPropertyValue;

                    try
                    {
                        ARXCallPzv.Pzv_CB_SetScale(_scale);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    MessageBox.Show(dlgMain.msg.msgNumberScale, dlgMain.msg.msgWrongNumber, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else if (propertyName == dlgMain.msg.optReactorOn)
            {
                // Exceptions from GetStringBool are not caught here, so text that is neither a
                // localized word nor "true" or "false" propagates out.
                _reactorOn = GetStringBool(strPropertyValue);

                try
                {
                    ARXCallPzv.Pzv_CB_SetReactor(_reactorOn);
                }
                catch
                {
                }
            }
        }

        public int LUnits
        {
            get { return nLUnits; }
            set { nLUnits = value; }
        }

        public int AUnits
        {
            get { return nAUnits; }
            set { nAUnits = value; }
        }

        /// <summary>
        /// Unlike SetPropertyValue, this setter does no ini check and makes no native call.
        /// </summary>
        public string Scale
        {
            get { return _scale; }
            set
            {
                _scale = value;
            }
        }

        public bool ReactorOn
        {
            get { return _reactorOn; }
            set
            {
                _reactorOn = value;
            }
        }

        protected virtual void propBag_SetValue(object sender, PropertySpecEventArgs e)
        {
            SetPropertyValue(e.Property.Name, e.Value);
        }

        protected virtual void propBag_GetValue(object sender, PropertySpecEventArgs e)
        {
            e.Value = GetPropertyValue(e.Property.Name);
        }

        /// <summary>
        /// Redraws the grid so it reads the current values again through propBag_GetValue.
        /// </summary>
        public virtual void Refresh()
        {
            if (this.dlgMain != null)
            {
                this.dlgMain.ctrlDockingManager.ctrlOptionsPanel.ctrlPropertyGrid.Refresh();
            }
        }

        private void tbSave_Click(object sender, EventArgs e)
        {
            this.SaveOptions();
        }

        /// <summary>
        /// Returns true only when the user answers Yes and the native save returns true; No or an
        /// exception gives false.
        /// </summary>
        internal virtual bool SaveOptions()
        {
            string strMessage = dlgMain.msg.msgSaveOptions;

            if (MessageBox.Show(strMessage, dlgMain.msg.msgProductName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    return ARXCallPzv.Pzv_CB_SaveOptions();
                }
                catch
                {
                }
            }

            return false;
        }

        /// <summary>
        /// Rewrites stringVal in place, commas becoming dots, even when the check fails. An empty
        /// string counts as valid. For UNITS_DEFAULT the text only has to parse as an
        /// invariant-culture double. For the other kinds, the native call converts the text using
        /// the stored unit for that kind and writes at most 256 characters. Any result above
        /// UNITS_DEFAULT replaces stringVal and means success. Failures show a message box and
        /// return false.
        /// </summary>
        internal virtual bool CheckStringDouble(ref string stringVal, int nUnitsType)
        {
            if (stringVal == "") return true;
            try
            {
                stringVal = stringVal.Replace(',', '.');
                // Allows at most one decimal point, e.g. "1,5" becomes "1.5" and passes, while
                // "1.2.3" falls through to the error message.
                if (!stringVal.Contains(".") || stringVal.IndexOf('.') == stringVal.LastIndexOf('.'))
                {
                    if (nUnitsType == UNITS_DEFAULT)
                    {
                        Convert.ToDouble(stringVal, CultureInfo.InvariantCulture);
                        return true;
                    }
                    else
                    {
                        StringBuilder sbLAValue = new StringBuilder(256);
                        int nCurrentUnits = UNITS_DEFAULT;
                        if (nUnitsType == UNITS_ANGLE) nCurrentUnits = nAUnits;
                        if (nUnitsType == UNITS_LENGTH) nCurrentUnits = nLUnits;
                        int nTypeUnits = ARXCallPzv.Pzv_CB_GetLAUnits(stringVal, sbLAValue, sbLAValue.Capacity, nUnitsType, nCurrentUnits);
                        if (nTypeUnits > UNITS_DEFAULT)
                        {
                            stringVal = sbLAValue.ToString();
                            if (nTypeUnits != nCurrentUnits)
                            {
                                // The grid is refreshed before nLUnits changes, so values redrawn
                                // during that refresh still use the old length unit; the flag
                                // keeps a nested check from repeating this.
                                if (nUnitsType == UNITS_LENGTH && !refreshUnits)
                                {
                                    this.refreshUnits = true;
                                    Refresh();
                                    this.refreshUnits = false;
                                    nLUnits = nTypeUnits;
                                }
                                if (nUnitsType == UNITS_ANGLE && !refreshUnits)
                                {
                                    nAUnits = nTypeUnits;
                                }
                            }
                            return true;
                        }
                    }
                }
            }
            catch (System.DllNotFoundException)
            {
                // If the native library is missing, an invariant-culture parse decides alone.
                try
                {
                    Convert.ToDouble(stringVal, CultureInfo.InvariantCulture);
                    return true;
                }
                catch (System.Exception)
                {
                }
            }
            catch (System.Exception)
            {
            }
            MessageBox.Show(dlgMain.msg.msgNumberDouble, dlgMain.msg.msgWrongNumber, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        /// <summary>
        /// Any dot or comma is rejected outright. A negative value, a value above UInt32.MaxValue,
        /// or null text throws inside the try, so it ends in the error message too.
        /// </summary>
        internal bool CheckStringUInt32(ref string stringVal)
        {
            try
            {
                if (!stringVal.Contains(".") && !stringVal.Contains(","))
                {
                    Convert.ToUInt32(stringVal);
                    return true;
                }
            }
            catch (System.Exception)
            {
            }

            MessageBox.Show(dlgMain.msg.msgNumberInt, dlgMain.msg.msgWrongNumber, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        /// <summary>
        /// Localized words are compared exactly, case included. Otherwise Convert.ToBoolean accepts
        /// "true" or "false" in any case and throws on other text.
        /// </summary>
        internal bool GetStringBool(string stringVal)
        {
            if (stringVal == dlgMain.msg.trueVal)
            {
                return true;
            }
            if (stringVal == dlgMain.msg.falseVal)
            {
                return false;
            }

            return Convert.ToBoolean(stringVal);
        }

        /// <summary>
        /// Keys of the "scale" section in file order, with comment entries left out.
        /// </summary>
        internal string[] GetScaleStrings()
        {
            Section section = scaleIniFile.FindSection("scale");
            string[] strings = section.GetKeys();
            return strings;
        }

        /// <summary>
        /// Later scale checks and GetScaleStrings use the new file; dlgMain must already be set.
        /// </summary>
        public void SetScaleIniFilePath(string arxDir)
        {
            string fullName = Path.Combine(arxDir, dlgMain.msg.pzvIniFile);
            scaleIniFile = new IniFile(fullName);
        }

        /// <summary>
        /// Forwards a context-menu click to the toolbar button so its Click handlers run.
        /// </summary>
        private void tbScale_Click(System.Object sender, System.EventArgs e)
        {
            if (this.tbScale != null) 
                this.tbScale.PerformClick();
        }

        private void tbHelp_Click(System.Object sender, System.EventArgs e)
        {
            // The help key is set before the call so the help handler sees "options".
            dlgMain.helpKey = "options";
            dlgMain.mnuHelpContent_Click(sender, e);
        }
    }
}
