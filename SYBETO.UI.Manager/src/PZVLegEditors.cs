/*
 * Supplies property-grid editors for legend settings. One abstract base decides whether the edit
 * button appears and how a picked value comes back, and each subclass only chooses the
 * ARXCallPZVLeg call that fetches that value. The grid asks GetEditStyle first and calls EditValue
 * when the button is clicked. EditValue hands a 256-character buffer to GetHostValue and takes the
 * buffer's text only when the call returns true. The two style editors also pass the current text;
 * the others ignore it.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Text;

namespace SYBETO.UI.Manager
{
    /// <summary>
    /// Shared flow of the legend value editors: read-only properties get no editor; otherwise the
    /// button asks the legend module (the user picks in the drawing) and its answer replaces the
    /// value. Without an answer the current text stays.
    /// </summary>
    internal abstract class PZVLegHostValueEditor : UITypeEditor
    {
        /// <summary>
        /// The button is shown without a context, or when the descriptor is not a
        /// PropertySpecDescriptor; only a read-only spec hides it.
        /// </summary>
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

        /// <summary>
        /// Editing happens only through a PropertyBag whose propertiesMain is set; for a null
        /// context or any other instance, value passes back untouched.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context != null)
            {
                PropertyBag pMain = context.Instance as PropertyBag;

                if (pMain != null && pMain.propertiesMain != null)
                {
                    // A null value becomes the empty string, so a pick without an answer on an
                    // empty field returns "" rather than null.
                    string sCurrentProp = (value == null) ? "" : value.ToString();
                    StringBuilder sb = new StringBuilder(256);

                    // Any exception from the host call is swallowed, so the field keeps its
                    // current text instead of the grid failing.
                    try
                    {
                        if (GetHostValue(sCurrentProp, sb, 256))
                        {
                            sCurrentProp = sb.ToString();
                        }
                    }
                    catch
                    {
                    }

                    // From here on the result is always a string, whatever type value had before.
                    value = sCurrentProp;
                }
            }

            return value;
        }

        /// <summary>
        /// sb is created with a capacity of 256, and sCount passes that same size; a true result
        /// means sb holds the new value.
        /// </summary>
        protected abstract bool GetHostValue(string currentValue, StringBuilder sb, int sCount);
    }

    /// <summary>
    /// This editor and the distance and height editors after it pass only the buffer and its size,
    /// so currentValue plays no part in what they return.
    /// </summary>
    internal class PZVLegColumnLengthEditor : PZVLegHostValueEditor
    {
        protected override bool GetHostValue(string currentValue, StringBuilder sb, int sCount)
        { return ARXCallPZVLeg.Manager_CB_GetPZVLegColumnLength(sb, sCount); }
    }

    internal class PZVLegColumnDistanceEditor : PZVLegHostValueEditor
    {
        protected override bool GetHostValue(string currentValue, StringBuilder sb, int sCount)
        { return ARXCallPZVLeg.Manager_CB_GetPZVLegColumnDistance(sb, sCount); }
    }

    internal class PZVLegBoxTextDistanceEditor : PZVLegHostValueEditor
    {
        protected override bool GetHostValue(string currentValue, StringBuilder sb, int sCount)
        { return ARXCallPZVLeg.Manager_CB_GetPZVLegBoxTextDistance(sb, sCount); }
    }

    internal class PZVLegBoxItemDistanceEditor : PZVLegHostValueEditor
    {
        protected override bool GetHostValue(string currentValue, StringBuilder sb, int sCount)
        { return ARXCallPZVLeg.Manager_CB_GetPZVLegBoxItemDistance(sb, sCount); }
    }

    internal class PZVLegHeaderBoxDistanceEditor : PZVLegHostValueEditor
    {
        protected override bool GetHostValue(string currentValue, StringBuilder sb, int sCount)
        { return ARXCallPZVLeg.Manager_CB_GetPZVLegHeaderBoxDistance(sb, sCount); }
    }

    internal class PZVLegBoxHeaderDistanceEditor : PZVLegHostValueEditor
    {
        protected override bool GetHostValue(string currentValue, StringBuilder sb, int sCount)
        { return ARXCallPZVLeg.Manager_CB_GetPZVLegBoxHeaderDistance(sb, sCount); }
    }

    internal class PZVLegTextHeightEditor : PZVLegHostValueEditor
    {
        protected override bool GetHostValue(string currentValue, StringBuilder sb, int sCount)
        { return ARXCallPZVLeg.Manager_CB_GetPZVLegTextHeight(sb, sCount); }
    }

    internal class PZVLegChapterNumberDistanceEditor : PZVLegHostValueEditor
    {
        protected override bool GetHostValue(string currentValue, StringBuilder sb, int sCount)
        { return ARXCallPZVLeg.Manager_CB_GetPZVLegChapterNumberDistance(sb, sCount); }
    }

    /// <summary>
    /// The style editors hand the current style to the module, which offers it preselected.
    /// </summary>
    internal class PZVLegChapterTextStyleEditor : PZVLegHostValueEditor
    {
        protected override bool GetHostValue(string currentValue, StringBuilder sb, int sCount)
        { return ARXCallPZVLeg.Manager_CB_GetPZVLegChapterTextStyle(currentValue, sb, sCount); }
    }

    internal class PZVLegTextStyleEditor : PZVLegHostValueEditor
    {
        protected override bool GetHostValue(string currentValue, StringBuilder sb, int sCount)
        { return ARXCallPZVLeg.Manager_CB_GetPZVLegTextStyle(currentValue, sb, sCount); }
    }
}
