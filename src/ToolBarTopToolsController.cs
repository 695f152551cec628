using System;
using AlraLio.UI;

using AlraLio.Utility.Logging;
using ATSII.ContinuousMeasurement;
using ATSII.Measurement;
using ATSII.UI;
using ATSIICore;
using ATSIICore.Measurement;
using ATSIICore.Sheets;
using ATSIICore.Jobs;
using ColorBar;
using ATSII;
using Handheld;

namespace ATSII
{
    /// <summary>
    /// ToolBarTopToolsController
    /// The controller for the ToolBarTopTools panel.  In addition with View - ToolBarTopTools, the
    /// control user selecting the Topbar Tools buttons, the measurement completion and etc. to update
    /// the Topbar Tools button availability without the users knowing the design of the system other
    /// than translating the selection of user and measurement events into the action on target system.
    /// 
    /// Reference Note: Please refer to http://en.wikipedia.org/wiki/Model-view-controller
    /// </summary>
    public class ToolBarTopToolsController
    {
        /// <summary>
        /// Every dependency is injected so the controller holds no state of its own beyond these
        /// references; the toolbar state lives in the panel and the model.
        /// </summary>
        private readonly IMeasurementRequest _measurementRequest;
        private readonly IJobSetupController _jobSetupController;
        private readonly IMainFrmJobLoaded _jobLoaded;
        private readonly IPnlToolBarTopTools _pnlToolBarTopTools;
        private readonly IStationButtonPushedEnabler _stationPushedEnabler;
        private readonly ICapricornMeasurementMode _measurementMode;
        private readonly JobContainer _jobContainer;
        private readonly IPerfectingController _perfectingController;
        private readonly ICMModel _cmModel;
        private readonly IDeleteSheetModel _deleteSheetModel;
        private readonly IInstrumentDisconnect _instrumentDisconnect;
        private readonly IHandheldConnectionStatus _handheldConnectionStatus;
        private readonly IPaperInfoMonitor _paperInfoMonitor;
        private readonly IToolBarTopToolsModel _toolBarTopToolsModel;

        public ToolBarTopToolsController(IPnlToolBarTopTools pnlToolBarTopTool, IMainFrmJobLoaded jobLoaded,
            IJobSetupController jobSetupController, IMeasurementRequest measurementRequest,
            IStationButtonPushedEnabler stationPushedEnabler, ICapricornMeasurementMode measurementMode,
            JobContainer jobContainer, IPerfectingController perfectingController, ICMModel cmModel,
            IDeleteSheetModel deleteSheetModel, IInstrumentDisconnect instrumentDisconnect,
            IHandheldConnectionStatus handheldConnectionStatus, IPaperInfoMonitor paperInfoMonitor,
            IToolBarTopToolsModel toolBarTopToolsModel)
        {
            _pnlToolBarTopTools = pnlToolBarTopTool;
            _jobLoaded = jobLoaded;
            _jobSetupController = jobSetupController;
            _measurementRequest = measurementRequest;
            _stationPushedEnabler = stationPushedEnabler;
            _measurementMode = measurementMode;
            _jobContainer = jobContainer;
            _perfectingController = perfectingController;
            _cmModel = cmModel;
            _deleteSheetModel = deleteSheetModel;
            _instrumentDisconnect = instrumentDisconnect;
            _handheldConnectionStatus = handheldConnectionStatus;
            _paperInfoMonitor = paperInfoMonitor;
            _toolBarTopToolsModel = toolBarTopToolsModel;
            // Listeners are attached in the constructor, so the controller reacts to events as
            // soon as it exists and is never detached.
            AttachListeners();
        }

        #region Attach GUI buttons and Measurement Status updates
        private void AttachListeners()
        {
            _pnlToolBarTopTools.ColorBarsPanelClicked += OnColorBarsPanelClicked;
            _pnlToolBarTopTools.JobInfoPanelClicked += OnJobInfoPanelClicked;
            _pnlToolBarTopTools.PressAndInksPanelClicked += OnPressAndInksPanelClicked;
            _pnlToolBarTopTools.SheetInfoPanelClicked += OnSheetInfoPanelClicked;
            _pnlToolBarTopTools.TargetsPanelClicked += OnTargetsPanelClicked;
            _measurementRequest.AddMeasurementStartedListener(OnMeasurementStarted);
            _measurementRequest.AddMeasurementFinishedListener(OnMeasurementFinished);
            _measurementRequest.AddMeasurementAbortedListener(OnMeasurementAborted);
            _deleteSheetModel.AddDeleteSheetEndListener(OnSheetDeleteEnd);
            _cmModel.AddTopSideDataRetainedHandler(OnCmTopSideDataRetained);
            _instrumentDisconnect.AddInstrumentDisconnectListener(OnInstrumentDisconnect);
            _toolBarTopToolsModel.SubscribeToJobInfoButtonEnabledChange(OnJobInfoButtonEnabledChange);
        }

