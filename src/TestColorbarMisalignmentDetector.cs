/*
 * Unit tests for ColorbarMisalignmentDetector that use strict Rhino Mocks for the job-loaded
 * source, the perfecting listener, the ink-well container and three alignment detectors. Setup
 * records the calls that construction must make: two event subscriptions, then a read of the ink
 * wells that yields four solid-ink T-patch signatures. Each test adds its own expectations and
 * runs its actions inside ReplayAndVerify. The tests check that the signatures are rebuilt when a
 * job loads or the perfecting side changes, and that detectors run in list order until one reports
 * a non-Ok status.
 */
using ATSII.Measurement.Capricorn.AlignmentDetection;
using ATSIICore;
using ATSIICore.Inks;
using ColorBar;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Constraints;
using Rhino.Mocks.Interfaces;
using AlraLio.Utility.Rhino;

namespace ATSII
{
[TestFixture]
public class TestColorbarMisalignmentDetector : MockTestClass
{
   private ColorbarMisalignmentDetector instance;
   private IJobInkWellsContainer        jobInkWellsMock;
   private IJobLoaded                   jobLoadedMock;
   private IPerfectingListener          perfectingListenerMock;

   /// <summary>
   /// Captured while the constructor's JobLoadedEvent subscription is recorded, so tests can fire
   /// the event on the object under test.
   /// </summary>
   private IEventRaiser            jobLoadedEventRaiser;
   private InkWellsInterface       inkWellsMock;
   private IColorbarAlignmentDetector detector1;
   private IColorbarAlignmentDetector detector2;
   private IColorbarAlignmentDetector detector3;
   /// <summary>
   /// Holds detector1 to detector3 in that order; the misalignment tests rely on this order to show
   /// where checking stops.
   /// </summary>
   private System.Collections.Generic.List<IColorbarAlignmentDetector> detectors;
   private Ink                                                  inkMock;
   private System.Collections.Generic.List<TPatchSignature>    expectedTPatchSignatures;

   /// <summary>
   /// Captured from the PerfectingSideChanged subscription; Raise takes a bool argument in
   /// test_perfectingSideFlipped.
   /// </summary>
   private IEventRaiser perfectingListenerEventRaiser;

   protected override void SetupImpl()
   {
      jobLoadedMock          = this.Mocks.CreateMock<IJobLoaded>();
      perfectingListenerMock = this.Mocks.CreateMock<IPerfectingListener>();
      jobInkWellsMock        = this.Mocks.CreateMock<IJobInkWellsContainer>();

      detector1 = this.Mocks.CreateMock<IColorbarAlignmentDetector>();
      detector2 = this.Mocks.CreateMock<IColorbarAlignmentDetector>();
      detector3 = this.Mocks.CreateMock<IColorbarAlignmentDetector>();

      detectors = new System.Collections.Generic.List<IColorbarAlignmentDetector>();
      detectors.Add(detector1);
      detectors.Add(detector2);
      detectors.Add(detector3);

      inkWellsMock = this.Mocks.CreateMock<InkWellsInterface>();
      inkMock      = this.Mocks.CreateMock<Ink>();

      expectedTPatchSignatures = CreateExpectedTPatchSignatures();

      // These constructor expectations must be recorded before the construction delegate is
      // stored, because strict mocks reject any call that was not recorded.
      ExpectConstructor();
      StoreConstructor(
         delegate
         {
            instance = new ColorbarMisalignmentDetector(jobLoadedMock, perfectingListenerMock, jobInkWellsMock, detectors);
         });
   }

   /// <summary>
   /// Four solid-ink signatures for locations 1 to 4. They match the four wells that
   /// ExpectCreateSolidInkTPatchSignaturesFourInks fills with an ink, and every PerformCheck
   /// constraint compares against this list.
   /// </summary>
   private static System.Collections.Generic.List<TPatchSignature> CreateExpectedTPatchSignatures()
   {
      return new System.Collections.Generic.List<TPatchSignature>
      {
         new TPatchSignature(EPatchType.SolidInk, 1, -1, -1, 100, -1, -1),
         new TPatchSignature(EPatchType.SolidInk, 2, -1, -1, 100, -1, -1),
         new TPatchSignature(EPatchType.SolidInk, 3, -1, -1, 100, -1, -1),
         new TPatchSignature(EPatchType.SolidInk, 4, -1, -1, 100, -1, -1),
      };
   }

   private void ExpectConstructor()
   {
      // In record mode, subscribing null records the subscription. IgnoreArguments lets the real
      // handler match, and GetEventRaiser returns an object that fires it.
      jobLoadedMock.JobLoadedEvent += null;
      jobLoadedEventRaiser          = LastCall.IgnoreArguments().GetEventRaiser();
      perfectingListenerMock.PerfectingSideChanged += null;
      perfectingListenerEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
      ExpectCreateSolidInkTPatchSignaturesFourInks();
   }

   [Test]
   public void test_constructor()
   {
      ReplayAndVerify(
         delegate
         {
            //Nothing
         });
   }

   [Test]
   public void test_JobLoaded()
   {
      // Raising JobLoadedEvent must rebuild the signatures, so a second full ink-well read is
      // expected on top of the one from construction.
      ExpectCreateSolidInkTPatchSignaturesFourInks();

      ReplayAndVerify(
         delegate
         {
            jobLoadedEventRaiser.Raise();
         });
   }

