// Replacement for the maker's AlraLio.Localization.CultureManager, written from this program's calls.
using System.Globalization;
using System.Threading;

namespace AlraLio.Localization
{
    /// <summary>
    /// The culture the program runs in. Setting it sets the calling thread's culture too; threads
    /// the program starts take it from Culture (ThreadUtilityLocalCulture).
    /// </summary>
    public static class CultureManager
    {
        private static CultureInfo s_culture;

        /// <summary>The culture set last; before any is set, the current thread's UI culture.</summary>
        public static CultureInfo Culture
        {
            get { return s_culture ?? Thread.CurrentThread.CurrentUICulture; }
        }

        public static void SetCurrentCulture(CultureInfo culture)
        {
            s_culture = culture;
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }

        /// <summary>True for Chinese, Japanese and Korean, whose text needs other fonts and sizes.</summary>
        public static bool IsCurrentCultureAsianCharacters()
        {
            switch (Culture.TwoLetterISOLanguageName)
            {
                case "zh":
                case "ja":
                case "ko":
                    return true;
                default:
                    return false;
            }
        }
    }
}
