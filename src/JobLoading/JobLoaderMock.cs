/*
 * Builds Job objects for tests without reading any project data. Every Load helper ignores its
 * project argument and returns one of three things: a fixed value, a new mock object, or a setting
 * from the press-tool options given to the constructor. CreateJob is the only method that produces
 * a job. It gathers paper, press, ink wells, colour bar and measurement settings from those
 * helpers, then picks a single-sided Job or a JobPerfecting from the press type. Finally it
 * attaches a target/tolerance wrapper and the job name. LoadExistingJob and LoadRunAgainJob return
 * null, and UploadJob does nothing.
 */
using System;
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Database;
using ATSIICore.Inks;
using ATSIICore.JobLoading;
using ATSIICore.Jobs;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Profiling;
using ATSIICore.Sheets;
using ATSIICore.Targets;
using ColorBarDefinition = ColorBar.ColorBarDefinition;
using PressInterface;
using ATSIICore.TargetTolerance;
using ATSIICore.Util;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using AlraLio.Utility.Application;
using AlraLio.Utility.Diagnostics;

namespace ATSII.JobLoading
{
    public class JobLoaderMock : JobLoader
    {
        /// <summary>
        /// Source of the Delta E weighting factors, the Delta E calculation mode and the system
        /// settings used by CreateJob, LoadAttributeTracker and LoadDeltaECalculation. The ini-file
        /// arguments passed to the overridden methods are not read for these values.
        /// </summary>
        private readonly PressToolOptionsFromIniFile _pressToolOptionsFromINIFile;
        public JobLoaderMock(PressToolOptionsFromIniFile pressToolOptionsFromINIFile)
        {
            _pressToolOptionsFromINIFile = pressToolOptionsFromINIFile;
        }

        public override Job LoadExistingJob(String strProject, String strJobName,
            bool bIsAppDensityOnlyMode, EApplicationType applicationType,
            IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile,
            ATS2IniFile ats2INIFile)
        {
            // No stored job is looked up; the caller receives null whatever names and settings are
            // passed.
            return null;
        }

        public override Job LoadRunAgainJob(String strProject, String strJobName,
            String strRunAgainInProjectName, String strRunAgainJobName,
            bool bIsAppDensityOnlyMode, EApplicationType applicationType,
            IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile,
            ATS2IniFile ats2INIFile)
        {
            return null;
        }

