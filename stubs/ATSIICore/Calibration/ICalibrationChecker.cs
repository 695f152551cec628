// Replacement for the maker's ATSIICore.Calibration.ICalibrationChecker, written from this program's calls.
namespace ATSIICore.Calibration
{
    /// <summary>
    /// Makes sure the instrument is calibrated before a measurement that needs it (a profile).
    /// </summary>
    public interface ICalibrationChecker
    {
        /// <summary>
        /// True when the instrument is calibrated (calibrating it now if it is due).
        /// </summary>
        bool CheckForCalibration();
    }
}
