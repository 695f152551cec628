/*
 * Drives ToolBarBottomModel through NMock dynamic mocks and the hand-written fakes nested at the
 * end, then checks what the model read from them and what it wrote to them. Before each test,
 * SetUp calls SetUpModel, which builds a fresh fake for every collaborator, stores it in a field
 * and passes it to the constructor. A test arranges inputs by writing public fields on those
 * fakes, calls one model member, and asserts on fields the fakes recorded. The sheet state
 * controller and TVF handler container mocks are strict, so their expectations must be declared
 * before the model call and checked afterwards with VerifyMocks. Fake members that throw
 * NotImplementedException make any call to them fail the test at once.
 */
using System;
using System.Windows.Forms;
using ATSII.BottomToolBar.Data;
using ATSII.Measurement;
using ATSII.Profile;
using ATSII.Profile.Data;
using ATSII.Sheets;
using ATSII.UI;
using ATSII.ZoneCalculationEngine;
using ATSIICore;
using ATSIICore.Connection.Handheld;
using ATSIICore.Density;
using ATSIICore.Errors;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Jobs.Profile;
using ATSIICore.JobUpdater;
using ATSIICore.Measurement;
using ATSIICore.OutputGenerator;
using ATSIICore.Profiling;
using ATSIICore.Sheets;
using ATSIICore.Targets;
using ATSIICore.Util;
using ColorRegionViewer.ShiftToExpected;
using ColorBar;
using NMock;
using NUnit.Framework;
using Instrument.Connection;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using AlraLio.UI;
using AlraLio.Utility.NMock;
using Handheld;

namespace ATSII.BottomToolBar.Data
{
    /// <summary>
    /// Summary description for ToolBarBottomModelTest.
    /// </summary>
    [TestFixture]
    public class TestToolBarBottomModel
    {
        /// <summary>
        /// SetUpModel reassigns every field below, so each one holds the fake wired into the most
        /// recently built model. Tests write inputs into these fields and read recorded calls back
        /// from them.
        /// </summary>
        private DeleteSheetModelMock m_deleteSheetModelMock;
        private SheetsTrackerMock m_sheetsTrackerMock;
        private IteratorLoaderControllerMock m_sheetsController;
        private HandheldConnectionStatusMock _handheldConnectionStatus;
        private ReconnectConnectionMock _reconnectConnectionMock;
        private HandheldConnectionLauncherMock _handheldConnectionLauncher;
        private IntelliTraxConnectionLauncherMock _instrumentConnectionLauncher;
        private Win32WindowMock m_win32WindowMock;
        private ToolBarBottomModel m_model;
        private JobMeasurableMock m_jobMeasurableMock;
        private JobLoadedMock m_jobLoadedMock;
        private JobColorBarInformationMock m_jobColorBarInfoMock;
        private ProfileBusinessLogicMock m_profileBusinessLogic;
        private StationButtonPushedEnablerMock m_stationButtonPushedEnablerMock;
        private JobDensityInformationMock m_jobDensityInfoMock;
        private ProfilingDensityGeneratorMock m_profilingDensityGeneratorMock;
        private JobProfileInfoMock m_jobProfilingMock;
        private JobInkWellsContainerMock m_jobInkWellsContainerMock;
        private JobUpdaterMock m_jobUpdaterMock;
        private JobInfoMock m_jobInfoMock;
        /// <summary>
        /// A real ink wells object, also wrapped by m_jobInkWellsContainerMock. TestSetAsOKSheet
        /// checks by reference that this exact instance reaches the job updater.
        /// </summary>
        private InkWellsInterface m_inkWellsInterface;
        private MeasurementRequestMock m_measurementRequestMock;
        /// <summary>
        /// A real PolarizedState rather than a fake. The polarization tests flip it with
        /// SetPolarized to set the instrument side of each case.
        /// </summary>
        private PolarizedState m_polarizedInstrumentState;
        private JobDataSourceMock m_jobDataSourceMock;
        private JobMinusPaperInformationMock m_jobMinusPaperMock;
        /// <summary>
        /// These two are NMock dynamic mocks whose expectations are registered by method name and
        /// checked by Verify; SetUpModel makes both strict.
        /// </summary>
        private DynamicMock m_tvfHandleContainerMock;
        private DynamicMock m_sheetStateControllerMock;
        /// <summary>
        /// AlraLio dynamic mocks left non-strict, so the model may call them without a declared
        /// expectation unless a test adds one.
        /// </summary>
        private AlraLioDynamicMock m_configurationSettingsMock;
        private AlraLioDynamicMock _shiftToExpectedUpdaterMock;
        private AlraLioDynamicMock _lockPatchInformationMock;
        private IApplicationTypeSettings m_applicationOptionsMock;
        private AlraLioDynamicMock m_pressToolOptionsMock;
        private AlraLioDynamicMock m_ats2IniFileMock;

        /// <summary>
        /// NUnit runs this before every test, so each test starts with a new model built with
        /// bAlwaysUseJobPaperForCalculations false and every fake at its field defaults.
        /// </summary>
        [SetUp]
        public void SetUp()
        {
            m_model = SetUpModel(false);
        }

        /// <summary>
        /// Creates every fake, stores it in its field and passes them to the constructor in the
        /// order its parameter list requires. Because the fields are overwritten, calling it a
        /// second time leaves m_model bound to the older fakes, as in the always-use-job-paper
        /// test. After such a call, arrange inputs on the fields and act through the returned
        /// model.
        /// </summary>
        private ToolBarBottomModel SetUpModel(bool bAlwaysUseJobPaperForCalculations)
        {
            m_deleteSheetModelMock = new DeleteSheetModelMock();
            m_sheetsTrackerMock = new SheetsTrackerMock();
            m_sheetsController = new IteratorLoaderControllerMock();
            m_win32WindowMock = new Win32WindowMock();
            _handheldConnectionStatus = new HandheldConnectionStatusMock();
            _reconnectConnectionMock = new ReconnectConnectionMock();
            _handheldConnectionLauncher = new HandheldConnectionLauncherMock();
            _instrumentConnectionLauncher = new IntelliTraxConnectionLauncherMock();
            m_jobMeasurableMock = new JobMeasurableMock();
            // JobContainer's base constructor needs a user error adder, so a no-op one is supplied
            // here.
            m_jobLoadedMock = new JobLoadedMock(new AddUserErrorAdderMock());
            m_jobColorBarInfoMock = new JobColorBarInformationMock();
            m_profileBusinessLogic = new ProfileBusinessLogicMock();
            m_stationButtonPushedEnablerMock = new StationButtonPushedEnablerMock();
            m_jobDensityInfoMock = new JobDensityInformationMock();
            m_profilingDensityGeneratorMock = new ProfilingDensityGeneratorMock();
            m_jobProfilingMock = new JobProfileInfoMock();
            m_inkWellsInterface = new InkWellsInterface();
            // The container hands back the same InkWellsInterface instance kept in
            // m_inkWellsInterface, which lets SetAsOKSheet be checked with AreSame.
            m_jobInkWellsContainerMock = new JobInkWellsContainerMock(m_inkWellsInterface);
            m_jobUpdaterMock = new JobUpdaterMock();
            m_jobInfoMock = new JobInfoMock();
            m_measurementRequestMock = new MeasurementRequestMock();
            m_polarizedInstrumentState = new PolarizedState();
            m_jobDataSourceMock = new JobDataSourceMock();
            m_jobMinusPaperMock = new JobMinusPaperInformationMock();
            // Strict makes NMock fail on any call that was not expected. A test that lets the
            // model touch the sheet state controller or the TVF handler container must therefore
            // declare that call first.
            m_sheetStateControllerMock = new AlraLioDynamicMock(typeof(SheetStateController));
            m_sheetStateControllerMock.Strict = true;
            m_tvfHandleContainerMock = new AlraLioDynamicMock(typeof(ITVFHandlerContainer));
            m_tvfHandleContainerMock.Strict = true;
            // The remaining dynamic mocks are not strict; tests add expectations only where they
            // assert on the result.
            m_configurationSettingsMock = new AlraLioDynamicMock(typeof(IConfigurationSettings));
            _shiftToExpectedUpdaterMock = new AlraLioDynamicMock(typeof(IShiftToExpectedUpdater));
            _lockPatchInformationMock = new AlraLioDynamicMock(typeof(IRecognitionInformation));
            m_applicationOptionsMock = new ApplicationOptionsMock();
            m_pressToolOptionsMock = new AlraLioDynamicMock(typeof(PressToolOptionsFromIniFile));
            m_ats2IniFileMock = new AlraLioDynamicMock(typeof(ATS2IniFile));

            // MockInstance is typed object, so each dynamic mock is cast to the parameter type it
            // fills. The flag argument is passed straight through, and the always-use-job-paper
            // test depends on it reaching the model.
            return new ToolBarBottomModel(m_deleteSheetModelMock, m_sheetsController,
                                          (SheetStateController)m_sheetStateControllerMock.MockInstance,
                                          m_sheetsTrackerMock, 
                                          m_measurementRequestMock, new PerfectingControllerMock(), 
                                          new SheetLoadingControllerMock(), m_jobLoadedMock, new PageUpDownMock(),
                                          m_jobMeasurableMock, _handheldConnectionStatus, 
                                          _reconnectConnectionMock, m_jobColorBarInfoMock, 
                                          _handheldConnectionLauncher, _instrumentConnectionLauncher,
                                          m_profileBusinessLogic, m_stationButtonPushedEnablerMock,
                                          m_jobDensityInfoMock, m_profilingDensityGeneratorMock,
                                          m_jobProfilingMock,
                                          m_jobInkWellsContainerMock,
                                          m_jobUpdaterMock, m_jobInfoMock,
                                          (ITVFHandlerContainer)m_tvfHandleContainerMock.MockInstance,
                                          m_polarizedInstrumentState, m_jobDataSourceMock,
                                          m_jobMinusPaperMock,
                                          (PressToolOptionsFromIniFile)m_pressToolOptionsMock.MockInstance,
                                          (ATS2IniFile)m_ats2IniFileMock.MockInstance,
                                          (IConfigurationSettings)m_configurationSettingsMock.MockInstance, 
                                          bAlwaysUseJobPaperForCalculations,
                                          (IShiftToExpectedUpdater)_shiftToExpectedUpdaterMock.MockInstance,
                                          (IRecognitionInformation)_lockPatchInformationMock.MockInstance,
                                          m_applicationOptionsMock);
                                          
        }

