// Replacement for the maker's ATSIICore.Measurement.Capricorn.CapricornConnectionCreator, written from this program's
// calls: connects the Capricorn instrument (named and ported by the Capricorn settings) and reports its optics.
using System;
using ATSIICore.Connection;
using ATSIICore.Connection.Instrument;
using ATSIICore.Errors;
using ATSIICore.Util;

namespace ATSIICore.Measurement.Capricorn
{
    /// <summary>
    /// The Capricorn instrument also serves as the handheld device (spot and paper readings), so
    /// it reports its connection as a handheld's too.
    /// </summary>
    public class CapricornConnectionCreator : IConnectionCreator, IReconnectConnection, IDisconnectConnection, IInstrumentOpticsType,
        global::Handheld.IHandheldConnectionStatus
    {
        private readonly CapricornInstrumentConnectionWrapper _connection;
        private readonly IErrorBroadcaster _errorBroadcaster;
        private readonly CapricornCommandFactory _commands;
        private readonly SimpleResultErrorChecker _errorChecker;
        private readonly IInstrumentOptions _instrumentOptions;
        private readonly IConfigurationSettings _configurationSettings;
        private uint _port;
        private EOpticsType _opticsType = EOpticsType.ONLY_SCATTERED_LIGHT;

        public CapricornConnectionCreator(CapricornInstrumentConnectionWrapper connection, IErrorBroadcaster errorBroadcaster,
            ICapricornCommandFactory commandFactory, SimpleResultErrorChecker errorChecker, IInstrumentOptions instrumentOptions,
            IConfigurationSettings configurationSettings)
        {
            _connection = connection;
            _errorBroadcaster = errorBroadcaster;
            _commands = commandFactory as CapricornCommandFactory ?? new CapricornCommandFactory();
            _errorChecker = errorChecker;
            _instrumentOptions = instrumentOptions;
            _configurationSettings = configurationSettings;
            _port = instrumentOptions.GetCapricornPort();
        }

        public EOpticsType InstrumentOpticsType
        {
            get { return _opticsType; }
        }

        /// <summary>Takes the name and port the connection will use (statusCode 0: ready).</summary>
        public bool CreateConnection(string name, uint port, ref int statusCode)
        {
            _port = port;
            statusCode = 0;
            return !string.IsNullOrEmpty(name);
        }

        /// <summary>Connects and asks the optics; throws ExceptionIntelliTraxConnection when the instrument does not answer.</summary>
        public void EstablishConnection(string name)
        {
            var resources = AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool();
            if (!_connection.Connect(name, _port))
            {
                throw new ExceptionIntelliTraxConnection(resources.GetString("ATS2App.Unable to connect to ethernet instrument!"),
                    string.Format(resources.GetString("Ethernet instrument [{0}] could not be found."), name));
            }
            SimpleResult result = _connection.SendAndReceive(_commands.GetOpticsType, 1, 5000);
            SimpleResultErrorChecker.Error error = _errorChecker.GetError(result);
            if (error != null || result.Response.Length != 1)
            {
                _connection.Disconnect();
                _errorBroadcaster.ClearErrors();
                throw new ExceptionIntelliTraxConnection(
                    resources.GetString("Instrument failed to respond during initialization.  Please retry instrument connection."),
                    error != null ? error.Details : string.Empty);
            }
            _opticsType = (EOpticsType)result.Response[0];
        }

        public string GetConnectionName()
        {
            return _instrumentOptions.GetCapricornName();
        }

        public uint GetEthernetPort()
        {
            return _instrumentOptions.GetCapricornPort();
        }

        public bool IsConnected()
        {
            return _connection.IsConnected();
        }

        public bool Reconnect(string connection, uint uiPort)
        {
            _connection.Disconnect();
            _port = uiPort;
            try
            {
                EstablishConnection(connection);
                return true;
            }
            catch (ExceptionIntelliTraxConnection)
            {
                return false;
            }
        }

        public void Disconnect()
        {
            _connection.Disconnect();
        }

        public void Dispose()
        {
            Disconnect();
        }

        #region Handheld connection

        public bool IsDeviceConnected
        {
            get { return IsConnected(); }
        }

        /// <summary>The instrument reads densities only when the program runs density-only.</summary>
        public bool IsDensityOnlyDevice
        {
            get { return _configurationSettings.IsDensityOnly(); }
        }

        #endregion
    }
}
