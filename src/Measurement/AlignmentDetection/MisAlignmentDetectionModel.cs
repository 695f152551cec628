/*
 * Backs the misalignment warning dialog. It holds the detailed error message and the user's
 * delete-sheet choice. It maps one "disable detection" flag onto either the MakeReady or the
 * production verify setting of the job, depending on the current sheet state. The mode is read on
 * every access, so the flag, its setter and the checkbox message all follow the state at the time
 * of the call.
 */
using ATSIICore.Jobs;
using ATSIICore.Sheets;

namespace ATSII.Measurement.AlignmentDetection
{
    public class MisAlignmentDetectionModel : IMisAlignmentDetectionModel
    {
        private readonly IMeasurementAlignmentDetectionSettings _jobSettings;
        private readonly IJobCurrentSheetStateMode _currentSheetStateMode;
        private readonly string _detailedMsg;

        public MisAlignmentDetectionModel(IMeasurementAlignmentDetectionSettings jobSettings, IJobCurrentSheetStateMode currentSheetStateMode, string detailedMsg)
        {
            _jobSettings = jobSettings;
            _currentSheetStateMode = currentSheetStateMode;
            _detailedMsg = detailedMsg;
            // Starts false, so the sheet is kept unless the user explicitly chooses delete.
            DeleteSheet = false;
        }

        public string GetDetailedErrorMessage()
        {
            return _detailedMsg;
        }

        public bool DeleteSheet { get; set; }

        /// <summary>
        /// Inverse of the verify setting for the current mode. Setting true clears verification
        /// only for that mode and leaves the other mode's setting as it was.
        /// </summary>
        public bool DisableDetection
        {
            get
            {
                if (_currentSheetStateMode.CurrentSheetStateMode == ESheetState.MakeReady)
                    return !_jobSettings.VerifyAlignmentInMakeReadyMode;
                return !_jobSettings.VerifyAlignmentInProductionMode;
            }
            set
            {
                if (_currentSheetStateMode.CurrentSheetStateMode == ESheetState.MakeReady)
                {
                    _jobSettings.VerifyAlignmentInMakeReadyMode = !value;
                }
                else
                {
                    _jobSettings.VerifyAlignmentInProductionMode = !value;
                }
            }
        }

        public string GetDisableMisAlignmentDetectionMessage()
        {
            ResourceBundlePressTool resourceBundlePressTool = ResourceBundlePressTool.GetResourceBundlePressTool();
            if (_currentSheetStateMode.CurrentSheetStateMode == ESheetState.MakeReady)
            {
                // The text passed is the key looked up in the resource bundle, so the checkbox
                // wording differs between MakeReady and other modes.
                return resourceBundlePressTool.GetString("Don't warn me again while in MakeReady mode for this job.");
            }

            return resourceBundlePressTool.GetString("Don't warn me again for this job.");
        }
    }
}
