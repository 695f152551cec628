/*
 * NUnit and Rhino Mocks tests for the availability model. They check that MappingAvailable is the
 * inverse of the chart's HasCustomMapping. They also check that AvailabilityUpdate is raised once
 * when the editor model raises InitializeData and once when the validator raises
 * NameValidationFailed. The editor model and validator are strict mocks, so any call not recorded
 * in a test fails verification.
 */
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio.Utility;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.CustomChart.Edit
{
	[TestFixture]
	public class TestCustomChartEditorAvailabilityModel : MockTestClass
	{
		private CustomChartEditorAvailabilityModel target;
			private ICustomChartEditorModel chart;
			private IEventRaiser initializeDataRaiser;
		private EventCatcher availabilityCatcher;

		private ICustomChartEditorValidatorModel validator;
			private IEventRaiser updateValidationRaiser;

		protected override void SetupImpl()
		{
			chart = Mocks.CreateMock<ICustomChartEditorModel>();
			validator = Mocks.CreateMock<ICustomChartEditorValidatorModel>();

			// Rhino Mocks record idiom: subscribing null records the expected subscription,
			// IgnoreArguments accepts whatever handler the model attaches, and GetEventRaiser
			// returns an object the tests use to fire the event.
			chart.InitializeData += null;
				initializeDataRaiser = LastCall.IgnoreArguments().GetEventRaiser();
			validator.NameValidationFailed += null;
				updateValidationRaiser = LastCall.IgnoreArguments().GetEventRaiser();

			StoreConstructor(delegate()
			{
				target = new CustomChartEditorAvailabilityModel(chart, validator);
				availabilityCatcher = new EventCatcher(target, "AvailabilityUpdate");
			});
		}

		[TearDown]
		public void TearDown()
		{
			// Runs after every test, with the expected count zero.
			TestHelper.AssertEventCount(availabilityCatcher, 0);
		}

		[Test]
		public void test_constructor()
		{
			// Only verifies the subscriptions recorded in SetupImpl.
			ReplayAndVerify((VoidDelegate)delegate() { });
		}

		[Test]
		public void test_MappingAvailable_notAvailable()
		{
			ICustomTargetInputInformation chartData = Mocks.CreateMock<ICustomTargetInputInformation>();
			Expect.Call(chart.ChartData).Return(chartData);
			// A chart with its own mapping must report mapping as unavailable.
			Expect.Call(chartData.HasCustomMapping).Return(true);

			ReplayAndVerify(delegate()
			{
				Assert.IsFalse(target.MappingAvailable);
			});
		}

		[Test]
		public void test_MappingAvailable()
		{
			ICustomTargetInputInformation chartData = Mocks.CreateMock<ICustomTargetInputInformation>();
			Expect.Call(chart.ChartData).Return(chartData);
			// Without a custom mapping, mapping is offered.
			Expect.Call(chartData.HasCustomMapping).Return(false);

			ReplayAndVerify(delegate()
			{
				Assert.IsTrue(target.MappingAvailable);
			});
		}

		[Test]
		public void test_AvailabilityEventFired_whenMappingInfoSet()
		{
			ReplayAndVerify(delegate()
			{
				initializeDataRaiser.Raise();
				TestHelper.AssertEventCount(availabilityCatcher, 1);
			});
		}

		[Test]
		public void test_AvailabilityEventFired_whenValidationChanges()
		{
			ReplayAndVerify(delegate()
			{
				// Only the validation failure event is wired, so this covers NameValidationFailed
				// alone.
				updateValidationRaiser.Raise();
				TestHelper.AssertEventCount(availabilityCatcher, 1);
			});
		}
	}
}
