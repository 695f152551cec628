/*
 * Runs the bottom toolbar of the measuring screen. The constructor calls Initialize, which
 * subscribes to the view's button events and to notifications from the model, the CM model,
 * instrument disconnect and the spot model. Handlers call into the model and then rebuild the
 * enabled state of the buttons through RefreshDialogButtons. That method updates the connection
 * indicators, then either disables the buttons or derives each one from the job, the current sheet
 * and three shared flags: job loaded, measurement in progress and profile creation in progress.
 * Handlers that can be reached off the view's thread check InvokeRequired and re-enter themselves
 * through the view's Invoke before they touch any control.
 */
using System;
using ATSII.BottomToolBar;
using ATSII.BottomToolBar.Data;
using ATSII.ContinuousMeasurement;
using ATSII.Measurement;
using ATSII.Retarget;
using ATSII.Profile;
using ATSII.View.SheetInformation;
using AlraLio.ATSII.UI;
using AlraLio.ColorEnumerations;
using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.UI;
using Handheld;
using ATSIICore.Measurement;
using AlraLio.Utility.Application;
using AlraLio.Utility.IniFile;
using ATSII.View;
using AlraLio.Utility.Logging;
using System.Collections.Generic;
using TargetLibrary.Data;
using ColorBar;
using Editors;
using ATSIICore.Targets;
using ATSIICore;
using ATSIICore.DefaultSettings;
using ATSIICore.TargetTolerance;
using ATSIICore.Inks;
using AlraLio.ColorEnumerations.ColorStructs;
using ATSIICore.Profiling;
using ATSIICore.Sheets;
using ATSIICore.Util;
using ATSIICore.Jobs;
using ATSIICore.OutputGenerator;

namespace ATSII
{
    /// <summary>
    /// Dispose detaches the job-loaded, empty-job and sheet-loaded handlers from the model. The
    /// other subscriptions made in AttachUIButtonClickEventsToController are not removed there, so
    /// anyone adding a subscription to a long-lived source has to decide whether Dispose should
    /// undo it.
    /// </summary>
    public class ToolBarBottomController : IDisposable
    {
        public delegate void PageDownDelegate();

        public delegate void PageUpDelegate();

        public delegate bool StartProfilingDelegate(ProfilingTargetItem target, ProfilingOptionsItem options,
            ProfilingEnvironmentItem environment);

        private delegate void ProfileCreationDisplayFinishedDelegate(bool bSuccess);

        /// <summary>
        /// Signature used to re-enter ProfileCreationDisplayProgress on the view's thread. Its bool
        /// result goes back to the profiler as the answer to whether it should go on.
        /// </summary>
        private delegate bool ProfileCreationDisplayProgressDelegate(int nPerc, string strMessage);

        public delegate void UpdateConnectionStateDelegate();

        /// <summary>
        /// Each control change passes through this view, and its InvokeRequired and Invoke decide
        /// which thread applies progress, finish and connection updates.
        /// </summary>
        private readonly IToolBarBottom _view;

        private readonly ToolBarBottomModel _model;

        private readonly GenericGUI.Shower _shower;

        private readonly IProfileCancel _profileCancel;

        /// <summary>
        /// Set by OnJobLoaded and cleared by OnEmptyJobLoaded and Initialize. While it is false,
        /// UpdateControlsThatDependOnJob disables the job buttons, and the spot and measure buttons
        /// cannot be enabled.
        /// </summary>
        private bool _bJobLoaded;

        /// <summary>
        /// True from OnMeasurementStarted until OnMeasurementFinishedOrAborted. While it is set,
        /// RefreshDialogButtons disables the buttons, the connection buttons stay off and
        /// OnPreMeasuredConditions refuses new requests. It stays false for SCS-locked jobs,
        /// because OnMeasurementStarted returns before setting it.
        /// </summary>
        private bool _bMeasurementInProgress;

        /// <summary>
        /// Holds RequestProfile's result from DoProfile until ProfileCreationDisplayFinished clears
        /// it. While it is true, EnableDisableProfileButton keeps the profile button off and
        /// OnProfileButtonClicked leaves ProfilingProcessFinished to the finish handler.
        /// </summary>
        private bool _bProfileCreationInProgress;

        private readonly RetargetLauncher _retargetLauncher;

        private readonly ICMModel _cmModel;

        private readonly IInstrumentDisconnect _instrumentDisconnect;

        private readonly ISpotActivationModel _spotActivationModel;

        private readonly IJobStatus _jobStatus;

        private readonly TestableApplicationOptions _applicationOptions;

        private readonly PressToolOptionsFromIniFile _pressToolOptionsFromINIFile;

        private readonly IHandheldConnectionStatus _handheldConnectionStatus;

        /// <summary>
        /// Not readonly, because OnShowOkSheetNavFrmButtonClicked replaces it with a new popup each
        /// time. The enable flags written in UpdateControlsThatDependOnJob and DisableAllButtons
        /// therefore land on whichever instance is current.
        /// </summary>
        private FrmOkSheetAndSheetNavigation _frmOkSheetNavigation;

        private readonly JobContainer _jobContainer;
        /// <summary>
        /// Must be assigned before a measurement is requested: CheckIfPaperInfoAvailable calls
        /// through it in every branch.
        /// </summary>
        public IPaperInfoMonitor PaperInfoMonitor { get; set; }

        /// <summary>
        /// Created and initialized in Initialize. OnSheetInfoButtonClicked casts its GetCreatedType
        /// result to FrmScannedSheetInfo for the sheet-info dialog.
        /// </summary>
        private TypeConstructorFactoryCultureSpecific _typeConstructorFactoryDlgScannedSheetInfo;

        private readonly IScannedSheetInfoModelFactory _scannedSheetInfoModelFactory;

        /// <summary>
        /// Raised by OnPageDownButtonClicked, which GoToNextPage also calls. The controller does no
        /// paging of its own; subscribers page, and the toolbar refreshes afterwards.
        /// </summary>
        public event PageDownDelegate PageDownClicked;

        public event PageUpDelegate PageUpClicked;

        /// <summary>
        /// Holds UpdateConnectionStateOfPnl once AttachUIButtonClickEventsToController has run.
        /// This gives UpdateConnectionStates a delegate to pass to the view's Invoke when it is
        /// called off the view's thread.
        /// </summary>
        private event UpdateConnectionStateDelegate UpdateConnectionStateEvent;

        /// <summary>
        /// Stores all collaborators and then calls Initialize. Every field must be set before that
        /// call, because Initialize subscribes to the model, CM, disconnect and spot sources and
        /// reads options to lay out the view.
        /// </summary>
        public ToolBarBottomController(IToolBarBottom pnlToolBarBottom,
            FrmOkSheetAndSheetNavigation sheetNavigation,
            ToolBarBottomModel model,
            GenericGUI.Shower shower,
            IProfileCancel profileCancel,
            RetargetLauncher retargetLauncher,
            ICMModel cmModel,
            IInstrumentDisconnect instrumentDisconnect,
            ISpotActivationModel spotActivationModel,
            IJobStatus jobStatus,
            TestableApplicationOptions applicationOptions,
            PressToolOptionsFromIniFile pressToolOptionsFromINIFile,
            IScannedSheetInfoModelFactory scannedSheetInfoModelFactory,
            IHandheldConnectionStatus handheldConnectionStatus,
            JobContainer jobContainer)
        {
            _view = pnlToolBarBottom;
            _model = model;
            _shower = shower;
            _frmOkSheetNavigation = sheetNavigation;
            _profileCancel = profileCancel;
            _retargetLauncher = retargetLauncher;
            _cmModel = cmModel;
            _instrumentDisconnect = instrumentDisconnect;
            _spotActivationModel = spotActivationModel;
            _jobStatus = jobStatus;
            _applicationOptions = applicationOptions;
            _pressToolOptionsFromINIFile = pressToolOptionsFromINIFile;
            _scannedSheetInfoModelFactory = scannedSheetInfoModelFactory;
            _handheldConnectionStatus = handheldConnectionStatus;
            _jobContainer = jobContainer;
            Initialize();
        }

        /// <summary>
        /// The usual refresh: no CM top-side hold, and the measurement is not treated as aborted.
        /// </summary>
        private void RefreshDialogButtons()
        {
            RefreshDialogButtons(false, false);
        }

        /// <summary>
        /// bCheckForCMMode is true only when a measurement ends. In that case, if a perfecting job
        /// is on its front side with CM mode enabled and the measurement was not aborted, the
        /// buttons stay disabled. For example, after a top-side measurement in CM mode the toolbar
        /// stays locked until OnCmTopSideDataRetained calls the plain refresh.
        /// </summary>
        private void RefreshDialogButtons(bool bCheckForCMMode, bool bAborted)
        {
            // Connection indicators and their enabled state are refreshed first; the branch below
            // then sets the connection buttons' enabled flags again.
            UpdateConnectionStates();

            var bCMActiveAndDoesNotHaveTopSideData = bCheckForCMMode && _model.IsPerfectingJob && _model.IsSheetFront &&
                                                     _cmModel.CMModeEnabled && !bAborted;

            // A running measurement or a CM top-side hold locks the toolbar. Otherwise the
            // job-dependent states are rebuilt and the connection and external-application buttons
            // come back on.
            if (_bMeasurementInProgress || bCMActiveAndDoesNotHaveTopSideData)
            {
                DisableAllButtons();
            }
            else
            {
                UpdateControlsThatDependOnJob(_bJobLoaded);
                UpdateEnabledStatusConnectionButtons(true);
                _view.LaunchExternalApplicationEnabled = true;
                _view.LaunchExternalApplicationEnabled2 = true;
            }

            // Recomputed last so the spot button reflects the flags as they now stand, after
            // DisableAllButtons or the job branch has written it.
            UpdateSpotMeasurementButton();
        }

        /// <summary>
        /// Enabled only when IsCapricorn() holds, an instrument is connected, a job is loaded and
        /// no measurement runs; the selected look then mirrors the spot model. In the other case
        /// only the enabled flag is cleared, and the selected flag keeps its last value.
        /// </summary>
        private void UpdateSpotMeasurementButton()
        {
            if (!_bMeasurementInProgress && IsCapricorn() && _model.IsInstrumentConnected() && _bJobLoaded)
            {
                _view.SpotMeasurementDeviceEnabled = true;
                _view.SpotMeasurementDeviceSelected = _spotActivationModel.IsSpotMeasurementModeActive();
            }
            else
            {
                _view.SpotMeasurementDeviceEnabled = false;
            }
        }

        private bool IsCapricorn()
        {
            return _applicationOptions.ApplicationType == EApplicationType.Capricorn;
        }

        private bool IsIntelliTrax()
        {
            return _applicationOptions.ApplicationType == EApplicationType.IntelliTrax;
        }

