// Replacement for the maker's AlraLio.Utility.TargetColorNamer, written from this program's calls.
using System.Globalization;
using System.Text.RegularExpressions;

namespace AlraLio.Utility
{
    /// <summary>
    /// Names of a job's target colours: a colour on an ink well gets the sheet side and the unit
    /// appended, "Cyan(1.3)" (front side, unit 3), a paper the side alone, "Paper(1)". The front
    /// side is 1, the back side 2. Library names must not carry such a suffix.
    /// </summary>
    public static class TargetColorNamer
    {
        private const int FRONT_SIDE = 1;
        private const int BACK_SIDE = 2;

        private static readonly Regex s_inkWellSuffix = new Regex(@"\s*\(\d+\.\d+\)$");
        private static readonly Regex s_sheetSideSuffix = new Regex(@"\s*\(\d+\)$");

        public static string CreateSheetSideInkWellSolidColorName(string colorName, bool isFront, int inkWellUnit)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}({1}.{2})", colorName, Side(isFront), inkWellUnit);
        }

        public static string CreateSheetSidePaperColorName(string paperName, bool isFront)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}({1})", paperName, Side(isFront));
        }

        /// <summary>The name without a "(side.unit)" suffix ("initial name(1.1)" gives "initial name").</summary>
        public static string RemoveSheetSideInkWellStringFromColorName(string colorName)
        {
            return colorName == null ? null : s_inkWellSuffix.Replace(colorName, string.Empty);
        }

        /// <summary>The paper name without a "(side)" suffix.</summary>
        public static string RemoveSheetSideFromPaperName(string paperName)
        {
            return paperName == null ? null : s_sheetSideSuffix.Replace(paperName, string.Empty);
        }

        /// <summary>False for an empty name or one that ends in a side or side.unit suffix, which
        /// the program reserves for the colours of a job.</summary>
        public static bool IsValidColorName(string colorName)
        {
            return !string.IsNullOrEmpty(colorName) && colorName.Trim().Length > 0
                   && !s_inkWellSuffix.IsMatch(colorName) && !s_sheetSideSuffix.IsMatch(colorName);
        }

        private static int Side(bool isFront)
        {
            return isFront ? FRONT_SIDE : BACK_SIDE;
        }
    }
}
