/*
 * Sets the standard type of each printed side of a job from that side's ink wells, first colour
 * bar definition and paper, using the injected determiner. A perfecting job gets a value for each
 * of its two sides (true and false); any other job gets one current-side value.
 */
using ATSIICore.Jobs;
using ATSIICore.Standards;
using ColorBar;

namespace ATSII.Standards
{
    public class JobSideStandardTypeUpdater
    {
        readonly SheetSideStandardTypeDeterminer _sheetSideStandardDeterminer;

        public JobSideStandardTypeUpdater(SheetSideStandardTypeDeterminer sheetSideStandardDeterminer)
        {
            _sheetSideStandardDeterminer = sheetSideStandardDeterminer;
        }

        /// <summary>
        /// Only subclasses can call this, and it leaves _sheetSideStandardDeterminer null.
        /// </summary>
        protected JobSideStandardTypeUpdater()
        {
        }

        public virtual void UpdateJobSideStandardTypes(Job job)
        {
            JobPerfecting perfectingJob = job as JobPerfecting;
            // Only the first colour bar definition is passed on, so an empty definitions array
            // throws IndexOutOfRangeException.
            if (perfectingJob == null)
                job.CurrentSideStandardType = _sheetSideStandardDeterminer.GetSheetSideStandardType(job.GetInkWellsInterface(), job.GetColorBarDefinitions()[0], job.GetPaper());
            else
            {
                // The true side is determined and set before the false side, and each side reads
                // its own ink wells, bars and paper.
                perfectingJob.SetSideStandardType(true, _sheetSideStandardDeterminer.GetSheetSideStandardType(perfectingJob.GetInkWellsInterface(true), perfectingJob.GetColorBarDefinitions(true)[0], perfectingJob.GetPaper(true)));
                perfectingJob.SetSideStandardType(false, _sheetSideStandardDeterminer.GetSheetSideStandardType(perfectingJob.GetInkWellsInterface(false), perfectingJob.GetColorBarDefinitions(false)[0], perfectingJob.GetPaper(false)));
            }
        }
    }
}
