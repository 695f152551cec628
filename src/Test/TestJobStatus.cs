/*
 * Checks JobStatus's sheet-limit queries against Rhino Mocks strict mocks in record-replay style.
 * Setup builds the mocks and the JobStatus under test. Each test then records, through the expect_
 * helpers, the calls JobStatus must make. PrepareToPlay switches the mocks to replay, and Teardown
 * verifies that every recorded call happened. The helpers encode one call path: read the element
 * count through SheetController, compare it with the per-side maximum from the press options, and
 * only at or above that maximum read the last sheet of a side, whose emptiness decides the answer.
 */
using NUnit.Framework;
using ATSIICore.Sheets;
using Rhino.Mocks;
using JobInstance = ATSIICore.Jobs.Job;
using PressToolMessaging;
using ATSIICore.Util;
using static ATSIICore.Util.MessageTimeSpanUtility;
using ATSIICore.Jobs;
using AlraLio.Utility;


namespace ATSII.Test
{
  [TestFixture]
  public class TestJobStatus : TestHelper
  {
    /// <summary>
    /// The object under test is built over three injected mocks; the controller, side, model and
    /// sheets are reached only through those mocks.
    /// </summary>
    private JobStatus instance;
    private MockRepository mocks;

    private IJobSheetInfo jobSheetInfoMock;
    private IJobSheetSideContainer jobSheetSideContainerMock;
    private IteratorLoaderController sheetControllerMock;
    private IPressToolOptions pressToolOptionsMock;
    private IJobSheetSide jobSheetSideMock;
    private ISheetsModel sheetsModelMock;
    /// <summary>
    /// sheetMock1 stands for the last sheet of the front or current side, and sheetMock2 for the
    /// last back sheet of a perfecting job.
    /// </summary>
    private Sheet sheetMock1;
    private Sheet sheetMock2;

    /// <summary>
    /// The options mock reports this as the per-side maximum. A count equal to it already counts as
    /// at the limit, so 200 leads on to the last-sheet check and 199 does not.
    /// </summary>
    private const int MAX_NUM_SHEETS=200;

    [SetUp]
    public void Setup()
    {
      mocks = new MockRepository();
      jobSheetInfoMock = mocks.CreateMock<IJobSheetInfo>();
      jobSheetSideContainerMock = mocks.CreateMock<IJobSheetSideContainer>();
      pressToolOptionsMock = mocks.CreateMock<IPressToolOptions>();
      sheetControllerMock = mocks.CreateMock<IteratorLoaderController>();
      jobSheetSideMock = mocks.CreateMock<IJobSheetSide>();
      sheetsModelMock = mocks.CreateMock<ISheetsModel>();
      sheetMock1 = mocks.CreateMock<Sheet>();
      sheetMock2 = mocks.CreateMock<Sheet>();


      // Built while the mocks are still in record mode, where any call made on them is taken as an
      // expectation rather than executed.
      instance = new JobStatus(jobSheetInfoMock, jobSheetSideContainerMock, pressToolOptionsMock);
    }



    /// <summary>
    /// Every expectation must be recorded before this call, and the calls under test made after it.
    /// </summary>
    private void PrepareToPlay()
    {
      mocks.ReplayAll();
    }

    [Test]
    public void test_isJobOverSheetLimit_yes()
    {
      // Two over-limit scenarios, one per assertion: 500 sheets and exactly 200, both with a
      // non-empty last front sheet.
      expect_IsNumberSheetsAtLimit_nonPerfectingJob(
        numberElements: 500,
        isLastSheetEmpty: false);

      expect_IsNumberSheetsAtLimit_nonPerfectingJob(
        numberElements: MAX_NUM_SHEETS,
        isLastSheetEmpty: false);

      PrepareToPlay();
      Assert.IsTrue(instance.IsJobOverSheetLimit());
      Assert.IsTrue(instance.IsJobOverSheetLimit());
    }

    [Test]
    public void test_isJobOverSheetLimit_perfectingJob_yes()
    {
      // A perfecting job with both last sheets filled. The front sheet is not empty, so the back
      // last sheet is read too, and the job counts as over the limit.
      expect_IsNumberSheetsAtLimit_perfectingJob(
        numberElements: 500,
        isLastSheetEmptyFront: false,
        isLastSheetEmptyBack: false);

      expect_IsNumberSheetsAtLimit_perfectingJob(
       numberElements: MAX_NUM_SHEETS,
       isLastSheetEmptyFront: false,
       isLastSheetEmptyBack: false);

      PrepareToPlay();
      Assert.IsTrue(instance.IsJobOverSheetLimit());
      Assert.IsTrue(instance.IsJobOverSheetLimit());
    }

