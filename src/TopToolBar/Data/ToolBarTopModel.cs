/*
 * Gives the top tool bar one object that stands in front of the sheet-state, sheet-loading, job,
 * measurement, perfecting, graph and option services handed to its constructor, passing most calls
 * straight through so the view never holds those services itself. Its own state is the current
 * sheet number, a cached closed-loop flag and four job-dependent references that
 * InitJobDependentElementsOnJobLoad replaces when a job loads. The closed-loop flag is seeded once
 * at construction, either from the CLC file option or from the Solrerex manager, and after that it
 * changes only through ToggleClosedLoop. Other members combine application options, the connection
 * model and run-to-numbers options into visibility and enable flags. NetProfilerScan runs an
 * instrument scan and then starts an external executable, and reports the outcome as a string.
 */
using System.Diagnostics;
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.JobUpdater;
using ATSIICore.Measurement;
using ATSIICore.Sheets;
using ATSIICore.Util;
using ATSII.CLC;
using ATSII.ContinuousMeasurement;
using ATSII.Measurement;
using ATSII.PELTETIX;
using ATSII.ScannedSheetInfo;
using ATSII.UI;
using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.Utility.Application;

namespace ATSII.TopToolBar.Data
{

    // ************************************************************************
    /// <summary>
    /// Model for the top tool bar.
    /// </summary>
    // ************************************************************************
    public class ToolBarTopModel : ISettableMakeReadyModel
    {
        #region Private Members
        /// <summary>
        /// Target of every graph call here: mode, view set, value display and expandability. It
        /// also raises the TargetModificationStatusUpdate event that listeners join through this
        /// model.
        /// </summary>
        readonly GraphManager m_graphManager;
        /// <summary>
        /// Set to -2 by the public constructor. It is read and written only through
        /// CurrentSheetNumber, and this class gives the value no meaning of its own.
        /// </summary>
        int m_iCurrentSheetNumber;

        ///////////
        //Tracker//
        ///////////

        readonly SheetStateController m_sheetStateController;
        readonly SheetLoadingController m_sheetLoadingController;
        readonly IJobLoaded m_jobLoaded;
        readonly IJobInfo m_jobInfo;
        readonly IPerfectingListener m_perfectingListener;
        readonly IJobAttributeTypesAndTints m_jobAttributeTypesAndTints;
        readonly IMeasurementRequest m_measurementListener;
        /// <summary>
        /// These four fields are not readonly because InitJobDependentElementsOnJobLoad swaps them
        /// after construction each time it is called.
        /// </summary>
        IJobInkWellsTracker m_jobInkWellsTracker;
        IJobPress m_jobPress;
        InkWellKeyStatusTracker m_inkWellKeyStatusTracker;
        readonly IPerfectingController m_perfectingController;
        readonly IteratorLoaderController m_sheetController;
        IJobSheetSide m_jobSheetSide;
        readonly IJobUpdater m_jobUpdater;
        readonly SheetsTracker m_sheetsTracker;

        readonly IInkWellKeysOnOffUpdater m_inkWellKeysOnOffUpdater;
        readonly ICLCOptions m_clcOptions;
        /// <summary>
        /// Cached closed-loop state. ClosedLoopEnabled returns this copy instead of re-reading
        /// ProduceCLCFile or the Solrerex manager, so only InitClosedLoopEnabled and
        /// ToggleClosedLoop change what callers see.
        /// </summary>
        bool m_bClosedLoopEnabled;
        readonly IStationButtonPushedEnabler m_stationButtonPushedEnabler;
        readonly ICMModeState m_cmModeState;
        readonly IGraphViewController m_graphViewController;

        readonly TestableApplicationOptions _applicationOptions;
        readonly IIsConnected _isConnectedModel;    // any model with an IsConnected function

        readonly ISolrerexClosedLoopManager m_solrerexClosedLoopManager;
        /// <summary>
        /// The class implements ISettableMakeReadyModel itself, yet CanUserSetMakeReadyMode is
        /// answered by this injected instance.
        /// </summary>
        readonly ISettableMakeReadyModel m_settableMakeReadyModel;
        readonly IRunToNumbersOptions m_runToNumbersOptions;
        readonly IAuthenticator m_authenticator;
        /// <summary>
        /// Used only for NetProfiler work: the expiry check reads its properties, and
        /// NetProfilerScan runs its scan.
        /// </summary>
        readonly Instrument4400 m_instrument4400;