        /// <summary>
        /// Checks the three dynamic mocks a test may set expectations on. NMock Verify fails if an
        /// expected call did not happen, while the strict ones have already failed during the model
        /// call on any unexpected call. Call it only after the model action.
        /// </summary>
        public void VerifyMocks()
        {
            m_tvfHandleContainerMock.Verify();
            m_sheetStateControllerMock.Verify();
            m_configurationSettingsMock.Verify();
        }

        /// <summary>
        /// Reads each property straight after SetUp and expects the value
        /// JobColorBarInformationMock was built with. By the time of the tier check, the fake has
        /// recorded tier index 0 from GetCurrentSideJobColorBarDefinition. InkWells is expected to
        /// come from the color bar information fake, not from the ink wells container that
        /// SetAsOKSheet uses.
        /// </summary>
        [Test]
        public void TestConstructor()
        {
            Assert.AreEqual(m_jobColorBarInfoMock.m_cbd.ColorBarSegment, m_model.CurrentColorBar);
            Assert.AreEqual(0, m_jobColorBarInfoMock.m_iGetColorBarTierIndex);
            Assert.AreEqual(m_jobColorBarInfoMock.m_cdJobPaper, m_model.Paper);
            Assert.AreEqual(m_jobColorBarInfoMock.m_densityStatus, m_model.DensityStatus);
            Assert.AreEqual(m_jobColorBarInfoMock.m_jobIllumObs, m_model.IlluminantObserver);
            Assert.AreEqual(m_jobColorBarInfoMock.JobInkWellsResult, m_model.InkWells);
        }

        /// <summary>
        /// With GetOKSheetIndex returning -2, deleting sheet 5 must forward that number to the
        /// delete model and must not fetch a TVF handler; the strict container mock enforces the
        /// second part. Compare TestDeleteOKSheet, where an index of 4 does lead to a handler for
        /// sheet 5.
        /// </summary>
        [Test]
        public void TestDeleteSheet()
        {
            m_tvfHandleContainerMock.ExpectNoCall("GetTVFFileHandler");
            // An empty argument array tells NMock to expect a call with no parameters.
            m_sheetStateControllerMock.ExpectAndReturn("GetOKSheetIndex", -2, new object[0]);

            m_model.DeleteSheet(5);

            Assert.AreEqual(5, m_deleteSheetModelMock.m_iCurrentSheetNumber);
            VerifyMocks();
        }

        /// <summary>
        /// GetOKSheetIndex returns 4 and sheet 5 is deleted. Index 4 plus one is 5, the same
        /// index-to-number step the memo test shows, so the deleted sheet is the OK sheet. The
        /// model is then expected to fetch the TVF handler and call Handle with MAKE_OK_SHEET and
        /// false, which returns true.
        /// </summary>
        [Test]
        public void TestDeleteOKSheet()
        {
            // A plain DynamicMock for the handler; its own Verify below confirms that Handle ran
            // with those arguments.
            DynamicMock tvfFileHandlerMock = new DynamicMock(typeof(TVFFileHandler));
            m_tvfHandleContainerMock.ExpectAndReturn("GetTVFFileHandler", tvfFileHandlerMock.MockInstance);
            tvfFileHandlerMock.ExpectAndReturn("Handle", true, ETVFStartActivity.MAKE_OK_SHEET, false);
            m_sheetStateControllerMock.ExpectAndReturn("GetOKSheetIndex", 4, new object[0]);



            m_model.DeleteSheet(5);

            Assert.AreEqual(5, m_deleteSheetModelMock.m_iCurrentSheetNumber);
            tvfFileHandlerMock.Verify();
            VerifyMocks();
        }

        /// <summary>
        /// The model must launch once and pass the owner window through unchanged. m_ex stays null,
        /// so the launcher fake does not throw.
        /// </summary>
        [Test]
        public void TestHandheldConnectionLaunched()
        {
            m_model.LaunchHandheldConnection(m_win32WindowMock);

            Assert.AreEqual(1, _handheldConnectionLauncher.m_iLaunchCalled);
            Assert.IsNull(_handheldConnectionLauncher.m_ex);
            Assert.AreEqual(m_win32WindowMock, _handheldConnectionLauncher.m_owner);
        }

        /// <summary>
        /// IsHandheldConnected must follow IsDeviceConnected on the status fake for both values.
        /// Since the flag changes after construction, the model is expected to read it on each call
        /// rather than keep a copy.
        /// </summary>
        [Test]
        public void TestHandheldConnectionStatus()
        {
            _handheldConnectionStatus.m_bHandheldConnected = false;
            Assert.AreEqual(_handheldConnectionStatus.m_bHandheldConnected, m_model.IsHandheldConnected());

            _handheldConnectionStatus.m_bHandheldConnected = true;
            Assert.AreEqual(_handheldConnectionStatus.m_bHandheldConnected, m_model.IsHandheldConnected());
        }

        // Based on Job here
        [Test]
        public void TestCheckForPolarizedInstrumentAndStatusEJob()
        {
            //OKSheet + Polarized Instrument = true
            m_sheetsTrackerMock.m_bHasOKSheet = true;
            // All cases run in order on the same fakes, and any input a case does not set keeps
            // its value from the case before. To trace one, carry forward the OK sheet flag, the
            // density status, instrument and job polarity, and the IsAnySideEmpty flag, which
            // starts true.
            m_polarizedInstrumentState.SetPolarized(true);
            m_jobInfoMock.m_bIsJobPolarized = true;
            Assert.IsTrue(m_model.CheckForPolarizedInstrumentSettings());

            //OKSheet + Non Polarized Job = false
            m_polarizedInstrumentState.SetPolarized(true);
            m_jobInfoMock.m_bIsJobPolarized = false;
            // With an OK sheet, a polarized instrument and an unpolarized job, the result is
            // expected false. The next cases flip the instrument to unpolarized with a polarized
            // job and expect true.
            Assert.IsFalse(m_model.CheckForPolarizedInstrumentSettings());


            //OKSheet + Non Polarized Instrument = true
            m_polarizedInstrumentState.SetPolarized(false);
            m_jobInfoMock.m_bIsJobPolarized = true;
            Assert.IsTrue(m_model.CheckForPolarizedInstrumentSettings());

            //OKSheet + Non Polarized Instrument = true
            m_polarizedInstrumentState.SetPolarized(false);
            m_jobInfoMock.m_bIsJobPolarized = true;
            Assert.IsTrue(m_model.CheckForPolarizedInstrumentSettings());

            //No OK Sheet + Status Blank Instrument Polarized Job = true
            m_sheetsTrackerMock.m_bHasOKSheet = false;
            // Job polarity is still true from the previous case, and IsAnySideEmpty still returns
            // its default of true. With no OK sheet and an Empty density status, a polarized
            // instrument is expected to pass.
            m_jobColorBarInfoMock.m_densityStatus = EDensityStatus.Empty;    //No OKSheet
            m_polarizedInstrumentState.SetPolarized(true);
            Assert.IsTrue(m_model.CheckForPolarizedInstrumentSettings());

            //No OK Sheet + Status Blank Instrument Nonpolarized Job = true
            m_jobColorBarInfoMock.m_densityStatus = EDensityStatus.Empty;    //No OKSheet
            // Only the instrument changes here, to unpolarized, with the job still polarized and
            // the status still Empty, and the result is still expected true.
            m_polarizedInstrumentState.SetPolarized(false);
            Assert.IsTrue(m_model.CheckForPolarizedInstrumentSettings());

            //No OK Sheet + Polarized Instrument Mismatch Job = false
            m_jobColorBarInfoMock.m_densityStatus = EDensityStatus.Unpolarized;    //OKSheet
            // The density status becomes Unpolarized while the instrument is polarized and the job
            // is still polarized, and the result is expected false.
            m_polarizedInstrumentState.SetPolarized(true);
            Assert.IsFalse(m_model.CheckForPolarizedInstrumentSettings());

            //No OK Sheet + Status Blank Job + Instrument == Job Polarization true 
            m_sheetsTrackerMock.m_bHasOKSheet = false;
            // Compared with the previous case, only the IsAnySideEmpty result changes, from true
            // to false, with the density status still Unpolarized. The expected result turns true.
            m_sheetsController.m_bIsjobAnySideNoEmpty = false;
            m_polarizedInstrumentState.SetPolarized(true);
            m_jobInfoMock.m_bIsJobPolarized = true;
            Assert.IsTrue(m_model.CheckForPolarizedInstrumentSettings());

            //No OK Sheet + Job Empty + Instrument == Job Polarization true 
            m_sheetsTrackerMock.m_bHasOKSheet = false;
            m_sheetsController.m_bIsjobAnySideNoEmpty = false;
            m_polarizedInstrumentState.SetPolarized(false);
            m_jobInfoMock.m_bIsJobPolarized = false;
            Assert.IsTrue(m_model.CheckForPolarizedInstrumentSettings());

            //OK Sheet + AllJob + Instrument Polarization == Job true 
            m_sheetsTrackerMock.m_bHasOKSheet = true;
            // The OK sheet returns and IsAnySideEmpty goes back to true, the density status is
            // still Unpolarized, and both instrument and job are unpolarized. Matching polarity is
            // expected true.
            m_sheetsController.m_bIsjobAnySideNoEmpty = true;
            m_polarizedInstrumentState.SetPolarized(false);
            m_jobInfoMock.m_bIsJobPolarized = false;
            Assert.IsTrue(m_model.CheckForPolarizedInstrumentSettings());
        }

