// P3: a replacement for the maker's type, written from this program's calls (skeleton; P3 fills it in).
namespace ATSIICore.Sheets
{
    public class SheetsModel
    {
        private readonly IJobSheetSide m_jobSheetSide;

        /// <summary>
        /// The sheets of a job; the job tells which side is shown. (Added by P4: Job makes its
        /// sheets model so; P3 owns this type.)
        /// </summary>
        public SheetsModel(IJobSheetSide jobSheetSide)
        {
            m_jobSheetSide = jobSheetSide;
        }
    }
}
