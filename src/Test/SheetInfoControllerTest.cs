/*
 * NUnit tests of SheetInfoController, built with NMock dynamic mocks for its collaborators plus
 * real InstrumentOptions and ATS2IniFile read through a testing INI factory. SetUp recreates every
 * mock before each test, and CreateSheetInfoController passes them all to SheetInfoControllerMock,
 * which empties the base class's UI work. Each test first expects the ConfigureHandheldListener
 * call the constructor makes, capturing the registered delegate through a KeepObjectConstraint. It
 * then builds the controller, expects RemoveHandheldListener, disposes the controller and
 * verifies. Expectations must be declared before the calls they cover, because the handheld mock
 * is strict.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GenericGUI;
using ATSII.SheetInfo;
using ATSII.SheetInfo.UI;
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.Util;
using Handheld;
using NMock;
using NMock.Constraints;
using NUnit.Framework;
using AlraLio.ColorEnumerations;
using AlraLio.UI.Scalable.Form;
using AlraLio.Utility;
using AlraLio.Utility.IniFile;
using AlraLio.Utility.NMock.Constraints;
using AlraLio.Utility.NMock;
using ATSII.Handheld;
using ATSIICore.Targets;

namespace ATSII.Test
{
    // The panel of View.JobSetup.SheetInfo; ATSII's own PnlSheetInfoPaper would hide it.
    using PnlSheetInfoPaper = ATSII.View.JobSetup.SheetInfo.PnlSheetInfoPaper;

    [TestFixture]
    	public class SheetInfoControllerTest 
	{

		private DynamicMock m_sheetInfoViewMock;
		private DynamicMock m_sheetInfoBusinessLogicMock; 
		private DynamicMock _spotMeasurementControllerMock;
		private DynamicMock m_showerMock;
		private DynamicMock m_saveAndOpenTargetWarningShowerMock;
		private DynamicMock m_handheldEventHelperMock;
		private DynamicMock m_capricornMeasurePaperButtonReceiver;
		private DynamicMock m_jobValidatorMock;
		private DynamicMock m_savePaperMock;
		/// <summary>
		/// Keeps the HandheldDelegate argument the controller passes to ConfigureHandheldListener,
		/// so a test can later fetch it through EvalObject and invoke it as if a measurement
		/// arrived.
		/// </summary>
		private KeepObjectConstraint m_handheldDelegate;
		private InstrumentOptions m_instrumentOptions;
		private ATS2IniFile m_ats2INIFile;
		/// <summary>
		/// Hand-written mocks rather than DynamicMocks; their condition properties supply the
		/// argument values the spot-measurement mock expects.
		/// </summary>
		private ICurrentSystemCalSpaceType _calSpaceTypeHolderMock;
		private ICurrentMeasurementConditionHolder _currentMeasurementConditionHolderMock;
		private DynamicMock _jobMeasurable;
		private DynamicMock _measurementOptions;

		[SetUp]
		public void SetUp()
		{
			// Fresh option objects for every test; the same instances are given as expected
			// argument values to ConfigureHandheldListener, so the controller must receive these
			// very objects.
			var iniFileFactory = new TestingINIFileFactory();
			m_instrumentOptions = new InstrumentOptions(iniFileFactory);
			m_ats2INIFile = new ATS2IniFile(iniFileFactory);
			_calSpaceTypeHolderMock = new CurrentSystemCalSpaceTypeMock();
			_currentMeasurementConditionHolderMock = new CurrentMeasurementConditionHolderMock();
			// Runs before any test body, because each test hands m_handheldDelegate to the
			// handheld mock as its first argument constraint.
			SetUpConstructorExpectations();

			//ui
			m_sheetInfoViewMock = new DynamicMock(typeof(ISheetInfoView));
			m_sheetInfoBusinessLogicMock = new DynamicMock(typeof(SheetInfoBusinessLogic));

			//handhelds
			_spotMeasurementControllerMock = new DynamicMock(typeof(IMxSpotMeasurementController));
			m_showerMock = new DynamicMock(typeof(Shower));
			m_saveAndOpenTargetWarningShowerMock = new DynamicMock(typeof(SaveAndOpenTargetWarningShower));
			// Strict: any call without a matching expectation fails, so each test declares
			// ConfigureHandheldListener before construction and RemoveHandheldListener before
			// Dispose.
			m_handheldEventHelperMock = new AlraLioDynamicMock(typeof(IHandheldEventHelper)) {Strict = true};
			m_capricornMeasurePaperButtonReceiver = new AlraLioDynamicMock(typeof(ISimpleStationButtonPushedEnabler));
			m_jobValidatorMock = new DynamicMock(typeof(JobValidator));
			m_savePaperMock = new DynamicMock(typeof(ATSII.SaveToLibrary.ISavePaperToLibrary));
			_jobMeasurable = new DynamicMock(typeof(ATSIICore.Jobs.IJobMeasurable));
			_measurementOptions = new DynamicMock(typeof(ATSIICore.Util.IMeasurementOptions));
		}

		private void SetUpConstructorExpectations()
		{
		    m_handheldDelegate = new KeepObjectConstraint(typeof (HandheldDelegate));
		}
		
		/// <summary>
		/// a method to verify all mock obejects are met.
		/// </summary>
		public void VerifyMocks()
		{
			m_sheetInfoViewMock.Verify();
			m_sheetInfoBusinessLogicMock.Verify();
			_spotMeasurementControllerMock.Verify();
			m_showerMock.Verify();
			m_saveAndOpenTargetWarningShowerMock.Verify();
			m_handheldEventHelperMock.Verify();
			m_jobValidatorMock.Verify();
			m_savePaperMock.Verify();
		}

		private SheetInfoController CreateSheetInfoController()
		{
			// The literal false fills the isCapricorn parameter of SheetInfoControllerMock's
			// constructor.
			return new SheetInfoControllerMock(
				(ISheetInfoView) m_sheetInfoViewMock.MockInstance,
				(SheetInfoBusinessLogic) m_sheetInfoBusinessLogicMock.MockInstance,
				(IMxSpotMeasurementController) _spotMeasurementControllerMock.MockInstance,
				(Shower) m_showerMock.MockInstance,
				(SaveAndOpenTargetWarningShower) m_saveAndOpenTargetWarningShowerMock.MockInstance,
				(IHandheldEventHelper) m_handheldEventHelperMock.MockInstance,
				(ISimpleStationButtonPushedEnabler)m_capricornMeasurePaperButtonReceiver.MockInstance, 
				(JobValidator) m_jobValidatorMock.MockInstance,
				(ATSII.SaveToLibrary.ISavePaperToLibrary)m_savePaperMock.MockInstance,
				false,
				m_instrumentOptions,
				m_ats2INIFile,
				_calSpaceTypeHolderMock,
				_currentMeasurementConditionHolderMock,
				(IJobMeasurable)_jobMeasurable.MockInstance,
				(IMeasurementOptions) _measurementOptions.MockInstance
				); 
		}

		[Test]
		public void TestDisposeHandheldMeasurementReset()
		{
			// The delegate slot captures whatever HandheldDelegate the controller registers. The
			// next three slots accept any error handler, window and key target, and the last four
			// must be the SetUp instances.
			m_handheldEventHelperMock.Expect("ConfigureHandheldListener",
				m_handheldDelegate,
				new IsTypeOf(typeof(ErrorEventHandler)), 
				new IsTypeOf(typeof(IWin32Window)),
				new IsTypeOf(typeof(IKeyCallThrough)),
				m_instrumentOptions,
				_calSpaceTypeHolderMock,
				_currentMeasurementConditionHolderMock,
				m_ats2INIFile);

			SheetInfoController sheetInfoController = CreateSheetInfoController(); 
			// Verified right after construction, so a missing or mismatched registration is
			// reported before Dispose runs.
			m_handheldEventHelperMock.Verify();

			// Declared only now, so the strict mock accepts the removal when Dispose runs, with
			// any HandheldDelegate argument.
			m_handheldEventHelperMock.Expect("RemoveHandheldListener", new IsTypeOf(typeof(HandheldDelegate)));
			sheetInfoController.Dispose();
			VerifyMocks();
		}

		/// <summary>
		/// Test the handheldDelegates intended use.
		/// </summary>
		[Test]
		public void TestOnHandHeldMeasurement()
		{
            m_handheldEventHelperMock.Expect("ConfigureHandheldListener",
				m_handheldDelegate,
				new IsTypeOf(typeof(ErrorEventHandler)),
				new IsTypeOf(typeof(IWin32Window)), 
				new IsTypeOf(typeof(IKeyCallThrough)),
				m_instrumentOptions,
				_calSpaceTypeHolderMock,
				_currentMeasurementConditionHolderMock,
				m_ats2INIFile);

			// Thirty-one equal readings; the event's readings are expected back in
			// GeneratePaperTargetColorForHandHeldMeasurement.
			double[] readingValue = new double[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
			// One Lab reading with unknown measurement conditions, wrapped in the event that the
			// captured delegate will receive.
			var handheldData = new List<HandheldData>();
			handheldData.Add(new HandheldData(readingValue, ECalSpaceType.Lab, DeviceMeasurementCondition.UnknownCondition, DeviceMeasurementCondition.UnknownCondition));
			EventHandheld eventHandheld = new EventHandheld(handheldData);

			// The controller is expected to ask about the current colorimetric and densitometric
			// conditions. Answering that the device supports them, and then that no additional
			// measurements are needed, leads it on to generate the paper target color.
			_spotMeasurementControllerMock.ExpectAndReturn("DoesDeviceSupportJobRequirements", true, _currentMeasurementConditionHolderMock.ColorimetricMeasurementCondition,
			        _currentMeasurementConditionHolderMock.DensitometricMeasurementCondition);

			_spotMeasurementControllerMock.ExpectAndReturn("DoesJobRequireAdditionalMeasurements", false,
			         eventHandheld, _currentMeasurementConditionHolderMock.ColorimetricMeasurementCondition,
			        _currentMeasurementConditionHolderMock.DensitometricMeasurementCondition);

			// Expects the event's own Data list, true, and any string, and returns a null
			// TargetColor.
			m_sheetInfoBusinessLogicMock.ExpectAndReturn("GeneratePaperTargetColorForHandHeldMeasurement", (TargetColor) null,
				eventHandheld.Data, true, new IsTypeOf(typeof(string)));
			m_sheetInfoBusinessLogicMock.ExpectAndReturn("GetIsRenamingHandheldScanAllowed", false);

			//mocks for controller constructor
			m_sheetInfoViewMock.ExpectAndReturn("InvokeRequired", false);

			// Built after all expectations are in place, since construction already makes calls on
			// the mocks.
			SheetInfoController sheetInfoController = CreateSheetInfoController(); 

			//second component in the constraint is an anonymous HandheldDelegate
			((HandheldDelegate)m_handheldDelegate.EvalObject).Invoke(eventHandheld); 
			// Checked after invoking the captured delegate, which exercises the spot-measurement
			// and business-logic expectations above.
			m_handheldEventHelperMock.Verify();

			m_handheldEventHelperMock.Expect("RemoveHandheldListener", new IsTypeOf(typeof(HandheldDelegate)));
			sheetInfoController.Dispose();
			VerifyMocks();
		}

		/// <summary>
		/// This class mocks the SheetInfoController.  Becuase this controller is responsible for 
        /// creating the components and attaching the delegates, a Mock controller class is needed 
		/// to allow the UI and BLL compenents to be mocked.  The calls to the UI and BLL components could 
        /// however be mocked but is more difficult to mock than to create a Testing controller.  
		/// </summary>
		public class SheetInfoControllerMock : SheetInfoController
		{
			/// <summary>
			/// Passes every argument straight to SheetInfoController; only the overrides below
			/// change behavior.
			/// </summary>
			public SheetInfoControllerMock(ISheetInfoView dlgSheetInfo,
				SheetInfoBusinessLogic sheetInfoBusinessLogic, 
				IMxSpotMeasurementController spotMeasurementController,
				Shower shower,
				SaveAndOpenTargetWarningShower showerSaveOpenTarget,
				IHandheldEventHelper handheldEventHelper,
				ISimpleStationButtonPushedEnabler capricornPaperStationButtonPushedEnabler,
				JobValidator jobValidator,
				ATSII.SaveToLibrary.ISavePaperToLibrary savePaper,
				bool isCapricorn, InstrumentOptions instrumentOptions, 
				ATS2IniFile ats2INIFile,
				ICurrentSystemCalSpaceType currentSystemCalSpaceType,
				ICurrentMeasurementConditionHolder currentMeasurementConditionHolder,
				IJobMeasurable jobMeasurable,
				IMeasurementOptions measurementOptions
				)
				: base(dlgSheetInfo, sheetInfoBusinessLogic, spotMeasurementController, shower, showerSaveOpenTarget, handheldEventHelper, capricornPaperStationButtonPushedEnabler, jobValidator, savePaper, isCapricorn, instrumentOptions, ats2INIFile, currentSystemCalSpaceType, currentMeasurementConditionHolder, jobMeasurable, measurementOptions)
			{ }
			
			/// <summary>
			/// override the UpdateTargetColorAndUI method in the SheetInfoController
			/// to prevent the ui object from being used.
			/// </summary>
			/// <param name="tc"></param>
			/// <param name="pnlPaper"></param>
			protected override void UpdateTargetColorAndUI(TargetColor tc, ATSII.View.JobSetup.SheetInfo.PnlSheetInfoPaper pnlPaper){}

			/// <summary>
			/// override InitSheetInfoUI to prevent the ui from being used.
			/// </summary>
			protected override void InitSheetInfoUI()
			{}

			/// <summary>
			/// Empty override, so the base class's delegate attachment does not run against the
			/// mocked view.
			/// </summary>
			protected override void AttachDelegates(){} 
					
		}
	}
}
