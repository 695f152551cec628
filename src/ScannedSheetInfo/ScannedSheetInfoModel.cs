/*
 * Gathers the expected and measured color bar data, inkwells, paper color, measurement conditions
 * and helper services for one scanned sheet. On request it hands them, together with itself, to a
 * diagnostic view launcher. The make-ready question is answered by delegating to the injected
 * make-ready model, and a close request is published to subscribers as an event. All inputs arrive
 * through the constructor and are held in read-only fields, so the model keeps no changing state
 * besides its event subscribers. The NUnit fixture below builds the model from NMock dynamic mocks
 * and checks that arguments are forwarded in order and that results pass through unchanged.
 */
using System;
using ATSII.MeasurementDiagnosticView;
using ColorBar;
using ColorRegionViewer.ShiftToExpected;
using GenericGUI;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Util;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using AlraLio.Utility.Rhino;
using NMock;
using NUnit.Framework;

using NMock.Constraints;

namespace ATSII.ScannedSheetInfo
{
    public class ScannedSheetInfoModel : IScannedSheetInfoModel, ICloseRequestor
    {
        /// <summary>
        /// Raised only by RequestClose, and nothing in this class subscribes to it, so a listener
        /// must attach before the request is made to receive it.
        /// </summary>
        public event GenericEventHandler eCloseRequest;

        readonly MeasurementDiagnosticViewLauncher m_diagnosticViewLauncher;
        readonly ColorBarSegment m_cbDefExpected;
        readonly InkWellsInterface m_inkwells;
        readonly EIllumObs m_eIllumObs;
        readonly EDensityStatus m_eDensityStatus;
        readonly MeasuredColorBarSegment m_cbMeasured;
        readonly ColorBarDefinition m_measuredBarDefinition;
        private readonly IRecognitionInformation recognitionInformation;
        private readonly IShiftToExpectedUpdater _shiftToExpectedUpdater;
        private readonly ISettableMakeReadyModel m_settableMakeReadyModel;
        readonly ColorData m_cdPaperExpected;
        private readonly ECalSpaceType _calSpaceType;

        public ScannedSheetInfoModel(MeasurementDiagnosticViewLauncher diagnosticViewLauncher,  ColorBarSegment cbExpected, InkWellsInterface inkwells, ColorData cdPaperExpected, EIllumObs illumObs, EDensityStatus densityStatus, MeasuredColorBarSegment cbMeasured,ColorBarDefinition measuredBarDefinition, IRecognitionInformation recognitionInformation,IShiftToExpectedUpdater shiftToExpectedUpdater, ISettableMakeReadyModel settableMakeReadyModel, ECalSpaceType calSpaceType)
        {
            // Only these five references are checked for null; the remaining references are stored
            // as given, and the enum arguments are value types that cannot be null.
            if (diagnosticViewLauncher == null)
                throw new ArgumentNullException("diagnosticViewLauncher");
            if (cbExpected == null)
                throw new ArgumentNullException("cbExpected");
            if (inkwells == null)
                throw new ArgumentNullException("inkwells");
            if (cdPaperExpected == null)
                throw new ArgumentNullException("cdPaperExpected");
            if (cbMeasured == null)
                throw new ArgumentNullException("cbMeasured");
            
            m_diagnosticViewLauncher = diagnosticViewLauncher;
            m_cbDefExpected = cbExpected;
            m_inkwells = inkwells;
            m_cdPaperExpected = cdPaperExpected;
            m_eIllumObs = illumObs;
            m_eDensityStatus = densityStatus;
            m_cbMeasured = cbMeasured;
            m_measuredBarDefinition = measuredBarDefinition;
            this.recognitionInformation = recognitionInformation;
            _shiftToExpectedUpdater = shiftToExpectedUpdater;
            m_settableMakeReadyModel = settableMakeReadyModel;
            _calSpaceType = calSpaceType;
        }
        #region public functions

        public void LaunchDiagnosticView(IWin32Window parent, Shower shower)
        {

            // The argument order must match the launcher's parameter list. The test pins the same
            // sequence, with this model passed eleventh, right after the recognition information,
            // and the calibration space type last.
            m_diagnosticViewLauncher.Launch(parent, shower, 
                m_cbDefExpected,  m_inkwells, m_cdPaperExpected, 
                 m_eIllumObs, m_eDensityStatus, m_cbMeasured,m_measuredBarDefinition,recognitionInformation,this,_shiftToExpectedUpdater, _calSpaceType);
        }

        public bool CanUserSetMakeReadyMode()
        {
            // Returns whatever the injected make-ready model answers, with no caching, so each
            // call queries it again.
            return m_settableMakeReadyModel.CanUserSetMakeReadyMode();
        }

        public void RequestClose()
        {
            // Raises eCloseRequest through the shared helper so that whichever component
            // subscribed can close the view.
            GenericEventHandlerHelper.FireEvent(eCloseRequest);
        }
        #endregion
    }

