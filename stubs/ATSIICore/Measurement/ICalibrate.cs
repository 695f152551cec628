// Replacement for the maker's ATSIICore.Measurement.ICalibrate, written from this program's calls.
namespace ATSIICore.Measurement
{
    /// <summary>A device that calibrates: SetupCalibration says whether it may start, Calibrate runs it.</summary>
    public interface ICalibrate
    {
        bool SetupCalibration();

        bool Calibrate();
    }
}
