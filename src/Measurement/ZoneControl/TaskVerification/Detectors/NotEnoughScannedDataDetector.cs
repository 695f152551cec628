/*
 * Compares the number of measured patches with the expected number and reports any mismatch as not
 * enough scanned data, skipping recognition scans. PerformCheck stores both counts in fields so
 * that GetErrorMessage, called afterwards, can put them into the localized message; calling
 * GetErrorMessage before any check formats zeros.
 */
using System.Collections.Generic;
using ColorBar;
using ATSIICore;
using GenericGUI;
using AlraLio;
using AlraLio.Utility.Logging;

namespace ATSII.Measurement.ZoneControl.TaskVerification.Detectors
{
    internal class NotEnoughScannedDataDetector : ITaskVerifierDetector
    {
        private int _numExpectedPatches;
        private int _numScannedPatches;

        public ETaskVerifierDetectorStatus PerformCheck(IList<PatchMeasured> measuredScanData, bool isRecognitionScan, int expectedNumPatches)
        {
            // Recognition scans return Ok before the counts are stored, so the fields keep the
            // values from the previous non-recognition check.
            if (isRecognitionScan)
            {
                return ETaskVerifierDetectorStatus.Ok;
            }

            ATSIIScanLogger.LogEvent("Performing 'Not Enough Scanned Data' Task Scan Check");
            _numExpectedPatches = expectedNumPatches;
            _numScannedPatches = measuredScanData.Count;

            ATSIIScanLogger.LogEvent("Number of measured patches:  " + _numScannedPatches);
            ATSIIScanLogger.LogEvent("Number of expected patches:  " + _numExpectedPatches);

            // Any difference fails, including more patches than expected: 12 scanned against 10
            // expected still returns NotEnoughScannedData.
            if (_numExpectedPatches != _numScannedPatches)
            {
                ATSIIScanLogger.LogWarning("Wrong amount of scanned data detected.  User will be prompted to take action");
                return ETaskVerifierDetectorStatus.NotEnoughScannedData;
            }

            return ETaskVerifierDetectorStatus.Ok;
        }

        public string GetErrorMessage()
        {
            // The scanned count is format argument 0 and the expected count is argument 1 of the
            // resource string.
            return string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("NotEnoughScanData"), 
                _numScannedPatches,
                _numExpectedPatches);
        }
    }
}
