// Replacement for the maker's ATSIICore.Help.KBundlePT, written from this program's calls: the press tool's help pages
// named by key (HelpHelper.CreateHelpEvent takes them).
namespace ATSIICore.Help
{
    public static class KBundlePT
    {
        /// <summary>The page of the measurement warning (colour bar misalignment) dialog.</summary>
        public const string HELP_MEASURE_WARNING = "PT_ScreenHelp_MeasureWarning.htm";
    }
}
