/*
 * Unit tests for the top toolbar controller, driven only through the events and listeners it
 * subscribes to when it is built. SetUp builds hand-written recording fakes for the panel, main
 * frame, job setup controller, measurement request and station-button enabler. It uses NMock
 * dynamic mocks for the other collaborators and then builds the controller without keeping a
 * reference to it. Each test fires a panel click, a measurement start, finish or abort, or a
 * handler captured by a KeepObjectConstraint. It then checks the flags, fields and lists the fakes
 * recorded. NMock expectations are checked in TearDown, so a test can still fail after its asserts
 * pass if the controller skipped an expected call.
 */
using System;
using System.Collections;
using ATSII.Measurement;
using ATSII.UI;
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.Measurement;
using ATSIICore.Targets;
using NUnit.Framework;
using NMock;
using NMock.Constraints;
using AlraLio.Utility.NMock.Constraints;
using ATSII.ContinuousMeasurement;
using AlraLio.Utility;
using ATSIICore.Sheets;
using AlraLio.XdsIII;
using Handheld;

namespace ATSII
{
	/// <summary>
	/// NUnit runs SetUp before every test, so each test gets a fresh controller, fresh fakes and
	/// fresh mocks, and no recorded state carries over between tests.
	/// </summary>
	[TestFixture]
	public class ToolBarTopToolsControllerTest
	{
        /// <summary>
        /// Recording fake for the toolbar panel: the controller's enable and select writes land in
        /// its public fields and lists, and tests raise its click events through it.
        /// </summary>
        private PnlToolBarTopToolsMock m_pnlToolBarTopToolsMock;
        private MainFrmJobLoadedMock m_mainFrmJobLoadedMock;
        /// <summary>
        /// Fake whose OnJobInfoPanelClicked result is preset per test to choose between the new-job
        /// path and the no-new-job path.
        /// </summary>
        private JobSetupControllerMock m_jobSetupControllerMock;
        /// <summary>
        /// Fake that keeps the start, finish and abort listeners the controller registers, so a
        /// test can fire them in any order it needs.
        /// </summary>
        private MeasurementRequestMock m_measurementRequestMock;
        /// <summary>
        /// Records every enable or disable of station-button measurement in call order, so tests
        /// can check the disable-then-restore pairs.
        /// </summary>
        private StationButtonPushedEnablerMock m_stationButtonPushedEnablerMock;
        /// <summary>
        /// Mock for the measurement mode; the panel-click tests record its StationButtonMode reads
        /// and writes as expectations, which TearDown verifies.
        /// </summary>
        private Mock m_measurementModeMock;
        private IJobInfoMock m_jobInfoMock;
        /// <summary>
        /// Answers IsPerfecting and IsSheetFront, which together decide whether a finished
        /// measurement in CM mode re-enables the toolbar or leaves it disabled.
        /// </summary>
        private Mock m_perfectingControllerMock;
        private Mock m_cmModelMock;
        private Mock m_deleteSheetModelMock;
        /// <summary>
        /// Holds the delete-sheet-end handler the controller registers, so a test can invoke it as
        /// if deleting the top scan had ended.
        /// </summary>
        private KeepObjectConstraint m_deleteSheetEndListenerConstraint;
        /// <summary>
        /// Holds the handler the controller registers for retained top-side data, so a test can
        /// invoke it as if that data had been kept.
        /// </summary>
        private KeepObjectConstraint m_onCmTopSideDataRetainedConstraint;
        private DynamicMock m_mockIInstrumentDisconnect;
        /// <summary>
        /// Holds the instrument-disconnect handler the controller registers, so a test can simulate
        /// a disconnect.
        /// </summary>
        private KeepObjectConstraint m_onDisconnectConstraint;
        /// <summary>
        /// Answers IsDensityOnlyDevice, whose result decides whether the controller switches the
        /// measurement mode for a panel.
        /// </summary>
        private DynamicMock m_handheldConnectionStatusMock;
        /// <summary>
        /// Answers CheckIfPaperInfoAvailable on the new-job path of the job-info click.
        /// </summary>
        private DynamicMock m_paperInfoMonitor;
        private DynamicMock m_jobMock;
        /// <summary>
        /// Toolbar model mock; the job-info answers set just below are given with SetupResult, so
        /// they may be read any number of times or not at all.
        /// </summary>
        private DynamicMock m_toolBarTopToolsModelMock;

