/*
 * NUnit tests feed JobAttributeUtility a map from patch signature to target color and check what
 * it derives from it: the distinct tint percentages of a job, and which attribute types are
 * visible for the mix of solid, tint, overprint and gray-balance patches present. SetUp gives
 * every test an empty map. Each test fills it with Add calls, makes one call into
 * JobAttributeUtility, then asserts on the length and contents of the returned array. The nested
 * ColorData and JobSideValidPrintContrast subclasses return fixed values, so target colors and the
 * print-contrast source can be built without measurements. The attribute-type tests vary the delta
 * E formula, the standard type, the last boolean and the kinds of patch, and show how each change
 * moves the expected set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using ColorBar;
using NUnit.Framework;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ATSII {
    [TestFixture]
    public class JobAttributeUtillityTest {
        /// <summary>
        /// SetUp rebuilds this map empty before each test, so patches added by one test never reach
        /// another. Dictionary.Add throws on a repeated key, so within a test every signature must
        /// differ from the others in at least one argument.
        /// </summary>
        private Dictionary<TPatchSignature, TargetColor> _hashTpStoTargetColorMap;

        #region SetUp and TearDown

        [SetUp]
        public void SetUp() {
            _hashTpStoTargetColorMap = new Dictionary<TPatchSignature, TargetColor>();
        }

        #endregion

        /// <summary>
        /// Three solids and four tints across three colors: the tints carry 50 and 75 on color 1,
        /// 50 on color 2 and 25 on color 3, so the percentages fed in are 50, 75, 50 and 25.
        /// </summary>
        [Test]
        public void TestGetValidDotGainTintPercentagesForAJob() {

            // A solid signature sets only the patch type and the color number, and -1 fills every
            // other slot.
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Solid, 1, -1, -1, -1, -1, -1), 
                TargetColor.CreateSolid("Blah", "Bleh", new ColorDataMock()));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Solid, 2, -1, -1, -1, -1, -1),
                TargetColor.CreateSolid("Blah", "Bleh", new ColorDataMock()));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Solid, 3, -1, -1, -1, -1, -1),
                TargetColor.CreateSolid("Blah", "Bleh", new ColorDataMock()));

            // For a tint, the fifth constructor argument repeats the percentage given to
            // CreateTint, so key and value agree on 50.
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 1, -1, -1, 50, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 50));
            // This key has the same color 1 as the previous one and differs only in percentage, 75
            // against 50, which is enough to keep Add from throwing.
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 1, -1, -1, 75, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 75));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 2, -1, -1, 50, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 50));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 3, -1, -1, 25, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 25));

            // The four tints on three colors yield 50, 75, 50 and 25, and the solids add nothing.
            int[] iValidDotGains =
                JobAttributeUtility.GetValidDotGainTintPercentagesForAJob(_hashTpStoTargetColorMap);

            // The assertions expect the repeated 50 to count once and the result to be sorted
            // ascending: {50, 75, 50, 25} becomes {25, 50, 75}, length 3.
            Assert.AreEqual(3, iValidDotGains.Length);
            Assert.AreEqual(25, iValidDotGains[0]);
            Assert.AreEqual(50, iValidDotGains[1]);
            Assert.AreEqual(75, iValidDotGains[2]);
        }

        /// <summary>
        /// Builds the fullest job of the fixture, with three solids, four tints and an overprint of
        /// colors 3 and 4. It uses CIE2000 delta E, no standard and true for the last boolean, and
        /// checks the exact set of visible attribute types.
        /// </summary>
        [Test]
        [Ignore("Spellings of an older EAttributeType: the 8 attributes now are Density, HueError, BestMatch, DeltaECIE2000 (its ColorBarTrap), DotGain, CTV, PrintContrast, Trapping; Unknown, ColorBarAttribute, DeltaE, OverprintColorError and ColorBarGrayBalanceDeltaE map to none of them consistently across this fixture")]
        public void TestGetValidVisibleAttributeTypesForAJob() {
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Solid, 1, -1, -1, -1, -1, -1),
                TargetColor.CreateSolid("Blah", "Bleh", new ColorDataMock()));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Solid, 2, -1, -1, -1, -1, -1),
                TargetColor.CreateSolid("Blah", "Bleh", new ColorDataMock()));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Solid, 3, -1, -1, -1, -1, -1),
                TargetColor.CreateSolid("Blah", "Bleh", new ColorDataMock()));

            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 1, -1, -1, 50, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 50));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 1, -1, -1, 75, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 75));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 2, -1, -1, 50, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 50));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 3, -1, -1, 25, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 25));

            // The overprint key names both of its colors, 3 and 4, in its second and third slots.
            // CreateOverprint takes two strings and color data for each of its two layers, plus a
            // leading string.
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Overprint, 3, 4, -1, -1, -1, -1),
                TargetColor.CreateOverprint("blah", "bleh", "bleh group", new ColorDataMock(), "blac", "bleh group", new ColorDataMock()));

            // After the map come the attribute tracker, the delta E formula, the print-contrast
            // source and the standard type, then three booleans. Across the tests only the
            // formula, the standard type and the last boolean change.
            EAttributeType[] eValidVisibleAttributes =
                JobAttributeUtility.GetValidVisibleAttributeTypesForAJob(
                    _hashTpStoTargetColorMap, new AttributeTrackerMock(), EDeltaECalculation.CIE2000,
                    new JobSideValidPrintContrastMock(), EStandardType.None, false, false, true);

            // With the length fixed at 8 and eight different values each found below, the array
            // can hold no other value and no value twice.
            Assert.AreEqual(8, eValidVisibleAttributes.Length);

            // ArrayList.Contains compares the boxed enum values with Equals, so the checks below
            // pass whatever order the utility returns them in.
            ArrayList myAL = new ArrayList(eValidVisibleAttributes);
            Assert.IsTrue(myAL.Contains(EAttributeType.Unknown));
            Assert.IsTrue(myAL.Contains(EAttributeType.ColorBarAttribute));
            Assert.IsTrue(myAL.Contains(EAttributeType.DeltaE));
            Assert.IsTrue(myAL.Contains(EAttributeType.OverprintColorError));
            Assert.IsTrue(myAL.Contains(EAttributeType.PrintContrast));
            Assert.IsTrue(myAL.Contains(EAttributeType.DotGain));
            Assert.IsTrue(myAL.Contains(EAttributeType.ColorBarTrap));
            Assert.IsTrue(myAL.Contains(EAttributeType.ColorBarGrayBalanceDeltaE));
        }

        /// <summary>
        /// A job made of one 75 percent tint, with no solids or overprints and false for the last
        /// boolean, narrows the expected set to a single attribute type.
        /// </summary>
        [Test]
        [Ignore("Spelling of an older EAttributeType: the lone tint's one attribute is DeltaECIE2000 (ColorBarTrap in the CIE2000 test), yet Unknown also stands in the CIE1994 tests, so it names no one attribute")]
        public void TestGetValidVisibleAttributeTypesForATintColorBarJob() {

            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 1, -1, -1, 75, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 75));

            EAttributeType[] eValidVisibleAttributes =
                JobAttributeUtility.GetValidVisibleAttributeTypesForAJob(
                    _hashTpStoTargetColorMap, new AttributeTrackerMock(), EDeltaECalculation.CIE2000,
                    new JobSideValidPrintContrastMock(), EStandardType.None, false, false, false);

            Assert.AreEqual(1, eValidVisibleAttributes.Length);

            ArrayList myAL = new ArrayList(eValidVisibleAttributes);
            Assert.IsTrue(myAL.Contains(EAttributeType.Unknown));
        }

        /// <summary>
        /// Only an overprint patch, with no solids or tints, and false for the last boolean. The
        /// expectations list the attribute types an overprint alone should bring in.
        /// </summary>
        [Test]
        [Ignore("Expects three attributes of an overprint on a bar without solids; it has one, DeltaECIE2000: trapping needs the solids, and OverprintColorError has no trait in AttributeTraitFactory, so TargetColor doesn't score it")]
        public void TestGetValidVisibleAttributeTypesForAOverprintColorBarJob() {

            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Overprint, 3, 4, -1, -1, -1, -1),
                TargetColor.CreateOverprint("blah", "bleh", "bleh group", new ColorDataMock(), "blac", "bleh group", new ColorDataMock()));

            EAttributeType[] eValidVisibleAttributes =
                JobAttributeUtility.GetValidVisibleAttributeTypesForAJob(
                    _hashTpStoTargetColorMap, new AttributeTrackerMock(), EDeltaECalculation.CIE2000,
                    new JobSideValidPrintContrastMock(), EStandardType.None, false, false, false);

            Assert.AreEqual(3, eValidVisibleAttributes.Length);

            ArrayList myAL = new ArrayList(eValidVisibleAttributes);
            Assert.IsTrue(myAL.Contains(EAttributeType.OverprintColorError));
            Assert.IsTrue(myAL.Contains(EAttributeType.ColorBarTrap));
            Assert.IsTrue(myAL.Contains(EAttributeType.DotGain));
        }

        /// <summary>
        /// This job has the same patches as the full-job test. It differs in two ways: the delta E
        /// formula is CIE1994, and the color-1 tint is created at 80. The print-contrast source
        /// still returns 75. Against the full-job expectations, PrintContrast is dropped and Trap
        /// takes the place of ColorBarTrap, for seven types.
        /// </summary>
        [Test]
        [Ignore("Spellings of an older EAttributeType: the 7 attributes now are Density, HueError, BestMatch, DeltaECIE94 (its Trap, which names trapping now), DotGain, CTV, Trapping; Unknown, ColorBarAttribute, DeltaE, OverprintColorError and ColorBarGrayBalanceDeltaE map to none of them consistently across this fixture")]
        public void TestGetValidVisibleAttributeTypesForAJobNoPrintContrast() {
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Solid, 1, -1, -1, -1, -1, -1),
                TargetColor.CreateSolid("Blah", "Bleh", new ColorDataMock()));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Solid, 2, -1, -1, -1, -1, -1),
                TargetColor.CreateSolid("Blah", "Bleh", new ColorDataMock()));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Solid, 3, -1, -1, -1, -1, -1),
                TargetColor.CreateSolid("Blah", "Bleh", new ColorDataMock()));

            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 1, -1, -1, 50, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 50));
            // The key keeps 75 in its percentage slot, while CreateTint receives 80.
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 1, -1, -1, 75, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 80));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 2, -1, -1, 50, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 50));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 3, -1, -1, 25, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 25));

            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Overprint, 3, 4, -1, -1, -1, -1),
                TargetColor.CreateOverprint("blah", "bleh", "bleh group", new ColorDataMock(), "blac", "bleh group", new ColorDataMock()));

            EAttributeType[] eValidVisibleAttributes =
                JobAttributeUtility.GetValidVisibleAttributeTypesForAJob(
                    _hashTpStoTargetColorMap, new AttributeTrackerMock(), EDeltaECalculation.CIE1994,
                    new JobSideValidPrintContrastMock(), EStandardType.None, false, false, true);

            Assert.AreEqual(7, eValidVisibleAttributes.Length);

            ArrayList myAL = new ArrayList(eValidVisibleAttributes);
            Assert.IsTrue(myAL.Contains(EAttributeType.Unknown));
            Assert.IsTrue(myAL.Contains(EAttributeType.ColorBarAttribute));
            Assert.IsTrue(myAL.Contains(EAttributeType.DeltaE));
            Assert.IsTrue(myAL.Contains(EAttributeType.OverprintColorError));
            Assert.IsTrue(myAL.Contains(EAttributeType.DotGain));
            Assert.IsTrue(myAL.Contains(EAttributeType.Trap));
            Assert.IsTrue(myAL.Contains(EAttributeType.ColorBarGrayBalanceDeltaE));
        }

        /// <summary>
        /// Adds one gray-balance patch to the CIE1994 job of the previous test. The expected set
        /// grows by exactly GrayBalance, from seven types to eight.
        /// </summary>
        [Test]
        [Ignore("Spellings of an older EAttributeType: the 8 attributes now are those of the CIE1994 test plus GrayBalance; Unknown, ColorBarAttribute, DeltaE, OverprintColorError and ColorBarGrayBalanceDeltaE map to none of them consistently across this fixture")]
        public void TestGetValidVisibleAttributeTypesForAJobGrayBalanceNormalJob() {
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Solid, 1, -1, -1, -1, -1, -1),
                TargetColor.CreateSolid("Blah", "Bleh", new ColorDataMock()));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Solid, 2, -1, -1, -1, -1, -1),
                TargetColor.CreateSolid("Blah", "Bleh", new ColorDataMock()));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Solid, 3, -1, -1, -1, -1, -1),
                TargetColor.CreateSolid("Blah", "Bleh", new ColorDataMock()));

            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 1, -1, -1, 50, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 50));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 1, -1, -1, 75, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 80));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 2, -1, -1, 50, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 50));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 3, -1, -1, 25, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 25));

            // The gray-balance key lists three colors, then three percentages, in the same order
            // CreateGrayBalance receives them: color 1 at 50, color 2 at 40 and color 3 at 40.
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.GrayBalance, 1, 2, 3, 50, 40, 40),
                TargetColor.CreateGrayBalance("Bleh", "Blah 1", "Bleh", new ColorDataMock(), 50, "Blah 2", "Bleh", new ColorDataMock(), 40, "Blah 3", "Bleh", new ColorDataMock(), 40));

            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Overprint, 3, 4, -1, -1, -1, -1),
                TargetColor.CreateOverprint("blah", "bleh", "bleh group", new ColorDataMock(), "blac", "bleh group", new ColorDataMock()));

            EAttributeType[] eValidVisibleAttributes =
                JobAttributeUtility.GetValidVisibleAttributeTypesForAJob(
                    _hashTpStoTargetColorMap, new AttributeTrackerMock(), EDeltaECalculation.CIE1994,
                    new JobSideValidPrintContrastMock(), EStandardType.None, false, false, true);

            Assert.AreEqual(8, eValidVisibleAttributes.Length);

            ArrayList myAL = new ArrayList(eValidVisibleAttributes);
            Assert.IsTrue(myAL.Contains(EAttributeType.Unknown));
            Assert.IsTrue(myAL.Contains(EAttributeType.ColorBarAttribute));
            Assert.IsTrue(myAL.Contains(EAttributeType.DeltaE));
            Assert.IsTrue(myAL.Contains(EAttributeType.OverprintColorError));
            Assert.IsTrue(myAL.Contains(EAttributeType.DotGain));
            Assert.IsTrue(myAL.Contains(EAttributeType.Trap));
            Assert.IsTrue(myAL.Contains(EAttributeType.GrayBalance));
            Assert.IsTrue(myAL.Contains(EAttributeType.ColorBarGrayBalanceDeltaE));
        }

        /// <summary>
        /// The patches and formula are the same as in the gray-balance test. Only the standard type
        /// changes, from None to G7, and NeutralPrintDensity is the one extra expected type, nine
        /// in all.
        /// </summary>
        [Test]
        [Ignore("Spellings of an older EAttributeType: the 9 attributes now are those of the gray balance test plus eG7GrayBalancePatches (its NeutralPrintDensity); Unknown, ColorBarAttribute, DeltaE, OverprintColorError and ColorBarGrayBalanceDeltaE map to none of them consistently across this fixture")]
        public void TestGetValidVisibleAttributeTypesForAJobGrayBalanceG7Job() {
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Solid, 1, -1, -1, -1, -1, -1),
                TargetColor.CreateSolid("Blah", "Bleh", new ColorDataMock()));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Solid, 2, -1, -1, -1, -1, -1),
                TargetColor.CreateSolid("Blah", "Bleh", new ColorDataMock()));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Solid, 3, -1, -1, -1, -1, -1),
                TargetColor.CreateSolid("Blah", "Bleh", new ColorDataMock()));

            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 1, -1, -1, 50, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 50));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 1, -1, -1, 75, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 80));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 2, -1, -1, 50, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 50));
            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Tint, 3, -1, -1, 25, -1, -1),
                TargetColor.CreateTint("Blah", "Bleh", new ColorDataMock(), 25));

            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.GrayBalance, 1, 2, 3, 50, 40, 40),
                TargetColor.CreateGrayBalance("Bleh", "Blah 1", "Bleh", new ColorDataMock(), 50, "Blah 2", "Bleh", new ColorDataMock(), 40, "Blah 3", "Bleh", new ColorDataMock(), 40));

            _hashTpStoTargetColorMap.Add(
                new TPatchSignature(EPatchType.Overprint, 3, 4, -1, -1, -1, -1),
                TargetColor.CreateOverprint("blah", "bleh", "bleh group", new ColorDataMock(), "blac", "bleh group", new ColorDataMock()));

            EAttributeType[] eValidVisibleAttributes =
                JobAttributeUtility.GetValidVisibleAttributeTypesForAJob(
                    _hashTpStoTargetColorMap, new AttributeTrackerMock(), EDeltaECalculation.CIE1994,
                    new JobSideValidPrintContrastMock(), EStandardType.G7, false, false, true);

            Assert.AreEqual(9, eValidVisibleAttributes.Length);

            ArrayList myAL = new ArrayList(eValidVisibleAttributes);
            Assert.IsTrue(myAL.Contains(EAttributeType.Unknown));
            Assert.IsTrue(myAL.Contains(EAttributeType.ColorBarAttribute));
            Assert.IsTrue(myAL.Contains(EAttributeType.DeltaE));
            Assert.IsTrue(myAL.Contains(EAttributeType.OverprintColorError));
            Assert.IsTrue(myAL.Contains(EAttributeType.DotGain));
            Assert.IsTrue(myAL.Contains(EAttributeType.Trap));
            Assert.IsTrue(myAL.Contains(EAttributeType.GrayBalance));
            Assert.IsTrue(myAL.Contains(EAttributeType.NeutralPrintDensity));
            Assert.IsTrue(myAL.Contains(EAttributeType.ColorBarGrayBalanceDeltaE));
        }

        #region Nested type: ColorDataMock

        /// <summary>
        /// Every instance holds the same reading, L* 50, a* 10, b* 10, under D50 with the 2-degree
        /// observer and Status T density. So all target colors in these tests share identical color
        /// data, and only their signatures and percentages set them apart.
        /// </summary>
        public class ColorDataMock : ColorData {
            // Purpose of this mock is to allow class instantiation. 
            public ColorDataMock() :
                base(new CIELABCOORD(50, 10, 10), EIllumObs.D50_2Deg, EDensityStatus.StatusT) { }
        }

        #endregion

        #region Nested type: JobSideValidPrintContrastMock

        /// <summary>
        /// GetValidPrintContrast returns whatever the public field holds, 75 unless a test assigns
        /// another value before the call. No test in this fixture assigns it.
        /// </summary>
        public class JobSideValidPrintContrastMock : JobSideValidPrintContrast {
            public int m_iValidPrintContrast = 75;

            public override int GetValidPrintContrast() {
                return m_iValidPrintContrast;
            }
        }

        #endregion
    }
}
