/*
 * Park-specific dialog settings are kept as strings and flags, exposed in the options property
 * grid and mapped to and from their fields. OptionsPark registers one PropertySpec per setting,
 * keyed by its localized display name. GetPropertyValue and SetPropertyValue look up that same
 * name to read or write the matching field, and numeric text is checked before it is stored.
 * DlgMainPark builds OptionsPark and PropertiesPark, sets its file names and accepted file type,
 * and trims the menus and toolbars. It passes drop-target checks and help requests to ARXCallPark.
 * PropertyTable is a PropertyBag that keeps its values in a Hashtable keyed by property name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;

namespace SYBETO.UI.Manager
{
public class OptionsPark : OptionsMain
{
    /// <summary>
    /// Holds either one of the four localized base names or plain decimal text; TypeIndex turns it
    /// into a number and back.
    /// </summary>
    private string _typeIndex;
    private string _angleTransversal;
    private string _width;
    private string _length;
    private string _distance;
    private string _lineWidth;
    private bool _frontTraceLine;
    private bool _backTraceLine;
    private bool _terminalArea;
    private string _terminalAreaAngle;
    private string _cycle;
    private bool _autosave;
    
    public OptionsPark(DlgMain dlgMain)
    {
        this.dlgMain=dlgMain;
        // dlgMain is set first because both calls read dlgMain.msg, and CreatePropertyBag also
        // reaches dlgMain's property grid. Defaults are filled before the bag is handed to that
        // grid.
        InitAttributes();
        CreatePropertyBag();
    }

    protected override void InitAttributes()
    {
        base.InitAttributes();
        //DlgMainPark
        _typeIndex="";
        // Numeric settings are kept as text; Cycle starts as "0" rather than "0.0" because it is
        // checked and parsed as an unsigned integer.
        _angleTransversal="0.0";
        _width="0.0";
        _length="0.0";
        _distance="0.0";
        _lineWidth="0.0";
        _frontTraceLine=false;
        _backTraceLine=false;
        _terminalArea=false;
        _terminalAreaAngle="0.0";
        _cycle="0";
        _autosave=false;
        
    }

    internal override void CreatePropertyBag()
    {
        // The localized message texts serve both as grid labels and as the keys that
        // GetPropertyValue and SetPropertyValue compare against. If two texts were equal, the
        // first matching branch would serve both.
        base.CreatePropertyBag();
        //DlgMainPark
        propBag.Properties.Add(new PropertySpec(dlgMain.msg.optParkTypeIndex,typeof(string),dlgMain.msg.optSectionParkBase,dlgMain.msg.optParkTypeIndexDesc,"",typeof(ParkBaseTypeEditor),typeof(StringConverter)));
        propBag.Properties.Add(new PropertySpec(dlgMain.msg.optParkAngleTransversal,typeof(string),dlgMain.msg.optSectionParkBase,dlgMain.msg.optParkAngleTransversalDesc,""));
        propBag.Properties.Add(new PropertySpec(dlgMain.msg.optParkWidth,typeof(string),dlgMain.msg.optSectionParkBase,dlgMain.msg.optParkWidthDesc,""));
        propBag.Properties.Add(new PropertySpec(dlgMain.msg.optParkLength,typeof(string),dlgMain.msg.optSectionParkBase,dlgMain.msg.optParkLengthDesc,""));
        propBag.Properties.Add(new PropertySpec(dlgMain.msg.optParkDistance,typeof(string),dlgMain.msg.optSectionParkBase,dlgMain.msg.optParkDistanceDesc,""));
        
        propBag.Properties.Add(new PropertySpec(dlgMain.msg.optParkLineWidth,typeof(string),dlgMain.msg.optSectionOptions,dlgMain.msg.optParkLineWidthDesc,""));
        propBag.Properties.Add(new PropertySpec(dlgMain.msg.optParkFrontTraceLine,typeof(bool),dlgMain.msg.optSectionOptions,dlgMain.msg.optParkFrontTraceLineDesc,"",typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
        propBag.Properties.Add(new PropertySpec(dlgMain.msg.optParkBackTraceLine,typeof(bool),dlgMain.msg.optSectionOptions,dlgMain.msg.optParkBackTraceLineDesc,"",typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
        propBag.Properties.Add(new PropertySpec(dlgMain.msg.optParkTerminalArea,typeof(bool),dlgMain.msg.optSectionOptions,dlgMain.msg.optParkTerminalAreaDesc,"",typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
        propBag.Properties.Add(new PropertySpec(dlgMain.msg.optParkTerminalAreaAngle,typeof(string),dlgMain.msg.optSectionOptions,dlgMain.msg.optParkTerminalAreaAngleDesc,""));
        propBag.Properties.Add(new PropertySpec(dlgMain.msg.optParkCycle,typeof(string),dlgMain.msg.optSectionOptions,dlgMain.msg.optParkCycleDesc,""));
        
        propBag.Properties.Add(new PropertySpec(dlgMain.msg.optParkAutosave,typeof(bool),dlgMain.msg.optSectionParkSave,dlgMain.msg.optParkAutosaveDesc,"",typeof(CustomBooleanEditor), typeof(CustomBooleanConverter)));
        
        //Assign property bag to control
        dlgMain.ctrlDockingManager.ctrlOptionsPanel.ctrlPropertyGrid.SelectedObject= propBag;
    }

    /// Reading the property value
    internal override Object GetPropertyValue(string propertyName)
    {
        //DlgMainPark
        if(propertyName==dlgMain.msg.optParkTypeIndex)
                return _typeIndex;
        if(propertyName==dlgMain.msg.optParkAngleTransversal)
                return _angleTransversal;
        if(propertyName==dlgMain.msg.optParkWidth)
                return _width;
        if(propertyName==dlgMain.msg.optParkLength)
                return _length; 
        if(propertyName==dlgMain.msg.optParkDistance)
                return _distance;    
            
        if(propertyName==dlgMain.msg.optParkLineWidth)
                return _lineWidth;
        if(propertyName==dlgMain.msg.optParkFrontTraceLine)
                return _frontTraceLine;
        if(propertyName==dlgMain.msg.optParkBackTraceLine)
                return _backTraceLine;
        if(propertyName==dlgMain.msg.optParkTerminalArea)
                return _terminalArea;
             
        if(propertyName==dlgMain.msg.optParkTerminalAreaAngle)
                return _terminalAreaAngle;
             
        if(propertyName==dlgMain.msg.optParkCycle)
                return _cycle;
                
        if(propertyName==dlgMain.msg.optParkAutosave)
                return _autosave;
        // Any name not matched above yields an empty string rather than null.
        return "";
    }

    /// Writing the property value
    internal override void SetPropertyValue(string propertyName, Object propertyValue)
    {
        // A null propertyValue throws here, before any branch is reached.
        string sValue=propertyValue.ToString();
        //DlgMainPark
        if(propertyName==dlgMain.msg.optParkTypeIndex)
                _typeIndex=sValue;
        else if(propertyName==dlgMain.msg.optParkAngleTransversal)
        {
                    // sValue is passed by ref, so the stored text is whatever the check leaves in
                    // it. When the check fails, the field keeps its previous value.
                    if(CheckStringDouble(ref sValue,-1))
                        _angleTransversal=sValue;
        }
        else if(propertyName==dlgMain.msg.optParkWidth)
        {
                    if(CheckStringDouble(ref sValue,-1))
                        _width=sValue;
        }
        else if(propertyName==dlgMain.msg.optParkLength)
        {
                    if(CheckStringDouble(ref sValue,-1))
                        _length=sValue;
        }
        else if(propertyName==dlgMain.msg.optParkDistance)
        {
                    if(CheckStringDouble(ref sValue,-1))
                        _distance=sValue;
        }
        else if(propertyName==dlgMain.msg.optParkLineWidth)
        {
                    if(CheckStringDouble(ref sValue,-1))
                        _lineWidth=sValue;
        }
        else if(propertyName==dlgMain.msg.optParkFrontTraceLine)
                _frontTraceLine=GetStringBool(sValue);
        else if(propertyName==dlgMain.msg.optParkBackTraceLine)
                _backTraceLine=GetStringBool(sValue);
        else if(propertyName==dlgMain.msg.optParkTerminalArea)
                _terminalArea=GetStringBool(sValue);
        else if(propertyName==dlgMain.msg.optParkTerminalAreaAngle)
        {
                    if(CheckStringDouble(ref sValue,-1))
                        _terminalAreaAngle=sValue;
        }
        else if(propertyName==dlgMain.msg.optParkCycle)
        {
                    // Cycle is accepted only when the text passes the unsigned 32-bit check, which
                    // keeps the Cycle getter's conversion in range.
                    if(CheckStringUInt32(ref sValue))
                        _cycle=sValue;
        }
        else if(propertyName==dlgMain.msg.optParkAutosave)
                _autosave=GetStringBool(sValue);
    }
    
    //Property Methods

    /// Property Methods
    public UInt32 TypeIndex
    {
        // Maps the four localized base names to 0 to 3 and otherwise parses the text as a decimal.
        // For example, the default "" makes Convert.ToUInt32 throw FormatException, so the getter
        // returns 0, while "7" returns 7. Negative or non-numeric text also falls back to 0.
        get{
                try
                {
                        if(_typeIndex==dlgMain.msg.optParkBase1)
                                return 0;
                        else if(_typeIndex==dlgMain.msg.optParkBase2)
                                return 1;
                        else if(_typeIndex==dlgMain.msg.optParkBase3)
                                return 2;
                        else if(_typeIndex==dlgMain.msg.optParkBase4)
                                return 3;
                        return Convert.ToUInt32(_typeIndex);
                }
                catch(Exception)
                {
                        return 0;
                }
        }
        // This is the inverse of the getter: 0 to 3 store the localized name so the grid shows
        // text. Any other value is stored as digits, for example 5 becomes "5", which the getter
        // reads back as 5.
        set{
                switch(value)
                {
                case 0:
                        _typeIndex=dlgMain.msg.optParkBase1;
                        break;
                case 1:
                        _typeIndex=dlgMain.msg.optParkBase2;
                        break;
                case 2:
                        _typeIndex=dlgMain.msg.optParkBase3;
                        break;
                case 3:
                        _typeIndex=dlgMain.msg.optParkBase4;
                        break;
                default:
                        _typeIndex=value.ToString();
                        break;
                }
        }
    }
    
    /// AngleTransversal
    public string AngleTransversal
    {
        // Unlike SetPropertyValue, these plain setters store the text without the
        // CheckStringDouble check.
        get{return _angleTransversal;}
        set{_angleTransversal=value;}
    }
    
    /// Width
    public string Width
    {
        get{return _width;}
        set{_width=value;}
    }
    
    /// Length
    public string Length
    {
        get{return _length;}
        set{_length=value;}
    }
    
    /// Distance
    public string Distance
    {
        get{return _distance;}
        set{_distance=value;}
    }
    
    /// LineWidth
    public string LineWidth
    {
        get{return _lineWidth;}
        set{_lineWidth=value;}
    }
    
    /// FrontTraceLine
    public bool FrontTraceLine
    {
        get{return _frontTraceLine;}
        set{_frontTraceLine=value;}
    }
    
    /// BackTraceLine
    public bool BackTraceLine
    {
        get{return _backTraceLine;}
        set{_backTraceLine=value;}
    }
    
    /// TerminalArea
    public bool TerminalArea
    {
        get{return _terminalArea;}
        set{_terminalArea=value;}
    }
    
    /// TerminalAreaAngle
    public string TerminalAreaAngle
    {
        get{return _terminalAreaAngle;}
        set{_terminalAreaAngle=value;}
    }
    
    /// Cycle
     public uint Cycle
    {
        // Text that cannot be parsed, or that overflows UInt32, returns 0. For example, "abc" and
        // "4294967296" both give 0.
        get{
                try
                {
                        return Convert.ToUInt32(_cycle);
                }
                catch(Exception)
                {
                        return 0;
                }
        }
        set{
                _cycle=value.ToString();
        }
    }

    /// Autosave
    public bool Autosave
    {
        get{return _autosave;}
        set{_autosave=value;}
    }

}//End of class OptionsPark


public class DlgMainPark : DlgMain
{
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// The container is released only on explicit disposal; the null check covers a container that
    /// was never created. The base dialog then disposes its own resources.
    /// </summary>
    protected override void Dispose( bool disposing ) 
    {
        if( disposing )
        {
            if(components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }

    //Initialize Components
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }
    
    //constructor DlgMainPark
    public DlgMainPark()
    {
        // OptionsPark's constructor already writes to the docking manager's property grid, so
        // those controls have to exist when this body runs. Both objects receive this dialog so
        // they can read its messages and controls.
        optionsMain= new OptionsPark(this);
        propertiesMain= new PropertiesPark(this);

        // GetCallingAssembly returns the assembly of the code that called this constructor, not
        // this class's own assembly. Its file location becomes arxPath.
        Assembly asm= Assembly.GetCallingAssembly();
        if(asm!=null)
        {
            arxPath= asm.Location;
        }
    }
    
    //SetManagerName
    public override void SetManagerName()
    {
        managerName= "ParkMan";
    }

    /// <summary>
    /// The cast throws InvalidCastException if optionsMain has been replaced with something other
    /// than an OptionsPark; the same holds for getPropertiesPark.
    /// </summary>
    public OptionsPark getOptionsPark()
    {
        return (OptionsPark)optionsMain;
    }
    public PropertiesPark getPropertiesPark()
    {
        return (PropertiesPark)propertiesMain;
    }
    
    /// <summary>
    /// Returns true only when the active document handle is non-zero and is the window under the
    /// cursor. An exception from either native call also yields false.
    /// </summary>
    internal override Boolean CheckDropTargetDocWnd()
    {
            try
            {
                    IntPtr WndUnderCursor= ARXCall.GetWindowUnderCursor();
                    IntPtr ActiveDocumentHWnd= ARXCallPark.Manager_CB_GetDocHWnd();
                    if((ActiveDocumentHWnd!=IntPtr.Zero) && (WndUnderCursor==ActiveDocumentHWnd))
                            return true;
            }
            catch{}
            return false;
    }

    //InitFileNames
    protected override void InitFileNames()
    {
        iniFileName= "DlgMainPark.ini";
        xmlFileName= "DlgMainPark.xml";
        favFileName= "DlgMainPark.fav";
        msgFileName= "DlgMainPark_de.msg";
    }
    
    //InitFileTypes
    protected override void InitFileTypes()
    {
        // Only the "ppl" extension is registered as a file type for this dialog.
        fileTypes= new string[1];
        fileTypes[0]= "ppl";
    }
    
    //InitMenu
    protected override void InitMenu()
    {
        // The base method builds the full menu and toolbars, and this override removes the entries
        // the park dialog does not offer. Removing an item that is not in a collection leaves that
        // collection unchanged.
        base.InitMenu();
        mnuElement.DropDownItems.Remove(mnuElementOpen);

        //Edit-Menu
        mnuEdit.DropDownItems.Remove(mnuEditX2);
        mnuEdit.DropDownItems.Remove(mnuEditX3);
        mnuEdit.DropDownItems.Remove(mnuEditX4);
        mnuEdit.DropDownItems.Remove(mnuEditSeparator2);

        //Toolbar
        tbElement.Items.Remove(tbElementOpen);

        tbEdit.Items.Remove(tbEditX2);
        tbEdit.Items.Remove(tbEditX3);
        tbEdit.Items.Remove(tbEditX4);
        tbEdit.Items.Remove(tbEditSeparator2);
        //wieder neu anordnen
        
        tbPanelTop.Join(tbHelp,0);
        tbPanelTop.Join(tbShow,0);
        tbPanelTop.Join(tbEdit,0);
        tbPanelTop.Join(tbElement,0);
        
        // Silver (192,192,192) is treated as transparent. Each menu item and its toolbar button
        // use the same image index (Use 0, X1 2, X2 34, New 3, EditX1 35), so change both
        // together.
        mnuElementUse.ImageTransparentColor=Color.FromArgb(192,192,192); 
        mnuElementUse.Image=imgListMain.Images[0];
        mnuElementX1.ImageTransparentColor=Color.FromArgb(192,192,192); 
        mnuElementX1.Image=imgListMain.Images[2];
        mnuElementX2.ImageTransparentColor=Color.FromArgb(192,192,192); 
        mnuElementX2.Image=imgListMain.Images[34];
        mnuElementNew.ImageTransparentColor=Color.FromArgb(192,192,192); 
        mnuElementNew.Image=imgListMain.Images[3];
        
        tbElementUse.ImageIndex=0;
        tbElementX1.ImageIndex=2;
        tbElementX2.ImageIndex=34;
        tbElementNew.ImageIndex=3;

        mnuEditX1.ImageTransparentColor=Color.FromArgb(192,192,192); 
        mnuEditX1.Image=imgListMain.Images[35];
        
        tbEditX1.ImageIndex=35;
    }
    
    //Control Events
    //For Help-Menu ....
    //Help CLicked...
    protected override void mnuHelpContent_Click(object sender, System.EventArgs e)
    {
        try
        {
            // helpKey goes to the native help call. Any exception shows a warning naming the
            // manager and the key instead of propagating.
            ARXCallPark.Manager_CB_GetHelp(helpKey);
        }
        catch
        {
            MessageBox.Show("HelpKey [" 
                + managerName + "] - '" 
                + helpKey +"' "
                + "not found."                 
                , msg.msgProductName,
                MessageBoxButtons.OK, 
                MessageBoxIcon.Warning);
        }
    }
}//End of class DlgMainPark


    /// <summary>
    /// Values live in a Hashtable keyed by property name; the indexer returns null for a key that
    /// was never set.
    /// </summary>
    public class PropertyTable : PropertyBag
    {
        private Hashtable propValues;
        public PropertyTable()
        {
            propValues= new Hashtable();
        }

        public object this[string key]
        {
            get {return propValues[key];}
            set {propValues[key]= value;}
        }

        protected override void OnGetValue(PropertySpecEventArgs e)
        {
            // The stored value is placed in e.Value before the base handling runs, so that
            // handling sees it.
            e.Value=propValues[e.Property.Name];
            base.OnGetValue(e);
        }
        protected override void OnSetValue(PropertySpecEventArgs e)
        {
            // The new value is stored first, then the base handling runs.
            propValues[e.Property.Name]= e.Value;
            base.OnSetValue(e);
        }
    }//End of class PropertyTable    
}//End of namespace SYBETO.UI.Manager    
