/*
 * Tests TarTolsModel against Rhino Mocks strict mocks of the job, job updater, target factory,
 * wide-tolerance builder, tolerance factor factory, logic, editable-target rules and shower. Each
 * test records the exact calls the model should make, switches the repository to replay with
 * PrepareToPlay, and then drives the model. The teardown then verifies that every recorded call
 * happened, and any call that was not recorded fails at once. Two models share every collaborator
 * except the job: one holds a plain Job and the other a JobPerfecting. The expect_ helpers must
 * therefore send IsPerfecting to whichever mock the model under test holds.
 */
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.JobUpdater;
using ATSIICore.Jobs;
using ATSIICore.TargetTolerance;
using ATSIICore.Targets;
using ATSIICore.WideTolerance;
using ATSII.TarTols.Data;
using ColorBar;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using TpsWithTargetColorsMap = System.Collections.Generic.Dictionary<ColorBar.TPatchSignature, ATSIICore.Targets.TargetColor>;
 
namespace ATSII.TarTols
{
    /// <summary>
    /// One fixture instance runs every test, so Setup rebuilds the whole mock graph before each
    /// test and Teardown checks it after each one.
    /// </summary>
    [TestFixture]
    public class TestTarTolsModel : TestHelper
    {
		/// <summary>
		/// The one repository that creates every mock here; ReplayAll and VerifyAll act on all of
		/// its mocks together.
		/// </summary>
		MockRepository mocks;
		/// <summary>
		/// Model built over jobMock, used by the non-perfecting tests.
		/// </summary>
		TarTolsModel model;
        /// <summary>
        /// Model built over jobPerfectingMock, used by the perfecting tests; its calls on the job
        /// reach only that mock.
        /// </summary>
        TarTolsModel modelPerfecting;
        Job jobMock;
        JobPerfecting jobPerfectingMock;
		IJobUpdater jobUpdaterMock;
		ITargetFactory targetFactoryMock;
		ITarTolsLogic tarTolsLogicMock;
        IWideToleranceMVPBuilder wideToleranceMVPBuilderMock;
        InkWellsInterface inkWellsInterfaceMock;
        /// <summary>
        /// Four independent colour mocks act as map values and patch colours; targetColorMock4
        /// serves only as the paper colour returned by GetPaper.
        /// </summary>
        TargetColor targetColorMock1;
        TargetColor targetColorMock2;
        TargetColor targetColorMock3;
        TargetColor targetColorMock4;
        /// <summary>
        /// Print-contrast object the job hands out; the model passes it both to the ink factory and
        /// to GetValidAttributeTypes.
        /// </summary>
        JobSideValidPrintContrast jobSideValidPrintContrastMock;
        TarTolsWrapper tarTolsWrapperMock;
        OKSheetState okSheetStateMock;
        TargetPaper targetPaperMock;
        TargetInk targetSolidMock;
        TargetOverprint targetOverprintMock;
        IWideToleranceView wideToleranceViewMock1;
        IWideToleranceView wideToleranceViewMock2;
        IWideToleranceFactor wideToleranceFactorMock1;
        IWideToleranceFactor wideToleranceFactorMock2;
        IWideToleranceFactor wideToleranceFactorMock3;
        IToleranceFactorFactory toleranceFactoryFactoryMock;
        IEditableTargetsRules editableTargetsRulesMock;
        GenericGUI.Shower showerMock;
        /// <summary>
        /// Tolerance factors created by toleranceFactoryFactoryMock; the model later reads the
        /// edited wide tolerance back from them when storing.
        /// </summary>
        ToleranceFactor toleranceFactorMock1;
        ToleranceFactor toleranceFactorMock2;
        /// <summary>
        /// Target handed to StoreModifiedTarget; the model must cache it and return it in place of
        /// building a new one.
        /// </summary>
        Target modifiedTargetMock;
        /// <summary>
        /// Opaque tolerance data returned by the modified target's indexer and expected unchanged
        /// in StoreTarTolAndUpdateJob.
        /// </summary>
        TarTolData tarTolDataMock1;
        TarTolData tarTolDataMock2;

		/// <summary>
		/// Runs before each test, so each test starts in record mode with no expectations.
		/// </summary>
		[SetUp]
		public void Setup() 
		{
			// A fresh repository per test keeps expectations from one test from leaking into the
			// next.
			mocks = new MockRepository();
			jobMock = mocks.CreateMock<Job>();
            jobPerfectingMock = mocks.CreateMock<JobPerfecting>();
			jobUpdaterMock = mocks.CreateMock<IJobUpdater>();
            tarTolsLogicMock = mocks.CreateMock<ITarTolsLogic>();
            targetFactoryMock =  mocks.CreateMock<ITargetFactory>();
            wideToleranceMVPBuilderMock = mocks.CreateMock<IWideToleranceMVPBuilder>();
            toleranceFactoryFactoryMock = mocks.CreateMock<IToleranceFactorFactory>();
            editableTargetsRulesMock = mocks.CreateMock<IEditableTargetsRules>();
            showerMock = mocks.CreateMock<GenericGUI.Shower>();
            inkWellsInterfaceMock = mocks.CreateMock<InkWellsInterface>();
            targetColorMock1 = mocks.CreateMock<TargetColor>();
            targetColorMock2 = mocks.CreateMock<TargetColor>();
            targetColorMock3 = mocks.CreateMock<TargetColor>();
            targetColorMock4 = mocks.CreateMock<TargetColor>();
            jobSideValidPrintContrastMock = mocks.CreateMock<JobSideValidPrintContrast>();
            tarTolsWrapperMock = mocks.CreateMock<TarTolsWrapper>();
            okSheetStateMock = mocks.CreateMock<OKSheetState>();
            targetPaperMock = mocks.CreateMock<TargetPaper>();
            targetSolidMock = mocks.CreateMock<TargetInk>();
            targetOverprintMock = mocks.CreateMock<TargetOverprint>();
            wideToleranceViewMock1 = mocks.CreateMock<IWideToleranceView>();
            wideToleranceViewMock2 = mocks.CreateMock<IWideToleranceView>();
            wideToleranceFactorMock1 = mocks.CreateMock<IWideToleranceFactor>();
            wideToleranceFactorMock2 = mocks.CreateMock<IWideToleranceFactor>();
            wideToleranceFactorMock3 = mocks.CreateMock<IWideToleranceFactor>();
            toleranceFactorMock1 = mocks.CreateMock<ToleranceFactor>();
            toleranceFactorMock2 = mocks.CreateMock<ToleranceFactor>();
            modifiedTargetMock = mocks.CreateMock<Target>();
            tarTolDataMock1 = mocks.CreateMock<TarTolData>();
            tarTolDataMock2 = mocks.CreateMock<TarTolData>();
            // The models are built while the mocks are still in record mode, so any call the
            // constructor made would be recorded as an expectation; test_constructor shows it
            // makes none.
            model = new TarTolsModel(jobMock, jobUpdaterMock, targetFactoryMock,
                wideToleranceMVPBuilderMock,toleranceFactoryFactoryMock,tarTolsLogicMock, editableTargetsRulesMock, showerMock);

            modelPerfecting = new TarTolsModel(jobPerfectingMock, jobUpdaterMock, targetFactoryMock,
                wideToleranceMVPBuilderMock, toleranceFactoryFactoryMock, tarTolsLogicMock, editableTargetsRulesMock, showerMock);
		}

