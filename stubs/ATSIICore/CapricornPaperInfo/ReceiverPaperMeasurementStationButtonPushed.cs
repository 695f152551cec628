// Replacement for the maker's ATSIICore.CapricornPaperInfo.ReceiverPaperMeasurementStationButtonPushed, written from
// this program's calls: the instrument's station button while it measures paper.
using AlraLio.Utility;
using AlraLio.XdsIII;
using ATSIICore.Errors;

namespace ATSIICore.CapricornPaperInfo
{
    /// <summary>
    /// A push of the station button, while enabled and while the program may measure, tells the
    /// listeners (who then measure the paper).
    /// </summary>
    public class ReceiverPaperMeasurementStationButtonPushed : ISimpleStationButtonPushedEnabler
    {
        private readonly IConfigurationSettings _configurationSettings;
        private volatile bool _enabled = true;
        private event GenericEventHandler StationButtonPushed;

        public ReceiverPaperMeasurementStationButtonPushed(IConfigurationSettings configurationSettings)
        {
            _configurationSettings = configurationSettings;
        }

        public void SetEnableStationButtonPushedForMeasurement(bool bEnabled)
        {
            _enabled = bEnabled;
        }

        public void AddStationButtonListener(GenericEventHandler del)
        {
            StationButtonPushed += del;
        }

        public void RemoveStationButtonListener(GenericEventHandler listener)
        {
            StationButtonPushed -= listener;
        }

        public void UserListener(UserEvent userEvent)
        {
            if (userEvent.Id == (uint)PressToolUIEnum.W_P30V_START_BUTTON_MESSAGE && _enabled
                && _configurationSettings.MeasurementAvailable())
            {
                GenericEventHandlerHelper.FireEvent(StationButtonPushed);
            }
        }
    }
}
