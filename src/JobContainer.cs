/*
 * Holds the one loaded print job and wires it to the measurement, graph, tolerance and
 * file-writing objects that act on it. CreateJobContainer builds the single instance, and LoadJob
 * then unloads any previous job and builds the job-dependent writers and receivers. It also
 * creates one attribute generator per target color and valid attribute type, resets the graphs and
 * subscribes handlers to the zone generator and sheets model events. A scan flows from the zone
 * generator into the sheets model, on to the attribute generators and their averaged calculation
 * items, and ends in OnMeasurementDone, which stores the sheet. Switching the side of a perfecting
 * job rebuilds the generators and graphs for that side, and UnloadJob removes what LoadJob
 * subscribed. SetCLCOutputOptions must run before LoadJob, and most members read the loaded job
 * directly, so they need a job to be loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using ColorBar;
using ColorRegionViewer.ShiftToExpected;
using GenericGUI;
using Handheld;
using AlraLio.XdsIII;
using AlraLio.UI.TigerStudio.Dialogs;
using AlraLio.Utility;
using AlraLio.ColorEnumerations;
using ColorStructs = AlraLio.ColorEnumerations.ColorStructs;
using ATSIICore;
using ATSIICore.Calculations;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Density;
using ATSIICore.Errors;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Jobs.Profile;
using ATSIICore.JobUpdater;
using ATSIICore.OutputGenerator;
using ATSIICore.Profiling;
using ATSIICore.Sheets;
using ATSIICore.Standards.G7;
using ATSIICore.TargetTolerance;
using ATSIICore.Targets;
using ATSIICore.Util;
using PressInterface;
using PressToolMessaging;
using AlraLio.ColorLibIII;
using AlraLio.ColorMath;
using AlraLio.ColorContainer;
using ATSII.BestMatch;
using ATSII.DeltaEInfo;
using ATSII.JobLoading;
using ATSII.Measurement;
using ATSII.Measurement.ZoneControl;
using ATSII.Measurement.ZoneControl.PatternRecognition;
using ATSII.SheetInfo;
using ATSII.UI;
using ATSII.WideTolerance;
using ATSII.XYPosition;
using ATSII.ZoneCalculationEngine;
using ATSII.ZoneCalculationEngine.AttributeTraits;
using ATSII.TarTols;
using ATSII.TarTols.Data;
using ATSIICore.Measurement.Capricorn;
using TargetLibraryEditor;

namespace ATSII
{
    public partial class JobContainer : IJobContainerLoader, IPerfectingController, IJobLoaded, IPerfectingListener, IJobInfo, IJobInfoDB, IJobAttributeTypesAndTints, IJobMeasurable, IInkWellKeysOnOffUpdater, IJobColorBarInformation, IJobColorStripZoneInfo, IJobProfileInfo, IJobDensityInformation, IJobInkWellsContainer, IJobMinusPaperInformation, ITVFHandlerContainer, IJobSheetInfo, IJobSheetSideContainer, IShiftToExpectedUpdater, IDeltaEParameters, IShowableAttributes, IJobPressInfo, IMeasurementCompleteFinalizationCompleteNotifier, IMeasurementAlignmentDetectionSettings, ITarTolsWrapperContainer, IJobCurrentSheetStateMode, IRecognitionInformation, ISetRecognitionInformation, ISheetDeletedListener, IDensityStatusContainer, ICapricornPaperInfoContainer, IPaperRefls, IJobColorSettings, ICurrentSystemCalSpaceType, ITaskScanErrorDetectionSettings, ICurrentMeasurementConditionHolder
    {
        #region Protected Data
        /// <summary>
        /// The loaded job. It is null before the first LoadJob and after UnloadJob. Most members
        /// here dereference it without a check, so they may only be called while a job is loaded;
        /// IsJobMeasurable, IsProfileMeasurable and the two properties that throw
        /// ApplicationException check it first.
        /// </summary>
        protected Job Job;
        /// <summary>
        /// Created once in InitVariables and kept across job changes. LoadJob adds job-specific
        /// listeners to it, UnloadJob removes them, and OnMeasurementStart re-initialises it with
        /// the tier count of the current color bar.
        /// </summary>
        protected ZoneGenerator m_zoneGenerator;
        /// <summary>
        /// One collector shared by the patch receiver, the solid colorbar receiver, the exact
        /// measure-sheet parameters and, when SVF managed zones are output as duds, the SVF segment
        /// getter, so all of them see the same measured patches.
        /// </summary>
        private PatchMeasuredCollector _patchMeasuredCollector;
        /// <summary>
        /// Items of type AttributeGeneratorTrackerCollectionItem, one per generator. The same list
        /// instance is handed to OkSheetBusinessLogic in InitVariables, so it is only ever cleared
        /// and refilled, never replaced, which keeps that shared reference valid across jobs and
        /// sides.
        /// </summary>
        protected ArrayList m_attributeGeneratorsTrackerCollection;
        /// <summary>
        /// Maps each generator item to the averaged calculation item that collects its zone
        /// results. It is rebuilt in CreateAllAttributeTraitsAndAttributeGenerators, and its values
        /// are handed to the sheets model after each rebuild.
        /// </summary>
        protected IDictionary<AttributeGeneratorTrackerCollectionItem, AveragedCalculationItem> m_attrGenItemToCalculationItemMap;
        /// <summary>
        /// Density collectors indexed by patch signature.
        /// CreateAllAttributeTraitsAndAttributeGenerators fills them for density difference and
        /// CIELCH attributes, and the same map object is passed to each new FileWriterVisitor, so
        /// it is cleared rather than replaced.
        /// </summary>
        private DensityCollectorMap m_eAttrTypePatchSignatureToDensityCollectorMap;
        /// <summary>
        /// Parallel to the map above, filled at the same time with the same keys; it is also given
        /// to the file writer and cleared by the same events.
        /// </summary>
        private DensityCollectorMap m_eAttrTypePatchSignatureToDensityCollectorWithDudsMap;
        // $ 1.7 use DEInfoModel inner class to store DECollectors
        private DEInfoModel m_dEInfoModel;
        #endregion

        /// <summary>
        /// The single instance, set only by CreateJobContainer; GetInstance throws until that has
        /// run.
        /// </summary>
        private static JobContainer TheJobContainer;
        protected ReceiverDebug m_debugReceiver;
        protected ReceiverPatch m_patchReceiver;
        private IPatternRecognitionVariables _zoneControlPatternRecognition;
        /// <summary>
        /// Supplied by the caller of CreateJobContainer rather than built here; its side-dependent
        /// parameters are set again on each load and perfecting side switch.
        /// </summary>
        protected ISolidColorbarResultHandler m_solidColorbarResultReceiver;
        protected ReceiverCBRFinished m_cbrFinishedReceiver;
        protected ReceiverCBRMeasurementOfTierComplete m_receiverCBRMeasurementOfTierCompleteReceiver;
        /// <summary>
        /// Wraps the general, spot-measurement and paper station button receivers built in
        /// InitVariables; GetStationButtonPushedReceiver and GetCapricornMeasurementMode both hand
        /// out this wrapper.
        /// </summary>
        protected StationButtonPushedEnablerContainer m_stationButtonPushedReceiver;
        protected ReceiverPatchLock m_lockPatchReceiver;
        protected ReceiverPaperRefl m_paperReflReceiver;
        protected ReceiverSheetLength m_sheetLengthReceiver;
        protected ReceiverColorBarAlignment m_colorBarAlignmentReceiver;
        protected PaperCalculator m_paperCalculator;
        protected PatchEnabler m_patchEnabler;
        protected GraphManager m_graphManager;
        private GraphTargetUpdater _graphTargetUpdater;
        /// <summary>
        /// Recreated by CreateObjectsThatDependOnJob on each load and set to null by
        /// DeleteObjectThatDependsOnJob on unload, so it is null while no job is loaded.
        /// </summary>
        protected StateTrackDensityOnly m_stateTrackDensityOnly;
        /// <summary>
        /// Created on the first job load and re-initialised on later loads, so references to it
        /// stay valid across jobs; it is null until the first load.
        /// </summary>
        protected IteratorLoaderController m_sheetsController;
        /// <summary>
        /// Like the sheets controller, created on the first load and then re-initialised. UnloadJob
        /// does nothing while it is still null.
        /// </summary>
        protected SheetStateController m_sheetStateController;
        protected SheetLoadingController m_sheetLoadingController;
        private ISheetsDataSource m_sheetsDataSource;
        private SheetsTracker m_sheetsTracker;
        private OverallOutOfToleranceTracker m_outOfToleranceTracker;
        private OkSheetBusinessLogic m_okSheetBusinessLogic;
        /// <summary>
        /// A new instance is built for every job, so callers of CLFFileWriter should not keep the
        /// returned object across loads.
        /// </summary>
        protected FileWriterVisitor m_fileWriterVisitor;
        /// <summary>
        /// Built on the first job load and reset with the new job and file writer on later loads.
        /// </summary>
        private TVFFileHandler m_tvfFileHandler;
        /// <summary>
        /// False after each LoadJob; the first switch to the back side loads that side's OK sheet
        /// and sets it, and later switches only reload the current sheet.
        /// </summary>
        private bool m_bBackOKSheetLoaded;
        private IJobUpdater m_jobUpdater;
        /// <summary>
        /// Filled by InitJobAttributeTypesAndTints during LoadJob and on each perfecting side load;
        /// null before the first load.
        /// </summary>
        private EAttributeType[] m_jobAttributeTypes;
        /// <summary>
        /// Filled together with the attribute types from the job's target color map.
        /// </summary>
        private int[] m_jobTintPercentages;
        /// <summary>
        /// Each database call here asks this factory for a new job data source, for locking,
        /// unlocking and job scores.
        /// </summary>
        private JobDataSourceFactory m_jobDataSourceFactory;
        // $ 2.0 WideTolerance
        private WideToleranceUpdater m_wideToleranceUpdater;
        // $ 2.0 For Part 2 Measurements
        private ICLCOutputOptions m_clcOutputOptions;
        /// <summary>
        /// Set, with the CLC options and the Capricorn flag below, only by SetCLCOutputOptions, and
        /// read when the file writer is built for the next job.
        /// </summary>
        private bool m_bBelreroApplication;
        private bool _isCapricorn;
        /// <summary>
        /// Supplied by the caller; InitVariables registers this container with it, and its
        /// printed-zone range is reset on loads, side switches, on/off key changes and
        /// shift-to-expected saves.
        /// </summary>
        private MeasurementZoneValidator m_zoneValidator;
        /// <summary>
        /// Default manual tracking positions; LoadJob may build a copy with a different enabled
        /// flag but keeps these positions.
        /// </summary>
        private DefaultManualTrackingPositions m_defaultManualTrackingPositions;
        private CLFFileWriterContainer m_clfFileWriterContainer;
        private FileWriterCLFFactory m_fileWriterCLFFactory;
        private JobAndDensityInfoHolderFactory m_jobAndDensityInfoHolderFactory;
        private FileWriterCLFUtility m_fileWriterCLFUtility;
        /// <summary>
        /// Computes the per-sheet averages that are pushed to the graphs and the file writer.
        /// </summary>
        private SheetAverages m_sheetAverages;
        /// <summary>
        /// Set to true in InitVariables; when false, UpdateSheetAveragesOnGraphsAndFileWriters does
        /// nothing at all.
        /// </summary>
        private bool m_bDisplaySheetAverages;
        /// <summary>
        /// Read once from the press tool ini file at construction and passed to the paper
        /// calculator on each side update.
        /// </summary>
        private bool m_bAlwaysUseJobPaperForCalculations;
        /// <summary>
        /// When true, UpdateJobDefaults forbids paper updates on every job loaded.
        /// </summary>
        private bool m_bIsHandheldSpectroEye;
        private IReceiverSpotMeasurementStationButtonPushed m_handheldStationButtonReceiver;
        private ReceiverPaperMeasurementStationButtonPushed m_paperStationButtonReceiver;
        private IReceiverStationButtonPushed m_receiverStationButtonPushed;
        // B1
        private TarTolsLogic m_tarTolsLogic;
        /// <summary>
        /// Supplies the neutral tint density target used when a neutral tint dot gain tolerance has
        /// to be added.
        /// </summary>
        private G7Utility _g7Utility;
        /// <summary>
        /// Lets ini settings override the job's press sheet alignment for the current side.
        /// </summary>
        private PressSheetIniOverrider _sheetAlignmentIniOverrider;
        private ATS2IniFile _ats2IniFile;
        /// <summary>
        /// Lazy eval should be done in the JobContainer 
        /// constructor. Static members are evil.
        /// </summary>
        private PressToolOptionsFromIniFile _pressToolIniFile;
        private FileLocationHelper _fileLocationHelper;
        /// <summary>
        /// Decides which attribute types need a solid patch in the color bar; such attributes get
        /// no generator when the current color bar has none.
        /// </summary>
        private SolidPatchAttributeFilter _solidPatchAttributeFilter;
        private ISheetKeyUpdater m_sheetKeyUpdater;
        /// <summary>
        /// Supplies the calibration space used by CurrentCalSpace when no measurable job is loaded.
        /// </summary>
        private IDefaultSystemCalSpaceType  _defaultSystemCalSpace;
        /// <summary>
        /// Given the shared patch collector and zone generator on each side update, but only when
        /// pattern recognition variables were supplied.
        /// </summary>
        private IMeasureSheetProcessorParams _exactMeasSheetParams;
        private IInstrumentOptions _instrumentOptions;
        /// <summary>
        /// A plain flag with no logic here; set to false at construction and otherwise changed only
        /// through ScanAborted.
        /// </summary>
        private bool m_scanAborted;

        public delegate void MeasurementCompleteFinalizationCompleteDelegate();
        /// <summary>
        /// Raised after OnMeasurementDone has stored the sheet and after OnInkWellKeysOnOffChanged
        /// has recalculated it, so subscribers see stored, up-to-date data.
        /// </summary>
        public event MeasurementCompleteFinalizationCompleteDelegate eMeasurementCompleteFinalizationCompleteDelegate;

        /// <summary>
        /// Raises the event above. If adding the sheet in OnMeasurementDone throws, this is not
        /// reached and subscribers are not told.
        /// </summary>
        private void OnMeasurementCompleteFinalizationCompleteDelegate()
        {
            if (eMeasurementCompleteFinalizationCompleteDelegate != null)
            {
                eMeasurementCompleteFinalizationCompleteDelegate();
            }
        }
    
        /// <summary>
        /// The constructor subscribes FireJobLoadedEvent and each LoadJob subscribes the file
        /// writer's reset; all of them run as the last step of a successful LoadJob.
        /// </summary>
        private event JobLoadedDelegate eJobLoaded;
        /// <summary>
        /// Raised as the last step of each perfecting side load, with the flag telling whether a
        /// user started the switch.
        /// </summary>
        public event PerfectingListenerDelegate PerfectingSideChanged;
        /// <summary>
        /// Returns the singleton; callers must run CreateJobContainer first or get an
        /// ApplicationException.
        /// </summary>
        public static JobContainer GetInstance()
        {
            if (TheJobContainer == null)
            {
                throw new ApplicationException("Job Container must be created.");
            }

            return TheJobContainer;
        }

        /// <summary>
        /// Creates JobContainer based on whether it's a normal press tool or for density only
        /// </summary>
        /// <param name="bIsDensityOnly"></param>
        public static void CreateJobContainer(ReceiverUserError userErrorAdder, PressToolDefaultsContainer defaultsContainer, MeasurementZoneValidator zoneValidator, bool bIsDensityOnly, bool isBelreroApplication, IPolarizedState polarizedState, DefaultManualTrackingPositions defaultManualTrackingPositions, FileWriterCLFFactory fileWriterCLFFactory, JobAndDensityInfoHolderFactory jobAndDensityInfoHolderFactory, FileWriterCLFUtility fileWriterCLFUtility, SheetAverages sheetAverages, bool bIsHandheldSpectroEye,
                                Shower shower, IToolBarTargetsController toolBarTargetsController,
                                IInstrumentOpticsType opticsType, ISolidColorbarResultHandler solidColorbarResultReceiver, ATS2IniFile ats2IniFile, PressToolOptionsFromIniFile pressToolIniFile, FileLocationHelper fileLocationHelper, IEditableTargetsRules editableTargetsRules, ISheetKeyUpdater sheetKeyUpdater, IInstrumentOptions instrumentOptions, IPatternRecognitionVariables exactPattRecVariables, IMeasureSheetProcessorParams exactMeasSheetParams)
        {
            // Only the first call builds the instance; the arguments of any later call are
            // discarded.
            if (TheJobContainer == null)
            {
                TheJobContainer = new JobContainer(userErrorAdder, defaultsContainer, zoneValidator, bIsDensityOnly, isBelreroApplication, defaultManualTrackingPositions, fileWriterCLFFactory, jobAndDensityInfoHolderFactory, fileWriterCLFUtility, sheetAverages, bIsHandheldSpectroEye,
                                                    toolBarTargetsController, opticsType,
                                                    solidColorbarResultReceiver, ats2IniFile, pressToolIniFile, fileLocationHelper, editableTargetsRules, sheetKeyUpdater, instrumentOptions, exactPattRecVariables, exactMeasSheetParams);
            }
        }

        /// <summary>
        /// Loads a job into the JobContainer singleton.
        /// </summary>
        /// <param name="job"></param>
        public static bool Init(Job job)
        {
            // Loads the job into the singleton. This class's LoadJob returns true or rethrows, so
            // a caller sees either true or an exception.
            return GetInstance().LoadJob(job);
        }

        /// <summary>
        /// Adds a handler run at the end of each successful LoadJob.
        /// </summary>
        public void AddJobLoadedDelegate(JobLoadedDelegate del)
        {
            eJobLoaded += del;
        }

        public void RemoveJobLoadedDelegate(JobLoadedDelegate del)
        {
            eJobLoaded -= del;
        }



        /// <summary>
        /// Hook up for HandheldGlueElement
        /// </summary>
        public event AlraLio.Utility.GenericEventHandler JobLoadedEvent;
        /// <summary>
        /// Forwards the job-loaded notification to JobLoadedEvent subscribers; the constructor adds
        /// this to eJobLoaded.
        /// </summary>
        private void FireJobLoadedEvent()
        {
            AlraLio.Utility.GenericEventHandlerHelper.FireEvent(JobLoadedEvent);
        }

        /// <summary>
        /// Hook up for ATSII.Menus.ProfilingMenuCollection
        /// </summary>
        public event AlraLio.Utility.GenericEventHandler EmptyJobLoadedEvent;
        /// <summary>
        /// Raised by LoadEmptyJob only, after the normal job-loaded handlers have run.
        /// </summary>
        private void FireEmptyJobLoadedEvent()
        {
            AlraLio.Utility.GenericEventHandlerHelper.FireEvent(EmptyJobLoadedEvent);
        }


        /// <summary>added for the HandheldProfileMethods to be registered</summary>
        /// <param name="del"></param>
        public void AddPerfectingListenerDelegate(PerfectingListenerDelegate del)
        {
            PerfectingSideChanged += del;
        }
        public void RemovePerfectingListenerDelegate(PerfectingListenerDelegate del)
        {
            PerfectingSideChanged -= del;
        }

        /// <summary>
        /// Requires a loaded job, like the other plain forwarders to Job below.
        /// </summary>
        public string GetProjectName()
        {
            return Job.GetProjectName();
        }

        /// <summary>
        /// Gets the Job's Sheet's Ids, which are used to uniquely identify
        /// sheets as we compare sheets between dfferent compatible jobs.
        /// 
        /// A PressSheet is a Job + Side. A perfecting job would have two
        /// press sheets( Front, Back), non perfecting would have one( Front).
        /// </summary>
        public int[] GetSheetSideIDs()
        {
            return Job.GetSheetSideIDs();
        }

        public EStandardType[] GetSheetSideStandardTypes()
        {
            return Job.GetSheetSideStandardTypes();
        }

        public bool IsPolarized
        {
            get { return Job.IsPolarized; }
        }

        public bool IsG7SubstrateCompJob
        {
            get { return Job.IsG7SubstrateCompJob; }
            set { Job.IsG7SubstrateCompJob = value; }
        }

        public bool IsNetProfilerJob
        {
            get { return Job.IsNetProfilerJob; }
            set { Job.IsNetProfilerJob = value; }
        }

        /// <summary>
        /// With no measurable job, including no job at all, the getter returns the system condition
        /// from the press tool ini file instead of the job's. The setter always writes to the job,
        /// so it needs a loaded job.
        /// </summary>
        public DeviceMeasurementCondition DensitometricMeasurementCondition
        {
            get
            {
                if (!IsJobMeasurable())
                {
                    return _pressToolIniFile.GetSystemDensitometricMeasurementCondition();
                }
                return Job.DensitometricMeasurementCondition;
            }
            set { Job.DensitometricMeasurementCondition = value; }
        }

        public EJobOriginType JobOriginType
        {
            get { return Job.JobOriginType; }
        }

        /// <summary>
        /// Same fallback as the densitometric condition: the system colorimetric condition unless a
        /// measurable job is loaded.
        /// </summary>
        public DeviceMeasurementCondition ColorimetricMeasurementCondition
        {
            get
            {
                if (!IsJobMeasurable())
                {
                    return _pressToolIniFile.GetSystemColorimetricMeasurementCondition();
                }
                return Job.ColorimetricMeasurementCondition;
            }
            set { Job.ColorimetricMeasurementCondition = value; }
        }

        public bool DensityOnlyJob
        {
            get { return Job.DensityOnlyJob; }
        }

        public int GetJobID()
        {
            return Job.GetJobID();
        }

        public string GetJobName()
        {
            return Job.GetJobName();
        }

        public bool IsRealPantoneLiveJob
        {
            get { return Job.IsRealPantoneLiveJob; }
        }

        /// <summary>
        /// False with no job, and false for the default job even when that job reports itself
        /// measurable; several getters use this to choose between job and system settings.
        /// </summary>
        public bool IsJobMeasurable()
        {
            if (Job == null)
            {
                return false;
            }
            return Job.IsJobMeasurable() && !Job.IsJobDefaultJob();
        }

        /// <summary>
        /// False when no job is loaded; otherwise the job decides.
        /// </summary>
        public bool IsProfileMeasurable()
        {
            if (Job == null)
            {
                return false;
            }
            return Job.IsProfileMeasurable();
        }

        /// <summary>
        /// Currently there's no way to change which attribute types are valid for an already
        /// loaded job, or are tied to a tint value. So we do not refresh this values when a new
        /// Side of job is loaded.
        /// </summary>
        public EAttributeType[] JobAttributeTypes
        {
            // Null until the first LoadJob, since only InitJobAttributeTypesAndTints sets it.
            get { return m_jobAttributeTypes; }
        }

        public bool HasPaperPatch
        {
            get
            {
                return Job.DoesPaperPatchExistInColorBars();
            }
        }

        /// <summary>
        /// Scans the current generators for a hue error attribute. It is false when no generators
        /// exist, and also when every hue error candidate was skipped as achromatic while
        /// generators were built.
        /// </summary>
        public bool HasHueErrorCalculation
        {
            get
            {
                if (m_attributeGeneratorsTrackerCollection != null)
                {
                    foreach (AttributeGeneratorTrackerCollectionItem item in m_attributeGeneratorsTrackerCollection)
                    {
                        if (item != null)
                        {
                            if (item.GetAttributeType() == EAttributeType.EATTRIBUTETYPE_HUE_ERROR)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Dot gain tint percentages valid for the job's target colors; null until the first load.
        /// </summary>
        public int[] JobTintPercentages
        {
            get { return m_jobTintPercentages; }
        }

        /// <summary>
        /// When on/off keys are changed, the stuff in here is notified.
        /// </summary>
        /// <param name="del"></param>
        public void AddInkWellKeysOnOffUpdaterDelegate(InkWellKeysOnOffUpdaterDelegate del)
        {
            // The default finalization handler is taken off while an external on/off key delegate
            // is subscribed, so only the caller's handler runs at finalization.
            // RemoveInkWellKeysOnOffUpdaterDelegate puts it back, so the two calls must be used in pairs.
            Job.GetSheetsModelVisitor().MeasurementCompleteBroadcaster.eBroadcastMeasurementCompleteFinalization -= new MeasurementCompleteBroadcaster.BroadcastMeasurementCompleteFinalizationDelegate(OnMeasurementDone);
            // The handler is wrapped in a new finalization delegate whose target is the given one,
            // so the remove call must receive the same delegate object, or an equal one, for the
            // wrapper to match and be taken off.
            Job.GetSheetsModelVisitor().MeasurementCompleteBroadcaster.eBroadcastMeasurementCompleteFinalization += new MeasurementCompleteBroadcaster.BroadcastMeasurementCompleteFinalizationDelegate(del);
        }

        public void RemoveInkWellKeysOnOffUpdaterDelegate(InkWellKeysOnOffUpdaterDelegate del)
        {
            // This restores the handler that AddInkWellKeysOnOffUpdaterDelegate removed.
            // Calling it without a prior add leaves it subscribed twice.
            Job.GetSheetsModelVisitor().MeasurementCompleteBroadcaster.eBroadcastMeasurementCompleteFinalization -= new MeasurementCompleteBroadcaster.BroadcastMeasurementCompleteFinalizationDelegate(del);
            Job.GetSheetsModelVisitor().MeasurementCompleteBroadcaster.eBroadcastMeasurementCompleteFinalization += new MeasurementCompleteBroadcaster.BroadcastMeasurementCompleteFinalizationDelegate(OnMeasurementDone);
        }

        /// <summary>
        /// Recalculates the sheet now shown after ink key on/off changes: stores the updated sheet,
        /// resets the printed zones, refreshes averages, then raises the finalization-complete
        /// event. The controller index is passed as is, unlike OnMeasurementDone, which adds one.
        /// </summary>
        public void OnInkWellKeysOnOffChanged()
        {
            Sheet sheet = (Sheet)m_sheetsController.GetCurrentElement();
            int iSheetIndex = m_sheetsController.GetCurrentIndex();
            UpdateSheetOnKeysOnOffStatusChange(sheet, iSheetIndex);
            ReInitPrintedZonesToDefault();
            UpdateSheetAveragesOnGraphsAndFileWriters(Job.GetSheetsModelVisitor(), sheet);
            OnMeasurementCompleteFinalizationCompleteDelegate();
        }

        public void UpdateSheetOnKeysOnOffStatusChange(Sheet sheet, int iSheetIndex)
        {
            // The zone averages stored with the sheet are that sheet's (not the one shown now).
            UpdateZoneToAttributeMap(sheet);
            // Hands the sheet, its controller index and the sheets data source to the sheet key
            // updater, which works with the zone averages updater of the current sheets model.
            m_sheetKeyUpdater.UpdateSheet(Job.GetSheetsModelVisitor().GetZoneAveragesUpdater(), m_sheetsDataSource, Job, sheet, iSheetIndex);
        }

        /// <summary>
        /// The range -1, -1 is also what UpdateZoneValidatorWithLastMeasuredValidZones uses when
        /// the side has no measured sheet.
        /// </summary>
        private void ReInitPrintedZonesToDefault()
        {
            // need to sync the MeasurementZoneValidator state with the current job.
            m_zoneValidator.ReInitPrintedZones(-1, -1);
        }

        #region IShiftToExpectedUpdater Members
        /// <summary>
        /// This has been added to the IShiftToExpectedUpdater interface. At this time
        /// its sole purpose is to ensure the job container is listening for shift to expected events
        /// in order to reset printed zones and set the current sheet state mode back to make ready.
        /// This covers all scenarios, both via the shift to expected dialog and the context menu 
        /// BTB change to shift to expected.
        /// </summary>
        public void OnShiftToExpectedSaved()
        {
            // Printed zones are reset before the mode change so the validator starts from the
            // default range in make-ready mode.
            ReInitPrintedZonesToDefault();

            // JobContainer is listening for a call back from the dialog.  ShiftToExpected does NOT require clamping the Sheet Mode Menu state in CM Slipped.
            // In CM Slipped, RaiseMenu() will have set IsEnabled() = false for the Sheet Mode Menu.  
            // This will cause our shift-to-expected to not be reset to MakeReady.  Allow it to change the state here.
            // 2009Mar03, record doesn't really exist, this should always be called regardless of production mode.
            SheetStateController.SetCurrentModeAsMakeReady();
        }
        #endregion
        
        #region Protected Functions
        /// <summary>
        /// Builds the full container by forwarding every argument, with bBuildClass set to true, to
        /// the constructor below.
        /// </summary>
        protected JobContainer(ReceiverUserError userErrorAdder, PressToolDefaultsContainer defaultsContainer, MeasurementZoneValidator zoneValidator, bool bIsDensityOnly, bool isBelreroApplication, DefaultManualTrackingPositions defaultManualTrackingPositions, FileWriterCLFFactory fileWriterCLFFactory, JobAndDensityInfoHolderFactory jobAndDensityInfoHolderFactory, FileWriterCLFUtility fileWriterCLFUtility, SheetAverages sheetAverages, bool bIsHandheldSpectroEye, IToolBarTargetsController toolBarTargetsController, 
                                IInstrumentOpticsType opticsType, ISolidColorbarResultHandler solidColorbarResultReceiver, ATS2IniFile ats2IniFile, PressToolOptionsFromIniFile pressToolIniFile, FileLocationHelper fileLocationHelper, IEditableTargetsRules editableTargetsRules, ISheetKeyUpdater sheetKeyUpdater, IInstrumentOptions instrumentOptions, IPatternRecognitionVariables exactPattRecVariables, IMeasureSheetProcessorParams exactMeasSheetParams) : this(true, userErrorAdder, defaultsContainer, zoneValidator, bIsDensityOnly, isBelreroApplication, defaultManualTrackingPositions, fileWriterCLFFactory, jobAndDensityInfoHolderFactory, fileWriterCLFUtility, sheetAverages, bIsHandheldSpectroEye, toolBarTargetsController,
                                                                                                                                                opticsType, solidColorbarResultReceiver, ats2IniFile, pressToolIniFile, fileLocationHelper, editableTargetsRules, sheetKeyUpdater, instrumentOptions, exactPattRecVariables, exactMeasSheetParams)
        {
        }
        /// <summary>
        /// Starts as LAB; nothing here changes it, and GetColorMode returns it.
        /// </summary>
        protected EColorMode m_eColorMode = EColorMode.COLORMODE_LAB;
        /// <summary>
        /// When bBuildClass is false, InitVariables is skipped and the receivers, controllers and
        /// maps stay null, but FireJobLoadedEvent is still subscribed to eJobLoaded.
        /// </summary>
        protected JobContainer(bool bBuildClass, ReceiverUserError userErrorAdder, PressToolDefaultsContainer defaultsContainer, MeasurementZoneValidator zoneValidator, bool bIsDensityOnly, bool isBelreroApplication, DefaultManualTrackingPositions defaultManualTrackingPositions, FileWriterCLFFactory fileWriterCLFFactory, JobAndDensityInfoHolderFactory jobAndDensityInfoHolderFactory, FileWriterCLFUtility fileWriterCLFUtility, SheetAverages sheetAverages, bool bIsHandheldSpectroEye, IToolBarTargetsController toolBarTargetsController,
                                IInstrumentOpticsType opticsType, ISolidColorbarResultHandler solidColorbarResultReceiver, ATS2IniFile ats2IniFile, PressToolOptionsFromIniFile pressToolIniFile, FileLocationHelper fileLocationHelper, IEditableTargetsRules editableTargetsRules, ISheetKeyUpdater sheetKeyUpdater, IInstrumentOptions instrumentOptions, IPatternRecognitionVariables exactPattRecVariables, IMeasureSheetProcessorParams exactMeasSheetParams)
        {
            if (bBuildClass)
            {
                InitVariables(userErrorAdder, defaultsContainer, zoneValidator, bIsDensityOnly, isBelreroApplication, defaultManualTrackingPositions, fileWriterCLFFactory, jobAndDensityInfoHolderFactory, fileWriterCLFUtility, sheetAverages, bIsHandheldSpectroEye, toolBarTargetsController, 
                                opticsType, solidColorbarResultReceiver, ats2IniFile, pressToolIniFile, fileLocationHelper, editableTargetsRules, sheetKeyUpdater, instrumentOptions, exactPattRecVariables, exactMeasSheetParams);
            }
            AddJobLoadedDelegate(new JobLoadedDelegate(this.FireJobLoadedEvent));
        }

        /// <summary>
        /// Initialises nothing, not even the job-loaded hookup that the other constructors add.
        /// </summary>
        protected JobContainer()
        {
        }

        /// <summary>
        /// Builds every object that lives for the whole life of the container; job-dependent
        /// objects are built later by LoadJob. A null userErrorAdder is rejected first because the
        /// patch and station button receivers need it.
        /// </summary>
        private void InitVariables(ReceiverUserError userErrorAdder, PressToolDefaultsContainer defaultsContainer, MeasurementZoneValidator zoneValidator, bool bIsDensityOnly, bool isBelreroApplication, DefaultManualTrackingPositions defaultManualTrackingPositions, FileWriterCLFFactory fileWriterCLFFactory, JobAndDensityInfoHolderFactory jobAndDensityInfoHolderFactory, FileWriterCLFUtility fileWriterCLFUtility, SheetAverages sheetAverages, bool bIsHandheldSpectroEye, IToolBarTargetsController toolBarTargetsController,
                                IInstrumentOpticsType opticsType, ISolidColorbarResultHandler solidColorbarResultReceiver, ATS2IniFile ats2IniFile, PressToolOptionsFromIniFile pressToolIniFile, FileLocationHelper fileLocationHelper, IEditableTargetsRules editableTargetsRules, ISheetKeyUpdater sheetKeyUpdater, IInstrumentOptions instrumentOptions, IPatternRecognitionVariables exactPattRecVariables, IMeasureSheetProcessorParams exactMeasSheetParams)
        {
            if (userErrorAdder == null)
            {
                throw new ArgumentNullException("userErrorAdder");
            }

            // One messaging helper shared by the color bar alignment, patch lock and sheet length
            // receivers.
            MessagingUtility messagingUtility = new MessagingUtility();
            
            m_zoneGenerator = new ZoneGenerator();
            _patchMeasuredCollector = new PatchMeasuredCollector();

            // The zone flipping default for perfecting is computed once here from the Capricorn
            // and Belrero settings; later side switches only update the receiver's job parameters.
            m_patchReceiver = new ReceiverPatch(userErrorAdder, bIsDensityOnly, SheetFlipDeterminer.FlipZonesOnPerfectingDefaultSetting(IsCapricorn(), isBelreroApplication), ApplicationOptions.IsCapricorn(), opticsType, pressToolIniFile);
            _zoneControlPatternRecognition = exactPattRecVariables;
            _exactMeasSheetParams = exactMeasSheetParams;
            m_solidColorbarResultReceiver = solidColorbarResultReceiver;
            m_debugReceiver = new ReceiverDebug(); 
            m_colorBarAlignmentReceiver = new ReceiverColorBarAlignment(messagingUtility);
            m_cbrFinishedReceiver = new ReceiverCBRFinished();
            m_receiverCBRMeasurementOfTierCompleteReceiver = new ReceiverCBRMeasurementOfTierComplete();

            _ats2IniFile = ats2IniFile;
            _pressToolIniFile = pressToolIniFile;
            _fileLocationHelper = fileLocationHelper;
            // Combines the ini file, instrument options and application type to give the
            // calibration space CurrentCalSpace falls back to.
            _defaultSystemCalSpace = new DefaultSystemCalSpaceType(pressToolIniFile, instrumentOptions, ApplicationOptions.ApplicationType);
            _instrumentOptions = instrumentOptions;

            // Decorator pattern used for the stationbuttonpushed receivers. all the receivers look the same by
            // implenting the IReceiverStationButtonPushed interface. The Enabler classes "wrap" those receivers 
            // and disables them when they shouldn't be active. The clients subscribe to the Stationbutton events
            // in other modules - all over the place and update those receivers via this container.
            IConfigurationSettings configurationSettings = ConfigurationSettingsFactory.GetConfigurationSettings(ApplicationOptions.ApplicationType);
            m_handheldStationButtonReceiver = new ReceiverSpotMeasurementStationButtonPushed(configurationSettings);
            m_paperStationButtonReceiver = new ReceiverPaperMeasurementStationButtonPushed(configurationSettings);
            m_receiverStationButtonPushed = new ReceiverStationButtonPushed(userErrorAdder, configurationSettings, _instrumentOptions);
            // HandheldStationButtonReceiver and PaperStationButtonReceiver read the two fields
            // assigned just above, so these assignments must stay before this line or the wrapper
            // would get nulls.
            m_stationButtonPushedReceiver = new StationButtonPushedEnablerContainer(m_receiverStationButtonPushed, HandheldStationButtonReceiver, PaperStationButtonReceiver);
            m_lockPatchReceiver = new ReceiverPatchLock(messagingUtility);
            m_paperReflReceiver = new ReceiverPaperRefl(); 
            m_sheetLengthReceiver = new ReceiverSheetLength(messagingUtility);

            m_patchEnabler = new PatchEnabler();
            m_paperCalculator = new PaperCalculator();
            // Created once; later rebuilds clear it in place because OkSheetBusinessLogic holds
            // this same list.
            m_attributeGeneratorsTrackerCollection = new ArrayList();
            m_attrGenItemToCalculationItemMap = new Dictionary<AttributeGeneratorTrackerCollectionItem, AveragedCalculationItem>();
            m_eAttrTypePatchSignatureToDensityCollectorMap = new DensityCollectorMap();
            m_eAttrTypePatchSignatureToDensityCollectorWithDudsMap = new DensityCollectorMap();
            m_dEInfoModel = new DEInfoModel();
            m_sheetLoadingController = new SheetLoadingController();
            // B2
            m_tarTolsLogic = new TarTolsLogic(this, _ats2IniFile, new TarTolDataSourceFactory(), toolBarTargetsController);
            // The modifier is only handed to the graph manager, which uses it for target and
            // tolerance edits from the graphs.
            var tarTolsModifier = new TarTolsModifier(m_tarTolsLogic, editableTargetsRules.CreateEditableTargetDeterminer(), new NumericKeyPadShower(),
                new SpecificKeyTargetsDataSourceFactory().BuildDBSpecificKeyTargetsDataSource(), this);
            // B2.G7
            IG7AttributeFilter g7Filter = new G7AttributeFilter();
            _g7Utility = new G7Utility();
            _sheetAlignmentIniOverrider = new PressSheetIniOverrider(_pressToolIniFile, new SheetAlignmentMath());
            m_graphManager = new GraphManager(defaultsContainer, tarTolsModifier, g7Filter, _g7Utility, pressToolIniFile);
            // Tracks targets for best match color on zero-color solid ink patches; generators are
            // registered with it during each rebuild.
            _graphTargetUpdater = new GraphTargetUpdater(this.GraphManager, new TEAttributeTypeAndEPatchType(EAttributeType.EATTRIBUTETYPE_BEST_MATCH_COLOR, EPatchType.EPATCHTYPE_0_COLOR_SOLID_INK));

            // One factory builds both the sheets data source used for saving sheets and the one
            // inside the sheets tracker.
            SheetsDataSourceFactory sheetsDataSourceFactory = new SheetsDataSourceFactory();
            m_sheetsDataSource = sheetsDataSourceFactory.CreateSheetsDataSource();
            m_sheetsTracker = new SheetsTrackerFactory().CreateSheetsTracker(sheetsDataSourceFactory);
            // Receives the generator list by reference, so it sees every later rebuild without
            // being told.
            m_okSheetBusinessLogic = new OkSheetBusinessLogic(m_attributeGeneratorsTrackerCollection);
            m_outOfToleranceTracker = new OverallOutOfToleranceTracker();

            // $ 2.0 WideTolerance
            m_jobUpdater = new JobUpdaterFactory().CreateJobUpdater();
            // $ 2.0 JobOriginType
            m_jobDataSourceFactory = new JobDataSourceFactory();
            // $ 2.0 WideTolerance
            m_wideToleranceUpdater = new WideToleranceUpdater();

            m_zoneValidator = zoneValidator;
            // The validator gets this container as its job sheet information, so it reads the
            // loaded job through the container's members.
            m_zoneValidator.SetJobSheetInfo(this);

            m_defaultManualTrackingPositions = defaultManualTrackingPositions;
            m_clfFileWriterContainer = new CLFFileWriterContainer();
            m_fileWriterCLFFactory = fileWriterCLFFactory;
            m_jobAndDensityInfoHolderFactory = jobAndDensityInfoHolderFactory;
            m_fileWriterCLFUtility = fileWriterCLFUtility;
            m_sheetAverages = sheetAverages;
            m_bDisplaySheetAverages = true;
            // Read once here; a change in the ini file takes effect only when the container is
            // built again.
            m_bAlwaysUseJobPaperForCalculations = _pressToolIniFile.GetAlwaysUseJobPaperForCalculations();
            m_bIsHandheldSpectroEye = bIsHandheldSpectroEye;
            _solidPatchAttributeFilter = new SolidPatchAttributeFilter();
            m_sheetKeyUpdater = sheetKeyUpdater;
            m_scanAborted = false;
        }

        public SheetLoadingController GetSheetLoadingController()
        {
            return m_sheetLoadingController;
        }

        public SheetsTracker SheetsTracker
        {
            get { return m_sheetsTracker; }
        }

        public IJobUpdater JobUpdater
        {
            get { return m_jobUpdater; }
        }

        public DensityCollectorMap AttributeDensityCollectorMap
        {
            get { return m_eAttrTypePatchSignatureToDensityCollectorMap; }
        }

        public DensityCollectorMap AttributeDensityCollectorWithDudsMap
        {
            get { return m_eAttrTypePatchSignatureToDensityCollectorWithDudsMap; }
        }

        /// <summary>
        /// Returns the file writer of the loaded job; null before the first LoadJob, and a new
        /// object after each load.
        /// </summary>
        public ICLFFileWriter CLFFileWriter
        {
            get { return m_fileWriterVisitor; }
        }

        public TarTolsLogic TarTolsLogic
        {
            get { return m_tarTolsLogic; }
        }

        public bool ScanAborted
        {
            get { return m_scanAborted; }
            set { m_scanAborted = value; }
        }

        /// <summary>
        /// Throws a localized ApplicationException when no job is loaded instead of failing on the
        /// null job.
        /// </summary>
        public MeasurementCompleteBroadcaster MeasurementCompleteBroadcaster
        {
            get
            {
                if (Job == null)
                {
                    throw new ApplicationException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Job not loaded."));
                }
                return Job.GetSheetsModelVisitor().MeasurementCompleteBroadcaster;
            }
        }

        /// <summary>
        /// Loads with no override of the manual tracking enabled flag and with a new paper
        /// information holder for each side.
        /// </summary>
        public virtual bool LoadJob(Job job)
        {
            return LoadJob(job, null, new CapricornPaperInfoHolder(), new CapricornPaperInfoHolder());
        }

        /// <summary>
        /// Loads the job in a fixed order: unload the old job, build job-dependent objects, apply
        /// defaults and tolerances, build generators, reset graphs, subscribe handlers, pick the
        /// sheet and finally notify listeners. Any exception unloads and rethrows.
        /// </summary>
        public virtual bool LoadJob(Job job, bool? xyEnabled, ICapricornPaperInfoHolder paperInfoFront, ICapricornPaperInfoHolder paperInfoBack)
        {
            try
            {
                if (Job != null)
                {
                    // Reloading the same job ID keeps its database lock. For example, loading job
                    // 42 over job 42 calls UnloadJob(false), while loading job 43 over job 42
                    // calls UnloadJob(true) and unlocks 42.
                    bool bUnlockJob = !(Job.GetJobID() == job.GetJobID());
                    UnloadJob(bUnlockJob);
                }
                // The field is set before anything else is built because later steps, such as
                // reading the ini extras and re-initialising the OK sheet logic and sheets
                // tracker, read Job rather than the parameter.
                Job = job;
                m_bBackOKSheetLoaded = false;

                LoadExtraProjectStuffNotInProjectLibrary();

                // The file writer is built here; ResetObjectsThatUseJobs then hands it to the TVF
                // handler and the CLF writer container, so these two calls must stay in this
                // order.
                CreateObjectsThatDependOnJob(Job);
                ResetObjectsThatUseJobs(job);

                DefaultManualTrackingPositions defaults = m_defaultManualTrackingPositions;
                // Only the enabled flag is overridden; the front and back positions are copied
                // from the stored defaults.
                if (xyEnabled.HasValue)
                {
                    defaults = new DefaultManualTrackingPositions(xyEnabled.Value, m_defaultManualTrackingPositions.GetFrontManualTrackingPositions(),
                                                                m_defaultManualTrackingPositions.GetBackManualTrackingPositions());
                }
                // Applied before the generators are built, so the paper information and tracking
                // positions are in place when traits are created.
                UpdateJobDefaults(job, defaults, m_bIsHandheldSpectroEye, paperInfoFront, paperInfoBack);
                // G7 Tolerance
                if (Job.CurrentSideStandardType == EStandardType.EG7_STANDARD) 
                {
                    // G7 tolerances are filled in before the generators are built, because each
                    // generator reads its tolerance from the job's tolerance wrapper.
                    InitDefaultG7TolerancesIfMissing();
                }
                CreateAllAttributeTraitsAndAttributeGenerators();
                // The sheets model receives the new averaged calculation items so its averages
                // match the new generators.
                Job.GetSheetsModelVisitor().SetAveragedCalculationItems(m_attrGenItemToCalculationItemMap.Values);


                // The graph manager is re-initialised with the new generators, the shared
                // out-of-tolerance tracker, the press zone layout and the job's target colors.
                m_graphManager.ReInitGraphManager(m_attributeGeneratorsTrackerCollection, 
                                                    m_outOfToleranceTracker, job.Press.ZoneCount, job.Press.UseTopZoneAscending(), 
                                                    job.GetInkWellsInterface().StartLocation, Job.GetTargetColorMap(), GetDeltaEParameters(), Job.GetAttributeTracker());
                m_graphManager.ResetAllGraphs();

                // At the start of each sheet load the graphs are told and both density collector
                // maps drop their values, so values from the previous sheet do not mix in.
                Job.GetSheetsModelVisitor().eSheetLoadBegin += new SheetsModel.SheetsModelSheetLoadingBegin(m_graphManager.OnSheetLoadingBegin);
                Job.GetSheetsModelVisitor().eSheetLoadBegin += new SheetsModel.SheetsModelSheetLoadingBegin(m_eAttrTypePatchSignatureToDensityCollectorMap.ClearValues);
                Job.GetSheetsModelVisitor().eSheetLoadBegin += new SheetsModel.SheetsModelSheetLoadingBegin(m_eAttrTypePatchSignatureToDensityCollectorWithDudsMap.ClearValues);

                Job.GetSheetsModelVisitor().eSheetLoadEnd += new SheetsModel.SheetsModelSheetLoadingEnd(OnSheetLoadingEnded);
                // A new measurement also clears both density maps; zones then go to the sheets
                // model, and when accumulation is done the sheet controller and then the sheets
                // model are told.
                m_zoneGenerator.AddMeasurementBeginListener(new MeasurementBeginDelegate(Job.GetSheetsModelVisitor().OnNewMeasurement));
                m_zoneGenerator.AddMeasurementBeginListener(new MeasurementBeginDelegate(m_eAttrTypePatchSignatureToDensityCollectorMap.ClearValues));
                m_zoneGenerator.AddMeasurementBeginListener(new MeasurementBeginDelegate(m_eAttrTypePatchSignatureToDensityCollectorWithDudsMap.ClearValues));
                m_zoneGenerator.AddZoneAddedListener(new ZoneGenerator.ZoneAddedDelegate(Job.GetSheetsModelVisitor().OnNewZoneEvent));
                m_zoneGenerator.AddAccumulationDoneListener(new ZoneGenerator.AccumulationDoneDelegate(SheetController.OnNewElement));
                m_zoneGenerator.AddAccumulationDoneListener(new ZoneGenerator.AccumulationDoneDelegate(Job.GetSheetsModelVisitor().OnMeasurementDoneEvent));

                // Graphs update their printed zones when measurement calculation completes.
                Job.GetSheetsModelVisitor().MeasurementCompleteBroadcaster.eBroadcastMeasurementCompleteCalculation += new MeasurementCompleteBroadcaster.BroadcastMeasurementCompleteCalculationDelegate(m_graphManager.UpdatePrintedZones); 
                
                Job.GetSheetsModelVisitor().eSheetsModelBroadcastSheetAddedDelegate += new SheetsModel.SheetsModelBroadcastSheetAddedDelegate(m_sheetStateController.OnNewSheetEvent);
                // Resets the new file writer's info holders at the end of this load; UnloadJob
                // removes it, which works only while m_fileWriterVisitor still refers to the same
                // writer.
                eJobLoaded += new JobLoadedDelegate(m_fileWriterVisitor.ResetJobAndDensityInfoHolders);

                // The paper calculator receives each color bar segment and is reset with each new
                // measurement, which the generators rely on for the closest paper patch.
                Job.GetSheetsModelVisitor().eSheetsModelBroadcastZoneDelegate += new SheetsModel.SheetsModelBroadcastZoneDelegate(m_paperCalculator.OnReceiveColorBarSegment);
                Job.GetSheetsModelVisitor().eSheetsModelBroadcastResetDelegate += new SheetsModel.SheetsModelBroadcastResetDelegate(m_paperCalculator.OnNewMeasurement);

                //$ 1.7 Added DEInfo.
                Job.GetSheetsModelVisitor().eSheetsModelBroadcastResetDelegate += new SheetsModel.SheetsModelBroadcastResetDelegate(DeltaEInfoModel.ClearValues);
                Job.GetSheetsModelVisitor().MeasurementCompleteBroadcaster.eBroadcastMeasurementCompletePostCalculation += new MeasurementCompleteBroadcaster.BroadcastMeasurementCompletePostCalculationDelegate(m_zoneValidator.OnNewMeasurementPrintedZones);
                // Finalization runs OnMeasurementDone, which stores the sheet;
                // AddInkWellKeysOnOffUpdaterDelegate can swap this handler out for another.
                Job.GetSheetsModelVisitor().MeasurementCompleteBroadcaster.eBroadcastMeasurementCompleteFinalization += new MeasurementCompleteBroadcaster.BroadcastMeasurementCompleteFinalizationDelegate(OnMeasurementDone);
                
                Job.GetSheetsModelVisitor().eSheetsModelBroadcastLoadSheet += new SheetsModel.SheetsModelBroadcastLoadSheetDelegate(this.DeltaEInfoModel.OnSheetsModelBroadcastLoadSheet);

               // Sheet length changes from the receiver are written to the database for this job.
               m_sheetLengthReceiver.eUpdateSheetLengthInDBHandler += new ReceiverSheetLength.UpdateSheetLengthInDBHandler(UpdateSheetLengthInDB);

                // Needs the sheets controller re-initialised by ResetObjectsThatUseJobs, so it
                // must come after that call.
                LoadOkSheetForCurrentSide();
                InitJobAttributeTypesAndTints(Job.DoesSolidPatchExistInColorBars());

                // Chooses the default graph view from the current view, the job's valid attribute
                // types and tints, and the default delta E calculation.
                GraphView graphView = CurrentGraphViewUtility.GetGraphDefaultGraphView(m_graphManager.CurrentGraphView, m_jobAttributeTypes, m_jobTintPercentages, GetDeltaEParameters().GetDefaultDeltaECalculation(), Job.GetAttributeTracker());

                m_graphManager.LoadGraphSetView(graphView.ViewId, graphView.TintPercents);

                // Passing the element count loads the last sheet, or an empty element when the job
                // has no sheets.
                LoadBackFrontSheetNumber(m_sheetsController.GetNumberOfElement());
                UpdateZoneValidatorWithLastMeasuredValidZones();

                // Cleared so that a barcode scanned under the previous job is not stamped on this
                // job's sheets by OnMeasurementDone.
                LastScannedBarcode = string.Empty;

                // The event is copied to a local before the null check so the test and the call
                // use the same invocation list.
                JobLoadedDelegate del = eJobLoaded;
                if (del != null)
                {
                    del();
                }

                return true;
            }
            catch (Exception)
            {
                // Tears down what was built so far, unlocks the job in the database and leaves the
                // container without a job; throw keeps the original stack trace.
                UnloadJob();
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the generators, averaged items and graphs after a tolerance change, using the
        /// side already loaded. Unlike a side switch, it does not recompute the job attribute types
        /// and tints or reload a sheet.
        /// </summary>
        public void ReinitAttributesForMassToleranceChange()
        {
            UnloadAttGenerators();
            CreateAllAttributeTraitsAndAttributeGenerators();
            Job.GetSheetsModelVisitor().SetAveragedCalculationItems(m_attrGenItemToCalculationItemMap.Values);

            GraphManager.ReInitGraphManager(m_attributeGeneratorsTrackerCollection,
                                                m_outOfToleranceTracker, Job.Press.ZoneCount, Job.Press.UseTopZoneAscending(),
                                                Job.GetInkWellsInterface().StartLocation, Job.GetTargetColorMap(), GetDeltaEParameters(), Job.GetAttributeTracker());
            GraphManager.ResetAllGraphs();
        }

        /// <summary>
        /// Should be temporary functionality - To remove when we have a tarTol modify dialog for end users
        /// Only implemented on single G7 Jobs, ignoring the mess we have with verbal colors
        /// </summary>
        private void InitDefaultG7TolerancesIfMissing()
        {
            // check if G7 Tolerance already exist in job
            var tc = Job.GetTargetColors();
            for (int i = 0; i < tc.Length; i++)
            {
                if (tc[i].ColorType == EPatchType.EPATCHTYPE_6_COLOR_SOLID_INK
                    && GetTarTolsWrapper().HasTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_AVG)
                    && GetTarTolsWrapper().HasTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_MAX)
                    && GetTarTolsWrapper().HasTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_CH_AVG)
                    && GetTarTolsWrapper().HasTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_CH_MAX))
                {
                    // Only a complete set of four counts; a target missing one of them does not
                    // stop the defaults from being written.
                    return; 
                }
            }

            var tarTolsWrapper = GetTarTolsWrapper();
            
            // Set Bounds for uncertified jobs
            if (string.IsNullOrEmpty(Job.ColorCertFilename))
            {
                // single colors cmyk
                for (int i = 0; i < tc.Length; i++)
                {
                    // Each solid ink is matched by its density response; the action tolerance is
                    // half the ini value and the control tolerance the full value, with the
                    // existing target kept. For example, an ini cyan value of 4.0 gives 2.0 and
                    // 4.0.
                    if (tc[i].ColorType == EPatchType.EPATCHTYPE_0_COLOR_SOLID_INK)
                    {
                        if (tc[i].DensityResponse == EDensityResponse.EDENSITYRESPONSE_CYAN && tarTolsWrapper.HasTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_DE_CIE00))
                        {
                            double target = tarTolsWrapper.GetTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_DE_CIE00).GetTarget(1, ColorimetricMeasurementCondition);
                            // Each update is applied twice: to the in-memory tolerance wrapper,
                            // and through TarTolsLogic.StoreTarTolAndUpdateJob with the same
                            // values, side and measurement condition.
                            tarTolsWrapper.UpdateExistingTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_DE_CIE00, target, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCyanSolidDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCyanSolidDE(), IsSheetFront(), ColorimetricMeasurementCondition);
                            TarTolData tolData = new TarTolData(ATSIIAppsHelper.GetG7TolerancesIniFile().GetCyanSolidDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCyanSolidDE(), target, ColorimetricMeasurementCondition);

                            List<TarTolData> tarTols = new List<TarTolData>();
                            tarTols.Add(tolData);
                            m_tarTolsLogic.StoreTarTolAndUpdateJob(tc[i].ColorName, tc[i].ColorGroupName, EAttributeType.EATTRIBUTETYPE_DE_CIE00, IsSheetFront(), tarTols);
                        }

                        if (tc[i].DensityResponse == EDensityResponse.EDENSITYRESPONSE_MAGENTA && tarTolsWrapper.HasTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_DE_CIE00))
                        {
                            double target = tarTolsWrapper.GetTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_DE_CIE00).GetTarget(1, ColorimetricMeasurementCondition);
                            tarTolsWrapper.UpdateExistingTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_DE_CIE00, target, ATSIIAppsHelper.GetG7TolerancesIniFile().GetMagentaSolidDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetMagentaSolidDE(), IsSheetFront(), ColorimetricMeasurementCondition);
                            TarTolData tolData = new TarTolData(ATSIIAppsHelper.GetG7TolerancesIniFile().GetMagentaSolidDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetMagentaSolidDE(), target, ColorimetricMeasurementCondition);

                            List<TarTolData> tarTols = new List<TarTolData>();
                            tarTols.Add(tolData);
                            m_tarTolsLogic.StoreTarTolAndUpdateJob(tc[i].ColorName, tc[i].ColorGroupName, EAttributeType.EATTRIBUTETYPE_DE_CIE00, IsSheetFront(), tarTols);
                        }

                        if (tc[i].DensityResponse == EDensityResponse.EDENSITYRESPONSE_YELLOW && tarTolsWrapper.HasTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_DE_CIE00))
                        {
                            double target = tarTolsWrapper.GetTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_DE_CIE00).GetTarget(1, ColorimetricMeasurementCondition);
                            tarTolsWrapper.UpdateExistingTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_DE_CIE00, target, ATSIIAppsHelper.GetG7TolerancesIniFile().GetYellowSolidDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetYellowSolidDE(), IsSheetFront(), ColorimetricMeasurementCondition);
                            TarTolData tolData = new TarTolData(ATSIIAppsHelper.GetG7TolerancesIniFile().GetYellowSolidDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetYellowSolidDE(), target, ColorimetricMeasurementCondition);

                            List<TarTolData> tarTols = new List<TarTolData>();
                            tarTols.Add(tolData);
                            m_tarTolsLogic.StoreTarTolAndUpdateJob(tc[i].ColorName, tc[i].ColorGroupName, EAttributeType.EATTRIBUTETYPE_DE_CIE00, IsSheetFront(), tarTols);
                        }

                        if (tc[i].DensityResponse == EDensityResponse.EDENSITYRESPONSE_BLACK && tarTolsWrapper.HasTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_DE_CIE00))
                        {
                            double target = tarTolsWrapper.GetTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_DE_CIE00).GetTarget(1, ColorimetricMeasurementCondition);
                            tarTolsWrapper.UpdateExistingTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_DE_CIE00, target, ATSIIAppsHelper.GetG7TolerancesIniFile().GetBlackSolidDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetBlackSolidDE(), IsSheetFront(), ColorimetricMeasurementCondition);
                            TarTolData tolData = new TarTolData(ATSIIAppsHelper.GetG7TolerancesIniFile().GetBlackSolidDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetBlackSolidDE(), target, ColorimetricMeasurementCondition);

                            List<TarTolData> tarTols = new List<TarTolData>();
                            tarTols.Add(tolData);
                            m_tarTolsLogic.StoreTarTolAndUpdateJob(tc[i].ColorName, tc[i].ColorGroupName, EAttributeType.EATTRIBUTETYPE_DE_CIE00, IsSheetFront(), tarTols);
                        }
                    }

                    // Two-color overprints use the two-color ini value, halved for the action
                    // tolerance in the same way as the solids.
                    if (tc[i].ColorType == EPatchType.EPATCHTYPE_2_COLOR_SOLID_INK && tarTolsWrapper.HasTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_DE_CIE00))
                    {
                        double target = tarTolsWrapper.GetTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_DE_CIE00).GetTarget(1, ColorimetricMeasurementCondition);
                        tarTolsWrapper.UpdateExistingTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_DE_CIE00, target, ATSIIAppsHelper.GetG7TolerancesIniFile().GetTwoColorOverprintsDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetTwoColorOverprintsDE(), IsSheetFront(), ColorimetricMeasurementCondition);
                        TarTolData tolData = new TarTolData(ATSIIAppsHelper.GetG7TolerancesIniFile().GetTwoColorOverprintsDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetTwoColorOverprintsDE(), target, ColorimetricMeasurementCondition);

                        List<TarTolData> tarTols = new List<TarTolData>();
                        tarTols.Add(tolData);
                        m_tarTolsLogic.StoreTarTolAndUpdateJob(tc[i].ColorName, tc[i].ColorGroupName, EAttributeType.EATTRIBUTETYPE_DE_CIE00, IsSheetFront(), tarTols);
                    }

                    // The paper patch type uses the paper ini value; as elsewhere, only a color
                    // that already has a CIE00 tolerance is changed.
                    if (tc[i].ColorType == EPatchType.EPATCHTYPE_5_COLOR_SOLID_INK && tarTolsWrapper.HasTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_DE_CIE00))
                    {
                        double target = tarTolsWrapper.GetTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_DE_CIE00).GetTarget(1, ColorimetricMeasurementCondition);
                        tarTolsWrapper.UpdateExistingTarTol(tc[i].ColorName, EAttributeType.EATTRIBUTETYPE_DE_CIE00, target, ATSIIAppsHelper.GetG7TolerancesIniFile().GetPaperDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetPaperDE(), IsSheetFront(), ColorimetricMeasurementCondition);
                        TarTolData tolData = new TarTolData(ATSIIAppsHelper.GetG7TolerancesIniFile().GetPaperDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetPaperDE(), target, ColorimetricMeasurementCondition);

                        List<TarTolData> tarTols = new List<TarTolData>();
                        tarTols.Add(tolData);
                        m_tarTolsLogic.StoreTarTolAndUpdateJob(tc[i].ColorName, tc[i].ColorGroupName, EAttributeType.EATTRIBUTETYPE_DE_CIE00, IsSheetFront(), tarTols);
                    }
                }
            }


            // Gray 4C
            foreach (KeyValuePair<TPatchSignature, TargetColor> entry in Job.GetTargetColorMap())
            {
                // For each of the four attributes: an existing tolerance is overwritten only for
                // uncertified jobs, and a missing one is added with target 0.0 for any job.
                if (entry.Key.PatchType == EPatchType.EPATCHTYPE_6_COLOR_SOLID_INK)
                {
                    // add default tol if not present
                    if (tarTolsWrapper.HasTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_AVG))
                    {
                        if (string.IsNullOrEmpty(Job.ColorCertFilename))
                        {
                            // update existing tol                        
                            double target = tarTolsWrapper.GetTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_AVG).GetTarget(1, ColorimetricMeasurementCondition);
                            tarTolsWrapper.UpdateExistingTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_AVG, target, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLAvgDE()*.5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLAvgDE(), IsSheetFront(), ColorimetricMeasurementCondition);
                            TarTolData tolData = new TarTolData(ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLAvgDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLAvgDE(), target, ColorimetricMeasurementCondition);

                            List<TarTolData> tarTols = new List<TarTolData>();
                            tarTols.Add(tolData);
                            m_tarTolsLogic.StoreTarTolAndUpdateJob(entry.Value.ColorName, entry.Value.ColorGroupName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_AVG, IsSheetFront(), tarTols);
                        }
                    }
                    else // add tarTolData if not present
                    {
                        // New tolerances get target 0.0, action half the ini value and control the
                        // full value, recorded for a six-color solid patch on the signature's
                        // first ink well.
                        tarTolsWrapper.AddTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_AVG, 0.0, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLAvgDE() * 0.5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLAvgDE(), EPatchType.EPATCHTYPE_6_COLOR_SOLID_INK, entry.Key.IInkWell1, ColorimetricMeasurementCondition);
                        TarTolData tolData = new TarTolData(ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLAvgDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLAvgDE(), 0.0, ColorimetricMeasurementCondition);

                        List<TarTolData> tarTols = new List<TarTolData>();
                        tarTols.Add(tolData);
                        m_tarTolsLogic.StoreTarTolAndUpdateJob(entry.Value.ColorName, entry.Value.ColorGroupName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_AVG, IsSheetFront(), tarTols);
                    }

                    // add default tol if not present
                    if (tarTolsWrapper.HasTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_MAX))
                    {
                        if (string.IsNullOrEmpty(Job.ColorCertFilename))
                        {
                            // update existing tol                        
                            double target = tarTolsWrapper.GetTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_MAX).GetTarget(1, ColorimetricMeasurementCondition);
                            tarTolsWrapper.UpdateExistingTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_MAX, target, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLMaxDE()*.5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLMaxDE(), IsSheetFront(), ColorimetricMeasurementCondition);
                            TarTolData tolData = new TarTolData(ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLMaxDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLMaxDE(), target, ColorimetricMeasurementCondition);

                            List<TarTolData> tarTols = new List<TarTolData>();
                            tarTols.Add(tolData);
                            m_tarTolsLogic.StoreTarTolAndUpdateJob(entry.Value.ColorName, entry.Value.ColorGroupName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_MAX, IsSheetFront(), tarTols);
                        }
                    }
                    else // add tarTolData if not present
                    {
                        tarTolsWrapper.AddTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_MAX, 0.0, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLMaxDE() * 0.5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLMaxDE(), EPatchType.EPATCHTYPE_6_COLOR_SOLID_INK, entry.Key.IInkWell1, ColorimetricMeasurementCondition);
                        TarTolData tolData = new TarTolData(ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLMaxDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLMaxDE(), 0.0, ColorimetricMeasurementCondition);

                        List<TarTolData> tarTols = new List<TarTolData>();
                        tarTols.Add(tolData);
                        m_tarTolsLogic.StoreTarTolAndUpdateJob(entry.Value.ColorName, entry.Value.ColorGroupName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_MAX, IsSheetFront(), tarTols);
                    }

                    // add default tol if not present
                    if (tarTolsWrapper.HasTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_CH_AVG))
                    {
                        if (string.IsNullOrEmpty(Job.ColorCertFilename))
                        {
                            // update existing tol                        
                            double target = tarTolsWrapper.GetTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_CH_AVG).GetTarget(1, ColorimetricMeasurementCondition);
                            tarTolsWrapper.UpdateExistingTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_CH_AVG, target, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChAvgDE()*.5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChAvgDE(), IsSheetFront(), ColorimetricMeasurementCondition);
                            TarTolData tolData = new TarTolData(ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChAvgDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChAvgDE(), target, ColorimetricMeasurementCondition);

                            List<TarTolData> tarTols = new List<TarTolData>();
                            tarTols.Add(tolData);
                            m_tarTolsLogic.StoreTarTolAndUpdateJob(entry.Value.ColorName, entry.Value.ColorGroupName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_CH_AVG, IsSheetFront(), tarTols);
                        }
                    }
                    else // add tarTolData if not present
                    {
                        tarTolsWrapper.AddTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_CH_AVG, 0.0, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChAvgDE() * 0.5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChAvgDE(), EPatchType.EPATCHTYPE_6_COLOR_SOLID_INK, entry.Key.IInkWell1, ColorimetricMeasurementCondition);
                        TarTolData tolData = new TarTolData(ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChAvgDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChAvgDE(), 0.0, ColorimetricMeasurementCondition);

                        List<TarTolData> tarTols = new List<TarTolData>();
                        tarTols.Add(tolData);
                        m_tarTolsLogic.StoreTarTolAndUpdateJob(entry.Value.ColorName, entry.Value.ColorGroupName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_CH_AVG, IsSheetFront(), tarTols);
                    }

                    // add default tol if not present
                    if (tarTolsWrapper.HasTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_CH_MAX))
                    {
                        // update existing tol
                        if (string.IsNullOrEmpty(Job.ColorCertFilename))
                        {
                            double target = tarTolsWrapper.GetTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_CH_MAX).GetTarget(1, ColorimetricMeasurementCondition);
                            tarTolsWrapper.UpdateExistingTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_CH_MAX, target, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChMaxDE()*.5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChMaxDE(), IsSheetFront(), ColorimetricMeasurementCondition);
                            TarTolData tolData = new TarTolData(ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChMaxDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChMaxDE(), target, ColorimetricMeasurementCondition);

                            List<TarTolData> tarTols = new List<TarTolData>();
                            tarTols.Add(tolData);
                            m_tarTolsLogic.StoreTarTolAndUpdateJob(entry.Value.ColorName, entry.Value.ColorGroupName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_CH_MAX, IsSheetFront(), tarTols);
                        }
                    }
                    else // add tarTolData if not present
                    {
                        tarTolsWrapper.AddTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_CH_MAX, 0.0, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChMaxDE() * 0.5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChMaxDE(), EPatchType.EPATCHTYPE_6_COLOR_SOLID_INK, entry.Key.IInkWell1, ColorimetricMeasurementCondition);
                        TarTolData tolData = new TarTolData(ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChMaxDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChMaxDE(), 0.0, ColorimetricMeasurementCondition);

                        List<TarTolData> tarTols = new List<TarTolData>();
                        tarTols.Add(tolData);
                        m_tarTolsLogic.StoreTarTolAndUpdateJob(entry.Value.ColorName, entry.Value.ColorGroupName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_CH_MAX, IsSheetFront(), tarTols);
                    }
                }


                // Gray 1C
                if (entry.Key.PatchType == EPatchType.EPATCHTYPE_1_COLOR_SOLID_INK)
                {
                    // Only the black one-color patch gets graybalance tolerances. Unlike the
                    // four-color block, existing ones are overwritten here whether or not the job
                    // has a color cert file, and only the two L tolerances are handled.
                    if (entry.Value.DensityResponse == EDensityResponse.EDENSITYRESPONSE_BLACK)
                    {
                        // add default tol if not present
                        if (tarTolsWrapper.HasTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_AVG))
                        {
                            // update existing tol                        
                            double target = tarTolsWrapper.GetTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_AVG).GetTarget(1, ColorimetricMeasurementCondition);
                            tarTolsWrapper.UpdateExistingTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_AVG, target, ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLAvgDE()*.5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLAvgDE(), IsSheetFront(), ColorimetricMeasurementCondition);
                            TarTolData tolData = new TarTolData(ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLAvgDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLAvgDE(), target, ColorimetricMeasurementCondition);

                            List<TarTolData> tarTols = new List<TarTolData>();
                            tarTols.Add(tolData);
                            m_tarTolsLogic.StoreTarTolAndUpdateJob(entry.Value.ColorName, entry.Value.ColorGroupName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_AVG, IsSheetFront(), tarTols);
                        }
                        else // add tarTolData if not present
                        {
                            tarTolsWrapper.AddTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_AVG, 0.0, ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLAvgDE() * 0.5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLAvgDE(), EPatchType.EPATCHTYPE_6_COLOR_SOLID_INK, entry.Key.IInkWell1, ColorimetricMeasurementCondition);
                            TarTolData tolData = new TarTolData(ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLAvgDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLAvgDE(), 0.0, ColorimetricMeasurementCondition);

                            List<TarTolData> tarTols = new List<TarTolData>();
                            tarTols.Add(tolData);
                            m_tarTolsLogic.StoreTarTolAndUpdateJob(entry.Value.ColorName, entry.Value.ColorGroupName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_AVG, IsSheetFront(), tarTols);
                        }

                        // add default tol if not present
                        if (tarTolsWrapper.HasTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_MAX))
                        {
                            // update existing tol                        
                            double target = tarTolsWrapper.GetTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_MAX).GetTarget(1, ColorimetricMeasurementCondition);
                            tarTolsWrapper.UpdateExistingTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_MAX, target, ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLMaxDE()*.5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLMaxDE(), IsSheetFront(), ColorimetricMeasurementCondition);
                            TarTolData tolData = new TarTolData(ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLMaxDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLMaxDE(), target, ColorimetricMeasurementCondition);

                            List<TarTolData> tarTols = new List<TarTolData>();
                            tarTols.Add(tolData);
                            m_tarTolsLogic.StoreTarTolAndUpdateJob(entry.Value.ColorName, entry.Value.ColorGroupName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_MAX, IsSheetFront(), tarTols);
                        }
                        else // add tarTolData if not present
                        {
                            tarTolsWrapper.AddTarTol(entry.Value.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_MAX, 0.0, ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLMaxDE() * 0.5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLMaxDE(), EPatchType.EPATCHTYPE_6_COLOR_SOLID_INK, entry.Key.IInkWell1, ColorimetricMeasurementCondition);
                            TarTolData tolData = new TarTolData(ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLMaxDE() * .5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLMaxDE(), 0.0, ColorimetricMeasurementCondition);

                            List<TarTolData> tarTols = new List<TarTolData>();
                            tarTols.Add(tolData);
                            m_tarTolsLogic.StoreTarTolAndUpdateJob(entry.Value.ColorName, entry.Value.ColorGroupName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_MAX, IsSheetFront(), tarTols);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// ClearMap drops the entries themselves; it runs before each generator rebuild, while the
        /// sheet-load and measurement-begin events only clear the values of the entries that
        /// remain.
        /// </summary>
        private void ClearDensityCollectors()
        {
            // We need to delete the information stored in the density collectors when the job changes.
            // Otherwise our information will be incorrect for our FileWriterVisitor in regards  
            // to certain paper calculations. Other items, like the CLF file, have a method stored 
            // specifically for this purpose but all the information needed is not in the CLF file so 
            // this is our only way to provide our other files the correct info.
            m_eAttrTypePatchSignatureToDensityCollectorMap.ClearMap();
            m_eAttrTypePatchSignatureToDensityCollectorWithDudsMap.ClearMap();
        }

        #endregion
        #region Protected:Annotation:

        /// <summary>
        /// Moves the sheets controller to the OK sheet and marks it as the current OK sheet; with
        /// no OK sheet the controller is left as it is.
        /// </summary>
        protected void LoadOkSheetForCurrentSide()
        {
            if (SheetsTracker.HasOkSheet())
            {
                m_sheetsController.ReInit(Job.GetSheetsModelVisitor(), SheetsTracker.GetOkSheetNumber());
                m_okSheetBusinessLogic.SetCurrentSheetAsOKSheet();
            }
        }

        protected virtual void UpdateSheetLengthInDB(double dSheetLength)
        {
            m_jobUpdater.UpdateSheetLength(Job, dSheetLength);
        }

        protected virtual void UpdateLockPatchInDB(uint iColorBarIndex)
        {
            // Writes the recognition holder's lock patch index and X position; the last flag is
            // true only for color bar index 0.
            m_jobUpdater.UpdateLockPatch(Job, Job, (int)Job.GetRecognitionScanHolder().LockPatchIndex, Job.GetRecognitionScanHolder().LockPatchXPosition, -1.0, iColorBarIndex == 0);
        }

        public virtual void UpdateIsActualModeInDB(bool bIsActual)
        {
            m_jobUpdater.UpdateIsActualMode(Job, bIsActual);
        }

        /// <summary>
        /// Unloads the job. Objects should inspect different job to see if they should be set to
        /// null, or "extracted".
        /// </summary>
        public void UnloadJob()
        {
            UnloadJob(true);
        }
        public void UnloadJob(bool bUnlockJob)
        {
            // Does nothing without a job or before the first load has created the sheet state
            // controller, so calling it twice is harmless.
            if (Job == null || m_zoneGenerator == null || m_sheetStateController == null)
            {
                return;
            }

            // Generators are unloaded first, while Job is still set, because their handlers hang
            // on this job's sheets model.
            UnloadAttGenerators();
            // Each removal uses a new delegate instance; delegate equality compares target and
            // method, so it removes the handler LoadJob added.
            Job.GetSheetsModelVisitor().eSheetLoadBegin   -= new SheetsModel.SheetsModelSheetLoadingBegin(m_graphManager.OnSheetLoadingBegin);
            Job.GetSheetsModelVisitor().eSheetLoadBegin   -= new SheetsModel.SheetsModelSheetLoadingBegin(m_eAttrTypePatchSignatureToDensityCollectorMap.ClearValues);
            Job.GetSheetsModelVisitor().eSheetLoadBegin   -= new SheetsModel.SheetsModelSheetLoadingBegin(m_eAttrTypePatchSignatureToDensityCollectorWithDudsMap.ClearValues);
            Job.GetSheetsModelVisitor().eSheetLoadEnd     -= new SheetsModel.SheetsModelSheetLoadingEnd(OnSheetLoadingEnded);
            m_zoneGenerator.RemoveMeasurementBeginListener(new MeasurementBeginDelegate(Job.GetSheetsModelVisitor().OnNewMeasurement));
            m_zoneGenerator.RemoveMeasurementBeginListener(new MeasurementBeginDelegate(m_eAttrTypePatchSignatureToDensityCollectorMap.ClearValues));
            m_zoneGenerator.RemoveMeasurementBeginListener(new MeasurementBeginDelegate(m_eAttrTypePatchSignatureToDensityCollectorWithDudsMap.ClearValues));
            m_zoneGenerator.RemoveZoneAddedListener(new ZoneGenerator.ZoneAddedDelegate(Job.GetSheetsModelVisitor().OnNewZoneEvent));
            m_zoneGenerator.RemoveAccumulationDoneListener(new ZoneGenerator.AccumulationDoneDelegate(SheetController.OnNewElement));
            m_zoneGenerator.RemoveAccumulationDoneListener(new ZoneGenerator.AccumulationDoneDelegate(Job.GetSheetsModelVisitor().OnMeasurementDoneEvent));

            Job.GetSheetsModelVisitor().eSheetsModelBroadcastSheetAddedDelegate     -= new SheetsModel.SheetsModelBroadcastSheetAddedDelegate(m_sheetStateController.OnNewSheetEvent);
            // The file writer reset is removed before m_fileWriterVisitor is replaced by the next
            // load, since a handler for a new writer would not match.
            eJobLoaded                                                              -= new JobLoadedDelegate(m_fileWriterVisitor.ResetJobAndDensityInfoHolders);
            // These two removals undo the sheet loading and sheet mode subscriptions made by
            // ResetObjectsThatUseJobs.
            Job.GetSheetsModelVisitor().eSheetsModelBroadcastLoadSheet              -= new SheetsModel.SheetsModelBroadcastLoadSheetDelegate(GetSheetLoadingController().OnLoadSheet);
            Job.GetSheetsModelVisitor().eSheetsModelBroadcastSheetMode              -= new SheetsModel.SheetsModelBroadcastSheetMode(OnSheetModeChanged);
            Job.GetSheetsModelVisitor().MeasurementCompleteBroadcaster.eBroadcastMeasurementCompleteCalculation -= new MeasurementCompleteBroadcaster.BroadcastMeasurementCompleteCalculationDelegate(m_graphManager.UpdatePrintedZones);
            Job.GetSheetsModelVisitor().eSheetsModelBroadcastZoneDelegate           -= new SheetsModel.SheetsModelBroadcastZoneDelegate(m_paperCalculator.OnReceiveColorBarSegment);
            Job.GetSheetsModelVisitor().eSheetsModelBroadcastResetDelegate          -= new SheetsModel.SheetsModelBroadcastResetDelegate(m_paperCalculator.OnNewMeasurement);
            Job.GetSheetsModelVisitor().eSheetsModelBroadcastResetDelegate          -= new SheetsModel.SheetsModelBroadcastResetDelegate(DeltaEInfoModel.ClearValues);
            Job.GetSheetsModelVisitor().MeasurementCompleteBroadcaster.eBroadcastMeasurementCompletePostCalculation -= new MeasurementCompleteBroadcaster.BroadcastMeasurementCompletePostCalculationDelegate(m_zoneValidator.OnNewMeasurementPrintedZones);
            Job.GetSheetsModelVisitor().MeasurementCompleteBroadcaster.eBroadcastMeasurementCompleteFinalization -= new MeasurementCompleteBroadcaster.BroadcastMeasurementCompleteFinalizationDelegate(OnMeasurementDone);
            Job.GetSheetsModelVisitor().eSheetsModelBroadcastLoadSheet              -= new SheetsModel.SheetsModelBroadcastLoadSheetDelegate(DeltaEInfoModel.OnSheetsModelBroadcastLoadSheet);
            
            // Drops the density-only state tracker, the one job-dependent object set to null here.
            DeleteObjectThatDependsOnJob();
            m_sheetLengthReceiver.eUpdateSheetLengthInDBHandler -= new ReceiverSheetLength.UpdateSheetLengthInDBHandler(UpdateSheetLengthInDB);

            // Remove blocking job in DB
            if (bUnlockJob)
            {
                // The lock is released through a new job data source; LoadJob skips this when the
                // same job ID is reloaded.
                m_jobDataSourceFactory.CreateJobDataSource().UnlockJob(Job);
            }

            // Cleared last because every step above reads the job.
            Job = null;
        }

        /// <summary>
        /// Provides the ability to lock a job to the PT3 Server
        /// </summary>
        public void SCSLockJob()
        {
            // Sets the lock flag on the in-memory job and then in the database for its job ID.
            Job.ScorecardServerJobLocked = true;
            m_jobDataSourceFactory.CreateJobDataSource().SetScorecardServerLock(Job.JobID, true); 
        }
        /// <summary>
        /// Not used now, could be used in the future when we want to get lock status on demand, rather then from the job load process
        /// </summary>
        /// <returns></returns>
        public bool GetSCSLockJob()
        {
             // Reads the in-memory flag only, without asking the database.
             return Job.ScorecardServerJobLocked;
        }

        /// <summary>
        /// Store and Retrieve job scores from database
        /// </summary>
        public string JobScoresJson
        {
            get
            {
                // Each get and set goes to the database through a new data source; nothing is
                // cached here.
                return m_jobDataSourceFactory.CreateJobDataSource().GetJobScoresJson(GetJobID());
            }
            set
            {
                m_jobDataSourceFactory.CreateJobDataSource().UpdateJobScoreJson(GetJobID(), value);
            }
        }


        /// <summary>
        /// Used by the dialog, returns back if we're loading front or back
        /// </summary>
        /// <returns></returns>
        public virtual bool IsPerfecting()
        {
            // A type test on the loaded job; false when no job is loaded.
            return Job is JobPerfecting;
        }

        public virtual bool IsSheetFront()
        {
            return Job.IsSheetFront();
        }


        private void FirePerfectingSideChangedEvent(bool bInitiatedByUser)
        {
            PerfectingListenerDelegate del = PerfectingSideChanged;
            if (del != null)
            {
                del(bInitiatedByUser);
            }
        }

        /// <summary>
        /// Interface for the DataBase to be called.
        /// </summary>
        /// <returns></returns>
        public IJobProfileInfo GetJobProfileInfo()
        {
            return Job;
        }

        //-----------Perfecting---------------
        public virtual void LoadSideOfPerfectingPress(bool bIsFront, bool bInitiatedByUser)
        {
            // Chooses the side to load; both paths rebuild the generators and graphs and end by
            // raising PerfectingSideChanged.
            if (bIsFront)
            {
                LoadFrontSideOfPerfectingPress(bInitiatedByUser);
            }
            else
            {
                LoadBackSideOfPerfectingPress(bInitiatedByUser);
            }
        }

        public void LoadFrontSideOfPerfectingPress(bool bInitiatedByUser)
        {
            // The side is set first because every later call reads side-dependent data, such as
            // color bars, targets and tolerances, from the job.
            Job.SetSheetToFront();
            UpdateObjectsThatDependOnSideOfPress(Job);
            UnloadAttGenerators();
            CreateAllAttributeTraitsAndAttributeGenerators();
            Job.GetSheetsModelVisitor().SetAveragedCalculationItems(m_attrGenItemToCalculationItemMap.Values);
            InitJobAttributeTypesAndTints(Job.DoesSolidPatchExistInColorBars());
            // The front uses the press's top zone order, and the flag for whether the user started
            // the switch is passed to the graphs.
            GraphManager.ReInitGraphManager(m_attributeGeneratorsTrackerCollection,
                                                m_outOfToleranceTracker, Job.Press.ZoneCount, Job.Press.UseTopZoneAscending(), 
                                                Job.GetInkWellsInterface().StartLocation, bInitiatedByUser, Job.GetTargetColorMap(), GetDeltaEParameters(), Job.GetAttributeTracker());

            // Updates the tracker's OK sheet number for the new side before the current sheet
            // number is reloaded.
            SheetsTracker.UpdateOkSheetNumberForTracker();
            LoadBackFrontCurrentSheet();
            UpdateZoneValidatorWithLastMeasuredValidZones();
            // Listeners are told last, after graphs, sheet and zone validator match the new side.
            FirePerfectingSideChangedEvent(bInitiatedByUser);
        }

        private void LoadBackFrontCurrentSheet()
        {
            // Reloads the sheet at the controller's current position on the side now selected.
            int iCurrentNumber = GetCurrentSheetNumber();
            LoadBackFrontSheetNumber(iCurrentNumber);
        }

        private int GetCurrentSheetNumber()
        {
            // Sheet numbers are one-based: index 0 gives sheet number 1.
            return m_sheetsController.GetCurrentIndex()+1;
        }

        private void UpdateZoneValidatorWithLastMeasuredValidZones()
        {
            // Uses the last non-empty sheet of the current side, or the -1, -1 range when that
            // side has no sheets.
            Sheet lastSheetForCurrentSide = GetLastSheetForCurrentSide();
            if (lastSheetForCurrentSide != null)
            {
                m_zoneValidator.ReInitPrintedZones(lastSheetForCurrentSide.GetMinPrintedZone(), lastSheetForCurrentSide.GetMaxPrintedZone());
            }
            else
            {
                m_zoneValidator.ReInitPrintedZones(-1, -1);
            }
        }

        private Sheet GetLastSheetForCurrentSide()
        { 
            // An empty sheets model has no last element, so null is returned and the caller uses
            // the default range.
            if(Job.GetSheetsModelVisitor().IsEmpty())
            {
                return null;
            }
            return (Sheet)Job.GetSheetsModelVisitor().GetLastNonEmptyElementForCurrentSide();
        }

        private void LoadBackFrontSheetNumber(int iCurrentNumber)
        {
            // When the element count equals the controller's start index the side has no sheets,
            // so an empty element is loaded; otherwise the given sheet number is loaded.
            if (m_sheetsController.GetNumberOfElement() == m_sheetsController.GetStartIndex())
            {
                m_sheetsController.LoadEmptyElement();
            }
            else
            {
                m_sheetsController.LoadElement(iCurrentNumber);
            }
        }

        public void LoadBackSideOfPerfectingPress(bool bInitiatedByUser)
        {
            // Mirrors the front-side load, except that the back uses the bottom zone order and
            // loads its OK sheet on the first switch after a job load.
            Job.SetSheetToBack();
            UpdateObjectsThatDependOnSideOfPress(Job);
            UnloadAttGenerators();
            CreateAllAttributeTraitsAndAttributeGenerators();
            Job.GetSheetsModelVisitor().SetAveragedCalculationItems(m_attrGenItemToCalculationItemMap.Values);
            InitJobAttributeTypesAndTints(Job.DoesSolidPatchExistInColorBars());
            // The cast requires the press of a perfecting job to be a PressSuperPerfected; any
            // other press type throws InvalidCastException here.
            GraphManager.ReInitGraphManager(m_attributeGeneratorsTrackerCollection,
                                                m_outOfToleranceTracker, Job.Press.ZoneCount, ((PressInterface.PressSuperPerfected)Job.Press).UseBottomZoneAscending(), 
                                                Job.GetInkWellsInterface().StartLocation, bInitiatedByUser, Job.GetTargetColorMap(), GetDeltaEParameters(), Job.GetAttributeTracker());

            SheetsTracker.UpdateOkSheetNumberForTracker();
            if (!m_bBackOKSheetLoaded)
            {
                // The current number is taken before LoadOkSheetForCurrentSide moves the
                // controller, and is then reloaded, so the user stays on the same sheet number.
                int iCurrentNumber = GetCurrentSheetNumber();
                LoadOkSheetForCurrentSide();
                LoadBackFrontSheetNumber(iCurrentNumber);
                m_bBackOKSheetLoaded = true;
            }
            else
            {
                LoadBackFrontCurrentSheet();
            }
            UpdateZoneValidatorWithLastMeasuredValidZones();

            FirePerfectingSideChangedEvent(bInitiatedByUser);
        }

        /// <summary>
        /// Writes make-ready as true and production as false to the database; other states write
        /// nothing. A SqlException is shown in a modal error form, and other exceptions pass to the
        /// caller.
        /// </summary>
        public void OnSheetStateModeChanged(ESheetState currentMode)
        {
            try
            {
                if (currentMode == ESheetState.ESHEETSTATE_MAKE_READY)
                {
                    m_sheetsDataSource.UpdateIsMakeReadyMode(Job,
                                                            true,
                                                            Job);

                }
                else if (currentMode == ESheetState.ESHEETSTATE_PRODUCTION)
                {
                    m_sheetsDataSource.UpdateIsMakeReadyMode(Job,
                                                             false, 
                                                            Job);

                }
            } catch (SqlException sqlEx)
            {
                FrmError frmError = new FrmError(sqlEx);
                frmError.ShowDialog();
            }
        }
        

        /// <summary>
        /// Returns the Sheet Number( not index) of the ok sheet, or -1 if no ok
        /// sheet exists.
        /// Searches through the current side ( if matches or not ).
        /// </summary>
        /// <returns></returns>
        protected virtual int DetermineOKSheetNumber()
        {
            // Returns the one-based number of the first OK sheet on the current side. For example,
            // an OK sheet at index 2 gives 3; entries that are not Sheet objects are skipped, and
            // -1 means none.
            ArrayList alCurrentSide = Job.GetSheetsModelVisitor().GetSheets(IsSheetFront());
            for (int iIdxCurrentSheet = 0; iIdxCurrentSheet < alCurrentSide.Count; iIdxCurrentSheet++)
            {
                if (alCurrentSide[iIdxCurrentSheet] is Sheet && ((Sheet)alCurrentSide[iIdxCurrentSheet]).GetState() == ESheetState.ESHEETSTATE_OK)
                {
                    // We need Sheet numbers. For no reason, everywhere is sheet number - 1
                    return iIdxCurrentSheet + 1;
                }
            }

            return -1;
        }

        public void OnMeasurementStart()
        {
            // Two-tiered color bars make the zone generator expect two tiers; all others expect
            // one.
            m_zoneGenerator.ReInit(Job.IsTwoTieredColorBar() ? 2 : 1);
        }

 
        #endregion
        #region Private:Annotation:

        private void OnMeasurementDone()
        {
            // The current controller element is stamped with the current sheet mode and the last
            // scanned barcode before it is saved.
            Sheet sheet = (Sheet)m_sheetsController.GetCurrentElement();
            sheet.SetState(m_sheetStateController.GetCurrentMode());
            sheet.Barcode = LastScannedBarcode;
            try
            {
                // The sheet is saved under its 1-based number: the controller index plus one.
                // The averages first, so that the stored sheet holds them.
                UpdateSheetAveragesOnGraphsAndFileWriters(Job.GetSheetsModelVisitor(), sheet);
                m_sheetsDataSource.AddSheet(Job, Job, sheet, GetCurrentSheetNumber());
            }
            catch (Exception e)
            {
                // Any failure is wrapped in a localized ApplicationException, and the
                // finalization-complete event below is not raised.
                throw new ApplicationException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Error adding sheet."), e);
            }

            OnMeasurementCompleteFinalizationCompleteDelegate();
        }

        /// <summary>
        /// Intentionally empty; it exists for callers that expect the member.
        /// </summary>
        public void AddNewTestSheet()
        {
            // nothing to do.
        }

        private void UpdateSheetAveragesOnGraphsAndFileWriters(SheetsModel sheetsModel, Sheet sheet)
        {
            // When sheet averages are off, nothing is updated, not even the clearing done for a
            // null sheet.
            if (DisplaySheetAverages == false)
            {
                return;
            }
            if (sheet != null)
            {
                // Rebuilds every averaged calculation item from this sheet's zones before the zone
                // averages and graph values are computed.
                UpdateZoneToAttributeMap(sheet);

                ZoneAveragesUpdater zoneAveragesUpdater=sheetsModel.GetZoneAveragesUpdater();
                // The averages updater is pointed at this sheet and updated only over its printed
                // zone range.
                zoneAveragesUpdater.SetSheet(sheet);
                zoneAveragesUpdater.UpdateZoneAverages(sheet.GetMinPrintedZone(), sheet.GetMaxPrintedZone());


                // Averages are computed with the job's tolerances, colorimetric condition and the
                // sheet's own zone averages and printed range; the same table goes to the graphs
                // and the file writer.
                Hashtable htGraphAverages = m_sheetAverages.GetSheetAverages(Job.GetTarTolsWrapper(), Job.ColorimetricMeasurementCondition, sheet.ZoneAverages, sheet.GetMinPrintedZone(), sheet.GetMaxPrintedZone(), Job);
                
                m_graphManager.SetSheetAverageValues(htGraphAverages);
                // $ 1.2 - JobEditor: set sheet average for clf
                m_fileWriterVisitor.SetSheetAverages(htGraphAverages);
            }
            else
            {
                // No sheet (an empty side): the graphs show no average, not the last one's.
                m_graphManager.SetSheetAverageValues(null);
            }
        }

        //$ 1.7 Added DEInfo

        public virtual DEInfoModel DeltaEInfoModel
        {
            get { return m_dEInfoModel; }
        }

        public ReceiverCBRFinished GetCBRFinishedReceiver()
        {
            return m_cbrFinishedReceiver;
        }

        public ReceiverCBRMeasurementOfTierComplete GetReceiverCBRMeasurementOfTierComplete()
        {
            return m_receiverCBRMeasurementOfTierCompleteReceiver;
        }

        public IReceiverStationButtonPushed GetStationButtonPushedReceiver()
        {
            return m_stationButtonPushedReceiver;
        }

        public ReceiverDebug GetDebugReceiver()
        {
            return m_debugReceiver;
        }

        public ReceiverPatch GetPatchReceiver()
        {
            return m_patchReceiver;
        }

        public ISolidColorbarResultHandler GetSolidColorbarResultReceiver()
        {
            return m_solidColorbarResultReceiver;
        }

        public virtual TVFFileHandler GetTVFFileHandler()
        {
            return m_tvfFileHandler;
        }
        public ReceiverColorBarAlignment GetCBAlignmentReceiver()
        {
            return m_colorBarAlignmentReceiver;
        }

        public ReceiverPatchLock GetPatchLockReceiver()
        {
            return m_lockPatchReceiver;
        }

        public ReceiverPaperRefl GetPaperReflReceiver()
        {
            return m_paperReflReceiver;
        }

        public ReceiverSheetLength GetSheetLengthReceiver()
        {
            return m_sheetLengthReceiver;
        }

        public virtual CLFFileWriterContainer GetCLFFileWriterContainer()
        {
            return m_clfFileWriterContainer;
        }

        public StateTrackDensityOnly GetStateTrackDensityOnly()
        {
            return m_stateTrackDensityOnly;
        }

        public ZoneGenerator GetZoneGenerator()
        {
            return m_zoneGenerator;
        }

        public virtual IteratorLoaderController SheetController
        {
            get { return m_sheetsController; }
        }

        /// <summary>
        /// Throws a localized ApplicationException when no job is loaded instead of failing on the
        /// null job.
        /// </summary>
        public ISheetsModel SheetsModel
        {
            get
            {
                if (Job == null)
                {
                    throw new ApplicationException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Job not loaded."));
                }
                return Job.GetSheetsModelVisitor();
            }
        }

        public virtual GraphManager GraphManager
        {
            get { return m_graphManager; }
        }

        public SheetStateController SheetStateController
        {
            get { return m_sheetStateController; }
        }

        /// <summary>
        /// Added for the Menu Items, which simply need a job to read and write 
        /// ini files, saving and restoring Histories.
        /// </summary>
        /// <returns></returns>
        public virtual Job GetJobDefinition()
        {
            return Job;
        }

        public IJobPerfectingType GetPerfectingProjectInterface()
        {
            return Job;
        }
        #endregion
        #region Protected:Members:

        public PatchEnabler GetPatchEnabler()
        {
            return m_patchEnabler;
        }

        public virtual IJobColorSettings GetJobColorSettings()
        {
            return Job;
        }

        public virtual IDeltaEParameters GetDeltaEParameters()
        {
            return Job;
        }

        // The name of this method doesn't represent what it really does.  Therefore we need
        // to check our flag to see if we really need to do the recognition scan.

        public bool DoRecognitionScan()
        {
            if(_pressToolIniFile.ForceRecognitionScan)
            {
                return true;
            }

            // The X position is compared to -1.0 with a 0.001 margin, so -1.0005 counts as equal.
            if (Math.Abs(Job.GetRecognitionScanHolder().LockPatchXPosition - -1.0) > 0.001 &&
                Job.GetRecognitionScanHolder().Alignment != EAlignment.ALIGNMENT_VERTICAL)
            {
                return false;
            }

            return true;
        }

        public EColorMode GetColorMode()
        {
            return m_eColorMode;
        }

        private void InitJobAttributeTypesAndTints(bool doesCurrentColorbarHaveSolidPatch)
        {
            // The visible attribute types depend on the target colors, tracker, delta E
            // calculation, print contrast, standard of the current side, density-only and
            // Capricorn flags, and whether the color bar has a solid patch.
            m_jobAttributeTypes = JobAttributeUtility.GetValidVisibleAttributeTypesForAJob(Job.GetTargetColorMap(), Job.GetAttributeTracker(), Job.GetDefaultDeltaECalculation(), Job.GetValidPrintContrast(), Job.CurrentSideStandardType, Job.DensityOnlyJob, ApplicationOptions.IsCapricorn(), doesCurrentColorbarHaveSolidPatch);
            m_jobTintPercentages = JobAttributeUtility.GetValidDotGainTintPercentagesForAJob(Job.GetTargetColorMap());
        }

        /// <summary>
        /// Builds one generator per target color and valid attribute type for the current side,
        /// with its trait, tolerances, collectors and event subscriptions. Old generators must
        /// already be unloaded; LoadJob does this through UnloadJob, and side switches call
        /// UnloadAttGenerators first.
        /// </summary>
        protected void CreateAllAttributeTraitsAndAttributeGenerators()
        {
            // Both maps and all density collectors are emptied before the rebuild, so no collector
            // of the previous side or job survives.
            m_attrGenItemToCalculationItemMap.Clear();
            ClearDensityCollectors();
            // $ 1.7 create as DECollectors as needed
            new JobContainerUtility(m_dEInfoModel, Job).UpdateDEInfoModel();
            m_attributeGeneratorsTrackerCollection.Clear();

            // Best match registrations for the old generators are dropped; new ones are registered
            // below.
            _graphTargetUpdater.UnregisterAll();

            AttributeTracker attributeTracker = Job.GetAttributeTracker();
            IClosestPaperPatchCalculator closestPaperPatchCalculator = null;
            // Traits get the paper calculator only when the color bars contain a paper patch;
            // otherwise they receive null.
            if (Job.DoesPaperPatchExistInColorBars())
            {
                closestPaperPatchCalculator = m_paperCalculator;
            }

            // Iterate over all the attributes.
            Dictionary<TPatchSignature, TargetColor> targetColorMap = Job.GetTargetColorMap();
            // Target colors are visited in the dictionary's enumeration order, which decides the
            // order of the generator list.
            IEnumerator patchDefinitionEnumerator = targetColorMap.Keys.GetEnumerator();

            var attrGenTracker = new ValidAttributeGeneratorTracker();

            TargetColorUtility tarColorUtility = new TargetColorUtility();
            bool doesCurrentColorbarHaveSolidPatch = Job.DoesSolidPatchExistInColorBars();

            while (patchDefinitionEnumerator.MoveNext())
            {
                TPatchSignature tPatchSignature = (TPatchSignature)patchDefinitionEnumerator.Current;
                TargetColor targetColor = targetColorMap[tPatchSignature];
                
                // Starts from the attribute types the target color allows for the job's settings,
                // then filters them by patch type and the density-only and Capricorn flags.
                EAttributeType[] validAttributeTypes = attrGenTracker.FilterValidAttributeTypes(targetColor.ColorType, targetColor.GetValidAttributeTypes(Job.GetDefaultDeltaECalculation(), Job.GetValidPrintContrast(), Job.CurrentSideStandardType),
                                                                                            Job.DensityOnlyJob, ApplicationOptions.IsCapricorn());

                for (int j = 0; j < validAttributeTypes.GetLength(0); ++j)
                {
                    EAttributeType eAttributeType = validAttributeTypes[j];

                    // Each attribute type picks the colorimetric or densitometric condition, and
                    // that condition is used for every tolerance it adds.
                    DeviceMeasurementCondition measurementConditionType = MeasurementConditionUtility.GetMeasurementConditionForAttributeType(eAttributeType, Job.ColorimetricMeasurementCondition, Job.DensitometricMeasurementCondition);

                    // $ This check is also in TargetColor.  Redundant 
					if (eAttributeType == EAttributeType.EATTRIBUTETYPE_HUE_ERROR && ColorLibIIIEx.IsAchromatic(targetColor.GetCombinedColor(Job.GetPaper(), Job.ColorimetricMeasurementCondition)))
					{
						// Hue error has no meaning for an achromatic color, so that attribute gets
						// no generator for such a target.
						continue;
					}

                    // Attributes that need a solid patch are skipped when the current color bar
                    // has none.
                    if (_solidPatchAttributeFilter.DoesAttributeTypeRequireSolidPatch(eAttributeType, tPatchSignature.PatchType) && !doesCurrentColorbarHaveSolidPatch)
                    {
                        continue;
                    }

                    // Figure out which tolerances to one controls this attribute.
                    //
                    TarTol[] arCIELabNeeded = null;
                    TarTol[] arCIELab = null;
                    TarTolsWrapper tarTolsWrapper = Job.GetTarTolsWrapper();
                    TarTol[] cmygraybalanceChroma = null;
                    TarTol[] overallGraybalance = null;
                    TarTol cmygraybalanceAngle = null;
                    // CIELCH and Lab-by-CH differences need the needed and actual Lab tolerances,
                    // plus the four graybalance weighted tolerances, which are added with target
                    // 0.0 and action half of control when missing.
                    if (eAttributeType == EAttributeType.EATTRIBUTETYPE_CIELCH_DIFFERENCE || eAttributeType == EAttributeType.EATTRIBUTETYPE_CIELABBYCH_DIFFERENCE)
                    {
                        arCIELabNeeded = new TarTol[3];
                        arCIELabNeeded[0] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_L_DIFF_NEEDED);
                        arCIELabNeeded[1] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_A_DIFF_NEEDED);
                        arCIELabNeeded[2] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_B_DIFF_NEEDED);

                        if (tarTolsWrapper.HasTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_CIELABBYCH_DIFFERENCE))
                        {
                            // The Lab-by-CH tolerance is passed to the trait only when the job has
                            // one; otherwise the last trait argument stays null.
                            cmygraybalanceAngle = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_CIELABBYCH_DIFFERENCE);
                        }

                        arCIELab = new TarTol[3];
                        arCIELab[0] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_L_DIFF);
                        arCIELab[1] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_A_DIFF);
                        arCIELab[2] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_B_DIFF);

                        if (!tarTolsWrapper.HasTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_AVG))
                        {
                            tarTolsWrapper.AddTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_AVG, 0.0, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLAvgDE() * 0.5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLAvgDE(), targetColor.ColorType, tPatchSignature.IInkWell1, measurementConditionType);
                        }

                        if (!tarTolsWrapper.HasTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_MAX))
                        {
                            tarTolsWrapper.AddTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_MAX, 0.0, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLMaxDE() * 0.5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLMaxDE(), targetColor.ColorType, tPatchSignature.IInkWell1, measurementConditionType);
                        }
                        if (!tarTolsWrapper.HasTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_CH_AVG))
                        {
                            tarTolsWrapper.AddTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_CH_AVG, 0.0, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChAvgDE() * 0.5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChAvgDE(), targetColor.ColorType, tPatchSignature.IInkWell1, measurementConditionType);
                        }
                        if (!tarTolsWrapper.HasTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_CH_MAX))
                        {
                            tarTolsWrapper.AddTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_CH_MAX, 0.0, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChMaxDE() * 0.5, ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChMaxDE(), targetColor.ColorType, tPatchSignature.IInkWell1, measurementConditionType);
                        }

                        // The first array holds the L average and maximum tolerances, the second
                        // the CH average and maximum, in that order.
                        cmygraybalanceChroma = new TarTol[2];
                        cmygraybalanceChroma[0] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_AVG);
                        cmygraybalanceChroma[1] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_L_MAX); 


                        overallGraybalance = new TarTol[2];
                        overallGraybalance[0] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_CH_AVG);
                        overallGraybalance[1] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_WEIGHTED_DELTA_CH_MAX);
                       
                    }

                    // $ 1.7 Pass in The DE and Paper Densitity (as needed) Collectors
                    DECollector deCollector = null;
                    // Delta E attributes get the Lab tolerances and a new DE collector registered
                    // in the DE info model under the attribute type and patch signature.
                    if (AttributeTracker.IsDeltaEAttributeType(eAttributeType))
                    {
                        arCIELab = new TarTol[3];
                        arCIELab[0] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_L_DIFF);
                        arCIELab[1] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_A_DIFF);
                        arCIELab[2] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_B_DIFF);
                        deCollector = new DECollector(targetColor.ColorName, targetColor.ColorGroupName);
                        DeltaEInfoModel.AddDECollector(new TEAttributeTypeAndTPatchSignature(eAttributeType, tPatchSignature), deCollector);
                    }
                    TarTol tcmyGB = null;
                    if (eAttributeType == EAttributeType.EATTRIBUTETYPE_CIELABBYCH_DIFFERENCE)
                    {
                        // For Lab-by-CH, the Lab tolerances are read again and the graybalance
                        // angle delta tolerance is fetched as well.
                        arCIELab = new TarTol[3];
                        arCIELab[0] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_L_DIFF);
                        arCIELab[1] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_A_DIFF);
                        arCIELab[2] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_B_DIFF);
                        tcmyGB = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_ANGLE_DELTA);
                    }

                    DensityCollector avgDensity = null;
                    DensityCollector avgDensityWithDuds = null;
                    // Density difference and CIELCH create new collectors, and the indexer stores
                    // them under the patch signature, replacing any collector stored for it
                    // earlier in this rebuild.
                    if (eAttributeType == EAttributeType.EATTRIBUTETYPE_DENSITY_DIFFERENCE || eAttributeType == EAttributeType.EATTRIBUTETYPE_CIELCH_DIFFERENCE)
                    {
                        // Most all the other generators do not need this. This is the only other generator that needs density collectors besides the DENSITY_DIFFERENCE.
                        avgDensity = new DensityCollector();
                        m_eAttrTypePatchSignatureToDensityCollectorMap[tPatchSignature] = avgDensity;

                        avgDensityWithDuds = new DensityCollector();
                        m_eAttrTypePatchSignatureToDensityCollectorWithDudsMap[tPatchSignature] = avgDensityWithDuds;
                    }

                    TarTol bestMatchTarTol = null;
                    // Best match reads the density collectors stored for the same signature, so
                    // density difference or CIELCH must come before it in this signature's valid
                    // attribute types.
                    if (eAttributeType == EAttributeType.EATTRIBUTETYPE_BEST_MATCH_COLOR)
                    {
                        arCIELab = new TarTol[3];
                        arCIELab[0] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_L_DIFF);
                        arCIELab[1] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_A_DIFF);
                        arCIELab[2] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_B_DIFF);

                        // The best match tolerance is based on the density difference tolerance, its target is not known yet.
                        TarTol densityTarTol = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_DENSITY_DIFFERENCE);
                        // The best match tolerance is added from the density difference tolerance
                        // and then marked as having no valid target for this condition.
                        tarTolsWrapper.AddTarTolWithDefaults(targetColor.ColorName, eAttributeType, densityTarTol, tPatchSignature.PatchType, tPatchSignature.IInkWell1, measurementConditionType);
                        bestMatchTarTol = tarTolsWrapper.GetTarTol(targetColor.ColorName, eAttributeType);
                        bestMatchTarTol.SetHasValidTarget(false, measurementConditionType);

                        avgDensity = m_eAttrTypePatchSignatureToDensityCollectorMap[tPatchSignature];
                        avgDensityWithDuds = m_eAttrTypePatchSignatureToDensityCollectorWithDudsMap[tPatchSignature];
                    }

                    // Neutral tint dot gain adds a density tolerance with the G7 neutral tint
                    // target, taking action and control from the density difference tolerance,
                    // when none exists.
                    if (eAttributeType == EAttributeType.EATTRIBUTETYPE_NEUTRAL_TINT_DOT_GAIN)
                    {
                        // Add it only if they aren't there already
                        if (!tarTolsWrapper.HasTarTol(targetColor.ColorName, eAttributeType))
                        {
                            TarTol nominalDENTT = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_DENSITY_DIFFERENCE);

                            tarTolsWrapper.AddTarTol(targetColor.ColorName, eAttributeType, _g7Utility.GetNeutralTintDensityTarget(targetColor),
                                nominalDENTT.GetActionToleranceMax(measurementConditionType), nominalDENTT.GetControlToleranceMax(measurementConditionType),
                                targetColor.ColorType, tPatchSignature.IInkWell1, measurementConditionType);
                        }

                        // We also need to add the paper tolerance if it's not there already
                        if (!tarTolsWrapper.HasTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_L_DIFF))
                        {
                            // Estimate the color of the dot gain target by the following linear approach:
                            //     100% dot gain Color = solid color of ink dot.
                            //     0% dot gain Color = paper color.
                            //     Intermediate dot gain Colors is estimated by interpolation between 100% and 0%.
                            ColorData colorData = targetColor.Color1.ColorDataFor(measurementConditionType);
                            ColorStructs.CIELABCOORD colorAtHundredPercent;
                            colorAtHundredPercent.L = colorData.GetLab().L;
                            colorAtHundredPercent.a = colorData.GetLab().a;
                            colorAtHundredPercent.b = colorData.GetLab().b;

                            colorData = Job.GetPaper().ColorDataFor(measurementConditionType);
                            ColorStructs.CIELABCOORD colorAtZeroPercent;
                            colorAtZeroPercent.L = colorData.GetLab().L;
                            colorAtZeroPercent.a = colorData.GetLab().a;
                            colorAtZeroPercent.b = colorData.GetLab().b;

                            int[] percent = new int[] { targetColor.TintPercent1 };
                            // Under the linear approach described above, a paper L of 95, a solid
                            // L of 55 and a 50 percent tint would give an estimated L of 75.
                            ColorStructs.CIELABCOORD targetColorPaper = ColorLib.EstimateColor(1, new ColorStructs.CIELABCOORD[] { colorAtHundredPercent }, percent, ref colorAtZeroPercent);

                            // The estimated Lab values become targets with zero action and control
                            // tolerances.
                            tarTolsWrapper.AddTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_L_DIFF, targetColorPaper.L, 0.0, 0.0,
                            tPatchSignature.PatchType, tPatchSignature.IInkWell1, measurementConditionType);

                            tarTolsWrapper.AddTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_A_DIFF, targetColorPaper.a, 0.0, 0.0,
                            tPatchSignature.PatchType, tPatchSignature.IInkWell1, measurementConditionType);

                            tarTolsWrapper.AddTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_B_DIFF, targetColorPaper.b, 0.0, 0.0,
                            tPatchSignature.PatchType, tPatchSignature.IInkWell1, measurementConditionType);
                        }

                        arCIELab = new TarTol[3];
                        arCIELab[0] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_L_DIFF);
                        arCIELab[1] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_A_DIFF);
                        arCIELab[2] = tarTolsWrapper.GetTarTol(targetColor.ColorName, EAttributeType.EATTRIBUTETYPE_LAB_B_DIFF);

                        // Like best match, this reads the density collectors stored for the
                        // signature by an earlier attribute type.
                        avgDensity = m_eAttrTypePatchSignatureToDensityCollectorMap[tPatchSignature];
                        avgDensityWithDuds = m_eAttrTypePatchSignatureToDensityCollectorWithDudsMap[tPatchSignature];
                    }

                    int[] tintPercents = tarColorUtility.GetTintPercentages(targetColor);
                    // The trait receives every input prepared above; most of them stay null for
                    // attribute types that do not use them.
                    AttributeTrait attributeTrait = AttributeTraitFactory.Create(
                                                                            eAttributeType,
                                                                            tPatchSignature.PatchType,
                                                                            targetColor.GetCombinedColor(Job.GetPaper(), Job.ColorimetricMeasurementCondition),
                                                                            GetEDensityResponses(targetColor),
                                                                            Job.GetDensityStatus(),
                                                                            Job.GetIllumOBS(),
                                                                            Job,
                                                                            tcmyGB,
                                                                            arCIELabNeeded,
                                                                            arCIELab,
                                                                            cmygraybalanceChroma,
                                                                            overallGraybalance,
                                                                            _pressToolIniFile.IsUsingMinusPaperFor(eAttributeType),
                                                                            closestPaperPatchCalculator,
                                                                            Job.GetVerbalColorType(),
                                                                            new DeltaEParameters(Job.GetDefaultDeltaECalculation(), Job.GetLDeltaECMC(), Job.GetCDeltaECMC(), Job.GetLDeltaECIE94(), Job.GetCDeltaECIE94(), Job.GetKL(), Job.GetKC(), Job.GetKH()),
                                                                            Job.GetCompensationFactorForDotGain(),
                                                                            avgDensity, // $ 1.7 this is the DensityCollector for neutral tint and de density difference
                                                                            deCollector, // $ 1.7 this is the DE collector
                                                                            Job.GetValidPrintContrast().GetValidPrintContrast(),
                                                                            tintPercents,
                                                                            bestMatchTarTol, avgDensityWithDuds, GetCalibrationSpaceType(), measurementConditionType, Job.ColorimetricMeasurementCondition, GetSecondInkDownWavelength(targetColor), Job.GetPaperColorData().GetLab().L,
                                                                            cmygraybalanceAngle);

                    // The generator gets the attribute's own tolerance from the wrapper, the patch
                    // signature, the target color and a new averager.
                    AttributeGenerator attributeGenerator = new AttributeGenerator(
                        attributeTrait,
                        tarTolsWrapper.GetTarTol(targetColor.ColorName, eAttributeType),
                        tPatchSignature,
                        targetColor,
                        new AttributeAverager(new CalculatedAttributeAverager())
                        );
                    // Best match generators are registered for target updates only when their
                    // attribute will be shown.
                    bool attributeWillEventuallyBeShown = attributeTracker.IsAttributeShow(attributeTrait.Type, tPatchSignature.PatchType);
                    if (eAttributeType == EAttributeType.EATTRIBUTETYPE_BEST_MATCH_COLOR && attributeWillEventuallyBeShown)
                    {
                        _graphTargetUpdater.RegisterBestMatchTargetUpdated(attributeGenerator, (ITargetUpdateNotifier)attributeTrait);
                    }

                    // register the colorbar reset listener
                    Job.GetSheetsModelVisitor().eSheetsModelBroadcastResetDelegate +=
                        new SheetsModel.SheetsModelBroadcastResetDelegate(attributeGenerator.OnColorBarReset);

                    // register the zone calculation listener .
                    Job.GetSheetsModelVisitor().eSheetsModelBroadcastZoneDelegate +=
                        new SheetsModel.SheetsModelBroadcastZoneDelegate(attributeGenerator.NewZoneEvent);

                    // register the measurement finished calculation listener
                    Job.GetSheetsModelVisitor().MeasurementCompleteBroadcaster.eBroadcastMeasurementCompleteCalculation +=
                        new MeasurementCompleteBroadcaster.BroadcastMeasurementCompleteCalculationDelegate(attributeGenerator.MeasurementFinishedEvent);

                    // Both measurement completion and the end of a sheet change run the
                    // generator's MeasurementFinishedEvent.
                    Job.GetSheetsModelVisitor().eSheetsModelBroadcastSheetChangedCompleteDelegate +=
                        new SheetsModel.SheetsModelBroadcastSheetChangedCompleteDelegate(attributeGenerator.MeasurementFinishedEvent);

                    // Store all these generators in a collection of AttributeGeneratorTrackerCollectionItem items
                    AttributeGeneratorTrackerCollectionItem itemToAdd = new AttributeGeneratorTrackerCollectionItem(attributeGenerator, attributeWillEventuallyBeShown, eAttributeType);

                    // The item is added to the shared list, which the graphs and the OK sheet
                    // logic both read.
                    m_attributeGeneratorsTrackerCollection.Add(itemToAdd);
                    AveragedCalculationItem averagedCalculationItem = new AveragedCalculationItem(eAttributeType, new ColorKey(targetColor.ColorName, targetColor.ColorGroupName));

                    // Calculated and null zone results go straight into the averaged item, and
                    // out-of-tolerance results go to the overall tracker.
                    attributeGenerator.AttributeGenerated += averagedCalculationItem.NewCalculatedZoneEvent;
                    attributeGenerator.NullAttributeGenerated += averagedCalculationItem.NewCalculatedNullZoneEvent;

                    attributeGenerator.eAttributeOutofToleranceDetected += m_outOfToleranceTracker.OutOfToleranceDetected;

                    // Each item is a new object, so the dictionary never sees a duplicate key.
                    m_attrGenItemToCalculationItemMap.Add(itemToAdd, averagedCalculationItem);
                }
            }
        }

        private int GetSecondInkDownWavelength(TargetColor tc)
        {
            // -1 for every type except two-color solids, which use the maximum density wavelength
            // of their second color under the paper's densitometric condition.
            int iWavelength = -1;
            if (tc.ColorType == EPatchType.EPATCHTYPE_2_COLOR_SOLID_INK)
            {
                iWavelength = tc.Color2.ColorDataFor(GetPaperColorData().DensitometricMeasurementCondition).GetDensity().dMaxWL;
            }

            return iWavelength;
        }

        private static EDensityResponse[] GetEDensityResponses(TargetColor tc)
        {
            // It seems odd that we don't have a Veneer class. We are just going to implement a factory now.

            switch (tc.ColorType)
            {
                // Zero-color and five-color patches use the target's own response, one-color the
                // first color's, two-color two responses, and three- and six-color three
                // responses. Any other type throws, which stops the generator build and so the job
                // load.
                case EPatchType.EPATCHTYPE_0_COLOR_SOLID_INK:
                    return new EDensityResponse[] { tc.DensityResponse };
                case EPatchType.EPATCHTYPE_5_COLOR_SOLID_INK:
                    return new EDensityResponse[] { tc.DensityResponse };
                case EPatchType.EPATCHTYPE_1_COLOR_SOLID_INK:
                    return new EDensityResponse[] { tc.Color1.DensityResponse };
                case EPatchType.EPATCHTYPE_2_COLOR_SOLID_INK:
                    return new EDensityResponse[] { tc.Color1.DensityResponse,
                                               tc.Color2.DensityResponse };
                case EPatchType.EPATCHTYPE_3_COLOR_SOLID_INK:
                    return new EDensityResponse[] { tc.Color1.DensityResponse,
                                               tc.Color2.DensityResponse,
                                               tc.Color3.DensityResponse };

                case EPatchType.EPATCHTYPE_6_COLOR_SOLID_INK:
                    return new EDensityResponse[] { tc.Color1.DensityResponse,
                                               tc.Color2.DensityResponse,
                                               tc.Color3.DensityResponse };

                default:
                    throw new ApplicationException(string.Format("Incorrect TargetColor [{0}]", tc.ColorType));
            }

        }

        /// <summary>
        /// This method will load data from the ATS2 INI file that is not
        /// yet stored in the project library
        /// </summary>
        protected void LoadExtraProjectStuffNotInProjectLibrary()
        {
            // Null, empty or "0" turn off the paper before the first patch; any other value, such
            // as "1" or "yes", turns it on.
            string assumePaperBeforeColorBar = _ats2IniFile.INIReader.GetIniValue("ProjectTemplateExtras", "AssumePaperBeforeColorBar");
            if (assumePaperBeforeColorBar == null || assumePaperBeforeColorBar == "" || assumePaperBeforeColorBar.Equals("0"))
            {
                Job.SetUsePaperBeforeFirstPatch(false);
            }
            else
            {
                Job.SetUsePaperBeforeFirstPatch(true);
            }
        }

        protected void UnloadAttGenerators()
        {
           UnLoadAttGeneratorsFor(m_attributeGeneratorsTrackerCollection);
        }
        #endregion
        #region Annotations: Reset
        
        /// <summary>
        /// Obejcts noted as "dependent" only depend only on the Job, or no side
        /// of the job.
        /// </summary>
        /// <param name="job"></param>
        protected void CreateObjectsThatDependOnJob(Job job)
        {
            // A new density-only state tracker for each job, built with the job's rule for using
            // density when no OK sheet is set.
            m_stateTrackDensityOnly = new StateTrackDensityOnly(job, job.UseDensityOnlyWhenOKSheetNotSet(), true);

            ISVFColorbarSegmentGetter colorbarSegGetter;
            // The ini setting chooses between collecting from the shared patch collector, which
            // outputs managed zones as duds, and taking segments from the last sheet.
            if (_ats2IniFile.GetSVFOutputManagedZonesAsDuds())
            {
                colorbarSegGetter = new SVFColorbarSegmentGetterNonManaged(_patchMeasuredCollector);
            }
            else
            {
                colorbarSegGetter = new SVFLastSheetColorbarSegmentGetter();
            }
            // The CLC options and flags used here come from SetCLCOutputOptions, which must be
            // called before a job is loaded for the file writer to see them. The XML and SVF files
            // go with the post-scan files, whenever [Post Scan Files] ProduceCLCFile is on.
            m_fileWriterVisitor = new FileWriterVisitor(job, m_bBelreroApplication, _isCapricorn, m_clcOutputOptions, new CLCProcess(m_clcOutputOptions), m_eAttrTypePatchSignatureToDensityCollectorMap, m_eAttrTypePatchSignatureToDensityCollectorWithDudsMap, m_fileWriterCLFFactory, m_jobAndDensityInfoHolderFactory, _ats2IniFile, m_fileWriterCLFUtility, true, colorbarSegGetter, _pressToolIniFile, _fileLocationHelper);

        }

        public void SetCLCOutputOptions(ICLCOutputOptions options, bool bBelreroApplication, bool isCapricorn)
        {
            // Only stores the values; they take effect when the file writer is built by the next
            // LoadJob.
            m_clcOutputOptions=options;
            m_bBelreroApplication=bBelreroApplication;
            _isCapricorn = isCapricorn;
        }

        /// <summary>
        /// Used in between job changes to delete construction variables of things
        /// that depend on the job.
        /// </summary>
        protected void DeleteObjectThatDependsOnJob()
        {
            // Set to null so that nothing keeps using the old job's tracker until the next load
            // builds a new one.
            m_stateTrackDensityOnly         = null;
        }

        /// <summary>
        /// Updates all the objects that need new information after a new job is loaded, or
        /// if the side of a perfecting job was changed.
        /// </summary>
        /// <param name="job"></param>
        protected void UpdateObjectsThatDependOnSideOfPress(Job job)
        {
            // The patch enabler is rebuilt from the job's ink key status and then handed to the
            // zone generator.
            m_patchEnabler.Init(job.GetInkWellKeyStatusTracker());
            m_zoneGenerator.UpdatePatchEnabler(m_patchEnabler);

            if (_zoneControlPatternRecognition != null)
            {
                // Pattern recognition uses only the segments of the first color bar definition and
                // this side's paper and ink wells.
                _zoneControlPatternRecognition.UpdateJobInformation(job.GetColorBarDefinitions()[0].ColorBarSegment.GetColorBarSegments(), job.GetIllumOBS(), job.GetDensityStatus(), 
                                                                    job.DensitometricMeasurementCondition, job.ColorimetricMeasurementCondition,
                                                                     JobInkWells, CurrentSideJobPaper, this, m_patchEnabler);

                _exactMeasSheetParams.SetParams(_patchMeasuredCollector, m_zoneGenerator);
            }

            // The patch receiver and the solid colorbar receiver get this side's color bars,
            // ini-adjusted sheet alignment, press, zone generator and shared collector.
            m_patchReceiver.SetReceiverParam(job.IsSheetFront(), job.GetColorBarDefinitions(), job, GetSheetAlignment(job), job.GetColorbarLocation(), job.Press, m_zoneGenerator, _patchMeasuredCollector, job.GetIllumOBS(), job.GetDensityStatus(), job.ColorimetricMeasurementCondition,
                                             job.DensitometricMeasurementCondition, this);
            // $ 2.2 Solid Colorbars
            m_solidColorbarResultReceiver.SetReceiverParam(job.IsSheetFront(), job.GetColorBarDefinitions(), job, GetSheetAlignment(job), job.GetColorbarLocation(), job.Press, m_zoneGenerator, _patchMeasuredCollector, job.GetIllumOBS(), job.GetDensityStatus());

            m_receiverCBRMeasurementOfTierCompleteReceiver.SetReceiverParam(m_zoneGenerator);
            m_sheetLengthReceiver.SetReceiverParam(job);
            m_paperReflReceiver.SetReceiverParam(job, job.GetIllumOBS(), job.GetDensityStatus());
            m_paperCalculator.SetReceiverParam(job, job.GetDensityStatus(), m_bAlwaysUseJobPaperForCalculations);
            m_colorBarAlignmentReceiver.SetReceiverParam(job.GetRecognitionScanHolder());
            m_lockPatchReceiver.SetReceiverParam(job.GetRecognitionScanHolder());
        }

        private IPressSheetAlignment GetSheetAlignment(Job job)
        {
            // Passes the current side's press sheet and the press's zone sizes through the ini
            // overrider.
            return _sheetAlignmentIniOverrider.GetPressSheet(job.GetPressSheet(), job.IsSheetFront(), job.Press.AlleyZoneWidth, job.Press.ZoneWidth, job.Press.ZoneCount);
        }

        /// <summary>
        /// Updates all the objects that need new information after a new job is loaded, or
        /// if the side of a perfecting job was changed.
        /// </summary>
        /// <param name="job"></param>
        protected void ResetObjectsThatUseJobs(Job job)
        {

            // The color cache is cleared first so no cached value from the previous job is used.
            Util.ColorUtility.ClearColorCache();
            
            UpdateObjectsThatDependOnSideOfPress(job);
            // Starting zones and vertical alignments start empty for each job, so
            // AreZonesSpecifiedForEachColorbarStripOnCurrentSide is false for multi-strip color
            // bars until they are set.
            ResetFrontStartingZones();
            ResetBackStartingZones();
            ResetVerticalAlignments();
            m_sheetLengthReceiver.NewJobLoaded();

            // $ 2.0 WideTolerance
            ReInitWideToleranceUpdater();
            // These two subscriptions are removed again in UnloadJob.
            job.GetSheetsModelVisitor().eSheetsModelBroadcastLoadSheet += new SheetsModel.SheetsModelBroadcastLoadSheetDelegate(GetSheetLoadingController().OnLoadSheet);
            job.GetSheetsModelVisitor().eSheetsModelBroadcastSheetMode += new SheetsModel.SheetsModelBroadcastSheetMode(OnSheetModeChanged);
            // Created on the first load and re-initialised afterwards, so the same controller
            // objects survive job changes.
            if (m_sheetStateController == null)
            {
                m_sheetStateController = new SheetStateController(job.GetSheetsModelVisitor(), true, job.GetSheetStateMode());
            }
            else
            {
                m_sheetStateController.ReInit(job.GetSheetsModelVisitor(), true, job.GetSheetStateMode());
            }
             
            if (m_sheetsController == null)
            {
                m_sheetsController = new IteratorLoaderController(job.GetSheetsModelVisitor());
            }
            else
            {
                m_sheetsController.ReInit(job.GetSheetsModelVisitor());
            }

            if (m_tvfFileHandler == null)
            {
                // The TVF handler is built with the sheet state controller, so it has to come
                // after that controller exists.
                m_tvfFileHandler = new TVFFileHandler(job, m_fileWriterVisitor, m_sheetStateController);
            }
            else
            {
                GetTVFFileHandler().Reset(job, m_fileWriterVisitor);
            }

            // The CLF writer container gets the file writer built for this job.
            GetCLFFileWriterContainer().Reset(m_fileWriterVisitor);

            // These read the Job field rather than the parameter, so LoadJob must assign Job
            // before calling this.
            m_okSheetBusinessLogic.ReInit(Job.GetTarTolsWrapper(), GetTVFFileHandler());

            SheetsTracker.ReInit(m_sheetStateController, m_okSheetBusinessLogic, Job.GetSheetsModelVisitor(), Job, Job);

            m_outOfToleranceTracker.UpdateAttributeTracker(Job.GetAttributeTracker());
            // The out-of-tolerance tracker resets with each color bar reset and finishes its
            // notifications after post-calculation and after a sheet change.
            job.GetSheetsModelVisitor().eSheetsModelBroadcastResetDelegate += new SheetsModel.SheetsModelBroadcastResetDelegate(m_outOfToleranceTracker.ResetTracker);
            job.GetSheetsModelVisitor().MeasurementCompleteBroadcaster.eBroadcastMeasurementCompletePostCalculation += new MeasurementCompleteBroadcaster.BroadcastMeasurementCompletePostCalculationDelegate(m_outOfToleranceTracker.OutOfToleranceNotificationsFinished);
            job.GetSheetsModelVisitor().eSheetsModelBroadcastSheetChangedCompletePostDelegate += new SheetsModel.SheetsModelBroadcastSheetChangedCompletePostDelegate(m_outOfToleranceTracker.OutOfToleranceNotificationsFinished);
        }

        private void ReInitWideToleranceUpdater()
        {
            IWideToleranceMode frontWideToleranceMode;
            IWideToleranceMode backWideToleranceMode = null;
            // Perfecting jobs supply a wide tolerance mode for each side; other jobs supply one
            // and the back stays null.
            if (Job is JobPerfecting)
            {
                frontWideToleranceMode = ((JobPerfecting)Job).GetWideToleranceMode(true);
                backWideToleranceMode = ((JobPerfecting)Job).GetWideToleranceMode(false);
            }
            else
            {
                frontWideToleranceMode = Job.GetWideToleranceMode();
            }
            m_wideToleranceUpdater.ReInit(Job, frontWideToleranceMode, backWideToleranceMode);
        }

        private void OnSheetModeChanged(ESheetState sheetState)
        {
            // The wide tolerance updater learns the new sheet mode first, then the graphs update
            // for the tolerance change.
            m_wideToleranceUpdater.SetSheetChange(sheetState);
            m_graphManager.UpdateGraphsForToleranceChange();
        }

        #endregion
        #region Task Scan Interface
        public virtual bool IsCapricorn()
        {
            return ApplicationOptions.IsCapricorn();
        }

        public ColorBarDefinition GetCurrentSideJobColorBarDefinition(int iTierIndex)
        {
            // Index 0 is the first tier; an index past the tier count throws.
            return GetCurrentSideJobColorBarDefinitions()[iTierIndex];
        }

        public ColorBarDefinition[] GetCurrentSideJobColorBarDefinitions()
        {
            return Job.GetColorBarDefinitions();
        }

        public InkWellsInterface JobInkWells
        {
            get { return Job.GetInkWellsInterface(); }
        }

        public ColorData CurrentSideJobPaper
        {
            get { return Job.GetPaperColorData(Job.IsSheetFront()); }
        }

        public EIllumObs JobIllumObs
        {
            get { return Job.GetIllumOBS(); }
        }

        public EDensityStatus JobDensityStatus
        {
            get { return Job.GetDensityStatus(); }
        }

        #endregion
        #region Profiling
        
        public ProfilingTargetItem ProfilingTarget
        {
            get
            {
                return GetJobProfileInfo().ProfilingTarget;
            }
            set
            {
                GetJobProfileInfo().ProfilingTarget = value;
            }
        }
        
        public ProfilingEnvironmentItem ProfilingEnvironment
        {
            get
            {
                return GetJobProfileInfo().ProfilingEnvironment;
            }
            set
            {
                GetJobProfileInfo().ProfilingEnvironment = value;
            }
        }
        
        public ProfilingOptionsItem ProfilingOptions
        {
            get
            {
                return GetJobProfileInfo().ProfilingOptions;
            }
            set
            {
                GetJobProfileInfo().ProfilingOptions = value;
            }
        }
        
        public EDensityStatus GetDensityStatus()
        {
            return JobDensityStatus;
        }
        
        public EIllumObs GetIllumOBS()
        {
            return JobIllumObs;
        }
        
        public ECalSpaceType GetCalibrationSpaceType()
        {
            return Job.GetCalibrationSpaceType();
        }

        #endregion

        public bool IsCurrentSideColorbarMultiStrip()
        {
            // True when the first tier's color bar has more than one segment.
            return GetCurrentSideJobColorBarDefinition(0).ColorBarSegment.GetColorBarSegments().Count > 1;
        }

        public bool AreZonesSpecifiedForEachColorbarStripOnCurrentSide()
        {
            if (!IsCurrentSideColorbarMultiStrip())
            {
                return true;
            }

            int colorbarStripsCount = GetCurrentSideJobColorBarDefinition(0).ColorBarSegment.GetColorBarSegments().Count;
            // The list for the current side is checked against the strip count. For example, with
            // 3 strips, [1, 5, 9] gives true, while [1, 0, 9] or [1, 5] gives false.
            IList<float> startingZones = IsSheetFront() ? FrontStartingZones : BackStartingZones;

            return startingZones.Count == colorbarStripsCount && startingZones.All(startingZone => startingZone > 0);
        }

        public bool MinusPaperJob
        {
            get { return Job.UsingMinusPaper(); }
        }

        #region Helpers

        private static void UpdateJobDefaults(Job job, DefaultManualTrackingPositions defaults, bool bIsHandheldSpectroEye, ICapricornPaperInfoHolder paperInfoHolderFront, ICapricornPaperInfoHolder paperInfoHolderBack)
        {
            // When manual tracking is the default, the default positions are copied to the first
            // color bar of each side, and manual XY is enabled for every side.
            if (defaults.GetIsManualTrackingDefault())
            {
                SetDefaultManualTrackingPositions(defaults.GetFrontManualTrackingPositions(), job.GetColorBarDefinitions(true)[0]);
                if (job.IsPerfecting())
                {
                    SetDefaultManualTrackingPositions(defaults.GetBackManualTrackingPositions(), job.GetColorBarDefinitions(false)[0]);
                    ((JobPerfecting)job).SetXYManualEnabled(true, true);
                    ((JobPerfecting)job).SetXYManualEnabled(false, true);
                }
                else
                {
                    job.SetXYManualEnabled(true);
                }
            }

            // Paper updates are forbidden when the container was built for a handheld instrument.
            job.SetIsPaperUpdateAllowed(!bIsHandheldSpectroEye);
            // Paper information is applied only where the holder has some; the back side is
            // applied only for perfecting jobs.
            if (paperInfoHolderFront.HasPaperInfo())
            {
                job.SetCapricornPaperInfo(true, paperInfoHolderFront.PaperInfo);
            }
            if (job.IsPerfecting() && paperInfoHolderBack.HasPaperInfo())
            {
                job.SetCapricornPaperInfo(false, paperInfoHolderBack.PaperInfo);
            }
        }

        private static void SetDefaultManualTrackingPositions(IManualTrackingPositions manualDefaults, IManualTrackingPositions manualTracking)
        {
            // Copies the four positions one by one into the job's tracking object.
            manualTracking.X1Position = manualDefaults.X1Position;
            manualTracking.X2Position = manualDefaults.X2Position;
            manualTracking.Y1Position = manualDefaults.Y1Position;
            manualTracking.Y2Position = manualDefaults.Y2Position;
        }

        private void UpdateZoneToAttributeMap(Sheet sheet)
        {
            // For each generator, its averaged item is cleared and then refilled from the averages
            // computed over all of this sheet's zones, starting at its first printed zone.
            MeasuredColorBarSegment[] measuredColorBarSegments = sheet.GetAllZones();
            // need to delete old averages by first destroying Averaged Calculation Items
            // the calculation items get regenerated when the generators are loaded

            foreach (AttributeGeneratorTrackerCollectionItem attributeGeneratorCollectionItem in m_attrGenItemToCalculationItemMap.Keys)
            {
                AveragedCalculationItem averagedCalculationItem = m_attrGenItemToCalculationItemMap[attributeGeneratorCollectionItem];
                averagedCalculationItem.Clear();
                // The result maps each zone number to a list of averaged values, and each value is
                // replayed into the item as a zone event.
                Hashtable htAverages = attributeGeneratorCollectionItem.GetAttributeGenerator().CalculateAverageValues(measuredColorBarSegments, sheet.GetMinPrintedZone());
                foreach(int iZone in htAverages.Keys)
                {
                    foreach(AverageCalculatedValue averageCalculatedValue in (ArrayList)htAverages[iZone])
                        averagedCalculationItem.NewCalculatedZoneEvent(iZone, averageCalculatedValue);
                }
            }

        }

        #endregion



        private void OnSheetLoadingEnded(int iMinPrintedZone, int iMaxPrintedZone, bool bEmptySheet, bool bLastSheet)
        {
            // Averages come first so the graphs have the new sheet's values when they finish
            // loading; best match is then marked as having no scan data.
            UpdateSheetAveragesForLoadedSheet(bEmptySheet);
            GraphManager.OnSheetLoadingEnded(iMinPrintedZone, iMaxPrintedZone, bEmptySheet, bLastSheet);
            _graphTargetUpdater.SetNoScanDataForBestMatch();
        }

        private void UpdateSheetAveragesForLoadedSheet(bool emptySheet)
        {
            SheetsModel sheetsModel = Job.GetSheetsModelVisitor();
            // The sheet is fetched by the controller's current index; for an empty sheet this may
            // be null, which clears the graph averages.
            int currentIndex = SheetController.GetCurrentIndex();
            Sheet sheet = sheetsModel.GetSheet(currentIndex);
            UpdateSheetAveragesOnGraphsAndFileWriters(sheetsModel, sheet);

            if (emptySheet == false)
            {
                // Trapping Zone Averages.
                // This sets the TrappingZone averages in the graphs with the Original data.
                new OverrideTrappingZoneAverages().ChangeTrappingZoneAverages(sheet);
                m_graphManager.SetTrappingZoneAverages(sheet);
            }
        }

        private bool DisplaySheetAverages
        {
            get
            {
                return m_bDisplaySheetAverages;
            }
        }

        public IReceiverSpotMeasurementStationButtonPushed HandheldStationButtonReceiver
        {
            get
            {
                return m_handheldStationButtonReceiver;
            }
        }

        public ReceiverPaperMeasurementStationButtonPushed PaperStationButtonReceiver
        {
            get
            {
                return m_paperStationButtonReceiver;
            }
        }

        /// <summary>
        /// Interface used for Editable Job - when updating lock patch, job needs to know 
        /// the sheet side ids, to create IupdateLockPatchInDB
        /// </summary>
        public IJobSheetSide JobSheetSide
        {
            get
            {
                return Job;
            }
        }

        public EStandardType CurrentSideStandardType
        {
            get
            {
                return Job.CurrentSideStandardType;
            }
        }

        /// <summary>
        /// Abstract Shower so we can have a message box showing in the HandheldSpottingMenu - to support Capricorn messages
        /// Bug: Disabling Capricorn Messages messes up the Menu that opens the Handheld Window, since it might
        /// be disabled at the end when the window closes up.
        /// </summary>
        /// <param name="shower"></param>
        public void SetShower(Shower shower)
        {
            // The general station button receiver and the tolerance logic both use the given
            // shower for messages.
            m_receiverStationButtonPushed.SetShower(shower);
            m_tarTolsLogic.SetShower(shower);
        }

        //The next are here to use minimal changes to the graphs receiving delegates.
        public EDeltaECalculation GetDefaultDeltaECalculation()
        {
            // These forwarders read from GetDeltaEParameters, which returns the job, so they need
            // a loaded job.
            return GetDeltaEParameters().GetDefaultDeltaECalculation();
        }

        public double GetLDeltaECMC()
        {
            return GetDeltaEParameters().GetLDeltaECMC();
        }

        public double GetCDeltaECMC()
        {
            return GetDeltaEParameters().GetCDeltaECMC();
        }

        public double GetLDeltaECIE94()
        {
            return GetDeltaEParameters().GetLDeltaECIE94();
        }

        public double GetCDeltaECIE94()
        {
            return GetDeltaEParameters().GetCDeltaECIE94();
        }

        public double GetKL()
        {
            return GetDeltaEParameters().GetKL();
        }

        public double GetKC()
        {
            return GetDeltaEParameters().GetKC();
        }

        public double GetKH()
        {
            return GetDeltaEParameters().GetKH();
        }

        public EAttributeType[] GetShowableAttributeTypesForPaper(EDeltaECalculation deltaECalculation)
        {
            return Job.GetAttributeTracker().GetShowableAttributeTypesForPaper(deltaECalculation);
        }

        public bool IsAttributeShow(EAttributeType attributeType, EPatchType patchType)
        {
            return Job.GetAttributeTracker().IsAttributeShow(attributeType, patchType); 
        }


        public ICapricornMeasurementMode GetCapricornMeasurementMode()
        {
            // Returns the wrapper of the station button receivers, which also serves as the
            // measurement mode.
            return m_stationButtonPushedReceiver;
        }

        public bool VerifyAlignmentInProductionMode
        {
            get { return Job.VerifyAlignmentInProductionMode; }
            set { Job.VerifyAlignmentInProductionMode = value; }
        }
                
        public bool VerifyAlignmentInMakeReadyMode
        {
            get { return Job.VerifyAlignmentInMakeReadyMode; }
            set { Job.VerifyAlignmentInMakeReadyMode = value; }
        }

        public bool VerifyTaskScanInProductionMode
        {
            get { return Job.VerifyTaskScanInProductionMode; }
            set { Job.VerifyTaskScanInProductionMode = value; }
        }

        public bool VerifyTaskScanInMakeReadyMode
        {
            get { return Job.VerifyTaskScanInMakeReadyMode; }
            set { Job.VerifyTaskScanInMakeReadyMode = value; }
        }


        public TarTolsWrapper GetTarTolsWrapper()
        {
            return Job.GetTarTolsWrapper();
        }

        public ESheetState CurrentSheetStateMode
        {
            get
            {
                // Needs the sheet state controller that the first job load creates.
                return m_sheetStateController.GetCurrentMode(); 
            }
        }

        public void SetLockPatchIndex(uint patchIndex)
        {
            Job.GetRecognitionScanHolder().SetLockPatchIndex(patchIndex);
        }

        public void SetLockPatchXPosition(double lockPatchXPosition)
        {
            Job.GetRecognitionScanHolder().SetLockPatchXPosition(lockPatchXPosition);
        }

        public void SetColorbarAlignment(EAlignment alignment)
        {
            Job.GetRecognitionScanHolder().SetColorbarAlignment(alignment);
        }


        public uint LockPatchIndex
        {
            get { return Job.GetRecognitionScanHolder().LockPatchIndex; }
        }

        public bool IsRecognitionSet()
        {
            return Job.GetRecognitionScanHolder().IsRecognitionSet();
        }

        public void ClearColorbarRecognitionInformation()
        {
            Job.GetRecognitionScanHolder().ClearColorbarRecognitionInformation();
        }
        
        public double LockPatchXPosition
        {
            get { return Job.GetRecognitionScanHolder().LockPatchXPosition; }
        }

        public EAlignment Alignment
        {
            get { return Job.GetRecognitionScanHolder().Alignment; }
        }

        public void OnSheetDeleted(int sheetNumber)
        {
            Job.GetRecognitionScanHolder().OnSheetDeleted(sheetNumber);
        }

        /// <summary>For the tftc adjustment. It is called after a measurement that updates the scan early warning has been completed.</summary>
        /// <param name="wasSuccess"></param>
        public void OnMeasurementCompletedAndVerified(bool wasSuccess )
        {
            // Nothing is written while the event manager reports an invalid sheet length.
            if (AlraLio.XdsIII.EventManager.InvalidSheetLengthReceived)
            {
                // It has been decided not to update the XMLfiles if the sheetLength is invalid.
                // So this function will not write the XML file at present.
                return;
            }
            // G7 Tolerance
            if (CurrentSideStandardType == EStandardType.EG7_STANDARD)
            {
                return;
            }
            // used to write the XML file.
            if (wasSuccess)
            {
                Sheet currentSheet = m_sheetsController.GetCurrentElement() as Sheet;
                if (currentSheet != null)
                {
                    // Best match and CTV zone data are set on the writer before it is told that
                    // measurement is done, so the written files include them.
                    m_fileWriterVisitor.SetBestMatchData(BestMatchUtil.GatherBestMatchZoneData(m_attributeGeneratorsTrackerCollection));
                    // $1.8 FIx CTV no data after adding new sheet
                    m_fileWriterVisitor.SetCTVData(CTVDataGatherer.GatherCTVZoneData(m_attributeGeneratorsTrackerCollection));
                    m_fileWriterVisitor.OnMeasurementDoneEvent(currentSheet.GetMinPrintedZone(), currentSheet.GetMaxPrintedZone());
                }
            }
        }

        /// <summary>
        /// method for G7 Flow only
        /// </summary>
        public void WriteOutPostScanFiles()
        {
            if (AlraLio.XdsIII.EventManager.InvalidSheetLengthReceived)
            {
                // It has been decided not to update the XMLfiles if the sheetLength is invalid.
                // So this function will not write the XML file at present.
                return;
            }

            // used to write the XML file.
            Sheet currentSheet = m_sheetsController.GetCurrentElement() as Sheet;
            if (currentSheet != null)
            {
                m_fileWriterVisitor.SetBestMatchData(BestMatchUtil.GatherBestMatchZoneData(m_attributeGeneratorsTrackerCollection));
                // $1.8 FIx CTV no data after adding new sheet
                m_fileWriterVisitor.SetCTVData(CTVDataGatherer.GatherCTVZoneData(m_attributeGeneratorsTrackerCollection));
                m_fileWriterVisitor.OnMeasurementDoneEvent(currentSheet.GetMinPrintedZone(), currentSheet.GetMaxPrintedZone());
            }

        }

        public EDensityStatus GetCurrentDensityStatus()
        {
            // Falls back to the application constant when no measurable job is loaded.
            if (IsJobMeasurable())
            {
                return JobDensityStatus;
            }
            else
            {
                return ATSIIConstants.EDENSITYSTATUS;
            }
        }

        public TCapricornPaperInfo GetCapricornPaperInfo()
        {
            // Throws ApplicationException when no measured paper is available, rather than
            // returning nothing.
            if (IsCapricornPaperInfoAvailable())
            {
                return Job.GetCapricornPaperInfo();
            }
            else
            {
                throw new ApplicationException("Capricorn system does not have a measured paper available.");
            }
        }

        public void SetCapricornPaperInfo(TCapricornPaperInfo paperInfo)
        {
            Job.SetCapricornPaperInfo(paperInfo);
        }

        public void SetPaperReflsFromPaperMeasurement(ColorData paperColorData)
        {
            Job.SetPaperReflsFromPaperMeasurement(paperColorData);
        }

        public bool IsCapricornPaperInfoAvailable()
        {
            return Job.IsCapricornPaperInfoAvailable();
        }

        public bool IsCapricornPaperInfoAvailable(bool frontSide)
        {
            // Perfecting jobs answer per side; for other jobs the front uses the job's own check
            // and asking for the back throws.
            if (Job.IsPerfecting())
            {
                return Job.IsCapricornPaperInfoAvailable(frontSide);
            }
            else if (frontSide)
            {
                return IsCapricornPaperInfoAvailable();
            }
            else
            {
                throw new ApplicationException("Can not get IsCapricornPaperInfoAvailable for back side because job is not a perfecting job");
            }
        }


        public bool IsPaperMeasurementRequired()
        {
            return Job.IsPaperMeasurementRequired();
        }

        public ColorData GetPaperColorData()
        {
            return Job.GetPaperColorData();
        }

        /// <summary>IncludesDensitometric</summary>
        public ColorData GetPaperColorData(bool bFront)
        {
            return Job.GetPaperColorData(bFront);
        }

        public void SetPaperColorDataFromBeforeColorBar(ColorData paperColorData)
        {
            Job.SetPaperColorDataFromBeforeColorBar(paperColorData);
        }

        public bool UsePaperBeforeFirstPatch()
        {
            return Job.UsePaperBeforeFirstPatch();
        }

        public void LoadEmptyJob()
        {
            // Loads an empty job built with empty strings and nulls through the normal LoadJob
            // path, then raises EmptyJobLoadedEvent after the job-loaded handlers.
            JobLoaderMock jobCreator = new JobLoaderMock(_pressToolIniFile);
            // We need to create a mocked job to load because most of the Capricorn client does not use the press tool.
            // Packaging the JobContainer up so it works in both applications would be a great improvement to the architecture.

            Job job = jobCreator.CreateJob("", "", null, ApplicationOptions.IsDensityOnly(), ApplicationOptions.ApplicationType, null, null, _pressToolIniFile, _ats2IniFile);

            LoadJob(job);
            FireEmptyJobLoadedEvent();
        }

        /// <summary>
        /// Should always use this unless we're loading a capricorn paper information
        /// The default system calibration space depends on the system. Each system must be set 
        /// lower here and the preference setting must be updated in ATSIIConstants
        /// </summary>
        public ECalSpaceType CurrentCalSpace
        {
            get
            {
                // Measurable jobs use their own calibration space; otherwise the system default is
                // used.
                if (IsJobMeasurable())
                {   
                    return Job.GetCalibrationSpaceType();
                }
                else
                {
                    return _defaultSystemCalSpace.GetDefaultSystemCalSpaceType();
                }
            }
        }

        public IPress JobPress
        {
            get { return Job.Press; }
        }

        #region Zone Control Section 

        //$ 2.0 Zone Control
        public IList<float> FrontStartingZones { get; set; }
        /// <summary>
        /// Both lists are replaced with new empty lists on each job load; CurrentSideStartingZones
        /// reads and writes the list for the current side.
        /// </summary>
        public IList<float> BackStartingZones { get; set; }
        /// <summary>
        /// Sets a particular zone list based on the side the job is.
        /// </summary>
        public IList<float> CurrentSideStartingZones
        {
            get
            {
                // Reading or writing goes to the front or the back list depending on the side the
                // job is on at that moment.
                return IsSheetFront() ? FrontStartingZones : BackStartingZones;
            }
            set
            {
                if (IsSheetFront())
                {
                    FrontStartingZones = value;
                }
                else
                {
                    BackStartingZones = value;
                }
            }
        }

        public IList<bool> VerticalAlignments { get; set; }

        /// <summary>
        /// Another name for VerticalAlignments; both read and write the same list.
        /// </summary>
        public IList<bool> RotatedStrips
        {
            get { return VerticalAlignments; }
            set { VerticalAlignments = value; }
        }

        /// <summary>
        /// Returns the current number of Zones
        /// </summary>
        public int ZoneCount
        {
            get { return JobPress.ZoneCount; }
        }

        /// <summary>
        /// Quick helper method to get the Press Width
        /// </summary>
        public double PressWidth
        {
            get { return JobPress.PressSize; }
        }
        #endregion

        /// <summary>
        /// Stamped on each stored sheet by OnMeasurementDone and cleared on every job load.
        /// </summary>
        public string LastScannedBarcode { get; set; }

        private void ResetFrontStartingZones()
        {
            FrontStartingZones = new List<float>();
        }

        private void ResetBackStartingZones()
        {
            BackStartingZones = new List<float>();
        }

        private void ResetVerticalAlignments()
        {
            VerticalAlignments = new List<bool>();
        }

        public bool IsPolarizedSystem()
        {
            // With a measurable job, the system counts as polarized when the densitometric
            // condition is P; otherwise the instrument options decide.
            if (IsJobMeasurable())
            {
                return DensitometricMeasurementCondition == DeviceMeasurementCondition.P;
            }
            else
            {
                return _instrumentOptions.IsPolarizedSystem();
            }
        }
    }
}
