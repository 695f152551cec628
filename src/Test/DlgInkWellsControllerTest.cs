/*
 * Tests DlgInkWellsController by building it against hand-written subclasses of its view, business
 * logic and message shower, plus NMock dynamic mocks for its other collaborators. SetUp points the
 * shared ini file holder at a test ini file, then creates the process-wide job container and loads
 * a mock job into it. Teardown verifies the mocks, then unloads the job and restores the previous
 * ini file. Each test that builds a controller first records the expected
 * ConfigureHandheldListener call, whose constraint keeps the handheld callback the controller
 * registers. The measurement tests invoke that callback with a two-reading event and read back
 * what the business logic mock captured.
 */
using System.Collections;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Targets;
using ATSIICore.Jobs;
using ATSIICore.Util;
using ATSII.InkWells;
using GenericGUI;
using Handheld;
using AlraLio.UI;
using AlraLio.UI.Scalable;
using AlraLio.UI.Scalable.Form;
using NMock;
using NMock.Constraints;
using NUnit.Framework;
using System.Windows.Forms;

using System.Collections.Generic;
using AlraLio.ColorContainer;
using AlraLio.ColorEnumerations;
using ATSII.View.JobSetup.PressInks;
using AlraLio.ColorLibIII;
using AlraLio.Utility.IniFile;
using AlraLio.Utility.NMock;
using AlraLio.Utility.NMock.Constraints;
using AlraLio.Utility.Application;
using ATSIICore.Density;
using ATSIICore.Errors;
using ATSIICore.Jobs.Profile;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Measurement.ZoneControl.ZonePositionHandler;
using ATSIICore.OutputGenerator;
using ATSIICore.Profiling;
using ATSII.JobLoading;
using ATSII.Measurement;
using ATSII.Measurement.IntelliTrax;
using ATSII.SheetInfo;
using ATSII.XYPosition;

namespace ATSII.Test
{
	/// <summary>
	/// NUnit runs SetUp before each test and Teardown after it, so the mock fields below are
	/// rebuilt for every test and never carry expectations from one test to the next.
	/// </summary>
	[TestFixture]
	public class DlgInkWellsControllerTest {
		// members
		private DlgInkWellsMock			m_dlgInkWellsMock;
		/// <summary>
		/// Strict, and no expectations are recorded on it in these tests, so any call the
		/// controller makes on the job validator fails the test.
		/// </summary>
		private DynamicMock				m_jobValidatorMock;
		/// <summary>
		/// Strict: only calls recorded with Expect are allowed, and Teardown's Verify fails if a
		/// recorded call was never made.
		/// </summary>
		private DynamicMock				m_handheldEventHelperMock;
		/// <summary>
		/// Expectations are recorded only in the renaming tests; Teardown's Verify then fails if
		/// the controller never reads the renaming option.
		/// </summary>
		private DynamicMock				m_pressToolOptionsMock;
		/// <summary>
		/// Holds the HandheldDelegate the controller hands to ConfigureHandheldListener; tests cast
		/// its EvalObject back to the delegate and invoke it to deliver a measurement.
		/// SetUpConstructorExpectations replaces it each time it runs.
		/// </summary>
		private KeepObjectConstraint	m_handheldEventConstraint;
		/// <summary>
		/// Set by CreateController; tests set its inputs and read the OnNewMeasurement arguments it
		/// captured.
		/// </summary>
		private InkWellsBusinessLogicMock	m_inkwellsBusinessLogic;
		/// <summary>
		/// Set by CreateController; records whether the rename popup was shown and scripts the name
		/// it returns.
		/// </summary>
		private ShowerMock				m_showerMock;
        private AlraLioDynamicMock m_selectionMock;
		/// <summary>
		/// The same instance is passed to the controller and to the ConfigureHandheldListener
		/// expectation, so the expected argument matches the one the controller forwards.
		/// </summary>
		private ATS2IniFile				m_ats2IniFile;
		/// <summary>
		/// Shared with the controller and the listener expectation for the same reason as the ini
		/// file.
		/// </summary>
		private InstrumentOptions		m_instrumentOptions;
		/// <summary>
		/// Answers through SetupResult in SetUp, so its calls are neither expected nor verified.
		/// </summary>
		private AlraLioDynamicMock m_spotMeasurementControllerMock;
		/// <summary>
		/// Its MockInstance goes both to the controller and to the listener expectation, so the two
		/// match.
		/// </summary>
		private AlraLioDynamicMock m_calSpaceTypeMock;
		private AlraLioDynamicMock m_measurementConditionsMock;
		/// <summary>
		/// Whatever the shared helper held before SetUp; Teardown puts it back in a finally block
		/// so later fixtures see it unchanged.
		/// </summary>
		private ATS2IniFile				m_previousAts2IniFile;

