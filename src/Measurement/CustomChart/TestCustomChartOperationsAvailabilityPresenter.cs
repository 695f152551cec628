/*
 * Tests that the availability presenter subscribes to the model's UpdateAvailability in its
 * constructor and, on each raise, copies CreationAvailable, EditingAvailable and
 * MeasurementAvailable from the model to the view.
 */
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.CustomChart
{
    [TestFixture]
    public class TestCustomChartOperationsAvailabilityPresenter : MockTestClass
    {
        private ICustomChartOperationsAvailabilityModel model;
        private ICustomChartOperationsAvailabilityView view;
        private IEventRaiser updateAvailabilityRaiser;


        protected override void SetupImpl()
        {
            model = Mocks.CreateMock<ICustomChartOperationsAvailabilityModel>();
            view = Mocks.CreateMock<ICustomChartOperationsAvailabilityView>();

            model.UpdateAvailability += null;
            // Any handler is accepted; the captured raiser later fires whatever handler the
            // presenter attached.
            updateAvailabilityRaiser = LastCall.IgnoreArguments().GetEventRaiser();

            StoreConstructor(delegate
            {
                new CustomChartOperationsAvailabilityPresenter(model, view);
            });
        }

        [Test]
        public void test_constructor()
        {
            ReplayAndVerify(delegate { });
        }

        [Test]
        public void test_ViewIsUpdated_whenAvailabilityChanges_inModel()
        {
            // The mixed values (false, true, true) show that each flag is copied from its own
            // model property rather than set to a constant.
            Expect.Call(model.CreationAvailable).Return(false);
            view.CreationAvailable = false;

            Expect.Call(model.EditingAvailable).Return(true);
            view.EditingAvailable = true;

            Expect.Call(model.MeasurementAvailable).Return(true);
            view.MeasurementAvailable = true;

            ReplayAndVerify(delegate
            {
                updateAvailabilityRaiser.Raise();
            });
        }
    }
}