        /// <summary>
        /// With no expectations recorded, the strict mocks make the constructor fail if it touches
        /// any collaborator.
        /// </summary>
        [Test]
        public void test_constructor()
        {
            PrepareToPlay();
            Assert.IsNotNull(new TarTolsModel(jobMock, jobUpdaterMock, targetFactoryMock,
            wideToleranceMVPBuilderMock, toleranceFactoryFactoryMock, tarTolsLogicMock, editableTargetsRulesMock, showerMock));
        }

        [Test]
        public void test_isPerfectingJob()
        {
            // Two expectations on the same call are consumed in the order recorded, so the first
            // IsPerfectingJob returns true and the second false; the model must ask the job on
            // each call rather than cache the answer.
            Expect.Call(jobMock.IsPerfecting()).Return(true);
            Expect.Call(jobMock.IsPerfecting()).Return(false);
            PrepareToPlay();
            Assert.IsTrue(model.IsPerfectingJob());
            Assert.IsFalse(model.IsPerfectingJob());
        }

        /// <summary>
        /// For a perfecting job the side flag is passed straight to GetInkWellsInterface and the
        /// interface's StartLocation, here 3, is returned unchanged.
        /// </summary>
        [Test]
        public void test_GetStartInkWellLocation_perfectingJob()
        {
            const bool askForBackSide = false;
            expect_IsPerfectingJob(true);
            Expect.Call(jobPerfectingMock.GetInkWellsInterface(askForBackSide)).Return(inkWellsInterfaceMock);
            Expect.Call(inkWellsInterfaceMock.StartLocation).Return(3);
            PrepareToPlay();
            Assert.AreEqual(3, modelPerfecting.GetStartInkWellLocation(askForBackSide));
        }

        /// <summary>
        /// A non-perfecting job uses the side-less GetInkWellsInterface when the flag is true; the
        /// returned StartLocation is 2.
        /// </summary>
        [Test]
        public void test_GetStartInkWellLocation_nonPerfectingJob()
        {
            expect_IsPerfectingJob(false);
            Expect.Call(jobMock.GetInkWellsInterface()).Return(inkWellsInterfaceMock);
            Expect.Call(inkWellsInterfaceMock.StartLocation).Return(2);
            PrepareToPlay();
            Assert.AreEqual(2, model.GetStartInkWellLocation(true));
        }

        /// <summary>
        /// A non-perfecting job has only one side, so a false flag throws ApplicationException
        /// after the IsPerfecting check and before any inkwell call.
        /// </summary>
        [Test]
        public void test_GetStartInkWellLocation_nonPerfectingJob_askForBack()
        {
            expect_IsPerfectingJob(false);
            PrepareToPlay();
            try
            {
                model.GetStartInkWellLocation(false);
                Assert.Fail("Should have thrown");
            }
            catch (System.ApplicationException ex)
            {
                Assert.IsNotNull(ex);
            }
        }

        /// <summary>
        /// Only the first view is wired for a non-perfecting job; the second view gets no
        /// BuildWideToleranceMVP call.
        /// </summary>
        [Test]
        public void test_InitWideTolerances_nonPerfecting(){
            expect_IsPerfectingJob(false);
            Expect.Call(jobMock.GetWideToleranceFactor()).Return(wideToleranceFactorMock1);
            // The job's wide tolerance, here 1.5, goes unchanged into CreateToleranceFactor.
            Expect.Call(wideToleranceFactorMock1.GetWideTolerance()).Return(1.5);
            Expect.Call(toleranceFactoryFactoryMock.CreateToleranceFactor(1.5)).Return(toleranceFactorMock1);
            // A void call made in record mode records an expectation that the model builds the MVP
            // for this view with this tolerance factor.
            wideToleranceMVPBuilderMock.BuildWideToleranceMVP(wideToleranceViewMock1, toleranceFactorMock1);
            PrepareToPlay();
            model.InitWideTolerances(wideToleranceViewMock1, wideToleranceViewMock2);
        }

        /// <summary>
        /// Each side gets its own factor and view: the factor from GetWideToleranceFactor(true),
        /// 2.25, feeds view 1, and the one from the false side, 3.33, feeds view 2.
        /// </summary>
        [Test]
        public void test_InitWideTolerances_Perfecting()
        {
            expect_IsPerfectingJob(true);
            const bool askForBackSide = false;
            Expect.Call(jobPerfectingMock.GetWideToleranceFactor(true)).Return(wideToleranceFactorMock1);
            Expect.Call(wideToleranceFactorMock1.GetWideTolerance()).Return(2.25);
            Expect.Call(toleranceFactoryFactoryMock.CreateToleranceFactor(2.25)).Return(toleranceFactorMock1);
            wideToleranceMVPBuilderMock.BuildWideToleranceMVP(wideToleranceViewMock1, toleranceFactorMock1);
            Expect.Call(jobPerfectingMock.GetWideToleranceFactor(askForBackSide)).Return(wideToleranceFactorMock2);
            Expect.Call(wideToleranceFactorMock2.GetWideTolerance()).Return(3.33);
            Expect.Call(toleranceFactoryFactoryMock.CreateToleranceFactor(3.33)).Return(toleranceFactorMock2);
            wideToleranceMVPBuilderMock.BuildWideToleranceMVP(wideToleranceViewMock2, toleranceFactorMock2);
            PrepareToPlay();
            modelPerfecting.InitWideTolerances(wideToleranceViewMock1, wideToleranceViewMock2);
        }

