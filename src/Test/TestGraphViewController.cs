/*
 * Tests how GraphViewController picks the extra graph views in MoreViewCollection after a job
 * loads. Each test records strict mock expectations, captures the raiser for JobLoadedEvent,
 * switches to replay, builds the controller and raises the event; the asserts then check which
 * views remain and in what order. Expect_UpdateGraphViews mirrors the calls one update should
 * make: a job ID of zero stops after setting the basic view, while a nonzero ID also reads the
 * standard type, the default delta-E calculation, the job's attribute types and its paper-patch
 * and hue-error flags. The expected result is the G7 or default list, in that order, minus the
 * views these inputs remove.
 */
using System.Collections.Generic;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using ATSII.UI;
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.Targets;
using AlraLio.Utility;

namespace ATSII.Test
{
    [TestFixture]
    public class TestGraphViewController: TestHelper
    {
        private MockRepository mocks;
        private IGraphViewController instance;
        private IJobLoaded jobLoadedMock;
        private IJobInfo jobInfoMock;
        private IPnlGraphViews graphsViewsMock;
        private IJobAttributeTypesAndTints jobAttributesAndTintsMock;
        private IDeltaEParameters deltaEParametersMock;
        private IShowableAttributes showableAttributesMock;
        /// <summary>
        /// Set by Expect_Constructor from the recorded event subscription; raising it delivers the
        /// job-loaded notification to the controller.
        /// </summary>
        private IEventRaiser jobLoadedEventRaiser;
        /// <summary>
        /// Holds every EAttributeType value, for tests where no view should be dropped for a
        /// missing attribute.
        /// </summary>
        private EAttributeType[] allAttributeTypes;

        [SetUp]
        public void Setup()
        {
            mocks = new MockRepository();
            jobLoadedMock = mocks.CreateMock<IJobLoaded>();
            jobInfoMock = mocks.CreateMock<IJobInfo>();
            graphsViewsMock = mocks.CreateMock<IPnlGraphViews>();
            jobAttributesAndTintsMock = mocks.CreateMock<IJobAttributeTypesAndTints>();
            deltaEParametersMock = mocks.CreateMock<IDeltaEParameters>();
            showableAttributesMock = mocks.CreateMock<IShowableAttributes>();
            InitializeAllEAttributeTypeArray();
        }

        [Test]
        public void TestConstructor()
        {
            Expect_Constructor();

            PrepareToPlay();
            CreateInstance();

            // Construction runs one update with job ID 0, which only sets the basic view, so no
            // extra views are listed.
            Assert.AreEqual(0, instance.MoreViewCollection.Length);
        }        

        [Test]
        public void TestJobLoadedEventEmptyJob()
        {
            Expect_Constructor();
            // Raising the event with job ID 0 takes the same short path as construction, so a
            // second basic SetView is expected and the list stays empty.
            Expect_UpdateGraphViews(0, EStandardType.ST_TYPE_BASIC, new EAttributeType[0], false, false);
            
            PrepareToPlay();
            CreateInstance();

            jobLoadedEventRaiser.Raise();

            Assert.AreEqual(0, instance.MoreViewCollection.Length);
        }

        [Test]
        public void TestJobLoadedEventG7Job()
        {
            Expect_Constructor();
            // With every attribute present, a paper patch and hue-error calculation both on, the
            // full G7 list comes back unchanged and in its declared order.
            Expect_UpdateGraphViews(1234, EStandardType.ST_TYPE_G7_4COLOR, allAttributeTypes, true, true);
            
            PrepareToPlay();
            CreateInstance();

            jobLoadedEventRaiser.Raise();
            var actual = instance.MoreViewCollection;
            Assert.AreEqual(8, actual.Length);
            Assert.AreEqual(EGraphView.TrappingMore, actual[0]);
            Assert.AreEqual(EGraphView.HueError, actual[1]);
            Assert.AreEqual(EGraphView.Grayness, actual[2]);
            Assert.AreEqual(EGraphView.DeltaE, actual[3]);
            Assert.AreEqual(EGraphView.Paper, actual[4]);
            Assert.AreEqual(EGraphView.PrintContrast, actual[5]);
            Assert.AreEqual(EGraphView.CTV, actual[6]);
            Assert.AreEqual(EGraphView.DotGain, actual[7]);
        }

