using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Text;
using System.ComponentModel.Design;

namespace SYBETO.UI.Manager
{	
    /// <summary>
    /// this UI designer is used for properties that hold layer names.  The
    /// value is replaced by the layer control name supplied by the owning
    /// properties or options object.
    /// </summary>
    internal class LayerNameEditor : UITypeEditor
    {

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
			return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// This function is invoked when the designer edits the value.  It asks
        /// the owning property class for the layer control name and uses it
        /// as the new value when one is available.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The editor service is only used as a gate: no dialog is shown, but without it the
            // value is left unchanged.
            IWindowsFormsEditorService wfes = null;

            if(provider != null)
                wfes =
                    provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

            if (wfes != null && context != null)
            {
                object oOwner = context.Instance;

                PropertyBag pMain = oOwner as PropertyBag;

                if (pMain != null && pMain.propertiesMain != null)
                {
                    // value may be null here, e.g. when the property has never been set.
                    string sCurrentProp = value != null ? value.ToString() : null;

                    StringBuilder sb = new StringBuilder(256);
                    PropertiesHouse pHMain = pMain.propertiesMain as PropertiesHouse;

                    if (pHMain != null)
                    {
                        // House properties look up the name per property; other properties objects
                        // ask for one name for the whole object.
                        if (GetLayerControlName(pHMain, context.PropertyDescriptor.Name, sb, 256))
                        {
                            sCurrentProp = sb.ToString();
                        }
                    }

                    else if(GetLayerControlName(pMain.propertiesMain, sb, 256))
                    {
                        sCurrentProp = sb.ToString();
                    }

                    value = sCurrentProp;
                }

                // This runs after the properties block, so when both objects are set the options
                // name overrides the properties result.
                if (pMain != null && pMain.optionsMain != null)
                {
                    string sCurrentProp = value != null ? value.ToString() : null;

                    StringBuilder sb = new StringBuilder(256);

                    if (GetLayerControlName(pMain.optionsMain, context.PropertyDescriptor.Name, sb, 256))
                    {
                        sCurrentProp = sb.ToString();
                    }

                    value = sCurrentProp;
                }
            }

            return value;
        }

        protected virtual bool GetLayerControlName(PropertiesMain propertiesMain, StringBuilder sb,int sCount)
        {
            // The sCount argument is ignored; the buffer size 256 is passed through in every
            // overload.
            return propertiesMain.GetLayerControlName(sb, 256);
        }

        protected virtual bool GetLayerControlName(PropertiesHouse propertiesHouse, string propertyName ,StringBuilder sb, int sCount)
        {
            string sPath = propertiesHouse.GetLayerPathName(propertyName);

            // An empty path means the property has no layer path of its own, so the general
            // control name is used instead.
            if (sPath != "")
            {
                return propertiesHouse.GetLayerControlName(sPath,
                    sb,
                    propertyName,
                    256);
            }
            else
            {
                return propertiesHouse.GetLayerControlName(sb, 256);
            }
        }

        protected virtual bool GetLayerControlName(OptionsMain optionsMain, string propertyName, StringBuilder sb, int sCount)
        {
            return optionsMain.GetLayerControlName(sb, propertyName, 256);        
        }

    }
}
