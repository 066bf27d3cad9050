/*
 * Base for the option pages shown in the options panel's property grid. The PropertyBag raises
 * GetValue and SetValue events, which are routed by property name to the virtual GetPropertyValue
 * and SetPropertyValue that subclasses override. It also keeps the last known length and angle
 * unit codes and the shared number and boolean parsing, which shows a warning box for rejected
 * input.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using SMS.Windows.Forms;

using SYBETO.DockingControls;
using ExplorerControls;
using SYBETO.ReportPrinting;
using System.Drawing.Printing;
using SYBETO.UI.Manager;

namespace SYBETO.UI.Manager
{
  public class OptionsMain
  {
    /// <summary>
    /// Unit kinds passed to CheckStringDouble; UNITS_DEFAULT asks for a plain number without units.
    /// </summary>
    protected const int UNITS_DEFAULT = -1;
    protected const int UNITS_ANGLE = 0;
    protected const int UNITS_LENGTH = 1;
    internal PropertyBag propBag;
    /// <summary>
    /// Set while a subclass re-checks values after a unit change, so that the nested checks do not
    /// start another refresh.
    /// </summary>
    protected bool refreshUnits;
    internal DlgMain dlgMain;
    internal int nLUnits = -1;
    internal int nAUnits = -1;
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
    /// Subclass constructors reach this one implicitly, so an overridden InitAttributes runs here
    /// before dlgMain is set.
    /// </summary>
    public OptionsMain()
    {
      InitAttributes();
    }

    public OptionsMain(DlgMain dlgMain)
    {
      this.dlgMain = dlgMain;
      InitAttributes();

      CreatePropertyBag();
    }


    protected virtual void InitAttributes()
    {
    }


    internal virtual void CreatePropertyBag()
    {
      propBag = new PropertyBag(this);
      // The grid reads and writes values through these two events, which end in GetPropertyValue
      // and SetPropertyValue.
      propBag.GetValue += new PropertySpecEventHandler(propBag_GetValue);
      propBag.SetValue += new PropertySpecEventHandler(propBag_SetValue);
    }

    internal string[] GetPropertyNames()
    {
      string[] aPropNames = new string[propBag.Properties.Count];
      for (int i = 0; i < propBag.Properties.Count; i++)
      {
        aPropNames[i] = propBag.Properties[i].Name;
      }
      return aPropNames;
    }

    internal virtual object GetPropertyValue(string propertyName)
    {
      return null;
    }

    internal virtual void SetPropertyValue(string propertyName, object propertyValue)
    {
    }

    protected virtual void propBag_SetValue(object sender, PropertySpecEventArgs e)
    {
      SetPropertyValue(e.Property.Name, e.Value);
    }

    protected virtual void propBag_GetValue(object sender, PropertySpecEventArgs e)
    {
      e.Value = GetPropertyValue(e.Property.Name);
    }

    public virtual void Refresh()
    {
      if (dlgMain != null)
        dlgMain.ctrlDockingManager.ctrlOptionsPanel.ctrlPropertyGrid.SelectedObject = propBag;
    }

    internal virtual bool GetLayerName(string blockPath, StringBuilder sb, int sCount)
    {
      return false;
    }

    internal virtual bool GetLayerControlName(StringBuilder sb, string propertyName, int sCount)
    {
      return false;
    }

    internal virtual bool GetDefaultLayerControlName(StringBuilder sb, string propertyName, int sCount)
    {
      return false;
    }

    internal virtual bool SaveOptions()
    {
      return false;
    }

    internal virtual bool CheckStringDouble(ref string stringVal, int nUnitsType)
    {
      if (stringVal == "") return true;
      try
      { 
        stringVal = stringVal.Replace(',', '.');
        // A decimal comma becomes a point, and text with more than one point is rejected: "1,5"
        // passes as "1.5", but "1.2.3" does not.
        if (!stringVal.Contains(".") ||
            (stringVal.IndexOf('.') == stringVal.LastIndexOf('.')))
        {
          // The invariant culture makes the point the decimal separator whatever the locale; only
          // a thrown exception matters here, and the parsed value is discarded.
          Convert.ToDouble(stringVal, CultureInfo.InvariantCulture);
          return true;
        }
      }
      catch (Exception)
      { }
      System.Windows.Forms.MessageBox.Show(dlgMain.msg.msgNumberDouble, dlgMain.msg.msgWrongNumber,
                                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
      return false;
    }

    internal bool CheckStringUInt32(ref string stringVal)
    {
      try
      { 
        // Text with a point or comma is rejected; Convert.ToUInt32 also throws for empty text or
        // values outside 0 to 4294967295.
        if (!stringVal.Contains(".") && !stringVal.Contains(","))
        {
          Convert.ToUInt32(stringVal);
          return true;
        }
      }
      catch (Exception)
      { }
      System.Windows.Forms.MessageBox.Show(dlgMain.msg.msgNumberInt, dlgMain.msg.msgWrongNumber,
                                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
      return false;
    }

    internal bool GetStringBool(string stringVal)
    {
      // The localized texts are tried first; Convert.ToBoolean then accepts "True" or "False"
      // ignoring case and throws for any other text.
      if (stringVal == dlgMain.msg.trueVal) return true;
      if (stringVal == dlgMain.msg.falseVal) return false;
      return Convert.ToBoolean(stringVal);
    }

  }
}