        #endregion

        #region Constructor
        public ToolBarTopModel(GraphManager graphManager,
            SheetStateController sheetStateController, SheetLoadingController sheetLoadingController,
            IJobLoaded jobLoaded, IJobInfo jobInfo, IPerfectingListener perfectingListener,
            IJobAttributeTypesAndTints jobAttributeTypesAndTints, IMeasurementRequest measurementListener,
            IJobInkWellsTracker jobInkWellsTracker, IJobPress jobPress, InkWellKeyStatusTracker inkWellKeyStatusTracker,
            IPerfectingController perfectingController, IteratorLoaderController sheetController, IJobUpdater jobUpdater,
            IJobSheetSide jobSheetSide, SheetsTracker sheetsTracker, IInkWellKeysOnOffUpdater inkWellKeysOnOffUpdater,
            ICLCOptions clcOptions, IStationButtonPushedEnabler stationButtonPushedEnabler,
            ICMModeState cmModeState, IGraphViewController graphViewController, TestableApplicationOptions applicationOptions,
            IIsConnected isConnectedModel, ISolrerexClosedLoopManager solrerexClosedLoopManager, ISettableMakeReadyModel settableMakeReadyModel, 
            IRunToNumbersOptions runToNumbersOptions, IAuthenticator authenticator, Instrument4400 instrument4400)
        {
            // Every dependency must be stored before InitClosedLoopEnabled runs, because that
            // method reads _applicationOptions, m_clcOptions and m_solrerexClosedLoopManager.
            m_graphManager = graphManager;
            // The initial value stays -2 until a caller sets CurrentSheetNumber.
            m_iCurrentSheetNumber = -2;
            m_sheetStateController = sheetStateController;
            m_sheetLoadingController = sheetLoadingController;
            m_jobLoaded = jobLoaded;
            m_jobInfo = jobInfo;
            m_perfectingListener = perfectingListener;
            m_jobAttributeTypesAndTints = jobAttributeTypesAndTints;
            m_measurementListener = measurementListener;
            m_perfectingController = perfectingController;
            m_sheetController = sheetController;
            m_jobUpdater = jobUpdater;
            m_sheetsTracker = sheetsTracker;
            m_inkWellKeysOnOffUpdater = inkWellKeysOnOffUpdater;
            m_clcOptions = clcOptions;
            m_stationButtonPushedEnabler = stationButtonPushedEnabler;
            m_cmModeState = cmModeState;
            m_graphViewController = graphViewController;

            _applicationOptions = applicationOptions;
            _isConnectedModel = isConnectedModel;
            m_solrerexClosedLoopManager = solrerexClosedLoopManager;
            m_settableMakeReadyModel = settableMakeReadyModel;
            m_runToNumbersOptions = runToNumbersOptions;
            m_authenticator = authenticator;
            m_instrument4400 = instrument4400;

            InitClosedLoopEnabled();

            //Job Dependent
            InitJobDependentElementsOnJobLoad(jobPress, jobInkWellsTracker, inkWellKeyStatusTracker, jobSheetSide);
        }

        private void InitClosedLoopEnabled()
        {
            // With IsBelrero only the CLC file option sets the initial state, and the Solrerex
            // manager is not consulted; otherwise only the Solrerex closed loop does, as
            // ToggleClosedLoop changes only it.
            if (_applicationOptions.IsBelrero)
            {
                m_bClosedLoopEnabled = m_clcOptions.ProduceCLCFile;
                return;
            }
            m_bClosedLoopEnabled = m_solrerexClosedLoopManager.ClosedLoopEnabled;
        }

        /// <summary>
        /// Creates an instance with every field null or default; m_iCurrentSheetNumber is 0 here,
        /// not -2. Any member a derived class does not override will dereference a null field.
        /// </summary>
        protected ToolBarTopModel()
        {
        }
        #endregion

        #region Public Members

        public virtual IJobInfo JobInfo
        {
            get { return m_jobInfo; }
        }

