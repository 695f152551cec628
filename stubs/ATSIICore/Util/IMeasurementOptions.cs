// Replacement for the maker's ATSIICore.Util.IMeasurementOptions, written from this program's calls.
using ATSIICore.Connection;

namespace ATSIICore.Util
{
    public interface IMeasurementOptions
    {
        EScanningDeviceType GetScanningDeviceType();

        /// <summary>
        /// Milliseconds to wait after the vacuum is switched on before measuring.
        /// </summary>
        int GetVacuumWarmupSleepMS(bool isBelrero);
    }
}
