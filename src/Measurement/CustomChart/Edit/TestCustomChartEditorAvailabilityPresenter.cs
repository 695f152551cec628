/*
 * Tests that the availability presenter subscribes to the model's AvailabilityUpdate. When it
 * fires, the presenter copies MappingAvailable and SaveAvailable from the model onto the view.
 * Expected property sets on the strict view mock are recorded before replay.
 */
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.CustomChart.Edit
{
	[TestFixture]
	public class TestCustomChartEditorAvailabilityPresenter : MockTestClass
	{
		private ICustomChartEditorAvailabilityModel model;
		private ICustomChartEditorAvailabilityView view;
			private IEventRaiser availabilityUpdateRaiser;

		protected override void SetupImpl()
		{
			model = Mocks.CreateMock<ICustomChartEditorAvailabilityModel>();
			view = Mocks.CreateMock<ICustomChartEditorAvailabilityView>();

			// Records the expected subscription and keeps a raiser so the test can fire
			// AvailabilityUpdate.
			model.AvailabilityUpdate += null;
				availabilityUpdateRaiser = LastCall.IgnoreArguments().GetEventRaiser();

			StoreConstructor(delegate()
			{
				new CustomChartEditorAvailabilityPresenter(model, view);
			});
		}

		[Test]
		public void test_constructor()
		{
			ReplayAndVerify((VoidDelegate)delegate() { });
		}

		[Test]
		public void test_ViewUpdated_whenAvailabilityChanges_inModel()
		{
			Expect.Call(model.MappingAvailable).Return(true);
			// Recorded in record mode as an expected setter call with this exact value.
			view.MappingAvailable = true;
			// Different values for the two flags show that each flag is copied separately, not
			// both taken from one value.
			Expect.Call(model.SaveAvailable).Return(false);
			view.SaveAvailable = false;

			ReplayAndVerify(delegate()
			{
				availabilityUpdateRaiser.Raise();
			});
		}
	}
}