		/// <summary>
		/// SetUp.
		/// </summary>
		[SetUp]
		public void SetUp() {

            // Create ini file based objects.
            TestingINIFileFactory factory = new TestingINIFileFactory();
            // Both objects are read from the testing factory's ini files, not the installed ones.
            m_ats2IniFile = new ATS2IniFile(factory);
            m_instrumentOptions = new InstrumentOptions(factory);

            // Mocks the concrete options class; its MockInstance is cast to
            // PressToolOptionsFromIniFile when the controller is built.
            m_pressToolOptionsMock = new AlraLioDynamicMock(typeof(PressToolOptionsFromIniFile));
            // Create JobValidator Mock.
			m_jobValidatorMock = new AlraLioDynamicMock(typeof(JobValidator));
			m_jobValidatorMock.Strict = true;

			// Create HandheldEventHelper Mock.
			m_handheldEventHelperMock = new AlraLioDynamicMock(typeof(IHandheldEventHelper));
			m_handheldEventHelperMock.Strict = true;
            m_selectionMock = new AlraLioDynamicMock(typeof(IInkWellsSelectionModel));
			// The handheld in use meets the job's measurement conditions and needs no further
			// readings, so a handheld measurement goes straight to the ink well.
			m_spotMeasurementControllerMock = new AlraLioDynamicMock(typeof(ATSII.Handheld.IMxSpotMeasurementController));
			// SetupResult answers for any arguments of the listed types, any number of times, and
			// Teardown never verifies this mock.
			m_spotMeasurementControllerMock.SetupResult("DoesDeviceSupportJobRequirements", true, typeof(DeviceMeasurementCondition), typeof(DeviceMeasurementCondition));
			m_spotMeasurementControllerMock.SetupResult("DoesJobRequireAdditionalMeasurements", false, typeof(EventHandheld), typeof(DeviceMeasurementCondition), typeof(DeviceMeasurementCondition));
			m_calSpaceTypeMock = new AlraLioDynamicMock(typeof(ICurrentSystemCalSpaceType));
			m_measurementConditionsMock = new AlraLioDynamicMock(typeof(ICurrentMeasurementConditionHolder));

			// The controller asks the process-wide job container whether the job is locked by its
			// scorecard at every ink well selection, so the container is made as the program makes
			// it and holds the job the program starts with (the mock job, not locked).
			m_previousAts2IniFile = ATSIIAppsHelper.GetATS2IniFile();
			// Installed before the graphs and the job container are built, so everything created
			// below that reads the shared ini file gets the test one.
			ATSIIAppsHelper.SetATS2IniFile(m_ats2IniFile);
			GraphManager.InitializeGraphs();
			PressToolOptionsFromIniFile pressToolOptions = new PressToolOptionsFromIniFile(factory);
			EApplicationType applicationType = ApplicationOptions.ApplicationType;
			// The application type picks the configuration settings, and those decide whether file
			// locations are set up as density-only.
			IConfigurationSettings configurationSettings = ConfigurationSettingsFactory.GetConfigurationSettings(applicationType);
			FileLocationHelper fileLocationHelper = new FileLocationHelper(false, applicationType, configurationSettings.IsDensityOnly());
			// Optics follow the polarized-system setting of the test instrument options.
			IInstrumentOpticsType opticsType = new SheetInfoBusinessLogic.OpticsType(m_instrumentOptions.IsPolarizedSystem());
			// Built with the test ini file, instrument options and press tool options, and with
			// fresh ShowerMock instances, so container messages never reach a real window.
			JobContainer.CreateJobContainer(new ReceiverUserError(),
				new PressToolDefaultsContainer(System.IO.Path.Combine(fileLocationHelper.GetIniFileDirectory(), "PressToolDefaults.dat")),
				new MeasurementZoneValidator(new MeasuredZoneErrorHandler(new ShowerMock())), false, false, null,
				new DefaultManualTrackingPositions(false, new IniBasedManualTrackingPositions(pressToolOptions),
					new IniBasedManualTrackingPositions(pressToolOptions)),
				new FileWriterCLFFactory(), new JobAndDensityInfoHolderFactory(), new FileWriterCLFUtility(),
				new SheetAverages(), m_instrumentOptions.GetIsHandheldSpectroEye(), new ShowerMock(), null, opticsType,
				new ITXSolidColorbarResultHandler(), m_ats2IniFile, pressToolOptions, fileLocationHelper,
				new EditableTargetsRules(pressToolOptions), new SheetKeyUpdater(), m_instrumentOptions, null, null);
			// The job comes from JobLoaderMock using the same options, settings and ini file as
			// the container, and Init hands it to the container.
			JobContainer.Init(new JobLoaderMock(pressToolOptions).CreateJob("Mock Job", "Mock Job", "", false, applicationType,
				configurationSettings, opticsType, pressToolOptions, m_ats2IniFile));
		}