        // Based on Job here
        [Test]
        public void TestCheckForPolarizedInstrumentAndPolarizedJob()
        {
            //Instrument + PolarizedJob = true
            m_polarizedInstrumentState.SetPolarized(true);
            // These cases start from the fixture defaults: no OK sheet, IsAnySideEmpty true and
            // the enum's default density status. Of the four instrument and job combinations, only
            // an unpolarized instrument with a polarized job is expected false.
            m_jobInfoMock.m_bIsJobPolarized = true;
            Assert.IsTrue(m_model.CheckForPolarizedJobSettings());

            //Instrument + NonPolarizedJob = true
            m_polarizedInstrumentState.SetPolarized(true);
            m_jobInfoMock.m_bIsJobPolarized = false;
            Assert.IsTrue(m_model.CheckForPolarizedJobSettings());

            //NonInstrument + PolarizedJob = false
            m_polarizedInstrumentState.SetPolarized(false);
            m_jobInfoMock.m_bIsJobPolarized = true;
            Assert.IsFalse(m_model.CheckForPolarizedJobSettings());

            //NonInstrument + NonPolarizedJob = true
            m_polarizedInstrumentState.SetPolarized(false);
            m_jobInfoMock.m_bIsJobPolarized = false;
            Assert.IsTrue(m_model.CheckForPolarizedJobSettings());

            // No Okasheet
            m_sheetsTrackerMock.m_bHasOKSheet = false;
            // This case sets no OK sheet, IsAnySideEmpty false and an Empty density status
            // explicitly, then expects a polarized instrument with a polarized job to stay true.
            m_sheetsController.m_bIsjobAnySideNoEmpty = false;
            m_jobColorBarInfoMock.m_densityStatus = EDensityStatus.Empty;
            //Instrument + PolarizedJob = true
            m_polarizedInstrumentState.SetPolarized(true);
            m_jobInfoMock.m_bIsJobPolarized = true;
            Assert.IsTrue(m_model.CheckForPolarizedJobSettings());
        }

        [Test]
        public void TestSetPolarizedModeForJob()
        {
            // Each block resets the data source's call flag, sets all three inputs and calls the
            // model once. Only this first block expects the data source to be told the job's
            // polarized mode: polarized instrument, unpolarized job and Empty density status.
            m_polarizedInstrumentState.SetPolarized(true);
            m_jobInfoMock.m_bIsJobPolarized = false;
            m_jobColorBarInfoMock.m_densityStatus = EDensityStatus.Empty; //Empty
            m_jobDataSourceMock.m_bCalledSetPolarizedModeForAJob = false;
            m_model.SetPolarizedModeForJob();
            Assert.IsTrue(m_jobDataSourceMock.m_bCalledSetPolarizedModeForAJob);

            m_polarizedInstrumentState.SetPolarized(true);
            m_jobInfoMock.m_bIsJobPolarized = true;
            m_jobColorBarInfoMock.m_densityStatus = EDensityStatus.Empty;
            m_jobDataSourceMock.m_bCalledSetPolarizedModeForAJob = false;
            m_model.SetPolarizedModeForJob();
            Assert.IsFalse(m_jobDataSourceMock.m_bCalledSetPolarizedModeForAJob);
            // The IsPolarized setter on JobInfoMock writes this same field, so this assertion also
            // shows the model left the already polarized job polarized.
            Assert.IsTrue(m_jobInfoMock.m_bIsJobPolarized);

            m_polarizedInstrumentState.SetPolarized(true);
            m_jobInfoMock.m_bIsJobPolarized = false;
            m_jobColorBarInfoMock.m_densityStatus = EDensityStatus.Polarized; //Non Empty
            m_jobDataSourceMock.m_bCalledSetPolarizedModeForAJob = false;
            m_model.SetPolarizedModeForJob();
            // A non-Empty density status blocks the write even though instrument and job differ.
            // The job's polarity field is also expected to stay false.
            Assert.IsFalse(m_jobDataSourceMock.m_bCalledSetPolarizedModeForAJob);
            Assert.IsFalse(m_jobInfoMock.m_bIsJobPolarized);

            m_polarizedInstrumentState.SetPolarized(false);
            m_jobInfoMock.m_bIsJobPolarized = false;
            m_jobColorBarInfoMock.m_densityStatus = EDensityStatus.Empty;  //Empty
            m_jobDataSourceMock.m_bCalledSetPolarizedModeForAJob = false;
            m_model.SetPolarizedModeForJob();
            // An unpolarized instrument with an unpolarized job and Empty status leads to no
            // write, and the job stays unpolarized.
            Assert.IsFalse(m_jobDataSourceMock.m_bCalledSetPolarizedModeForAJob);
            Assert.IsFalse(m_jobInfoMock.m_bIsJobPolarized);
        }

        /// <summary>
        /// IsInstrumentConnected must follow ReconnectConnectionMock.IsConnected for both values.
        /// The measurement request fake also implements IIsConnected but always returns false, so a
        /// true result can only come from the reconnect connection.
        /// </summary>
        [Test]
        public void TestEthernetConnectionStatus()
        {
            _reconnectConnectionMock.m_bIsConnected = false;
            Assert.AreEqual(_reconnectConnectionMock.m_bIsConnected, m_model.IsInstrumentConnected());

            _reconnectConnectionMock.m_bIsConnected = true;
            Assert.AreEqual(_reconnectConnectionMock.m_bIsConnected, m_model.IsInstrumentConnected());
        }

        /// <summary>
        /// IsProfileMeasurable is expected to pass the measurable fake's answer through for both
        /// values.
        /// </summary>
        [Test]
        public void TestIsProfileMeasurable()
        {
            m_jobMeasurableMock.m_bIsProfileMeasurable = true;
            Assert.IsTrue(m_model.IsProfileMeasurable());

            m_jobMeasurableMock.m_bIsProfileMeasurable = false;
            Assert.IsFalse(m_model.IsProfileMeasurable());
        }

        [Test]
        public void TestValidateApertureSize()
        {
            // Each pair sets the profiling target's aperture and what the business logic reports
            // for the instrument. Expected results: SMALL with SMALL true, MEDIUM with SMALL true,
            // MEDIUM with MEDIUM false, SMALL with DP false, LARGE with DP true. Matching sizes
            // alone therefore do not give true.
            m_jobProfilingMock.ProfilingTarget.Aperture = eApertureType.SMALL;
            m_profileBusinessLogic.GetInstrumentApertureSizeResult = EApertureSize.SMALL;
            Assert.IsTrue(m_model.ValidateApertureSize());

            m_jobProfilingMock.ProfilingTarget.Aperture = eApertureType.MEDIUM;
            m_profileBusinessLogic.GetInstrumentApertureSizeResult = EApertureSize.SMALL;
            Assert.IsTrue(m_model.ValidateApertureSize());

            m_jobProfilingMock.ProfilingTarget.Aperture = eApertureType.MEDIUM;
            m_profileBusinessLogic.GetInstrumentApertureSizeResult = EApertureSize.MEDIUM;
            Assert.IsFalse(m_model.ValidateApertureSize());

            m_jobProfilingMock.ProfilingTarget.Aperture = eApertureType.SMALL;
            m_profileBusinessLogic.GetInstrumentApertureSizeResult = EApertureSize.DP;
            Assert.IsFalse(m_model.ValidateApertureSize());

            m_jobProfilingMock.ProfilingTarget.Aperture = eApertureType.LARGE;
            m_profileBusinessLogic.GetInstrumentApertureSizeResult = EApertureSize.DP;
            Assert.IsTrue(m_model.ValidateApertureSize());

            m_jobProfilingMock.ProfilingTarget.Aperture = eApertureType.DP;
            // Patch width and height are set only for the DP target case. Against a MEDIUM
            // instrument this case is expected false. The target item is shared and mutated in
            // place, so these values stay on it afterwards.
            m_jobProfilingMock.ProfilingTarget.PatchWidth = 3.17646706;
            m_jobProfilingMock.ProfilingTarget.PatchHeight = 2.10;
            m_profileBusinessLogic.GetInstrumentApertureSizeResult = EApertureSize.MEDIUM;
            Assert.IsFalse(m_model.ValidateApertureSize());
        }

        /// <summary>
        /// ProfileRequested must be called exactly once with the window passed to RequestProfile.
        /// The fake ignores the launcher and status arguments and returns true.
        /// </summary>
        [Test]
        public void TestRequestProfile()
        {
            Win32WindowMock win32Window = new Win32WindowMock();

            m_model.RequestProfile(win32Window);
            // validate input parameter
            Assert.AreEqual(1, m_profileBusinessLogic.m_iProfileRequestedCalled);
            Assert.AreEqual(win32Window, m_profileBusinessLogic.m_parentIn);            
        }

