// Replacement for the maker's AlraLio.Utility.Format, written from this program's calls.
using System.Globalization;

namespace AlraLio.Utility
{
    public static class Format
    {
        /// <summary>The value as display text with Constants.DecimalPrecision decimals, in the
        /// current culture (1.234 reads "1.23" at precision 2).</summary>
        public static string FormatDoubleString(double value)
        {
            return value.ToString("F" + Constants.DecimalPrecision, CultureInfo.CurrentCulture);
        }
    }
}
