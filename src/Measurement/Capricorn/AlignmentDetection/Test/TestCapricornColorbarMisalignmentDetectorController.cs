/*
 * Tests how CapricornColorbarMisalignmentDetectorController.VerifyAlignmentAndPromptIfNecessary
 * decides whether to check colour-bar alignment, and what it does when the detector reports a
 * problem. Each test records the calls the controller must make on Rhino Mocks objects, with their
 * canned return values, then runs the method inside ReplayAndVerify and asserts the boolean
 * result. The sheet state picks which job setting is consulted, and a status other than Ok leads
 * through the LED error state, job data gathering, the misalignment viewer and the LED reset. The
 * viewer's answer decides between keeping the sheet (result true) and deleting it (result false).
 * After a delete, a back-side continuous-measurement sheet also needs its back-side scan removed.
 */
using System.Windows.Forms;
using ATSII.Measurement.AlignmentDetection;
using ATSIICore.Sheets;
using ATSIICore.Jobs;
using ATSIICore;
using ATSIICore.Inks;
using ATSII.ZoneCalculationEngine;
using ColorBar;
using NUnit.Framework;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Rhino;
using ATSII.ContinuousMeasurement;
using Rhino.Mocks;
using GenericGUI;
using Is = Rhino.Mocks.Constraints.Is;

namespace ATSII.Measurement.Capricorn.AlignmentDetection.Test
{
	/// <summary>
	/// Every test builds on the fresh controller and mocks from SetupImpl, so no recorded
	/// expectation carries over between tests.
	/// </summary>
	[TestFixture]
	public class TestCapricornColorbarMisalignmentDetectorController : MockTestClass
	{
		/// <summary>
		/// The controller under test; it only sees the thirteen collaborator mocks passed to its
		/// constructor below.
		/// </summary>
		private CapricornColorbarMisalignmentDetectorController _instance;
		private IWin32Window _parentMock;
		private GenericGUI.Shower _showerMock;
		private IColorbarMisalignmentDetector _detectorMock;
		private ATSII.Measurement.AlignmentDetection.IColorbarMisalignmentDetectorLauncher _launcherMock;
		private IDeleteSheetModel _deleteSheetMock;
		private IMeasurementAlignmentDetectionSettings _jobSettingsMock;
		private IJobCurrentSheetStateMode _jobSheetStateModeMock;
		private IJobColorBarInformation _jobColorBarInformationMock;
		private IJobDensityInformation _jobDensityInformationMock;
		private IteratorLoaderController _sheetsControllerMock;
		private IMeasuredZoneErrorHandler _zoneErrorHandlerMock;
		private ILEDController _ledControllerMock;
		private ICMScanDeleter _cmScanDeleterMock;


		/// <summary>
		/// Data objects the controller never receives directly: they only reach it as return values
		/// recorded in ExpectGetJobStuff.
		/// </summary>
		private ColorBarDefinition _colorbarDefinitionMock;
		/// <summary>
		/// Returned as the single element of the sheet's GetAllZones array.
		/// </summary>
		private MeasuredColorBarSegment _measuredColorbarSegmentMock;
		private InkWellsInterface _inkwellsMock;
		private ColorData _colorDataMock;
		private Sheet _sheetMock;
		/// <summary>
		/// Returned by the colour bar definition's ColorBarSegment property, so the controller can
		/// reach the expected segment only through _colorbarDefinitionMock.
		/// </summary>
		private ColorBarSegment _expectedColorbarSegmentMock;

