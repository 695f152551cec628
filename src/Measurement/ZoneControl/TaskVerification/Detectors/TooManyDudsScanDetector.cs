/*
 * Counts the patches flagged as duds in a scan and fails the check when that count is above the
 * allowed number in the constants given to the constructor. The count is kept in a field so that
 * GetErrorMessage, called after PerformCheck, can choose the singular or the plural message.
 * Unlike the missing-data check, this check also runs on recognition scans.
 */
using System.Collections.Generic;
using System.Linq;
using ATSIICore;
using ColorBar;
using GenericGUI;
using AlraLio;
using AlraLio.Utility.Logging;

namespace ATSII.Measurement.ZoneControl.TaskVerification.Detectors
{
    internal class TooManyDudsScanDetector : ITaskVerifierDetector
    {
        private readonly TaskScanDetectionConstants _constants;
        private int _numDudsDetected;

        public TooManyDudsScanDetector(TaskScanDetectionConstants constants)
        {
            _constants = constants;
        }

        public ETaskVerifierDetectorStatus PerformCheck(IList<PatchMeasured> measuredScanData, bool isRecognitionScan, int expectedNumPatches)
        {
            ATSIIScanLogger.LogEvent("Performing Too Many Duds Task Scan Check");
            // The count is reset first, so an empty scan leaves zero rather than the previous
            // scan's count for GetErrorMessage.
            _numDudsDetected = 0;

            int numMeasuredPatches = measuredScanData.Count;

            if (numMeasuredPatches <= 0)
            {
                return ETaskVerifierDetectorStatus.Ok;
            }

            _numDudsDetected = measuredScanData.Count(patchMeasured => patchMeasured.IsDud);

            ATSIIScanLogger.LogEvent("Number of measured patches:  " + numMeasuredPatches);
            ATSIIScanLogger.LogEvent("Number of Duds:  " + _numDudsDetected);

            // The test is strictly greater: with AllowableDudsInColorbar at 2, two duds pass and
            // three fail.
            if (_numDudsDetected > _constants.AllowableDudsInColorbar)
            {
                ATSIIScanLogger.LogWarning("Too many duds detected.  User will be prompted to take action");
                return ETaskVerifierDetectorStatus.TooManyDuds;
            }

            return ETaskVerifierDetectorStatus.Ok;
        }

        public string GetErrorMessage()
        {
            // Exactly one dud selects the singular resource, and any other count selects the
            // plural one.
            return _numDudsDetected == 1 ? 
                string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("DetectedDud"), _numDudsDetected) :
                string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("DetectedDuds"), _numDudsDetected);
        }
    }
}
