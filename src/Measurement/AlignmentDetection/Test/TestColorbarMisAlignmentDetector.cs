/*
 * Tests the colorbar misalignment detector, which runs several alignment detectors against a list
 * of solid-ink patch signatures built from the job's ink wells. Setup records the constructor's
 * work as strict-mock expectations: it subscribes to the job-loaded and perfecting-side events and
 * reads the ink wells once to build four signatures. The captured event raisers let tests fire
 * those events and confirm that each one rebuilds the signatures. The other tests show that the
 * detector asks the child detectors in list order, stops at the first status other than Ok and
 * returns it, and returns Ok when every detector passes or the list is empty.
 */
using System.Collections.Generic;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Constraints;
using List = Rhino.Mocks.Constraints.List;
using Rhino.Mocks.Interfaces;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.AlignmentDetection.Test
{
  [TestFixture]
  public class TestColorbarMisalignmentDetector : MockTestClass
  {
    #region Overrides and Auxiliary methods

    private ColorbarMisalignmentDetector instance;
    private IJobInkWellsContainer jobInkWellsMock;
    private IJobLoaded jobLoadedMock;
    private IPerfectingListener perfectingListenerMock;
    /// <summary>
    /// Captured when the constructor's subscription to JobLoadedEvent is recorded; raising it
    /// simulates a newly loaded job.
    /// </summary>
    private IEventRaiser jobLoadedEventRaiser;
    private InkWellsInterface inkWellsMock;
    private IColorbarAlignmentDetector detector1;
    private IColorbarAlignmentDetector detector2;
    private IColorbarAlignmentDetector detector3;
    /// <summary>
    /// Holds the three detector mocks in a fixed order, which the tests rely on to show which
    /// detectors get called after a non-Ok result.
    /// </summary>
    private List<IColorbarAlignmentDetector> detectors;
    private Ink inkMock;
    /// <summary>
    /// The four signatures the constructor should build from the ink wells set up in
    /// ExpectCreateSolidInkTPatchSignaturesFourInks; every PerformCheck expectation compares its
    /// argument with this list.
    /// </summary>
    private List<ColorBar.TPatchSignature> expectedTPatchSignatures;
    /// <summary>
    /// Captured from the PerfectingSideChanged subscription; raising it with true or false
    /// simulates a change of the printed side.
    /// </summary>
    private IEventRaiser perfectingListenerEventRaiser;

    protected override void SetupImpl()
    {
      jobLoadedMock = this.Mocks.CreateMock<IJobLoaded>();
      perfectingListenerMock = this.Mocks.CreateMock<IPerfectingListener>();
      jobInkWellsMock = this.Mocks.CreateMock<IJobInkWellsContainer>();
      detector1 = this.Mocks.CreateMock<IColorbarAlignmentDetector>();
      detector2 = this.Mocks.CreateMock<IColorbarAlignmentDetector>();
      detector3 = this.Mocks.CreateMock<IColorbarAlignmentDetector>();
      detectors = new List<IColorbarAlignmentDetector>();
      detectors.Add(detector1);
      detectors.Add(detector2);
      detectors.Add(detector3);
      inkWellsMock = this.Mocks.CreateMock<InkWellsInterface>();
      inkMock = this.Mocks.CreateMock<Ink>();
      expectedTPatchSignatures = CreateExpectedTPatchSignatures();

      // Records the expectations for the constructor call stored below; every test inherits them,
      // so each test only adds what happens after construction.
      ExpectConstructor();

      StoreConstructor(() =>
                       instance = new ColorbarMisalignmentDetector(jobLoadedMock, perfectingListenerMock, jobInkWellsMock, detectors));
    }

    private static List<ColorBar.TPatchSignature> CreateExpectedTPatchSignatures()
    {
      // Only the second argument differs, running from 1 to 4 to match the four ink wells that
      // return an ink.
      return new List<ColorBar.TPatchSignature>(4)
             {
               new ColorBar.TPatchSignature(ColorBar.EPatchType.Solid, 1, -1, -1, 100.0, -1, -1),
               new ColorBar.TPatchSignature(ColorBar.EPatchType.Solid, 2, -1, -1, 100.0, -1, -1),
               new ColorBar.TPatchSignature(ColorBar.EPatchType.Solid, 3, -1, -1, 100.0, -1, -1),
               new ColorBar.TPatchSignature(ColorBar.EPatchType.Solid, 4, -1, -1, 100.0, -1, -1)
             };
    }

    private void ExpectConstructor()
    {
      // Adding a null handler in record mode records the event subscription; IgnoreArguments lets
      // any handler match, and GetEventRaiser returns the object used later to fire the event.
      jobLoadedMock.JobLoadedEvent += null;
      jobLoadedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
      perfectingListenerMock.PerfectingSideChanged += null;
      perfectingListenerEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

      ExpectCreateSolidInkTPatchSignaturesFourInks();
    }
    #endregion

    #region Test Methods

    [Test]
    public void test_constructor()
    {
      // No further expectations are added, so this passes only if construction makes just the
      // recorded subscriptions and ink-well reads.
      ReplayAndVerify(() => {});
    }

    [Test]
    public void test_JobLoaded()
    {
      // A second full set of ink-well reads is expected because handling JobLoadedEvent rebuilds
      // the signatures after the constructor's first build.
      ExpectCreateSolidInkTPatchSignaturesFourInks();

      ReplayAndVerify(() => {jobLoadedEventRaiser.Raise();});
    }

    [Test]
    public void test_excellentScan()
    {
      // List.Equal requires the argument to match the expected signatures element by element, so a
      // wrong, extra or missing ink would make the call fail to match.
      Expect.Call(detector1.PerformCheck(null)).IgnoreArguments().Constraints(List.Equal(expectedTPatchSignatures)).Return(EColorbarAlignmentStatus.Ok);
      Expect.Call(detector2.PerformCheck(null)).IgnoreArguments().Constraints(List.Equal(expectedTPatchSignatures)).Return(EColorbarAlignmentStatus.Ok);
      Expect.Call(detector3.PerformCheck(null)).IgnoreArguments().Constraints(List.Equal(expectedTPatchSignatures)).Return(EColorbarAlignmentStatus.Ok);

      ReplayAndVerify(() => {Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.DetectColorbarAlignmentStatus());});
    }

    [Test]
    public void test_misalignmentFirstDetector()
    {
      // Only detector1 is expected; strict mocks reject unexpected calls, so this proves that
      // detectors 2 and 3 are skipped once TooManyDuds comes back.
      Expect.Call(detector1.PerformCheck(null)).IgnoreArguments().Constraints(List.Equal(expectedTPatchSignatures)).Return(EColorbarAlignmentStatus.TooManyDuds);
      
      ReplayAndVerify(()=>{Assert.AreEqual(EColorbarAlignmentStatus.TooManyDuds, instance.DetectColorbarAlignmentStatus());});
    }

    [Test]
    public void test_mistalignmentMiddleDetector()
    {
      Expect.Call(detector1.PerformCheck(null)).IgnoreArguments().Constraints(List.Equal(expectedTPatchSignatures)).Return(EColorbarAlignmentStatus.Ok);
      // detector3 has no expectation, so the search must stop at the middle detector and return
      // its status.
      Expect.Call(detector2.PerformCheck(null)).IgnoreArguments().Constraints(List.Equal(expectedTPatchSignatures)).Return(EColorbarAlignmentStatus.PreviousScanLighter);

      ReplayAndVerify(() => { Assert.AreEqual(EColorbarAlignmentStatus.PreviousScanLighter, instance.DetectColorbarAlignmentStatus()); });
    }

    [Test]
    public void test_misalignmentLastDetector()
    {
      Expect.Call(detector1.PerformCheck(null)).IgnoreArguments().Constraints(List.Equal(expectedTPatchSignatures)).Return(EColorbarAlignmentStatus.Ok);
      Expect.Call(detector2.PerformCheck(null)).IgnoreArguments().Constraints(List.Equal(expectedTPatchSignatures)).Return(EColorbarAlignmentStatus.Ok);
      Expect.Call(detector3.PerformCheck(null)).IgnoreArguments().Constraints(List.Equal(expectedTPatchSignatures)).Return(EColorbarAlignmentStatus.LeadingProblem);

      ReplayAndVerify(() => { Assert.AreEqual(EColorbarAlignmentStatus.LeadingProblem, instance.DetectColorbarAlignmentStatus()); });
    }

    [Test]
    public void test_noDetectors()
    {
      // Records a second round of constructor expectations for the instance built inside the
      // lambda with an empty detector list.
      ExpectConstructor();

      ReplayAndVerify(() =>
                      {
                        instance = new ColorbarMisalignmentDetector(jobLoadedMock, perfectingListenerMock, jobInkWellsMock,
                                                                    new List<IColorbarAlignmentDetector>());
                        // With no detectors to ask, the result falls back to Ok.
                        Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.DetectColorbarAlignmentStatus());
                      });
    }

    [Test]
    public void test_perfectingSideFlipped()
    {
      // Two rebuilds are expected, one for each raised event, showing that both a true and a false
      // side change recompute the signatures.
      ExpectCreateSolidInkTPatchSignaturesFourInks();
      ExpectCreateSolidInkTPatchSignaturesFourInks();

      ReplayAndVerify(() =>
                      {
                        perfectingListenerEventRaiser.Raise(true);
                        perfectingListenerEventRaiser.Raise(false);
                      });
    }

    /// <summary>
    /// Simulates a job with inks in wells 1 to 4, starting at location 1; the detector reads
    /// locations up to 16 and must skip the twelve null wells, which leaves exactly four
    /// signatures.
    /// </summary>
    private void ExpectCreateSolidInkTPatchSignaturesFourInks()
    {
      Expect.Call(jobInkWellsMock.JobInkWells).Return(inkWellsMock);
      Expect.Call(inkWellsMock.StartLocation).Return(1);
      Expect.Call(inkWellsMock.GetInk(1)).Return(inkMock);
      Expect.Call(inkWellsMock.GetInk(2)).Return(inkMock);
      Expect.Call(inkWellsMock.GetInk(3)).Return(inkMock);
      Expect.Call(inkWellsMock.GetInk(4)).Return(inkMock);
      // Wells 5 through 16 return null, so they contribute no signature.
      for (int i = 5; i < 17; i++)
      {
        Expect.Call(inkWellsMock.GetInk(i)).Return(null);
      }
    }
    #endregion
  }
}
