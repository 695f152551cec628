/*
 * Tests for ModalModel, which watches an IApplicationThreadModalRegistrar for enter-modal and
 * leave-modal notifications and turns them into one EnterBusyState or ExitBusyState event per
 * transition. StartMonitor must register two EventHandlers with the registrar, and StopMonitor
 * must hand those same two handlers back to Unregister. The busy-state tests capture the
 * registered handlers in CaptureConstraint fields. They then call those handlers directly with a
 * null sender and null arguments to stand in for the registrar, and check event counts and
 * IsInBusyState after repeated notifications.
 */
using System;

using ATSII.UI;

using NUnit.Framework;

using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using Rhino.Mocks.Constraints;

using AlraLio.Utility;
using AlraLio.Utility.Rhino;

namespace ATSII
{
    using Is = Rhino.Mocks.Constraints.Is;

    [TestFixture]
    public class TestModalModel : MockTestClass
    {
        #region Setup

        ModalModel m_target;

        IApplicationThreadModalRegistrar m_applicationThreadModalRegistrar;
        /// <summary>
        /// Filled when Register is called during replay, so a test can later invoke the handler
        /// ModalModel supplied. It is only set after StartMonitor has run under ExpectStartMonitor.
        /// </summary>
        CaptureConstraint<EventHandler> m_enterModalHandler;
        CaptureConstraint<EventHandler> m_leaveModalHandler;

        protected override void SetupImpl()
        {
            m_applicationThreadModalRegistrar = Mocks.CreateMock<IApplicationThreadModalRegistrar>();
            m_target = new ModalModel(m_applicationThreadModalRegistrar);
            m_enterModalHandler = new CaptureConstraint<EventHandler>();
            m_leaveModalHandler = new CaptureConstraint<EventHandler>();
        }
        #endregion


        [Test]
        public void Start_RegistersForModalNotifications()
        {
            // A recorded expectation only. Its arguments are ignored, so this test checks just
            // that StartMonitor calls Register once.
            m_applicationThreadModalRegistrar.Register(null, null);
            LastCall.IgnoreArguments();

            ReplayAndVerify(() => m_target.StartMonitor());
        }

        [Test]
        public void Stop_UnregistersForModalNotifications()
        {
            CaptureConstraint<EventHandler> captureEnterHandler = new CaptureConstraint<EventHandler>();
            CaptureConstraint<EventHandler> captureLeaveHandler = new CaptureConstraint<EventHandler>();

            m_applicationThreadModalRegistrar.Register(null, null);
            // Captures the arguments instead of ignoring them, so the second phase can require the
            // identical delegate instances.
            LastCall.Constraints(captureEnterHandler, captureLeaveHandler);
            ReplayAndVerify(() => m_target.StartMonitor());

            // Puts the mocks back in record mode after the first verify, so a new Unregister
            // expectation can be added. The captured handlers survive the reset.
            Mocks.BackToRecordAll();
            m_applicationThreadModalRegistrar.Unregister(null, null);
            // Is.Equal against the captured objects means Unregister must receive the same enter
            // and leave delegates, in the same argument order, that Register got.
            LastCall.Constraints(Is.Equal(captureEnterHandler.GetParameterObject()),
                                 Is.Equal(captureLeaveHandler.GetParameterObject()));

            ReplayAndVerify(() => m_target.StopMonitor());
        }

        /// <summary>
        /// Shared recording step for the busy-state tests: it expects one Register call and stores
        /// its two arguments in the capture fields. It must be recorded before ReplayAndVerify.
        /// </summary>
        private void ExpectStartMonitor()
        {
            m_applicationThreadModalRegistrar.Register(null, null);
            LastCall.Constraints(m_enterModalHandler, m_leaveModalHandler);
        }

        [Test]
        public void EnterBusyState_DoesNothingUntilInBusyState()
        {
            ExpectStartMonitor();

            EventCatcher enterBusyStateCatcher = new EventCatcher();
            m_target.EnterBusyState += enterBusyStateCatcher.Update;

            ReplayAndVerify(() =>
                {
                    m_target.StartMonitor();

                    // enter a bunch
                    m_enterModalHandler.GetParameterObject()(null, null);
                    // Repeated enters while already busy must not raise EnterBusyState again, so
                    // four calls give one event.
                    m_enterModalHandler.GetParameterObject()(null, null);
                    m_enterModalHandler.GetParameterObject()(null, null);
                    m_enterModalHandler.GetParameterObject()(null, null);

                    TestHelper.AssertEventCount(enterBusyStateCatcher, 1);
                    Assert.IsTrue(m_target.IsInBusyState());
                });
        }

        [Test]
        public void ExitBusyState_DoesNothingUntilInBusyState()
        {
            ExpectStartMonitor();

            EventCatcher exitBusyStateCatcher = new EventCatcher();
            m_target.ExitBusyState += exitBusyStateCatcher.Update;

            ReplayAndVerify(() =>
                {
                    m_target.StartMonitor();

                    // Starting the monitor alone is not a leave, so there is no ExitBusyState and
                    // the model is not busy.
                    TestHelper.AssertEventCount(exitBusyStateCatcher, 0);
                    Assert.IsFalse(m_target.IsInBusyState());
                });
        }

        [Test]
        public void ExitBusyState_OnlyCalledOnceOnEveryLeave()
        {
            ExpectStartMonitor();

            EventCatcher exitBusyStateCatcher = new EventCatcher();
            m_target.ExitBusyState += exitBusyStateCatcher.Update;

            ReplayAndVerify(() =>
                {
                    m_target.StartMonitor();

                    // enter
                    m_enterModalHandler.GetParameterObject()(null, null);

                    // leave a bunch
                    m_leaveModalHandler.GetParameterObject()(null, null);
                    // After one enter, three leaves give one ExitBusyState, because only the first
                    // leave ends the busy state.
                    m_leaveModalHandler.GetParameterObject()(null, null);
                    m_leaveModalHandler.GetParameterObject()(null, null);

                    TestHelper.AssertEventCount(exitBusyStateCatcher, 1);
                    Assert.IsFalse(m_target.IsInBusyState());
                });
        }
    }
}
