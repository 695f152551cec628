// Replacement for the maker's ATSIICore.Help.KBundlePT, written from this program's calls: the names of the press
// tool's help pages.
namespace ATSIICore.Help
{
    public static class KBundlePT
    {
        /// <summary>The page on a measurement warning (a colour bar measured out of alignment).</summary>
        public const string HELP_MEASURE_WARNING = "PT_ScreenHelp_MeasureWarning.htm";
    }
}