		[TearDown]
		public void Teardown() {
			// The cleanup sits in finally so a failing Verify still unloads the job and restores
			// the ini file; otherwise the next test's SetUp would start from this test's container
			// state.
			try {
				// Verify the mocks.
				m_jobValidatorMock.Verify();
				m_handheldEventHelperMock.Verify();
				m_selectionMock.Verify();
				m_pressToolOptionsMock.Verify();
			}
			finally {
				// The container can't be dropped; its job is unloaded, as the program does before
				// another job is loaded (no job lock was taken, so none is released).
				JobContainer.GetInstance().UnloadJob(false);
				ATSIIAppsHelper.SetATS2IniFile(m_previousAts2IniFile);
			}
		}

		// Mirror logic of DlgInkWellsController.AreChangesMade
		private static bool IsChangesMade(ICollection alInkWellChangeInstructionsFront, ICollection alInkWellChangeInstructionsBack) {
			// True when either side holds at least one instruction, and null and empty both count
			// as no change. Example: front null and back holding one item gives false || true =
			// true.
			return (IsChangesMadeFront(alInkWellChangeInstructionsFront) || IsChangesMadeBack(alInkWellChangeInstructionsBack));
		}

		// Mirror logic of DlgInkWellsController.AreChangesMadeFront
		private static bool IsChangesMadeFront(ICollection alInkWellChangeInstructionsFront) {
			// The null check comes first, so Count is never read on a null collection.
			return (alInkWellChangeInstructionsFront != null && (alInkWellChangeInstructionsFront.Count > 0));
		}

		// Mirror logic of DlgInkWellsController.AreChangesMadeback
		private static bool IsChangesMadeBack(ICollection alInkWellChangeInstructionsBack) {
			// Same rule as the front: null or empty gives false.
			return (alInkWellChangeInstructionsBack != null && (alInkWellChangeInstructionsBack.Count > 0));
		}

