using System;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using ATSII.DeltaEInfo;
using NUnit.Framework;

namespace ATSIICore.Util
{
    /// <summary>
    /// The press-side quantities the graphs score: tone values, print contrast, trap, the GATF ink
    /// quality figures and the delta E a job's formula and weights name.
    /// </summary>
    [TestFixture]
    public class TestColorCalculator
    {
        private ColorCalculator m_calculator;

        [SetUp]
        public void SetUp()
        {
            m_calculator = new ColorCalculator();
        }

        [Test]
        public void ToneValuesFollowMurrayDaviesAndYuleNielsen()
        {
            // Solid 1.50, tint 0.60, paper 0.10: (1 - 10^-0.5) / (1 - 10^-1.4).
            Assert.AreEqual(71.212, m_calculator.GetDotArea(1.50, 0.60, 0.10, 1.0), 0.001);
            // A Yule-Nielsen factor of 2 halves the densities in the exponents.
            Assert.AreEqual(54.675, m_calculator.GetDotArea(1.50, 0.60, 0.10, 2.0), 0.001);
            // The ends: the paper is 0 %, the solid 100 %.
            Assert.AreEqual(0.0, m_calculator.GetDotArea(1.50, 0.10, 0.10, 1.0), 1e-9);
            Assert.AreEqual(100.0, m_calculator.GetDotArea(1.50, 1.50, 0.10, 1.0), 1e-9);
            Assert.AreEqual(21.212, m_calculator.GetDotGain(71.212, 50), 1e-9);

            Assert.AreEqual(20.0, m_calculator.GetPrintContrast(1.50, 1.20), 1e-9);
            Assert.AreEqual(100.0 * 0.3 / 1.4, m_calculator.GetPrintContrastMinusPaper(1.50, 1.20, 0.10), 1e-9);

            // Preucil trap through the second-down ink's filter: (1.20 - 0.10) / 1.35.
            Assert.AreEqual(81.481, m_calculator.GetTrap(1.25, 0.15, 1.40, 0.05), 0.001);
        }

        [Test]
        public void InkQualityReadsTheInkLessThePaper()
        {
            // A cyan ink of C 1.35, M 0.55, Y 0.25 on a paper of 0.05 in each filter.
            ColorData cyan = new ColorData(0.60, 1.35, 0.55, 0.25, EDensityStatus.StatusT);
            ColorData paper = new ColorData(0.05, 0.05, 0.05, 0.05, EDensityStatus.StatusT);
            Assert.AreEqual(100.0 * 0.3 / 1.1, m_calculator.GetHueError(cyan, paper), 1e-9);
            Assert.AreEqual(100.0 * 0.2 / 1.3, m_calculator.GetGrayness(cyan, paper), 1e-9);
            Assert.AreEqual(1.30, m_calculator.GetDensityForResponse(m_calculator.GetDensities(cyan, paper), EDensityResponse.Cyan), 1e-9);
            // A status-named response reads the dominant one.
            Assert.AreEqual(1.30, m_calculator.GetDensity(cyan, paper, EDensityResponse.Status_T), 1e-9);
            Assert.AreEqual(0.30, m_calculator.CalculateGrayBalanceRange(0.60, 0.50, 0.40, 0.45, 0.55, 0.30), 1e-9);
        }

        [Test]
        public void ToneValueOfATintRunsFromPaperToSolid()
        {
            CIELABCOORD paper = new CIELABCOORD(95, 0, -2);
            CIELABCOORD solid = new CIELABCOORD(89, -5, 93);
            CIELABCOORD halfway = new CIELABCOORD(92, -2.5, 45.5);
            Assert.AreEqual(0.0, m_calculator.CalculateCTV(solid, paper, paper), 1e-9);
            Assert.AreEqual(100.0, m_calculator.CalculateCTV(solid, solid, paper), 1e-9);
            Assert.AreEqual(50.0, m_calculator.CalculateCTV(solid, halfway, paper), 1e-9);
        }

        [Test]
        public void DeltaETakesTheJobsFormulaWeightsAndTheStandardAsReference()
        {
            CIELABCOORD measured = new CIELABCOORD(58, 24, 15);
            CIELABCOORD standard = new CIELABCOORD(50, 2.5, 0);
            // Each formula's lightness weight 2 and chroma weight 1 (CMC 2:1, CIE94 and CIE2000
            // kL 2), so a swap of the two shows.
            object[,] cases =
            {
                { EDeltaECalculation.CIE76, 27.4089 }, { EDeltaECalculation.CIE1994, 23.9559 },
                { EDeltaECalculation.CIE2000, 18.2773 }, { EDeltaECalculation.DeltaECMC, 33.3342 },
                { EDeltaECalculation.DELTA_E_CMC_1_1, 33.9366 },
            };
            for (int i = 0; i < cases.GetLength(0); i++)
            {
                EDeltaECalculation formula = (EDeltaECalculation)cases[i, 0];
                DeltaEParameters parameters = new DeltaEParameters(formula, 2, 1, 2, 1, 2, 1, 1);
                Assert.AreEqual((double)cases[i, 1], m_calculator.GetDeltaE(measured, standard, parameters), 0.0001, formula.ToString());
            }
        }
    }
}
