using ATSII.CLC;
using ATSII.ContinuousMeasurement;
using ATSII.Measurement;
using ATSII.PELTETIX;
using ATSII.ScannedSheetInfo;
using ATSII.UI;
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.JobUpdater;
using ATSIICore.Measurement;
using ATSIICore.Sheets;
using ATSIICore.Util;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;

namespace ATSII.TopToolBar.Data
{
	[TestFixture]
	public class TestToolBarTopModel : MockTestClass
	{
		/// <summary>
		/// Dynamic mock, so unrecorded reads of ProduceCLCFile return false and unrecorded writes
		/// are accepted.
		/// </summary>
		private ICLCOptions _clcOptionsMock;
		/// <summary>
		/// Strict mock of a class, so every flag the model reads must be set up first;
		/// SetUpApplicationOptions does this in every test.
		/// </summary>
		private TestableApplicationOptions _applicationOptionsMock;
		private ToolBarTopModel _toolBarTopModel;
		private ISolrerexClosedLoopManager m_solrerexClosedLoopManager;
		private ISettableMakeReadyModel m_settableMakeReadyModel;
		private IPerfectingController m_perfectingController;
		private IRunToNumbersOptions m_runToNumbersOptions;
		/// <summary>
		/// Strict mock of a concrete class, so only its overridable members can be recorded, and
		/// any call the test did not record fails.
		/// </summary>
		private SheetsTracker m_sheetsTracker;
		private IInkWellKeysOnOffUpdater m_inkWellKeysOnOffUpdater;
		private IAuthenticator m_authenticator;
		
		/// <summary>
		/// Runs before each test and creates fresh mocks, so expectations never carry over from one
		/// test to another.
		/// </summary>
		protected override void SetupImpl()
		{
			_clcOptionsMock = Mocks.DynamicMock<ICLCOptions>();
			_applicationOptionsMock = Mocks.CreateMock<TestableApplicationOptions>();
			m_solrerexClosedLoopManager = Mocks.DynamicMock<ISolrerexClosedLoopManager>();
			m_settableMakeReadyModel = Mocks.CreateMock<ISettableMakeReadyModel>();
			m_perfectingController = Mocks.DynamicMock <IPerfectingController>();
			m_runToNumbersOptions = Mocks.DynamicMock<IRunToNumbersOptions>();
			m_sheetsTracker = Mocks.CreateMock<SheetsTracker>();
			m_inkWellKeysOnOffUpdater = Mocks.CreateMock<IInkWellKeysOnOffUpdater>();
			m_authenticator = Mocks.CreateMock<IAuthenticator>();

			// The lambda is handed to the base class rather than run here, so _toolBarTopModel is
			// assigned only when the base class invokes it.
			StoreConstructor(() => {
				// The model receives only the collaborators these tests use, each at a fixed
				// argument position, and null everywhere else; a test that reaches a null
				// collaborator would fail.
				_toolBarTopModel = new ToolBarTopModel(null, null, null, null, null, null, null, null, 
					null, null, null, m_perfectingController, null, null, null, m_sheetsTracker, m_inkWellKeysOnOffUpdater, 
					_clcOptionsMock, null, null, null, _applicationOptionsMock, null, m_solrerexClosedLoopManager, 
					m_settableMakeReadyModel, m_runToNumbersOptions, m_authenticator, null);
			});
		}

		/// <summary>
		/// Argument order is density-only, Capricorn, Belrero, profiling. SetupResult lets each
		/// flag be read any number of times without requiring a read, which keeps the strict
		/// options mock from failing on lookups the model makes along the way.
		/// </summary>
		private void SetUpApplicationOptions(bool isDensityOnly, bool isCapricorn, bool isBelrero, bool isProfilingAUIEnabled)
		{
			SetupResult.For(_applicationOptionsMock.IsDensityOnly).Return(isDensityOnly);
			SetupResult.For(_applicationOptionsMock.IsCapricorn).Return(isCapricorn);
			SetupResult.For(_applicationOptionsMock.IsBelrero).Return(isBelrero);
			SetupResult.For(_applicationOptionsMock.IsProfilingAUIEnabled).Return(isProfilingAUIEnabled);
		}

