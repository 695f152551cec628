// Replacement for the maker's ATSIICore.Jobs.IJobSheetLength, written from this program's calls.
namespace ATSIICore.Jobs
{
    /// <summary>
    /// The sheet length of the job, in millimetres.
    /// </summary>
    public interface IJobSheetLength
    {
        double GetSheetLength();
        void SetSheetLength(double sheetLength);
    }
}
