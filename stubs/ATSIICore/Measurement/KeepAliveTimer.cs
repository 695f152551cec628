// Replacement for the maker's ATSIICore.Measurement.KeepAliveTimer, written from this program's calls: keeps the
// instrument connection alive and notices when it is gone.
using System;
using System.Threading;
using AlraLio.Utility;
using AlraLio.Utility.Timers;
using ATSIICore.Driver.Commands;

namespace ATSIICore.Measurement
{
    /// <summary>
    /// While started, sends a keep-alive command to the instrument at every tick of its timer. When
    /// the instrument does not answer, the instrument is marked disconnected, the timer stops and
    /// InstrumentDisconnectEvent is raised with true (the instrument has stopped, its vacuum too).
    /// </summary>
    public class KeepAliveTimer
    {
        private const int StopWaitMs = 5000;

        private readonly SynchronizedTimer _timer;
        private readonly object _sendLock = new object();
        private ThreadSafeInstrument _instrument;
        private volatile bool _running;

        public KeepAliveTimer(SynchronizedTimer timer)
        {
            _timer = timer;
            _timer.Tick += OnKeepAlive;
        }

        public event GenericEventWithBoolHandler InstrumentDisconnectEvent;

        public void SetInstrument(ThreadSafeInstrument instrument)
        {
            _instrument = instrument;
        }

        public void Start()
        {
            _running = true;
            _timer.Start();
        }

        /// <summary>Stops the timer; ticks already on their way find it stopped and send nothing.</summary>
        public void StopTimer()
        {
            _running = false;
            _timer.Stop();
        }

        /// <summary>Stops the keep-alive and waits for a keep-alive being sent; false when that one does not finish in time.</summary>
        public bool Stop()
        {
            StopTimer();
            if (!Monitor.TryEnter(_sendLock, StopWaitMs))
            {
                return false;
            }
            Monitor.Exit(_sendLock);
            return true;
        }

        /// <summary>Sends one keep-alive now, if the instrument is connected.</summary>
        public void OnKeepAlive()
        {
            ThreadSafeInstrument instrument = _instrument;
            if (instrument == null || !instrument.IsConnected())
            {
                return;
            }
            bool answered;
            lock (_sendLock)
            {
                answered = instrument.SendAndReceiveDoNotCareAboutResponse(new DriverCommand(DriverCommand.KeepAlive).GetCommandStream(), false);
            }
            if (!answered)
            {
                StopTimer();
                instrument.SetIsConnected(false);
                GenericEventWithBoolHandler handler = InstrumentDisconnectEvent;
                if (handler != null)
                {
                    handler(true);
                }
            }
        }
    }
}