        [Test]
        public void TestEnableStationButton()
        {
            // The test goes through true, false, true, so a model that ignored its argument or
            // always passed the same value fails one of the three checks.
            m_model.EnableStationButton(true);
            Assert.IsTrue(m_stationButtonPushedEnablerMock.m_bSetEnableStationButtonPushed);

            m_model.EnableStationButton(false);
            Assert.IsFalse(m_stationButtonPushedEnablerMock.m_bSetEnableStationButtonPushed);

            m_model.EnableStationButton(true);
            Assert.IsTrue(m_stationButtonPushedEnablerMock.m_bSetEnableStationButtonPushed);
        }

        /// <summary>
        /// This test builds two models by hand instead of using the one from SetUp, setting the
        /// density-only flag before each construction. The result therefore holds whether the model
        /// reads the flag when built or on each access. Both builds pass null for the TVF handler
        /// container and a plain SheetStateControllerMock, so reading DensityOnlyJob must not touch
        /// either.
        /// </summary>
        [Test]
        public void TestDensityOnlyJob()
        {
            m_jobDensityInfoMock.m_bDensityOnlyJob = true;
            m_model = new ToolBarBottomModel(m_deleteSheetModelMock, m_sheetsController,
                                          new SheetStateControllerMock(),
                                          m_sheetsTrackerMock, 
                                          new MeasurementRequestMock(), new PerfectingControllerMock(), 
                                          new SheetLoadingControllerMock(), m_jobLoadedMock, new PageUpDownMock(),
                                          m_jobMeasurableMock, _handheldConnectionStatus, 
                                          _reconnectConnectionMock, m_jobColorBarInfoMock, 
                                          _handheldConnectionLauncher, _instrumentConnectionLauncher,
                                          m_profileBusinessLogic, m_stationButtonPushedEnablerMock,
                                          m_jobDensityInfoMock, m_profilingDensityGeneratorMock,
                                          m_jobProfilingMock,
                                          m_jobInkWellsContainerMock,
                                          m_jobUpdaterMock, m_jobInfoMock,
                                          null,
                                          m_polarizedInstrumentState, m_jobDataSourceMock,
                                          m_jobMinusPaperMock,
                                          (PressToolOptionsFromIniFile)m_pressToolOptionsMock.MockInstance,
                                          (ATS2IniFile)m_ats2IniFileMock.MockInstance,
                                          (IConfigurationSettings)m_configurationSettingsMock.MockInstance,
                                          false,
                                          (IShiftToExpectedUpdater)_shiftToExpectedUpdaterMock.MockInstance,
                                          (IRecognitionInformation)_lockPatchInformationMock.MockInstance,
                                          m_applicationOptionsMock);
            // With the fake reporting a density-only job, the model built after that flag was set
            // is expected to report DensityOnlyJob true.
            Assert.IsTrue(m_model.DensityOnlyJob);

            // The second build repeats the first with the flag false and expects DensityOnlyJob to
            // follow it.
            m_jobDensityInfoMock.m_bDensityOnlyJob = false;
            m_model = new ToolBarBottomModel(m_deleteSheetModelMock, m_sheetsController, new SheetStateControllerMock(),                                          m_sheetsTrackerMock,
                                          new MeasurementRequestMock(), new PerfectingControllerMock(),
                                          new SheetLoadingControllerMock(), m_jobLoadedMock, new PageUpDownMock(),
                                          m_jobMeasurableMock, _handheldConnectionStatus,
                                          _reconnectConnectionMock, m_jobColorBarInfoMock,
                                          _handheldConnectionLauncher, _instrumentConnectionLauncher,
                                          m_profileBusinessLogic, m_stationButtonPushedEnablerMock,
                                          m_jobDensityInfoMock, m_profilingDensityGeneratorMock,
                                          m_jobProfilingMock,
                                          m_jobInkWellsContainerMock,
                                          m_jobUpdaterMock, m_jobInfoMock,
                                          null,
                                          m_polarizedInstrumentState, m_jobDataSourceMock,
                                          m_jobMinusPaperMock,
                                          (PressToolOptionsFromIniFile)m_pressToolOptionsMock.MockInstance,
                                          (ATS2IniFile)m_ats2IniFileMock.MockInstance,
                                          (IConfigurationSettings)m_configurationSettingsMock.MockInstance,
                                          false,
                                          (IShiftToExpectedUpdater)_shiftToExpectedUpdaterMock.MockInstance,
                                          (IRecognitionInformation)_lockPatchInformationMock.MockInstance,
                                          m_applicationOptionsMock);
            Assert.IsFalse(m_model.DensityOnlyJob);
        }


        /// <summary>
        /// The generator fake starts with an empty out-of-tolerance array. The model is expected to
        /// report valid whether DensityBtnDisabled is false or true. Once the fake returns one
        /// entry, the result turns false.
        /// </summary>
        [Test]
        public void TestIsProfileValidForMeasure()
        {
            m_jobProfilingMock.ProfilingEnvironment.DensityBtnDisabled = false;
            Assert.IsTrue(m_model.IsProfileValidForMeasure());

            m_jobProfilingMock.ProfilingEnvironment.DensityBtnDisabled = true;
            Assert.IsTrue(m_model.IsProfileValidForMeasure());

            m_profilingDensityGeneratorMock.m_profileOutOfToleranceInkWell = new ProfileOutOfToleranceInkWell[] {new ProfileOutOfToleranceInkWell(1,2,3,4,5)};
            Assert.IsFalse(m_model.IsProfileValidForMeasure());
        }

        [Test]
        public void TestGetInkUnitOutOfTolerance()
        {
            // A DensityRangeTolerance of 13 must reach GetInkUnitOutOfTolerance as the tolerance.
            // AreSame requires the model to return the very array the generator gave back.
            m_jobProfilingMock.ProfilingEnvironment.DensityRangeTolerance = 13;
            Assert.AreSame(m_profilingDensityGeneratorMock.m_profileOutOfToleranceInkWell, m_model.GetInkUnitOutOfTolerance());
            Assert.AreEqual(13, m_profilingDensityGeneratorMock.m_dDensitytolerance);
        }

        /// <summary>
        /// Sheet number 77 must reach the tracker unchanged, with no index shift. The updater must
        /// receive the same job info object, the ink wells from the container fake, and a front
        /// flag of false. PerfectingControllerMock.IsSheetFront also returns false.
        /// </summary>
        [Test]
        public void TestSetAsOKSheet()
        {
            m_model.SetAsOKSheet(77);

            Assert.AreEqual(77, m_sheetsTrackerMock.m_iOKSheetNumber);
            Assert.AreSame(m_jobInfoMock, m_jobUpdaterMock.m_jobInfo);
            Assert.AreSame(m_inkWellsInterface, m_jobUpdaterMock.m_inkWellsInterface);
            Assert.IsFalse(m_jobUpdaterMock.m_bIsFront);
        }

        [Test]
        public void TestCheckForPaperSettingsJobIsNotMinusPaper()
        {
            // For a job that is not minus-paper, the paper check is expected to pass, with the
            // color bar array left null.
            m_jobMinusPaperMock.m_bMinusPaperJob = false;
            Assert.IsTrue(m_model.CheckForPaperSettings());
        }

        [Test]
        public void TestCheckForPaperSettingsAlwaysUseJobPaperForCalculations()
        {
            //we should return true here, even though there is no paper patch
            ToolBarBottomModel toolBarBottomModel = SetUpModel(true);
            // SetUpModel(true) replaced m_jobMinusPaperMock and m_jobColorBarInfoMock, so these
            // writes reach only the new model, while m_model from SetUp keeps the earlier fakes.
            // The array holds one definition without a paper patch and a null entry.
            m_jobMinusPaperMock.m_bMinusPaperJob = true;

            m_jobColorBarInfoMock.m_arrayCbd = new ColorBarDefinition[2];
            m_jobColorBarInfoMock.m_arrayCbd[0] = new ColorBarDefinitionHasPaperMock(false);
            m_jobColorBarInfoMock.m_arrayCbd[1] = null;
            Assert.IsTrue(toolBarBottomModel.CheckForPaperSettings());
        }

        [Test]
        public void TestCheckForPaperSettingsNoPaperPatches()
        {
            // On a minus-paper job, one definition without a paper patch followed by a null entry
            // is expected to fail the check, with the flag false from SetUp.
            m_jobMinusPaperMock.m_bMinusPaperJob = true;

            m_jobColorBarInfoMock.m_arrayCbd = new ColorBarDefinition[2];
            m_jobColorBarInfoMock.m_arrayCbd[0] = new ColorBarDefinitionHasPaperMock(false);
            m_jobColorBarInfoMock.m_arrayCbd[1] = null;
            Assert.IsFalse(m_model.CheckForPaperSettings());
        }

        [Test]
        public void TestCheckForPaperSettingsWithPaperPatches()
        {
            // The same layout with a paper patch on the first definition is expected to pass, so
            // the null second entry must not break the check.
            m_jobMinusPaperMock.m_bMinusPaperJob = true;

            m_jobColorBarInfoMock.m_arrayCbd = new ColorBarDefinition[2];
            m_jobColorBarInfoMock.m_arrayCbd[0] = new ColorBarDefinitionHasPaperMock(true);
            m_jobColorBarInfoMock.m_arrayCbd[1] = null;
            Assert.IsTrue(m_model.CheckForPaperSettings());
        }

        [Test]
        public void TestCheckForPaperSettingsOneCBPaperPatcheSecondNoPaper()
        {
            // A paper patch on the second definition does not make up for its absence on the
            // first, and the check is expected to fail.
            m_jobMinusPaperMock.m_bMinusPaperJob = true;
            m_jobColorBarInfoMock.m_arrayCbd = new ColorBarDefinition[2];
            m_jobColorBarInfoMock.m_arrayCbd[0] = new ColorBarDefinitionHasPaperMock(false);
            m_jobColorBarInfoMock.m_arrayCbd[1] = new ColorBarDefinitionHasPaperMock(true);
            Assert.IsFalse(m_model.CheckForPaperSettings());
        }

