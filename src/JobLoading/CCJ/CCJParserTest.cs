/*
 * NUnit tests that build a CCJParser from fixture files under ./TestData, resolved against the
 * test run's working directory, and check what the parse exposes: job header fields, ink and paper
 * names, calibration space types, Lab values and reflectance samples, non-solid compositions, tint
 * percentages, colour bar patches and density tolerances. Each test builds its own parser, so no
 * state is shared between tests and their order does not matter. One test instead expects
 * construction itself to fail with CCJParseException.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using AlraLio.ColorEnumerations;
using ATSIICore;

namespace ATSII.JobLoading.CCJ
{
    [TestFixture]
    class CCJParserTest
    {
        [Test]
        public void TestCCJParser_JobName()
        {
            CCJParser parser = new CCJParser(@"./TestData/Drupa Box Demo Tints - Copy.ccj");
            Assert.AreEqual(@"PantoneLIVE Demo",
                            parser.JobData.JobName);
        }

        [Test]
        public void TestCCJParser_TestErrorOnInvalidPercent()
        {
            // Passes only if the constructor throws CCJParseException; any other exception type
            // escapes and fails the test, and a normal return reaches Assert.IsTrue(false).
            try
            {
                CCJParser parser = new CCJParser(@"./TestData/FullHouse_CC31b13.ccj");
            }
            catch (CCJParseException)
            {
                Assert.IsTrue(true);
                return;
            }
            Assert.IsTrue(false);
        }

        [Test]
        public void TestCCJParser_Illuminant()
        {
            CCJParser parser = new CCJParser(@"./TestData/Drupa Box Demo Tints - Copy.ccj");
            // Illuminant and observer are compared as strings, while the measurement condition in
            // the next test is compared as an enum value.
            Assert.AreEqual("D50", parser.JobData.Illuminant);
        }

        [Test]
        public void TestCCJParser_CurrentObserver()
        {
            CCJParser parser = new CCJParser(@"./TestData/Drupa Box Demo Tints - Copy.ccj");
            Assert.AreEqual("TwoDegree", parser.JobData.ObserverAngle);
        }

        [Test]
        public void TestCCJParser_MeasurementCondition()
        {
            CCJParser parser = new CCJParser(@"./TestData/Drupa Box Demo Tints - Copy.ccj");
            Assert.AreEqual(DeviceMeasurementCondition.mtDensityUnfiltered, parser.JobData.MeasurementCondition);
        }

        [Test]
        public void TestCCJParser_NumberOfInks()
        {
            CCJParser parser = new CCJParser(@"./TestData/Drupa Box Demo Tints - Copy.ccj");
            // NumberOfInks is a separate field from Inks.Count, which the next test checks holds
            // the same 6.
            Assert.AreEqual(6, parser.JobData.NumberOfInks);
        }

        [Test]
        public void TestCCJParser_Inks()
        {
            CCJParser parser = new CCJParser(@"./TestData/Drupa Box Demo Tints - Copy.ccj");
            Assert.AreEqual(6, parser.JobData.Inks.Count);

            Assert.AreEqual("DrupaBox_Cyan", parser.JobData.Inks[0].Name);
            Assert.AreEqual(ECalSpaceType.tFullSpectralLab2DegD50, parser.JobData.Inks[0].CalSpaceType);
            // Lab components are checked to within 0.01, so for example a parsed L between 55.17
            // and 55.19 passes.
            Assert.AreEqual(55.18, parser.JobData.Inks[0].Lab.L, 0.01);    // L
            Assert.AreEqual(-34.91, parser.JobData.Inks[0].Lab.a, 0.01);    // A
            Assert.AreEqual(-50.55, parser.JobData.Inks[0].Lab.b, 0.01);    // B
        }

        [Test]
        public void TestCCJParser_SpotColors()
        {
            CCJParser parser = new CCJParser(@"./TestData/Drupa Box Demo Tints - Copy.ccj");
            // Checks the fifth ink in list order, so this depends on the parser keeping the file's
            // ink order.
            Assert.AreEqual("P368C LPGB", parser.JobData.Inks[4].Name);
            Assert.AreEqual(ECalSpaceType.tFullSpectralLab2DegD50, parser.JobData.Inks[4].CalSpaceType);
            Assert.AreEqual(70.04, parser.JobData.Inks[4].Lab.L, 0.01);    // L
            Assert.AreEqual(-40.79, parser.JobData.Inks[4].Lab.a, 0.01);    // A
            Assert.AreEqual(61.65, parser.JobData.Inks[4].Lab.b, 0.01);    // B
        }

        [Test]
        public void TestCCJParser_Paper()
        {
            CCJParser parser = new CCJParser(@"./TestData/Drupa Box Demo Tints - Copy.ccj");
            Assert.AreEqual("Substrate_DrupaBox", parser.JobData.Paper.Name);
            Assert.AreEqual(ECalSpaceType.tFullSpectralLab2DegD50, parser.JobData.Paper.CalSpaceType);
            Assert.AreEqual(93.27, parser.JobData.Paper.Lab.L, 0.01);    // L
            Assert.AreEqual(1.24, parser.JobData.Paper.Lab.a, 0.01);    // A
            Assert.AreEqual(-1.53, parser.JobData.Paper.Lab.b, 0.01);    // B
        }

        [Test]
        public void TestCCJParser_Inks_Drupa()
        {
            CCJParser parser = new CCJParser(@"./TestData/Drupa Box Demo Tints - Copy.ccj");
            Assert.AreEqual(6, parser.JobData.Inks.Count);

            Assert.AreEqual("DrupaBox_Cyan", parser.JobData.Inks[0].Name);
            Assert.AreEqual(ECalSpaceType.tFullSpectralLab2DegD50, parser.JobData.Inks[0].CalSpaceType);
            // Same ink as TestCCJParser_Inks, now to within 0.001: 55.179 passes for a parsed L
            // from 55.178 to 55.180, a band the other test's 55.18 with 0.01 also covers.
            Assert.AreEqual(55.179, parser.JobData.Inks[0].Lab.L, 0.001);    // L
            Assert.AreEqual(-34.915, parser.JobData.Inks[0].Lab.a, 0.001);    // A
            Assert.AreEqual(-50.548, parser.JobData.Inks[0].Lab.b, 0.001);    // B
            // Refls is indexed as an array of reflectance samples; only positions 0, 15 and 30 are
            // spot-checked, so it must hold at least 31 entries.
            Assert.AreEqual(0.210, parser.JobData.Inks[0].Refls[0], 0.001);    
            Assert.AreEqual(0.2179, parser.JobData.Inks[0].Refls[15], 0.001);
            Assert.AreEqual(0.045, parser.JobData.Inks[0].Refls[30], 0.001);
        }

        [Test]
        public void TestCCJParser_Paper_Drupa()
        {
            CCJParser parser = new CCJParser(@"./TestData/Drupa Box Demo Tints - Copy.ccj");
            Assert.AreEqual(6, parser.JobData.Inks.Count);
            Assert.AreEqual("Substrate_DrupaBox", parser.JobData.Paper.Name);
            Assert.AreEqual(ECalSpaceType.tFullSpectralLab2DegD50, parser.JobData.Paper.CalSpaceType);
            // Unlike the ink test, paper values keep the 0.01 delta even for reflectances, so
            // 0.90289990 passes for anything within 0.01 of it.
            Assert.AreEqual(93.271, parser.JobData.Paper.Lab.L, 0.01);    // L
            Assert.AreEqual(1.24, parser.JobData.Paper.Lab.a, 0.01);    // A
            Assert.AreEqual(-1.53, parser.JobData.Paper.Lab.b, 0.01);    // B
            Assert.AreEqual(0.4193, parser.JobData.Paper.Refls[0], 0.01);
            Assert.AreEqual(0.8275, parser.JobData.Paper.Refls[15], 0.01);
            Assert.AreEqual(0.90289990, parser.JobData.Paper.Refls[30], 0.01);
        }

        [Test]
        public void TestCCJParser_GrayBalance_FullHouse()
        {
            CCJParser parser = new CCJParser(@"./TestData/FullHouse_WholePercents.ccj");
            // Inks.Count here is 17, while NonSolids holds entries such as Red and Gray Balance HC
            // that this and the next test index by position.
            Assert.AreEqual(17, parser.JobData.Inks.Count);
            Assert.AreEqual("Gray Balance HC", parser.JobData.NonSolids[3].Name);
            // InkPercents pairs an ink reference with a whole-number percent; entry 2 is checked
            // only for its first component.
            Assert.AreEqual("Cyan", parser.JobData.NonSolids[2].InkPercents[0].Ink.Name);
            Assert.AreEqual(100, parser.JobData.NonSolids[2].InkPercents[0].Percent);
        }


        [Test]
        public void TestCCJParser_Overprint_FullHouse()
        {
            CCJParser parser = new CCJParser(@"./TestData/FullHouse_WholePercents.ccj");

            // The first non-solid is expected to combine two inks, each at 100 percent, in the
            // order Magenta then Yellow.
            Assert.AreEqual("Red", parser.JobData.NonSolids[0].Name);
            Assert.AreEqual("Magenta", parser.JobData.NonSolids[0].InkPercents[0].Ink.Name);
            Assert.AreEqual(100, parser.JobData.NonSolids[0].InkPercents[0].Percent);
            Assert.AreEqual("Yellow", parser.JobData.NonSolids[0].InkPercents[1].Ink.Name);
            Assert.AreEqual(100, parser.JobData.NonSolids[0].InkPercents[1].Percent);
        }

        [Test]
        public void TestCCJParser_Tintpercents()
        {
            CCJParser parser = new CCJParser(@"./TestData/Color_Basic_Job.ccj");
            // These three percentages are read from the parser itself, not from JobData.
            Assert.AreEqual(25, parser.QuarterTintPercent);
            Assert.AreEqual(50, parser.HalfTintPercent);
            Assert.AreEqual(75, parser.ThreeQuarterTintPercent);
        }

        [Test]
        public void TestCCJParser_Colorbar_Paper()
        {
            CCJParser parser = new CCJParser(@"./TestData/Color_Basic_Job.ccj");
            // Patches keeps colour bar order: index 0 paper, 1 a 50 percent tint, 2 a 100 percent
            // solid, as asserted across the next three tests.
            IList<ColorCertPatch> colorBarData = parser.Patches;
            Assert.AreEqual(ColorBar.EPatchType.Paper, colorBarData[0].PatchType);
            Assert.AreEqual(ColorBar.EPatchType.Tint, colorBarData[1].PatchType);
            Assert.AreEqual(50, colorBarData[1].TintPercents[0]);
        }

        [Test]
        public void TestCCJParser_Colorbar_Solid()
        {
            CCJParser parser = new CCJParser(@"./TestData/Color_Basic_Job.ccj");
            IList<ColorCertPatch> colorBarData = parser.Patches;
            Assert.AreEqual(ColorBar.EPatchType.Solid, colorBarData[2].PatchType);
            Assert.AreEqual(100, colorBarData[2].TintPercents[0]);
        }

        [Test]
        public void TestCCJParser_Colorbar_Tint()
        {
            CCJParser parser = new CCJParser(@"./TestData/Color_Basic_Job.ccj");
            IList<ColorCertPatch> colorBarData = parser.Patches;
            Assert.AreEqual(ColorBar.EPatchType.Tint, colorBarData[1].PatchType);
            Assert.AreEqual(50, colorBarData[1].TintPercents[0]);
            // PrintingUnits is a list separate from TintPercents; for this tint patch its first
            // entry is 1.
            Assert.AreEqual(1, colorBarData[1].PrintingUnits[0]);
        }

        [Test]
        public void TestCCJParser_Colorbar_Name()
        {
            CCJParser parser = new CCJParser(@"./TestData/Color_Basic_Job.ccj");
            Assert.AreEqual("untitled", parser.ColorbarName);
        }

        [Test]
        public void TestCCJParser_TarTol_Density()
        {
            CCJParser parser = new CCJParser(@"./TestData/FullHouse_WholePercents.ccj");
            // TarTols is looked up by EAttributeType, and the ink is read from parser.Inks rather
            // than JobData.Inks.
            CCJTarTol tarTol = parser.Inks[0].TarTols[EAttributeType.Density];
            // No delta is passed, so the tolerances are compared as exact doubles; action and
            // control differ by 0.01 in both inks checked.
            Assert.AreEqual(4.87, tarTol.ActionTolerance);
            Assert.AreEqual(4.88, tarTol.ControlTolerance);

            tarTol = parser.Inks[3].TarTols[EAttributeType.Density];
            Assert.AreEqual(4.60, tarTol.ActionTolerance);
            Assert.AreEqual(4.61, tarTol.ControlTolerance);
        }
    }
}
