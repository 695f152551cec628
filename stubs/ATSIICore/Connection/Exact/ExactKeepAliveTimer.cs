// Replacement for the maker's ATSIICore.Connection.Exact.ExactKeepAliveTimer, written from this program's calls: checks
// at every tick of its timer that the eXact device still answers.
using AlraLio.Utility;
using AlraLio.Utility.Timers;

namespace ATSIICore.Connection.Exact
{
    /// <summary>
    /// While started, raises DeviceLost when the device no longer reports itself connected, once
    /// per loss: it goes on watching, so a device that comes back and goes again is reported again.
    /// </summary>
    public class ExactKeepAliveTimer
    {
        private readonly SynchronizedTimer _timer;
        private IInstrumentConnectionAries _connection;
        private bool _lost;

        public ExactKeepAliveTimer(SynchronizedTimer timer)
        {
            _timer = timer;
            _timer.Tick += OnTick;
        }

        public event GenericEventHandler DeviceLost;

        public void Start(IInstrumentConnectionAries connection)
        {
            _connection = connection;
            _lost = false;
            _timer.Start();
        }

        public void Stop()
        {
            _timer.Stop();
        }

        private void OnTick()
        {
            IInstrumentConnectionAries connection = _connection;
            bool lost = connection != null && !connection.IsConnected();
            if (lost && !_lost)
            {
                GenericEventHandlerHelper.FireEvent(DeviceLost);
            }
            _lost = lost;
        }
    }
}