        private void OnJobInfoButtonEnabledChange()
        {
            // The job info button stays disabled while the job is locked, even when the model
            // reports it enabled.
            _pnlToolBarTopTools.PnlToolBarJobInfoEnabled = _toolBarTopToolsModel.JobInfoButtonEnabled && !JobContainer.GetInstance().GetSCSLockJob();
        }

        private void OnSheetDeleteEnd()
        {
            // After a sheet delete the toolbars are re-enabled only when perfecting in CM mode,
            // the case in which a finished front-side measurement left them disabled.
            if (_perfectingController.IsPerfecting() && _cmModel.CMModeEnabled)
            {
                EnableToolbars(true);
            }
        }

        /// <summary>
        /// Retaining top-side data ends the wait that a front-side CM measurement started, so the
        /// toolbars come back on here.
        /// </summary>
        private void OnCmTopSideDataRetained()
        {
            EnableToolbars(true);
        }

        private void OnInstrumentDisconnect()
        {
            // A disconnect can end a measurement without a finished or aborted event, so the
            // toolbars are re-enabled to avoid leaving them locked.
            EnableToolbars(true);
        }

        /// <summary>
        /// Communication mechanism between pressing toolbar buttons and other big modules
        /// such as targets, cnc, ch mapping and etc.
        /// </summary>
        private void OnColorBarsPanelClicked()
        {
            try
            {
                _pnlToolBarTopTools.PnlToolBarColorBarsSelected = true;
                // Station button measurements are blocked while the colour bar setup is open, and
                // the finally block always restores them, even if the setup throws.
                _stationPushedEnabler.SetEnableStationButtonPushedForMeasurement(false);
                _jobSetupController.OnColorBarsPanelClicked();
            }
            finally 
            {
            _pnlToolBarTopTools.PnlToolBarColorBarsSelected = false;
            _stationPushedEnabler.SetEnableStationButtonPushedForMeasurement(true);
                
            }
        }

        /// <summary>
        /// Communication mechanism between pressing toolbar buttons and other big modules
        /// such as targets, cnc, ch mapping and etc.
        /// </summary>
        private void OnJobInfoPanelClicked()
        {
            try
            {
                // Returning here still runs the finally block, which clears the selection and
                // re-enables station button measurement.
                if (!_toolBarTopToolsModel.JobInfoButtonAllowed)
                {
                    return;
                }
                _pnlToolBarTopTools.PnlToolBarJobInfoSelected = true;
                _stationPushedEnabler.SetEnableStationButtonPushedForMeasurement(false);
                // The job is reported as loaded only when the dialog returns true; the finally
                // block resets the panel and station button either way.
                if (_jobSetupController.OnJobInfoPanelClicked())
                {
                    _jobLoaded.JobLoaded();
                    _pnlToolBarTopTools.PnlToolBarJobInfoSelected = false;
                    _stationPushedEnabler.SetEnableStationButtonPushedForMeasurement(true);
                }
            }
            catch (Exception err)
            {
                ATSIIScanLogger.LogException(string.Format("Unexpected error [{0}] launching the JobInfo dlg", err.Message), err);
                // The exception is logged and rethrown, so the caller still sees the failure after
                // the finally block has restored the toolbar.
                throw;
            }
            finally
            {
                _pnlToolBarTopTools.PnlToolBarJobInfoSelected = false;
                _stationPushedEnabler.SetEnableStationButtonPushedForMeasurement(true);
            }
        }

        private void DoPaperComp()
        {
            // The default application type checks paper info against the job definition and its
            // used inks; every other type uses the overload without arguments.
            if (ApplicationOptions.ApplicationType == default(AlraLio.Utility.Application.EApplicationType))
            {
                _paperInfoMonitor.CheckIfPaperInfoAvailable(_jobContainer.GetJobDefinition(),
                    _jobContainer.JobInkWells.GetAllUsedInks());
            }
            else
            {
                _paperInfoMonitor.CheckIfPaperInfoAvailable();
            }
        }

        /// <summary>
        /// Communication mechanism between pressing toolbar buttons and other big modules
        /// such as targets, cnc, ch mapping and etc.
        /// </summary>
        private void OnPressAndInksPanelClicked()
        {
            // The mode is saved so the finally block can restore it after the dialog temporarily
            // switches the station button to press and inks measurement.
            EStationButtonMode originalMode = _measurementMode.StationButtonMode;

            try
            {
                _pnlToolBarTopTools.PnlToolBarPressAndInksSelected = true;
                // Density-only devices cannot take spectral spot measurements, so for them the
                // station button is disabled while the dialog is open.
                if(IsSpectralSpotMeasurementSupported())
                {
                    _measurementMode.StationButtonMode = EStationButtonMode.MeasurementModePressAndInks;
                    _stationPushedEnabler.SetEnableStationButtonPushedForMeasurement(true);

                }else
                {
                    _stationPushedEnabler.SetEnableStationButtonPushedForMeasurement(false);
                }

                _jobSetupController.OnPressAndInksPanelClicked();
            }
            finally
            {
                _pnlToolBarTopTools.PnlToolBarPressAndInksSelected = false;
                _measurementMode.StationButtonMode = originalMode;
                _stationPushedEnabler.SetEnableStationButtonPushedForMeasurement(true);
            }
        }

