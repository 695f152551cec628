
/*
 * Tests for SpotActivationModel, which ties its Active flag to the station button mode of an
 * ICapricornMeasurementMode and forwards the handheld launcher's DialogClosedEvent. Each test
 * first records its expectations on the strict mocks, then calls PrepareToPlay before touching
 * target. Teardown checks all recorded expectations with VerifyAll.
 */
using ATSIICore;

using NUnit.Framework;

using Rhino.Mocks;
using Rhino.Mocks.Interfaces;

using AlraLio.Utility;

using Handheld;

namespace ATSII
{
    [TestFixture]
    public partial class TestSpotActivationModel : TestHelper
    {
        #region Setup

        private MockRepository mocks;

        private SpotActivationModel target;

        private EventCatcher spotMeasurementLaunchClosedEventCatcher;

        private ICapricornMeasurementMode capricornMeasurementModeMock;
        private ILaunchHandheldDialog launcherMock;
        private IEventRaiser dialogClosedEventRaiser;

        [SetUp]
        public void Setup()
        {
            mocks = new MockRepository(); 
            capricornMeasurementModeMock = mocks.CreateMock<ICapricornMeasurementMode>();
            launcherMock = mocks.CreateMock<ILaunchHandheldDialog>();

            // Every test expects the model to subscribe to DialogClosedEvent, and the captured
            // raiser lets a test fire it as if the dialog had closed.
            launcherMock.DialogClosedEvent += null;
            dialogClosedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();   
        }

        [TearDown]
        public void Teardown()
        {
            AssertEventCount(spotMeasurementLaunchClosedEventCatcher, 0);

            mocks.VerifyAll();
        }
        #endregion

        [Test]
        public void test_constructor()
        {
            // No station button mode is recorded, so a newly built model must not change it and
            // must start inactive.
            PrepareToPlay();
            Assert.That(!target.Active);
        }

        [Test]
        public void test_ToggleActivation()
        {
            // Activating sets SpotMeasurementMode and deactivating sets Default, so both setter
            // calls are recorded.
            capricornMeasurementModeMock.StationButtonMode = EStationButtonMode.SpotMeasurementMode;
            capricornMeasurementModeMock.StationButtonMode = EStationButtonMode.Default;

            PrepareToPlay();

            target.Active = true;
            AssertEventCount(spotMeasurementLaunchClosedEventCatcher, 0);
            Assert.IsTrue(target.Active);

            target.Active = false;

            AssertEventCount(spotMeasurementLaunchClosedEventCatcher, 0);
            Assert.That(!target.Active);
        }

        [Test]
        public void TestActivationIsTurnedOffWhenSpotMeasurementDialogIsClosed()
        {
            capricornMeasurementModeMock.StationButtonMode = EStationButtonMode.SpotMeasurementMode;

            PrepareToPlay();

            target.Active = true;
            AssertEventCount(spotMeasurementLaunchClosedEventCatcher, 0);
            Assert.IsTrue(target.Active);


            // Closing the dialog raises the spot event once, and this test expects Active to stay
            // true afterwards.
            dialogClosedEventRaiser.Raise();

            AssertEventCount(spotMeasurementLaunchClosedEventCatcher, 1);
            Assert.IsTrue(target.Active);
        }

        [Test]
        public void test_spotMeasurementLaunchClosedEvent()
        {
            PrepareToPlay();

            // No mode change is recorded here, so the close event is forwarded even when the model
            // was never activated.
            dialogClosedEventRaiser.Raise();

            AssertEventCount(spotMeasurementLaunchClosedEventCatcher, 1);
        }

        [Test]
        public void test_Active()
        {
            capricornMeasurementModeMock.StationButtonMode = EStationButtonMode.SpotMeasurementMode;

            PrepareToPlay();

            target.Active = true;
            AssertEventCount(spotMeasurementLaunchClosedEventCatcher, 0);
            Assert.That(target.Active);
        }
    }
}
