/*
 * Connects the top toolbar panel to the toolbar model and the loaded job. The constructor
 * subscribes to panel clicks and to model, delete-sheet, CM and instrument events, and most
 * handlers end in RefreshDialogButtons, which recomputes which buttons are enabled and which job,
 * sheet and G7 status they show. Scoring runs through CCAutomation on background tasks: a CxF file
 * is written from the job, scored per sheet or turned into a job PDF, and the returned JSON is
 * parsed for the score, its colour and flags such as visual assessment. G7 jobs keep lists of
 * original targets saved at job load; the static and SCCA-off modes write them back, and the
 * dynamic and SCCA-on modes rewrite them from measured patches. OnJobLoaded must run before any
 * handler that reads m_job, a measurement's start and finish pair up through
 * m_bMeasurementInProgress and the two deferred-mode flags, and isDone and OK are shared between
 * each background task and the wait dialog that blocks until it ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ATSII.ContinuousMeasurement;
using ATSII.Graphs.UI;
using ATSII.JobLoading.CCJ;
using ATSII.KeysOnOff;
using ATSII.KeysOnOff.Logic;
using ATSII.KeysOnOff.UI;
using ATSII.Measurement;
using ATSII.Measurement.CustomChart;
using ATSII.TopToolBar.Data;
using ATSII.TopToolBar.UI;
using ATSII.UI;
using ATSII.View;
using ATSII.View.TopToolbar;
using ATSII.ZoneCalculationEngine;
using ATSIICore;
using ATSIICore.Calculations;
using ATSIICore.FileWriters;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Measurement;
using ATSIICore.OutputGenerator;
using ATSIICore.Sheets;
using ATSIICore.SheetReport;
using ATSIICore.TargetTolerance;
using ATSIICore.Targets;
using ATSIICore.Util;
using GenericGUI;
using Newtonsoft.Json;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;
using AlraLio.Help;
using AlraLio.Help.UI;
using AlraLio.Localization;
using AlraLio.UI.Scalable.Form;
using AlraLio.Utility;
using AlraLio.Utility.Application;
using AlraLio.Utility.Printing;
using Ink = ATSIICore.Inks.Ink;

namespace ATSII.TopToolBar
{
    /// <summary>
    /// Must be disposed to detach its handlers from the toolbar model's listener lists. The panel,
    /// the model and every collaborator come from the caller.
    /// </summary>
    public class ToolBarTopController : IDisposable
    {
        #region DelegateProprties

        /// <summary>
        /// Raised from OnShowSettingsButtonClicked, which PrintOnePage also calls before printing
        /// each control.
        /// </summary>
        public delegate void ShowSettingsButtonClicked();

        public event ShowSettingsButtonClicked eShowSettingsButtonClicked;

        /// <summary>
        /// The bool a subscriber returns is not read. OnGoToNextPage discards it, and the print
        /// loop asks m_pageInfo.CanPageDown whether another page exists.
        /// </summary>
        public delegate bool GoToNextPageHandler();

        public event GoToNextPageHandler eGoToNextPage;

        /// <summary>
        /// Raised once at the start of printing so subscribers show the first page before anything
        /// is printed.
        /// </summary>
        public delegate void GoToTopPageHandler();

        public event GoToTopPageHandler eGoToTopPage;

        /// <summary>
        /// Raised only after the user confirms the exit question in OnExitButtonClicked.
        /// </summary>
        public delegate void ExitButtonClicked();
        public event ExitButtonClicked eExitButtonClicked;

        /// <summary>
        /// Each subscriber supplies one control to print. PrintOnePage calls every delegate of the
        /// invocation list on its own, so all subscribers' controls are printed for each page.
        /// </summary>
        public delegate Control ControlToPrint();

        public event ControlToPrint eControlToPrint;

        /// <summary>
        /// Raised once per printed control, just before that control is handed to the printer.
        /// </summary>
        public delegate void Print();

        public event Print ePrint;
        #endregion

        private readonly PnlToolbarTop m_pnlToolBarTop;
        private readonly ATSII.TopToolBar.Data.ToolBarTopModel m_toolBarTopModel;
        private readonly Shower m_shower;
        /// <summary>
        /// Localized strings for messages, sheet-state labels and wait-dialog titles, looked up by
        /// key.
        /// </summary>
        private readonly ResourceBundle m_resources = ResourceBundlePressTool.GetResourceBundlePressTool();
        private Job m_job;
        /// <summary>
        /// Colours for a score label. m_passColor is used for a "Pass" result. m_failColor is used
        /// for "Fail" and, in ParseJson, for any result other than "Pass". m_naColor is used for
        /// any other result or when there is no score.
        /// </summary>
        private Color m_passColor = Color.LightGreen;
        private Color m_failColor = Color.Red;
        private Color m_naColor = Color.White;
        /// <summary>
        /// Last G7 pass/fail outcome. RefreshDialogButtons recomputes it only while
        /// m_isRefreshG7SummaryBtn is set and otherwise shows this cached value.
        /// </summary>
        private bool m_isG7Pass;
        /// <summary>
        /// Set by OnJobLoaded and cleared by OnEmptyJobLoaded. It gates the job-related buttons and
        /// the job and project labels in RefreshDialogButtons.
        /// </summary>
        private bool m_bIsJobLoaded;
        /// <summary>
        /// True only when CCAutomation read rules from the job's colour-cert file at job load.
        /// OnMeasurementFinished scores sheets only while it is set.
        /// </summary>
        private bool m_isColorCertScore;
        /// <summary>
        /// Set by ParseJson from the keys VisualAssessmentRequired, CheckBarcode and ScorecardURL
        /// in the rules or score JSON. A value is kept until another parse sees the key or a job
        /// load resets it.
        /// </summary>
        private bool m_isVisualCheckup;
        private bool m_isBarcode;
        private bool m_isSubmitEnabled;
        /// <summary>
        /// Whether the dynamic target set is currently written into the job. OnSheetLoaded compares
        /// it with the ini setting to decide whether targets must be rewritten.
        /// </summary>
        private bool m_isCurrentDynamicG7;
        /// <summary>
        /// Forces OnSheetLoaded to reapply the dynamic or static targets even when the ini setting
        /// has not changed. Both target-mode methods clear it on entry.
        /// </summary>
        private bool m_isRefreshG7Dynamic;
        /// <summary>
        /// Makes the next RefreshDialogButtons recompute the G7 pass/fail through FrmG7Summary. It
        /// is cleared before that call, so a failing computation is not retried on every refresh.
        /// </summary>
        private bool m_isRefreshG7SummaryBtn;
        /// <summary>
        /// Deferred restores. OnMeasurementStarted drops to static or SCCA-off targets for the scan
        /// and sets these flags. OnMeasurementFinished then reapplies dynamic or SCCA-on targets on
        /// the panel's thread and clears them.
        /// </summary>
        private bool m_setG7DynamicAfterMeasuremnt;
        private bool m_setSCCAOnAfterMeasuremnt;
        /// <summary>
        /// Average measured Lab of the patches SetTargetsForSCCAOnMode treats as paper. It is
        /// passed to every FrmG7Summary pass/fail computation and keeps its default until that
        /// method has run.
        /// </summary>
        private CIELABCOORD m_paperTarget;
        /// <summary>
        /// Server address from the JSON ScorecardURL key. A non-empty value enables submission and
        /// is shown in the submit success message.
        /// </summary>
        private string m_scorecardServer;
        /// <summary>
        /// Job-level score JSON. It is reloaded from JobContainer at job load and replaced by each
        /// successful PDF run; an empty value shows the "..." placeholder.
        /// </summary>
        private string m_jobScoresJson;
        /// <summary>
        /// Its GetIniFileDirectory is the root under which the colour-cert copy, the "WIP CCJs" and
        /// "Completed CCJs" folders and the score files are placed.
        /// </summary>
        FileLocationHelper fileLocation = new FileLocationHelper(ApplicationOptions.IsBelrero(), ATSIIAppsHelper.GetApplicationType(), ApplicationOptions.IsDensityOnly());

        /// <summary>
        /// Buttons of the open drop-downs. Click handlers find the clicked button's index here to
        /// pick the graph view or tint percentage. The percent list serves both the dot-gain and
        /// the CTV drop-downs.
        /// </summary>
        ArrayList m_btnsDotGain;
        ArrayList m_btnsMore;
        private FrmButtonCollection m_frmDropDown;
        private FrmButtonCollection m_frmPercentsDropDown;
        /// <summary>
        /// Guards OnMeasurementFinished against a second call while the first is still waiting for
        /// forms to close in continuous monitoring. It is cleared at the end of the method.
        /// </summary>
        bool measurementFinishedInProgress = false;

        private FrmOptionsTopBar m_frmOptionsTopBar;
        private FrmVideoTutorials m_frmVideoTutorial;
        private readonly ControlPrinter m_controlPrinter;

        private readonly HelpEvent m_helpEvent;
        private readonly ScalableForm m_dlgAboutBox;
        private readonly IPageInfo m_pageInfo;
        /// <summary>
        /// True from OnMeasurementStarted until the finish or abort handler. While it is set,
        /// RefreshDialogButtons disables the toolbar controls.
        /// </summary>
        private bool m_bMeasurementInProgress;
        private readonly MeasurementZoneValidator m_zoneValidator;
        private readonly ICMModel m_cmModel;
        private readonly IDeleteSheetModel m_deleteSheetModel;
        private readonly IInstrumentDisconnect m_instrumentDisconnect;
        private readonly ISheetReportOptionsShower m_sheetReportShower;
        private readonly CustomChartLauncher _customChartLauncher;
        private readonly ISimpleStationButtonPushedEnabler _stationButtonPushedEnabler;
        private readonly VideoTutorialLauncher _videoTutorialLauncher;
        private readonly IJobSheetInfo m_jobSheetInfo;
        private readonly CLCProcess _clcProcess;
        /// <summary>
        /// Targets saved at job load. _savedSCCATargets holds paper, ink and non-solid L, a, b plus
        /// the paper's eActionToleranceD for SCCA-off. _savedTargets holds the static G7 N, KN and
        /// L, a, b targets. Each entry records its side, and a restore applies only entries for the
        /// side shown.
        /// </summary>
        private List<ColorAttributeTarget> _savedSCCATargets = new List<ColorAttributeTarget>();
        private List<ColorAttributeTarget> _savedTargets = new List<ColorAttributeTarget>();
        private readonly PressToolOptionsFromIniFile _pressToolOptionsFromINIFile;
        /// <summary>
        /// Result of a background scoring or submit task, read after the wait dialog closes. It is
        /// set to false before each task starts, so a task that never sets it reads as a failure.
        /// </summary>
        private bool OK;


        /// <summary>
        /// All collaborators are stored before InitHandlers, since the handlers read them. The
        /// closing RefreshDialogButtons runs with no job loaded, so the job-related buttons start
        /// disabled and the job labels empty. pressToolOptionsFromINIFile may be null and is only
        /// passed on to FrmG7Summary.
        /// </summary>
        public ToolBarTopController(PnlToolbarTop pnlToolBarTop, ATSII.TopToolBar.Data.ToolBarTopModel model,
            MeasurementZoneValidator zoneValidator, Shower topToolbarShower, HelpEvent helpEvent, ScalableForm dlgAboutBox, IPageInfo pageInfo,
            ICMModel cmModel, IDeleteSheetModel deleteSheetModel,
            IInstrumentDisconnect instrumentDisconnect, ISheetReportOptionsShower sheetReportShower, CustomChartLauncher customChartLauncher,
            ISimpleStationButtonPushedEnabler stationButtonPushedEnabler, VideoTutorialLauncher videoTutorialLauncher,
            IJobSheetInfo jobSheetInfo, CLCProcess clcProcess, PressToolOptionsFromIniFile pressToolOptionsFromINIFile = null)
        {
            // Set references to view and business model.
            m_pnlToolBarTop = pnlToolBarTop;
            m_toolBarTopModel = model;
            m_shower = topToolbarShower;
            m_controlPrinter = new ControlPrinter();
            m_helpEvent = helpEvent;
            m_dlgAboutBox = dlgAboutBox;
            m_pageInfo = pageInfo;
            m_zoneValidator = zoneValidator;
            m_cmModel = cmModel;
            m_deleteSheetModel = deleteSheetModel;
            m_instrumentDisconnect = instrumentDisconnect;
            m_sheetReportShower = sheetReportShower;
            _customChartLauncher = customChartLauncher;
            _stationButtonPushedEnabler = stationButtonPushedEnabler;
            _videoTutorialLauncher = videoTutorialLauncher;
            m_jobSheetInfo = jobSheetInfo;
            _clcProcess = clcProcess;
            _pressToolOptionsFromINIFile = pressToolOptionsFromINIFile;

            InitApplicationSpecificViews();

            // Connect handlers to view events.
            InitHandlers();

            // Set dialog as needed based upon backend state.
            RefreshDialogButtons();

            _savedTargets = new List<ColorAttributeTarget>();
        }


        /// <summary>
        /// Exactly one of the two help controls is shown. OnHelpButtonClicked tests the same
        /// condition to pick the video-tutorial menu or the plain help dialog.
        /// </summary>
        private void InitApplicationSpecificViews()
        {
            if (m_toolBarTopModel.IsVideoTutorialsAvailable())
            {
                m_pnlToolBarTop.HelpVisible = false;
                m_pnlToolBarTop.HelpOptionsVisible = true;

            }
            else
            {
                m_pnlToolBarTop.HelpVisible = true;
                m_pnlToolBarTop.HelpOptionsVisible = false;
            }
        }
        public void ShowToolBar()
        {
            m_pnlToolBarTop.ShowToolBar();
        }

        /// <summary>
        /// Runs at the end of every RefreshDialogButtons. After OnClosedLoopButtonClicked toggles
        /// the model, the option's selected state therefore follows the new model value.
        /// </summary>
        private void InitClosedLoopButton()
        {
            if (m_toolBarTopModel.IsClosedLoopAvailable())
            {
                m_pnlToolBarTop.ClosedLoopOptionVisible = true;
                m_pnlToolBarTop.ClosedLoopOptionSelected = m_toolBarTopModel.ClosedLoopEnabled;
            }
            else
            {
                m_pnlToolBarTop.ClosedLoopOptionVisible = false;
            }
        }

        /// <summary>
        /// Routes panel clicks, model events, the end of a sheet delete, CM top-side data and
        /// instrument disconnects to the handlers below.
        /// </summary>
        private void InitHandlers()
        {

            m_pnlToolBarTop.ShowSettingsButtonClicked += OnShowSettingsButtonClicked;
            m_pnlToolBarTop.MakeReadyButtonClicked += OnMakeReadyButtonClicked;
            m_pnlToolBarTop.ProductionButtonClicked += OnProductionButtonClicked;
            m_pnlToolBarTop.ValuesButtonClicked += OnValuesButtonClicked;
            m_pnlToolBarTop.ActualButtonClicked += OnActualViewButtonClicked;
            m_pnlToolBarTop.DifferenceButtonClicked += OnDifferenceViewButtonClicked;
            m_pnlToolBarTop.ExitButtonClicked += OnExitButtonClicked;
            m_pnlToolBarTop.DensityButtonClicked += OnDensityGraphSetButtonClicked;
            m_pnlToolBarTop.DotGainButtonClicked += OnDotGainGraphSetButtonClicked;
            m_pnlToolBarTop.CTVButtonClicked += OnCTVGraphSetButtonClicked;
            m_pnlToolBarTop.TrappingButtonClicked += OnTrappingGraphSetButtonClicked;
            m_pnlToolBarTop.MoreButtonClicked += OnMoreGraphSetButtonClicked;
            m_pnlToolBarTop.G7ButtonClicked += OnG7GraphSetButtonClicked;
            m_pnlToolBarTop.G7GrayButtonClicked += OnG7GrayGraphSetButtonClicked;
            m_pnlToolBarTop.BestMatchButtonClicked += OnBestMatchGraphSetButtonClicked;
            m_pnlToolBarTop.ClosedLoopButtonClicked += OnClosedLoopButtonClicked;
            m_pnlToolBarTop.OptionsButtonClicked += OnOptionsButtonClicked;
            m_pnlToolBarTop.SheetScoreButtonClicked += OnSheetScoreButtonClicked;
            m_pnlToolBarTop.JobScoreButtonClicked += OnJobScoreButtonClicked;
            m_pnlToolBarTop.G7PopoutButtonClicked += OnG7PopoutButtonClicked;
            m_pnlToolBarTop.HelpEventClicked += OnHelpButtonClicked;

            // Job and sheet loads, measurement start, finish and abort, and target-modification
            // updates from the model drive the toolbar state.
            m_toolBarTopModel.AddSheetStateModeChangedListener(OnSheetStateModeChanged);
            m_toolBarTopModel.AddSheetStateChangedListener(OnSheetStateChanged);
            m_toolBarTopModel.AddSheetLoadedListener(OnSheetLoaded);
            m_toolBarTopModel.AddJobLoadedListener(OnJobLoaded);
            m_toolBarTopModel.AddEmptyJobLoadedListener(OnEmptyJobLoaded);
            m_toolBarTopModel.AddPerfectingListenerDelegate(OnPerfectingSideChanged);
            m_toolBarTopModel.AddMeasurementStartedListener(OnMeasurementStarted);
            m_toolBarTopModel.AddMeasurementFinishedListener(OnMeasurementFinished);
            m_toolBarTopModel.AddMeasurementAbortedListener(OnMeasurementAborted);
            m_toolBarTopModel.AddTargetModificationStatusUpdateListener(OnTargetModificationStatusUpdate);
            m_deleteSheetModel.AddDeleteSheetEndListener(OnSheetDeleteEnd);

            m_cmModel.AddTopSideDataRetainedHandler(OnCmTopSideDataRetained);


            m_instrumentDisconnect.AddInstrumentDisconnectListener(OnInstrumentDisconnect);
        }

        /// <summary>
        /// Runs after a sheet is deleted from a job with a colour cert. The job-level CxF, output
        /// CCJ and PDF in the "WIP CCJs" folder are deleted and, while production sheets remain,
        /// rebuilt by a job-mode scoring run; the score labels then drop to the grey placeholder.
        /// m_job is dereferenced without a check, so a job must be loaded.
        /// </summary>
        private void OnSheetDeleteEnd()
        {
            // The refresh here is limited to perfecting jobs with CM mode on.
            if (m_toolBarTopModel.IsPerfecting() && m_cmModel.CMModeEnabled)
            {
                RefreshDialogButtons();
            }
            // Only jobs with a colour cert have score files to clean up.
            if (m_job.ColorCertFilename != "")
            {
                string outputDirectory = Path.Combine(fileLocation.GetIniFileDirectory(), "WIP CCJs");
                string sanitizedJobName = CxF3ScorecardWriter.SanitizeFilename(m_toolBarTopModel.JobName);
                string sanitizedProjectName = CxF3ScorecardWriter.SanitizeFilename(m_toolBarTopModel.ProjectName);

                // Example: with sanitized job "A" and project "B", the files are "A_B.cxf",
                // "A_B_OUT.ccj" and "Scorecard/A_B.pdf" in the WIP folder. OnJobScoreButtonClicked
                // and OnMeasurementFinished build the same names.
                string cxfJobLevelPath = Path.Combine(outputDirectory, string.Format("{0}_{1}.cxf", sanitizedJobName, sanitizedProjectName));
                string ccjPath = Path.Combine(outputDirectory, string.Format("{0}_{1}_OUT.ccj", sanitizedJobName, sanitizedProjectName));
                string pdfPath = Path.Combine(outputDirectory, "Scorecard", string.Format("{0}_{1}.pdf", sanitizedJobName, sanitizedProjectName));
                if (File.Exists(cxfJobLevelPath))
                {
                    File.Delete(cxfJobLevelPath);
                }
                if (File.Exists(ccjPath))
                {
                    File.Delete(ccjPath);
                }
                if (File.Exists(pdfPath))
                {
                    File.Delete(pdfPath);
                }
                // Counts only front-side sheets (GetSheets(true)) in the production state. The
                // job-level score is rebuilt only when at least one exists.
                int okSheetCount = m_job.GetSheetsModelVisitor().GetSheets(true).Cast<Sheet>().Where(
                        sheet => sheet.GetState() == ESheetState.ePRODUCTION).Count();
                if (okSheetCount > 0)
                {

                    string scorecardDirectory = Path.Combine(outputDirectory, "Scorecard");
                    if (!Directory.Exists(scorecardDirectory))
                    {
                        Directory.CreateDirectory(scorecardDirectory);
                    }
                    // CCJParser and CCAutomation read the colour-cert file from disk. If no copy
                    // exists in the WIP folder, one is written from the job's stored bytes.
                    string colorCertFileName = Path.GetFileName(JobContainer.GetInstance().GetJobDefinition().ColorCertFilename);
                    string ccrPath = Path.Combine(outputDirectory, colorCertFileName);
                    if (!File.Exists(ccrPath))
                    {
                        byte[] colorCertFile = JobContainer.GetInstance().GetJobDefinition().ColorCertFile;
                        File.WriteAllBytes(ccrPath, colorCertFile);
                    }
                    cxfJobLevelPath = Path.Combine(outputDirectory, string.Format("{0}_{1}.cxf", sanitizedJobName, sanitizedProjectName));
                    // A sheet number below zero selects job mode in CallAutomationTool, which
                    // writes the CxF and PDF on a background task and returns at once.
                    CallAutomationTool(cxfJobLevelPath, ccrPath, pdfPath, -1);
                }
                // These placeholders are set right after the task starts. The task overwrites the
                // job label and re-enables the job score button when it finishes.
                m_jobScoresJson = "";
                m_pnlToolBarTop.SheetScoreText = "...";
                m_pnlToolBarTop.SheetScoreColor = Color.LightGray;
                m_pnlToolBarTop.JobScoreText = "...";
                m_pnlToolBarTop.JobScoreColor = Color.LightGray;
                m_pnlToolBarTop.JobScoreEnabled = false;
            }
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
        /// Plain refresh that does not apply the CM-mode lock.
        /// </summary>
        private void RefreshDialogButtons()
        {
            RefreshDialogButtons(false, false);
        }
        /// <summary>
        /// Enable/Disable dialog elements based upon business state.
        /// </summary>
        protected void RefreshDialogButtons(bool bCheckForCMMode, bool bAborted)
        {
            // Everything is disabled while a measurement runs. When the finish or abort handler
            // calls with bCheckForCMMode, a perfecting job on its front side with CM mode on also
            // stays disabled unless bAborted is set. Example: a front measurement that finishes in
            // CM mode leaves everything off, while the same measurement aborted falls to the
            // normal rules below.
            if (m_bMeasurementInProgress || (bCheckForCMMode && m_toolBarTopModel.IsPerfecting() && m_toolBarTopModel.IsSheetFront && m_cmModel.CMModeEnabled && !bAborted))// Disable everything
            {
                m_pnlToolBarTop.MakeReadyProductionPanelEnabled = false;
                m_pnlToolBarTop.ValuesButtonEnabled = false;
                m_pnlToolBarTop.ActualDifferenceButtonsEnabled = false;
                m_pnlToolBarTop.GraphSetDensityEnabled = false;
                m_pnlToolBarTop.GraphSetDotGainEnabled = false;
                m_pnlToolBarTop.GraphSetTrappingEnabled = false;
                m_pnlToolBarTop.GraphSetMoreEnabled = false;
                m_pnlToolBarTop.GraphViewButtonsEnabled = false;
                m_pnlToolBarTop.SetOptionsButtonEnabled = false;
                m_pnlToolBarTop.ExitButtonEnabled = false;
                m_toolBarTopModel.GraphsExpandable = false;
                m_pnlToolBarTop.ClosedLoopOptionEnabled = false;
                m_pnlToolBarTop.SheetScoreEnabled = false;
                m_pnlToolBarTop.JobScoreEnabled = false;
                m_pnlToolBarTop.G7SummaryEnabled = false;
            }
            else
            {
                // Otherwise each control follows the loaded-job flag or the model's graph
                // availability, and options and exit are always usable.
                m_pnlToolBarTop.MakeReadyProductionPanelEnabled = m_bIsJobLoaded;
                m_pnlToolBarTop.MakeReadyButtonEnabled = (m_bIsJobLoaded && m_toolBarTopModel.CanUserSetMakeReadyMode());
                m_pnlToolBarTop.ValuesButtonEnabled = m_bIsJobLoaded;
                m_pnlToolBarTop.ActualDifferenceButtonsEnabled = m_bIsJobLoaded;
                m_pnlToolBarTop.GraphSetDensityEnabled = m_toolBarTopModel.DensityGraphsAvailable;
                m_pnlToolBarTop.GraphSetDotGainEnabled = m_toolBarTopModel.DotGainGraphsAvailable;
                m_pnlToolBarTop.GraphSetCTVEnabled = m_toolBarTopModel.CTVGraphsAvailable;
                m_pnlToolBarTop.GraphSetTrappingEnabled = m_toolBarTopModel.TrappingGraphsAvailable;
                m_pnlToolBarTop.GraphSetMoreEnabled = m_toolBarTopModel.MoreGraphsAvailable;
                m_pnlToolBarTop.GraphViewButtonsEnabled = m_bIsJobLoaded;
                m_pnlToolBarTop.SetOptionsButtonEnabled = true;
                m_pnlToolBarTop.ExitButtonEnabled = true;
                m_toolBarTopModel.GraphsExpandable = true;
                m_pnlToolBarTop.SetCurrentSheetMode(m_toolBarTopModel.GetCurrentMode());
                m_pnlToolBarTop.ClosedLoopOptionEnabled = true;

                if (m_bIsJobLoaded)
                {
                    string score;
                    Color scoreColor;
                    // Besides the text and colour, ParseJson can set the visual-check, barcode and
                    // submit flags if the stored JSON carries those keys. An empty JSON gives
                    // "..." in the n/a colour.
                    ParseJson(m_jobScoresJson, out score, out scoreColor);
                    m_pnlToolBarTop.JobScoreText = score;
                    m_pnlToolBarTop.JobScoreColor = scoreColor;
                    m_pnlToolBarTop.LockedVisible = m_job.ScorecardServerJobLocked;

                    // Score and G7 controls need a current sheet in a defined state. A null sheet
                    // or eUNDEFINED disables them.
                    var sheet = (Sheet)m_toolBarTopModel.SheetController.GetCurrentElement();
                    if (sheet != null && sheet.GetState() != ESheetState.eUNDEFINED)
                    {
                        string sheetJson = sheet.JsonString;
                        ParseJson(sheetJson, out score, out scoreColor);
                        m_pnlToolBarTop.SheetScoreText = score;
                        m_pnlToolBarTop.SheetScoreColor = scoreColor;

                        if (m_job.CurrentSideStandardType == EStandardType.G7)
                        {
                            if (m_isRefreshG7SummaryBtn)
                            {
                                // Cleared before the try, so a computation that throws is not
                                // repeated on every refresh. The cached m_isG7Pass is then shown
                                // below.
                                m_isRefreshG7SummaryBtn = false;
                                try
                                {
                                    // m_paperTarget comes from the last SCCA-on run, or is the
                                    // default before one. After the pass/fail, each visible
                                    // graph's weighted delta values are refreshed.
                                    EToleranceStatus toleranceStatus = FrmG7Summary.GetPassFailInfo(JobContainer.GetInstance().GetJobDefinition(), _pressToolOptionsFromINIFile,
                                        m_toolBarTopModel.CurrentSheetNumber, m_paperTarget);
                                    m_isG7Pass = toleranceStatus == EToleranceStatus.ePass ? true : false;
                                    var graphs = JobContainer.GetInstance().GraphManager.GetVisibleGraphs();
                                    foreach (PnlGraph graphPanel in graphs)
                                    {
                                        graphPanel.UpdateG7WeightedDeltaValues();
                                    }
                                }
                                catch
                                {
                                    // Patches are missing either because this wasn't a G7 sheet or because the correct colorbar format wasn't used.
                                    m_pnlToolBarTop.G7SummaryStatus = false;
                                }
                            }

                            // With no current sheet (number 0) the G7 summary stays disabled.
                            m_pnlToolBarTop.G7SummaryEnabled = (m_toolBarTopModel.CurrentSheetNumber > 0);
                            m_pnlToolBarTop.G7SummaryStatus = m_isG7Pass;
                            // A substrate-comp job with paper info keeps the SCCA setting on at
                            // every refresh. OnSCCAButtonClicked refuses to turn it off for the
                            // same jobs.
                            if(m_job.IsG7SubstrateCompJob == true && true == m_job.IsCapricornPaperInfoAvailable())
                                ATSIIAppsHelper.GetATS2IniFile().SetSCCA(true);
                        }
                        else
                        {
                            try
                            {
                                // On a non-G7 side a FrmG7Summary is still constructed and the
                                // graphs' weighted deltas are refreshed. Any exception only sets
                                // the G7 status to false.
                                FrmG7Summary frmG7Summary = new FrmG7Summary(m_job, _pressToolOptionsFromINIFile, null, m_toolBarTopModel.CurrentSheetNumber, m_paperTarget, true);
                                var graphs = JobContainer.GetInstance().GraphManager.GetVisibleGraphs();
                                foreach (PnlGraph graphPanel in graphs)
                                {
                                    graphPanel.UpdateG7WeightedDeltaValues();
                                }
                            }
                            catch
                            {
                                // Patches are missing either because this wasn't a G7 sheet or because the correct colorbar format wasn't used.
                                m_pnlToolBarTop.G7SummaryStatus = false;
                            }
                        }
                    }
                    else
                    {
                        m_pnlToolBarTop.SheetScoreEnabled = false;
                        m_pnlToolBarTop.JobScoreEnabled = false;
                        m_pnlToolBarTop.G7SummaryEnabled = false;
                    }
                }
            }

            // Graph values, mode and set view are pushed to the panel in every state, including
            // while everything is disabled.
            m_pnlToolBarTop.ShowGraphValues = m_toolBarTopModel.ShowGraphValues;
            m_pnlToolBarTop.GraphMode = m_toolBarTopModel.GraphMode;
            m_pnlToolBarTop.GraphSetType = m_toolBarTopModel.CurrentGraphSetView;

            if (m_bIsJobLoaded)
            {
                // Without a job, the labels and side indicators are cleared instead.
                m_pnlToolBarTop.DisableProjectPanelTransparency();
                m_pnlToolBarTop.JobName = m_toolBarTopModel.JobName;
                m_pnlToolBarTop.ProjectName = m_toolBarTopModel.ProjectName;
                m_pnlToolBarTop.FrontIndicatorVisible = m_toolBarTopModel.IsFrontIndicatorDisplayable;
                m_pnlToolBarTop.BackIndicatorVisible = m_toolBarTopModel.IsBackIndicatorDisplayable;
            }
            else
            {
                //clear job / sheet info
                m_pnlToolBarTop.JobName = "";
                m_pnlToolBarTop.ProjectName = "";
                m_pnlToolBarTop.FrontIndicatorVisible = false;
                m_pnlToolBarTop.BackIndicatorVisible = false;
            }
            //Update state of closed loop button
            InitClosedLoopButton();
        }
        /// <summary>
        /// Maps each target colour name of the job to the name of the closest colour in the CCJ.
        /// Solids are compared with the parser's inks and other types with its non-solids, by
        /// Euclidean distance between the target's L, a, b (GetTarget index 1) and the CCJ Lab. A
        /// match needs a distance below 5.0; otherwise, or when L, a and b targets are not all
        /// present, the colour maps to its own name. Dictionary.Add throws if two targets share a
        /// colour name.
        /// </summary>
        Dictionary<string, string> GetOriginalCCJTargetNames(string ccrPath)
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            CCJParser ccjParser = new CCJParser(ccrPath);
            TargetColor[] targets = m_job.GetTargetColors();
            for(int i = 0; i < targets.Length; i++)
            {
                if(targets[i].ColorType == ColorBar.EPatchType.eSOLID)
                {
                    // Starting at 50.0 means CCJ colours 50 or more away are never candidates.
                    // Because the test is strict, ties keep the first CCJ entry.
                    double delta = 50.0;
                    string ccjmatch = "";
                    if(m_job.GetTarTolsWrapper().HasTarTol(targets[i].ColorName, EAttributeType.eTransL) &&
                       m_job.GetTarTolsWrapper().HasTarTol(targets[i].ColorName, EAttributeType.eTransA) && 
                       m_job.GetTarTolsWrapper().HasTarTol(targets[i].ColorName, EAttributeType.eTransB))
                    {
                        TarTol transLTargetTarTol = m_job.GetTarTolsWrapper().GetTarTol(targets[i].ColorName, EAttributeType.eTransL);
                        TarTol transATargetTarTol = m_job.GetTarTolsWrapper().GetTarTol(targets[i].ColorName, EAttributeType.eTransA);
                        TarTol transBTargetTarTol = m_job.GetTarTolsWrapper().GetTarTol(targets[i].ColorName, EAttributeType.eTransB);
                        for (int j = 0; j < ccjParser.Inks.Count; j++)
                        {
                            // Example: target L, a, b of 50, 0, 0 and a CCJ ink of 52, 1, -2 give
                            // sqrt(4 + 1 + 4) = 3, which is below 5.0, so the ink's name is used.
                            // A nearest distance of 6 keeps the target's own name.
                            double deltatemp = Math.Sqrt(Math.Pow(ccjParser.Inks[j].Lab.L - transLTargetTarTol.GetTarget(1, m_job.ColorimetricMeasurementCondition), 2) +
                                Math.Pow(ccjParser.Inks[j].Lab.a - transATargetTarTol.GetTarget(1, m_job.ColorimetricMeasurementCondition), 2) +
                                Math.Pow(ccjParser.Inks[j].Lab.b - transBTargetTarTol.GetTarget(1, m_job.ColorimetricMeasurementCondition), 2));
                            if(deltatemp < delta )
                            {
                                delta = deltatemp;
                                ccjmatch = ccjParser.Inks[j].Name;
                            }
                        }
                        if(ccjmatch!="" && delta < 5.0)
                            map.Add(targets[i].ColorName, ccjmatch);
                        else
                            map.Add(targets[i].ColorName, targets[i].ColorName);
                    }
                    else
                        map.Add(targets[i].ColorName, targets[i].ColorName);
                }
                else
                {
                    // Same search for non-solid targets, against the CCJ non-solid list.
                    double delta = 50.0;
                    string ccjmatch = "";
                    if (m_job.GetTarTolsWrapper().HasTarTol(targets[i].ColorName, EAttributeType.eTransL) &&
                       m_job.GetTarTolsWrapper().HasTarTol(targets[i].ColorName, EAttributeType.eTransA) &&
                       m_job.GetTarTolsWrapper().HasTarTol(targets[i].ColorName, EAttributeType.eTransB))
                    {
                        TarTol transLTargetTarTol = m_job.GetTarTolsWrapper().GetTarTol(targets[i].ColorName, EAttributeType.eTransL);
                        TarTol transATargetTarTol = m_job.GetTarTolsWrapper().GetTarTol(targets[i].ColorName, EAttributeType.eTransA);
                        TarTol transBTargetTarTol = m_job.GetTarTolsWrapper().GetTarTol(targets[i].ColorName, EAttributeType.eTransB);

                        for (int j = 0; j < ccjParser.NonSolids.Count; j++)
                        {
                            double deltatemp = Math.Sqrt(Math.Pow(ccjParser.NonSolids[j].Lab.L - transLTargetTarTol.GetTarget(1, m_job.ColorimetricMeasurementCondition), 2) +
                                Math.Pow(ccjParser.NonSolids[j].Lab.a - transATargetTarTol.GetTarget(1, m_job.ColorimetricMeasurementCondition), 2) +
                                Math.Pow(ccjParser.NonSolids[j].Lab.b - transBTargetTarTol.GetTarget(1, m_job.ColorimetricMeasurementCondition), 2));
                            if (deltatemp < delta)
                            {
                                delta = deltatemp;
                                ccjmatch = ccjParser.NonSolids[j].Name;
                            }
                        }
                        if (ccjmatch != "" && delta < 5.0)
                            map.Add(targets[i].ColorName, ccjmatch);
                        else
                            map.Add(targets[i].ColorName, targets[i].ColorName);
                    }
                    else
                        map.Add(targets[i].ColorName, targets[i].ColorName);
                }
            }
            return map;
        }

        /// <summary>
        /// Scores through CCAutomation on a background task and returns at once; the CCJ is parsed
        /// on the calling thread. A negative sheetNumber selects job mode: the CxF covers the whole
        /// job, CreatePDF builds pdfPath and the job label is updated. Otherwise ComputeScore
        /// scores the sheet, and the sheet label changes only if that sheet is still current. Each
        /// path ends by re-enabling its score button, which OnMeasurementFinished polls to know the
        /// sheet run is over.
        /// </summary>
        void CallAutomationTool(string cxfPath, string ccrPath, string pdfPath, int sheetNumber)
        {
            Dictionary<string, string> ccjMap = GetOriginalCCJTargetNames(ccrPath);
            bool jobMode = sheetNumber < 0;
            CCJParser ccjParser = new CCJParser(ccrPath);
            GrayBalancePatchesPresent grayBalancePatchesPresent = AssignGrayBalancePatchesPresent(ccjParser);
            var originalNonSolidNames = AssignOriginalNonSolidNames(ccjParser);
            // The OnlyOnFaulted continuation re-enables the button when the task body throws.
            // Paths that do not throw re-enable it themselves.
            Task.Factory.StartNew(() =>
            {

                CxF3ScorecardWriter cxfWriter = new CxF3ScorecardWriter(new ApplicationInformation(GetType()));
                cxfWriter.SetGrayBalancePatchesPresent(grayBalancePatchesPresent);
                cxfWriter.SetNonSolidNamesInOriginalCCJ(originalNonSolidNames);
                cxfWriter.SetColorNameMap(GetOriginalCCJTargetNames(ccrPath));
                var netProfilerEnabled = m_toolBarTopModel.IsNetProfilerJob &&
                                    !m_toolBarTopModel.IsNetProfilerExpired;
                // The CxF always uses the model's current sheet number. jobMode tells the writer
                // to cover the whole job.
                cxfWriter.WriteCxF(JobContainer.GetInstance().GetJobDefinition(), m_toolBarTopModel.CurrentSheetNumber, cxfPath, jobMode, netProfilerEnabled);

                // A missing CxF file means the writer failed. The error is shown and the matching
                // button re-enabled before returning.
                if(!File.Exists(cxfPath) )
                {
                    if(!jobMode)
                    {
                        m_shower.PopupErrorMessageBox(m_resources.GetString("SHEETSCORE_CXF_ERROR"), string.Empty);
                        m_pnlToolBarTop.SheetScoreEnabled = true;
                    }
                    else
                    {
                        m_shower.PopupErrorMessageBox(m_resources.GetString("JOBSCORE_CXF_ERROR"), string.Empty);
                        m_pnlToolBarTop.JobScoreEnabled = true;
                    }
                    return;
                }

                CCAutomation cca = new CCAutomation();
                if (jobMode)
                {
                    // In job mode, visual grades of every front-side production sheet are appended
                    // to the CxF, one entry per sheet in sheet order.
                    if (m_isVisualCheckup)
                    {
                        var sheets = m_job.GetSheetsModelVisitor().GetSheets(true).Cast<Sheet>().Where(
                            sheet => sheet.GetState() == ESheetState.ePRODUCTION);
                        var visualScoresList = new List<VisualScore>();
                        foreach (Sheet s in sheets)
                        {
                            // A sheet without stored visual scores (null JSON) adds a null entry
                            // as-is (DeserializeObject throws on null).
                            var visualScore = s.VisualScoresJson == null ? null : JsonConvert.DeserializeObject<VisualScore>(s.VisualScoresJson);
                            visualScoresList.Add(visualScore);
                        }

                        Cxf3VisualGradesWriter.WriteVisualGradesToCxF(cxfPath, visualScoresList);
                    }

                    // CreatePDF writes the scorecard PDF. On success it leaves the result JSON,
                    // pass string and score on cca.
                    if (!cca.CreatePDF(cxfPath, ccrPath, pdfPath))
                    {
                        m_shower.PopupErrorMessageBox(cca.GetErrorString(), cca.GetAdditionalInfo());
                    }
                    else
                    {
                        string passFail = cca.GetPassString();
                        string json = cca.GetReturnString();
                        m_jobScoresJson = json;
                        try
                        {
                            JobContainer.GetInstance().JobScoresJson = m_jobScoresJson;
                        }
                        catch
                        {
                            // Editor cannot have an sheets tracker so this will always fail
                        }
                        // Example: pass string "Pass" with score 87 shows "87" in green, "Fail"
                        // shows red, and any other string shows white.
                        int score = cca.GetScore();
                        switch (passFail)
                        {
                            case "Fail":
                                m_pnlToolBarTop.JobScoreColor = m_failColor;
                                break;
                            case "Pass":
                                m_pnlToolBarTop.JobScoreColor = m_passColor;
                                break;
                            default:
                                m_pnlToolBarTop.JobScoreColor = m_naColor;
                                break;
                        }
                        m_pnlToolBarTop.JobScoreText = string.Format("{0}", score);
                    }

                    m_pnlToolBarTop.JobScoreEnabled = true;
                }
                else
                {
                    // The sheet is read when the task runs, so it is whichever sheet is current at
                    // that moment.
                    var sheet = (Sheet)m_toolBarTopModel.SheetController.GetCurrentElement();
                    if (m_isVisualCheckup)
                    {
                        // DeserializeObject throws on a null string, so the sheet must already
                        // have visual scores. OnMeasurementFinished stores them before starting
                        // this task.
                        VisualScore visualScore = JsonConvert.DeserializeObject<VisualScore>(sheet.VisualScoresJson);
                        List<VisualScore> scores = new List<VisualScore> { visualScore };
                        Cxf3VisualGradesWriter.WriteVisualGradesToCxF(cxfPath, scores);
                    }
                    if (!cca.ComputeScore(cxfPath, ccrPath))
                    {
                        m_shower.PopupErrorMessageBox(cca.GetErrorString(), cca.GetAdditionalInfo());
                    }
                    else
                    {
                        string passFail = cca.GetPassString();
                        string json = cca.GetReturnString();
                        // The result JSON is kept on the sheet and, outside the editor, in the
                        // sheets tracker. OnSheetScoreButtonClicked reuses a stored JSON instead
                        // of recomputing.
                        sheet.JsonString = json;
                        try
                        {
                            JobContainer.GetInstance().SheetsTracker.SetSheetScores(sheetNumber, json);
                        }
                        catch
                        {
                            //this will always fail in Editor, since there is no sheet trakcer (when opening CCJ for editing)
                        }
                        // Scoring runs in the background, so the user may have moved to another
                        // sheet. Only a sheet that is still current updates the label.
                        if (sheetNumber == m_toolBarTopModel.CurrentSheetNumber)
                        {
                            int score = cca.GetScore();
                            switch (passFail)
                            {
                                case "Fail":
                                    m_pnlToolBarTop.SheetScoreColor = m_failColor;
                                    break;
                                case "Pass":
                                    m_pnlToolBarTop.SheetScoreColor = m_passColor;
                                    break;
                                default:
                                    m_pnlToolBarTop.SheetScoreColor = m_naColor;
                                    break;
                            }
                            m_pnlToolBarTop.SheetScoreText = string.Format("{0}", score);
                        }
                    }

                    m_pnlToolBarTop.SheetScoreEnabled = true;
                }
            }).ContinueWith(task =>
            {
                // A throw above skips the re-enabling, and OnMeasurementFinished would wait forever.
                if (jobMode)
                    m_pnlToolBarTop.JobScoreEnabled = true;
                else
                    m_pnlToolBarTop.SheetScoreEnabled = true;
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Flags which gray-balance patch types the CCJ carries among its non-solids: highlight
        /// sets HC, midtone sets HR, shadow sets SC and solid sets solid. Every flag stays false
        /// when no such patch exists.
        /// </summary>
        static GrayBalancePatchesPresent AssignGrayBalancePatchesPresent(CCJParser p)
        {
            GrayBalancePatchesPresent grayBalancePatchesPresent = new GrayBalancePatchesPresent();
            grayBalancePatchesPresent.HC = false;
            grayBalancePatchesPresent.HR = false;
            grayBalancePatchesPresent.SC = false;
            grayBalancePatchesPresent.solid = false;
            foreach (NonSolid ns in p.NonSolids)
            {
                if (ns.ColorType == CCJColorType.GrayBalanceHighlight)
                {
                    grayBalancePatchesPresent.HC = true;
                }
                else if (ns.ColorType == CCJColorType.GrayBalanceMidTone)
                {
                    grayBalancePatchesPresent.HR = true;
                }
                else if (ns.ColorType == CCJColorType.GrayBalanceShadow)
                {
                    grayBalancePatchesPresent.SC = true;
                }
                else if (ns.ColorType == CCJColorType.GrayBalanceSolid)
                {
                    grayBalancePatchesPresent.solid = true;
                }
            }
            return grayBalancePatchesPresent;
        }

        /// <summary>
        /// Names in the parser's order, with duplicates kept.
        /// </summary>
        static List<String> AssignOriginalNonSolidNames(CCJParser p)
        {
            List<String> nonSolidOriginalNames = new List<string>();
            foreach (NonSolid ns in p.NonSolids)
            {
                nonSolidOriginalNames.Add(ns.Name);
            }
            return nonSolidOriginalNames;
        }
        /// <summary>
        /// Runs after a scan. The finish-or-abort step clears the in-progress flag first, and in
        /// continuous monitoring the method may then wait for forms to close. Unless a
        /// continuous-monitoring scan was aborted, a job with cert rules gets the visual dialog if
        /// required, then a sheet score, then a job score. Deferred dynamic and SCCA targets are
        /// reapplied on the panel's thread, G7 jobs write their post-scan files, and the refresh
        /// flags make the next refresh recompute G7 status.
        /// </summary>
        private void OnMeasurementFinished()
        {
            OnMeasurementFinishedOrAborted(false);
            // Without this, Press Tool closes sometimes in the middle of measurements.
            if (ATSIIAppsHelper.GetApplicationType() == EApplicationType.eCONTINUOUS_MONITORING)
            {
                // A second call while the first is waiting returns at once. The flag is cleared at
                // the end of the first call.
                if (measurementFinishedInProgress)
                {
                    return;
                }
                measurementFinishedInProgress = true;
                // Inside this branch the type is already continuous monitoring, so the condition
                // reduces to IsAutoScan(). Only auto-scan waits, polling every 500 ms until at
                // most two forms are open.
                if (!(!ATSIIAppsHelper.IsAutoScan() && ATSIIAppsHelper.GetApplicationType() == EApplicationType.eCONTINUOUS_MONITORING))
                {
                    while (Application.OpenForms.Count > 2)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                }
            }
            // Scoring is skipped only for an aborted continuous-monitoring scan. Other application
            // types always score.
            if (ATSIIAppsHelper.GetApplicationType() != EApplicationType.eCONTINUOUS_MONITORING || JobContainer.GetInstance().ScanAborted == false)
            {
                if (m_isColorCertScore)
                {
                    string sanitizedProjectName = CxF3ScorecardWriter.SanitizeFilename(m_toolBarTopModel.ProjectName);
                    string sanitizedJobName = CxF3ScorecardWriter.SanitizeFilename(m_toolBarTopModel.JobName);
                    m_pnlToolBarTop.JobScoreEnabled = false;
                    m_pnlToolBarTop.SheetScoreEnabled = false;
                    // The modal visual dialog runs before scoring, so its grades are stored on the
                    // tracker and the sheet where CallAutomationTool reads them.
                    if (m_isVisualCheckup)
                    {
                        FrmVisualScore frmVisualScore = new FrmVisualScore
                        { CheckBarcode = m_isBarcode };
                        frmVisualScore.ShowDialog();
                        string visualScores = JsonConvert.SerializeObject(frmVisualScore.GetVisualScore());
                        JobContainer.GetInstance().SheetsTracker.SetSheetVisualScores(m_toolBarTopModel.CurrentSheetNumber, visualScores);
                        var sheet = (Sheet)m_toolBarTopModel.SheetController.GetCurrentElement();
                        sheet.VisualScoresJson = visualScores;
                    }
                    string outputDirectory = Path.Combine(fileLocation.GetIniFileDirectory(), "WIP CCJs");
                    string scorecardDirectory = Path.Combine(outputDirectory, "Scorecard");
                    if (!Directory.Exists(scorecardDirectory))
                    {
                        Directory.CreateDirectory(scorecardDirectory);
                    }
                    string colorCertFileName = Path.GetFileName(JobContainer.GetInstance().GetJobDefinition().ColorCertFilename);
                    string ccrPath = Path.Combine(outputDirectory, colorCertFileName);
                    if (!File.Exists(ccrPath))
                    {
                        byte[] colorCertFile = JobContainer.GetInstance().GetJobDefinition().ColorCertFile;
                        File.WriteAllBytes(ccrPath, colorCertFile);
                    }

                    // {2:000} pads the sheet number to three digits. Sheet 7 gives "A_B_007.cxf",
                    // sheet 12 gives "A_B_012.cxf", and 1234 stays "1234".
                    string cxfPath = Path.Combine(outputDirectory, string.Format("{0}_{1}_{2:000}.cxf", sanitizedJobName, sanitizedProjectName, m_toolBarTopModel.CurrentSheetNumber));
                    // An empty PDF path and a non-negative sheet number mean only ComputeScore
                    // runs.
                    CallAutomationTool(cxfPath, ccrPath, string.Empty, m_toolBarTopModel.CurrentSheetNumber);
                    // Blocks this thread in 5 ms steps until the sheet task re-enables the button
                    // set false just above. The job-level run therefore starts only after the
                    // sheet score is stored.
                    while (!m_pnlToolBarTop.SheetScoreEnabled)
                    {
                        Thread.Sleep(5);
                    }
                    int okSheetCount = m_job.GetSheetsModelVisitor().GetSheets(true).Cast<Sheet>().Where(
                        sheet => sheet.GetState() == ESheetState.ePRODUCTION).Count();
                    // The job score needs at least one front-side production sheet.
                    if (okSheetCount > 0)
                    {
                        cxfPath = Path.Combine(outputDirectory, string.Format("{0}_{1}.cxf", sanitizedJobName, sanitizedProjectName));
                        // The format has only two placeholders, so the sheet number passed third
                        // does not appear in the name.
                        string pdfpath = Path.Combine(scorecardDirectory, string.Format("{0}_{1}.pdf", sanitizedJobName, sanitizedProjectName, m_toolBarTopModel.CurrentSheetNumber));
                        CallAutomationTool(cxfPath, ccrPath, pdfpath, -1);
                    }
                }
            }

            //Could try to do this from a different thread, but we're seeing some weird behaviours/crashes so going to keep this on the main thread for now?
            if (m_job.CurrentSideStandardType == EStandardType.G7 && m_setG7DynamicAfterMeasuremnt || m_setSCCAOnAfterMeasuremnt)
            {
                // && binds tighter than ||, so this block runs when the side is G7 with a deferred
                // dynamic switch, or whenever a deferred SCCA-on switch is pending.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(m_pnlToolBarTop, new MethodInvoker(() =>
                {
                    if (m_setG7DynamicAfterMeasuremnt)
                    {
                        m_setG7DynamicAfterMeasuremnt = false;
                        // Dynamic targets need both patch types on the measured sheet. Without
                        // them, the static targets set at measurement start remain.
                        if (MeasuredColorbarHasDynamicG7Patches())
                        {
                            SetTargetsForDynamicG7Mode();
                        }
                    }

                    if (m_setSCCAOnAfterMeasuremnt)
                    {
                        m_setSCCAOnAfterMeasuremnt = false;
                        SetTargetsForSCCAOnMode();
                    }

                    // Graphs are redrawn so they show whichever targets are now in place.
                    JobContainer.GetInstance().TarTolsLogic.UpdateUIGraphs();
                }));
            }

            if (m_job.CurrentSideStandardType == EStandardType.G7)
            {
                JobContainer.GetInstance().WriteOutPostScanFiles();
            }

            // These flags make the next sheet load reapply G7 targets and the refresh below
            // recompute the G7 pass/fail with the new data.
            m_isRefreshG7Dynamic = true;
            m_isRefreshG7SummaryBtn = true;
            measurementFinishedInProgress = false;
            SynchronizedInvokeHelper.ExecuteOnCreateThread(m_pnlToolBarTop, RefreshDialogButtons);
        }
        
        private void OnMeasurementAborted()
        {
            // bAborted releases the CM-mode lock that a finished front-side measurement would
            // keep.
            OnMeasurementFinishedOrAborted(true);
        }

        /// <summary>
        /// Shared by finish and abort; only the in-progress flag and the refresh happen here.
        /// </summary>
        private void OnMeasurementFinishedOrAborted(bool bAborted)
        {
            try
            {
                m_bMeasurementInProgress = false;
                // On the panel's thread, not the measuring one: the G7 pass/fail builds a
                // FrmG7Summary, and a form lays out text, which Mono's drawing library can't do on
                // two threads at once (its heap is corrupted: "double free or corruption").
                SynchronizedInvokeHelper.ExecuteOnCreateThread(m_pnlToolBarTop, () => RefreshDialogButtons(true, bAborted));
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        /// <summary>
        /// Locks the toolbar for a scan. On a G7 side, dynamic targets are swapped for static ones
        /// and SCCA-on targets for SCCA-off ones before measuring, and the deferred flags record
        /// that OnMeasurementFinished must switch them back. If anything throws, the error is shown
        /// and the score buttons are re-enabled.
        /// </summary>
        private void OnMeasurementStarted()
        {
            try
            {
                m_pnlToolBarTop.JobScoreEnabled = false;
                m_pnlToolBarTop.SheetScoreEnabled = false;
                if (m_job.CurrentSideStandardType == EStandardType.G7)
                {
                    if (ATSIIAppsHelper.GetATS2IniFile().GetDynamicG7())
                    {
                        SetTargetsForStaticG7Mode();
                        m_setG7DynamicAfterMeasuremnt = true;
                    }
                    else
                    {
                        m_setG7DynamicAfterMeasuremnt = false;
                    }

                    // The SCCA swap only happens while no sheet is current (number below 1).
                    // Otherwise the deferred flag is cleared.
                    if (ATSIIAppsHelper.GetATS2IniFile().GetSCCA() && m_toolBarTopModel.CurrentSheetNumber < 1)
                    {
                        SetTargetsForSCCAOffMode();
                        m_setSCCAOnAfterMeasuremnt = true;
                    }
                    else
                    {
                        m_setSCCAOnAfterMeasuremnt = false;
                    }
                }

                // Set before the refresh so the refresh takes the disable-everything branch.
                m_bMeasurementInProgress = true;
                RefreshDialogButtons();
                DisableScoreButtons();
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
                m_pnlToolBarTop.JobScoreEnabled = true;
                m_pnlToolBarTop.SheetScoreEnabled = true;
            }
        }
       
        private void OnSheetStateModeChanged(ESheetState sheetStateNewMode)
        {
            try
            {
                RefreshDialogButtons();
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        /// <summary>
        /// Colours the status from SheetStateUtility and labels the three known states. Any other
        /// state clears the status text and the sheet score label and uses the n/a colour.
        /// </summary>
        private void OnSheetStateChanged(int iSheetNumber, ESheetState sheetState)
        {
            try
            {
                SheetStateUtility util = new SheetStateUtility();
                m_pnlToolBarTop.JobSheetStatusColor = util.GetColor(sheetState);
                switch (sheetState)
                {
                    case ESheetState.eOKSHEET:
                        m_pnlToolBarTop.JobSheetStatus = m_resources.GetString("OK Sheet");
                        break;
                    case ESheetState.ePRODUCTION:
                        m_pnlToolBarTop.JobSheetStatus = m_resources.GetString("Production");
                        break;
                    case ESheetState.eMAKEREADY:
                        m_pnlToolBarTop.JobSheetStatus = m_resources.GetString("Make Ready");
                        break;
                    default:
                        m_pnlToolBarTop.JobSheetStatusColor = m_naColor;
                        m_pnlToolBarTop.JobSheetStatus = "";
                        m_pnlToolBarTop.SheetScoreColor = m_naColor;
                        m_pnlToolBarTop.SheetScoreText = "";
                        break;
                }
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }
        private void DisableScoreButtons()
        {
            m_pnlToolBarTop.SheetScoreEnabled = false;
            m_pnlToolBarTop.JobScoreEnabled = false;

        }

        
        /// <summary>
        /// Handles a sheet becoming current. Loading a different real sheet marks the dynamic
        /// targets for reapplication and disables the G7 summary until the refresh recomputes it.
        /// On a G7 side, the dynamic or static targets are rewritten when the ini setting changed
        /// or a refresh is pending, and SCCA targets follow the ini setting on every load.
        /// </summary>
        private void OnSheetLoaded(System.DateTime timeStamp, ESheetState sheetState, int iCurrentSheetNumber, int iNumberOfSheets)
        {
            try
            {
                // Example: with sheet 3 current and sheet 4 loaded in production, the refresh is
                // marked. Loading sheet 0 or a sheet in an undefined state leaves the flags as
                // they are.
                if (sheetState != ESheetState.eUNDEFINED && m_toolBarTopModel.CurrentSheetNumber != iCurrentSheetNumber && iCurrentSheetNumber > 0)
                {
                    m_isRefreshG7Dynamic = true;
                    m_pnlToolBarTop.G7SummaryEnabled = false;
                }
                // Stored before the target methods, which read CurrentSheetNumber to find the
                // measured sheet.
                m_toolBarTopModel.CurrentSheetNumber = iCurrentSheetNumber;
                OnSheetStateChanged(iCurrentSheetNumber, sheetState);
                m_pnlToolBarTop.TimeStamp = timeStamp;

                // m_job?. makes a null job compare unequal to G7, so sheet loads that arrive
                // before any job is loaded do no target work.
                if(m_job?.CurrentSideStandardType == EStandardType.G7)
                {
                    bool dynamicG7 = ATSIIAppsHelper.GetATS2IniFile().GetDynamicG7();
                    if(dynamicG7 != m_isCurrentDynamicG7 || m_isRefreshG7Dynamic)
                    {
                        if(dynamicG7)
                        {
                            SetTargetsForDynamicG7Mode();
                        }
                        else
                        {
                            SetTargetsForStaticG7Mode();
                        }
                    }

                    if(ATSIIAppsHelper.GetATS2IniFile().GetSCCA() == true) 
                        SetTargetsForSCCAOnMode();
                    else 
                        SetTargetsForSCCAOffMode();
                }
                m_isRefreshG7SummaryBtn = true;

                // On the panel's thread: a scan's error reloads the sheet on the measuring thread.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(m_pnlToolBarTop, RefreshDialogButtons);
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        /// <summary>
        /// Caches the job and resets per-job state. The loaded flag is set first because
        /// SaveSCCATargets returns without saving while it is false. On a G7 side the original
        /// targets are saved before any mode changes them. The ini modes are then set: without a
        /// cert file, dynamic and SCCA are turned on; with one, dynamic comes from the job and SCCA
        /// is turned off. Other jobs turn both off.
        /// </summary>
        private void OnJobLoaded()
        {
            m_bIsJobLoaded = true;
            m_job = JobContainer.GetInstance().GetJobDefinition();
            if (m_job.CurrentSideStandardType == EStandardType.G7)
            {
                SaveStaticG7Targets();
                SaveSCCATargets();
                m_pnlToolBarTop.G7SummaryVisible =true;
                m_pnlToolBarTop.G7SummaryEnabled = false;
                m_isRefreshG7SummaryBtn = true;
                if (string.IsNullOrEmpty(Path.GetFileName(JobContainer.GetInstance().GetJobDefinition().ColorCertFilename)))
                {
                    ATSIIAppsHelper.GetATS2IniFile().SetDynamicG7(true);
                    ATSIIAppsHelper.GetATS2IniFile().SetSCCA(true);
                }
                else
                {
                    ATSIIAppsHelper.GetATS2IniFile().SetDynamicG7(JobContainer.GetInstance().GetJobDefinition().ColorCertUseDynamicG7);
                    ATSIIAppsHelper.GetATS2IniFile().SetSCCA(false);
                }
                m_isRefreshG7Dynamic = true;
            }
            else
            {
                m_pnlToolBarTop.G7SummaryVisible = false;
                ATSIIAppsHelper.GetATS2IniFile().SetDynamicG7(false);
                ATSIIAppsHelper.GetATS2IniFile().SetSCCA(false);
            }

            // Cert-derived flags are reset so that a job without rules, or with rules lacking a
            // key, does not inherit the previous job's values.
            m_isColorCertScore = false;
            m_isVisualCheckup = false;
            m_isSubmitEnabled = false;
            m_isBarcode = false;
            // The job score JSON stored with the job is restored, so the label shows the last
            // score without recomputing.
            m_jobScoresJson = JobContainer.GetInstance().JobScoresJson;
            string ccrPath = string.Empty;
            // This copy of the cert goes to the ini directory itself rather than the WIP folder. A
            // failed write is ignored, and File.Exists decides below whether rules are read.
            string outputDirectory = fileLocation.GetIniFileDirectory();
            string colorCertFileName = Path.GetFileName(JobContainer.GetInstance().GetJobDefinition().ColorCertFilename);
            if (!string.IsNullOrEmpty(colorCertFileName))
            {
                ccrPath = Path.Combine(outputDirectory, colorCertFileName);
                byte[] colorCertFile = JobContainer.GetInstance().GetJobDefinition().ColorCertFile;
                try
                {
                    File.WriteAllBytes(ccrPath, colorCertFile);
                }
                catch
                {
                }
                if (File.Exists(ccrPath))
                {
                    string jsonString;
                    CCAutomation cca = new CCAutomation();

                    // Reading rules succeeds only for a valid cert file. The rules JSON is parsed
                    // here just for its flag keys, and m_isColorCertScore enables scoring after
                    // measurements.
                    if (cca.GetRules(ccrPath, out jsonString))
                    {
                        m_isColorCertScore = true;
                        ParseJson(jsonString);
                    }
                    else
                    {
                        m_shower.PopupErrorMessageBox(cca.GetErrorString(), cca.GetAdditionalInfo());
                    }
                }
            }
            // The colour-cert controls show only when rules were read.
            m_pnlToolBarTop.ColorCertVisible = m_isColorCertScore;
            JobContainer.GetInstance().TarTolsLogic.UpdateUIGraphs();
            
            RefreshDialogButtons();
        }

        /// <summary>
        /// Clears job state so RefreshDialogButtons blanks the labels and disables the job
        /// controls. The ini G7 settings are left as they were.
        /// </summary>
        private void OnEmptyJobLoaded()
        {
            m_bIsJobLoaded = false;
            m_isColorCertScore = false;
            m_isVisualCheckup = false;
            m_isSubmitEnabled = false;
            m_job = null;
            RefreshDialogButtons();
        }

        private void OnPerfectingSideChanged(bool bInitiatedByUser)
        {
            // Only side changes the user started refresh the toolbar.
            if (bInitiatedByUser)
            {
                RefreshDialogButtons();
            }
        }
        
        
        private void OnShowSettingsButtonClicked()
        {
            if (eShowSettingsButtonClicked != null)
                eShowSettingsButtonClicked();
        }

        /// <summary>
        /// Each button handler below forwards to one model call and shows any exception in an error
        /// box, so nothing escapes the click.
        /// </summary>
        private void OnMakeReadyButtonClicked()
        {
            try
            {
                m_toolBarTopModel.SetModeAsMakeReady();
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        private void OnProductionButtonClicked()
        {
            try
            {
                m_toolBarTopModel.SetModeAsProduction();
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        private void OnValuesButtonClicked()
        {
            try
            {
                m_toolBarTopModel.ToggleGraphShowValues();
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        private void OnActualViewButtonClicked()
        {
            try
            {
                m_toolBarTopModel.SetGraphsToActual();
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        private void OnDifferenceViewButtonClicked()
        {
            try
            {
                m_toolBarTopModel.SetGraphsToDifference();
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        private void OnG7GraphSetButtonClicked()
        {
            try
            {
                // Graph set views load and refresh the graphs in one model call. The dot-gain and
                // CTV buttons instead open a percentage drop-down.
                m_toolBarTopModel.LoadGraphSetViewAndRefreshGraphs(EGraphView.G7_Full);
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        private void OnG7GrayGraphSetButtonClicked()
        {
            try
            {
                m_toolBarTopModel.LoadGraphSetViewAndRefreshGraphs(EGraphView.G7_Gray);
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        private void OnBestMatchGraphSetButtonClicked()
        {
            try
            {
                m_toolBarTopModel.LoadGraphSetViewAndRefreshGraphs(EGraphView.BestMatch);
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        private void OnDensityGraphSetButtonClicked()
        {
            try
            {
                m_toolBarTopModel.LoadGraphSetViewAndRefreshGraphs(EGraphView.Density);
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        /// <summary>
        /// Builds a drop-down of the model's extra graph views below the More button. The
        /// percentage form is created too, so choosing dot gain or CTV can open it beside the
        /// clicked entry. Losing focus closes the form and refreshes the toolbar.
        /// </summary>
        private void OnMoreGraphSetButtonClicked()
        {
            try
            {
                m_frmDropDown = new FrmButtonCollection();
                m_frmDropDown.SetWidth(m_pnlToolBarTop.GraphSetMoreButtonWidth);
                m_frmPercentsDropDown = new FrmButtonCollection();
                m_frmPercentsDropDown.SetWidth(m_pnlToolBarTop.GraphSetMoreButtonWidth);
                m_btnsMore = GraphSetTypeUIUtility.GetScalableButtonsFor(m_toolBarTopModel.MoreViewCollection,
                m_job.CurrentSideStandardType==EStandardType.G7 );
                m_frmDropDown.InitButtons((AlraLio.UI.Scalable.Control.ScalableButton[])m_btnsMore.ToArray(typeof(AlraLio.UI.Scalable.Control.ScalableButton)));
                m_frmDropDown.Location = new Point(m_pnlToolBarTop.GraphSetMoreButtonAbsoluteLocation.X,
                                                    m_pnlToolBarTop.GraphSetMoreButtonAbsoluteLocation.Y +
                                                    m_pnlToolBarTop.GraphSetMoreButtonHeight);
                m_frmDropDown.eButtonClickDelegate += MoreDropDownButtonClickDelegate;
                m_frmDropDown.eLoseFocusDelegate += DropDownFormLoseFocusDelegate;
                m_frmDropDown.Visible = true;
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }
        

        private void OnDotGainGraphSetButtonClicked()
        {
            // The percentage list opens 7 pixels right of the button and directly under it.
            DoDotGainGraphSetButtonClicked(m_pnlToolBarTop.GraphSetDotGainButtonAbsoluteLocation.X + 7,
                                          m_pnlToolBarTop.GraphSetDotGainButtonAbsoluteLocation.Y +
                                          m_pnlToolBarTop.GraphSetDotGainButtonHeight);
        }

        /// <summary>
        /// Shows one button per tint percentage, labelled in ascending order, at the given screen
        /// point. A click loads the dot-gain view for that percentage.
        /// </summary>
        private void DoDotGainGraphSetButtonClicked(int x, int y)
        {
            try
            {
                m_frmPercentsDropDown = new FrmButtonCollection();
                m_frmPercentsDropDown.SetWidth(m_pnlToolBarTop.GraphSetMoreButtonWidth);
                int[] sortedTintPercentages = m_toolBarTopModel.TintPercentages;
                Array.Sort(sortedTintPercentages);
                m_btnsDotGain = new ArrayList();
                // Click handlers map a button back by its index in m_btnsDotGain and read
                // TintPercentages at that index.
                for (int i = 0; i < m_toolBarTopModel.TintPercentages.Length; i++)
                {
                    BtnGraphDropDown btn = new BtnGraphDropDown
                    {
                        Text = sortedTintPercentages[i].ToString(),
                        AlraLioFontSize = ATSIICore.FontSizeConstants.FONT_SIZE_ATS_MENU_3,
                        AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold,
                        AlraLioFontType = AlraLio.UI.EFontType.AlraLioCondensedLight
                    };
                    m_btnsDotGain.Add(btn);
                }
                m_frmPercentsDropDown.InitButtons((AlraLio.UI.Scalable.Control.ScalableButton[])m_btnsDotGain.ToArray(typeof(AlraLio.UI.Scalable.Control.ScalableButton)));
                m_frmPercentsDropDown.Location = new Point(x, y);
                m_frmPercentsDropDown.eButtonClickDelegate += DotGainDropDownButtonClickDelegate;
                m_frmPercentsDropDown.eLoseFocusDelegate += PercentsDropDownFormLoseFocusDelegate;
                m_frmPercentsDropDown.Visible = true;
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        private void OnCTVGraphSetButtonClicked()
        {
            DoCTVGraphSetButtonClicked(m_pnlToolBarTop.GraphSetCTVButtonAbsoluteLocation.X + 7,
                                          m_pnlToolBarTop.GraphSetCTVButtonAbsoluteLocation.Y +
                                          m_pnlToolBarTop.GraphSetCTVButtonHeight);
        }

        /// <summary>
        /// Same percentage list as dot gain, but a click loads the CTV view. Both share
        /// m_btnsDotGain and m_frmPercentsDropDown.
        /// </summary>
        private void DoCTVGraphSetButtonClicked(int x, int y)
        {
            try
            {
                m_frmPercentsDropDown = new FrmButtonCollection();
                m_frmPercentsDropDown.SetWidth(m_pnlToolBarTop.GraphSetMoreButtonWidth);
                int[] sortedTintPercentages = m_toolBarTopModel.TintPercentages;
                Array.Sort(sortedTintPercentages);
                m_btnsDotGain = new ArrayList();
                for (int i = 0; i < m_toolBarTopModel.TintPercentages.Length; i++)
                {
                    BtnGraphDropDown btn = new BtnGraphDropDown
                    {
                        Text = sortedTintPercentages[i].ToString(),
                        AlraLioFontSize = ATSIICore.FontSizeConstants.FONT_SIZE_ATS_MENU_3,
                        AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold,
                        AlraLioFontType = AlraLio.UI.EFontType.AlraLioCondensedLight
                    };
                    m_btnsDotGain.Add(btn);
                }
                m_frmPercentsDropDown.InitButtons((AlraLio.UI.Scalable.Control.ScalableButton[])m_btnsDotGain.ToArray(typeof(AlraLio.UI.Scalable.Control.ScalableButton)));
                m_frmPercentsDropDown.Location = new Point(x, y);
                m_frmPercentsDropDown.eButtonClickDelegate += CTVDropDownButtonClickDelegate;
                m_frmPercentsDropDown.eLoseFocusDelegate += PercentsDropDownFormLoseFocusDelegate;
                m_frmPercentsDropDown.Visible = true;
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        private void OnTrappingGraphSetButtonClicked()
        {
            try
            {
                m_toolBarTopModel.LoadGraphSetViewAndRefreshGraphs(EGraphView.Trapping);
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }
        
        /// <summary>
        /// Prints every page: it goes to the top page and prints it, then pages down while
        /// m_pageInfo allows, printing each page. Nothing happens without an installed printer or a
        /// subscriber to eControlToPrint. The options button is deselected in every case.
        /// </summary>
        private void OnPrintButtonClicked()
        {
            if (!CanPrint())
            {
                return;
            }
            // Captured once, so every page prints the same set of subscribers.
            ControlToPrint fnPrintControl = eControlToPrint;
            try
            {
                OnGoToTopPage();
                PrintOnePage(fnPrintControl);

                while (m_pageInfo.CanPageDown)
                {
                    OnGoToNextPage();
                    PrintOnePage(fnPrintControl);
                }
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
            finally
            {
                m_pnlToolBarTop.SetOptionsButtonSelected = false;
            }
        }

        /// <summary>
        /// For each subscriber, its control is fetched, ePrint and the settings event are raised,
        /// and DoEvents lets pending window messages repaint the control. The control is then
        /// printed scaled to the page.
        /// </summary>
        private void PrintOnePage(Delegate printControl)
        {
            foreach (ControlToPrint oneControlToPrint in printControl.GetInvocationList())
            {
                Control control = oneControlToPrint();

                if (ePrint != null)
                {
                    ePrint();
                }

                OnShowSettingsButtonClicked();
                Application.DoEvents();
                m_controlPrinter.PrintFitToPage(control);
            }
        }
        private bool CanPrint()
        {
            // With no installed printer a message is shown and nothing prints.
            if (PrinterSettings.InstalledPrinters.Count <= 0)
            {
                string strError = m_resources.GetString("INVALID_PRINTER");
                m_shower.PopupMessageBox(strError);
                return false;
            }

            if (eControlToPrint == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the keys on/off dialog and keeps the station button from starting a measurement
        /// meanwhile. On OK, the new key states either go to the live tracker and are saved for the
        /// current side, or are held in a fresh tracker. When sheets exist, they are then written
        /// into all sheets or only the current one in memory, zones are re-initialised, the sheet
        /// is reloaded and the database updated. The updater delegate is registered only for the
        /// dialog's lifetime.
        /// </summary>
        private void OnManageKeysButtonClicked()
        {
            if (!m_toolBarTopModel.AllowManageKeys())
            {
                return;
            }
            var inkWellKeysOnOffUpdaterDelegate = new InkWellKeysOnOffUpdaterDelegate(m_toolBarTopModel.InkWellKeysOnOffUpdater
                .OnInkWellKeysOnOffChanged);
            _stationButtonPushedEnabler.SetEnableStationButtonPushedForMeasurement(false);
            try
            {
                m_shower.HourglassVisible = true;
                var businessLogic = new DlgKeysOnOffBusinessLogic(m_toolBarTopModel.InkWellsTrackerInterface,
                    m_toolBarTopModel.Press, m_toolBarTopModel.ApplyToExistingScansDefaultValue, m_jobSheetInfo);
                var view = new DlgKeysOnOff();
                // The controller wires itself to the view; no reference to it is kept.
                new DlgKeysOnOffController(view, businessLogic, m_shower);
                m_toolBarTopModel.InkWellKeysOnOffUpdater.AddInkWellKeysOnOffUpdaterDelegate(inkWellKeysOnOffUpdaterDelegate);
                bool atLeastOneSheetExists = !m_toolBarTopModel.SheetController.IsEmpty();
                // The future-scans option is only offered when at least one sheet exists.
                view.ApplyChangesToFutureScansVisible = atLeastOneSheetExists;
                m_shower.HourglassVisible = false;
                if (DialogResult.OK == view.ShowDialog())
                {
                    m_shower.HourglassVisible = true;
                    InkWellKeyStatusTracker updatedInkWellKeysStatusTracker;
                    if (businessLogic.ShouldApplyToAllFutureScans)
                    {
                        updatedInkWellKeysStatusTracker = m_toolBarTopModel.InkWellsTrackerInterface.GetInkWellKeyStatusTracker();
                        m_toolBarTopModel.UpdateInkKeyOnOffStatus(m_toolBarTopModel.JobSheetSide,
                            updatedInkWellKeysStatusTracker.GetInkKeyStatus());
                    }
                    else
                    {
                        // A fresh tracker sized to the press's zone count carries the dialog's
                        // unsaved key states without changing the live tracker.
                        updatedInkWellKeysStatusTracker = new InkWellKeyStatusTracker(m_toolBarTopModel.Press.Press.ZoneCount,
                            m_toolBarTopModel.InkWellsTrackerInterface.GetInkWellsInterface());

                        updatedInkWellKeysStatusTracker.SetInkKeyStatus(businessLogic.GetUnsavedInkKeyStatus());
                    }



                    if (atLeastOneSheetExists)
                    {
                        var currentSheet = (Sheet)m_toolBarTopModel.SheetController.GetCurrentElement();
                        if (currentSheet == null)
                        {
                            // Thrown into the catch below, which shows it as an error.
                            throw new NullReferenceException("currentSheet");
                        }
                        if (businessLogic.ShouldApplyToAllExistingScans)
                        {
                            m_toolBarTopModel
                                .UpdateAllSheetsInMemoryOnKeysOnOffStatusChange(updatedInkWellKeysStatusTracker);
                        }
                        else
                        {
                            m_toolBarTopModel.UpdateSheetInMemoryOnKeysOnOffStatusChange(updatedInkWellKeysStatusTracker,
                                currentSheet);
                        }
                        // Zones are re-initialised before the reload, so the reloaded sheet uses
                        // the new key states.
                        m_zoneValidator.ReInitPrintedZones();
                        m_toolBarTopModel.SheetController.ReloadCurrent();

                        if (businessLogic.ShouldApplyToAllExistingScans)
                        {
                            m_toolBarTopModel.UpdateNonCurrentSheetKeysInDb(currentSheet);
                        }

                        m_toolBarTopModel.UpdateCurrentSheetInDBOnKeysOnOffStatusChange(currentSheet);
                    }

                }
            }
            catch (Exception ex)
            {
                m_shower.HourglassVisible = false;
                m_shower.PopupErrorMessageBox(ex);
            }
            finally
            {
                m_shower.HourglassVisible = false;
                m_toolBarTopModel.InkWellKeysOnOffUpdater.RemoveInkWellKeysOnOffUpdaterDelegate(
                    inkWellKeysOnOffUpdaterDelegate);
                _stationButtonPushedEnabler.SetEnableStationButtonPushedForMeasurement(true);
            }
        }

        /// <summary>
        /// The station button is off while the confirmation is open. eExitButtonClicked is raised
        /// only on yes, and the finally block re-enables the button and deselects exit either way.
        /// </summary>
        private void OnExitButtonClicked()
        {
            try
            {
                m_toolBarTopModel.EnableStationButton(false);
                string strQuestion = m_resources.GetString("Are you sure you want to close the application ?");
                bool b = m_shower.PopupYesNoMessageBox(strQuestion, m_resources.GetString("Exit Application"));
                if (b)
                {
                    if (eExitButtonClicked != null)
                    {
                        eExitButtonClicked();
                    }
                }
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
            finally
            {
                m_toolBarTopModel.EnableStationButton(true);
                m_pnlToolBarTop.ExitButtonSelected = false;
            }
        }

        /// <summary>
        /// Called from printControl Delegate, raised event for callers that need notification.
        /// </summary>
        private void OnGoToTopPage()
        {
            // Subscribers move the view to the first page before printing starts.
            if (eGoToTopPage != null)
            {
                eGoToTopPage();
            }
        }

        private void OnGoToNextPage()
        {
            if (eGoToNextPage != null)
            {
                eGoToNextPage();
            }
        }

        /// <summary>
        /// The clicked button's index picks the percentage, and the percentage form closes
        /// afterwards.
        /// </summary>
        private void DotGainDropDownButtonClickDelegate(object sender, EventArgs e)
        {
            int i = m_btnsDotGain.IndexOf(sender);
            m_toolBarTopModel.LoadGraphSetViewAndRefreshGraphs(EGraphView.DotGain, new[]{m_toolBarTopModel.TintPercentages[i]});
            m_frmPercentsDropDown.Close();
        }

        private void CTVDropDownButtonClickDelegate(object sender, EventArgs e)
        {
            int i = m_btnsDotGain.IndexOf(sender);
            m_toolBarTopModel.LoadGraphSetViewAndRefreshGraphs(EGraphView.CTV, new[] { m_toolBarTopModel.TintPercentages[i] });
            m_frmPercentsDropDown.Close();
        }

        /// <summary>
        /// Dot gain and CTV entries open the percentage list beside the clicked entry and unhook
        /// the More form's lose-focus handler so it stays open. Any other entry loads its view and
        /// closes the form.
        /// </summary>
        private void MoreDropDownButtonClickDelegate(object sender, EventArgs e)
        {
            int i = m_btnsMore.IndexOf(sender);
            EGraphView eGraphView = m_toolBarTopModel.MoreViewCollection[i];
            if (eGraphView == EGraphView.CTV)
            {
                //don't close dropdown form
                m_frmDropDown.eLoseFocusDelegate -= DropDownFormLoseFocusDelegate;

                //calculate position for new dropdown form
                var dropDownFormX = m_frmDropDown.Location.X;
                // The cast requires the CTV entry to be a BtnSCTV. The new list opens at the More
                // form's X and at the clicked button's Y offset within that form.
                var dropDownFormY = m_frmDropDown.Location.Y + ((BtnSCTV)sender).Location.Y;
                DoCTVGraphSetButtonClicked(dropDownFormX, dropDownFormY);
            }
            else if (eGraphView == EGraphView.DotGain)
            {
                //don't close dropdown form
                m_frmDropDown.eLoseFocusDelegate -= DropDownFormLoseFocusDelegate;

                //calculate position for new dropdown form
                var dropDownFormX = m_frmDropDown.Location.X;
                // The dot-gain entry must be a BtnTVI.
                var dropDownFormY = m_frmDropDown.Location.Y + ((BtnTVI)sender).Location.Y;
                DoDotGainGraphSetButtonClicked(dropDownFormX, dropDownFormY);
            }
            else
            {
                m_toolBarTopModel.LoadGraphSetViewAndRefreshGraphs(eGraphView);
                m_frmDropDown.Close();
            }

        }

        private void DropDownFormLoseFocusDelegate()
        {
            m_frmDropDown.Close();
            RefreshDialogButtons();
        }

        /// <summary>
        /// Closing the percentage list also closes a More form left open and re-hooks its
        /// lose-focus handler. The null check covers a list opened straight from the dot-gain or
        /// CTV button before any More form existed.
        /// </summary>
        private void PercentsDropDownFormLoseFocusDelegate()
        {
            m_frmPercentsDropDown.Close();
            if (m_frmDropDown != null)
            {
                m_frmDropDown.Close();
                m_frmDropDown.eLoseFocusDelegate += DropDownFormLoseFocusDelegate;
            }
            RefreshDialogButtons();
        }

        private void OnClosedLoopButtonClicked()
        {
            //Toggle closed loop flag
            m_toolBarTopModel.ToggleClosedLoop();
            // The refresh updates the closed-loop option's selected state through
            // InitClosedLoopButton.
            RefreshDialogButtons();
        }

        /// <summary>
        /// Opens the tutorial menu with each entry marked as already launched or not. The menu's
        /// right edge lines up with the help button's right edge, just below it. Example: a button
        /// at X 900 with width 40 and a 300-wide menu give X 640.
        /// </summary>
        private void LaunchVideoTutorialOptionsDialog()
        {
            m_frmVideoTutorial = new FrmVideoTutorials
            {LaunchLaserVideoSelected = _videoTutorialLauncher.IsVideoTutorialLaunced(EVideoHelp.eAutoFindLaser),
             LaunchSpotMeasurementVideoSelected = _videoTutorialLauncher.IsVideoTutorialLaunced(EVideoHelp.eSpotMeasurement),
             LaunchSkewVideoSelected = _videoTutorialLauncher.IsVideoTutorialLaunced(EVideoHelp.eSkew)};
            m_frmVideoTutorial.LostFocusEvent += OnVideoTutorialLostFocus;
            m_frmVideoTutorial.TraditionalHelpEvent += LaunchHelpDialog;
            m_frmVideoTutorial.LaserVideoEvent += () => OnLaunchVideoTutorial(EVideoHelp.eAutoFindLaser);
            m_frmVideoTutorial.SkewVideoEvent += () => OnLaunchVideoTutorial(EVideoHelp.eSkew);
            m_frmVideoTutorial.SpotVideoEvent += () => OnLaunchVideoTutorial(EVideoHelp.eSpotMeasurement);
            m_frmVideoTutorial.Visible = true;
            m_frmVideoTutorial.Location = new Point(m_pnlToolBarTop.HelpButtonAbsoluteLocation.X + m_pnlToolBarTop.HelpButtonSize.Width - m_frmVideoTutorial.Width,
                                            m_pnlToolBarTop.HelpButtonAbsoluteLocation.Y + m_pnlToolBarTop.HelpButtonSize.Height);
            m_pnlToolBarTop.HelpSelected = false;
        }

        private void LaunchHelpDialog()
        {
            try
            {
                m_helpEvent.DisplayHelpDialog();
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        private void OnLaunchVideoTutorial(EVideoHelp videoHelpType)
        {
            try
            {
                _videoTutorialLauncher.DisplayTutorialVideo(videoHelpType);
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        private void OnVideoTutorialLostFocus()
        {
            m_frmVideoTutorial?.Close();
        }

        private void OnOptionsButtonClicked()
        {

            // Options depend on state. Manage keys and print need a job, sheet report also needs a
            // current sheet, and CM shows only outside continuous monitoring on perfecting jobs.
            m_frmOptionsTopBar = new FrmOptionsTopBar
            {CLCVisible = m_toolBarTopModel.IsCLCAvailable(), ManageKeysEnabled = m_bIsJobLoaded, SheetReportEnabled = m_bIsJobLoaded && m_toolBarTopModel.CurrentSheetNumber > 0,
            PrintButtonEnabled = m_bIsJobLoaded, CMVisible = ApplicationOptions.ApplicationType != EApplicationType.eCONTINUOUS_MONITORING && m_toolBarTopModel.IsPerfecting(),
            CMSelected = m_toolBarTopModel.CMEnabled};
            bool customScanVisible = m_toolBarTopModel.IsCustomTargetScanVisible;
            m_frmOptionsTopBar.IsScanCustomTargetVisible = customScanVisible;
            if (customScanVisible)
            {
                m_frmOptionsTopBar.IsScanCustomTargetEnabled = m_toolBarTopModel.IsCustomTargetScanEnabled;
            }

            // The dynamic and SCCA toggles show only for a loaded job on a G7 side and start from
            // the ini settings.
            if (m_job != null)
            {
                if (m_job.CurrentSideStandardType == EStandardType.G7)
                {
                    m_frmOptionsTopBar.SetDynamicG7BtnVisible(true);
                    m_frmOptionsTopBar.SetDynamicG7BtnState(ATSIIAppsHelper.GetATS2IniFile().GetDynamicG7());
                    m_frmOptionsTopBar.SetSCCABtnVisible(true);
                    m_frmOptionsTopBar.SetSCCABtnState(ATSIIAppsHelper.GetATS2IniFile().GetSCCA());
                }
                else
                {
                    m_frmOptionsTopBar.SetDynamicG7BtnVisible(false);
                    m_frmOptionsTopBar.SetSCCABtnVisible(false);
                }
            }
            else
            {
                m_frmOptionsTopBar.SetDynamicG7BtnVisible(false);
                m_frmOptionsTopBar.SetSCCABtnVisible(false);
            }
            m_frmOptionsTopBar.eSheetReportButtonClicked += OnSheetReportButtonClicked;
            m_frmOptionsTopBar.eManageKeyButtonClickEvent += OnManageKeysButtonClicked;
            m_frmOptionsTopBar.PrintButtonClicked += OnPrintButtonClicked;
            m_frmOptionsTopBar.InfoButtonClicked += OnInfoButtonClicked;
            m_frmOptionsTopBar.eLoseFocusDelegate += PrintOptionsFormLoseFocus;
            m_frmOptionsTopBar.CLCExecute += OnCLCExecute;
            m_frmOptionsTopBar.eCMEvent += OnCMChangeEvent;
            m_frmOptionsTopBar.CustomTargetButtonClicked += OnCustomTargetButtonClicked;
            m_frmOptionsTopBar.NetProfilerButtonClicked += OnNetProfilerButtonClicked;
            m_frmOptionsTopBar.DynamicG7ButtonClicked += OnDynamicG7ButtonClicked;
            m_frmOptionsTopBar.SCCAButtonClicked += OnSCCAButtonClicked;
            
            m_frmOptionsTopBar.Visible = true;
            // Centred under the options button: a centre X of 500 and a form width of 200 give X
            // 400. Y is the options control's Y plus the panel's Y plus 4.
            m_frmOptionsTopBar.Location = new Point(m_pnlToolBarTop.GetOptionsButtonCenterLocationPosX() - (int)(m_frmOptionsTopBar.Width / 2.0),
                                                    m_pnlToolBarTop.GetOptionsControlPosY() + m_pnlToolBarTop.Location.Y + 4);
            m_pnlToolBarTop.SetOptionsButtonSelected = false;
        }

        private void OnSheetReportButtonClicked()
        {
            // The station button cannot trigger a measurement while the modal report is open. The
            // finally block restores it even when Show throws.
            _stationButtonPushedEnabler.SetEnableStationButtonPushedForMeasurement(false);
            try
            {
                m_sheetReportShower.Show(m_pnlToolBarTop, m_toolBarTopModel.JobInfo, m_toolBarTopModel.IsSheetFront);
            }
            finally
            {
                _stationButtonPushedEnabler.SetEnableStationButtonPushedForMeasurement(true);
            }
        }

        private void OnCLCExecute()
        {
            try
            {
                _clcProcess.CLCExecute();
            }
            catch (Exception exception)
            {
                m_shower.PopupErrorMessageBox(exception);
            }
        }

        private void PrintOptionsFormLoseFocus()
        {
            m_frmOptionsTopBar.Close();
        }

        private void OnHelpButtonClicked()
        {
            try
            {
                if (m_toolBarTopModel.IsVideoTutorialsAvailable())
                {
                    LaunchVideoTutorialOptionsDialog();
                }
                else
                {
                    LaunchHelpDialog();
                }
            }
            catch (Exception exception)
            {
                m_shower.PopupErrorMessageBox(exception);
            }
            finally
            {
                m_pnlToolBarTop.HelpSelected = false;
            }

        }

        private void OnInfoButtonClicked()
        {
            // Same station-button guard as the sheet report, around the modal about box.
            _stationButtonPushedEnabler.SetEnableStationButtonPushedForMeasurement(false);
            try
            {
                m_dlgAboutBox.ShowDialog(m_pnlToolBarTop);
            }
            finally
            {
                _stationButtonPushedEnabler.SetEnableStationButtonPushedForMeasurement(true);
            }
        }

        private void OnCMChangeEvent()
        {
            try
            {
                bool bCmEnabled = m_frmOptionsTopBar.CMSelected;
                m_toolBarTopModel.CMEnabled = bCmEnabled;
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }
        private void OnCustomTargetButtonClicked()
        {
            _stationButtonPushedEnabler.SetEnableStationButtonPushedForMeasurement(false);
            try
            {
                _customChartLauncher.Launch(m_pnlToolBarTop, m_toolBarTopModel.IsCustomTargetMeasurementEnabled);
            }
            finally
            {
                _stationButtonPushedEnabler.SetEnableStationButtonPushedForMeasurement(true);
            }
        }
        private void OnNetProfilerButtonClicked()
        {
            //ask if user wants to start NetProfiler scan, on anything but yes just exit
            bool bDoScan = m_shower.PopupOkCancelMessageBoxWithTitle(m_resources.GetString("PositionNetProfilerCard"), "NetProfiler");
            // Anything but OK cancels without scanning.
            if (!bDoScan)
                return;

            string measurementResult = m_toolBarTopModel.NetProfilerScan();
            // Only the exact string "SUCCESS" counts as success. Any other result is inserted into
            // the localized error text.
            if (measurementResult == "SUCCESS")
            {
                m_shower.PopupMessageBoxWithTitle(m_resources.GetString("NetProfilerSuccess"), "NetProfiler");
            }
            else
            {
                var errorString = m_resources.GetString("NetProfiler ERROR: {0}.");
                m_shower.PopupMessageBoxWithTitle(String.Format(errorString, measurementResult), "NetProfiler");
            }

        }

        /// <summary>
        /// Applies the toggle from the options form, which is closed first. Nothing happens without
        /// a job or a current sheet. When the current sheet lacks the patches dynamic mode needs, a
        /// message is shown and the static targets are restored. Otherwise the chosen mode is
        /// applied, the G7 status is marked for recomputation, and graphs and buttons are
        /// refreshed.
        /// </summary>
        private void OnDynamicG7ButtonClicked()
        {
            m_frmOptionsTopBar.Close();
            if (m_job == null)
                return;
            if (m_toolBarTopModel.CurrentSheetNumber < 1)
                return;
            if (!MeasuredColorbarHasDynamicG7Patches())
            {
                m_shower.PopupMessageBoxWithTitle(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("DynamicG7MissingDataError"), string.Empty);
                SetTargetsForStaticG7Mode(false);
                return;
            }
            if (m_frmOptionsTopBar.GetDynamicG7BtnState())
            {
                SetTargetsForDynamicG7Mode();
            }
            else
            {
                SetTargetsForStaticG7Mode();
            }
            m_isRefreshG7SummaryBtn = true;
            JobContainer.GetInstance().TarTolsLogic.UpdateUIGraphs();
            RefreshDialogButtons();
        }

        /// <summary>
        /// Toggles SCCA for the current sheet. Turning it off restores the saved targets and writes
        /// false to the ini setting; turning it on writes whether the correction succeeded.
        /// Substrate-comp jobs with paper info are refused with a message whatever the current
        /// state.
        /// </summary>
        private void OnSCCAButtonClicked()
        {
            m_frmOptionsTopBar.Close();
            if (m_job == null)
                return;
            if (m_toolBarTopModel.CurrentSheetNumber < 1)
                return;
            if (m_job.IsG7SubstrateCompJob == true && true == m_job.IsCapricornPaperInfoAvailable())
            {
                m_shower.PopupErrorMessageBox(m_resources.GetString("SCCACannotBeTurnedOff"), string.Empty);
                return;
            }
            if (ATSIIAppsHelper.GetATS2IniFile().GetSCCA())
            {
                SetTargetsForSCCAOffMode();
                ATSIIAppsHelper.GetATS2IniFile().SetSCCA(false);
            }
            else
            {
                bool sccaDone = SetTargetsForSCCAOnMode();
                ATSIIAppsHelper.GetATS2IniFile().SetSCCA(sccaDone);
            }
            m_isRefreshG7SummaryBtn = true;
            JobContainer.GetInstance().TarTolsLogic.UpdateUIGraphs();
            RefreshDialogButtons();
        }

        /// <summary>
        /// Checks the current sheet (index CurrentSheetNumber - 1) for non-dud eMULTI3COLOR and
        /// eOVERTONE patches; both must be present. Any exception, such as no sheet at that index,
        /// returns false.
        /// </summary>
        public bool MeasuredColorbarHasDynamicG7Patches()
        {
            bool hasScm = false;
            bool hasHc = false;
            try
            {
                ColorBar.MeasuredColorBarSegment[] segments = JobContainer.GetInstance().SheetsModel.GetSheet(m_toolBarTopModel.CurrentSheetNumber - 1).GetAllZones();
                for (int i = 0; i < segments.Length; i++)
                {
                    for (int p = 0; p < segments[i].Count; p++)
                    {
                        if (segments[i][p].IsDud == false)
                        {
                            if (segments[i][p].GetTPatchSignature().PatchType == ColorBar.EPatchType.eMULTI3COLOR)
                            {
                                hasScm = true;
                            }
                            if (segments[i][p].GetTPatchSignature().PatchType == ColorBar.EPatchType.eOVERTONE)
                            {
                                hasHc = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
            // & on two bools gives the same result as && here, since every patch has already been
            // checked.
            return hasScm & hasHc;
        }
        /// <summary>
        /// Rewrites G7 targets from the current sheet. It returns early when the shown side has no
        /// sheets or no sheet is current. Otherwise it starts from the static targets and runs the
        /// pass/fail check, restoring static targets if that throws. The L, a, b and density v of
        /// all non-dud eMULTI3COLOR patches are averaged. Every colour with N (or KN) and L targets
        /// then gets a new N (or KN) target from the averaged L, keeping its tolerances; tints of
        /// 25, 50 or 75 first get fixed G7Data L, a, b targets with zero tolerances.
        /// </summary>
        public void SetTargetsForDynamicG7Mode()
        {
            // Cleared on entry, so even the early return below counts as handling the pending
            // refresh.
            m_isRefreshG7Dynamic = false;
            if(m_job.GetSheetsModelVisitor().GetSheets(m_job.IsSheetFront()).Count < 1 || m_toolBarTopModel.CurrentSheetNumber < 1)
            {
                return;
            }
            // Starting from the saved static targets keeps each dynamic run from building on the
            // previous one.
            SetTargetsForStaticG7Mode();
            try
            {
                m_isCurrentDynamicG7 = true;
                ATSIIAppsHelper.GetATS2IniFile().SetDynamicG7(true);
                // Run only to see whether the data supports a G7 pass/fail; a throw reverts to
                // static targets.
                FrmG7Summary.GetPassFailInfo(JobContainer.GetInstance().GetJobDefinition(),
                    _pressToolOptionsFromINIFile, m_toolBarTopModel.CurrentSheetNumber, m_paperTarget);
            }
            catch
            {
                SetTargetsForStaticG7Mode();
                return;
            }
            TarTolsWrapper tarTols = m_job.GetTarTolsWrapper();
            ATSIICore.Targets.TargetColor[] targetColors = m_job.GetTargetColors();
            DeviceMeasurementCondition illuminant = m_job.ColorimetricMeasurementCondition;

            ColorBar.MeasuredColorBarSegment[] segments = JobContainer.GetInstance().SheetsModel.GetSheet(
                m_toolBarTopModel.CurrentSheetNumber - 1).GetAllZones();
            // Sums over eMULTI3COLOR patches. Only the averaged L feeds the target updates below.
            double measuredL = 0, measuredA = 0, measuredB = 0, overtoneMeasuredDensity = 0;
            int scmCount = 0;
            try
            {
                //  Scan for the SCM patches
                for (int i = 0; i < segments.Length; i++)
                {
                    for (int j = 0; j < segments[i].Count; j++)
                    {
                        if (segments[i][j].IsDud == false)
                        {
                            if (segments[i][j].GetTPatchSignature().PatchType == ColorBar.EPatchType.eMULTI3COLOR)
                            {
                                measuredL = measuredL + segments[i][j].MeasuredColorData.GetLab().L;
                                measuredA = measuredA + segments[i][j].MeasuredColorData.GetLab().a;
                                measuredB = measuredB + segments[i][j].MeasuredColorData.GetLab().b;
                                overtoneMeasuredDensity = overtoneMeasuredDensity + segments[i][j].MeasuredColorData.GetDensity().v;
                                scmCount++;
                            }
                        }
                    }
                }

                //  Bail if no SCMs were found
                if (scmCount < 1)
                {
                    // With no such patches, static targets are restored and nothing is rewritten.
                    SetTargetsForStaticG7Mode();
                    return;
                }

                //  Average the SCM measurement values
                measuredL = measuredL / scmCount;
                // Example: two patches with L 50 and 54 average to 52.
                measuredA = measuredA / scmCount;
                measuredB = measuredB / scmCount;
                overtoneMeasuredDensity = overtoneMeasuredDensity / scmCount;
            }
            catch
            {
                //  Something went wrong
                SetTargetsForStaticG7Mode();
            }

            ATSIICore.EAttributeType overtoneGroundLAttribute = ATSIICore.EAttributeType.eTransL;
            ATSIICore.EAttributeType overtoneAGroundAAttribute = ATSIICore.EAttributeType.eTransA;
            ATSIICore.EAttributeType overtoneBGroundBAttribute = ATSIICore.EAttributeType.eTransB;
            ATSIICore.EAttributeType overtoneGroundNAttribute = ATSIICore.EAttributeType.eTransN;
            ATSIICore.EAttributeType overtoneGroundKNAttribute = ATSIICore.EAttributeType.eTransKN;

            //  Map out the ND values from the measured L* at the current spine distance for an SCM patch of the same percent for each ink color
            DynamicG7 dynamicG7 = new DynamicG7();

            foreach (TargetColor target in targetColors)
            {
                // One of the targetColors may not have HC or undertone set, so check before calling GetTarTol.
                string colorName = target.GetColorName();
                string colorGroupName = target.GetColorGroupName();

                // Colours lacking an N or L target are skipped rather than calling GetTarTol on a
                // missing entry.
                if (tarTols.HasTarTol(colorName, overtoneGroundNAttribute) == true
                    && tarTols.HasTarTol(colorName, overtoneGroundLAttribute) == true)
                {
                    TarTol existing = tarTols.GetTarTol(colorName, overtoneGroundNAttribute, m_job.IsSheetFront());
                    double existingN = existing.GetTarget(0, illuminant);
                    double actionTolerance = existing.GetActionToleranceMax(illuminant);
                    double controlTolerance = existing.GetControlToleranceMax(illuminant);
                    double existingL = tarTols.GetTarTol(colorName, overtoneGroundLAttribute, m_job.IsSheetFront()).GetTarget(0, illuminant);

                    // Only colours supporting a first tint percent are snapped. Tints 25, 50 and
                    // 75 take the fixed HC, HR and SC Lab values from G7Data with zero tolerances,
                    // and that L feeds the N below; other tints keep their stored L.
                    if(target.SupportsTintPercent1 == true)
                    {
                        if(target.TintPercent1 == 25)
                        {
                            existingL = G7Data.HCTarget.L;
                            tarTols.UpdateExistingTarTol(target.ColorName, overtoneGroundLAttribute, G7Data.HCTarget.L, 0, 0, m_job.IsSheetFront(), illuminant);
                            tarTols.UpdateExistingTarTol(target.ColorName, overtoneAGroundAAttribute, G7Data.HCTarget.a, 0, 0, m_job.IsSheetFront(), illuminant);
                            tarTols.UpdateExistingTarTol(target.ColorName, overtoneBGroundBAttribute, G7Data.HCTarget.b, 0, 0, m_job.IsSheetFront(), illuminant);
                        }
                        else if(target.TintPercent1 == 50)
                        {
                            existingL = G7Data.HRTarget.L;
                            tarTols.UpdateExistingTarTol(target.ColorName, overtoneGroundLAttribute, G7Data.HRTarget.L, 0, 0, m_job.IsSheetFront(), illuminant);
                            tarTols.UpdateExistingTarTol(target.ColorName, overtoneAGroundAAttribute, G7Data.HRTarget.a, 0, 0, m_job.IsSheetFront(), illuminant);
                            tarTols.UpdateExistingTarTol(target.ColorName, overtoneBGroundBAttribute, G7Data.HRTarget.b, 0, 0, m_job.IsSheetFront(), illuminant);
                        }
                        else if(target.TintPercent1 == 75)
                        {
                            existingL = G7Data.SCTarget.L;
                            tarTols.UpdateExistingTarTol(target.ColorName, overtoneGroundLAttribute, G7Data.SCTarget.L, 0, 0, m_job.IsSheetFront(), illuminant);
                            tarTols.UpdateExistingTarTol(target.ColorName, overtoneAGroundAAttribute, G7Data.SCTarget.a, 0, 0, m_job.IsSheetFront(), illuminant);
                            tarTols.UpdateExistingTarTol(target.ColorName, overtoneBGroundBAttribute, G7Data.SCTarget.b, 0, 0, m_job.IsSheetFront(), illuminant);
                        }
                    }

                    // The new N target comes from the averaged measured L and the colour's target
                    // L. The action and control tolerances read above are kept.
                    existingN = dynamicG7.GetTargetNDFromTargetLValue(measuredL, existingL);
                    tarTols.UpdateExistingTarTol(target.ColorName, overtoneGroundNAttribute, existingN, actionTolerance, controlTolerance, m_job.IsSheetFront(), illuminant);
                }

                // KN targets follow the same steps with the K25, K50 and K75 values from G7Data.
                if (tarTols.HasTarTol(colorName, overtoneGroundKNAttribute) == true
                    && tarTols.HasTarTol(colorName, overtoneGroundLAttribute) == true)
                {
                    TarTol existing = tarTols.GetTarTol(colorName, overtoneGroundKNAttribute, m_job.IsSheetFront());
                    double existingN = existing.GetTarget(0, illuminant);
                    double existingActionToleranceN = existing.GetActionToleranceMax(illuminant);
                    double existingControlToleranceN = existing.GetControlToleranceMax(illuminant);
                    double existingL = tarTols.GetTarTol(colorName, overtoneGroundLAttribute, m_job.IsSheetFront()).GetTarget(0, illuminant);

                    if(target.SupportsTintPercent1 == true)
                    {
                        if(target.TintPercent1 == 25)
                        {
                            existingL = G7Data.K25Target.L;
                            tarTols.UpdateExistingTarTol(target.ColorName, overtoneGroundLAttribute, G7Data.K25Target.L, 0, 0, m_job.IsSheetFront(), illuminant);
                            tarTols.UpdateExistingTarTol(target.ColorName, overtoneAGroundAAttribute, G7Data.K25Target.a, 0, 0, m_job.IsSheetFront(), illuminant);
                            tarTols.UpdateExistingTarTol(target.ColorName, overtoneBGroundBAttribute, G7Data.K25Target.b, 0, 0, m_job.IsSheetFront(), illuminant);
                        }
                        else if(target.TintPercent1 == 50)
                        {
                            existingL = G7Data.K50Target.L;
                            tarTols.UpdateExistingTarTol(target.ColorName, overtoneGroundLAttribute, G7Data.K50Target.L, 0, 0, m_job.IsSheetFront(), illuminant);
                            tarTols.UpdateExistingTarTol(target.ColorName, overtoneAGroundAAttribute, G7Data.K50Target.a, 0, 0, m_job.IsSheetFront(), illuminant);
                            tarTols.UpdateExistingTarTol(target.ColorName, overtoneBGroundBAttribute, G7Data.K50Target.b, 0, 0, m_job.IsSheetFront(), illuminant);
                        }
                        else if(target.TintPercent1 == 75)
                        {
                            existingL = G7Data.K75Target.L;
                            tarTols.UpdateExistingTarTol(target.ColorName, overtoneGroundLAttribute, G7Data.K75Target.L, 0, 0, m_job.IsSheetFront(), illuminant);
                            tarTols.UpdateExistingTarTol(target.ColorName, overtoneAGroundAAttribute, G7Data.K75Target.a, 0, 0, m_job.IsSheetFront(), illuminant);
                            tarTols.UpdateExistingTarTol(target.ColorName, overtoneBGroundBAttribute, G7Data.K75Target.b, 0, 0, m_job.IsSheetFront(), illuminant);
                        }
                    }

                    existingN = dynamicG7.GetTargetNDFromTargetLValue(measuredL, existingL);
                    tarTols.UpdateExistingTarTol(target.ColorName, overtoneGroundKNAttribute, existingN, existingActionToleranceN, existingControlToleranceN, m_job.IsSheetFront(), illuminant);
                }
            }
            ATSIIAppsHelper.GetATS2IniFile().SetDynamicG7(true);
            m_isCurrentDynamicG7 = true;
        }

        /// <summary>
        /// Writes the saved static targets of the shown side back into the job, keeping the
        /// tolerances each attribute has now. It records static mode in the ini file and in
        /// m_isCurrentDynamicG7; with no saved targets, only the mode is recorded.
        /// </summary>
        public void SetTargetsForStaticG7Mode(bool reloadSheet = true)
        {
            m_isRefreshG7Dynamic = false;
            TarTolsWrapper tarTols = m_job.GetTarTolsWrapper();
            ATSIICore.Targets.TargetColor[] targetColors = m_job.GetTargetColors();
            DeviceMeasurementCondition measureCondition = m_job.ColorimetricMeasurementCondition;
            if (_savedTargets.Count > 0)
            {
                // Only entries saved for the side shown are written back.
                foreach(ColorAttributeTarget target in _savedTargets.Where(t => t.front == m_job.IsSheetFront()))
                {
                    TarTol existing = tarTols.GetTarTol(target.colorName, target.attr, m_job.IsSheetFront());
                    double existingTarget = target.target;
                    double actionTolerance = existing.GetActionToleranceMax(measureCondition);
                    double controlTolerance = existing.GetControlToleranceMax(measureCondition);
                    TarTolData data = new TarTolData(actionTolerance, controlTolerance, existingTarget, measureCondition);
                    tarTols.UpdateExistingTarTol(target.colorName, target.attr, existingTarget,
                                                actionTolerance, controlTolerance, m_job.IsSheetFront(), measureCondition);
                }
            }
            ATSIIAppsHelper.GetATS2IniFile().SetDynamicG7(false);
            m_isCurrentDynamicG7 = false;
        }

        private void SaveStaticG7Targets()
        {
            // Earlier entries are cleared, so a new job's saved list holds only its own targets.
            if(_savedTargets.Count > 0)
            {
                _savedTargets.Clear();
            }
            TarTolsWrapper tarTols = m_job.GetTarTolsWrapper();
            DeviceMeasurementCondition measureCondition = m_job.ColorimetricMeasurementCondition;
            ATSIICore.EAttributeType hcGroundLAttribute = ATSIICore.EAttributeType.eTransL;
            ATSIICore.EAttributeType hcGroundAAttribute = ATSIICore.EAttributeType.eTransA;
            ATSIICore.EAttributeType hcGroundBAttribute = ATSIICore.EAttributeType.eTransB;
            ATSIICore.EAttributeType overtoneGroundNAttribute = ATSIICore.EAttributeType.eTransN;
            ATSIICore.EAttributeType overtoneGroundKNAttribute = ATSIICore.EAttributeType.eTransKN;

            // Each side's targets, by the side: the back's colours are named for the back side.
            foreach (bool bFront in SidesOfJob())
            foreach(ATSIICore.Targets.TargetColor target in TargetColorsOfSide(bFront))
            {
                // One of the targetColors may not have HC or undertone set, so check before calling GetTarTol.
                string colorName = target.GetColorName();
                string colorGroupName = target.GetColorGroupName();

                // For each side and colour, N, KN and the L, a, b trio are each saved when their
                // targets exist. L, a and b are saved only as a complete set.
                if (tarTols.GetTarTol(colorName, overtoneGroundNAttribute, bFront) != null && tarTols.GetTarTol(colorName, hcGroundLAttribute, bFront) != null )
                {
                    // Store ND proportional to L star.
                    double nTarget = tarTols.GetTarTol(colorName, overtoneGroundNAttribute, bFront).GetTarget(0, measureCondition);
                    _savedTargets.Add(new ColorAttributeTarget(colorName, overtoneGroundNAttribute, nTarget, bFront));
                }
                if (tarTols.GetTarTol(colorName, overtoneGroundKNAttribute, bFront) != null )
                {
                    // Store ND proportional to L star.
                    double knTarget = tarTols.GetTarTol(colorName, overtoneGroundKNAttribute, bFront).GetTarget(0, measureCondition);
                    _savedTargets.Add(new ColorAttributeTarget(colorName, overtoneGroundKNAttribute, knTarget, bFront));
                }
                if (tarTols.GetTarTol(colorName, hcGroundLAttribute, bFront) != null && tarTols.GetTarTol(colorName, hcGroundAAttribute, bFront) != null && tarTols.GetTarTol(colorName, hcGroundBAttribute, bFront) != null)
                {
                    double hcLTarget = tarTols.GetTarTol(colorName, hcGroundLAttribute, bFront).GetTarget(0, measureCondition);
                    double hcATarget = tarTols.GetTarTol(colorName, hcGroundAAttribute, bFront).GetTarget(0, measureCondition);
                    double hcBTarget = tarTols.GetTarTol(colorName, hcGroundBAttribute, bFront).GetTarget(0, measureCondition);
                    _savedTargets.Add(new ColorAttributeTarget(colorName, hcGroundLAttribute, hcLTarget, bFront));
                    _savedTargets.Add(new ColorAttributeTarget(colorName, hcGroundAAttribute, hcATarget, bFront));
                    _savedTargets.Add(new ColorAttributeTarget(colorName, hcGroundBAttribute, hcBTarget, bFront));
                }
                if (tarTols.GetTarTol(colorName, overtoneGroundNAttribute, bFront) != null)
                {
                    double overtoneTarget = tarTols.GetTarTol(colorName, overtoneGroundNAttribute, bFront).GetTarget(0, measureCondition);
                    _savedTargets.Add(new ColorAttributeTarget(colorName, overtoneGroundNAttribute, overtoneTarget, bFront));
                }
            }
        }
        
        /// <summary>
        /// Saves the original paper, ink and non-solid targets that are restored when SCCA is turned off
        /// </summary>
        private bool SaveSCCATargets()
        {
            // Needs a loaded job, which OnJobLoaded provides by setting the flag before calling.
            // For each side it saves the paper's L, a, b and eActionToleranceD targets and the L,
            // a, b of every used ink and every non-solid target. GetTarTol is called without a
            // null check, so each of these must have a target.
            if(m_bIsJobLoaded == false)
                return false;
            DeviceMeasurementCondition eCondition = m_job.ColorimetricMeasurementCondition;
            TarTolsWrapper pTTolsWrapper = m_job.GetTarTolsWrapper();

            EAttributeType[] Attributes = new EAttributeType[] { EAttributeType.eTransL,
                                EAttributeType.eTransA,
                                EAttributeType.eTransB,EAttributeType.eActionToleranceD};
            _savedSCCATargets.Clear();
            double dSavedTarget;
            // Each side's targets, by the side: the back's colours are named for the back side.
            foreach (bool bIsFront in SidesOfJob())
            {
            Ink[] inkWells = m_job.GetInkWellsInterface(bIsFront).GetAllUsedInks();
            string szPaperName = m_job.GetPaper(bIsFront).GetColorName();
            // Four attributes are saved for the paper, including eActionToleranceD. The loops
            // below take only the first three: L, a and b.
            for (int i = 0; i < 4; i++)
            {
                dSavedTarget = pTTolsWrapper.GetTarTol(szPaperName, Attributes[i], bIsFront).GetTarget(0, eCondition);
                _savedSCCATargets.Add(new ColorAttributeTarget(szPaperName, Attributes[i], dSavedTarget, bIsFront));
            }
            foreach (Ink ik in inkWells)
            {
                for (int i = 0; i < 3; i++)
                {
                    dSavedTarget = pTTolsWrapper.GetTarTol(ik.InkUniqueName, Attributes[i], bIsFront).GetTarget(0, eCondition);
                    _savedSCCATargets.Add(new ColorAttributeTarget(ik.InkUniqueName, Attributes[i], dSavedTarget, bIsFront));
                }
            }

            // On perfecting jobs, TargetColorsOfSide gives the back side its own colour names.
            var hcTargets = TargetColorsOfSide(bIsFront).Where(t => t.ColorType == ColorBar.EPatchType.eNON_SOLID);

            foreach (TargetColor TargetHc in hcTargets)
            {
                for (int i = 0; i < 3; i++)
                {
                    dSavedTarget = pTTolsWrapper.GetTarTol(TargetHc.GetColorName(), Attributes[i], bIsFront).GetTarget(0, eCondition);
                    _savedSCCATargets.Add(new ColorAttributeTarget(TargetHc.GetColorName(), Attributes[i], dSavedTarget, bIsFront));
                }
            }
            }

            return true;

        }

        /// <summary>The job's sides: front and back of a perfecting job, else the side shown.</summary>
        private bool[] SidesOfJob()
        {
            // On perfecting jobs the front comes first, then the back; otherwise only the side
            // currently shown is returned.
            return m_job.IsPerfecting() ? new[] { true, false } : new[] { m_job.IsSheetFront() };
        }

        /// <summary>The distinct target colours of a side.</summary>
        private IEnumerable<TargetColor> TargetColorsOfSide(bool bFront)
        {
            // On perfecting jobs the side's colour map may hold null and repeated entries. These
            // are dropped so each colour is saved once.
            return m_job.IsPerfecting() ? ((JobPerfecting)m_job).GetTargetColorMap(bFront).Values.Where(t => t != null).Distinct() : m_job.GetTargetColors();
        }

        /// <summary>
        /// On SCCA action mode, the colors will be corrected against the current resting paper
        /// </summary>
        private bool SetTargetsForSCCAOnMode()
        {
            // Corrects targets of the shown side for the measured paper. It needs a job and a
            // current sheet, and first restores the saved originals so corrections never compound.
            // Measured paper comes from the first sheet's non-dud eMULTI3COLOR patches. The paper
            // target becomes their average, and its brightness target the brightness of their
            // average reflectance. Every used ink and non-solid target is then mapped in XYZ
            // against the darkest solid or overtone. Returns true and sets the ini setting on
            // success.
            if (m_bIsJobLoaded == false)
                return false;
            if(m_toolBarTopModel.CurrentSheetNumber < 1)
                return false;
            SetTargetsForSCCAOffMode();

            DeviceMeasurementCondition eCondition = m_job.ColorimetricMeasurementCondition;
            TargetColor pPaperTarget = m_job.GetPaper(m_job.IsSheetFront());
            ColorData pPaperTargetColors = pPaperTarget.ColorDataFor(eCondition);
            TarTolsWrapper pTTolsWrapper = m_job.GetTarTolsWrapper();
            Ink[] inkWells = m_job.GetInkWellsInterface().GetAllUsedInks();

            // Acquire the measured paper colors;
            Sheet sheet = (Sheet)m_toolBarTopModel.SheetController.GetFirstElement();
            // Without a first sheet the originals stay in place and false is returned.
            if (sheet == null)
            {
                SetTargetsForSCCAOffMode();
                return false;
            }

            //measured avg from the paper zone
            ColorBar.MeasuredColorBarSegment[] segments = sheet.GetAllZones();
            // 31-value reflectance arrays, summed per index and averaged along with the Lab below.
            double[] sheetReflectanceFromPaperZone = new double[31];
            CIELABCOORD measuredColor = new CIELABCOORD();
            int count = 0;
            for (int i = 0; i < segments.Length; i++)
            {
                for (int p = 0; p < segments[i].Count; p++)
                {
                    if (segments[i][p].IsDud == false)
                    {
                        if (segments[i][p].GetTPatchSignature().PatchType == ColorBar.EPatchType.eMULTI3COLOR)
                        {
                            double[] curRefls = segments[i][p].MeasuredColorData.GetRefls();
                            for (int index = 0; index < 31; index++)
                                sheetReflectanceFromPaperZone[index] += curRefls[index];
                            measuredColor.L += segments[i][p].MeasuredColorData.GetLab().L;
                            measuredColor.a += segments[i][p].MeasuredColorData.GetLab().a;
                            measuredColor.b += segments[i][p].MeasuredColorData.GetLab().b;
                            count++;
                        }
                    }
                }
            }

            // With no matching patches, the originals are restored, the ini setting is turned off
            // and false is returned.
            if (count < 1)
            {
                SetTargetsForSCCAOffMode();
                ATSIIAppsHelper.GetATS2IniFile().SetSCCA(false);
                return false;
            }
            for (int index = 0; index < 31; index++)
                sheetReflectanceFromPaperZone[index] = sheetReflectanceFromPaperZone[index] / count;
            measuredColor.L = measuredColor.L / count;
            measuredColor.a = measuredColor.a / count;
            measuredColor.b = measuredColor.b / count;
            // Stored for the G7 pass/fail computations in RefreshDialogButtons and
            // SetTargetsForDynamicG7Mode.
            m_paperTarget = measuredColor;

            //calculate Brightness difference
            TargetColor[] targets = m_job.GetTargetColors();
            CIELABCOORD colorlab = new CIELABCOORD();
            // The darkest colour is found by searching down from L 999: solids by their own L,
            // overtones combined with the paper target. continue keeps one colour from being
            // tested twice. No candidate throws ApplicationException.
            double min = 999;
            bool blackInkExists = false;
            foreach (TargetColor t in targets)
            {
                if (t.ColorType == ColorBar.EPatchType.eSOLID && t.ColorDataFor(eCondition).GetLab().L < min)
                {
                    min = t.ColorDataFor(eCondition).GetLab().L;
                    colorlab = t.ColorDataFor(eCondition).GetLab();
                    blackInkExists = true;
                    continue;
                }
                if (t.ColorType == ColorBar.EPatchType.eOVERTONE && t.GetCombinedColor(pPaperTarget, eCondition).GetLab().L < min)
                {
                    min = t.GetCombinedColor(pPaperTarget, eCondition).GetLab().L;
                    colorlab = t.GetCombinedColor(pPaperTarget, eCondition).GetLab();
                    blackInkExists = true;
                    continue;
                }
            }
            if (!blackInkExists)
            {
                throw new System.ApplicationException("No black ink or 3 color overprint detected");
            }
            //Correct the paper target to  measured paper
            pTTolsWrapper.UpdateExistingTarTol(pPaperTarget.GetColorName(), EAttributeType.eTransL, m_paperTarget.L, 0, 0, m_job.IsSheetFront(), eCondition);
            // Paper L, a, b targets become the measured average with zero tolerances. The
            // brightness target below keeps its tolerances.
            pTTolsWrapper.UpdateExistingTarTol(pPaperTarget.GetColorName(), EAttributeType.eTransA, m_paperTarget.a, 0, 0, m_job.IsSheetFront(), eCondition);
            pTTolsWrapper.UpdateExistingTarTol(pPaperTarget.GetColorName(), EAttributeType.eTransB, m_paperTarget.b, 0, 0, m_job.IsSheetFront(), eCondition);

            //Brightness difference
            double dBrightness = 0;
            ColorLib.ReflToBrightness(sheetReflectanceFromPaperZone, ref dBrightness);
            TarTolData covertAttr = pTTolsWrapper.GetTarTol(pPaperTarget.GetColorName(), EAttributeType.eActionToleranceD).TarTolDataForMeasurementCondition(eCondition);
            pTTolsWrapper.UpdateExistingTarTol(pPaperTarget.GetColorName(), EAttributeType.eActionToleranceD, dBrightness, covertAttr.ActionTolerance, covertAttr.ControlTolerance, m_job.IsSheetFront(), eCondition);

            //Convert restive paper from measured cmy to tricolor
            CIELABCOORD existLab = pPaperTargetColors.GetLab();
            // Resting paper is the job's stored paper target and current paper is the measured
            // average. Both, and the darkest colour, are taken to XYZ for the per-channel
            // correction.
            XYZCOORD restingPaper = ColorLib.LabToXYZ(ref existLab, pPaperTargetColors.GetIllumObs());
            CIELABCOORD measuredLab = measuredColor;
            XYZCOORD currentPaper = ColorLib.LabToXYZ(ref measuredLab, m_job.GetIllumOBS());

            //Convert Dmin lt from measured cmy to tricolor
            CIELABCOORD ltLab = colorlab;
            XYZCOORD blackinkDminXYZ = ColorLib.LabToXYZ(ref ltLab, m_job.GetIllumOBS());

            //Start correcting colors
            foreach (Ink ink in inkWells)
            {
                // Each used ink's stored colour is corrected channel by channel and written back
                // as its L, a, b targets with zero tolerances.
                ColorData inkColors = ink.GetInkColor(eCondition);
                CIELABCOORD inkLab = inkColors.GetLab();
                XYZCOORD inkXYZ = ColorLib.LabToXYZ(ref inkLab, inkColors.GetIllumObs());

                //Calculate Cor Value
                XYZCOORD convertedXYZ = new XYZCOORD
                {
                    X = CorrectedTristimulusValue(currentPaper.X, restingPaper.X, blackinkDminXYZ.X, inkXYZ.X),
                    Y = CorrectedTristimulusValue(currentPaper.Y, restingPaper.Y, blackinkDminXYZ.Y, inkXYZ.Y),
                    Z = CorrectedTristimulusValue(currentPaper.Z, restingPaper.Z, blackinkDminXYZ.Z, inkXYZ.Z)
                };

                //Convert LAB
                CIELABCOORD convertedLab = ColorLib.XYZToCIELab(ref convertedXYZ, m_job.GetIllumOBS());

                //Update target
                pTTolsWrapper.UpdateExistingTarTol(ink.InkUniqueName, EAttributeType.eTransL, convertedLab.L, 0, 0, m_job.IsSheetFront(), eCondition);
                pTTolsWrapper.UpdateExistingTarTol(ink.InkUniqueName, EAttributeType.eTransA, convertedLab.a, 0, 0, m_job.IsSheetFront(), eCondition);
                pTTolsWrapper.UpdateExistingTarTol(ink.InkUniqueName, EAttributeType.eTransB, convertedLab.b, 0, 0, m_job.IsSheetFront(), eCondition);
            }

            // Non-solid targets are corrected the same way, starting from their L, a, b targets
            // (GetTarget index 1).
            var hcTargets = targets.Where(t => t.ColorType == ColorBar.EPatchType.eNON_SOLID);

            foreach (TargetColor target in hcTargets)
            {
                string targetColorName = target.ColorName;
                CIELABCOORD targetLab = new CIELABCOORD
                {
                    L = pTTolsWrapper.GetTarTol(targetColorName, EAttributeType.eTransL).GetTarget(1, eCondition),
                    a = pTTolsWrapper.GetTarTol(targetColorName, EAttributeType.eTransA).GetTarget(1, eCondition),
                    b = pTTolsWrapper.GetTarTol(targetColorName, EAttributeType.eTransB).GetTarget(1, eCondition)
                };
                XYZCOORD targetXYZ = ColorLib.LabToXYZ(ref targetLab, m_job.GetIllumOBS());

                //Calculate Cor Value
                XYZCOORD convertedXYZ = new XYZCOORD
                {
                    X = CorrectedTristimulusValue(currentPaper.X, restingPaper.X, blackinkDminXYZ.X, targetXYZ.X),
                    Y = CorrectedTristimulusValue(currentPaper.Y, restingPaper.Y, blackinkDminXYZ.Y, targetXYZ.Y),
                    Z = CorrectedTristimulusValue(currentPaper.Z, restingPaper.Z, blackinkDminXYZ.Z, targetXYZ.Z)
                };

                //Convert LAB
                CIELABCOORD convertedLab = ColorLib.XYZToCIELab(ref convertedXYZ, m_job.GetIllumOBS());

                //Update target
                pTTolsWrapper.UpdateExistingTarTol(targetColorName, EAttributeType.eTransL, convertedLab.L, 0, 0, m_job.IsSheetFront(), eCondition);
                pTTolsWrapper.UpdateExistingTarTol(targetColorName, EAttributeType.eTransA, convertedLab.a, 0, 0, m_job.IsSheetFront(), eCondition);
                pTTolsWrapper.UpdateExistingTarTol(targetColorName, EAttributeType.eTransB, convertedLab.b, 0, 0, m_job.IsSheetFront(), eCondition);
            }

            // Set only here, on the success path.
            ATSIIAppsHelper.GetATS2IniFile().SetSCCA(true);
            return true;
        }

        /// <summary>
        /// Linear per-channel correction: epsilon = (measured - target) / (target - blackCMY), and
        /// the result is ink * (1 + epsilon) - blackCMY * epsilon. An ink equal to the resting
        /// paper maps to the measured paper, and one equal to blackCMY stays put. Example: measured
        /// 90, target 95, blackCMY 5 and ink 50 give epsilon -0.0556 and a result of 47.22 + 0.28 =
        /// 47.50. If target equals blackCMY, the double division gives infinity or NaN rather than
        /// an exception.
        /// </summary>
        private double CorrectedTristimulusValue(double measured, double target, double blackCMY, double ink)
        {
            double epsylon = (measured - target) / (target - blackCMY);
            return ink * (1.0 + epsylon) - blackCMY * epsylon;
        }
        /// <summary>
        /// Reset to the saved default targets
        /// </summary>
        private void SetTargetsForSCCAOffMode()
        {
            // Writes the saved SCCA targets of the shown side back, keeping the tolerances each
            // attribute has now. With an empty list nothing changes.
            TarTolsWrapper tarTols = m_job.GetTarTolsWrapper();
            DeviceMeasurementCondition measureCondition = m_job.ColorimetricMeasurementCondition;
            if (_savedSCCATargets.Count > 0)
            {
                foreach (ColorAttributeTarget target in _savedSCCATargets.Where(t => t.front == m_job.IsSheetFront()))
                {
                    TarTol existing = tarTols.GetTarTol(target.colorName, target.attr, m_job.IsSheetFront());
                    double existingTarget = target.target;
                    double actionTolerance = existing.GetActionToleranceMax(measureCondition);
                    double controlTolerance = existing.GetControlToleranceMax(measureCondition);
                    tarTols.UpdateExistingTarTol(target.colorName, target.attr, existingTarget,
                                                actionTolerance, controlTolerance, m_job.IsSheetFront(), measureCondition);
                }
            }
        }

        /// <summary>
        /// One saved target value for a colour name, attribute and side.
        /// </summary>
        private class ColorAttributeTarget
        {
            public string colorName;
            public EAttributeType attr;
            public double target;
            public bool front;
            public ColorAttributeTarget(string colorName, EAttributeType attr, double target, bool front)
            {
                this.colorName = colorName;
                this.attr = attr;
                this.target = target;
                this.front = front;
            }
        }


        /// <summary>
        /// Parses only for the flags it sets; the score text and colour are dropped.
        /// </summary>
        private void ParseJson(string jsonData)
        {
            string scoreText;
            Color scoreColor;
            ParseJson(jsonData, out scoreText, out scoreColor);
        }

        /// <summary>
        /// Walks the JSON tokens, matches each reader path against fixed keys, and reads the value
        /// that follows. Only the first roll type is scored. Example:
        /// {"roll_types":[{"score":"87","result":"Pass"}]} yields "87" in the pass colour, and a
        /// result other than "Pass" gives the fail colour. Without those keys the text stays "..."
        /// in the n/a colour. A null boolean value makes .Value throw.
        /// </summary>
        private void ParseJson(string jsonData, out string scoreText, out Color scoreColor)
        {
            scoreText = "...";
            scoreColor = m_naColor;
            if (string.IsNullOrEmpty(jsonData))
            {
                return;
            }
            JsonTextReader JR = new JsonTextReader(new StringReader(jsonData));
            while (JR.Read())
            {
                switch (JR.Path)
                {
                    case "VisualAssessmentRequired":
                        m_isVisualCheckup = JR.ReadAsBoolean().Value;
                        break;
                    case "CheckBarcode":
                        m_isBarcode = JR.ReadAsBoolean().Value;
                        break;
                    case "ScorecardURL":
                        m_scorecardServer = JR.ReadAsString();
                        m_isSubmitEnabled = !string.IsNullOrEmpty(m_scorecardServer);
                        break;
                    case "roll_types[0].score":
                        scoreText = JR.ReadAsString();
                        break;
                    case "roll_types[0].result":
                        if (JR.ReadAsString() == "Pass")
                        {
                            scoreColor = m_passColor;
                        }
                        else
                        {
                            scoreColor = m_failColor;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the current sheet's score. A stored JSON is shown directly. Otherwise the cert is
        /// copied to the ini directory, a CxF is written there and scored on a background task
        /// behind a blocking wait dialog, and the result is stored on the sheet and tracker. A
        /// disabled button or no current sheet does nothing.
        /// </summary>
        private void OnSheetScoreButtonClicked()
        {
            if (m_pnlToolBarTop.SheetScoreEnabled == false)
                return;

            int sheetNumber = m_toolBarTopModel.CurrentSheetNumber;
            Sheet sheet = (Sheet)m_toolBarTopModel.SheetController.GetCurrentElement();
            if (sheet == null)
            {
                return;
            }
            string jsonString = sheet.JsonString;
            CCAutomation CCAutomation = new CCAutomation();
            if (string.IsNullOrEmpty(jsonString))
            {
                string outputDirectory = fileLocation.GetIniFileDirectory();
                string colorCertFileName = Path.GetFileName(JobContainer.GetInstance().GetJobDefinition().ColorCertFilename);
                string ccrPath = Path.Combine(outputDirectory, colorCertFileName);
                if (!File.Exists(ccrPath))
                {
                    byte[] colorCertFile = JobContainer.GetInstance().GetJobDefinition().ColorCertFile;
                    File.WriteAllBytes(ccrPath, colorCertFile);
                }
                // This CxF name uses the raw job and project names, not the sanitized ones used in
                // the WIP folder.
                string cxfPath = Path.Combine(fileLocation.GetIniFileDirectory(), string.Format("{0}_{1}_{2:000}.cxf", m_toolBarTopModel.JobName, m_toolBarTopModel.ProjectName, m_toolBarTopModel.CurrentSheetNumber));
                CxF3ScorecardWriter cxfWriter = new CxF3ScorecardWriter(new ApplicationInformation(this.GetType()));
                var netProfilerEnabled = m_toolBarTopModel.IsNetProfilerJob &&
                                    !m_toolBarTopModel.IsNetProfilerExpired;
                cxfWriter.WriteCxF(JobContainer.GetInstance().GetJobDefinition(), sheetNumber, cxfPath, false, netProfilerEnabled);

                if (!File.Exists(cxfPath))
                {
                    Shower.PopupErrorMessageBoxNoOwner(m_resources.GetString("SHEETSCORE_CXF_ERROR"), string.Empty);
                    return;
                }
                
                // Both flags are reset before the task starts. The continuation sets isDone even
                // if the task throws, which closes the wait dialog.
                isDone = OK = false;
                Task.Factory.StartNew(() =>
                {
                    OK = CCAutomation.ComputeScore(cxfPath, ccrPath);
                    if (OK)
                    {
                        jsonString = CCAutomation.GetReturnString();
                        sheet.JsonString = jsonString;
                        JobContainer.GetInstance().SheetsTracker.SetSheetScores(sheetNumber, jsonString);
                    }
                    isDone = true;
                }).ContinueWith(task => isDone = true);
                DoShowWaitDialog(m_resources.GetString("SHEETSCORE_WAIT"));
                // OK is read only after the modal wait dialog returns, once the task has finished.
                if (!OK)
                {
                    Shower.PopupErrorMessageBoxNoOwner(CCAutomation.GetErrorString(), CCAutomation.GetAdditionalInfo());
                    return;
                }
            }
            string score;
            Color scoreColor;
            ParseJson(jsonString, out score, out scoreColor);
            m_pnlToolBarTop.SheetScoreText = score;
            m_pnlToolBarTop.SheetScoreColor = scoreColor;
            FrmJobScore frmSheetScore = new FrmJobScore(jsonString, false, false);
            frmSheetScore.ShowDialog();
        }

        /// <summary>
        /// Shows the job score. It needs a job, an enabled button and at least one front-side
        /// production sheet. When JobContainer holds no job JSON or the PDF is missing, the CxF and
        /// PDF are rebuilt in the WIP folder on a background task. The score dialog then loops: OK
        /// submits and finishes, Yes opens the PDF and returns to the dialog, and any other result
        /// ends.
        /// </summary>
        private void OnJobScoreButtonClicked()
        {
            if (m_job == null || m_pnlToolBarTop.JobScoreEnabled == false)
                return;
            var okSheetCount = m_job.GetSheetsModelVisitor().GetSheets(true).Cast<Sheet>().Where(
                sheet => sheet.GetState() == ESheetState.ePRODUCTION).Count();
            if (okSheetCount < 1)
            {
                m_shower.PopupMessageBox(m_resources.GetString("JOBSCORE_NO_PRODUCTION"));
                return;
            }
            string sanitizedJobName = CxF3ScorecardWriter.SanitizeFilename(m_toolBarTopModel.JobName);
            string sanitizedProjectName = CxF3ScorecardWriter.SanitizeFilename(m_toolBarTopModel.ProjectName);
            string outputDirectory = Path.Combine(fileLocation.GetIniFileDirectory(), "WIP CCJs");
            string scorecardDirectory = Path.Combine(outputDirectory, "Scorecard");
            if (!Directory.Exists(scorecardDirectory))
            {
                Directory.CreateDirectory(scorecardDirectory);
            }
            string colorCertFileName = Path.GetFileName(JobContainer.GetInstance().GetJobDefinition().ColorCertFilename);
            string ccrPath = Path.Combine(outputDirectory, colorCertFileName);
            if (!File.Exists(ccrPath))
            {
                byte[] colorCertFile = JobContainer.GetInstance().GetJobDefinition().ColorCertFile;
                File.WriteAllBytes(ccrPath, colorCertFile);
            }
            string cxfPath = Path.Combine(outputDirectory, string.Format("{0}_{1}.cxf", sanitizedJobName, sanitizedProjectName));
            string pdfPath = Path.Combine(outputDirectory, "Scorecard", string.Format("{0}_{1}.pdf", sanitizedJobName, sanitizedProjectName));
            CCAutomation CCAutomation = new CCAutomation();
            // When neither is missing, the JSON shown is m_jobScoresJson as loaded at job load or
            // set by the last PDF run.
            if (string.IsNullOrEmpty(JobContainer.GetInstance().JobScoresJson) ||
                !File.Exists(pdfPath))
            {
                CxF3ScorecardWriter cxfWriter = new CxF3ScorecardWriter(new ApplicationInformation(this.GetType()));
                CCJParser ccjParser = new CCJParser(ccrPath);
                GrayBalancePatchesPresent grayBalancePatchesPresent = AssignGrayBalancePatchesPresent(ccjParser);
                List<string> originalNonSolidNames = AssignOriginalNonSolidNames(ccjParser);
                cxfWriter.SetGrayBalancePatchesPresent(grayBalancePatchesPresent);
                cxfWriter.SetNonSolidNamesInOriginalCCJ(originalNonSolidNames);
                cxfWriter.SetColorNameMap(GetOriginalCCJTargetNames(ccrPath));

                var netProfilerEnabled = m_toolBarTopModel.IsNetProfilerJob &&
                                        !m_toolBarTopModel.IsNetProfilerExpired;

                // Sheet -1 with job mode true writes the whole job's CxF.
                cxfWriter.WriteCxF(JobContainer.GetInstance().GetJobDefinition(), -1, cxfPath, true, netProfilerEnabled);

                if (!File.Exists(cxfPath))
                {
                    m_shower.PopupErrorMessageBox(m_resources.GetString("JOBSCORE_CXF_ERROR"), string.Empty);
                    return;
                }
                isDone = OK = false;
                Task.Factory.StartNew(() =>
                {
                    OK = CCAutomation.CreatePDF(cxfPath, ccrPath, pdfPath);
                    if (OK)
                    {
                        m_jobScoresJson = CCAutomation.GetReturnString();
                        JobContainer.GetInstance().JobScoresJson = m_jobScoresJson;
                    }
                    isDone = true;
                }).ContinueWith(task => isDone = true);
                DoShowWaitDialog(m_resources.GetString("SHEETSCORE_WAIT"));
                if (!OK)
                {
                    Shower.PopupErrorMessageBoxNoOwner(CCAutomation.GetErrorString(), CCAutomation.GetAdditionalInfo());
                    return;
                }
            }
            string score;
            Color scoreColor;
            ParseJson(m_jobScoresJson, out score, out scoreColor);
            m_pnlToolBarTop.JobScoreText = score;
            m_pnlToolBarTop.JobScoreColor = scoreColor;
            FrmJobScore frmJobScore = new FrmJobScore(m_jobScoresJson, true, m_isSubmitEnabled);
            while (true)
            {
                DialogResult result = frmJobScore.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Submits the CxF written earlier. A missing file shows an error and leaves OK
                    // false, so the method returns after the wait.
                    isDone = OK = false;
                    Task.Factory.StartNew(() =>
                    {

                        CxF3ScorecardWriter cxfWriter = new CxF3ScorecardWriter(new ApplicationInformation(this.GetType()));
                        var netProfilerEnabled = m_toolBarTopModel.IsNetProfilerJob &&
                                        !m_toolBarTopModel.IsNetProfilerExpired;


                        if (!File.Exists(cxfPath))
                        {
                            m_shower.PopupErrorMessageBox(m_resources.GetString("JOBSCORE_CXF_ERROR"), string.Empty);

                            return;
                        }
                        OK = CCAutomation.Submit(cxfPath, ccrPath);
                        isDone = true;
                    }).ContinueWith(task => isDone = true);
                    DoShowWaitDialog(m_resources.GetString("SUBMIT_WAIT"));

                    if (!OK)
                    {
                        Image err = (Image)PressToolStrings.ResourceManager.GetObject("imgFailLarge");
                        Shower.PopupErrorMessageBoxNoOwner(CCAutomation.GetErrorString(), CCAutomation.GetAdditionalInfo());
                        return;
                    }
                    // A second wait dialog is shown from a background task while the job is locked
                    // and files are moved. Setting isDone further down closes it.
                    isDone = false;
                    Task.Factory.StartNew(() =>
                    {
                        DoShowWaitDialog(m_resources.GetString("SUBMIT_WAIT"));
                    });
                    
                    // Locks the job and reloads it through JobContainer.
                    SCSLockJob();
                    //Move output CCJ to completed CCJ directory
                    try
                    {
                        // outputDirectory is the WIP CCJs folder; Completed CCJs stands beside it.
                        string completedDirectory = Path.Combine(fileLocation.GetIniFileDirectory(), "Completed CCJs");
                        // The output CCJ is copied to "Completed CCJs", overwriting any earlier
                        // copy, then every WIP file whose name contains "<job>_<project>" is
                        // deleted. Example: for "A_B", the files "A_B.cxf", "A_B_007.cxf" and
                        // "A_B_OUT.ccj" are removed, along with any other name containing "A_B".
                        // Copy or delete failures are ignored.
                        string sourcePathAndFileName = Path.Combine(outputDirectory, string.Format("{0}_{1}_OUT.ccj", sanitizedJobName, sanitizedProjectName));
                        string destinationPathAndFileName = Path.Combine(completedDirectory, string.Format("{0}_{1}_OUT.ccj", sanitizedJobName, sanitizedProjectName));
                        if (!Directory.Exists(completedDirectory))
                        {
                            Directory.CreateDirectory(completedDirectory);
                        }
                        File.Copy(sourcePathAndFileName, destinationPathAndFileName, true);

                        //clean up all remaining scorecard files in the WIP directory.
                        var files = Directory.GetFiles(outputDirectory);
                        foreach (var file in files)
                        {
                            if (Path.GetFileName(file).Contains(string.Format("{0}_{1}", sanitizedJobName, sanitizedProjectName)))
                            {
                                File.Delete(file);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        //Could not get files or hard copy files, may be in the middle of someone trying to open the file so it cannot be opened.
                    }
                    isDone = true;
                    Image img = (Image)PressToolStrings.ResourceManager.GetObject("imgPassLarge");
                    string success = m_resources.GetString("SUBMIT_SUCCESS");
                    // The success message adds the server address on a second line.
                    m_shower.PopupMessageBoxWithImage(string.Format("{0}\n{1}", success, m_scorecardServer), m_resources.GetString("SUBMISSION_RESULT"), img);
                    break;
                }
                // Yes opens the PDF viewer, and the loop then shows the score dialog again.
                if (result == DialogResult.Yes)
                {
                    FrmPDFViewer frmPdfViewer = new FrmPDFViewer(pdfPath);
                    frmPdfViewer.ShowDialog();
                }
                else
                {
                    break;
                }
            }
        }

        private void SCSLockJob()
        {
            JobContainer.GetInstance().SCSLockJob();
            JobContainer.GetInstance().LoadJob(m_job);
        }
        private void OnG7PopoutButtonClicked()
        {
            // Needs at least one sheet on the side shown; otherwise a message is shown and no
            // report opens.
            if (JobContainer.GetInstance().GetJobDefinition().GetSheetsModelVisitor().GetSheets(JobContainer.GetInstance().GetJobDefinition().IsSheetFront()).Count == 0)
            {
                m_shower.PopupMessageBox("No data could be generated for a G7 report");
                return;
            }
            // The report form gets the shower, the current sheet and the averaged paper from the
            // last SCCA-on run.
            var frmG7Summary = new FrmG7Summary(JobContainer.GetInstance().GetJobDefinition(), _pressToolOptionsFromINIFile, m_shower,
                m_toolBarTopModel.CurrentSheetNumber,m_paperTarget, false)
            { TitleText = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("G7Summary"),SubmitVisible=true};
            frmG7Summary.ShowDialog();

        }

        /// <summary>
        /// Shared by the background tasks and the wait dialog. Tasks set isDone, and the timer
        /// closes the dialog once it is set.
        /// </summary>
        DlgWait m_DlgWait;
        bool isDone = false;
        System.Threading.Timer m_timer;
        /// <summary>
        /// Shows a modal wait dialog. A timer every 250 ms advances its progress bar and disposes
        /// the dialog and the timer once isDone is set by the background task; the caller resets
        /// isDone before it starts the work (a reset here lost a task that was done first).
        /// </summary>
        private void DoShowWaitDialog(string titleText)
        {
            m_DlgWait = new GenericGUI.DlgWait();
            m_DlgWait.ShowInTaskbar = false;
            m_DlgWait.TitleText = titleText;
            // Ticks every 250 ms with the first tick at once, so a task that is already done
            // closes the dialog on the first tick.
            m_timer = new System.Threading.Timer(OnTimerCallback, null, 0, 250);
            GenericGUI.Shower.ShowSafeDlg(m_DlgWait, null);
        }

        /// <summary>
        /// Runs on a timer thread. Until isDone is set it advances the progress bar; then it
        /// disposes the timer and the dialog.
        /// </summary>
        void OnTimerCallback(Object state)
        {
            if (m_DlgWait != null)
            {
                if (isDone)
                {
                    m_timer.Dispose();
                    m_DlgWait.Dispose();
                }
                else
                {
                    m_DlgWait.IncrementProgressBar();
                }
            }
        }

        /// <summary>
        /// The station button cannot start a measurement while targets are being modified.
        /// </summary>
        private void OnTargetModificationStatusUpdate(bool isModificationActive)
        {
            m_toolBarTopModel.EnableStationButton(!isModificationActive);
        }

        /// <summary>
        /// Unsubscribes the model listeners and restores the static G7 targets of a loaded job.
        /// </summary>
        public void Dispose()
        {
            m_toolBarTopModel.RemoveSheetStateModeChangedListener(OnSheetStateModeChanged);
            m_toolBarTopModel.RemoveSheetStateChangedListener(OnSheetStateChanged);
            m_toolBarTopModel.RemoveSheetLoadedListener(OnSheetLoaded);
            m_toolBarTopModel.RemoveJobLoadedDelegate(OnJobLoaded);
            m_toolBarTopModel.RemoveEmptyJobLoadedDelegate(OnEmptyJobLoaded);
            m_toolBarTopModel.RemovePerfectingListenerDelegate(OnPerfectingSideChanged);
            m_toolBarTopModel.RemoveMeasurementStartedListener(OnMeasurementStarted);
            m_toolBarTopModel.RemoveMeasurementFinishedListener(OnMeasurementFinished);
            m_toolBarTopModel.RemoveMeasurementAbortedListener(OnMeasurementAborted);
            // Restores the saved static targets for the shown side and sets the ini dynamic
            // setting off; nothing happens without a job.
            if (m_job != null)
                SetTargetsForStaticG7Mode(false);
        }
    }
}
