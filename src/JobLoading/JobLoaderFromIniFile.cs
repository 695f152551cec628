/*
 * Builds a new print Job from a project settings INI file, in which each project is a section and
 * each setting a key. CreateJob drives the work: it calls the Load helpers in turn, and each one
 * reads a key through IniFileReaderString, which opens the project file again on every call. Some
 * keys hold paths to further INI files (color bar, press, and ink well files), so a job depends on
 * several files. Several settings are fixed values, not read from disk. Whether the press is
 * perfected decides if a Job or a JobPerfecting is built.
 */
using System;
using System.Collections.Generic;
using System.Text;

using ColorBar;
using ATSIICore;
using ATSIICore.Database;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Profiling;
using ATSIICore.Targets;
using ATSIICore.Util;
using PressInterface;
using ATSIICore.TargetTolerance;
using AlraLio.ColorEnumerations;
using AlraLio.IntelliTraxBCP;
using ATSIICore.JobLoading;
using ATSIICore.Measurement;
using AlraLio.Utility;
using AlraLio.Utility.Application;
using AlraLio.Utility.IniFile;

namespace ATSII.JobLoading
{
    public class JobLoaderFromIniFile : JobLoader
    {
        protected string m_strProject;
        /// <summary>
        /// Path of the project INI file; every read in this class opens it and looks under the
        /// section named by the strProject argument.
        /// </summary>
        protected string m_strProjectFile;
        /// <summary>
        /// Supplies the graph options and measurement conditions that CreateJob uses, in place of
        /// the pressToolIniFile argument passed to each method.
        /// </summary>
        private readonly PressToolOptionsFromIniFile _pressToolOptionsFromINIFile;
        /// <summary>
        /// Chooses the calibration space for all ColorData built here; see GetCurrentCalSpaceType.
        /// </summary>
        private readonly IInstrumentCalSpaceOptions _instrumentOptions;

        /// <summary>
        /// Only stores its arguments; no file is opened until a Load method runs.
        /// </summary>
        public JobLoaderFromIniFile(string strProjectFile, PressToolOptionsFromIniFile pressToolOptionsFromINIFile, IInstrumentCalSpaceOptions instrumentOptions)
        {
            m_strProjectFile = strProjectFile;
            _pressToolOptionsFromINIFile = pressToolOptionsFromINIFile;
            _instrumentOptions = instrumentOptions;
        }

        /// <summary>
        /// Reads nothing and returns null, so callers must handle a null job.
        /// </summary>
        public override Job LoadExistingJob(
            string strProject, 
            string strJobName,
            bool bIsAppDensityOnlyMode,
            EApplicationType applicationType, 
            IConfigurationSettings configurationSettings,
            IInstrumentOpticsType opticsType,
            PressToolOptionsFromIniFile pressToolIniFile,
            ATS2IniFile ats2INIFile)
        {
            return null;
        }