        /// <summary>
        /// The wrapper comes straight from the job without any perfecting check.
        /// </summary>
        [Test]
        public void test_GetTarTolsWrapperFromJob()
        {
            Expect.Call(jobMock.GetTarTolsWrapper()).Return(tarTolsWrapperMock);
            PrepareToPlay();
            Assert.AreSame(tarTolsWrapperMock,model.GetTarTolsWrapperFromJob());
        }

        /// <summary>
        /// Each read of SheetFront asks the job again, so two reads consume the true and then the
        /// false answer.
        /// </summary>
        [Test]
        public void test_SheetFront()
        {
            Expect.Call(jobMock.IsSheetFront()).Return(true);
            Expect.Call(jobMock.IsSheetFront()).Return(false);
            PrepareToPlay();
            Assert.IsTrue(model.SheetFront);
            Assert.IsFalse(model.SheetFront);
        }

        /// <summary>
        /// The model asks IsPerfecting on both calls, including the one that throws, so the second
        /// expectation is needed or the strict mock would reject that call.
        /// </summary>
        [Test]
        public void test_GetInkWells_nonPerfecting()
        {
            expect_IsPerfectingJob(false);
            Expect.Call(jobMock.GetInkWellsInterface()).Return(inkWellsInterfaceMock);
            expect_IsPerfectingJob(false);
            PrepareToPlay();
            Assert.AreSame(inkWellsInterfaceMock, model.GetInkWells(true));
            try
            {
                model.GetInkWells(false);
                Assert.Fail("should have thrown");
            }
            catch (System.ApplicationException ex)
            {
                Assert.IsNotNull(ex);
            }
        }

        /// <summary>
        /// The side flag is passed through to GetInkWellsInterface, and both sides here return the
        /// same interface mock.
        /// </summary>
        [Test]
        public void test_GetInkWells_Perfecting()
        {
            expect_IsPerfectingJob(true);
            Expect.Call(jobPerfectingMock.GetInkWellsInterface(true)).Return(inkWellsInterfaceMock);

            expect_IsPerfectingJob(true);
            Expect.Call(jobPerfectingMock.GetInkWellsInterface(false)).Return(inkWellsInterfaceMock);
            PrepareToPlay();
            Assert.AreSame(inkWellsInterfaceMock, modelPerfecting.GetInkWells(true));
            Assert.AreSame(inkWellsInterfaceMock, modelPerfecting.GetInkWells(false));
        }

        /// <summary>
        /// With an empty map the segment still holds one blank patch, which stands for the paper.
        /// </summary>
        [Test]
        public void test_SetTargetSelectionSegment_noColorsInMap()
        {
            TpsWithTargetColorsMap emptyMap = new TpsWithTargetColorsMap();
            expect_IsPerfectingJob(false);
            Expect.Call(jobMock.GetTargetColorMap()).Return(emptyMap);
            PrepareToPlay();
            // Inkwell 2 on side true; the map is read through the side-less GetTargetColorMap
            // because the job is not perfecting.
            model.SetTargetSelectionSegment(2, true);
            ColorBarSegment segment = model.GetColorBarSegment();
            Assert.AreEqual(1, segment.Patches.Count);
            Assert.AreEqual(EPatchType.Blank, ((Patch)segment.Patches[0]).Type);
        }

        /// <summary>
        /// The map holds solids on inkwells 1 and 3 and an overprint on 4 and 5, so inkwell 2
        /// matches nothing and only the blank patch remains.
        /// </summary>
        [Test]
        public void test_SetTargetSelectionSegment_noMatchingColorsToSelectedInkwellInMap()
        {
            TpsWithTargetColorsMap myMap = new TpsWithTargetColorsMap();
            myMap.Add(new TPatchSignature(EPatchType.Solid, 1,-1,-1,100,-1,-1),targetColorMock1);
            myMap.Add(new TPatchSignature(EPatchType.Solid, 3, -1, -1, 100, -1, -1), targetColorMock2);
            myMap.Add(new TPatchSignature(EPatchType.Overprint, 4, 5, -1, 100, 100, -1), targetColorMock3);
            expect_IsPerfectingJob(false);
            Expect.Call(jobMock.GetTargetColorMap()).Return(myMap);
            PrepareToPlay();
            model.SetTargetSelectionSegment(2, true);
            ColorBarSegment segment = model.GetColorBarSegment();
            Assert.AreEqual(1, segment.Patches.Count);
            Assert.AreEqual(EPatchType.Blank, ((Patch)segment.Patches[0]).Type);
        }