		// Make sure all the possible cases are correct
		[Test]
		public void TestAreChangesMade() {

			// The constructor calls ConfigureHandheldListener on the strict helper mock, so this
			// expectation must exist first; Teardown then verifies the call was made.
			SetUpConstructorExpectations();

			// The controller is built only so the constructor expectation is consumed; the
			// assertions below run on this class's static helpers.
			new DlgInkWellsController( new DlgInkWellsMock(), new InkWellsBusinessLogicMock(), (ATSII.Handheld.IMxSpotMeasurementController)m_spotMeasurementControllerMock.MockInstance, new ShowerMock(), new PressAndInkShowerMock(),
                (JobValidator)m_jobValidatorMock.MockInstance,
                (IHandheldEventHelper)m_handheldEventHelperMock.MockInstance,
                (IInkWellsSelectionModel)m_selectionMock.MockInstance,
                (PressToolOptionsFromIniFile)m_pressToolOptionsMock.MockInstance, m_instrumentOptions, m_ats2IniFile,
                (ICurrentSystemCalSpaceType)m_calSpaceTypeMock.MockInstance, (ICurrentMeasurementConditionHolder)m_measurementConditionsMock.MockInstance);

			// start with two nulls
			ArrayList front = null;
			// The cases below cover null, empty and non-empty on each side, alone and in pairs.
			ArrayList back = null;

			// null is always false
			Assert.IsFalse(IsChangesMade(front, back));

			// null is not more true in the top as well
			back = new ArrayList();
			Assert.IsFalse(IsChangesMade(front, back));

            // null is not more true in the back as well
            front = new ArrayList();
			back = null;
			Assert.IsFalse(IsChangesMade(front, back));

			// empty is false on the top
			front = new ArrayList();
			back = new ArrayList();
			Assert.IsFalse(IsChangesMade(front, back));

			// not empty in the top is true
			front = new ArrayList();
			front.Add(new object());
			back = null;
			// One item in front with a null back: true || false gives true.
			Assert.IsTrue(IsChangesMade(front, back));

			// not empty in the bottom is true
			front = null;
			back = new ArrayList();
			back.Add(new object());
			Assert.IsTrue(IsChangesMade(front, back));

			// not empty in top and empty bottom is true
			front = new ArrayList();
			front.Add(new object());
			back = new ArrayList();
			Assert.IsTrue(IsChangesMade(front, back));

			// not empty in bottom and empty top is true
			front = new ArrayList();
			back = new ArrayList();
			back.Add(new object());
			Assert.IsTrue(IsChangesMade(front, back));

			// not empty in bottom and top is true
			front = new ArrayList();
			front.Add(new object());
			back = new ArrayList();
			back.Add(new object());
			Assert.IsTrue(IsChangesMade(front, back));

			// not empty in bottom and top is true with more items
			front = new ArrayList();
			front.Add(new object());
			front.Add(new object());
			front.Add(new object());
			back = new ArrayList();
			back.Add(new object());
			back.Add(new object());
			// Only Count > 0 matters, so 3 front items and 2 back items give the same result as
			// one each.
			Assert.IsTrue(IsChangesMade(front, back));
			
		}

		[Test]
		public void TestFirstLibrarySelected()
		{
			// The business logic mock offers a single library, "Default Library".
			CreateController();

			// DlgInkWellsMock stores the index passed to SelectLibraryIndex, so this reads the
			// library index the controller picked.
			Assert.AreEqual(0, m_dlgInkWellsMock.m_iSelectedLibraryIndex);

		}

		/// <summary>
		/// Records the constructor expectation before constructing, then stores the fresh view,
		/// business logic and shower in fields so tests can drive and inspect them.
		/// </summary>
		private DlgInkWellsController CreateController() {
			SetUpConstructorExpectations();

			m_dlgInkWellsMock = new DlgInkWellsMock();
			m_inkwellsBusinessLogic = new InkWellsBusinessLogicMock();
			m_showerMock = new ShowerMock();

			return new DlgInkWellsController(m_dlgInkWellsMock, m_inkwellsBusinessLogic,
                (ATSII.Handheld.IMxSpotMeasurementController)m_spotMeasurementControllerMock.MockInstance, m_showerMock, new PressAndInkShowerMock(), 
                (JobValidator)m_jobValidatorMock.MockInstance,
                (IHandheldEventHelper)m_handheldEventHelperMock.MockInstance,
                (IInkWellsSelectionModel)m_selectionMock.MockInstance,
                (PressToolOptionsFromIniFile)m_pressToolOptionsMock.MockInstance, m_instrumentOptions, m_ats2IniFile,
                (ICurrentSystemCalSpaceType)m_calSpaceTypeMock.MockInstance, (ICurrentMeasurementConditionHolder)m_measurementConditionsMock.MockInstance);
		}

