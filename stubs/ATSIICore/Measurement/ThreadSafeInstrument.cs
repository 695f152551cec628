// Replacement for the maker's ATSIICore.Measurement.ThreadSafeInstrument, written from this program's calls: the
// connection to the scanning (or Capricorn) instrument. The instrument itself is a stand-in
// (ScanningInstrumentStandIn) that measures from scan files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AlraLio.Utility.Logging;
using AlraLio.XdsIII;
using ATSII.Driver.Enumerations;
using ATSIICore.Driver.Commands;
using ATSIICore.Util;

namespace ATSIICore.Measurement
{
    /// <summary>
    /// One command at a time goes to the instrument (SendAndReceive may be called from any thread).
    /// The framework listeners see each exchange as its packets: a request event (id 12: the
    /// instrument's command id, 2 bytes, then the command), a response event (id 13) carrying the
    /// reply bytes and one more for each data packet the instrument sends with it (patches); what
    /// the instrument reports on its own (patches, errors) reaches the user and error listeners
    /// after the reply. Connecting, the instrument tells its optics and density filter the same way.
    /// </summary>
    public class ThreadSafeInstrument : InstrumentConnection, IDisposable
    {
        /// <summary>The id of a response event (the program's ReceiverRawData records these).</summary>
        public const uint ResponseEventId = 13;

        /// <summary>The id of a request event (ReceiverRawDataHelper reads the command id from these).</summary>
        public const uint RequestEventId = 12;

        /// <summary>The instrument connection that connected last (the scanning instrument's paper measurer measures through it).</summary>
        internal static ThreadSafeInstrument LastConnected { get; private set; }

        private readonly object _commandLock = new object();
        private readonly InstrumentOptions _instrumentOptions;
        private ScanningInstrumentStandIn _instrument;
        private string _connectionName;
        private volatile bool _isConnected;

        /// <summary>For subclasses that are mocked.</summary>
        protected ThreadSafeInstrument()
        {
        }

        public ThreadSafeInstrument(InstrumentOptions instrumentOptions)
        {
            _instrumentOptions = instrumentOptions;
        }

        /// <summary>
        /// Makes the connection to the named instrument, set up from the instrument settings file
        /// (returnCode 0: the driver loaded). Connect opens it.
        /// </summary>
        public bool CreateXdsEthernetConnectionEx(string name, uint port, EProtocol protocol, string settingsFile, ref int returnCode)
        {
            lock (_commandLock)
            {
                if (string.IsNullOrEmpty(settingsFile) && _instrumentOptions != null)
                {
                    settingsFile = _instrumentOptions.GetAtsiiInst();
                }
                if (string.IsNullOrEmpty(settingsFile))
                {
                    returnCode = 1;
                    return false;
                }
                bool polarized = _instrumentOptions != null && _instrumentOptions.IsPolarizedSystem();
                _instrument = new ScanningInstrumentStandIn(Path.GetFullPath(settingsFile), polarized) { IsCapricorn = IsCapricornInstrument };
                _connectionName = name;
                returnCode = 0;
                return true;
            }
        }

        /// <summary>Opens the connection made by CreateXdsEthernetConnectionEx.</summary>
        public bool Connect()
        {
            InstrumentReply reply;
            lock (_commandLock)
            {
                if (_instrument == null)
                {
                    return false;
                }
                if (_instrument.Open(_connectionName))
                {
                    _isConnected = true;
                    LastConnected = this;
                    foreach (KeyValuePair<ushort, byte[]> packet in _instrument.Handshake())
                    {
                        RaiseFrameworkEvent(new EventByteData(RequestEventId, BitConverter.GetBytes(packet.Key)));
                        RaiseFrameworkEvent(new EventByteData(ResponseEventId, packet.Value));
                    }
                    return true;
                }
                reply = InstrumentReply.Failure(ScanningInstrumentStandIn.ErrorCannotConnect,
                    string.Format("No instrument answers at {0}.", _connectionName));
            }
            RaiseEvents(reply);
            return false;
        }

        /// <summary>Makes the connection again, to the given instrument.</summary>
        public bool ReconnectEthernet(string connection, uint port, EProtocol protocol)
        {
            DestroyConnection();
            int returnCode = 0;
            string settingsFile = _instrumentOptions != null ? _instrumentOptions.GetAtsiiInst() : null;
            return CreateXdsEthernetConnectionEx(connection, port, protocol, settingsFile, ref returnCode) && Connect();
        }