        /// <summary>
        /// Inkwell 1 matches the solid (1) and the overprint (1, 5) but not the solid on 3, giving
        /// three patches: solid, overprint, then blank.
        /// </summary>
        [Test]
        public void test_SetTargetSelectionSegment_matchingColorsToSelectedInkwellInMap()
        {
            TpsWithTargetColorsMap myMap = new TpsWithTargetColorsMap();
            // The overprint is added to the map before the solid, yet the segment is expected to
            // list the solid first.
            myMap.Add(new TPatchSignature(EPatchType.Overprint,  1, 5, -1, 100, 100, -1), targetColorMock3);
            myMap.Add(new TPatchSignature(EPatchType.Solid, 1, -1, -1, 100, -1, -1), targetColorMock1);
            myMap.Add(new TPatchSignature(EPatchType.Solid, 3, -1, -1, 100, -1, -1), targetColorMock2);
            expect_IsPerfectingJob(false);
            Expect.Call(jobMock.GetTargetColorMap()).Return(myMap);
            PrepareToPlay();
            model.SetTargetSelectionSegment(1, true);
            ColorBarSegment segment = model.GetColorBarSegment();
            Assert.AreEqual(3, segment.Patches.Count);
            {
                Patch patch = (Patch)segment.Patches[0];
                Assert.AreEqual(EPatchType.Solid, patch.Type);
                Assert.AreEqual(1, patch.GetTPatchSignature().IInkWell1);
                Assert.AreEqual(-1, patch.GetTPatchSignature().IInkWell2);
                Assert.AreEqual(-1, patch.GetTPatchSignature().IInkWell3);
                Assert.AreEqual(100, patch.GetTPatchSignature().ITintPercent1);
                Assert.AreEqual(-1, patch.GetTPatchSignature().ITintPercent2);
                Assert.AreEqual(-1, patch.GetTPatchSignature().ITintPercent3);
            }
            {
                // The second patch carries the overprint's signature: inkwells 1 and 5 at 100
                // percent each, third slot -1.
                Patch patch = (Patch)segment.Patches[1];
                Assert.AreEqual(EPatchType.Solid, ((Patch)segment.Patches[0]).Type);
                Assert.AreEqual(1, patch.GetTPatchSignature().IInkWell1);
                Assert.AreEqual(5, patch.GetTPatchSignature().IInkWell2);
                Assert.AreEqual(-1, patch.GetTPatchSignature().IInkWell3);
                Assert.AreEqual(100, patch.GetTPatchSignature().ITintPercent1);
                Assert.AreEqual(100, patch.GetTPatchSignature().ITintPercent2);
                Assert.AreEqual(-1, patch.GetTPatchSignature().ITintPercent3);
            }
            // The blank patch is always last, so its index equals the number of matching colours;
            // here 2.
            Assert.AreEqual(EPatchType.Blank, ((Patch)segment.Patches[2]).Type);
        }

        /// <summary>
        /// Reading the segment before SetTargetSelectionSegment throws ApplicationException and
        /// makes no call on any mock.
        /// </summary>
        [Test]
        public void test_GetColorBarSegment_SetTargetSelectionSegment_neverCalled()
        {
            PrepareToPlay();
            try
            {
                model.GetColorBarSegment();
                Assert.Fail("should have thrown");
            }
            catch (System.ApplicationException ex)
            {
                Assert.IsNotNull(ex);
            }
        }

        /// <summary>
        /// A non-perfecting job returns its paper from the side-less GetPaper when the flag is
        /// true.
        /// </summary>
        [Test]
        public void test_GetPaperColor_nonPerfecting_front()
        {
            expect_IsPerfectingJob(false);
            Expect.Call(jobMock.GetPaper()).Return(targetColorMock1);
            PrepareToPlay();
            Assert.AreSame(targetColorMock1, model.GetPaperColor(true));
        }

        /// <summary>
        /// A false flag on a non-perfecting job throws after the IsPerfecting check, without asking
        /// for the paper.
        /// </summary>
        [Test]
        public void test_GetPaperColor_nonPerfecting_back()
        {
            expect_IsPerfectingJob(false);
            PrepareToPlay();
            try
            {
                model.GetPaperColor(false);
                Assert.Fail("should have thrown");
            }
            catch (System.ApplicationException ex)
            {
                Assert.IsNotNull(ex);
            }
        }

        /// <summary>
        /// A perfecting job passes the flag to GetPaper(bool) on the perfecting mock.
        /// </summary>
        [Test]
        public void test_GetPaperColor_Perfecting_front()
        {
            expect_IsPerfectingJob(true);
            Expect.Call(jobPerfectingMock.GetPaper(true)).Return(targetColorMock1);
            PrepareToPlay();
            Assert.AreSame(targetColorMock1, modelPerfecting.GetPaperColor(true));
        }

        [Test]
        public void test_GetPaperColor_Perfecting_back()
        {
            expect_IsPerfectingJob(true);
            Expect.Call(jobPerfectingMock.GetPaper(false)).Return(targetColorMock1);
            PrepareToPlay();
            Assert.AreSame(targetColorMock1, modelPerfecting.GetPaperColor(false));
        }

        /// <summary>
        /// Plain pass-through of the job's illuminant/observer setting.
        /// </summary>
        [Test]
        public void test_GetEIllumOBS()
        {
            Expect.Call(jobMock.GetIllumOBS()).Return(EIllumObs.UVCut);
            PrepareToPlay();
            Assert.AreEqual(EIllumObs.UVCut, model.GetEIllumOBS());
        }

        [Test]
        public void test_GetEDensityStatus()
        {
            Expect.Call(jobMock.GetDensityStatus()).Return(EDensityStatus.EABS);
            PrepareToPlay();
            Assert.AreEqual(EDensityStatus.EABS, model.GetEDensityStatus());
        }

        /// <summary>
        /// Index 2 is the trailing blank patch in a three-patch segment, so the selected target is
        /// built as paper.
        /// </summary>
        [Test]
        public void test_SetSelectedIndex_GetSelectedTarget_Paper()
        {
            TpsWithTargetColorsMap myMap = new TpsWithTargetColorsMap();
            myMap.Add(new TPatchSignature(EPatchType.Overprint, 1, 5, -1, 100, 100, -1), targetColorMock3);
            myMap.Add(new TPatchSignature(EPatchType.Solid, 1, -1, -1, 100, -1, -1), targetColorMock1);
            myMap.Add(new TPatchSignature(EPatchType.Solid, 3, -1, -1, 100, -1, -1), targetColorMock2);
            // The segment is built once from the map; selecting the blank patch then reads the
            // paper instead of reading the map again.
            expect_SetTargetSelectionSegment(myMap);
            expect_SetSelectedIndex_Paper(false, targetColorMock4);
            expect_GetSelectedTarget_paper();
            
            PrepareToPlay();

            model.SetTargetSelectionSegment(1, true);
            model.SetSelectedIndex(2);
            Target t = model.GetSelectedTarget();
            Assert.AreEqual(targetPaperMock, t);
        }