        [Test]
        public void TestGetShowCheckForPaperSettingsWarningMessagebox()
        {
            // The options mock returns true from GetShowMinusPaperWarning, and the model is
            // expected to return that value.
            m_pressToolOptionsMock.ExpectAndReturn("GetShowMinusPaperWarning", true);
            Assert.IsTrue(m_model.GetShowCheckForPaperSettingsWarningMessagebox());
        }

        [Test]
        public void TestSetShowPaperSettingsWarningMessagebox()
        {
            // This expects SetShowMinusPaperSettingsWarning to be called with the value the model
            // was given, true here.
            m_pressToolOptionsMock.Expect("SetShowMinusPaperSettingsWarning", true);

            m_model.SetShowPaperSettingsWarningMessagebox(true);
        }

        [Test]
        public void TestCanUserSetOKSheetTVFOff()
        {
            // With TVF not on after scan, the user may set the OK sheet while every sheet fake is
            // at its defaults.
            m_ats2IniFileMock.ExpectAndReturn("GetIsTVFOnAfterScan", false);

            Assert.IsTrue(m_model.CanUserSetOKSheet());
        }

        [Test]
        public void TestCanUserSetOKSheetTVFOnThisSheetIsOKSheet()
        {
            // The current sheet sits at index 5, which is sheet number 6. Making 6 the OK sheet
            // means the current sheet already is it, and the expected answer is false.
            AssertCanUserSetOKSheet_OKSheetLogic(6, false);
        }

        [Test]
        public void TestCanUserSetOKSheetTVFOnDiffSheetIsOKSheet()
        {
            // The OK sheet is number 25 while the current sheet is number 6, so the user is
            // expected to be allowed to set it.
            AssertCanUserSetOKSheet_OKSheetLogic(25, true);
        }

        /// <summary>
        /// Turns TVF on after scan, marks an OK sheet with the given number, and puts the current
        /// sheet at index 5 with IsReflsAvailable true in a job that is not density-only. Only the
        /// OK sheet number varies between callers, so any change in the result comes from comparing
        /// it with the current sheet.
        /// </summary>
        private void AssertCanUserSetOKSheet_OKSheetLogic(int iOkSheetNumber, bool bExpectedCanUserSetOKSheet)
        {
            m_ats2IniFileMock.ExpectAndReturn("GetIsTVFOnAfterScan", true);

            m_sheetsTrackerMock.m_bHasOKSheet = true;
            m_sheetsTrackerMock.m_iGetOkSheetNumber = iOkSheetNumber;

            m_sheetsController.m_iGetCurrentIndex = 5;

            SheetMock sheetMock = new SheetMock();
            sheetMock.IsReflsAvailableResult = true;
            m_sheetsController.GetCurrentElementResult = sheetMock;
            m_jobDensityInfoMock.m_bDensityOnlyJob = false;
            Assert.AreEqual(bExpectedCanUserSetOKSheet, m_model.CanUserSetOKSheet());
        }

        [Test]
        public void TestCanUserSetOKSheetTVFOnNoReflsDenOnly()
        {
            // With TVF on, a density-only job is expected to allow setting the OK sheet even when
            // IsReflsAvailable is false on the current sheet.
            m_ats2IniFileMock.ExpectAndReturn("GetIsTVFOnAfterScan", true);

            SheetMock sheetMock = new SheetMock();
            sheetMock.IsReflsAvailableResult = false;
            m_sheetsController.GetCurrentElementResult = sheetMock;
            m_jobDensityInfoMock.m_bDensityOnlyJob = true;
            Assert.IsTrue(m_model.CanUserSetOKSheet());
        }

        [Test]
        public void TestCanUserSetOKSheetTVFOnNoReflsNotDenOnly()
        {
            // In a job that is not density-only, IsReflsAvailable false on the current sheet is
            // expected to block setting the OK sheet.
            AssertCanUserSetOKSheet_TVFOn_NotDenOnly(false);
        }

        [Test]
        public void TestCanUserSetOKSheetTVFOnWithReflsNotDenOnly()
        {
            // The same job with IsReflsAvailable true is expected to allow it.
            AssertCanUserSetOKSheet_TVFOn_NotDenOnly(true);
        }

        /// <summary>
        /// No OK sheet is marked here, since the tracker flag stays at its false default. The
        /// expected answer equals the IsReflsAvailable value passed in.
        /// </summary>
        private void AssertCanUserSetOKSheet_TVFOn_NotDenOnly(bool bReflsAvailable)
        {
            m_ats2IniFileMock.ExpectAndReturn("GetIsTVFOnAfterScan", true);

            SheetMock sheetMock = new SheetMock();
            sheetMock.IsReflsAvailableResult = bReflsAvailable;
            m_sheetsController.GetCurrentElementResult = sheetMock;
            m_jobDensityInfoMock.m_bDensityOnlyJob = false;
            Assert.AreEqual(bReflsAvailable, m_model.CanUserSetOKSheet());
        }

        /// <summary>
        /// HandleTVFFile must fetch the handler from the container and call Handle with the given
        /// activity and false.
        /// </summary>
        [Test]
        public void TestHandleTVF()
        {
            DynamicMock tvfFileHandlerMock = new DynamicMock(typeof(TVFFileHandler));
            m_tvfHandleContainerMock.ExpectAndReturn("GetTVFFileHandler", tvfFileHandlerMock.MockInstance);
            tvfFileHandlerMock.ExpectAndReturn("Handle", true, ETVFStartActivity.MAKE_SELECTED_OK_SHEET, false);

            m_model.HandleTVFFile(ETVFStartActivity.MAKE_SELECTED_OK_SHEET);

            tvfFileHandlerMock.Verify();
            VerifyMocks();
        }

        [Test]
        public void TestHandleTVFFileForSheetInfoSameActivity()
        {
            // Passing the same state twice is expected to throw ApplicationException before any
            // handler is fetched, and Assert.Fail guards against the call returning normally.
            m_tvfHandleContainerMock.ExpectNoCall("GetTVFFileHandler");

            try
            {
                m_model.HandleTVFFileForSheetInfo(ESheetState.Incomplete, ESheetState.Incomplete);
                Assert.Fail("Should have thrown");
            }
            catch (ApplicationException)
            {
            }

            VerifyMocks();
        }

        /// <summary>
        /// A change from Incomplete to OKSheet is expected to produce Handle with
        /// MAKE_SELECTED_OK_SHEET and false.
        /// </summary>
        [Test]
        public void TestHandleTVFFileForSheetInfoToOKSheetOutputsSetOKSheetTVF()
        {
            DynamicMock tvfFileHandlerMock = new DynamicMock(typeof(TVFFileHandler));
            m_tvfHandleContainerMock.ExpectAndReturn("GetTVFFileHandler", tvfFileHandlerMock.MockInstance);
            tvfFileHandlerMock.ExpectAndReturn("Handle", true, ETVFStartActivity.MAKE_SELECTED_OK_SHEET, false);

            m_model.HandleTVFFileForSheetInfo(ESheetState.Incomplete, ESheetState.OKSheet);

            tvfFileHandlerMock.Verify();
            VerifyMocks();
        }

        /// <summary>
        /// A change from OKSheet to Complete is expected to use MAKE_OK_SHEET, the same activity
        /// that deleting the OK sheet produces.
        /// </summary>
        [Test]
        public void TestHandleTVFFileForSheetInfoFromOKSheetOutputsDeleteOKSheetTVF()
        {
            DynamicMock tvfFileHandlerMock = new DynamicMock(typeof(TVFFileHandler));
            m_tvfHandleContainerMock.ExpectAndReturn("GetTVFFileHandler", tvfFileHandlerMock.MockInstance);
            tvfFileHandlerMock.ExpectAndReturn("Handle", true, ETVFStartActivity.MAKE_OK_SHEET, false);

            m_model.HandleTVFFileForSheetInfo(ESheetState.OKSheet, ESheetState.Complete);

            tvfFileHandlerMock.Verify();
            VerifyMocks();
        }

        /// <summary>
        /// Neither state is OKSheet, so the strict container mock fails the test if the model
        /// fetches a handler at all.
        /// </summary>
        [Test]
        public void TestHandleTVFFileForSheetInfoNonOKSheetStateNoTVFOutput()
        {
            // TVF gets output when it becomes or stops being the OK sheet only
            m_tvfHandleContainerMock.ExpectNoCall("GetTVFFileHandler");

            m_model.HandleTVFFileForSheetInfo(ESheetState.Incomplete, ESheetState.Complete);

            VerifyMocks();
        }

        /// <summary>
        /// Current index 12 must reach the tracker as sheet number 13, so the model adds one to the
        /// zero-based index. The memo is also written onto the current sheet object itself, and the
        /// tracker is expected to be called exactly once.
        /// </summary>
        [Test]
        public void TestUpdateSheetMemoForCurrentSheet()
        {
            SheetMock currentSheetMock = new SheetMock();
            m_sheetsController.GetCurrentElementResult = currentSheetMock;
            m_sheetsController.m_iGetCurrentIndex = 12;
            m_model.UpdateSheetMemoForCurrentSheet("This is a new Sheet memo");

            Assert.AreEqual("This is a new Sheet memo", currentSheetMock.SheetMemo);
            Assert.AreEqual(1, m_sheetsTrackerMock.SetSheetMemoCalled);
            Assert.AreEqual("This is a new Sheet memo", m_sheetsTrackerMock.SetSheetMemoSheetMemoParam);
            Assert.AreEqual(13, m_sheetsTrackerMock.SetSheetMemoSheetNumberParam);
            VerifyMocks();
        }

