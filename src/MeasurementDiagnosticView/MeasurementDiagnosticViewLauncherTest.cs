/*
 * NUnit test of MeasurementDiagnosticViewLauncher.Launch with NMock dynamic mocks. The builder
 * itself is mocked, which its virtual methods and protected parameterless constructor make
 * possible. The test records the expected builder calls and their arguments and runs Launch once.
 * It then checks the hourglass sequence on a recording Shower subclass and verifies that every
 * expected call on the builder and on the view happened.
 */
using System;
using System.Linq;
using NUnit.Framework;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control.ColorRegion;
using ColorBar;
using AlraLio.Utility.Rhino;
using ATSIICore.Inks;
using AlraLio.Utility;
using NMock.Constraints;
using NMock;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Logging;
using ATSIICore;
using GenericGUI;
using ATSIICore.Sheets;
using ColorRegionViewer;
using ColorRegionViewer.ShiftToExpected;
using ATSIICore.Jobs;

namespace ATSII.MeasurementDiagnosticView
{
    [TestFixture]
    public class MeasurementDiagnosticViewLauncherTest
    {
        private MeasurementDiagnosticViewLauncher m_launcher;
        private DynamicMock m_mockMeasurementDiagnosticViewBuilder;

        [SetUp]
        public void SetUp()
        {
            m_mockMeasurementDiagnosticViewBuilder = new DynamicMock(typeof(MeasurementDiagnosticViewBuilder));
            m_launcher = new MeasurementDiagnosticViewLauncher((MeasurementDiagnosticViewBuilder)m_mockMeasurementDiagnosticViewBuilder.MockInstance);
        }

        [Test]
        public void TestLaunch()
        {
            DynamicMock mockParent = new DynamicMock(typeof(IWin32Window));
            ShowerMock shower = new ShowerMock();
            DynamicMock mockCBSegExpected = new DynamicMock(typeof(ColorBarSegment));
            DynamicMock mockInkWells = new DynamicMock(typeof(InkWellsInterface));
            DynamicMock mockCDExpected = new DynamicMock(typeof(ColorData));
            DynamicMock mockCBSegMeasured = new DynamicMock(typeof(MeasuredColorBarSegment));
            DynamicMock mockCloseRequestor = new DynamicMock(typeof(ICloseRequestor));
            DynamicMock mockShiftToExpectedUpdater = new DynamicMock(typeof(IShiftToExpectedUpdater));

            // These are real objects rather than mocks; the test only needs them to pass unchanged
            // through Launch to CreateShiftToExpected, where they are matched as arguments.
            ColorBarSegment cbsEmpty = new ColorBarSegment();
            ColorBarDefinition cbDef = new ColorBarDefinition("bar", EColorbarType.Separation, "comments", 3, 4, cbsEmpty, new ApplicationOptionsMock());
            RecognitionScanHolder recognitionInformation = new RecognitionScanHolder();

            DynamicMock mockView = new DynamicMock(typeof(IMeasurementDiagnosticViewView));

            m_mockMeasurementDiagnosticViewBuilder.ExpectAndReturn("CreateDiagnosticView", mockView.MockInstance);
            // Launch creates its own Shower for the view, so this argument can only be matched by
            // its type.
            m_mockMeasurementDiagnosticViewBuilder.Expect("CreatePresenter", mockView.MockInstance, new IsTypeOf(typeof(Shower)));
            m_mockMeasurementDiagnosticViewBuilder.Expect("LoadCBSegments", mockCBSegExpected.MockInstance, mockInkWells.MockInstance, mockCDExpected.MockInstance,
                                                          new IsEqual(EIllumObs.D50_2), new IsEqual(EDensityStatus.ANSIT), mockCBSegMeasured.MockInstance, ECalSpaceType.AbsColorimetric);

            // mockCDExpected is expected here as well as in LoadCBSegments, because Launch
            // forwards the same expected paper colour to both builder calls.
            m_mockMeasurementDiagnosticViewBuilder.Expect("CreateShiftToExpected", new object[] {mockView.MockInstance, cbDef, recognitionInformation, mockCloseRequestor.MockInstance, mockCDExpected.MockInstance, mockShiftToExpectedUpdater.MockInstance });

            // ShowDialog must be called on the view with the mocked parent as owner; Launch does
            // not use the result.
            mockView.ExpectAndReturn("ShowDialog", DialogResult.OK, mockParent.MockInstance);

            m_launcher.Launch((IWin32Window)mockParent.MockInstance, shower, (ColorBarSegment)mockCBSegExpected.MockInstance,
                              (InkWellsInterface)mockInkWells.MockInstance, (ColorData)mockCDExpected.MockInstance,
                              EIllumObs.D50_2, EDensityStatus.ANSIT, (MeasuredColorBarSegment)mockCBSegMeasured.MockInstance, cbDef, recognitionInformation, (ICloseRequestor)mockCloseRequestor.MockInstance, (IShiftToExpectedUpdater)mockShiftToExpectedUpdater.MockInstance, ECalSpaceType.AbsColorimetric);

            // Exactly two hourglass changes are expected: on before assembly, and off before the
            // dialog opens.
            Assert.AreEqual(2, shower.HourGlassArray.Count);
            Assert.IsTrue((bool)shower.HourGlassArray[0]);
            Assert.IsFalse((bool)shower.HourGlassArray[1]);

            m_mockMeasurementDiagnosticViewBuilder.Verify();
            mockView.Verify();
        }
        
        /// <summary>
        /// Records each value assigned to HourglassVisible instead of passing it to the base
        /// setter, while reads still go to the base getter.
        /// </summary>
        public class ShowerMock : Shower
        {
            public System.Collections.ArrayList HourGlassArray = new System.Collections.ArrayList();

            public override bool HourglassVisible
            {
                get
                {
                    return base.HourglassVisible;
                }
                set
                {
                    HourGlassArray.Add(value);
                }
            }
        }
    }
}
