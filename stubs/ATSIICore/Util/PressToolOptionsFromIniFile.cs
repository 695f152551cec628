// Replacement for the maker's ATSIICore.Util.PressToolOptionsFromIniFile, written from this program's calls.
using System;
using System.Globalization;
using System.IO;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.FileIO;
using AlraLio.Utility.IniFile;
using ATSII.View.JobSetup;
using ATSIICore.Connection;
using ATSIICore.JobList;

namespace ATSIICore.Util
{
    /// <summary>
    /// The press tool's own settings, read from and written to PressTool.ini in the program's ini
    /// folder. Every value is read from the file when it is asked for, so an edit of the file is
    /// seen without a restart. A key that is missing or unreadable gives its default.
    /// </summary>
    public class PressToolOptionsFromIniFile : IPressToolOptions, IRunToNumbersOptions, IMeasurementOptions,
        IExternalJobOptions, IInkShiftOptions, ISolrerexOptions, IJobRemoveOptions
    {
        public const string IniFileName = "PressTool.ini";

        private const string General = "General";
        private const string Measurement = "Measurement";
        private const string DeltaE = "DeltaE";
        private const string SheetAlignment = "Sheet Alignment";
        private const string ManualTracking = "Manual Tracking";
        private const string RunToNumbers = "Run To Numbers";
        private const string ExternalJobs = "External Jobs";
        private const string ExternalApplication = "External Application";
        private const string Printing = "Printing";
        private const string Vacuum = "Vacuum";
        private const string MinusPaper = "Minus Paper";

        private readonly IFormattedINIFile _iniFile;

        public PressToolOptionsFromIniFile(INIFileFactory iniFileFactory)
            : this(iniFileFactory.CreateINIFile(IniFileName))
        {
        }

        private PressToolOptionsFromIniFile(IFormattedINIFile iniFile)
        {
            _iniFile = iniFile;
        }

        /// <summary>
        /// For mocks only.
        /// </summary>
        protected PressToolOptionsFromIniFile()
        {
        }

        /// <summary>
        /// Reads PressTool.ini from the current working directory instead of the ini folder.
        /// </summary>
        public static PressToolOptionsFromIniFile FromCurrentDirectory()
        {
            return new PressToolOptionsFromIniFile(
                INIFileFactory.CreateSpecifiedDirectoryINIFile("", Path.Combine(Directory.GetCurrentDirectory(), IniFileName)));
        }

        #region General

        public virtual bool BarcodeRequired
        {
            get { return GetBool(General, "BarcodeRequired", false); }
        }

        public virtual bool ForceRecognitionScan
        {
            get { return GetBool(Measurement, "ForceRecognitionScan", false); }
        }

        public virtual bool GetAlwaysUseJobPaperForCalculations()
        {
            return GetBool(Measurement, "AlwaysUseJobPaperForCalculations", false);
        }

        public virtual int GetMaximumSheetsAllowedInJobPerSide()
        {
            return GetInt(General, "MaximumSheetsAllowedInJobPerSide", 500);
        }

        public virtual int GetNumberOfVisibleGraphs()
        {
            return GetInt(General, "NumberOfVisibleGraphs", 4);
        }

        public virtual bool GetIsRenamingHandheldScanAllowed()
        {
            return GetBool(General, "RenamingHandheldScanAllowed", true);
        }

        public virtual bool GetGenerateProfilingStatisticsFile()
        {
            return GetBool(General, "GenerateProfilingStatisticsFile", false);
        }

        public virtual bool IsG7JobSubstrateCompEnabled()
        {
            return GetBool(General, "G7JobSubstrateCompEnabled", false);
        }

        public virtual bool IsNetProfilerEnabled()
        {
            return GetBool(General, "NetProfilerEnabled", false);
        }

        public virtual bool DisableDeleteBarcodedSheets
        {
            get { return GetBool(General, "DisableDeleteBarcodedSheets", false); }
        }

        public virtual bool DisableDeleteSheetButton
        {
            get { return GetBool(General, "DisableDeleteSheetButton", false); }
        }

        public virtual bool OkToRemoveJob
        {
            get { return GetBool(General, "OkToRemoveJob", true); }
        }

        /// <summary>
        /// The argument is the answer when the file does not say: Belrero jobs shift their inks by
        /// default, other jobs don't.
        /// </summary>
        public virtual bool GetInkBumpEnabled(bool defaultValue)
        {
            return GetBool(General, "InkBumpEnabled", defaultValue);
        }

        #endregion

        #region Measurement

        public virtual EScanningDeviceType GetScanningDeviceType()
        {
            return GetEnum(Measurement, "ScanningDeviceType", EScanningDeviceType.DIALOG);
        }

        public virtual ECalSpaceType GetCalSpaceTypeSystemSetting()
        {
            return GetEnum(Measurement, "CalSpaceType", ECalSpaceType.XRGA);
        }

        public virtual DeviceMeasurementCondition GetSystemColorimetricMeasurementCondition()
        {
            return GetEnum(Measurement, "ColorimetricMeasurementCondition", DeviceMeasurementCondition.M0);
        }

        public virtual DeviceMeasurementCondition GetSystemDensitometricMeasurementCondition()
        {
            return GetEnum(Measurement, "DensitometricMeasurementCondition", DeviceMeasurementCondition.M0);
        }

        public virtual bool GetVerifyColorbarAlignmetInMakeReadyMode()
        {
            return GetBool(Measurement, "VerifyColorbarAlignmentInMakeReadyMode", true);
        }

        public virtual bool GetVerifyColorbarAlignmetInProductionMode()
        {
            return GetBool(Measurement, "VerifyColorbarAlignmentInProductionMode", true);
        }

        /// <summary>
        /// Whether the values of this attribute are computed with the paper's density taken off.
        /// </summary>
        public virtual bool IsUsingMinusPaperFor(EAttributeType eAttributeType)
        {
            return GetBool(MinusPaper, eAttributeType.ToString(), false);
        }

        /// <summary>
        /// Whether to warn before scanning a minus paper job that has no paper patch.
        /// </summary>
        public virtual bool GetShowMinusPaperWarning()
        {
            return GetBool(MinusPaper, "ShowWarning", true);
        }

        public virtual void SetShowMinusPaperSettingsWarning(bool bShow)
        {
            _iniFile.SetValue(MinusPaper, "ShowWarning", bShow ? "1" : "0");
        }

        #endregion

        #region Vacuum

        public virtual bool IsAutoVacuumShutdownModeEnabled()
        {
            return GetBool(Vacuum, "AutoVacuumShutdownModeEnabled", false);
        }

        public virtual int GetAutoVacuumShutdownMilliSeconds()
        {
            return GetInt(Vacuum, "AutoVacuumShutdownMilliSeconds", 0);
        }

        public virtual int GetVacuumWarmupSleepMS(bool isBelrero)
        {
            return isBelrero
                ? GetInt(Vacuum, "BelreroVacuumWarmupSleepMS", 1000)
                : GetInt(Vacuum, "VacuumWarmupSleepMS", 0);
        }

        #endregion

        #region DeltaE

        public virtual EDeltaECalculation GetDeltaECalculation()
        {
            return GetEnum(DeltaE, "DeltaECalculation", EDeltaECalculation.CIE76);
        }

        public virtual double GetKLValueForDeltaECMC()
        {
            return GetDouble(DeltaE, "KL_CMC", 2.0);
        }

        public virtual double GetKCValueForDeltaECMC()
        {
            return GetDouble(DeltaE, "KC_CMC", 1.0);
        }

        public virtual double GetKLValueForDeltaECIE94()
        {
            return GetDouble(DeltaE, "KL_CIE94", 1.0);
        }

        public virtual double GetKCValueForDeltaECIE94()
        {
            return GetDouble(DeltaE, "KC_CIE94", 1.0);
        }

        public virtual double GetKLValueForDeltaECIE2000()
        {
            return GetDouble(DeltaE, "KL_CIE2000", 1.0);
        }

        public virtual double GetKCValueForDeltaECIE2000()
        {
            return GetDouble(DeltaE, "KC_CIE2000", 1.0);
        }

        public virtual double GetKHValueForDeltaECIE2000()
        {
            return GetDouble(DeltaE, "KH_CIE2000", 1.0);
        }

        #endregion

        #region Sheet alignment

        public virtual bool IsSheetAlignmentOverrideEnabled()
        {
            return GetBool(SheetAlignment, "OverrideEnabled", false);
        }

        public virtual bool IsSheetAlignmentCentered()
        {
            return GetBool(SheetAlignment, "Centered", true);
        }

        public virtual int GetSheetAlignmentZoneOffset()
        {
            return GetInt(SheetAlignment, "ZoneOffset", 0);
        }

        /// <summary>
        /// Quarters of a zone, 0 to 3.
        /// </summary>
        public virtual int GetSheetAlignmentPartialZoneOffset()
        {
            return GetInt(SheetAlignment, "PartialZoneOffset", 0);
        }

        #endregion

        #region Manual tracking

        public virtual double GetDefaultX1Position()
        {
            return GetDouble(ManualTracking, "X1Position", 0.0);
        }

        public virtual double GetDefaultX2Position()
        {
            return GetDouble(ManualTracking, "X2Position", 0.0);
        }

        public virtual double GetDefaultY1Position()
        {
            return GetDouble(ManualTracking, "Y1Position", 0.0);
        }

        public virtual double GetDefaultY2Position()
        {
            return GetDouble(ManualTracking, "Y2Position", 0.0);
        }

        public virtual void SetDefaultX1Position(double value)
        {
            SetDouble(ManualTracking, "X1Position", value);
        }

        public virtual void SetDefaultX2Position(double value)
        {
            SetDouble(ManualTracking, "X2Position", value);
        }

        public virtual void SetDefaultY1Position(double value)
        {
            SetDouble(ManualTracking, "Y1Position", value);
        }

        public virtual void SetDefaultY2Position(double value)
        {
            SetDouble(ManualTracking, "Y2Position", value);
        }

        #endregion

        #region Run to numbers

        public virtual bool IsDisplayPerfectingInTopBarEnabled()
        {
            return GetBool(RunToNumbers, "DisplayPerfectingInTopBar", true);
        }

        public virtual bool IsMakeReadyModeDisabled()
        {
            return GetBool(RunToNumbers, "MakeReadyModeDisabled", false);
        }

        public virtual bool IsManageKeysPasswordProtected()
        {
            return GetBool(RunToNumbers, "ManageKeysPasswordProtected", false);
        }

        public virtual bool IsModifyTargetsPasswordProtected()
        {
            return GetBool(RunToNumbers, "ModifyTargetsPasswordProtected", false);
        }

        public virtual bool IsRunAgainJobButtonHidden()
        {
            return GetBool(RunToNumbers, "RunAgainJobButtonHidden", false);
        }

        public virtual bool IsWideTolerancesDisplayDisabled()
        {
            return GetBool(RunToNumbers, "WideTolerancesDisplayDisabled", false);
        }

        public virtual bool ManageKeysApplyToExistingScansDefaultValue
        {
            get { return GetBool(RunToNumbers, "ManageKeysApplyToExistingScans", false); }
        }

        /// <summary>
        /// Whether the sides of a perfecting job are called face and back (instead of top and
        /// bottom).
        /// </summary>
        public virtual bool IsFaceBackMode()
        {
            return GetBool(RunToNumbers, "FaceBackMode", false);
        }

        /// <summary>
        /// Whether a sheet of a G7 job may be made the OK sheet.
        /// </summary>
        public virtual bool IsG7OKSheetEnabled()
        {
            return GetBool(RunToNumbers, "G7OKSheetEnabled", true);
        }

        #endregion

        #region External jobs

        /// <summary>
        /// The type the file names (None when it names none). The Belrero application takes its
        /// Belrero jobs through a button of their own (KMS Job), so it too shows the other
        /// external job button only for the type the file names.
        /// </summary>
        public virtual EExternalJobType GetExternalJobType(bool isBelrero)
        {
            return GetEnum(ExternalJobs, "ExternalJobType", EExternalJobType.None);
        }

        public virtual string GetColorCertExternalJobDirectory()
        {
            return GetDirectory(ExternalJobs, "ColorCertDirectory", "ColorCertInbox");
        }

        public virtual string GetBelreroInboxDirectory()
        {
            return GetDirectory(ExternalJobs, "BelreroInboxDirectory", "BelreroInbox");
        }

        /// <summary>
        /// The colour library that holds the inks a Belrero job file names in its search library
        /// (STD, USR or OTHER); the library of the code's own name when the file names none.
        /// </summary>
        public virtual string GetBelreroSearchLibraryName(string searchLibrary)
        {
            return _iniFile.GetString(ExternalJobs, "Belrero" + searchLibrary + "Library", searchLibrary);
        }

        public virtual string GetSolrerexInboxDirectory()
        {
            return GetDirectory(ExternalJobs, "SolrerexInboxDirectory", "SolrerexInbox");
        }

        public virtual bool IsClosedLoopEnabled()
        {
            return GetBool(ExternalJobs, "ClosedLoopEnabled", false);
        }

        public virtual void SetClosedLoopEnabled(bool enabled)
        {
            _iniFile.SetValue(ExternalJobs, "ClosedLoopEnabled", enabled ? "1" : "0");
        }

        #endregion

        #region External applications and printers

        public virtual bool IsLaunchExternalApplicationEnabled
        {
            get { return GetBool(ExternalApplication, "Enabled", false); }
        }

        public virtual string LaunchExternalApplicationFilePath
        {
            get { return _iniFile.GetString(ExternalApplication, "FilePath", string.Empty); }
        }

        public virtual string LaunchExternalApplicationLabel
        {
            get { return _iniFile.GetString(ExternalApplication, "Label", string.Empty); }
        }

        public virtual bool IsLaunchExternalApplicationEnabled2
        {
            get { return GetBool(ExternalApplication, "Enabled2", false); }
        }

        public virtual string LaunchExternalApplicationFilePath2
        {
            get { return _iniFile.GetString(ExternalApplication, "FilePath2", string.Empty); }
        }

        public virtual string LaunchExternalApplicationLabel2
        {
            get { return _iniFile.GetString(ExternalApplication, "Label2", string.Empty); }
        }

        /// <summary>
        /// Null when no printer is named, so the caller prints on the default printer.
        /// </summary>
        public virtual string PrinterName
        {
            get { return GetNonEmptyString(Printing, "PrinterName"); }
        }

        public virtual string LabelPrinterName
        {
            get { return GetNonEmptyString(Printing, "LabelPrinterName"); }
        }

        #endregion

        #region Reading helpers

        private bool GetBool(string section, string key, bool defaultValue)
        {
            return _iniFile.GetBool(section, key, defaultValue);
        }

        private int GetInt(string section, string key, int defaultValue)
        {
            return _iniFile.GetInt(section, key, defaultValue);
        }

        /// <summary>
        /// Numbers are kept with a decimal point whatever the machine's culture.
        /// </summary>
        private double GetDouble(string section, string key, double defaultValue)
        {
            double value;
            string text = _iniFile.GetString(section, key, null);
            if (text != null && double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return defaultValue;
        }

        private void SetDouble(string section, string key, double value)
        {
            _iniFile.SetValue(section, key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// An enum setting is written by name (a number is accepted too).
        /// </summary>
        private T GetEnum<T>(string section, string key, T defaultValue) where T : struct
        {
            T value;
            string text = _iniFile.GetString(section, key, null);
            if (text != null && Enum.TryParse(text.Trim(), true, out value))
            {
                return value;
            }
            return defaultValue;
        }

        private string GetNonEmptyString(string section, string key)
        {
            string text = _iniFile.GetString(section, key, string.Empty);
            return string.IsNullOrEmpty(text) ? null : text;
        }

        /// <summary>
        /// A relative folder is taken under the program's folder.
        /// </summary>
        private string GetDirectory(string section, string key, string defaultFolder)
        {
            string folder = _iniFile.GetString(section, key, string.Empty);
            if (string.IsNullOrEmpty(folder))
            {
                folder = defaultFolder;
            }
            return Path.IsPathRooted(folder) ? folder : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
        }

        #endregion
    }
}