    [Test]
    public void test_isJobOverSheetLimit_nonPerfecting_no_lastSheetNotEmpty()
    {
      // At the limit, but the last front sheet is empty, so the job is not over the limit.
      expect_IsNumberSheetsAtLimit_nonPerfectingJob(
        numberElements: MAX_NUM_SHEETS,
        isLastSheetEmpty: true);

      PrepareToPlay();
      Assert.IsFalse(instance.IsJobOverSheetLimit());
    }

    [Test]
    public void test_isJobOverSheetLimit_perfecting_no_lastSheetNotEmpty()
    {
      // Each scenario has an empty last front sheet, so the helper records no back-sheet lookup
      // and the isLastSheetEmptyBack value is never used.
      expect_IsNumberSheetsAtLimit_perfectingJob(
        numberElements: MAX_NUM_SHEETS,
        isLastSheetEmptyFront: true,
        isLastSheetEmptyBack: false);

      expect_IsNumberSheetsAtLimit_perfectingJob(
        numberElements: MAX_NUM_SHEETS,
        isLastSheetEmptyFront: true,
        isLastSheetEmptyBack: true);

      expect_IsNumberSheetsAtLimit_perfectingJob(
        numberElements: MAX_NUM_SHEETS,
        isLastSheetEmptyFront: true,
        isLastSheetEmptyBack: false);

      PrepareToPlay();
      Assert.IsFalse(instance.IsJobOverSheetLimit());
      Assert.IsFalse(instance.IsJobOverSheetLimit());
      Assert.IsFalse(instance.IsJobOverSheetLimit());
    }


    [Test]
    public void test_isJobOverSheetLimit_no()
    {
      // All four counts are below 200, so only the count and maximum reads are recorded, and the
      // strict mocks fail the test if JobStatus goes on to inspect a sheet. The negative and zero
      // counts take the same early exit.
      expect_IsNumberSheetsAtLimit_nonPerfectingJob(
       numberElements: -555,
       isLastSheetEmpty: false);

      expect_IsNumberSheetsAtLimit_nonPerfectingJob(
        numberElements: 0,
        isLastSheetEmpty: true);

      expect_IsNumberSheetsAtLimit_nonPerfectingJob(
        numberElements: 51,
        isLastSheetEmpty: false);

      expect_IsNumberSheetsAtLimit_nonPerfectingJob(
        numberElements: 199,
        isLastSheetEmpty: false);

      PrepareToPlay();
      Assert.IsFalse(instance.IsJobOverSheetLimit());
      Assert.IsFalse(instance.IsJobOverSheetLimit());
      Assert.IsFalse(instance.IsJobOverSheetLimit());
      Assert.IsFalse(instance.IsJobOverSheetLimit());
    }



    [Test]
    public void test_isCurrentSideOverSheetLimit_yes()
    {
      // The limit check and the last-sheet lookup are recorded separately here because the
      // current-side path asks IsSheetFront rather than IsPerfecting. The first scenario is the
      // front side at exactly 200; the second is the back side at 5555.
      expect_isNumberSheetsAtLimit(MAX_NUM_SHEETS);

      expect_GetLastSheetForCurrentSide_IsEmpty(isFront: true,
        numberSheets: MAX_NUM_SHEETS,
        isEmpty: false);


      expect_isNumberSheetsAtLimit(5555);

      expect_GetLastSheetForCurrentSide_IsEmpty(isFront: false,
        numberSheets: 5555,
        isEmpty: false);


      PrepareToPlay();
      Assert.IsTrue(instance.IsCurrentSideOverSheetLimit());
      Assert.IsTrue(instance.IsCurrentSideOverSheetLimit());
    }


    [Test]
    public void test_isCurrentSideOverSheetLimit_no_sheetsUnderLimit()
    {
      // 45 is under the limit, so nothing past the count comparison may be called.
      expect_isNumberSheetsAtLimit(45);


      PrepareToPlay();
      Assert.IsFalse(instance.IsCurrentSideOverSheetLimit());
    }

    [Test]
    public void test_isCurrentSideOverSheetLimit_no_currentSideIsFrontAndEmpty()
    {
      // Over the limit, but the current side's last sheet is empty, so the side is not over the
      // limit.
      expect_isNumberSheetsAtLimit(5555);
      expect_GetLastSheetForCurrentSide_IsEmpty(isFront: true,
        numberSheets: 5555,
        isEmpty: true);

      PrepareToPlay();
      Assert.IsFalse(instance.IsCurrentSideOverSheetLimit());
    }

    [Test]
    public void test_isCurrentSideOverSheetLimit_no_currentSideIsBackAndEmpty()
    {
      // The same case on the back side, so the last sheet is expected to be read with isFrontSide
      // false.
      expect_isNumberSheetsAtLimit(30001);
      expect_GetLastSheetForCurrentSide_IsEmpty(numberSheets: 30001,
        isFront: false,
       isEmpty: true);

      PrepareToPlay();
      Assert.IsFalse(instance.IsCurrentSideOverSheetLimit());
    }