        /// <summary>
        /// Derives the job-related button states from the model's current sheet. Sheet numbers are
        /// shown 1-based, so CurrentSheetIndex 2 appears as sheet 3. The shown number stays 0 when
        /// no sheet can be loaded, which turns off both previous and first.
        /// </summary>
        private void UpdateControlsThatDependOnJob(bool bJobLoaded)
        {
            if (bJobLoaded)
            {
                _view.MakeOkSheetButtonVisible = _model.IsMakeOKSheetButtonVisible();

                UpdateOkButtonEnabled();
                var maximumSheet = _model.NumberOfSheets;
                int iCurrentSheetNumber = 0;

                // No loadable sheet: with SheetStartIndex 0 and NumberOfSheets 0 the test is 0 <
                // 1, so the sheet and OK-sheet buttons are turned off and the counter shows 0.
                if (maximumSheet < _model.SheetStartIndex + 1)
                {
                    //Empty
                    _frmOkSheetNavigation.JumpToSheetButtonEnabled = false;
                    _frmOkSheetNavigation.JumpToOkSheetButtonEnabled = false;
                    _view.MakeOkSheetButtonEnabled = false;
                    _view.SheetInfoButtonEnabled = false;
                    _view.ShowOkSheetAndSheetNavFrmBtnEnabled = false;
                }
                else
                {
                    // Converts the 0-based index into the 1-based number the view displays.
                    iCurrentSheetNumber = _model.CurrentSheetIndex + 1;
                    //There is Valid Sheet
                    _frmOkSheetNavigation.JumpToSheetButtonEnabled = true;

                    // A sheet slot can exist without measured data; such an element cannot be
                    // inspected or made the OK sheet.
                    if (_model.IsCurrentElementEmpty)
                    {
                        _frmOkSheetNavigation.JumpToOkSheetButtonEnabled = false;
                        _view.MakeOkSheetButtonEnabled = false;
                        _view.SheetInfoButtonEnabled = false;
                    }
                    else
                    {
                        // A current index of -1 gives sheet number 0, which leaves sheet info and
                        // make-OK off.
                        if (iCurrentSheetNumber == 0)
                        {
                            _view.SheetInfoButtonEnabled = false;
                            _view.MakeOkSheetButtonEnabled = false;
                        }
                        else
                        {
                            _view.SheetInfoButtonMemoMode = _model.DoesCurrentSheetHaveMemo();
                            _view.SheetInfoButtonEnabled = true;
                            _view.MakeOkSheetButtonEnabled = _model.CanUserSetOKSheet();
                        }
                    }
                }

                _view.CurrentSheet = iCurrentSheetNumber;
                _view.MaximumSheet = maximumSheet;
                // The navigation popup is offered with two or more sheets, or with a single sheet
                // when an OK sheet was imported. For example, one sheet without an import keeps
                // the popup button off.
                _view.ShowOkSheetAndSheetNavFrmBtnEnabled = (maximumSheet > 1 ||
                                                               (maximumSheet == 1 && _model.HasImportedOkSheet));
                // Next and last stay on while the shown number is below the count. On sheet 3 of 5
                // both are on; on sheet 5 of 5 both are off.
                if (iCurrentSheetNumber < maximumSheet)
                {
                    _view.LoadNextButtonEnabled = true;
                    _frmOkSheetNavigation.LoadLastButtonEnabled = true;
                }
                else
                {
                    _view.LoadNextButtonEnabled = false;
                    _frmOkSheetNavigation.LoadLastButtonEnabled = false;
                }

                // Previous and first need a sheet before the current one. Sheet 2 enables them;
                // sheet 1, or 0 when nothing is loaded, disables them.
                if (iCurrentSheetNumber > 1)
                {
                    _view.LoadPrevButtonEnabled = true;
                    _frmOkSheetNavigation.LoadFirstButtonEnabled = true;
                }
                else
                {
                    _view.LoadPrevButtonEnabled = false;
                    _frmOkSheetNavigation.LoadFirstButtonEnabled = false;
                }

                // The top/bottom side panel appears only for perfecting jobs, with the selection
                // following the side the model has loaded.
                if (_model.IsPerfectingJob)
                {
                    //Permission for the GUI Controls
                    _view.PerfectingPanelVisible = true;
                    _view.PerfectingPanelEnabled = true;
                    //Depends on Job
                    _view.SelectPerfectingSide(_model.IsSheetFront);
                }
                else
                {
                    _view.PerfectingPanelVisible = false;
                    _view.PerfectingPanelEnabled = false;
                }

                _view.PageUpButtonEnabled = _model.CanPageUp;
                _view.PageDownButtonEnabled = _model.CanPageDown;

                // These set visibility only; whether measure is enabled comes from
                // UpdateColorbarMeasurementButtonEnabled on the next line.
                _view.LaserVisible = ATSIIAppsHelper.IsAutoScan();
                _view.MeasureVisible = _model.IsMeasurementAllowed();
                UpdateColorbarMeasurementButtonEnabled(_bJobLoaded);

                //Other Enabled Flags
                UpdateConnectionStates();
                // The profile button is judged after the connection states, so it sees the current
                // instrument state.
                EnableDisableProfileButton();
                // Overrides the value set earlier in this method: jump-to-OK is on whenever the
                // job has an OK sheet, even when the current element is empty.
                _frmOkSheetNavigation.JumpToOkSheetButtonEnabled = _model.HasOkSheet();

                //SCS Jobs 

                if (JobContainer.GetInstance().GetSCSLockJob())
                {
                    // For SCS-locked jobs measure is cleared last, so none of the calls above can
                    // leave it enabled.
                    _view.MeasureEnabled = false;
                }
            }
            else
            {
                // Without a job, measure is cleared explicitly, because DisableAllButtons leaves
                // it on when IsCapricorn() holds.
                _view.PerfectingPanelVisible = false;
                DisableAllButtons();
                _view.MeasureEnabled = false;
            }
        }


        /// <summary>
        /// While a measurement runs and cancel is supported, the measure button reads as cancel.
        /// OnMeasureButtonClicked tests the same condition to choose between cancelling and
        /// measuring.
        /// </summary>
        private void UpdateMeasurementButtonLabel()
        {
            if (_bMeasurementInProgress && SupportsMeasurementCancel())
            {
                _view.MeasurementButtonText = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Cancel");
            }
            else
            {
                _view.MeasurementButtonText = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Measure");
            }
        }

        /// <summary>
        /// Public so connection indicators can be refreshed from outside. Off the view's thread it
        /// passes the stored event delegate to the view's Invoke instead of touching controls
        /// directly.
        /// </summary>
        public void UpdateConnectionStates()
        {
            if (_view.InvokeRequired)
            {
                _view.Invoke(UpdateConnectionStateEvent);
            }
            else
            {
                UpdateConnectionStateOfPnl();
            }
        }

        /// <summary>
        /// Connection buttons are disabled during a measurement. The connected indicators and the
        /// handheld connection type are read fresh from the model on each call.
        /// </summary>
        private void UpdateConnectionStateOfPnl()
        {
            _view.HandheldConnectionEnabled = !_bMeasurementInProgress;
            _view.HandheldConnectionType = _model.HandheldConnectionType;
            _view.HandheldConnected = _model.IsHandheldConnected();

            _view.InstrumentConnectionEnabled = !_bMeasurementInProgress;
            _view.InstrumentConnected = _model.IsInstrumentConnected();

            UpdateSpotMeasurementButton();
            UpdateColorbarMeasurementButtonEnabled(_bJobLoaded);
        }

        /// <summary>
        /// Order matters. Handlers are attached first, the sheet-info factory is initialized before
        /// any sheet-info click can use it, and the first refresh runs with _bJobLoaded false, so
        /// the toolbar starts with the job buttons off.
        /// </summary>
        protected void Initialize()
        {
            AttachUIButtonClickEventsToController();

            _bJobLoaded = false; // Default is no job loaded.
            _typeConstructorFactoryDlgScannedSheetInfo =
                new TypeConstructorFactoryCultureSpecific(typeof(FrmScannedSheetInfo));
            _typeConstructorFactoryDlgScannedSheetInfo.Initialize();

            _view.InitMeasureButton();

            if (_model.IsFaceBackMode())
            {
                _view.UseFaceBackLanguage();
            }

            RefreshDialogButtons();
            // Hides the profiling controls at start-up when profiling is off.
            // EnableDisableProfileButton repeats the check on each refresh.
            HideProfilingButtonForAppModes();
            _view.IsLaunchExternalApplicationButtonVisible = _pressToolOptionsFromINIFile.IsLaunchExternalApplicationEnabled;
            _view.IsLaunchExternalApplicationButtonVisible2 = _pressToolOptionsFromINIFile.IsLaunchExternalApplicationEnabled2;
            _view.LaunchExternalApplicationLabel = _pressToolOptionsFromINIFile.LaunchExternalApplicationLabel;
            _view.LaunchExternalApplicationLabel2 = _pressToolOptionsFromINIFile.LaunchExternalApplicationLabel2;
            // The scanning-device connection control is visible only when IsIntelliTrax() holds.
            _view.ScanningDeviceConnectionVisible = IsIntelliTrax();
        }

        /// <summary>
        /// Wires the view, model, CM, instrument-disconnect and spot-model events handled here. The
        /// navigation popup's buttons are wired separately in OnShowOkSheetNavFrmButtonClicked.
        /// Running this twice would attach each handler twice.
        /// </summary>
        protected void AttachUIButtonClickEventsToController()
        {
            // Must come before any off-thread UpdateConnectionStates, because the event is the
            // delegate handed to Invoke and is null until this line.
            UpdateConnectionStateEvent += UpdateConnectionStateOfPnl;

            _view.SheetInfoButtonClicked += OnSheetInfoButtonClicked;
            _view.MakeOKButtonClicked += OnMakeOkButtonClicked;
            _view.PreviousSheetButtonClicked += OnPreviousSheetButtonClicked;
            _view.NextSheetButtonClicked += OnNextSheetButtonClicked;
            _view.PageUpButtonClicked += OnPageUpButtonClicked;
            _view.PageDownButtonClicked += OnPageDownButtonClicked;
            _view.ShowOkSheetNavFrmButtonClicked += OnShowOkSheetNavFrmButtonClicked;

            _view.PerfectingTopButtonClicked += OnPerfectingTopButtonClicked;
            _view.PerfectingBottomButtonClicked += OnPerfectingBottomButtonClicked;

            _view.ProfileButtonClicked += OnProfileButtonClicked;
            _view.MeasureButtonClicked += OnMeasureButtonClicked;

            _view.eConnectInstrument += OnInstrumentConnectClicked;
            _view.eConnectHandheld += OnHandheldConnectClicked;
            _view.CancelProfileButtonClicked += OnProfileCancelButtonClicked;
            _view.SpotMeasurementButtonClicked += OnSpotMeasurementButtonClicked;
            _view.LaunchExternalApplicationClicked += OnLaunchExternalApplicationClicked;
            _view.LaunchExternalApplicationClicked2 += OnLaunchExternalApplicationClicked2;

            // Model notifications: sheet loads update the counter, and page-up/down availability
            // toggles the paging buttons. Job, measurement, profiling and delete events drive the
            // flags and refreshes.
            _model.SheetLoadingBroadcaster.SheetLoaded += OnSheetLoaded;
            _model.AddPageUpDelegate(OnPageUp);
            _model.AddPageDownDelegate(OnPageDown);

            _model.JobLoaded.AddJobLoadedDelegate(OnJobLoaded);
            _model.JobLoaded.EmptyJobLoadedEvent += OnEmptyJobLoaded;
            _model.AddMeasurementStartedListener(OnMeasurementStarted);
            _model.AddMeasurementFinishedListener(OnMeasurementFinished);
            _model.AddMeasurementAbortedListener(OnMeasurementAborted);
            _model.eProfileProgressUpdate += ProfileCreationDisplayProgress;
            _model.eProfileFinished += ProfileCreationDisplayFinished;
            // Registers OnPreMeasuredConditions; its false result reports that the pre-measurement
            // checks refused the request.
            _model.AddPreMeasuredListener(OnPreMeasuredConditions);
            _model.eDeleteSheetBegin += OnSheetDeleteBegin;
            _model.eDeleteSheetEnd += OnSheetDeleteEnd;
            _cmModel.AddCMModeChangeHandler(OnCmModeChangedHandler);
            _cmModel.AddTopSideDataRetainedHandler(OnCmTopSideDataRetained);

            _instrumentDisconnect.AddInstrumentDisconnectListener(OnInstrumentDisconnect);

            _spotActivationModel.SpotMeasurementLaunchClosed += OnSpotMeasurementDialogClosed;
        }