        /// <summary>
        /// Records the calls the model makes to build a paper target: the colour type picks
        /// CreateTargetPaper, which takes the job's default delta E method but no print contrast.
        /// </summary>
        private void expect_GetSelectedTarget_paper()
        {
            Expect.Call(targetColorMock4.ColorType).Return(EPatchType.Blank);
            Expect.Call(jobMock.GetDefaultDeltaECalculation()).Return(EDeltaECalculation.CIEde2000);
            Expect.Call(targetFactoryMock.CreateTargetPaper(targetColorMock4, EDeltaECalculation.CIEde2000)).Return(targetPaperMock);
            // The model asks the new target for its colours and loads tolerances for each of them;
            // the paper has just one.
            Expect.Call(targetPaperMock.GetTargetColors()).Return(new TargetColor[] { targetColorMock4 });
            expect_IsPerfectingJob(false);
            // Print contrast is fetched only once for paper, after the target is built, and is
            // used to find the valid attribute types.
            Expect.Call(jobMock.GetValidPrintContrast()).Return(jobSideValidPrintContrastMock);
            // The paper's one valid attribute is dE (the test took it as the default value of the
            // maker's enum of its day; the program's default attribute is the density).
            EAttributeType[] attributeTypesToReturn = new EAttributeType[] { EAttributeType.dE };
            Expect.Call(jobMock.IsPerfecting()).Return(false);
            Expect.Call(jobMock.CurrentSideStandardType).Return(EStandardType.Type1);
            // The attribute types the colour reports decide which tolerances are loaded, one
            // GetTarTol per type.
            Expect.Call(targetColorMock4.GetValidAttributeTypes(jobSideValidPrintContrastMock, EStandardType.Type1)).Return(attributeTypesToReturn);
            Expect.Call(targetColorMock4.ColorName).Return("SuperPaper");
            Expect.Call(jobMock.GetTarTolsWrapper()).Return(tarTolsWrapperMock);
            // A real TarTol, not a mock, so the clone taken here has the same data as the clone
            // the model takes from the same object.
            TarTol tarTol = new TarTol(1.0,0.2,0.4,okSheetStateMock);
            TarTolData tarTolDataClone = tarTol.GetTarTolDataClone();
            // Tolerances are looked up by colour name and attribute type for side true.
            Expect.Call(tarTolsWrapperMock.GetTarTol("SuperPaper", EAttributeType.dE, true)).Return(tarTol);
            // An indexer set in record mode records an expectation that the model stores this
            // colour's dE data on the target; arguments match with Equals, so the model's own
            // clone must compare equal to this one.
            targetPaperMock[targetColorMock4, EAttributeType.dE] = tarTolDataClone;
        }

        /// <summary>
        /// Index 0 is the solid on inkwell 1, so the target is built by CreateTargetInk.
        /// </summary>
        [Test]
        public void test_SetSelectedIndex_GetSelectedTarget_Solid()
        {
            TpsWithTargetColorsMap myMap = new TpsWithTargetColorsMap();
            myMap.Add(new TPatchSignature(EPatchType.Overprint, 1, 5, -1, 100, 100, -1), targetColorMock3);
            myMap.Add(new TPatchSignature(EPatchType.Solid, 1, -1, -1, 100, -1, -1), targetColorMock1);
            myMap.Add(new TPatchSignature(EPatchType.Solid, 3, -1, -1, 100, -1, -1), targetColorMock2);
            TarTol tarTol = new TarTol(1.0,0.2,0.4,okSheetStateMock);
            TarTolData tarTolDataClone = tarTol.GetTarTolDataClone();
            TarTol tarTol1 = new TarTol(111.0, 0.22, 0.44, okSheetStateMock);
            TarTolData tarTol1DataClone = tarTol1.GetTarTolDataClone();
            expect_SetTargetSelectionSegment(myMap);
            // Selecting a coloured patch reads the colour map again to find the colour at that
            // index.
            expect_IsPerfectingJob(false);
            Expect.Call(jobMock.GetTargetColorMap()).Return(myMap);
            Expect.Call(targetColorMock1.ColorType).Return(EPatchType.Solid);
            Expect.Call(jobMock.GetDefaultDeltaECalculation()).Return(EDeltaECalculation.CIE76);
            // For an ink target, print contrast is fetched twice: once for the factory call and
            // once for the attribute types.
            expect_getValidPrintContrast_nonPerfecting();
            // The inkwell array is expected empty; the delta E method and contrast come from the
            // job.
            Expect.Call(targetFactoryMock.CreateTargetInk(targetColorMock1, new int[]{}, EDeltaECalculation.CIE76, jobSideValidPrintContrastMock)).Return(targetSolidMock);
            Expect.Call(targetSolidMock.GetTargetColors()).Return(new TargetColor[] { targetColorMock1 });

            expect_getValidPrintContrast_nonPerfecting();
            EAttributeType[] attributeTypesToReturn = new EAttributeType[2];
            attributeTypesToReturn[0] = EAttributeType.dE;
            attributeTypesToReturn[1] = EAttributeType.dL;
            Expect.Call(jobMock.IsPerfecting()).Return(false);
            Expect.Call(jobMock.CurrentSideStandardType).Return(EStandardType.Type1);
            // Two valid types, dE and dL, lead to two GetTarTol lookups and two indexer stores
            // below.
            Expect.Call(targetColorMock1.GetValidAttributeTypes(jobSideValidPrintContrastMock, EStandardType.Type1)).Return(attributeTypesToReturn);
            Expect.Call(targetColorMock1.ColorName).Return("My Solid Color");
            Expect.Call(jobMock.GetTarTolsWrapper()).Return(tarTolsWrapperMock);
            Expect.Call(tarTolsWrapperMock.GetTarTol("My Solid Color", EAttributeType.dE, true)).Return(tarTol);
            Expect.Call(targetColorMock1.ColorName).Return("My Solid Color");
            Expect.Call(jobMock.GetTarTolsWrapper()).Return(tarTolsWrapperMock);
            Expect.Call(tarTolsWrapperMock.GetTarTol("My Solid Color", EAttributeType.dL, true)).Return(tarTol1);

            // Each attribute's cloned data is expected to be stored on the target under the same
            // colour.
            targetSolidMock[targetColorMock1, EAttributeType.dE] = tarTolDataClone;
            targetSolidMock[targetColorMock1, EAttributeType.dL] = tarTol1DataClone;

            PrepareToPlay();

            model.SetTargetSelectionSegment(1, true);
            model.SetSelectedIndex(0);
            Target t = model.GetSelectedTarget();

            Assert.AreEqual(targetSolidMock, t);
        }

