/*
 * Holds the state behind the scan error dialog: the error text, the user's delete-or-keep choice,
 * and the "disable detection" preference. That preference maps onto one of two verification flags
 * in the detection settings. The flag is picked from the job's current sheet state each time it is
 * read or written, and the offered opt-out text follows the same state.
 */
using ATSIICore.Jobs;
using ATSIICore.Sheets;

namespace ATSII.Measurement.ZoneControl.TaskVerification
{
    internal class TaskScanErrorDetectedModel
    {
        private readonly ITaskScanErrorDetectionSettings _detectionSettings;
        private readonly IJobCurrentSheetStateMode _currentSheetStateMode;
        private readonly string _errorMessage;

        /// <summary>
        /// Plain flag set by the presenter when the dialog ends; true means the user chose to
        /// delete the scan.
        /// </summary>
        public bool DeleteScan { get; set; }

        /// <summary>
        /// Inverse of the verify flag for the current mode: MakeReady uses the make-ready flag, any
        /// other state uses the production flag. Example: in MakeReady, setting true writes
        /// VerifyTaskScanInMakeReadyMode = false and leaves the production flag as it was.
        /// </summary>
        public bool DisableDetection
        {
            get {

                return _currentSheetStateMode.CurrentSheetStateMode == ESheetState.MakeReady 
                    ? !_detectionSettings.VerifyTaskScanInMakeReadyMode 
                    : !_detectionSettings.VerifyTaskScanInProductionMode; 
            }
            set
            {
                if (_currentSheetStateMode.CurrentSheetStateMode == ESheetState.MakeReady)
                {
                    _detectionSettings.VerifyTaskScanInMakeReadyMode = !value;
                }
                else
                {
                    _detectionSettings.VerifyTaskScanInProductionMode = !value;
                }
            }
        }

        public TaskScanErrorDetectedModel(ITaskScanErrorDetectionSettings detectionSettings,
            IJobCurrentSheetStateMode currentSheetStateMode, string errorMessage)
        {
            _detectionSettings = detectionSettings;
            _currentSheetStateMode = currentSheetStateMode;
            _errorMessage = errorMessage;
        }

        public string GetDetailedErrorMessage()
        {
            return _errorMessage;
        }

        /// <summary>
        /// The wording matches DisableDetection's mode split, so the text the user opts into names
        /// the flag that will actually change.
        /// </summary>
        public string GetDisableMisAlignmentDetectionMessage()
        {
            if(_currentSheetStateMode.CurrentSheetStateMode == ESheetState.MakeReady)
            {
                return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Don't warn me again while in MakeReady mode for this job.");
            }
            return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Don't warn me again for this job.");
        }
    }
}