		[SetUp]
		public void SetUp()
		{
			// The hand-written fakes need no configuration: their flags start false and their
			// lists start empty.
			m_pnlToolBarTopToolsMock = new PnlToolBarTopToolsMock();
            m_mainFrmJobLoadedMock = new MainFrmJobLoadedMock();
			m_jobSetupControllerMock = new JobSetupControllerMock();
            m_measurementRequestMock = new MeasurementRequestMock();
            m_stationButtonPushedEnablerMock = new StationButtonPushedEnablerMock();
            m_jobInfoMock = new IJobInfoMock();

            // DynamicMock builds an object implementing the given type at run time; MockInstance
            // is that object, and Expect, ExpectAndReturn and SetupResult control its answers.
            m_perfectingControllerMock = new DynamicMock(typeof(IPerfectingController));
            m_cmModelMock = new DynamicMock(typeof(ICMModel));
            m_deleteSheetModelMock = new DynamicMock(typeof(IDeleteSheetModel));
            m_mockIInstrumentDisconnect = new DynamicMock(typeof(IInstrumentDisconnect));
            m_measurementModeMock = new DynamicMock(typeof(ICapricornMeasurementMode));
            m_handheldConnectionStatusMock = new DynamicMock(typeof(IHandheldConnectionStatus));
            m_paperInfoMonitor = new DynamicMock(typeof(IPaperInfoMonitor));
            // The job container holds a measurable job, whose measurement conditions the
            // controller shows after each measurement.
            m_jobMock = new DynamicMock(typeof(Job));
            m_jobMock.SetupResult("IsJobMeasurable", true);
            m_jobMock.SetupResult("IsJobDefaultJob", false);
            // Job info may be opened and is enabled whenever the toolbars are.
            m_toolBarTopToolsModelMock = new DynamicMock(typeof(IToolBarTopToolsModel));
            m_toolBarTopToolsModelMock.SetupResult("JobInfoButtonAllowed", true);
            m_toolBarTopToolsModelMock.SetupResult("JobInfoButtonEnabled", true);
            
            // The expectations for the listener registrations must be recorded before
            // construction, because the constructor makes those calls; recorded afterwards, they
            // would be unmet in TearDown and the captured handlers would stay empty.
            SetUpConstructorExpectations();

			// The controller is not stored: tests reach it only through the events and listeners
			// it subscribed to on the fakes and mocks passed here.
			new ToolBarTopToolsController(m_pnlToolBarTopToolsMock, 
										  m_mainFrmJobLoadedMock,
                                          m_jobSetupControllerMock,
                                          m_measurementRequestMock,
                                          m_stationButtonPushedEnablerMock,
                                          (ICapricornMeasurementMode) m_measurementModeMock.MockInstance,
                                          new JobContainerMock((Job) m_jobMock.MockInstance),
                                          (IPerfectingController) m_perfectingControllerMock.MockInstance,
                                          (ICMModel) m_cmModelMock.MockInstance,
                                          (IDeleteSheetModel) m_deleteSheetModelMock.MockInstance,
                                          (IInstrumentDisconnect) m_mockIInstrumentDisconnect.MockInstance,
                                          (IHandheldConnectionStatus) m_handheldConnectionStatusMock.MockInstance,
                                          (IPaperInfoMonitor) m_paperInfoMonitor.MockInstance,
                                          (IToolBarTopToolsModel) m_toolBarTopToolsModelMock.MockInstance
                                          );
		}

        /// <summary>
        /// These five mocks are verified. Any expectations left unmet on the handheld-status or
        /// paper-info mocks do not fail a test here.
        /// </summary>
        [TearDown]
        public void TearDown()
        {
            m_perfectingControllerMock.Verify();
            m_cmModelMock.Verify();
            m_deleteSheetModelMock.Verify();
            m_mockIInstrumentDisconnect.Verify();
            m_measurementModeMock.Verify();
        }

        private void SetUpConstructorExpectations()
        {
            // Each KeepObjectConstraint accepts an argument of the given delegate type and holds
            // it in EvalObject; passing it to Expect also makes that registration call required
            // when TearDown verifies the mock.
            m_deleteSheetEndListenerConstraint = new KeepObjectConstraint(typeof(GenericEventHandler));
            m_deleteSheetModelMock.Expect("AddDeleteSheetEndListener", m_deleteSheetEndListenerConstraint);
            m_onCmTopSideDataRetainedConstraint = new KeepObjectConstraint(typeof(GenericEventHandler));
            m_cmModelMock.Expect("AddTopSideDataRetainedHandler", m_onCmTopSideDataRetainedConstraint);
            // The disconnect listener has its own delegate type, so its constraint is typed
            // differently from the two GenericEventHandler constraints above.
            m_onDisconnectConstraint = new KeepObjectConstraint(typeof(InstrumentDisconnectDelegate));
            m_mockIInstrumentDisconnect.Expect("AddInstrumentDisconnectListener", m_onDisconnectConstraint);
        }
        
