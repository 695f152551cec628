// Replacement for the maker's ATSIICore.Jobs.Job, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using AlraLio.ColorEnumerations;
using AlraLio.ColorMath;
using AlraLio.Utility;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Database;
using ATSIICore.Inks;
using ATSIICore.JobUpdater;
using ATSIICore.Jobs.Profile;
using ATSIICore.Profiling;
using ATSIICore.Sheets;
using ATSIICore.TargetTolerance;
using ATSIICore.Targets;
using ATSIICore.WideTolerance;
using ATSII.WideTolerance;
using ColorBar;
using ColorRegionViewer.ShiftToExpected;
using PressInterface;

namespace ATSIICore.Jobs
{
    /// <summary>
    /// A print job as the press tool measures it: the press and its ink wells, the colour bars and
    /// where they sit, the paper, the target colour of each patch with the targets and tolerances
    /// of its attributes, the sheets measured, and how they are measured (illuminant/observer,
    /// density status, measurement conditions, delta E formula). It holds what its loader gives it
    /// and answers from that.
    ///
    /// A job has one sheet side; a JobPerfecting has two (front and back), each with its own ink
    /// wells, colour bars, paper, targets and settings. Calls without a side flag act on the side
    /// shown now (always the front here); calls with one pick a side, and on a single-sided job
    /// every side flag names its only side.
    /// </summary>
    public class Job : IJobSheetSide, ICurrentJobSheetSide, IJobInfo, IJobInfoDB, IJobMeasurable, IJobDensityInformation,
        IJobInkWellsTracker, IJobPress, IJobSheetLength, IMeasurementAlignmentDetectionSettings, IPaperRefls, IJobProfileInfo,
        IJobPerfectingType, IJobColorSettings, IDeltaEParameters
    {
        #region Fields

        protected EDensityStatus m_densityStatus;
        protected EAttributeType m_homeViewAttributeType;
        protected bool m_bMinusPaper;

        private readonly SheetSide[] m_sides;
        private bool m_bFrontShown = true;

        private int m_iJobID;
        private string m_strProjectName;
        private string m_strJobName;
        private AttributeTracker m_attributeTracker;
        private double m_dSheetLength;
        private EIllumObs m_eIllumObs;
        private EDeltaECalculation m_eDeltaECalculation;
        private bool m_bUseDensityOnlyWhenOKSheetNotSet;
        private bool m_bUsePaperBeforeFirstPatch;
        private bool m_bReStateAllSheetsOnOK;
        private double m_dLDeltaECMC;
        private double m_dCDeltaECMC;
        private double m_dLDeltaECIE94;
        private double m_dCDeltaECIE94;
        private double m_dKL;
        private double m_dKC;
        private double m_dKH;
        private EVerbalColorType m_eVerbalColorType;
        private double m_dCompensationFactorForDotGain;
        private PressSheet m_pressSheet;
        private ProfilingTargetItem m_profilingTarget;
        private ProfilingEnvironmentItem m_profilingEnvironment;
        private ProfilingOptionsItem m_profilingOptions;
        private bool m_bDensityOnlyJob;
        private ATS2IniFile m_ats2IniFile;
        private ECalSpaceType m_eCalSpaceType;
        private EJobOriginType m_eJobOriginType;
        private TarTolsWrapper m_tarTolsWrapper;
        private SheetsModel m_sheetsModel;
        private bool m_bIsPaperUpdateAllowed = true;
        private byte[] m_colorCertFile;

        #endregion

        #region Constructors

        /// <summary>
        /// For subclasses and mocks: an empty single-sided job.
        /// </summary>
        protected Job()
            : this(1)
        {
            m_strProjectName = string.Empty;
            m_strJobName = string.Empty;
            ColorCertFilename = string.Empty;
        }

        private Job(int iSides)
        {
            m_sides = new SheetSide[iSides];
            IsJobNewlyOpened = true;
            for (int i = 0; i < iSides; i++)
            {
                m_sides[i] = new SheetSide();
            }
        }

        /// <param name="iJobID">The job's record id (0 for a job not stored yet).</param>
        /// <param name="strProjectName">The project the job belongs to; the job name is set after.</param>
        /// <param name="colorBar">The colour bar (first tier).</param>
        /// <param name="colorBarSecondTier">The second tier of a two-tier bar, or null.</param>
        /// <param name="dLDeltaECMC">l of delta E CMC; then c, then l and c of delta E 94, then kL, kC, kH of delta E 2000.</param>
        /// <param name="dCompensationFactorForDotGain">The Yule-Nielsen factor dot areas are computed with (1 is Murray-Davies).</param>
        /// <param name="targetColorMap">The target colour of each patch signature of the colour bar.</param>
        /// <param name="profilingTargetIndex">Which target of the profiling target item the side is measured with.</param>
        /// <param name="bScorecardServerJobLocked">Whether the job is locked by its ColorCert scorecard.</param>
        /// <param name="strColorCertFilename">The ColorCert rules file the job is scored by, or empty.</param>
        public Job(int iJobID, string strProjectName, AttributeTracker attributeTracker, InkWellsInterface inkWells,
            Press press, double dSheetLength, EDensityStatus densityStatus, EIllumObs illumObs,
            EDeltaECalculation deltaECalculation, bool bUseDensityOnlyWhenOKSheetNotSet, bool bUsePaperBeforeFirstPatch,
            bool bReStateAllSheetsOnOK, ColorBarDefinition colorBar, ColorBarDefinition colorBarSecondTier,
            InkWellKeyStatusTracker inkWellKeyStatusTracker, TargetColor paper,
            double dLDeltaECMC, double dCDeltaECMC, double dLDeltaECIE94, double dCDeltaECIE94, double dKL, double dKC, double dKH,
            EVerbalColorType verbalColorType, double dCompensationFactorForDotGain, PressSheet pressSheet,
            Dictionary<TPatchSignature, TargetColor> targetColorMap, int profilingTargetIndex, ToleranceFactor wideToleranceFactor,
            ProfilingTargetItem profilingTarget, ProfilingEnvironmentItem profilingEnvironment, ProfilingOptionsItem profilingOptions,
            bool bDensityOnlyJob, EStandardType standardType, bool bVerifyAlignmentInProductionMode,
            bool bVerifyAlignmentInMakeReadyMode, ATS2IniFile ats2IniFile, ECalSpaceType calSpaceType, bool bIsG7SubstrateCompJob,
            bool bIsNetProfilerJob, EJobOriginType jobOriginType, DeviceMeasurementCondition colorimetricMeasurementCondition,
            DeviceMeasurementCondition densitometricMeasurementCondition, bool bScorecardServerJobLocked, string strColorCertFilename)
            : this(1)
        {
            Init(iJobID, strProjectName, attributeTracker, press, dSheetLength, densityStatus, illumObs, deltaECalculation,
                bUseDensityOnlyWhenOKSheetNotSet, bUsePaperBeforeFirstPatch, bReStateAllSheetsOnOK,
                dLDeltaECMC, dCDeltaECMC, dLDeltaECIE94, dCDeltaECIE94, dKL, dKC, dKH, verbalColorType,
                dCompensationFactorForDotGain, pressSheet, profilingTarget, profilingEnvironment, profilingOptions,
                bDensityOnlyJob, bVerifyAlignmentInProductionMode, bVerifyAlignmentInMakeReadyMode, ats2IniFile,
                calSpaceType, bIsG7SubstrateCompJob, bIsNetProfilerJob, jobOriginType,
                colorimetricMeasurementCondition, densitometricMeasurementCondition);
            InitSide(m_sides[0], inkWells, colorBar, colorBarSecondTier, inkWellKeyStatusTracker, paper, targetColorMap,
                profilingTargetIndex, wideToleranceFactor, standardType);
            ScorecardServerJobLocked = bScorecardServerJobLocked;
            ColorCertFilename = strColorCertFilename ?? string.Empty;
        }

        /// <summary>
        /// The two-sided constructor of JobPerfecting: the side data comes in pairs, front first.
        /// </summary>
        protected Job(int iJobID, string strProjectName, AttributeTracker attributeTracker,
            InkWellsInterface inkWellsFront, InkWellsInterface inkWellsBack, Press press, double dSheetLength,
            EDensityStatus densityStatus, EIllumObs illumObs, EDeltaECalculation deltaECalculation,
            bool bUseDensityOnlyWhenOKSheetNotSet, bool bReStateAllSheetsOnOK, bool bUsePaperBeforeFirstPatch,
            ColorBarDefinition colorBarFront, ColorBarDefinition colorBarBack,
            ColorBarDefinition colorBarFrontSecondTier, ColorBarDefinition colorBarBackSecondTier,
            InkWellKeyStatusTracker inkWellKeyStatusTrackerFront, InkWellKeyStatusTracker inkWellKeyStatusTrackerBack,
            TargetColor paperFront, TargetColor paperBack,
            double dLDeltaECMC, double dCDeltaECMC, double dLDeltaECIE94, double dCDeltaECIE94, double dKL, double dKC, double dKH,
            EVerbalColorType verbalColorType, double dCompensationFactorForDotGain, PressSheet pressSheet,
            Dictionary<TPatchSignature, TargetColor> targetColorMapFront, Dictionary<TPatchSignature, TargetColor> targetColorMapBack,
            int profilingTargetIndex, int profilingTargetIndexOnRevBasis,
            ToleranceFactor wideToleranceFactorFront, ToleranceFactor wideToleranceFactorBack,
            ProfilingTargetItem profilingTarget, ProfilingEnvironmentItem profilingEnvironment, ProfilingOptionsItem profilingOptions,
            bool bDensityOnlyJob, EStandardType standardTypeFront, EStandardType standardTypeBack,
            bool bVerifyAlignmentInProductionMode, bool bVerifyAlignmentInMakeReadyMode, ATS2IniFile ats2IniFile,
            ECalSpaceType calSpaceType, bool bIsG7SubstrateCompJob, bool bIsNetProfilerJob, EJobOriginType jobOriginType,
            DeviceMeasurementCondition colorimetricMeasurementCondition, DeviceMeasurementCondition densitometricMeasurementCondition)
            : this(2)
        {
            Init(iJobID, strProjectName, attributeTracker, press, dSheetLength, densityStatus, illumObs, deltaECalculation,
                bUseDensityOnlyWhenOKSheetNotSet, bUsePaperBeforeFirstPatch, bReStateAllSheetsOnOK,
                dLDeltaECMC, dCDeltaECMC, dLDeltaECIE94, dCDeltaECIE94, dKL, dKC, dKH, verbalColorType,
                dCompensationFactorForDotGain, pressSheet, profilingTarget, profilingEnvironment, profilingOptions,
                bDensityOnlyJob, bVerifyAlignmentInProductionMode, bVerifyAlignmentInMakeReadyMode, ats2IniFile,
                calSpaceType, bIsG7SubstrateCompJob, bIsNetProfilerJob, jobOriginType,
                colorimetricMeasurementCondition, densitometricMeasurementCondition);
            InitSide(m_sides[0], inkWellsFront, colorBarFront, colorBarFrontSecondTier, inkWellKeyStatusTrackerFront, paperFront,
                targetColorMapFront, profilingTargetIndex, wideToleranceFactorFront, standardTypeFront);
            InitSide(m_sides[1], inkWellsBack, colorBarBack, colorBarBackSecondTier, inkWellKeyStatusTrackerBack, paperBack,
                targetColorMapBack, profilingTargetIndexOnRevBasis, wideToleranceFactorBack, standardTypeBack);
            ColorCertFilename = string.Empty;
        }

        /// <summary>
        /// For JobPerfecting's mocks: an empty two-sided job.
        /// </summary>
        protected Job(bool bPerfecting)
            : this(bPerfecting ? 2 : 1)
        {
            m_strProjectName = string.Empty;
            m_strJobName = string.Empty;
            ColorCertFilename = string.Empty;
        }

        private void Init(int iJobID, string strProjectName, AttributeTracker attributeTracker, Press press,
            double dSheetLength, EDensityStatus densityStatus, EIllumObs illumObs, EDeltaECalculation deltaECalculation,
            bool bUseDensityOnlyWhenOKSheetNotSet, bool bUsePaperBeforeFirstPatch, bool bReStateAllSheetsOnOK,
            double dLDeltaECMC, double dCDeltaECMC, double dLDeltaECIE94, double dCDeltaECIE94, double dKL, double dKC, double dKH,
            EVerbalColorType verbalColorType, double dCompensationFactorForDotGain, PressSheet pressSheet,
            ProfilingTargetItem profilingTarget, ProfilingEnvironmentItem profilingEnvironment, ProfilingOptionsItem profilingOptions,
            bool bDensityOnlyJob, bool bVerifyAlignmentInProductionMode, bool bVerifyAlignmentInMakeReadyMode,
            ATS2IniFile ats2IniFile, ECalSpaceType calSpaceType, bool bIsG7SubstrateCompJob, bool bIsNetProfilerJob,
            EJobOriginType jobOriginType, DeviceMeasurementCondition colorimetricMeasurementCondition,
            DeviceMeasurementCondition densitometricMeasurementCondition)
        {
            m_iJobID = iJobID;
            m_strProjectName = strProjectName ?? string.Empty;
            m_strJobName = string.Empty;
            m_attributeTracker = attributeTracker;
            Press = press;
            m_dSheetLength = dSheetLength;
            m_densityStatus = densityStatus;
            m_eIllumObs = illumObs;
            m_eDeltaECalculation = deltaECalculation;
            m_bUseDensityOnlyWhenOKSheetNotSet = bUseDensityOnlyWhenOKSheetNotSet;
            m_bUsePaperBeforeFirstPatch = bUsePaperBeforeFirstPatch;
            m_bReStateAllSheetsOnOK = bReStateAllSheetsOnOK;
            m_dLDeltaECMC = dLDeltaECMC;
            m_dCDeltaECMC = dCDeltaECMC;
            m_dLDeltaECIE94 = dLDeltaECIE94;
            m_dCDeltaECIE94 = dCDeltaECIE94;
            m_dKL = dKL;
            m_dKC = dKC;
            m_dKH = dKH;
            m_eVerbalColorType = verbalColorType;
            m_dCompensationFactorForDotGain = dCompensationFactorForDotGain;
            m_pressSheet = pressSheet ?? new PressSheet();
            // A job made without profiling settings (the demonstration job) has the defaults.
            m_profilingTarget = profilingTarget ?? new ProfilingTargetItem();
            m_profilingEnvironment = profilingEnvironment ?? new ProfilingEnvironmentItem();
            m_profilingOptions = profilingOptions ?? new ProfilingOptionsItem();
            m_bDensityOnlyJob = bDensityOnlyJob;
            VerifyAlignmentInProductionMode = bVerifyAlignmentInProductionMode;
            VerifyAlignmentInMakeReadyMode = bVerifyAlignmentInMakeReadyMode;
            // ZoneControl checks each strip's scan under the same settings (the job's warning turns it off).
            VerifyTaskScanInProductionMode = bVerifyAlignmentInProductionMode;
            VerifyTaskScanInMakeReadyMode = bVerifyAlignmentInMakeReadyMode;
            m_ats2IniFile = ats2IniFile;
            m_eCalSpaceType = calSpaceType;
            IsG7SubstrateCompJob = bIsG7SubstrateCompJob;
            IsNetProfilerJob = bIsNetProfilerJob;
            m_eJobOriginType = jobOriginType;
            ColorimetricMeasurementCondition = colorimetricMeasurementCondition;
            DensitometricMeasurementCondition = densitometricMeasurementCondition;
            OriginalInkToCCMap = new Dictionary<string, string>();
            OriginalProjectLibraryName = string.Empty;
            ColorCertMinimumEANScore = string.Empty;
        }

        private static void InitSide(SheetSide side, InkWellsInterface inkWells, ColorBarDefinition colorBar,
            ColorBarDefinition colorBarSecondTier, InkWellKeyStatusTracker inkWellKeyStatusTracker, TargetColor paper,
            Dictionary<TPatchSignature, TargetColor> targetColorMap, int profilingTargetIndex,
            ToleranceFactor wideToleranceFactor, EStandardType standardType)
        {
            side.InkWells = inkWells;
            side.ColorBars = new[] { colorBar, colorBarSecondTier };
            side.InkWellKeyStatusTracker = inkWellKeyStatusTracker;
            side.Paper = paper;
            side.TargetColorMap = targetColorMap ?? new Dictionary<TPatchSignature, TargetColor>();
            side.ProfilingTargetIndex = profilingTargetIndex;
            side.WideToleranceFactor = wideToleranceFactor ?? new ToleranceFactor(1.0);
            side.StandardType = standardType;
        }

        #endregion

        #region Identity

        public virtual int JobID
        {
            get { return m_iJobID; }
        }

        public virtual int GetJobID()
        {
            return m_iJobID;
        }

        public virtual string GetJobName()
        {
            return m_strJobName;
        }

        public virtual void SetJobName(string strJobName)
        {
            m_strJobName = strJobName ?? string.Empty;
        }

        public virtual string GetProjectName()
        {
            return m_strProjectName;
        }

        /// <summary>
        /// The project the job belongs to (as GetProjectName).
        /// </summary>
        public virtual string Project
        {
            get { return m_strProjectName; }
        }

        /// <summary>
        /// True from the time the job is loaded until the program clears it (after the first
        /// barcode scan asked for on it).
        /// </summary>
        public virtual bool IsJobNewlyOpened { get; set; }

        public virtual EJobOriginType JobOriginType
        {
            get { return m_eJobOriginType; }
        }

        /// <summary>
        /// The ids of the job's sheet sides (front, then back), which tell the sheets of one side
        /// from those of another when sheets are compared between jobs.
        /// </summary>
        public virtual int[] GetSheetSideIDs()
        {
            var ids = new int[m_sides.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                ids[i] = m_iJobID * 2 + i;
            }
            return ids;
        }

        /// <summary>
        /// The placeholder job the program holds while no job is loaded (the mock job loader's, at
        /// start "No job loaded") has no job name.
        /// </summary>
        public virtual bool IsJobDefaultJob()
        {
            return string.IsNullOrEmpty(m_strJobName);
        }

        /// <summary>
        /// A job can be measured when it has a press and a colour bar with patches.
        /// </summary>
        public virtual bool IsJobMeasurable()
        {
            if (Press == null)
            {
                return false;
            }
            ColorBarDefinition[] colorBars = GetColorBarDefinitions();
            return colorBars.Length > 0 && colorBars[0] != null && colorBars[0].PatchCount > 0;
        }

        /// <summary>
        /// A profile can be measured for a job that has a profiling target.
        /// </summary>
        public virtual bool IsProfileMeasurable()
        {
            return m_profilingTarget != null;
        }

        public virtual bool ScorecardServerJobLocked { get; set; }

        /// <summary>
        /// The ColorCert rules file the job is scored by; empty for a job without one.
        /// </summary>
        public virtual string ColorCertFilename { get; set; }

        /// <summary>
        /// The contents of the ColorCert rules file: what was set, else what the file that
        /// ColorCertFilename names holds now (read once), else nothing.
        /// </summary>
        public virtual byte[] ColorCertFile
        {
            get
            {
                if (m_colorCertFile == null && !string.IsNullOrEmpty(ColorCertFilename) && File.Exists(ColorCertFilename))
                {
                    m_colorCertFile = File.ReadAllBytes(ColorCertFilename);
                }
                return m_colorCertFile ?? new byte[0];
            }
            set { m_colorCertFile = value; }
        }

        /// <summary>
        /// Whether the ColorCert rules of the job score G7 dynamically.
        /// </summary>
        public virtual bool ColorCertUseDynamicG7 { get; set; }

        public virtual string ColorCertMinimumEANScore { get; set; }

        /// <summary>
        /// Which ColorCert colour each ink of the job came from, as the job was imported.
        /// </summary>
        public virtual Dictionary<string, string> OriginalInkToCCMap { get; set; }

        public virtual string OriginalProjectLibraryName { get; set; }

        /// <summary>
        /// The project template the job was made from (a job read from a KMS or Solrerex job file
        /// names a project of its own); set by the project data source that makes the job.
        /// </summary>
        public virtual string ProjectTemplateName { get; set; }

        #endregion

        #region Sides

        public virtual bool IsPerfecting()
        {
            return m_sides.Length > 1;
        }

        public virtual bool IsSheetFront()
        {
            return m_bFrontShown;
        }

        public virtual void SetSheetToFront()
        {
            m_bFrontShown = true;
        }

        public virtual void SetSheetToBack()
        {
            if (!IsPerfecting())
            {
                throw new ApplicationException("A job that is not perfecting has no back side");
            }
            m_bFrontShown = false;
        }

        public virtual void ToggleSheetFrontBack()
        {
            if (m_bFrontShown)
            {
                SetSheetToBack();
            }
            else
            {
                SetSheetToFront();
            }
        }

        public virtual EStandardType CurrentSideStandardType
        {
            get { return CurrentSide.StandardType; }
            set { CurrentSide.StandardType = value; }
        }

        public virtual EStandardType[] GetSheetSideStandardTypes()
        {
            var types = new EStandardType[m_sides.Length];
            for (int i = 0; i < types.Length; i++)
            {
                types[i] = m_sides[i].StandardType;
            }
            return types;
        }

        #endregion

        #region Press, ink wells and colour bars

        public virtual Press Press { get; protected set; }

        public virtual InkWellsInterface GetInkWellsInterface()
        {
            return CurrentSide.InkWells;
        }

        public virtual InkWellsInterface GetInkWellsInterface(bool bFront)
        {
            return Side(bFront).InkWells;
        }

        public virtual void SetInkWellsInterface(InkWellsInterface inkWells)
        {
            CurrentSide.InkWells = inkWells;
        }

        public virtual InkWellKeyStatusTracker GetInkWellKeyStatusTracker()
        {
            return CurrentSide.InkWellKeyStatusTracker;
        }

        public virtual InkWellKeyStatusTracker GetInkWellKeyStatusTracker(bool bFront)
        {
            return Side(bFront).InkWellKeyStatusTracker;
        }

        /// <summary>
        /// The colour bar tiers of the side shown now: always two slots, { tier 1, tier 2 }, the
        /// second null unless the bar has two tiers (the colour bar dialog reads both slots).
        /// </summary>
        public virtual ColorBarDefinition[] GetColorBarDefinitions()
        {
            return CurrentSide.ColorBars;
        }

        public virtual ColorBarDefinition[] GetColorBarDefinitions(bool bFront)
        {
            return Side(bFront).ColorBars;
        }

        public virtual ColorBarDefinition GetColorBarDefinition(int iTier)
        {
            return GetColorBarDefinitions()[iTier];
        }

        public virtual void SetColorBarDefinitions(ColorBarDefinition[] colorBars)
        {
            CurrentSide.ColorBars = colorBars;
        }

        /// <summary>
        /// The tiers that hold a colour bar.
        /// </summary>
        public virtual int GetNumberOfColorbars()
        {
            return GetColorBarDefinitions().Count(colorBar => colorBar != null);
        }

        public virtual bool IsTwoTieredColorBar()
        {
            return GetNumberOfColorbars() > 1;
        }

        public virtual EColorbarLocation GetColorbarLocation()
        {
            return CurrentSide.ColorbarLocation;
        }

        public virtual EColorbarLocation GetFrontSideColorBarLocation()
        {
            return m_sides[0].ColorbarLocation;
        }

        public virtual void SetFrontSideColorBarLocation(EColorbarLocation location)
        {
            m_sides[0].ColorbarLocation = location;
        }

        public virtual bool DoesPaperPatchExistInColorBars()
        {
            foreach (ColorBarDefinition colorBar in GetColorBarDefinitions())
            {
                if (colorBar != null && colorBar.IsPaperPatchPresent())
                {
                    return true;
                }
            }
            return false;
        }

        public virtual bool DoesSolidPatchExistInColorBars()
        {
            foreach (ColorBarDefinition colorBar in GetColorBarDefinitions())
            {
                for (int i = 0; colorBar != null && i < colorBar.PatchCount; i++)
                {
                    if (colorBar.GetPatch(i).Type == EPatchType.Solid)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public virtual bool GetXYManualEnabled()
        {
            return CurrentSide.XYManualEnabled;
        }

        public virtual void SetXYManualEnabled(bool bEnabled)
        {
            CurrentSide.XYManualEnabled = bEnabled;
            StoreXYManualEnabled(m_bFrontShown || m_sides.Length == 1, bEnabled);
        }

        /// <summary>
        /// Keeps a side's Use Y Position in the stored job's record ("XYManualEnabledFront"/
        /// "XYManualEnabledBack"; the colour bar dialog's Save sets it, with no other change too),
        /// which the job's loader reads back. A job not stored keeps it only here.
        /// </summary>
        protected void StoreXYManualEnabled(bool bFront, bool bEnabled)
        {
            RecordTable jobs = DataStore.Current.GetTable(JobDataSource.JOBS_TABLE);
            Record record = jobs.Get(m_iJobID.ToString());
            string strField = "XYManualEnabled" + (bFront ? "Front" : "Back");
            if (record != null && record.GetBool(strField) != bEnabled)
            {
                record.Set(strField, bEnabled);
                jobs.Save();
            }
        }

        public virtual RecognitionScanHolder GetRecognitionScanHolder()
        {
            return CurrentSide.RecognitionScanHolder;
        }

        #endregion

        #region Sheet

        public virtual double GetSheetLength()
        {
            return m_dSheetLength;
        }

        public virtual void SetSheetLength(double dSheetLength)
        {
            m_dSheetLength = dSheetLength;
        }

        public virtual PressSheet GetPressSheet()
        {
            return m_pressSheet;
        }

        public virtual void SetPressSheetAlignment(ESheetAlignment alignment, double dOffsetMM)
        {
            m_pressSheet.SetPressSheetAlignment(alignment, dOffsetMM);
        }

        /// <summary>
        /// The sheets measured on the job, both sides.
        /// </summary>
        public virtual SheetsModel GetSheetsModelVisitor()
        {
            if (m_sheetsModel == null)
            {
                m_sheetsModel = new SheetsModel(this);
            }
            return m_sheetsModel;
        }

        /// <summary>
        /// The mode new sheets of the side shown now start in: production once an OK sheet was set
        /// (its targets run to the OK sheet), make ready before.
        /// </summary>
        public virtual ESheetState GetSheetStateMode()
        {
            return m_tarTolsWrapper != null && m_tarTolsWrapper.IsRunningToOKSheet(IsSheetFront())
                ? ESheetState.Production
                : ESheetState.MakeReady;
        }

        /// <summary>
        /// Whether the job is scored on densities alone until an OK sheet is set.
        /// </summary>
        public virtual bool UseDensityOnlyWhenOKSheetNotSet()
        {
            return m_bUseDensityOnlyWhenOKSheetNotSet;
        }

        public virtual bool DensityOnlyJob
        {
            get { return m_bDensityOnlyJob; }
        }

        public virtual bool VerifyAlignmentInProductionMode { get; set; }

        public virtual bool VerifyAlignmentInMakeReadyMode { get; set; }

        public virtual bool VerifyTaskScanInProductionMode { get; set; }

        public virtual bool VerifyTaskScanInMakeReadyMode { get; set; }

        #endregion

        #region Measurement

        public virtual EDensityStatus GetDensityStatus()
        {
            return m_densityStatus;
        }

        public virtual EIllumObs GetIllumOBS()
        {
            return m_eIllumObs;
        }

        public virtual ECalSpaceType GetCalibrationSpaceType()
        {
            return m_eCalSpaceType;
        }

        public virtual DeviceMeasurementCondition ColorimetricMeasurementCondition { get; set; }

        public virtual DeviceMeasurementCondition DensitometricMeasurementCondition { get; set; }

        /// <summary>
        /// Densities are read through a polarizing filter.
        /// </summary>
        public virtual bool IsPolarized
        {
            get { return DensitometricMeasurementCondition == DeviceMeasurementCondition.P; }
        }

        public virtual bool IsG7SubstrateCompJob { get; set; }

        public virtual bool IsNetProfilerJob { get; set; }

        /// <summary>
        /// A job some of whose colours come from PantoneLIVE.
        /// </summary>
        public virtual bool IsRealPantoneLiveJob
        {
            get
            {
                foreach (SheetSide side in m_sides)
                {
                    foreach (TargetColor targetColor in side.TargetColorMap.Values)
                    {
                        if (targetColor != null && targetColor.IsFromPantoneLive)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        public virtual EDeltaECalculation GetDefaultDeltaECalculation()
        {
            return m_eDeltaECalculation;
        }

        public virtual double GetLDeltaECMC()
        {
            return m_dLDeltaECMC;
        }

        public virtual double GetCDeltaECMC()
        {
            return m_dCDeltaECMC;
        }

        public virtual double GetLDeltaECIE94()
        {
            return m_dLDeltaECIE94;
        }

        public virtual double GetCDeltaECIE94()
        {
            return m_dCDeltaECIE94;
        }

        public virtual double GetKL()
        {
            return m_dKL;
        }

        public virtual double GetKC()
        {
            return m_dKC;
        }

        public virtual double GetKH()
        {
            return m_dKH;
        }

        public virtual EVerbalColorType GetVerbalColorType()
        {
            return m_eVerbalColorType;
        }

        /// <summary>
        /// The Yule-Nielsen factor dot areas are computed with (1 is Murray-Davies).
        /// </summary>
        public virtual double GetCompensationFactorForDotGain()
        {
            return m_dCompensationFactorForDotGain;
        }

        public virtual AttributeTracker GetAttributeTracker()
        {
            return m_attributeTracker;
        }

        #endregion

        #region Profiling

        public virtual ProfilingTargetItem ProfilingTarget
        {
            get { return m_profilingTarget; }
            set { m_profilingTarget = value; }
        }

        public virtual ProfilingEnvironmentItem ProfilingEnvironment
        {
            get { return m_profilingEnvironment; }
            set { m_profilingEnvironment = value; }
        }

        public virtual ProfilingOptionsItem ProfilingOptions
        {
            get { return m_profilingOptions; }
            set { m_profilingOptions = value; }
        }

        #endregion

        #region Paper

        public virtual TargetColor GetPaper()
        {
            return CurrentSide.Paper;
        }

        public virtual TargetColor GetPaper(bool bFront)
        {
            return Side(bFront).Paper;
        }

        public virtual TargetColor GetPaperFront()
        {
            return m_sides[0].Paper;
        }

        /// <summary>
        /// The back's paper, or null on a single-sided job.
        /// </summary>
        public virtual TargetColor GetPaperBack()
        {
            return IsPerfecting() ? m_sides[1].Paper : null;
        }

        public virtual void SetPaper(TargetColor paper)
        {
            CurrentSide.Paper = paper;
            CurrentSide.PaperColorData = null;
        }

        /// <summary>
        /// The colour library the paper of the side shown now comes from.
        /// </summary>
        public virtual string GetPaperColorLibraryName()
        {
            TargetColor paper = GetPaper();
            return paper == null ? string.Empty : paper.ColorGroupName;
        }

        /// <summary>
        /// The paper colour of the side shown now: the paper measured on the sheet where there is
        /// one (before the colour bar, or by a paper measurement), the job's paper otherwise.
        /// </summary>
        public virtual ColorData GetPaperColorData()
        {
            return GetPaperColorData(IsSheetFront());
        }

        public virtual ColorData GetPaperColorData(bool bFront)
        {
            SheetSide side = Side(bFront);
            if (side.PaperColorData != null)
            {
                return side.PaperColorData;
            }
            return side.Paper == null ? null : side.Paper.ColorDataFor(ColorimetricMeasurementCondition);
        }

        public virtual void SetPaperColorDataFromBeforeColorBar(ColorData paperColorData)
        {
            if (m_bIsPaperUpdateAllowed)
            {
                CurrentSide.PaperColorData = paperColorData;
            }
        }

        public virtual void SetPaperReflsFromPaperMeasurement(ColorData paperColorData)
        {
            if (m_bIsPaperUpdateAllowed)
            {
                CurrentSide.PaperColorData = paperColorData;
            }
        }

        /// <summary>
        /// Whether the paper measured on the sheet may replace the job's paper (not with a
        /// handheld that reads no paper).
        /// </summary>
        public virtual void SetIsPaperUpdateAllowed(bool bAllowed)
        {
            m_bIsPaperUpdateAllowed = bAllowed;
        }

        /// <summary>
        /// Whether the paper is read from the sheet before the first patch of the colour bar.
        /// </summary>
        public virtual bool UsePaperBeforeFirstPatch()
        {
            return m_bUsePaperBeforeFirstPatch;
        }

        public virtual void SetUsePaperBeforeFirstPatch(bool bUse)
        {
            m_bUsePaperBeforeFirstPatch = bUse;
        }

        /// <summary>
        /// Whether the paper is taken off the readings before they are scored.
        /// </summary>
        public virtual bool UsingMinusPaper()
        {
            return m_bMinusPaper;
        }

        /// <summary>
        /// A paper measurement is needed before scanning when the job is scored against the paper
        /// it is printed on (G7 substrate compensation, or paper taken off the readings) and the
        /// paper can be measured.
        /// </summary>
        public virtual bool IsPaperMeasurementRequired()
        {
            return m_bIsPaperUpdateAllowed && (IsG7SubstrateCompJob || m_bMinusPaper);
        }

        public virtual TCapricornPaperInfo GetCapricornPaperInfo()
        {
            return CurrentSide.CapricornPaperInfo.PaperInfo;
        }

        public virtual ICapricornPaperInfoHolder GetCapricornPaperInfoHolder(bool bFront)
        {
            return Side(bFront).CapricornPaperInfo;
        }

        public virtual void SetCapricornPaperInfo(TCapricornPaperInfo paperInfo)
        {
            CurrentSide.CapricornPaperInfo = new CapricornPaperInfoHolder(paperInfo);
        }

        public virtual void SetCapricornPaperInfo(bool bFront, TCapricornPaperInfo paperInfo)
        {
            Side(bFront).CapricornPaperInfo = new CapricornPaperInfoHolder(paperInfo);
        }

        public virtual bool IsCapricornPaperInfoAvailable()
        {
            return CurrentSide.CapricornPaperInfo.HasPaperInfo();
        }

        public virtual bool IsCapricornPaperInfoAvailable(bool bFront)
        {
            return Side(bFront).CapricornPaperInfo.HasPaperInfo();
        }

        #endregion

        #region Targets and tolerances

        /// <summary>
        /// The target colour of each patch signature of the colour bar of the side shown now.
        /// </summary>
        public virtual Dictionary<TPatchSignature, TargetColor> GetTargetColorMap()
        {
            return CurrentSide.TargetColorMap;
        }

        /// <summary>
        /// The distinct target colours of the side shown now.
        /// </summary>
        public virtual TargetColor[] GetTargetColors()
        {
            var colors = new List<TargetColor>();
            foreach (TargetColor targetColor in GetTargetColorMap().Values)
            {
                if (targetColor != null && !colors.Contains(targetColor))
                {
                    colors.Add(targetColor);
                }
            }
            return colors.ToArray();
        }

        public virtual TarTolsWrapper GetTarTolsWrapper()
        {
            return m_tarTolsWrapper;
        }

        public virtual void SetTarTolsWrapper(TarTolsWrapper tarTolsWrapper)
        {
            m_tarTolsWrapper = tarTolsWrapper;
            if (tarTolsWrapper != null)
            {
                tarTolsWrapper.SetToleranceFactors(m_sides[0].WideToleranceFactor, m_sides[m_sides.Length - 1].WideToleranceFactor);
            }
        }

        /// <summary>
        /// A copy of the targets and tolerances as they are now, for FixTarTolsAfterInkReorder.
        /// </summary>
        public virtual TarTolsWrapper SaveTarTols()
        {
            return m_tarTolsWrapper == null ? null : m_tarTolsWrapper.Clone();
        }

        /// <summary>
        /// After the inks were moved to other ink wells, their colours are named after their new
        /// wells, so the targets loaded for them are the defaults. Each colour gets back the targets
        /// and tolerances it had in its old well (saved before the move), in the job and in the
        /// data store: a colour whose name was saved stayed in its well and keeps its own; a moved
        /// one takes those of a well its ink has left (one ink in two wells keeps each well's own).
        /// </summary>
        public virtual void FixTarTolsAfterInkReorder(TarTolsWrapper savedTarTols)
        {
            if (savedTarTols == null || m_tarTolsWrapper == null)
            {
                return;
            }
            var dataSourceFactory = new TarTolDataSourceFactory();
            for (int i = 0; i < m_sides.Length; i++)
            {
                bool bFront = i == 0;
                var current = new List<KeyValuePair<KeyValuePair<string, EAttributeType>, TarTol>>(m_tarTolsWrapper.GetAll(bFront));
                var currentNames = new HashSet<string>(current.Select(entry => entry.Key.Key));
                var savedNames = new HashSet<string>();
                var saved = new Dictionary<KeyValuePair<string, EAttributeType>, KeyValuePair<string, TarTol>>();
                foreach (KeyValuePair<KeyValuePair<string, EAttributeType>, TarTol> entry in savedTarTols.GetAll(bFront))
                {
                    savedNames.Add(entry.Key.Key);
                    if (currentNames.Contains(entry.Key.Key))
                    {
                        continue;
                    }
                    string strInk = TargetColorNamer.RemoveSheetSideInkWellStringFromColorName(entry.Key.Key);
                    saved[new KeyValuePair<string, EAttributeType>(strInk, entry.Key.Value)] =
                        new KeyValuePair<string, TarTol>(entry.Key.Key, entry.Value);
                }
                foreach (KeyValuePair<KeyValuePair<string, EAttributeType>, TarTol> entry in current)
                {
                    string strColorName = entry.Key.Key;
                    string strInk = TargetColorNamer.RemoveSheetSideInkWellStringFromColorName(strColorName);
                    KeyValuePair<string, TarTol> old;
                    if (strInk == strColorName || savedNames.Contains(strColorName) ||
                        !saved.TryGetValue(new KeyValuePair<string, EAttributeType>(strInk, entry.Key.Value), out old))
                    {
                        continue;
                    }
                    TarTolData data = old.Value.GetTarTolDataClone();
                    m_tarTolsWrapper.ReplaceData(bFront, strColorName, entry.Key.Value, data);
                    dataSourceFactory.CreateCurrentTarTolDataSource(m_iJobID).StoreTarTolData(data.PutIntoList(), strColorName,
                        GetColorGroupName(m_sides[i], strColorName), entry.Key.Value);
                }
            }
        }

        private static string GetColorGroupName(SheetSide side, string strColorName)
        {
            foreach (TargetColor targetColor in side.TargetColorMap.Values)
            {
                if (targetColor != null && targetColor.ColorName == strColorName)
                {
                    return targetColor.ColorGroupName;
                }
            }
            return side.Paper != null && side.Paper.ColorName == strColorName ? side.Paper.ColorGroupName : string.Empty;
        }

        /// <summary>
        /// The dot print contrast is scored on, on the side shown now.
        /// </summary>
        public virtual JobSideValidPrintContrast GetValidPrintContrast()
        {
            return GetValidPrintContrast(IsSheetFront());
        }

        public virtual JobSideValidPrintContrast GetValidPrintContrast(bool bFront)
        {
            SheetSide side = Side(bFront);
            return new JobSideValidPrintContrast(FindPrintContrastTint(side.ColorBars, side.TargetColorMap));
        }

        /// <summary>
        /// The print contrast tint of a colour bar: 75 % where it carries that dot, else the 80 % or
        /// 70 % dot it carries, else 75 %.
        /// </summary>
        private static int FindPrintContrastTint(ColorBarDefinition[] colorBars, Dictionary<TPatchSignature, TargetColor> map)
        {
            var tints = new List<int>();
            foreach (TPatchSignature signature in map.Keys)
            {
                tints.Add(signature.ITintPercent1);
            }
            foreach (ColorBarDefinition colorBar in colorBars)
            {
                for (int i = 0; colorBar != null && i < colorBar.PatchCount; i++)
                {
                    tints.Add(colorBar.GetPatch(i).GetTPatchSignature().ITintPercent1);
                }
            }
            foreach (int tint in new[] { JobSideValidPrintContrast.DEFAULT_PRINT_CONTRAST, 80, 70 })
            {
                if (tints.Contains(tint))
                {
                    return tint;
                }
            }
            return JobSideValidPrintContrast.DEFAULT_PRINT_CONTRAST;
        }

        public virtual IWideToleranceFactor GetWideToleranceFactor()
        {
            return CurrentSide.WideToleranceFactor;
        }

        public virtual IWideToleranceMode GetWideToleranceMode()
        {
            return CurrentSide.WideToleranceFactor;
        }

        #endregion

        #region Side data

        private SheetSide CurrentSide
        {
            get { return Side(m_bFrontShown); }
        }

        /// <summary>
        /// The data of a side; on a single-sided job every flag names its only side.
        /// </summary>
        private SheetSide Side(bool bFront)
        {
            return m_sides[bFront || m_sides.Length == 1 ? 0 : 1];
        }

        /// <summary>
        /// For JobPerfecting (and the job's loader): the data of a side.
        /// </summary>
        internal SheetSide GetSide(bool bFront)
        {
            return Side(bFront);
        }

        internal sealed class SheetSide
        {
            public InkWellsInterface InkWells;
            public InkWellKeyStatusTracker InkWellKeyStatusTracker;
            public ColorBarDefinition[] ColorBars = new ColorBarDefinition[2];
            public EColorbarLocation ColorbarLocation = EColorbarLocation.Gripper;
            public bool XYManualEnabled;
            public TargetColor Paper;
            public ColorData PaperColorData;
            public Dictionary<TPatchSignature, TargetColor> TargetColorMap = new Dictionary<TPatchSignature, TargetColor>();
            public int ProfilingTargetIndex;
            public ToleranceFactor WideToleranceFactor = new ToleranceFactor(1.0);
            public EStandardType StandardType;
            public CapricornPaperInfoHolder CapricornPaperInfo = new CapricornPaperInfoHolder();
            public readonly RecognitionScanHolder RecognitionScanHolder = new RecognitionScanHolder();
        }

        #endregion
    }
}
