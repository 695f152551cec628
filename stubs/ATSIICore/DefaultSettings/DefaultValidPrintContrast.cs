// Replacement for the maker's ATSIICore.DefaultSettings.DefaultValidPrintContrast, written from this program's calls.
using ATSIICore.Jobs;
using ATSIICore.Targets;

namespace ATSIICore.DefaultSettings
{
    /// <summary>
    /// The print contrast dot of a target made without a job: the program's default (75 %).
    /// </summary>
    public class DefaultValidPrintContrast : IValidPrintContrast
    {
        public int GetValidPrintContrast()
        {
            return JobSideValidPrintContrast.DEFAULT_PRINT_CONTRAST;
        }
    }
}
