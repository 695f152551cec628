using System;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using ATSIICore.TargetTolerance;
using NUnit.Framework;

namespace ATSIICore.Targets
{
    /// <summary>
    /// The targets a new colour gets from its inks and the paper: tints between paper and solid
    /// whose dot gain agrees with the job's tone value model, overprints darker than their inks
    /// with a trap below full, and the names a job gives its colours.
    /// </summary>
    [TestFixture]
    public class TestTargetColor
    {
        private const DeviceMeasurementCondition M0 = DeviceMeasurementCondition.M0;
        private TargetColor m_paper;
        private ColorData m_cyan;
        private ColorData m_magenta;

        private static ColorData Spectrum(Func<double, double> reflectanceAt)
        {
            double[] refls = new double[31];
            for (int i = 0; i < refls.Length; i++)
            {
                refls[i] = reflectanceAt(400 + 10 * i);
            }
            return new ColorData(refls, EIllumObs.D50_2, EDensityStatus.StatusT, ECalSpaceType.NoType);
        }

        [SetUp]
        public void SetUp()
        {
            m_paper = TargetColor.CreatePaper("Paper", null, 0, null, new[] { Spectrum(w => 88) });
            // A cyan that reflects blue-green, a magenta that absorbs green and reflects red.
            m_cyan = Spectrum(w => 2 + 70 * Math.Exp(-Math.Pow((w - 480) / 55.0, 2)));
            m_magenta = Spectrum(w => 4 + 81 / (1 + Math.Exp(-(w - 600) / 12.0)) + 30 * Math.Exp(-Math.Pow((w - 420) / 20.0, 2)));
        }

        [Test]
        public void TintsRunFromPaperToSolidWithTheDotGainOfTheJobsModel()
        {
            double lastL = double.MaxValue;
            foreach (int percent in new[] { 0, 25, 50, 75, 100 })
            {
                double l = TargetColor.CreateTint("Cyan", "", m_cyan, percent).GetCombinedColor(m_paper, M0).GetLab().L;
                Assert.Less(l, lastL, percent + " %");
                lastL = l;
                if (percent == 0)
                {
                    Assert.AreEqual(m_paper.ColorData.GetLab().L, l, 1e-6);
                }
            }
            Assert.AreEqual(m_cyan.GetLab().L, lastL, 1e-6);

            // The tint prints darker than its dot: Murray-Davies (factor 1) sees dot gain, a
            // Yule-Nielsen factor of 2 (the estimate's own) about none.
            TargetColor tint = TargetColor.CreateTint("Cyan", "", m_cyan, 50);
            double gain = new TarTolTargetCalculator(1).CreateTarTolData(tint, EAttributeType.DotGain, m_paper, M0, null).Target;
            double gainN2 = new TarTolTargetCalculator(2).CreateTarTolData(tint, EAttributeType.DotGain, m_paper, M0, null).Target;
            Assert.That(gain, Is.InRange(8.0, 25.0));
            Assert.AreEqual(0.0, gainN2, 2.0);
        }

        [Test]
        public void AnOverprintIsDarkerThanItsInksAndTrapsBelowFull()
        {
            TargetColor overprint = TargetColor.CreateOverprint("Blue", "Cyan", "", m_cyan, "Magenta", "", m_magenta);
            double l = overprint.GetCombinedColor(m_paper, M0).GetLab().L;
            Assert.Less(l, m_cyan.GetLab().L);
            Assert.Less(l, m_magenta.GetLab().L);
            double trap = new TarTolTargetCalculator(1).CreateTarTolData(overprint, EAttributeType.Trapping, m_paper, M0, null).Target;
            Assert.That(trap, Is.InRange(60.0, 95.0));
        }

        [Test]
        public void AJobsColourNamesCarryTheirSideAndUnitAndComeOffAgain()
        {
            string front = TargetColorNamer.CreateSheetSideInkWellSolidColorName("PMS 185", true, 3);
            string back = TargetColorNamer.CreateSheetSideInkWellSolidColorName("PMS 185", false, 3);
            Assert.AreEqual("PMS 185(1.3)", front);
            Assert.AreNotEqual(front, back);
            Assert.AreEqual("PMS 185", TargetColorNamer.RemoveSheetSideInkWellStringFromColorName(back));
            Assert.AreEqual("Paper", TargetColorNamer.RemoveSheetSideFromPaperName(TargetColorNamer.CreateSheetSidePaperColorName("Paper", false)));
            // Such a name is the job's: a library colour may not take it.
            Assert.IsFalse(TargetColorNamer.IsValidColorName(front));
            Assert.IsTrue(TargetColorNamer.IsValidColorName("PMS 185 (coated)"));
        }
    }
}