        [Test]
        public void TestJobLoadedEventG7JobNoHueErrorCalculation()
        {
            Expect_Constructor();
            // Only the hue-error flag is false, yet HueError is dropped even though its attribute
            // type is present, so the flag alone removes that view.
            Expect_UpdateGraphViews(1234, EStandardType.ST_TYPE_G7_4COLOR, allAttributeTypes, true, false);
            
            PrepareToPlay();
            CreateInstance();

            jobLoadedEventRaiser.Raise();
            var actual = instance.MoreViewCollection;
            Assert.AreEqual(7, actual.Length);
            Assert.AreEqual(EGraphView.TrappingMore, actual[0]);
            Assert.AreEqual(EGraphView.Grayness, actual[1]);
            Assert.AreEqual(EGraphView.DeltaE, actual[2]);
            Assert.AreEqual(EGraphView.Paper, actual[3]);
            Assert.AreEqual(EGraphView.PrintContrast, actual[4]);
            Assert.AreEqual(EGraphView.CTV, actual[5]);
            Assert.AreEqual(EGraphView.DotGain, actual[6]);
        }

        [Test]
        public void TestJobLoadedEventG7JobNoPaperPatch()
        {
            Expect_Constructor();
            // A false paper-patch flag removes Paper, and GetShowableAttributeTypesForPaper is not
            // recorded, so the strict mock fails if the controller asks for paper attributes.
            Expect_UpdateGraphViews(1234, EStandardType.ST_TYPE_G7_4COLOR, allAttributeTypes, false, true);
            
            PrepareToPlay();
            CreateInstance();

            jobLoadedEventRaiser.Raise();
            var actual = instance.MoreViewCollection;
            Assert.AreEqual(7, actual.Length);
            Assert.AreEqual(EGraphView.TrappingMore, actual[0]);
            Assert.AreEqual(EGraphView.HueError, actual[1]);
            Assert.AreEqual(EGraphView.Grayness, actual[2]);
            Assert.AreEqual(EGraphView.DeltaE, actual[3]);
            Assert.AreEqual(EGraphView.PrintContrast, actual[4]);
            Assert.AreEqual(EGraphView.CTV, actual[5]);
            Assert.AreEqual(EGraphView.DotGain, actual[6]);
        }

        [Test]
        public void TestJobLoadedEventG7JobSomeAttributesFiltered()
        {
            // This subset drops TrappingMore, CTV and DotGain from the G7 list and keeps
            // the other 5.
            EAttributeType[] attributeTypes =
            {
                EAttributeType.AT_LIGHTNESS, EAttributeType.AT_TINT_RATIO, EAttributeType.AT_COLORNESS,
                EAttributeType.HueError, EAttributeType.Grayness, AttributeTracker.GetAttributeTypeForDeltaECalculation(EDeltaECalculation.DELTA_E_00),
                EAttributeType.AT_DENSITY_WHITE, EAttributeType.PrintContrast
            };
            // DeltaE stays because the mocked default calculation is DELTA_E_00 and the attribute
            // type mapped from it is in this list. The remaining views keep their G7 order.
            Expect_Constructor();
            Expect_UpdateGraphViews(1111, EStandardType.ST_TYPE_G7_4COLOR, attributeTypes, true, true);
            
            PrepareToPlay();
            CreateInstance();

            jobLoadedEventRaiser.Raise();
            var actual = instance.MoreViewCollection;
            Assert.AreEqual(5, actual.Length);
            Assert.AreEqual(EGraphView.HueError, actual[0]);
            Assert.AreEqual(EGraphView.Grayness, actual[1]);
            Assert.AreEqual(EGraphView.DeltaE, actual[2]);
            Assert.AreEqual(EGraphView.Paper, actual[3]);
            Assert.AreEqual(EGraphView.PrintContrast, actual[4]);
        }

        [Test]
        public void TestJobLoadedEventG7JobSomeAttributesFilteredNoHueErrorCalculation()
        {
            EAttributeType[] attributeTypes =
            {
                EAttributeType.AT_LIGHTNESS, EAttributeType.AT_TINT_RATIO, EAttributeType.AT_COLORNESS,
                EAttributeType.HueError, EAttributeType.Grayness, AttributeTracker.GetAttributeTypeForDeltaECalculation(EDeltaECalculation.DELTA_E_00),
                EAttributeType.AT_DENSITY_WHITE, EAttributeType.PrintContrast
            };
            Expect_Constructor();
            // Same subset with hue error off: the 5 remaining views lose HueError, leaving 4.
            Expect_UpdateGraphViews(1111, EStandardType.ST_TYPE_G7_4COLOR, attributeTypes, true, false);
            
            PrepareToPlay();
            CreateInstance();

            jobLoadedEventRaiser.Raise();
            var actual = instance.MoreViewCollection;
            Assert.AreEqual(4, actual.Length);
            Assert.AreEqual(EGraphView.Grayness, actual[0]);
            Assert.AreEqual(EGraphView.DeltaE, actual[1]);
            Assert.AreEqual(EGraphView.Paper, actual[2]);
            Assert.AreEqual(EGraphView.PrintContrast, actual[3]);
        }

