/*
 * Wraps an IBackgroundRunner so that only one task runs at a time and busy transitions are
 * reported. Run sets the busy flag, may raise EnterBusyState, and passes OnComplete to the inner
 * runner. OnComplete clears the flag and may raise ExitBusyState.
 */
using System;
using AlraLio.Utility;
using AlraLio.Utility.Threading;

namespace ATSII.Threading
{
    public class StatefulBackgroundRunner : IStatefulBackgroundRunner, IApplicationStateModel
    {
        private readonly SynchronizedBoolean m_bBusy = new SynchronizedBoolean(false);
        private readonly SynchronizedBoolean m_bMonitoring = new SynchronizedBoolean(false);
        private readonly IBackgroundRunner m_backgroundRunner;

        #region IApplicationStateModel Members

        public event GenericEventHandler EnterBusyState;
        public event GenericEventHandler ExitBusyState;

        #endregion

        #region IBackgroundRunner Members

        public StatefulBackgroundRunner(IBackgroundRunner backgroundRunner)
        {
            m_backgroundRunner = backgroundRunner;
        }
        
        public bool IsInBusyState()
        {
            return m_bBusy.Value;
        }

        public void StartMonitor()
        {
            m_bMonitoring.TurnFalseToTrue();
        }

        public void StopMonitor()
        {
            m_bMonitoring.TurnTrueToFalse();
        }

        public void Run(Action work)
        {
            // If the flag was already set, a second Run throws NotSupportedException instead of
            // queuing the work.
            if (m_bBusy.TurnFalseToTrue())
            {
                // Monitoring is checked each time an event would fire, so StopMonitor between Run
                // and completion suppresses ExitBusyState.
                if (m_bMonitoring.Value)
                {
                    GenericEventHandlerHelper.FireEvent(EnterBusyState);
                }
                m_backgroundRunner.Run(work, OnComplete);
                return;
            }

            throw new System.NotSupportedException("Tried to run task while one was already running.");
        }
        
        #endregion

        private void OnComplete()
        {
            // The flag is cleared before ExitBusyState fires, so a handler sees IsInBusyState as
            // false and may call Run again.
            m_bBusy.TurnTrueToFalse();

            if (m_bMonitoring.Value)
            {
                GenericEventHandlerHelper.FireEvent(ExitBusyState);
            }
        }
    }
}