        /// <summary>
        /// Has no effect; nothing is written.
        /// </summary>
        public override void UploadJob(Job templateJob, IConfigurationSettings configurationSettings, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
        {
        }

        /// <summary>
        /// Reads nothing and returns null, like LoadExistingJob.
        /// </summary>
        public override Job LoadRunAgainJob(
            string strProject, 
            string strJobName,
            string strRunAgainInProjectName,
            string strRunAgainJobName,
            bool bIsAppDensityOnlyMode,
            EApplicationType applicationType,
            IConfigurationSettings configurationSettings,
            IInstrumentOpticsType opticsType,
            PressToolOptionsFromIniFile pressToolIniFile,
            ATS2IniFile ats2INIFile)
        {
            return null;
        }

        /// <summary>
        /// Reads every setting from the strProject section, but names the new job's project
        /// strNewProjectName. Any exception from a loader that does not catch its own errors
        /// reaches the caller: a missing main color bar, a non-numeric sheet length, or a bad first
        /// ink well.
        /// </summary>
        public override Job CreateJob(
            string strProject, 
            string strNewProjectName,
            string strJobName,
            bool bIsAppDensityOnlyMode,
            EApplicationType applicationType, 
            IConfigurationSettings configurationSettings,
            IInstrumentOpticsType opticsType,
            PressToolOptionsFromIniFile pressToolIniFile,
            ATS2IniFile ats2INIFile)
        {
            if (!LoadInit(strProject))
            {
                return null;
            }

            // Paper reflectances fall back to built-in values on any read error, so paper never
            // stops job creation.
            TargetColor paper           = LoadPaper(strProject, applicationType);
            AttributeTracker attributes = LoadAttributeTracker(strProject, _pressToolOptionsFromINIFile);

            // The press is loaded before the ink well trackers because its ZoneCount sizes them.
            Press _press = LoadPress(strProject);

            InkWellsInterface inkWells = LoadInkWells(strProject, true, applicationType);

            // Index 0 is the required main bar and throws if unreadable; index 1 is the optional
            // top bar and may be null.
            ColorBarDefinition colorBarFront = LoadColorBar(strProject, true, 0);
            ColorBarDefinition colorBarBack = LoadColorBar(strProject, true, 1);

            double dSheetLength = LoadSheetLength(strProject);
            bool bAssumePaperBeforeColorBar = LoadAssumePaperBeforeColorBar(strProject);

            EDensityStatus densityStatus = LoadDensityStatus(strProject);
            EIllumObs illumObs = LoadIlluminantObserver(strProject);
            EDeltaECalculation deltaECalculation = LoadDeltaECalculation(strProject);
            bool bUseDensityOnlyDuringMakeReady = LoadUseDensityOnlyDuringMakeReady(strProject);
            bool bReStateAllSheetOnOK = ReStateAllSheetOnOK(strProject);

            // Tracks per-zone ink status for the front ink wells across the press's zone count.
            InkWellKeyStatusTracker inkFound_front = new InkWellKeyStatusTracker(_press.ZoneCount, inkWells);

            ProfilingTargetItem profilingTarget = LoadProfilingTarget();
            ProfilingEnvironmentItem profilingEnvironment = LoadProfilingEnvironment();
            ProfilingOptionsItem profilingOptions = LoadProfilingOptions();

            Job job;
            // A perfected press needs back-side ink wells, color bars and a second tracker, so
            // only that branch reads the *Back keys.
            if (!PressInterface.Press.IsPerfectedPress(_press.GetPressType()))
            {
                // The job id is 0, with an empty patch target dictionary, a fresh PressSheet,
                // profiling target index 0 and a tolerance factor of 1.0. Measurement conditions
                // come from the options given to the constructor.
                job = new Job(
                    0, strNewProjectName, attributes, inkWells, _press, dSheetLength, densityStatus,
                    illumObs, deltaECalculation, bUseDensityOnlyDuringMakeReady, bAssumePaperBeforeColorBar, bReStateAllSheetOnOK, colorBarFront, colorBarBack,
                    inkFound_front, paper, 2.0, 1.0, 2.0, 1.0, 2.0, 1.0, 1.0,
                    EVerbalColorType.CONVENTIONAL, // default to conventional color
                    1.0,
                    new PressSheet(),
                    new Dictionary<ColorBar.TPatchSignature, TargetColor>(),
                    profilingTargetIndex: 0,
                    new ToleranceFactor(1.0),
                    profilingTarget,
                    profilingEnvironment,
                    profilingOptions,
                    false,
                    EStandardType.UNKNOWN,
                    true,
					true,
                    ats2INIFile,
                    ECalSpaceType.DEFAULT,
                    false,
                    false,
                    EJobOriginType.None,
                    _pressToolOptionsFromINIFile.GetSystemColorimetricMeasurementCondition(),
                    _pressToolOptionsFromINIFile.GetSystemDensitometricMeasurementCondition(),
                    false,
                    "");
            }
            else
            {
                // Reads the back-side ink file named by the JobFileSpecBack key.
                InkWellsInterface inkWellsBack = LoadInkWells(strProject, false, applicationType);

                // Same required/optional rule as the front: index 0 must load, index 1 may give
                // null.
                ColorBarDefinition colorBarBackFront = LoadColorBar(strProject, false, 0);
                ColorBarDefinition colorBarBackBack = LoadColorBar(strProject, false, 1);

                InkWellKeyStatusTracker inkFound_back = new InkWellKeyStatusTracker(_press.ZoneCount, inkWellsBack);

                // The cast throws InvalidCastException unless the loaded press is a
                // PressSuperPerfected. Both sides get their own empty target dictionary and
                // tolerance factor. Colorbar alignment checks for production and make-ready modes
                // come from the press tool options.
                job = new JobPerfecting(
                    0, strNewProjectName, attributes, inkWells, inkWellsBack,
                    (PressSuperPerfected)_press, dSheetLength, densityStatus,
                    illumObs, deltaECalculation, bUseDensityOnlyDuringMakeReady,
                    bReStateAllSheetOnOK, bAssumePaperBeforeColorBar, colorBarFront, colorBarBackFront, colorBarBack,
                    colorBarBackBack,
                    inkFound_front,
                    inkFound_back,
                    paper,
                    GetMockDefaultPaper(),
                    2.0, 1.0, 2.0, 1.0, 2.0, 1.0, 1.0,
                    EVerbalColorType.CONVENTIONAL, // default to conventional color
                    1.0, // default to a gloss factor of 1.0
                    new PressSheet(),
                    new Dictionary<TPatchSignature, TargetColor>(),
                    new Dictionary<TPatchSignature, TargetColor>(),
                    profilingTargetIndex: 0,
                    profilingTargetIndexOnRevBasis: 0,
                    new ToleranceFactor(1.0),
                    new ToleranceFactor(1.0), profilingTarget,
                    profilingEnvironment,
                    profilingOptions,
                    false,
                    EStandardType.UNKNOWN,
                    EStandardType.UNKNOWN,
                    _pressToolOptionsFromINIFile.GetVerifyColorbarAlignmetInProductionMode(),
                    _pressToolOptionsFromINIFile.GetVerifyColorbarAlignmetInMakeReadyMode(),
                    ats2INIFile,
                    ECalSpaceType.DEFAULT,
                    false,
                    false,
                    EJobOriginType.None,
                    _pressToolOptionsFromINIFile.GetSystemColorimetricMeasurementCondition(),
                    _pressToolOptionsFromINIFile.GetSystemDensitometricMeasurementCondition());
            }

            // The job name is applied after construction, since neither constructor call takes it.
            job.SetJobName(strJobName);

            return job;
        }

        /// <summary>
        /// Ignores strProject; every job gets the same density status.
        /// </summary>
        protected EDensityStatus LoadDensityStatus(string strProject)
        {
            return EDensityStatus.EEight; // for now assume all jobs are wide status E
        }

        /// <summary>
        /// Ignores strProject; the value is fixed.
        /// </summary>
        protected EIllumObs LoadIlluminantObserver(string strProject)
        {
            return EIllumObs.EIllumDWCIPOBSVAC; // for now assume all jobs are measured with a 0/45 illum-obs
        }

        /// <summary>
        /// Ignores strProject; the delta E method is fixed.
        /// </summary>
        protected EDeltaECalculation LoadDeltaECalculation(string strProject)
        {
            return EDeltaECalculation.USE_CIE76_UNLESS_WITHIN_5_TO_10_PERCENT; // for now assume all jobs use EDeltaECalculation.USE_CIE76_UNLESS_WITHIN_5_TO_10_PERCENT
        }

        /// <summary>
        /// Ignores strProject and always returns true.
        /// </summary>
        protected override bool LoadUseDensityOnlyDuringMakeReady(string strProject)
        {
            return true; // for now assume all jobs use density control only during make ready
        }

        protected override bool LoadAssumePaperBeforeColorBar(string strProject)
        {
            String strAssumePaperBeforeColorBar;

            try
            {
                strAssumePaperBeforeColorBar = IniFileReaderString("AssumePaperBeforeFirstPatch", strProject, m_strProjectFile);
            }
            catch (Exception)
            {
                // Any read error counts the same as a missing key and gives true.
                return true; // default
            }

            // If this value doesn't exist or is 1, assume that
            // Paper is before the color bar, else the user has
            // specified the paper is behind the first patch.
            if (string.IsNullOrEmpty(strAssumePaperBeforeColorBar) || strAssumePaperBeforeColorBar.Equals("1"))
            {
                return true;
            }

            // Only the exact text "1" or an empty or null value gives true; any other text, such
            // as "0" or " 1", gives false.
            return false;
        }

        /// <summary>
        /// LoadAttributeTracker
        /// 
        /// Creates an attribute tracker from the graph options of the common options file.
        /// 
        /// </summary>
        protected AttributeTracker LoadAttributeTracker(string strProject, PressToolOptionsFromIniFile pressToolOptionsFromINIFile)
        {
            // strProject is not read; the tracker depends only on the graph options in the given
            // press tool options.
            return new AttributeTracker(new PressToolGraphOptions(pressToolOptionsFromINIFile));
        }

        protected TargetColor LoadPaper(
            string strProject, EApplicationType applicationType)
        {
            // Holds exactly 31 reflectance values, one per wavelength slot.
            double[] dPaperRefls = new double[31];

            try
            {
                // A missing key gives null, which throws on the first IndexOf and so leads to the
                // defaults.
                string strPaperRefls = IniFileReaderString("PaperRefls", strProject, m_strProjectFile);

                int nStartPos = 0, nLastPos;

                // Just assume we have 31 wavelenghts....

                for (int i = 0; i < 30; i++)
                {
                    // For "1.5,2.25,3" the first pass finds the comma at 3 and parses Substring(0,
                    // 3) = "1.5". Later passes start just after the previous comma: the next comma
                    // is at 8, and Substring(4, 8-3-1) gives "2.25".
                    if (nStartPos == 0)
                    {
                        nLastPos = strPaperRefls.IndexOf(',', nStartPos);
                        int nLength = nLastPos - nStartPos;

                        dPaperRefls[i] = Double.Parse(strPaperRefls.Substring(nStartPos, nLength));
                    }
                    else
                    {
                        // With fewer than 31 values, IndexOf returns -1, nLength goes negative and
                        // Substring throws, which leads to the defaults.
                        nLastPos = strPaperRefls.IndexOf(',', nStartPos + 1);
                        int nLength = nLastPos - nStartPos - 1;

                        dPaperRefls[i] = Double.Parse(strPaperRefls.Substring(nStartPos + 1, nLength));
                    }

                    nStartPos = nLastPos;
                }

                // The 31st value runs from the 30th comma to the end of the string, so extra
                // values or a trailing comma make Double.Parse throw.
                int nLastLength = strPaperRefls.Length - nStartPos - 1;
                dPaperRefls[30] = Double.Parse(strPaperRefls.Substring(nStartPos + 1, nLastLength));
            }
            catch (Exception)
            {
                // Every exception is caught here, including a bad number in any position, and the
                // whole array is replaced.
                System.Console.WriteLine(
                    "The paper refls could not be read from the definition file.  Using default values.");

                dPaperRefls = new double[]{35.06, 62.8, 91.99, 104.89, 105.84, 102, 97.88, 95.03, 92.88, 91.96, 91.24, 90.63, 90.12, 
                    89.64, 88.79, 88.94, 89.48, 89.57, 89.52, 89.69, 89.93, 90.1, 90.3, 90.65, 91.05, 91.42, 91.76, 92.07, 92.35, 92.64, 92.92};
            }

            // Gives the paper a placeholder library group.
            TemplateColorGroup library = new TemplateColorGroup
                {
                    Name = "SomeLib"
                };

            // Illuminant/observer and density status come from ATSIIConstants, not from
            // LoadIlluminantObserver or LoadDensityStatus.
            ColorData colorData = new ColorData(
                dPaperRefls,
                ATSIICore.ATSIIConstants.ILLUMOBS,
                ATSIICore.ATSIIConstants.EDENSITYSTATUS, 
                GetCurrentCalSpaceType(applicationType));
            // Wraps the single measurement as a paper target with id 0 and a yellow density
            // response.
            return TargetColor.CreatePaper(
                "DefaultPaper", library, 0, null,
                new List<ColorData>
                {
                    colorData
                },
                EDensityResponse.EYELLOW);
        }

        /// <summary>
        /// ColorView uses the standard cal space type; every other application type uses the ITX
        /// type.
        /// </summary>
        private ECalSpaceType GetCurrentCalSpaceType(EApplicationType applicationType)
        {
            if (applicationType == EApplicationType.ColorView)
            {
                return _instrumentOptions.GetCalSpaceStandardType();
            }

            return _instrumentOptions.GetITXCalSpaceStandardType();
        }

        protected ColorBarDefinition LoadColorBar(string strProject, bool bIsFront, uint uiCBIndex)
        {
            String strCBFileSpec;

            if (uiCBIndex == 0)
            {
                try
                {
                    if (bIsFront)
                        strCBFileSpec = IniFileReaderString("CBFileSpec", strProject, m_strProjectFile);
                    else
                        strCBFileSpec = IniFileReaderString("CBFileSpecBack", strProject, m_strProjectFile);
                }
                catch (Exception)
                {
                    // Any failure to read the main bar's file path stops the load with
                    // ExceptionInvalidData.
                    throw new ExceptionInvalidData("Colorbar filespec could not be read from the INI file.");
                }
            }
            else if (uiCBIndex == 1)
            {
                try
                {
                    if (bIsFront)
                        strCBFileSpec = IniFileReaderString("CBFileSpecTop", strProject, m_strProjectFile);
                    else
                        strCBFileSpec = IniFileReaderString("CBFileSpecBackTop", strProject, m_strProjectFile);

                    // A missing top bar key gives null, and the job is built without that bar.
                    if (strCBFileSpec == null)
                        return null;
                }
                catch (Exception)
                {
                    return null;
                }
            }
            else
            {
                // Only indexes 0 and 1 are accepted.
                throw new IndexOutOfRangeException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("The color bar index must be zero or one."));
            }

            return LoadColorBarImpl(strCBFileSpec);
        }

