// Replacement for the maker's AlraLio.Utility.Constants, written from this program's calls.
namespace AlraLio.Utility
{
    public static class Constants
    {
        /// <summary>Number of decimals Format.FormatDoubleString shows; the program sets it from
        /// its display precision setting.</summary>
        public static int DecimalPrecision = 2;
    }
}
