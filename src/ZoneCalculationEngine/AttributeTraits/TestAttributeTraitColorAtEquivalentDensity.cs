/*
 * Tests AttributeTraitColorAtEquivalentDensity with NUnit and Rhino Mocks. Each test builds one or
 * two measured segments, each holding a single mock patch, and records the calls the trait must
 * make on its collaborators. Inside ReplayAndVerify it then feeds the segments through FilterZone
 * and collects results with CalculateFilteredPatches. Three cases are covered: patches without
 * reflectances, a scan solved by best match against a Lab target, and an OK-sheet scan that skips
 * best match. Each case checks what CalculateFilteredPatches returns, whether TargetUpdated fired,
 * and IsGraphDisplayed.
 */
using System;
using System.Collections;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.ColorEnumerations;
using ColorStructs = AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.Utility.Rhino;
using ColorBar;
using ATSIICore.Density;
using ATSIICore;
using ATSIICore.TargetTolerance;
using ATSIICore.BestMatch;
using AlraLio.Utility;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
    /// <summary>
    /// Mocks made with CreateMock are strict, so any call on a collaborator that was not recorded
    /// fails the test; that is how these tests show which paths the trait does not take.
    /// </summary>
    [TestFixture]
    public class TestAttributeTraitColorAtEquivalentDensity : MockTestClass
    {
        #region Setup for this fixture

        /// <summary>
        /// Object under test, built in SetupImpl from the mocks below.
        /// </summary>
        AttributeTraitColorAtEquivalentDensity _attributeTrait;
        /// <summary>
        /// Lab target sources in L, a, b order; their targets 6, 7 and 8 become the CIELAB
        /// coordinate given to the best-match calculator.
        /// </summary>
        TarTol _tarTolMockL;
        TarTol _tarTolMockA;
        TarTol _tarTolMockB;
        /// <summary>
        /// The trait's own target: tests record on it the validity flag and running-to-numbers
        /// target the trait must set, and stub RunningToOKSheet on it.
        /// </summary>
        TarTol _tarTolBestMatchMock;
        PaperDensityCalculatorVisitor _paperDensityCalculatorVisitorMock;
        DensityCollector _densityCollectorMock;
        IBestMatchCalculator _bestMatchCalculatorMock;
        TPatchSignature _patchSignature;
        /// <summary>
        /// Paper color returned by the paper visitor and passed unchanged through the paper ensurer
        /// into every best-match call.
        /// </summary>
        ColorData _paperColorDataMock;
        /// <summary>
        /// One best-match result per zone, for zones 10 and 11.
        /// </summary>
        IBestMatchResult _bestMatchResult1Mock;
        IBestMatchResult _bestMatchResult2Mock;
        PaperReflectanceEnsurer _paperEnsurerMock;
        // The Lab targets are read under the colorimetric condition; the trait's own target and
        // its validity under the densitometric one.
        const DeviceMeasurementCondition COLOR_MEAS_COND = DeviceMeasurementCondition.M2;
        const DeviceMeasurementCondition DENS_MEAS_COND = DeviceMeasurementCondition.M1;

        /// <summary>
        /// Builds strict mocks and a trait over them for EPatchType.Solid, EDensityStatusA and
        /// iomD50_C.
        /// </summary>
        protected override void SetupImpl()
        {
            _tarTolMockL = Mocks.CreateMock<TarTol>();
            _tarTolMockA = Mocks.CreateMock<TarTol>();
            _tarTolMockB = Mocks.CreateMock<TarTol>();
            _tarTolBestMatchMock = Mocks.CreateMock<TarTol>();
            _paperDensityCalculatorVisitorMock = Mocks.CreateMock<PaperDensityCalculatorVisitor>();
            _densityCollectorMock = Mocks.CreateMock<DensityCollector>();
            _bestMatchCalculatorMock = Mocks.CreateMock<IBestMatchCalculator>();
            _paperEnsurerMock = Mocks.CreateMock<PaperReflectanceEnsurer>();

            // The scan test expects the Lab TarTols to be combined in array order as L, a, b.
            _attributeTrait = new AttributeTraitColorAtEquivalentDensity(
                EPatchType.Solid, EDensityStatus.EDensityStatusA, EIllumObs.iomD50_C,
                new TarTol[] { _tarTolMockL, _tarTolMockA, _tarTolMockB },
                _tarTolBestMatchMock,
                _paperDensityCalculatorVisitorMock,
                _densityCollectorMock, _bestMatchCalculatorMock, _paperEnsurerMock, COLOR_MEAS_COND, DENS_MEAS_COND);

            // The same instance is returned by every mock patch and passed to FilterZone, so patch
            // and filter signatures are always equal.
            _patchSignature = new TPatchSignature(EPatchType.Solid, 1, -1, -1,
                100, -1, -1);

            _paperColorDataMock = Mocks.CreateMock<ColorData>();
            _bestMatchResult1Mock = Mocks.CreateMock<IBestMatchResult>();
            _bestMatchResult2Mock = Mocks.CreateMock<IBestMatchResult>();
        }

        /// <summary>
        /// Adds one non-dud mock patch to the segment. SetupResult lets the trait read these
        /// properties any number of times without the reads being verified. The start position 1.2
        /// and the zone number reappear as the position and zone asserted in
        /// SetUpGetPaperColorData.
        /// </summary>
        private void SetUpFilterZone(MeasuredColorBarSegment zone, ColorData colorData, int zoneNumber)
        {
            PatchMeasured patch = Mocks.CreateMock<PatchMeasured>();
            zone.AddPatchMeasured(patch);
            SetupResult.For(patch.IsDud).Return(false);
            SetupResult.For(patch.ZoneNumber).Return(zoneNumber);
            SetupResult.For(patch.MeasuredLeftmostStartPos).Return(1.2d);
            SetupResult.For(patch.GetTPatchSignature()).Return(_patchSignature);
            SetupResult.For(patch.MeasuredColorData).Return(colorData);
        }

        #endregion Setup

        /// <summary>
        /// Patches with no reflectances: both calculate calls give null, TargetUpdated still fires
        /// and the graph is hidden. With no expectations on the density collector, best-match
        /// calculator or paper visitor, any use of them fails the test.
        /// </summary>
        [Test]
        public void Test_Calculate_ReloadJob()
        {
            ColorData colorDataMock = Mocks.CreateMock<ColorData>();
            MeasuredColorBarSegment zone = new MeasuredColorBarSegment();
            SetUpFilterZone(zone, colorDataMock, 10);
            SetupResult.For(colorDataMock.IsReflsAvailable()).Return(false);

            // Without reflectances the trait marks its target invalid, and the graph reads that.
            _tarTolBestMatchMock.SetHasValidTarget(false, DENS_MEAS_COND);
            // Stubbed separately because the mock keeps no state from the setter.
            SetupResult.For(_tarTolBestMatchMock.HasValidTarget(DENS_MEAS_COND)).Return(false);

            bool _targetUpdatedFired = false;
            // The handler only sets a local flag, so the test sees whether the event fired at
            // least once.
            _attributeTrait.TargetUpdated += delegate { _targetUpdatedFired = true; };

            ReplayAndVerify(delegate
            {
                // The second slot of the segment array is null in every test; the trait must
                // accept it.
                _attributeTrait.FilterZone(new MeasuredColorBarSegment[] { zone, null }, _patchSignature);
                // With false the result is null in every test; with true it is null only in this
                // one.
                Assert.IsNull(_attributeTrait.CalculateFilteredPatches(false));
                Assert.IsNull(_attributeTrait.CalculateFilteredPatches(true));
                Assert.IsTrue(_targetUpdatedFired);
                Assert.IsFalse(_attributeTrait.IsGraphDisplayed);
            });
        }

        /// <summary>
        /// Normal scan: two zones, each solved by best match against paper and Lab target, then
        /// reported with its dominant density.
        /// </summary>
        [Test]
        public void Test_Calculate_OnAScan()
        {
            ColorData colorDataMock = Mocks.CreateMock<ColorData>();
            MeasuredColorBarSegment zone1 = new MeasuredColorBarSegment();
            SetUpFilterZone(zone1, colorDataMock, 10);
            SetupResult.For(colorDataMock.IsReflsAvailable()).Return(true);

            ColorData colorDataMock2 = Mocks.CreateMock<ColorData>();
            MeasuredColorBarSegment zone2 = new MeasuredColorBarSegment();
            SetUpFilterZone(zone2, colorDataMock2, 11);
            SetupResult.For(colorDataMock2.IsReflsAvailable()).Return(true);

            // With reflectances the trait marks its target valid, and the graph reads that.
            _tarTolBestMatchMock.SetHasValidTarget(true, DENS_MEAS_COND);
            SetupResult.For(_tarTolBestMatchMock.HasValidTarget(DENS_MEAS_COND)).Return(true);
            // RunningToOKSheet false selects the best-match path; the OK-sheet test sets it to
            // true.
            SetupResult.For(_tarTolBestMatchMock.RunningToOKSheet).Return(false);

            // One paper lookup per zone, each asserting its own zone number (10, then 11).
            SetUpGetPaperColorData(10);
            SetUpGetPaperColorData(11);
            
            // Expect.Call allows one call each, so the Lab targets must be read once in this scan,
            // even though both zones use the same coordinate.
            Expect.Call(_tarTolMockL.GetRunningToNumbersTarget(COLOR_MEAS_COND)).Return(6.0);
            Expect.Call(_tarTolMockA.GetRunningToNumbersTarget(COLOR_MEAS_COND)).Return(7.0);
            Expect.Call(_tarTolMockB.GetRunningToNumbersTarget(COLOR_MEAS_COND)).Return(8.0);
            // Matched by equality on the paper data, the coordinate (6, 7, 8) and zone 10's
            // measured data; a coordinate in another order would not match.
            Expect.Call(_bestMatchCalculatorMock.Calculate(
                _paperColorDataMock, new ColorStructs.CIELABCOORD(6d, 7d, 8d),
                colorDataMock)).Return(_bestMatchResult1Mock);
            // Each result's DensityCorrelation and BestDeltaE must be read exactly once.
            Expect.Call(_bestMatchResult1Mock.DensityCorrelation).Return(22.0);
            Expect.Call(_bestMatchResult1Mock.BestDeltaE).Return(1.5);

            Expect.Call(_bestMatchCalculatorMock.Calculate(
                _paperColorDataMock, new ColorStructs.CIELABCOORD(6d, 7d, 8d),
                colorDataMock2)).Return(_bestMatchResult2Mock);
            Expect.Call(_bestMatchResult2Mock.DensityCorrelation).Return(44.0);
            Expect.Call(_bestMatchResult2Mock.BestDeltaE).Return(1.0);            

            // In this scan each zone's density is expected to be read twice; in the OK-sheet test
            // it is read once.
            Expect.Call(_densityCollectorMock.GetValue(10)).Return(
                new ColorStructs.DENSITYSTRUCT { c = 90 });
            Expect.Call(_densityCollectorMock.GetValue(10)).Return(
                new ColorStructs.DENSITYSTRUCT { c = 90 });

            Expect.Call(_densityCollectorMock.GetValue(11)).Return(
                new ColorStructs.DENSITYSTRUCT { c = 96 });
            Expect.Call(_densityCollectorMock.GetValue(11)).Return(
                new ColorStructs.DENSITYSTRUCT { c = 96 });

            // Cyan is the dominant response, so the cyan density (90 or 96) is the value
            // reported.
            SetupResult.For(_densityCollectorMock.DominantResponse).Return(EDensityResponse.Cyan);

            // Recorded before replay, so during this scan the trait must set the
            // running-to-numbers target to exactly 126.0 under the densitometric condition.
            _tarTolBestMatchMock.SetRunningToNumbersTarget(126.0, DENS_MEAS_COND);

            bool _targetUpdatedFired = false;
            _attributeTrait.TargetUpdated += delegate { _targetUpdatedFired = true; };

            ReplayAndVerify(delegate
            {
                _attributeTrait.FilterZone(new MeasuredColorBarSegment[] { zone1, null }, _patchSignature);
                Assert.IsNull(_attributeTrait.CalculateFilteredPatches(false));
                _attributeTrait.FilterZone(new MeasuredColorBarSegment[] { zone2, null }, _patchSignature);
                Assert.IsNull(_attributeTrait.CalculateFilteredPatches(false));
                // Passing true returns both accumulated zones in the order they were filtered:
                // zone 10, then zone 11.
                ArrayList zones = _attributeTrait.CalculateFilteredPatches(true);
                Assert.AreEqual(2, zones.Count);
                CalculatedAttribute attribute = (CalculatedAttribute)zones[0];
                Assert.AreEqual(90, attribute.ActualValues[0]);
                // ActualValues[1] is 1.0 in this scan and 0.0 in the OK-sheet test.
                Assert.AreEqual(1.0, attribute.ActualValues[1]);
                Assert.AreEqual(10, attribute.Zone);
                attribute = (CalculatedAttribute)zones[1];
                Assert.AreEqual(96, attribute.ActualValues[0]);
                Assert.AreEqual(1.0, attribute.ActualValues[1]);
                Assert.AreEqual(11, attribute.Zone);
                // TargetUpdated fires in this test but not in the OK-sheet test.
                Assert.IsTrue(_targetUpdatedFired);
                Assert.IsTrue(_attributeTrait.IsGraphDisplayed);
            });
        }

        /// <summary>
        /// OK-sheet scan: no Lab targets, paper lookups, best-match calls or running-to-numbers
        /// target are recorded, so the strict mocks fail the test if the trait uses any of them.
        /// </summary>
        [Test]
        public void Test_Calculate_OkSheetScan()
        {
            ColorData colorDataMock = Mocks.CreateMock<ColorData>();
            MeasuredColorBarSegment zone1 = new MeasuredColorBarSegment();
            SetUpFilterZone(zone1, colorDataMock, 10);
            SetupResult.For(colorDataMock.IsReflsAvailable()).Return(true);

            ColorData colorDataMock2 = Mocks.CreateMock<ColorData>();
            MeasuredColorBarSegment zone2 = new MeasuredColorBarSegment();
            SetUpFilterZone(zone2, colorDataMock2, 11);
            SetupResult.For(colorDataMock2.IsReflsAvailable()).Return(true);

            _tarTolBestMatchMock.SetHasValidTarget(true, DENS_MEAS_COND);
            SetupResult.For(_tarTolBestMatchMock.HasValidTarget(DENS_MEAS_COND)).Return(true);
            // This is the input that differs from the scan test; with it true, the trait must skip
            // best match.
            SetupResult.For(_tarTolBestMatchMock.RunningToOKSheet).Return(true);

            Expect.Call(_densityCollectorMock.GetValue(10)).Return(
                new ColorStructs.DENSITYSTRUCT { c = 90 });
            Expect.Call(_densityCollectorMock.GetValue(11)).Return(
                new ColorStructs.DENSITYSTRUCT { c = 96 });

            SetupResult.For(_densityCollectorMock.DominantResponse).Return(EDensityResponse.Cyan);

            bool _targetUpdatedFired = false;
            _attributeTrait.TargetUpdated += delegate { _targetUpdatedFired = true; };

            ReplayAndVerify(delegate
            {
                _attributeTrait.FilterZone(new MeasuredColorBarSegment[] { zone1, null }, _patchSignature);
                Assert.IsNull(_attributeTrait.CalculateFilteredPatches(false));
                _attributeTrait.FilterZone(new MeasuredColorBarSegment[] { zone2, null }, _patchSignature);
                Assert.IsNull(_attributeTrait.CalculateFilteredPatches(false));
                ArrayList zones = _attributeTrait.CalculateFilteredPatches(true);
                Assert.AreEqual(2, zones.Count);
                CalculatedAttribute attribute = (CalculatedAttribute)zones[0];
                Assert.AreEqual(90, attribute.ActualValues[0]);
                // Without best match the second actual value is 0.0.
                Assert.AreEqual(0.0, attribute.ActualValues[1]);
                Assert.AreEqual(10, attribute.Zone);
                attribute = (CalculatedAttribute)zones[1];
                Assert.AreEqual(96, attribute.ActualValues[0]);
                Assert.AreEqual(0.0, attribute.ActualValues[1]);
                Assert.AreEqual(11, attribute.Zone);
                // The event must not fire here, yet the graph is still shown.
                Assert.IsFalse(_targetUpdatedFired);
                Assert.IsTrue(_attributeTrait.IsGraphDisplayed);
            });
        }

        /// <summary>
        /// Matches GetPaperColorData's signature so that Do can replace the call with the handler
        /// below.
        /// </summary>
        private delegate ColorData GetPaperColorDataDelegate(MajorCalculatedElement major, bool bAllElementsAdded);
        /// <summary>
        /// Records one paper lookup and the paper-ensurer call that follows it; call this once per
        /// expected zone.
        /// </summary>
        private void SetUpGetPaperColorData(int paperColorDataZoneNumber)
        {
            // IgnoreArguments lets the call match whatever the trait passes. The handler then
            // asserts on those arguments: the zone number, position 1.2 from SetUpFilterZone,
            // value -1, and bAllElementsAdded true.
            Expect.Call(_paperDensityCalculatorVisitorMock.GetPaperColorData(null, false)).
                IgnoreArguments().
                Do(new GetPaperColorDataDelegate(delegate(MajorCalculatedElement major, bool bAllElementsAdded)
                {
                    Assert.AreEqual(paperColorDataZoneNumber, major.GetZoneNumber());
                    Assert.AreEqual(1.2d, major.GetPos());
                    Assert.AreEqual(-1, major.GetVal());
                    Assert.IsTrue(bAllElementsAdded);
                    return _paperColorDataMock;
                }));
            // The ensurer returns the same paper mock, so the best-match expectations can match on
            // _paperColorDataMock.
            Expect.Call(_paperEnsurerMock.EnsurePaperReflectance(_paperColorDataMock)).Return(_paperColorDataMock);
        }
    }
}