        protected ColorBarDefinition LoadColorBarImpl(string strCBFileSpec)
        {
            // The file spec is handed to ColorbarDefinitionFromIniFile, which does the reading and
            // parsing.
            return new ColorbarDefinitionFromIniFile(strCBFileSpec);
        }

        protected double LoadSheetLength(string strProject)
        {
            double dSheetLength = Convert.ToDouble(IniFileReaderString("SheetLength", strProject, m_strProjectFile));

            if (dSheetLength == 0)
            {
                System.Console.WriteLine(" Could not read a sheet length from the project template file.  Using default value of 279.0 mm");
                // DEFAULT_SHEET_LENGTH comes from the base class.
                return DEFAULT_SHEET_LENGTH;
            }
            else
            {
                return dSheetLength;
            }
        }

        /// <summary>
        /// A missing key or a value of 0 returns UInt32.MaxValue as a "no lock patch" marker.
        /// Negative or non-numeric text throws from Convert.ToUInt32.
        /// </summary>
        protected uint LoadLockPatchIndex(string strProject)
        {
            uint uiIndex = Convert.ToUInt32(IniFileReaderString("LockPatchIndex", strProject, m_strProjectFile));
            if (uiIndex == 0)
            {
                return UInt32.MaxValue;
            }
            else
            {
                return uiIndex;
            }
        }
        protected double LoadLockPatchXPos(string strProject)
        {
            // A missing key or 0 gives -1, so a real position of 0 cannot be told apart from no
            // position.
            double dXPos = Convert.ToDouble(IniFileReaderString("LockPatchXPos", strProject, m_strProjectFile));

            if (dXPos == 0)
            {
                return -1;
            }
            else
            {
                return dXPos;
            }
        }

