// Replacement for the maker's AlraLio.Utility.Application.TarTolsWrapperMock, written from this program's calls.
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using ATSIICore.TargetTolerance;

namespace AlraLio.Utility.Application
{
    /// <summary>The targets and tolerances of the mock job the mock job loader builds: an empty
    /// TarTolsWrapper of the job's sides, filled by the loader like any other.</summary>
    public class TarTolsWrapperMock : TarTolsWrapper
    {
        public TarTolsWrapperMock(IJobSheetSide jobSheetSide, IJobInkWellsTracker jobInkWellsTracker)
            : base(jobSheetSide, jobInkWellsTracker)
        {
        }
    }
}