		[Test]
		public void Test_IsCustomTargetScanVisible_CapricornDensityOnly()
		{
			// Density-only, Capricorn and Belrero together: the custom target scan is both hidden
			// and disabled.
			SetUpApplicationOptions(true, true, true, false);
			ReplayAndVerify(() => {
				Assert.IsFalse(_toolBarTopModel.IsCustomTargetScanVisible);
				Assert.IsFalse(_toolBarTopModel.IsCustomTargetScanEnabled);
			});
		}

		[Test]
		public void Test_Constructor_Belrero()
		{
			// The empty body leaves only the stored construction and the verification to run, so
			// the test passes as long as they make no call the strict mocks were not told to
			// expect.
			SetUpApplicationOptions(true, false, true, false);
			ReplayAndVerify(() => { });
		}

		[Test]
		public void Test_Constructor_ITX()
		{
			SetUpApplicationOptions(true, false, false, false);
			ReplayAndVerify(() => { });
		}

		[Test]
		public void Test_IsCustomTargetScanVisible_CapricornDensityOnlyBelrero()
		{
			SetUpApplicationOptions(true, true, true, false);
			ReplayAndVerify(() => {
				Assert.IsFalse(_toolBarTopModel.IsCustomTargetScanVisible);
				Assert.IsFalse(_toolBarTopModel.IsCustomTargetScanEnabled);
			});
		}

		[Test]
		public void TestIsVideoTutorialsAvailableIntelliTrax()
		{
			// With no flag set, the tutorials are unavailable.
			SetUpApplicationOptions(false, false, false, false);
			ReplayAndVerify(() => { Assert.IsFalse(_toolBarTopModel.IsVideoTutorialsAvailable()); });
		}

		[Test]
		public void TestIsVideoTutorialsAvailableEasyTrax()
		{
			// Capricorn alone offers tutorials. Adding Belrero, or having neither, does not.
			SetUpApplicationOptions(false, true, false, false);
			ReplayAndVerify(() => { Assert.IsTrue(_toolBarTopModel.IsVideoTutorialsAvailable()); });
		}

		[Test]
		public void TestIsVideoTutorialsAvailablePDCS()
		{
			// Belrero on its own also reports no tutorials.
			SetUpApplicationOptions(false, false, true, false);
			ReplayAndVerify(() => { Assert.IsFalse(_toolBarTopModel.IsVideoTutorialsAvailable()); });
		}

		[Test]
		public void TestIsVideoTutorialsAvailableBelreroCapricorn()
		{
			SetUpApplicationOptions(false, true, true, false);
			ReplayAndVerify(() => { Assert.IsFalse(_toolBarTopModel.IsVideoTutorialsAvailable()); });
		}

		[Test]
		public void Test_IsCustomTargetScanVisible_Capricorn()
		{
			// Capricorn without density-only still hides and disables the scan, unlike the
			// all-false case further down, which shows and enables it.
			SetUpApplicationOptions(false, true, false, false);
			ReplayAndVerify(() => {
				Assert.IsFalse(_toolBarTopModel.IsCustomTargetScanVisible);
				Assert.IsFalse(_toolBarTopModel.IsCustomTargetScanEnabled);
			});
		}

		[Test]
		public void Test_IsCustomTargetScanVisible_BelreroDensity()
		{
			// Belrero with density-only gives hidden and disabled; the next test flips
			// density-only off and profiling on, and both become true.
			SetUpApplicationOptions(true, false, true, false);
			ReplayAndVerify(() => {
				Assert.IsFalse(_toolBarTopModel.IsCustomTargetScanVisible);
				Assert.IsFalse(_toolBarTopModel.IsCustomTargetScanEnabled);
			});
		}

		[Test]
		public void Test_IsCustomTargetScanVisible_BelreroICC()
		{
			// Belrero shows the custom target scan only when profiling is enabled and the install
			// is not density-only.
			SetUpApplicationOptions(false, false, true, true);
			ReplayAndVerify(() => {
				Assert.IsTrue(_toolBarTopModel.IsCustomTargetScanVisible);
				Assert.IsTrue(_toolBarTopModel.IsCustomTargetScanEnabled);
			});
		}

		[Test]
		public void Test_IsCustomTargetScanVisible_ITXDensity()
		{
			// Without Capricorn or Belrero the scan is always visible, but density-only leaves it
			// disabled.
			SetUpApplicationOptions(true, false, false, false);
			ReplayAndVerify(() => {
				Assert.IsTrue(_toolBarTopModel.IsCustomTargetScanVisible);
				Assert.IsFalse(_toolBarTopModel.IsCustomTargetScanEnabled);
			});
		}

