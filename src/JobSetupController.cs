/*
 * Opens the job-setup dialogs (sheet info, targets and tolerances, color bars, job info, and press
 * and inks) as modal forms over the parent form. Each dialog gets freshly built business logic and
 * a controller. When a dialog is accepted, the current job is reloaded from the database so the
 * job container holds the saved state. The constructor stores its collaborators and builds the
 * dialog factories. ReInit then builds the color data template and a JobChooserBusinessLogic for
 * the container and raises JobChooserBusinessLogicCreated; OnJobLoaded repeats this. ReloadJob
 * sets isDone once loading ends, and a timer behind a background wait dialog polls that flag every
 * 250 ms to close the dialog.
 */
using ATSII.ColorBars;
using ATSII.Handheld;
using ATSII.InkWells;
using ATSII.JobLoading;
using ATSII.Libraries;
using ATSII.SaveToLibrary;
using ATSII.SheetInfo;
using ATSII.Standards;
using ATSII.TarTols;
using ATSII.TarTols.Data;
using ATSII.UI;
using ATSII.View.JobSetup;
using ATSII.View.JobSetup.Colorbars;
using ATSII.View.JobSetup.PressInks;
using ATSII.View.JobSetup.SheetInfo;
using ATSII.View.JobSetup.TargetsTolerances;
using ATSIICore;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.ColorCert;
using ATSIICore.ColorLibrary;
using ATSIICore.Database;
using ATSIICore.Database.AutoArchive;
using ATSIICore.Database.Version;
using ATSIICore.DefaultSettings;
using ATSIICore.JDF;
using ATSIICore.JobList;
using ATSIICore.JobLoading;
using ATSIICore.JobUpdater;
using ATSIICore.Jobs;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using ATSIICore.UI;
using ATSIICore.Util;
using ColorBar;
using ColorBars.Editor;
using GenericGUI;
using Handheld;
using LibraryUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using TargetLibraryEditor;
using AlraLio;
using AlraLio.ColorBar;
using AlraLio.Library;
using AlraLio.PaperLib;
using BelreroInboxMapper = SolraRa.BelreroInboxMapper;
using AlraLio.UI.TigerStudio;
using AlraLio.Utility;
using AlraLio.Utility.Database;
using AlraLio.Utility.Diagnostics;
using AlraLio.Utility.FileIO;
using AlraLio.Utility.IniFile;
using AlraLio.Utility.Logging;
using static AlraLio.Library.GroupLib;

namespace ATSII
{
    /// <summary>
    /// Each panel handler follows the same pattern: show the hourglass, build the dialog, its logic
    /// and its controller, then show the dialog modally. Any exception is reported through m_shower
    /// instead of being passed on to the caller.
    /// </summary>
    public class JobSetupController : IJobSetupController
    {
        /// <summary>
        /// Replaced on every ReInit, so each job load gets its own chooser logic. The job-info
        /// controller and the library chooser receive the instance that is current at the time.
        /// </summary>
        protected JobChooserBusinessLogic m_jobChooserBusinessLogic;
        protected JobContainer m_jobContainer;
        protected ColorDataSourceFactory m_colorDataSourceFactory;
        private readonly ColorBarDataSourceFactory _cbDSFactory;
        /// <summary>
        /// Rebuilt in ReInit because it depends on the current job's illuminant and observer and
        /// its density status. It is shared by every sheet-info dialog opened until the next
        /// reload.
        /// </summary>
        protected ColorDataSource m_colorDataSourceTemplate;
        /// <summary>
        /// Built once in the constructor from the factory and kept for the controller's lifetime.
        /// Unlike the color data template, it does not change when a different job is loaded.
        /// </summary>
        protected ColorBarDataSource m_colorBarDataSourceTemplate;
        protected IJobUpdater m_jobUpdater;
        protected JobLoader m_jobLoader;
        protected JobLoaderFromFile m_jobLoaderFromCIP4;
        protected JobLoaderFromFile m_jobLoaderFromColorCert;
        protected JobLoaderFromFile m_jobLoaderFromBelrero;
        protected ATSIICore.JobList.JobList m_jobList;
        protected JDFInbox m_jdfInbox;
        protected ColorCertInbox m_colorCertInbox;
        protected BelreroInboxMapper m_belreroInboxMapper;
        /// <summary>
        /// Shared by all dialogs: shows the hourglass while a dialog is being built and pops up the
        /// error box when a handler catches an exception.
        /// </summary>
        protected ShowerWaitDialog m_shower;
        protected Form m_parent;
        protected ToolBarSheetInfoController m_toolBarSheetInfoController;
        private readonly ProjectChooserLauncher m_projectChooserLauncher;
        private readonly IProjectChooserModel m_projectChooserModel;
        private readonly LibraryChooserModel m_libraryChooserModel;
        private readonly IProjectAndJobNameValidator m_projectAndJobNameValidator;
        private TypeConstructorFactory m_typeConstructorFactoryDlgColorBars;
        private ColorBarTabPageFactory m_colorBarTabPageFactory;
        private TypeConstructorFactory m_typeConstructorFactoryDlgInkWells;
        private TypeConstructorFactory m_typeConstructorFactoryDlgSheetInfo;
        /// <summary>
        /// Single form created in CreateUIFactories and used only by the rename/delete handler
        /// inside ReInit. OnJobInfoPanelClicked shows a separate FrmJobInfo that it creates itself.
        /// </summary>
        private FrmJobInfo _frmJobInfo;
        private TypeConstructorFactory m_typeConstructorFactoryDlgTarTols;
        private readonly ColorBar.IManualTrackingPositions m_defaultManualTrackingPositionsFront;
        private readonly ColorBar.IManualTrackingPositions m_defaultManualTrackingPositionsBack;
        private readonly bool m_bIsBelreroApp;
        private readonly ATS2IniFileReader m_ats2IniFileReader;
        private readonly TVFOutputHelper m_tvfOutputHelper;
        private readonly ATSII.TarTols.Data.ITarTolsLogic m_tarTolsLogic;
        private readonly ATSII.UI.IRenameDeleteModel m_renameDeleteModel;
        private readonly ATSII.UI.IJobInfoUpdater m_jobInfoUpdater;
        private readonly JobSideStandardTypeUpdater m_jobSideStandardTypeUpdater;
        private readonly ICapricornPaperMeasurer _paperMeasurer;
        private readonly ICapricornColorDataHelper _capricornColorDataHelper;
        private readonly IInstrumentOpticsType _capricornOpticsType;
        private readonly IConfigurationSettings _configurationSettings;
        private readonly IInstrumentOpticsType _opticsType;
        private readonly INIFileFactory _iniFileFactory;
        private readonly PressToolOptionsFromIniFile _pressToolINIFile;
        private readonly ATS2IniFile _ats2INIFile;
        private readonly InstrumentOptions _instrumentOptions;
        private readonly IEditableTargetsRules m_editableTargetsRules;
        private readonly ICurrentSystemCalSpaceType _currentSystemCalSpaceType;
        private readonly ICurrentMeasurementConditionHolder _currentMeasurementConditionHolder;
        private readonly IList<string> _validSubscriptions;
        /// <summary>
        /// Created lazily on the first job-info open and then reused for later opens.
        /// </summary>
        private ArchiveAsyncLauncher _archiveAsyncLauncher;
        /// <summary>
        /// Snapshot taken just before the press-and-inks dialog opens, so ReloadJob can realign
        /// targets and tolerances if the inks were reordered.
        /// </summary>
        private TarTolsWrapper savedTarTols;

