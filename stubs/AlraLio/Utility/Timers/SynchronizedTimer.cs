// Replacement for the maker's AlraLio.Utility.Timers.SynchronizedTimer, written from this program's calls.
using System.Threading;
using AlraLio.Timers;

namespace AlraLio.Utility.Timers
{
    /// <summary>
    /// A timer whose ticks never overlap: a tick that comes while the last one's handlers still run
    /// is dropped. Starting a started timer or stopping a stopped one does nothing.
    /// </summary>
    public class SynchronizedTimer : ISimpleTimer
    {
        private readonly object m_lock = new object();
        private readonly int m_intervalMillis;
        private readonly Timer m_timer;
        private bool m_started;
        private int m_inTick;

        public SynchronizedTimer(int intervalMillis)
        {
            m_intervalMillis = intervalMillis;
            m_timer = new Timer(OnTimeout, null, Timeout.Infinite, Timeout.Infinite);
        }

        public event GenericEventHandler Tick;

        public void Start()
        {
            lock (m_lock)
            {
                if (!m_started)
                {
                    m_started = true;
                    m_timer.Change(m_intervalMillis, m_intervalMillis);
                }
            }
        }

        public void Stop()
        {
            lock (m_lock)
            {
                if (m_started)
                {
                    m_started = false;
                    m_timer.Change(Timeout.Infinite, Timeout.Infinite);
                }
            }
        }

        private void OnTimeout(object state)
        {
            if (Interlocked.CompareExchange(ref m_inTick, 1, 0) != 0)
            {
                return;
            }
            try
            {
                GenericEventHandlerHelper.FireEvent(Tick);
            }
            finally
            {
                Interlocked.Exchange(ref m_inTick, 0);
            }
        }
    }
}