        [Test]
        public void TestJobLoadedEventG7JobSomeAttributesFilteredNoPaperPatch()
        {
            EAttributeType[] attributeTypes =
            {
                EAttributeType.AT_LIGHTNESS, EAttributeType.AT_TINT_RATIO, EAttributeType.AT_COLORNESS,
                EAttributeType.HueError, EAttributeType.Grayness, AttributeTracker.GetAttributeTypeForDeltaECalculation(EDeltaECalculation.DELTA_E_00),
                EAttributeType.AT_DENSITY_WHITE, EAttributeType.PrintContrast
            };
            Expect_Constructor();
            // Same subset without a paper patch: Paper is removed from the 5, leaving 4.
            Expect_UpdateGraphViews(1111, EStandardType.ST_TYPE_G7_4COLOR, attributeTypes, false, true);
            
            PrepareToPlay();
            CreateInstance();

            jobLoadedEventRaiser.Raise();
            var actual = instance.MoreViewCollection;
            Assert.AreEqual(4, actual.Length);
            Assert.AreEqual(EGraphView.HueError, actual[0]);
            Assert.AreEqual(EGraphView.Grayness, actual[1]);
            Assert.AreEqual(EGraphView.DeltaE, actual[2]);
            Assert.AreEqual(EGraphView.PrintContrast, actual[3]);
        }

        [Test]
        public void TestJobLoadedEventNormalJob()
        {
            Expect_Constructor();
            // The basic standard uses defaultMoreList, so BestMatch and GrayBalance appear and the
            // G7-only views do not. 5678 is just a nonzero ID that takes the full update path.
            Expect_UpdateGraphViews(5678, EStandardType.ST_TYPE_BASIC, allAttributeTypes, true, true);
            
            PrepareToPlay();
            CreateInstance();

            jobLoadedEventRaiser.Raise();
            var actual = instance.MoreViewCollection;
            Assert.AreEqual(7, actual.Length);
            Assert.AreEqual(EGraphView.BestMatch, actual[0]);
            Assert.AreEqual(EGraphView.HueError, actual[1]);
            Assert.AreEqual(EGraphView.Grayness, actual[2]);
            Assert.AreEqual(EGraphView.DeltaE, actual[3]);
            Assert.AreEqual(EGraphView.Paper, actual[4]);
            Assert.AreEqual(EGraphView.GrayBalance, actual[5]);
            Assert.AreEqual(EGraphView.PrintContrast, actual[6]);
        }

        [Test]
        public void TestJobLoadedEventNormalJobNoHueErrorCalculation()
        {
            Expect_Constructor();
            // Hue error off drops HueError from the 7 default views, leaving 6.
            Expect_UpdateGraphViews(5678, EStandardType.ST_TYPE_BASIC, allAttributeTypes, true, false);
            
            PrepareToPlay();
            CreateInstance();

            jobLoadedEventRaiser.Raise();
            var actual = instance.MoreViewCollection;
            Assert.AreEqual(6, actual.Length);
            Assert.AreEqual(EGraphView.BestMatch, actual[0]);
            Assert.AreEqual(EGraphView.Grayness, actual[1]);
            Assert.AreEqual(EGraphView.DeltaE, actual[2]);
            Assert.AreEqual(EGraphView.Paper, actual[3]);
            Assert.AreEqual(EGraphView.GrayBalance, actual[4]);
            Assert.AreEqual(EGraphView.PrintContrast, actual[5]);
        }

        [Test]
        public void TestJobLoadedEventNormalJobNoPaperPatch()
        {
            Expect_Constructor();
            // No paper patch drops Paper from the 7 default views, leaving 6.
            Expect_UpdateGraphViews(5678, EStandardType.ST_TYPE_BASIC, allAttributeTypes, false, true);
            
            PrepareToPlay();
            CreateInstance();

            jobLoadedEventRaiser.Raise();
            var actual = instance.MoreViewCollection;
            Assert.AreEqual(6, actual.Length);
            Assert.AreEqual(EGraphView.BestMatch, actual[0]);
            Assert.AreEqual(EGraphView.HueError, actual[1]);
            Assert.AreEqual(EGraphView.Grayness, actual[2]);
            Assert.AreEqual(EGraphView.DeltaE, actual[3]);
            Assert.AreEqual(EGraphView.GrayBalance, actual[4]);
            Assert.AreEqual(EGraphView.PrintContrast, actual[5]);
        }

