/*
 * Shows bool properties as "Ja" and "Nein", parses those two strings back, and offers them as the
 * drop-down choices; any other input is left to the standard BooleanConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms.Design;

namespace SYBETO.UI.Manager
{
	/// <summary>
	/// Summary description for CustomBooleanConverter.
	/// </summary>
	internal class CustomBooleanConverter : BooleanConverter
	{
        public CustomBooleanConverter()
            : base()
        {
        }

        internal static string trueVal = "Ja";
        internal static string falseVal = "Nein";


        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The standard values are the two display strings rather than bool values, so a choice
            // picked from the list reaches ConvertFrom as a string and is mapped back to true or
            // false there.
            return new StandardValuesCollection(new string[]{ trueVal, falseVal });
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            if (s != null)
            {
                // Comparison is exact, so "ja" is not matched here and goes to the base converter.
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
            if (destinationType == typeof(string) &&
                value != null && value is bool)
            {
                return (bool)value == false ? falseVal : trueVal;
                 
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

	}    
}
