/*
 * Unit tests for ClosedLoopPresenter, using strict Rhino Mocks of the closed-loop manager and the
 * view. Setup records the presenter's subscriptions to the view's logo-visibility event and the
 * model's status-change event, and keeps raisers so each test can fire them. The tests expect the
 * waiting message to show only when the logo is visible and closed loop is active. They expect the
 * job-info button to be allowed exactly when closed loop is inactive.
 */
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio.Utility.Rhino;

namespace ATSII.PELTETIX
{
    [TestFixture]
    public class TestClosedLoopPresenter : MockTestClass
    {
        private ClosedLoopPresenter m_target;

        private ISolrerexClosedLoopManager m_model;
        private IClosedLoopView m_view;
        private IEventRaiser m_viewLogoVisibilityChangedRaiser;
        private IEventRaiser m_modelClosedLoopStatusChangeRaiser;

        protected override void SetupImpl()
        {
            m_model = Mocks.CreateMock<ISolrerexClosedLoopManager>();
            m_view = Mocks.CreateMock<IClosedLoopView>();

            // Adding null in record mode sets an expectation that some handler is attached.
            // IgnoreArguments accepts whatever handler the presenter passes, and the raiser fires
            // that handler later.
            m_view.LogoVisibilityChanged += null;
            m_viewLogoVisibilityChangedRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            
            m_model.ClosedLoopStatusChange += null;
            m_modelClosedLoopStatusChangeRaiser = LastCall.IgnoreArguments().GetEventRaiser();

            StoreConstructor(() => m_target = new ClosedLoopPresenter(m_model, m_view));
        }


        [Test]
        public void OnViewLogoVisibilityChanged_SetsWaitingMessageVisibilityBasedOnClosedLoopMode()
        {
            // Inside Ordered, the presenter must read LogoVisible before ClosedLoopActive and only
            // then set the message visibility; reading them the other way round fails this test.
            using (Mocks.Ordered())
            {
                Expect.Call(m_view.LogoVisible).Return(true);
                Expect.Call(m_model.ClosedLoopActive).Return(true);
                m_view.ClosedLoopWaitingMessageVisibile = true;
            }

            ReplayAndVerify(() => m_viewLogoVisibilityChangedRaiser.Raise());
        }

        [Test]
        public void OnViewLogoVisibilityChanged_WaitingMessageNotVisibleIfLogoNotVisible()
        {
            using (Mocks.Ordered())
            {
                // SetupResult stubs the values for any number of reads, so this test checks only
                // the outcome, not how often the properties are read.
                SetupResult.For(m_view.LogoVisible).Return(false);
                SetupResult.For(m_model.ClosedLoopActive).Return(true);
                m_view.ClosedLoopWaitingMessageVisibile = false;
            }

            ReplayAndVerify(() => m_viewLogoVisibilityChangedRaiser.Raise());
        }

        [Test]
        public void OnModelClosedLoopStatusChange_SetsWaitingMessageVisibilityBasedOnClosedLoopMode_True()
        {
            // For a status change the order flips: ClosedLoopActive is read first, then
            // LogoVisible, and the button permission is set last.
            using (Mocks.Ordered())
            {
                Expect.Call(m_model.ClosedLoopActive).Return(true);
                Expect.Call(m_view.LogoVisible).Return(true);
                m_view.ClosedLoopWaitingMessageVisibile = true;
                
                m_view.JobInfoButtonAllowed = false;
            }

            ReplayAndVerify(() => m_modelClosedLoopStatusChangeRaiser.Raise());
        }

        [Test]
        public void OnModelClosedLoopStatusChange_WaitMessageNotVisibleIfLogoNotVisible()
        {
            SetupResult.For(m_model.ClosedLoopActive).Return(true);
            SetupResult.For(m_view.LogoVisible).Return(false);
            m_view.ClosedLoopWaitingMessageVisibile = false;

            m_view.JobInfoButtonAllowed = false;

            ReplayAndVerify(() => m_modelClosedLoopStatusChangeRaiser.Raise());
        }

        [Test]
        public void OnModelClosedLoopStatusChange_SetsWaitingMessageVisibilityBasedOnClosedLoopMode_False()
        {
            using (Mocks.Ordered())
            {
                Expect.Call(m_model.ClosedLoopActive).Return(false);
                Expect.Call(m_view.LogoVisible).Return(true);
                m_view.ClosedLoopWaitingMessageVisibile = false;

                m_view.JobInfoButtonAllowed = true;
            }

            ReplayAndVerify(() => m_modelClosedLoopStatusChangeRaiser.Raise());
        }
    }
}