        [Test]
        public void TestJobLoadedEventNormalJobSomeAttributesFiltered()
        {
            EAttributeType[] attributeTypes =
            {
                EAttributeType.AT_COLORNESS, EAttributeType.HueError,
                EAttributeType.AT_DENSITY_WHITE, EAttributeType.Grayness
            };
            
            // From these four attribute types only HueError, Grayness and Paper remain. Paper is
            // kept although the job lacks AT_LIGHTNESS and AT_TINT_RATIO, two of the three types
            // the paper mock returns.
            Expect_Constructor();
            Expect_UpdateGraphViews(5678, EStandardType.ST_TYPE_BASIC, attributeTypes, true, true);
            
            PrepareToPlay();
            CreateInstance();

            jobLoadedEventRaiser.Raise();
            var actual = instance.MoreViewCollection;
            Assert.AreEqual(3, actual.Length);
            Assert.AreEqual(EGraphView.HueError, actual[0]);
            Assert.AreEqual(EGraphView.Grayness, actual[1]);
            Assert.AreEqual(EGraphView.Paper, actual[2]);
        }

        [Test]
        public void TestJobLoadedEventNormalJobSomeAttributesFilteredNoHueError()
        {
            EAttributeType[] attributeTypes =
            {
                EAttributeType.AT_COLORNESS, EAttributeType.HueError,
                EAttributeType.AT_DENSITY_WHITE, EAttributeType.Grayness
            };
            Expect_Constructor();
            // Hue error off removes HueError from those three, leaving Grayness and Paper.
            Expect_UpdateGraphViews(5678, EStandardType.ST_TYPE_BASIC, attributeTypes, true, false);
            
            PrepareToPlay();
            CreateInstance();

            jobLoadedEventRaiser.Raise();
            var actual = instance.MoreViewCollection;
            Assert.AreEqual(2, actual.Length);
            Assert.AreEqual(EGraphView.Grayness,actual[0]);
            Assert.AreEqual(EGraphView.Paper, actual[1]);
        }

        [Test]
        public void TestJobLoadedEventNormalJobSomeAttributesFilteredNoPaperPatch()
        {
            EAttributeType[] attributeTypes =
            {
                EAttributeType.AT_COLORNESS, EAttributeType.HueError,
                EAttributeType.AT_DENSITY_WHITE, EAttributeType.Grayness
            };
            Expect_Constructor();
            // No paper patch removes Paper from those three, leaving HueError and Grayness.
            Expect_UpdateGraphViews(5678, EStandardType.ST_TYPE_BASIC, attributeTypes, false, true);
            
            PrepareToPlay();
            CreateInstance();

            jobLoadedEventRaiser.Raise();
            var actual = instance.MoreViewCollection;
            Assert.AreEqual(2, actual.Length);
            Assert.AreEqual(EGraphView.HueError, actual[0]);
            Assert.AreEqual(EGraphView.Grayness, actual[1]);
        }

        /// <summary>
        /// Records what the constructor should do: subscribe to JobLoadedEvent with any handler,
        /// then run one update with job ID 0. It has to run before PrepareToPlay, because
        /// expectations can only be recorded before replay.
        /// </summary>
        private void Expect_Constructor()
        {
            jobLoadedMock.JobLoadedEvent += null;
            // IgnoreArguments lets the subscription match whatever handler the controller passes,
            // and GetEventRaiser returns the object the tests use to fire that event.
            jobLoadedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            Expect_UpdateGraphViews(0, EStandardType.ST_TYPE_BASIC, new EAttributeType[0], false, false);
        }

