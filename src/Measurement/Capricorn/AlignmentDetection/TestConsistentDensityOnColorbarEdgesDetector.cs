/*
 * Unit tests for a detector that compares solid-ink density at the two ends of a colour bar and
 * returns Ok, LeadingProblem or TrailingProblem. For each ink, a test records every call the
 * detector may make on strict Rhino Mocks. These are the collector lookup, the zone list, the edge
 * percentages, the dominant response, the edge readings, the target reached through the ink wells
 * and target-tolerance wrappers, and the tolerance percentage. The instance is built through the
 * lambda stored in setup and used only inside ReplayAndVerify. Any call that is not recorded
 * breaks the test, including a call for an ink after the point where the detector stops. Helpers
 * build the shared four-ink list, 1-based zone lists and the target-lookup chain.
 */
using System;
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Density;
using ATSIICore.Inks;
using ATSIICore.TargetTolerance;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.Capricorn.AlignmentDetection
{
    /// <summary>
    /// Covers PerformCheck for an empty bar, inks that are missing or have no zones, consistent
    /// inks, and inks that read light at one edge or the other.
    /// </summary>
    [TestFixture]
    public class TestConsistentDensityOnColorbarEdgesDetector : MockTestClass
    {
        #region Fields & Properties

        /// <summary>
        /// Assigned only by the lambda handed to StoreConstructor in setup; each test reads it only
        /// inside its ReplayAndVerify lambda, after its expectations are recorded.
        /// </summary>
        private ConsistentDensityOnColorbarEdgesDetector instance;
        /// <summary>
        /// First link of the chain that yields an ink's target; it is used only in
        /// ExpectGetDensityTarget.
        /// </summary>
        private IJobInkWellsContainer jobInkWellsMock;
        /// <summary>
        /// Maps a solid patch signature to its density collector; tests record ContainsKey and,
        /// only when it returns true, the indexer for the same signature.
        /// </summary>
        private IDensityCollectorHolder densityCollectorHolderMock;
        private InkWellsInterface inkWellsMock;
        private ITarTolsWrapperContainer tarTolsWrapperContainerMock;
        /// <summary>
        /// Supplies both edge percentages and the tolerance percentage; each is recorded again for
        /// every ink checked, matching one read per ink rather than one per check.
        /// </summary>
        private ColorbarAlignmentDetectorConstants constantsMock;

        /// <summary>
        /// One collector per ink unit, 1 to 4, so GetValue expectations for different inks never
        /// share a mock.
        /// </summary>
        private DensityCollector densityCollectorMock1;
        private DensityCollector densityCollectorMock2;
        private DensityCollector densityCollectorMock3;
        private DensityCollector densityCollectorMock4;

        /// <summary>
        /// Four solid signatures for ink units 1 to 4, rebuilt before every test and passed to
        /// PerformCheck by all tests except the empty-bar one.
        /// </summary>
        private List<ColorBar.TPatchSignature> solidInks;

        /// <summary>
        /// Shared by every ink: each ExpectGetDensityTarget call adds one more expectation on these
        /// same mocks, so every ink has the same name and only the recorded RunningToNumbersTarget
        /// values differ, consumed in the order they were recorded.
        /// </summary>
        private Ink inkMock;
        private TarTolsWrapper tarTolsWrapperMock;
        private TarTol tarTolMock;

        #endregion Fields & Properties

        /// <summary>
        /// Creates fresh mocks for every test, so expectations recorded in one test cannot carry
        /// over into the next.
        /// </summary>
        protected override void SetupImpl()
        {
            solidInks = Create4ColorSolidInkPatchSignatures();

            jobInkWellsMock = Mocks.CreateMock<IJobInkWellsContainer>();
            densityCollectorHolderMock = Mocks.CreateMock<IDensityCollectorHolder>();
            tarTolsWrapperContainerMock = Mocks.CreateMock<ITarTolsWrapperContainer>();
            // The constants are mocked like the services, so each test can choose the edge
            // percentages and tolerance, and any unrecorded read fails.
            constantsMock = Mocks.CreateMock<ColorbarAlignmentDetectorConstants>();

            densityCollectorMock1 = Mocks.CreateMock<DensityCollector>();
            densityCollectorMock2 = Mocks.CreateMock<DensityCollector>();
            densityCollectorMock3 = Mocks.CreateMock<DensityCollector>();
            densityCollectorMock4 = Mocks.CreateMock<DensityCollector>();
            inkWellsMock = Mocks.CreateMock<InkWellsInterface>();
            inkMock = Mocks.CreateMock<Ink>();
            tarTolsWrapperMock = Mocks.CreateMock<TarTolsWrapper>();
            tarTolMock = Mocks.CreateMock<TarTol>();

            // The constructor is only stored here and no expectation is recorded for it, so
            // construction must make no call on the injected mocks.
            StoreConstructor(() => instance = new ConsistentDensityOnColorbarEdgesDetector(jobInkWellsMock, densityCollectorHolderMock, tarTolsWrapperContainerMock, constantsMock));
        }

        [Test]
        public void TestConstructor()
        {
            // With no expectations recorded, this passes only if building the detector touches
            // none of its four dependencies.
            ReplayAndVerify(() => { });
        }

        [Test]
        public void TestNoSolidPatchesGrayBar()
        {
            ReplayAndVerify(() =>
            {
                // Empty signature list and no expectations: the detector must return Ok without
                // reading any constant, collector or target.
                List<ColorBar.TPatchSignature> tpatchsignatures = new List<ColorBar.TPatchSignature>();
                Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.PerformCheck(tpatchsignatures));
            });
        }

        [Test]
        public void TestConsistentDensity()
        {
            // Built anew rather than taken from solidInks, so the holder mock matches it to the
            // detector's argument by equality; TPatchSignature must compare equal by value for the
            // expectation to match. Its second argument is the number later passed as inkUnit.
            ColorBar.TPatchSignature patchSignatureInkOne = new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 1, -1, -1, 100, -1, -1);
            // ContainsKey is recorded before the indexer, matching a membership check before the
            // collector is fetched.
            Expect.Call(densityCollectorHolderMock.ContainsKey(patchSignatureInkOne)).Return(true);
            Expect.Call(densityCollectorHolderMock[patchSignatureInkOne]).Return(densityCollectorMock1);

            // Ten zones numbered 1 to 10; with both edge percentages at 0.2, 10 × 0.2 = 2 patches
            // per edge, so zones 1 and 2 form the leading edge and zones 9 and 10 the trailing
            // edge.
            var zones1 = CreateZoneList(10);
            Expect.Call(densityCollectorMock1.GetZoneList()).Return(zones1);
            Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(0.2);
            // For Status_T, the data vary only the first DENSITYSTRUCT field; the other fields
            // stay at 2 to 9.
            Expect.Call(densityCollectorMock1.DominantResponse).Return(EDensityResponse.Status_T);
            Expect.Call(densityCollectorMock1.GetValue(1)).Return(new DENSITYSTRUCT(1.5, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock1.GetValue(2)).Return(new DENSITYSTRUCT(2, 2, 3, 4, 5, 6, 7, 8, 9));

            // The percentage and DominantResponse are recorded a second time because they are read
            // once for each edge, here for the trailing side.
            Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock1.DominantResponse).Return(EDensityResponse.Status_T);
            Expect.Call(densityCollectorMock1.GetValue(9)).Return(new DENSITYSTRUCT(1.75, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock1.GetValue(10)).Return(new DENSITYSTRUCT(1.65, 2, 3, 4, 5, 6, 7, 8, 9));

            // Leading readings 1.5 and 2 and trailing readings 1.75 and 1.65 all lie within 25
            // percent of the 1.65 target (1.65 × 0.75 = 1.2375), so ink 1 is consistent.
            ExpectGetDensityTarget(inkUnit: 1, target: 1.65);

            // Tolerance is recorded once per ink, after that ink's target.
            Expect.Call(constantsMock.ConsistentDensityTolerancePercentage).Return(0.25);
            ReplayAndVerify(() =>
            {
                // Only ink 1 is recorded, yet all four signatures are passed. The detector must
                // return Ok right after its first consistent ink, because a lookup for ink 2 would
                // be an unexpected call on a strict mock.
                Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.PerformCheck(solidInks));
            });
        }

        [Test]
        public void TestConsistentDensityNoMeasuredZonesForFirstInk()
        {
            ColorBar.TPatchSignature patchSignatureInkOne = new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 1, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(patchSignatureInkOne)).Return(true);
            Expect.Call(densityCollectorHolderMock[patchSignatureInkOne]).Return(densityCollectorMock1);
            // Ink 1 has an empty zone list and nothing else recorded, so the detector must skip an
            // ink with no measured zones, without reading constants or values, and go on to ink 2.
            var zones1 = CreateZoneList(0);
            Expect.Call(densityCollectorMock1.GetZoneList()).Return(zones1);


            ColorBar.TPatchSignature patchSignatureInkTwo = new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 2, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(patchSignatureInkTwo)).Return(true);
            Expect.Call(densityCollectorHolderMock[patchSignatureInkTwo]).Return(densityCollectorMock2);

            var zones2 = CreateZoneList(10);
            Expect.Call(densityCollectorMock2.GetZoneList()).Return(zones2);
            Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(0.2);
            // For Density_Status_A, the data vary only the second field.
            Expect.Call(densityCollectorMock2.DominantResponse).Return(EDensityResponse.Density_Status_A);
            Expect.Call(densityCollectorMock2.GetValue(1)).Return(new DENSITYSTRUCT(1, 1.39, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock2.GetValue(2)).Return(new DENSITYSTRUCT(1, 1.41, 3, 4, 5, 6, 7, 8, 9));

            Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock2.DominantResponse).Return(EDensityResponse.Density_Status_A);
            Expect.Call(densityCollectorMock2.GetValue(9)).Return(new DENSITYSTRUCT(1, 1.35, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock2.GetValue(10)).Return(new DENSITYSTRUCT(1, 1.25, 3, 4, 5, 6, 7, 8, 9));
            // Ink 2's edges average 1.4 and 1.3 against a 1.35 target, and the 0.25 tolerance
            // gives a floor of 1.0125. Both edges pass, so the check ends Ok at ink 2 and ink 3 is
            // never looked up.
            ExpectGetDensityTarget(inkUnit: 2, target: 1.35);

            Expect.Call(constantsMock.ConsistentDensityTolerancePercentage).Return(0.25);
            ReplayAndVerify(() =>
            {
                Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.PerformCheck(solidInks));
            });
        }

        /// <summary>
        /// Inks 1 and 2 read light at the trailing edge and ink 3 at the leading edge. Ink 4 has no
        /// expectations, so once both kinds of edge problem have appeared the detector must stop
        /// and report Ok rather than either problem.
        /// </summary>
        [Test]
        public void TestInconsistentDensitiesSomeLightAtLeadingEdgeSomeLightAtFarEdge()
        {
            ColorBar.TPatchSignature patchSignatureInkOne = new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 1, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(patchSignatureInkOne)).Return(true);
            Expect.Call(densityCollectorHolderMock[patchSignatureInkOne]).Return(densityCollectorMock1);
            var zones1 = CreateZoneList(10);
            Expect.Call(densityCollectorMock1.GetZoneList()).Return(zones1);
            Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock1.DominantResponse).Return(EDensityResponse.Status_T);
            Expect.Call(densityCollectorMock1.GetValue(1)).Return(new DENSITYSTRUCT(1.7, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock1.GetValue(2)).Return(new DENSITYSTRUCT(1.7, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock1.DominantResponse).Return(EDensityResponse.Status_T);
            Expect.Call(densityCollectorMock1.GetValue(9)).Return(new DENSITYSTRUCT(1.2, 2, 3, 4, 5, 6, 7, 8, 9));
            // Leading 1.7 and 1.7 sit above the 1.65 target, while trailing 1.2 and 1.0 fall below
            // 1.65 × 0.75 = 1.2375, so ink 1 is light at the trailing edge.
            Expect.Call(densityCollectorMock1.GetValue(10)).Return(new DENSITYSTRUCT(1, 2, 3, 4, 5, 6, 7, 8, 9));

            ExpectGetDensityTarget(inkUnit: 1, target: 1.65);
            Expect.Call(constantsMock.ConsistentDensityTolerancePercentage).Return(0.25);

            ColorBar.TPatchSignature patchSignatureInkTwo = new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 2, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(patchSignatureInkTwo)).Return(true);
            Expect.Call(densityCollectorHolderMock[patchSignatureInkTwo]).Return(densityCollectorMock2);
            zones1 = CreateZoneList(10);
            Expect.Call(densityCollectorMock2.GetZoneList()).Return(zones1);
            Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock2.DominantResponse).Return(EDensityResponse.Density_Status_A);
            Expect.Call(densityCollectorMock2.GetValue(1)).Return(new DENSITYSTRUCT(1, 1.45, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock2.GetValue(2)).Return(new DENSITYSTRUCT(1, 1.55, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock2.DominantResponse).Return(EDensityResponse.Density_Status_A);
            Expect.Call(densityCollectorMock2.GetValue(9)).Return(new DENSITYSTRUCT(1, 0.9, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock2.GetValue(10)).Return(new DENSITYSTRUCT(1, 0.8, 3, 4, 5, 6, 7, 8, 9));
            // Ink 2 leads at 1.45 and 1.55 around its 1.5 target and trails at 0.9 and 0.8, below
            // 1.5 × 0.75 = 1.125, so it is also light at the trailing edge.
            ExpectGetDensityTarget(inkUnit: 2, target: 1.5);
            Expect.Call(constantsMock.ConsistentDensityTolerancePercentage).Return(0.25);

            ColorBar.TPatchSignature patchSignatureInkThree = new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 3, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(patchSignatureInkThree)).Return(true);
            Expect.Call(densityCollectorHolderMock[patchSignatureInkThree]).Return(densityCollectorMock3);
            zones1 = CreateZoneList(10);
            Expect.Call(densityCollectorMock3.GetZoneList()).Return(zones1);
            Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock3.DominantResponse).Return(EDensityResponse.Density_Status_E);
            // Density_Status_E varies the third field. The leading readings 0.8 and 1.0 fall below
            // the 1.125 floor, while the trailing 1.49 and 1.51 match the 1.5 target, so ink 3 is
            // the first ink light at the leading edge.
            Expect.Call(densityCollectorMock3.GetValue(1)).Return(new DENSITYSTRUCT(1, 2, 0.8, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock3.GetValue(2)).Return(new DENSITYSTRUCT(1, 2, 1, 4, 5, 6, 7, 8, 9));
            Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock3.DominantResponse).Return(EDensityResponse.Density_Status_E);
            Expect.Call(densityCollectorMock3.GetValue(9)).Return(new DENSITYSTRUCT(1, 2, 1.49, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock3.GetValue(10)).Return(new DENSITYSTRUCT(1, 2, 1.51, 4, 5, 6, 7, 8, 9));
            ExpectGetDensityTarget(inkUnit: 3, target: 1.5);
            Expect.Call(constantsMock.ConsistentDensityTolerancePercentage).Return(0.25);

            ReplayAndVerify(() =>
            {
                Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.PerformCheck(solidInks));
            });
        }

        /// <summary>
        /// Same mix as the previous test, but ink 1 is absent from the holder. Only ContainsKey is
        /// recorded for it, so a missing collector must be skipped without the indexer, zone list
        /// or any constant.
        /// </summary>
        [Test]
        public void TestInconsistentDensitiesSomeLightAtLeadingEdgeSomeLightAtFarEdgeSomeInksTurnedOff()
        {
            ColorBar.TPatchSignature patchSignatureInkOne = new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 1, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(patchSignatureInkOne)).Return(false);

            ColorBar.TPatchSignature patchSignatureInkTwo = new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 2, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(patchSignatureInkTwo)).Return(true);
            Expect.Call(densityCollectorHolderMock[patchSignatureInkTwo]).Return(densityCollectorMock2);
            var zones2 = CreateZoneList(10);
            Expect.Call(densityCollectorMock2.GetZoneList()).Return(zones2);
            Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock2.DominantResponse).Return(EDensityResponse.Density_Status_A);
            Expect.Call(densityCollectorMock2.GetValue(1)).Return(new DENSITYSTRUCT(1, 1.45, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock2.GetValue(2)).Return(new DENSITYSTRUCT(1, 1.55, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock2.DominantResponse).Return(EDensityResponse.Density_Status_A);
            Expect.Call(densityCollectorMock2.GetValue(9)).Return(new DENSITYSTRUCT(1, 0.9, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock2.GetValue(10)).Return(new DENSITYSTRUCT(1, 0.8, 3, 4, 5, 6, 7, 8, 9));
            ExpectGetDensityTarget(inkUnit: 2, target: 1.5);
            Expect.Call(constantsMock.ConsistentDensityTolerancePercentage).Return(0.25);


            ColorBar.TPatchSignature patchSignatureInkThree = new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 3, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(patchSignatureInkThree)).Return(true);
            Expect.Call(densityCollectorHolderMock[patchSignatureInkThree]).Return(densityCollectorMock3);
            zones2 = CreateZoneList(10);
            Expect.Call(densityCollectorMock3.GetZoneList()).Return(zones2);
            Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock3.DominantResponse).Return(EDensityResponse.Density_Status_E);
            Expect.Call(densityCollectorMock3.GetValue(1)).Return(new DENSITYSTRUCT(1, 2, 0.8, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock3.GetValue(2)).Return(new DENSITYSTRUCT(1, 2, 1, 4, 5, 6, 7, 8, 9));
            Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock3.DominantResponse).Return(EDensityResponse.Density_Status_E);
            Expect.Call(densityCollectorMock3.GetValue(9)).Return(new DENSITYSTRUCT(1, 2, 1.49, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock3.GetValue(10)).Return(new DENSITYSTRUCT(1, 2, 1.51, 4, 5, 6, 7, 8, 9));
            ExpectGetDensityTarget(inkUnit: 3, target: 1.5);
            Expect.Call(constantsMock.ConsistentDensityTolerancePercentage).Return(0.25);

            ReplayAndVerify(() =>
            {
                // Ink 2 light at the trailing edge and ink 3 at the leading edge still give Ok,
                // and ink 4 is never looked up.
                Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.PerformCheck(solidInks));
            });
        }

        /// <summary>
        /// All four inks read light at the leading edge, so the detector must visit every ink
        /// before reporting LeadingProblem.
        /// </summary>
        [Test]
        public void TestDensitiesLightAtLeadingEdge()
        {
            ColorBar.TPatchSignature patchSignatureInkOne = new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 1, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(patchSignatureInkOne)).Return(true);
            Expect.Call(densityCollectorHolderMock[patchSignatureInkOne]).Return(densityCollectorMock1);

            var zones1 = CreateZoneList(10);
            Expect.Call(densityCollectorMock1.GetZoneList()).Return(zones1);
            Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock1.DominantResponse).Return(EDensityResponse.Status_T);
            // Leading 1.1 and 1.3 fall below the 1.2375 floor, while trailing 1.75 and 1.65 meet
            // the 1.65 target.
            Expect.Call(densityCollectorMock1.GetValue(1)).Return(new DENSITYSTRUCT(1.1, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock1.GetValue(2)).Return(new DENSITYSTRUCT(1.3, 2, 3, 4, 5, 6, 7, 8, 9));

            Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock1.DominantResponse).Return(EDensityResponse.Status_T);
            Expect.Call(densityCollectorMock1.GetValue(9)).Return(new DENSITYSTRUCT(1.75, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock1.GetValue(10)).Return(new DENSITYSTRUCT(1.65, 2, 3, 4, 5, 6, 7, 8, 9));

            ExpectGetDensityTarget(inkUnit: 1, target: 1.65);
            Expect.Call(constantsMock.ConsistentDensityTolerancePercentage).Return(0.25);

            ColorBar.TPatchSignature patchSignatureInkTwo = new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 2, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(patchSignatureInkTwo)).Return(true);
            Expect.Call(densityCollectorHolderMock[patchSignatureInkTwo]).Return(densityCollectorMock2);

            zones1 = CreateZoneList(10);
            Expect.Call(densityCollectorMock2.GetZoneList()).Return(zones1);
            Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock2.DominantResponse).Return(EDensityResponse.Density_Status_A);
            Expect.Call(densityCollectorMock2.GetValue(1)).Return(new DENSITYSTRUCT(1, 1, 3, 4, 5, 6, 7, 8, 9));
            // Leading 1.0 and 0.8 fall below the 1.125 floor for a 1.5 target, while both trailing
            // readings are 1.5.
            Expect.Call(densityCollectorMock2.GetValue(2)).Return(new DENSITYSTRUCT(1, 0.8, 3, 4, 5, 6, 7, 8, 9));


            Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock2.DominantResponse).Return(EDensityResponse.Density_Status_A);
            Expect.Call(densityCollectorMock2.GetValue(9)).Return(new DENSITYSTRUCT(1, 1.5, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock2.GetValue(10)).Return(new DENSITYSTRUCT(1, 1.5, 3, 4, 5, 6, 7, 8, 9));
            ExpectGetDensityTarget(inkUnit: 2, target: 1.5);
            Expect.Call(constantsMock.ConsistentDensityTolerancePercentage).Return(0.25);

            ColorBar.TPatchSignature patchSignatureInkThree = new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 3, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(patchSignatureInkThree)).Return(true);
            Expect.Call(densityCollectorHolderMock[patchSignatureInkThree]).Return(densityCollectorMock3);

            zones1 = CreateZoneList(10);
            Expect.Call(densityCollectorMock3.GetZoneList()).Return(zones1);
            Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock3.DominantResponse).Return(EDensityResponse.Density_Status_E);
            Expect.Call(densityCollectorMock3.GetValue(1)).Return(new DENSITYSTRUCT(1, 2, 0.8, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock3.GetValue(2)).Return(new DENSITYSTRUCT(1, 2, 1, 4, 5, 6, 7, 8, 9));
            Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock3.DominantResponse).Return(EDensityResponse.Density_Status_E);
            Expect.Call(densityCollectorMock3.GetValue(9)).Return(new DENSITYSTRUCT(1, 2, 1.49, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock3.GetValue(10)).Return(new DENSITYSTRUCT(1, 2, 1.51, 4, 5, 6, 7, 8, 9));
            ExpectGetDensityTarget(inkUnit: 3, target: 1.5);
            Expect.Call(constantsMock.ConsistentDensityTolerancePercentage).Return(0.25);

            ColorBar.TPatchSignature patchSignatureInkFour = new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 4, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(patchSignatureInkFour)).Return(true);
            Expect.Call(densityCollectorHolderMock[patchSignatureInkFour]).Return(densityCollectorMock4);
            // Nine zones give 9 × 0.2 = 1.8, yet only one patch per edge is recorded (zone 1 and
            // zone 9), so the fractional patch count is dropped rather than rounded up.
            zones1 = CreateZoneList(9);
            Expect.Call(densityCollectorMock4.GetZoneList()).Return(zones1);
            Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock4.DominantResponse).Return(EDensityResponse.Density_Status_M);
            // Density_Status_M varies the fourth field: 0.45 at the leading edge against 1.05 at
            // the trailing edge, with a 1.0 target and a floor of 0.75.
            Expect.Call(densityCollectorMock4.GetValue(1)).Return(new DENSITYSTRUCT(1, 2, 3, 0.45, 5, 6, 7, 8, 9));

            Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock4.DominantResponse).Return(EDensityResponse.Density_Status_M);
            Expect.Call(densityCollectorMock4.GetValue(9)).Return(new DENSITYSTRUCT(1, 2, 3, 1.05, 5, 6, 7, 8, 9));

            ExpectGetDensityTarget(inkUnit: 4, target: 1.0);
            Expect.Call(constantsMock.ConsistentDensityTolerancePercentage).Return(0.25);

            ReplayAndVerify(() =>
            {
                // Every ink was light at the leading edge, and there was no consistent ink and no
                // trailing problem, so the result is LeadingProblem.
                Assert.AreEqual(EColorbarAlignmentStatus.LeadingProblem, instance.PerformCheck(solidInks));
            });
        }

        /// <summary>
        /// Mirror of the leading-edge test: all four inks read light at the trailing edge, and
        /// every ink must be visited before TrailingProblem is reported.
        /// </summary>
        [Test]
        public void TestDensitiesLightAtFarEdge()
        {
            ColorBar.TPatchSignature patchSignatureInkOne = new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 1, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(patchSignatureInkOne)).Return(true);
            Expect.Call(densityCollectorHolderMock[patchSignatureInkOne]).Return(densityCollectorMock1);

            var zones1 = CreateZoneList(10);
            Expect.Call(densityCollectorMock1.GetZoneList()).Return(zones1);
            Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock1.DominantResponse).Return(EDensityResponse.Status_T);
            Expect.Call(densityCollectorMock1.GetValue(1)).Return(new DENSITYSTRUCT(1.7, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock1.GetValue(2)).Return(new DENSITYSTRUCT(1.7, 2, 3, 4, 5, 6, 7, 8, 9));

            Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock1.DominantResponse).Return(EDensityResponse.Status_T);
            // Trailing 1.2 and 1.0 are under the 1.2375 floor, while leading 1.7 and 1.7 are above
            // the 1.65 target.
            Expect.Call(densityCollectorMock1.GetValue(9)).Return(new DENSITYSTRUCT(1.2, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock1.GetValue(10)).Return(new DENSITYSTRUCT(1, 2, 3, 4, 5, 6, 7, 8, 9));

            ExpectGetDensityTarget(inkUnit: 1, target: 1.65);
            Expect.Call(constantsMock.ConsistentDensityTolerancePercentage).Return(0.25);

            ColorBar.TPatchSignature patchSignatureInkTwo = new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 2, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(patchSignatureInkTwo)).Return(true);
            Expect.Call(densityCollectorHolderMock[patchSignatureInkTwo]).Return(densityCollectorMock2);
            
            zones1 = CreateZoneList(10);
            Expect.Call(densityCollectorMock2.GetZoneList()).Return(zones1);
            Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock2.DominantResponse).Return(EDensityResponse.Density_Status_A);
            Expect.Call(densityCollectorMock2.GetValue(1)).Return(new DENSITYSTRUCT(1, 1.45, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock2.GetValue(2)).Return(new DENSITYSTRUCT(1, 1.55, 3, 4, 5, 6, 7, 8, 9));

            Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock2.DominantResponse).Return(EDensityResponse.Density_Status_A);
            Expect.Call(densityCollectorMock2.GetValue(9)).Return(new DENSITYSTRUCT(1, 0.9, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock2.GetValue(10)).Return(new DENSITYSTRUCT(1, 0.8, 3, 4, 5, 6, 7, 8, 9));
            ExpectGetDensityTarget(inkUnit: 2, target: 1.5);
            Expect.Call(constantsMock.ConsistentDensityTolerancePercentage).Return(0.25);


            ColorBar.TPatchSignature patchColorBargnatureInkThree = new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 3, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(patchColorBargnatureInkThree)).Return(true);
            Expect.Call(densityCollectorHolderMock[patchColorBargnatureInkThree]).Return(densityCollectorMock3);

            zones1 = CreateZoneList(10);
            Expect.Call(densityCollectorMock3.GetZoneList()).Return(zones1);
            Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock3.DominantResponse).Return(EDensityResponse.Density_Status_E);
            Expect.Call(densityCollectorMock3.GetValue(1)).Return(new DENSITYSTRUCT(1, 2, 1.5, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock3.GetValue(2)).Return(new DENSITYSTRUCT(1, 2, 1.5, 4, 5, 6, 7, 8, 9));

            Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock3.DominantResponse).Return(EDensityResponse.Density_Status_E);
            // Ink 3 reverses its earlier role: it leads at 1.5 and trails at 0.8, below the 1.125
            // floor.
            Expect.Call(densityCollectorMock3.GetValue(9)).Return(new DENSITYSTRUCT(1, 2, 0.8, 4, 5, 6, 7, 8, 9));
            Expect.Call(densityCollectorMock3.GetValue(10)).Return(new DENSITYSTRUCT(1, 2, 0.8, 4, 5, 6, 7, 8, 9));
            ExpectGetDensityTarget(inkUnit: 3, target: 1.5);
            Expect.Call(constantsMock.ConsistentDensityTolerancePercentage).Return(0.25);

            ColorBar.TPatchSignature patchSignatureFour = new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 4, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(patchSignatureFour)).Return(true);
            Expect.Call(densityCollectorHolderMock[patchSignatureFour]).Return(densityCollectorMock4);
            zones1 = CreateZoneList(9);
            Expect.Call(densityCollectorMock4.GetZoneList()).Return(zones1);
            Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock4.DominantResponse).Return(EDensityResponse.Density_Status_M);
            Expect.Call(densityCollectorMock4.GetValue(1)).Return(new DENSITYSTRUCT(1, 2, 3, 1.05, 5, 6, 7, 8, 9));

            Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(0.2);
            Expect.Call(densityCollectorMock4.DominantResponse).Return(EDensityResponse.Density_Status_M);
            // With nine zones, one patch per edge is read: leading 1.05 and trailing 0.30, the
            // latter below the 0.75 floor for a 1.0 target.
            Expect.Call(densityCollectorMock4.GetValue(9)).Return(new DENSITYSTRUCT(1, 2, 3, 0.30, 5, 6, 7, 8, 9));

            ExpectGetDensityTarget(inkUnit: 4, target: 1.0);
            Expect.Call(constantsMock.ConsistentDensityTolerancePercentage).Return(0.25);

            ReplayAndVerify(() =>
            {
                // Every ink was light at the trailing edge and none at the leading edge, so the
                // result is TrailingProblem.
                Assert.AreEqual(EColorbarAlignmentStatus.TrailingProblem, instance.PerformCheck(solidInks));
            });
        }

        /// <summary>
        /// Ink units 1 to 4 in ascending order. Tests record their expectations in this same order,
        /// and the shared target mocks hand back each ink's target in recorded order.
        /// </summary>
        private static List<ColorBar.TPatchSignature> Create4ColorSolidInkPatchSignatures()
        {
            return new List<ColorBar.TPatchSignature>(4) {
                                new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 1, -1, -1, 100, -1, -1),
                                new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 2, -1, -1, 100, -1, -1),
                                new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 3, -1, -1, 100, -1, -1),
                                new ColorBar.TPatchSignature(ColorBar.EPatchType.Cp_Solid, 4, -1, -1, 100, -1, -1)
                            };
        }

        /// <summary>
        /// Numbers zones from 1 to numberZones inclusive, so a zone's number is its list index plus
        /// one. A count of zero or less yields an empty list, which the detector treats as an ink
        /// with no measured zones.
        /// </summary>
        private static List<int> CreateZoneList(int numberZones)
        {
            List<int> zoneList = new List<int>();
            for (int i = 1; i <= numberZones; i++)
            {
                zoneList.Add(i);
            }
            return zoneList;
        }

        /// <summary>
        /// Records one ink's target lookup: the job's ink wells give the Ink for inkUnit, its
        /// unique name selects a TarTol through the wrapper with EAttributeType.Attribute, and
        /// RunningToNumbersTarget yields the target. It is called once per ink checked, after that
        /// ink's edge expectations.
        /// </summary>
        private void ExpectGetDensityTarget(int inkUnit, double target)
        {
            Expect.Call(jobInkWellsMock.JobInkWells).Return(inkWellsMock);
            Expect.Call(inkWellsMock.GetInk(inkUnit)).Return(inkMock);
            // A fixed name shared by every ink; it only has to equal the name passed to GetTarTol
            // two lines below.
            Expect.Call(inkMock.InkUniqueName).Return("Azure 123");
            Expect.Call(tarTolsWrapperContainerMock.GetTarTolsWrapper()).Return(tarTolsWrapperMock);
            Expect.Call(tarTolsWrapperMock.GetTarTol("Azure 123", EAttributeType.Attribute)).Return(tarTolMock);
            // The only value in this chain that differs between inks; it is the target used in the
            // tests' worked floors, such as 1.65 × 0.75.
            Expect.Call(tarTolMock.RunningToNumbersTarget).Return(target);
        }
    }
}
