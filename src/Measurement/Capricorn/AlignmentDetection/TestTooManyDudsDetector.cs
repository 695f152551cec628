/*
 * Unit tests for TooManyDudsDetector covering its early exits and its ratio test. Each test
 * records what the sheet controller, the sheet's first zone and the constants return, then checks
 * the status PerformCheck gives. It should be Ok for a missing sheet, for an empty colorbar and
 * for dud ratios at or under the allowed fraction, and TooManyDuds above it.
 */
using ATSIICore.Sheets;
using AlraLio.Utility.Rhino;
using ColorBar;
using Rhino.Mocks;
using NUnit.Framework;

namespace ATSII.Measurement.Capricorn.AlignmentDetection
{
    [TestFixture]
    public class TestTooManyDudsDetector : MockTestClass
    {
        TooManyDudsDetector instance;

        IteratorLoaderController sheetsControllerMock;
        ColorbarAlignmentDetectorConstants constantsMock;
        Sheet sheetMock;
        /// <summary>
        /// Stands for the colorbar zone, the first element GetAllZones returns.
        /// </summary>
        MeasuredColorBarSegment colorbarSegmentMock;

        protected override void SetupImpl()
        {
            sheetsControllerMock = Mocks.CreateMock<IteratorLoaderController>();
            constantsMock = Mocks.CreateMock<ColorbarAlignmentDetectorConstants>();
            sheetMock = Mocks.CreateMock<Sheet>();
            colorbarSegmentMock = Mocks.CreateMock<MeasuredColorBarSegment> ();

            StoreConstructor(delegate
            {
                instance = new TooManyDudsDetector(sheetsControllerMock, constantsMock);
            });
        }

        [Test]
        public void test_constructor()
        {
            ReplayAndVerify(    delegate {  }   );
        }


        [Test]
        public void test_nullSheet()
        {
            // A null current element makes the detector use a new segment instead of a sheet zone,
            // so no sheet or constants calls are recorded and the expected result is Ok.
            Expect.Call(sheetsControllerMock.GetCurrentElement()).Return(null);

            ReplayAndVerify(delegate
            {
                Assert.AreEqual(EColorbarAlignmentStatus.Ok,
                    instance.PerformCheck(new System.Collections.Generic.List<ColorBar.TPatchSignature>()));
            });
        }

        [Test]
        public void test_noPatches()
        {
            Expect.Call(sheetsControllerMock.GetCurrentElement()).Return(sheetMock);
            Expect.Call(sheetMock.GetAllZones()).Return(new MeasuredColorBarSegment[] { colorbarSegmentMock });
            // A count of 0 returns Ok before the dud count or the allowed percentage is read, so
            // neither is recorded.
            Expect.Call(colorbarSegmentMock.Count).Return (0);

            ReplayAndVerify(delegate
            {
                Assert.AreEqual(EColorbarAlignmentStatus.Ok,
                    instance.PerformCheck(new System.Collections.Generic.List<ColorBar.TPatchSignature>()));
            });
        }

        [Test]
        public void test_PerformCheckNoDuds()
        {
            Expect.Call(sheetsControllerMock.GetCurrentElement()).Return(sheetMock);
            Expect.Call(sheetMock.GetAllZones()).Return(new MeasuredColorBarSegment[] { colorbarSegmentMock });
            Expect.Call(colorbarSegmentMock.Count).Return(50);
            // 0 of 50 gives a ratio of 0, within the 0.5 limit.
            Expect.Call(colorbarSegmentMock.GetNumberOfDuds()).Return(0);
            Expect.Call(constantsMock.PercentageAllowableDudsInColorbar).Return(.50);

            ReplayAndVerify(delegate
            {
                Assert.AreEqual(EColorbarAlignmentStatus.Ok,
                    instance.PerformCheck(new System.Collections.Generic.List<ColorBar.TPatchSignature>()));
            });
        }

        [Test]
        public void test_PerformCheckSomeDuds()
        {
            Expect.Call(sheetsControllerMock.GetCurrentElement()).Return(sheetMock);
            Expect.Call(sheetMock.GetAllZones()).Return(new MeasuredColorBarSegment[] { colorbarSegmentMock });
            Expect.Call(colorbarSegmentMock.Count).Return(50);
            // 5 of 50 gives 0.1, under 0.5, so the result is Ok.
            Expect.Call(colorbarSegmentMock.GetNumberOfDuds()).Return(5);
            Expect.Call(constantsMock.PercentageAllowableDudsInColorbar).Return(.50);

            ReplayAndVerify(delegate
            {
                Assert.AreEqual(EColorbarAlignmentStatus.Ok,
                    instance.PerformCheck(new System.Collections.Generic.List<ColorBar.TPatchSignature>()));
            });
        }

        [Test]
        public void test_PerformCheckTooManyDuds()
        {
            Expect.Call(sheetsControllerMock.GetCurrentElement()).Return(sheetMock);
            Expect.Call(sheetMock.GetAllZones()).Return(new MeasuredColorBarSegment[] { colorbarSegmentMock });
            Expect.Call(colorbarSegmentMock.Count).Return (50);
            // 26 of 50 gives 0.52, above 0.5, so TooManyDuds; 25 would give exactly 0.5, which the
            // strict greater-than test still treats as Ok.
            Expect.Call (colorbarSegmentMock.GetNumberOfDuds()).Return(26);
            Expect.Call(constantsMock.PercentageAllowableDudsInColorbar).Return(.50);

            ReplayAndVerify(delegate
            {
                Assert.AreEqual(EColorbarAlignmentStatus.TooManyDuds,
                    instance.PerformCheck(new System.Collections.Generic.List<ColorBar.TPatchSignature>()));
            });
        }
    }
}
