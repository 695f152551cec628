// Stand-in for the maker's eXact handheld connection (ATSIICore.Connection.Instrument.InstrumentConnectionAries):
// no device is driven; each scan takes its measurements from a scan file (CSV, format in
// ../ScanFile.cs) in the program's "vsf" folder, and the device's text commands are answered the
// way the program's own code parses the replies.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ATSIICore.Connection.Exact;

namespace ATSIICore.Connection.Instrument
{
    /// <summary>
    /// An eXact device that measures from scan files. StartScan takes the next scan file: the one
    /// the settings name, or else the files of the scan folder one after the other in name order.
    /// The scan of the selected strip (task) is then ready; selecting another strip of the task
    /// list makes that strip's scan ready, once per scan. A missing or malformed file makes
    /// StartScan fail with the error code and text of the problem. The auto scanner's positioning
    /// laser, switched on by LaserOn, stays on until the next scan starts. The device is there while its
    /// scan folder is (removing the folder unplugs it); a connection by name (Open) reaches it
    /// only at this machine's name, as the scanning instrument's.
    /// </summary>
    public class InstrumentConnectionAries : IInstrumentConnectionAries
    {
        /// <summary>
        /// Error codes the stand-in reports.
        /// </summary>
        public const int ErrorNone = 0;
        public const int ErrorScanFileMissing = 0x70;
        public const int ErrorScanFileMalformed = 0x71;
        public const int ErrorNoScanData = 0x72;

        private const string Ok = "OK";

        private readonly object _lock = new object();
        private readonly string _scanFolder;
        private readonly string _scanFile;
        private readonly ExactSwitchPosition _switchPosition;
        private readonly string _model;
        private readonly Dictionary<int, int> _stripPatchCounts = new Dictionary<int, int>();
        private readonly HashSet<int> _deliveredStrips = new HashSet<int>();

        private int _nextFileIndex;
        private int _selectedStrip = 1;
        private ScanFile _currentScan;
        private IList<string> _sets = new List<string>();
        private IList<IList<ScanFilePatch>> _scannedPatches = new List<IList<ScanFilePatch>>();
        private EScanStatus _status = EScanStatus.Idle;
        private int _lastErrorCode;
        private string _lastErrorString = string.Empty;
        private bool _open = true;
        private bool _laserOn;

        public InstrumentConnectionAries() : this(ScanFile.DefaultFolder, string.Empty, ExactSwitchPosition.Filter, "eXact")
        {
        }

        /// <param name="scanFolder">Folder of the scan files.</param>
        /// <param name="scanFile">The one scan file to measure from, or empty to take the folder's
        /// files in turn.</param>
        /// <param name="switchPosition">Position of the device's backing switch.</param>
        /// <param name="model">The model the device reports.</param>
        protected InstrumentConnectionAries(string scanFolder, string scanFile, ExactSwitchPosition switchPosition, string model)
        {
            _scanFolder = ScanFile.ResolveFolder(scanFolder);
            _scanFile = scanFile ?? string.Empty;
            _switchPosition = switchPosition;
            _model = model;
        }

        #region Connection

        /// <summary>
        /// Connected while its scan folder is there (and, once opened by name, that name was this machine's).
        /// </summary>
        public virtual bool IsConnected()
        {
            return _open && Directory.Exists(_scanFolder);
        }

        /// <summary>Connects to the device of that name; false (with the reason as the last error) when it is not there.</summary>
        public bool Open(string name)
        {
            lock (_lock)
            {
                _open = ATSIICore.Measurement.ScanningInstrumentStandIn.IsThisMachine(name);
                SetError(IsConnected() ? ErrorNone : ErrorScanFileMissing, IsConnected() ? string.Empty : string.Format(
                    "No eXact answers at {0} (the device is at this machine's name while its scan folder {1} is there).", name, _scanFolder));
                return IsConnected();
            }
        }

        public virtual bool IsDeviceConnected()
        {
            return IsConnected();
        }

        /// <summary>
        /// No Bluetooth device is reachable; the device is on USB.
        /// </summary>
        public virtual string[] GetAvailableBluetoothDevices()
        {
            return new string[0];
        }

        public int LastErrorCode
        {
            get { lock (_lock) return _lastErrorCode; }
        }