        /// <summary>
        /// CurrentSheetMemo is expected to read the memo from whatever sheet the iterator reports
        /// as current.
        /// </summary>
        [Test]
        public void TestCurrentSheetMemo()
        {
            SheetMock currentSheetMock = new SheetMock();
            currentSheetMock.SheetMemo = "Something is here";
            m_sheetsController.GetCurrentElementResult = currentSheetMock;

            Assert.AreEqual("Something is here", m_model.CurrentSheetMemo);
        }

        /// <summary>
        /// When there is no current sheet, the model is expected to return string.Empty rather than
        /// null.
        /// </summary>
        [Test]
        public void TestCurrentSheetMemoNoSheet()
        {
            m_sheetsController.GetCurrentElementResult = null;

            Assert.AreEqual(string.Empty, m_model.CurrentSheetMemo);
        }

        /// <summary>
        /// The test runs three cases: no current sheet, an empty memo and a non-empty memo. Only
        /// the last is expected true. The same sheet object is edited between the last two checks,
        /// so the model must read the memo on each call.
        /// </summary>
        [Test]
        public void TestDoesCurrentSheetHaveMemo()
        {
            m_sheetsController.GetCurrentElementResult = null;
            Assert.IsFalse(m_model.DoesCurrentSheetHaveMemo());

            SheetMock currentSheetMock = new SheetMock();
            currentSheetMock.SheetMemo = string.Empty;
            m_sheetsController.GetCurrentElementResult = currentSheetMock;
            Assert.IsFalse(m_model.DoesCurrentSheetHaveMemo());

            currentSheetMock.SheetMemo = "Something";
            Assert.IsTrue(m_model.DoesCurrentSheetHaveMemo());
        }

        #region Mocks

        /// <summary>
        /// Answers DensityOnlyJob from a public field that tests set before the model reads it.
        /// </summary>
        public class JobDensityInformationMock : IJobDensityInformation
        {
            public bool m_bDensityOnlyJob;
            public bool DensityOnlyJob
            {
                get
                {
                    return m_bDensityOnlyJob;
                }
            }
        }

        /// <summary>
        /// Subclasses the real tracker and overrides only what the tests need. OK sheet state comes
        /// from public fields, and SetSheetMemo records its call count and last arguments. Members
        /// not overridden run SheetsTracker's own code.
        /// </summary>
        public class SheetsTrackerMock : SheetsTracker
        {
            public int m_iOKSheetNumber;
            public bool m_bHasOKSheet = false;
            public int m_iGetOkSheetNumber;
            public int SetSheetMemoCalled = 0;
            public string SetSheetMemoSheetMemoParam;
            public int SetSheetMemoSheetNumberParam;

            /// <summary>
            /// Records the number passed by SetAsOKSheet in a separate field from the one
            /// GetOkSheetNumber returns, so setting an OK sheet through the model does not change
            /// what later queries report.
            /// </summary>
            public override void SetAsOkSheet(int iSheetNumber)
            {
                m_iOKSheetNumber = iSheetNumber;
            }

            public override bool HasOkSheet()
            {
                return m_bHasOKSheet;
            }

            public override int GetOkSheetNumber()
            {
                return m_iGetOkSheetNumber;
            }

            /// <summary>
            /// Counts calls and keeps only the last memo and sheet number, so a test asserting a
            /// count of one also proves no second call overwrote them.
            /// </summary>
            public override void SetSheetMemo(String sheetMemo, int sheetNumber)
            {
                SetSheetMemoCalled++;

                SetSheetMemoSheetMemoParam = sheetMemo;
                SetSheetMemoSheetNumberParam = sheetNumber;
            }
        }

        /// <summary>
        /// Iterator fake whose answers all come from public fields. By default it has no elements,
        /// starts at index 0, reports empty, has IsAnySideEmpty true and no current element.
        /// </summary>
        public class IteratorLoaderControllerMock : IteratorLoaderController
        {
            public int m_iNumberOfElements = 0;
            public int m_iStartIndex = 0;
            public bool m_bIsjobEmpty = true;
            public bool m_bIsjobAnySideNoEmpty = true;
            public IIsEmptyObject GetCurrentElementResult; 
            public int m_iGetCurrentIndex;
            public override int GetNumberOfElement()
            {
                return m_iNumberOfElements;
            }

            public override int GetStartIndex()
            {
                return m_iStartIndex;
            }

            public override bool IsEmpty()
            {
                return m_bIsjobEmpty;
            }

            public override bool IsAnySideEmpty()
            {
                return m_bIsjobAnySideNoEmpty;
            }

            /// <summary>
            /// Returns null unless a test assigns a sheet; the memo and CanUserSetOKSheet tests put
            /// a SheetMock here.
            /// </summary>
            public override IIsEmptyObject GetCurrentElement()
            {
                return GetCurrentElementResult;
            }

            public override int GetCurrentIndex()
            {
                return m_iGetCurrentIndex;
            }
        }

        /// <summary>
        /// An empty subclass that gives TestDensityOnlyJob a usable controller without NMock
        /// expectations.
        /// </summary>
        public class SheetStateControllerMock : SheetStateController
        {
        }

        /// <summary>
        /// Answers MinusPaperJob from a public field that the paper-check tests set.
        /// </summary>
        public class JobMinusPaperInformationMock : IJobMinusPaperInformation
        {
            public bool m_bMinusPaperJob;
            public bool MinusPaperJob
            {
                get
                {
                    return m_bMinusPaperJob;
                }
            }
        }

        /// <summary>
        /// Reports measurement requests as available and the connection as never connected. Adding
        /// or removing finished, started and aborted listeners does nothing. The post-measurement,
        /// final, pre-start, vacuum and cancel members throw NotImplementedException.
        /// </summary>
        public class MeasurementRequestMock : IMeasurementRequest, IIsConnected
        {
            public void ToggleVacuum()
            {
                throw new NotImplementedException();
            }

            public void ToggleFootPedalVacuum()
            {
                throw new NotImplementedException();
            }

            /// <summary>
            /// This class never raises either declared event.
            /// </summary>
            public event Action<bool> EndOfTierCompleted;

            public bool IsMeasurementRequestAvailable
            {
                get
                {
                    return true;
                }
            }

            public void RequestMeasurement()
            {
            }

            /// <summary>
            /// Always false, which is what lets the ethernet test tell this connection apart from
            /// ReconnectConnectionMock.
            /// </summary>
            public bool IsConnected()
            {
                return false;
            }

            public void AddMeasurementFinishedListener(MeasurementFinishedDelegate del)
            {
            }

            public void RemoveMeasurementFinishedListener(MeasurementFinishedDelegate del)
            {
            }

            public event PostMeasurementVerifierDelegate PostMeasurementVerifiers;

            public void AddPostMeasurementListener(PostMeasurementDelegate del)
            {
                throw new NotImplementedException();
            }

            public void RemovePostMeasurementListener(PostMeasurementDelegate del)
            {
                throw new NotImplementedException();
            }

            public void AddFinalMeasurementListener(GenericEventWithBoolHandler del)
            {
                throw new NotImplementedException();
            }

            public void RemoveFinalMeasurementListener(GenericEventWithBoolHandler del)
            {
                throw new NotImplementedException();
            }

            public void AddMeasurementStartedListener(MeasurementStartedDelegate del)
            {
            }

            public void RemoveMeasurementStartedListener(MeasurementStartedDelegate del)
            {
            }

            public void AddMeasurementAbortedListener(MeasurementAbortDelegate del)
            {
            }

            public void RemoveMeasurementAbortedListener(MeasurementAbortDelegate del)
            {
            }

            public void AddPreMeasurementStartedListener(GenericEventHandler e)
            {
                throw new NotImplementedException();
            }

            public void RemovePreMeasurementStartedListener(GenericEventHandler e)
            {
                throw new NotImplementedException();
            }

            public void CancelMeasurement()
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Reports not connected. RequestProfilePatches returns false, and the profiling listener
        /// members throw NotImplementedException.
        /// </summary>
        public class ProfileRequestMock : IProfileRequest, IIsConnected
        {
            public bool IsConnected()
            {
                return false;
            }

            public EApertureSize GetEApertureSize()
            {
                throw new NotImplementedException();
            }

            /// <summary>
            /// Returns false without writing to bIsAborted, so the caller's value is left as it
            /// was.
            /// </summary>
            public bool RequestProfilePatches(ProfileTarget expectedProfile, ref bool bIsAborted)
            {
                return false;
            }

            public void AddProfilingMeasurementFinishedListener(GenericEventHandler del)
            {
                throw new NotImplementedException();
            }

            public void RemoveProfilingMeasurementFinishedListener(GenericEventHandler del)
            {
                throw new NotImplementedException();
            }

            public void AddProfilingMeasurementStartedListener(ProfilingMeasurementStartedDelegate del)
            {
                throw new NotImplementedException();
            }

            public void RemoveProfilingMeasurementStartedListener(ProfilingMeasurementStartedDelegate del)
            {
                throw new NotImplementedException();
            }

            public void AddProfilingMeasurementAbortListener(GenericEventHandler del)
            {
                throw new NotImplementedException();
            }

            public void RemoveProfilingMeasurementAbortListener(GenericEventHandler del)
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Describes a press that is not perfecting and not on the front side; the load calls do
        /// nothing.
        /// </summary>
        public class PerfectingControllerMock : IPerfectingController
        {
            public void LoadFrontSideOfPerfectingPress(bool bInitiatedByUser)
            {
            }

