// Replacement for the maker's ATSIICore.Jobs.JobSideValidPrintContrast, written from this program's calls.
using ATSIICore.Targets;

namespace ATSIICore.Jobs
{
    /// <summary>
    /// The dot print contrast is scored on for one side of a job: the print contrast tint its
    /// colour bar carries (75 % unless the bar has none of that dot but one of 80 % or 70 %).
    /// </summary>
    public class JobSideValidPrintContrast : IValidPrintContrast
    {
        public const int DEFAULT_PRINT_CONTRAST = 75;

        private readonly int m_iValidPrintContrast;

        public JobSideValidPrintContrast()
            : this(DEFAULT_PRINT_CONTRAST)
        {
        }

        public JobSideValidPrintContrast(int iValidPrintContrast)
        {
            m_iValidPrintContrast = iValidPrintContrast;
        }

        public virtual int GetValidPrintContrast()
        {
            return m_iValidPrintContrast;
        }
    }
}