        /// <summary>
        /// Tests three things: a stored target replaces the freshly built one for its index,
        /// selecting another index still builds normally, and storing all changes writes each
        /// colour's tolerances.
        /// </summary>
        [Test]
        public void test_StoreModifiedTarget_GetSelectedTarget_targetAlreadyModified_StoreAllModifiedTargetsAndModifiedWideTolerances()
        {
            TpsWithTargetColorsMap myMap = new TpsWithTargetColorsMap();
            myMap.Add(new TPatchSignature(EPatchType.Overprint, 1, 5, -1, 100, 100, -1), targetColorMock3);
            myMap.Add(new TPatchSignature(EPatchType.Solid, 1, -1, -1, 100, -1, -1), targetColorMock1);
            myMap.Add(new TPatchSignature(EPatchType.Solid, 3, -1, -1, 100, -1, -1), targetColorMock2);
            expect_SetTargetSelectionSegment(myMap);
            // The SetSelectedIndex(0) before StoreModifiedTarget reads the map; no target is
            // built, because the stored one is returned instead.
            expect_SetSelectedIndex(myMap);
            // SetSelectedIndex(2) reads the paper, and the following GetSelectedTarget builds the
            // paper target.
            expect_SetSelectedIndex_Paper(false, targetColorMock4);
            expect_GetSelectedTarget_paper();
            // The last SetSelectedIndex(0) reads the map again, but the cached modified target
            // means no factory call follows.
            expect_SetSelectedIndex(myMap);
            
            // Storing walks the modified target's colours, here two.
            Expect.Call(modifiedTargetMock.GetTargetColors()).Return(new TargetColor[]{targetColorMock1,targetColorMock2});
            // Print contrast and the standard type are fetched once for the whole target, not once
            // per colour.
            expect_getValidPrintContrast_nonPerfecting();
            SetUpGetJobStandardTypeForSheetSide_NonPerfecting();
            EAttributeType[] attribsOnTargetColorMock1 = new EAttributeType[1];
            attribsOnTargetColorMock1[0] = EAttributeType.Density;
            // Each colour's valid attribute types decide which indexer entries are read and
            // stored; one type per colour here.
            Expect.Call(targetColorMock1.GetValidAttributeTypes(jobSideValidPrintContrastMock,EStandardType.Type1)).Return(attribsOnTargetColorMock1);
            Expect.Call(modifiedTargetMock[targetColorMock1, EAttributeType.Density]).Return(tarTolDataMock1);
            Expect.Call(targetColorMock1.ColorName).Return("Color 1");
            Expect.Call(targetColorMock1.ColorGroupName).Return("My Colors");
            // Each attribute is stored with the colour's name and group, side true, and the data
            // read from the target's indexer.
            tarTolsLogicMock.StoreTarTolAndUpdateJob("Color 1","My Colors",EAttributeType.Density,true,tarTolDataMock1);

            EAttributeType[] attribsOnTargetColorMock2 = new EAttributeType[1];
            attribsOnTargetColorMock2[0] = EAttributeType.dC;
            Expect.Call(targetColorMock2.GetValidAttributeTypes(jobSideValidPrintContrastMock,EStandardType.Type1)).Return(attribsOnTargetColorMock2);
            Expect.Call(modifiedTargetMock[targetColorMock2, EAttributeType.dC]).Return(tarTolDataMock2);
            // The second colour reports the same name and group as the first, and its store call
            // uses whatever name the colour mock returns.
            Expect.Call(targetColorMock2.ColorName).Return("Color 1");
            Expect.Call(targetColorMock2.ColorGroupName).Return("My Colors");
            tarTolsLogicMock.StoreTarTolAndUpdateJob("Color 1","My Colors",EAttributeType.dC,true,tarTolDataMock2);
            // Then the key targets of the stored target's colour are cleared.
            Expect.Call(modifiedTargetMock.TargetColor).Return(targetColorMock1).Repeat.Twice();
            Expect.Call(targetColorMock1.ColorName).Return("Color 1");
            Expect.Call(targetColorMock1.ColorGroupName).Return("My Colors");
            // The name and group of the target's own colour are passed to ClearSpecificKeyTargets.
            tarTolsLogicMock.ClearSpecificKeyTargets("Color 1", "My Colors");
            tarTolsLogicMock.UpdateTargetsToolBar();
            // After targets are stored, the refresh calls follow with ResetSideForTVF(true), while
            // the wide-tolerance-only test expects false.
            tarTolsLogicMock.ResetSideForTVF(true);
            tarTolsLogicMock.UpdateUIGraphs();
            tarTolsLogicMock.WriteCLFFile();
                      
            PrepareToPlay();

            model.SetTargetSelectionSegment(1, true);
            model.SetSelectedIndex(0);
            // Storing a target makes no immediate mock call; it only marks the side as modified
            // and caches the target.
            model.StoreModifiedTarget(modifiedTargetMock);
            Assert.IsTrue(model.HasFrontSideTarTolsBeenModified);
            Assert.IsFalse(model.HasBackSideTarTolsBeenModified);
            // The cached target comes back by reference, not a rebuilt copy.
            Assert.AreSame(modifiedTargetMock, model.GetSelectedTarget());
            model.SetSelectedIndex(2);
            {
                Target t = model.GetSelectedTarget();
                Assert.AreEqual(targetPaperMock, t);
            }

            model.SetSelectedIndex(0);
            Assert.AreSame(modifiedTargetMock, model.GetSelectedTarget());
            // The single store call writes the cached target for the front side and then refreshes
            // the logic.
            model.StoreAllModifiedTargetsAndModifiedWideTolerances();
        }

        /// <summary>
        /// Records the IsPerfecting check and map read that SetSelectedIndex makes for a coloured
        /// patch on a non-perfecting job.
        /// </summary>
        private void expect_SetSelectedIndex(TpsWithTargetColorsMap targetColorMap)
        {
            expect_IsPerfectingJob(false);
            Expect.Call(jobMock.GetTargetColorMap()).Return(targetColorMap);
        }

