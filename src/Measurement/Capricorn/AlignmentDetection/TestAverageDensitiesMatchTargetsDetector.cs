/*
 * Tests that AverageDensitiesMatchTargetsDetector.PerformCheck turns a list of solid patch
 * signatures into an EColorbarAlignmentStatus. For each ink, a test records the calls the detector
 * is expected to make. It looks up the ink's density collector, reads its zone list and dominant
 * response, and resolves the ink's density TarTol through the ink wells and the tar-tol wrapper.
 * It then reads a measured value and a target for each zone, followed by the running target and
 * the tolerance constant. The action given to ReplayAndVerify calls PerformCheck and asserts the
 * status. The Ok cases record only the first one or two inks, while the darker and lighter cases
 * record all four.
 */
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Density;
using ATSIICore.Inks;
using ATSIICore.TargetTolerance;
using ColorBar;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.Capricorn.AlignmentDetection
{
    /// <summary>
    /// Each test records expectations on the mocks built in SetupImpl and then checks a single
    /// PerformCheck result.
    /// </summary>
    [TestFixture]
    public class TestAverageDensitiesMatchTargetsDetector : MockTestClass
    {
        /// <summary>
        /// Assigned only inside the lambda handed to StoreConstructor, and read only inside
        /// ReplayAndVerify actions.
        /// </summary>
        private AverageDensitiesMatchTargetsDetector instance;

        /// <summary>
        /// The four constructor dependencies of the detector, passed to it in this order.
        /// </summary>
        private IJobInkWellsContainer jobInkWellsMock;
        /// <summary>
        /// Keyed by TPatchSignature: tests record ContainsKey and then the indexer for the same
        /// signature, and the indexer returns that ink's collector mock.
        /// </summary>
        private IDensityCollectorHolder densityCollectorHolderMock;
        private ITarTolsWrapperContainer tarTolsWrapperContainerMock;
        /// <summary>
        /// Mocked as a class rather than an interface; Rhino can intercept only overridable members
        /// of a class mock, so AverageDensityToTargetTolerancePercentage must be one.
        /// </summary>
        private ColorbarAlignmentDetectorConstants constantsMock;

        /// <summary>
        /// The four-ink signature list passed to PerformCheck in every test except
        /// TestNoSolidPatches.
        /// </summary>
        private List<TPatchSignature> solidInks;
        /// <summary>
        /// One collector per ink unit 1 to 4. Each supplies a zone list, a dominant response and a
        /// DENSITYSTRUCT per zone.
        /// </summary>
        private DensityCollector densityCollectorMock1;
        private DensityCollector densityCollectorMock2;
        private DensityCollector densityCollectorMock3;
        private DensityCollector densityCollectorMock4;

        /// <summary>
        /// inkWellsMock and inkMock are shared by all inks. Each ExpectGetDensityTarget call
        /// records one more GetInk and InkUniqueName expectation on them. Rhino answers repeated
        /// identical calls with the recorded results in the order they were recorded.
        /// </summary>
        private InkWellsInterface inkWellsMock;
        private Ink inkMock;
        private TarTolsWrapper tarTolsWrapperMock;
        /// <summary>
        /// One TarTol per ink, returned by GetTarTol for that ink's name. It supplies GetTarget per
        /// zone and RunningToNumbersTarget.
        /// </summary>
        private TarTol tarTolMock1;
        private TarTol tarTolMock2;
        private TarTol tarTolMock3;
        private TarTol tarTolMock4;

        /// <summary>
        /// Builds a fresh signature list and fresh mocks, so no expectation recorded in one test is
        /// carried into the next.
        /// </summary>
        protected override void SetupImpl()
        {
            // Lists, enums and structs are instantiated immediately:
            solidInks = Create4ColorSolidInkPatchSignatures();

            // Mocks:
            jobInkWellsMock = Mocks.CreateMock<IJobInkWellsContainer>();
            // Created with Rhino's CreateMock, which makes strict mocks: any call that a test did
            // not record fails.
            densityCollectorHolderMock = Mocks.CreateMock<IDensityCollectorHolder>();
            tarTolsWrapperContainerMock = Mocks.CreateMock<ITarTolsWrapperContainer>();
            constantsMock = Mocks.CreateMock<ColorbarAlignmentDetectorConstants>();

            // Four separate collectors so that each ink's zone data can differ within one test.
            densityCollectorMock1 = Mocks.CreateMock<DensityCollector>();
            densityCollectorMock2 = Mocks.CreateMock<DensityCollector>();
            densityCollectorMock3 = Mocks.CreateMock<DensityCollector>();
            densityCollectorMock4 = Mocks.CreateMock<DensityCollector>();

            // Mocks reached only through the ink-well and tar-tol lookups recorded by
            // ExpectGetDensityTarget.
            inkWellsMock = Mocks.CreateMock<InkWellsInterface>();
            inkMock = Mocks.CreateMock<Ink>();
            tarTolsWrapperMock = Mocks.CreateMock<TarTolsWrapper>();
            tarTolMock1 = Mocks.CreateMock<TarTol>();
            tarTolMock2 = Mocks.CreateMock<TarTol>();
            tarTolMock3 = Mocks.CreateMock<TarTol>();
            tarTolMock4 = Mocks.CreateMock<TarTol>();

            // Constructor and classes under test:
            StoreConstructor(() => instance = new AverageDensitiesMatchTargetsDetector(
                jobInkWellsMock, densityCollectorHolderMock, tarTolsWrapperContainerMock, constantsMock));
        }

        /// <summary>
        /// Records nothing, so any call the stored constructor made on a strict mock would be
        /// unexpected.
        /// </summary>
        [Test]
        public void TestConstructor()
        {
            ReplayAndVerify(() => { });
        }

        /// <summary>
        /// An empty signature list is expected to give Ok without any mock calls. A new empty list
        /// is passed here rather than the shared four-ink list.
        /// </summary>
        [Test]
        public void TestNoSolidPatches()
        {
            ReplayAndVerify(() =>
                                {
                                    List<TPatchSignature> solidInksList = new List<TPatchSignature>();
                                    Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.PerformCheck(solidInksList));
                                });
        }

        /// <summary>
        /// Ink 1 alone decides the result. Its red readings 1.7, 1.75, 1.7, 1.7 average 1.7125,
        /// against zone targets averaging 1.75 and a running target of 1.75.
        /// </summary>
        [Test]
        public void TestAllInksOk()
        {
            // Built separately from the first element of solidInks. Rhino matches arguments with
            // Equals, so the two signatures must compare equal for ContainsKey and the indexer to
            // match.
            TPatchSignature solid1 = new TPatchSignature(EPatchType.Normal, 1, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(solid1)).Return(true);
            Expect.Call(densityCollectorHolderMock[solid1]).Return(densityCollectorMock1);
            // Produces zones 2, 4, 6, 8. These same numbers are the arguments recorded for
            // GetValue and GetTarget below.
            List<int> zoneList1 = CreateEvenNumberedZoneList(4);
            Expect.Call(densityCollectorMock1.GetZoneList()).Return(zoneList1);
            // With a Red dominant response, only the first DENSITYSTRUCT field carries test data.
            // The other fields hold the fixed numbers 2 to 9.
            Expect.Call(densityCollectorMock1.DominantResponse).Return(EDensityResponse.Red);
            // Resolves ink unit 1 to its TarTol through the ink name. The unit matches the second
            // argument of solid1.
            ExpectGetDensityTarget(1, "Black 123", tarTolMock1);
            // Each zone records a measured value paired with that zone's target from the same
            // TarTol.
            Expect.Call(densityCollectorMock1.GetValue(2)).Return(new DENSITYSTRUCT(1.7, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock1.GetTarget(2)).Return(1.7);
            Expect.Call(densityCollectorMock1.GetValue(4)).Return(new DENSITYSTRUCT(1.75, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock1.GetTarget(4)).Return(1.7);
            Expect.Call(densityCollectorMock1.GetValue(6)).Return(new DENSITYSTRUCT(1.7, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock1.GetTarget(6)).Return(1.8);
            Expect.Call(densityCollectorMock1.GetValue(8)).Return(new DENSITYSTRUCT(1.7, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock1.GetTarget(8)).Return(1.8);
            // Read once per ink, after its zones.
            Expect.Call(tarTolMock1.RunningToNumbersTarget).Return(1.75);
            // The tolerance is recorded as 0.25 once for every ink that has zones.
            Expect.Call(constantsMock.AverageDensityToTargetTolerancePercentage).Return(0.25);

            // No expectations exist for inks 2 to 4. With strict mocks, PerformCheck must
            // therefore return Ok without looking up those signatures.
            ReplayAndVerify(() =>
                                {
                                    Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.PerformCheck(solidInks));
                                });
        }

        /// <summary>
        /// Ink 1 reads high and ink 2 reads close to target, and the result is Ok. Inks 3 and 4 are
        /// not recorded, so the check must not reach them.
        /// </summary>
        [Test]
        public void TestSecondInkOk()
        {
            // Ink 1's red readings 1.8, 1.9, 2, 1.91 average 1.9025, against flat zone targets of
            // 1.5 and a running target of 1.6.
            TPatchSignature solid1 = new TPatchSignature(EPatchType.Normal, 1, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(solid1)).Return(true);
            Expect.Call(densityCollectorHolderMock[solid1]).Return(densityCollectorMock1);
            List<int> zoneList1 = CreateEvenNumberedZoneList(4);
            Expect.Call(densityCollectorMock1.GetZoneList()).Return(zoneList1);
            Expect.Call(densityCollectorMock1.DominantResponse).Return(EDensityResponse.Red);
            ExpectGetDensityTarget(1, "Black 456", tarTolMock1);
            Expect.Call(densityCollectorMock1.GetValue(2)).Return(new DENSITYSTRUCT(1.8, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock1.GetTarget(2)).Return(1.5);
            Expect.Call(densityCollectorMock1.GetValue(4)).Return(new DENSITYSTRUCT(1.9, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock1.GetTarget(4)).Return(1.5);
            Expect.Call(densityCollectorMock1.GetValue(6)).Return(new DENSITYSTRUCT(2, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock1.GetTarget(6)).Return(1.5);
            Expect.Call(densityCollectorMock1.GetValue(8)).Return(new DENSITYSTRUCT(1.91, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock1.GetTarget(8)).Return(1.5);
            Expect.Call(tarTolMock1.RunningToNumbersTarget).Return(1.6);
            Expect.Call(constantsMock.AverageDensityToTargetTolerancePercentage).Return(0.25);

            // Ink 2 uses the second DENSITYSTRUCT field because its dominant response is Green.
            // The readings 1.4, 1.3, 1.4, 1.3 average 1.35, against zone targets averaging 1.4625
            // and a running target of 1.5.
            TPatchSignature solid2 = new TPatchSignature(EPatchType.Normal, 2, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(solid2)).Return(true);
            Expect.Call(densityCollectorHolderMock[solid2]).Return(densityCollectorMock2);
            List<int> zoneList2 = CreateEvenNumberedZoneList(4);
            Expect.Call(densityCollectorMock2.GetZoneList()).Return(zoneList2);
            Expect.Call(densityCollectorMock2.DominantResponse).Return(EDensityResponse.Green);
            ExpectGetDensityTarget(2, "Cyanna", tarTolMock2);
            Expect.Call(densityCollectorMock2.GetValue(2)).Return(new DENSITYSTRUCT(1, 1.4, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock2.GetTarget(2)).Return(1.35);
            Expect.Call(densityCollectorMock2.GetValue(4)).Return(new DENSITYSTRUCT(1, 1.3, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock2.GetTarget(4)).Return(1.50);
            Expect.Call(densityCollectorMock2.GetValue(6)).Return(new DENSITYSTRUCT(1, 1.4, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock2.GetTarget(6)).Return(1.50);
            Expect.Call(densityCollectorMock2.GetValue(8)).Return(new DENSITYSTRUCT(1, 1.3, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock2.GetTarget(8)).Return(1.5);
            Expect.Call(tarTolMock2.RunningToNumbersTarget).Return(1.5);
            Expect.Call(constantsMock.AverageDensityToTargetTolerancePercentage).Return(0.25);

            // Ok is expected once the second ink has been processed.
            ReplayAndVerify(() =>
                                {
                                    Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.PerformCheck(solidInks));
                                });
        }

        /// <summary>
        /// Ink 1 is well above target and ink 2 well below it. The expected result is still Ok,
        /// with inks 3 and 4 never queried.
        /// </summary>
        [Test]
        public void TestFirstInkTooDarkSecondInkTooLight()
        {
            // Same ink 1 data as TestSecondInkOk: an average reading of 1.9025 against targets of
            // 1.5 and a running target of 1.6.
            TPatchSignature solid1 = new TPatchSignature(EPatchType.Normal, 1, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(solid1)).Return(true);
            Expect.Call(densityCollectorHolderMock[solid1]).Return(densityCollectorMock1);
            List<int> zoneList1 = CreateEvenNumberedZoneList(4);
            Expect.Call(densityCollectorMock1.GetZoneList()).Return(zoneList1);
            Expect.Call(densityCollectorMock1.DominantResponse).Return(EDensityResponse.Red);
            ExpectGetDensityTarget(1, "Black 456", tarTolMock1);
            Expect.Call(densityCollectorMock1.GetValue(2)).Return(new DENSITYSTRUCT(1.8, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock1.GetTarget(2)).Return(1.5);
            Expect.Call(densityCollectorMock1.GetValue(4)).Return(new DENSITYSTRUCT(1.9, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock1.GetTarget(4)).Return(1.5);
            Expect.Call(densityCollectorMock1.GetValue(6)).Return(new DENSITYSTRUCT(2, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock1.GetTarget(6)).Return(1.5);
            Expect.Call(densityCollectorMock1.GetValue(8)).Return(new DENSITYSTRUCT(1.91, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock1.GetTarget(8)).Return(1.5);
            Expect.Call(tarTolMock1.RunningToNumbersTarget).Return(1.6);
            Expect.Call(constantsMock.AverageDensityToTargetTolerancePercentage).Return(0.25);

            // Ink 2's green readings 1, 1, 0.9, 0.9 average 0.95, against zone targets averaging
            // 1.575 and a running target of 1.5.
            TPatchSignature solid2 = new TPatchSignature(EPatchType.Normal, 2, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(solid2)).Return(true);
            Expect.Call(densityCollectorHolderMock[solid2]).Return(densityCollectorMock2);
            List<int> zoneList2 = CreateEvenNumberedZoneList(4);
            Expect.Call(densityCollectorMock2.GetZoneList()).Return(zoneList2);
            Expect.Call(densityCollectorMock2.DominantResponse).Return(EDensityResponse.Green);
            ExpectGetDensityTarget(2, "Cyanna", tarTolMock2);
            Expect.Call(densityCollectorMock2.GetValue(2)).Return(new DENSITYSTRUCT(1, 1, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock2.GetTarget(2)).Return(1.50);
            Expect.Call(densityCollectorMock2.GetValue(4)).Return(new DENSITYSTRUCT(1, 1, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock2.GetTarget(4)).Return(1.6);
            Expect.Call(densityCollectorMock2.GetValue(6)).Return(new DENSITYSTRUCT(1, 0.9, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock2.GetTarget(6)).Return(1.60);
            Expect.Call(densityCollectorMock2.GetValue(8)).Return(new DENSITYSTRUCT(1, 0.9, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock2.GetTarget(8)).Return(1.6);
            Expect.Call(tarTolMock2.RunningToNumbersTarget).Return(1.50);
            Expect.Call(constantsMock.AverageDensityToTargetTolerancePercentage).Return(0.25);

            // The expected status is Ok, not DarkerThanTarget or LighterThanTarget, even though
            // the two inks deviate in opposite directions.
            ReplayAndVerify(() =>
                                {
                                    Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.PerformCheck(solidInks));
                                });
        }

        /// <summary>
        /// Ink 1 returns no zones. The only calls recorded for it are the holder lookup and
        /// GetZoneList, so the detector must move to ink 2 without reading a dominant response, a
        /// target or the tolerance.
        /// </summary>
        [Test]
        public void TestNoZonesForFirstInk()
        {
            TPatchSignature solid1 = new TPatchSignature(EPatchType.Normal, 1, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(solid1)).Return(true);
            Expect.Call(densityCollectorHolderMock[solid1]).Return(densityCollectorMock1);
            // A count of zero gives an empty list.
            List<int> zoneList1 = CreateEvenNumberedZoneList(0);
            Expect.Call(densityCollectorMock1.GetZoneList()).Return(zoneList1); // This is the only call to densityCollectorMock1 

            // Ink 2 carries the same green data as TestSecondInkOk, with readings averaging 1.35
            // against zone targets averaging 1.4625. It yields Ok, so inks 3 and 4 are not
            // recorded.
            TPatchSignature solid2 = new TPatchSignature(EPatchType.Normal, 2, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(solid2)).Return(true);
            Expect.Call(densityCollectorHolderMock[solid2]).Return(densityCollectorMock2);
            List<int> zoneList2 = CreateEvenNumberedZoneList(4);
            Expect.Call(densityCollectorMock2.GetZoneList()).Return(zoneList2);
            Expect.Call(densityCollectorMock2.DominantResponse).Return(EDensityResponse.Green);
            ExpectGetDensityTarget(2, "Cyanna", tarTolMock2);
            Expect.Call(densityCollectorMock2.GetValue(2)).Return(new DENSITYSTRUCT(1, 1.4, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock2.GetTarget(2)).Return(1.35);
            Expect.Call(densityCollectorMock2.GetValue(4)).Return(new DENSITYSTRUCT(1, 1.3, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock2.GetTarget(4)).Return(1.50);
            Expect.Call(densityCollectorMock2.GetValue(6)).Return(new DENSITYSTRUCT(1, 1.4, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock2.GetTarget(6)).Return(1.50);
            Expect.Call(densityCollectorMock2.GetValue(8)).Return(new DENSITYSTRUCT(1, 1.3, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock2.GetTarget(8)).Return(1.50);
            Expect.Call(tarTolMock2.RunningToNumbersTarget).Return(1.5);
            Expect.Call(constantsMock.AverageDensityToTargetTolerancePercentage).Return(0.25);

            // Ok comes from ink 2 alone, because ink 1 contributed no zones.
            ReplayAndVerify(() =>
                                {
                                    Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.PerformCheck(solidInks));
                                });
        }

        /// <summary>
        /// All four inks read above target, and every ink is recorded. DarkerThanTarget is
        /// therefore expected only after the detector has examined all of them.
        /// </summary>
        [Test]
        public void TestDensitiesTooHigh()
        {
            // Ink 1's red readings 1.8, 1.9, 2, 2 average 1.925, against targets of 1.5 and a
            // running target of 1.6.
            TPatchSignature solid1 = new TPatchSignature(EPatchType.Normal, 1, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(solid1)).Return(true);
            Expect.Call(densityCollectorHolderMock[solid1]).Return(densityCollectorMock1);
            List<int> zoneList1 = CreateEvenNumberedZoneList(4);
            Expect.Call(densityCollectorMock1.GetZoneList()).Return(zoneList1);
            Expect.Call(densityCollectorMock1.DominantResponse).Return(EDensityResponse.Red);
            ExpectGetDensityTarget(1, "Black 456", tarTolMock1);
            Expect.Call(densityCollectorMock1.GetValue(2)).Return(new DENSITYSTRUCT(1.8, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock1.GetTarget(2)).Return(1.5);
            Expect.Call(densityCollectorMock1.GetValue(4)).Return(new DENSITYSTRUCT(1.9, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock1.GetTarget(4)).Return(1.5);
            Expect.Call(densityCollectorMock1.GetValue(6)).Return(new DENSITYSTRUCT(2, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock1.GetTarget(6)).Return(1.5);
            Expect.Call(densityCollectorMock1.GetValue(8)).Return(new DENSITYSTRUCT(2, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock1.GetTarget(8)).Return(1.5);
            Expect.Call(tarTolMock1.RunningToNumbersTarget).Return(1.6);
            Expect.Call(constantsMock.AverageDensityToTargetTolerancePercentage).Return(0.25);

            // Ink 2's green readings are 1.4 in every zone, against zone targets averaging 1.025
            // and a running target of 1.3.
            TPatchSignature solid2 = new TPatchSignature(EPatchType.Normal, 2, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(solid2)).Return(true);
            Expect.Call(densityCollectorHolderMock[solid2]).Return(densityCollectorMock2);
            List<int> zoneList2 = CreateEvenNumberedZoneList(4);
            Expect.Call(densityCollectorMock2.GetZoneList()).Return(zoneList2);
            Expect.Call(densityCollectorMock2.DominantResponse).Return(EDensityResponse.Green);
            ExpectGetDensityTarget(2, "Cyanish", tarTolMock2);
            Expect.Call(densityCollectorMock2.GetValue(2)).Return(new DENSITYSTRUCT(1, 1.4, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock2.GetTarget(2)).Return(1.0);
            Expect.Call(densityCollectorMock2.GetValue(4)).Return(new DENSITYSTRUCT(1, 1.4, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock2.GetTarget(4)).Return(1.1);
            Expect.Call(densityCollectorMock2.GetValue(6)).Return(new DENSITYSTRUCT(1, 1.4, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock2.GetTarget(6)).Return(1.1);
            Expect.Call(densityCollectorMock2.GetValue(8)).Return(new DENSITYSTRUCT(1, 1.4, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock2.GetTarget(8)).Return(0.9);
            Expect.Call(tarTolMock2.RunningToNumbersTarget).Return(1.3);
            Expect.Call(constantsMock.AverageDensityToTargetTolerancePercentage).Return(0.25);

            // Ink 3 uses odd zones and the third field for Blue. Its readings are 1.6 throughout,
            // against zone targets averaging 1.25 and a running target of 1.2.
            TPatchSignature solid3 = new TPatchSignature(EPatchType.Normal, 3, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(solid3)).Return(true);
            Expect.Call(densityCollectorHolderMock[solid3]).Return(densityCollectorMock3);
            // Produces zones 1, 3, 5, 7.
            List<int> zoneList3 = CreateOddNumberedZoneList(4);
            Expect.Call(densityCollectorMock3.GetZoneList()).Return(zoneList3);
            Expect.Call(densityCollectorMock3.DominantResponse).Return(EDensityResponse.Blue);
            ExpectGetDensityTarget(3, "Mugunta", tarTolMock3);
            Expect.Call(densityCollectorMock3.GetValue(1)).Return(new DENSITYSTRUCT(1, 2, 1.6, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock3.GetTarget(1)).Return(1.1);
            Expect.Call(densityCollectorMock3.GetValue(3)).Return(new DENSITYSTRUCT(1, 2, 1.6, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock3.GetTarget(3)).Return(1.3);
            Expect.Call(densityCollectorMock3.GetValue(5)).Return(new DENSITYSTRUCT(1, 2, 1.6, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock3.GetTarget(5)).Return(1.3);
            Expect.Call(densityCollectorMock3.GetValue(7)).Return(new DENSITYSTRUCT(1, 2, 1.6, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock3.GetTarget(7)).Return(1.3);
            Expect.Call(tarTolMock3.RunningToNumbersTarget).Return(1.2);
            Expect.Call(constantsMock.AverageDensityToTargetTolerancePercentage).Return(0.25);

            // Ink 4 has a Grey dominant response, and only the fourth DENSITYSTRUCT field varies.
            TPatchSignature solid4 = new TPatchSignature(EPatchType.Normal, 4, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(solid4)).Return(true);
            Expect.Call(densityCollectorHolderMock[solid4]).Return(densityCollectorMock4);
            List<int> zoneList4 = CreateOddNumberedZoneList(3); // note - only 3 zones
            Expect.Call(densityCollectorMock4.GetZoneList()).Return(zoneList4);
            Expect.Call(densityCollectorMock4.DominantResponse).Return(EDensityResponse.Grey);
            ExpectGetDensityTarget(4, "Yella", tarTolMock4);
            // Readings 1.6, 1.5, 1.3 average about 1.467, against zone targets averaging about
            // 0.833 and a running target of 1.0.
            Expect.Call(densityCollectorMock4.GetValue(1)).Return(new DENSITYSTRUCT(1, 2, 3, 1.6, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock4.GetTarget(1)).Return(0.8);
            Expect.Call(densityCollectorMock4.GetValue(3)).Return(new DENSITYSTRUCT(1, 2, 3, 1.5, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock4.GetTarget(3)).Return(0.9);
            Expect.Call(densityCollectorMock4.GetValue(5)).Return(new DENSITYSTRUCT(1, 2, 3, 1.3, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock4.GetTarget(5)).Return(0.8);
            Expect.Call(tarTolMock4.RunningToNumbersTarget).Return(1.00);
            Expect.Call(constantsMock.AverageDensityToTargetTolerancePercentage).Return(0.25);

            // Every ink reads high, so the aggregate status is expected to be DarkerThanTarget.
            ReplayAndVerify(() =>
                                {
                                    Assert.AreEqual(EColorbarAlignmentStatus.DarkerThanTarget, instance.PerformCheck(solidInks));
                                });
        }

        /// <summary>
        /// All inks that have zones read below target, and all four inks are recorded.
        /// LighterThanTarget is expected after the full pass, with ink 2 contributing no zones.
        /// </summary>
        [Test]
        public void TestDensitiesTooLow()
        {
            // Ink 1's red readings 1.6, 1.5, 0.3, 0.3 average 0.925, against targets of 1.5 and a
            // running target of 1.5.
            TPatchSignature solid1 = new TPatchSignature(EPatchType.Normal, 1, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(solid1)).Return(true);
            Expect.Call(densityCollectorHolderMock[solid1]).Return(densityCollectorMock1);
            List<int> zoneList1 = CreateEvenNumberedZoneList(4);
            Expect.Call(densityCollectorMock1.GetZoneList()).Return(zoneList1);
            Expect.Call(densityCollectorMock1.DominantResponse).Return(EDensityResponse.Red);
            ExpectGetDensityTarget(1, "Black 456", tarTolMock1);
            Expect.Call(densityCollectorMock1.GetValue(2)).Return(new DENSITYSTRUCT(1.6, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock1.GetTarget(2)).Return(1.5);
            Expect.Call(densityCollectorMock1.GetValue(4)).Return(new DENSITYSTRUCT(1.5, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock1.GetTarget(4)).Return(1.5);
            Expect.Call(densityCollectorMock1.GetValue(6)).Return(new DENSITYSTRUCT(0.3, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock1.GetTarget(6)).Return(1.5);
            Expect.Call(densityCollectorMock1.GetValue(8)).Return(new DENSITYSTRUCT(0.3, 2, 3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock1.GetTarget(8)).Return(1.5);
            Expect.Call(tarTolMock1.RunningToNumbersTarget).Return(1.5);
            Expect.Call(constantsMock.AverageDensityToTargetTolerancePercentage).Return(0.25);

            TPatchSignature solid2 = new TPatchSignature(EPatchType.Normal, 2, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(solid2)).Return(true);
            Expect.Call(densityCollectorHolderMock[solid2]).Return(densityCollectorMock2);
            // An empty zone list in the middle of the list shows that a zoneless ink does not stop
            // the check from reaching inks 3 and 4.
            List<int> zoneList2 = CreateEvenNumberedZoneList(0);
            Expect.Call(densityCollectorMock2.GetZoneList()).Return(zoneList2); // This is the only call to densityCollectorMock2 

            // Ink 3's blue readings 1.6, 1.0, 0.3, 0.3 average 0.8, against zone targets averaging
            // 1.25 and a running target of 1.2.
            TPatchSignature solid3 = new TPatchSignature(EPatchType.Normal, 3, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(solid3)).Return(true);
            Expect.Call(densityCollectorHolderMock[solid3]).Return(densityCollectorMock3);
            List<int> zoneList3 = CreateOddNumberedZoneList(4);
            Expect.Call(densityCollectorMock3.GetZoneList()).Return(zoneList3);
            Expect.Call(densityCollectorMock3.DominantResponse).Return(EDensityResponse.Blue);
            ExpectGetDensityTarget(3, "Mugunta", tarTolMock3);
            Expect.Call(densityCollectorMock3.GetValue(1)).Return(new DENSITYSTRUCT(1, 2, 1.6, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock3.GetTarget(1)).Return(1.1);
            Expect.Call(densityCollectorMock3.GetValue(3)).Return(new DENSITYSTRUCT(1, 2, 1.0, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock3.GetTarget(3)).Return(1.3);
            Expect.Call(densityCollectorMock3.GetValue(5)).Return(new DENSITYSTRUCT(1, 2, 0.3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock3.GetTarget(5)).Return(1.3);
            Expect.Call(densityCollectorMock3.GetValue(7)).Return(new DENSITYSTRUCT(1, 2, 0.3, 4, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock3.GetTarget(7)).Return(1.3);
            Expect.Call(tarTolMock3.RunningToNumbersTarget).Return(1.2);
            Expect.Call(constantsMock.AverageDensityToTargetTolerancePercentage).Return(0.25);

            // Ink 4's grey readings 0.8, 0.3, 0.3 average about 0.467, against zone targets
            // averaging about 0.833 and a running target of 1.0.
            TPatchSignature solid4 = new TPatchSignature(EPatchType.Normal, 4, -1, -1, 100, -1, -1);
            Expect.Call(densityCollectorHolderMock.ContainsKey(solid4)).Return(true);
            Expect.Call(densityCollectorHolderMock[solid4]).Return(densityCollectorMock4);
            List<int> zoneList4 = CreateOddNumberedZoneList(3); // note - only 3 zones
            Expect.Call(densityCollectorMock4.GetZoneList()).Return(zoneList4);
            Expect.Call(densityCollectorMock4.DominantResponse).Return(EDensityResponse.Grey);
            ExpectGetDensityTarget(4, "Yella", tarTolMock4);
            Expect.Call(densityCollectorMock4.GetValue(1)).Return(new DENSITYSTRUCT(1, 2, 3, 0.8, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock4.GetTarget(1)).Return(0.8);
            Expect.Call(densityCollectorMock4.GetValue(3)).Return(new DENSITYSTRUCT(1, 2, 3, 0.3, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock4.GetTarget(3)).Return(0.9);
            Expect.Call(densityCollectorMock4.GetValue(5)).Return(new DENSITYSTRUCT(1, 2, 3, 0.3, 5, 6, 7, 8, 9));
            Expect.Call(tarTolMock4.GetTarget(5)).Return(0.8);
            Expect.Call(tarTolMock4.RunningToNumbersTarget).Return(1.00);
            Expect.Call(constantsMock.AverageDensityToTargetTolerancePercentage).Return(0.25);

            // Every ink with zones reads low, so LighterThanTarget is expected.
            ReplayAndVerify(() =>
                                {
                                    Assert.AreEqual(EColorbarAlignmentStatus.LighterThanTarget, instance.PerformCheck(solidInks));
                                });
        }

        /// <summary>
        /// The four signatures differ only in their second argument, 1 to 4. That is the same
        /// number each test passes as the ink unit to ExpectGetDensityTarget.
        /// </summary>
        private static List<TPatchSignature> Create4ColorSolidInkPatchSignatures()
        {
            List<TPatchSignature> solidInksList = new List<TPatchSignature>(4)
                                                      {
                                                          new TPatchSignature(EPatchType.Normal, 1, -1, -1, 100, -1, -1),
                                                          new TPatchSignature(EPatchType.Normal, 2, -1, -1, 100, -1, -1),
                                                          new TPatchSignature(EPatchType.Normal, 3, -1, -1, 100, -1, -1),
                                                          new TPatchSignature(EPatchType.Normal, 4, -1, -1, 100, -1, -1)
                                                      };

            return solidInksList;
        }

        /// <summary>
        /// For i from 0, adds (i + 1) * 2, so a count of 4 gives 2, 4, 6, 8. A count of zero or
        /// less gives an empty list.
        /// </summary>
        private static List<int> CreateEvenNumberedZoneList(int numberZones)
        {
            List<int> zoneList = new List<int>();
            for (int i = 0; i < numberZones; i++)
            {
                zoneList.Add((i + 1) * 2);
            }
            return zoneList;
        }

        /// <summary>
        /// For i from 0, adds i * 2 + 1, so a count of 3 gives 1, 3, 5. A count of zero or less
        /// gives an empty list.
        /// </summary>
        private static List<int> CreateOddNumberedZoneList(int numberZones)
        {
            List<int> zoneList = new List<int>();
            for (int i = 0; i < numberZones; i++)
            {
                zoneList.Add((i * 2) + 1);
            }
            return zoneList;
        }

        /// <summary>
        /// Records the lookup chain for one ink's density TarTol. The chain runs from the job ink
        /// wells to the ink for inkUnit, then to its unique name, then to the tar-tols wrapper, and
        /// finally to the density-attribute TarTol for that name. Because GetTarTol is recorded
        /// with the same string that InkUniqueName returns, the detector must pass the ink's own
        /// name through for the expectation to match.
        /// </summary>
        private void ExpectGetDensityTarget(int inkUnit, string uniqueColorName, TarTol tarTolResult)
        {
            Expect.Call(jobInkWellsMock.JobInkWells).Return(inkWellsMock);
            Expect.Call(inkWellsMock.GetInk(inkUnit)).Return(inkMock);
            Expect.Call(inkMock.InkUniqueName).Return(uniqueColorName);
            Expect.Call(tarTolsWrapperContainerMock.GetTarTolsWrapper()).Return(tarTolsWrapperMock);
            Expect.Call(tarTolsWrapperMock.GetTarTol(uniqueColorName, EAttributeType.EAttributeType_Density)).Return(tarTolResult);
        }
    }
}