        public override void UploadJob(Job templateJob, IConfigurationSettings configurationSettings, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
        {
        }

        public override Job CreateJob(String strProject, String strNewProjectName, String strJobName,
            bool bIsAppDensityOnlyMode, EApplicationType applicationType,
            IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile,
            ATS2IniFile ats2INIFile)
        {
            // A false result from LoadInit stops the build before any object is created, and null
            // is returned. LoadInit in this class returns true.
            if (!LoadInit(strProject))
                return null;
            // The paper and the density status and illuminant loaded below all come from the same
            // ATSIIConstants values, so the default paper matches the job's measurement settings.
            TargetColor paper = LoadPaper(strProject);
            AttributeTracker attributeTracker = LoadAttributeTracker(strProject);
            Press press = LoadPress(strProject);
            // true asks for the front ink wells; LoadInkWells ignores the flag, but the perfecting
            // branch passes false to load the back side.
            InkWellsInterface inkWells = LoadInkWells(strProject, true);
            // Main colour bar at index 0. Each LoadColorBar call returns a new
            // ColorBarDefinition6ColorMock, so every bar in the job is a separate instance.
            ColorBarDefinition colorBar = LoadColorBar(strProject, true, 0);
            double dSheetLength = LoadSheetLength(strProject);
            bool bAssumePaperBeforeColorBar = LoadAssumePaperBeforeColorBar(strProject);
            EDensityStatus eDensityStatus = LoadDensityStatus(strProject);
            EIllumObs eIllumObs = LoadIlluminantObserver(strProject);
            EDeltaECalculation eDeltaECalculation = LoadDeltaECalculation(strProject);
            bool bUseDensityMeasurementDuringMakeReady = LoadUseDensityOnlyDuringMakeReady(strProject);
            bool bReStateAllSheetOnOK = ReStateAllSheetOnOK(strProject);
            // Built after both the press and the ink wells, because it needs the press zone count
            // and the ink-well set it tracks.
            InkWellKeyStatusTracker inkWellKeyStatusTracker =
                new InkWellKeyStatusTracker(press.ZoneCount, inkWells);


            Job newJob;
            // The press type decides the job class. A non-perfected press gets a plain Job with
            // one ink-well set and one colour bar. A perfected press gets a JobPerfecting with
            // front and back sets.
            if (!Press.IsPerfectedPress(press.GetPressType()))
            {
                // The kL, kC and kH arguments are the weighting factors for the CMC, CIE94 and
                // CIE2000 Delta E formulas, read from this loader's own options. The other
                // arguments are fixed defaults, such as an empty PressSheet and patch-target
                // dictionary, a ToleranceFactor of 1.0 and the M0 standard.
                newJob = new Job(0,
                    strNewProjectName,
                    attributeTracker,
                    inkWells,
                    press,
                    dSheetLength,
                    eDensityStatus,
                    eIllumObs,
                    eDeltaECalculation,
                    bUseDensityMeasurementDuringMakeReady,
                    bAssumePaperBeforeColorBar,
                    bReStateAllSheetOnOK,
                    colorBar,
                    null,
                    inkWellKeyStatusTracker, paper, _pressToolOptionsFromINIFile.GetKLValueForDeltaECMC(),
                    _pressToolOptionsFromINIFile.GetKCValueForDeltaECMC(),
                    _pressToolOptionsFromINIFile.GetKLValueForDeltaECIE94(),
                    _pressToolOptionsFromINIFile.GetKCValueForDeltaECIE94(),
                    _pressToolOptionsFromINIFile.GetKLValueForDeltaECIE2000(),
                    _pressToolOptionsFromINIFile.GetKCValueForDeltaECIE2000(),
                    _pressToolOptionsFromINIFile.GetKHValueForDeltaECIE2000(),
                    EVerbalColorType.LOFI,
                    1.0,
                    new PressSheet(),
                    new Dictionary<ColorBar.TPatchSignature, TargetColor>(),
                    0,new ToleranceFactor(1.0),null,null, null,false,EStandardType.Standard_M0,false,false,ats2INIFile,
                _pressToolOptionsFromINIFile.GetCalSpaceTypeSystemSetting(),
                _pressToolOptionsFromINIFile.IsG7JobSubstrateCompEnabled(),_pressToolOptionsFromINIFile.IsNetProfilerEnabled(),
                EJobOriginType.LocalJob, _pressToolOptionsFromINIFile.GetSystemColorimetricMeasurementCondition(), _pressToolOptionsFromINIFile.GetSystemDensitometricMeasurementCondition(), false,"")
;
            }
            else
            {
                 // Back-side ink wells, loaded with bIsFront false. They get their own key-status
                 // tracker below, sized by the same press zone count.
                 InkWellsInterface inkWellsBack = LoadInkWells(strProject, false);
                // Loaded with bIsFront false at indices 0 and 1. They fill the front-internal and
                // back control-bar slots of JobPerfecting, next to the main colour bar.
                ColorBarDefinition colorBarFrontInternal = LoadColorBar(strProject, false, 0);
                ColorBarDefinition colorBarBackInternal = LoadColorBar(strProject, false, 1);
                InkWellKeyStatusTracker inkWellKeyStatusTrackerBack =
                    new InkWellKeyStatusTracker(press.ZoneCount, inkWellsBack);
                // press is cast to PressPerfected and then to PressSuperPerfected; either cast
                // throws InvalidCastException if the loaded press is not of that type.
                // Side-specific values (trackers, patch dictionaries, tolerance factors,
                // standards) are passed twice, front then back. The back paper comes from
                // GetMockDefaultPaper.
                newJob = new JobPerfecting(0,
                    strNewProjectName,
                    attributeTracker,
                    inkWells,
                    inkWellsBack,
                    (PressSuperPerfected) ((PressPerfected) press),
                    dSheetLength,
                    eDensityStatus,
                    eIllumObs,eDeltaECalculation, 
                    bUseDensityMeasurementDuringMakeReady,
                    bReStateAllSheetOnOK,
                    false, // not re-measure 
                    colorBar,
                    colorBarFrontInternal,
                    null,        // front control bar
                    colorBarBackInternal, // back control bar

                    inkWellKeyStatusTracker, inkWellKeyStatusTrackerBack, paper, GetMockDefaultPaper ()
                    , _pressToolOptionsFromINIFile.GetKLValueForDeltaECMC(),
                    _pressToolOptionsFromINIFile.GetKCValueForDeltaECMC(),
                    _pressToolOptionsFromINIFile.GetKLValueForDeltaECIE94(),
                    _pressToolOptionsFromINIFile.GetKCValueForDeltaECIE94(),
                    _pressToolOptionsFromINIFile.GetKLValueForDeltaECIE2000(),
                    _pressToolOptionsFromINIFile.GetKCValueForDeltaECIE2000(),
                    _pressToolOptionsFromINIFile.GetKHValueForDeltaECIE2000(),
                    EVerbalColorType.LOFI,
                    1.0,
                    new PressSheet(),
                    new Dictionary<ColorBar.TPatchSignature, TargetColor>(),
                    new Dictionary<ColorBar.TPatchSignature, TargetColor>(),
                    0,0,  new ToleranceFactor(1.0),new ToleranceFactor(1.0),null,null, null,false,EStandardType.Standard_M0,
                    EStandardType.Standard_M0, 
                    false,false,ats2INIFile, _pressToolOptionsFromINIFile.GetCalSpaceTypeSystemSetting(),
                _pressToolOptionsFromINIFile.IsG7JobSubstrateCompEnabled(),
 _pressToolOptionsFromINIFile.IsNetProfilerEnabled(),
                EJobOriginType.LocalJob, _pressToolOptionsFromINIFile.GetSystemColorimetricMeasurementCondition(), _pressToolOptionsFromINIFile.GetSystemDensitometricMeasurementCondition())
                ;
            }

            // The wrapper can only be created once the job exists, because the job itself serves
            // as both the sheet side and the ink-wells tracker it wraps.
            TarTolsWrapper tarTols = LoadTarTolsWrapper(newJob, newJob);
            newJob.SetTarTolsWrapper(tarTols);
            // The constructor received strNewProjectName, so the job name is set separately here
            // from strJobName.
            newJob.SetJobName(strJobName);
            return newJob;
        }

        protected TargetColor LoadPaper(String strProject)
        {
            // Ignores the project and returns a default paper target for the constant
            // illuminant/observer and density status.
            return TargetColor.CreateDefaultPaper(ATSIIConstants.ILLUMOBS, ATSIIConstants.EDENSITYSTATUS);
        }

        protected bool LoadInit(String strProject)
        {
            return true;
        }

        protected ColorBarDefinition LoadColorBar(String strProject, bool bIsFront, uint uiCBIndex)
        {
            // Every call returns a new 6-colour mock definition, whatever the side or index.
            return new ColorBar.ColorBarDefinition6ColorMock();
        }

        protected Press LoadPress(String strProject)
        {
			return new PressMock();
        }

        protected TarTolsWrapper LoadTarTolsWrapper(IJobSheetSide ijss, IJobInkWellsTracker jobInkWellsTracker)
        {
            // Passes both interfaces to a TarTolsWrapperMock; CreateJob supplies the same job for
            // both.
            return new TarTolsWrapperMock(ijss, jobInkWellsTracker);
        }

        protected InkWellsInterface LoadInkWells(String strProject, bool bIsFront)
        {
            return new InkWellsMock();
        }

        protected AttributeTracker LoadAttributeTracker(String strProject)
        {
            // The graph options are built from the loader's own press-tool options, not from any
            // method argument.
            return new AttributeTracker(new PressToolGraphOptions(_pressToolOptionsFromINIFile));
        }

        protected double LoadSheetLength(String strProject)
        {
            return 380.0;
        }

        protected uint LoadLockPatchIndex(string strProject)
        {
            return uint.MaxValue;
        }

        protected double LoadLockPatchXPos(string strProject)
        {
            return -1.0;
        }

        protected double LoadLockPatchYPos(string strProject)
        {
            return -1.0;
        }

        protected EDensityStatus LoadDensityStatus(string strProject)
        {
            return ATSIIConstants.EDENSITYSTATUS;
        }

        protected EIllumObs LoadIlluminantObserver(string strProject)
        {
            return ATSIIConstants.ILLUMOBS;
        }

        protected EDeltaECalculation LoadDeltaECalculation(string strProject)
        {
            // Apart from LoadAttributeTracker, this is the only Load helper that reads the
            // press-tool options; the Delta E formula for the job comes from there.
            return _pressToolOptionsFromINIFile.GetDeltaECalculation();
        }

        protected bool ReStateAllSheetOnOK(string strProject)
        {
            // Fixed true for every project; CreateJob passes it to the job as
            // bReStateAllSheetOnOK.
            return true;
        }


    }
}
