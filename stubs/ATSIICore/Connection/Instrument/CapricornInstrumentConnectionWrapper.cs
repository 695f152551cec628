// Replacement for the maker's ATSIICore.Connection.Instrument.CapricornInstrumentConnectionWrapper, written from this program's calls.
using System;
using System.Threading;
using ATSII.Driver.Enumerations;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Util;

namespace ATSIICore.Connection.Instrument
{
    /// <summary>
    /// The connection to the Capricorn instrument: commands go through the instrument connection
    /// one at a time, a keep-alive runs while connected, and the listeners hear when the connection
    /// is lost (the keep-alive got no answer, or the instrument reported a communication failure).
    /// </summary>
    public class CapricornInstrumentConnectionWrapper : ICapricornInstrumentConnectionWrapper, IInstrumentDisconnect, IKeepAliveStopper
    {
        private readonly ThreadSafeInstrument _instrument;
        private readonly KeepAliveTimer _keepAliveTimer;
        private event InstrumentDisconnectDelegate _disconnectListeners;

        public CapricornInstrumentConnectionWrapper(ThreadSafeInstrument instrument, IInstrumentOptions instrumentOptions,
            KeepAliveTimer keepAliveTimer)
        {
            _instrument = instrument;
            _keepAliveTimer = keepAliveTimer;
            _instrument.IsCapricornInstrument = true;
            _keepAliveTimer.SetInstrument(_instrument);
            _keepAliveTimer.InstrumentDisconnectEvent += value => NotifyDisconnected();
        }

        /// <summary>
        /// Connects to the named instrument and starts the keep-alive.
        /// </summary>
        public virtual bool Connect(string name, uint port)
        {
            int returnCode = 0;
            // No settings file is named: the instrument connection takes the instrument settings it was made with.
            if (!_instrument.CreateXdsEthernetConnectionEx(name, port, EProtocol.AP_PROTOCOL_SNA, null, ref returnCode) ||
                !_instrument.Connect())
            {
                return false;
            }
            _keepAliveTimer.Start();
            return true;
        }

        public virtual void Disconnect()
        {
            _keepAliveTimer.StopTimer();
            _instrument.Disconnect();
        }

        public virtual bool IsConnected()
        {
            return _instrument.IsConnected();
        }

        /// <summary>
        /// Sends a command and waits for the reply (at most receiveBufferLength bytes); a failure is
        /// in the result (its status), for the caller to report.
        /// </summary>
        public virtual SimpleResult SendAndReceive(byte[] command, int receiveBufferLength, int timeoutMs)
        {
            var buffer = new byte[Math.Max(receiveBufferLength, 0)];
            uint receivedBytes = 0;
            uint statusCode = 0;
            bool success = _instrument.SendAndReceive(command, buffer, (uint)Math.Max(timeoutMs, 0), ref receivedBytes,
                ref statusCode, false);
            var response = new byte[Math.Min(receivedBytes, (uint)buffer.Length)];
            Array.Copy(buffer, response, response.Length);
            return new SimpleResult(success, statusCode, response);
        }

        /// <summary>
        /// Sends a command without waiting for it; its reply reaches the instrument's listeners.
        /// </summary>
        public virtual void SendAsync(byte[] command)
        {
            ThreadPool.QueueUserWorkItem(state => _instrument.SendAndReceiveDoNotCareAboutResponse(command, true));
        }

        /// <summary>
        /// The instrument reported a communication failure: the connection is taken as lost.
        /// </summary>
        public virtual void OnCommunicationFailure()
        {
            _keepAliveTimer.StopTimer();
            _instrument.SetIsConnected(false);
            NotifyDisconnected();
        }

        public virtual bool StopKeepAlive()
        {
            return _keepAliveTimer.Stop();
        }

        public virtual void AddInstrumentDisconnectListener(InstrumentDisconnectDelegate del)
        {
            _disconnectListeners += del;
        }

        private void NotifyDisconnected()
        {
            InstrumentDisconnectDelegate listeners = _disconnectListeners;
            if (listeners != null)
            {
                listeners();
            }
        }
    }
}
