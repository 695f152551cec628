// Replacement for the maker's ATSIICore.ICapricornMeasurementMode, written from this program's calls.
namespace ATSIICore
{
    /// <summary>What the station button of the scanning instrument measures now.</summary>
    public interface ICapricornMeasurementMode
    {
        EStationButtonMode StationButtonMode { get; set; }
    }
}
