// Replacement for the maker's VacuumWatcher (the program calls VacuumWatcher.GetInstance().Start() and
// GetFootPedalInstance().Start() when a toggle switches the vacuum on), written from this program's calls: switches the
// vacuum off again when it has run for a set time.
using System;
using System.Threading;

namespace ATSIICore.Measurement
{
    /// <summary>
    /// One watcher for the vacuum switched on from the program, one for the foot pedal. The start
    /// code configures each with the instrument, its vacuum and the time after which the vacuum
    /// goes off (0: never); Start (re)starts that time. An unconfigured watcher does nothing.
    /// </summary>
    public class VacuumWatcher
    {
        private static readonly VacuumWatcher s_instance = new VacuumWatcher();
        private static readonly VacuumWatcher s_footPedalInstance = new VacuumWatcher();

        private readonly object _lock = new object();
        private Timer _timer;
        private ThreadSafeInstrument _instrument;
        private Vacuum _vacuum;
        private int _shutdownMilliseconds;

        private VacuumWatcher()
        {
        }

        public static VacuumWatcher GetInstance()
        {
            return s_instance;
        }

        public static VacuumWatcher GetFootPedalInstance()
        {
            return s_footPedalInstance;
        }

        public void Configure(ThreadSafeInstrument instrument, Vacuum vacuum, int shutdownMilliseconds)
        {
            lock (_lock)
            {
                _instrument = instrument;
                _vacuum = vacuum;
                _shutdownMilliseconds = shutdownMilliseconds;
            }
        }

        public void Start()
        {
            lock (_lock)
            {
                if (_vacuum == null || _shutdownMilliseconds <= 0)
                {
                    return;
                }
                if (_timer == null)
                {
                    _timer = new Timer(OnTimeout, null, Timeout.Infinite, Timeout.Infinite);
                }
                _timer.Change(_shutdownMilliseconds, Timeout.Infinite);
            }
        }

        private void OnTimeout(object state)
        {
            ThreadSafeInstrument instrument;
            Vacuum vacuum;
            lock (_lock)
            {
                instrument = _instrument;
                vacuum = _vacuum;
            }
            if (vacuum != null && vacuum.VacuumEnabled)
            {
                try
                {
                    vacuum.EnableVacuum(instrument, false, false);
                }
                catch (Exception)
                {
                    // The instrument may have gone; the vacuum is then off anyway.
                    vacuum.VacuumEnabled = false;
                }
            }
        }
    }
}
