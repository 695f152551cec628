/*
 * Unit tests for DudsOnColorbarEdgesDetector that fix, through Rhino Mocks expectations, the calls
 * its PerformCheck must make. It takes the current sheet from the iterator controller and that
 * sheet's first zone, then sorts the zone and reads its patch count. For each edge it cuts a
 * sub-segment sized by a configured fraction of the patches. It then compares that sub-segment's
 * dud count with a configured fraction of the sub-segment's size. A failing leading edge yields
 * LeadingProblem with no trailing-edge calls at all, and a failing trailing edge yields
 * TrailingProblem.
 */
using ATSIICore.Sheets;
using AlraLio.Utility.Rhino;
using Rhino.Mocks;
using NUnit.Framework;

namespace ATSII.Measurement.Capricorn.AlignmentDetection
{
    [TestFixture]
    public class TestDudsOnColorbarEdgesDetector : MockTestClass
    {
        DudsOnColorbarEdgesDetector instance;
        IteratorLoaderController sheetsControllerMock;
        ColorbarAlignmentDetectorConstants constantsMock;
        Sheet sheetMock;
        /// <summary>
        /// The first mock is the whole colorbar zone; the second and third are the leading and
        /// trailing sub-segments it hands back.
        /// </summary>
        ColorBar.MeasuredColorBarSegment colorbarSegmentMock1, colorbarSegmentMock2, colorbarSegmentMock3;
        /// <summary>
        /// Passed to PerformCheck in every test; the expected status depends only on the mocked
        /// sheet, zones and constants, not on this list.
        /// </summary>
        System.Collections.Generic.List<ColorBar.TPatchSignature> emptyList;

        protected override void SetupImpl()
        {
            // CreateMock gives strict mocks, so any call the detector makes that a test did not
            // record fails that test.
            sheetsControllerMock = Mocks.CreateMock<IteratorLoaderController>();
            constantsMock = Mocks.CreateMock<ColorbarAlignmentDetectorConstants>();
            sheetMock = Mocks.CreateMock<Sheet>();
            colorbarSegmentMock1 = Mocks.CreateMock<ColorBar.MeasuredColorBarSegment>();
            colorbarSegmentMock2 = Mocks.CreateMock<ColorBar.MeasuredColorBarSegment>();
            colorbarSegmentMock3 = Mocks.CreateMock<ColorBar.MeasuredColorBarSegment>();
            emptyList = new System.Collections.Generic.List<ColorBar.TPatchSignature>();

            // Construction is wrapped in a delegate handed to StoreConstructor rather than run
            // directly in setup.
            StoreConstructor(delegate
            {
                instance = new DudsOnColorbarEdgesDetector(sheetsControllerMock, constantsMock);
            });
        }

        [Test]
        public void TestConstructor()
        {
            // Nothing is recorded, so this passes only if building the detector calls none of the
            // mocks.
            ReplayAndVerify( delegate { } );
        }


        [Test]
        public void TestNoDuds()
        {
            // Records a 10-patch colorbar with no duds on either edge, so both edge checks pass.
            ExpectDudsOnEdgesCheck();

            ReplayAndVerify(delegate
            {
                Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.PerformCheck(emptyList));
            });
        }