        [Test]
        public void test_ColorBarsPanelClicked()
        {
            // The two-entry lists below show the expected pairs: the panel is selected and then
            // deselected, and station-button measurement is disabled while the click is handled
            // and then re-enabled.
            m_pnlToolBarTopToolsMock.FireColorBarsPanelClicked();

            Assert.AreEqual(2, m_pnlToolBarTopToolsMock.m_PnlToolBarColorBarsSelected.Count);
            Assert.IsTrue((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarColorBarsSelected[0]);
            Assert.IsFalse((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarColorBarsSelected[1]);
            
            Assert.AreEqual(2, m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed.Count);
            Assert.IsFalse((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[0]);
            Assert.IsTrue((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[1]);
            // The click must also have been passed on to the job setup controller.
            Assert.IsTrue(m_jobSetupControllerMock.m_bOnColorBarsPanelClicked);
        }

        [Test]
        public void TestJobInfoPanelClickedNewJob()
        {
            // A true return means the job setup produced a new job, which adds a third deselect, a
            // third enable and a JobLoaded call to the usual pair of writes.
            m_jobSetupControllerMock.m_OnJobInfoPanelClickedRet = true;
            // On the new-job path the paper-info check is answered true.
            m_paperInfoMonitor.ExpectAndReturn("CheckIfPaperInfoAvailable", true);
            m_pnlToolBarTopToolsMock.FireJobInfoPanelClicked();

            // Worked sequence: selected true, false, false and enabled false, true, true; the
            // third entries are the extra writes made after the new job is loaded.
            Assert.AreEqual(3, m_pnlToolBarTopToolsMock.m_PnlToolBarJobInfoSelected.Count);
            Assert.IsTrue((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarJobInfoSelected[0]);
            Assert.IsFalse((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarJobInfoSelected[1]);
            Assert.IsFalse((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarJobInfoSelected[2]);
            
            Assert.AreEqual(3, m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed.Count);
            Assert.IsFalse((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[0]);
            Assert.IsTrue((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[1]);
            Assert.IsTrue((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[2]);

            Assert.IsTrue(m_jobSetupControllerMock.m_bOnJobInfoPanelClicked);
            Assert.IsTrue(m_mainFrmJobLoadedMock.m_JobLoaded);
        }

        [Test]
        public void TestJobInfoPanelClickedNoNewJob()
        {
            // False means no new job, so only the select/deselect and disable/enable pairs are
            // expected.
            m_jobSetupControllerMock.m_OnJobInfoPanelClickedRet = false;

            m_pnlToolBarTopToolsMock.FireJobInfoPanelClicked();

            Assert.AreEqual(2, m_pnlToolBarTopToolsMock.m_PnlToolBarJobInfoSelected.Count);
            Assert.IsTrue((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarJobInfoSelected[0]);
            Assert.IsFalse((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarJobInfoSelected[1]);

            Assert.AreEqual(2, m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed.Count);
            Assert.IsFalse((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[0]);
            Assert.IsTrue((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[1]);

            Assert.IsTrue(m_jobSetupControllerMock.m_bOnJobInfoPanelClicked);
            // Without a new job the main frame must not be told a job was loaded.
            Assert.IsFalse(m_mainFrmJobLoadedMock.m_JobLoaded);
        }

        [Test]
        public void TestPressAndInksPanelClickedSpotMeasurementModeEnabled()
        {
            // Full device and current mode SpotMeasurement: the expected sequence reads the mode,
            // writes SpotMeasurement for the panel, then writes the value that was read back.
            m_handheldConnectionStatusMock.ExpectAndReturn("IsDensityOnlyDevice", false);
            // ExpectAndReturn here is the property read; each Expect with a value is a property
            // write, and the writes are expected in the order recorded.
            m_measurementModeMock.ExpectAndReturn("StationButtonMode", EStationButtonMode.SpotMeasurement);
            m_measurementModeMock.Expect("StationButtonMode", EStationButtonMode.SpotMeasurement);
            m_measurementModeMock.Expect("StationButtonMode", EStationButtonMode.SpotMeasurement);

            m_pnlToolBarTopToolsMock.FirePressAndInksPanelClickedDelegate();

            Assert.AreEqual(2, m_pnlToolBarTopToolsMock.m_PnlToolBarPressAndInksSelected.Count);
            Assert.IsTrue((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarPressAndInksSelected[0]);
            Assert.IsFalse((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarPressAndInksSelected[1]);

            Assert.AreEqual(2, m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed.Count);
            // With a full device, station-button measurement stays enabled while the panel is
            // open, so both recorded entries are true.
            Assert.IsTrue((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[0]);
            Assert.IsTrue((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[1]);

            Assert.IsTrue(m_jobSetupControllerMock.m_bOnPressAndInksPanelClicked);
        }

        [Test]
        public void TestPressAndInksPanelClickedDensityOnlyHandheld()
        {
            // Density-only device: only one mode write is expected, and it carries the value that
            // was read, so no switch to a panel-specific mode is expected.
            m_handheldConnectionStatusMock.ExpectAndReturn("IsDensityOnlyDevice", true);
            m_measurementModeMock.ExpectAndReturn("StationButtonMode", EStationButtonMode.SpotMeasurement);
            m_measurementModeMock.Expect("StationButtonMode", EStationButtonMode.SpotMeasurement);

            m_pnlToolBarTopToolsMock.FirePressAndInksPanelClickedDelegate();

            Assert.AreEqual(2, m_pnlToolBarTopToolsMock.m_PnlToolBarPressAndInksSelected.Count);
            Assert.IsTrue((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarPressAndInksSelected[0]);
            Assert.IsFalse((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarPressAndInksSelected[1]);

            Assert.AreEqual(2, m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed.Count);
            // With a density-only device, measurement is disabled while the panel is open and
            // enabled again afterwards.
            Assert.IsFalse((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[0]);
            Assert.IsTrue((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[1]);

            Assert.IsTrue(m_jobSetupControllerMock.m_bOnPressAndInksPanelClicked);
        }

        [Test]
        public void TestPressAndInksPanelClickedSpotMeasurementModeDisabled()
        {
            m_handheldConnectionStatusMock.ExpectAndReturn("IsDensityOnlyDevice", false);
            // The read returns NotActive and the last write must be NotActive, which shows the
            // mode is restored from the value read rather than set to a fixed mode.
            m_measurementModeMock.ExpectAndReturn("StationButtonMode", EStationButtonMode.NotActive);
            m_measurementModeMock.Expect("StationButtonMode", EStationButtonMode.SpotMeasurement);
            m_measurementModeMock.Expect("StationButtonMode", EStationButtonMode.NotActive);

            m_pnlToolBarTopToolsMock.FirePressAndInksPanelClickedDelegate();

            Assert.AreEqual(2, m_pnlToolBarTopToolsMock.m_PnlToolBarPressAndInksSelected.Count);
            Assert.IsTrue((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarPressAndInksSelected[0]);
            Assert.IsFalse((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarPressAndInksSelected[1]);

            Assert.AreEqual(2, m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed.Count);
            Assert.IsTrue((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[0]);
            Assert.IsTrue((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[1]);

            Assert.IsTrue(m_jobSetupControllerMock.m_bOnPressAndInksPanelClicked);
        }

        [Test]
        public void TestSheetInfoPanelClickedSpotMeasurementModeEnabled()
        {
            // Sheet info switches to ColorBarMeasurement instead of SpotMeasurement, then restores
            // the value read, here SpotMeasurement.
            m_handheldConnectionStatusMock.ExpectAndReturn("IsDensityOnlyDevice", false);
            m_measurementModeMock.ExpectAndReturn("StationButtonMode", EStationButtonMode.SpotMeasurement);
            m_measurementModeMock.Expect("StationButtonMode", EStationButtonMode.ColorBarMeasurement);
            m_measurementModeMock.Expect("StationButtonMode", EStationButtonMode.SpotMeasurement);

            m_pnlToolBarTopToolsMock.FireSheetInfoPanelClicked();

            Assert.AreEqual(2, m_pnlToolBarTopToolsMock.m_PnlToolBarSheetInfoSelected.Count);
            Assert.IsTrue((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarSheetInfoSelected[0]);
            Assert.IsFalse((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarSheetInfoSelected[1]);

            Assert.AreEqual(2, m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed.Count);
            Assert.IsTrue((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[0]);
            Assert.IsTrue((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[1]);

            Assert.IsTrue(m_jobSetupControllerMock.m_bOnSheetInfoPanelClicked);
        }

        [Test]
        public void TestSheetInfoPanelClickedDensityOnlyHandlehd()
        {
            // The density-only case for sheet info: again a single write that carries the value
            // read, and no ColorBarMeasurement write.
            m_handheldConnectionStatusMock.ExpectAndReturn("IsDensityOnlyDevice", true);
            m_measurementModeMock.ExpectAndReturn("StationButtonMode", EStationButtonMode.SpotMeasurement);
            m_measurementModeMock.Expect("StationButtonMode", EStationButtonMode.SpotMeasurement);

            m_pnlToolBarTopToolsMock.FireSheetInfoPanelClicked();

            Assert.AreEqual(2, m_pnlToolBarTopToolsMock.m_PnlToolBarSheetInfoSelected.Count);
            Assert.IsTrue((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarSheetInfoSelected[0]);
            Assert.IsFalse((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarSheetInfoSelected[1]);

            Assert.AreEqual(2, m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed.Count);
            Assert.IsFalse((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[0]);
            Assert.IsTrue((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[1]);

            Assert.IsTrue(m_jobSetupControllerMock.m_bOnSheetInfoPanelClicked);
        }

        [Test]
        public void TestSheetInfoPanelClickedSpotMeasurementModeDisabled()
        {
            m_handheldConnectionStatusMock.ExpectAndReturn("IsDensityOnlyDevice", false);
            // Worked case: read NotActive, write ColorBarMeasurement for the panel, then write
            // NotActive back.
            m_measurementModeMock.ExpectAndReturn("StationButtonMode", EStationButtonMode.NotActive);
            m_measurementModeMock.Expect("StationButtonMode", EStationButtonMode.ColorBarMeasurement);
            m_measurementModeMock.Expect("StationButtonMode", EStationButtonMode.NotActive);

            m_pnlToolBarTopToolsMock.FireSheetInfoPanelClicked();

            Assert.AreEqual(2, m_pnlToolBarTopToolsMock.m_PnlToolBarSheetInfoSelected.Count);
            Assert.IsTrue((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarSheetInfoSelected[0]);
            Assert.IsFalse((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarSheetInfoSelected[1]);

            Assert.AreEqual(2, m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed.Count);
            Assert.IsTrue((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[0]);
            Assert.IsTrue((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[1]);

            Assert.IsTrue(m_jobSetupControllerMock.m_bOnSheetInfoPanelClicked);
        }

        [Test]
        public void test_TargetsPanelClicked()
        {
            // Targets follow the same pattern as color bars: select then deselect, disable then
            // enable, and a call to the job setup controller.
            m_pnlToolBarTopToolsMock.FireTargetsPanelClicked();

            Assert.AreEqual(2, m_pnlToolBarTopToolsMock.m_PnlToolBarTargetsSelected.Count);
            Assert.IsTrue((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarTargetsSelected[0]);
            Assert.IsFalse((bool)m_pnlToolBarTopToolsMock.m_PnlToolBarTargetsSelected[1]);
            
            Assert.AreEqual(2, m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed.Count);
            Assert.IsFalse((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[0]);
            Assert.IsTrue((bool)m_stationButtonPushedEnablerMock.m_SetEnableStationButtonPushed[1]);

            Assert.IsTrue(m_jobSetupControllerMock.m_bOnTargetsPanelClicked);
        }

        [Test]
        public void test_MeasurementStarted()
        {
            // Every panel starts enabled, so the asserts prove the start handler turned each one
            // off.
            m_pnlToolBarTopToolsMock.m_PnlToolBarColorBarsEnabled = true;
            m_pnlToolBarTopToolsMock.m_PnlToolBarJobInfoEnabled = true;
            m_pnlToolBarTopToolsMock.m_PnlToolBarSheetInfoEnabled = true;
            m_pnlToolBarTopToolsMock.m_PnlToolBarTargetsEnabled = true;
            m_pnlToolBarTopToolsMock.m_PnlToolBarPressAndInksEnabled = true;

            m_measurementRequestMock.FireMeasurementStartedDelegate();

            Assert.IsFalse(m_pnlToolBarTopToolsMock.m_PnlToolBarColorBarsEnabled);
            Assert.IsFalse(m_pnlToolBarTopToolsMock.m_PnlToolBarJobInfoEnabled);
            Assert.IsFalse(m_pnlToolBarTopToolsMock.m_PnlToolBarSheetInfoEnabled);
            Assert.IsFalse(m_pnlToolBarTopToolsMock.m_PnlToolBarTargetsEnabled);
            Assert.IsFalse(m_pnlToolBarTopToolsMock.m_PnlToolBarPressAndInksEnabled);
            // The panel itself must also be told that a measurement started.
            Assert.IsTrue(m_pnlToolBarTopToolsMock.m_bOnMeasurementStarted);
        }
		
        [Test]
        public void test_MeasurementFinished()
        {
            // SetupResult lets IsPerfecting be read any number of times without making the read
            // required; false takes the non-perfecting path, where finishing re-enables the
            // panels.
            m_perfectingControllerMock.SetupResult("IsPerfecting", false);
            // Every panel starts disabled, so the asserts show the finish handler enabled each
            // one.
            m_pnlToolBarTopToolsMock.m_PnlToolBarColorBarsEnabled = false;
            m_pnlToolBarTopToolsMock.m_PnlToolBarJobInfoEnabled = false;
            m_pnlToolBarTopToolsMock.m_PnlToolBarSheetInfoEnabled = false;
            m_pnlToolBarTopToolsMock.m_PnlToolBarTargetsEnabled = false;
            m_pnlToolBarTopToolsMock.m_PnlToolBarPressAndInksEnabled = false;
            m_pnlToolBarTopToolsMock.m_bPolarizedJobStatusShowIcon = false;
            m_jobInfoMock.IsPolarized = true;

            // Firing the finish event calls the listener the controller registered through
            // AddMeasurementFinishedListener.
            m_measurementRequestMock.FireMeasurementFinishedDelegate();
            
            Assert.IsTrue(m_pnlToolBarTopToolsMock.m_PnlToolBarColorBarsEnabled);
            Assert.IsTrue(m_pnlToolBarTopToolsMock.m_PnlToolBarJobInfoEnabled);
            Assert.IsTrue(m_pnlToolBarTopToolsMock.m_PnlToolBarSheetInfoEnabled);
            Assert.IsTrue(m_pnlToolBarTopToolsMock.m_PnlToolBarTargetsEnabled);
            Assert.IsTrue(m_pnlToolBarTopToolsMock.m_PnlToolBarPressAndInksEnabled);
        }
		
        [Test]
        public void test_MeasurementAborted()
        {
            m_perfectingControllerMock.SetupResult("IsPerfecting", false);
            m_pnlToolBarTopToolsMock.m_PnlToolBarColorBarsEnabled = false;
            m_pnlToolBarTopToolsMock.m_PnlToolBarJobInfoEnabled = false;
            m_pnlToolBarTopToolsMock.m_PnlToolBarSheetInfoEnabled = false;
            m_pnlToolBarTopToolsMock.m_PnlToolBarTargetsEnabled = false;
            m_pnlToolBarTopToolsMock.m_PnlToolBarPressAndInksEnabled = false;
            m_measurementRequestMock.FireMeasurementAbortedDelegate();
            
            Assert.IsTrue(m_pnlToolBarTopToolsMock.m_PnlToolBarColorBarsEnabled);
            Assert.IsTrue(m_pnlToolBarTopToolsMock.m_PnlToolBarJobInfoEnabled);
            Assert.IsTrue(m_pnlToolBarTopToolsMock.m_PnlToolBarSheetInfoEnabled);
            Assert.IsTrue(m_pnlToolBarTopToolsMock.m_PnlToolBarTargetsEnabled);
            Assert.IsTrue(m_pnlToolBarTopToolsMock.m_PnlToolBarPressAndInksEnabled);
        }

        [Test]
        public void test_CMMode_ChangePanelStateOnMeasurementFinished_TopAndBottomScans()
        {
            // Ends with the toolbar disabled after a front-side scan in CM mode while perfecting.
            AssertCMModeUIDisabled();
            // The next finish reports the back side, so the panels are expected to be enabled
            // again.
            m_perfectingControllerMock.ExpectAndReturn("IsSheetFront", false);

            m_measurementRequestMock.FireMeasurementFinishedDelegate();

            AssertUIEnabled(true);
        }

        [Test]
        public void test_CMMode_ChangePanelStateOnMeasurementFinished_DeleteTopScan()
        {
            // Invoking the captured delete-sheet-end handler, instead of a second scan, must also
            // re-enable the toolbar.
            AssertCMModeUIDisabled();

            ((GenericEventHandler)m_deleteSheetEndListenerConstraint.EvalObject).Invoke();

            AssertUIEnabled(true);
        }

        [Test]
        public void test_CMMode_ChangePanelStateOnMeasurementFinished_RetainTopScan()
        {
            // Invoking the captured retained-top-side handler must likewise re-enable the toolbar.
            AssertCMModeUIDisabled();

            ((GenericEventHandler)m_onCmTopSideDataRetainedConstraint.EvalObject).Invoke();
            
            AssertUIEnabled(true);
        }

        private void AssertCMModeUIDisabled()
        {
            // Panels start enabled, IsPerfecting answers true, and a single IsSheetFront read
            // answers true.
            SetUpCMModeUIEnabled();

            // CM mode on, combined with a front-side finish while perfecting, is the case in which
            // the toolbar must stay disabled after finishing.
            m_cmModelMock.SetupResult("CMModeEnabled", true);

            // Start disables the panels; the finish then reads IsSheetFront and so uses up the
            // expectation recorded in SetUpCMModeUIEnabled.
            m_measurementRequestMock.FireMeasurementStartedDelegate();
            m_measurementRequestMock.FireMeasurementFinishedDelegate();

            AssertUIEnabled(false);
        }

        [Test]
        public void test_MeasurementAbortedInCMMode()
        {
            // The IsSheetFront expectation recorded here is verified in TearDown, so starting and
            // aborting together must read it for the test to pass.
            SetUpCMModeUIEnabled();
            m_cmModelMock.SetupResult("CMModeEnabled", true);

            m_measurementRequestMock.FireMeasurementStartedDelegate();
            // Unlike a front-side finish, an abort re-enables the panels even in CM mode.
            m_measurementRequestMock.FireMeasurementAbortedDelegate();
            
            AssertUIEnabled(true);
        }

        /// <summary>
        /// Puts all five panels in the enabled state and records the perfecting answers that the
        /// CM-mode tests rely on.
        /// </summary>
        private void SetUpCMModeUIEnabled()
        {
            m_pnlToolBarTopToolsMock.m_PnlToolBarColorBarsEnabled = true;
            m_pnlToolBarTopToolsMock.m_PnlToolBarJobInfoEnabled = true;
            m_pnlToolBarTopToolsMock.m_PnlToolBarPressAndInksEnabled = true;
            m_pnlToolBarTopToolsMock.m_PnlToolBarSheetInfoEnabled = true;
            m_pnlToolBarTopToolsMock.m_PnlToolBarTargetsEnabled = true;
            // IsSheetFront is a one-time expectation returning true, so any later finish needs its
            // own expectation, as in the top-and-bottom test, which adds one returning false.
            m_perfectingControllerMock.SetupResult("IsPerfecting", true);
            m_perfectingControllerMock.ExpectAndReturn("IsSheetFront", true);
        }

        /// <summary>
        /// Checks all five panel flags against one value; it reads fields, so it reflects the last
        /// write by either the controller or the test.
        /// </summary>
        private void AssertUIEnabled(bool bEnabled)
        {
            Assert.AreEqual(bEnabled, m_pnlToolBarTopToolsMock.m_PnlToolBarColorBarsEnabled);
            Assert.AreEqual(bEnabled, m_pnlToolBarTopToolsMock.m_PnlToolBarJobInfoEnabled);
            Assert.AreEqual(bEnabled, m_pnlToolBarTopToolsMock.m_PnlToolBarPressAndInksEnabled);
            Assert.AreEqual(bEnabled, m_pnlToolBarTopToolsMock.m_PnlToolBarSheetInfoEnabled);
            Assert.AreEqual(bEnabled, m_pnlToolBarTopToolsMock.m_PnlToolBarTargetsEnabled);
        }

        [Test]
        public void test_DisconnectFired()
        {
            // The disconnect handler captured at construction must re-enable a toolbar left
            // disabled in CM mode.
            AssertCMModeUIDisabled();
            ((InstrumentDisconnectDelegate)m_onDisconnectConstraint.EvalObject).Invoke();
            AssertUIEnabled(true);
        }

        #region Mock Classes
        /// <summary>
        /// Enabled setters keep only the last value written, while Selected setters append, so
        /// tests can check every select and deselect in order.
        /// </summary>
        public class PnlToolBarTopToolsMock : IPnlToolBarTopTools
        {
            public bool m_PnlToolBarPressAndInksEnabled;
            public bool m_PnlToolBarColorBarsEnabled;
            public bool m_PnlToolBarTargetsEnabled;
            public bool m_PnlToolBarSheetInfoEnabled;
            public bool m_PnlToolBarJobInfoEnabled;
            public bool m_bPolarizedJobStatusShowIcon;
            public bool m_bOnMeasurementStarted;
            public ArrayList m_PnlToolBarPressAndInksSelected = new ArrayList();
            public ArrayList m_PnlToolBarColorBarsSelected    = new ArrayList();
            public ArrayList m_PnlToolBarTargetsSelected      = new ArrayList();
            public ArrayList m_PnlToolBarSheetInfoSelected    = new ArrayList();
            public ArrayList m_PnlToolBarJobInfoSelected      = new ArrayList();


            /// <summary>
            /// The controller subscribes to these click events; the Fire methods below raise them.
            /// </summary>
            public event System.Action      ColorBarsPanelClicked;
            public event System.Action        JobInfoPanelClicked;
            public event System.Action   PressAndInksPanelClicked;
            public event System.Action      SheetInfoPanelClicked;
            public event System.Action        TargetsPanelClicked;
            
            /// <summary>
            /// Raising does nothing when no handler is subscribed, so a controller that did not
            /// subscribe shows up only through the asserts that follow.
            /// </summary>
            public virtual void FireColorBarsPanelClicked()
            {
                if (ColorBarsPanelClicked != null)
                {
                    ColorBarsPanelClicked();
                }
            }
            public virtual void FireJobInfoPanelClicked()
            {
                if (JobInfoPanelClicked != null)
                {
                    JobInfoPanelClicked();
                }
            }
            public virtual void FirePressAndInksPanelClickedDelegate()
            {
                if (PressAndInksPanelClicked != null)
                {
                    PressAndInksPanelClicked();
                }
            }
            public virtual void FireSheetInfoPanelClicked()
            {
                if (SheetInfoPanelClicked != null)
                {
                    SheetInfoPanelClicked();
                }
            }
            public virtual void FireTargetsPanelClicked()
            {
                if (TargetsPanelClicked != null)
                {
                    TargetsPanelClicked();
                }
            }

            public bool PnlToolBarPressAndInksEnabled
            {
                set { m_PnlToolBarPressAndInksEnabled = value; }
            }
            public bool PnlToolBarColorBarsEnabled
            {
                set { m_PnlToolBarColorBarsEnabled = value; }
            }
            public bool PnlToolBarTargetsEnabled
            {
                set { m_PnlToolBarTargetsEnabled = value; }
            }
            public bool PnlToolBarSheetInfoEnabled
            {
                set { m_PnlToolBarSheetInfoEnabled = value; }
            }
            public bool PnlToolBarJobInfoEnabled
            {
                set { m_PnlToolBarJobInfoEnabled = value; }
            }
            /// <summary>
            /// Each write is appended rather than stored: writing true then false leaves the list
            /// as true, false.
            /// </summary>
            public bool PnlToolBarPressAndInksSelected
            {
                set { m_PnlToolBarPressAndInksSelected.Add(value); }
            }
            public bool PnlToolBarColorBarsSelected
            {
                set { m_PnlToolBarColorBarsSelected.Add(value); }
            }
            public bool PnlToolBarTargetsSelected
            {
                set { m_PnlToolBarTargetsSelected.Add(value); }
            }

            public bool PnlToolBarSheetInfoSelected
            {
                set { m_PnlToolBarSheetInfoSelected.Add(value); }
            }

            public bool PnlToolBarJobInfoSelected
            {
                set { m_PnlToolBarJobInfoSelected.Add(value); }
            }

            public bool PolarizedStatus
            {
                set { m_bPolarizedJobStatusShowIcon = value; }
            }

            /// <summary>
            /// Sets the flag that the start test asserts on.
            /// </summary>
            public void OnMeasurementStarted()
            {
                m_bOnMeasurementStarted = true;
            }

            /// <summary>
            /// Hold the measurement conditions the controller writes to the panel, each overwritten
            /// by the latest write.
            /// </summary>
            public AlraLio.ColorEnumerations.DeviceMeasurementCondition m_JobColorimetricMeasurementCondition;
            public AlraLio.ColorEnumerations.DeviceMeasurementCondition m_JobDensitometricMeasurementCondition;

            public AlraLio.ColorEnumerations.DeviceMeasurementCondition JobColorimetricMeasurementCondition
            {
                set { m_JobColorimetricMeasurementCondition = value; }
            }

            public AlraLio.ColorEnumerations.DeviceMeasurementCondition JobDensitometricMeasurementCondition
            {
                set { m_JobDensitometricMeasurementCondition = value; }
            }
        }

        /// <summary>
        /// Records whether the controller told the main frame that a job was loaded.
        /// </summary>
        public class MainFrmJobLoadedMock : IMainFrmJobLoaded
        {
            public bool m_JobLoaded;

            public void JobLoaded()
            {
                m_JobLoaded = true;
            }
        }

        /// <summary>
        /// Sets one flag per handled panel click, so tests can check that the controller passed
        /// each click on.
        /// </summary>
        public class JobSetupControllerMock : IJobSetupController
        {
            public bool m_bOnSheetInfoPanelClicked;
            public bool m_bOnTargetsPanelClicked;
            public bool m_bOnColorBarsPanelClicked;
            public bool m_bOnJobInfoPanelClicked;
            public bool m_OnJobInfoPanelClickedRet;
            public bool m_bOnPressAndInksPanelClicked;

            public void OnSheetInfoPanelClicked()
            {
                m_bOnSheetInfoPanelClicked = true;
            }
            public void OnTargetsPanelClicked()
            {
                m_bOnTargetsPanelClicked = true;
            }
            public void OnColorBarsPanelClicked()
            {
                m_bOnColorBarsPanelClicked = true;
            }
            /// <summary>
            /// Returns whatever the test preset, which decides whether the controller takes the
            /// new-job path.
            /// </summary>
            public bool OnJobInfoPanelClicked()
            {
                m_bOnJobInfoPanelClicked = true;
                return m_OnJobInfoPanelClickedRet;
            }
            public void OnPressAndInksPanelClicked()
            {
                m_bOnPressAndInksPanelClicked = true;
            }
        }

        /// <summary>
        /// Keeps the start, abort and finish listeners the controller adds in private events, each
        /// raised by its Fire method; most other members throw NotImplementedException, so a call
        /// to them during a test throws.
        /// </summary>
        public class MeasurementRequestMock : IMeasurementRequest, IIsConnected
        {
            private event MeasurementStartedDelegate evtMeasurementStartedDelegate;
            public virtual void FireMeasurementStartedDelegate()
            {
                if (evtMeasurementStartedDelegate != null)
                {
                    evtMeasurementStartedDelegate();
                }
            }

            private event MeasurementAbortDelegate eAborting;
            public virtual void FireMeasurementAbortedDelegate()
            {
                if (eAborting != null)
                {
                    eAborting();
                }
            }

            private event MeasurementFinishedDelegate MeasurementFinished;
            public virtual void FireMeasurementFinishedDelegate()
            {
                if (MeasurementFinished != null)
                {
                    MeasurementFinished();
                }
            }

            public bool IsMeasurementRequestAvailable
            {
                get 
                {
                    throw new NotImplementedException();
                }
            }

            public void RequestMeasurement()
            {
                throw new NotImplementedException();
            }

            public bool IsConnected()
            {
                throw new NotImplementedException();
            }

            public bool GetIsPolarized()
            {
                throw new NotImplementedException();
            }
            /// <summary>
            /// Each registration adds the delegate again, so registering the same listener twice
            /// would make it run twice per fire.
            /// </summary>
            public void AddMeasurementFinishedListener(MeasurementFinishedDelegate del)
            {
                MeasurementFinished += del;
            }

            public void RemoveMeasurementFinishedListener(MeasurementFinishedDelegate del)
            {
                throw new NotImplementedException();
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
                evtMeasurementStartedDelegate += del;
            }

            public void RemoveMeasurementStartedListener(MeasurementStartedDelegate del)
            {
                throw new NotImplementedException();
            }

            public void AddMeasurementAbortedListener(MeasurementAbortDelegate del)
            {
                eAborting += del;
            }

            public void RemoveMeasurementAbortedListener(MeasurementAbortDelegate del)
            {
                throw new NotImplementedException();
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

            public void ToggleVacuum()
            {
                throw new NotImplementedException();
            }

            public void ToggleFootPedalVacuum()
            {
                throw new NotImplementedException();
            }

            /// <summary>
            /// Both adding and removing a handler throw NotImplementedException.
            /// </summary>
            public event Action<bool> EndOfTierCompleted
            {
                add { throw new NotImplementedException(); }
                remove { throw new NotImplementedException(); }
            }
        }

        /// <summary>
        /// Records each SetEnableStationButtonPushedForMeasurement value in call order; the other
        /// members throw if the controller calls them.
        /// </summary>
        public class StationButtonPushedEnablerMock : IStationButtonPushedEnabler, ISimpleStationButtonPushedEnabler
        {
            public ArrayList m_SetEnableStationButtonPushed = new ArrayList();

            public void AddPreMeasuredListener(MeasurementPreStartDelegate del)
            {
                throw new NotImplementedException();
            }

            #region IStationButtonPushedEnabler Members
			
            public void SetEnableStationButtonPushedListeners(bool enableColorBarMeasurement, bool enableSpotMeasurement)
            {
                throw new NotImplementedException();
            }
			
            public void SetEnableStationButtonPushedForMeasurement(bool bEnabled)
            {
                m_SetEnableStationButtonPushed.Add(bEnabled);
            }
			
            public void AddStationButtonListener(GenericEventHandler del)
            {
                throw new NotImplementedException();
            }
			
            public void UserListener(UserEvent userEvent)
            {
                throw new NotImplementedException();
            }

            public void RemoveStationButtonListener(GenericEventHandler listener)
            {
                throw new NotImplementedException();
            }
            #endregion
        }

        /// <summary>
        /// A job container holding the given job and nothing else (nothing is built).
        /// </summary>
        public class JobContainerMock : JobContainer
        {
            public JobContainerMock(Job job)
                : base(false, null, null, null, false, false, null, null, null, null, null, false, null,
                       null, null, null, null, (FileLocationHelper)null, null, null, null, null, null)
            {
                // The job set here is the one configured in SetUp to report itself measurable and
                // not the default job.
                Job = job;
            }
        }

        /// <summary>
        /// IsPolarized is backed by a field that tests can set, and CurrentSideStandardType returns
        /// the enum's default value; the other members throw if called.
        /// </summary>
        public class IJobInfoMock : IJobInfo, IJobInfoDB
        {
            public bool m_bIsJobPolarized;

            public string GetJobName()
            {
                throw new NotImplementedException();
            }

            public string GetProjectName()
            {
                throw new NotImplementedException();
            }

            public int GetJobID()
            {
                throw new NotImplementedException();
            }

            public int[] GetSheetSideIDs()
            {
                throw new NotImplementedException();
            }

            public EStandardType[] GetSheetSideStandardTypes()
            {
                throw new NotImplementedException();
            }

            public bool IsPolarized
            {
                get { return m_bIsJobPolarized; }
                set { m_bIsJobPolarized = value; }
            }

            public EStandardType CurrentSideStandardType
            {
                get { return new EStandardType(); }
            }

            public AlraLio.ColorEnumerations.ECalSpaceType GetCalibrationSpaceType()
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
        #endregion
	}
}
