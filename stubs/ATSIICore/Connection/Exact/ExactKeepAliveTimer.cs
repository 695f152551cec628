// Replacement for the maker's ATSIICore.Connection.Exact.ExactKeepAliveTimer, written from this program's calls: checks
// at every tick of its timer that the eXact device still answers.
using AlraLio.Utility;
using AlraLio.Utility.Timers;

namespace ATSIICore.Connection.Exact
{
    /// <summary>While started, raises DeviceLost (once, then stops) when the device no longer reports itself connected.</summary>
    public class ExactKeepAliveTimer
    {
        private readonly SynchronizedTimer _timer;
        private IInstrumentConnectionAries _connection;

        public ExactKeepAliveTimer(SynchronizedTimer timer)
        {
            _timer = timer;
            _timer.Tick += OnTick;
        }

        public event GenericEventHandler DeviceLost;

        public void Start(IInstrumentConnectionAries connection)
        {
            _connection = connection;
            _timer.Start();
        }

        public void Stop()
        {
            _timer.Stop();
        }

        private void OnTick()
        {
            IInstrumentConnectionAries connection = _connection;
            if (connection != null && !connection.IsConnected())
            {
                Stop();
                GenericEventHandlerHelper.FireEvent(DeviceLost);
            }
        }
    }
}
