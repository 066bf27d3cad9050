/*
 * Converts between a bool and two display strings: true is shown as "_Block" and false as "_XRef".
 * Anything else falls back to the standard BooleanConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms.Design;

namespace SYBETO.UI.Manager
{
	/// <summary>
	/// Summary description for InsertAsBooleanConverter.
	/// </summary>
	internal class InsertAsBooleanConverter : BooleanConverter
	{
        public InsertAsBooleanConverter()
            : base()
        {
        }

        internal static string trueVal = "_Block";
        internal static string falseVal = "_XRef";

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            if (s != null)
            {
                // Exact, case-sensitive comparison; other text, such as "_block", is handed to the
                // base converter.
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
            // Only bool-to-string is handled; for example true becomes "_Block".
            if (destinationType == typeof(string) &&
                value != null && value is bool)
            {
                return (bool)value == false ? falseVal : trueVal;
                 
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

	}    
}
