// Stand-in for the scanning instrument (and the Capricorn instrument) behind ThreadSafeInstrument: no device is
// reached; it answers the commands the way the program's own code parses the answers, and measures from scan files
// (CSV, format in ../Connection/ScanFile.cs) in the program's "vsf" folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using AlraLio.Utility.IniFile;
using AlraLio.Utility.Logging;
using AlraLio.XdsIII;
using ATSIICore.Connection;
using ATSIICore.Driver.Commands;

namespace ATSIICore.Measurement
{
    /// <summary>
    /// Settings: the instrument settings file (ATSIIInst.ini), section [Virtual Scanning Instrument]:
    ///   ScanFolder=vsf        folder of the scan files (relative: under the working folder)
    ///   ScanFile=             one scan file to measure from every time; empty: the folder's files in turn
    ///   PatchWidth=5          width of a patch in mm, PatchOffset (mm from the sheet edge to the first
    ///                         patch) and SheetLength (mm) may also be given in a scan file
    ///   Polarized=            1: the optics have a polarizing filter (default: the system setting)
    ///   Aperture=SmallMx      the optics' aperture (an EApertureSize name)
    ///   LastCalibration=      written by the calibration: when it last ran (yyyy-MM-dd HH:mm:ss)
    ///   PausePerRepeatMs=     the time the head takes over one repeat of the colour bar (ms): a scan
    ///                         measures repeat by repeat and can be cancelled between two
    ///   StationButtonFile=    a file name: when a file of that name appears in the scan folder, the
    ///                         instrument takes it away and its station button is pushed
    /// Its firmware switches the vacuum off after each measurement (when the solenoid is released)
    /// unless the program shuts it down itself (PressTool.ini [Vacuum] AutoVacuumShutdownModeEnabled=1).
    /// The instrument lives on this machine: it answers to localhost, a loopback address or this
    /// machine's name, on any port, while its scan folder is there (removing the folder unplugs it:
    /// it no longer answers, not even the keep-alive).
    /// A command it does not know, or a scan it can't make, fails with an instrument error (an
    /// ErrorEvent of id 1000 whose description is the error code, as the program's error receiver
    /// reads it), and the reply's status is that code.
    /// </summary>
    internal partial class ScanningInstrumentStandIn
    {
        public const string Section = "Virtual Scanning Instrument";

        /// <summary>The id of an instrument error event (ReceiverError's INSTRUMENT_ERROR).</summary>
        public const uint InstrumentErrorEventId = 1000;

        // Instrument error codes (the program's ITrax error strings).
        public const uint ErrorCommandNotSupported = 4097;
        public const uint ErrorCannotConnect = 8194;
        public const uint ErrorNotConnected = 8192;
        public const uint ErrorScanData = 16647;
        public const uint ErrorMeasurementCancelled = 0x2006;

        private const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        private readonly IINIFile _settings;
        private readonly bool _defaultPolarized;
        private readonly string _scanFolder;
        private readonly string _scanFile;
        private int _nextFileIndex;
        private volatile bool _cancelRequested;
        private bool _vacuumOn;
        private readonly bool _firmwareShutsVacuumOff;

        public ScanningInstrumentStandIn(string settingsFile, bool defaultPolarized)
        {
            _settings = INIFileFactory.CreateSpecifiedDirectoryINIFile(Path.GetDirectoryName(settingsFile), Path.GetFileName(settingsFile));
            _defaultPolarized = defaultPolarized;
            _scanFolder = ScanFile.ResolveFolder(_settings.GetString(Section, "ScanFolder", ScanFile.DefaultFolder));
            _scanFile = _settings.GetString(Section, "ScanFile", string.Empty);
            _firmwareShutsVacuumOff = !INIFileFactory.CreateSpecifiedDirectoryINIFile(Path.GetDirectoryName(settingsFile), "PressTool.ini")
                .GetBool("Vacuum", "AutoVacuumShutdownModeEnabled", false);
        }

        public bool IsOpen { get; private set; }