        //JobDependent
        public void InitJobDependentElementsOnJobLoad(IJobPress jobPress, IJobInkWellsTracker jobInkWellsTracker, InkWellKeyStatusTracker inkWellKeyStatusTracker, IJobSheetSide jobSheetSide)
        {
            // Replaces only the four job-dependent references and leaves the sheet number and the
            // closed-loop flag untouched. Press, InkWellsTrackerInterface, InkWellKeyStatusTracker
            // and JobSheetSide return whatever was passed last, null included.
            m_jobInkWellsTracker = jobInkWellsTracker;
            m_jobPress = jobPress;
            m_inkWellKeyStatusTracker = inkWellKeyStatusTracker;
            m_jobSheetSide = jobSheetSide;
        }

        public virtual void EnableStationButton(bool bEnabled)
        {
            // Forwarded unchanged, so this model keeps no record of whether the station button is
            // enabled.
            m_stationButtonPushedEnabler.SetEnableStationButtonPushedForMeasurement(bEnabled);
        }

        public virtual void AddSheetStateModeChangedListener(SheetStateController.SheetStateModeChangedDelegate del)
        {
            // Every Add has a matching Remove. A listener stays attached to the controller, which
            // keeps the subscriber reachable, until it is removed.
            m_sheetStateController.eSheetStateModeChanged += del;
        }

        public virtual void AddSheetStateChangedListener(SheetStateController.SheetStateChangedDelegate del)
        {
            m_sheetStateController.eSheetStateChanged += del;
        }

        public virtual void RemoveSheetStateModeChangedListener(SheetStateController.SheetStateModeChangedDelegate del)
        {
            m_sheetStateController.eSheetStateModeChanged -= del;
        } 
        
        public virtual void RemoveSheetStateChangedListener(SheetStateController.SheetStateChangedDelegate del)
        {
            m_sheetStateController.eSheetStateChanged -= del;
        }

        public virtual bool IsVideoTutorialsAvailable()
        {
            // Video tutorials are offered only for Capricorn installs that are not also Belrero.
            return _applicationOptions.IsCapricorn && !_applicationOptions.IsBelrero;
        }

        public virtual ESheetState GetCurrentMode()
        {
            return m_sheetStateController.GetCurrentMode();
        }

        public virtual void SetModeAsMakeReady()
        {
            m_sheetStateController.SetCurrentModeAsMakeReady();
        }

        public virtual void SetModeAsProduction()
        {
            m_sheetStateController.SetCurrentModeAsProduction();
        }

        public virtual void AddSheetLoadedListener(SheetLoadingController.SheetLoadedDelegate del)
        {
            m_sheetLoadingController.SheetLoaded += del;
        }

        public  virtual void RemoveSheetLoadedListener(SheetLoadingController.SheetLoadedDelegate del)
        {
            m_sheetLoadingController.SheetLoaded -= del;
        }

        public virtual void AddJobLoadedListener(JobLoadedDelegate del)
        {
            // Job-loaded listeners are registered through IJobLoaded's own methods, while the
            // empty-job listeners below attach directly to its event.
            m_jobLoaded.AddJobLoadedDelegate(del);
        }

        public virtual void RemoveJobLoadedDelegate(JobLoadedDelegate del)
        {
            m_jobLoaded.RemoveJobLoadedDelegate(del);
        }

        public virtual void AddEmptyJobLoadedListener(GenericEventHandler del)
        {
            m_jobLoaded.EmptyJobLoadedEvent += del;
        }

        public virtual void RemoveEmptyJobLoadedDelegate(GenericEventHandler del)
        {
            m_jobLoaded.EmptyJobLoadedEvent -= del;
        }

        public virtual void AddPerfectingListenerDelegate(PerfectingListenerDelegate del)
        {
            m_perfectingListener.AddPerfectingListenerDelegate(del);
        }

        public virtual void RemovePerfectingListenerDelegate(PerfectingListenerDelegate del)
        {
            m_perfectingListener.RemovePerfectingListenerDelegate(del);
        }

        public virtual void AddMeasurementStartedListener(MeasurementStartedDelegate del)
        {
            m_measurementListener.AddMeasurementStartedListener(del);
        }