        /// <summary>
        /// Raised after each ReInit with the new chooser logic, so subscribers can drop any
        /// instance they held earlier.
        /// </summary>
        public event GenericEventWithArgumentHandler<JobChooserBusinessLogic> JobChooserBusinessLogicCreated;

        /// <summary>
        /// Field assignment order matters here. m_parent must be set before the shower is built.
        /// CreateUIFactories must run before ReInit, because ReInit reads _frmJobInfo, which
        /// CreateUIFactories creates.
        /// </summary>
        public JobSetupController(JobContainer jobContainer, Form parent,
                           JobUpdaterFactory jobUpdaterFactory, JobLoader jobLoader,
                           JobLoaderFromFile jobLoaderFromCIP4, JobLoaderFromFile jobLoaderFromColorCert,
                           JobLoaderFromFile jobLoaderFromBelrero, ATSIICore.JobList.JobList jobList,
                           JDFInbox jdfInbox, ColorCertInbox colorCertInbox, BelreroInboxMapper belreroInboxMapper,
                           ColorDataSourceFactory colorDSFactory, ColorBarDataSourceFactory cbDSFactory,
                           ToolBarSheetInfoController toolBarSheetInfoController,
                           ColorBar.IManualTrackingPositions defaultManualTrackingPositionsFront,
                           ColorBar.IManualTrackingPositions defaultManualTrackingPositionsBack,
                           bool bIsApplicationDensityOnly, bool bIsBelreroApp,
                           ProjectChooserLauncher projectChooserLauncher, IProjectChooserModel projectChooserModel,
                           LibraryChooserModel libraryChooserModel,
                           IProjectAndJobNameValidator projectAndJobNameValidator, ATS2IniFileReader ats2IniFileReader,
                           TVFOutputHelper tvfOutputHelper, ITarTolsLogic tarTolsLogic,
                           IRenameDeleteModel renameDeleteModel, IJobInfoUpdater jobInfoUpdater,
                           JobSideStandardTypeUpdater jobSideStandardTypeUpdater, ICapricornPaperMeasurer paperMeasurer,
                           ICapricornColorDataHelper capricornColorDataHelper, IInstrumentOpticsType capricornOpticsType,
                           IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType,
                           INIFileFactory iniFileFactory, PressToolOptionsFromIniFile pressToolIniFile,
                           ATS2IniFile ats2INIFile, InstrumentOptions instrumentOptions,
                           IEditableTargetsRules editableTargetsRules, ICurrentSystemCalSpaceType currentSystemCalSpaceType,
                           ICurrentMeasurementConditionHolder currentMeasurementConditionHolder,
                           IList<string> validSubscriptions)
        {
            m_parent = parent;
            // Uses the parent form just assigned above; every dialog handler reports waits and
            // errors through this one shower.
            m_shower = new ShowerWaitDialog(m_parent);

            m_colorDataSourceFactory = colorDSFactory;
            this._cbDSFactory = cbDSFactory;
            m_colorBarDataSourceTemplate = cbDSFactory.CreateTemplateColorBarDataSource();
            // One updater is created here and handed to every dialog's business logic, so all
            // dialogs save through the same instance.
            m_jobUpdater = jobUpdaterFactory.CreateJobUpdater();
            m_jobLoader = jobLoader;
            m_jobLoaderFromCIP4 = jobLoaderFromCIP4;
            m_jobLoaderFromColorCert = jobLoaderFromColorCert;
            m_jobLoaderFromBelrero = jobLoaderFromBelrero;
            m_jobList = jobList;
            m_jdfInbox = jdfInbox;
            m_colorCertInbox = colorCertInbox;
            m_belreroInboxMapper = belreroInboxMapper;
            m_toolBarSheetInfoController = toolBarSheetInfoController;
            m_defaultManualTrackingPositionsFront = defaultManualTrackingPositionsFront;
            m_defaultManualTrackingPositionsBack = defaultManualTrackingPositionsBack;
            m_bIsBelreroApp = bIsBelreroApp;
            m_projectChooserLauncher = projectChooserLauncher;
            m_projectChooserModel = projectChooserModel;
            m_libraryChooserModel = libraryChooserModel;
            m_projectAndJobNameValidator = projectAndJobNameValidator;
            m_ats2IniFileReader = ats2IniFileReader;
            m_tvfOutputHelper = tvfOutputHelper;
            m_tarTolsLogic = tarTolsLogic;
            m_renameDeleteModel = renameDeleteModel;
            m_jobInfoUpdater = jobInfoUpdater;
            m_jobSideStandardTypeUpdater = jobSideStandardTypeUpdater;
            _paperMeasurer = paperMeasurer;
            _capricornColorDataHelper = capricornColorDataHelper;
            _capricornOpticsType = capricornOpticsType;
            _configurationSettings = configurationSettings;
            _opticsType = opticsType;
            _iniFileFactory = iniFileFactory;
            _pressToolINIFile = pressToolIniFile;
            _ats2INIFile = ats2INIFile;
            _instrumentOptions = instrumentOptions;
            m_editableTargetsRules = editableTargetsRules;
            _currentSystemCalSpaceType = currentSystemCalSpaceType;
            _currentMeasurementConditionHolder = currentMeasurementConditionHolder;
            _validSubscriptions = validSubscriptions;
            // Must come before ReInit, which needs _frmJobInfo to build its rename/delete handler.
            CreateUIFactories();
            ReInit(jobContainer, bIsApplicationDensityOnly);
        }

