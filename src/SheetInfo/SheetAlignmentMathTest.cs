/*
 * Pins CalculateAlignmentOffsetMM to worked values for 20 zones of width 40, with an alley width
 * of 40 or, in the special alley cases, 100.
 */
using NUnit.Framework;

namespace ATSII.SheetInfo
{
    [TestFixture]
    public class SheetAlignmentMathTest 
    {
        private SheetAlignmentMath instance;

        [SetUp]
        public void SetUp()
        {
            instance = new SheetAlignmentMath();
        }

        [Test]
        public void TestFirstKey()
        {
            // Key 1 returns only the alley width times the partial fraction: 40 x 0 = 0.
            Assert.AreEqual(0.00, instance.CalculateAlignmentOffsetMM(1, UI.ESheetOffset.ZERO, 40, 40, 20));
        }

        [Test]
        public void TestFirstKeyPartialOffset()
        {
            Assert.AreEqual(20.00, instance.CalculateAlignmentOffsetMM(1, UI.ESheetOffset.ONE_HALF, 40, 40, 20));
        }

        [Test]
        public void TestFirstKeyPartialOffsetSpecialAlleyZone()
        {
            // 100 x 0.5 = 50, while the earlier case gives 40 x 0.5 = 20, so for key 1 the zone
            // width plays no part.
            Assert.AreEqual(50.00, instance.CalculateAlignmentOffsetMM(1, UI.ESheetOffset.ONE_HALF, 100, 40, 20));
        }

        [Test]
        public void TestLastKey()
        {
            // The last key gives alley + zone x (key - 2) + fraction x alley: 40 + 40 x 18 + 0 =
            // 760, or 820 when the alley is 100.
            Assert.AreEqual(760.00, instance.CalculateAlignmentOffsetMM(20, UI.ESheetOffset.ZERO, 40, 40, 20));
        }

        [Test]
        public void TestLastKeySpecialAlleyZone()
        {
            Assert.AreEqual(820.00, instance.CalculateAlignmentOffsetMM(20, UI.ESheetOffset.ZERO, 100, 40, 20));
        }

        [Test]
        public void TestLastKeyPartialOffset()
        {
            // For the last key the partial part uses the alley width: 40 + 720 + 0.25 x 40 = 770,
            // and 100 + 720 + 25 = 845.
            Assert.AreEqual(770.00, instance.CalculateAlignmentOffsetMM(20, UI.ESheetOffset.ONE_QUARTER, 40, 40, 20));
        }

        [Test]
        public void TestLastKeyPartialOffsetSpecialAlleyZone()
        {
            Assert.AreEqual(845.00, instance.CalculateAlignmentOffsetMM(20, UI.ESheetOffset.ONE_QUARTER, 100, 40, 20));
        }

        [Test]
        public void TestSomeKeyInTheMiddleZeroOffset()
        {
            Assert.AreEqual(480.00, instance.CalculateAlignmentOffsetMM(13, UI.ESheetOffset.ZERO, 40, 40, 20));
        }

        [Test]
        public void TestSecondKeySpecialAlleyZone()
        {
            // Key 2 adds no whole zones: 100 + 40 x 0 = 100.
            Assert.AreEqual(100.00, instance.CalculateAlignmentOffsetMM(2, UI.ESheetOffset.ZERO, 100, 40, 20));
        }

        [Test]
        public void TestSomeKeyInTheMiddleZeroOffsetSpecialAlleyZone()
        {
            Assert.AreEqual(540.00, instance.CalculateAlignmentOffsetMM(13, UI.ESheetOffset.ZERO, 100, 40, 20));
        }

        [Test]
        public void TestSomeKeyInTheMiddleOneQuarterOffset()
        {
            Assert.AreEqual(490.00, instance.CalculateAlignmentOffsetMM(13, UI.ESheetOffset.ONE_QUARTER, 40, 40, 20));
        }

        [Test]
        public void TestSomeKeyInTheMiddleOneQuarterOffsetSpecialAlleyKey()
        {
            // For keys other than the last, the partial part uses the zone width even with an
            // alley of 100: 100 + 440 + 0.25 x 40 = 550.
            Assert.AreEqual(550.00, instance.CalculateAlignmentOffsetMM(13, UI.ESheetOffset.ONE_QUARTER, 100, 40, 20));
        }

        [Test]
        public void TestSomeKeyInTheMiddleOneHalfOffset()
        {
            Assert.AreEqual(500.00, instance.CalculateAlignmentOffsetMM(13, UI.ESheetOffset.ONE_HALF, 40, 40, 20));
        }

        [Test]
        public void TestSomeKeyInTheMiddleThreeQuartersOffset()
        {
            // 0.5 and 0.75 of 40 add 20 and 30 to 480, which gives 500 and 510.
            Assert.AreEqual(510.00, instance.CalculateAlignmentOffsetMM(13, UI.ESheetOffset.THREE_QUARTERS, 40, 40, 20));
        }
    }
}