        public string LastErrorString
        {
            get { lock (_lock) return _lastErrorString; }
        }

        public virtual ExactSwitchPosition GetDeviceSwitchPosition()
        {
            return _switchPosition;
        }

        #endregion

        #region Commands

        /// <summary>
        /// Answers the device's text commands. Queries get their value, every other command is
        /// acknowledged.
        /// </summary>
        public virtual string SendCommand(string command)
        {
            string[] words = (command ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            lock (_lock)
            {
                ClearError();
                if (words.Length == 0)
                {
                    return string.Empty;
                }
                switch (Join(words, 3))
                {
                    case "Strip Select StripID":
                        SelectStrip(ParseInt(words, 3, 1));
                        return Ok;
                    case "Strip Set PatchCount":
                        _stripPatchCounts[_selectedStrip] = ParseInt(words, 3, 0);
                        return Ok;
                    case "Strip Get PatchCount":
                        int count;
                        return _stripPatchCounts.TryGetValue(_selectedStrip, out count)
                            ? count.ToString(CultureInfo.InvariantCulture) : "0";
                    case "Device Get Model":
                        return _model;
                }
                switch (Join(words, 2))
                {
                    case "TaskList Delete":
                        _stripPatchCounts.Clear();
                        return Ok;
                    case "TaskListState Get":
                        // The device has no decision buttons; the decision is taken on the PC.
                        return "DecisionIdle";
                }
                switch (words[0])
                {
                    case "AutoScanSheetLength":
                        return FormatSetting("SheetLength");
                    case "AutoScanPatchOffset":
                        return FormatSetting("PatchOffset");
                    case "LaserOn":
                        _laserOn = true;
                        return Ok;
                    case "IsLaserOn":
                        return _laserOn ? "1" : "0";
                }
                return Ok;
            }
        }

        private static string Join(string[] words, int count)
        {
            return words.Length >= count ? string.Join(" ", words, 0, count) : string.Empty;
        }

        private static int ParseInt(string[] words, int index, int defaultValue)
        {
            int value;
            return words.Length > index && int.TryParse(words[index], NumberStyles.Integer, CultureInfo.InvariantCulture, out value)
                ? value : defaultValue;
        }

        private string FormatSetting(string name)
        {
            double value = _currentScan == null ? 0.0 : _currentScan.GetSetting(name, 0.0);
            return value.ToString("0.###", CultureInfo.InvariantCulture);
        }

        #endregion

        #region Scanning

        public virtual bool ConfigureScan(int numberPatches, float patchWidth)
        {
            lock (_lock)
            {
                ClearError();
                _stripPatchCounts[_selectedStrip] = numberPatches;
                return true;
            }
        }

        /// <summary>
        /// Reads the next scan file and makes the selected strip's scan ready.
        /// </summary>
        public virtual bool StartScan(int sheetNumber)
        {
            lock (_lock)
            {
                ClearError();
                _laserOn = false;
                _deliveredStrips.Clear();
                _currentScan = null;
                _scannedPatches = new List<IList<ScanFilePatch>>();
                _sets = new List<string>();
                try
                {
                    _currentScan = ScanFile.Load(NextScanFile());
                }
                catch (FileNotFoundException e)
                {
                    _status = EScanStatus.Error;
                    SetError(ErrorScanFileMissing, e.Message);
                    return false;
                }
                catch (Exception e)
                {
                    // A broken file (content, access) is reported the same way.
                    _status = EScanStatus.Error;
                    SetError(ErrorScanFileMalformed, e.Message);
                    return false;
                }

                if (!_currentScan.GetStrips().Contains(_selectedStrip))
                {
                    _status = EScanStatus.Error;
                    SetError(ErrorNoScanData, string.Format("The scan file {0} holds no patches of strip {1}.",
                        _currentScan.Path, _selectedStrip));
                    return false;
                }
                if (!DeliverStrip(_selectedStrip))
                {
                    return false;
                }
                return true;
            }
        }

        public virtual void AbortScan()
        {
            lock (_lock)
            {
                _currentScan = null;
                _deliveredStrips.Clear();
                _scannedPatches = new List<IList<ScanFilePatch>>();
                _sets = new List<string>();
                _status = EScanStatus.Idle;
            }
        }

        public virtual EScanStatus GetScanStatus()
        {
            lock (_lock)
            {
                return _status;
            }
        }

        public virtual int GetNumberScannedPatches()
        {
            lock (_lock)
            {
                return _scannedPatches.Count;
            }
        }

        public virtual int GetNumberSpectralSets()
        {
            lock (_lock)
            {
                return _sets.Count;
            }
        }

        public virtual string GetSpectralSetDescription(int spectralSet)
        {
            lock (_lock)
            {
                return spectralSet >= 0 && spectralSet < _sets.Count ? _sets[spectralSet] : string.Empty;
            }
        }

        public virtual double[] GetScanData(int patchIndex, int spectralSet)
        {
            lock (_lock)
            {
                if (patchIndex < 0 || patchIndex >= _scannedPatches.Count || spectralSet < 0 || spectralSet >= _sets.Count)
                {
                    throw new ArgumentOutOfRangeException(string.Format(
                        "No scan data for patch {0}, spectral set {1}.", patchIndex, spectralSet));
                }
                string set = _sets[spectralSet];
                ScanFilePatch row = _scannedPatches[patchIndex].First(p => p.Set == set);
                return (double[])row.Spectrum.Clone();
            }
        }

        /// <summary>
        /// Selecting a strip makes its scan ready if the current scan file holds it and it was not
        /// read yet; otherwise the device waits.
        /// </summary>
        private void SelectStrip(int strip)
        {
            _selectedStrip = strip;
            if (_currentScan != null && !_deliveredStrips.Contains(strip) && _currentScan.GetStrips().Contains(strip))
            {
                DeliverStrip(strip);
                return;
            }
            _scannedPatches = new List<IList<ScanFilePatch>>();
            _sets = new List<string>();
            _status = EScanStatus.Idle;
        }

        /// <summary>
        /// Makes the strip's patches the scanned data: in the filter position every measurement
        /// condition of the file, in position 0 the M1 spectra only (or the one condition the file
        /// gives).
        /// </summary>
        private bool DeliverStrip(int strip)
        {
            IList<ScanFilePatch> rows = _currentScan.GetStrip(strip);
            if (rows.Any(r => r.Spectrum == null))
            {
                _status = EScanStatus.Error;
                SetError(ErrorScanFileMalformed, string.Format(
                    "The scan file {0} gives Lab values only; the scanning device needs the 31 reflectances of each patch.",
                    _currentScan.Path));
                return false;
            }

            List<string> sets = rows.Select(r => r.Set).Distinct().ToList();
            if (_switchPosition != ExactSwitchPosition.Filter)
            {
                string set = sets.Contains("M1") ? "M1" : sets.First();
                sets = new List<string> { set };
                rows = rows.Where(r => r.Set == set).ToList();
            }

            _sets = sets;
            _scannedPatches = rows.GroupBy(r => r.Patch).OrderBy(g => g.Key)
                .Select(g => (IList<ScanFilePatch>)g.ToList()).ToList();
            _deliveredStrips.Add(strip);
            _status = EScanStatus.ScanDataReady;
            return true;
        }

        /// <summary>
        /// The scan file of the next scan.
        /// </summary>
        private string NextScanFile()
        {
            if (_scanFile.Length != 0)
            {
                string file = _scanFile.Replace('\\', Path.DirectorySeparatorChar);
                return Path.IsPathRooted(file) ? file : Path.Combine(_scanFolder, Path.GetFileName(file));
            }
            string[] files = ScanFile.ListScanFiles(_scanFolder);
            if (files.Length == 0)
            {
                throw new FileNotFoundException(string.Format("The scan file folder {0} holds no scan file (*{1}).",
                    _scanFolder, ScanFile.Extension));
            }
            string next = files[_nextFileIndex % files.Length];
            _nextFileIndex = (_nextFileIndex + 1) % files.Length;
            return next;
        }

        #endregion

        private void ClearError()
        {
            _lastErrorCode = ErrorNone;
            _lastErrorString = string.Empty;
        }

        private void SetError(int code, string text)
        {
            _lastErrorCode = code;
            _lastErrorString = text;
        }
    }
}
