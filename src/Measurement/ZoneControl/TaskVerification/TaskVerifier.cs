/*
 * Runs each configured detector over a task scan. On the first failure it builds the expected and
 * measured colour-bar segments for that task and passes them, with the detector's message, to the
 * error launcher. It returns true when every detector passes or checking is off for the current
 * sheet state; otherwise it returns the launcher's keep-scan answer. UpdateJobParams supplies the
 * parent window and Shower that the dialog uses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ATSII.Measurement.AlignmentDetection;
using ATSII.Measurement.ZoneControl.TaskVerification.Detectors;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using ColorBar;
using GenericGUI;

namespace ATSII.Measurement.ZoneControl.TaskVerification
{
    internal class TaskVerifier : ITaskVerifier
    {
        private readonly IJobCurrentSheetStateMode _currentSheetStateMode;
        private readonly ITaskScanErrorDetectionSettings _detectionSettings;
        private readonly IJobColorBarInformation _jobColorBarInformation;
        private readonly IJobDensityInformation _jobDensityInformation;
        private readonly IList<ITaskVerifierDetector> _taskDetectors;

        private readonly TaskScanErrorLauncher _launcher;

        /// <summary>
        /// Set by UpdateJobParams and null until then.
        /// </summary>
        private IWin32Window _parentFrm;
        private Shower _shower;

        public TaskVerifier(IJobCurrentSheetStateMode currentSheetStateMode, ITaskScanErrorDetectionSettings detectionSettings,
            IJobColorBarInformation jobColorBarInformation, IJobDensityInformation jobDensityInformation,
            TaskScanErrorLauncher launcher, IList<ITaskVerifierDetector> taskDetectors)
        {
            _currentSheetStateMode = currentSheetStateMode;
            _detectionSettings = detectionSettings;
            _jobColorBarInformation = jobColorBarInformation;
            _jobDensityInformation = jobDensityInformation;
            _launcher = launcher;
            _taskDetectors = taskDetectors;
        }

        public bool VerifyScan(int taskIndex, IList<PatchMeasured> measuredScanData, bool isRecognitionScan, int expectedNumPatches)
        {
            // Detectors run in list order, and the first non-Ok result ends the loop, so later
            // detectors are not run on that scan.
            foreach (var detector in _taskDetectors)
            {
                // When checking is off for the sheet state, no detector runs and the scan is
                // accepted.
                if (AlignmentCheckEnabled() && detector.PerformCheck(measuredScanData, isRecognitionScan, expectedNumPatches) != ETaskVerifierDetectorStatus.Ok)
                {
                    string errorMessage = detector.GetErrorMessage();

                    // The expected segment is segment taskIndex of side definition 0. The measured
                    // segment starts at the offset of the first measured patch within that task.
                    CurrentColorRegionObjects currentColorRegionObjects =
                        new CurrentColorRegionObjects(
                            _jobColorBarInformation,
                            CreateExpectedTask(_jobColorBarInformation.GetCurrentSideJobColorBarDefinition(0).ColorBarSegment.GetColorBarSegments()[taskIndex]),
                            new MeasuredTaskColorBarSegment(GetStartingPatchIndexForTask(taskIndex, measuredScanData), measuredScanData),
                            _jobDensityInformation.DensityOnlyJob);

                    return _launcher.DisplayTaskScanError(errorMessage, _parentFrm, _shower, currentColorRegionObjects);
                }
            }

            return true;
        }

        /// <summary>
        /// The clone is cast to ColorBarSegment and its patches to Patch, so other implementations
        /// throw an InvalidCastException.
        /// </summary>
        private static IColorBarSegment CreateExpectedTask(ICloneable jobColorBarSegment)
        {
            //need to make a copy so the original does not get changed
            var colorBarSegment = (ColorBarSegment) jobColorBarSegment.Clone();

            //need to renumber patches so that they start at one
            for (int j = 0; j < colorBarSegment.Count; j++)
            {
                ((Patch) colorBarSegment.Patches[j]).PatchNumber = j + 1;
            }

            return colorBarSegment;
        }

        /// <summary>
        /// If a task's first patch is number 21 and the scan's first measured patch is 23, the
        /// offset is 2; an empty scan gives 0.
        /// </summary>
        private int GetStartingPatchIndexForTask(int taskIndex, IList<PatchMeasured> measuredScanData)
        {
            if (measuredScanData.Count > 0)
            {
                var patchNumber = _jobColorBarInformation.GetCurrentSideJobColorBarDefinition(0).ColorBarSegment.GetColorBarSegments()[taskIndex].GetPatch(0).PatchNumber;
                return measuredScanData[0].PatchNumber - patchNumber;
            }

            return 0;
        }

        public void UpdateJobParams(IWin32Window parentFrm, Shower shower)
        {
            _parentFrm = parentFrm;
            _shower = shower;
        }

        /// <summary>
        /// The make-ready setting applies only in MAKE_READY; every other sheet state uses the
        /// production setting.
        /// </summary>
        private bool AlignmentCheckEnabled()
        {
            if (_currentSheetStateMode.CurrentSheetStateMode == ESheetState.MAKE_READY)
            {
                return _detectionSettings.VerifyTaskScanInMakeReadyMode;
            }

            return _detectionSettings.VerifyTaskScanInProductionMode;
        }
    }
}