        public virtual void RemoveMeasurementStartedListener(MeasurementStartedDelegate del)
        {
            m_measurementListener.RemoveMeasurementStartedListener(del);
        }

        public virtual void AddMeasurementFinishedListener(MeasurementFinishedDelegate del)
        {
            m_measurementListener.AddMeasurementFinishedListener(del);
        }

        public virtual void RemoveMeasurementFinishedListener(MeasurementFinishedDelegate del)
        {
            m_measurementListener.RemoveMeasurementFinishedListener(del);
        }

        public virtual void AddMeasurementAbortedListener(MeasurementAbortDelegate del)
        {
            m_measurementListener.AddMeasurementAbortedListener(del);
        }

        public virtual void RemoveMeasurementAbortedListener(MeasurementAbortDelegate del)
        {
            m_measurementListener.RemoveMeasurementAbortedListener(del);
        }

        /// <summary>
        /// The property is set-only here; the expandable state is never read back through this
        /// model.
        /// </summary>
        public virtual bool GraphsExpandable { set { m_graphManager.GraphsExpandable = value; } }

        public virtual bool ShowGraphValues
        {
            get { return m_graphManager.ShowGraphValues; }
        }

        public virtual EGraphMode GraphMode
        {
            get { return m_graphManager.GraphMode; }
        }

        public virtual EGraphView CurrentGraphSetView
        {
            get { return m_graphManager.CurrentGraphSetView; }
        }

        public virtual void ToggleGraphShowValues()
        {
            m_graphManager.ToggleGraphsValues();
        }

        public virtual void SetGraphsToActual()
        {
            m_graphManager.SetGraphsToActual();
        }

        public virtual void SetGraphsToDifference()
        {
            m_graphManager.SetGraphsToDifference();
        }

        public virtual void LoadGraphSetViewAndRefreshGraphs(EGraphView view)
        {
            m_graphManager.LoadGraphSetViewAndRefreshGraphs(view);
        }

        public virtual void LoadGraphSetViewAndRefreshGraphs(EGraphView view, int[] iTints)
        {
            m_graphManager.LoadGraphSetViewAndRefreshGraphs(view, iTints);
        }

        public void UpdateInkKeyOnOffStatus(IJobSheetSide jobSheetSide, EPatchManagedStatus[][] arrInkKeyOnOffStatus)
        {
            // Pairs m_jobInfo with the side passed in, not with the m_jobSheetSide field. Callers
            // can therefore update either side no matter which one was stored at job load.
            m_jobUpdater.UpdateInkKeyOnOffStatus(m_jobInfo, jobSheetSide, arrInkKeyOnOffStatus);
        }

        public virtual int CurrentSheetNumber
        {
            // Plain storage with no range check, so any int, including negatives, is accepted.
            get { return m_iCurrentSheetNumber; }
            set { m_iCurrentSheetNumber = value; }
        }

        public virtual string JobName
        {
            get { return m_jobInfo.GetJobName(); }
        }

        public virtual bool IsPolarizedJob
        {
            get { return m_jobInfo.IsPolarized;}                
        }

        public virtual bool IsG7SubstrateCompJob
        {
            get { return m_jobInfo.IsG7SubstrateCompJob; }
        }

        public virtual bool IsRealPantoneLiveJob
        {
            get { return m_jobInfo.IsRealPantoneLiveJob; }
        }

        public virtual bool IsNetProfilerJob
        {
            get { return m_jobInfo.IsNetProfilerJob; }
        }

        public virtual bool IsNetProfilerExpired
        {
            get
            {
                // Outside the Prod application type the result is false and the instrument is
                // never queried.
                if (_applicationOptions.ApplicationType != EApplicationType.Prod) { return false; }
                string netProfilerMessage = "";
                // The instrument fills the message through the ref parameter. The check is an
                // ordinal, case-sensitive substring test: "License EXPIRED" gives true, "expired"
                // gives false, and an untouched empty message gives false.
                m_instrument4400.GetNetProfilerProperties(ref netProfilerMessage);
                return netProfilerMessage.Contains("EXPIRED");
            }
        }

        public virtual string ProjectName
        {
            get { return m_jobInfo.GetProjectName(); }
        }

