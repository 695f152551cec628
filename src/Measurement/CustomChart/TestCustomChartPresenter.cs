/*
 * Checks that CustomChartPresenter turns view and model events into the matching model and view
 * calls. The setup records the presenter's expected event subscriptions and keeps a raiser for
 * each. Every test then records the one call it expects and raises one event. Because CreateMock
 * builds strict Rhino mocks, any call a test does not record fails it.
 */
using ATSII.Measurement.CustomChart.Edit;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.CustomChart
{
    [TestFixture]
	public class TestCustomChartPresenter : MockTestClass
	{
		private ICustomChartModel _customChartModelMock;
		private ICustomChartView _customChartViewMock;
		private IStationButtonPushedEnabler _stationButtonPushedEnablerMock;
		private Rhino.Mocks.Interfaces.IEventRaiser _measureTargetRequestedRaiser;
		private Rhino.Mocks.Interfaces.IEventRaiser _stationButtonEventRaiser;

		private Rhino.Mocks.Interfaces.IEventRaiser _deleteChartRequestedRaiser;
		private Rhino.Mocks.Interfaces.IEventRaiser _createRaiser;
		private Rhino.Mocks.Interfaces.IEventRaiser _editChartRequestedRaiser;
		private Rhino.Mocks.Interfaces.IEventRaiser _endSelectionRaiser;

		protected override void SetupImpl()
		{
			_customChartModelMock = Mocks.CreateMock<ICustomChartModel>();
			_customChartViewMock = Mocks.CreateMock<ICustomChartView>();
			_stationButtonPushedEnablerMock = Mocks.CreateMock<IStationButtonPushedEnabler>();

			// Subscribing null while recording only declares that the presenter must subscribe to
			// this event; IgnoreArguments accepts whatever handler it passes, and GetEventRaiser
			// returns an object the tests use to fire that handler.
			_customChartViewMock.MeasureTargetRequested += null;
			_measureTargetRequestedRaiser = LastCall.IgnoreArguments().GetEventRaiser();
			_customChartViewMock.EditChartRequested += null;
			_editChartRequestedRaiser = LastCall.IgnoreArguments().GetEventRaiser();
			_customChartViewMock.CreateChartRequested += null;
			_createRaiser = LastCall.IgnoreArguments().GetEventRaiser();
			_customChartViewMock.DeleteChartRequested += null;
			_deleteChartRequestedRaiser = LastCall.IgnoreArguments().GetEventRaiser();
			_customChartModelMock.EndSelection += null;
			_endSelectionRaiser = LastCall.IgnoreArguments().GetEventRaiser();

			// The station button listener is registered through the enabler, so its raiser is
			// obtained through the base class helper and not from a view event.
			_stationButtonEventRaiser =
			 	ExpectInternalListener(
			 		delegate { _stationButtonPushedEnablerMock.AddStationButtonListener(null);}
		 		);


			// Construction is handed over as a delegate and not run here, so the subscriptions
			// above are recorded as expectations before the presenter makes them.
			StoreConstructor(
				delegate
				{
					new CustomChartPresenter(_customChartModelMock, _customChartViewMock, _stationButtonPushedEnablerMock);
				});
		}

		[Test]
		public void test_ModelIsCalled_whenDeleteIsRequested_fromView()
		{
			// Calls on mocks before ReplayAndVerify are recorded expectations, so this line states
			// that raising the delete event must call DeleteChart exactly once.
			_customChartModelMock.DeleteChart();
			ReplayAndVerify(
				delegate
				{
					_deleteChartRequestedRaiser.Raise();
				});
		}
		[Test]
		public void test_ModelIsCalled_whenCreateIsRequested_fromView()
		{
			_customChartModelMock.CreateNewChart();
			ReplayAndVerify(
				delegate
				{
					_createRaiser.Raise();
				});
		}
		[Test]
		public void test_DialogIsClosed_whenModelIsDone()
		{
			// Ending selection in the model is expected to hide the view.
			_customChartViewMock.Hide();
			ReplayAndVerify(
				delegate
				{
					_endSelectionRaiser.Raise();
				});
		}
		[Test]
		public void test_EditRequest_senToModel_whenReceivedFromView()
		{
			_customChartModelMock.StartEditSession();
			ReplayAndVerify(
				delegate
				{
					_editChartRequestedRaiser.Raise();
				});
		}

		[Test]
		public void test_MeasurementRequest_sendToModel_whenReceivedFromView()
		{
			_customChartModelMock.StartMeasurement();
			ReplayAndVerify(
				delegate
				{
					_measureTargetRequestedRaiser.Raise();
				});
		}

		[Test]
		public void test_ChartIsMeasured_whenStationButtonPressed()
		{
			// Measurement happens only after the presenter reads the enabled flag and finds
			// InvokeRequired false, meaning no thread switch is needed.
			Expect.Call(_customChartModelMock.IsChartMeasurementEnabled).Return(true);
			Expect.Call(_customChartViewMock.InvokeRequired).Return(false);

			_customChartModelMock.StartMeasurement();

			ReplayAndVerify(
				delegate
				{
					_stationButtonEventRaiser.Raise();
				});
		}

		[Test]
		public void test_ChartIsNotMeasured_ifMeasurementIsDisabled()
		{
			// No InvokeRequired or StartMeasurement call is recorded, so a disabled measurement
			// must stop after the flag check, before either call.
			Expect.Call(_customChartModelMock.IsChartMeasurementEnabled).Return(false);

			ReplayAndVerify(
				delegate
				{
					_stationButtonEventRaiser.Raise();
				});
		}
	}
}
