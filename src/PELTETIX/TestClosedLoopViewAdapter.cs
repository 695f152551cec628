/*
 * Unit tests for ClosedLoopViewAdapter. The adapter is expected to forward the main form's
 * logo-visibility event and LogoVisible value, pass the waiting-message visibility to the form,
 * and pass the job-info button permission to the toolbar model. Each assignment made on a mock
 * before ReplayAndVerify records a call the adapter must make.
 */
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio.Utility;
using AlraLio.Utility.Rhino;
using ATSII.UI;

namespace ATSII.PELTETIX
{
    [TestFixture]
    public class TestClosedLoopViewAdapter : MockTestClass
    {
        private ClosedLoopViewAdapter m_target;

        private IMainFrmBackground m_frmMain;
        private IEventRaiser m_formLogoVisibilityChangedRaiser;
        private IToolBarTopToolsModel m_toolBarTopToolsModel;

        protected override void SetupImpl()
        {
            m_frmMain = Mocks.CreateMock<IMainFrmBackground>();
            m_toolBarTopToolsModel = Mocks.CreateMock<IToolBarTopToolsModel>();

            // The recorded subscription requires the adapter to attach to the form's event, and
            // the raiser lets a test fire it.
            m_frmMain.LogoVisibilityChanged += null;
            m_formLogoVisibilityChangedRaiser = LastCall.IgnoreArguments().GetEventRaiser();

            StoreConstructor(() => m_target = new ClosedLoopViewAdapter(m_frmMain, m_toolBarTopToolsModel));
        }

        [Test]
        public void ReFiresVisibilityEventWhenFormFiresIt()
        {
            ReplayAndVerify(() =>
                {
                    var catcher = new EventCatcher();
                    m_target.LogoVisibilityChanged += catcher.Update;

                    m_formLogoVisibilityChangedRaiser.Raise();

                    // One raise on the form must produce exactly one re-fired event.
                    TestHelper.AssertEventCount(catcher, 1);
                });
        }

        [Test]
        public void DelegatesSettingTheClosedLoopWaitingMessageVisibility()
        {
            m_frmMain.ClosedLoopWaitingMessageVisibile = true;
            
            ReplayAndVerify(() => m_target.ClosedLoopWaitingMessageVisibile = true);
        }

        [Test]
        public void TellsTheToolBarTopToolsModelToEnableTheJobInfoButton()
        {
            m_toolBarTopToolsModel.JobInfoButtonAllowed = true;
            
            ReplayAndVerify(() => m_target.JobInfoButtonAllowed = true);
        }

        [Test]
        public void PassThroughForLogoVisibleProperty()
        {
            // Expect.Call means LogoVisible must be read from the form exactly once.
            Expect.Call(m_frmMain.LogoVisible).Return(true);

            ReplayAndVerify(() => Assert.IsTrue(m_target.LogoVisible));
        }
    }
}
