// Replacement for the maker's ATSIICore.Measurement.Capricorn.ReceiverSpotMeasurementStationButtonPushed, written from
// this program's calls: the instrument's station button while it takes spot (handheld) readings.
using AlraLio.Utility;
using AlraLio.XdsIII;
using ATSIICore.Errors;

namespace ATSIICore.Measurement.Capricorn
{
    /// <summary>
    /// A push of the station button tells the listeners (who then take a spot reading) when spot
    /// measurement mode is on, the button is enabled and the program may measure.
    /// </summary>
    public class ReceiverSpotMeasurementStationButtonPushed : IReceiverSpotMeasurementStationButtonPushed
    {
        private readonly IConfigurationSettings _configurationSettings;
        private volatile bool _enabled = true;
        private volatile bool _spotMeasurementModeEnabled;
        private event GenericEventHandler StationButtonPushed;

        public ReceiverSpotMeasurementStationButtonPushed(IConfigurationSettings configurationSettings)
        {
            _configurationSettings = configurationSettings;
        }

        public bool SpotMeasurementModeEnabled
        {
            get { return _spotMeasurementModeEnabled; }
            set { _spotMeasurementModeEnabled = value; }
        }

        public void SetEnableStationButtonPushedForMeasurement(bool enabled)
        {
            _enabled = enabled;
        }

        public void AddStationButtonListener(GenericEventHandler listener)
        {
            StationButtonPushed += listener;
        }

        public void RemoveStationButtonListener(GenericEventHandler listener)
        {
            StationButtonPushed -= listener;
        }

        public void UserListener(UserEvent userEvent)
        {
            if (userEvent.Id == (uint)PressToolUIEnum.W_P30V_START_BUTTON_MESSAGE && _enabled && _spotMeasurementModeEnabled
                && _configurationSettings.MeasurementAvailable())
            {
                GenericEventHandlerHelper.FireEvent(StationButtonPushed);
            }
        }
    }
}
