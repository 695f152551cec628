/*
 * Tests that the availability model tracks the target list selection and the instrument
 * connection, and that it raises UpdateAvailability when either changes or when measurement is
 * switched off or on. Setup captures raisers for the list's SelectionChanged and for the
 * instrument disconnect listener so that tests can fire them. The model is built through
 * StoreConstructor with an event catcher attached.
 */
using ATSIICore.Measurement;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio.Utility;
using AlraLio.Utility.Mvp;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.CustomChart
{
    [TestFixture]
    public class TestCustomChartOperationsAvailabilityModel : MockTestClass
    {
        private IListManagerModel<string> _targetList;
        private IInstrumentDisconnect _instrumentDisconnectMock;
        private CustomChartOperationsAvailabilityModel _model;
        private IEventRaiser _selectionChangedRaiser;
        private IEventRaiser _instrumentDisconnectRaiser;
        private EventCatcher _availabilityCatcher;


        protected override void SetupImpl()
        {
            _targetList = Mocks.CreateMock<IListManagerModel<string>>();
            _instrumentDisconnectMock = Mocks.CreateMock<IInstrumentDisconnect>();

            _targetList.SelectionChanged += null;
            // IgnoreArguments accepts any handler the model subscribes; the captured raiser then
            // invokes whatever was attached.
            _selectionChangedRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            _instrumentDisconnectRaiser = ExpectInternalListener(delegate { _instrumentDisconnectMock.AddInstrumentDisconnectListener(null); });
            
            StoreConstructor(() =>
            {
                _model = new CustomChartOperationsAvailabilityModel(_targetList, _instrumentDisconnectMock);
                _availabilityCatcher = EventCatcher.StartMonitoring(_model, "UpdateAvailability");
            });
        }

        [TearDown]
        public void TearDown()
        {
            TestHelper.AssertEventCount(_availabilityCatcher, 0);
        }

        [Test]
        public void Test_constructor()
        {
            ReplayAndVerify(delegate { });
        }

        [Test]
        public void Test_NotifyListeners_whenAvailabilityChanges()
        {
            ReplayAndVerify(() => _selectionChangedRaiser.Raise());
            TestHelper.AssertEventCount(_availabilityCatcher, 1);
        }

        [Test]
        public void Test_EditingAvailability_property_available()
        {
            // Editing is available exactly when a chart is selected: "A" gives true, and null
            // gives false.
            Expect.Call(_targetList.Selection).Return("A");

            ReplayAndVerify(() => Assert.IsTrue(_model.EditingAvailable));
        }

        [Test]
        public void Test_EditingAvailability_property_notAvailable()
        {
            Expect.Call(_targetList.Selection).Return(null);

            ReplayAndVerify(() => Assert.IsFalse(_model.EditingAvailable));
        }

        [Test]
        public void Test_DisableMeasurement()
        {
            ReplayAndVerify(delegate
            {
                // Disabling reads no selection and raises one update.
                _model.DisableMeasurement();
                TestHelper.AssertEventCount(_availabilityCatcher, 1);
                Assert.IsFalse(_model.MeasurementAvailable);
            });
        }

        [Test]
        public void Test_EnableMeasurement()
        {
            // The single expected Selection read returns "A", so re-enabling consults the
            // selection once; the disable and enable calls each raise their own update.
            Expect.Call(_targetList.Selection).Return("A");

            ReplayAndVerify(delegate
            {
                _model.DisableMeasurement();
                _model.EnableMeasurement();
                TestHelper.AssertEventCount(_availabilityCatcher, 2);
                Assert.IsTrue(_model.MeasurementAvailable);
            });
        }

        [Test]
        public void Test_MeasurementDisabledInView_whenInstrumentIsDisconnected()
        {
            // A disconnect raises one update and leaves measurement unavailable without reading
            // the selection.
            ReplayAndVerify(() => _instrumentDisconnectRaiser.Raise());
            TestHelper.AssertEventCount(_availabilityCatcher, 1);
            Assert.IsFalse(_model.MeasurementAvailable);
        }
    }
}
