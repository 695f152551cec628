/*
 * Carries the error text the scan-error dialog displays and the user's answer; the presenter
 * writes ScanAgain just before the dialog closes.
 */
namespace ATSII.Measurement.ZoneControl.TaskVerification
{
    internal class BasicScanErrorDetectedModel
    {
        private readonly string _errorMessage;

        public BasicScanErrorDetectedModel(string errorMessage)
        {
            _errorMessage = errorMessage;
        }

        public string GetDetailedErrorMessage()
        {
            return _errorMessage;
        }

        public bool ScanAgain { get; set; }
    }
}