            public void LoadBackSideOfPerfectingPress(bool bInitiatedByUser)
            {
            }

            public bool IsPerfecting()
            {
                return false;
            }

            public bool IsSheetFront()
            {
                return false;
            }
        }

        /// <summary>
        /// An empty subclass so the constructor gets a real SheetLoadingController instance.
        /// </summary>
        public class SheetLoadingControllerMock : SheetLoadingController
        {
        }

        /// <summary>
        /// Implements IJobLoaded with delegate add and remove that throw. FireJobLoadedEvent
        /// invokes JobLoadedEvent directly.
        /// </summary>
        public class JobMock : IJobLoaded
        {
            public void AddJobLoadedDelegate(JobLoadedDelegate del)
            {
                throw new NotImplementedException();
            }

            public void RemoveJobLoadedDelegate(JobLoadedDelegate del)
            {
                throw new NotImplementedException();
            }

            public event GenericEventHandler JobLoadedEvent;

            public event GenericEventHandler EmptyJobLoadedEvent;

            public void FireJobLoadedEvent()
            {
                JobLoadedEvent();
            }
        }

        /// <summary>
        /// Records the tolerance it is asked about and returns the array held in the field. The
        /// start location argument is not recorded.
        /// </summary>
        public class ProfilingDensityGeneratorMock : ProfilingDensityGenerator
        {
            public double m_dDensitytolerance;
            public ProfileOutOfToleranceInkWell[] m_profileOutOfToleranceInkWell = new ProfileOutOfToleranceInkWell[0];    //PressTool calls GetInkUnitOutOfTolerance()

            public override ProfileOutOfToleranceInkWell[] GetInkUnitOutOfTolerance(double dDensityTolerance, int iStartLocation)
            {
                m_dDensitytolerance = dDensityTolerance;
                return m_profileOutOfToleranceInkWell;
            }
        }

        /// <summary>
        /// An empty subclass passed to JobContainer's base constructor.
        /// </summary>
        public class MeasurementZoneValidatorMock : MeasurementZoneValidator
        {
        }

        /// <summary>
        /// A real JobContainer built with the given user error adder, a
        /// MeasurementZoneValidatorMock, and false or null for every other argument.
        /// </summary>
        public class JobLoadedMock : JobContainer
        {
            public JobLoadedMock(IUserErrorAdder userError): base(false, userError as ReceiverUserError, null, new MeasurementZoneValidatorMock(), false,
                                                                  false, null, null, null, null, null, false, null, 
                                                                  null, null, null, null, (FileLocationHelper)null, null, null, null, null, null)
            {
            }
            public DensityCollectorMap m_densityCollectormap;
            public double m_dDensityRange;
        }

        /// <summary>
        /// Reports that neither page up nor page down is possible, and drops any delegate handed to
        /// it.
        /// </summary>
        public class PageUpDownMock : IPageUpDown
        {
            public bool CanPageUp()
            {
                return false;
            }

            public bool CanPageDown()
            {
                return false;
            }

            public void AddPageUpDelegate(PageUpDelegate del)
            {
            }

            public void RemovePageUpDelegate(PageUpDelegate del)
            {
            }

            public void AddPageDownDelegate(PageDownDelegate del)
            {
            }

            public void RemovePageDownDelegate(PageDownDelegate del)
            {
            }
        }

        /// <summary>
        /// Discards every error it is given.
        /// </summary>
        public class AddUserErrorAdderMock : IUserErrorAdder
        {
            public void AddUserError(UserError error)
            {
            }

            public void AddUserError(string message, string stackTrace)
            {
            }
        }

        /// <summary>
        /// The job is never measurable, while profile measurability comes from the public field.
        /// </summary>
        public class JobMeasurableMock : IJobMeasurable
        {
            public bool m_bIsProfileMeasurable = false;

            public bool IsJobMeasurable()
            {
                return false;
            }

            public bool IsProfileMeasurable()
            {
                return m_bIsProfileMeasurable;
            }
        }

        /// <summary>
        /// Connection state comes from the public field, and the device is never reported as
        /// density-only.
        /// </summary>
        public class HandheldConnectionStatusMock : IHandheldConnectionStatus
        {
            public bool m_bHandheldConnected;

            public bool IsDeviceConnected
            {
                get { return m_bHandheldConnected; }
            }

            public bool IsDensityOnlyDevice
            {
                get { return false; }
            }
        }

        /// <summary>
        /// Returns a zero handle. Tests compare instances with AreEqual, which without an Equals
        /// override compares references.
        /// </summary>
        public class Win32WindowMock : IWin32Window
        {
            public IntPtr Handle
            {
                get
                {
                    return new IntPtr(0);
                }
            }
        }

        public class HandheldConnectionLauncherMock : HandheldConnectionLauncher
        {
            public IWin32Window m_owner = null;
            public Exception m_ex = null;
            public int m_iLaunchCalled;

            /// <summary>
            /// If m_ex is set, it is thrown before anything is recorded, so a failed launch leaves
            /// m_owner and the call count as they were.
            /// </summary>
            public override void Launch(IWin32Window owner)
            {
                if (null != m_ex)
                {
                    throw m_ex;
                }

                m_owner = owner;
                ++m_iLaunchCalled;
            }
        }

        public class IntelliTraxConnectionLauncherMock : IntelliTraxConnectionLauncher
        {
            public IWin32Window m_owner = null;
            public Exception m_ex = null;
            public int m_iLaunchCalled = 0;

            /// <summary>
            /// Follows the same throw-first pattern as the handheld launcher fake, recording the
            /// owner and counting calls.
            /// </summary>
            public override void Launch(IWin32Window owner)
            {
                if (null != m_ex)
                {
                    throw m_ex;
                }

                m_owner = owner;
                ++m_iLaunchCalled;
            }
        }

        /// <summary>
        /// IsConnected comes from the public field; the remaining connection members throw
        /// NotImplementedException.
        /// </summary>
        public class ReconnectConnectionMock : IReconnectConnection, IIsConnected
        {
            public bool m_bIsConnected = false;

            public bool IsConnected()
            {
                return m_bIsConnected;
            }

            public bool EstablishConnectionEthernet()
            {
                throw new NotImplementedException();
            }

            public bool GetEthernetConnection(string strInstrumentName, string strPort, ref int iReturnCode)
            {
                throw new NotImplementedException();
            }

            public bool Disconnect()
            {
                throw new NotImplementedException();
            }

            public void DestroyConnection()
            {
                throw new NotImplementedException();
            }

            public bool Reconnect(string strIPAddress, uint uiPort)
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// A real ColorBarDefinition whose IsPaperPatchPresent answer is fixed by the constructor
        /// argument. This lets the paper-check tests place definitions with and without paper
        /// patches.
        /// </summary>
        public class ColorBarDefinitionHasPaperMock : ColorBarDefinition
        {
            private readonly bool m_bHasPaper;

            public ColorBarDefinitionHasPaperMock(bool bHasPaper)
                : base("", EColorbarType.NormalColorBar, "", 5, 5, new ColorBarSegment(), new ApplicationOptionsMock())
            {
                m_bHasPaper = bHasPaper;
            }

            public override bool IsPaperPatchPresent()
            {
                return m_bHasPaper;
            }
        }

        /// <summary>
        /// Gives the model fixed color bar, ink wells, paper, illuminant and density status values.
        /// TestConstructor compares the model's properties against these. m_arrayCbd stays null
        /// until a paper-check test fills it, and m_densityStatus stays at the enum's default until
        /// a test sets it.
        /// </summary>
        public class JobColorBarInformationMock : IJobColorBarInformation
        {
            public ColorBarDefinition m_cbd = new ColorBarDefinition("Blah", EColorbarType.NormalColorBar, "Comments", 5, 5, new ColorBarSegment(), new ApplicationOptionsMock());
            public InkWellsInterface JobInkWellsResult = new InkWellsInterface(4, 13);
            public ColorData m_cdJobPaper = new ColorData(4, 3, 2, 1, EDensityStatus.Unpolarized);
            public EIllumObs m_jobIllumObs = EIllumObs.A;
            public int m_iGetColorBarTierIndex;
            public ColorBarDefinition[] m_arrayCbd;
            public EDensityStatus m_densityStatus;

            /// <summary>
            /// Records the requested tier index and always returns m_cbd, whatever index is asked
            /// for.
            /// </summary>
            public ColorBarDefinition GetCurrentSideJobColorBarDefinition(int iTierIndex)
            {
                m_iGetColorBarTierIndex = iTierIndex;
                return m_cbd;
            }

            public ColorBarDefinition[] GetCurrentSideJobColorBarDefinitions()
            {
                return m_arrayCbd;
            }

            public InkWellsInterface JobInkWells
            {
                get { return JobInkWellsResult; }
            }

            public ColorData CurrentSideJobPaper
            {
                get { return m_cdJobPaper; }
            }

            public EIllumObs JobIllumObs
            {
                get { return m_jobIllumObs; }
            }

            public EDensityStatus JobDensityStatus
            {
                get { return m_densityStatus; }
            }

            public ECalSpaceType GetCalibrationSpaceType()
            {
                throw new NotImplementedException();
            }

            public bool IsCurrentSideColorbarMultiStrip()
            {
                throw new NotImplementedException();
            }

            public bool AreZonesSpecifiedForEachColorbarStripOnCurrentSide()
            {
                throw new NotImplementedException();
            }

            public System.Collections.Generic.IList<float> FrontStartingZones { get; set; }

            public System.Collections.Generic.IList<float> BackStartingZones { get; set; }

            public System.Collections.Generic.IList<float> CurrentSideStartingZones { get; set; }

