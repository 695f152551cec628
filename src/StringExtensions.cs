using System.Globalization;

namespace ATSII
{
    /// <summary>
    /// String helpers the program calls as extension methods.
    /// </summary>
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// The number in the text, read with a decimal point whatever the machine's culture
        /// ("1.45" is 1.45); surrounding white space is allowed. Throws FormatException when the
        /// text is no number.
        /// </summary>
        public static double ToDoubleEnglish(this string value)
        {
            return double.Parse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture);
        }
    }
}