        public virtual SheetsTracker SheetsTracker
        {
            get { return m_sheetsTracker; }
        }

        public virtual bool IsPerfecting()
        {
            // Goes through the PerfectingController property, which returns the same
            // m_perfectingController the indicator properties use.
            return PerfectingController.IsPerfecting();
        }

        public virtual IPerfectingController PerfectingController
        {
            get { return m_perfectingController; }
        }

        public virtual bool IsSheetFront
        {
            get { return m_perfectingController.IsSheetFront(); }
        }

        public virtual IJobSheetSide JobSheetSide
        {
            get { return m_jobSheetSide; }
        }

        public virtual int[] TintPercentages
        {
            get { return m_jobAttributeTypesAndTints.JobTintPercentages; }
        }

        public virtual bool DensityGraphsAvailable
        {
            get { return IsAttributeAvailable(EAttributeType.EDensity); }
        }

        public virtual bool DotGainGraphsAvailable
        {
            get { return IsAttributeAvailable(EAttributeType.EDotGain); }
        }

        public virtual bool CTVGraphsAvailable
        {
            get { return IsAttributeAvailable(EAttributeType.ECTV); }
        }

        public virtual bool TrappingGraphsAvailable
        {
            get { return IsAttributeAvailable(EAttributeType.ETrapping); }
        }

        private bool IsAttributeAvailable(EAttributeType attr)
        {
            // Copies the job's attribute types into a fresh list and then searches it linearly.
            // The enum is boxed, and Contains compares by value, so any equal member is found. A
            // null JobAttributeTypes makes AddRange throw ArgumentNullException.
            System.Collections.ArrayList attrs = new System.Collections.ArrayList();
            lock (attrs.SyncRoot)
            {
                attrs.AddRange(m_jobAttributeTypesAndTints.JobAttributeTypes);
                return attrs.Contains(attr);
            }
        }

        public virtual bool MoreGraphsAvailable
        {
            // Reads the collection on every call, so the answer tracks the graph view controller.
            // A null collection would throw here.
            get { return (MoreViewCollection.Length != 0); }
        }

        public virtual EGraphView[] MoreViewCollection
        {
            get
            {
                return m_graphViewController.MoreViewCollection;
            }
        }

        public virtual bool ClosedLoopEnabled
        {
            get { return m_bClosedLoopEnabled; }
        }

        public virtual bool IsClosedLoopAvailable()
        {
            // Closed loop counts as available on Belrero or wherever Solrerex is installed, while
            // CLC is Belrero only.
            return _applicationOptions.IsBelrero || m_solrerexClosedLoopManager.SolrerexInstall;
        }

        public virtual bool IsCLCAvailable()
        {
            return _applicationOptions.IsBelrero;
        }

        /// <summary>
        /// The flag is flipped first and then pushed out. With IsBelrero it only changes
        /// ProduceCLCFile and never starts or stops the Solrerex manager, so the two paths must
        /// stay separate to match InitClosedLoopEnabled.
        /// </summary>
        public virtual void ToggleClosedLoop()
        {
            // The flag is flipped before either branch runs, so the value pushed out below is
            // always the new state.
            m_bClosedLoopEnabled = !m_bClosedLoopEnabled;
            if (_applicationOptions.IsBelrero)
            {
                m_clcOptions.ProduceCLCFile = m_bClosedLoopEnabled;
                return;
            }
            // Outside Belrero, a true flag starts the Solrerex manager and a false flag stops it.
            // No check is made on whether it is already in that state.
            if (m_bClosedLoopEnabled)
            {
                m_solrerexClosedLoopManager.Start();
            }
            else
            {
                m_solrerexClosedLoopManager.Stop();
            }
        }

        public IJobInkWellsTracker InkWellsTrackerInterface
        {
            get { return m_jobInkWellsTracker; }
        }

        public IJobPress Press
        {
            get { return m_jobPress; }
        }

        public IteratorLoaderController SheetController
        {
            get { return m_sheetController; }
        }

        public InkWellKeyStatusTracker InkWellKeyStatusTracker
        {
            get { return m_inkWellKeyStatusTracker; }
        }