		[Test]
		public void TestDisposeHandheldMeasurementReset() {
			// set up constructor test
			DlgInkWellsController dlgInkWellsController = CreateController();

			// Checks the constructor's ConfigureHandheldListener call before the Dispose
			// expectation is added, so a failure here points at construction and not at Dispose.
			m_handheldEventHelperMock.Verify();

			// set the expectation for the dispose test
			m_handheldEventHelperMock.Expect("RemoveHandheldListener", new IsTypeOf(typeof(HandheldDelegate)));

			// test the dispose method
			dlgInkWellsController.Dispose();
		}

		private void SetUpConstructorExpectations() {
			// Setup Handheld Event Helper expectations.
			m_handheldEventConstraint = new KeepObjectConstraint(typeof(HandheldDelegate));
			// The first argument is kept by the constraint and the next three are checked only by
			// type. The last five must equal the exact objects given to the controller, which is
			// why the same fields are used in both places.
			m_handheldEventHelperMock.Expect("ConfigureHandheldListener", m_handheldEventConstraint,
							new IsTypeOf(typeof(ErrorEventHandler)),
							new IsTypeOf(typeof(IWin32Window)),
							new IsTypeOf(typeof(IKeyCallThrough)), m_instrumentOptions,
							m_calSpaceTypeMock.MockInstance, m_measurementConditionsMock.MockInstance, m_ats2IniFile);
		}

		[Test]
		public void TestOnHandleMeasurementRenamingHandheldNotAllowed() {
			// set up controller
			CreateController();
			// Selects top ink well 2; the measurement below is expected to arrive at the business
			// logic as ink well 2 with the front flag true.
			this.m_dlgInkWellsMock.FireInkWellSelected(2, "Color", "Group", true);

			// create a handheld measurement for ink well 2
			double[] darrHandheldRef = {
									   1.00,    
									   1.00,       
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,      
									   1.00,      
									   1.00,      
									   1.00,       
									   1.00,       
									   1.00,       
									   1.00,       
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00
								   };
			// Its values differ from the first array's, so the assertions can tell the M0 and
			// polarized readings apart.
			double[] darrHandheldPolRef = {
									   3.00,    
									   3.00,       
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,      
									   3.00,      
									   3.00,      
									   3.00,       
									   3.00,       
									   3.00,       
									   3.00,       
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00
								   };
			// One reading under M0 and the polarized one under M3 (P).
			EventHandheld eventHandheld = new EventHandheld(new List<HandheldData> {
				new HandheldData(darrHandheldRef, ECalSpaceType.XRGA, DeviceMeasurementCondition.M0, DeviceMeasurementCondition.M0),
				new HandheldData(darrHandheldPolRef, ECalSpaceType.XRGA, DeviceMeasurementCondition.M3, DeviceMeasurementCondition.M3) });

			// set stuff for helper
			this.m_inkwellsBusinessLogic.m_bIsRenamingHandheldScanAllowed = false;
			// With the option read as false, the controller must not open the name popup. The
			// expectation also makes Teardown fail if the option is never read.
			this.m_pressToolOptionsMock.ExpectAndReturn("GetIsRenamingHandheldScanAllowed", false);

			// fire the measurement
			Assert.IsTrue(((HandheldDelegate) this.m_handheldEventConstraint.EvalObject).Invoke(eventHandheld));

			// make sure that the dialog for handheld renaming isn't called
			Assert.IsFalse(this.m_showerMock.m_bPopupVirtualKeyboardCalled);

			// ok now make sure the params were OK for the call to InkWellsBusinessLogic
			Assert.AreSame(darrHandheldRef, this.m_inkwellsBusinessLogic.OnNewMeasurementReflsParam);
			Assert.AreSame(darrHandheldPolRef, this.m_inkwellsBusinessLogic.OnNewMeasurementPolReflsParam);
			Assert.AreEqual(2, this.m_inkwellsBusinessLogic.OnNewMeasurementInkWellNumberParam);
			// Identity is asserted with AreSame, so the business logic must receive the very
			// arrays placed in the event. The well number 2 and front true come from the
			// FireInkWellSelected call above.
			Assert.AreEqual(true, this.m_inkwellsBusinessLogic.OnNewMeasurementIsFrontParam);
		}