		[Test]
		public void Test_IsCustomTargetScanVisible_ITXSpectral()
		{
			// No product flag and not density-only is the baseline where the scan is both visible
			// and enabled.
			SetUpApplicationOptions(false, false, false, false);
			ReplayAndVerify(() => {
				Assert.IsTrue(_toolBarTopModel.IsCustomTargetScanVisible);
				Assert.IsTrue(_toolBarTopModel.IsCustomTargetScanEnabled);
			});
		}

		[Test]
		public void Test_IsCustomTargetScanVisible_ITXICC()
		{
			// Enabling profiling changes nothing when neither Capricorn nor Belrero is set.
			SetUpApplicationOptions(false, false, false, true);
			ReplayAndVerify(() => {
				Assert.IsTrue(_toolBarTopModel.IsCustomTargetScanVisible);
				Assert.IsTrue(_toolBarTopModel.IsCustomTargetScanEnabled);
			});
		}

		[Test]
		public void ClosedLoopEnabledWhenCLCIsAvailable_Belrero()
		{
			SetUpApplicationOptions(false, false, true, false);
			// Expect.Call on a dynamic mock still requires the property to be read, so a Belrero
			// install must consult the CLC file option.
			Expect.Call(_clcOptionsMock.ProduceCLCFile).Return(true);
			ReplayAndVerify(() => {
				Assert.IsTrue(_toolBarTopModel.ClosedLoopEnabled);
			});
		}

		[Test]
		public void ClosedLoopEnabledWhenSolrerexClosedLoopEnabled()
		{
			// The CLC file option is forced to false, so the true result can come only from the
			// closed-loop manager, whose read is required by Expect.Call.
			SetUpApplicationOptions(false, false, false, false);
			SetupResult.For(_clcOptionsMock.ProduceCLCFile).Return(false);
			Expect.Call(m_solrerexClosedLoopManager.ClosedLoopEnabled).Return(true);
			ReplayAndVerify(() => {
				Assert.IsTrue(_toolBarTopModel.ClosedLoopEnabled);
			});
		}

		[Test]
		public void ClosedLoopNotEnabledWhenItShouldNotBeEnabled()
		{
			// SetupResult on both sources means neither read is required; only the false result is
			// checked.
			SetUpApplicationOptions(false, false, false, false);
			SetupResult.For(_clcOptionsMock.ProduceCLCFile).Return(false);
			SetupResult.For(m_solrerexClosedLoopManager.ClosedLoopEnabled).Return(false);
			ReplayAndVerify(() => {
				Assert.IsFalse(_toolBarTopModel.ClosedLoopEnabled);
			});
		}

		[Test]
		public void ClosedLoopAvailableWhenThisIsABelreroInstallation()
		{
			// Nothing is recorded on the dynamic closed-loop manager, so SolrerexInstall would
			// read as false, and availability must come from the Belrero flag alone.
			SetUpApplicationOptions(false, false, true, false);
			ReplayAndVerify(() => {
				Assert.IsTrue(_toolBarTopModel.IsClosedLoopAvailable());
			});
		}

		[Test]
		public void ClosedLoopAvailableWhenNotBelreroButIsMitsubishiInstall()
		{
			SetUpApplicationOptions(false, false, false, false);
			// Not Belrero, so availability has to be decided by asking whether this is a Mitsubishi
			// install.
			Expect.Call(m_solrerexClosedLoopManager.SolrerexInstall).Return(true);
			ReplayAndVerify(() => {
				Assert.IsTrue(_toolBarTopModel.IsClosedLoopAvailable());
			});
		}

		[Test]
		public void ClosedLoopNotAvailableWhenNotBelreroNotSolrerex()
		{
			SetUpApplicationOptions(false, false, false, false);
			// Both the Belrero flag and SolrerexInstall are false, which must give not available.
			SetupResult.For(m_solrerexClosedLoopManager.SolrerexInstall).Return(false);
			ReplayAndVerify(() => {
				Assert.IsFalse(_toolBarTopModel.IsClosedLoopAvailable());
			});
		}

		[Test]
		public void CanToggleClosedLoopStatus()
		{
			// No return values are recorded, so every mock read stays false. The flips asserted
			// after each ToggleClosedLoop therefore come from the model itself, not from the
			// mocks.
			SetUpApplicationOptions(false, false, false, false);
			ReplayAndVerify(() => {
				Assert.IsFalse(_toolBarTopModel.ClosedLoopEnabled);
				_toolBarTopModel.ToggleClosedLoop();
				Assert.IsTrue(_toolBarTopModel.ClosedLoopEnabled);
				_toolBarTopModel.ToggleClosedLoop();
				Assert.IsFalse(_toolBarTopModel.ClosedLoopEnabled);
			});
		}

