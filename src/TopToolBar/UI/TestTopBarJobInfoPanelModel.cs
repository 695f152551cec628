/*
 * Tests the job info panel model against strict Rhino mocks of the toolbar model and the job info.
 * Setup records that the constructor registers a job loaded listener and a perfecting listener,
 * and keeps a raiser for each. The constructor and the UpdateEvent catcher are built through
 * StoreConstructor. Each test records the calls it expects, then replays and verifies. The tests
 * check that both listeners raise UpdateEvent once, and that the ISO, G7 and XRGA flags come from
 * the standard type or calibration space of the current job info.
 */
using ATSII.TopToolBar;
using ATSII.TopToolBar.Data;
using ATSII.TopToolBar.UI;
using ATSIICore.Jobs;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio.ColorEnumerations;
using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.Utility.Rhino;

namespace ATSII.TopToolBar.UI
{
    [TestFixture]
    public class TestTopBarJobInfoPanelModel : MockTestClass
    {
        private TopBarJobInfoPanelModel m_target;
        private ToolBarTopModel topBarModel;
        private EventCatcher updateCatcher;
        private IJobInfo m_jobInfo;
        private IEventRaiser jobLoadedRaiser;
        private IEventRaiser sheetSideSwitchedRaiser;

        protected override void SetupImpl()
        {
            topBarModel = Mocks.CreateMock<ToolBarTopModel>();
            m_jobInfo = Mocks.CreateMock<IJobInfo>();

            // The null argument only records which registration method the constructor is expected
            // to call. The returned raiser later invokes the handler that the constructor actually
            // passed in.
            jobLoadedRaiser = ExpectInternalListener(() => topBarModel.AddJobLoadedListener(null));
            sheetSideSwitchedRaiser = ExpectInternalListener(() => topBarModel.AddPerfectingListenerDelegate(null));

            StoreConstructor(() =>
                                 {
                                     m_target = new TopBarJobInfoPanelModel(topBarModel);
                                     updateCatcher = new EventCatcher(m_target, "UpdateEvent");
                                 });
        }

        [TearDown]
        public void TearDown()
        {
            // Runs after every test and asserts that the catcher holds zero events.
            TestHelper.AssertEventCount(updateCatcher, 0);
        }

        [Test]
        public void TestUpdateEventSentOutWhenJobLoadedEventReceivedFromModel()
        {
            ReplayAndVerify(() => jobLoadedRaiser.Raise());
            TestHelper.AssertEventCount(updateCatcher, 1);
        }

        [Test]
        public void TestUpdateEventSentOutWhenSheetSideSwitched()
        {
            // The perfecting listener takes a boolean, so the raiser must be given one argument.
            // Its value does not change the result, because the model fires UpdateEvent either
            // way.
            ReplayAndVerify(() => sheetSideSwitchedRaiser.Raise(true));
            TestHelper.AssertEventCount(updateCatcher, 1);
        }

        [Test]
        public void TestIsIsoJob()
        {
            Expect.Call(topBarModel.JobInfo).Return(m_jobInfo);
            Expect.Call(m_jobInfo.CurrentSideStandardType).Return(ATSIICore.Targets.EStandardType.kISOCoated);

            ReplayAndVerify(() => Assert.IsTrue(m_target.IsIsoJob));
        }

        [Test]
        public void TestIsG7Job()
        {
            Expect.Call(topBarModel.JobInfo).Return(m_jobInfo);
            Expect.Call(m_jobInfo.CurrentSideStandardType).Return(ATSIICore.Targets.EStandardType.kG7);

            ReplayAndVerify(() => Assert.IsTrue(m_target.IsG7Job));
        }


        [Test]
        public void TestIsFrontIndicatorDisplayableDelegatesToToolBarTopModel()
        {
            Expect.Call(topBarModel.IsFrontIndicatorDisplayable).Return(true);
            ReplayAndVerify(() => Assert.IsTrue(m_target.IsFrontIndicatorDisplayable));
        }

        [Test]
        public void TestIsBackIndicatorDisplayableDelegatesToToolBarTopModel()
        {
            Expect.Call(topBarModel.IsBackIndicatorDisplayable).Return(true);
            ReplayAndVerify(() => Assert.IsTrue(m_target.IsBackIndicatorDisplayable));
        }

        /// <summary>
        /// A GTO calibration space must not count as XRGA. Only eXRGA makes IsXRGAJob true, as the
        /// last of these three tests shows.
        /// </summary>
        [Test]
        public void TestIsXRGAJobFormerGT()
        {
            Expect.Call(topBarModel.JobInfo).Return(m_jobInfo);
            Expect.Call(m_jobInfo.GetCalibrationSpaceType()).Return(ECalSpaceType.eGTO);
            ReplayAndVerify(() => Assert.IsFalse(m_target.IsXRGAJob));
        }
        [Test]
        public void TestIsXRGAJobFormerXR()
        {
            Expect.Call(topBarModel.JobInfo).Return(m_jobInfo);
            Expect.Call(m_jobInfo.GetCalibrationSpaceType()).Return(ECalSpaceType.eXRD50);
            ReplayAndVerify(() => Assert.IsFalse(m_target.IsXRGAJob));
        }
        [Test]
        public void TestIsXRGAJobXRGA()
        {
            Expect.Call(topBarModel.JobInfo).Return(m_jobInfo);
            Expect.Call(m_jobInfo.GetCalibrationSpaceType()).Return(ECalSpaceType.eXRGA);
            ReplayAndVerify(() => Assert.IsTrue(m_target.IsXRGAJob));
        }
    }
}
