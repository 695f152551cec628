/*
 * Checks ProfilingModel against a mocked bottom toolbar model. It must start out not busy, and
 * StopMonitor must unsubscribe the very handlers that StartMonitor attached to the toolbar's
 * profiling started and finished events. Expectations are recorded on the mock first, then the
 * code under test runs inside ReplayAndVerify.
 */
using NUnit.Framework;
using ATSII.BottomToolBar.Data;
using Rhino.Mocks;
using Rhino.Mocks.Constraints;
using AlraLio.Utility;
using AlraLio.Utility.Rhino;

namespace ATSII.Profiling
{
    [TestFixture]
    public class TestProfilingModel : MockTestClass
    {
        private ProfilingModel m_target;
        private IToolBarBottomModel m_toolBarBottomModel;

        private CaptureConstraint<GenericEventHandler> m_capturedStartProfilingHandler;
        private CaptureConstraint<GenericEventHandler> m_capturedFinishProfilingHandler;

        #region SetupImpl

        protected override void SetupImpl()
        {
            // CreateMock gives a strict Rhino mock, so any toolbar call not recorded as expected
            // fails the test; StartsOffNotBusy therefore also shows that IsInBusyState touches no
            // toolbar member.
            m_toolBarBottomModel = Mocks.CreateMock<IToolBarBottomModel>();
            m_target = new ProfilingModel(m_toolBarBottomModel);

            m_capturedStartProfilingHandler = new CaptureConstraint<GenericEventHandler>();
            m_capturedFinishProfilingHandler = new CaptureConstraint<GenericEventHandler>();
        }

        #endregion

        #region StartsOffNotBusy Test

        [Test]
        public void StartsOffNotBusy()
        {
            ReplayAndVerify
            (
                delegate
                {
                    Assert.IsFalse(m_target.IsInBusyState());
                }
            );
        }

        #endregion

        #region StopMonitorUnregistersEventHandlers Test

        [Test]
        public void StopMonitorUnregistersEventHandlers()
        {
            ExpectStartMonitor();

            CaptureConstraint<GenericEventHandler> capturedStartHandler = new CaptureConstraint<GenericEventHandler>();
            CaptureConstraint<GenericEventHandler> capturedFinishHandler = new CaptureConstraint<GenericEventHandler>();

            // Rhino's record idiom: detaching null records an expected unsubscription. The capture
            // constraint stores the handler actually passed during replay, which the asserts then
            // compare with the one captured at subscription.
            m_toolBarBottomModel.eProfilingProcessStarted -= null;
            LastCall.Constraints(capturedStartHandler);
            m_toolBarBottomModel.eProfilingProcessFinished -= null;
            LastCall.Constraints(capturedFinishHandler);

            ReplayAndVerify
            (
                delegate
                {
                    m_target.StartMonitor();
                    m_target.StopMonitor();

                    Assert.AreEqual(m_capturedStartProfilingHandler.GetParameterObject(), capturedStartHandler.GetParameterObject());
                    Assert.AreEqual(m_capturedFinishProfilingHandler.GetParameterObject(), capturedFinishHandler.GetParameterObject());
                }
            );
        }

        #endregion

        /// <summary>
        /// Records both expected subscriptions for tests that call StartMonitor and captures their
        /// handlers in the fixture fields.
        /// </summary>
        private void ExpectStartMonitor()
        {
            m_toolBarBottomModel.eProfilingProcessStarted += null;
            LastCall.Constraints(m_capturedStartProfilingHandler);
            m_toolBarBottomModel.eProfilingProcessFinished += null;
            LastCall.Constraints(m_capturedFinishProfilingHandler);
        }
    }
}