            public System.Collections.Generic.IList<bool> RotatedStrips { get; set; }

            public int ZoneCount
            {
                get { throw new NotImplementedException(); }
            }

            public double PressWidth
            {
                get { throw new NotImplementedException(); }
            }
        }

        /// <summary>
        /// ProfileRequested counts calls, keeps the parent window and returns true. The instrument
        /// aperture size comes from a public field set by the aperture test.
        /// </summary>
        public class ProfileBusinessLogicMock : ProfileBusinessLogic
        {
            public int m_iProfileRequestedCalled;
            public IWin32Window m_parentIn;
            public EApertureSize GetInstrumentApertureSizeResult;

            public override bool ProfileRequested(IWin32Window parent, HandheldConnectionLauncher hhConnectionLauncher, IHandheldConnectionStatus hhConnectionStatus)
            {
                ++m_iProfileRequestedCalled;
                m_parentIn = parent;

                return true;
            }


            public override EApertureSize GetInstrumentApertureSize()
            {
                return GetInstrumentApertureSizeResult;
            }
        }

        /// <summary>
        /// Only SetEnableStationButtonPushedForMeasurement records anything, keeping the last
        /// value. Every other member throws NotImplementedException.
        /// </summary>
        public class StationButtonPushedEnablerMock : IStationButtonPushedEnabler, ISimpleStationButtonPushedEnabler
        {
            public bool m_bSetEnableStationButtonPushed;

            public void AddPreMeasuredListener(MeasurementPreStartDelegate del)
            {
                throw new NotImplementedException();
            }

            public void SetEnableStationButtonPushedListeners(bool enableColorBarMeasurement, bool enableSpotMeasurement)
            {
                throw new NotImplementedException();
            }

            public void SetEnableStationButtonPushedForMeasurement(bool bEnabled)
            {
                m_bSetEnableStationButtonPushed = bEnabled;
            }

            public void AddStationButtonListener(GenericEventHandler del)
            {
                throw new NotImplementedException();
            }

            public void UserListener(AlraLio.XdsIII.UserEvent userEvent)
            {
                throw new NotImplementedException();
            }

            public void RemoveStationButtonListener(GenericEventHandler listener)
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The profiling target and environment are real item objects that tests change in place.
        /// The options property and GetIllumOBS throw NotImplementedException.
        /// </summary>
        public class JobProfileInfoMock : IJobProfileInfo
        {
            public ProfilingTargetItem m_profileTargetItem = new ProfilingTargetItem();
            public ProfilingEnvironmentItem m_profileEnv = new ProfilingEnvironmentItem();

            public ProfilingTargetItem ProfilingTarget
            {
                get { return m_profileTargetItem; }
                set { m_profileTargetItem = value; }
            }

            public ProfilingEnvironmentItem ProfilingEnvironment
            {
                get { return m_profileEnv; }
                set { m_profileEnv = value; }
            }

            public ProfilingOptionsItem ProfilingOptions
            {
                get { throw new NotImplementedException(); }
                set { throw new NotImplementedException(); }
            }

            public EIllumObs GetIllumOBS()
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the InkWellsInterface it was constructed with, so tests can check identity with
        /// AreSame.
        /// </summary>
        public class JobInkWellsContainerMock : IJobInkWellsContainer
        {
            public InkWellsInterface m_inkWells;

            public JobInkWellsContainerMock(InkWellsInterface inkWells)
            {
                m_inkWells = inkWells;
            }

            public InkWellsInterface JobInkWells
            {
                get { return m_inkWells; }
            }
        }

        /// <summary>
        /// Only UpdateInkWellsForMakeOK records its arguments. Every other update member throws
        /// NotImplementedException.
        /// </summary>
        public class JobUpdaterMock : IJobUpdater
        {
            public IJobInfo m_jobInfo;
            public InkWellsInterface m_inkWellsInterface;
            public bool m_bIsFront;

            public void UpdateColorBars(Job job)
            {
                throw new NotImplementedException();
            }

            public void UpdateSheets(Job job)
            {
                throw new NotImplementedException();
            }

            public void UpdatePressAndInks(Job job, System.Collections.ArrayList alInkWellChangeInstructionsFront, System.Collections.ArrayList alInkWellChangeInstructionsBack, System.Collections.ICollection coHandheldTargetColors)
            {
                throw new NotImplementedException();
            }

            public void UpdateSheetLength(IJobInfo jobInfo, double dSheetLength)
            {
                throw new NotImplementedException();
            }

            public void UpdateIsActualMode(IJobInfo jobInfo, bool bIsActualMode)
            {
                throw new NotImplementedException();
            }

            public void UpdateLockPatch(IJobInfo jobInfo, IJobSheetSide jobSheetSide, int iLockPatchIndex,
                                        double dLockPatchXPos, double dLockPatchYPos, bool bIsBottomBar)
            {
                throw new NotImplementedException();
            }

            public void UpdateInkKeyOnOffStatus(IJobInfo jobInfo, IJobSheetSide jobSheetSide,
                                                EPatchManagedStatus[][] arrInkKeyOnOffStatus)
            {
                throw new NotImplementedException();
            }

            public void UpdateWideToleranceFactor(Job job)
            {
                throw new NotImplementedException();
            }

            /// <summary>
            /// Keeps the last job info, ink wells and front flag for TestSetAsOKSheet to compare.
            /// </summary>
            public void UpdateInkWellsForMakeOK(IJobInfo jobInfo, InkWellsInterface inkWellsInterface,
                                                bool bIsFront)
            {
                m_jobInfo = jobInfo;
                m_inkWellsInterface = inkWellsInterface;
                m_bIsFront = bIsFront;
            }
        }

        /// <summary>
        /// Polarity is read and written through m_bIsJobPolarized, so a test can check afterwards
        /// whether the model changed it. The other getters return null, 0 or NoMatch, and the
        /// remaining flags throw NotImplementedException.
        /// </summary>
        public class JobInfoMock : IJobInfo, IJobInfoDB
        {
            public bool m_bIsJobPolarized;

            public int[] GetSheetSideIDs()
            {
                return null;
            }

            public EStandardType[] GetSheetSideStandardTypes()
            {
                return null;
            }

            public bool IsPolarized
            {
                get { return m_bIsJobPolarized; }
                set { m_bIsJobPolarized = value; }
            }

            public EStandardType CurrentSideStandardType
            {
                get { return EStandardType.NoMatch; }
            }

            public int GetJobID()
            {
                return 0;
            }

            public string GetJobName()
            {
                return null;
            }

            public string GetProjectName()
            {
                return null;
            }

            public ECalSpaceType GetCalibrationSpaceType()
            {
                throw new NotImplementedException();
            }

            public bool IsG7SubstrateCompJob
            {
                get { throw new NotImplementedException(); }
            }

            public bool IsNetProfilerJob
            {
                get { throw new NotImplementedException(); }
            }

            public bool IsRealPantoneLiveJob
            {
                get { throw new NotImplementedException(); }
            }
        }

        public class JobDataSourceMock : IJobDataSource
        {
            public bool GetScorecardServerLock(int jobID)
            {
                throw new NotImplementedException();
            }

            /// <summary>
            /// Set by SetPolarizedModeForAJob. TestSetPolarizedModeForJob clears it before each
            /// call.
            /// </summary>
            public bool m_bCalledSetPolarizedModeForAJob;

            public void LockJob(IJobInfoDB job)
            {
                throw new NotImplementedException();
            }

            public void UnlockJob(IJobInfoDB job)
            {
                throw new NotImplementedException();
            }

            public void LockJob(int jobID)
            {
                throw new NotImplementedException();
            }

            public void UnlockJob(int jobID)
            {
                throw new NotImplementedException();
            }

            public void DeleteJob(IJobInfoDB job)
            {
                throw new NotImplementedException();
            }

            public void DeleteJob(int jobID)
            {
                throw new NotImplementedException();
            }

            public IJobInfoDB GetIJobInfo(string strJobName, string strProjectName)
            {
                throw new NotImplementedException();
            }

            public void DeleteJob(string strProjectName, string strJobName)
            {
                throw new NotImplementedException();
            }

            public bool IsJobDensityOnlyJob(IJobInfoDB job)
            {
                throw new NotImplementedException();
            }

            public bool GetPolarizedModeForAJob(int iJobID)
            {
                throw new NotImplementedException();
            }

            /// <summary>
            /// Records only that a call happened; the job id and polarity value are ignored.
            /// </summary>
            public void SetPolarizedModeForAJob(int iJobID, bool bIsPolarized)
            {
                m_bCalledSetPolarizedModeForAJob = true;
            }

            public void RenameJob(int iJobID, string newJobName)
            {
                throw new NotImplementedException();
            }

            public void RenameProject(string projectName, string newProjectName)
            {
                throw new NotImplementedException();
            }


            public void SetStandardType(int iSheetSideID, EStandardType standardType)
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Keeps the sheet number passed to DeleteSheet so tests can check that the model forwarded
        /// it unchanged.
        /// </summary>
        public class DeleteSheetModelMock : DeleteSheetModel
        {
            public int m_iCurrentSheetNumber;
            public override void DeleteSheet(int iCurrentSheetNumber)
            {
                m_iCurrentSheetNumber = iCurrentSheetNumber;
            }
        }

        /// <summary>
        /// A real Sheet whose IsReflsAvailable answer comes from a public field. SheetMemo is
        /// inherited, and the memo tests read and write it.
        /// </summary>
        public class SheetMock : Sheet
        {
            public bool IsReflsAvailableResult = false;

            public override bool IsReflsAvailable()
            {
                return IsReflsAvailableResult;
            }
        }
        #endregion
    }
}