        /// <summary>
        /// Index 1 is the overprint on inkwells 1 and 5, so the target is built by
        /// CreateTargetOverprint.
        /// </summary>
        [Test]
        public void test_SetSelectedIndex_GetSelectedTarget_Overprint()
        {
            TpsWithTargetColorsMap myMap = new TpsWithTargetColorsMap();
            myMap.Add(new TPatchSignature(EPatchType.Overprint, 1, 5, -1, 100, 100, -1), targetColorMock3);
            myMap.Add(new TPatchSignature(EPatchType.Solid, 1, -1, -1, 100, -1, -1), targetColorMock1);
            myMap.Add(new TPatchSignature(EPatchType.Solid, 3, -1, -1, 100, -1, -1), targetColorMock2);
            TarTol tarTol = new TarTol(1.0, 0.2, 0.4, okSheetStateMock);
            TarTolData tarTolDataClone = tarTol.GetTarTolDataClone();
            TarTol tarTol1 = new TarTol(111.0, 0.22, 0.44, okSheetStateMock);
            TarTolData tarTol1DataClone = tarTol1.GetTarTolDataClone();
            expect_SetTargetSelectionSegment(myMap);
            expect_SetSelectedIndex(myMap);
            Expect.Call(targetColorMock3.ColorType).Return(EPatchType.Overprint);
            Expect.Call(jobMock.GetDefaultDeltaECalculation()).Return(EDeltaECalculation.CIE76);

            // The overprint factory takes the colour and the delta E method only; print contrast
            // is fetched once, afterwards, for the attribute types.
            Expect.Call(targetFactoryMock.CreateTargetOverprint(targetColorMock3, EDeltaECalculation.CIE76)).Return(targetOverprintMock);
            Expect.Call(targetOverprintMock.GetTargetColors()).Return(new TargetColor[]{targetColorMock3});

            expect_getValidPrintContrast_nonPerfecting();
            SetUpGetJobStandardTypeForSheetSide_NonPerfecting();
            EAttributeType[] attributeTypesToReturn = new EAttributeType[2];
            attributeTypesToReturn[0] = EAttributeType.Dot;
            attributeTypesToReturn[1] = EAttributeType.dL;
            Expect.Call(targetColorMock3.GetValidAttributeTypes(jobSideValidPrintContrastMock, EStandardType.Type1)).Return(attributeTypesToReturn);
            Expect.Call(targetColorMock3.ColorName).Return("My Overprint");
            Expect.Call(jobMock.GetTarTolsWrapper()).Return(tarTolsWrapperMock);
            // Dot and dL each get one lookup by the colour's name, and each result is cloned onto
            // the target below.
            Expect.Call(tarTolsWrapperMock.GetTarTol("My Overprint", EAttributeType.Dot, true)).Return(tarTol);
            Expect.Call(targetColorMock3.ColorName).Return("My Overprint");
            Expect.Call(jobMock.GetTarTolsWrapper()).Return(tarTolsWrapperMock);
            Expect.Call(tarTolsWrapperMock.GetTarTol("My Overprint", EAttributeType.dL, true)).Return(tarTol1);
            
            targetOverprintMock[targetColorMock3, EAttributeType.Dot] = tarTolDataClone;
            targetOverprintMock[targetColorMock3, EAttributeType.dL] = tarTol1DataClone;

            PrepareToPlay();

            model.SetTargetSelectionSegment(1, true);
            model.SetSelectedIndex(1);
            Target t = model.GetSelectedTarget();

            Assert.AreEqual(targetOverprintMock, t);
        }

        /// <summary>
        /// Records the job standard type lookup for a non-perfecting job: the IsPerfecting check,
        /// then CurrentSideStandardType.
        /// </summary>
        private void SetUpGetJobStandardTypeForSheetSide_NonPerfecting()
        {
            Expect.Call(jobMock.IsPerfecting()).Return(false);
            Expect.Call(jobMock.CurrentSideStandardType).Return(EStandardType.Type1);
        }

        /// <summary>
        /// The map comes back by reference for side true; side false throws after a second
        /// IsPerfecting check.
        /// </summary>
        [Test]
        public void test_GetTpsToTargetColorTable_nonPerfecting()
        {
            TpsWithTargetColorsMap myMap = new TpsWithTargetColorsMap();
            myMap.Add(new TPatchSignature(EPatchType.Overprint, 1, 5, -1, 100, 100, -1), targetColorMock3);
            myMap.Add(new TPatchSignature(EPatchType.Black, 1, -1, -1, 40, -1, -1), targetColorMock1);
            myMap.Add(new TPatchSignature(EPatchType.Solid, 3, -1, -1, 100, -1, -1), targetColorMock2);

            expect_IsPerfectingJob(false);
            Expect.Call(jobMock.GetTargetColorMap()).Return(myMap);
            expect_IsPerfectingJob(false);
            
            PrepareToPlay();

            Assert.AreSame(myMap, model.GetTpsToTargetColorTable(true));
            try
            {
                model.GetTpsToTargetColorTable(false);
                Assert.Fail("Should  have thrown");
            }
            catch (System.ApplicationException ex)
            {
                Assert.IsNotNull(ex);
            }
        }

