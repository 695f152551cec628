// Replacement for the maker's ATSIICore.Measurement.ZoneControl.ExactScanConnectionCreator, written from this program's
// calls: the connection of the ZoneControl application's eXact (or auto scan) device.
using System;
using System.Globalization;
using ATSIICore.Connection.Exact;
using ATSIICore.Connection.Instrument;
using ATSIICore.Util;

namespace ATSIICore.Measurement.ZoneControl
{
    /// <summary>
    /// The device is reached through its connection object; once it is established, a keep-alive
    /// watches it and tells the disconnect listeners when it is lost.
    /// </summary>
    public class ExactScanConnectionCreator : IConnectionCreator, IReconnectConnection, IDisconnectConnection, IInstrumentDisconnect,
        IKeepAliveStopper, global::Handheld.IHandheldConnectionStatus
    {
        private const uint DefaultPort = 4900;

        private readonly IInstrumentConnectionAries _connection;
        private readonly IInstrumentOptions _instrumentOptions;
        private readonly ExactKeepAliveTimer _keepAliveTimer;
        private event InstrumentDisconnectDelegate InstrumentDisconnected;

        public ExactScanConnectionCreator(IInstrumentConnectionAries connection, IInstrumentOptions instrumentOptions, ExactKeepAliveTimer keepAliveTimer)
        {
            _connection = connection;
            _instrumentOptions = instrumentOptions;
            _keepAliveTimer = keepAliveTimer;
            _keepAliveTimer.DeviceLost += OnDeviceLost;
        }

        public bool CreateConnection(string name, uint port, ref int statusCode)
        {
            statusCode = 0;
            return _connection != null;
        }

        /// <summary>Throws InstrumentConnectionException when the device does not answer.</summary>
        public void EstablishConnection(string name)
        {
            var device = _connection as InstrumentConnectionAries;
            if (device != null ? !device.Open(name) : !_connection.IsConnected())
            {
                var resources = AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool();
                throw new InstrumentConnectionException(resources.GetString("ATS2App.Unable to connect to ethernet instrument!"),
                    _connection.LastErrorString);
            }
            _keepAliveTimer.Start(_connection);
        }

        public string GetConnectionName()
        {
            return _instrumentOptions.GetInstrumentName();
        }

        public uint GetEthernetPort()
        {
            uint port;
            return uint.TryParse(_instrumentOptions.GetInstrumentPort(), NumberStyles.Integer, CultureInfo.InvariantCulture, out port)
                ? port : DefaultPort;
        }

        public bool IsConnected()
        {
            return _connection.IsConnected();
        }

        public bool Reconnect(string connection, uint uiPort)
        {
            try
            {
                EstablishConnection(connection);
                return true;
            }
            catch (InstrumentConnectionException)
            {
                return false;
            }
        }

        public void Disconnect()
        {
            _keepAliveTimer.Stop();
        }

        public void AddInstrumentDisconnectListener(InstrumentDisconnectDelegate del)
        {
            InstrumentDisconnected += del;
        }

        public bool StopKeepAlive()
        {
            _keepAliveTimer.Stop();
            return true;
        }

        public bool IsDeviceConnected
        {
            get { return _connection.IsDeviceConnected(); }
        }

        /// <summary>An eXact measures spectra.</summary>
        public bool IsDensityOnlyDevice
        {
            get { return false; }
        }

        public void Dispose()
        {
            _keepAliveTimer.Stop();
        }

        private void OnDeviceLost()
        {
            InstrumentDisconnectDelegate handler = InstrumentDisconnected;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
