// Replacement for the maker's AlraLio.XdsIII.IReceiverSpotMeasurementStationButtonPushed, written from this program's calls.
using AlraLio.Utility;

namespace AlraLio.XdsIII
{
    /// <summary>Receives the instrument's station button in spot measurement mode and tells its
    /// listeners.</summary>
    public interface IReceiverSpotMeasurementStationButtonPushed
    {
        bool SpotMeasurementModeEnabled { get; set; }

        void SetEnableStationButtonPushedForMeasurement(bool enabled);

        void AddStationButtonListener(GenericEventHandler listener);

        void RemoveStationButtonListener(GenericEventHandler listener);

        void UserListener(UserEvent userEvent);
    }
}
