// Replacement for the maker's ATSIICore.Connection.Instrument.CapricornInstrumentConnectionWrapper, written from this
// program's calls: the Capricorn instrument's connection over ThreadSafeInstrument (whose instrument is a stand-in).
using System;
using System.Threading;
using AlraLio.Utility.Logging;
using ATSII.Driver.Enumerations;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Util;

namespace ATSIICore.Connection.Instrument
{
    /// <summary>
    /// Connect opens the instrument and starts its keep-alive; a keep-alive that goes unanswered,
    /// or a communication failure the error receiver reports, marks it disconnected and tells the
    /// disconnect listeners. Commands go one at a time; a reply comes back whole in a SimpleResult.
    /// </summary>
    public class CapricornInstrumentConnectionWrapper : ICapricornInstrumentConnectionWrapper, IInstrumentDisconnect, IKeepAliveStopper
    {
        private readonly ThreadSafeInstrument _instrument;
        private readonly InstrumentOptions _instrumentOptions;
        private readonly KeepAliveTimer _keepAliveTimer;
        private event InstrumentDisconnectDelegate InstrumentDisconnected;

        public CapricornInstrumentConnectionWrapper(ThreadSafeInstrument instrument, InstrumentOptions instrumentOptions, KeepAliveTimer keepAliveTimer)
        {
            _instrument = instrument;
            _instrument.IsCapricornInstrument = true;
            _instrumentOptions = instrumentOptions;
            _keepAliveTimer = keepAliveTimer;
            _keepAliveTimer.SetInstrument(instrument);
            _keepAliveTimer.InstrumentDisconnectEvent += stopped => FireDisconnected();
        }

        /// <summary>Opens the connection to the named instrument; false when it does not answer.</summary>
        public bool Connect(string name, uint port)
        {
            _keepAliveTimer.StopTimer();
            _instrument.DestroyConnection();
            int returnCode = 0;
            if (!_instrument.CreateXdsEthernetConnectionEx(name, port, EProtocol.AP_PROTOCOL_SNA, _instrumentOptions.GetAtsiiInst(), ref returnCode)
                || !_instrument.Connect())
            {
                return false;
            }
            _keepAliveTimer.Start();
            return true;
        }

        public void Disconnect()
        {
            _keepAliveTimer.StopTimer();
            _instrument.Disconnect();
        }

        public bool IsConnected()
        {
            return _instrument.IsConnected();
        }

        public SimpleResult SendAndReceive(byte[] command, int receiveBufferLength, int timeoutMs)
        {
            var buffer = new byte[Math.Max(0, receiveBufferLength)];
            uint received = 0;
            uint status = 0;
            bool success = _instrument.SendAndReceive(command, buffer, (uint)Math.Max(0, timeoutMs), ref received, ref status, true);
            var response = new byte[received];
            Array.Copy(buffer, response, (int)received);
            return new SimpleResult(success, status, response);
        }

        /// <summary>Sends without waiting: a cancel reaches the instrument while a measurement holds the connection.</summary>
        public void SendAsync(byte[] command)
        {
            if (ATSIICore.Driver.Commands.ATSIIDriverBase.ReadCommandName(command) == CapricornCommandFactory.CancelMeasurementCommand)
            {
                _instrument.CancelMeasurement();
                return;
            }
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    _instrument.SendAndReceiveDoNotCareAboutResponse(command, false);
                }
                catch (Exception ex)
                {
                    ATSIIScanLogger.LogException("A command sent without waiting failed.", ex);
                }
            });
        }

        public void AddInstrumentDisconnectListener(InstrumentDisconnectDelegate del)
        {
            InstrumentDisconnected += del;
        }

        public bool StopKeepAlive()
        {
            return _keepAliveTimer.Stop();
        }

        /// <summary>The error receiver reports that the instrument can't be reached.</summary>
        public void OnCommunicationFailure()
        {
            _keepAliveTimer.StopTimer();
            _instrument.SetIsConnected(false);
            FireDisconnected();
        }

        private void FireDisconnected()
        {
            InstrumentDisconnectDelegate handler = InstrumentDisconnected;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
