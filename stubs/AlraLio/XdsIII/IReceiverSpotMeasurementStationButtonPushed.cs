// Replacement for the maker's AlraLio.XdsIII.IReceiverSpotMeasurementStationButtonPushed, written from this program's calls.
using ATSIICore;

namespace AlraLio.XdsIII
{
    /// <summary>Receives the instrument's station button in spot measurement mode and tells its
    /// listeners; it is enabled and listened to as any station button receiver (the custom chart
    /// presenter takes it as one).</summary>
    public interface IReceiverSpotMeasurementStationButtonPushed : ISimpleStationButtonPushedEnabler
    {
        bool SpotMeasurementModeEnabled { get; set; }
    }
}