        /// <summary>Opens the instrument if the name is this machine's and the instrument is there (its scan folder).</summary>
        public bool Open(string name)
        {
            IsOpen = IsThisMachine(name) && Directory.Exists(_scanFolder);
            return IsOpen;
        }

        public void Close()
        {
            IsOpen = false;
        }

        /// <summary>Asks a running measurement to stop.</summary>
        public void Cancel()
        {
            _cancelRequested = true;
        }

        /// <summary>Runs one command; the reply's events are raised by the connection after the reply is in.</summary>
        public InstrumentReply Execute(byte[] command)
        {
            if (!IsOpen || !Directory.Exists(_scanFolder))
            {
                IsOpen = false;
                return InstrumentReply.Failure(ErrorNotConnected, "The instrument is not connected (its scan folder " + _scanFolder + " is gone).");
            }
            string name = ATSIIDriverBase.ReadCommandName(command);
            try
            {
                switch (name)
                {
                    case CommandGetInstrumentOEMType.Name:
                        // Not an instrument of either maker: no OEM.
                        return InstrumentReply.Ok(new byte[] { 0 });
                    case CommandGetFirmwareVersion.Name:
                        return InstrumentReply.Ok(Encoding.ASCII.GetBytes(GetFirmwareVersion(ATSIIDriverBase.ReadTextParameter(command))));
                    case CommandGetBootErrors.Name:
                        return InstrumentReply.Ok(BitConverter.GetBytes((ushort)0));
                    case CommandGetInstrumentType.Name:
                        // A spectrophotometer (it also reads densities).
                        return InstrumentReply.Ok(new byte[] { 2 });
                    case CommandGetIsOpticsTypeValid.Name:
                        return InstrumentReply.Ok(new byte[] { 1 });
                    case CommandIsPolarized.Name:
                        return InstrumentReply.Ok(new[] { IsPolarized() ? (byte)1 : (byte)0 });
                    case CommandGetApertureSize.Name:
                        return InstrumentReply.Ok(BitConverter.GetBytes((short)GetAperture()));
                    case CommandQueryCenterWavelengths.Name:
                        return InstrumentReply.Ok(GetCenterWavelengths());
                    case CommandTimeStamp.Name:
                        return InstrumentReply.Ok(BitConverter.GetBytes(GetLastCalibration().Ticks));
                    case CommandStartCal.Name:
                        return Calibrate(ATSIIDriverBase.ReadParameters(command));
                    case CommandLEDReset.Name:
                    // The job's paper for D65 (sent before each scan): the stand-in measures from files and keeps none.
                    case ATSII.Driver.Commands.CommandSetD65Paper.COMMAND_NAME:
                        return InstrumentReply.Ok(new byte[0]);
                    case DriverCommand.EnableVacuumSolenoid:
                        if (_firmwareShutsVacuumOff && ATSIIDriverBase.ReadParameters(command)[0] == 0)
                        {
                            SetVacuum(new byte[0]);
                        }
                        return InstrumentReply.Ok(new byte[0]);
                    case DriverCommand.KeepAlive:
                        return KeepAlive();
                    case DriverCommand.EnableVacuum:
                        SetVacuum(ATSIIDriverBase.ReadParameters(command));
                        return InstrumentReply.Ok(new byte[0]);
                    case CommandCalibrationCheck.Name:
                        return CalibrationCheck(ATSIIDriverBase.ReadTextParameter(command));
                    case NetProfilerCommand:
                        return NetProfiler(ATSIIDriverBase.ReadTextParameter(command));
                    default:
                        return ExecuteMeasurementCommand(name, command);
                }
            }
            catch (Exception ex)
            {
                ATSIIScanLogger.LogException(string.Format("The instrument failed on the command {0}.", name), ex);
                return InstrumentReply.Failure(ErrorScanData, ex.Message);
            }
        }

