/*
 * Tests the detector that reports a misaligned colorbar when too many dud patches sit at its
 * leading or trailing edge. Each check takes the current sheet from the iterator controller, gets
 * its measured segment, sorts it, and cuts out the first and last fractions of its patches, with
 * the fractions taken from the constants object. The share of duds in each edge window is compared
 * with an allowed fraction. The leading edge is checked first, and a failure there returns
 * LeadingProblem without reading any trailing values; otherwise a trailing failure returns
 * TrailingProblem.
 */
using System;
using System.Collections.Generic;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;


namespace ATSII.Measurement.AlignmentDetection.Test
{
  [TestFixture]
  public class TestDudsOnColorbarEdgesDetector : MockTestClass
  {
    #region Test Fixture setup

    private DudsOnColorbarEdgesDetector instance;
    private IteratorLoaderController sheetsControllerMock;
    private ColorbarAlignmentDetectorConstants constantsMock;
    private Sheet sheetMock;
    private ColorBar.MeasuredColorBarSegment colorbarSegmentMock1;
    private ColorBar.MeasuredColorBarSegment colorbarSegmentMock2;
    private ColorBar.MeasuredColorBarSegment colorbarSegmentMock3;
    /// <summary>
    /// An empty signature list, passed to PerformCheck in every test; these tests exercise only the
    /// edge-dud logic.
    /// </summary>
    private List<ColorBar.TPatchSignature> emptyList;

    protected override void SetupImpl()
    {
      sheetsControllerMock = this.Mocks.CreateMock<IteratorLoaderController>();
      constantsMock = this.Mocks.CreateMock<ColorbarAlignmentDetectorConstants>();
      sheetMock = this.Mocks.CreateMock<Sheet>();
      colorbarSegmentMock1 = this.Mocks.CreateMock<ColorBar.MeasuredColorBarSegment>();
      colorbarSegmentMock2 = this.Mocks.CreateMock<ColorBar.MeasuredColorBarSegment>();
      colorbarSegmentMock3 = this.Mocks.CreateMock<ColorBar.MeasuredColorBarSegment>();
      emptyList = new List<ColorBar.TPatchSignature>();


      StoreConstructor(() => instance = new DudsOnColorbarEdgesDetector(sheetsControllerMock, constantsMock));
    }

    #endregion

    #region Test Methods
    [Test]
    public void TestConstructor()
    {
      ReplayAndVerify(() => { });
    }

    [Test]
    public void TestNoDuds()
    {
      // All expectations come from ExpectDudsOnEdgesCheck: a ten-patch segment whose two-patch
      // edges hold no duds.
      ExpectDudsOnEdgesCheck();

      ReplayAndVerify(() =>
                      {
                        Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.PerformCheck(emptyList));
                      });
    }

