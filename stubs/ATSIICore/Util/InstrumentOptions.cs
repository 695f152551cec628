// Replacement for the maker's ATSIICore.Util.InstrumentOptions, written from this program's calls.
using System;
using System.Globalization;
using System.IO;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.IniFile;
using AlraLio.Utility.Logging;
using ATSII.Handheld;
using ATSII.Logger;
using ATSIICore.Measurement;
using ColorBar;

namespace ATSIICore.Util
{
    /// <summary>
    /// The instrument settings, kept in ATSIIInst.ini in the program's ini folder: names and ports
    /// of the instruments (a name that points at this machine by default), the handheld, the
    /// tolerances of the pattern recognition, the calibration spaces last used and the files the
    /// instrument logs a scan to. Values are read from the file each time they are asked for.
    /// </summary>
    public class InstrumentOptions : IInstrumentOptions, IRecognitionColorTolerances, IInstrumentCalSpaceOptions,
        IScanFileOutput, ICBRLogFileOutput, IScanFilePrefixOutput, IProfileLogFileOutput
    {
        public const string IniFileName = "ATSIIInst.ini";

        private const string Instrument = "Instrument";
        private const string Capricorn = "Capricorn";
        private const string Handheld = "Handheld";
        private const string Measurement = "Measurement";
        private const string Recognition = "Recognition";
        private const string Calibration = "Calibration";
        private const string Logging = "Logging";

        private const string ScanFileOutputSpec = "ScanFileOutputSpec";
        private const string ScanFilePrefixOutputSpec = "ScanFilePrefixOutputSpec";
        private const string CBRLogFileOutputSpec = "CBRLogFileOutputSpec";
        private const string ProfileLogFileOutputSpec = "ProfileLogFileOutputSpec";

        private readonly INIFileFactory _iniFileFactory;
        private readonly IFormattedINIFile _iniFile;

        public InstrumentOptions(INIFileFactory iniFileFactory)
        {
            _iniFileFactory = iniFileFactory;
            _iniFile = iniFileFactory.CreateINIFile(IniFileName);
        }

        /// <summary>
        /// For mocks only.
        /// </summary>
        protected InstrumentOptions()
        {
        }

        /// <summary>
        /// The instrument settings file itself, which the instrument connection is opened with.
        /// </summary>
        public virtual string GetAtsiiInst()
        {
            return Path.Combine(_iniFileFactory.GetFileLocationHelper().GetIniFileDirectory(), IniFileName);
        }

        #region Instruments

        public virtual string GetInstrumentName()
        {
            return _iniFile.GetString(Instrument, "Name", "localhost");
        }

        public virtual void SetInstrumentName(string instrumentName)
        {
            _iniFile.SetValue(Instrument, "Name", instrumentName ?? string.Empty);
        }

        public virtual string GetInstrumentPort()
        {
            return _iniFile.GetString(Instrument, "Port", "4900");
        }

        public virtual void SetInstrumentPort(int port)
        {
            _iniFile.SetValue(Instrument, "Port", port.ToString(CultureInfo.InvariantCulture));
        }

        public virtual string GetCapricornName()
        {
            return _iniFile.GetString(Capricorn, "Name", "localhost");
        }

        public virtual void SetCapricornInstrumentName(string instrumentName)
        {
            _iniFile.SetValue(Capricorn, "Name", instrumentName ?? string.Empty);
        }

        public virtual uint GetCapricornPort()
        {
            uint port;
            return uint.TryParse(_iniFile.GetString(Capricorn, "Port", string.Empty), NumberStyles.Integer,
                CultureInfo.InvariantCulture, out port) ? port : 4900;
        }

        public virtual void SetCapricornPort(int port)
        {
            _iniFile.SetValue(Capricorn, "Port", port.ToString(CultureInfo.InvariantCulture));
        }

        #endregion

        #region Handheld

        public virtual EHandheldType GetHandheldModel()
        {
            EHandheldType model;
            return Enum.TryParse(_iniFile.GetString(Handheld, "Model", string.Empty).Trim(), true, out model)
                ? model : EHandheldType.eHT_ExactIn;
        }

        public virtual bool GetIsHandheldSpectroEye()
        {
            return _iniFile.GetBool(Handheld, "SpectroEye", false);
        }

        public virtual bool ConnectHandheldThroughUSB()
        {
            return _iniFile.GetBool(Handheld, "ConnectThroughUSB", true);
        }

        public virtual void SetConnectHandheldThroughUSB(bool throughUSB)
        {
            _iniFile.SetValue(Handheld, "ConnectThroughUSB", throughUSB ? "1" : "0");
        }

        public virtual string GetHandheldBluetoothIdentifier()
        {
            return _iniFile.GetString(Handheld, "BluetoothIdentifier", string.Empty);
        }

        public virtual void SetHandheldBluetoothIdentifier(string identifier)
        {
            _iniFile.SetValue(Handheld, "BluetoothIdentifier", identifier ?? string.Empty);
        }

        #endregion

        #region Measurement

        public virtual bool GetFootPedalStartsVaccumOnly()
        {
            return _iniFile.GetBool(Measurement, "FootPedalStartsVacuumOnly", false);
        }

        public virtual EAlignment GetForceAlignmentSetting()
        {
            EAlignment alignment;
            return Enum.TryParse(_iniFile.GetString(Measurement, "ForceAlignment", string.Empty).Trim(), true, out alignment)
                ? alignment : EAlignment.Auto;
        }

        public virtual double GetSolidBarSampleRateSamplePerMS()
        {
            return GetDouble(Measurement, "SolidBarSampleRateSamplePerMS", 2.0);
        }

        public virtual double GetSolidBarScanSpeedMMPerS()
        {
            return GetDouble(Measurement, "SolidBarScanSpeedMMPerS", 100.0);
        }

        public virtual bool IsPolarizedSystem()
        {
            return _iniFile.GetBool(Measurement, "PolarizedSystem", false);
        }

        /// <summary>
        /// How many patches a centred colour bar may be found off its expected place.
        /// </summary>
        public virtual int GetMaxAllowedCenterPatchShift()
        {
            return _iniFile.GetInt(Recognition, "MaxAllowedCenterPatchShift", 2);
        }

        #endregion

        #region Recognition tolerances

        public virtual double GetHueTolerance()
        {
            return GetDouble(Recognition, "HueTolerance", 30.0);
        }

        public virtual double GetAChromaTolerance()
        {
            return GetDouble(Recognition, "AChromaTolerance", 10.0);
        }

        public virtual double GetLTolerance()
        {
            return GetDouble(Recognition, "LTolerance", 25.0);
        }

        public virtual double GetMaxEndOfExactScanDeltaE()
        {
            return GetDouble(Recognition, "MaxEndOfExactScanDeltaE", 10.0);
        }

        public virtual double GetExactDudDetectionMaxDeltaE()
        {
            return GetDouble(Recognition, "ExactDudDetectionMaxDeltaE", 20.0);
        }

        #endregion

        #region Calibration space

        public virtual ECalSpaceType GetCalSpaceStandardType()
        {
            return GetCalSpace("CalSpaceStandardType");
        }

        public virtual void SetCalSpaceStandardType(ECalSpaceType calSpaceType)
        {
            _iniFile.SetValue(Calibration, "CalSpaceStandardType", calSpaceType.ToString());
        }

        public virtual ECalSpaceType GetITXCalSpaceStandardType()
        {
            return GetCalSpace("ITXCalSpaceStandardType");
        }

        public virtual void SetITXCalSpaceStandardType(ECalSpaceType calSpaceType)
        {
            _iniFile.SetValue(Calibration, "ITXCalSpaceStandardType", calSpaceType.ToString());
        }

        private ECalSpaceType GetCalSpace(string key)
        {
            ECalSpaceType calSpace;
            return Enum.TryParse(_iniFile.GetString(Calibration, key, string.Empty).Trim(), true, out calSpace)
                ? calSpace : ECalSpaceType.XRGA;
        }

        #endregion

        #region Log files

        public virtual bool ShouldCreateBinFiles()
        {
            return _iniFile.GetBool(Logging, "CreateBinFiles", false);
        }

        public virtual bool ShouldCreateScanFile()
        {
            return _iniFile.GetBool(Logging, "CreateScanFile", false);
        }

        public virtual void SetScanFileOutputSpec(string fileSpec)
        {
            _iniFile.SetValue(Logging, ScanFileOutputSpec, fileSpec);
        }

        public virtual void SetScanFilePrefixOutputSpec(string fileSpec)
        {
            _iniFile.SetValue(Logging, ScanFilePrefixOutputSpec, fileSpec);
        }

        public virtual void SetCBRLogFileOutputSpec(string fileSpec)
        {
            _iniFile.SetValue(Logging, CBRLogFileOutputSpec, fileSpec);
        }

        public virtual void SetProfileLogFileOutputSpec(string fileSpec)
        {
            _iniFile.SetValue(Logging, ProfileLogFileOutputSpec, fileSpec);
        }

        /// <summary>
        /// Empties the scan file specs (the plain and the prefixed one) so the next session does
        /// not write into this session's files.
        /// </summary>
        public virtual void RemoveScanFileOutputSpec()
        {
            _iniFile.SetValue(Logging, ScanFileOutputSpec, string.Empty);
            _iniFile.SetValue(Logging, ScanFilePrefixOutputSpec, string.Empty);
        }

        public virtual void RemoveCBRLogFileOutputSpec()
        {
            _iniFile.SetValue(Logging, CBRLogFileOutputSpec, string.Empty);
        }

        public virtual void RemoveProfileLogFileOutputSpec()
        {
            _iniFile.SetValue(Logging, ProfileLogFileOutputSpec, string.Empty);
        }

        #endregion

        private double GetDouble(string section, string key, double defaultValue)
        {
            double value;
            string text = _iniFile.GetString(section, key, null);
            return text != null && double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                ? value : defaultValue;
        }
    }
}
