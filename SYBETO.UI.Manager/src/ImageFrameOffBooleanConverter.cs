/*
 * Converts between a bool and two display strings with inverted sense: true is shown as "_OFF" and
 * false as "_ON". Other strings and target types go to the standard BooleanConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms.Design;

namespace SYBETO.UI.Manager
{
    /// <summary>
    /// Summary description for ImageFrameOffBooleanConverter.
    /// </summary>
    internal class ImageFrameOffBooleanConverter : BooleanConverter
    {
        public ImageFrameOffBooleanConverter()
            : base()
        {
        }

        internal static string trueVal = "_OFF";
        internal static string falseVal = "_ON";

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            if (s != null)
            {
                // Exact, case-sensitive match; "_off" is not recognised here and falls to the base
                // parsing.
                if (s == trueVal)
                    return true;
                else if (s == falseVal)
                    return false;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context,
            CultureInfo culture, object value, Type destinationType)
        {
            // Only bool-to-string is handled, so true yields "_OFF" and false yields "_ON".
            if (destinationType == typeof(string) &&
                value != null && value is bool)
            {
                return (bool)value == false ? falseVal : trueVal;

            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

    }
}