		#region Setup--Verify--TearDown Methods
		/// <summary>
		/// Runs before each test. CreateMock gives strict Rhino Mocks objects, so any call a test
		/// did not record fails the test instead of returning a default value.
		/// </summary>
		protected override void SetupImpl()
		{
			_parentMock = Mocks.CreateMock<IWin32Window>();
			_showerMock = Mocks.CreateMock<Shower>();
			_detectorMock = Mocks.CreateMock<IColorbarMisalignmentDetector>();
			_launcherMock = Mocks.CreateMock<IColorbarMisalignmentDetectorLauncher>();
			_deleteSheetMock = Mocks.CreateMock<IDeleteSheetModel>();
			_jobSettingsMock = Mocks.CreateMock<IMeasurementAlignmentDetectionSettings>();
			_jobSheetStateModeMock = Mocks.CreateMock<IJobCurrentSheetStateMode>();
			_jobColorBarInformationMock = Mocks.CreateMock<IJobColorBarInformation>();
			_jobDensityInformationMock = Mocks.CreateMock<IJobDensityInformation>();
			_sheetsControllerMock = Mocks.CreateMock<IteratorLoaderController>();
			_zoneErrorHandlerMock = Mocks.CreateMock<IMeasuredZoneErrorHandler>();
			_ledControllerMock = Mocks.CreateMock<ILEDController>();
			_cmScanDeleterMock = Mocks.CreateMock<ICMScanDeleter>();

			_colorbarDefinitionMock = Mocks.CreateMock<ColorBarDefinition>();
			_measuredColorbarSegmentMock = Mocks.CreateMock<MeasuredColorBarSegment>();
			_inkwellsMock = Mocks.CreateMock<InkWellsInterface>();
			_colorDataMock = Mocks.CreateMock<ColorData>();
			_sheetMock = Mocks.CreateMock<Sheet>();
			_expectedColorbarSegmentMock = Mocks.CreateMock<ColorBarSegment>();

			// Arguments follow the controller's constructor order: window and shower for the
			// viewer, then detector and launcher, then sheet deletion, job settings and job state,
			// then sheet iteration, zone errors, LEDs and continuous-measurement scan deletion.
			_instance = new CapricornColorbarMisalignmentDetectorController(_parentMock, _showerMock,
				_detectorMock, _launcherMock, _deleteSheetMock, _jobSettingsMock, _jobSheetStateModeMock,
				_jobColorBarInformationMock, _jobDensityInformationMock, _sheetsControllerMock,
				_zoneErrorHandlerMock, _ledControllerMock, _cmScanDeleterMock);
		}
		#endregion

		#region Test Methods
		[Test]
		public void TestJobIgnoresCheckMakeReadyMode()
		{
			// The sheet state is read first. In MakeReady state only the make-ready setting is
			// recorded, so reading the production setting here would fail the strict mock.
			Expect.Call(_jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.MakeReady);
			Expect.Call(_jobSettingsMock.VerifyAlignmentInMakeReadyMode).Return(false);
			// With the setting false no detector call is recorded, so the method must return true
			// without running detection.
			ReplayAndVerify(delegate
			{
				Assert.IsTrue(_instance.VerifyAlignmentAndPromptIfNecessary());
			});
		}

		[Test]
		public void TestJobIgnoresCheckProductionMode()
		{
			Expect.Call(_jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Production);
			Expect.Call(_jobSettingsMock.VerifyAlignmentInProductionMode).Return(false);
			ReplayAndVerify(delegate
			{
				Assert.IsTrue(_instance.VerifyAlignmentAndPromptIfNecessary());
			});
		}

		[Test]
		public void TestJobIgnoresCheckOtherModes()
		{
			// A non-make-ready, non-production state still consults the production setting. Each
			// expectation is used once by default, which is why the state/setting pair is recorded
			// twice for the two calls below.
			Expect.Call(_jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Closed);
			Expect.Call(_jobSettingsMock.VerifyAlignmentInProductionMode).Return(false);
			Expect.Call(_jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.NearStopReady);
			Expect.Call(_jobSettingsMock.VerifyAlignmentInProductionMode).Return(false);
			ReplayAndVerify(delegate
			{
				Assert.IsTrue(_instance.VerifyAlignmentAndPromptIfNecessary());
				Assert.IsTrue(_instance.VerifyAlignmentAndPromptIfNecessary());
			});
		}

		[Test]
		public void TestGoodAlignmentMakeReadyMode()
		{
			Expect.Call(_jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.MakeReady);
			Expect.Call(_jobSettingsMock.VerifyAlignmentInMakeReadyMode).Return(true);
			// Detection runs only after the setting allows it; Ok lets the method return true
			// without touching the LEDs or the viewer.
			Expect.Call(_detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.Ok);
			ReplayAndVerify(delegate
			{
				Assert.IsTrue(_instance.VerifyAlignmentAndPromptIfNecessary());
			});
		}