        /// <summary>
        /// Leaving spot mode can re-enable colour-bar measuring, so both the spot and the measure
        /// buttons are recomputed.
        /// </summary>
        private void OnSpotMeasurementDialogClosed()
        {
            _spotActivationModel.Active = false;
            UpdateSpotMeasurementButton();
            UpdateColorbarMeasurementButtonEnabled(_bJobLoaded);
        }

        /// <summary>
        /// The CM indicator is shown only on perfecting jobs with CM mode on; other jobs clear it
        /// even while CM is enabled.
        /// </summary>
        private void OnCmModeChangedHandler()
        {
            _view.CMMode = _model.IsPerfectingJob && _cmModel.CMModeEnabled;
        }

        private void OnCmTopSideDataRetained()
        {
            RefreshDialogButtons();
        }

        private void OnInstrumentDisconnect()
        {
            RefreshDialogButtons();
        }

        /// <summary>
        /// A newly loaded job resets spot mode and the CM indicator before the refresh, so
        /// RefreshDialogButtons sees the new flags.
        /// </summary>
        private void OnJobLoaded()
        {
            _bJobLoaded = true;
            _spotActivationModel.Active = false;
            OnCmModeChangedHandler();
            RefreshDialogButtons();
        }

        /// <summary>
        /// Closes the navigation popup when it loses focus. OnJumpToSheetButtonClicked detaches
        /// this handler while its modal keypad is open.
        /// </summary>
        private void OnOkSheetNavFrmLostFocus()
        {
            _frmOkSheetNavigation.Close();
        }

        /// <summary>
        /// Mirrors OnJobLoaded with the job flag cleared, so the refresh takes the no-job branch
        /// and disables the job buttons.
        /// </summary>
        private void OnEmptyJobLoaded()
        {
            _bJobLoaded = false;
            _spotActivationModel.Active = false;
            OnCmModeChangedHandler();
            RefreshDialogButtons();
        }

        /// <summary>
        /// Turns off navigation, sheet, paging, spot, external-application and connection buttons
        /// on both the toolbar and the popup. Measure stays enabled when cancel is supported, so a
        /// running measurement can still be cancelled. The profile button is handled by
        /// EnableDisableProfileButton, not here.
        /// </summary>
        private void DisableAllButtons()
        {
            _view.MakeOkSheetButtonEnabled = false;
            _frmOkSheetNavigation.JumpToSheetButtonEnabled = false;
            _frmOkSheetNavigation.JumpToOkSheetButtonEnabled = false;
            _frmOkSheetNavigation.LoadFirstButtonEnabled = false;
            _frmOkSheetNavigation.LoadLastButtonEnabled = false;
            _view.LoadPrevButtonEnabled = false;
            _view.LoadNextButtonEnabled = false;
            _view.PerfectingPanelEnabled = false;
            _view.SheetInfoButtonEnabled = false;
            _view.ShowOkSheetAndSheetNavFrmBtnEnabled = false;
            _view.PageDownButtonEnabled = false;
            _view.PageUpButtonEnabled = false;
            _view.SpotMeasurementDeviceEnabled = false;
            _view.LaunchExternalApplicationEnabled = false;
            _view.LaunchExternalApplicationEnabled2 = false;
            UpdateEnabledStatusConnectionButtons(false);

            if (!SupportsMeasurementCancel())
            {
                _view.MeasureEnabled = false;
            }
        }

        private void UpdateEnabledStatusConnectionButtons(bool bStatus)
        {
            _view.HandheldConnectionEnabled = bStatus;
            _view.InstrumentConnectionEnabled = bStatus;
        }

        /// <summary>
        /// Shared finish handling runs first; then the view, cast to its concrete panel type, gets
        /// its own finish step. That cast requires the view to be a PnlToolbarBottom.
        /// </summary>
        private void OnMeasurementFinished()
        {
            OnMeasurementFinishedOrAborted(false);
            ((PnlToolbarBottom)_view).OnMeasurementFinished();
        }

        /// <summary>
        /// The limit shown in the warning is read from the ini options, and is the same per-side
        /// limit that _jobStatus compares against.
        /// </summary>
        private void ShowJobOverSheetLimitWarning()
        {
            _shower.PopupMessageBoxWithTitle(
                string.Format(
                    ResourceBundlePressTool.GetResourceBundlePressTool().GetString(
                        "You have reached the system limit of {0} measurements per job.  Please re-open as a new job if additional scans are required."),
                    _pressToolOptionsFromINIFile.GetMaximumSheetsAllowedInJobPerSide()),
                ResourceBundlePressTool.GetResourceBundlePressTool().GetString("WARNING"));
        }

        /// <summary>
        /// The text comes from the model, which reports why the scanning device does not suit the
        /// job.
        /// </summary>
        private void ShowWrongMeasurementConditionWarning()
        {
            var warningMessage = _model.GetIsScanningDeviceValidForJobWarningMessage();
            _shower.PopupMessageBoxWithTitle(
                warningMessage,
                ResourceBundlePressTool.GetResourceBundlePressTool().GetString("WARNING"));
        }

        /// <summary>
        /// Shown by PerformPreMeasurementChecks, which calls it only in auto-scan mode.
        /// </summary>
        private void ShowPaperNotAvailableWarning()
        {
            var warningMessage = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Paper values are required");
            _shower.PopupMessageBoxWithTitle(
                warningMessage,
                ResourceBundlePressTool.GetResourceBundlePressTool().GetString("WARNING"));
        }

        private void OnMeasurementAborted()
        {
            OnMeasurementFinishedOrAborted(true);
        }

