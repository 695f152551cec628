/*
 * Tests ApplicationIdleExecutor against strict Rhino mocks for two application state models, a
 * background runner and a message shower. Execute must run an action right away when no source is
 * busy. Otherwise it queues the action and shows a message only the first time. Each ExitBusyState
 * notification should run at most one queued action, and only once every source reports idle.
 * Because the mocks are strict, any call that was not recorded as expected fails the test.
 */
using System;
using System.Collections.Generic;
using ATSII.Threading;
using GenericGUI;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio.Utility.Rhino;
using VoidDelegate = AlraLio.Utility.Rhino.MockTestClass.VoidDelegate;

namespace ATSII
{
    [TestFixture]
    public class TestApplicationIdleExecutor : MockTestClass
    {
        private IStatefulBackgroundRunner m_statefulBackgroundRunner;
        private List<IApplicationStateModel> m_appStateModels;
        private IApplicationStateModel m_appStateModel2;
        private IApplicationStateModel m_appStateModel1;
        private Shower m_shower;
        private ApplicationIdleExecutor m_target;
        private IEventRaiser m_onExitStateRaiser;

        [Test]
        public void Execute_ExecutesActionImmediatelyWhenAppIsNotBusy()
        {
            // The action is a mock that is passed through and is never invoked, so only its
            // identity matters when Run is checked.
            Action action = Mocks.CreateMock<Action>();

            using (Mocks.Ordered())
            {
                // Ordered expectations require the busy check to run twice over model1, model2 and
                // the runner, in that order, before Run receives the same action.
                Expect.Call(m_appStateModel1.IsInBusyState()).Return(false);
                Expect.Call(m_appStateModel2.IsInBusyState()).Return(false);
                Expect.Call(m_statefulBackgroundRunner.IsInBusyState()).Return(false);
                Expect.Call(m_appStateModel1.IsInBusyState()).Return(false);
                Expect.Call(m_appStateModel2.IsInBusyState()).Return(false);
                Expect.Call(m_statefulBackgroundRunner.IsInBusyState()).Return(false);
                m_statefulBackgroundRunner.Run(action);
            }

            ReplayAndVerify(() =>
            {
                m_target.Execute(action, "foo");
            });
        }

        [Test]
        public void Execute_ShowsAMessageTheFirstTimeAnActionIsQueuedUpWhenBusy()
        {
            var action = Mocks.CreateMock<Action>();
            // SetupResult allows repeated calls without requiring them; model2 is never set up, so
            // the busy check must stop at model1 once it reports busy.
            SetupResult.For(m_statefulBackgroundRunner.IsInBusyState()).Return(false);
            SetupResult.For(m_appStateModel1.IsInBusyState()).Return(true);
            // Recorded once with this exact text, so the later messages from the second and third
            // Execute calls must not be shown.
            m_shower.PopupMessageBox("the message");

            ReplayAndVerify(() =>
            {
                m_target.Execute(action, "the message");
                m_target.Execute(action, "another message");
                m_target.Execute(action, "one more message");
            });
        }

        [Test]
        public void OnExitBusyState_InvokesTheNextQueuedUpActionWhenNotifiedThatAppIsLongerBusy()
        {
            var action1 = Mocks.CreateMock<Action>();
            var action2 = Mocks.CreateMock<Action>();
            Expect.Call(m_appStateModel1.IsInBusyState()).Return(true);
            // Null with IgnoreArguments expects exactly one popup with any text, for the first
            // queued action only.
            m_shower.PopupMessageBox(null);
            LastCall.On(m_shower).IgnoreArguments();
            // The second Execute finds model1 still busy and queues action2 without a second
            // popup; the single raise then finds all three sources idle and runs action1 only.
            Expect.Call(m_appStateModel1.IsInBusyState()).Return(true);
            Expect.Call(m_appStateModel1.IsInBusyState()).Return(false);
            Expect.Call(m_appStateModel2.IsInBusyState()).Return(false);
            Expect.Call(m_statefulBackgroundRunner.IsInBusyState()).Return(false);
            m_statefulBackgroundRunner.Run(action1);

            ReplayAndVerify(() =>
            {
                m_target.Execute(action1, "");
                m_target.Execute(action2, "");
                m_onExitStateRaiser.Raise();
            });
        }