   [Test]
   public void test_excellentScan()
   {
      // Each detector must receive a list equal to the expected signatures. When all three return
      // Ok, the overall result is Ok.
      Expect.Call(detector1.PerformCheck(null)).IgnoreArguments().Constraints(List.Equal(expectedTPatchSignatures)).Return(EColorbarAlignmentStatus.Ok);
      Expect.Call(detector2.PerformCheck(null)).IgnoreArguments().Constraints(List.Equal(expectedTPatchSignatures)).Return(EColorbarAlignmentStatus.Ok);
      Expect.Call(detector3.PerformCheck(null)).IgnoreArguments().Constraints(List.Equal(expectedTPatchSignatures)).Return(EColorbarAlignmentStatus.Ok);

      ReplayAndVerify(
         delegate
         {
            Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.DetectColorbarAlignmentStatus());
         });
   }

   [Test]
   public void test_misalignmentFirstDetector()
   {
      // Only detector1 has an expectation. Because strict mocks fail on unexpected calls, this
      // proves that checking stops at the first non-Ok status and that this status is returned.
      Expect.Call(detector1.PerformCheck(null)).IgnoreArguments().Constraints(List.Equal(expectedTPatchSignatures)).Return(EColorbarAlignmentStatus.TooManyDuds);

      ReplayAndVerify(
         delegate
         {
            Assert.AreEqual(EColorbarAlignmentStatus.TooManyDuds, instance.DetectColorbarAlignmentStatus());
         });
   }

   [Test]
   public void test_mistalignmentMiddleDetector()
   {
      Expect.Call(detector1.PerformCheck(null)).IgnoreArguments().Constraints(List.Equal(expectedTPatchSignatures)).Return(EColorbarAlignmentStatus.Ok);
      // detector3 has no expectation, so the class must stop after detector2 reports
      // PreviousScanLighter.
      Expect.Call(detector2.PerformCheck(null)).IgnoreArguments().Constraints(List.Equal(expectedTPatchSignatures)).Return(EColorbarAlignmentStatus.PreviousScanLighter);

      ReplayAndVerify(
         delegate
         {
            Assert.AreEqual(EColorbarAlignmentStatus.PreviousScanLighter, instance.DetectColorbarAlignmentStatus());
         });
   }

   [Test]
   public void test_misalignmentLastDetector()
   {
      Expect.Call(detector1.PerformCheck(null)).IgnoreArguments().Constraints(List.Equal(expectedTPatchSignatures)).Return(EColorbarAlignmentStatus.Ok);
      Expect.Call(detector2.PerformCheck(null)).IgnoreArguments().Constraints(List.Equal(expectedTPatchSignatures)).Return(EColorbarAlignmentStatus.Ok);
      Expect.Call(detector3.PerformCheck(null)).IgnoreArguments().Constraints(List.Equal(expectedTPatchSignatures)).Return(EColorbarAlignmentStatus.LeadingProblem);

      ReplayAndVerify(
         delegate
         {
            Assert.AreEqual(EColorbarAlignmentStatus.LeadingProblem, instance.DetectColorbarAlignmentStatus());
         });
   }

   [Test]
   public void test_noDetectors()
   {
      // Building a second instance inside replay subscribes and reads the ink wells again, so the
      // constructor expectations are recorded a second time.
      ExpectConstructor();

      ReplayAndVerify(
         delegate
         {
            instance = new ColorbarMisalignmentDetector(jobLoadedMock, perfectingListenerMock, jobInkWellsMock, new System.Collections.Generic.List<IColorbarAlignmentDetector>());
            // An empty detector list gives Ok, because no detector can report a problem.
            Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.DetectColorbarAlignmentStatus());
         });
   }

   [Test]
   public void test_perfectingSideFlipped()
   {
      // The handler rebuilds the signatures on each side change, whether true or false, so two
      // reads are expected for the two raises.
      ExpectCreateSolidInkTPatchSignaturesFourInks();
      ExpectCreateSolidInkTPatchSignaturesFourInks();

      ReplayAndVerify(
         delegate
         {
            perfectingListenerEventRaiser.Raise(true);
            perfectingListenerEventRaiser.Raise(false);
         });
   }

   private void ExpectCreateSolidInkTPatchSignaturesFourInks()
   {
      // The read starts at StartLocation 1 and asks for locations 1 to 16. Locations 1 to 4 return
      // inkMock and 5 to 16 return null, so 16 wells are probed and four signatures result.
      Expect.Call(jobInkWellsMock.JobInkWells).Return(inkWellsMock);
      Expect.Call(inkWellsMock.StartLocation).Return(1);
      Expect.Call(inkWellsMock.GetInk(1)).Return(inkMock);
      Expect.Call(inkWellsMock.GetInk(2)).Return(inkMock);
      Expect.Call(inkWellsMock.GetInk(3)).Return(inkMock);
      Expect.Call(inkWellsMock.GetInk(4)).Return(inkMock);
      for (int c = 5; c <= 16; c++)
         Expect.Call(inkWellsMock.GetInk(c)).Return(null);
   }
}
}