        private void OnMeasurementFinishedOrAborted(bool bAborted)
        {
            // Re-invokes itself on the view's thread with the same flag and returns, so the body
            // below runs only on that thread.
            if (_view.InvokeRequired)
            {
                // A scanned strip finishes on the measuring thread: the sheet count is read and
                // shown on the view's thread at once, so a cancel's sheet removal there comes
                // before or after the refresh, never between its reading and its label.
                _view.Invoke(new Action<bool>(OnMeasurementFinishedOrAborted), bAborted);
                return;
            }

            // An exception during refresh is shown to the user rather than escaping, and the
            // finally block re-enables the station button that was disabled when the request was
            // accepted.
            try
            {
                _bMeasurementInProgress = false;
                UpdateMeasurementButtonLabel();
                // Passing bAborted lets an aborted CM top-side measurement unlock the toolbar
                // instead of holding it for top-side data.
                RefreshDialogButtons(true, bAborted);
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
            finally
            {
                _model.EnableStationButton(true);
            }
        }

        /// <summary>
        /// Equivalent to !IsIntelliTrax() || CheckPaperOnColorbarSettings(). Other application
        /// types pass without a check; when IsIntelliTrax() holds, the paper warning below decides.
        /// </summary>
        private bool CheckDPInstrumentAndPaperOnColorbar()
        {
            return IsIntelliTrax() && CheckPaperOnColorbarSettings() || !IsIntelliTrax();
        }

        /// <summary>
        /// Entry point for measurement requests that arrive through the model. A request is refused
        /// silently while a measurement runs or when the model has no request available. Otherwise
        /// the station button is locked and the checks run; they unlock it again if they fail.
        /// </summary>
        private bool OnPreMeasuredConditions()
        {
            if (_bMeasurementInProgress || !_model.IsMeasurementRequestAvailable)
            {
                return false;
            }

            // Don't allow station to switch while we're performing our pre-measurement checks.
            _model.EnableStationButton(false);

            return PerformPreMeasurementChecks();
        }

        /// <summary>
        /// Runs the checks in order and skips the rest after the first failure: sheet limit,
        /// scanning-device validity, polarized instrument, paper on colour bar, then paper info. On
        /// failure the station button is re-enabled and the CM model is told the request was
        /// cancelled. On success the station button stays locked until the measurement ends.
        /// </summary>
        private bool PerformPreMeasurementChecks()
        {
            // CM preparation can change the loaded side. The side is sampled before and after, so
            // the side-dependent buttons are refreshed only when it changed.
            bool bWasFrontSide = _model.IsSheetFront;
            HandleCMModeTopSideSwitch();

            if (_model.IsSheetFront != bWasFrontSide)
            {
                RefreshDialogButtons();
            }

            bool bPreMeasuredConditionSatisfy = true;

            // The first check that fails sets the flag to false, and each later check tests the
            // flag first, so only one warning is shown per request.
            if (_jobStatus.IsCurrentSideOverSheetLimit())
            {
                ShowJobOverSheetLimitWarning();
                bPreMeasuredConditionSatisfy = false;
            }
            if (bPreMeasuredConditionSatisfy && !_model.IsScanningDeviceValidForJob())
            {
                ShowWrongMeasurementConditionWarning();
                bPreMeasuredConditionSatisfy = false;
            }

            if (bPreMeasuredConditionSatisfy)
            {
                // Short-circuit: the paper-on-colour-bar check and its warning box run only when
                // the polarized check has passed.
                if (!CheckForPolarizedJobAndNonDPInstrument() || !CheckDPInstrumentAndPaperOnColorbar())
                {
                    bPreMeasuredConditionSatisfy = false;
                }
            }
            if (bPreMeasuredConditionSatisfy && !CheckIfPaperInfoAvailable())
            {
                // The paper warning appears only in auto-scan mode; otherwise a missing paper
                // value fails the request without a message here.
                if (ATSIIAppsHelper.IsAutoScan())
                {
                    ShowPaperNotAvailableWarning();
                }

                bPreMeasuredConditionSatisfy = false;
            }

            // Undoes the station-button lock taken by the caller and releases the CM model's
            // pending request, so a refused request leaves nothing locked.
            if (!bPreMeasuredConditionSatisfy)
            {
                // Re-enable station button since measurement request was not satisified.
                _model.EnableStationButton(true);
                _cmModel.MeasurementRequestCancelled();
            }

            return bPreMeasuredConditionSatisfy;
        }

        private bool CheckForMultiStripMeasurementRequirements()
        {
            if (!IsIntelliTrax())
            {
                return true;
            }

            if (!_model.IsMultiStripColorBar())
            {
                return true;
            }

            // Have the parameters already been set?
            return _model.AreMultiStripZonesSpecified()
                   ? true
                   :
                       // Need to prompt user to specify parameters.
                       _model.GetMultiStripZones(_view)
                ;
        }

        /// <summary>
        /// Both the IsIntelliTrax() case and auto-scan ask the monitor with the job definition and
        /// the inks the job uses; other modes use the monitor's parameterless check.
        /// </summary>
        private bool CheckIfPaperInfoAvailable()
        {
            if (ApplicationOptions.ApplicationType == EApplicationType.IntelliTrax)
            {
                return PaperInfoMonitor.CheckIfPaperInfoAvailable(_jobContainer.GetJobDefinition(),_jobContainer.JobInkWells.GetAllUsedInks());
            }
            if (ATSIIAppsHelper.IsAutoScan())
            {
                return PaperInfoMonitor.CheckIfPaperInfoAvailable(_jobContainer.GetJobDefinition(), _jobContainer.JobInkWells.GetAllUsedInks());
            }
            return PaperInfoMonitor.CheckIfPaperInfoAvailable();
        }

        /// <summary>
        /// For SCS-locked jobs it returns at once, leaving the flag false, the label unchanged and
        /// the buttons enabled during that measurement.
        /// </summary>
        private void OnMeasurementStarted()
        {
            if (JobContainer.GetInstance().GetSCSLockJob())
            {
                //do not disable the buttons in SCS
                return;
            }
            try
            {
                _bMeasurementInProgress = true;
                UpdateMeasurementButtonLabel();
                // Starting a colour-bar measurement turns spot mode off, so
                // UpdateSpotMeasurementButton and the measure button see it inactive afterwards.
                DisableSpotMeasurementMode();
                DisableAllButtons();
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
        }

        private void DisableSpotMeasurementMode()
        {
            _spotActivationModel.Active = false;
        }

        /// <summary>
        /// Progress callback from profile creation. Off the view's thread it re-enters through
        /// Invoke and returns that call's result. It returns false once
        /// OnProfileCancelButtonClicked has raised the cancel flag, and true otherwise.
        /// </summary>
        private bool ProfileCreationDisplayProgress(int nPerc, string strMessage)
        {
            if (_view.InvokeRequired)
            {
                return (bool)_view.Invoke(new ProfileCreationDisplayProgressDelegate(ProfileCreationDisplayProgress),
                    new object[] { nPerc, strMessage });
            }

            _view.ProfileProgressBarValue = nPerc;
            // Repaints the view so each progress value shows as it arrives.
            _view.Refresh();
            return _profileCancel.IsProfileCancel() ? false : true;
        }

        /// <summary>
        /// On success, the message depends on the job's profiling environment: both file and data
        /// saved, the profile file only, or otherwise measurement data only. A failure is reported
        /// only if the user did not cancel.
        /// </summary>
        private void ProfileCreationDisplayFinished(bool bSuccess)
        {
            if (_view.InvokeRequired)
            {
                _view.Invoke(new ProfileCreationDisplayFinishedDelegate(ProfileCreationDisplayFinished), bSuccess);
                return;
            }

            if (bSuccess)
            {
                // Both settings are read from the loaded job, so a job must still be loaded when
                // the build finishes.
                bool saveProfiling = this._model.GetJobLoaded().ProfilingEnvironment.SaveProfileFile;
                bool saveMeasurement = this._model.GetJobLoaded().ProfilingEnvironment.SaveProfileMeasuredData;

                if ((saveProfiling) && (saveMeasurement))
                {
                    _shower.PopupMessageBoxWithTitle(
                        ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Profiling Data Successfully Created"),
                        ResourceBundlePressTool.GetResourceBundlePressTool().GetString("PROFILER"));
                }
                else if (saveProfiling)
                {
                    _shower.PopupMessageBoxWithTitle(
                        ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Profile Successfully Created"),
                        ResourceBundlePressTool.GetResourceBundlePressTool().GetString("PROFILER"));
                }
                else
                {
                    _shower.PopupMessageBoxWithTitle(
                        ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Measurement Data Successfully Saved"),
                        ResourceBundlePressTool.GetResourceBundlePressTool().GetString("PROFILER"));
                }
            }
            else
            {
                if (!_profileCancel.IsProfileCancel())
                {
                    _shower.PopupMessageBoxWithTitle(
                        ResourceBundlePressTool.GetResourceBundlePressTool().GetString("There was a problem building the profile"),
                        ResourceBundlePressTool.GetResourceBundlePressTool().GetString("PROFILER"));
                }
            }

            // Restores the idle profiling layout that DoProfile replaced, clears the in-progress
            // flag and refreshes. The profile button can then be judged again before the model is
            // told profiling ended.
            _view.ProfileProgressBarVisible = false;
            _view.ProfileProgressBarValue = 0;

            _view.ProfileLabelVisible = true;
            _view.ProfileButtonVisible = true;
            _view.CancelProfileButtonVisible = false;
            _bProfileCreationInProgress = false;
            RefreshDialogButtons();

            _model.ProfilingProcessFinished();
        }

        /// <summary>
        /// The refresh runs in finally, so the connection indicators update whether the connection
        /// dialog succeeded or threw.
        /// </summary>
        private void OnInstrumentConnectClicked()
        {
            try
            {
                _model.LaunchInstrumentConnection(_view);
            }
            catch(Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
            finally
            {
                RefreshDialogButtons();
            }
        }

        /// <summary>
        /// The station button is locked while the handheld connection dialog is open and unlocked
        /// in finally, even when the dialog throws.
        /// </summary>
        private void OnHandheldConnectClicked()
        {
            try
            {
                _model.EnableStationButton(false);
                _model.LaunchHandheldConnection(_view);
            }
            catch(Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
            finally
            {
                _model.EnableStationButton(true);
                RefreshDialogButtons();
            }
        }

        /// <summary>
        /// Only the sheet counter is updated from the broadcast; the enabled states are left to the
        /// refreshes the handlers run.
        /// </summary>
        private void OnSheetLoaded(DateTime timeStamp, ESheetState sheetState, int iCurrentSheetNumber, int iNumberOfSheets)
        {
            try
            {
                _view.MaximumSheet = iNumberOfSheets;
                _view.CurrentSheet = iCurrentSheetNumber;
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
        }

        /// <summary>
        /// Shows the sheet-info dialog for the current sheet. The sheet state is captured before
        /// the dialog, so a state chosen there can be compared with it. On OK, a changed memo is
        /// saved; a confirmed state change is written to the model and the sheet-state controller,
        /// the sheet reloaded and its TVF file handled. Finally clears the selected look and
        /// unlocks the station button.
        /// </summary>
        private void OnSheetInfoButtonClicked()
        {
            try
            {
                _view.SheetInfoSelected = true;
                _shower.HourglassVisible = true;
                _model.EnableStationButton(false);

                // The factory initialized in Initialize supplies the dialog shown below.
                var frmScannedSheetInfo = (FrmScannedSheetInfo)_typeConstructorFactoryDlgScannedSheetInfo.GetCreatedType();
                // Delete inside the dialog goes to OnDeleteSheetButtonClicked, which closes the
                // dialog when it is done.
                frmScannedSheetInfo.DeleteSheetDeleteClicked += OnDeleteSheetButtonClicked;

                // 1-based number shown to the user. SetSheetAs below takes the 0-based index,
                // hence iCurrentSheetNumber - 1.
                int iCurrentSheetNumber = _model.CurrentSheetIndex + 1;
                Sheet currentSheet = _model.CurrentSheet;
                // Captured before the dialog, so ConfirmChangeSheetState and
                // HandleTVFFileForSheetInfo get the state the sheet had when it opened.
                ESheetState originalSheetState = currentSheet.GetState();

                MeasurementDiagnosticView.MeasurementDiagnosticViewLauncher diagnosticViewLauncher = CreateDiagnosticViewLauncher(
                    iCurrentSheetNumber, _model.DeleteSheetModel);

                var scannedSheetInfoModel = _scannedSheetInfoModelFactory.Create(diagnosticViewLauncher, 
                    _model.CurrentColorBar,
                    _model.InkWells,
                    _model.Paper,
                    _model.IlluminantObserver,
                    _model.DensityStatus,
                    _model.MeasuredColorBar,
                    _model.CurrentColorBarDefinition,
                    _model.RecognitionInformation,
                    _model.ShiftToExpectedUpdater,
                    _model.CalSpaceType);

                ScannedSheetInfo.ScannedSheetInfoController sheetInfoController =
                    new ScannedSheetInfo.ScannedSheetInfoController(
                    frmScannedSheetInfo,
                    scannedSheetInfoModel,
                    originalSheetState,
                    iCurrentSheetNumber,
                    currentSheet.CreationTime,
                    _model.CurrentSheetMemo,
                    _shower,
                    _model,
                    _pressToolOptionsFromINIFile,
                    currentSheet.Barcode);

                // The hourglass is cleared before the modal dialog; the catch block clears it too
                // if building the dialog throws.
                _shower.HourglassVisible = false;
                // SCS-locked jobs open the dialog without save and delete, so neither memo nor
                // state can be changed from it.
                frmScannedSheetInfo.SaveEnabled = !JobContainer.GetInstance().GetSCSLockJob();
                frmScannedSheetInfo.SaveVisible = !JobContainer.GetInstance().GetSCSLockJob();
                frmScannedSheetInfo.DeleteSheetVisible = !JobContainer.GetInstance().GetSCSLockJob();
                if (frmScannedSheetInfo.ShowDialog(_view) == System.Windows.Forms.DialogResult.OK)
                {
                    // The memo is written only when the text differs from the model's, which
                    // avoids a save for an unchanged memo.
                    if (_model.CurrentSheetMemo != sheetInfoController.SheetMemo)
                    {
                        _model.UpdateSheetMemoForCurrentSheet(sheetInfoController.SheetMemo);
                    }

                    // A state change needs confirmation. An unchanged state returns false, and
                    // then nothing is written or reloaded.
                    if (ConfirmChangeSheetState(originalSheetState, sheetInfoController))
                    {
                        _model.SetSheetMode(sheetInfoController.ESheetState, iCurrentSheetNumber);
                        // The sheet-state controller is also updated after SetSheetMode, and the
                        // reload then shows the sheet in its new state.
                        _model.SheetStateController.SetSheetAs(iCurrentSheetNumber - 1, sheetInfoController.ESheetState);
                        _model.ReloadCurrentSheet();
                        _model.HandleTVFFileForSheetInfo(originalSheetState, sheetInfoController.ESheetState);
                    }

                    RefreshDialogButtons();
                }
            }
            catch (Exception e)
            {
                _shower.HourglassVisible = false;
                _shower.PopupErrorMessageBox(e);
            }
            finally
            {
                _view.SheetInfoSelected = false;
                _model.EnableStationButton(true);
            }
        }

        /// <summary>
        /// Assembles the diagnostic view's object graph for the given 1-based sheet number. One
        /// ColorRegionViewerHelper instance is shared by the region viewer model and the builder,
        /// and the density-only option decides the builder's mode.
        /// </summary>
        private MeasurementDiagnosticView.MeasurementDiagnosticViewLauncher CreateDiagnosticViewLauncher(int iCurrentSheetNumber,
            IDeleteSheetModel deleteSheetModel)
        {
            var diagnosticModel = new MeasurementDiagnosticView.MeasurementDiagnosticViewModel(iCurrentSheetNumber);
            var colorCorrection = new ColorRegionViewer.ColorCorrection(new ColorRegionViewer.DensityToLabBuilder());
            var colorUtility = new Util.TestableColorUtility();
            var colorRegionViewerHelper =
                new ColorRegionViewer.ColorRegionViewerHelper(new ColorBar.TestablePatchUtility(), colorUtility);
            var colorRegionViewerModel = new ColorRegionViewer.ColorRegionViewerModel(colorCorrection,
                colorRegionViewerHelper);

            var duBuilder = new ColorRegionViewer.ColorRegionViewerDudFinderModel();
            var weightedObjectArrayListHelper = new ColorRegionViewer.ColorRegionWeightedObjectArrayListHelper();

            var diagnosticBuilder = new MeasurementDiagnosticView.MeasurementDiagnosticViewBuilder(diagnosticModel,
                colorRegionViewerModel, duBuilder, weightedObjectArrayListHelper, deleteSheetModel,
                _applicationOptions.IsDensityOnly, colorRegionViewerHelper);

            var diagnosticViewLauncher =
                new MeasurementDiagnosticView.MeasurementDiagnosticViewLauncher(diagnosticBuilder);
            return diagnosticViewLauncher;
        }

        /// <summary>
        /// Returns false when the state is unchanged. Leaving OkSheet for MakeReady or Production
        /// asks a yes/no question naming the lower-cased mode, for example "production". Moving to
        /// OkSheet from another state runs the retarget launcher, and its result is the answer.
        /// Other transitions return true without asking.
        /// </summary>
        private bool ConfirmChangeSheetState(ESheetState originalSheetState,
            ScannedSheetInfo.ScannedSheetInfoController controller)
        {
            var confirm = true;
            ResourceBundle rb = ResourceBundlePressTool.GetResourceBundlePressTool();

            // No change means no confirmation and no write; the caller skips the update entirely.
            if (originalSheetState == controller.ESheetState)
            {
                return false;
            }

            switch (originalSheetState)
            {
                case ESheetState.OkSheet:
                    if (controller.ESheetState == ESheetState.MakeReady ||
                        controller.ESheetState == ESheetState.Production)
                    {
                        var strMode = "";
                        switch (controller.ESheetState)
                        {
                            case ESheetState.MakeReady:
                                strMode = rb.GetString("Make Ready");
                                break;

                            case ESheetState.Production:
                                strMode = rb.GetString("Production");
                                break;
                        }
                        // The localized mode name is lower-cased so it reads inside the sentence
                        // and the title, e.g. "make ready".
                        strMode = strMode.ToLower();
                        var confirmMsg = rb.GetString("All the targets will be reset to the original ink targets.") +
                                      "\r\n" + string.Format(rb.GetString("Are you sure that you want to change the current sheet to {0} mode?"), strMode);

                        confirm = _shower.PopupYesNoMessageBox(confirmMsg,
                            string.Format(rb.GetString("Change sheet mode to {0}"), strMode));
                    }

                    break;

                // From MakeReady or Production to OkSheet, retargeting must succeed before the
                // sheet becomes the OK sheet; cancelling the launcher cancels the change.
                default:
                    if (controller.ESheetState == ESheetState.OkSheet)
                    {
                        confirm = _retargetLauncher.Launch(_view, _shower);
                    }
                    break;
            }

            return confirm;
        }

        /// <summary>
        /// Deletes the sheet whose 1-based number is shown, after a yes/no prompt. The dialog is
        /// closed in finally whatever the answer, so the caller's ShowDialog returns.
        /// </summary>
        private void OnDeleteSheetButtonClicked(ScannedSheetInfo.IScannedSheetInfoUI frmScannedSheetInfo)
        {
            try
            {
                // The message shows the same 1-based number that the model is asked to delete,
                // e.g. index 0 reads "Sheet 1".
                var iSheetToDeleteIndex = _model.CurrentSheetIndex + 1;

                ResourceBundle rb = ResourceBundlePressTool.GetResourceBundlePressTool();

                var strMessage = string.Format(rb.GetString("Sheet {0} will be permanently deleted."), iSheetToDeleteIndex);
                strMessage += "\r\n" + rb.GetString("Are you sure that you want to delete the current sheet?");

                if (_shower.PopupYesNoMessageBox(strMessage, rb.GetString("Delete Sheet")))
                {
                    _model.DeleteSheet(iSheetToDeleteIndex);
                }
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
            finally
            {
                frmScannedSheetInfo.DeleteSelected = false;
                frmScannedSheetInfo.Close();
            }
        }

        /// <summary>
        /// The model raises begin and end around a delete; the hourglass covers that span.
        /// </summary>
        private void OnSheetDeleteBegin()
        {
            _shower.HourglassVisible = true;
        }

        private void OnSheetDeleteEnd()
        {
            _shower.HourglassVisible = false;
            RefreshDialogButtons();
        }

        /// <summary>
        /// Loads the sheet numbered by the model's OkSheetNumber, refreshes, and then closes the
        /// popup.
        /// </summary>
        private void OnJumpToOkButtonClicked()
        {
            try
            {
                var okSheetIndex = _model.OkSheetNumber;
                _model.LoadSheet(okSheetIndex);
                RefreshDialogButtons();
                _frmOkSheetNavigation.Close();
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
        }

        /// <summary>
        /// The keypad opens with the current 1-based number. While it is modal, the popup's
        /// lose-focus handler is detached, because the keypad taking focus would otherwise close
        /// the popup under it. The handlers are restored afterwards and the popup is closed.
        /// </summary>
        private void OnJumpToSheetButtonClicked()
        {
            try
            {
                var keyPad = new DlgNumericKeyPad(_model.CurrentSheetIndex + 1);
                {
                    keyPad.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

                    keyPad.EnterButtonClicked += KeyPadEnterButtonClicked;
                    // The detach and re-attach bracket ShowDialog, which blocks until the keypad
                    // closes.
                    _frmOkSheetNavigation.eLoseFrmFocusDelegate -= OnOkSheetNavFrmLostFocus;
                    keyPad.ShowDialog();
                    _frmOkSheetNavigation.eLoseFrmFocusDelegate += OnOkSheetNavFrmLostFocus;
                    keyPad.EnterButtonClicked -= KeyPadEnterButtonClicked;
                    _frmOkSheetNavigation.Close();
                }
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
        }

        /// <summary>
        /// The keypad value is truncated toward zero by the int cast, e.g. 3.7 loads 3, and is
        /// passed to LoadSheet as entered.
        /// </summary>
        private void KeyPadEnterButtonClicked(float fKeyPadValue)
        {
            _model.LoadSheet((int)fKeyPadValue);
            RefreshDialogButtons();
        }

        /// <summary>
        /// The current sheet becomes the OK sheet only if the retarget launcher confirms. The sheet
        /// is then reloaded, its TVF file handled for retargeting and the buttons refreshed.
        /// Finally clears the selected look and unlocks the station button on each path.
        /// </summary>
        private void OnMakeOkButtonClicked()
        {
            try
            {
                _model.EnableStationButton(false);
                // The 1-based sheet number is passed to SetAsOKSheet, the same numbering used for
                // sheet-state changes in OnSheetInfoButtonClicked.
                if (_retargetLauncher.Launch(_view, _shower))
                {
                    _model.SetAsOKSheet(_model.CurrentSheetIndex + 1);
                    _model.ReloadCurrentSheet();
                    _model.HandleTVFFile(ETVFStartActivity.SIRetarget);
                    RefreshDialogButtons();
                }
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
            finally
            {
                _view.MakeOkSheetButtonSelected = false;
                _model.EnableStationButton(true);
            }
        }

        /// <summary>
        /// Each navigation handler asks the model to load and then refreshes, so the previous and
        /// next states follow the new sheet number.
        /// </summary>
        private void OnPreviousSheetButtonClicked()
        {
            try
            {
                _model.LoadPreviousSheet();
                RefreshDialogButtons();
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
        }

        private void OnNextSheetButtonClicked()
        {
            try
            {
                _model.LoadNextSheet();
                RefreshDialogButtons();
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
        }

        private void OnFirstSheetButtonClicked()
        {
            try
            {
                _model.LoadFirstSheet();
                RefreshDialogButtons();
                _frmOkSheetNavigation.Close();
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
        }

        private void OnLastSheetButtonClicked()
        {
            try
            {
                _model.LoadLastSheet();
                RefreshDialogButtons();
                _frmOkSheetNavigation.Close();
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
        }


        /// <summary>
        /// Copies the event to a local before invoking, so an unsubscribe between the null test and
        /// the call cannot cause a null call.
        /// </summary>
        private void OnPageUpButtonClicked()
        {
            try
            {
                var pageUpEventHandler = PageUpClicked;

                pageUpEventHandler?.Invoke();

                RefreshDialogButtons();
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
        }

        /// <summary>
        /// Creates a new popup on each click and wires its buttons. RefreshDialogButtons runs
        /// before the popup is shown, so its buttons start in the right state.
        /// </summary>
        private void OnShowOkSheetNavFrmButtonClicked()
        {
            _frmOkSheetNavigation = new FrmOkSheetAndSheetNavigation();


            _frmOkSheetNavigation.eLoseFrmFocusDelegate += new FrmOkSheetAndSheetNavigation.LoseFrmFocusDelegate(OnOkSheetNavFrmLostFocus);
            _frmOkSheetNavigation.LastSheetButtonClicked += OnLastSheetButtonClicked;
            _frmOkSheetNavigation.JumpToSheetButtonClicked += OnJumpToSheetButtonClicked;
            _frmOkSheetNavigation.JumpToOKButtonClicked += OnJumpToOkButtonClicked;
            _frmOkSheetNavigation.FirstSheetButtonClicked += OnFirstSheetButtonClicked;
            RefreshDialogButtons();
            
            _frmOkSheetNavigation.Visible = true;
            // Centres the popup on the navigate button and places it directly above the toolbar.
            // For example, a button centre of 400 with a popup width of 200 gives X 300, and Y is
            // the toolbar's top minus the popup's height.
            _frmOkSheetNavigation.Location = new System.Drawing.Point(_view.GetNavigateButtonCenterPosX() - (int)(_frmOkSheetNavigation.Width / 2.0), _view.Location.Y - _frmOkSheetNavigation.Height);
        }

        private void OnPageDownButtonClicked()
        {
            try
            {
                var pageDownEventHandler = PageDownClicked;

                pageDownEventHandler?.Invoke();

                RefreshDialogButtons();
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
        }

        /// <summary>
        /// Switches to the back side only from the front; a click while already on the back does
        /// nothing.
        /// </summary>
        private void OnPerfectingBottomButtonClicked()
        {
            try
            {
                if (_model.IsSheetFront)
                {
                    _model.LoadBackSideOfPerfectingPress(true);
                    RefreshDialogButtons();
                }
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
        }

        private void OnPerfectingTopButtonClicked()
        {
            try
            {
                if (!_model.IsSheetFront)
                {
                    _model.LoadFrontSideOfPerfectingPress(true);
                    RefreshDialogButtons();
                }
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
        }

        /// <summary>
        /// While a measurement runs and cancel is supported, a click cancels it. Otherwise the
        /// station button is locked, the checks run and the model is asked to measure. Failed
        /// checks re-enable the station button themselves, the catch re-enables it after an
        /// exception, and on success the finish or abort handler does it.
        /// </summary>
        private void OnMeasureButtonClicked()
        {
            // Same condition as UpdateMeasurementButtonLabel, so the click matches the label the
            // button shows.
            if (_bMeasurementInProgress && SupportsMeasurementCancel())
            {
                _view.MeasureSelected = false;
                _model.CancelMeasurement();
                return;
            }

            _model.EnableStationButton(false);
            try
            {
                if (PerformPreMeasurementChecks())
                {
                    _model.RequestMeasurement();
                }
            }
            catch (Exception e)
            {
                // Checks that throw do not reach their own unlock, so the station button is
                // re-enabled here.
                _shower.PopupErrorMessageBox(e);
                _model.EnableStationButton(true);
            }
            finally
            {
                _view.MeasureSelected = false;
                RefreshDialogButtons();
            }
        }

        /// <summary>
        /// Cancel is supported only when IsCapricorn() holds. This choice drives the button label,
        /// the click action and whether DisableAllButtons leaves measure enabled.
        /// </summary>
        private bool SupportsMeasurementCancel()
        {
            return IsCapricorn();
        }

        /// <summary>
        /// Handed to the CM model. The side comparison around this call in
        /// PerformPreMeasurementChecks catches a side switch it makes.
        /// </summary>
        private void HandleCMModeTopSideSwitch()
        {
            _cmModel.PrepareForMeasurement();
        }

        /// <summary>
        /// Checked only when IsIntelliTrax() holds. When the job's polarized settings do not match
        /// the instrument, an error is shown and the request fails.
        /// </summary>
        private bool CheckForPolarizedJobAndNonDPInstrument()
        {
            if (IsIntelliTrax() && !_model.CheckForPolarizedJobSettings())
            {
                _shower.PopupErrorMessageBox(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("The Density Status for the selected job does not match the instrument optics type. Please connect to a Polarized instrument or start a new job."), ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Error"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true when the job has paper settings or the warning is switched off. Otherwise
        /// the warning box's answer decides.
        /// </summary>
        private bool CheckPaperOnColorbarSettings()
        {
            // RapidScan does not support delayed setting of paper values.
            var bOkToContinue = true;
            if (!_model.CheckForPaperSettings())
            {
                if (_model.GetShowCheckForPaperSettingsWarningMessagebox())
                {
                    var bSuppressWarningMessageBox = false;
                    var strWarnMessage =
                        ResourceBundlePressTool.GetResourceBundlePressTool().GetString("The job you are trying to scan does not contain a paper " +
                        "patch. The paper that will be used for your minus paper calculations " +
                        "will be the one associated with your sheet side. Please verify that this paper has the correct densities. " +
                        "You can check and modify these values in the Targets dialog.");

                    bOkToContinue = _shower.PopupWarningMessageBoxWithTitle(strWarnMessage, ResourceBundlePressTool.GetResourceBundlePressTool().GetString("WARNING"),
                        ref bSuppressWarningMessageBox);
                    // Both flags are evaluated and both must be true, so ticking "suppress" and
                    // then declining keeps the warning for the next scan.
                    if (bSuppressWarningMessageBox & bOkToContinue)
                    {
                        _model.SetShowPaperSettingsWarningMessagebox(false);
                    }
                }
            }

            return bOkToContinue;
        }

        /// <summary>
        /// On confirmation, the cancel flag that ProfileCreationDisplayProgress reads is raised,
        /// and the model is asked to act on the cancel first.
        /// </summary>
        private void OnProfileCancelButtonClicked()
        {
            var bAnswer = _shower.PopupYesNoMessageBox(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Are you sure you want to cancel the profile creation?"), ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Profile Creation"));
            _view.CancelProfileSelected = false;
            if (bAnswer)
            {
                _profileCancel.ProfileCancel = true;
                _model.PrioritizeProfileCancel();
            }
        }

        /// <summary>
        /// Toggles spot mode against the model's current state, then recomputes both buttons,
        /// because spot mode disables colour-bar measuring.
        /// </summary>
        private void OnSpotMeasurementButtonClicked()
        {
            _spotActivationModel.Active = !_spotActivationModel.IsSpotMeasurementModeActive();
            UpdateSpotMeasurementButton();
            UpdateColorbarMeasurementButtonEnabled(_bJobLoaded);
        }

        /// <summary>
        /// The two launch handlers differ only in which ini path they pass; launch errors are
        /// shown, not thrown.
        /// </summary>
        private void OnLaunchExternalApplicationClicked()
        {
            try
            {
                var filePath = _pressToolOptionsFromINIFile.LaunchExternalApplicationFilePath;
                _model.LaunchExternalApplication(filePath);
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
        }
        private void OnLaunchExternalApplicationClicked2()
        {
            try
            {
                var filePath = _pressToolOptionsFromINIFile.LaunchExternalApplicationFilePath2;
                _model.LaunchExternalApplication(filePath);
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
        }
        /// <summary>
        /// Builds a measurement for the current side from a CGATS target file chosen in a file
        /// dialog, without measuring. It deletes the current sheet element and turns the DynamicG7
        /// and SCCA ini switches off. Then, for each colour-bar definition, it matches each patch
        /// to an imported target, converts that target to colour data and sends patches to the
        /// sheets model zone by zone. At the end it switches the settings back on and updates the
        /// graphs.
        /// </summary>
        private void CGATSTestDataImport()
        {
            Job myJob = JobContainer.GetInstance().GetJobDefinition();
            // The current element is removed first, so the imported data starts a new measurement.
            if (JobContainer.GetInstance().SheetController.GetCurrentElement() != null)
                JobContainer.GetInstance().SheetController.DeleteCurrentElement();

            // Each flag records that its switch was on and has been turned off, so only those
            // switches are turned back on at the end.
            bool bDynamicG7Enabled = false;
            bool bSCCADisabled = false;
            if (ATSIIAppsHelper.GetATS2IniFile().GetDynamicG7() == true)
            {
                ATSIIAppsHelper.GetATS2IniFile().SetDynamicG7(false);
                bDynamicG7Enabled = true;
            }
            if (ATSIIAppsHelper.GetATS2IniFile().GetSCCA() == true)
            {
                ATSIIAppsHelper.GetATS2IniFile().SetSCCA(false);
                bSCCADisabled = true;
            }

            IDBDefaultSettingsDataSource defaultSettingsDataSource =
                (new DefaultSettingsDataSourceFactory()).CreateDefaultSettingsDataSource();

            ConfigurationSettingsFactory.GetConfigurationSettings(EApplicationType.IntelliTrax);
            InstrumentOptions instrumentOptions = new InstrumentOptions(new INIFileFactory(new FileLocationHelper(false, EApplicationType.IntelliTrax, false)));
            DefaultTargetGenerator defaultTargetGenerator = new DefaultTargetGenerator(new DefaultTargetFactory((IDefaultSettingsDataSource)defaultSettingsDataSource, (IValidPrintContrast)new DefaultValidPrintContrast()), new TarTolTargetCalculator(1));
            EditorsCurrentSystemCalSpaceType temp = new EditorsCurrentSystemCalSpaceType((IDefaultSystemCalSpaceType)new DefaultSystemCalSpaceType((IMeasurementOptions)_pressToolOptionsFromINIFile, (IInstrumentOptions)instrumentOptions, EApplicationType.IntelliTrax));

            // The importer reads targets for the job's colorimetric measurement condition;
            // GetMeasCondition later supplies the condition attached to each patch's colour data.
            CGATSTargetImporter src = new CGATSTargetImporter(defaultSettingsDataSource, defaultTargetGenerator, null, myJob.ColorimetricMeasurementCondition);

            string strTarLibName = "G7 CGATS Import";
            string fileCGATSFile = @"C:\ProgramData\ExampleVendor\IntelliTrax\CGATS21-2-CRPC6.txt";
            System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();
            // A cancelled dialog returns before any import; the path is taken from the dialog only
            // on OK.
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    fileCGATSFile = fileDialog.FileName;
                }
                catch (Exception e)
                {

                }
            }
            else
            {
                return;
            }

            //create tartools from cgats file
            List<Target> importedTargets = src.ImportTargets(fileCGATSFile, out strTarLibName, true);
            // Targets and measurement condition come from the same import, so the colour data
            // built below carries that condition.
            DeviceMeasurementCondition measCondition = src.GetMeasCondition();

            // Do typical creation of M0 without GUI
            myJob.GetSheetsModelVisitor().OnNewMeasurement();

            // One definition per colour bar on the current side; null entries are skipped.
            ColorBarDefinition[] cbDefs = JobContainer.GetInstance().GetCurrentSideJobColorBarDefinitions();

            MeasuredColorBarSegment newMeasCBSegment = new MeasuredColorBarSegment();
            // Only slot 0 of the zone array is filled before each send. A fresh array and segment
            // are created after each send, so a segment already sent is not added to later.
            MeasuredColorBarSegment[] newZoneArray = new MeasuredColorBarSegment[2];
            int iZone = 1;
            for (int zone = 0; zone < cbDefs.Length; zone++)
            {
                // Zone numbering restarts at 1 for each colour-bar definition.
                iZone = 1;
                if (cbDefs[zone] != null)
                {
                    int patchCountsZone = cbDefs[zone].PatchCount;
                    // Patches are grouped into zones of a tenth of the patch count, at least 1.
                    // For example, 25 patches give 2 per zone and 5 patches give 1.
                    int paddingZone = Math.Max(1, patchCountsZone / 10);
                    for (int pIndex = 0; pIndex < patchCountsZone; pIndex++)
                    {
                        //create patchmeasured from patches in zones minus timestamps
                        Patch patch = cbDefs[zone].GetPatch(pIndex);
                        patch.ZoneNumber = iZone;
                        patch.PatchNumber = pIndex + 1;
                        patch.Enabled = true;
                        ColorData cdToAdd = null;
                        // Uses the first single-ink target whose ink well matches the patch. Its
                        // colour data is kept if it has reflectances; otherwise reflectances are
                        // computed from its Lab values under D50 2°.
                        if (patch.Type == EPatchType.eSingleInk)
                        {
                            for (int i = 0; i < importedTargets.Count; i++)
                            {
                                int[] targetKeys = new int[] { -1 }; 
                                targetKeys[0] = src.GetInkWellFromColorName(importedTargets[i].TargetColor.ColorName);

                                if (importedTargets[i].TargetColor.ColorType == EPatchType.eSingleInk
                                                                                      && patch.DoesPatchCorrespond(importedTargets[i].TargetColor.ColorType, targetKeys))
                                {
                                    cdToAdd = importedTargets[i].TargetColor.ColorDataFor(measCondition);
                                    if (cdToAdd.IsReflsAvailable())
                                    {
                                        break;
                                    }
                                    cdToAdd = new ColorData(ColorLibIIIEx.LabToRefl(cdToAdd.GetLab(), EIllumObs.e2DegD50), EIllumObs.e2DegD50, EDensityStatus.eStatusT, AlraLio.ColorEnumerations.ECalSpaceType.eFileLoaded, measCondition);

                                    break;

                                }
                            }
                        }
                        // Tint patches match a tint target colour with the same first tint percent
                        // and ink well. Its Lab target values become reflectance data, and lookup
                        // errors leave the patch without data.
                        if (patch.Type == EPatchType.eTint)
                        {
                            for (int i = 0; i < importedTargets.Count; i++)
                            {
                                int[] targetKeys = new int[] { -1 };
                                if (importedTargets[i].TargetType == ETargetType.eTint)
                                {
                                    for (int j = 0; j < importedTargets[i].GetTargetColors().Length; j++)
                                    {
                                        if (importedTargets[i].GetTargetColors()[j].ColorType == EPatchType.eTint)
                                        {
                                            // Only the first tint percent is compared, e.g. a 50%
                                            // patch matches a target colour with TintPercent1 of
                                            // 50.
                                            if (patch.GetTPatchSignature().ITintPercent1 == importedTargets[i].GetTargetColors()[j].TintPercent1)
                                            {
                                                try
                                                {
                                                    targetKeys[0] = src.GetInkWellFromColorName(importedTargets[i].TargetColor.ColorName);
                                                    if (patch.DoesPatchCorrespond(importedTargets[i].GetTargetColors()[j].ColorType, targetKeys))
                                                    {
                                                        //Found
                                                        List<TarTolData> L = importedTargets[i].GetTarTolData(importedTargets[i].GetTargetColors()[j], EAttributeType.eL);
                                                        List<TarTolData> A = importedTargets[i].GetTarTolData(importedTargets[i].GetTargetColors()[j], EAttributeType.eA);
                                                        List<TarTolData> B = importedTargets[i].GetTarTolData(importedTargets[i].GetTargetColors()[j], EAttributeType.eB);
                                                        cdToAdd = new ColorData(ColorLibIIIEx.LabToRefl(new CIELABCOORD(L[0].Target, A[0].Target, B[0].Target), EIllumObs.e2DegD50), EIllumObs.e2DegD50, EDensityStatus.eStatusT, AlraLio.ColorEnumerations.ECalSpaceType.eFileLoaded, measCondition);  
                                                        break;
                                                    }
                                                }
                                                catch (Exception e)
                                                {
                                                    //do nothing if not found
                                                } 
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Paper patches take the first paper target, with the same
                        // reflectance-or-Lab fallback as single inks.
                        if (patch.Type == EPatchType.ePaper)
                        {
                            for (int i = 0; i < importedTargets.Count; i++)
                            {
                                if (importedTargets[i].TargetColor.ColorType == EPatchType.ePaper)
                                {
                                    cdToAdd = importedTargets[i].TargetColor.ColorDataFor(measCondition);
                                    if (cdToAdd.IsReflsAvailable())
                                    {
                                        break;
                                    }
                                    cdToAdd = new ColorData(ColorLibIIIEx.LabToRefl(cdToAdd.GetLab(), EIllumObs.e2DegD50), EIllumObs.e2DegD50, EDensityStatus.eStatusT, AlraLio.ColorEnumerations.ECalSpaceType.eFileLoaded, measCondition);

                                    break;
                                }
                            }
                        }
                        // Two-ink patches try the target's ink-well pair in both orders. A target
                        // listed with inks in one order still matches a patch whose signature
                        // lists them the other way.
                        if (patch.Type == EPatchType.eTwoInk)
                        {
                            for (int i = 0; i < importedTargets.Count; i++)
                            {
                                int[] targetKeys = new int[] { -1, -1 };
                                if (importedTargets[i].TargetType == ETargetType.eTwoInk)
                                {
                                    try
                                    {
                                        targetKeys[0] = src.GetInkWellFromColorName(importedTargets[i].TargetColor.Color1.ColorName);
                                        targetKeys[1] = src.GetInkWellFromColorName(importedTargets[i].TargetColor.Color2.ColorName);
                                        if (patch.DoesPatchCorrespond(importedTargets[i].TargetColor.ColorType, targetKeys))
                                        {
                                            List<TarTolData> L = importedTargets[i].GetTarTolData(importedTargets[i].TargetColor, EAttributeType.eL);
                                            List<TarTolData> A = importedTargets[i].GetTarTolData(importedTargets[i].TargetColor, EAttributeType.eA);
                                            List<TarTolData> B = importedTargets[i].GetTarTolData(importedTargets[i].TargetColor, EAttributeType.eB);
                                            cdToAdd = new ColorData(ColorLibIIIEx.LabToRefl(new CIELABCOORD(L[0].Target, A[0].Target, B[0].Target), EIllumObs.e2DegD50), EIllumObs.e2DegD50, EDensityStatus.eStatusT, AlraLio.ColorEnumerations.ECalSpaceType.eFileLoaded, measCondition);
                                            break;
                                        }
                                        // Second attempt with the ink wells swapped.
                                        targetKeys[1] = src.GetInkWellFromColorName(importedTargets[i].TargetColor.Color1.ColorName);
                                        targetKeys[0] = src.GetInkWellFromColorName(importedTargets[i].TargetColor.Color2.ColorName);
                                        if (patch.DoesPatchCorrespond(importedTargets[i].TargetColor.ColorType, targetKeys))
                                        {
                                            List<TarTolData> L = importedTargets[i].GetTarTolData(importedTargets[i].TargetColor, EAttributeType.eL);
                                            List<TarTolData> A = importedTargets[i].GetTarTolData(importedTargets[i].TargetColor, EAttributeType.eA);
                                            List<TarTolData> B = importedTargets[i].GetTarTolData(importedTargets[i].TargetColor, EAttributeType.eB);
                                            cdToAdd = new ColorData(ColorLibIIIEx.LabToRefl(new CIELABCOORD(L[0].Target, A[0].Target, B[0].Target), EIllumObs.e2DegD50), EIllumObs.e2DegD50, EDensityStatus.eStatusT, AlraLio.ColorEnumerations.ECalSpaceType.eFileLoaded, measCondition);
                                            break;
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        //do nothing
                                    }
                                }
                            }
                        }
                        // Three-ink targets are chosen by first tint percent; their Lab targets
                        // are converted the same way as the others.
                        if (patch.Type == EPatchType.eThreeInk)
                        {
                            for (int i = 0; i < importedTargets.Count; i++)
                            {
                                int[] targetKeys = new int[] { -1, -1, -1 };
                                if (importedTargets[i].TargetType == ETargetType.eThreeInk)
                                {
                                    try
                                    {
                                        targetKeys[0] = src.GetInkWellFromColorName(importedTargets[i].TargetColor.Color1.ColorName);
                                        targetKeys[1] = src.GetInkWellFromColorName(importedTargets[i].TargetColor.Color2.ColorName);
                                        targetKeys[2] = src.GetInkWellFromColorName(importedTargets[i].TargetColor.Color3.ColorName);
                                        if (patch.GetTPatchSignature().ITintPercent1 == importedTargets[i].TargetColor.TintPercent1)
                                        {
                                            List<TarTolData> L = importedTargets[i].GetTarTolData(importedTargets[i].TargetColor, EAttributeType.eL);
                                            List<TarTolData> A = importedTargets[i].GetTarTolData(importedTargets[i].TargetColor, EAttributeType.eA);
                                            List<TarTolData> B = importedTargets[i].GetTarTolData(importedTargets[i].TargetColor, EAttributeType.eB);
                                            cdToAdd = new ColorData(ColorLibIIIEx.LabToRefl(new CIELABCOORD(L[0].Target, A[0].Target, B[0].Target), EIllumObs.e2DegD50), EIllumObs.e2DegD50, EDensityStatus.eStatusT, AlraLio.ColorEnumerations.ECalSpaceType.eFileLoaded, measCondition);
                                            break;
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        //do nothing if not found
                                    }
                                }
                            }
                        }
                        // Four-ink patches take the first four-ink target whose Lab data can be
                        // read; one that throws is skipped by continue.
                        if (patch.Type == EPatchType.eFourInk)
                        {
                            for (int i = 0; i < importedTargets.Count; i++)
                            {
                                int[] targetKeys = new int[] { -1, -1, -1 };
                                if (importedTargets[i].TargetType == ETargetType.eFourInk)
                                {
                                    try
                                    {
                                        targetKeys[0] = src.GetInkWellFromColorName(importedTargets[i].TargetColor.Color1.ColorName);
                                        targetKeys[1] = src.GetInkWellFromColorName(importedTargets[i].TargetColor.Color2.ColorName);
                                        targetKeys[2] = src.GetInkWellFromColorName(importedTargets[i].TargetColor.Color3.ColorName);
                                        List<TarTolData> L = importedTargets[i].GetTarTolData(importedTargets[i].TargetColor, EAttributeType.eL);
                                        List<TarTolData> A = importedTargets[i].GetTarTolData(importedTargets[i].TargetColor, EAttributeType.eA);
                                        List<TarTolData> B = importedTargets[i].GetTarTolData(importedTargets[i].TargetColor, EAttributeType.eB);
                                        cdToAdd = new ColorData(ColorLibIIIEx.LabToRefl(new CIELABCOORD(L[0].Target, A[0].Target, B[0].Target), EIllumObs.e2DegD50), EIllumObs.e2DegD50, EDensityStatus.eStatusT, AlraLio.ColorEnumerations.ECalSpaceType.eFileLoaded, measCondition);
                                    }
                                    catch (Exception e)
                                    {
                                        continue;
                                    }

                                    break;
                                }
                            }
                        }
                        // Patches without matching target data are left out of the segment.
                        if (cdToAdd != null)
                        {
                            //add to measured cb segment
                            PatchMeasured newPatchMeas = new PatchMeasured(patch, cdToAdd, patch.WidthMM * pIndex, patch.HeightMM, false);
                            newMeasCBSegment.AddPatchMeasured(newPatchMeas);
                            // A zone is sent after every paddingZone-th patch and after the last
                            // one. With 25 patches and paddingZone 2, zones close at indexes 1, 3,
                            // 5 and so on up to 23, and then at 24.
                            if (pIndex % paddingZone == paddingZone - 1 || pIndex == (patchCountsZone - 1))
                            {
                                //send zone
                                newZoneArray[0] = newMeasCBSegment;
                                myJob.GetSheetsModelVisitor().OnNewZoneEvent(iZone, newZoneArray);
                                iZone++;
                                newZoneArray = new MeasuredColorBarSegment[2];
                                //change zone num and clear measured cb segment
                                newMeasCBSegment = new MeasuredColorBarSegment();
                            }
                        }

                    }
                }
            }
            // Restores only the switches this method turned off.
            if (bDynamicG7Enabled)
            {
                ATSIIAppsHelper.GetATS2IniFile().SetDynamicG7(true);
            }

            if (bSCCADisabled)
            {
                ATSIIAppsHelper.GetATS2IniFile().SetSCCA(true);
            }

            // Updates the target graphs after the sends.
            _jobContainer.TarTolsLogic.UpdateUIGraphs();
        }

        /// <summary>
        /// Sets visibility, not the enabled flag. The OK button is hidden on G7 jobs whose G7 OK
        /// sheet is disabled and shown otherwise, replacing the visibility set just before in
        /// UpdateControlsThatDependOnJob.
        /// </summary>
        private void UpdateOkButtonEnabled()
        {
            if (_model.IsG7Job == true && _model.IsG7OKSheetEnabled() == false)
            {
                 _view.MakeOkSheetButtonVisible = false;
            }
            else
            {
                _view.MakeOkSheetButtonVisible = true;
            }
        }

        /// <summary>
        /// Measure is enabled only with an instrument connected, a measurable job, spot mode off
        /// and a job loaded. For example, turning spot mode on disables it even with an instrument
        /// connected.
        /// </summary>
        private void UpdateColorbarMeasurementButtonEnabled(bool bJobLoaded)
        {
            if (_model.IsInstrumentConnected() && _model.IsJobMeasurable() && !_spotActivationModel.IsSpotMeasurementModeActive() && bJobLoaded)
            {
                _view.MeasureEnabled = true;
            }
            else
            {
                _view.MeasureEnabled = false;
            }
        }

        /// <summary>
        /// The model is told profiling started and the cancel flag is cleared. Unsupported charts
        /// and apertures are rejected, and an ink-unit density warning may stop the run. Finally
        /// restores the buttons and, unless DoProfile left a build running, tells the model
        /// profiling finished, so early returns are balanced. The result is true on every path that
        /// does not throw.
        /// </summary>
        private bool OnProfileButtonClicked()
        {
            // Paired with ProfilingProcessFinished in the finally block, or in
            // ProfileCreationDisplayFinished when a build keeps running.
            _model.ProfilingProcessStarted();
            _profileCancel.ProfileCancel = false;
            var continueProfile = true;

            try
            {
                // Check for it873 target: BUG 15369
                if (_model.IsIt873ProfileTarget())
                {
                    _shower.PopupMessageBoxWithTitle(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("The IT8.7/3 profile chart is not supported by this version of the software."), ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Profile Creation"));
                    return false;
                }

                if (!_model.ValidateApertureSize())
                {
                    _shower.PopupMessageBox(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Profile Error status code: 6"));
                    return false;
                }

                // Locked only after the two early rejections; the finally block unlocks it on each
                // path.
                _model.EnableStationButton(false);

                // Ink units outside the density range are listed in a warning that lets the user
                // stop before the build starts.
                if (_model.CheckProfilingWarning())
                {
                    ProfileOutOfToleranceInkWell[] badInkWells = _model.GetInkUnitOutOfTolerance();
                    if (badInkWells.Length > 0)
                    {
                        ProfileOutOfToleranceInkWellsFormatter formatter = new ProfileOutOfToleranceInkWellsFormatter(badInkWells);

                        string warningMesage = string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Warning:"));
                        // The tolerance is formatted with two decimals, e.g. 0.1 appears as 0.10.
                        warningMesage += Environment.NewLine + string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("The density values across all keys for an ink unit need to be within a {0:F2} range to maintain consistent density across the profile chart and to generate an accurate profile. The following ink units are outside of the expected density range:")
                            , _model.GetProfilingDensityRangeTolerance());
                        warningMesage += Environment.NewLine + Environment.NewLine + formatter.GetDetails() + Environment.NewLine + Environment.NewLine;
                        warningMesage += string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Would you like to continue building the output profile?"));

                        continueProfile = _shower.PopupYesNoMessageBox(warningMesage
                            , ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Profile Creation")
                            , true);
                    }
                }

                // Declining the warning skips the build, and the finally block then reports
                // profiling finished.
                if (continueProfile)
                {
                    DoProfile();
                }
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
            finally
            {
                try
                {
                    _view.ProfileLabelVisible = !_bProfileCreationInProgress;
                    _view.ProfileSelected = false;
                    _view.ProfileEnabled = true;
                    _model.EnableStationButton(true);
                    RefreshDialogButtons();
                }
                catch (Exception e)
                {
                    _shower.PopupErrorMessageBox(e);
                }

                //If the profile creation is not in progress, reset the profiling flag
                if (!_bProfileCreationInProgress)
                {
                    // With no build running there will be no finish callback, so the model is told
                    // here.
                    _model.ProfilingProcessFinished();
                }
            }

            return true;
        }

        /// <summary>
        /// Marks the build in progress and swaps the label for a progress bar, then asks the model
        /// to build. The flag then holds RequestProfile's answer. When it is false, or the request
        /// throws, the finally block restores the idle layout. When it is true, the cancel button
        /// replaces the profile button until ProfileCreationDisplayFinished resets them.
        /// </summary>
        private void DoProfile()
        {
            try
            {
                DisableAllButtons();
                // Set before the request, so a refresh that runs during RequestProfile keeps the
                // profile button disabled.
                _bProfileCreationInProgress = true;

                _view.ProfileProgressBarVisible = true;
                _view.ProfileLabelVisible = false;

                // True means the model reported that it started a build; false means none is
                // running.
                _bProfileCreationInProgress = _model.RequestProfile(_view);

                _view.ProfileButtonVisible = false;
                _view.CancelProfileEnabled = true;
                _view.CancelProfileButtonVisible = true;
            }
            catch (Exception e)
            {
                _bProfileCreationInProgress = false;
                _shower.PopupErrorMessageBox(e);
            }
            finally
            {
                // Refresh runs first, so EnableDisableProfileButton sees the final flag.
                RefreshDialogButtons();
                if (!_bProfileCreationInProgress)
                {
                    _view.ProfileProgressBarVisible = false;
                    _view.ProfileProgressBarValue = 0;

                    _view.ProfileLabelVisible = true;
                    _view.ProfileButtonVisible = true;
                    _view.CancelProfileButtonVisible = false;
                }
            }
        }

        /// <summary>
        /// Does nothing more when the profiling controls are hidden.
        /// </summary>
        private void EnableDisableProfileButton()
        {
            if (HideProfilingButtonForAppModes())
            {
                return;
            }

            // Profile is enabled only when all hold: instrument connected, job and profile
            // measurable and valid, the profiling UI option on, no build or measurement running,
            // and no sheet after the current one. In addition, either a non-empty current sheet
            // exists or no profiling warning applies.
            if ((_model.IsInstrumentConnected() &&
                 _model.IsJobMeasurable() &&
                 _model.IsProfileMeasurable() &&
                 _model.IsProfileValidForMeasure() &&
                 _applicationOptions.IsProfilingAUIEnabled &&
                 !_bProfileCreationInProgress && !_model.HasNextSheet() &&
                 ((_model.HasSheets && !_model.IsCurrentElementEmpty) || !_model.CheckProfilingWarning()))
                 &&
                 (!_bMeasurementInProgress))
            {
                _view.ProfileEnabled = true;
            }
            else
            {
                _view.ProfileEnabled = false;
            }
        }

        /// <summary>
        /// Returns true after hiding the controls, so callers can skip further profile-button
        /// logic.
        /// </summary>
        private bool HideProfilingButtonForAppModes()
        {
            if (CheckHideProfilingControls())
            {
                _view.HideAllProfilingControls();
                return true;
            }
            return false;
        }

        private bool CheckHideProfilingControls()
        {
            return !_applicationOptions.IsProfilingEnabled;
        }

        /// <summary>
        /// Called by the model when page-up availability changes; it updates only that button.
        /// </summary>
        private void OnPageUp(bool b)
        {
            try
            {
                _view.PageUpButtonEnabled = b;
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
        }

        private void OnPageDown(bool b)
        {
            try
            {
                _view.PageDownButtonEnabled = b;
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(e);
            }
        }

        /// <summary>
        /// Detaches the handlers attached in AttachUIButtonClickEventsToController for job loads,
        /// empty job loads and sheet loads.
        /// </summary>
        public void Dispose()
        {
            _model.JobLoaded.RemoveJobLoadedDelegate(OnJobLoaded);
            _model.JobLoaded.EmptyJobLoadedEvent -= OnEmptyJobLoaded;
            _model.SheetLoadingBroadcaster.SheetLoaded -= OnSheetLoaded;
        }
        /// <summary>
        /// Clears only the enabled flag. A later call to UpdateColorbarMeasurementButtonEnabled
        /// from a refresh recomputes it, and UpdateControlsThatDependOnJob clears it again for
        /// SCS-locked jobs.
        /// </summary>
        public void SCSJobLockMeasureButton()
        {
            _view.MeasureEnabled = false;
        }
        /// <summary>
        /// Pages down once if possible and returns CanPageDown as read afterwards. For example,
        /// paging from the second-to-last page returns false.
        /// </summary>
        public bool GoToNextPage()
        {
            if (_model.CanPageDown)
            {
                OnPageDownButtonClicked();

            }
            return (_model.CanPageDown);
            
        }
        /// <summary>
        /// Keeps paging up until the model reports CanPageUp false. Each loop relies on
        /// PageUpClicked's subscribers changing the model's page.
        /// </summary>
        public void GoToTopPage()
        {
            bool flag = _model.CanPageUp;
            while (flag == true)
            {

                OnPageUpButtonClicked();

                flag = _model.CanPageUp;
            }
        }
    }
}
