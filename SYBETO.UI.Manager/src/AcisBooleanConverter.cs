/*
 * Converts between a bool and two fixed display strings: true is shown as "_ACIS-Volumen" and
 * false as "_3D-Flächen". Any other string, or any other target type, is left to the standard
 * BooleanConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms.Design;

namespace SYBETO.UI.Manager
{
    /// <summary>
    /// Summary description for AcisBooleanConverter.
    /// </summary>
    internal class AcisBooleanConverter : BooleanConverter
    {
        public AcisBooleanConverter()
            : base()
        {
        }

        internal static string trueVal = "_ACIS-Volumen";
        internal static string falseVal = "_3D-Flächen";

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            if (s != null)
            {
                // Matching is exact and case-sensitive, so a string that differs only in case or
                // spacing is passed on to the base converter's own parsing.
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
            // Only bool-to-string is handled here; for example false becomes "_3D-Flächen".
            if (destinationType == typeof(string) &&
                value != null && value is bool)
            {
                return (bool)value == false ? falseVal : trueVal;

            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

    }
}
