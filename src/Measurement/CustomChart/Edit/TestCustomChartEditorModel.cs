/*
 * Tests the editor model against strict Rhino Mocks for the validator, resizer, handheld model and
 * chart data. Expectations are recorded first, then ReplayAndVerify runs the code under test and
 * checks that each recorded call happened. Event catchers count InitializeData, SaveRequested,
 * StartNameEditing and CancelEditSession, and TearDown asserts a zero count for each after every
 * test. The tests cover building the saved chart with and without a custom mapping, a failed
 * validation, starting sessions for new and existing charts, and how cancelling a name edit
 * depends on whether a name has been validated.
 */
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using ATSIICore;
using AlraLio.Utility;
using AlraLio.Utility.Rhino;
using AlraLio.ColorEnumerations;

namespace ATSII.Measurement.CustomChart.Edit
{
	[TestFixture]
	public class TestCustomChartEditorModel : MockTestClass
	{
		private CustomChartEditorModel target;
			private IChartDataResizer resizer;
			private EventCatcher saveRequestCatcher;
			private EventCatcher initializeCatcher;
		private ICustomChartEditorValidatorModel validator;
			private IEventRaiser nameValidationSucceededRaiser;
			private ICustomChartEditorHandheldModel handheld;
			private EventCatcher startNameEditingCatcher;
			private ICustomTargetInputInformation chartData;
			private TProfileParameters profileParams;
			private EventCatcher cancelCatcher;

		protected override void SetupImpl()
		{
			resizer = Mocks.CreateMock<IChartDataResizer>();
			validator = Mocks.CreateMock<ICustomChartEditorValidatorModel>();
			handheld = Mocks.CreateMock<ICustomChartEditorHandheldModel>();

			// Records the model's constructor subscription and keeps a raiser to simulate a
			// successful name validation.
			validator.NameValidationSucceeded += null;
				nameValidationSucceededRaiser = LastCall.IgnoreArguments().GetEventRaiser();

			StoreConstructor(delegate()
			{
				target = new CustomChartEditorModel(validator, resizer, handheld);
				initializeCatcher = new EventCatcher(target, "InitializeData");
				saveRequestCatcher = new EventCatcher(target, "SaveRequested");
				startNameEditingCatcher = new EventCatcher(target, "StartNameEditing");
				cancelCatcher = new EventCatcher(target, "CancelEditSession");
			});

			// Created outside the stored constructor so expectations can be recorded on it before
			// replay.
			chartData = Mocks.CreateMock<ICustomTargetInputInformation>();
			profileParams = new TProfileParameters();
		}

		[TearDown]
		public void TearDown()
		{
			TestHelper.AssertEventCount(saveRequestCatcher, 0);
			TestHelper.AssertEventCount(initializeCatcher, 0);
			TestHelper.AssertEventCount(startNameEditingCatcher, 0);
			TestHelper.AssertEventCount(cancelCatcher, 0);
		}

		/// <summary>
		/// Records the calls StartEditSession makes, in the order the model makes them. The
		/// validator gets the name, then handheld listening starts with the profile's density
		/// status.
		/// </summary>
		private void ExpectStartEditSession(string chartName)
		{
			Expect.Call(chartData.TargetName).Return(chartName);
			validator.OriginalName = chartName;
			Expect.Call(chartData.ProfileParams).Return(profileParams);
			handheld.StartListening(profileParams.DensityStatus);
		}

		/// <summary>
		/// Assigning ChartData must raise InitializeData once. A session for a new chart must raise
		/// StartNameEditing once, and one for an existing chart must not raise it.
		/// </summary>
		private void SetupNewEditSession(bool newChart)
		{
			target.ChartData = chartData;
			TestHelper.AssertEventCount(initializeCatcher, 1);

			target.StartEditSession();
			TestHelper.AssertEventCount(startNameEditingCatcher, newChart ? 1 : 0);
		}

		[Test]
		public void test_ChartData_property()
		{
			ReplayAndVerify(delegate()
			{
				target.ChartData = chartData;
				TestHelper.AssertEventCount(initializeCatcher, 1);
				Assert.AreSame(chartData, target.ChartData);
			});
		}

		[Test]
		public void test_Save_withCustomMapping()
		{
			ICustomTargetInputInformation newData = Mocks.CreateMock<ICustomTargetInputInformation>();
			System.Collections.Generic.Dictionary<int, CustomTargetPatch> patches = new System.Collections.Generic.Dictionary<int, CustomTargetPatch>();

			TProfileParameters newProfileParams = new TProfileParameters();
			TProfileParameters paperParams = new TProfileParameters();

			Expect.Call(validator.AreProfileParametersValid(newData)).Return(true);
			Expect.Call(newData.NumberOfPatches).Return(5);
			// With a custom mapping, no Resize call is recorded, so the strict resizer mock fails
			// the test if the model tries to resize.
			Expect.Call(chartData.HasCustomMapping).Return(true);
			Expect.Call(chartData.CustomTargetPatches).Return(patches);
			Expect.Call(newData.ProfileParams).Return(newProfileParams);
			Expect.Call(chartData.ProfileParams).Return(paperParams);
			Expect.Call(newData.TargetName).Return("name");
			Expect.Call(newData.TargetWidth).Return(300d);
			Expect.Call(newData.TargetHeight).Return(50d);
			// The model's own OutputSpectralData value is carried over unchanged.
			Expect.Call(chartData.OutputSpectralData).Return(false);

			ReplayAndVerify(delegate()
			{
				target.ChartData = chartData;
				TestHelper.AssertEventCount(initializeCatcher, 1);

				target.Save(newData);
				TestHelper.AssertEventCount(saveRequestCatcher, 1);

				// These assertions read the fresh chart object built by Save, not the mock, so
				// they confirm which source each value was taken from.
				Assert.AreEqual(5, target.ChartData.NumberOfPatches);
				Assert.AreEqual("name", target.ChartData.TargetName);
				Assert.AreEqual(newProfileParams, target.ChartData.ProfileParams);
				Assert.AreEqual(300, target.ChartData.TargetWidth);
				Assert.AreEqual(50, target.ChartData.TargetHeight);
				Assert.IsTrue(target.ChartData.HasCustomMapping);
				Assert.IsFalse(target.ChartData.OutputSpectralData);
			});
		}

