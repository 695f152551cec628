using AlraLio.Utility;

namespace ATSII
{
    /// <summary>
    /// The part of this fixture the tests call and the first commit lacks: replay the mocks, then
    /// build the model (it subscribes to the launcher's DialogClosedEvent recorded in Setup) and
    /// catch its SpotMeasurementLaunchClosed event.
    /// </summary>
    public partial class TestSpotActivationModel
    {
        private void PrepareToPlay()
        {
            mocks.ReplayAll();
            target = new SpotActivationModel(capricornMeasurementModeMock, launcherMock);
            spotMeasurementLaunchClosedEventCatcher = EventCatcher.StartMonitoring(target, "SpotMeasurementLaunchClosed");
        }
    }
}
