// Replacement for the maker's ATSIICore.ISimpleStationButtonPushedEnabler, written from this program's calls.
using AlraLio.Utility;
using AlraLio.XdsIII;

namespace ATSIICore
{
    /// <summary>A receiver of the instrument's station button: it can be enabled, and it tells listeners when the button is pushed.</summary>
    public interface ISimpleStationButtonPushedEnabler
    {
        void SetEnableStationButtonPushedForMeasurement(bool bEnabled);
        void AddStationButtonListener(GenericEventHandler del);
        void RemoveStationButtonListener(GenericEventHandler listener);
        void UserListener(UserEvent userEvent);
    }
}
