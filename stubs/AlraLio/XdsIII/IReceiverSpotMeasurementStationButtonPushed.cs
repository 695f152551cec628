// Replacement for the maker's AlraLio.XdsIII.IReceiverSpotMeasurementStationButtonPushed, written from this program's calls.
namespace AlraLio.XdsIII
{
    /// <summary>Receives the instrument's station button in spot measurement mode and tells its
    /// listeners (enabling the button, adding and removing listeners and passing user events on
    /// are those of a simple station button enabler, which the custom chart presenter takes it
    /// as).</summary>
    public interface IReceiverSpotMeasurementStationButtonPushed : ATSIICore.ISimpleStationButtonPushedEnabler
    {
        bool SpotMeasurementModeEnabled { get; set; }
    }
}
