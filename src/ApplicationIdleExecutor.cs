/*
 * Queues actions and hands them to a background runner only while no registered state model, the
 * runner included, reports being busy. Execute enqueues the action and, when idle, dispatches the
 * oldest one; otherwise it shows the blocked message once per new backlog. Each busy-exit event
 * dispatches at most one more queued action, in arrival order.
 */
using System;
using System.Collections.Generic;
using ATSII.Threading;
using AlraLio.Utility;

namespace ATSII
{
    public class ApplicationIdleExecutor : IApplicationIdleExecutor
    {
        private readonly List<IApplicationStateModel> m_appStateModels;
        private readonly Queue<Action> m_invokeWhenIdleActions = new Queue<Action>();
        private readonly GenericGUI.Shower m_shower;
        private readonly IStatefulBackgroundRunner m_statefulBackgroundRunner;

        public ApplicationIdleExecutor(
            IStatefulBackgroundRunner statefulBackgroundRunner,
            IEnumerable<IApplicationStateModel> appStateModels,
            GenericGUI.Shower shower)
        {
            m_appStateModels = new List<IApplicationStateModel>();

            m_statefulBackgroundRunner = statefulBackgroundRunner;
            m_appStateModels.AddRange(appStateModels);
            // The cast throws InvalidCastException unless the runner also implements
            // IApplicationStateModel.
            m_appStateModels.Add((IApplicationStateModel)statefulBackgroundRunner);
            m_shower = shower;
            m_appStateModels.ForEach(model => model.ExitBusyState += new GenericEventHandler(OnExitBusyState));
            m_statefulBackgroundRunner.StartMonitor();
        }

        public void Execute(Action action, string strBlockedMessage)
        {
            bool firstAction = false;

            lock (m_invokeWhenIdleActions)
            {
                // Only a queue that was empty before this call triggers the popup, so additions to
                // an existing backlog stay silent.
                if (m_invokeWhenIdleActions.Count == 0)
                {
                    firstAction = true;
                }

                m_invokeWhenIdleActions.Enqueue(action);
            }

            if (IsNotBusy())
            {
                // Dequeues the oldest action, which is not necessarily the one just added.
                ExecuteNextAction();
            }
            else
            {
                if (firstAction)
                {
                    m_shower.PopupMessageBox(strBlockedMessage);
                }
            }
        }

        private void OnExitBusyState()
        {
            ExecuteNextAction();
        }

        private void ExecuteNextAction()
        {
            Action action = null;
            lock (m_invokeWhenIdleActions)
            {
                // Busy state is rechecked inside the lock, and at most one action is taken per
                // call.
                if (IsNotBusy() && m_invokeWhenIdleActions.Count > 0)
                {
                    action = m_invokeWhenIdleActions.Dequeue();
                }
            }

            if (action != null)
            {
                m_statefulBackgroundRunner.Run(action);
            }
        }

        private bool IsNotBusy()
        {
            // This is never vacuously true on an empty list, since the runner is always in it.
            return m_appStateModels.TrueForAll(model => !model.IsInBusyState());
        }
    }
}