        /// <summary>
        /// The instrument's command id of a command (the ids the program's packet receivers know:
        /// the colour bar measurement measures with the patch mask, 0x805A), 0 for the others.
        /// </summary>
        public static ushort CommandId(byte[] command)
        {
            switch (ATSIIDriverBase.ReadCommandName(command))
            {
                case "ColorbarRecognition":
                    return 0x805A;
                case CommandQueryCenterWavelengths.Name:
                    return 0x81;
                case CommandGetIsOpticsTypeValid.Name:
                    return 0xB0;
                case CommandGetInstrumentType.Name:
                    return 0x8068;
                default:
                    return 0;
            }
        }

        /// <summary>What the instrument tells on connecting: its optics (0xB0: polarized, aperture) and density filter (0xBC: the status it reads).</summary>
        public IEnumerable<KeyValuePair<ushort, byte[]>> Handshake()
        {
            yield return new KeyValuePair<ushort, byte[]>(0xB0, new[] { IsPolarized() ? (byte)1 : (byte)0, (byte)GetAperture() });
            yield return new KeyValuePair<ushort, byte[]>(0xBC, BitConverter.GetBytes((int)InstrumentDensityStatus));
        }

        /// <summary>The next scan file: the one the settings name, else the folder's files in turn.</summary>
        protected ScanFile LoadNextScan()
        {
            _cancelRequested = false;
            string path;
            if (_scanFile.Length != 0)
            {
                string file = _scanFile.Replace('\\', Path.DirectorySeparatorChar);
                path = Path.IsPathRooted(file) ? file : Path.Combine(_scanFolder, Path.GetFileName(file));
            }
            else
            {
                string[] files = ScanFile.ListScanFiles(_scanFolder);
                if (files.Length == 0)
                {
                    throw new FileNotFoundException(string.Format("The scan file folder {0} holds no scan file (*{1}).", _scanFolder, ScanFile.Extension));
                }
                path = files[_nextFileIndex % files.Length];
                _nextFileIndex = (_nextFileIndex + 1) % files.Length;
            }
            ATSIIScanLogger.LogEvent("The instrument measures from the scan file " + path);
            return ScanFile.Load(path);
        }

        protected bool CancelRequested
        {
            get { return _cancelRequested; }
        }

        protected double GetPatchWidth(ScanFile scan)
        {
            return scan.GetSetting("PatchWidth", _settings.GetDouble(Section, "PatchWidth", 5.0));
        }

        protected bool IsPolarized()
        {
            return _settings.GetBool(Section, "Polarized", _defaultPolarized);
        }

        private const string NetProfilerCommand = "NetProfiler";

        // NETPROFILER_STATUS: SUCCESS 0x200, FAILED 0x201.
        private static InstrumentReply NetProfiler(string parameter)
        {
            if (parameter.StartsWith("Properties", StringComparison.Ordinal))
            {
                return new InstrumentReply(true, 0x200, Encoding.ASCII.GetBytes("NONE"), null);
            }
            if (parameter.StartsWith("Enable", StringComparison.Ordinal))
            {
                return new InstrumentReply(true, 0x200, new byte[0], null);
            }
            // There is no NetProfiler on this instrument to scan with.
            return new InstrumentReply(true, 0x201, new byte[0], null);
        }

        private static string GetFirmwareVersion(string part)
        {
            return part + " v16.0";
        }