		[Test]
		public void SavesNewClosedLoopStatusWhenInBelreroTown()
		{
			SetUpApplicationOptions(false, false, true, false);
			// Recording a property assignment expects the setter to be called with true, and the
			// next line expects it with false, once each, across the two toggles.
			Expect.Call(_clcOptionsMock.ProduceCLCFile = true);
			Expect.Call(_clcOptionsMock.ProduceCLCFile = false);;
			ReplayAndVerify(() => {
				_toolBarTopModel.ToggleClosedLoop();
				_toolBarTopModel.ToggleClosedLoop();
			});
		}

		[Test]
		public void StartsAndStopsTheClosedLoopWhenInSolrerexLand()
		{
			SetUpApplicationOptions(false, false, false, false);
			SetupResult.For(m_solrerexClosedLoopManager.SolrerexInstall).Return(true);
			// Calls made on the mock before replay are recorded as expectations, so the two
			// toggles must call Start and Stop once each.
			m_solrerexClosedLoopManager.Start();
			m_solrerexClosedLoopManager.Stop();

			ReplayAndVerify(() => {
				_toolBarTopModel.ToggleClosedLoop();
				_toolBarTopModel.ToggleClosedLoop();
			});
		}

		[Test]
		public void AsksGivenSettableMakeReadyModelIfUserCanSetMakeReadyMode()
		{
			SetUpApplicationOptions(false, false, false, false);
			// The make-ready mock is strict and returns true here, so the model must ask it
			// exactly once and pass the answer through.
			Expect.Call(m_settableMakeReadyModel.CanUserSetMakeReadyMode()).Return(true);
			ReplayAndVerify(() => {
				Assert.IsTrue(_toolBarTopModel.CanUserSetMakeReadyMode());
			});
		}

		[Test]
		public void IsFrontIndicatorDisplayable_FalseWhenCurrentJobIsNotPerfectingJob()
		{
			SetUpApplicationOptions(false, false, false, false);
			// Only IsPerfecting is required; the other two reads use SetupResult, so the model may
			// skip them once perfecting returns false.
			Expect.Call(m_perfectingController.IsPerfecting()).Return(false);
			SetupResult.For(m_perfectingController.IsSheetFront()).Return(true);
			SetupResult.For(m_runToNumbersOptions.IsDisplayPerfectingInTopBarEnabled()).Return(true);
			ReplayAndVerify(() => {
				Assert.IsFalse(_toolBarTopModel.IsFrontIndicatorDisplayable);
			});
		}

		[Test]
		public void IsFrontIndicatorDisplayable_FalseWhenCurrentSideIsBack()
		{
			SetUpApplicationOptions(false, false, false, false);
			// Here the back side is current, and only IsSheetFront must be read to reach false.
			Expect.Call(m_perfectingController.IsSheetFront()).Return(false);
			SetupResult.For(m_perfectingController.IsPerfecting()).Return(true);
			SetupResult.For(m_runToNumbersOptions.IsDisplayPerfectingInTopBarEnabled()).Return(true);
			ReplayAndVerify(() => {
				Assert.IsFalse(_toolBarTopModel.IsFrontIndicatorDisplayable);
			});
		}

		[Test]
		public void IsFrontIndicatorDisplayable_FalseWhenFeatureIsDisabled()
		{
			SetUpApplicationOptions(false, false, false, false);
			SetupResult.For(m_perfectingController.IsPerfecting()).Return(true);
			SetupResult.For(m_perfectingController.IsSheetFront()).Return(true);
			// The top-bar option returns false and must be read, even though perfecting and front
			// side both hold.
			Expect.Call(m_runToNumbersOptions.IsDisplayPerfectingInTopBarEnabled()).Return(false);
			ReplayAndVerify(() => {
				Assert.IsFalse(_toolBarTopModel.IsFrontIndicatorDisplayable);
			});
		}

