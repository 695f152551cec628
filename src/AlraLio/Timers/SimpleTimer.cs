/*
 * Raises Tick every m_iIntervalMillis milliseconds from System.Threading.Timer callbacks, which
 * run on thread-pool threads, between Start and Stop. Start and Stop call Change only when
 * m_bTimerStarted reports a transition, so repeated Start calls leave a running schedule
 * untouched.
 */
using System.Threading;
using AlraLio.Utility;
using AlraLio.Utility.Threading;

namespace AlraLio.Timers
{
	public class SimpleTimer: ISimpleTimer
	{
		private readonly int m_iIntervalMillis;
		private readonly Timer m_timer;
		private readonly SynchronizedBoolean m_bTimerStarted = new SynchronizedBoolean(false);

		public SimpleTimer(int iIntervalMillis)
		{
			m_iIntervalMillis = iIntervalMillis;
			// The timer is created disarmed: an infinite due time and period mean no callback
			// fires until Start arms it.
			m_timer = new Timer(OnTimeout, null, Timeout.Infinite, Timeout.Infinite);
		}

		public event GenericEventHandler Tick;
		
		public void Start()
		{
			if (m_bTimerStarted.TurnFalseToTrue())
			{
				m_timer.Change(m_iIntervalMillis, m_iIntervalMillis);
			}
		}

		public void Stop()
		{
            if ( m_bTimerStarted.TurnTrueToFalse() )
            {
	            m_timer.Change(Timeout.Infinite, Timeout.Infinite);
            }
		}

		private void OnTimeout(object state)
		{
			GenericEventHandlerHelper.FireEvent(Tick);
		}
	}
}
