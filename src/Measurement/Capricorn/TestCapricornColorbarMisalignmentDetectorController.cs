/*
 * Unit tests for VerifyAlignmentAndPromptIfNecessary on the Capricorn colorbar misalignment
 * controller, built on Rhino Mocks strict mocks, so any call the controller makes that a test did
 * not record fails that test. Each test records, in the order the controller uses them, the sheet
 * state and its matching setting, then the detector status. A non-Ok status also records the LED
 * error state, the job and sheet data from ExpectGetJobStuff, the viewer launch with its exact
 * message, and the LED reset. The launcher's answer picks the outcome: true records a sheet
 * deletion and a continuous measurement back-side check and expects false, while false records
 * nothing more and expects true.
 */
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using ATSII.ContinuousMeasurement;
using ATSII.Measurement.Capricorn.AlignmentDetection;
using ATSII.ZoneCalculationEngine;
using ColorBar;
using GenericGUI;
using NUnit.Framework;
using Rhino.Mocks;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.Capricorn
{
    /// <summary>
    /// Fixture for the controller's alignment check; it derives from MockTestClass, which supplies
    /// the Mocks repository and ReplayAndVerify used throughout.
    /// </summary>
    [TestFixture]
    public class TestCapricornColorbarMisalignmentDetectorController : MockTestClass
    {
        #region Members

        /// <summary>
        /// Controller under test, built in SetupImpl from the thirteen mocks below; every test
        /// drives it only through VerifyAlignmentAndPromptIfNecessary.
        /// </summary>
        private CapricornColorbarMisalignmentDetectorController instance;

        /// <summary>
        /// The parent window and shower are never called by the controller directly; they are
        /// expected to reach LaunchColorbarMisalignmentViewer unchanged as its second and third
        /// arguments.
        /// </summary>
        private IWin32Window parentMock;
        private Shower showerMock;
        /// <summary>
        /// Recorded only when the setting for the current sheet state enables checking, so the skip
        /// tests also show the detector is never consulted then.
        /// </summary>
        private IColorbarMisalignmentDetector detectorMock;
        private ICapricornColorbarMisalignmentDetectorLauncher launcherMock;
        /// <summary>
        /// Expected to have DeleteLastSheet called only after the viewer returns true.
        /// </summary>
        private IDeleteSheetModel deleteSheetMock;
        /// <summary>
        /// Holds two flags: VerifyAlignmentInMakeReadyMode for MAKE_READY and
        /// VerifyAlignmentInProductionMode, which the tests expect for PRODUCTION and for the other
        /// states too.
        /// </summary>
        private IMeasurementAlignmentDetectionSettings jobSettingsMock;
        private IJobCurrentSheetStateMode jobSheetStateModeMock;
        private IJobColorBarInformation jobColorBarInformationMock;
        private IJobDensityInformation jobDensityInformationMock;
        /// <summary>
        /// Supplies the current sheet whose zones give the measured segment passed to the viewer.
        /// </summary>
        private IteratorLoaderController sheetsControllerMock;
        /// <summary>
        /// Read only for the NumberZonesChanged status, to fill the zone ranges into the viewer
        /// message.
        /// </summary>
        private IMeasuredZoneErrorHandler zoneErrorHandlerMock;
        /// <summary>
        /// Switched to its measurement error state before the viewer opens, and back to its default
        /// state afterwards, whatever the user chose.
        /// </summary>
        private ILEDController ledControllerMock;
        /// <summary>
        /// Consulted only after a deletion, to decide whether a continuous measurement back-side
        /// scan must also be removed.
        /// </summary>
        private ICMScanDeleter cmScanDeleterMock;

        /// <summary>
        /// Job and sheet values returned by the lookups in ExpectGetJobStuff; they carry no
        /// behaviour and only prove that the same objects are passed on to the launcher.
        /// </summary>
        private ColorBarDefinition colorbarDefinitionMock;
        private MeasuredColorBarSegment measuredColorbarSegmentMock;
        private InkWellsInterface inkwellsMock;
        private ColorData colorDataMock;
        private Sheet sheetMock;
        private ColorBarSegment expectedColorbarSegmentMock;

        #endregion

        #region Test Setup

        /// <summary>
        /// Builds fresh mocks and a new controller, so expectations recorded by one test cannot
        /// leak into another that uses the same setup.
        /// </summary>
        protected override void SetupImpl()
        {
            // CreateMock gives Rhino Mocks strict mocks in record mode: Expect.Call records
            // property reads and calls with a return value, and void calls such as DeleteLastSheet
            // are recorded by simply calling them.
            parentMock = Mocks.CreateMock<IWin32Window>();
            showerMock = Mocks.CreateMock<Shower>();
            detectorMock = Mocks.CreateMock<IColorbarMisalignmentDetector>();
            launcherMock = Mocks.CreateMock<ICapricornColorbarMisalignmentDetectorLauncher>();
            deleteSheetMock = Mocks.CreateMock<IDeleteSheetModel>();
            jobSettingsMock = Mocks.CreateMock<IMeasurementAlignmentDetectionSettings>();
            jobSheetStateModeMock = Mocks.CreateMock<IJobCurrentSheetStateMode>();
            jobColorBarInformationMock = Mocks.CreateMock<IJobColorBarInformation>();
            jobDensityInformationMock = Mocks.CreateMock<IJobDensityInformation>();
            sheetsControllerMock = Mocks.CreateMock<IteratorLoaderController>();
            zoneErrorHandlerMock = Mocks.CreateMock<IMeasuredZoneErrorHandler>();
            ledControllerMock = Mocks.CreateMock<ILEDController>();
            cmScanDeleterMock = Mocks.CreateMock<ICMScanDeleter>();

            // Concrete classes are mocked here as well as interfaces, so only their virtual
            // members, such as ColorBarSegment and GetAllZones, can be recorded.
            colorbarDefinitionMock = Mocks.CreateMock<ColorBarDefinition>();
            measuredColorbarSegmentMock = Mocks.CreateMock<MeasuredColorBarSegment>();
            inkwellsMock = Mocks.CreateMock<InkWellsInterface>();
            colorDataMock = Mocks.CreateMock<ColorData>();
            sheetMock = Mocks.CreateMock<Sheet>();
            expectedColorbarSegmentMock = Mocks.CreateMock<ColorBarSegment>();

            // Argument order must match the controller's constructor; swapping two mocks of the
            // same interface type would compile but wire the wrong expectations.
            instance = new CapricornColorbarMisalignmentDetectorController(parentMock, showerMock, detectorMock, launcherMock, deleteSheetMock, jobSettingsMock, jobSheetStateModeMock, jobColorBarInformationMock, jobDensityInformationMock, sheetsControllerMock, zoneErrorHandlerMock, ledControllerMock, cmScanDeleterMock);
        }

        #endregion

        #region Test Methods

        /// <summary>
        /// MAKE_READY with its checking flag off: the controller must return true after reading
        /// only the state and that one flag.
        /// </summary>
        [Test]
        public void TestJobIgnoresCheckMakeReadyMode()
        {
            // The sheet state is read first because it decides which settings flag is checked
            // next.
            Expect.Call(jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.MAKE_READY);
            Expect.Call(jobSettingsMock.VerifyAlignmentInMakeReadyMode).Return(false);

            // The delegate runs the controller against the recorded expectations; any missing or
            // extra call on a strict mock fails the test.
            ReplayAndVerify(delegate
            {
                Assert.IsTrue(instance.VerifyAlignmentAndPromptIfNecessary());
            });
        }

        /// <summary>
        /// PRODUCTION with its flag off also skips detection and returns true.
        /// </summary>
        [Test]
        public void TestJobIgnoresCheckProductionMode()
        {
            Expect.Call(jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PRODUCTION);
            Expect.Call(jobSettingsMock.VerifyAlignmentInProductionMode).Return(false);

            ReplayAndVerify(delegate
            {
                Assert.IsTrue(instance.VerifyAlignmentAndPromptIfNecessary());
            });
        }

        /// <summary>
        /// Two calls in one test: PRESS_IN_USE and then MOUNT_TO_PRESS are each expected to fall
        /// back to the production flag, not the make-ready one.
        /// </summary>
        [Test]
        public void TestJobIgnoresCheckOtherModes()
        {
            // Each recorded expectation is consumed once, so the first call gets PRESS_IN_USE and
            // the second gets MOUNT_TO_PRESS, each followed by its own flag read.
            Expect.Call(jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PRESS_IN_USE);
            Expect.Call(jobSettingsMock.VerifyAlignmentInProductionMode).Return(false);

            Expect.Call(jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.MOUNT_TO_PRESS);
            Expect.Call(jobSettingsMock.VerifyAlignmentInProductionMode).Return(false);

            ReplayAndVerify(delegate
            {
                // Two calls are needed to use up both recorded pairs of expectations.
                Assert.IsTrue(instance.VerifyAlignmentAndPromptIfNecessary());
                Assert.IsTrue(instance.VerifyAlignmentAndPromptIfNecessary());
            });
        }

        /// <summary>
        /// Checking on and detector Ok: true is returned without any LED, viewer or deletion call.
        /// </summary>
        [Test]
        public void TestGoodAlignmentMakeReadyMode()
        {
            Expect.Call(jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.MAKE_READY);
            Expect.Call(jobSettingsMock.VerifyAlignmentInMakeReadyMode).Return(true);
            // Ok is the only status shown that ends the check at once; every other status recorded
            // below leads to the viewer.
            Expect.Call(detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.Ok);

            ReplayAndVerify(delegate
            {
                Assert.IsTrue(instance.VerifyAlignmentAndPromptIfNecessary());
            });
        }

        [Test]
        public void TestGoodAlignmentProductionMode()
        {
            Expect.Call(jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PRODUCTION);
            Expect.Call(jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
            Expect.Call(detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.Ok);

            ReplayAndVerify(delegate
            {
                Assert.IsTrue(instance.VerifyAlignmentAndPromptIfNecessary());
            });
        }

        /// <summary>
        /// Viewer returns true, meaning delete: the sheet is removed and the method returns false,
        /// while continuous measurement mode is off.
        /// </summary>
        [Test]
        public void TestBadAlignmentUserDeletes()
        {
            Expect.Call(jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PRODUCTION);
            Expect.Call(jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
            // TooManyDuds is mapped to the dud patch message passed as the launcher's first
            // argument.
            Expect.Call(detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.TooManyDuds);
            
            //Sets the measurement error state.
            Expect.Call(ledControllerMock.SetMeasurementErrorState()).Return(true);
            ExpectGetJobStuff();
            // The whole argument list must match: message text, the two UI mocks, the job's
            // front-side segment, ink wells, paper, illuminant/observer, density status, the
            // measured zone segment and the density-only flag.
            Expect.Call(launcherMock.LaunchColorbarMisalignmentViewer("There were a large number of dud patches.", showerMock, parentMock, expectedColorbarSegmentMock,
                                                                        inkwellsMock, colorDataMock, EIllumObs.D50_2_DEGREES, EDensityStatus.NDEN, measuredColorbarSegmentMock, false)).Return(true);
            //Sets the ready to measure state.
            Expect.Call(ledControllerMock.SetDefaultState()).Return(true);
            //Deletes the sheet.
            deleteSheetMock.DeleteLastSheet();
            //Determine whether to delete back scan.
            Expect.Call(cmScanDeleterMock.IsCMModeAllowed()).Return(false);

            ReplayAndVerify(delegate
            {
                // False tells the caller that the measurement was rejected and the sheet deleted.
                Assert.IsFalse(instance.VerifyAlignmentAndPromptIfNecessary());
            });
        }

        /// <summary>
        /// Same deletion path with continuous measurement allowed and the current sheet on the
        /// front side: nothing further is deleted.
        /// </summary>
        [Test]
        public void TestBadAlignmentUserDeletesContinuousMeasurementEnabledFrontSide()
        {
            Expect.Call(jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PRODUCTION);
            Expect.Call(jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
            Expect.Call(detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.TooManyDuds);

            //Sets the measurement error state.
            Expect.Call(ledControllerMock.SetMeasurementErrorState()).Return(true);
            ExpectGetJobStuff();
            Expect.Call(launcherMock.LaunchColorbarMisalignmentViewer("There were a large number of dud patches.", showerMock, parentMock, expectedColorbarSegmentMock,
                                                                        inkwellsMock, colorDataMock, EIllumObs.D50_2_DEGREES, EDensityStatus.NDEN, measuredColorbarSegmentMock, false)).Return(true);
            //Sets the ready to measure state.
            Expect.Call(ledControllerMock.SetDefaultState()).Return(true);
            //Deletes the sheet.
            deleteSheetMock.DeleteLastSheet();
            //Determine whether to delete back scan.
            Expect.Call(cmScanDeleterMock.IsCMModeAllowed()).Return(true);
            // A front-side sheet ends the continuous measurement branch, so no back-side calls are
            // recorded.
            Expect.Call(cmScanDeleterMock.IsSheetFront()).Return(true);

            ReplayAndVerify(delegate
            {
                Assert.IsFalse(instance.VerifyAlignmentAndPromptIfNecessary());
            });
        }

        /// <summary>
        /// Deletion with continuous measurement allowed on the back side: the back-side scan is
        /// removed as well.
        /// </summary>
        [Test]
        public void TestBadAlignmentUserDeletesContinuousMeasurementEnabledBackSide()
        {
            Expect.Call(jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PRODUCTION);
            Expect.Call(jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
            Expect.Call(detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.TooManyDuds);

            //Sets the measurement error state.
            Expect.Call(ledControllerMock.SetMeasurementErrorState()).Return(true);
            ExpectGetJobStuff();
            Expect.Call(launcherMock.LaunchColorbarMisalignmentViewer("There were a large number of dud patches.", showerMock, parentMock, expectedColorbarSegmentMock,
                                                                        inkwellsMock, colorDataMock, EIllumObs.D50_2_DEGREES, EDensityStatus.NDEN, measuredColorbarSegmentMock, false)).Return(true);
            //Sets the ready to measure state.
            Expect.Call(ledControllerMock.SetDefaultState()).Return(true);
            //Deletes the sheet.
            deleteSheetMock.DeleteLastSheet();
            //Determine whether to delete back scan.
            Expect.Call(cmScanDeleterMock.IsCMModeAllowed()).Return(true);
            // A back-side result leads to both calls below.
            Expect.Call(cmScanDeleterMock.IsSheetFront()).Return(false);
            // The back-side measurement is deleted first, then marked completed with true.
            cmScanDeleterMock.DeleteBackSideMeasurement();
            cmScanDeleterMock.SetBackSideMeasurementCompleted(true);

            ReplayAndVerify(delegate
            {
                Assert.IsFalse(instance.VerifyAlignmentAndPromptIfNecessary());
            });
        }


        /// <summary>
        /// Viewer returns false, meaning ignore: only the LED reset follows, there is no deletion
        /// and no continuous measurement check, and the measurement is accepted.
        /// </summary>
        [Test]
        public void TestBadAlignmentUserIgnores()
        {
            Expect.Call(jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PRODUCTION);
            Expect.Call(jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
            Expect.Call(detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.LeadingProblem);

            //Sets the measurement error state.
            Expect.Call(ledControllerMock.SetMeasurementErrorState()).Return(true);
            ExpectGetJobStuff();
            // LeadingProblem is mapped to the leading-edge-lighter message; the false return is
            // the user choosing to keep the sheet.
            Expect.Call(launcherMock.LaunchColorbarMisalignmentViewer("Patches on the leading edge of the color bar appear to be printed lighter than patches on the trailing edge of the color bar.", showerMock, parentMock, expectedColorbarSegmentMock,
                                                                        inkwellsMock, colorDataMock, EIllumObs.D50_2_DEGREES, EDensityStatus.NDEN, measuredColorbarSegmentMock, false)).Return(false);
            //Restores hardware./
            Expect.Call(ledControllerMock.SetDefaultState()).Return(true);

            ReplayAndVerify(delegate
            {
                // True means the caller keeps the measurement despite the reported problem.
                Assert.IsTrue(instance.VerifyAlignmentAndPromptIfNecessary());
            });
        }

        /// <summary>
        /// TrailingProblem is mapped to the trailing-edge-lighter message, the mirror image of the
        /// leading case.
        /// </summary>
        [Test]
        public void TestBadAlignmentTrailingProblem()
        {
            Expect.Call(jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PRODUCTION);
            Expect.Call(jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
            Expect.Call(detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.TrailingProblem);

            //Sets the measurement error state.
            Expect.Call(ledControllerMock.SetMeasurementErrorState()).Return(true);
            ExpectGetJobStuff();
            Expect.Call(launcherMock.LaunchColorbarMisalignmentViewer("Patches on the trailing edge of the color bar appear to be printed lighter than patches on the leading edge of the color bar.", showerMock, parentMock, expectedColorbarSegmentMock,
                                                                        inkwellsMock, colorDataMock, EIllumObs.D50_2_DEGREES, EDensityStatus.NDEN, measuredColorbarSegmentMock, false)).Return(false);
            //Restores hardware./
            Expect.Call(ledControllerMock.SetDefaultState()).Return(true);

            ReplayAndVerify(delegate
            {
                Assert.IsTrue(instance.VerifyAlignmentAndPromptIfNecessary());
            });
        }

        /// <summary>
        /// Repeats the LeadingProblem mapping from the ignore test, as the counterpart to the
        /// trailing case.
        /// </summary>
        [Test]
        public void TestBadAlignmentLeadingProblem()
        {
            Expect.Call(jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PRODUCTION);
            Expect.Call(jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
            Expect.Call(detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.LeadingProblem);

            //Sets the measurement error state.
            Expect.Call(ledControllerMock.SetMeasurementErrorState()).Return(true);
            ExpectGetJobStuff();
            Expect.Call(launcherMock.LaunchColorbarMisalignmentViewer("Patches on the leading edge of the color bar appear to be printed lighter than patches on the trailing edge of the color bar.", showerMock, parentMock, expectedColorbarSegmentMock,
                                                                        inkwellsMock, colorDataMock, EIllumObs.D50_2_DEGREES, EDensityStatus.NDEN, measuredColorbarSegmentMock, false)).Return(false);
            //Restores hardware./
            Expect.Call(ledControllerMock.SetDefaultState()).Return(true);

            ReplayAndVerify(delegate
            {
                Assert.IsTrue(instance.VerifyAlignmentAndPromptIfNecessary());
            });
        }

        /// <summary>
        /// PreviousScanDarker is mapped to the message about being lighter than the previous scan;
        /// the text is matched exactly.
        /// </summary>
        [Test]
        public void TestBadAlignmentPreviousScanDarker()
        {
            Expect.Call(jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PRODUCTION);
            Expect.Call(jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
            Expect.Call(detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.PreviousScanDarker);

            //Sets the measurement error state.
            Expect.Call(ledControllerMock.SetMeasurementErrorState()).Return(true);
            ExpectGetJobStuff();
            Expect.Call(launcherMock.LaunchColorbarMisalignmentViewer("This color bar measurement appears to be much lighter than the previous scan.", showerMock, parentMock, expectedColorbarSegmentMock,
                                                                        inkwellsMock, colorDataMock, EIllumObs.D50_2_DEGREES, EDensityStatus.NDEN, measuredColorbarSegmentMock, false)).Return(false);
            //Restores hardware./
            Expect.Call(ledControllerMock.SetDefaultState()).Return(true);

            ReplayAndVerify(delegate
            {
                Assert.IsTrue(instance.VerifyAlignmentAndPromptIfNecessary());
            });
        }


        /// <summary>
        /// PreviousScanLighter is mapped to the message about being darker than the previous scan.
        /// </summary>
        [Test]
        public void TestBadAlignmentPreviousScanLighter()
        {
            Expect.Call(jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PRODUCTION);
            Expect.Call(jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
            Expect.Call(detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.PreviousScanLighter);

            //Sets the measurement error state.
            Expect.Call(ledControllerMock.SetMeasurementErrorState()).Return(true);
            ExpectGetJobStuff();
            Expect.Call(launcherMock.LaunchColorbarMisalignmentViewer("This color bar measurement appears to be much darker than the previous scan.", showerMock, parentMock, expectedColorbarSegmentMock,
                                                                        inkwellsMock, colorDataMock, EIllumObs.D50_2_DEGREES, EDensityStatus.NDEN, measuredColorbarSegmentMock, false)).Return(false);
            //Restores hardware./
            Expect.Call(ledControllerMock.SetDefaultState()).Return(true);

            ReplayAndVerify(delegate
            {
                Assert.IsTrue(instance.VerifyAlignmentAndPromptIfNecessary());
            });
        }


        /// <summary>
        /// DarkerThanTarget is mapped to the message about densities above target.
        /// </summary>
        [Test]
        public void TestBadAlignmentDarkerThanTarget()
        {
            Expect.Call(jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PRODUCTION);
            Expect.Call(jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
            Expect.Call(detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.DarkerThanTarget);

            //Sets the measurement error state.
            Expect.Call(ledControllerMock.SetMeasurementErrorState()).Return(true);
            ExpectGetJobStuff();
            Expect.Call(launcherMock.LaunchColorbarMisalignmentViewer("This color bar measurement appears to have densities much darker than the target densities.", showerMock, parentMock, expectedColorbarSegmentMock,
                                                                        inkwellsMock, colorDataMock, EIllumObs.D50_2_DEGREES, EDensityStatus.NDEN, measuredColorbarSegmentMock, false)).Return(false);
            //Restores hardware./
            Expect.Call(ledControllerMock.SetDefaultState()).Return(true);

            ReplayAndVerify(delegate
            {
                Assert.IsTrue(instance.VerifyAlignmentAndPromptIfNecessary());
            });
        }


        /// <summary>
        /// LighterThanTarget is mapped to the message about densities below target.
        /// </summary>
        [Test]
        public void TestBadAlignmentLighterThanTarget()
        {
            Expect.Call(jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PRODUCTION);
            Expect.Call(jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
            Expect.Call(detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.LighterThanTarget);

            //Sets the measurement error state.
            Expect.Call(ledControllerMock.SetMeasurementErrorState()).Return(true);
            ExpectGetJobStuff();
            Expect.Call(launcherMock.LaunchColorbarMisalignmentViewer("This color bar measurement appears to have densities much lighter than the target densities.", showerMock, parentMock, expectedColorbarSegmentMock,
                                                                        inkwellsMock, colorDataMock, EIllumObs.D50_2_DEGREES, EDensityStatus.NDEN, measuredColorbarSegmentMock, false)).Return(false);
            //Restores hardware./
            Expect.Call(ledControllerMock.SetDefaultState()).Return(true);

            ReplayAndVerify(delegate
            {
                Assert.IsTrue(instance.VerifyAlignmentAndPromptIfNecessary());
            });
        }

        /// <summary>
        /// TooManyDuds with the user ignoring: same message as the deletion tests, but true is
        /// returned.
        /// </summary>
        [Test]
        public void TestBadAlignmentTooManyDuds()
        {
            Expect.Call(jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PRODUCTION);
            Expect.Call(jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
            Expect.Call(detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.TooManyDuds);

            //Sets the measurement error state.
            Expect.Call(ledControllerMock.SetMeasurementErrorState()).Return(true);
            ExpectGetJobStuff();
            Expect.Call(launcherMock.LaunchColorbarMisalignmentViewer("There were a large number of dud patches.", showerMock, parentMock, expectedColorbarSegmentMock,
                                                                        inkwellsMock, colorDataMock, EIllumObs.D50_2_DEGREES, EDensityStatus.NDEN, measuredColorbarSegmentMock, false)).Return(false);
            //Restores hardware./
            Expect.Call(ledControllerMock.SetDefaultState()).Return(true);

            ReplayAndVerify(delegate
            {
                Assert.IsTrue(instance.VerifyAlignmentAndPromptIfNecessary());
            });
        }

        /// <summary>
        /// NumberZonesChanged is the only status whose message is built from runtime values, taken
        /// from the zone error handler.
        /// </summary>
        [Test]
        public void TestBadAlignmentNumberOfZonesChanged()
        {
            Expect.Call(jobSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PRODUCTION);
            Expect.Call(jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
            Expect.Call(detectorMock.DetectColorbarAlignmentStatus()).Return(EColorbarAlignmentStatus.NumberZonesChanged);

            //Sets the measurement error state.
            Expect.Call(ledControllerMock.SetMeasurementErrorState()).Return(true);
            // The previous range is 1 to 30 and the current range is 5 to 35; these four values
            // are read before the job data lookups.
            Expect.Call(zoneErrorHandlerMock.PreviousMinPrintedZone).Return(1);
            Expect.Call(zoneErrorHandlerMock.PreviousMaxPrintedZone).Return(30);
            Expect.Call(zoneErrorHandlerMock.CurrentMinPrintedZone).Return(5);
            Expect.Call(zoneErrorHandlerMock.CurrentMaxPrintedZone).Return(35);
            ExpectGetJobStuff();
            // The numbers appear in the order previous min, previous max, current min, current
            // max, giving "zones 1 through 30" and "zones 5 through 35".
            Expect.Call(launcherMock.LaunchColorbarMisalignmentViewer("This color bar measurement returned a different set of printed zones than the original measurement.  The previous measurement's printed zones were zones 1 through 30.  This measurement resulted in zones 5 through 35.", 
                                                                        showerMock, parentMock, expectedColorbarSegmentMock,
                                                                        inkwellsMock, colorDataMock, EIllumObs.D50_2_DEGREES, EDensityStatus.NDEN, measuredColorbarSegmentMock, false)).Return(false);
            //Restores hardware./
            Expect.Call(ledControllerMock.SetDefaultState()).Return(true);

            ReplayAndVerify(delegate
            {
                Assert.IsTrue(instance.VerifyAlignmentAndPromptIfNecessary());
            });
        }




        #endregion

        #region Helper Methods

        /// <summary>
        /// Records the lookups the controller makes before launching the viewer; every non-Ok test
        /// calls it after the LED error state and before the launcher expectation, matching the
        /// controller's call order.
        /// </summary>
        private void ExpectGetJobStuff()
        {
            // The colorbar definition is always requested for FRONT_SIDE, even in the back-side
            // deletion test.
            Expect.Call(jobColorBarInformationMock.GetCurrentSideJobColorBarDefinition(EMeasurementSide.FRONT_SIDE)).Return(colorbarDefinitionMock);
            Expect.Call(colorbarDefinitionMock.ColorBarSegment).Return(expectedColorbarSegmentMock);
            Expect.Call(jobColorBarInformationMock.JobInkWells).Return(inkwellsMock);
            Expect.Call(jobColorBarInformationMock.CurrentSideJobPaper).Return(colorDataMock);
            Expect.Call(jobColorBarInformationMock.JobIllumObs).Return(EIllumObs.D50_2_DEGREES);
            Expect.Call(jobColorBarInformationMock.JobDensityStatus).Return(EDensityStatus.NDEN);
            // The current sheet comes from the sheets controller, and its zones supply the
            // measured segment argument.
            Expect.Call(sheetsControllerMock.GetCurrentElement()).Return(sheetMock);
            // With a one-element array, the segment the launcher receives must be
            // measuredColorbarSegmentMock.
            Expect.Call(sheetMock.GetAllZones()).Return(new MeasuredColorBarSegment[] { measuredColorbarSegmentMock });
            // The false returned here is the value expected as the launcher's final argument.
            Expect.Call(jobDensityInformationMock.DensityOnlyJob).Return(false);
        }

        #endregion
    }
}