		[Test]
		public void IsFrontIndicatorDisplayable_TrueWhenAllConditionsAreTrue()
		{
			SetUpApplicationOptions(false, false, false, false);
			// All three conditions are true and none is required, so only the true result is
			// checked.
			SetupResult.For(m_perfectingController.IsPerfecting()).Return(true);
			SetupResult.For(m_perfectingController.IsSheetFront()).Return(true);
			SetupResult.For(m_runToNumbersOptions.IsDisplayPerfectingInTopBarEnabled()).Return(true);
			ReplayAndVerify(() => {
				Assert.IsTrue(_toolBarTopModel.IsFrontIndicatorDisplayable);
			});
		}

		[Test]
		public void IsBackIndicatorDisplayable_FalseWhenCurrentJobIsNotPerfectingJob()
		{
			SetUpApplicationOptions(false, false, false, false);
			// Mirror of the front-indicator case: not perfecting, so only IsPerfecting has to be
			// read.
			Expect.Call(m_perfectingController.IsPerfecting()).Return(false);
			SetupResult.For(m_perfectingController.IsSheetFront()).Return(false);
			SetupResult.For(m_runToNumbersOptions.IsDisplayPerfectingInTopBarEnabled()).Return(true);
			ReplayAndVerify(() => {
				Assert.IsFalse(_toolBarTopModel.IsBackIndicatorDisplayable);
			});
		}

		[Test]
		public void IsBackIndicatorDisplayable_FalseWhenCurrentSideIsFront()
		{
			SetUpApplicationOptions(false, false, false, false);
			// The front side is current, so the back indicator must be false after reading
			// IsSheetFront.
			Expect.Call(m_perfectingController.IsSheetFront()).Return(true);
			SetupResult.For(m_perfectingController.IsPerfecting()).Return(true);
			SetupResult.For(m_runToNumbersOptions.IsDisplayPerfectingInTopBarEnabled()).Return(true);
			ReplayAndVerify(() => {
				Assert.IsFalse(_toolBarTopModel.IsBackIndicatorDisplayable);
			});
		}

		[Test]
		public void IsBackIndicatorDisplayable_FalseWhenFeatureIsDisabled()
		{
			SetUpApplicationOptions(false, false, false, false);
			SetupResult.For(m_perfectingController.IsPerfecting()).Return(true);
			SetupResult.For(m_perfectingController.IsSheetFront()).Return(false);
			// The feature option must be read and, being false, hides the back indicator.
			Expect.Call(m_runToNumbersOptions.IsDisplayPerfectingInTopBarEnabled()).Return(false);
			ReplayAndVerify(() => {
				Assert.IsFalse(_toolBarTopModel.IsBackIndicatorDisplayable);
			});
		}

		[Test]
		public void IsBackIndicatorDisplayable_TrueWhenAllConditionsAreCorrect()
		{
			SetUpApplicationOptions(false, false, false, false);
			SetupResult.For(m_perfectingController.IsPerfecting()).Return(true);
			SetupResult.For(m_perfectingController.IsSheetFront()).Return(false);
			SetupResult.For(m_runToNumbersOptions.IsDisplayPerfectingInTopBarEnabled()).Return(true);
			ReplayAndVerify(() => {
				Assert.IsTrue(_toolBarTopModel.IsBackIndicatorDisplayable);
			});
		}

		[Test]
		public void TestUpdateSheetInMemoryOnKeysOnOffStatusChange()
		{
			SetUpApplicationOptions(false, false, false, false);
			// The tracker and sheet are strict mocks with no expectations, so the model may only
			// forward them and must not call anything on them.
			var inkWellKeyStatusTracker = Mocks.CreateMock<InkWellKeyStatusTracker>();
			var sheet = Mocks.CreateMock<Sheet>();
			// Records that the model must pass the same tracker and sheet straight to the sheets
			// tracker.
			m_sheetsTracker.UpdateSheetInMemoryOnKeysOnOffStatusChange(inkWellKeyStatusTracker, sheet);
			ReplayAndVerify(() => {
				_toolBarTopModel.UpdateSheetInMemoryOnKeysOnOffStatusChange(inkWellKeyStatusTracker, sheet);
			});
		}