		[Test]
		public void TestOnHandleMeasurementRenamingHandheldAllowed() {
			// set up controller
			CreateController();
			this.m_dlgInkWellsMock.FireInkWellSelected(2, "Color", "Group", true);

			// create a handheld measurement for ink well 2
			double[] darrHandheldRef = {
									   1.00,    
									   1.00,       
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,      
									   1.00,      
									   1.00,      
									   1.00,       
									   1.00,       
									   1.00,       
									   1.00,       
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00,    
									   1.00
								   };
			double[] darrHandheldPolRef = {
									   3.00,    
									   3.00,       
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,      
									   3.00,      
									   3.00,      
									   3.00,       
									   3.00,       
									   3.00,       
									   3.00,       
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00,    
									   3.00
								   };
			// One reading under M0 and the polarized one under M3 (P).
			EventHandheld eventHandheld = new EventHandheld(new List<HandheldData> {
				new HandheldData(darrHandheldRef, ECalSpaceType.XRGA, DeviceMeasurementCondition.M0, DeviceMeasurementCondition.M0),
				new HandheldData(darrHandheldPolRef, ECalSpaceType.XRGA, DeviceMeasurementCondition.M3, DeviceMeasurementCondition.M3) });

			// set stuff for helper
			this.m_inkwellsBusinessLogic.m_bIsRenamingHandheldScanAllowed = true;
			// The popup returns this name, and the controller is expected to pass it on as the
			// target color name.
			this.m_showerMock.m_strPopupVirtualKeyboardReturn = "Custom Name";
			// With the option true, the controller must show the popup before handing the
			// measurement to the business logic.
			this.m_pressToolOptionsMock.ExpectAndReturn("GetIsRenamingHandheldScanAllowed", true);

			// fire the measurement
			Assert.IsTrue(((HandheldDelegate) this.m_handheldEventConstraint.EvalObject).Invoke(eventHandheld));

			// make sure that the dialog for handheld renaming was called
			Assert.IsTrue(this.m_showerMock.m_bPopupVirtualKeyboardCalled);

			// ok now make sure the params were OK for the call to InkWellsBusinessLogic
			Assert.AreSame(darrHandheldRef, this.m_inkwellsBusinessLogic.OnNewMeasurementReflsParam);
			Assert.AreSame(darrHandheldPolRef, this.m_inkwellsBusinessLogic.OnNewMeasurementPolReflsParam);
			Assert.AreEqual(2, this.m_inkwellsBusinessLogic.OnNewMeasurementInkWellNumberParam);
			Assert.AreEqual(true, this.m_inkwellsBusinessLogic.OnNewMeasurementIsFrontParam);
			// The scripted popup result arrives as the strTCName argument of OnNewMeasurement.
			Assert.AreEqual("Custom Name", this.m_inkwellsBusinessLogic.OnNewMeasurementTCNameParam);
		}

		/// <summary>
		/// Class to mock the Shower
		/// </summary>
		public class ShowerMock : Shower {
			/// <summary>
			/// Returned by PopupVirtualKeyboard; null unless a test sets it.
			/// </summary>
			public string m_strPopupVirtualKeyboardReturn;
			/// <summary>
			/// Set by PopupVirtualKeyboard, so a test can tell whether the controller asked for a
			/// name.
			/// </summary>
			public bool m_bPopupVirtualKeyboardCalled;

			/// <summary>
			/// The cast binds the null owner to the IWin32Window constructor of Shower.
			/// </summary>
			public ShowerMock() : base((IWin32Window)null) {
			}

			/// <summary>
			/// Records the call and returns the scripted name instead of showing a keyboard,
			/// whatever title or default is passed.
			/// </summary>
			public override string PopupVirtualKeyboard(string strTitle, string strDefaultValue) {
				this.m_bPopupVirtualKeyboardCalled = true;
				return this.m_strPopupVirtualKeyboardReturn;
			}
		}

