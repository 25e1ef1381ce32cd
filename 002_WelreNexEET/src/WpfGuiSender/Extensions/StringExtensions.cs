using System;
using System.Globalization;

namespace WelreNex.EET.WpfGuiSender.Extensions
{
    /// <summary>
    /// Text of the record files and of the amount box turned into values.
    /// </summary>
    internal static class StringExtensions
    {
        /// <summary>
        /// '.' is the decimal separator, as ToSoapAmountString writes it and the amount box takes it.
        /// </summary>
        public static decimal ToDecimal(this string value)
        {
            return decimal.Parse(value, NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A date as DateTime's ToString writes it in the current culture.
        /// </summary>
        public static DateTime ToDateTime(this string value)
        {
            return DateTime.Parse(value, CultureInfo.CurrentCulture);
        }
    }
}