        protected double LoadLockPatchYPos(string strProject)
        {
            // Same rule as the X position: a missing key or 0 gives -1.
            double dYPos = Convert.ToDouble(IniFileReaderString("LockPatchYPos", strProject, m_strProjectFile));

            if (dYPos == 0)
            {
                return -1;
            }
            else
            {
                return dYPos;
            }
        }

        /// <summary>
        /// LoadPress
        /// 
        /// Reads the Press pointed to by the project settings file.
        /// </summary>
        protected PressInterface.Press LoadPress(string strProject)
        {
            // The press file path is read from the PressFileSpec key.
            string strPressFileSpec = IniFileReaderString("PressFileSpec", strProject, m_strProjectFile);

            PressInterface.Press press = LoadPressEx(strPressFileSpec);

            return press;
        }

        protected PressInterface.Press LoadPressEx(string strPressName)
        {
            // Ignores the name and returns a new PressMock.
            return new PressInterface.PressMock();
        }

        protected InkWellsInterface LoadInkWells(string strProject, bool bIsFront, EApplicationType applicationType)
        {
            InkWellsInterface inkWells = new InkWellsInterface();

            // The project file only names the ink well file; the wells are read from that second
            // file.
            IFormattedINIFile inkWellInfo;
            if (bIsFront)
                inkWellInfo = GetIniFileReader("JobFileSpec", strProject, m_strProjectFile);
            else
                inkWellInfo = GetIniFileReader("JobFileSpecBack", strProject, m_strProjectFile);

            // Checks sections InkWell1 through InkWell15; section InkWell0 is never read.
            for (int i = 1; i < 16; i++)
            {
                string strInkWellIndex = "InkWell" + i;

                string strInkName = inkWellInfo.GetIniValue(strInkWellIndex, "UniqueName");
                // A well with no UniqueName is skipped, and its slot is left unfilled.
                if (string.IsNullOrEmpty(strInkName))
                {
                    continue;
                }

                EDensityResponse eDensityFilter;
                try
                {
                    // The integer is cast to the enum with no range check, so an undefined number
                    // passes through.
                    eDensityFilter = (EDensityResponse)Int32.Parse(inkWellInfo.GetIniValue(strInkWellIndex, "DensityFilter"));
                }
                catch (Exception)
                {
                    // An unreadable filter is fatal only for well 1; for a later well the loop
                    // stops, and all higher wells are left unread.
                    if (i > 1)
                        break;
                    else
                        throw new Exception(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("The ink density filter could not be read from the definition file."));
                }

                double[] dRefls = new double[31];

                string strRefls = inkWellInfo.GetIniValue(strInkWellIndex, "Refls");

                // Starting at -1 lets one formula serve every value: the first search starts at 0,
                // and the first Substring starts at 0.
                int nStartPos = -1;

                // Just assume we have 31 wavelenghts....
                try
                {
                    // For "10,20.5,..." the first comma is at 2, giving Substring(0, 2) = "10".
                    // The next comma is at 7, giving Substring(3, 4) = "20.5".
                    for (int j = 0; j < 30; j++)
                    {
                        int nLastPos = strRefls.IndexOf(',', nStartPos + 1);
                        int nLength = nLastPos - nStartPos - 1;

                        dRefls[j] = Double.Parse(strRefls.Substring(nStartPos + 1, nLength));

                        nStartPos = nLastPos;
                    }

                    int nLastLength = strRefls.Length - nStartPos - 1;
                    dRefls[30] = Double.Parse(strRefls.Substring(nStartPos + 1, nLastLength));
                }
                catch (Exception)
                {
                    // Wraps any parse or length error with the failing well number; unlike paper,
                    // there is no default.
                    throw new Exception("The correct number of wavelengths could not be read for InkWell:  " + i);
                }

                // Each ink gets a single measurement, with the same constants and cal space rule
                // as the paper.
                ColorData colorData = new ColorData(
                    dRefls, 
                    ATSIICore.ATSIIConstants.ILLUMOBS,
                    ATSIICore.ATSIIConstants.EDENSITYSTATUS, 
                    GetCurrentCalSpaceType(applicationType));

                TemplateColorGroup library = new TemplateColorGroup
                    {
                        Name = "DefaultColorLibrary"
                    };
                // An ink named exactly "Paper" (case-sensitive) goes into slot 0. Every other ink
                // goes into the slot matching its section number.
                if (strInkName.Equals("Paper"))
                {
                    inkWells.FillInk(new Ink(
                        strInkName, library, 0, null, 
                        eDensityFilter,
                        new List<ColorData>
                        {
                            colorData
                        },
                        EStandardType.UNKNOWN), 0);
                }
                else
                {
                    inkWells.FillInk(new Ink(
                        strInkName, library, 0, null,
                        eDensityFilter,
                        new List<ColorData>
                        {
                            colorData
                        },
                        EStandardType.UNKNOWN), i);
                }
            }

            return inkWells;
        }