    /// <summary>
    /// Records the current-side path: JobSheetSide, then IsSheetFront to choose which side's last
    /// sheet is read, then that sheet's IsEmpty.
    /// </summary>
    private void expect_GetLastSheetForCurrentSide_IsEmpty(bool isFront, int numberSheets, bool isEmpty)
    {
      Expect.Call(jobSheetSideContainerMock.JobSheetSide).Return(jobSheetSideMock);
      Expect.Call(jobSheetSideMock.IsSheetFront()).Return(isFront);

      expect_GetLastSheetForASide((int)numberSheets, isFront, sheetMock1);
      Expect.Call(sheetMock1.IsEmpty()).Return(isEmpty);
    }

    /// <summary>
    /// The side lookup is recorded only when the count reaches the limit, which matches JobStatus
    /// stopping below it. The last sheet of a non-perfecting job is always taken from the front
    /// side.
    /// </summary>
    private void expect_IsNumberSheetsAtLimit_nonPerfectingJob(int numberElements, bool isLastSheetEmpty)
    {
      if(expect_isNumberSheetsAtLimit(numberElements))
      {
        Expect.Call(jobSheetSideContainerMock.JobSheetSide).Return(jobSheetSideMock);
        Expect.Call(jobSheetSideMock.IsPerfecting()).Return(false);

        expect_GetLastSheetForASide((int)numberElements, true, sheetMock1);
        Expect.Call(sheetMock1.IsEmpty()).Return(isLastSheetEmpty);
      }
    }



    /// <summary>
    /// Records the count and maximum reads and returns whether JobStatus should continue past them;
    /// 200 gives true and 199 gives false.
    /// </summary>
    private bool expect_isNumberSheetsAtLimit(int numberElements)
    {
      Expect.Call(jobSheetInfoMock.SheetController).Return(sheetControllerMock);
      Expect.Call(sheetControllerMock.GetNumberOfElement()).Return(numberElements);
      Expect.Call(pressToolOptionsMock.GetMaximumSheetsAllowedInJobPerSide()).Return(MAX_NUM_SHEETS);

      return numberElements >= MAX_NUM_SHEETS;
    }


    /// <summary>
    /// Records a second count read, because the last sheet's index is taken from the count again.
    /// GetSheet is expected at count minus one, so 200 sheets means index 199 and 5555 means 5554.
    /// </summary>
    private void expect_GetLastSheetForASide(int numberElements, bool isFrontSide, Sheet sheetToReturn)
    {
      Expect.Call(jobSheetInfoMock.SheetController).Return(sheetControllerMock);
      Expect.Call(sheetControllerMock.GetNumberOfElement()).Return(numberElements);
      Expect.Call(jobSheetInfoMock.SheetsModel).Return(sheetsModelMock);


      Expect.Call(sheetsModelMock.GetSheet(numberElements - 1, isFrontSide)).Return(sheetToReturn);
    }

    /// <summary>
    /// The side lookup is recorded unconditionally, since every caller passes at least 200. The
    /// back sheet is recorded only when the front one is not empty, so JobStatus must stop after an
    /// empty front sheet.
    /// </summary>
    private void expect_IsNumberSheetsAtLimit_perfectingJob(int numberElements, bool isLastSheetEmptyFront,
      bool isLastSheetEmptyBack)
    {
      Expect.Call(jobSheetInfoMock.SheetController).Return(sheetControllerMock);
      Expect.Call(sheetControllerMock.GetNumberOfElement()).Return(numberElements);
      Expect.Call(pressToolOptionsMock.GetMaximumSheetsAllowedInJobPerSide()).Return(MAX_NUM_SHEETS);

      Expect.Call(jobSheetSideContainerMock.JobSheetSide).Return(jobSheetSideMock);
      Expect.Call(jobSheetSideMock.IsPerfecting()).Return(true);

      expect_GetLastSheetForASide(numberElements, isFrontSide: true, sheetToReturn: sheetMock1);
      Expect.Call(sheetMock1.IsEmpty()).Return(isLastSheetEmptyFront);

      if (!isLastSheetEmptyFront)
      {
        expect_GetLastSheetForASide(numberElements, isFrontSide: false, sheetToReturn: sheetMock2);
        Expect.Call(sheetMock2.IsEmpty()).Return(isLastSheetEmptyBack);
      }
    }

    [TearDown]
    public void Teardown()
    {
      // Fails the test if a recorded call was not made, so an early exit that skips an expected
      // lookup is caught.
      mocks.VerifyAll();
    }
  }
}
