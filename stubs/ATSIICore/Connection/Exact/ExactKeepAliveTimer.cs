// Replacement for the maker's ATSIICore.Connection.Exact.ExactKeepAliveTimer, written from this program's calls.
using AlraLio.Utility.Timers;

namespace ATSIICore.Connection.Exact
{
    /// <summary>
    /// The timer that keeps an eXact connection alive, handed to the connection creator.
    /// </summary>
    public class ExactKeepAliveTimer
    {
        private readonly SynchronizedTimer _timer;

        public ExactKeepAliveTimer(SynchronizedTimer timer)
        {
            _timer = timer;
        }
    }
}