        /// <summary>
        /// Returns a default-constructed item; nothing is read from the project.
        /// </summary>
        private static ProfilingTargetItem LoadProfilingTarget()
        {
            return new ProfilingTargetItem();
        }

        /// <summary>
        /// Returns a default-constructed item; nothing is read from the project.
        /// </summary>
        private static ProfilingEnvironmentItem LoadProfilingEnvironment()
        {
            return new ProfilingEnvironmentItem();
        }

        /// <summary>
        /// Returns a default-constructed item; nothing is read from the project.
        /// </summary>
        private static ProfilingOptionsItem LoadProfilingOptions()
        {
            return new ProfilingOptionsItem();
        }
        /// <summary>
        /// GetIniFileReader
        /// 
        /// Encapsulates getting and IINIFile object so we don't have to write that code every time.
        /// </summary>
        /// <param name="strFileReader">The filespec of the ini file</param>
        /// <param name="strProject">The name of the project</param>
        /// <param name="strProjectFile">The ini filespec</param>
        private static IFormattedINIFile GetIniFileReader(string strFileReader, string strProject, string strProjectFile)
        {
            // Two lookups: the key's value in the project file is itself the path of the INI file
            // that is opened and returned.
            string strFileSpec = IniFileReaderString(strFileReader, strProject, strProjectFile);
            return INIFileFactory.CreateSpecifiedDirectoryINIFile("", strFileSpec);
        }

        /// <summary>
        /// IniFileReaderString
        /// 
        /// Encapsulates loading values from an .ini file since eventually the settings files
        /// will be switching away from this which will make things easier on us if we don't have to hunt down every place this
        /// file is loaded.
        /// </summary>
        /// <param name="strFileReader"></param>
        /// <param name="strProject"></param>
        /// <param name="strProjectFile"></param>
        /// <returns></returns>
        private static string IniFileReaderString(string strFileReader, string strProject, string strProjectFile)
        {
            // Opens the project file on every call, with an empty directory argument. The project
            // name is the section and strFileReader is the key.
            IINIFile iniSettings = INIFileFactory.CreateSpecifiedDirectoryINIFile("", strProjectFile);
            return iniSettings.GetIniValue(strProject, strFileReader);
        }

        protected bool LoadInit(string strProject)
        {
            return true;
        }

        /// <summary>
        /// Ignores strProject and always returns true.
        /// </summary>
        protected bool ReStateAllSheetOnOK(string strProject)
        {
            // for now assume all jobs ReState all targets when ok is pressed
            return true;
        }
    }
}