        /// <summary>
        /// Builds one factory per dialog type and calls Initialize on each before any
        /// GetCreatedType call. Each FrmJobSetupTypeConstructorFactory positions the forms it
        /// creates relative to the parent form.
        /// </summary>
        private void CreateUIFactories()
        {
            _frmJobInfo = new FrmJobInfo();

            m_typeConstructorFactoryDlgInkWells = new FrmJobSetupTypeConstructorFactory(typeof(ATSII.View.JobSetup.PressInks.FrmPressInks), m_parent);
            m_typeConstructorFactoryDlgInkWells.Initialize();

            m_typeConstructorFactoryDlgColorBars = new FrmJobSetupTypeConstructorFactory(typeof(ATSII.View.JobSetup.Colorbars.FrmPressToolColorbars), m_parent);
            m_typeConstructorFactoryDlgColorBars.Initialize();

            m_colorBarTabPageFactory = new ColorBarTabPageFactory();
            m_colorBarTabPageFactory.Initialize();

            m_typeConstructorFactoryDlgTarTols = new FrmJobSetupTypeConstructorFactory(typeof(ATSII.View.JobSetup.FrmTargetsTolerances), m_parent);
            m_typeConstructorFactoryDlgTarTols.Initialize();

            m_typeConstructorFactoryDlgSheetInfo = new FrmJobSetupTypeConstructorFactory(typeof(ATSII.View.JobSetup.SheetInfo.FrmSheetInfo), m_parent);
            m_typeConstructorFactoryDlgSheetInfo.Initialize();
        }

        /// <summary>
        /// Points the controller at the given container, rebuilds the color data template from that
        /// container's job, and replaces the chooser logic. Both the constructor and OnJobLoaded
        /// call it.
        /// </summary>
        public void ReInit(JobContainer jobContainer, bool bIsApplicationDensityOnlyMode)
        {
            m_jobContainer = jobContainer;
            // The template depends on the job's illuminant/observer and density status. A reload
            // that changes those values therefore needs ReInit, or sheet info would use stale
            // color settings.
            m_colorDataSourceTemplate = m_colorDataSourceFactory.CreateTemplateColorDataSource(
                                                   m_jobContainer.GetJobDefinition().GetIllumOBS(),
                                                   m_jobContainer.GetJobDefinition().GetDensityStatus(),
                                                   ApplicationOptions.ApplicationType);

            // The rename/delete handler here is bound to the shared _frmJobInfo, not to the form
            // that OnJobInfoPanelClicked later shows.
            var dlgJobInfo = _frmJobInfo;
            m_jobChooserBusinessLogic = new JobChooserBusinessLogic(m_jobList, m_jobLoader,
                                         jobContainer, m_jobLoaderFromCIP4,
                                         m_jobLoaderFromColorCert, m_jobLoaderFromBelrero,
                                         jobContainer, m_jdfInbox, m_colorCertInbox, m_belreroInboxMapper,
                                         bIsApplicationDensityOnlyMode, ApplicationOptions.ApplicationType,
                                         new ATSII.UI.RenameDeleteHandler(dlgJobInfo, m_renameDeleteModel, _pressToolINIFile, m_shower, new DuplicateJobOptionsPromptShower(dlgJobInfo)),
                                         _configurationSettings, _opticsType, _pressToolINIFile, _ats2INIFile);

            // Fired only after the field is assigned, so handlers receive the new instance.
            FireJobChooserBusinessLogicCreated();
        }

