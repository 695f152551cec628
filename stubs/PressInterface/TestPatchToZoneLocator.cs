using ATSIICore;
using ATSIICore.Jobs;
using NUnit.Framework;

namespace PressInterface
{
    /// <summary>
    /// Which ink key zone a measured patch feeds: the zone layout of the press (alley zones at
    /// the ends), the sheet's place on the press, the direction the zones count and the end of the
    /// sheet the positions are read from; a patch off the press has no zone.
    /// </summary>
    [TestFixture]
    public class TestPatchToZoneLocator
    {
        // 32 zones: two alley zones of 35 mm and 30 zones of 32.5 mm, 1045 mm in all.
        private const double ZoneWidth = 32.5;
        private const double AlleyWidth = 35;
        private const double PressSize = 1045;
        private const int Zones = 32;
        private PatchToZoneLocator m_locator;

        [SetUp]
        public void SetUp()
        {
            m_locator = new PatchToZoneLocator();
        }

        private int ZoneFromPressEdge(double dPositionMM, bool bAscending)
        {
            return m_locator.FindPatchZoneRelativePressEdge(ZoneWidth, AlleyWidth, PressSize, Zones, bAscending, dPositionMM);
        }

        [Test]
        public void ZonesFollowThePressLayoutAndDirection()
        {
            double[] positions = { 0, 34.9, 35, 67.4, 67.5, 1009.9, 1010, 1045 };
            int[] zones = { 1, 1, 2, 2, 3, 31, 32, 32 };
            for (int i = 0; i < positions.Length; i++)
            {
                Assert.AreEqual(zones[i], ZoneFromPressEdge(positions[i], true), positions[i] + " mm");
                Assert.AreEqual(Zones + 1 - zones[i], ZoneFromPressEdge(positions[i], false), positions[i] + " mm, descending");
            }
            Assert.AreEqual(-1, ZoneFromPressEdge(-0.1, true));
            Assert.AreEqual(-1, ZoneFromPressEdge(1045.1, true));
        }

        [Test]
        public void TheSheetIsPlacedOnThePressByItsAlignment()
        {
            int zone;
            // A 720 mm sheet: centred it starts at 162.5 mm, right-aligned at 325 mm, and left-aligned at its offset.
            Assert.IsTrue(m_locator.FindPatchZone(ZoneWidth, AlleyWidth, PressSize, 5, ESheetAlignment.Center, 0, Zones, true, 5, 720, out zone));
            Assert.AreEqual(6, zone);
            Assert.IsTrue(m_locator.FindPatchZone(ZoneWidth, AlleyWidth, PressSize, 5, ESheetAlignment.Right, 0, Zones, true, 5, 720, out zone));
            Assert.AreEqual(11, zone);
            Assert.IsTrue(m_locator.FindPatchZone(ZoneWidth, AlleyWidth, PressSize, 5, ESheetAlignment.Left, 20, Zones, true, 5, 720, out zone));
            Assert.AreEqual(1, zone);
            // A sheet longer than the press runs off it: that patch has no zone.
            Assert.IsFalse(m_locator.FindPatchZone(ZoneWidth, AlleyWidth, PressSize, 1150, ESheetAlignment.Center, 0, Zones, true, 5, 1200, out zone));
        }

        [Test]
        public void PositionsAreReadFromTheFarEndWhenTheBarRunsTheOtherWay()
        {
            // A gripper bar reads as measured, a tail bar from the other end of the sheet; the back
            // of a perfected press, whose zones flip, turns either once more.
            Assert.IsFalse(new SheetFlipDeterminer(EColorbarLocation.Gripper, EPressType.Single, true, true, null).IsSheetFlipped());
            Assert.IsTrue(new SheetFlipDeterminer(EColorbarLocation.Tail, EPressType.Single, true, true, null).IsSheetFlipped());
            Assert.IsTrue(new SheetFlipDeterminer(EColorbarLocation.Gripper, EPressType.Perfected, false, true, null).IsSheetFlipped());
            Assert.IsFalse(new SheetFlipDeterminer(EColorbarLocation.Tail, EPressType.Perfected, false, true, null).IsSheetFlipped());
            Assert.IsFalse(new SheetFlipDeterminer(EColorbarLocation.Gripper, EPressType.Perfected, false, false, null).IsSheetFlipped());

            SheetFlipDeterminer tail = new SheetFlipDeterminer(EColorbarLocation.Tail, EPressType.Single, true, true, null);
            Assert.AreEqual(700, m_locator.GetCenterOfPatchfromSheetEdge(20, 720, tail));
            Assert.AreEqual(697.5, m_locator.GetLeftOfPatchfromSheetEdge(20, 5, 720, tail));
        }
    }
}