        [Test]
        public void OnExitBusyState_InvokesEachQueuedUpActionWhenNotifiedThatAppIsLongerBusy()
        {
            var action1 = Mocks.CreateMock<Action>();
            var action2 = Mocks.CreateMock<Action>();

            using (Mocks.Ordered())
            {
                Expect.Call(m_appStateModel1.IsInBusyState()).Return(true);
                m_shower.PopupMessageBox(null);
                LastCall.On(m_shower).IgnoreArguments();
                Expect.Call(m_appStateModel1.IsInBusyState()).Return(true);
                Expect.Call(m_appStateModel1.IsInBusyState()).Return(false);
                Expect.Call(m_appStateModel2.IsInBusyState()).Return(false);
                Expect.Call(m_statefulBackgroundRunner.IsInBusyState()).Return(false);
                m_statefulBackgroundRunner.Run(action1);

                // The second raise repeats the full idle check and runs action2, so queued actions
                // leave in the order they were queued, one per notification.
                Expect.Call(m_appStateModel1.IsInBusyState()).Return(false);
                Expect.Call(m_appStateModel2.IsInBusyState()).Return(false);
                Expect.Call(m_statefulBackgroundRunner.IsInBusyState()).Return(false);
                m_statefulBackgroundRunner.Run(action2);
            }

            ReplayAndVerify(() =>
            {
                m_target.Execute(action1, "");
                m_target.Execute(action2, "");
                m_onExitStateRaiser.Raise();
                m_onExitStateRaiser.Raise();
            });
        }

        [Test]
        public void OnExitBusyState_DoesNothingIfSomethingIsStillBusy()
        {
            var action1 = Mocks.CreateMock<Action>();

            // Model1 stays busy on every query, and no Run is recorded, so neither raise may start
            // action1.
            SetupResult.For(m_appStateModel1.IsInBusyState()).Return(true);
            m_shower.PopupMessageBox(null);
            LastCall.On(m_shower).IgnoreArguments();

            ReplayAndVerify(() =>
            {
                m_target.Execute(action1, "");
                m_onExitStateRaiser.Raise();
                m_onExitStateRaiser.Raise();
            });
        }

        [Test]
        public void OnExitBusyState_DoesNothingIfNoTasksHaveBeenQueuedUp()
        {
            // All sources are idle, but with nothing queued the raises must not call Run or show a
            // message.
            SetupResult.For(m_appStateModel1.IsInBusyState()).Return(false);
            SetupResult.For(m_appStateModel2.IsInBusyState()).Return(false);
            SetupResult.For(m_statefulBackgroundRunner.IsInBusyState()).Return(false);

            ReplayAndVerify(() =>
            {
                m_onExitStateRaiser.Raise();
                m_onExitStateRaiser.Raise();
            });
        }

        protected override void SetupImpl()
        {
            m_appStateModel1 = Mocks.CreateMock<IApplicationStateModel>();
            m_appStateModel2 = Mocks.CreateMock<IApplicationStateModel>();
            m_appStateModels = Lists.NewList(m_appStateModel1, m_appStateModel2);
            m_statefulBackgroundRunner = Mocks.CreateMock<IStatefulBackgroundRunner>();
            m_shower = Mocks.CreateMock<Shower>();

            // The handler is recorded with a null argument and IgnoreArguments, so any
            // subscription matches. The raiser is taken only from model1's subscription, so these
            // tests simulate idle notifications from that source alone.
            m_appStateModel1.ExitBusyState += null;
            m_onExitStateRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            m_appStateModel2.ExitBusyState += null;
            LastCall.IgnoreArguments();
            m_statefulBackgroundRunner.ExitBusyState += null;
            LastCall.IgnoreArguments();
            // The constructor is expected to subscribe to all three ExitBusyState events and to
            // start the runner's monitor once.
            m_statefulBackgroundRunner.StartMonitor();

            StoreConstructor(() =>
            {
                m_target = new ApplicationIdleExecutor(m_statefulBackgroundRunner, m_appStateModels, m_shower);
            });
        }
    }
}
