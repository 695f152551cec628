// Replacement for the maker's ATSIICore.Connection.Handheld.HandheldConnectionModel, written from this program's calls.
using AlraLio.Utility.Application;
using AlraLio.Utility.SystemConfiguration;
using ATSIICore.Connection.Exact;
using ATSIICore.Measurement.ZoneControl.ZonePositionHandler;
using ATSIICore.Util;
using Handheld;

namespace ATSIICore.Connection.Handheld
{
    /// <summary>
    /// What the handheld connection dialog works on: the handheld manager (connect, disconnect,
    /// state), the way the handheld is reached (USB or a Bluetooth device, kept in the instrument
    /// settings) and the eXact device for calibration.
    /// </summary>
    public class HandheldConnectionModel
    {
        private readonly SerialPortSystemInfoDefaults _serialPortDefaults;
        private readonly HandheldDeviceManager _deviceManager;
        private readonly IHandheldConnectionStatus _connectionStatus;
        private readonly string _instrumentName;
        private readonly SerialPortCommunicationHandler _communicationHandler;
        private readonly IInstrumentOptions _instrumentOptions;
        private readonly IBluetoothSystemInfo _bluetoothSystemInfo;
        private readonly EApplicationType _applicationType;

        public HandheldConnectionModel(SerialPortSystemInfoDefaults serialPortDefaults, HandheldDeviceManager deviceManager,
            string instrumentName, IHandheldConnectionStatus connectionStatus, SerialPortCommunicationHandler communicationHandler,
            IInstrumentOptions instrumentOptions, IBluetoothSystemInfo bluetoothSystemInfo, EApplicationType applicationType)
        {
            _serialPortDefaults = serialPortDefaults;
            _deviceManager = deviceManager;
            _instrumentName = instrumentName;
            _connectionStatus = connectionStatus;
            _communicationHandler = communicationHandler;
            _instrumentOptions = instrumentOptions;
            _bluetoothSystemInfo = bluetoothSystemInfo;
            _applicationType = applicationType;
        }

        public bool IsConnected
        {
            get { return _connectionStatus.IsDeviceConnected; }
        }

        public IInstrumentOptions InstrumentOptions
        {
            get { return _instrumentOptions; }
        }

        public string[] GetAvailableBluetoothDevices()
        {
            return _bluetoothSystemInfo == null ? new string[0] : _bluetoothSystemInfo.GetAvailableBluetoothDevices();
        }

        /// <summary>
        /// Connects the handheld again the way the settings say; true when it is connected.
        /// </summary>
        public bool Connect()
        {
            _deviceManager.Initialize();
            return _connectionStatus.IsDeviceConnected;
        }

        public void Disconnect()
        {
            _deviceManager.UpdateConnectionStatus(false);
        }

        /// <summary>
        /// Whether the connected handheld is calibrated from the program (an eXact).
        /// </summary>
        public bool CanCalibrate
        {
            get { return HandheldDeviceFactory.GetDeviceExact() != null; }
        }

        public bool Calibrate()
        {
            IInstrumentConnectionAries device = HandheldDeviceFactory.GetDeviceExact();
            return device != null && new ExactCalibrate(device).Calibrate();
        }
    }
}