    [TestFixture]
    public class ScannedSheetInfoModelTest
    {
        DynamicMock m_mockMeasurementDiagnosticViewLauncher;
        DynamicMock m_mockColorBarSegment;
        DynamicMock m_mockInkWellsInterface;
        DynamicMock m_mockColorData;
        DynamicMock m_mockMeasuredColorBarSegment;
        ScannedSheetInfoModel m_scannedSheetInfoModel;
        private ColorBarDefinition m_colorBarDefinition;
        private RecognitionScanHolder recognitionScanHolder;
        private DynamicMock _shiftToExpectedUpdaterMock;
        private DynamicMock m_settableMakeReadyMock;

        /// <summary>
        /// Runs before every test, so each test gets fresh mocks and a fresh model, and
        /// expectations set in one test don't carry into another.
        /// </summary>
        [SetUp]
        public void SetUp()
        {
            m_mockMeasurementDiagnosticViewLauncher = new DynamicMock(typeof (MeasurementDiagnosticViewLauncher));
            m_mockColorBarSegment = new DynamicMock(typeof(ColorBarSegment));
            m_mockInkWellsInterface = new DynamicMock(typeof(InkWellsInterface));
            m_mockColorData = new DynamicMock(typeof(ColorData));
            m_mockMeasuredColorBarSegment = new DynamicMock(typeof(MeasuredColorBarSegment));
            // A real definition and a real recognition holder are used here instead of mocks; the
            // Launch expectation matches them against these same instances.
            m_colorBarDefinition = new ColorBarDefinition("name", EColorbarType.Pressframe,
                "comments", 3, 4, new ColorBarSegment(),new ApplicationOptionsMock());
            recognitionScanHolder = new RecognitionScanHolder();
            _shiftToExpectedUpdaterMock = new DynamicMock(typeof(IShiftToExpectedUpdater));
            m_settableMakeReadyMock = new DynamicMock(typeof(ISettableMakeReadyModel));
            m_scannedSheetInfoModel = new ScannedSheetInfoModel((MeasurementDiagnosticViewLauncher)m_mockMeasurementDiagnosticViewLauncher.MockInstance,
                (ColorBarSegment)m_mockColorBarSegment.MockInstance,
                (InkWellsInterface)m_mockInkWellsInterface.MockInstance,
                (ColorData)m_mockColorData.MockInstance, 
                EIllumObs.OBSERVER_2_DEGREE_ISO13655, 
                EDensityStatus.STATUSTYPE_T,
                (MeasuredColorBarSegment)m_mockMeasuredColorBarSegment.MockInstance, 
                m_colorBarDefinition,recognitionScanHolder,(IShiftToExpectedUpdater)_shiftToExpectedUpdaterMock.MockInstance,
                (ISettableMakeReadyModel)m_settableMakeReadyMock.MockInstance, ECalSpaceType.Lab);
        }

        [Test]
        public void TestLaunchDiagnosticView()
        {
            var win32Window = new DynamicMock(typeof(IWin32Window));
            var shower = new DynamicMock(typeof(Shower));
            // NMock checks each argument in order. Plain objects must equal the expected value,
            // while the enums are wrapped in IsEqual constraints, and Verify fails unless Launch
            // was called with this exact list.
            m_mockMeasurementDiagnosticViewLauncher.Expect("Launch", new Object[] {
                                                        win32Window.MockInstance, 
                                                        shower.MockInstance,
                                                        m_mockColorBarSegment.MockInstance,
                                                        m_mockInkWellsInterface.MockInstance,
                                                        m_mockColorData.MockInstance,
                                                        new IsEqual(EIllumObs.OBSERVER_2_DEGREE_ISO13655),
                                                        new IsEqual(EDensityStatus.STATUSTYPE_T),
                                                        m_mockMeasuredColorBarSegment.MockInstance, 
                                                        m_colorBarDefinition,
                                                        recognitionScanHolder,
                                                        m_scannedSheetInfoModel,
                                                        _shiftToExpectedUpdaterMock.MockInstance,
                                                        ECalSpaceType.Lab
                                                    });
            
            m_scannedSheetInfoModel.LaunchDiagnosticView((IWin32Window)win32Window.MockInstance,(Shower)shower.MockInstance);
            m_mockMeasurementDiagnosticViewLauncher.Verify();
        }

        /// <summary>
        /// This test and the next use opposite return values to show that the answer is passed
        /// through from the make-ready model rather than fixed.
        /// </summary>
        [Test]
        public void CanUserSetMakeReadyModeDelegatesToModelWhenTrue()
        {
            m_settableMakeReadyMock.ExpectAndReturn("CanUserSetMakeReadyMode", true);
            Assert.IsTrue(m_scannedSheetInfoModel.CanUserSetMakeReadyMode());
            m_settableMakeReadyMock.Verify();
        }

        [Test]
        public void CanUserSetMakeReadyModeDelegatesToModelWhenFalse()
        {
            m_settableMakeReadyMock.ExpectAndReturn("CanUserSetMakeReadyMode", false);
            Assert.IsFalse(m_scannedSheetInfoModel.CanUserSetMakeReadyMode());
            m_settableMakeReadyMock.Verify();
        }


    }
}