        private bool IsSpectralSpotMeasurementSupported()
        {
           return !_handheldConnectionStatus.IsDensityOnlyDevice;
        }

        /// <summary>
        /// Communication mechanism between pressing toolbar buttons and other big modules
        /// such as targets, cnc, ch mapping and etc.
        /// </summary>
        private void OnSheetInfoPanelClicked()
        {
            // The mode is saved so it can be restored after the sheet info dialog, whatever path
            // the dialog takes.
            EStationButtonMode originalMode = _measurementMode.StationButtonMode;

            try
            {
                _pnlToolBarTopTools.PnlToolBarSheetInfoSelected = true;
                if (IsSpectralSpotMeasurementSupported())
                {
                    _measurementMode.StationButtonMode = EStationButtonMode.MeasurementModeSheetInfo;
                    _stationPushedEnabler.SetEnableStationButtonPushedForMeasurement(true);
                }else
                {
                    _stationPushedEnabler.SetEnableStationButtonPushedForMeasurement(false);
                }

                _jobSetupController.OnSheetInfoPanelClicked();
            }
            finally
            {
                _pnlToolBarTopTools.PnlToolBarSheetInfoSelected = false;
                _measurementMode.StationButtonMode = originalMode;
                _stationPushedEnabler.SetEnableStationButtonPushedForMeasurement(true);
            }
        }

        /// <summary>
        /// Communication mechanism between pressing toolbar buttons and other big modules
        /// such as targets, cnc, ch mapping and etc.
        /// </summary>
        private void OnTargetsPanelClicked()
        {            
            try
            {
                _pnlToolBarTopTools.PnlToolBarTargetsSelected = true;
                _stationPushedEnabler.SetEnableStationButtonPushedForMeasurement(false);
                _jobSetupController.OnTargetsPanelClicked();
            }
            finally
            {
                _pnlToolBarTopTools.PnlToolBarTargetsSelected = false;
                _stationPushedEnabler.SetEnableStationButtonPushedForMeasurement(true);
            }
        }

        /// <summary>
        /// Provides event on Measurement started, and further disable Top bar tools
        /// to prevent measurements.
        /// </summary>
        private void OnMeasurementStarted()
        {
            // The toolbars are disabled before the panel is notified, so no setup dialog can be
            // opened during a measurement.
            EnableToolbars(false);
            _pnlToolBarTopTools.OnMeasurementStarted();
        }

        private void EnableToolbars(bool bEnabled)
        {
            // The model is set first; its getter also folds in whether job info is allowed, so the
            // job info panel stays disabled when closed loop forbids it.
            _toolBarTopToolsModel.JobInfoButtonEnabled = bEnabled;
            _pnlToolBarTopTools.PnlToolBarColorBarsEnabled = bEnabled;
            // Setting the model also fires the change event, whose handler writes this same
            // property again with the job lock applied.
            _pnlToolBarTopTools.PnlToolBarJobInfoEnabled = bEnabled && _toolBarTopToolsModel.JobInfoButtonEnabled;
            _pnlToolBarTopTools.PnlToolBarPressAndInksEnabled = bEnabled;
            _pnlToolBarTopTools.PnlToolBarSheetInfoEnabled = bEnabled;
            _pnlToolBarTopTools.PnlToolBarTargetsEnabled = bEnabled;
        }

        /// <summary>
        /// Provides event on Measurement Finished.
        /// </summary>
        private void OnMeasurementFinished()
        {
            OnMeasurementFinishedOrAborted(false);
        }

        /// <summary>
        /// Provides event on Measurement Aborted.
        /// Note: Bug fix for 5.0.2-(Tiger) 4387 Click Update to Production List, toolbar is not enabled
        /// </summary>
        private void OnMeasurementAborted()
        {
            OnMeasurementFinishedOrAborted(true);
        }

        /// <summary>
        /// Provides event on Measurement Finished or Aborted.
        /// Note: Bug fix for 5.0.2-(Tiger) 4387 Click Update to Production List, toolbar is not enabled
        /// </summary>
        private void OnMeasurementFinishedOrAborted(bool bAborted)
        {   		
            //Note: Bug fix for 3190 -  Jobs updated from the Production List require Job/Sheet Info to be setup.
            _pnlToolBarTopTools.JobDensitometricMeasurementCondition = _jobContainer.DensitometricMeasurementCondition;
            // The panel's measurement conditions are refreshed from the job on every finish or
            // abort, before any early return.
            _pnlToolBarTopTools.JobColorimetricMeasurementCondition = _jobContainer.ColorimetricMeasurementCondition;

            // A finished front-side measurement on a perfecting press in CM mode keeps the
            // toolbars disabled until top-side data is retained or the sheet is deleted; an abort
            // always re-enables them.
            if (_perfectingController.IsPerfecting() && _perfectingController.IsSheetFront() &&
                _cmModel.CMModeEnabled && !bAborted)
            {
                return;
            }

            EnableToolbars(true);
        }
        #endregion
    }
}