		[Test]
		public void test_Save_noCustomMapping()
		{
			ICustomTargetInputInformation newData = Mocks.CreateMock<ICustomTargetInputInformation>();
			System.Collections.Generic.Dictionary<int, CustomTargetPatch> patches = new System.Collections.Generic.Dictionary<int, CustomTargetPatch>();
			System.Collections.Generic.Dictionary<int, CustomTargetPatch> resizedPatches = new System.Collections.Generic.Dictionary<int, CustomTargetPatch>();

			TProfileParameters newProfileParams = new TProfileParameters();
			TProfileParameters paperParams = new TProfileParameters();

			Expect.Call(validator.AreProfileParametersValid(newData)).Return(true);
			Expect.Call(newData.NumberOfPatches).Return(5);
			Expect.Call(chartData.HasCustomMapping).Return(false);
			Expect.Call(chartData.CustomTargetPatches).Return(patches);
			// Without a custom mapping, the existing patches must be resized to the new count of
			// 5.
			Expect.Call(resizer.Resize(patches, 5)).Return(resizedPatches);
			Expect.Call(newData.ProfileParams).Return(newProfileParams);
			Expect.Call(chartData.ProfileParams).Return(paperParams);
			Expect.Call(newData.TargetName).Return("name");
			Expect.Call(newData.TargetWidth).Return(300d);
			Expect.Call(newData.TargetHeight).Return(50d);
			Expect.Call(chartData.OutputSpectralData).Return(true);

			ReplayAndVerify(delegate()
			{
				target.ChartData = chartData;
				TestHelper.AssertEventCount(initializeCatcher, 1);

				target.Save(newData);
				TestHelper.AssertEventCount(saveRequestCatcher, 1);

				Assert.AreEqual(5, target.ChartData.NumberOfPatches);
				Assert.AreEqual("name", target.ChartData.TargetName);
				Assert.AreEqual(newProfileParams, target.ChartData.ProfileParams);
				Assert.AreEqual(300, target.ChartData.TargetWidth);
				Assert.AreEqual(50, target.ChartData.TargetHeight);
				Assert.IsFalse(target.ChartData.HasCustomMapping);
				Assert.IsTrue(target.ChartData.OutputSpectralData);
			});
		}

		[Test]
		public void test_Save_validationFails()
		{
			// Only the validation call is recorded, so any further read from the strict mock fails
			// the test. ChartData is not set here either, which shows Save stops before touching
			// it.
			Expect.Call(validator.AreProfileParametersValid(chartData)).Return(false);

			ReplayAndVerify(delegate()
			{
				target.Save(chartData);
				TestHelper.AssertEventCount(saveRequestCatcher, 0);
			});
		}

		[Test]
		public void test_StartEditSession_withNewChart()
		{
			// An empty name makes the session treat the chart as new.
			ExpectStartEditSession("");

			ReplayAndVerify(delegate()
			{
				SetupNewEditSession(true);
			});
		}

		[Test]
		public void test_StartEditSession_withExistingChart()
		{
			ExpectStartEditSession("original");

			ReplayAndVerify(delegate()
			{
				SetupNewEditSession(false);
			});
		}

		[Test]
		public void test_NameChangeCancelled_forNewChart()
		{
			ExpectStartEditSession("");

			ReplayAndVerify(delegate()
			{
				SetupNewEditSession(true);

				target.NameChangeCancelled();
				// The blank-named chart was never validated, so cancelling the name edit cancels
				// the whole session.
				TestHelper.AssertEventCount(cancelCatcher, 1);
			});
		}

		[Test]
		public void test_NameChangeCancelled_forExistingChart()
		{
			ExpectStartEditSession("original");

			ReplayAndVerify(delegate()
			{
				SetupNewEditSession(false);

				target.NameChangeCancelled();
				// An existing chart already has a name, so cancelling the rename leaves the
				// session open.
				TestHelper.AssertEventCount(cancelCatcher, 0);
			});
		}

		[Test]
		public void test_EditSessionEnded()
		{
			// Recorded expectation that ending the session stops handheld listening.
			handheld.StopListening();
			
			ReplayAndVerify(delegate()
			{
				target.EditSessionEnded();
			});
		}

		[Test]
		public void test_RenameReset_whenValidationSucceeds()
		{
			ExpectStartEditSession("");

			ReplayAndVerify(delegate()
			{
				SetupNewEditSession(true);

				// A successful validation clears the must-name flag, so the following cancel must
				// not end the session.
				nameValidationSucceededRaiser.Raise();

				target.NameChangeCancelled();
				TestHelper.AssertEventCount(cancelCatcher, 0);
			});
		}
	}
}