		/// <summary>
		/// Class to mock the SaveAndOpenTargetWarningShower
		/// </summary>
		public class PressAndInkShowerMock : SaveAndOpenTargetWarningShower {
			/// <summary>
			/// Adds no overrides; it exists only so the controller can be given a shower without an
			/// owner window.
			/// </summary>
			public PressAndInkShowerMock() : base((IWin32Window)null) {
			}
		}

		/// <summary>
		/// Class to mock the Dialog
		/// </summary>
		public class DlgInkWellsMock : FrmPressInks {

			//For Testing Library Selection
			public int m_iSelectedLibraryIndex;

			/// <summary>
			/// The overrides below have empty bodies, so the controller's calls into the view
			/// change nothing, apart from SelectLibraryIndex, which records its argument.
			/// </summary>
			public DlgInkWellsMock() : base(false) {
			}

			//
			// DlgInkWells methods follow.
			//
			public override void LoadInkWell(int iInkWellNumber, bool bTop, IColorContainer inkDescriptor) {
			}

			public override void LoadInkWells(int iStartInkWell, IColorContainer[] inkDescriptors) {
			}

			public override void LoadInkWells(int iStartInkWellTop, IColorContainer[] inkDescriptorsTop, int iStartInkWellBottom, IColorContainer[] inkDescriptorsBottom) {
			}

			public override void SetPressName(string strPressName) {
			}

			public override void LoadAvailableColors(IList<TargetColor> iColors) {
			}

			public override void SetColorGroupNameAndColorName(string strColorGroupAndColorName) {
			}

			public override void LoadAvailableLibraries(string[] strLibraries) {
			}

			public override void EnableDelete(bool bEnable) {
			}

			public override void EnableMoveLeft(bool bEnable) {
			}

			public override void EnableMoveRight(bool bEnable) {
			}

			public override void EnableReset(bool bEnable) {
			}

			public override void EnableSwap(bool bEnable) {
			}

			public override bool DeleteSelected {
				set {
				}
			}

			public override bool SelectColorLibraryInListBox(string strLibraryName) {
				// Always reports that no library was selected in the list box.
				return false;
			}

			public override bool SwapSelected {
				set {
				}
			}

			public override bool RenameTargetEnabled {
				set {
				}
			}

			public override bool SaveTargetVisible {
				set {
				}
			}

			public override bool RenameTargetVisible {
				set {
				}
			}

			public override bool SelectInkLibraryVisible {
				set {
				}
			}

			public override bool SelectInkColorVisible {
				set {
				}
			}

			public override void SetEnabledInkWells(bool bIsTop, bool bIsEnabled) {
			}

			public override void SelectInkWell(int iInkwellNum, bool bTop, bool bSelect) {
			}

			public override void UnSelectAllItemsInColorLibraryListBox() {
			}

			public override void ClearAvailableColors() {
			}

			public override void SelectLibraryIndex(int iIndex)
			{
				// Kept so TestFirstLibrarySelected can read back the index the controller chose.
				m_iSelectedLibraryIndex = iIndex;
			}

			public void FireInkWellSelected(int iInkWellNumber, string strColorName, string strColorGroupName, bool bTop) {
				// Passes the well, color names and side to the form's OnInkWellClicked, which is
				// how the tests make the controller see a selection.
				OnInkWellClicked(iInkWellNumber, strColorName, strColorGroupName, bTop);
			}
		}

		/// <summary>
		/// Class to mock the Business Logic
		/// </summary>
		public class InkWellsBusinessLogicMock : DlgInkWellsBusinessLogic {
			/// <summary>
			/// A single entry, so the only valid library index is 0.
			/// </summary>
			public string[] m_arrAvailableLibraries = {"Default Library"};
			public bool m_bIsRenamingHandheldScanAllowed;
			/// <summary>
			/// These fields hold the last OnNewMeasurement arguments for the tests to assert on;
			/// they stay null, 0 or false until a measurement arrives.
			/// </summary>
			public double[] OnNewMeasurementReflsParam;
			public double[] OnNewMeasurementPolReflsParam;
			public int OnNewMeasurementInkWellNumberParam;
			public bool OnNewMeasurementIsFrontParam;
			public string OnNewMeasurementTCNameParam;