		[Test]
		public void TestGoodAlignmentProductionMode()
		{
			Expect.Call(_jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Production);
			Expect.Call(_jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
			Expect.Call(_detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.Ok);
			ReplayAndVerify(delegate
			{
				Assert.IsTrue(_instance.VerifyAlignmentAndPromptIfNecessary());
			});
		}

		[Test]
		public void TestBadAlignmentUserDeletes()
		{
			Expect.Call(_jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Production);
			Expect.Call(_jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
			// A bad status with the viewer returning true models a user who chooses to delete the
			// measurement.
			Expect.Call(_detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.TooManyDuds);
			// The measurement error LED state is set before the viewer opens, and SetDefaultState
			// below restores it after the viewer closes.
			Expect.Call(_ledControllerMock.SetMeasurementErrorState()).Return(true);
			ExpectGetJobStuff();
			// Matching is done by the four constraints: the status message, the parent window, the
			// shower, and any CurrentColorRegionObjects instance. The job values from
			// ExpectGetJobStuff are therefore required to be read but are not checked inside that
			// object.
			Expect.Call(_launcherMock.LaunchColorbarMisalignmentViewer(null, null, null, null)).IgnoreArguments().Constraints(
				Is.Equal("There were a large number of dud patches."), Is.Equal(_parentMock), Is.Equal(_showerMock),
				Is.TypeOf(typeof(CurrentColorRegionObjects))).Return(true);
			Expect.Call(_ledControllerMock.SetDefaultState()).Return(true);
			// A void call in record mode records an expectation, so the controller must delete the
			// last sheet exactly once on this path.
			_deleteSheetMock.DeleteLastSheet();
			// With continuous measurement not allowed, no IsSheetFront or back-side calls are
			// recorded, so the controller must stop after the sheet delete.
			Expect.Call(_cmScanDeleterMock.IsCMModeAllowed()).Return(false);
			ReplayAndVerify(delegate
			{
				// False tells the caller the measurement was discarded.
				Assert.IsFalse(_instance.VerifyAlignmentAndPromptIfNecessary());
			});
		}

		[Test]
		public void TestBadAlignmentUserDeletesContinuousMeasurementEnabledFrontSide()
		{
			Expect.Call(_jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Production);
			Expect.Call(_jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
			Expect.Call(_detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.TooManyDuds);
			Expect.Call(_ledControllerMock.SetMeasurementErrorState()).Return(true);
			ExpectGetJobStuff();
			Expect.Call(_launcherMock.LaunchColorbarMisalignmentViewer(null, null, null, null)).IgnoreArguments().Constraints(
				Is.Equal("There were a large number of dud patches."), Is.Equal(_parentMock), Is.Equal(_showerMock),
				Is.TypeOf(typeof(CurrentColorRegionObjects))).Return(true);
			Expect.Call(_ledControllerMock.SetDefaultState()).Return(true);
			_deleteSheetMock.DeleteLastSheet();
			Expect.Call(_cmScanDeleterMock.IsCMModeAllowed()).Return(true);
			// On the front side only the side is queried; nothing further is recorded for the scan
			// deleter.
			Expect.Call(_cmScanDeleterMock.IsSheetFront()).Return(true);
			ReplayAndVerify(delegate
			{
				Assert.IsFalse(_instance.VerifyAlignmentAndPromptIfNecessary());
			});
		}

		[Test]
		public void TestBadAlignmentUserDeletesContinuousMeasurementEnabledBackSide()
		{
			Expect.Call(_jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Production);
			Expect.Call(_jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
			Expect.Call(_detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.TooManyDuds);
			Expect.Call(_ledControllerMock.SetMeasurementErrorState()).Return(true);
			ExpectGetJobStuff();
			Expect.Call(_launcherMock.LaunchColorbarMisalignmentViewer(null, null, null, null)).IgnoreArguments().Constraints(
				Is.Equal("There were a large number of dud patches."), Is.Equal(_parentMock), Is.Equal(_showerMock),
				Is.TypeOf(typeof(CurrentColorRegionObjects))).Return(true);
			Expect.Call(_ledControllerMock.SetDefaultState()).Return(true);
			_deleteSheetMock.DeleteLastSheet();
			Expect.Call(_cmScanDeleterMock.IsCMModeAllowed()).Return(true);
			// On the back side the controller must also delete the back-side measurement and mark
			// the back side as completed with true.
			Expect.Call(_cmScanDeleterMock.IsSheetFront()).Return(false);
			_cmScanDeleterMock.DeleteBackSideMeasurement();
			_cmScanDeleterMock.SetBackSideMeasurementCompleted(true);
			ReplayAndVerify(delegate
			{
				Assert.IsFalse(_instance.VerifyAlignmentAndPromptIfNecessary());
			});
		}

		[Test]
		public void TestBadAlignmentUserIgnores()
		{
			Expect.Call(_jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Production);
			Expect.Call(_jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
			Expect.Call(_detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.LeadingProblem);
			Expect.Call(_ledControllerMock.SetMeasurementErrorState()).Return(true);
			ExpectGetJobStuff();
			// The viewer returning false models a user who ignores the warning, so no sheet delete
			// is recorded and the method returns true.
			Expect.Call(_launcherMock.LaunchColorbarMisalignmentViewer(null, null, null, null)).IgnoreArguments().Constraints(
				Is.Equal("Patches on the leading edge of the color bar appear to be printed lighter than patches on the trailing edge of the color bar."),
				Is.Equal(_parentMock), Is.Equal(_showerMock), Is.TypeOf(typeof(CurrentColorRegionObjects))).Return(false);
			Expect.Call(_ledControllerMock.SetDefaultState()).Return(true);
			ReplayAndVerify(delegate
			{
				Assert.IsTrue(_instance.VerifyAlignmentAndPromptIfNecessary());
			});
		}

		[Test]
		public void TestBadAlignmentTrailingProblem()
		{
			Expect.Call(_jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Production);
			Expect.Call(_jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
			Expect.Call(_detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.TrailingProblem);
			Expect.Call(_ledControllerMock.SetMeasurementErrorState()).Return(true);
			ExpectGetJobStuff();
			// Same flow as the ignore case; only the status and its expected message change.
			Expect.Call(_launcherMock.LaunchColorbarMisalignmentViewer(null, null, null, null)).IgnoreArguments().Constraints(
				Is.Equal("Patches on the trailing edge of the color bar appear to be printed lighter than patches on the leading edge of the color bar."),
				Is.Equal(_parentMock), Is.Equal(_showerMock), Is.TypeOf(typeof(CurrentColorRegionObjects))).Return(false);
			Expect.Call(_ledControllerMock.SetDefaultState()).Return(true);
			ReplayAndVerify(delegate
			{
				Assert.IsTrue(_instance.VerifyAlignmentAndPromptIfNecessary());
			});
		}

		[Test]
		public void TestBadAlignmentLeadingProblem()
		{
			Expect.Call(_jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Production);
			Expect.Call(_jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
			Expect.Call(_detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.LeadingProblem);
			Expect.Call(_ledControllerMock.SetMeasurementErrorState()).Return(true);
			ExpectGetJobStuff();
			Expect.Call(_launcherMock.LaunchColorbarMisalignmentViewer(null, null, null, null)).IgnoreArguments().Constraints(
				Is.Equal("Patches on the leading edge of the color bar appear to be printed lighter than patches on the trailing edge of the color bar."),
				Is.Equal(_parentMock), Is.Equal(_showerMock), Is.TypeOf(typeof(CurrentColorRegionObjects))).Return(false);
			Expect.Call(_ledControllerMock.SetDefaultState()).Return(true);
			ReplayAndVerify(delegate
			{
				Assert.IsTrue(_instance.VerifyAlignmentAndPromptIfNecessary());
			});
		}

		[Test]
		public void TestBadAlignmentPreviousScanDarker()
		{
			Expect.Call(_jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Production);
			Expect.Call(_jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
			// The tests from here to the zone test differ only in the detector status and the
			// message text the viewer must receive. Each pins one status-to-message mapping.
			Expect.Call(_detectorMock.DetectColorbarAlignmentStatus()).Return(
				EColorbarAlignmentStatus.PreviousScanDarker);
			Expect.Call(_ledControllerMock.SetMeasurementErrorState()).Return(true);
			ExpectGetJobStuff();
			Expect.Call(_launcherMock.LaunchColorbarMisalignmentViewer(null, null, null, null)).IgnoreArguments().Constraints(
				Is.Equal("This color bar measurement appears to be much lighter than the previous scan."),
				Is.Equal(_parentMock), Is.Equal(_showerMock), Is.TypeOf(typeof(CurrentColorRegionObjects))).Return(false);
			Expect.Call(_ledControllerMock.SetDefaultState()).Return(true);
			ReplayAndVerify(delegate
			{
				Assert.IsTrue(_instance.VerifyAlignmentAndPromptIfNecessary());
			});
		}

		[Test]
		public void TestBadAlignmentPreviousScanLighter()
		{
			Expect.Call(_jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Production);
			Expect.Call(_jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
			Expect.Call(_detectorMock.DetectColorbarAlignmentStatus()).Return(
				EColorbarAlignmentStatus.PreviousScanLighter);
			Expect.Call(_ledControllerMock.SetMeasurementErrorState()).Return(true);
			ExpectGetJobStuff();
			Expect.Call(_launcherMock.LaunchColorbarMisalignmentViewer(null, null, null, null)).IgnoreArguments().Constraints(
				Is.Equal("This color bar measurement appears to be much darker than the previous scan."),
				Is.Equal(_parentMock), Is.Equal(_showerMock), Is.TypeOf(typeof(CurrentColorRegionObjects))).Return(false);
			Expect.Call(_ledControllerMock.SetDefaultState()).Return(true);
			ReplayAndVerify(delegate
			{
				Assert.IsTrue(_instance.VerifyAlignmentAndPromptIfNecessary());
			});
		}

		[Test]
		public void TestBadAlignmentDarkerThanTarget()
		{
			Expect.Call(_jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Production);
			Expect.Call(_jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
			Expect.Call(_detectorMock.DetectColorbarAlignmentStatus()).Return(
				EColorbarAlignmentStatus.DarkerThanTarget);
			Expect.Call(_ledControllerMock.SetMeasurementErrorState()).Return(true);
			ExpectGetJobStuff();
			Expect.Call(_launcherMock.LaunchColorbarMisalignmentViewer(null, null, null, null)).IgnoreArguments().Constraints(
				Is.Equal("This color bar measurement appears to have densities much darker than the target densities."),
				Is.Equal(_parentMock), Is.Equal(_showerMock), Is.TypeOf(typeof(CurrentColorRegionObjects))).Return(false);
			Expect.Call(_ledControllerMock.SetDefaultState()).Return(true);
			ReplayAndVerify(delegate
			{
				Assert.IsTrue(_instance.VerifyAlignmentAndPromptIfNecessary());
			});
		}

		[Test]
		public void TestBadAlignmentLighterThanTarget()
		{
			Expect.Call(_jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Production);
			Expect.Call(_jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
			Expect.Call(_detectorMock.DetectColorbarAlignmentStatus()).Return(
				EColorbarAlignmentStatus.LighterThanTarget);
			Expect.Call(_ledControllerMock.SetMeasurementErrorState()).Return(true);
			ExpectGetJobStuff();
			Expect.Call(_launcherMock.LaunchColorbarMisalignmentViewer(null, null, null, null)).IgnoreArguments().Constraints(
				Is.Equal("This color bar measurement appears to have densities much lighter than the target densities."),
				Is.Equal(_parentMock), Is.Equal(_showerMock), Is.TypeOf(typeof(CurrentColorRegionObjects))).Return(false);
			Expect.Call(_ledControllerMock.SetDefaultState()).Return(true);
			ReplayAndVerify(delegate
			{
				Assert.IsTrue(_instance.VerifyAlignmentAndPromptIfNecessary());
			});
		}

		[Test]
		public void TestBadAlignmentTooManyDuds()
		{
			Expect.Call(_jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Production);
			Expect.Call(_jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
			Expect.Call(_detectorMock.DetectColorbarAlignmentStatus()).Return(
				EColorbarAlignmentStatus.TooManyDuds);
			Expect.Call(_ledControllerMock.SetMeasurementErrorState()).Return(true);
			ExpectGetJobStuff();
			// Same message as the delete test above, but the viewer returns false, so the sheet is
			// kept.
			Expect.Call(_launcherMock.LaunchColorbarMisalignmentViewer(null, null, null, null)).IgnoreArguments().Constraints(
				Is.Equal("There were a large number of dud patches."),
				Is.Equal(_parentMock), Is.Equal(_showerMock), Is.TypeOf(typeof(CurrentColorRegionObjects))).Return(false);
			Expect.Call(_ledControllerMock.SetDefaultState()).Return(true);
			ReplayAndVerify(delegate
			{
				Assert.IsTrue(_instance.VerifyAlignmentAndPromptIfNecessary());
			});
		}

		[Test]
		public void TestBadAlignmentNumberOfZonesChanged()
		{
			Expect.Call(_jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Production);
			Expect.Call(_jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
			Expect.Call(_detectorMock.DetectColorbarAlignmentStatus()).Return(
				EColorbarAlignmentStatus.NumberZonesChanged);
			Expect.Call(_ledControllerMock.SetMeasurementErrorState()).Return(true);
			// Only this status reads the zone error handler. Its four values are put into the
			// message: previous 1 and 30 become "zones 1 through 30", and current 5 and 35 become
			// "zones 5 through 35".
			Expect.Call(_zoneErrorHandlerMock.PreviousMinPrintedZone).Return(1);
			Expect.Call(_zoneErrorHandlerMock.PreviousMaxPrintedZone).Return(30);
			Expect.Call(_zoneErrorHandlerMock.CurrentMinPrintedZone).Return(5);
			Expect.Call(_zoneErrorHandlerMock.CurrentMaxPrintedZone).Return(35);
			ExpectGetJobStuff();
			Expect.Call(_launcherMock.LaunchColorbarMisalignmentViewer(null, null, null, null)).IgnoreArguments().Constraints(
				Is.Equal("This color bar measurement returned a different set of printed zones than the original measurement.  The previous measurement's printed zones were zones 1 through 30.  This measurement resulted in zones 5 through 35."),
				Is.Equal(_parentMock), Is.Equal(_showerMock), Is.TypeOf(typeof(CurrentColorRegionObjects))).Return(false);
			Expect.Call(_ledControllerMock.SetDefaultState()).Return(true);
			ReplayAndVerify(delegate
			{
				Assert.IsTrue(_instance.VerifyAlignmentAndPromptIfNecessary());
			});
		}
		#endregion

		/// <summary>
		/// Records every job, sheet and density read the controller makes to build the viewer's
		/// CurrentColorRegionObjects. Each bad-status test calls it after the LED error
		/// expectation. Because the mocks are strict and each expectation defaults to one use, the
		/// controller must make each of these reads once.
		/// </summary>
		private void ExpectGetJobStuff()
		{
			// Definition index 0 is requested, so the controller must ask for exactly that index.
			Expect.Call(_jobColorBarInformationMock.GetCurrentSideJobColorBarDefinition(0)).Return(_colorbarDefinitionMock);
			Expect.Call(_colorbarDefinitionMock.ColorBarSegment).Return(_expectedColorbarSegmentMock);
			Expect.Call(_jobColorBarInformationMock.JobInkWells).Return(_inkwellsMock);
			Expect.Call(_jobColorBarInformationMock.CurrentSideJobPaper).Return(_colorDataMock);
			Expect.Call(_jobColorBarInformationMock.JobIllumObs).Return(EIllumObs.D50_TwoDeg);
			Expect.Call(_jobColorBarInformationMock.JobDensityStatus).Return(EDensityStatus.E);
			// The current sheet comes from the iterator controller, and its zones come back as a
			// one-element array.
			Expect.Call(_sheetsControllerMock.GetCurrentElement()).Return(_sheetMock);
			Expect.Call(_sheetMock.GetAllZones()).Return(new MeasuredColorBarSegment[] { _measuredColorbarSegmentMock });
			// False means the job is not density-only, so this fixture covers only the
			// non-density-only path.
			Expect.Call(_jobDensityInformationMock.DensityOnlyJob).Return(false);
			// The calibration space is the last job value recorded; CIELab is the value the
			// controller sees in every bad-status test.
			Expect.Call(_jobColorBarInformationMock.GetCalibrationSpaceType()).Return(ECalSpaceType.CIELab);
		}
	}
}