        /// <summary>
        /// Returns at once when the singleton container reports the lock flag. Other dialogs open
        /// with saving disabled instead. If the dialog closes with OK or Retry, the job is reloaded
        /// and TVF output refreshed. Retry then also opens the targets dialog.
        /// </summary>
        public void OnSheetInfoPanelClicked()
        {
            if (JobContainer.GetInstance().GetSCSLockJob())
            {
                return;
            }

            // Starts as No, so an exception raised before the dialog returns neither triggers a
            // reload nor opens the targets dialog.
            DialogResult result = DialogResult.No;
            try
            {
                m_shower.HourglassVisible = true;
                var dlg = (FrmSheetInfo)m_typeConstructorFactoryDlgSheetInfo.GetCreatedType();

                var job = m_jobContainer.GetJobDefinition();
				var businessLogic = new SheetInfoBusinessLogic(job, m_colorDataSourceTemplate, m_jobUpdater, m_jobSideStandardTypeUpdater, 
                    _paperMeasurer, _capricornColorDataHelper, _capricornOpticsType, _pressToolINIFile,
                    _validSubscriptions);
				var projectChooserShower = new LibraryChooserShower(m_projectChooserLauncher, m_libraryChooserModel);
				// Targets are calculated with the job's dot-gain compensation factor, so paper
				// targets saved to a library match what the job computes.
				var targCalc = new TarTolTargetCalculator(job.GetCompensationFactorForDotGain());
				var defaultSettingsDataSource = new DefaultSettingsDataSourceFactory().CreateDefaultSettingsDataSource();
                IJobTargetGetter targetUtility = new JobTargetGetter(job, targCalc, defaultSettingsDataSource,
                    new TPatchSignatureUtility(), new TargetColorUtility(), new TargetUtility());
				var libraryModel = new LibrariesModel(businessLogic);
                var targetDataSourceFactory = new TargetDataSourceFactory();
                // The paper label from the resource bundle names the item proposed when a paper
                // target is saved to a library.
                var goodItemNameModel = new SaveTargetToLibraryGoodItemNameModel(job, targetDataSourceFactory, ResourceBundlePressTool.GetResourceBundlePressTool().GetString("GoodItemNameInfoModel.Paper"));
                ISavePaperToLibrary savePaperToLibrary = new SavePaperToLibraryImpl(
                    projectChooserShower, targetUtility, libraryModel, targetDataSourceFactory, job, new UIFactory(),
                    goodItemNameModel, new GoodItemNameInformationShower(goodItemNameModel, m_shower));

                var mxSpotMeasurementModel = new MxSpotMeasurementController(
                    _instrumentOptions.GetHandheldModel(), ApplicationOptions.ApplicationType, global::Handheld.HandheldDeviceFactory.GetDeviceExact());

                // The controller attaches itself to the dialog and its logic when constructed.
                // Only its LibraryViews are used afterwards.
                var controller = new SheetInfoController(dlg, businessLogic, mxSpotMeasurementModel, m_shower,
                    new SaveAndOpenTargetWarningShower(m_parent),
                    new HandheldEventHelper(new HandheldDeviceManagerInstanceGetter(), new VirtualHandheldHelperFactory()),
                    m_jobContainer.PaperStationButtonReceiver,
                    new JobValidator(m_shower, new DefaultSystemCalSpaceType(_pressToolINIFile, _instrumentOptions, ApplicationOptions.ApplicationType), _pressToolINIFile),
                    savePaperToLibrary,
                    ApplicationOptions.IsCapricorn(),
                    _instrumentOptions,
                    _ats2INIFile,
                    _currentSystemCalSpaceType,
                    _currentMeasurementConditionHolder,
                    m_jobContainer,
                    _pressToolINIFile);
                // Constructed only for its effect of binding the library model to the controller's
                // views; no reference is kept.
                new LibrariesPresenter(libraryModel, controller.LibraryViews);


                // The library chooser lists libraries from this dialog's business logic. Press and
                // inks sets the same holder, so the most recently opened of the two supplies the
                // list.
                m_libraryChooserModel.SetLibraryListHolder(businessLogic);
                m_shower.HourglassVisible = false;
                result = dlg.ShowDialog(m_parent);

                // Read after the dialog closes. For perfecting jobs it takes the manual-XY flag of
                // the side currently shown, so the reload keeps that setting.
                bool bOrigXY = job.GetXYManualEnabled();
                if (job.IsPerfecting())
                {
                    bOrigXY = ((JobPerfecting)job).GetXYManualEnabled(job.IsSheetFront());
                }
                if (result == DialogResult.OK || result == DialogResult.Retry)
                {
                    // The reload reuses the in-memory job's project and job names and its
                    // paper-info holders. These are read before the job in the container is
                    // replaced.
                    ReloadJob(job.GetProjectName(), job.GetJobName(), bOrigXY, job.GetCapricornPaperInfoHolder(true), 
                        GetCapricornPaperInfoHolderBack(job));
                    // TVF output is regenerated for both sides from the job just reloaded.
                    m_tvfOutputHelper.HandleTVFBothSides();
                }
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
            // Checked outside the try, so Retry opens the targets dialog even when the reload
            // threw and its error was shown.
            if (result == DialogResult.Retry)
            {
                LaunchTargetHandler();
            }

        }

	    /// <summary>
	    /// For a perfecting job, returns the job's back-side holder (false selects the back). For a
	    /// one-sided job it returns a new, empty holder, so the reload receives a separate back
	    /// object.
	    /// </summary>
	    private static ICapricornPaperInfoHolder GetCapricornPaperInfoHolderBack(Job job)
	    {
		    if (job.IsPerfecting())
			    return job.GetCapricornPaperInfoHolder(false);

		    return new CapricornPaperInfoHolder();
	    }

	    /// <summary>
	    /// Opens targets and tolerances on the current job. It is also the follow-up when sheet
	    /// info or press and inks closes with Retry. No reload follows: the dialog is disposed by
	    /// the using block when it closes.
	    /// </summary>
	    public void OnTargetsPanelClicked()
        {
            try
            {
                m_shower.HourglassVisible = true;
                using (var dlgTarTols =
                    (FrmTargetsTolerances) m_typeConstructorFactoryDlgTarTols.GetCreatedType())
                {
                    var tarTolsModel = new TarTolsModel(m_jobContainer.GetJobDefinition(), m_jobUpdater,
                        m_tarTolsLogic, m_editableTargetsRules, m_shower);
                    var controller = new TarTolsController(dlgTarTols, tarTolsModel,
                        new TargetShower(m_parent, false, new FrmPressToolTargetInkEditorFactory(),
                            new TargetPaperEditorFactory(), new TargetOverprintEditorFactory(),
                            new TargetGrayBalanceEditorFactory(),
                            new HandheldEventHelper(new HandheldDeviceManagerInstanceGetter(), new VirtualHandheldHelperFactory()), _instrumentOptions,
                            _currentSystemCalSpaceType, _currentMeasurementConditionHolder, _ats2INIFile),
                        new PnlPressInkWellsUtility(), m_jobContainer, m_jobContainer, m_ats2IniFileReader,
                        new TarTolDetailsControllerFactory(), new EditableTargetDeterminer(false),
                        m_editableTargetsRules, _currentMeasurementConditionHolder);

                    // Loads the first ink well before the dialog is shown, so it opens with
                    // content selected.
                    controller.LoadFirstInkWell();
                    m_shower.HourglassVisible = false;
                    // Uses the lock flag from the singleton container. A locked job still opens,
                    // but target details and saving are disabled.
                    if (JobContainer.GetInstance().GetSCSLockJob())
                    {
                        dlgTarTols.TargetDetailsEnabled = false;
                        dlgTarTols.SetSaveEnabled(false);
                    }

                    dlgTarTols.ShowDialog(m_parent);

                }
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        /// <summary>
        /// Builds color-bar logic on the current job's press zones and current color-bar data. Only
        /// OK triggers a reload; this dialog has no Retry path. The controller is disposed once the
        /// dialog and any reload have finished.
        /// </summary>
        public void OnColorBarsPanelClicked()
        {
            try
            {
                m_shower.HourglassVisible = true;
                // This one instance is given to both the business logic and the shifter logic, so
                // both work from the same patch-signature helper.
                var myManual = new TPatchSignatureUtility();
                Job job = m_jobContainer.GetJobDefinition();

                var businessLogic = new ATSII.ColorBars.Logic.DlgColorBarsBusinessLogic(job,
                    m_jobUpdater, new PnlPressInkWellsUtility(),
                    m_colorBarDataSourceTemplate,
                    _cbDSFactory.CreateCurrentColorBarDataSource(job.GetJobID()),
                    myManual, new ColorBarShifterDriver(new ColorBarShifterLogic(new ColorBarShifter(), myManual, new ColorBarModifierFactory())),
                    m_defaultManualTrackingPositionsFront,
                    m_defaultManualTrackingPositionsBack,
                    m_shower, m_jobSideStandardTypeUpdater, job.Press.ZoneCount, job.Press.ZoneWidth);

                var dlg = (FrmPressToolColorbars) m_typeConstructorFactoryDlgColorBars.GetCreatedType();
			    DlgColorBarsChangeTracker tracker = new DlgColorBarsChangeTracker();
				ColorBars.DlgColorBarsController controller = new ColorBars.DlgColorBarsController(dlg, businessLogic, m_shower, m_colorBarTabPageFactory, tracker, _pressToolINIFile);

				m_shower.HourglassVisible = false;
                // A job locked by the scorecard server still opens, but its Save button is
                // disabled.
                if (job.ScorecardServerJobLocked)
                {
                    dlg.SetSaveEnabled(false);
                }

				if (dlg.ShowDialog(m_parent) == DialogResult.OK)
                {
                    // Unlike sheet info, the XY flag passed to the reload is whether a color-bar Y
                    // position is set for the side being shown.
                    bool bOrigXY = businessLogic.IsColorBarYPositionSet(job.IsSheetFront());
                    ReloadJob(job.GetProjectName(), job.GetJobName(), bOrigXY, job.GetCapricornPaperInfoHolder(true), GetCapricornPaperInfoHolderBack(job));
                    m_tvfOutputHelper.HandleTVFBothSides();
                }

			    controller.Dispose();
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        /// <summary>
        /// Returns true only when the job-info controller reports that a job was loaded. Before
        /// returning it runs OnJobLoaded so the chooser logic and color template match the new job.
        /// Returns false on cancel or on any exception.
        /// </summary>
        public bool OnJobInfoPanelClicked()
        {
            try
            {
                m_shower.HourglassVisible = true;

                // Runs before the dialog is built. Failures inside it are logged and swallowed, so
                // they never stop the dialog from opening.
                StartAutoArchiveIfNeeded();

                // A fresh form is created on each call and disposed by the using block. The
                // job-info updater targets it only between Register and Unregister.
                using (var dlgJobInfo = new FrmJobInfo())
                {
                    m_jobInfoUpdater.Register(dlgJobInfo);

                    using (var controller = new JobInfoController(dlgJobInfo,
                                                           m_jobChooserBusinessLogic,
                                                           m_bIsBelreroApp, m_shower,
                                                           m_projectChooserLauncher, m_projectChooserModel, m_projectAndJobNameValidator, 
                                                           new ATSII.UI.RenameDeleteHandler(dlgJobInfo, m_renameDeleteModel, _pressToolINIFile, m_shower, new DuplicateJobOptionsPromptShower(dlgJobInfo)), _pressToolINIFile, _pressToolINIFile))
                    {
                        m_shower.HourglassVisible = false;


                        // Runs on the parent form's creating thread. In test mode, with both a
                        // test project and a test job name set, the controller loads that job
                        // automatically and the dialog is not shown.
                        SynchronizedInvokeHelper.ExecuteOnCreateThread(m_parent, new MethodInvoker(() => {
                            if (ATSIIAppsHelper.IsTestMode() && ( !string.IsNullOrEmpty(ATSIIAppsHelper.GetTestModeJobProject()) && !string.IsNullOrEmpty(ATSIIAppsHelper.GetTestModeJobName())) )
                            {
                                controller.AutomateJob();
                            }
                            else
                            {
                                dlgJobInfo.ShowDialog(m_parent);
                            }
                        }));

                        // Unregistering after the dialog closes means the updater no longer points
                        // at a form that the using block is about to dispose.
                        m_jobInfoUpdater.Unregister();
                        if (controller.WasJobLoaded())
                        {
                            // Rebuilds the chooser logic for the newly loaded job before reporting
                            // success.
                            OnJobLoaded();
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
            return false;
        }

        /// <summary>
        /// Builds the archive launcher on the first call and then asks it to start archiving if
        /// needed. The launcher is assigned only after it is fully constructed, so a failed
        /// construction is retried on the next call. Every exception is logged and swallowed.
        /// </summary>
        private void StartAutoArchiveIfNeeded()
        {
            try
            {
                if (_archiveAsyncLauncher == null)
                {
                    var archiveModel = new ArchiveModel(
                        new DBArchiveDataSource(new DBDatabaseScriptRunner()),
                        ScriptUtility.CreateScriptUtility(), new DBVersionUpdater());
                    // The archive model uses the application's shared SQL connection.
                    archiveModel.SetConnection(ATSIIAppsHelper.GetSqlConnection());
                    _archiveAsyncLauncher = new ArchiveAsyncLauncher(
                        archiveModel,
                        new ArchiveCommandBuilder(_iniFileFactory, ApplicationOptions.ApplicationType,
                            new FileUtility(), new RegistryUtility()),
                        new ProcessUtility(),
                        new SMOServer(), _iniFileFactory, ApplicationOptions.ApplicationType);
                }
                _archiveAsyncLauncher.StartAutoArchiveIfNeeded();
            }
            catch (Exception ex)
            {
                ATSIIScanLogger.LogException(String.Format("StartAutoArchive unexpectedly failed to start when JobInfo dlg was launched with error [{0}].  Ignoring and continuing with JobInfo dlg.", ex.Message), ex);
            }
        }

        /// <summary>
        /// Snapshots the targets and tolerances, wires the ink-well logic and the save-to-library
        /// editors, and shows the dialog with delete, swap, move and reset disabled. OK or Retry
        /// reloads the job with the snapshot so targets follow any ink reorder. Retry then also
        /// opens the targets dialog.
        /// </summary>
        public void OnPressAndInksPanelClicked()
        {
            FrmPressInks wizardDlgInkWells;
            DialogResult result = DialogResult.No;
            try
            {
                var shower = this.m_shower;
                m_shower.HourglassVisible = true;

                var warningShower = new SaveAndOpenTargetWarningShower(m_parent);

                wizardDlgInkWells = (FrmPressInks)m_typeConstructorFactoryDlgInkWells.GetCreatedType();
                Job job = m_jobContainer.GetJobDefinition();
                // Taken before the dialog can change inks, and passed to ReloadJob afterwards so
                // targets and tolerances can be realigned.
                savedTarTols = job.SaveTarTols();

                var businessLogic = new DlgInkWellsBusinessLogic(job, m_jobUpdater,
                    new PnlPressInkWellsUtility(), m_jobSideStandardTypeUpdater, m_jobContainer, _validSubscriptions);
                var inkWellsSelectedModel = new InkWells.InkWellsSelectionModel();

                // Must run before the dialog is shown, so the dialog can save targets to libraries
                // as soon as it opens.
                InitSaveToEditors(wizardDlgInkWells, businessLogic, inkWellsSelectedModel, job);

                var jobValidator = new JobValidator(
                    shower, new DefaultSystemCalSpaceType(_pressToolINIFile, _instrumentOptions,  ApplicationOptions.ApplicationType), _pressToolINIFile);
                var handHeldEventHelper = new HandheldEventHelper(new HandheldDeviceManagerInstanceGetter(), new VirtualHandheldHelperFactory());

                var mxSpotMeasurementModel = new MxSpotMeasurementController(_instrumentOptions.GetHandheldModel(), ApplicationOptions.ApplicationType, global::Handheld.HandheldDeviceFactory.GetDeviceExact());

                // The controller binds itself to the dialog when constructed; no reference is
                // kept.
                new DlgInkWellsController(wizardDlgInkWells, businessLogic, mxSpotMeasurementModel, shower, warningShower, jobValidator, handHeldEventHelper, inkWellsSelectedModel, _pressToolINIFile, _instrumentOptions, _ats2INIFile, _currentSystemCalSpaceType, _currentMeasurementConditionHolder);
                m_shower.HourglassVisible = false;

                // After this, the library chooser lists libraries from the ink-well logic until
                // another dialog sets the holder.
                m_libraryChooserModel.SetLibraryListHolder(businessLogic);

                // These actions start disabled when the dialog opens.
                wizardDlgInkWells.EnableDelete(false);
                wizardDlgInkWells.EnableSwap(false);
                wizardDlgInkWells.EnableMoveLeft(false);
                wizardDlgInkWells.EnableMoveRight(false);
                wizardDlgInkWells.EnableReset(false);
                // A job locked by the scorecard server can still be edited in the dialog but
                // cannot be saved.
                if (job.ScorecardServerJobLocked)
                {
                    wizardDlgInkWells.EnableSave(false);
                }
                result = wizardDlgInkWells.ShowDialog(m_parent);

                if (result == DialogResult.OK || result == DialogResult.Retry)
                {
                    // Same manual-XY rule as sheet info: for perfecting jobs the flag belongs to
                    // the side currently shown.
                    bool bOrigXY = job.GetXYManualEnabled();
                    if (job.IsPerfecting())
                    {
                        bOrigXY = ((JobPerfecting)job).GetXYManualEnabled(job.IsSheetFront());
                    }
                    ReloadJob(job.GetProjectName(), job.GetJobName(), bOrigXY, job.GetCapricornPaperInfoHolder(true),
                        GetCapricornPaperInfoHolderBack(job), savedTarTols);
                    m_tvfOutputHelper.HandleTVFBothSides();
                }
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
            // Checked outside the try, so Retry opens the targets dialog even when the reload
            // failed.
            if (result == DialogResult.Retry)
            {
                LaunchTargetHandler();
            }
        }

        /// <summary>
        /// Connects the ink-wells dialog to a save-target-to-library presenter and a libraries
        /// presenter. It mirrors the sheet-info paper save, but uses the target label and the
        /// ink-well selection model to choose which target is saved. Neither presenter is kept;
        /// both are built for their bindings.
        /// </summary>
        private void InitSaveToEditors(FrmPressInks dlgInkWells, DlgInkWellsBusinessLogic inkWellsBusinessLogic, InkWells.IInkWellsSelectionModel inkWellsSelectedModel, Job job)
        {
            var listChooserShower = new LibraryChooserShower(m_projectChooserLauncher, m_libraryChooserModel);
            // Targets are calculated with the job's dot-gain compensation factor, matching what
            // the job itself computes.
            var targCalc = new TarTolTargetCalculator(job.GetCompensationFactorForDotGain());
            var defaultSettingsDataSource = new DefaultSettingsDataSourceFactory().CreateDefaultSettingsDataSource();
            IJobTargetGetter targetUtility = new JobTargetGetter(job, targCalc, defaultSettingsDataSource,
                new TPatchSignatureUtility(), new TargetColorUtility(), new TargetUtility());
            var libraryModel = new LibrariesModel(inkWellsBusinessLogic);
            var targetDataSourceFactory = new TargetDataSourceFactory();
            var goodItemNameModel = new SaveTargetToLibraryGoodItemNameModel(job, targetDataSourceFactory, ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Target"));
            new SaveTargetToLibraryPresenter(new SaveTargetToLibraryModel(
                inkWellsSelectedModel, listChooserShower, targetUtility, inkWellsBusinessLogic, targetDataSourceFactory, job,
                libraryModel, new UIFactory(), goodItemNameModel, new GoodItemNameInformationShower(goodItemNameModel, m_shower)), dlgInkWells);
            new LibrariesPresenter(libraryModel, new ILibrariesView[] { dlgInkWells });
        }

        /// <summary>
        /// Used by the Retry paths of sheet info and press and inks to move straight on to the
        /// targets dialog.
        /// </summary>
        private void LaunchTargetHandler()
        {
            OnTargetsPanelClicked();
        }

        /// <summary>
        /// Reloads the current job by its project and job name. It passes manual XY off and no
        /// saved targets and tolerances, so the second load used after an ink reorder never happens
        /// here.
        /// </summary>
        public void ReloadJob()
        {
            Job job = m_jobContainer.GetJobDefinition();
            ReloadJob(job.GetProjectName(), job.GetJobName(), false,
                                                job.GetCapricornPaperInfoHolder(true),
                                                GetCapricornPaperInfoHolderBack(job));
        }

        /// <summary>
        /// Loads the job from the database into the container while a wait dialog runs on a
        /// background task. When savedTarTols is given, the targets and tolerances are fixed
        /// against it and the job is loaded again so the container holds the fixed data. The final
        /// job is then locked, and isDone is set so the wait dialog's timer closes it.
        /// </summary>
        private void ReloadJob(string strProjectName, string strJobName, bool xyEnabled, ICapricornPaperInfoHolder paperInfoFront, ICapricornPaperInfoHolder paperInfoBack,
            TarTolsWrapper savedTarTols = null)
        {
            // Cleared before the load starts, so the timer for this load does not see a true value
            // left from an earlier load and close the dialog at once.
            isDone = false;
            if (!ATSIIAppsHelper.IsTestMode())
            {
                // The wait dialog is started from its own task so the load below can run on this
                // thread meanwhile; the shower shows it on this thread once it is free. In test
                // mode no dialog is shown, and the timer that reads isDone is never started.
                Task.Factory.StartNew(() => DoShowWaitDialog(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("JOBLOAD_WAIT")));
            }

            // Density-only mode comes from the current chooser logic, which ReInit set for the job
            // loaded before this one.
            Job job = m_jobLoader.LoadExistingJob(strProjectName, strJobName,
                            m_jobChooserBusinessLogic.ApplicationDensityOnly,
                            ApplicationOptions.ApplicationType,
                            _configurationSettings, _opticsType, _pressToolINIFile, _ats2INIFile);
            m_jobContainer.LoadJob(job, xyEnabled, paperInfoFront, paperInfoBack);

            // need to fix tartols second time after reorder
            if (savedTarTols != null)
            {
                // The fix is applied to the job just loaded; the following reload picks up its
                // effect for the container.
                job.FixTarTolsAfterInkReorder(savedTarTols);
                job = m_jobLoader.LoadExistingJob(strProjectName, strJobName,
                            m_jobChooserBusinessLogic.ApplicationDensityOnly,
                            ApplicationOptions.ApplicationType,
                            _configurationSettings, _opticsType, _pressToolINIFile, _ats2INIFile);
                m_jobContainer.LoadJob(job, xyEnabled, paperInfoFront, paperInfoBack);
            }

            // The lock is taken on the job instance that ends up in the container, after any
            // second load.
            new JobDataSourceFactory().CreateDBJobDataSource().LockJob(job);
            // Set last. The timer's next tick, at most 250 ms later, disposes the timer and the
            // wait dialog.
            isDone = true;
        }

        /// <summary>
        /// Public so a subscriber added later can be handed the current chooser logic without
        /// rebuilding it.
        /// </summary>
        public void FireJobChooserBusinessLogicCreated()
        {
            GenericEventWithArgumentHandlerHelper.FireEvent(JobChooserBusinessLogicCreated, m_jobChooserBusinessLogic);
        }

        /// <summary>
        /// Keeps the current container and density-only mode, but rebuilds the template and chooser
        /// logic for the job now in the container.
        /// </summary>
        public void OnJobLoaded()
        {
            ReInit(m_jobContainer, m_jobChooserBusinessLogic.ApplicationDensityOnly);
        }

        /// <summary>
        /// Runs on the task started by ReloadJob. It creates the wait dialog, starts a timer that
        /// ticks immediately and then every 250 ms, and shows the dialog. For example, a load that
        /// finishes about one second after the timer starts gets progress increments at roughly 0,
        /// 250, 500 and 750 ms, and a later tick then closes the dialog.
        /// </summary>
        private void DoShowWaitDialog(string titleText)
        {
            // Made on the program's thread, which shows it: a form lays out text, which Mono's
            // drawing library can't do on two threads at once.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(m_parent, () => m_DlgWait = new DlgWait());
            m_DlgWait.ShowInTaskbar = false;
            m_DlgWait.TitleText = titleText;
            // A due time of 0 makes the first tick fire immediately; each tick either advances the
            // progress bar or, once isDone is true, closes everything.
            m_timer = new System.Threading.Timer(
                OnTimerCallback,
                null,
                0,
                250);

            // Shows the wait dialog (on the program's thread: the shower carries it there from this
            // task); the timer callback disposes it when loading finishes. isDone is not cleared
            // here: ReloadJob has, and a load done before this task ran would keep the box up.
            GenericGUI.Shower.ShowSafeDlg(m_DlgWait, null);
        }

        /// <summary>
        /// Places each dialog it creates horizontally centered over the parent and just below the
        /// parent's toolbar. For example, a 1024-pixel-wide parent and an 800-pixel-wide dialog
        /// give an X offset of (1024 - 800) / 2 = 112. If the parent is not a FrmPressTool, the
        /// location is left unchanged.
        /// </summary>
        private class FrmJobSetupTypeConstructorFactory : TypeConstructorFactoryCultureSpecific
        {
            private readonly Form m_frm;
            public FrmJobSetupTypeConstructorFactory(Type type, Form parent)
                : base(type)
            {
                m_frm = parent;
            }

            /// <summary>
            /// Casts the created object to FrmTemplate, so only form types derived from it can be
            /// built by this factory.
            /// </summary>
            protected override void DoExtraConfiguration(Object obj)
            {
                var templateObj = (FrmTemplate)obj;
                // A dialog wider than its parent gives a negative offset, which places it left of
                // the parent's left edge.
                int iOffsetX = (((m_frm.Size.Width) - ((templateObj)).Size.Width) / 2);
                var frm = m_frm as View.FrmPressTool;
                if (frm == null) return;

                int iToolBarHeight = frm.GetToolBarToolsHeight();
                ((templateObj)).Location = new Point(iOffsetX, iToolBarHeight);

            }
        }
        /// <summary>
        /// Assigned on the parent's creating thread from the wait task; read by the timer callback.
        /// </summary>
        private DlgWait m_DlgWait;
        /// <summary>
        /// Written by ReloadJob; read by the timer callback to decide when to close the wait
        /// dialog.
        /// </summary>
        private bool isDone;
        private System.Threading.Timer m_timer;
        /// <summary>
        /// Runs on a thread-pool thread for each timer tick. It does nothing until the wait dialog
        /// exists. Once isDone is set, it disposes the timer and the dialog; until then it advances
        /// the progress bar by one step per tick.
        /// </summary>
        private void OnTimerCallback(Object state)
        {
            if (!(m_DlgWait == null))
            {
                    if (isDone)
                    {
                        m_timer.Dispose();
                        m_DlgWait.Dispose();
                        return;
                    }
                    m_DlgWait.IncrementProgressBar();
             }
            }
    }
}