        public IInkWellKeysOnOffUpdater InkWellKeysOnOffUpdater
        {
            get { return m_inkWellKeysOnOffUpdater; }
        }

        public bool CMEnabled
        {
            get { return m_cmModeState.CMModeEnabled; }
            set { m_cmModeState.CMModeEnabled = value; }
        }

        public virtual bool IsCustomTargetScanVisible
        {
            // Hidden for Capricorn, and for density-only Belrero.
            get { return !(_applicationOptions.IsCapricorn || (_applicationOptions.IsDensityOnly && _applicationOptions.IsBelrero)); }
        }

        public virtual bool IsCustomTargetScanEnabled
        {
            // Enabling requires visibility and also excludes every density-only install. For
            // example, with no Capricorn, no Belrero and density-only set, the feature is visible
            // (true) but not enabled (false).
            get { return IsCustomTargetScanVisible && !_applicationOptions.IsDensityOnly; }
        }

        public virtual bool IsCustomTargetMeasurementEnabled
        {
            get
            {
                // IsConnected is called first, so the connection model is queried even on
                // Capricorn, where the result is false anyway.
                return _isConnectedModel.IsConnected() && !_applicationOptions.IsCapricorn;
            }
        }

        public virtual bool IsFrontIndicatorDisplayable
        {
            get
            {
                // The front and back indicators differ only in the IsSheetFront test, so at most
                // one is true. Both are false when the top-bar option is off or the job is not
                // perfecting.
                return m_runToNumbersOptions.IsDisplayPerfectingInTopBarEnabled() &&
                       m_perfectingController.IsPerfecting() && m_perfectingController.IsSheetFront();
            }
        }

        public virtual bool IsBackIndicatorDisplayable
        {
            get
            {
                return m_runToNumbersOptions.IsDisplayPerfectingInTopBarEnabled() &&
                       m_perfectingController.IsPerfecting() && (!m_perfectingController.IsSheetFront());
            }
        }


        public virtual bool ApplyToExistingScansDefaultValue
        {
            // Only a default for the manage-keys dialog; it is read from the run-to-numbers
            // options on each access.
            get { return m_runToNumbersOptions.ManageKeysApplyToExistingScansDefaultValue; }    
        }

        public virtual void AddTargetModificationStatusUpdateListener(GraphManager.TargetModificationStatusUpdateDelegate del)
        {
            m_graphManager.TargetModificationStatusUpdate += del;
        }

        public virtual bool CanUserSetMakeReadyMode()
        {
            return m_settableMakeReadyModel.CanUserSetMakeReadyMode();
        }

        public virtual void UpdateCurrentSheetInDBOnKeysOnOffStatusChange(Sheet sheet)
        {
            // Writes the change to the database through the sheets tracker. The two methods below
            // change only the in-memory sheets.
            m_sheetsTracker.UpdateSheetInDBOnKeysOnOffStatusChange(sheet);
        }

        public void UpdateSheetInMemoryOnKeysOnOffStatusChange(InkWellKeyStatusTracker inkWellKeyStatusTracker, Sheet sheet)
        {
            SheetsTracker.UpdateSheetInMemoryOnKeysOnOffStatusChange(inkWellKeyStatusTracker, sheet);
        }

        public void UpdateAllSheetsInMemoryOnKeysOnOffStatusChange(InkWellKeyStatusTracker inkWellKeyStatusTracker)
        {
            // Covers only the sheets of the side SheetsTracker currently reports, front or back;
            // the other side's sheets are left as they were.
            foreach (Sheet varInSheet in SheetsTracker.GetSheetsModelVisitor.GetSheets(SheetsTracker.IsSheetFront()))
            {
                SheetsTracker.UpdateSheetInMemoryOnKeysOnOffStatusChange(inkWellKeyStatusTracker, varInSheet);
            }
        }