        [Test]
        public void TestSomeDudsStillOk()
        {
            Expect.Call(sheetsControllerMock.GetCurrentElement()).Return(sheetMock);
            Expect.Call(sheetMock.GetAllZones()).Return(new ColorBar.MeasuredColorBarSegment[] { colorbarSegmentMock1 });
            // Sort is a void call recorded once; its comparer argument is ignored, so any comparer
            // the detector passes is accepted.
            colorbarSegmentMock1.Sort(null);
            LastCall.IgnoreArguments();
            Expect.Call(colorbarSegmentMock1.Count).Return(100);

            //Leading Edge
            Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(.2);       //20 start
            // 100 patches at 0.2 gives 20 leading patches, indices 0 through 19 inclusive.
            Expect.Call(colorbarSegmentMock1.GetMeasuredColorBarSegment(0, 19)).Return(colorbarSegmentMock2);
            Expect.Call(colorbarSegmentMock2.Count).Return(20);
            // 3 duds against 20 × 0.75 = 15 allowed passes the leading edge, so the detector must
            // go on to the trailing edge.
            Expect.Call(colorbarSegmentMock2.GetNumberOfDuds()).Return(3);
            Expect.Call(constantsMock.PercentageAllowableDudsOnEdges).Return(.75);         //15 allowed on each edge.

            //Trailing Edge
            Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(.2);       //20 start
            // The trailing 20 of 100 patches are indices 80 through 99, the last index being Count
            // - 1.
            Expect.Call(colorbarSegmentMock1.GetMeasuredColorBarSegment(80, 99)).Return(colorbarSegmentMock3);
            Expect.Call(colorbarSegmentMock3.Count).Return(20);
            // 5 duds is also within the 15 allowed, so the overall result is Ok.
            Expect.Call(colorbarSegmentMock3.GetNumberOfDuds()).Return(5);
            Expect.Call(constantsMock.PercentageAllowableDudsOnEdges).Return(.75);

            ReplayAndVerify(delegate
            {
                Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.PerformCheck(emptyList));
            });
        }

        [Test]
        public void TestTooManyLeadingDuds()
        {
            Expect.Call(sheetsControllerMock.GetCurrentElement()).Return(sheetMock);
            Expect.Call(sheetMock.GetAllZones()).Return(new ColorBar.MeasuredColorBarSegment[] { colorbarSegmentMock1 });
            colorbarSegmentMock1.Sort(null);
            LastCall.IgnoreArguments();
            Expect.Call(colorbarSegmentMock1.Count).Return(100);

            //Leading Edge
            Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(.2);       //20 start
            Expect.Call(colorbarSegmentMock1.GetMeasuredColorBarSegment(0, 19)).Return(colorbarSegmentMock2);
            Expect.Call(colorbarSegmentMock2.Count).Return(20);
            // 18 duds exceeds the 15 allowed (20 × 0.75), which must give LeadingProblem.
            Expect.Call(colorbarSegmentMock2.GetNumberOfDuds()).Return(18);
            Expect.Call(constantsMock.PercentageAllowableDudsOnEdges).Return(.75);         //15 allowed on each edge.

            // No trailing-edge calls are recorded, so the detector must return LeadingProblem
            // without reading the trailing fraction or cutting the trailing segment.
            ReplayAndVerify(delegate
            {
                Assert.AreEqual(EColorbarAlignmentStatus.LeadingProblem, instance.PerformCheck(emptyList));
            });
        }

        [Test]
        public void TestTooManyTrailingDuds()
        {
            Expect.Call(sheetsControllerMock.GetCurrentElement()).Return(sheetMock);
            Expect.Call(sheetMock.GetAllZones()).Return(new ColorBar.MeasuredColorBarSegment[] { colorbarSegmentMock1 });
            colorbarSegmentMock1.Sort(null);
            LastCall.IgnoreArguments();
            Expect.Call(colorbarSegmentMock1.Count).Return(100);

            //Leading Edge
            Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(.2);       //20 start
            // Both edge fractions are recorded up front here; by default Rhino Mocks checks that
            // each recorded call happens, not the order in which they happen.
            Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(.2);      //20 start
            Expect.Call(colorbarSegmentMock1.GetMeasuredColorBarSegment(0, 19)).Return(colorbarSegmentMock2);
            Expect.Call(colorbarSegmentMock2.Count).Return(20);
            // 3 of 20 leading duds passes, so the check continues to the trailing edge.
            Expect.Call(colorbarSegmentMock2.GetNumberOfDuds()).Return(3);
            Expect.Call(constantsMock.PercentageAllowableDudsOnEdges).Return(.75);         //15 allowed on each edge.

            //Trailing Edge
            Expect.Call(colorbarSegmentMock1.GetMeasuredColorBarSegment(80, 99)).Return(colorbarSegmentMock3);
            Expect.Call(colorbarSegmentMock3.Count).Return(20);
            // 16 duds is over the 15 allowed, giving TrailingProblem.
            Expect.Call(colorbarSegmentMock3.GetNumberOfDuds()).Return(16);
            Expect.Call(constantsMock.PercentageAllowableDudsOnEdges).Return(.75);

            ReplayAndVerify(delegate
            {
                Assert.AreEqual(EColorbarAlignmentStatus.TrailingProblem, instance.PerformCheck(emptyList));
            });
        }

        /// <summary>
        /// Records a passing run on a 10-patch bar: 10 × 0.2 = 2 patches per edge, leading indices
        /// 0 to 1 and trailing 8 to 9, each with 0 duds against 2 × 0.75 = 1.5 allowed.
        /// </summary>
        private void ExpectDudsOnEdgesCheck()
        {
            Expect.Call(sheetsControllerMock.GetCurrentElement()).Return(sheetMock);
            Expect.Call(sheetMock.GetAllZones()).Return(new ColorBar.MeasuredColorBarSegment[] { colorbarSegmentMock1 });
            colorbarSegmentMock1.Sort(null);
            LastCall.IgnoreArguments();
            Expect.Call(colorbarSegmentMock1.Count).Return(10);

            //Leading Edge
            Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(.2);
            Expect.Call(colorbarSegmentMock1.GetMeasuredColorBarSegment(0, 1)).Return(colorbarSegmentMock2);
            Expect.Call(colorbarSegmentMock2.Count).Return(2);
            Expect.Call(colorbarSegmentMock2.GetNumberOfDuds()).Return(0);
            Expect.Call(constantsMock.PercentageAllowableDudsOnEdges).Return(.75);

            //Trailing Edge
            Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(.2);
            Expect.Call(colorbarSegmentMock1.GetMeasuredColorBarSegment(8, 9)).Return(colorbarSegmentMock3);
            Expect.Call(colorbarSegmentMock3.Count).Return(2);
            Expect.Call(colorbarSegmentMock3.GetNumberOfDuds()).Return(0);
            Expect.Call(constantsMock.PercentageAllowableDudsOnEdges).Return(.75);
        }
    }
}