        private int GetAperture()
        {
            string name = _settings.GetString(Section, "Aperture", "SmallMx").Trim();
            string[] names = { "INVALID", "MEDIUM", "SMALL", "DP", "MediumMx", "SmallMx" };
            int index = Array.FindIndex(names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            return index < 0 ? 5 : index;
        }

        private static byte[] GetCenterWavelengths()
        {
            var bytes = new byte[ScanFile.NumberOfWavelengths * sizeof(double)];
            for (int i = 0; i < ScanFile.NumberOfWavelengths; i++)
            {
                BitConverter.GetBytes(400.0 + 10.0 * i).CopyTo(bytes, i * sizeof(double));
            }
            return bytes;
        }

        private DateTime GetLastCalibration()
        {
            DateTime time;
            return DateTime.TryParseExact(_settings.GetString(Section, "LastCalibration", string.Empty), DateFormat,
                CultureInfo.InvariantCulture, DateTimeStyles.None, out time) ? time : DateTime.MinValue;
        }

        /// <summary>The vacuum motor follows the command; each change is written to the instrument log.</summary>
        private void SetVacuum(byte[] parameters)
        {
            bool on = parameters.Length > 0 && parameters[0] != 0;
            if (on != _vacuumOn)
            {
                ATSIIScanLogger.LogEvent(on ? "The instrument's vacuum is on." : "The instrument's vacuum is off.");
                ATSIIScanLogger.FlushLogger();
            }
            _vacuumOn = on;
        }

        /// <summary>The keep-alive's answer; the station button is pushed when its file has appeared in the scan folder.</summary>
        private InstrumentReply KeepAlive()
        {
            string name = _settings.GetString(Section, "StationButtonFile", string.Empty).Trim();
            string file = name.Length == 0 ? null : Path.Combine(_scanFolder, name);
            if (file == null || !File.Exists(file))
            {
                return InstrumentReply.Ok(new byte[0]);
            }
            File.Delete(file);
            ATSIIScanLogger.LogEvent("The instrument's station button was pushed.");
            return InstrumentReply.Ok(new byte[0], new List<Event>
            {
                new UserEvent((uint)ATSIICore.Errors.PressToolUIEnum.W_P30V_START_BUTTON_MESSAGE, 0, "Station button", "ScanningInstrumentStandIn", 0)
            });
        }

        private InstrumentReply Calibrate(byte[] parameters)
        {
            DateTime time = parameters.Length >= sizeof(long) ? new DateTime(BitConverter.ToInt64(parameters, 0)) : DateTime.Now;
            _settings.SetValue(Section, "LastCalibration", time.ToString(DateFormat, CultureInfo.InvariantCulture));
            return InstrumentReply.Ok(new byte[0]);
        }

        internal static bool IsThisMachine(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            name = name.Trim();
            if (string.Equals(name, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(name, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
                || name == ".")
            {
                return true;
            }
            IPAddress address;
            return IPAddress.TryParse(name, out address) && IPAddress.IsLoopback(address);
        }
    }

    /// <summary>The instrument's answer to one command, and the events it raises after it.</summary>
    internal sealed class InstrumentReply
    {
        public InstrumentReply(bool success, uint status, byte[] data, IList<Event> events)
        {
            Success = success;
            Status = status;
            Data = data ?? new byte[0];
            Events = events ?? new List<Event>();
        }

        public bool Success { get; private set; }

        public uint Status { get; private set; }

        public byte[] Data { get; private set; }

        public IList<Event> Events { get; private set; }

        public static InstrumentReply Ok(byte[] data)
        {
            return new InstrumentReply(true, 0, data, null);
        }

        public static InstrumentReply Ok(byte[] data, IList<Event> events)
        {
            return new InstrumentReply(true, 0, data, events);
        }

        /// <summary>A failed command: the status is the error code, and an instrument error event carries it.</summary>
        public static InstrumentReply Failure(uint errorCode, string detail)
        {
            ATSIIScanLogger.LogWarning(string.Format("Instrument error {0}: {1}", errorCode, detail));
            var events = new List<Event>
            {
                new ErrorEvent(ScanningInstrumentStandIn.InstrumentErrorEventId, 0,
                    errorCode.ToString(CultureInfo.InvariantCulture), "ScanningInstrumentStandIn", 0)
            };
            return new InstrumentReply(false, errorCode, new byte[0], events);
        }

        /// <summary>
        /// A scan the instrument could not make (no or a broken scan file): it fails as Failure does,
        /// and the instrument reports it as an error event whether or not the sender of the command
        /// reports failed commands (the measurement commands are sent without).
        /// </summary>
        public static InstrumentReply ScanFailure(uint errorCode, string detail)
        {
            InstrumentReply reply = Failure(errorCode, detail);
            reply.IsScanError = true;
            return reply;
        }

        /// <summary>True for a ScanFailure: its error event reaches the error listeners in any case.</summary>
        public bool IsScanError { get; private set; }
    }
}