    [Test]
    public void TestSomeDudsStillOk()
    {
      Expect.Call(sheetsControllerMock.GetCurrentElement()).Return(sheetMock);
      ColorBar.MeasuredColorBarSegment[] segments = {colorbarSegmentMock1};
      Expect.Call(sheetMock.GetAllZones()).Return(segments);

      // Sort must be called on the full segment; IgnoreArguments accepts any argument.
      colorbarSegmentMock1.Sort(null);
      LastCall.IgnoreArguments();
      Expect.Call(colorbarSegmentMock1.Count).Return(100);
      Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(0.2);
      // With 100 patches and a leading fraction of 0.2, the leading window is 20 patches, indexes
      // 0 to 19 inclusive.
      Expect.Call(colorbarSegmentMock1.GetMeasuredColorBarSegment(0, 19)).Return(colorbarSegmentMock2);
      Expect.Call(colorbarSegmentMock2.Count).Return(20);
      // 3 duds out of 20 is 0.15, well under the allowed 0.75, so the leading edge passes and the
      // check goes on to the trailing edge.
      Expect.Call(colorbarSegmentMock2.GetNumberOfDuds()).Return(3);
      Expect.Call(constantsMock.PercentageAllowableDudsOnEdges).Return(0.75);
      Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(0.2);
      // The trailing window is the last 20 patches: 100 - 20 = 80, through 99.
      Expect.Call(colorbarSegmentMock1.GetMeasuredColorBarSegment(80, 99)).Return(colorbarSegmentMock3);
      Expect.Call(colorbarSegmentMock3.Count).Return(20);
      // 5 out of 20 is 0.25, also under 0.75, so both edges pass and the result is Ok even though
      // duds are present.
      Expect.Call(colorbarSegmentMock3.GetNumberOfDuds()).Return(5);
      Expect.Call(constantsMock.PercentageAllowableDudsOnEdges).Return(0.75);

      ReplayAndVerify(() =>
                      {
                        Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.PerformCheck(emptyList));
                      });
    }

    [Test]
    public void TestTooManyLeadingDuds()
    {
      Expect.Call(sheetsControllerMock.GetCurrentElement()).Return(sheetMock);
      ColorBar.MeasuredColorBarSegment[] segments = { colorbarSegmentMock1 };
      Expect.Call(sheetMock.GetAllZones()).Return(segments);

      colorbarSegmentMock1.Sort(null);
      LastCall.IgnoreArguments();
      Expect.Call(colorbarSegmentMock1.Count).Return(100);
      Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(0.2);
      Expect.Call(colorbarSegmentMock1.GetMeasuredColorBarSegment(0, 19)).Return(colorbarSegmentMock2);
      Expect.Call(colorbarSegmentMock2.Count).Return(20);
      // 18 out of 20 is 0.9, over 0.75, so the check returns LeadingProblem; no trailing fraction
      // or trailing window is expected, so reading them would break the strict mocks.
      Expect.Call(colorbarSegmentMock2.GetNumberOfDuds()).Return(18);
      Expect.Call(constantsMock.PercentageAllowableDudsOnEdges).Return(0.75);
      
      ReplayAndVerify(() =>
                      {
                        Assert.AreEqual(EColorbarAlignmentStatus.LeadingProblem, instance.PerformCheck(emptyList));
                      });
    }

    [Test]
    public void TestTooManyTrailingDuds()
    {
      Expect.Call(sheetsControllerMock.GetCurrentElement()).Return(sheetMock);
      ColorBar.MeasuredColorBarSegment[] segments = { colorbarSegmentMock1 };
      Expect.Call(sheetMock.GetAllZones()).Return(segments);

      colorbarSegmentMock1.Sort(null);
      LastCall.IgnoreArguments();
      Expect.Call(colorbarSegmentMock1.Count).Return(100);
      Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(0.2);
      Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(0.2);
      Expect.Call(colorbarSegmentMock1.GetMeasuredColorBarSegment(0, 19)).Return(colorbarSegmentMock2);
      Expect.Call(colorbarSegmentMock2.Count).Return(20);
      Expect.Call(colorbarSegmentMock2.GetNumberOfDuds()).Return(3);
      Expect.Call(constantsMock.PercentageAllowableDudsOnEdges).Return(0.75);
      Expect.Call(colorbarSegmentMock1.GetMeasuredColorBarSegment(80, 99)).Return(colorbarSegmentMock3);
      Expect.Call(colorbarSegmentMock3.Count).Return(20);
      // 16 out of 20 is 0.8, over the 0.75 limit, while the leading edge at 0.15 passes, so the
      // trailing edge alone causes TrailingProblem.
      Expect.Call(colorbarSegmentMock3.GetNumberOfDuds()).Return(16);
      Expect.Call(constantsMock.PercentageAllowableDudsOnEdges).Return(0.75);

      ReplayAndVerify(() =>
                      {
                        Assert.AreEqual(EColorbarAlignmentStatus.TrailingProblem, instance.PerformCheck(emptyList));
                      });
    }

    #endregion

    #region Auxiliary Methods

    /// <summary>
    /// Records the full leading-then-trailing sequence for a clean colorbar, used by TestNoDuds.
    /// </summary>
    private void ExpectDudsOnEdgesCheck()
    {
      Expect.Call(sheetsControllerMock.GetCurrentElement()).Return(sheetMock);
      ColorBar.MeasuredColorBarSegment[] segments = {colorbarSegmentMock1};
      Expect.Call(sheetMock.GetAllZones()).Return(segments);

      colorbarSegmentMock1.Sort(null);
      LastCall.IgnoreArguments();
      // Ten patches at 0.2 give two-patch windows: indexes 0 to 1 at the leading edge and 8 to 9
      // at the trailing edge.
      Expect.Call(colorbarSegmentMock1.Count).Return(10);
      Expect.Call(constantsMock.PercentageColorbarThatAreLeadingEdgePatches).Return(0.2);
      Expect.Call(colorbarSegmentMock1.GetMeasuredColorBarSegment(0, 1)).Return(colorbarSegmentMock2);
      Expect.Call(colorbarSegmentMock2.Count).Return(2);
      // Zero duds gives 0.0 on each edge, so neither window goes past the 0.75 limit.
      Expect.Call(colorbarSegmentMock2.GetNumberOfDuds()).Return(0);
      Expect.Call(constantsMock.PercentageAllowableDudsOnEdges).Return(0.75);
      Expect.Call(constantsMock.PercentageColorbarThatAreTrailingEdgePatches).Return(0.2);
      Expect.Call(colorbarSegmentMock1.GetMeasuredColorBarSegment(8, 9)).Return(colorbarSegmentMock3);
      Expect.Call(colorbarSegmentMock3.Count).Return(2);
      Expect.Call(colorbarSegmentMock3.GetNumberOfDuds()).Return(0);
      Expect.Call(constantsMock.PercentageAllowableDudsOnEdges).Return(0.75);
    }
    #endregion
  }
}
