#region Using Statements

using ATSIICore.Sheets;
using ATSIICore.Util;

#endregion

namespace ATSII
{
    /// <summary>
    /// This class is responsible of returning the job status under different scenarios.
    /// </summary>
    public class JobStatus : IJobStatus
    {
        /// <summary>
        /// This instance provides a handle for accessing the doublesheet controller and the sheet model.
        /// </summary>
        private readonly IJobSheetInfo _jobSheetInfo;

        /// <summary>
        /// This instance provides access to the job sheet side container to access the job sheet sides.
        /// </summary>
        private readonly IJobSheetSideContainer _jobSheetSideContainer;

        /// <summary>
        /// This instance provides access to access the max allowed sheets in a job.
        /// </summary>
        private readonly IPressToolOptions _pressToolOptions;
        /// <summary>
        /// Initializes an instance of JobStatus.
        /// </summary>
        public JobStatus(IJobSheetInfo jobSheetInfo, IJobSheetSideContainer jobSheetSideContainer, IPressToolOptions pressToolOptions)
        {
            _jobSheetInfo = jobSheetInfo;
            _jobSheetSideContainer = jobSheetSideContainer;
            _pressToolOptions = pressToolOptions;
        }

        /// <summary>
        /// Checks whether sheet limit has reached.
        /// </summary>
        /// <returns>True, if number of sheets in a job has reached maximum.</returns>
        public bool IsJobOverSheetLimit()
        {
            // The job counts as over the limit only when the sheet count has reached the maximum
            // and the last sheet holds data; an empty last sheet can still be filled, so it does
            // not count.
            return IsNumberSheetsAtLimit() && !LastSheetIsEmptyOnEitherSide();
        }

        /// <summary>
        /// Checks whether sheet limit has reached for the current side.
        /// </summary>
        /// <returns>True, if number of sheets in the current side has reached maximum.</returns>
        public bool IsCurrentSideOverSheetLimit()
        {
            return IsNumberSheetsAtLimit() && !GetLastSheetForCurrentSide().IsEmpty();
        }

        /// <summary>
        /// Checks whether the last sheet is empty where the job is perfecting.
        /// </summary>
        /// <returns>True, if the last sheet is empty on either side.</returns>
        private bool LastSheetIsEmptyOnEitherSide()
        {
            // On a perfecting job an empty last sheet on either side leaves room; otherwise only
            // the front side is checked.
            if (_jobSheetSideContainer.JobSheetSide.IsPerfecting())
                return GetLastSheetForSide(true).IsEmpty() || GetLastSheetForSide(false).IsEmpty();
            return GetLastSheetForSide(true).IsEmpty();
        }

        /// <summary>
        /// Gets whether the number of sheets loaded in a side is at limit.
        /// </summary>
        /// <returns>True, if the number of sheets loaded in a side is at limit.</returns>
        private bool IsNumberSheetsAtLimit()
        {
            // Uses >= so reaching the maximum exactly already counts as at the limit; the maximum
            // applies per side, not to both sides together.
            return _jobSheetInfo.SheetController.GetNumberOfElement() >= _pressToolOptions.GetMaximumSheetsAllowedInJobPerSide();
        }

        /// <summary>
        /// Gets the last sheet for the current side.
        /// </summary>
        /// <returns>The last sheet for the current side.</returns>
        private Sheet GetLastSheetForCurrentSide()
        {
            return GetLastSheetForSide(_jobSheetSideContainer.JobSheetSide.IsSheetFront());
        }

        /// <summary>
        /// Gets the last sheet for a side.
        /// </summary>
        /// <param name="isFrontSide">False, if the last sheet is needed for the back side.</param>
        /// <returns>The last sheet for that side.</returns>
        private Sheet GetLastSheetForSide(bool isFrontSide)
        {
            // The last sheet is at index count - 1; with no sheets loaded this asks for index -1.
            return _jobSheetInfo.SheetsModel.GetSheet(_jobSheetInfo.SheetController.GetNumberOfElement() - 1, isFrontSide);
        }
    }
}