			/// <summary>
			/// Null stands for no change instructions on either side, which IsChangesMade counts as
			/// no change.
			/// </summary>
			public override ArrayList DetermineInkWellChangeInstructions(bool bFront) {
				return null;
			}

			/// <summary>
			/// Like most members below, returns null, 0 or false, so the controller runs on an
			/// empty press with no sheets.
			/// </summary>
			public override IColorContainer[] GetIColorContainers(bool bIsTop) {
				return null;
			}

			public override IColorContainer GetInkDescriptor(int iInkWellNumber, bool bTop) {
				return null;
			}

			public override bool IsMoveLeftEnabled(int iInkWellSelected, bool bIsTop) {
				return false;
			}

			public override bool IsMoveRightEnabled(int iInkWellSelected, bool bIsTop) {
				return false;
			}

			public override string GetPressName() {
				return "";
			}

			public override void UpdateColorBarDefinitions() {
			}

			public override string[] GetAvailableLibraries() {
				return this.m_arrAvailableLibraries;
			}

			public override InkWellsInterface GetInkWellsInterface(bool bIsTop) {
				// A new empty InkWellsInterface is returned on every call, for either side.
				return new InkWellsInterface();
			}

			protected override IColorContainer[] GetPressIColorContainerBottom() {
				return null;
			}

			public override int GetPressStartInkWellNumBottom() {
				return 0;
			}

			public override PressInterface.Press GetPress() {
				return null;
			}

			public override int GetPressStartInkWellNumTop() {
				return 0;
			}

			public override int GetStartInkWellNum(bool bIsTop) {
				return 0;
			}

			public override bool HasSheets() {
				return false;
			}

			public override bool IsPerfectingJob() {
				return false;
			}

			/// <summary>
			/// Selecting a new ink is allowed, so the controller does not block library or color
			/// selection on these grounds.
			/// </summary>
			public override bool IsSelectNewInkAllowed() {
				return true;
			}

			public override void ResetJob() {
			}

			public override void SaveResults(ArrayList alInkWellChangeInstructionsFront, ArrayList alInkWellChangeInstructionsBack) {
			}

			/// <summary>
			/// This stores every argument for the tests to assert on (the reflectances of the two
			/// readings, M0 and polarized), and returns a solid target color built from the same
			/// reflectance arrays so the controller can go on with a valid result.
			/// </summary>
			public override TargetColor OnNewMeasurement(IList<HandheldData> measuredDatas, int iInkWellNumber, bool bIsFront, string strTCName) {
				// Index 0 is taken as the M0 reading and index 1 as the polarized one, matching
				// the order the tests build their events in. A list with fewer than two entries
				// fails here.
				double[] darrRefls = measuredDatas[0].GetReflectanceArray();
				double[] darrPolarizedRefls = measuredDatas[1].GetReflectanceArray();
				this.OnNewMeasurementReflsParam = darrRefls;
				this.OnNewMeasurementPolReflsParam = darrPolarizedRefls;
				this.OnNewMeasurementInkWellNumberParam = iInkWellNumber;
				this.OnNewMeasurementIsFrontParam = bIsFront;
				this.OnNewMeasurementTCNameParam = strTCName;
				// Returns a solid target color built from the same two reflectance arrays, with
				// D50/2 and Status T, so the controller gets a usable color and can go on to
				// update the ink well.
				return TargetColor.CreateSolid(
					"test", "test",
					new ColorData(darrRefls, darrPolarizedRefls, null,
						AlraLio.ColorEnumerations.EIllumObs.eD50_2,
						AlraLio.ColorEnumerations.EDensityStatus.eDensityStatusT));
			}

			public override void UpdateInkWellWithTargetColor(int iInkWellNumber, bool bIsTop, 
				TargetColor tc) {
			}

			public override int GetNumberOfPrintingUnits(bool bFront) {
				// A fixed count of 12 printing units for either side.
				return 12;
			}
		}

	}
}
