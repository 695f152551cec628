using AlraLio.ColorEnumerations;
using ATSII;
using ATSIICore.Targets;
using ColorBar;
using NUnit.Framework;

namespace ATSIICore.TargetTolerance
{
    /// <summary>
    /// How a measured value is graded: the difference from the zone's target (the OK sheet's while
    /// running to it) against the action and control limits, widened in wide tolerance mode, and
    /// the worst status of a printing unit kept.
    /// </summary>
    [TestFixture]
    public class TestTarTolsWrapper
    {
        private const DeviceMeasurementCondition M0 = DeviceMeasurementCondition.M0;
        private TarTolsWrapper m_tarTols;
        private ToleranceFactor m_frontFactor;

        [SetUp]
        public void SetUp()
        {
            m_tarTols = new TarTolsWrapper(null, null);
            m_frontFactor = new ToleranceFactor(2.0);
            m_tarTols.SetToleranceFactors(m_frontFactor, new ToleranceFactor(3.0));
            // Cyan solid density 1.40, action +-0.05, control +-0.10.
            m_tarTols.AddTarTol("Cyan(1.1)", EAttributeType.Density, 1.40, 0.05, 0.10, EPatchType.Solid, 1);
        }

        private EToleranceStatus Grade(double dMeasured, int iZone)
        {
            // As AttributeTrait grades: the difference from target against the limits.
            TarTol tarTol = m_tarTols.GetTarTol("Cyan(1.1)", EAttributeType.Density);
            return new ToleranceStatusEvaluator().EvaluateToleranceStatus(dMeasured - tarTol.GetTarget(iZone, M0),
                tarTol.GetControlToleranceMax(M0), tarTol.GetControlToleranceMin(M0),
                tarTol.GetActionToleranceMax(M0), tarTol.GetActionToleranceMin(M0));
        }

        [Test]
        public void GradesTheDifferenceAgainstActionAndControlLimits()
        {
            Assert.AreEqual(EToleranceStatus.OK, Grade(1.43, 1));
            Assert.AreEqual(EToleranceStatus.OK, Grade(1.36, 1));
            Assert.AreEqual(EToleranceStatus.Action, Grade(1.47, 1));
            Assert.AreEqual(EToleranceStatus.Action, Grade(1.33, 1));
            Assert.AreEqual(EToleranceStatus.Control, Grade(1.52, 1));
            Assert.AreEqual(EToleranceStatus.Control, Grade(1.28, 1));
            Assert.AreEqual(EToleranceStatus.DataError, Grade(double.NaN, 1));

            // In wide tolerance mode the side's factor widens both limits.
            m_frontFactor.SetWideToleranceMode(true);
            Assert.AreEqual(EToleranceStatus.OK, Grade(1.47, 1));
            Assert.AreEqual(EToleranceStatus.Action, Grade(1.52, 1));
            m_frontFactor.SetWideToleranceMode(false);
            Assert.AreEqual(EToleranceStatus.Action, Grade(1.47, 1));
        }

        [Test]
        public void OKSheetValuesAreTheTargetsOfTheirZonesUntilItIsDeleted()
        {
            IntToObjectMap okSheet = new IntToObjectMap();
            okSheet.Add(3, new[] { 1.50 });
            m_tarTols.SetOKSheetTargets("Cyan(1.1)", EAttributeType.Density, okSheet);

            TarTol tarTol = m_tarTols.GetTarTol("Cyan(1.1)", EAttributeType.Density);
            Assert.AreEqual(1.50, tarTol.GetTarget(3, M0));
            // A zone the OK sheet has no value for keeps the job's target.
            Assert.AreEqual(1.40, tarTol.GetTarget(4, M0));
            Assert.AreEqual(1.40, tarTol.GetRunningToNumbersTarget(M0));
            Assert.AreEqual(EToleranceStatus.OK, Grade(1.52, 3));
            Assert.AreEqual(EToleranceStatus.Control, Grade(1.52, 4));
            // The back side's targets are its own.
            Assert.IsNull(m_tarTols.GetTarTol("Cyan(1.1)", EAttributeType.Density, false));

            m_tarTols.OKSheetDeleted();
            Assert.AreEqual(1.40, tarTol.GetTarget(3, M0));
        }

        [Test]
        public void AUnitKeepsItsWorstStatusUntilReset()
        {
            OverallOutOfToleranceTracker tracker = new OverallOutOfToleranceTracker();
            tracker.UpdateAttributeTracker(new AttributeTrackerMock());
            EToleranceStatus[] reports = { EToleranceStatus.Action, EToleranceStatus.OK, EToleranceStatus.Control, EToleranceStatus.Action };
            EToleranceStatus[] kept = { EToleranceStatus.Action, EToleranceStatus.Action, EToleranceStatus.Control, EToleranceStatus.Control };
            for (int i = 0; i < reports.Length; i++)
            {
                tracker.OutOfToleranceDetected(new[] { 2 }, EPatchType.Solid, EAttributeType.Density, reports[i]);
                Assert.AreEqual(kept[i], tracker.PrintingUnitToleranceStatus(2), "after " + reports[i]);
            }
            Assert.AreEqual(EToleranceStatus.UnKnown, tracker.PrintingUnitToleranceStatus(1));
            tracker.ResetTracker();
            Assert.AreEqual(EToleranceStatus.UnKnown, tracker.PrintingUnitToleranceStatus(2));
        }
    }
}