        /// <summary>
        /// Two maps with equal contents are used so that AreSame proves each side returns its own
        /// map instance.
        /// </summary>
        [Test]
        public void test_GetTpsToTargetColorTable_perfecting()
        {
            TpsWithTargetColorsMap myMap = new TpsWithTargetColorsMap();
            myMap.Add(new TPatchSignature(EPatchType.Overprint, 1, 5, -1, 100, 100, -1), targetColorMock3);
            myMap.Add(new TPatchSignature(EPatchType.Black, 1, -1, -1, 40, -1, -1), targetColorMock1);
            myMap.Add(new TPatchSignature(EPatchType.Solid, 3, -1, -1, 100, -1, -1), targetColorMock2);

            TpsWithTargetColorsMap myMap2 = new TpsWithTargetColorsMap();
            myMap2.Add(new TPatchSignature(EPatchType.Overprint, 1, 5, -1, 100, 100, -1), targetColorMock3);
            myMap2.Add(new TPatchSignature(EPatchType.Black, 1, -1, -1, 40, -1, -1), targetColorMock1);
            myMap2.Add(new TPatchSignature(EPatchType.Solid, 3, -1, -1, 100, -1, -1), targetColorMock2);

            expect_IsPerfectingJob(true);
            Expect.Call(jobPerfectingMock.GetTargetColorMap(true)).Return(myMap);
            expect_IsPerfectingJob(true);
            Expect.Call(jobPerfectingMock.GetTargetColorMap(false)).Return(myMap2);
                        
            PrepareToPlay();

            Assert.AreSame(myMap, modelPerfecting.GetTpsToTargetColorTable(true));
            Assert.AreSame(myMap2, modelPerfecting.GetTpsToTargetColorTable(false));
        }

        /// <summary>
        /// Marks the wide tolerance as modified with no target modified, so storing writes only the
        /// wide tolerance.
        /// </summary>
        [Test]
        public void test_wideTolerancesModified_StoreAllModifiedTargetsAndModifiedWideTolerances()
        {
            // InitWideTolerances must run first so the model holds toleranceFactorMock1, whose
            // edited value it reads back when storing.
            expect_InitWideTolerances_nonPerfecting(toleranceFactorMock1);
            expect_IsPerfectingJob(false);
            // The value 1.55 read from the model's tolerance factor is the exact value written
            // back to the job's wide tolerance factor.
            Expect.Call(toleranceFactorMock1.GetWideTolerance()).Return(1.55);
            Expect.Call(jobMock.GetWideToleranceFactor()).Return(wideToleranceFactorMock3);
            wideToleranceFactorMock3.SetWideTolerance(1.55);
            // After setting the value, the model asks the job updater to persist the wide
            // tolerance factor of this job.
            jobUpdaterMock.UpdateWideToleranceFactor(jobMock);

            tarTolsLogicMock.UpdateTargetsToolBar();
            // With only wide tolerances stored, ResetSideForTVF gets false, unlike the
            // target-store case.
            tarTolsLogicMock.ResetSideForTVF(false);
            tarTolsLogicMock.UpdateUIGraphs();
            tarTolsLogicMock.WriteCLFFile();

            PrepareToPlay();

            model.InitWideTolerances(wideToleranceViewMock1, wideToleranceViewMock2);
            model.WideToleranceFactorModified();
            model.StoreAllModifiedTargetsAndModifiedWideTolerances();
        }

        /// <summary>
        /// With nothing modified, the strict mocks require that storing makes no call beyond those
        /// made by InitWideTolerances.
        /// </summary>
        [Test]
        public void test_StoreAllModifiedTargetsAndModifiedWideTolerances_nothingModified()
        {
            expect_InitWideTolerances_nonPerfecting(toleranceFactorMock1);
            PrepareToPlay();

            model.InitWideTolerances(wideToleranceViewMock1, wideToleranceViewMock2);
            model.StoreAllModifiedTargetsAndModifiedWideTolerances();
        }

        /// <summary>
        /// Records the non-perfecting wide-tolerance setup with a fixed value of 1.5; the caller
        /// picks which tolerance factor mock the factory returns.
        /// </summary>
        private void expect_InitWideTolerances_nonPerfecting(ToleranceFactor createdToleranceFactorMock)
        {
            expect_IsPerfectingJob(false);
            Expect.Call(jobMock.GetWideToleranceFactor()).Return(wideToleranceFactorMock1);
            Expect.Call(wideToleranceFactorMock1.GetWideTolerance()).Return(1.5);
            Expect.Call(toleranceFactoryFactoryMock.CreateToleranceFactor(1.5)).Return(createdToleranceFactorMock);
            // Only the first view is built for a non-perfecting job.
            wideToleranceMVPBuilderMock.BuildWideToleranceMVP(wideToleranceViewMock1,
                                                              createdToleranceFactorMock);
        }

        /// <summary>
        /// Records one IsPerfecting call on the job mock that matches the requested answer: the
        /// perfecting mock for true, the plain job mock for false.
        /// </summary>
        private void expect_IsPerfectingJob(bool isPerfecting)
        {
            if (isPerfecting)
            {
                Expect.Call(jobPerfectingMock.IsPerfecting()).Return(true);
            }
            else
            {
                Expect.Call(jobMock.IsPerfecting()).Return(false);
                
            }
        }

        /// <summary>
        /// Records the IsPerfecting check and the contrast lookup the model makes for a
        /// non-perfecting job.
        /// </summary>
        private void expect_getValidPrintContrast_nonPerfecting()
        {
            expect_IsPerfectingJob(false);
            Expect.Call(jobMock.GetValidPrintContrast()).Return(jobSideValidPrintContrastMock);
        }

        /// <summary>
        /// Records the calls SetSelectedIndex makes for the blank patch: IsPerfecting, then the
        /// side-less GetPaper on jobMock.
        /// </summary>
        private void expect_SetSelectedIndex_Paper(bool isPerfecting, TargetColor targetColorToReturn)
        {
            expect_IsPerfectingJob(isPerfecting);
            Expect.Call(jobMock.GetPaper()).Return(targetColorToReturn);
        }

        /// <summary>
        /// Records the IsPerfecting check and map read that SetTargetSelectionSegment makes for a
        /// non-perfecting job.
        /// </summary>
        private void expect_SetTargetSelectionSegment(TpsWithTargetColorsMap targetColorMap)
        {
            expect_IsPerfectingJob(false);
            Expect.Call(jobMock.GetTargetColorMap()).Return(targetColorMap);
        }

        /// <summary>
        /// Ends record mode for all mocks; calls after this are checked against the expectations
        /// instead of being recorded.
        /// </summary>
        private void PrepareToPlay()
        {
            mocks.ReplayAll();
        }

        /// <summary>
        /// Fails the test if any recorded expectation was not consumed during replay.
        /// </summary>
        [TearDown]
        public void Teardown() {
            mocks.VerifyAll();
        }
    }
}