        /// <summary>
        /// Records the calls one graph-view update should make. Each Expect.Call here has no repeat
        /// setting and is expected once, so every update the controller runs needs its own call to
        /// this helper.
        /// </summary>
        private void Expect_UpdateGraphViews(int jobId, EStandardType jobStandardType,
            EAttributeType[] jobAttributeTypes, bool hasPaperPatch, bool hasHueError)
        {
            // GetJobID is called through the mock's IJobInfoDB interface, so the recorded call
            // must match that interface.
            Expect.Call(((IJobInfoDB)jobInfoMock).GetJobID()).Return(jobId);

            // A zero ID means no job: only the basic view is set, and no other call on these mocks
            // is recorded for this update.
            if (jobId == 0)
            {
                graphsViewsMock.SetView(EStandardType.ST_TYPE_BASIC);
                return;
            }

            Expect.Call(jobInfoMock.CurrentSideStandardType).Return(jobStandardType);
            graphsViewsMock.SetView(jobStandardType);

            // This calculation is passed to the paper query below, and the filtered G7 tests
            // include the attribute type mapped from it.
            Expect.Call(deltaEParametersMock.GetDefaultDeltaECalculation()).Return(EDeltaECalculation.DELTA_E_00);

            // The G7 4-color standard selects g7MoreList; every other standard uses
            // defaultMoreList.
            if (jobStandardType == EStandardType.ST_TYPE_G7_4COLOR)
            {
                Expect_GetFilteredGraphViews(jobAttributeTypes, g7MoreList, EDeltaECalculation.DELTA_E_00,
                                             hasPaperPatch, hasHueError);
            }
            else
            {
                Expect_GetFilteredGraphViews(jobAttributeTypes, defaultMoreList, EDeltaECalculation.DELTA_E_00,
                                            hasPaperPatch, hasHueError);
            }
        }

        /// <summary>
        /// Records the reads used to filter a view list: the job's attribute types, the paper-patch
        /// flag and the hue-error flag, each expected once.
        /// </summary>
        private void Expect_GetFilteredGraphViews(EAttributeType[] jobAttributeTypes,
                                                    IEnumerable<EGraphView> unfilteredGraphViewList,
                                                    EDeltaECalculation deltaECalculation,
                                                    bool hasPaper, bool hasHueError)
        {
            Expect.Call(jobAttributesAndTintsMock.JobAttributeTypes).Return(jobAttributeTypes);
            Expect.Call(jobAttributesAndTintsMock.HasPaperPatch).Return(hasPaper);
            Expect.Call(jobAttributesAndTintsMock.HasHueErrorCalculation).Return(hasHueError);

            // Paper appears once in each list, so at most one paper query is recorded, and none
            // when the job has no paper patch.
            foreach (var graphView in unfilteredGraphViewList)
            {
                if (graphView == EGraphView.Paper && hasPaper)
                {
                    // These are the types the controller gets for the paper view. In the filtered
                    // normal-job tests, only AT_COLORNESS among them is in the job's list.
                    Expect.Call(showableAttributesMock.GetShowableAttributeTypesForPaper(deltaECalculation))
                    .Return(new[]{EAttributeType.AT_COLORNESS, EAttributeType.AT_LIGHTNESS, EAttributeType.AT_TINT_RATIO });
                }
            }
        }

        /// <summary>
        /// Called from Setup, so each test starts with a fresh array.
        /// </summary>
        private void InitializeAllEAttributeTypeArray()
        {
            // Every attribute type, so every attribute any view checks is there.
            allAttributeTypes = (EAttributeType[])System.Enum.GetValues(typeof(EAttributeType));
        }

        /// <summary>
        /// Must follow PrepareToPlay, because the constructor's calls have to arrive in replay mode
        /// to match the recorded expectations.
        /// </summary>
        private void CreateInstance()
        {
            instance = new GraphViewController(jobLoadedMock, jobInfoMock, graphsViewsMock, jobAttributesAndTintsMock,
                                                deltaEParametersMock, showableAttributesMock);
        }

        private void PrepareToPlay()
        {
            // Switches every mock from recording to replay; calls made after this are checked
            // against what was recorded.
            mocks.ReplayAll();
        }

        /// <summary>
        /// The expected G7 order. The asserts index into MoreViewCollection, so the controller's
        /// result must keep this order after filtering.
        /// </summary>
        private readonly EGraphView[] g7MoreList = 
            new[] {
            EGraphView.TrappingMore, EGraphView.HueError, EGraphView.Grayness, EGraphView.DeltaE,
            EGraphView.Paper, EGraphView.PrintContrast, EGraphView.CTV, EGraphView.DotGain };

        /// <summary>
        /// The default list: BestMatch first, no TrappingMore; 7 entries against 8.
        /// </summary>
        private readonly EGraphView[] defaultMoreList =
            new[] {
            EGraphView.BestMatch, EGraphView.HueError, EGraphView.Grayness, EGraphView.DeltaE, EGraphView.Paper,
            EGraphView.GrayBalance, EGraphView.PrintContrast };
    }
}