        public void Disconnect()
        {
            lock (_commandLock)
            {
                if (_instrument != null)
                {
                    _instrument.Close();
                }
                _isConnected = false;
            }
        }

        public void DestroyConnection()
        {
            lock (_commandLock)
            {
                Disconnect();
                _instrument = null;
            }
        }

        /// <summary>Set by the Capricorn connection: the instrument is a Capricorn (its measurements have their own layout).</summary>
        internal bool IsCapricornInstrument { get; set; }

        public virtual bool IsConnected()
        {
            return _isConnected;
        }

        public void SetIsConnected(bool isConnected)
        {
            _isConnected = isConnected;
        }

        /// <summary>
        /// Sends a command and copies the reply into the buffer (as much as fits); receivedBytes is
        /// the reply's length and statusCode its status (0: success). False when the command failed;
        /// then, if failures are to be reported, the instrument's error is raised to the error listeners.
        /// </summary>
        public bool SendAndReceive(byte[] command, byte[] receiveBuffer, uint timeoutMs, ref uint receivedBytes, ref uint statusCode, bool bReportFailure)
        {
            InstrumentReply reply = Send(command);
            int length = Math.Min(reply.Data.Length, receiveBuffer == null ? 0 : receiveBuffer.Length);
            if (length > 0)
            {
                Array.Copy(reply.Data, receiveBuffer, length);
            }
            receivedBytes = (uint)length;
            statusCode = reply.Status;
            RaiseEvents(reply, reply.Success || bReportFailure, command);
            return reply.Success;
        }

        public bool SendAndReceiveDoNotCareAboutResponse(byte[] command, bool bReportFailure)
        {
            InstrumentReply reply = Send(command);
            RaiseEvents(reply, reply.Success || bReportFailure, command);
            return reply.Success;
        }

        /// <summary>Asks a running measurement to stop (the measurement's reply then says it was cancelled).</summary>
        public void CancelMeasurement()
        {
            ScanningInstrumentStandIn instrument = _instrument;
            if (instrument != null)
            {
                instrument.Cancel();
            }
        }

        public virtual void Dispose()
        {
            DestroyConnection();
        }

        private InstrumentReply Send(byte[] command)
        {
            // The Capricorn's cancel reaches the instrument while its measurement still holds the line.
            if (ATSIIDriverBase.ReadCommandName(command) == Capricorn.CapricornCommandFactory.CancelMeasurementCommand)
            {
                CancelMeasurement();
                return InstrumentReply.Ok(new byte[0]);
            }
            lock (_commandLock)
            {
                if (_instrument == null || !_isConnected)
                {
                    return InstrumentReply.Failure(ScanningInstrumentStandIn.ErrorNotConnected, "The instrument is not connected.");
                }
                return _instrument.Execute(command);
            }
        }

        private void RaiseEvents(InstrumentReply reply, bool raiseErrors = true, byte[] command = null)
        {
            try
            {
                if (command != null)
                {
                    RaiseFrameworkEvent(new EventByteData(RequestEventId,
                        BitConverter.GetBytes(ScanningInstrumentStandIn.CommandId(command)).Concat(command).ToArray()));
                }
                RaiseFrameworkEvent(new EventByteData(ResponseEventId, reply.Data));
                foreach (EventByteData data in reply.Events.OfType<EventByteData>())
                {
                    RaiseFrameworkEvent(new EventByteData(ResponseEventId, data.Data));
                }
                foreach (Event ev in reply.Events)
                {
                    var errorEvent = ev as ErrorEvent;
                    if (errorEvent != null)
                    {
                        // The Capricorn program reads a failed scan from the reply's status.
                        if (raiseErrors || (reply.IsScanError && !IsCapricornInstrument))
                        {
                            RaiseErrorEvent(errorEvent);
                        }
                    }
                    else if (ev is UserEvent)
                    {
                        RaiseUserEvent((UserEvent)ev);
                    }
                    else if (ev is MessageReceivedEvent)
                    {
                        RaiseMessageReceivedEvent((MessageReceivedEvent)ev);
                    }
                }
            }
            catch (Exception ex)
            {
                ATSIIScanLogger.LogException("A listener of the instrument failed.", ex);
            }
        }
    }
}