        public virtual void UpdateNonCurrentSheetKeysInDb(Sheet currentSheet)
        {
            // Works on the sheet list of the side SheetsTracker currently reports. The loop index
            // is passed to the updater as the sheet number, so it is a position within this side's
            // list.
            var sheets = SheetsTracker.GetSheetsModelVisitor.GetSheets(SheetsTracker.IsSheetFront());
            for (int sheetNo = 0; sheetNo < sheets.Count; sheetNo++)
            {
                Sheet sheet = sheets[sheetNo] as Sheet;

                // Sheets are compared with !=. With three sheets and the current one at index 1,
                // the updater runs for indexes 0 and 2. An entry that is not a Sheet becomes null
                // through 'as' and, unless currentSheet is also null, is still passed on.
                if (currentSheet != sheet)
                {
                    m_inkWellKeysOnOffUpdater.UpdateSheetOnKeysOnOffStatusChange(sheet, sheetNo);
                }
            }
        }

        public virtual bool AllowManageKeys()
        {
            // Returns true with no prompt unless manage keys is password protected; in that case
            // the authenticator's answer decides.
            if (m_runToNumbersOptions.IsManageKeysPasswordProtected())
            {
                return m_authenticator.Authenticate();
            }
            return true;
        }

        public string NetProfilerScan()
        {
            // Returns either the literal "SUCCESS" or a message for the user: a localized failure
            // text, a localized processing-failure text, or an exception's message. A caller can
            // tell success only by comparing with "SUCCESS".
            var resources = ResourceBundlePressTool.GetResourceBundlePressTool();
            // Outside Prod, nothing is scanned or launched, and the generic failure text is
            // returned.
            if (_applicationOptions.ApplicationType != EApplicationType.Prod) { return resources.GetString("Failed NetProfiler Scan."); }

            string cmdLine = "";
            // The scan fills cmdLine, which later becomes the argument string for the external
            // process.
            NETPROFILER_STATUS status = m_instrument4400.NetProfilerScan(ref cmdLine);
            if (status != NETPROFILER_STATUS.SUCCESS)
            {
                string retstr = "";
                // Each known failure status has its own localized text. Any other non-success
                // status falls back to the same generic text used outside Prod.
                switch (status)
                {
                    case NETPROFILER_STATUS.BAD_COMMAND:
                        retstr = resources.GetString("Invalid NetProfiler command.");   break;
                    case NETPROFILER_STATUS.UNABLE_TO_READ_OR_PARSE_TARGET_FILE:
                        retstr = resources.GetString("Failed to read target file."); break;
                    case NETPROFILER_STATUS.PATTERN_RECOGNITION_FAIL:
                        retstr = resources.GetString("Failed pattern recognition."); break;
                    case NETPROFILER_STATUS.UNABLE_TO_CREATE_DATA_FILE:
                        retstr = resources.GetString("Failed to create data output file."); break;
                    case NETPROFILER_STATUS.OUT_OF_TOLERANCE:
                        retstr = resources.GetString("Failed to meet required tolerances."); break;
                    default:
                        retstr = resources.GetString("Failed NetProfiler Scan."); break;
                }
                return retstr;
            }
            try
            {
                IRegistryUtility reg = new RegistryUtility();
                var regKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{10C8B66A-BD47-437E-BCC4-1A9DD6CC7CDE}_is1";
                var regValue = "InstallLocation";
                // The install directory is read from the local-machine uninstall entry. The
                // executable name is appended with no separator, so the stored InstallLocation
                // must end with a path separator.
                string netprofilerCommand = reg.GetLocalMachineStringValue(regKey, regValue);
                netprofilerCommand += "NetProfiler3.exe";
                Process p = new Process();
                p.StartInfo.FileName = netprofilerCommand;
                p.StartInfo.Arguments = cmdLine;//Command line arguments to your executable (specifiy inputs and outputs).
                p.StartInfo.UseShellExecute = false;// Do not use OS shell
                p.StartInfo.RedirectStandardOutput = false;
                p.StartInfo.RedirectStandardInput = false;
                p.Start();
                // Blocks the calling thread, with no timeout, until the external process ends.
                // Only exit code 0 counts as success.
                p.WaitForExit();
                int netprofilerRetCode = p.ExitCode;
                if (netprofilerRetCode == 0) { return "SUCCESS"; }
                return resources.GetString("FailedNetProfilerProcessing");
            }
            catch (System.Exception e)
            {
                // Exceptions from the registry read, process start or wait are not propagated;
                // their message text is returned in place of a status.
                return e.Message;
            }
        }

        #endregion
    }
}
