using System;
using System.Drawing;
using System.Drawing.Design;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using SYBETO.WizardDialogLib;
using System.ComponentModel.Design;

namespace SYBETO.UI.Manager
{
    /// <summary>
    /// used to allow PZV Legs to show the indicated path as a read only
    /// text value when the property is read only...
    /// </summary>
    internal class PZVLegLayerNameEditor : LayerNameEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context != null)
            {
                // Only descriptors from the property bag can mark a field read only; any other
                // descriptor keeps the modal button.
                PropertyBag.PropertySpecDescriptor psD =
                    context.PropertyDescriptor as PropertyBag.PropertySpecDescriptor;

                if (psD != null && psD.IsReadOnly)
                {
                    // None removes the edit button, so a read-only layer name shows as plain text.
                    return UITypeEditorEditStyle.None;
                }
            }

            return UITypeEditorEditStyle.Modal;
        }
    }

    /// <summary>
    /// allows the PZVLeg Path to be opened in a read Only text field.  When the
    /// property is read only no file selector is offered; otherwise the
    /// native file dialog is used.
    /// </summary>
    internal class PZVLegFileNameEditor : FileNameEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context != null)
            {
                PropertyBag.PropertySpecDescriptor psD =
                    context.PropertyDescriptor as PropertyBag.PropertySpecDescriptor;

                if (psD != null && psD.IsReadOnly)
                {
                    return UITypeEditorEditStyle.None;
                }
            }

            // Editable fields fall back to the file dialog behaviour of the base editor.
            return base.GetEditStyle(context); 
        }
    }

    /// <summary>
    /// allows the PZVLeg Path to be opened in a read Only text field.  When the
    /// property is read only no folder selector is offered.
    /// </summary> 
    internal class PZVLegFolderNameEditor : FolderNameEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context != null)
            {
                PropertyBag.PropertySpecDescriptor psD =
                    context.PropertyDescriptor as PropertyBag.PropertySpecDescriptor;

                if (psD != null && psD.IsReadOnly)
                {
                    return UITypeEditorEditStyle.None;
                }
            }

            // Editable fields fall back to the folder picker behaviour of the base editor.
            return base.GetEditStyle(context);
        }
    }

    /// <summary>
    /// editor for the box height of the PZVLeg drawing borders; read only
    /// properties get no editor. 
    /// </summary>
    internal class PZVLegBoxHeightEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context != null)
            {
                PropertyBag.PropertySpecDescriptor psD =
                    context.PropertyDescriptor as PropertyBag.PropertySpecDescriptor;

                if (psD != null && psD.IsReadOnly)
                {
                    // A read-only height gets no edit button, so EditValue is never reached for
                    // it.
                    return UITypeEditorEditStyle.None;
                }
            }

            return UITypeEditorEditStyle.Modal;
        }


        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // No editor service is needed; the value is replaced directly without opening any
            // dialog.
            if (context != null)
            {
                object oOwner = context.Instance;

                PropertyBag pMain = oOwner as PropertyBag;

                if (pMain != null && pMain.propertiesMain != null)
                {
                    // value must be non-null here, since ToString is called on it directly.
                    string sCurrentProp = value.ToString();

                    StringBuilder sb = new StringBuilder(256);
                    // The box size call fills two buffers at once; this editor only uses the
                    // first, which holds the height.
                    StringBuilder sb2 = new StringBuilder(256);

                    ProPZVLegBorder pHMain = pMain.propertiesMain as ProPZVLegBorder;

                    // If the border object is missing or the call fails, the current text is kept
                    // as the value.
                    if (pHMain != null && pHMain.GetPZVLegBoxSize(sb, sb2, 256))
                    {
                        sCurrentProp = sb.ToString();
                    }

                    value = sCurrentProp;
                }
            }

            return value;
        }

        /// <summary>
        /// painting of the value is supported...
        /// </summary>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            // Always true, so the grid reserves a small box beside the value for the icon.
            return true;
        }

        /// <summary>
        /// paint the drawing borders image next to the value...
        /// </summary>
        public override void PaintValue(PaintValueEventArgs e)
        {
            if (e.Context != null)
            {
                object oOwner = e.Context.Instance;

                PropertyBag pMain = oOwner as PropertyBag;

                if (pMain != null && pMain.propertiesMain != null)
                {
                    // The paint path casts to a different properties type than EditValue, so the
                    // icon appears only when the owner is that type.
                    PropertiesPZVLeg pHMain = pMain.propertiesMain as PropertiesPZVLeg;

                    if (pHMain != null)
                    {
                        Rectangle bounds = e.Bounds;
                        // The fixed index 4 in the grid's image list requires that list to hold at
                        // least five images, otherwise indexing throws.
                        e.Graphics.DrawImage(pHMain.GetPropertyGridControl().imageListProp.Images[4], bounds);
                    }
                }
            }
        }
    }

    /// <summary>
    /// editor for the box length of the PZVLeg drawing borders; read only
    /// properties get no editor. 
    /// </summary>
    internal class PZVLegBoxLengthEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context != null)
            {
                PropertyBag.PropertySpecDescriptor psD =
                    context.PropertyDescriptor as PropertyBag.PropertySpecDescriptor;

                if (psD != null && psD.IsReadOnly)
                {
                    return UITypeEditorEditStyle.None;
                }
            }

            return UITypeEditorEditStyle.Modal;
        }


        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context != null)
            {
                object oOwner = context.Instance;

                PropertyBag pMain = oOwner as PropertyBag;

                if (pMain != null && pMain.propertiesMain != null)
                {
                    // value must be non-null here, since ToString is called on it directly.
                    string sCurrentProp = value.ToString();

                    StringBuilder sb = new StringBuilder(256);
                    StringBuilder sb2 = new StringBuilder(256);

                    ProPZVLegBorder pHMain = pMain.propertiesMain as ProPZVLegBorder;

                    // Same call as the height editor; the length is read from the second buffer.
                    if (pHMain != null && pHMain.GetPZVLegBoxSize(sb, sb2, 256) )
                    {
                        // On failure or a different owner type, the existing text stays as the
                        // value.
                        sCurrentProp = sb2.ToString();
                    }

                    value = sCurrentProp;
                }
            }

            return value;
        }

        /// <summary>
        /// painting of the value is supported...
        /// </summary>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// paint the drawing borders image next to the value...
        /// </summary>
        public override void PaintValue(PaintValueEventArgs e)
        {
            if (e.Context != null)
            {
                object oOwner = e.Context.Instance;

                PropertyBag pMain = oOwner as PropertyBag;

                if (pMain != null && pMain.propertiesMain != null)
                {
                    PropertiesPZVLeg pHMain = pMain.propertiesMain as PropertiesPZVLeg;

                    if (pHMain != null)
                    {
                        Rectangle bounds = e.Bounds;

                        // Same fixed image index as the height editor, so both border fields show
                        // the same icon.
                        e.Graphics.DrawImage(pHMain.GetPropertyGridControl().imageListProp.Images[4],
                            bounds);
                    }
                }
            }
        }
    }

}