		[Test]
		public void TestUpdateAllSheetsInMemoryOnKeysOnOffStatusChange()
		{
			SetUpApplicationOptions(false, false, false, false);
			var inkWellKeyStatusTracker = Mocks.CreateMock<InkWellKeyStatusTracker>();
			var sheetsModel = Mocks.CreateMock<SheetsModel>();
	
			// A non-generic ArrayList is used so it can be returned from GetSheets; the "as Sheet"
			// casts below pull the typed items back out.
			var sheets = new System.Collections.ArrayList();
			sheets.Add(Mocks.CreateMock<Sheet>());
			sheets.Add(Mocks.CreateMock<Sheet>());
			sheets.Add(Mocks.CreateMock<Sheet>());

			Expect.Call(m_sheetsTracker.GetSheetsModelVisitor).Return(sheetsModel);
			// A front side of true makes the model ask for the front-side sheets through
			// GetSheets(true).
			Expect.Call(m_sheetsTracker.IsSheetFront()).Return(true);
			Expect.Call(sheetsModel.GetSheets(true)).Return(sheets);
			// One forwarded update is expected for each of the three sheets, with the same tracker
			// each time.
			m_sheetsTracker.UpdateSheetInMemoryOnKeysOnOffStatusChange(inkWellKeyStatusTracker, sheets[0] as Sheet);
			m_sheetsTracker.UpdateSheetInMemoryOnKeysOnOffStatusChange(inkWellKeyStatusTracker, sheets[1] as Sheet);
			m_sheetsTracker.UpdateSheetInMemoryOnKeysOnOffStatusChange(inkWellKeyStatusTracker, sheets[2] as Sheet);
			ReplayAndVerify(() => {
				_toolBarTopModel.UpdateAllSheetsInMemoryOnKeysOnOffStatusChange(inkWellKeyStatusTracker);
			});
		}

		[Test]
		public void TestUpdateNonCurrentSheetKeysInDb()
		{
			SetUpApplicationOptions(false, false, false, false );
			var sheetsModel = Mocks.CreateMock<SheetsModel>();
			var sheets = new System.Collections.ArrayList();
			sheets.Add(Mocks.CreateMock<Sheet>());
			sheets.Add(Mocks.CreateMock<Sheet>());
			sheets.Add(Mocks.CreateMock<Sheet>());

			Expect.Call(m_sheetsTracker.GetSheetsModelVisitor).Return(sheetsModel);
			// The back side is current here, so the sheets come from GetSheets(false).
			Expect.Call(m_sheetsTracker.IsSheetFront()).Return(false);
			Expect.Call(sheetsModel.GetSheets(false)).Return(sheets);
			// The updater is strict and gets each sheet with its position in the list. Passing
			// sheets[1] as the current sheet means only indices 0 and 2 are updated, and any call
			// for index 1 would fail.
			m_inkWellKeysOnOffUpdater.UpdateSheetOnKeysOnOffStatusChange(sheets[0] as Sheet, 0);
			m_inkWellKeysOnOffUpdater.UpdateSheetOnKeysOnOffStatusChange(sheets[2] as Sheet, 2);
			ReplayAndVerify(() => {
				_toolBarTopModel.UpdateNonCurrentSheetKeysInDb(sheets[1] as Sheet);
			});
		}

		[Test]
		public void AllowManageKeys_TrueIfPasswordProtectionIsDisabled()
		{
			SetUpApplicationOptions(false, false, false, false);
			// Protection is off and the authenticator is strict with nothing recorded, so the
			// model must grant access without calling Authenticate.
			Expect.Call(m_runToNumbersOptions.IsManageKeysPasswordProtected()).Return(false);
			ReplayAndVerify(() => {
				Assert.IsTrue(_toolBarTopModel.AllowManageKeys());
			});
		}

		[Test]
		public void AllowManageKeys_TrueIfUserAuthenticatesCorrectly()
		{
			SetUpApplicationOptions(false, false, false, false);
			// With protection on, the result follows Authenticate, which must be called once and
			// here returns true.
			Expect.Call(m_runToNumbersOptions.IsManageKeysPasswordProtected()).Return(true);
			Expect.Call(m_authenticator.Authenticate()).Return(true);
			ReplayAndVerify(() => { Assert.IsTrue(_toolBarTopModel.AllowManageKeys()); });
		}

		[Test]
		public void AllowManageKeys_FalseIfUserAuthenticatesPoorly()
		{
			SetUpApplicationOptions(false, false, false, false);
			Expect.Call(m_runToNumbersOptions.IsManageKeysPasswordProtected()).Return(true);
			// The same path as before, but a failed authentication must deny access.
			Expect.Call(m_authenticator.Authenticate()).Return(false);
			ReplayAndVerify(() => { Assert.IsFalse(_toolBarTopModel.AllowManageKeys()); });
		}
	}
}
