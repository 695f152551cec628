/*
 * Starts the press tool program and joins its parts. The constructor reads the ini files and sets
 * process-wide options, and InitInstrument builds and connects the instrument for the application
 * type. RunApp then builds the main form, the job container and the toolbar controllers, joins
 * them to the instrument, and runs the Windows Forms message loop. Static helpers such as
 * ATSIIAppsHelper, JobContainer and HandheldDeviceManager hold state that many objects read, so
 * their setters run before those objects are built. CleanUp, run from the constructor's finally,
 * detaches what was attached and closes the instrument, whether start-up finished or stopped
 * early.
 */
using ATSII.BottomToolBar;
using ATSII.BottomToolBar.Data;
using ATSII.CalibrationCheckFile;
using ATSII.CLC;
using ATSII.CLC.Controller;
using ATSII.ContinuousMeasurement;
using ATSII.DeltaEInfo;
using ATSII.Driver;
using ATSII.Errors;
using ATSII.EditableTargets;
using ATSII.Graphs.UI;
using ATSII.Handheld;
using ATSII.Help;
using ATSII.Instrument;
using ATSII.JobLoading;
using ATSII.Logger;
using ATSII.Measurement;
using ATSII.Measurement.AlignmentDetection;
using ATSII.Measurement.Capricorn;
using ATSII.Measurement.Capricorn.AlignmentDetection;
using ATSII.Measurement.IntelliTrax;
using ATSII.Measurement.ZoneControl;
using ATSII.Measurement.ZoneControl.AlignmentDetection;
using ATSII.Measurement.ZoneControl.DudDetection;
using ATSII.Measurement.ZoneControl.JobSettings;
using ATSII.Measurement.ZoneControl.PatternRecognition;
using ATSII.Measurement.ZoneControl.Paper;
using ATSII.Measurement.ZoneControl.TaskList;
using ATSII.Measurement.ZoneControl.TaskVerification;
using ATSII.Measurement.ZoneControl.TaskVerification.Detectors;
using ATSII.Measurement.ZoneControl.ZoneDetection;
using ATSII.PELTETIX;
using ATSII.Profile;
using ATSII.Profile.Data;
using ATSII.Profile.GraphSetting;
using ATSII.Profile.ProfileViewer;
using ATSII.Profiling;
using ATSII.ProfilingCreation;
using ATSII.Retarget;
using ATSII.ScannedSheetInfo;
using ATSII.SheetInfo;
using ATSII.Sheets;
using ATSII.Standards;
using ATSII.Startup;
using ATSII.Threading;
using ATSII.TopToolBar;
using ATSII.TopToolBar.Data;
using ATSII.UI;
using ATSII.View;
using ATSII.XYPosition;
using ATSII.ZoneCalculationEngine;
using ATSIICore;
using ATSIICore.Calculations;
using ATSIICore.Calibration;
using ATSIICore.CalibrationCheck;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.ColorCert;
using ATSIICore.ColorLibrary;
using ATSIICore.Connection;
using ATSIICore.Connection.Exact;
using ATSIICore.Connection.Handheld;
using ATSIICore.Connection.Instrument;
using ATSIICore.Database;
using ATSIICore.Database.AutoArchive;
using ATSIICore.Database.Version;
using ATSIICore.DefaultSettings;
using ATSIICore.Density;
using ATSIICore.Driver.Commands;
using ATSIICore.Errors;
using ATSIICore.Exceptions;
using ATSIICore.Handheld;
using ATSIICore.Help;
using ATSIICore.Icons;
using ATSIICore.JDF;
using ATSIICore.JobList;
using ATSIICore.JobLoading;
using ATSIICore.JobUpdater;
using ATSIICore.Jobs;
using ATSIICore.Jobs.Profile;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Measurement.IntelliTrax;
using ATSIICore.Measurement.ZoneControl;
using ATSIICore.Measurement.ZoneControl.ZonePositionHandler;
using ATSIICore.OutputGenerator;
using ATSIICore.PatchColorDataCreator;
using ATSIICore.Profiling;
using ATSIICore.SheetReport;
using ATSIICore.Sheets;
using ATSIICore.Standards;
using ATSIICore.TargetTolerance;
using ATSIICore.UI;
using ATSIICore.Util;
using ColorBar;
using GenericGUI;
using Handheld;
using Instrument.App.Models;
using Instrument.ColorSpaceManager;
using Instrument.Connection;
using Instrument.ExternalGraphing;
using Instrument.ExternalGraphing.Profile;
using PressInterface;
using PressToolHelpers.Graphs;
using PressToolMessaging;
using JobData;
using PressLibrary.Data;
using SolraRa;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using AlraLio.ColorBar;
using AlraLio.ColorEnumerations;
using AlraLio.ColorMath;
using AlraLio.Help;
using AlraLio.Help.UI;
using AlraLio.IntelliTraxBCP;
using AlraLio.Localization;
using AlraLio.UI;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.Scalable;
using AlraLio.UI.Scalable.Form;
using AlraLio.Utility;
using AlraLio.Utility.Application;
using AlraLio.Utility.Database;
using AlraLio.Utility.Diagnostics;
using AlraLio.Utility.FileIO;
using AlraLio.Utility.IniFile;
using AlraLio.Utility.Logging;
using AlraLio.Utility.Printing;
using AlraLio.Utility.SystemConfiguration;
using AlraLio.Utility.Timers;
using AlraLio.XdsIII;
using Path = System.IO.Path;

namespace ATSII
{
    public partial class ATS2App
    {
        /// <summary>
        /// Folder name handed to CalibrationCheckFileDeterminerModel when
        /// CreateCalibrationCheckLauncher builds the calibration check launcher.
        /// </summary>
        private const string CalcheckTargetFolder = "CCV Files";
        /// <summary>
        /// Last colour bar index passed to SetColorBars for a perfecting job, with
        /// StartIndexColorbar as the first; the single-sided branch of
        /// OnJobLoadedUpdateJobSetupInfo passes 25 as its end index instead.
        /// </summary>
        private const int EndIndexColorbar = 5;
        /// <summary>
        /// Instance name handed to ApplicationLoader.
        /// </summary>
        private const string AppInstanceName = "Press Tool";
        private const int StartIndexColorbar = 0;
        /// <summary>
        /// File name joined with the ini directory in RunApp to build the
        /// PressToolDefaultsContainer that the job container reads its defaults from.
        /// </summary>
        private const string PressToolDefaultsFileName = "PressToolDefaults.dat";
        /// <summary>
        /// Help page opened by the help event that the top toolbar controller receives.
        /// </summary>
        private const string MainHelpPage = "PT.htm";
        /// <summary>
        /// Built once in the constructor. Because CleanUp and the constructor's catch also run when
        /// start-up fails before it exists, the catch checks it for null before using it.
        /// </summary>
        private readonly ApplicationLoader _appLoader;
        /// <summary>
        /// True for the Belrero application level. It selects file locations, the splash screen,
        /// taskbar visibility, CLC output and the station button listener for the Belrero launcher.
        /// </summary>
        private readonly bool _isBelreroApplication;
        private readonly FrmSplashScreen _dlgSplashScreen;
        private readonly IconFactory _iconFactory;
        private readonly InstrumentOptions _instrumentOptions;
        private readonly IConfigurationSettings _configurationSettings;
        /// <summary>
        /// Built in RunApp around the instrument holder's calibrate. The Capricorn handheld set-up
        /// and the profile business logic share it.
        /// </summary>
        private CalibrationMonitor _calMonitor;
        /// <summary>
        /// Set only by CreateEasyTraxInstrumentHolder, so it is null for the other application
        /// types. GetPaperMeasurer and CreateLEDController read it only when
        /// ApplicationOptions.IsCapricorn() is true.
        /// </summary>
        private ICapricornCommandFactory _capricornCommandFactory;
        /// <summary>
        /// Capricorn connection wrapper, set only by CreateEasyTraxInstrumentHolder. It hears
        /// communication failures from _errorReceiver and is shared by the conductor, the
        /// calibrate, the paper measurer and the handheld configurer.
        /// </summary>
        private CapricornInstrumentConnectionWrapper _capricornInstrumentConnectionWrapper;
        /// <summary>
        /// Capricorn connection creator, set only in the Capricorn path. PopulateJobContainer
        /// passes it to every job loader, so for other application types the loaders get null here.
        /// </summary>
        private CapricornConnectionCreator _capConnectionCreator;
        /// <summary>
        /// Rebuilt from the ini on each PopulateJobContainer call, and taken by ToolBarTopModel and
        /// CLCProcess after the first call has set it.
        /// </summary>
        private CLCOptionsFromIniFile _clcOptions;
        private DEActionHandler _deActionHandler;
        private ErrorCollectorBroadcaster _errorBroadcaster;
        private ReceiverError _errorReceiver;
        /// <summary>
        /// Main window, built in RunApp. Dialogs, hot keys and the handheld listeners are owned by
        /// or attached to it, and code off the UI thread reaches the UI through it with
        /// SynchronizedInvokeHelper.
        /// </summary>
        private FrmPressTool _frmMain;
        /// <summary>
        /// Background thread that runs InitHandheldDevice; CleanUp joins it before the logger turns
        /// off.
        /// </summary>
        private Thread _handheldThread;
        /// <summary>
        /// Set only when CreateIntelliTraxInstrumentHolder runs; for the other types it stays null
        /// when passed to ToolBarTopModel and BinaryDataLogPreparer.
        /// </summary>
        private Instrument4400 _instrument4400;
        /// <summary>
        /// Holder for the instrument of the application type, created in InitInstrument. Most
        /// instrument services in RunApp come from its getters, so RunApp must run after
        /// InitInstrument.
        /// </summary>
        private IInstrumentHolder _instrumentHolder;
        private IMeasureSheetProcessor _measureSheetProcessor;
        private JobContainer _jobContainer;
        private LogUpdater _logUpdater;
        /// <summary>
        /// Built in InitInstrument and shared by the IntelliTrax instrument, the custom chart
        /// builder and the profile business logic, so profile data measured by one is read by the
        /// others.
        /// </summary>
        private MeasuredProfileDataHolder _measuredProfileDataHolder;
        /// <summary>
        /// Built in RunApp and attached on each job load to the four error events of the job
        /// container's measurement complete broadcaster.
        /// </summary>
        private MeasurementCompleteErrorHandler _measurementCompleteErrorHandler;
        private PnlToolbarJobControls _pnlToolBarTopTools;
        private ToolBarBottomController _toolBarBottomController;
        private ToolBarTopModel _toolBarTopModel;
        private ReceiverUserError _userErrorReceiver;
        private SolidColorbarResultParser _solidColorbarResultReceiver;
        /// <summary>
        /// Set by whichever instrument holder is created: an ITX handler for IntelliTrax and
        /// ZoneControl, a SolidColorbarResultHandler for Capricorn. RunApp passes it into the job
        /// container.
        /// </summary>
        private ISolidColorbarResultHandler _solidColorbarResultHandler;
        /// <summary>
        /// ZoneControl only: the measurement processor and conductor broadcast scan errors through
        /// it, and AttachErrorHandlers subscribes the ZoneControl error handler to it.
        /// </summary>
        private ZoneControlErrorBroadcaster _zoneControlErrorBroadcaster;
        private VirtualHandheldHelperFactory _virtualHandheldHelperFactory;
        private MeasurementConductor _capricornMeasurementConductor;
        private MeasureCapricornPaperInfoModel _capricornPaperInfoModel;
        private readonly ATS2IniFile _ats2IniFile;
        private readonly PressToolOptionsFromIniFile _pressToolOptionsIniFile;
        private readonly G7TolerancesIniFile _g7DefaultTolerancesIniFile;
        private readonly INIFileFactory _iniFileFactory;
        private readonly FileLocationHelper _fileLocationHelper;
        /// <summary>
        /// The three application state models are started in RunApp and stopped first in CleanUp.
        /// The idle executor of the closed-loop manager reads them to hold back job loads while a
        /// dialog, a measurement or a profile is under way.
        /// </summary>
        private IApplicationStateModel _modalModel;
        private MeasuringModel _measuringModel;
        private IApplicationStateModel _profilingModel;
        /// <summary>
        /// ZoneControl only: filled with the job container's job info in
        /// InitializeZoneControlSpecificScanItems and read by the ZoneControl measurement
        /// processor.
        /// </summary>
        private ScanJobInfoHolder _zoneControlScanJobInfoHolder;
        /// <summary>
        /// ZoneControl measurement processor. It is null for the other types, yet it is still
        /// passed to the job container and to each DeleteSheetModel.
        /// </summary>
        private ZoneControlMeasureSheetProcessor _zoneControlMeasurementProcessor;
        private ZoneControlPatternRecognition _zoneControlPatternRecognition;
        private ZoneControlMeasurementConductor _zoneControlMeasurementConductor;
        /// <summary>
        /// ZoneControl end-of-tier handler; AttachListenersToInstrument routes its completion event
        /// to the instrument's end-of-tier object, and CleanUp removes that route.
        /// </summary>
        private EndOfMeasurementTierHandler _zoneControlEndOfTierHandler;
        /// <summary>
        /// Exact device connection: the AutoScan or handheld connection for ZoneControl, the
        /// handheld for Belrero IntelliTrax when the model is ExactIn or Exact2In. It stays null
        /// otherwise and is passed on as it is.
        /// </summary>
        private IInstrumentConnectionAries _exactInstrumentConnection;
        /// <summary>
        /// Set only for ZoneControl, by casting the holder's connection creator;
        /// GetConnectionCreator returns it for that type.
        /// </summary>
        private ExactScanConnectionCreator _zoneControlConnectionCreator;
        /// <summary>
        /// Connection creator for the types other than ZoneControl; GetConnectionCreator casts it
        /// to IHandheldConnectionStatus for the non-Capricorn, non-ZoneControl types.
        /// </summary>
        private IConnectionCreator _ITXconnectionCreator;
        private readonly ResourceBundle _resBundle;
        /// <summary>
        /// Created by InitHandheldDevice on the handheld thread. OnJobLoaded uses ?. because a job
        /// can load before that thread reaches it.
        /// </summary>
        private HandheldMeasurementModel _handheldMeasurementModel;
        /// <summary>
        /// Public static, assigned once in RunApp after the job container and main form exist.
        /// </summary>
        public static JobSetupController _jobSetupController;
        /// <summary>
        /// Main only constructs this object, so the constructor carries all of start-up and,
        /// through finally, all of shutdown. The loader refusing, the XRGA message being declined,
        /// an exception, and the message loop ending all reach CleanUp.
        /// </summary>
        public ATS2App(CommandLineParser commandLineParser)
        {
            try
            {
                // The application type is read first and stored in the helper, because the
                // configuration settings, the file locations and the instrument choice below all
                // depend on it.
                var applicationType = new ApplicationTypeModel().ApplicationType;
                ATSIIAppsHelper.SetApplicationType(applicationType);

                // Scalable controls take 1920 by 1080 as the screen size they are laid out for.
                AlraLio.UI.Scalable.ScreenResolution.TargetScreenWidth = 1920;
                AlraLio.UI.Scalable.ScreenResolution.TargetScreenHeight = 1080;

                // Test mode takes the instrument port, a job template, project and name, a virtual
                // folder and a key zone flag from the command line; OnApplicationStartupIdle
                // starts automation later when both the project and the name are set.
                if (commandLineParser.GetTestMode())
                {
                    string port = commandLineParser.GetInstrumentPort();
                    string template = commandLineParser.GetJobTemplate();
                    string project = commandLineParser.GetJobProject();
                    string jobName = commandLineParser.GetJobName();
                    string folderPath = commandLineParser.GetVirtualFolder();
                    bool keyZoneTest = commandLineParser.GetKeyZoneTest();
                    ATSIIAppsHelper.SetTestMode(true, port, template, project, jobName, folderPath, keyZoneTest);
                }
                else
                {
                    // Only outside test mode is a single running copy enforced: a second copy
                    // brings the first to the front and exits.
                    UniqueAppEnforcer.BringOtherToFrontAndExitIfNotUnique();
                }
                new MachinePowerSettings().KeepMonitorAlive();
                var auiUtility = new AUIUtility(new BelreroApplicationLevel(), applicationType);
                _isBelreroApplication = auiUtility.IsBelreroApplication();
                _resBundle = ResourceBundlePressTool.GetResourceBundlePressTool();
                _iconFactory = new IconFactory();
                _configurationSettings =
                    ConfigurationSettingsFactory.GetConfigurationSettings(applicationType);
                // File locations depend on the Belrero flag, the application type and density-only
                // mode; every ini file below is found through the factory built on them, so this
                // comes before any ini read.
                _fileLocationHelper = new FileLocationHelper(_isBelreroApplication, applicationType,
                    _configurationSettings.IsDensityOnly());
                _iniFileFactory = new INIFileFactory(_fileLocationHelper);
                _ats2IniFile = new ATS2IniFile(_iniFileFactory);
                _pressToolOptionsIniFile = new PressToolOptionsFromIniFile(_iniFileFactory);
                _g7DefaultTolerancesIniFile = new G7TolerancesIniFile(_iniFileFactory, "");
                // The same ini objects are stored in the helper, so code elsewhere reads the
                // instances this class uses.
                ATSIIAppsHelper.SetATS2IniFile(_ats2IniFile);
                ATSIIAppsHelper.SetG7TolerancesIniFile(_g7DefaultTolerancesIniFile);
                // One ini flag sets both precisions: true gives 3 significant digits and 3
                // decimals in edit boxes and utility constants, false gives 2 of each. For
                // example, with the flag false a value is shown with 2 decimals and the edit boxes
                // accept 2.
                if (_ats2IniFile.GetDisplayPrecision())
                {
                    ATSIIConstants.NUM_SIG_DIGITS = 3;
                }
                else
                {
                    ATSIIConstants.NUM_SIG_DIGITS = 2;
                }
                if (_ats2IniFile.GetDisplayPrecision())
                {
                    NumericEditBox.DecimalPrecision = 3;
                    AlraLio.Utility.Constants.DecimalPrecision = 3;
                }
                else
                {
                    NumericEditBox.DecimalPrecision = 2;
                    AlraLio.Utility.Constants.DecimalPrecision = 2;
                }
                // Auto scan is set only for ZoneControl, true when the ini names the AutoScan
                // device; CreateZoneControlInstrumentHolder later picks the AutoScan connection by
                // it. Other types leave the helper's value as it stands.
                if (applicationType == EApplicationType.eAT_ZoneControl)
                {
                    ATSIIAppsHelper.SetAutoScan(_pressToolOptionsIniFile.GetScanningDeviceType() ==
                                                EScanningDeviceType.eST_AutoScan);
                }
                // Instrument options come from the ini; the same object is then handed to the
                // helper and to the handheld device manager, so all three share one set of
                // options.
                _instrumentOptions = new InstrumentOptions(_iniFileFactory);
                CalSpaceTypeUtility.SetSpectroEyeEnabled(_instrumentOptions.GetIsHandheldSpectroEye());
                // Capricorn and ZoneControl share one cal space setting.
                CalSpaceTypeUtility.SetIsCapricornOrZoneControl(
                    applicationType == EApplicationType.eAT_Capricorn ||
                    applicationType == EApplicationType.eAT_ZoneControl);
                _appLoader = new ApplicationLoader(AppInstanceName, _iniFileFactory, _ats2IniFile, _fileLocationHelper);
                ATSIIAppsHelper.LoadCultureSettings(_ats2IniFile);
                // The splash form is created whether or not it is shown; its CurrentItemLoading
                // and CurrentItem texts are set during start-up either way.
                _dlgSplashScreen = new FrmSplashScreen
                {
                    Icon = _iconFactory.GetPressToolIcon()
                };
                ATSIIAppsHelper.SetInstrumentOptions(_instrumentOptions);
                HandheldDeviceManager.GetInstance().SetInstrumentOptions(_instrumentOptions);
                // The command line decides whether the splash screen appears.
                if (commandLineParser.DisplaySplashScreen())
                {
                    _dlgSplashScreen.ShowSplashScreen(new SplashScreenSettings(_isBelreroApplication,
                        applicationType, _configurationSettings.IsDensityOnly()));
                }
                // Lets the splash screen paint before the long loading steps block the thread.
                Application.DoEvents();
                // The loader's form is the splash screen until RunApp switches it to the main
                // window, so dialogs raised during loading belong to the splash.
                _appLoader.SetForm(_dlgSplashScreen);

                // If Load refuses, the splash closes and the constructor returns; finally still
                // runs CleanUp with almost nothing built, which is why CleanUp checks each field
                // for null.
                if (!_appLoader.Load(this.GetType(), commandLineParser.DisplayAUINagScreen(), _dlgSplashScreen,
                    _isBelreroApplication, applicationType))
                {
                    _dlgSplashScreen.CloseSplashScreen();
                    return;
                }
                
                // Two status texts are set one after the other; the second replaces the first at
                // once.
                _dlgSplashScreen.CurrentItemLoading = _resBundle.GetString("ATS2App.Color Library");
                _dlgSplashScreen.CurrentItemLoading = _resBundle.GetString("ATS2App.Panels and Graphs");
                var editableTargetsRules = new EditableTargetsRules(_pressToolOptionsIniFile);
                // The details panels get their editable-target determiner from rules built on the
                // ini alone; RunApp builds a second EditableTargetsRules with an Authenticator for
                // the job container.
                ATSIIAppsHelper.InitDetailsPanels(editableTargetsRules.CreateEditableTargetDeterminer());
                GraphManager.InitializeGraphs();
                // Runs before InitInstrument, which connects to the instrument by name.
                ClearNetBiosList();
                // InitInstrument returns true or throws; its result is not read, and a throw goes
                // to the catch below.
                InitInstrument();
                _dlgSplashScreen.CurrentItemLoading = _resBundle.GetString("ATS2App.Application Settings");
                ATSIIAppsHelper.UpdateATSIIConst();
                // Declining the XRGA message ends start-up before the main window is built;
                // CleanUp still runs.
                if (!_appLoader.DisplayEnableXRGAMessage(_pressToolOptionsIniFile))
                {
                    return;
                }
                // Returns only after the main window has closed and the message loop has ended.
                RunApp();
            }
            catch (Exception ex)
            {
                // The exception is logged and shown but not thrown again, so the program ends
                // after CleanUp.
                ATSIIScanLogger.LogException("An Exception was thrown that bubbled all the way up to the top", ex);
                try
                {
                    // The loader is null when the failure came before it was built; a plain
                    // message box is used then.
                    if (_appLoader == null)
                    {
                        MessageBox.Show($"{ex.Message}\n{ex.StackTrace}");
                    }
                    else
                    {
                        _appLoader.PopupErrorMessageBox(ex.Message, ex.StackTrace);    
                    }
                }
                catch (Exception handlingEx)
                {
                    // If showing the error through the loader throws, a plain message box shows
                    // both messages and the first stack trace.
                    MessageBox.Show($"{handlingEx.Message}\n{ex.Message}\n{ex.StackTrace}");
                }
            }
            finally
            {
                // Runs on every path out of the constructor, including normal exit after the
                // message loop.
                CleanUp();
            }
        }

        /// <summary>
        /// The composition root. It builds the main window with its toolbars, the job container and
        /// the controllers between them, joins them to the instrument built in InitInstrument and to
        /// the handheld, and runs the message loop until the main window closes. The order matters:
        /// the sheet controllers that the toolbar models take exist only once a job is loaded, so
        /// the mock job is loaded first; it is loaded once more after the toolbars, graphs and
        /// instrument listen, so each of them takes it up. On the first idle the Job Info dialog
        /// opens (OnApplicationStartupIdle).
        /// </summary>
        private void RunApp()
        {
            // The application type and density-only flag are read once and passed to the form,
            // loaders and validators built below.
            var applicationType = ApplicationOptions.ApplicationType;
            var isDensityOnly = ApplicationOptions.IsDensityOnly();
            // One options object is shared by the bottom model, the top model and the bottom
            // controller.
            var applicationOptions = new TestableApplicationOptions();
            _dlgSplashScreen.CurrentItemLoading = _resBundle.GetString("ATS2App.BuildingPressTool");

            // The main form comes first: its job setup toolbar carries the targets and sheet info
            // controllers the job container needs, and every dialog from here on is owned by it.
            _virtualHandheldHelperFactory = new VirtualHandheldHelperFactory();
            // GetConnectionCreator returns the connection creator of the application type, set by
            // InitInstrument; the same object goes to the form, the bottom model, the bottom
            // controller and the top tools controller.
            _frmMain = new FrmPressTool(applicationType, _virtualHandheldHelperFactory, isDensityOnly,
                GetConnectionCreator(), _pressToolOptionsIniFile,
                ShowWindowsTaskbar(_isBelreroApplication, _ats2IniFile), _isBelreroApplication);
            _frmMain.Icon = _iconFactory.GetPressToolIcon();
            _frmMain.Text = _resBundle.GetString("ATS2App.Press Tool");
            // From here the loader's Shower and message boxes are owned by the main window rather
            // than the splash screen.
            _appLoader.SetForm(_frmMain);
            var shower = _appLoader.Shower;
            _pnlToolBarTopTools = _frmMain.JobToolsToolbar;

            _dlgSplashScreen.CurrentItemLoading = _resBundle.GetString("ATS2App.Database");
            var editableTargetsRules = new EditableTargetsRules(_pressToolOptionsIniFile, new Authenticator(_frmMain));
            // This zone warning handler is shared by the zone validator and by the per-type scan
            // items built further down, so warnings from both go through one handler.
            var zoneWarningHandler = new MeasuredZoneErrorHandler(shower);
            var zoneValidator = new MeasurementZoneValidator(zoneWarningHandler);
            var opticsType = CreateInstrumentOpticsType();
            // The job container takes objects built in InitInstrument, among them the user error
            // receiver and the solid colour bar handler; the ZoneControl pattern recognition and
            // processor are null for other types.
            JobContainer.CreateJobContainer(_userErrorReceiver,
                new PressToolDefaultsContainer(Path.Combine(_fileLocationHelper.GetIniFileDirectory(),
                    PressToolDefaultsFileName)),
                zoneValidator, isDensityOnly, _isBelreroApplication, _instrumentHolder.GetPolarizedState(),
                new DefaultManualTrackingPositions(false,
                    new IniBasedManualTrackingPositions(_pressToolOptionsIniFile),
                    new IniBasedManualTrackingPositions(_pressToolOptionsIniFile)),
                new FileWriterCLFFactory(), new JobAndDensityInfoHolderFactory(), new FileWriterCLFUtility(),
                new SheetAverages(), _instrumentOptions.GetIsHandheldSpectroEye(), shower,
                _pnlToolBarTopTools.GetToolBarTargetsController(), opticsType, _solidColorbarResultHandler,
                _ats2IniFile, _pressToolOptionsIniFile, _fileLocationHelper, editableTargetsRules,
                new SheetKeyUpdater(), _instrumentOptions, _zoneControlPatternRecognition,
                _zoneControlMeasurementProcessor);
            // CreateJobContainer builds the singleton, and GetInstance returns it; later code
            // reaches it both through this field and through JobContainer.GetInstance().
            _jobContainer = JobContainer.GetInstance();
            _jobContainer.SetShower(shower);
            // An empty job load reaches the main form directly.
            _jobContainer.EmptyJobLoadedEvent += _frmMain.OnEmptyJobLoaded;
            _frmMain.SetJobInfo(_jobContainer);
            _frmMain.SetCurrentCalSpace(_jobContainer);
            // OnJobLoaded is registered before any job is loaded.
            DisableStationButtonUntilJobLoaded();
            // No job is named at start: the mock job stands in until one is chosen in Job Info
            // (test mode loads the named test job from there).
            PopulateJobContainer(string.Empty, string.Empty);

            _dlgSplashScreen.CurrentItemLoading = _resBundle.GetString("ATS2App.Panels and Graphs");
            // This is the mock job just loaded. The top model, the colour data sources and
            // JobContainer.Init near the end of RunApp all take this same object.
            var job = _jobContainer.GetJobDefinition();
            var measurementRequest = _instrumentHolder.GetMeasurementRequest();
            var instrumentDisconnect = _instrumentHolder.GetInstrumentDisconnect();
            var stationButtonEnabler = _jobContainer.GetStationButtonPushedReceiver();
            var capricornMeasurementMode = _jobContainer.GetCapricornMeasurementMode();
            // The calibration monitor wraps the instrument's calibrate; the Capricorn handheld
            // set-up and the profile logic both check calibration through it.
            _calMonitor = new CalibrationMonitor(_instrumentHolder.GetCalibrate());
            // A stored paper reading: the side shown is loaded again, so the values its graphs
            // calculate relative to the paper (CTV, G7) are made with the reading.
            _capricornPaperInfoModel = new MeasureCapricornPaperInfoModel(GetPaperMeasurer(),
                () => _jobContainer.GetJobDefinition(), shower,
                () => _jobContainer.LoadSideOfPerfectingPress(_jobContainer.GetJobDefinition().IsSheetFront(), true));
            // HandleGraphClickedActionEvent calls this handler when a delta E graph zone is
            // clicked.
            _deActionHandler = new DEActionHandler(_jobContainer.DeltaEInfoModel, stationButtonEnabler, _jobContainer,
                _frmMain, shower, new ControlPrinter(), _pressToolOptionsIniFile);
            // AttachListenersToJobLoadedEvent hooks this handler to the measurement complete
            // broadcaster on each job load.
            _measurementCompleteErrorHandler = new MeasurementCompleteErrorHandler(shower,
                _instrumentHolder.GetMeasurementAbort(), _jobContainer.SheetController, _userErrorReceiver);

            // One mode state is shared by CMModel and ToolBarTopModel, so both see the same
            // continuous measurement mode.
            var cmModeState = new CMModeState();
            var cmModel = new CMModel(cmModeState);
            // This delete model is shared by the scan deleter, the bottom model and both top
            // controllers; the ZoneControl and Capricorn scan items build their own.
            var deleteSheetModel = new DeleteSheetModel(_jobContainer.SheetController, _jobContainer.SheetsTracker,
                _jobContainer, _zoneControlMeasurementProcessor);
            var cmScanDeleter = new CMScanDeleter(cmModel, deleteSheetModel, shower, _jobContainer,
                _jobContainer.GetCLFFileWriterContainer());
            // Shared by the top model and the scanned sheet info factory, so a make-ready setting
            // made through one is seen by the other.
            var settableMakeReadyModel = new SettableMakeReadyModel(_pressToolOptionsIniFile);
            var jobManager = new JobManager(_frmMain, _jobContainer,
                new RenameDeleteModel(new JobListFromDB(), new JobDataSourceFactory().CreateJobDataSource(),
                    _jobContainer));

            // The bottom toolbar's model joins the job's sheets to the instrument and to the
            // connection dialogs.
            var vacuumHotKeyHelper = new VacuumHotKeyHelper(_frmMain, _instrumentHolder.GetVacuumMotorControl());
            // The instrument's vacuum hot key is bound to the main window through the helper; the
            // same helper goes to the profile logic.
            _instrumentHolder.GetVacuumHotKey().SetVacuumHotKey(vacuumHotKeyHelper);
            var toolBarBottomModel = new ToolBarBottomModel(deleteSheetModel, _jobContainer.SheetController,
                _jobContainer.SheetStateController, _jobContainer.SheetsTracker, measurementRequest, _jobContainer,
                _jobContainer.GetSheetLoadingController(), _jobContainer, _frmMain.ScalablePanelScroll, _jobContainer,
                GetConnectionCreator(), _instrumentHolder.GetReconnectConnection(), _jobContainer,
                CreateHandheldConnectionLauncher(),
                CreateIntelliTraxConnectionLauncher(_capricornPaperInfoModel, capricornMeasurementMode),
                CreateProfileBusinessLogic(vacuumHotKeyHelper), stationButtonEnabler, _jobContainer,
                new ProfilingDensityGenerator(_jobContainer.AttributeDensityCollectorMap, new ColorCalculator()),
                _jobContainer, _jobContainer,
                _jobContainer.JobUpdater, _jobContainer, _jobContainer, _instrumentHolder.GetPolarizedState(),
                new JobDataSourceFactory().CreateJobDataSource(), _jobContainer, _pressToolOptionsIniFile, _ats2IniFile,
                _configurationSettings, _pressToolOptionsIniFile.GetAlwaysUseJobPaperForCalculations(), _jobContainer,
                _jobContainer, applicationOptions);
            // Null unless an exact connection was created for ZoneControl or for an Exact handheld
            // on Belrero IntelliTrax.
            toolBarBottomModel.ExactConnection = _exactInstrumentConnection;
            // ZoneControl validates against the exact connection; every other type gets the
            // generic validator.
            toolBarBottomModel.MeasurableDeviceValidator = CreateMeasurableDeviceValidator();
            ((PnlToolbarBottom)_frmMain.BottomToolbar).Model = toolBarBottomModel;

            // The application state models tell the idle executor when a dialog, a measurement or
            // a profile is under way; closed-loop job loads wait for them.
            _modalModel = new ModalModel(new ApplicationThreadModalRegistrar(_frmMain));
            _measuringModel = new MeasuringModel(measurementRequest, cmModel, _jobContainer);
            _profilingModel = new ProfilingModel(toolBarBottomModel);
            // The closed-loop manager is built after the three state models because its idle
            // executor takes them.
            var solrerexClosedLoopManager = CreateSolrerexClosedLoopManager(jobManager, shower);
            var toolBarTopToolsModel = new ToolBarTopToolsModel(_pressToolOptionsIniFile.IsClosedLoopEnabled());
            // The presenter is not kept in a field.
            new ClosedLoopPresenter(solrerexClosedLoopManager, new ClosedLoopViewAdapter(_frmMain, toolBarTopToolsModel));

            _toolBarTopModel = new ToolBarTopModel(_jobContainer.GraphManager, _jobContainer.SheetStateController,
                _jobContainer.GetSheetLoadingController(), _jobContainer, _jobContainer, _jobContainer, _jobContainer,
                measurementRequest, job, job, job.GetInkWellKeyStatusTracker(), _jobContainer,
                _jobContainer.SheetController, _jobContainer.JobUpdater, job, _jobContainer.SheetsTracker, _jobContainer,
                _clcOptions, stationButtonEnabler, cmModeState,
                new GraphViewController(_jobContainer, _jobContainer, _frmMain.TopToolbar.PnlGraphViews, _jobContainer,
                    _jobContainer, _jobContainer),
                applicationOptions, measurementRequest, solrerexClosedLoopManager, settableMakeReadyModel,
                _pressToolOptionsIniFile, new Authenticator(_frmMain), _instrument4400);
            // The job bar's Job Info panel shows the loaded job's flags (G7, ISO, XRGA, PantoneLive,
            // the perfecting side) on each job load and side change; Initialize shows the job now.
            var topBarJobInfoPanelModel = new TopToolBar.UI.TopBarJobInfoPanelModel(_toolBarTopModel);
            new TopToolBar.UI.TopBarJobInfoPanelPresenter(topBarJobInfoPanelModel, _frmMain.JobToolsToolbar.PnlJobInfo);
            topBarJobInfoPanelModel.Initialize();

            var retargetLauncher = new RetargetLauncher(new RetargetBuilder(
                new RetargetModel(_jobContainer, _jobContainer.SheetController, _ats2IniFile)));
            // The bottom controller drives the bottom toolbar from the model set on it above.
            _toolBarBottomController = new ToolBarBottomController(_frmMain.BottomToolbar,
                new FrmOkSheetAndSheetNavigation(), toolBarBottomModel, shower, new ProfileCancelBL(),
                retargetLauncher, cmModel, instrumentDisconnect,
                new SpotActivationModel(capricornMeasurementMode, _frmMain),
                new JobStatus(_jobContainer, _jobContainer, _pressToolOptionsIniFile), applicationOptions,
                _pressToolOptionsIniFile, new ScannedSheetInfoModelFactory(settableMakeReadyModel),
                GetConnectionCreator(), _jobContainer);
            // Page buttons of the bottom toolbar scroll the graph panel.
            _toolBarBottomController.PageUpClicked += _frmMain.ScalablePanelScroll.PageUp;
            _toolBarBottomController.PageDownClicked += _frmMain.ScalablePanelScroll.PageDown;

            var customChartBuilder = new CustomChartBuilder(_appLoader, _instrumentHolder, _jobContainer,
                _measuredProfileDataHolder, _iniFileFactory, _instrumentOptions, _ats2IniFile, _jobContainer,
                _fileLocationHelper, _pressToolOptionsIniFile, applicationType, _jobContainer);
            // BuildCustomChartClasses runs before CustomChartLauncher is read for the top
            // controller.
            customChartBuilder.BuildCustomChartClasses();
            var toolBarTopController = new ToolBarTopController(_frmMain.TopToolbar, _toolBarTopModel, zoneValidator,
                new Shower(_frmMain), HelpHelper.CreateHelpEvent(_frmMain.GetType(), _frmMain, MainHelpPage),
                CreateAboutBox(), toolBarBottomModel, cmModel, deleteSheetModel, instrumentDisconnect,
                new SheetReportOptionsShower(), customChartBuilder.CustomChartLauncher, stationButtonEnabler,
                new VideoTutorialLauncher(), _jobContainer, new CLCProcess(_clcOptions), _pressToolOptionsIniFile);
            // Exit goes through OnUserWantsToExitApplication, which may refuse to close while the
            // keep-alive cannot stop.
            toolBarTopController.eExitButtonClicked += OnUserWantsToExitApplication;
            toolBarTopController.eGoToTopPage += _toolBarBottomController.GoToTopPage;
            toolBarTopController.eGoToNextPage += _toolBarBottomController.GoToNextPage;
            // Printing asks for a control; the graph scroll panel is what gets printed.
            toolBarTopController.eControlToPrint += () => _frmMain.ScalablePanelScroll;

            // The job setup bar opens Job Info, press and inks, colour bars, targets and sheet info.
            var colorDataSourceFactory = new ColorDataSourceFactory();
            // One default cal space is shared by the JDF, ColorCert and Belrero loaders.
            var defaultSystemCalSpace = new DefaultSystemCalSpaceType(_pressToolOptionsIniFile, _instrumentOptions,
                applicationType);
            // One list for Job Info and for rename/delete, so what they change shows in Job Info at once.
            var jobList = new JobListFromDB();
            var projectAndJobNameValidator = new ProjectAndJobNameValidator(shower);
            var ats2IniFileReader = new ATS2IniFileReader(_ats2IniFile);
            // Job setup controller: loaders for data set, JDF, ColorCert and Belrero jobs, their
            // inboxes and the choosers. It is stored in the static field.
            _jobSetupController = new JobSetupController(_jobContainer, _frmMain, new JobUpdaterFactory(),
                new JobLoaderFromDataSet(),
                new JobLoaderFromJDFJob(colorDataSourceFactory.CreateTemplateColorDataSource(job.GetIllumOBS(),
                    job.GetDensityStatus(), applicationType), isDensityOnly, applicationType, defaultSystemCalSpace),
                new JobLoaderFromColorCertJob(colorDataSourceFactory, isDensityOnly, defaultSystemCalSpace),
                CreateJobLoaderFromSolraRa(colorDataSourceFactory, job, defaultSystemCalSpace), jobList,
                new JDFInbox(), new ColorCertInbox(_pressToolOptionsIniFile),
                new BelreroInboxMapper(new BelreroInboxFactory().CreateBelreroInbox(
                    _pressToolOptionsIniFile.GetBelreroInboxDirectory()), new BelreroIniFileFactory()),
                colorDataSourceFactory, new ColorBarDataSourceFactory(),
                _pnlToolBarTopTools.GetToolBarSheetInfoController(),
                new IniBasedManualTrackingPositions(_pressToolOptionsIniFile),
                new IniBasedManualTrackingPositions(_pressToolOptionsIniFile), isDensityOnly, _isBelreroApplication,
                new ProjectChooserLauncher(new ProjectChooserBuilder()),
                new ProjectChooserModel(jobList, projectAndJobNameValidator), new LibraryChooserModel(),
                projectAndJobNameValidator, ats2IniFileReader, new TVFOutputHelper(_jobContainer, ats2IniFileReader),
                _jobContainer.TarTolsLogic,
                new RenameDeleteModel(jobList, new JobDataSourceFactory().CreateJobDataSource(),
                    _jobContainer),
                JobInfoUpdaterFactory.CreateJobInfoUpdater(_pressToolOptionsIniFile),
                new JobSideStandardTypeUpdater(new SheetSideStandardTypeDeterminer()), GetPaperMeasurer(),
                new CapricornColorDataHelper(), opticsType, _configurationSettings, opticsType, _iniFileFactory,
                _pressToolOptionsIniFile, _ats2IniFile, _instrumentOptions, editableTargetsRules, _jobContainer,
                _jobContainer, new List<string>());
            // The job manager's chooser hook must be attached after both objects exist;
            // WireUpJobManager also fires the created event at once.
            WireUpJobManager(_jobSetupController, jobManager);

            // Each application type adds its own checks around a measurement; the paper info
            // monitor it gives back asks for the paper before a scan where the job needs it.
            IPaperInfoMonitor paperInfoMonitor;
            // Belrero IntelliTrax and any other type not named fall to default, which uses the
            // IntelliTrax scan items and the plain CM presenter.
            switch (applicationType)
            {
                case EApplicationType.eAT_Capricorn:
                    paperInfoMonitor = InitializeEasyTraxSpecificScanItems(_capricornPaperInfoModel,
                        zoneWarningHandler, cmScanDeleter);
                    new CapricornCMPresenter(cmModel, shower, _jobContainer, measurementRequest, instrumentDisconnect,
                        stationButtonEnabler, _jobContainer, _capricornPaperInfoModel, capricornMeasurementMode,
                        _jobContainer, cmScanDeleter);
                    break;
                case EApplicationType.eAT_ZoneControl:
                    paperInfoMonitor = InitializeZoneControlSpecificScanItems(zoneWarningHandler, cmScanDeleter,
                        _capricornPaperInfoModel);
                    new CMPresenter(cmModel, shower, _jobContainer, measurementRequest, instrumentDisconnect,
                        stationButtonEnabler, _jobContainer, cmScanDeleter);
                    break;
                default:
                    paperInfoMonitor = InitializeIntelliTraxSpecificScanItems(zoneWarningHandler);
                    new CMPresenter(cmModel, shower, _jobContainer, measurementRequest, instrumentDisconnect,
                        stationButtonEnabler, _jobContainer, cmScanDeleter);
                    break;
            }
            // The same paper info monitor goes to the bottom controller and the top tools
            // controller.
            _toolBarBottomController.PaperInfoMonitor = paperInfoMonitor;
            new ToolBarTopToolsController(_pnlToolBarTopTools, _frmMain, _jobSetupController, measurementRequest,
                stationButtonEnabler, capricornMeasurementMode, _jobContainer, _jobContainer, cmModel, deleteSheetModel,
                instrumentDisconnect, GetConnectionCreator(), paperInfoMonitor, toolBarTopToolsModel);

            // Toolbar switching, job-loaded hooks, sheet state and graph reloads are joined here,
            // before the second job load, so they take it up.
            AttachListenersToFormMainComponents(toolBarTopController, _pnlToolBarTopTools, _frmMain.ScalablePanelScroll,
                _jobContainer.SheetController, _jobContainer.GraphManager);
            // A graph zone click goes to HandleGraphClickedActionEvent, which acts only on delta E
            // graphs.
            _jobContainer.GraphManager.eGraphZoneFired += HandleGraphClickedActionEvent;
            // The graphs start in Difference, as many at once as the ini says.
            _jobContainer.GraphManager.SetGraphsToDefaultMode();
            // Error handlers need the job container and the per-type objects from InitInstrument,
            // so they are attached only now.
            AttachErrorHandlers();
            // The job container's receivers are attached to the instrument only after the job
            // container exists.
            AttachListenersToInstrument();
            // The tier-complete receiver holds back the end of a colour bar while errors are
            // pending; it asks the collector of the instrument and user errors.
            _jobContainer.GetReceiverCBRMeasurementOfTierComplete().SetErrorReporter(_errorBroadcaster);
            // Before each measurement the patch receiver resets, the top toolbar shows and the log
            // file names update.
            measurementRequest.AddPreMeasurementStartedListener(OnMeasurementPreStartedEvent);
            // A verified scan writes the job's post-scan files (CLC file for closed loop).
            measurementRequest.AddPostMeasurementListener(_jobContainer.OnMeasurementCompletedAndVerified);
            // Each finished measurement runs the programs of the ini file's [Custom Processes].
            new CustomMeasurementProcessManager(measurementRequest, _ats2IniFile, new ProcessFactory());
            // Profile requests exist only for some holders; ?. skips the listener when the holder
            // returns none.
            _instrumentHolder.GetProfileRequest()?.AddProfilingMeasurementStartedListener(OnProfilingMeasurementStarted);
            if (_isBelreroApplication)
            {
                // Belrero builds add a station button listener for the launcher.
                InitializeStationButtonListenerForBelreroLauncher();
            }

            // Everything listens now: the mock job is loaded once more so the toolbars, the graphs
            // and the instrument take it up, then the form runs its job-loaded hooks.
            JobContainer.Init(job);
            _frmMain.JobLoaded();

            // The handheld connects on a thread of its own; its readings open the handheld dialog.
            _dlgSplashScreen.CurrentItemLoading = _resBundle.GetString("ATS2App.Handheld Init");
            // A background thread does not keep the process alive; CleanUp still joins it before
            // the logger stops.
            _handheldThread = new Thread(InitHandheldDevice) { IsBackground = true };
            _handheldThread.Start();

            // The state monitors start just before the message loop, so the closed-loop executor
            // reads them from then on.
            _modalModel.StartMonitor();
            _measuringModel.StartMonitor();
            _profilingModel.StartMonitor();
            solrerexClosedLoopManager.Run();
            // The Job Info dialog waits for the first idle, after the main window has been shown.
            Application.Idle += OnApplicationStartupIdle;
            _dlgSplashScreen.CloseSplashScreen();
            // Blocks until the main window closes; the constructor's finally then runs CleanUp.
            Application.Run(_frmMain);
        }

        /// <summary>
        /// Attaches the job container's instrument receivers to the instrument's listener manager,
        /// but only when the holder has one, and hooks the measurement start. End-of-tier
        /// completion reaches the instrument from the ZoneControl handler for ZoneControl and from
        /// the CBR tier-complete receiver for all other types. CleanUp undoes each of these.
        /// </summary>
        protected void AttachListenersToInstrument()
        {
            if (_jobContainer != null && _instrumentHolder != null)
            {
                if (_instrumentHolder.IsSupportsInstrumentListenerManager())
                {
                    var listenerManager = _instrumentHolder.GetInstrumentListenerManager();
                    listenerManager.AddUserListener(_jobContainer.GetPatchReceiver().UserListener);
                    listenerManager.AddUserListener(_jobContainer.GetPatchLockReceiver().UserListener);
                    listenerManager.AddUserListener(_jobContainer.GetPaperReflReceiver().UserListener);
                    listenerManager.AddUserListener(_jobContainer.GetSheetLengthReceiver().UserListener);
                    listenerManager.AddUserListener(_jobContainer.GetCBAlignmentReceiver().UserListener);
                    listenerManager.AddUserListener(_jobContainer.GetStationButtonPushedReceiver().UserListener);
                    listenerManager.AddUserListener(_jobContainer.GetDebugReceiver().UserListener);
                    // The station button receiver takes the measurement request as its parameter.
                    _jobContainer.GetStationButtonPushedReceiver()
                        .SetReceiverParam(_instrumentHolder.GetMeasurementRequest());
                    listenerManager.AddUserListener(_jobContainer.GetCBRFinishedReceiver().UserListener);
                    listenerManager.AddUserListener(_jobContainer.GetReceiverCBRMeasurementOfTierComplete()
                        .UserListener);
                }
                // Every holder gets the measurement start observer, with or without a listener
                // manager.
                _instrumentHolder.GetMeasurementInitializer()
                    .AttachInitReadingObserver(_jobContainer.OnMeasurementStart);
                if (ApplicationOptions.ApplicationType == EApplicationType.eAT_ZoneControl)
                {
                    _zoneControlEndOfTierHandler.eEndOfTierComplete +=
                        _instrumentHolder.GetEndOfTier().SetEndOfTierCompleteEvent;
                }
                else
                {
                    _jobContainer.GetReceiverCBRMeasurementOfTierComplete().eEndOfTierComplete +=
                        _instrumentHolder.GetEndOfTier().SetEndOfTierCompleteEvent;
                }
            }
        }
        /// <summary>
        /// Attaches measurement error handling by application type. Belrero IntelliTrax and
        /// Capricorn share one ErrorHandler that takes the error receiver for three roles, the
        /// collector broadcaster, the abort and the LED controller. ZoneControl subscribes its own
        /// handler to scan start, abort, broadcast and clear events. Any other type gets none.
        /// </summary>
        private void AttachErrorHandlers()
        {
            var applicationType = ApplicationOptions.ApplicationType;
            switch (applicationType)
            {
                default:
                    break;
                case EApplicationType.eAT_BelreroIntelliTrax:
                case EApplicationType.eAT_Capricorn:
                    var handler = new ErrorHandler(_errorReceiver, _errorReceiver, _errorReceiver,
                        _errorBroadcaster,
                        _instrumentHolder.GetMeasurementAbort(), _userErrorReceiver, _jobContainer.SheetController,
                        _appLoader.Shower, CreateLEDController());
                    // Both handlers also hear when the measured data has been stored.
                    _jobContainer.eMeasurementCompleteFinalizationCompleteDelegate +=
                        handler.OnDataStored;
                    break;
                case EApplicationType.eAT_ZoneControl:
                    var zoneControlErrorHandler = new ZoneControlErrorHandler(_appLoader,
                        _jobContainer.SheetController);
                    _zoneControlMeasurementConductor.AddMeasurementHasBeenRequestedListener(
                        zoneControlErrorHandler.OnScanStarted);
                    _zoneControlMeasurementConductor.AddMeasurementAbortedListener(
                        zoneControlErrorHandler.CleanupScanData);
                    _zoneControlErrorBroadcaster.ErrorBroadcasterListeners +=
                        zoneControlErrorHandler.DisplayScanErrors;
                    _zoneControlErrorBroadcaster.ClearErrorsListeners += zoneControlErrorHandler.OnClearErrors;
                    _jobContainer.eMeasurementCompleteFinalizationCompleteDelegate +=
                        zoneControlErrorHandler.OnDataStored;

                    break;
            }
        }

        /// <summary>
        /// Runs on each job load, through AttachListenersToJobLoadedEvent, attaching the handler's
        /// four callbacks to the broadcaster of the job container at that time: before calculation,
        /// calculation, after calculation and finalization.
        /// </summary>
        private void AttachMeasurementCompleteErrorHandlerListenersToMeasurementCompleteBroadcaster()
        {
            _jobContainer.MeasurementCompleteBroadcaster
                .eBroadcastMeasurementCompletePreCalculationError +=
                _measurementCompleteErrorHandler.OnMeasurementCompletePreCalculationError;
            _jobContainer.MeasurementCompleteBroadcaster.
                eBroadcastMeasurementCompleteCalculationError +=
                _measurementCompleteErrorHandler.OnMeasurementCompleteCalculationError;
            _jobContainer.MeasurementCompleteBroadcaster.
                eBroadcastMeasurementCompletePostCalculationError +=
                _measurementCompleteErrorHandler.OnMeasurementCompletePostCalculationError;
            _jobContainer.MeasurementCompleteBroadcaster.
                eBroadcastMeasurementCompleteFinalizationError +=
                _measurementCompleteErrorHandler.OnMeasurementCompleteFinalizationError;
        }

        /// <summary>
        /// Shuts down in order: the state monitors stop, a closing form shows, the job unloads,
        /// listeners detach, the instrument is disposed, the handheld thread is joined and the
        /// logger turns off. It also runs after a failed start, so each field is checked for null.
        /// </summary>
        protected void CleanUp()
        {
            _modalModel?.StopMonitor();
            _measuringModel?.StopMonitor();
            _profilingModel?.StopMonitor();
            var frmClosing = new FrmClosing();
            frmClosing.Show();
            // The message loop has ended by now, so Refresh paints the closing form at once.
            frmClosing.Refresh();
            _jobContainer?.UnloadJob();
            if (_jobContainer != null && _instrumentHolder != null)
            {
                if (_instrumentHolder.IsSupportsInstrumentListenerManager() &&
                    _instrumentHolder.GetInstrumentListenerManager() != null)
                {
                    var listenerManager = _instrumentHolder.GetInstrumentListenerManager();
                    listenerManager.RemoveUserListener(_jobContainer.GetDebugReceiver().UserListener);
                    listenerManager.RemoveUserListener(_jobContainer.GetPatchReceiver().UserListener);
                    listenerManager.RemoveUserListener(_jobContainer.GetPatchLockReceiver().UserListener);
                    listenerManager.RemoveUserListener(_jobContainer.GetCBRFinishedReceiver().UserListener);
                    listenerManager.RemoveUserListener(_jobContainer.GetReceiverCBRMeasurementOfTierComplete()
                        .UserListener);
                    listenerManager.RemoveUserListener(_jobContainer.GetStationButtonPushedReceiver().UserListener);
                    listenerManager.RemoveUserListener(_jobContainer.GetPaperReflReceiver().UserListener);
                    listenerManager.RemoveUserListener(_jobContainer.GetSheetLengthReceiver().UserListener);
                    listenerManager.RemoveUserListener(_jobContainer.GetCBAlignmentReceiver().UserListener);
                    // Also removes the error listener that InitInstrument added in its finally.
                    listenerManager.RemoveErrorListener(_errorReceiver.ErrorListener);
                }
                _instrumentHolder.GetMeasurementInitializer()
                    .DetachInitReadingObserver(_jobContainer.OnMeasurementStart);
                if (ApplicationOptions.ApplicationType == EApplicationType.eAT_ZoneControl)
                {
                    _zoneControlEndOfTierHandler.eEndOfTierComplete -=
                        _instrumentHolder.GetEndOfTier().SetEndOfTierCompleteEvent;
                }
                else
                {
                    _jobContainer.GetReceiverCBRMeasurementOfTierComplete().eEndOfTierComplete -=
                        _instrumentHolder.GetEndOfTier().SetEndOfTierCompleteEvent;
                }
            }
            // The instrument is disposed before the handheld thread is joined.
            _instrumentHolder?.Dispose();
            // Waits with no time limit for InitHandheldDevice to end.
            JoinHandheldThread();
            ATSIIScanLogger.TurnOffLogger();
            frmClosing.Close();
        }
        /// <summary>
        /// Blocks until the handheld thread finishes; an exception from Join is logged so shutdown
        /// continues.
        /// </summary>
        private void JoinHandheldThread()
        {
            if (_handheldThread != null && _handheldThread.IsAlive)
            {
                try
                {
                    _handheldThread.Join();
                }
                catch (Exception e)
                {
                    ATSIIScanLogger.LogException(e);
                }
            }
        }

        /// <summary>
        /// Checks two DLLs in turn and returns false at the first that fails.
        /// </summary>
        protected bool VerifyDlls()
        {
            if (!VerifyDllVersion("1.0.0", 2, "AlraLio.ColorLib.dll"))
            {
                return false;
            }
            if (!VerifyDllVersion("1.0.0", 2, "AlraLio.XDSIII.dll"))
            {
                return false;
            }
            return true;
        }

        protected bool VerifyDllVersion(string strMajorversion, int iPrivatePart, string strDllName)
        {
            // FileVersionInfo reads the version resource of the named file; a private part below 2
            // shows a message and returns false.
            if (FileVersionInfo.GetVersionInfo(strDllName).ProductPrivatePart < 2)
            {
                _appLoader.PopupErrorMessageBox(ResourceBundlePressTool.GetResourceBundlePressTool().GetString(
                                                    "ATS2App.{0} need to be upgraded to version {1}.{2} or later."),
                    "");
                return false;
            }
            return true;
        }

        #region Looding And Saving

        /// <summary>
        /// Handler of the graph manager's reload event: the scroll panel reloads the given graph
        /// panels at the given index.
        /// </summary>
        private void ReloadGraphs(PnlGraph[] pnlGraphs, int iCurrentIndex)
        {
            _frmMain.ScalablePanelScroll.LoadControls(pnlGraphs, iCurrentIndex);
        }

        /// <summary>
        /// Handler of the graph manager's data reload: the sheet controller reloads the current
        /// sheet.
        /// </summary>
        private void ReloadCurrentGraphData()
        {
            _jobContainer.SheetController.ReloadCurrent();
        }

        #endregion

        #region Error Methods
        /// <summary>
        /// Raised by the error receiver when an error has no listener; the error's description and
        /// detail are shown.
        /// </summary>
        private void ErrorReceiverNoListener(IntelliTraxError error, bool bIsScanError)
        {
            _appLoader.PopupErrorMessageBox(error.Description, error.Detail);
        }
        /// <summary>
        /// Handler for instrument disconnect. It opens the disconnect dialog, refreshes the toolbar
        /// connection states and clears communication errors. For ZoneControl the exact connection
        /// is also the handheld device, so the handheld manager is marked disconnected as well.
        /// </summary>
        private void OnInstrumentDisconnect()
        {
            _frmMain.LaunchInstrumentDisconnectDialog(_appLoader);
            _toolBarBottomController.UpdateConnectionStates();
            _errorReceiver.ClearCommunicationErrors();
            if (ApplicationOptions.ApplicationType == EApplicationType.eAT_ZoneControl)
            {
                HandheldDeviceManager.GetInstance().UpdateConnectionStatus(false);
            }
        }
        /// <summary>
        /// Only delta E attribute types act on a zone click; other types are ignored.
        /// </summary>
        private void HandleGraphClickedActionEvent(int iZoneNumber,
            TEAttributeTypeAndTPatchSignature tattps, double graphValue)
        {
            if (AttributeTracker.IsDeltaEAttributeType(tattps.m_EAttributeType))
            {
                _deActionHandler.HandleDEAction(iZoneNumber, tattps);
            }
        }
        #endregion


        #region Event Handlers
        /// <summary>
        /// Runs once: the handler unsubscribes itself on the form's thread before anything else, so
        /// later idle events do nothing. With closed loop off it opens Job Info, and in test mode
        /// with both project and name set it starts automation. With closed loop on, no dialog
        /// opens. Exceptions are logged so the form still comes to the front.
        /// </summary>
        private void OnApplicationStartupIdle(Object sender, EventArgs e)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(_frmMain, delegate
            {
                Application.Idle -= OnApplicationStartupIdle;
                _frmMain.Activate();
                try
                {
                    if (!_pressToolOptionsIniFile.IsClosedLoopEnabled())
                    {
                        _pnlToolBarTopTools.OnJobInfoPanelClicked();
                        if (ATSIIAppsHelper.IsTestMode() && !string.IsNullOrEmpty(ATSIIAppsHelper.GetTestModeJobProject()) && !string.IsNullOrEmpty(ATSIIAppsHelper.GetTestModeJobName()))
                        {
                            _frmMain.BottomToolbar.StartAutomation();
                        }
                    }
                }
                catch (Exception ex)
                {
                    ATSIIScanLogger.LogException($"There was an unhandled exception [{ex.Message}] while launching the JobInfo dialog during startup", ex);
                }
                _frmMain.BringToFront();
            });
        }
        /// <summary>
        /// Before a measurement: the patch receiver resets for the new scan, the top toolbar
        /// replaces the job setup bar, and the log files are renamed for this sheet.
        /// </summary>
        private void OnMeasurementPreStartedEvent()
        {
            _jobContainer.GetPatchReceiver().ResetForScan();
            _frmMain.ShowTopToolbar();
            UpdateLogUpdaters();
        }
        private void OnProfilingMeasurementStarted()
        {
            UpdateLogUpdaters();
        }
        /// <summary>
        /// Renames the scan logs with two empty strings, the sheet number from GetSheetNumberForLog
        /// and the side shown.
        /// </summary>
        private void UpdateLogUpdaters()
        {
            _logUpdater.UpdateForScan("","", GetSheetNumberForLog(), _jobContainer.GetJobDefinition().IsSheetFront());
        }
        /// <summary>
        /// The number for the log is the sheet count, plus one when there is no current sheet or
        /// when the current sheet holds data. For example, with 4 sheets and a filled current sheet
        /// it gives 5; with 4 sheets and an empty current sheet, 4.
        /// </summary>
        private int GetSheetNumberForLog()
        {
            var sheetCount = _jobContainer.SheetController.GetNumberOfElement();
            ATSIICore.IIsEmptyObject currentSheet = _jobContainer.SheetController.GetCurrentElement();
            if (currentSheet == null)
            {
                sheetCount++;
            } else if (!currentSheet.IsEmpty())
            {
                sheetCount++;
            }
            return sheetCount;
        }
        /// <summary>
        /// A new job clears the handheld standard, so a reference from the previous job is not
        /// used. The station button is then enabled for a job that Measure would measure.
        /// </summary>
        private void OnJobLoaded()
        {
            _handheldMeasurementModel?.ClearStandard();
            _jobContainer.GetStationButtonPushedReceiver().JobLoaded(_jobContainer.IsJobMeasurable());
        }
        private void OnUserWantsToExitApplication()
        {
            // A scan whose sheet shows still ends on the instrument's thread (its listeners update
            // the windows and read the job, its teardown starts the keep-alive): it ends first.
            var measurementRequest = _instrumentHolder.GetMeasurementRequest();
            // Returns at once when the instrument is not connected; otherwise it pumps messages
            // until the request is free again, so the window keeps painting.
            while (measurementRequest.IsConnected() && !measurementRequest.IsMeasurementRequestAvailable)
            {
                Application.DoEvents();
            }
            // If the keep-alive will not stop, the exit is dropped and the program stays open.
            if (!_instrumentHolder.GetKeepAliveStopper().StopKeepAlive())
            {
                return;
            }
            // Then the handheld is removed, the scan output settings are cleared and the form runs
            // its exit, which ends the message loop.
            CleanupHandheldDevice();
            ClearLastScanSettings();
            _frmMain.OnExit();
        }
        /// <summary>
        /// Removing the handheld may throw; it is logged so exit carries on.
        /// </summary>
        private static void CleanupHandheldDevice()
        {
            try
            {
                HandheldDeviceManager.GetInstance().RemoveDevice();
            }
            catch (Exception e)
            {
                ATSIIScanLogger.LogException("Exception while disposing of Handheld Device", e);
            }
        }
        /// <summary>
        /// The scan, CBR log and profile log output specs are removed from the instrument options
        /// on exit.
        /// </summary>
        private void ClearLastScanSettings()
        {
            _instrumentOptions.RemoveScanFileOutputSpec();
            _instrumentOptions.RemoveCBRLogFileOutputSpec();
            _instrumentOptions.RemoveProfileLogFileOutputSpec();
        }

        #endregion

        #region Init Methods

        /// <summary>
        /// Builds the error receivers first because every instrument holder takes them, then the
        /// raw data receivers, then the holder of the application type. It connects by name,
        /// retrying as below, and builds the log updater. It returns true or throws, and in finally
        /// attaches the error listener when the holder allows it and calls BroadcastErrors(false).
        /// </summary>
        protected bool InitInstrument()
        {
            _errorReceiver = new ReceiverError();
            _errorReceiver.eNoListenerError += ErrorReceiverNoListener;
            _userErrorReceiver = new ReceiverUserError();
            // The collector broadcasts to both the instrument error receiver and the user error
            // receiver.
            _errorBroadcaster =
                new ErrorCollectorBroadcaster(new IErrorBroadcaster[] {_errorReceiver, _userErrorReceiver});
            try
            {
                // Bin file and pattern test file flags decide which receivers write their data;
                // the third handler of each raw measurement receiver follows the pattern test
                // flag, the rest the bin file flag.
                var shouldCreateBinFile = _instrumentOptions.ShouldCreateBinFiles();
                var shouldCreatePatternTestFiles = _ats2IniFile.CreatePatternRecTestFiles();
                // The scan and profiling CBR receivers are built the same way and kept apart, so
                // each writes its own data.
                var scanCbrRawData =
                    new ReceiverRawDataMeasurement(
                        new ReceiverDataHandler(shouldCreateBinFile),
                        new ReceiverDataHandler(shouldCreateBinFile),
                        new ReceiverDataHandler(shouldCreatePatternTestFiles),
                        new ReceiverDataHandler(shouldCreateBinFile),
                        new ReceiverRawDataHelper(new IntelliTraxPacketParserUtility()));
                var profilingCbrRawData = new ReceiverRawDataMeasurement(
                    new ReceiverDataHandler(shouldCreateBinFile),
                    new ReceiverDataHandler(shouldCreateBinFile),
                    new ReceiverDataHandler(shouldCreatePatternTestFiles),
                    new ReceiverDataHandler(shouldCreateBinFile),
                    new ReceiverRawDataHelper(new IntelliTraxPacketParserUtility()));
                var scanWavelengths = new ReceiverRawData(new ReceiverDataHandler(shouldCreateBinFile));
                var profilingWavelengths = new ReceiverRawData(new ReceiverDataHandler(shouldCreateBinFile));
                var connection = new ReceiverInstrumentConnection(
                    new ReceiverDataHandler(shouldCreateBinFile),
                    new ReceiverDataHandler(shouldCreateBinFile),
                    new ReceiverDataHandler(shouldCreateBinFile),
                    new ReceiverDataHandler(shouldCreateBinFile),
                    new ReceiverRawDataHelper(new IntelliTraxPacketParserUtility()));
                var logDir = _fileLocationHelper.GetLogFileDirectory();
                // The connection receiver writes its four data kinds to these four files in the
                // log directory.
                connection.UpdateFileName(Path.Combine(logDir, "OpticsType.B0"), Path.Combine(logDir, "EdgeOffset.8080"),
                    Path.Combine(logDir, "DensityFilter.BC"), Path.Combine(logDir, "FluProfile.C1"));
                var scanInstrumentMessages = new ReceiverUserData(new ReceiverEventHandler(shouldCreatePatternTestFiles),
                    new ReceiverEventHandler(shouldCreatePatternTestFiles), new ReceiverEventHandler(shouldCreatePatternTestFiles));
                var scanBinaryFileWriter = new BinaryFileWriter(shouldCreatePatternTestFiles);
                scanWavelengths.UpdateFileName(Path.Combine(logDir, "QueryWavelengths.81"));
                profilingWavelengths.UpdateFileName(Path.Combine(logDir, "Profile.8051"));
                _measuredProfileDataHolder = new MeasuredProfileDataHolder();
                // Vacuum flags from the ini. If idle shutdown is on with 0 milliseconds, the
                // vacuum is also shut after each measurement. With it off, the firmware does the
                // shutdown. For example, on with 30000 gives idle true, after-measure false,
                // firmware false, and the IntelliTrax holder sets its watcher to 30000.
                var shutdownVacOnIdle = _pressToolOptionsIniFile.IsAutoVacuumShutdownModeEnabled();
                var shutdownVacAfterMeasure = false;
                if (shutdownVacOnIdle && _pressToolOptionsIniFile.GetAutoVacuumShutdownMilliSeconds() == 0)
                {
                    shutdownVacAfterMeasure = true;
                }
                var vacuumShutdownByFirmware = !_pressToolOptionsIniFile.IsAutoVacuumShutdownModeEnabled() ;
                // Arguments are positional: the profiling CBR receiver goes to the parameter named
                // xyMeasurementData, the scan wavelengths to rrdQueryWavelengths and the profiling
                // wavelengths to rrdProfile.
                _instrumentHolder = CreateInstrumentHolder(ApplicationOptions.ApplicationType,
                    scanCbrRawData,
                    profilingCbrRawData,
                    scanWavelengths,
                    profilingWavelengths,
                    connection,
                    scanInstrumentMessages,
                    scanBinaryFileWriter,
                    shutdownVacOnIdle,
                    shutdownVacAfterMeasure,
                    vacuumShutdownByFirmware);
                // The error receiver gets the reconnect connection.
                _errorReceiver.SetEthernetConnection(_instrumentHolder.GetReconnectConnection());
                // A disconnect calls OnInstrumentDisconnect.
                _instrumentHolder.GetInstrumentDisconnect()
                    .AddInstrumentDisconnectListener(OnInstrumentDisconnect);
                string strConnection;
                // ZoneControl casts the holder's connection creator to its exact scan type with as
                // and keeps it in its own field; other types keep it as the ITX creator.
                if (ApplicationOptions.ApplicationType == EApplicationType.eAT_ZoneControl)
                {
                    _zoneControlConnectionCreator =
                        _instrumentHolder.GetConnectionCreator() as ExactScanConnectionCreator;
                    strConnection = _zoneControlConnectionCreator.GetConnectionName();
                }
                else
                {
                    _ITXconnectionCreator = _instrumentHolder.GetConnectionCreator();
                    strConnection = _ITXconnectionCreator.GetConnectionName();
                }
                // CreateConnectionToInstrument throws on failure, which leaves InitInstrument and
                // ends start-up; EstablishConnection instead shows a message and returns false.
                CreateConnectionToInstrument(strConnection);
                var establishConnectionFailed = !EstablishConnection(strConnection);

                // Built for every type, but only the ZoneControl branch of the loop uses it.
                var connectionLauncher = new ZoneControlStartupConnectionLauncher(_instrumentOptions,
                    _exactInstrumentConnection);

                // Retry loop. ZoneControl retries for as long as the launcher returns true. Other
                // types ask for an instrument name, and an empty name or Cancel (null) ends the
                // loop without a connection. Otherwise the entered name is connected; on success
                // EstablishConnection stores it in the instrument options.
                while (establishConnectionFailed)
                {
                    if (ApplicationOptions.ApplicationType == EApplicationType.eAT_ZoneControl)
                    {
                        establishConnectionFailed = connectionLauncher.Launch(_dlgSplashScreen, _appLoader.Shower);
                    }
                    else
                    {
                        strConnection = _appLoader.Shower.PopupInputDialog(
                            ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Enter Instrument Name"), strConnection);
                        if (strConnection == null || strConnection.Equals(""))
                        {
                            establishConnectionFailed = false;
                        }
                    }
                    if (establishConnectionFailed)
                    {
                        CreateConnectionToInstrument(strConnection);
                        establishConnectionFailed = !EstablishConnection(strConnection);
                    }
                }
                // Positional again: the profiling wavelengths go to the parameter named rrdProfile
                // and the scan messages to rudMeasurementReceiver.
                _logUpdater = CreateLogUpdater(scanCbrRawData, profilingCbrRawData, profilingWavelengths,
                    scanInstrumentMessages, scanBinaryFileWriter);
            }
            catch (Exception e)
            {
                // The exception is written to the console and thrown on to the constructor;
                // finally still runs first.
                Console.WriteLine(e);
                throw;
            }
            finally
            {
                // The error listener is added even after a failure, provided the holder exists and
                // supports a listener manager; CleanUp removes it.
                if (_instrumentHolder != null && _instrumentHolder.IsSupportsInstrumentListenerManager() == true)
                {
                    _instrumentHolder.GetInstrumentListenerManager().AddErrorListener(_errorReceiver.ErrorListener);
                }
                // BroadcastErrors is called with false on every path out of InitInstrument.
                _errorReceiver.BroadcastErrors(false);
            }
            return true;
        }
        /// <summary>
        /// Chooses the holder by application type. Capricorn and Belrero IntelliTrax share one CBR
        /// builder per call, ZoneControl does not take it, and any other type throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private IInstrumentHolder CreateInstrumentHolder(EApplicationType applicationType,
            ReceiverRawData rrdMeasurement,
            ReceiverRawData xyMeasurementData,
            ReceiverRawData rrdQueryWavelengths,
            ReceiverRawData rrdProfile,
            ReceiverRawData rrdInstrumentConnection,
            ReceiverUserData rudMeasurementReceiver,
            BinaryFileWriter binaryFileWriterMeasurement,
            bool bAutoVacuumShutdownModeEnabled,
            bool bShutdownVacAfterMeasure,
            bool bVacuumShutdownByFirmware)
        {
            var cbrBuilder = new CbrBuilder();
            switch (applicationType)
            {
                case EApplicationType.eAT_BelreroIntelliTrax:
                    // IntelliTrax sets the exact handheld field here. It then registers that same
                    // connection again in CreateIntelliTraxInstrumentHolder.
                    SetExactHandheld();
                    return CreateIntelliTraxInstrumentHolder(rrdMeasurement, xyMeasurementData,
                        rrdQueryWavelengths, rrdProfile, rrdInstrumentConnection, rudMeasurementReceiver,
                        binaryFileWriterMeasurement, bAutoVacuumShutdownModeEnabled, bShutdownVacAfterMeasure,
                        cbrBuilder, bVacuumShutdownByFirmware);
                case EApplicationType.eAT_Capricorn:
                    return CreateEasyTraxInstrumentHolder(cbrBuilder);
                case EApplicationType.eAT_ZoneControl:
                    return CreateZoneControlInstrumentHolder();
                default:
                    throw new ArgumentOutOfRangeException(string.Format("The ApplicationType [{0}] is not supported",
                        applicationType));
            }
        }

        /// <summary>
        /// Handheld model ExactIn or Exact2In picks the matching spot connection; any other model
        /// leaves the field as it was. The handheld factory is then given the field in either case.
        /// </summary>
        private void SetExactHandheld()
        {
            if (_instrumentOptions.GetHandheldModel() == EHandheldType.eHT_ExactIn)
            {
                _exactInstrumentConnection = CreateExactSpotInstrumentConnection();
            }
            else if (_instrumentOptions.GetHandheldModel() == EHandheldType.eHT_Exact2In)
            {
                _exactInstrumentConnection = CreateExact2SpotInstrumentConnection();
            }
            HandheldDeviceFactory.SetDeviceExact(_exactInstrumentConnection);
        }

        /// <summary>
        /// ZoneControl: one exact connection, AutoScan or handheld, is shared by the scan
        /// processor, the scan results, the scan configuration, the conductor, the connection
        /// creator and the calibrate. Pattern recognition finds the lock patch with left, centre
        /// and right alignment and the dud detection engine. The end-of-tier handler is stored for
        /// AttachListenersToInstrument.
        /// </summary>
        private IInstrumentHolder CreateZoneControlInstrumentHolder()
        {
            _solidColorbarResultHandler = new ITXSolidColorbarResultHandler();
            _zoneControlErrorBroadcaster = new ZoneControlErrorBroadcaster();
            _zoneControlScanJobInfoHolder = new ScanJobInfoHolder();
            if (ATSIIAppsHelper.IsAutoScan())
            {
                _exactInstrumentConnection = CreateAutoScanInstrumentConnection();
            }
            else
            {
                SetExactHandheld();
            }
            // Registers with the handheld factory whichever exact connection was chosen.
            HandheldDeviceFactory.SetDeviceExact(_exactInstrumentConnection);
            var dudDetector = new DudDetector();
            // One dud detector is shared by the pattern evaluator and the dud detection engine.
            var evaluator = new PatternEvaluator(dudDetector, _instrumentOptions);
            _zoneControlPatternRecognition = new ZoneControlPatternRecognition(
                new LockPatchDeterminer(evaluator, new LeftAlignmentPatternRecognition(evaluator),
                    new CenterAlignmentPatternRecognition(evaluator,
                        _instrumentOptions.GetMaxAllowedCenterPatchShift()),
                    new RightAlignmentPatternRecognition(evaluator), _instrumentOptions),
                new ExactMeasuredPatchColorDataCreatorFactory(new TestableColorLib()),
                new DudDetectionEngine(dudDetector, _instrumentOptions),
                new ExpectedPatches());
            _zoneControlEndOfTierHandler = new EndOfMeasurementTierHandler();
            _zoneControlMeasurementProcessor = new ZoneControlMeasureSheetProcessor(
                _exactInstrumentConnection,
                _appLoader,
                _zoneControlErrorBroadcaster,
                _zoneControlScanJobInfoHolder,
                new JobUpdaterFactory().CreateJobUpdater(),
                new ExactScanResults(_exactInstrumentConnection),
                _zoneControlPatternRecognition,
                new ZoneDeterminer(new ZoneLocator()),
                _zoneControlEndOfTierHandler,
                new DeviceScanConfiguration(_exactInstrumentConnection),
                new ShowerWaitDialog(_frmMain));
            // The conductor takes the same processor and error broadcaster; AttachErrorHandlers
            // subscribes to its scan start and abort.
            _zoneControlMeasurementConductor = new ZoneControlMeasurementConductor(_exactInstrumentConnection,
                _zoneControlMeasurementProcessor, _zoneControlErrorBroadcaster);
            return new ExactScanInstrumentHolder(
                new ExactScanConnectionCreator(_exactInstrumentConnection, _instrumentOptions,
                    new ATSIICore.Connection.Exact.ExactKeepAliveTimer(new SynchronizedTimer(3000))),
                _zoneControlMeasurementConductor,
                new ExactCalibrate(_exactInstrumentConnection),
                _instrumentOptions);
        }
        /// <summary>
        /// When the file locations enable the virtual connection, this and the two creators below
        /// return a VirtualInstrumentConnection instead of the device connection.
        /// </summary>
        private IInstrumentConnectionAries CreateExactSpotInstrumentConnection()
        {
            if (VirtualInstrumentConnection.IsVirtualConnectionEnabled(_fileLocationHelper))
            {
                return new VirtualInstrumentConnection(_fileLocationHelper);
            }
            return new InstrumentConnectionAries();
        }
        private IInstrumentConnectionAries CreateExact2SpotInstrumentConnection()
        {
            if (VirtualInstrumentConnection.IsVirtualConnectionEnabled(_fileLocationHelper))
            {
                return new VirtualInstrumentConnection(_fileLocationHelper);
            }
            return new InstrumentConnectionExact2();
        }
        private IInstrumentConnectionAries CreateAutoScanInstrumentConnection()
        {
            if (VirtualInstrumentConnection.IsVirtualConnectionEnabled(_fileLocationHelper))
            {
                return new VirtualInstrumentConnection(_fileLocationHelper);
            }
            return new InstrumentConnectionAutoScan();
        }
        /// <summary>
        /// Capricorn: one thread-safe instrument under a connection wrapper. Communication failures
        /// heard by the error receiver go to the wrapper. The connection creator is passed as
        /// defaults, creator, calibration and status roles, and the conductor as four roles of the
        /// holder.
        /// </summary>
        private IInstrumentHolder CreateEasyTraxInstrumentHolder(ICbrBuilder cbrBuilder)
        {
            var errorChecker = new SimpleResultErrorChecker();
            var instrument = new ThreadSafeInstrument(_instrumentOptions);
            _capricornInstrumentConnectionWrapper =
                new CapricornInstrumentConnectionWrapper(instrument, _instrumentOptions,
                    new KeepAliveTimer(new SynchronizedTimer(1000)));
            _errorReceiver.AddCommunicationErrorListener(_capricornInstrumentConnectionWrapper.OnCommunicationFailure);
            _capricornCommandFactory = new CapricornCommandFactory();
            _capConnectionCreator = new CapricornConnectionCreator(_capricornInstrumentConnectionWrapper,
                _errorBroadcaster, _capricornCommandFactory, errorChecker, _instrumentOptions, _configurationSettings);
            var capricornDefaults = new CapricornDefaults(_capConnectionCreator);
            var listenerManager = new InstrumentListenerManager(instrument);
            // The parser is kept as the result receiver and is also the first part of the result
            // handler, so both refer to the same parser.
            var solidColorbarResultParser = new SolidColorbarResultParser(new PatchToZoneLocator(),
                new SheetFlipDeterminerFactory(), true, _isBelreroApplication, _pressToolOptionsIniFile);
            _solidColorbarResultReceiver = solidColorbarResultParser;
            _solidColorbarResultHandler = new SolidColorbarResultHandler(
                solidColorbarResultParser,
                new SolidColorSpotMeasurementToMeasuredPatchConverter(
                    new AveragerTCapricornSpotMeasurement(),
                    _capConnectionCreator,
                    ApplicationOptions.IsDensityOnly(),
                    new CapricornColorDataHelper(),
                    new PatchMeasuredFactory()));
            // The sheet processor shares the CBR builder and error checker with the conductor and
            // calibrate.
            _measureSheetProcessor = new MeasureSheetProcessor(
                _userErrorReceiver,
                cbrBuilder,
                errorChecker,
                _errorBroadcaster,
                _capricornInstrumentConnectionWrapper,
                new SolidColorbarReceiveBufferCalculator(_instrumentOptions),
                _solidColorbarResultHandler);
            _capricornMeasurementConductor = new MeasurementConductor(_capricornInstrumentConnectionWrapper,
                _capricornCommandFactory, _errorBroadcaster, cbrBuilder, _measureSheetProcessor);
            var dateTime = new TestableDateTime();
            var commandEncoderFactory = new CommandEncoderFactory();
            var iCalibrate = new CapricornCalibrate(_capricornInstrumentConnectionWrapper,
                _capricornInstrumentConnectionWrapper,
                _errorBroadcaster, errorChecker, _userErrorReceiver, commandEncoderFactory, dateTime, _appLoader);
            return new CapricornInstrumentHolder(capricornDefaults, _capConnectionCreator, listenerManager,
                _capricornMeasurementConductor, _capricornMeasurementConductor, _capricornMeasurementConductor,
                _capricornMeasurementConductor, _capConnectionCreator, _capConnectionCreator, iCalibrate, _capricornInstrumentConnectionWrapper, _instrumentOptions, _capricornInstrumentConnectionWrapper);
        }

        /// <summary>
        /// IntelliTrax: setup and teardown share one keep-alive timer and vacuum. Teardown takes
        /// the after-measure and firmware flags, while the instrument takes the inverse of the idle
        /// shutdown flag. A barcode is required only when the ini asks for it and barcodes are
        /// enabled.
        /// </summary>
        private IInstrumentHolder CreateIntelliTraxInstrumentHolder(ReceiverRawData rrdMeasurement,
            ReceiverRawData xyMeasurementData,
            ReceiverRawData rrdQueryWavelengths,
            ReceiverRawData rrdProfile,
            ReceiverRawData rrdInstrumentConnection,
            ReceiverUserData rudMeasurementReceiver,
            BinaryFileWriter binaryFileWriterMeasurement,
            bool bAutoVacuumShutdownModeEnabled,
            bool bShutdownVacAfterMeasure,
            ICbrBuilder cbrBuilder,
            bool bVacuumShutdownByFirmware)
        {
            // For either Exact model, the exact connection already set by SetExactHandheld is
            // registered with the handheld factory again.
            if (_instrumentOptions.GetHandheldModel() == EHandheldType.eHT_ExactIn)
            {
                HandheldDeviceFactory.SetDeviceExact(_exactInstrumentConnection);
            }
            else if (_instrumentOptions.GetHandheldModel() == EHandheldType.eHT_Exact2In)
            {
                HandheldDeviceFactory.SetDeviceExact(_exactInstrumentConnection);
            }
            _solidColorbarResultHandler = new ITXSolidColorbarResultHandler();
            var profileTargetCalculator = new ProfileTargetCalculator();
            var profileCommandBuilder = new ProfileCommandBuilder(new CommandProfileFactory());
            var keepAliveTimer = new KeepAliveTimer(new SynchronizedTimer(1000));
            var vacuumMotorControl = new Vacuum(_errorBroadcaster);
            var instrumentSetup = new InstrumentSetup(keepAliveTimer, vacuumMotorControl, _pressToolOptionsIniFile,
                new TestableApplicationOptions());
            var instrumentTearDown = new InstrumentTearDown(instrumentSetup, keepAliveTimer, vacuumMotorControl,
                _errorBroadcaster,bShutdownVacAfterMeasure, bVacuumShutdownByFirmware);
            var resBundle = new ResourceBundlePressTool();
            var measureProfile = new MeasureProfile(instrumentSetup, instrumentTearDown, _errorBroadcaster,
                profileTargetCalculator, rrdProfile, profileCommandBuilder, _appLoader, resBundle);
            _instrument4400 = new Instrument4400(keepAliveTimer, instrumentSetup, instrumentTearDown,
                vacuumMotorControl, _errorBroadcaster, _userErrorReceiver, _errorReceiver, _instrumentOptions,
                rrdMeasurement,
                xyMeasurementData, rrdQueryWavelengths, rrdInstrumentConnection, rudMeasurementReceiver,
                binaryFileWriterMeasurement, _measuredProfileDataHolder, new CommandSetD65PaperFactory(),
                new ApplicationInformation(this.GetType()), cbrBuilder, measureProfile, _isBelreroApplication, !bAutoVacuumShutdownModeEnabled,
                new HandheldDeviceManagerInstanceGetter().GetInstance(), _appLoader.Shower,
                _pressToolOptionsIniFile.BarcodeRequired && ApplicationOptions.IsBarcodeEnabled());
            // The program's own idle shutdown switches the vacuum off the set time after it went on.
            if (bAutoVacuumShutdownModeEnabled)
            {
                VacuumWatcher.GetInstance().Configure(_instrument4400, vacuumMotorControl, _pressToolOptionsIniFile.GetAutoVacuumShutdownMilliSeconds());
            }
            return new Instrument4400InstrumentHolder(_instrument4400, _instrumentOptions);
        }

        /// <summary>
        /// Log names are made in the log directory, which DirectoryEnsurer provides; the binary
        /// preparer takes the five raw receivers and the IntelliTrax instrument.
        /// </summary>
        private LogUpdater CreateLogUpdater(IFileNameUpdater rrdMeasurement, IFileNameUpdater xyMeasurementData,
            IFileNameUpdater rrdProfile, IFileNameUpdater rudMeasurementReceiver,
            IFileNameUpdater binaryFileWriterMeasurement)
        {
            return new LogUpdater(new LogFileNamer(new DirectoryEnsurer(new DirectoryInfo(_fileLocationHelper.GetLogFileDirectory()))),
                new ScanDataLogPreparer(_instrumentOptions),
                new ScanPrefixDataLogPreparer(_instrumentOptions),
                new CBRDataLogPreparer(_instrumentOptions),
                new ProfileLogPreparer(_instrumentOptions),
                new BinaryDataLogPreparer(rrdMeasurement, xyMeasurementData, rrdProfile, rudMeasurementReceiver,
                    binaryFileWriterMeasurement, _instrument4400),
                new LoggingLogPreparer());
        }
        /// <summary>
        /// Connects by name. On success the name is saved, as the Capricorn name for Capricorn and
        /// as the instrument name otherwise, so the next start and the handheld launcher use it.
        /// Two connection exception types show a message and return false; any other exception
        /// propagates.
        /// </summary>
        private bool EstablishConnection(string strInstrumentName)
        {
            try
            {
                _instrumentHolder.GetConnectionCreator().EstablishConnection(strInstrumentName);
                if (ApplicationOptions.IsCapricorn())
                {
                    _instrumentOptions.SetCapricornInstrumentName(strInstrumentName);
                }
                else
                {
                    _instrumentOptions.SetInstrumentName(strInstrumentName);
                }
                return true;
            }
            catch (ExceptionIntelliTraxConnection ex)
            {
                _appLoader.PopupErrorMessageBox(ex.ErrorDescription, ex.ErrorDetails);
                return false;
            }
            catch (InstrumentConnectionException ie)
            {
                _appLoader.PopupErrorMessageBox(ie.Message, ie.Detail);
                return false;
            }
        }
        /// <summary>
        /// Shows the instrument name on the splash, then creates the connection on the creator's
        /// Ethernet port. Failure to create throws; a driver load status of 1 set through ref also
        /// throws.
        /// </summary>
        private void CreateConnectionToInstrument(string strInstrumentName)
        {
            _dlgSplashScreen.CurrentItem =
                string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("ATS2App.Instrument"),
                    strInstrumentName);
            var iDriverLoadStatus = 0;
            var iConnectionCreator = _instrumentHolder.GetConnectionCreator();
            if (
                !iConnectionCreator.CreateConnection(strInstrumentName, iConnectionCreator.GetEthernetPort(),
                    ref iDriverLoadStatus))
            {
                throw new ApplicationException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Could not get ethernet connection"));
            }

            if (iDriverLoadStatus == 1)
            {
                throw new ApplicationException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Could not load instrument drivers."));
            }
        }
        /// <summary>
        /// Runs on the handheld thread. A calibration space mismatch shows a nag screen and
        /// start-up continues. The measurement model and launcher are built, and handheld events
        /// are routed to the launcher. The toolbar update goes through the form's own thread
        /// because this thread may not touch controls.
        /// </summary>
        private void InitHandheldDevice()
        {
            try
            {
                var handheldDeviceManagerGetter = new HandheldDeviceManagerInstanceGetter();
                var handheldDeviceManager = handheldDeviceManagerGetter.GetInstance();
                try
                {
                    handheldDeviceManager.Initialize();
                }
                catch (MismatchedCalSpaceException e)
                {
                    var nagScreenShower = new HandheldCalSpaceNagShower(_ats2IniFile, _appLoader.Shower);
                    nagScreenShower.HandleMismatchedCalSpaceException(e);
                }

                _ = handheldDeviceManager.IsDeviceConnected;
                // The job container already exists, since RunApp builds it before starting this
                // thread.
                _handheldMeasurementModel = new HandheldMeasurementModel(JobContainer.GetInstance());
                var measurementLauncher = new HandheldMeasurementLauncher(_handheldMeasurementModel, _frmMain,
                    ApplicationOptions.IsDensityOnly(), CreateSpotMeasurementController(), _appLoader.Shower);
                var virtualHandheld = _virtualHandheldHelperFactory;
                var eventHelper = new HandheldEventHelper(
                    handheldDeviceManagerGetter,
                    virtualHandheld);
                eventHelper.ConfigureHandheldListener(measurementLauncher.OnHandheldEvent,
                    measurementLauncher.OnHandheldError, _frmMain, _frmMain, _instrumentOptions,
                    _jobContainer, _jobContainer, _ats2IniFile);
                SynchronizedInvokeHelper.ExecuteOnCreateThread(_frmMain, delegate
                {
                    _toolBarBottomController.UpdateConnectionStates();
                });
            }
            catch (ThreadAbortException)
            {
                //do nothing - this means we are closing
            }
            catch (Exception ex)
            {
                // Other failures are only written to the console; the completion line prints
                // either way.
                Console.WriteLine(ex);
            }
            Console.WriteLine("Handheld Initialization is complete");
        }
        /// <summary>
        /// On a 64-bit system it returns at once. Otherwise it runs NBTSTAT -R hidden and waits for
        /// it; the exit code is read and not used, and any failure is ignored.
        /// </summary>
        private static void ClearNetBiosList()
        {
            if (WindowsHelper.Is64BitOperatingSystem())
            {
                return;
            }
            try
            {
                var cmdLine = new ProcessStartInfo("NBTSTAT");
                cmdLine.Arguments = "-R";
                cmdLine.RedirectStandardOutput = true;
                cmdLine.UseShellExecute = false;
                cmdLine.CreateNoWindow = true;
                cmdLine.WindowStyle = ProcessWindowStyle.Hidden;
                var nbtProc = Process.Start(cmdLine);
                if (nbtProc != null)
                {
                    nbtProc.WaitForExit();
                    _ = nbtProc.ExitCode;
                }
            }
            catch
            {
                // Nothing to do.
            }
        }

        #endregion
        /// <summary>
        /// Windows Forms needs the single-threaded apartment on the UI thread; constructing ATS2App
        /// runs the whole program.
        /// </summary>
        [STAThread]
        private static void Main(string[] strArgs)
        {
            var ats2App = new ATS2App(new CommandLineParser(strArgs));
        }

        /// <summary>
        /// On each job load this copies the job's names, conditions and status into the main form.
        /// It shows the state of the last sheet of the side shown, and fills press, colour bars,
        /// targets and paper for both sides of a perfecting job or the one side of a single-sided
        /// job, then refreshes the top model. A sheet state other than the three listed leaves the
        /// status null.
        /// </summary>
        protected void OnJobLoadedUpdateJobSetupInfo()
        {
            var job = _jobContainer.GetJobDefinition();
            _frmMain.JobName = job.GetJobName();
            _frmMain.ProjectName = job.Project;
            _frmMain.EIllumObs = job.GetIllumOBS().ToString();
            _frmMain.EDensityStatus =
                ResourceBundleEDensityStatus.GetResourceBundle().GetString(job.GetDensityStatus());
            _frmMain.UsingMinusPaper = job.UsingMinusPaper();
            _frmMain.JobColorimetricMeasurementCondition = job.ColorimetricMeasurementCondition;
            _frmMain.JobDensitometricMeasurementCondition = job.DensitometricMeasurementCondition;
            var resourceBundle = ResourceBundlePressTool.GetResourceBundlePressTool();
            var sheets = job.GetSheetsModelVisitor().GetSheets(job.IsSheetFront());
            if (sheets.Count > 0)
            {
                // The last sheet in the list is taken as the current one.
                var sheet = (Sheet) sheets[sheets.Count - 1];
                string s = null;
                switch (sheet.GetState())
                {
                    case ESheetState.eSS_MakeReady:
                        s = resourceBundle.GetString("Make Ready");
                        break;
                    case ESheetState.eSS_OK:
                        s = resourceBundle.GetString("OK");
                        break;
                    case ESheetState.eSS_Production:
                        s = resourceBundle.GetString("Production");
                        break;
                }
                _frmMain.CurrentSheetStatus = s;
                _frmMain.CurrentSheetTimeStamp = sheet.CreationTime;
            }
            if (job is JobPerfecting)
            {
                var jp = job as JobPerfecting;
                // Cast with as: a press that is not super-perfected is passed as null.
                _frmMain.SetPressAndInks(jp.Press as PressSuperPerfected, jp.GetInkWellsInterface(true),
                    jp.GetInkWellsInterface(false));
                _frmMain.SetColorBars(jp.GetColorBarDefinitions(true), jp.GetInkWellsInterface(true),
                    jp.GetColorbarLocation(true), jp.GetPaperColorData(true),
                    jp.GetColorBarDefinitions(false), jp.GetInkWellsInterface(false),
                    jp.GetColorbarLocation(false), jp.GetPaperColorData(false), jp.GetIllumOBS(),
                    StartIndexColorbar, EndIndexColorbar, ApplicationOptions.IsCapricorn());
                _frmMain.SetTargets(jp.GetTarTolsWrapper(), jp.GetTargetColorMap(),
                    jp.GetTargetColorMapBack());
                _frmMain.PaperFront = TargetColorNamer.RemoveSheetSideFromPaperName(jp.GetPaper(true).ColorName);
                _frmMain.PaperBack = TargetColorNamer.RemoveSheetSideFromPaperName(jp.GetPaper(false).ColorName);
                // The back sheet info shows only for perfecting jobs.
                _frmMain.SheetInfoBackVisible = true;
                _toolBarTopModel.InitJobDependentElementsOnJobLoad(jp, jp, jp.GetInkWellKeyStatusTracker(), jp);
            }
            else
            {
                _frmMain.SetPressAndInks(job.Press, job.GetInkWellsInterface());
                _frmMain.SetColorBars(job.GetColorBarDefinitions(), job.GetInkWellsInterface(),
                    job.GetColorbarLocation(),
                    job.GetPaperColorData(), job.GetIllumOBS(), StartIndexColorbar,
                    25, ApplicationOptions.IsCapricorn());
                _frmMain.SetTargets(job.GetTarTolsWrapper(), job.GetTargetColorMap());
                _frmMain.PaperFront = TargetColorNamer.RemoveSheetSideFromPaperName(job.GetPaper().ColorName);
                _frmMain.SheetInfoBackVisible = false;
                _toolBarTopModel.InitJobDependentElementsOnJobLoad(job, job, job.GetInkWellKeyStatusTracker(), job);
            }
            _frmMain.PressSheetAlignment = job.GetPressSheet().GetPressSheetAlignment();
        }

        /// <summary>
        /// Reloads the CLC options from the ini and gives them to the container, then loads a job.
        /// An empty job gives the mock job; RunApp always passes empty strings, so start-up always
        /// loads the mock.
        /// </summary>
        protected void PopulateJobContainer(string strJob, string strJobName)
        {
            _clcOptions = new CLCOptionsFromIniFile();
            _clcOptions.Init(_iniFileFactory);
            JobContainer.GetInstance()
                .SetCLCOutputOptions(_clcOptions, _isBelreroApplication, ApplicationOptions.IsCapricorn());
            var resourceBundle = ResourceBundlePressTool.GetResourceBundlePressTool();
            if (string.IsNullOrEmpty(strJob))
            {
                JobContainer.Init(
                    new JobLoaderMock(_pressToolOptionsIniFile).CreateJob(resourceBundle.GetString("ATS2App.MockJob"),
                        resourceBundle.GetString("ATS2App.MockJob"), strJobName, ApplicationOptions.IsDensityOnly(),
                        ApplicationOptions.ApplicationType, _configurationSettings, _capConnectionCreator, _pressToolOptionsIniFile, _ats2IniFile));
                return;
            }
            JobLoader jobLoaderFromXML;
            try
            {
                // A corrupted jobs file makes the loader constructor throw
                // ExceptionDataSetProcessing; after the message it is constructed again.
                jobLoaderFromXML = new JobLoaderFromDataSet();
            }
            catch (ExceptionDataSetProcessing e)
            {
                _appLoader.PopupErrorMessageBox(resourceBundle.GetString(
                                                    "ATS2App.The Jobs.xml is corrupted. It has been saved as OldJobs.xml. A new file with the correct schema has been generated."),
                    e.StackTrace);
                jobLoaderFromXML = new JobLoaderFromDataSet();
            }

            try
            {
                // The job name is passed twice, as the first two arguments, and the second
                // parameter as the third.
                JobContainer.Init(jobLoaderFromXML.CreateJob(strJob, strJob, strJobName,
                    ApplicationOptions.IsDensityOnly(), ApplicationOptions.ApplicationType, _configurationSettings, _capConnectionCreator,
                    _pressToolOptionsIniFile, _ats2IniFile));
            }
            catch (Exception e)
            {
                // If loading fails, an error message shows, the mock job loads in its place, and a
                // second message says the default job was loaded.
                _appLoader.PopupErrorMessageBox(
                    resourceBundle.GetString("ATS2App.Unable to Load a Job for the Following reason:") + "\r\n" +
                    e.Message, e.StackTrace);
                JobContainer.Init(
                    new JobLoaderMock(_pressToolOptionsIniFile).CreateJob(resourceBundle.GetString("ATS2App.MockJob"),
                        resourceBundle.GetString("ATS2App.MockJob"), strJobName, ApplicationOptions.IsDensityOnly(),
                        ApplicationOptions.ApplicationType, _configurationSettings, _capConnectionCreator,
                        _pressToolOptionsIniFile, _ats2IniFile));
                _appLoader.PopupErrorMessageBox(resourceBundle.GetString("ATS2App.Default Job was loaded."), "");
            }
        }
        /// <summary>
        /// The archive model runs on the helper's SQL connection; JobLoadTaskRunner gets this
        /// launcher in CreateSolrerexClosedLoopManager.
        /// </summary>
        private ArchiveAsyncLauncher CreateAutoArchiveAsyncLauncher()
        {
            var archiveModel = new ArchiveModel(new DBArchiveDataSource(new DBDatabaseScriptRunner()),
                ScriptUtility.CreateScriptUtility(), new DBVersionUpdater());
            archiveModel.SetConnection(ATSIIAppsHelper.GetSqlConnection());
            return new ArchiveAsyncLauncher(archiveModel,
                new ArchiveCommandBuilder(_iniFileFactory, ApplicationOptions.ApplicationType, new FileUtility(),
                    new RegistryUtility()), new ProcessUtility(), new SMOServer(), _iniFileFactory,
                ApplicationOptions.ApplicationType);
        }

        /// <summary>
        /// The spot controller takes the handheld model, the application type and the exact
        /// connection, which may be null.
        /// </summary>
        private IMxSpotMeasurementController CreateSpotMeasurementController()
        {
            return new MxSpotMeasurementController(_instrumentOptions.GetHandheldModel(),
                ApplicationOptions.ApplicationType, _exactInstrumentConnection);
        }

        private IMeasurableDeviceValidator CreateMeasurableDeviceValidator()
        {
            var applicationType = ApplicationOptions.ApplicationType;
            if (applicationType == EApplicationType.eAT_ZoneControl)
            {
                return new ExactMeasurableDeviceValidator(_exactInstrumentConnection);
            }
            return new GenericMeasurableDeviceValidator();
        }

        /// <summary>
        /// Capricorn gets its creator, ZoneControl its exact scan creator, and the rest the ITX
        /// creator cast with as, which is null if it does not implement the interface. Each call
        /// returns the same stored object.
        /// </summary>
        private IHandheldConnectionStatus GetConnectionCreator()
        {
            if (ApplicationOptions.IsCapricorn())
            {
                return _capConnectionCreator;
            }

            if (ApplicationOptions.IsZoneControl())
            {
                return _zoneControlConnectionCreator;
            }
            else
            {
                return _ITXconnectionCreator as IHandheldConnectionStatus;
            }
        }

        /// <summary>
        /// Builds a new measurer on each call, by type; RunApp calls it for the paper info model
        /// and for job setup, so those two get separate measurers.
        /// </summary>
        private ICapricornPaperMeasurer GetPaperMeasurer()
        {
            ICapricornPaperMeasurer capricornPaperMeasurer;
            if (ApplicationOptions.IsCapricorn())
            {
                capricornPaperMeasurer =
                    new CapricornPaperMeasurer(_capricornCommandFactory, _capricornInstrumentConnectionWrapper,
                        new SimpleResultErrorChecker());
            }
            else if (ApplicationOptions.IsZoneControl())
            {
                capricornPaperMeasurer = new ZoneControlPaperMeasurer(_exactInstrumentConnection);
            }
            else
            {
                capricornPaperMeasurer = new IntellitraxPaperMeasurer();
            }
            return capricornPaperMeasurer;
        }

        /// <summary>
        /// IntelliTrax: a zone warning after each finished measurement, and a paper monitor built
        /// on the exact connection and the paper info model.
        /// </summary>
        private IPaperInfoMonitor InitializeIntelliTraxSpecificScanItems(MeasuredZoneErrorHandler zoneWarningHandler)
        {
            _instrumentHolder.GetMeasurementRequest().AddMeasurementFinishedListener(zoneWarningHandler.ShowWarningIfZoneProblemExists);
            return new IntellitraxPaperInfoMonitor(_jobContainer, _exactInstrumentConnection, new TarTolDataSourceFactory(), _frmMain, _instrumentOptions, _ats2IniFile, _capricornPaperInfoModel);
        }

        /// <summary>
        /// ZoneControl: fills the scan job info, checks only the number of zones after each
        /// measurement, and asks for paper when a measurement is requested. Before that, the
        /// processor gets a task verifier that detects too many duds or too little scanned data.
        /// </summary>
        private IPaperInfoMonitor InitializeZoneControlSpecificScanItems(IMeasuredZoneErrorHandler zoneWarningHandler,
            ICMScanDeleter cmScanDeleter, IMeasureCapricornPaperInfoLauncher measureCapricornPaperInfoLauncher)
        {
            _zoneControlScanJobInfoHolder.SetJobInfo(_jobContainer, _jobContainer, _jobContainer);

            var attrTypesToVerify = new List<IColorbarAlignmentDetector>();
            attrTypesToVerify.Add(new WrongNumberZonesDetector(zoneWarningHandler));

            var zoneControlMisalignmentDetector = new ColorbarMisalignmentDetector(
                _jobContainer,
                _jobContainer,
                _jobContainer,
                attrTypesToVerify);
            var zoneControlColorbarMisalignmentDetectorLauncher =
                new ZoneControlColorbarMisalignmentDetectorLauncher(_jobContainer, _jobContainer);

            // A separate delete model from the one in RunApp, on the same sheet controller and
            // tracker.
            var deleteSheetModel = new DeleteSheetModel(_jobContainer.SheetController,
                _jobContainer.SheetsTracker,
                _jobContainer,
                _zoneControlMeasurementProcessor);

            var alignmentVerifier = new ZoneControlMisalignmentDetectorController(_frmMain,
                _appLoader.Shower, zoneControlMisalignmentDetector,
                zoneControlColorbarMisalignmentDetectorLauncher,
                _jobContainer,
                _jobContainer,
                deleteSheetModel,
                cmScanDeleter,
                zoneWarningHandler,
                _jobContainer,
                _jobContainer,
                _jobContainer.SheetController);
            // Added to PostMeasurementVerifiers, so a misaligned colour bar is prompted for after
            // each measurement.
            _instrumentHolder.GetMeasurementRequest().PostMeasurementVerifiers +=
                alignmentVerifier.VerifyAlignmentAndPromptIfNecessary;
            var zoneControlPaperInfoMonitor =
                new ZoneControlPaperInfoMonitor(_exactInstrumentConnection, _jobContainer,
                    measureCapricornPaperInfoLauncher);
            _instrumentHolder.GetMeasurementHasBeenRequested()
                .AddMeasurementHasBeenRequestedListener(zoneControlPaperInfoMonitor.CheckIfPaperInfoAvailable);

            var taskScanDetectionConstants = new TaskScanDetectionConstants(_iniFileFactory);
            var taskVerificationLauncher = new TaskScanErrorLauncher(new ZoneControlMessagePrompter(_exactInstrumentConnection), _jobContainer, _jobContainer);
            var taskVerifier = new TaskVerifier(_jobContainer, _jobContainer, _jobContainer, _jobContainer, taskVerificationLauncher, new List<ITaskVerifierDetector> { new TooManyDudsScanDetector(taskScanDetectionConstants), new NotEnoughScannedDataDetector() });
            _zoneControlMeasurementProcessor.SetTaskVerifier(taskVerifier);
            return zoneControlPaperInfoMonitor;
        }

        /// <summary>
        /// Capricorn: the paper station button triggers a paper measurement, a paper check runs on
        /// each measurement request, and the handheld is configured on the Capricorn connection.
        /// Five colour bar checks then run after each measurement, in list order.
        /// </summary>
        private IPaperInfoMonitor InitializeEasyTraxSpecificScanItems(
            IMeasureCapricornPaperInfoLauncher measureCapricornPaperInfoLauncher,
            MeasuredZoneErrorHandler zoneWarningHandler, ICMScanDeleter cmScanDeleter)
        {
            _jobContainer.PaperStationButtonReceiver.AddStationButtonListener(
                _capricornPaperInfoModel.OnMeasurePaperRequestedFromInstrument);
            var capricornPaperInfoMonitor = new CapricornPaperInfoMonitor(_capricornInstrumentConnectionWrapper, _jobContainer,
                _jobContainer.GetCapricornMeasurementMode(), measureCapricornPaperInfoLauncher);
            _instrumentHolder.GetMeasurementHasBeenRequested()
                .AddMeasurementHasBeenRequestedListener(capricornPaperInfoMonitor.CheckIfPaperInfoAvailable);
            HandheldCapricornConfigurer.Configure(_capricornInstrumentConnectionWrapper,
                _capricornCommandFactory, _frmMain, _jobContainer.HandheldStationButtonReceiver,
                _appLoader.Shower, true, _calMonitor, _jobContainer, _jobContainer, capricornPaperInfoMonitor, _capConnectionCreator);
            var colorbarAlignmentDetectorConstants = new ColorbarAlignmentDetectorConstants(_iniFileFactory);
            var attrTypesToVerify = new List<IColorbarAlignmentDetector>();
            attrTypesToVerify.Add(new WrongNumberZonesDetector(zoneWarningHandler));
            attrTypesToVerify.Add(new DudsOnColorbarEdgesDetector(_jobContainer.SheetController, colorbarAlignmentDetectorConstants));
            attrTypesToVerify.Add(new ConsistentDensityOnColorbarEdgesDetector(_jobContainer, _jobContainer.AttributeDensityCollectorMap, _jobContainer, colorbarAlignmentDetectorConstants));
            attrTypesToVerify.Add(new TooManyDudsDetector(_jobContainer.SheetController, colorbarAlignmentDetectorConstants));
            attrTypesToVerify.Add(new AverageDensitiesMatchTargetsDetector(_jobContainer, _jobContainer.AttributeDensityCollectorMap, _jobContainer, colorbarAlignmentDetectorConstants));
            var capricornColorbarMisalignmentDetector = new ColorbarMisalignmentDetector(
                _jobContainer,
                _jobContainer,
                _jobContainer,
                attrTypesToVerify);
            var capricornMisalignmentDetectorController = new CapricornColorbarMisalignmentDetectorController(_frmMain,
                _appLoader.Shower, capricornColorbarMisalignmentDetector,
                new CapricornColorbarMisalignmentDetectorLauncher(_jobContainer, _jobContainer),
                new DeleteSheetModel(_jobContainer.SheetController, _jobContainer.SheetsTracker, _jobContainer, _zoneControlMeasurementProcessor),
                _jobContainer, _jobContainer, _jobContainer, _jobContainer, _jobContainer.SheetController, zoneWarningHandler,
                CreateLEDController(), cmScanDeleter);
            _instrumentHolder.GetMeasurementRequest().PostMeasurementVerifiers +=
                capricornMisalignmentDetectorController.VerifyAlignmentAndPromptIfNecessary;
            return capricornPaperInfoMonitor;
        }

        /// <summary>
        /// The chooser event is subscribed before it is fired, so the job manager receives it now;
        /// then jobs loaded through the manager reach the job setup controller.
        /// </summary>
        private void WireUpJobManager(JobSetupController jobSetupController, IJobManager jobManager)
        {
            jobSetupController.JobChooserBusinessLogicCreated +=
                jobManager.OnJobChooserBusinessLogicCreated;
            jobSetupController.FireJobChooserBusinessLogicCreated();
            jobManager.JobLoaded += jobSetupController.OnJobLoaded;
        }

        /// <summary>
        /// Capricorn drives LEDs through its connection; all other types get the IntelliTrax
        /// controller.
        /// </summary>
        private ILEDController CreateLEDController()
        {
            if (ApplicationOptions.IsCapricorn())
            {
                return new CapricornLEDController(_capricornInstrumentConnectionWrapper, _capricornCommandFactory,
                    new SimpleResultErrorChecker());
            }
            return new IntelliTraxLEDController();
        }

        /// <summary>
        /// Registers OnJobLoaded with the job container, so the station button is enabled or not on
        /// each load by whether the job is measurable.
        /// </summary>
        private void DisableStationButtonUntilJobLoaded()
        {
            _jobContainer.AddJobLoadedDelegate(OnJobLoaded);
        }

        /// <summary>
        /// A Belrero station button push also reaches the launcher's measuring event.
        /// </summary>
        private void InitializeStationButtonListenerForBelreroLauncher()
        {
            BelreroLauncherApplication belreroLauncher = new BelreroLauncherApplication();
            _jobContainer.GetStationButtonPushedReceiver()
                .AddStationButtonListener(belreroLauncher.OnPDCSMeasuringEvent);
        }

        /// <summary>
        /// The instrument name is read when the launcher is built, after EstablishConnection has
        /// stored the connected name.
        /// </summary>
        private HandheldConnectionLauncher CreateHandheldConnectionLauncher()
        {
            var handheldDeviceManager = HandheldDeviceManager.GetInstance();
            return new HandheldConnectionLauncher(
                new HandheldConnectionConstructor(
                    new HandheldConnectionModel(
                        new SerialPortSystemInfoDefaults(),
                        handheldDeviceManager,
                        _instrumentOptions.GetInstrumentName(), handheldDeviceManager,
                        new SerialPortCommunicationHandler(), _instrumentOptions,
                        HandheldDeviceManager.GetInstance().BluetoothSystemInfo, ApplicationOptions.ApplicationType), handheldDeviceManager, _appLoader.Shower, new HandheldCalSpaceNagShower(_ats2IniFile, _appLoader.Shower)), _appLoader.Shower);
        }

        /// <summary>
        /// Built for every application type from the holder's instrument services; calibration
        /// check reports are generated through XSLT from XML.
        /// </summary>
        private IntelliTraxConnectionLauncher CreateIntelliTraxConnectionLauncher(
            IMeasureCapricornPaperInfoLauncher measureCapricornPaperInfoLauncher,
            ICapricornMeasurementMode measurementMode)
        {
            return new IntelliTraxConnectionLauncher(
                new IntelliTraxConnectionConstructor(new IntelliTraxConnectionModel(
                    _instrumentHolder.GetInstrumentData(),
                    _instrumentHolder.GetReconnectConnection(),
                    _instrumentHolder.GetDisconnectConnection(),
                    _instrumentHolder.GetVacuumMotorControl(),
                    _instrumentHolder.GetInstrumentListenerManager(),
                    _instrumentHolder.GetCalibrate(),
                    _instrumentHolder.GetCalibrationCheck(),
                    CreateCalibrationCheckLauncher(),
                    measureCapricornPaperInfoLauncher,
                    measurementMode),
                    _appLoader.Shower, new CalibrationCheckReportGenerator(
                        new CalibrationCheckDefaultXPathNavigator(),
                        new CalibrationCheckFileNamer(_fileLocationHelper),
                        new XSLTProcessor(),
                        new CalibrationCheckFileWriter(
                            new CalibrationCheckGenerator()),
                        new CalibrationCheckXMLConverter(),
                        new TestableApplicationOptions()), new HelpShower(_frmMain, _isBelreroApplication),
                    CreateLEDController(), measurementMode, _pressToolOptionsIniFile), _appLoader.Shower);
        }
        /// <summary>
        /// Capricorn gets its own profile logic without a generator or viewer; the others generate
        /// and show profiles from the profile request.
        /// </summary>
        private IProfileBusinessLogic CreateProfileBusinessLogic(IVacuumHotKeyHelper vacuumHotKeyHelper)
        {
            if (ApplicationOptions.IsCapricorn())
            {
                return new CapricornProfileBusinessLogic();
            }
            var profileGenerator = new ProfileGenerator(_jobContainer,
                new ProfilingCreationFactory(), _pressToolOptionsIniFile);
            var profileViewBuilder = new ProfileViewBuilder(new ColorRegionViewer.ColorRegionViewerDudFinderModel(), new ColorRegionViewer.ColorRegionWeightedObjectArrayListHelper(), new ProfileViewChangeFilenameModel());
            var profileViewLauncher = new ProfileViewLauncher(
                profileViewBuilder,
                _instrumentOptions,
                _ats2IniFile,
                _jobContainer,
                _jobContainer);
            return new ProfileBusinessLogic(_instrumentHolder.GetProfileRequest(), profileGenerator,
                _measuredProfileDataHolder,
                profileViewLauncher, _jobContainer,
                new ProfileTargetGenerator(new ProfileDisplayModelWrapper()), _calMonitor, _appLoader.Shower, vacuumHotKeyHelper, _jobContainer);
        }

        /// <summary>
        /// The determiner looks in the calibration check folder named by CalcheckTargetFolder.
        /// </summary>
        private CalibrationCheckFileDeterminerLauncher CreateCalibrationCheckLauncher()
        {
            return new CalibrationCheckFileDeterminerLauncher(
                new CalibrationCheckFileDeterminerBuilder(
                    new CalibrationCheckFileDeterminerModel(CalcheckTargetFolder),
                    _appLoader.Shower));
        }

        /// <summary>
        /// Capricorn measures with its own optics; the other instruments say from the instrument
        /// options whether they measure polarized.
        /// </summary>
        private IInstrumentOpticsType CreateInstrumentOpticsType()
        {
            if (ApplicationOptions.IsCapricorn())
            {
                return _capConnectionCreator;
            }
            return new SheetInfoBusinessLogic.OpticsType(_instrumentOptions.IsPolarizedSystem());
        }

        /// <summary>
        /// Closed loop: a job request dropped into the inbox folder is parsed and loaded when the
        /// program is idle, so a load never starts inside a dialog, a measurement or a profile.
        /// </summary>
        private SolrerexClosedLoopManager CreateSolrerexClosedLoopManager(IJobManager jobManager, ShowerWaitDialog shower)
        {
            var applicationTypeSettings = new TestableApplicationOptions();
            var colorDataSourceFactory = new ColorDataSourceFactory();
            var defaultSystemCalSpace = new DefaultSystemCalSpaceType(_pressToolOptionsIniFile, _instrumentOptions,
                ApplicationOptions.ApplicationType);
            var jobLoaderFromSolrerexFile = new JobLoaderFromSolrerexFile(new ProjectDataSourceFactory(),
                applicationTypeSettings, new JobNameUtility(),
                new SolrerexJobCustomizer(new ProjectDataSourceFactory(), new PressDataSourceFactory(),
                    new ForgivingProjectInkUpdater(new ColorNameValidator(colorDataSourceFactory)), _configurationSettings,
                    _pressToolOptionsIniFile, _ats2IniFile, colorDataSourceFactory, defaultSystemCalSpace),
                colorDataSourceFactory, new DefaultSettingsDataSourceFactory().CreateDefaultSettingsDataSource(),
                defaultSystemCalSpace);
            var jobLoadTaskDeterminer = new SolrerexJobLoadTaskDeterminer(new JobLoadTaskFactory(),
                new SolrerexActions(jobManager, jobLoaderFromSolrerexFile, new JobLoaderFromSolrerexFileAdapterFactory()),
                jobManager, shower);
            var fileUtility = new FileUtility();
            var solrerexInboxHandler = new SolrerexInboxHandler(
                new JobDefinitionBuilder(new RetryAttempter(), _iniFileFactory, new DictionaryJobDefinitionFactory(),
                    new SolrerexJobDefinitionParser(new SolrerexJobDefinitionParserHelper(),
                        new ExceptionThrowingIniFileFactory())),
                jobLoadTaskDeterminer, fileUtility);
            // The executor takes the three state models, which RunApp builds before this method is
            // called.
            var applicationIdleExecutor = new ApplicationIdleExecutor(new StatefulBackgroundRunner(new BackgroundRunner()),
                new[] { _modalModel, _measuringModel, _profilingModel }, shower);
            var jobLoadTaskRunner = new JobLoadTaskRunner(shower, new SynchronizedInvoker(), _frmMain,
                applicationIdleExecutor, CreateAutoArchiveAsyncLauncher());
            // Each job load parsed from the inbox goes to the runner, which runs it through the
            // idle executor.
            solrerexInboxHandler.JobLoadEvent += jobLoadTaskRunner.OnJobLoadEvent;
            // A dropped file is told of as created, then changed: the consolidator makes that one event.
            return new SolrerexClosedLoopManager(_pressToolOptionsIniFile, fileUtility, new FileSystemWatcherConsolidator(
                new FileSystemWatcherWrapper(), new FileSystemWatcherConsolidatorHelper(new Clock(), 1000), new SynchronizedTimer(250)),
                solrerexInboxHandler, new DirectoryLister());
        }

        /// <summary>
        /// Jobs of the Belrero (PDCS) inbox name their inks by library: the standard, the user and
        /// the other library, looked up in that order.
        /// </summary>
        private JobLoaderFromFile CreateJobLoaderFromSolraRa(ColorDataSourceFactory colorDataSourceFactory, Job job,
            IDefaultSystemCalSpaceType defaultSystemCalSpace)
        {
            var colorDataSource = colorDataSourceFactory.CreateTemplateColorDataSource(job.GetIllumOBS(),
                job.GetDensityStatus(), ApplicationOptions.ApplicationType);
            // The three library names come from the ini; the validator searches them against the
            // template colour data source of the job's illuminant and density status.
            return new JobLoaderFromSolraRa(
                new BelreroInkWellValidator(new BelreroSearchLibraryDeterminer(
                    _pressToolOptionsIniFile.GetBelreroSearchLibraryName(BelreroSearchLibrary.STD_LIBRARY),
                    _pressToolOptionsIniFile.GetBelreroSearchLibraryName(BelreroSearchLibrary.USR_LIBRARY),
                    _pressToolOptionsIniFile.GetBelreroSearchLibraryName(BelreroSearchLibrary.OTHER_LIBRARY), colorDataSource)),
                new FanDeckDataSourceFactory(), new JDFUtility(), new JDFJobParser(), ApplicationOptions.IsDensityOnly(),
                new TestableApplicationOptions(), _pressToolOptionsIniFile, new JobNameUtility(),
                ApplicationOptions.IsCapricorn(), colorDataSourceFactory, defaultSystemCalSpace);
        }

        /// <summary>
        /// The Info button of the options bar shows the program's name and version.
        /// </summary>
        private ScalableForm CreateAboutBox()
        {
            var aboutBox = new ScalableForm
            {
                Text = _resBundle.GetString("ATS2App.Press Tool"),
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterParent,
                MaximizeBox = false,
                MinimizeBox = false,
                ClientSize = new System.Drawing.Size(400, 120)
            };
            aboutBox.Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Text = string.Format("{0}\n{1}", _resBundle.GetString("ATS2App.Press Tool"),
                    GetType().Assembly.GetName().Version)
            });
            // Without a title bar only its button (or Enter, Escape) closes the box.
            var btnOK = new Button { Text = _resBundle.GetString("OK"), DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            aboutBox.Controls.Add(btnOK);
            // OK is both the accept and the cancel button.
            aboutBox.AcceptButton = aboutBox.CancelButton = btnOK;
            return aboutBox;
        }
        #region panel and panelscroll

        /// <summary>
        /// Joins the toolbar switching, the job-loaded hooks, the sheet state change and the graph
        /// reloads.
        /// </summary>
        protected void AttachListenersToFormMainComponents(ToolBarTopController toolBarTopController,
            PnlToolbarJobControls pnlToolBarTools, ScalablePanelScrollPnlGraphs panelScroll,
            IteratorLoaderController sheetController, GraphManager graphManager)
        {
            AttachListenersBetweenTopToolBars(toolBarTopController, pnlToolBarTools);
            AttachListenersToJobLoadedEvent();
            AttachListenersBetweenSheetStateControllerAndJobContainer();
            AttachListenersBetweenPanelScrollAndGraphManager(panelScroll, graphManager);
        }

        /// <summary>
        /// Undoes the attachments in a different order.
        /// </summary>
        protected void DetachListenersToFormMainComponents(ToolBarTopController toolBarTopController,
            PnlToolbarJobControls pnlToolBarTools, ScalablePanelScrollPnlGraphs panelScroll,
            IteratorLoaderController sheetController, GraphManager graphManager)
        {
            DetachListenersBetweenTopToolBars(toolBarTopController, pnlToolBarTools);
            DetachListenersBetweenSheetStateControllerAndJobContainer();
            DetachListenersBetweenPanelScrollAndGraphManager(panelScroll, graphManager);
            DetachListenersToJobLoadedEvent();
        }

        /// <summary>
        /// The settings button shows the job setup bar, and its hide button returns to the top
        /// toolbar.
        /// </summary>
        private void AttachListenersBetweenTopToolBars(ToolBarTopController toolBarTopController,
            PnlToolbarJobControls pnlToolBarTopTools)
        {
            toolBarTopController.eShowSettingsButtonClicked +=
                _frmMain.ShowJobSetupToolbar;
            pnlToolBarTopTools.HideSettingsButtonClicked +=
                _frmMain.ShowTopToolbar;
        }

        /// <summary>
        /// On each job load three delegates run in this order: the form info, the error handler
        /// hooks, then the instrument cal space.
        /// </summary>
        protected void AttachListenersToJobLoadedEvent()
        {
            _jobContainer.AddJobLoadedDelegate(OnJobLoadedUpdateJobSetupInfo);
            _jobContainer.AddJobLoadedDelegate(
                AttachMeasurementCompleteErrorHandlerListenersToMeasurementCompleteBroadcaster);
            _jobContainer.AddJobLoadedDelegate(OnJobLoadedUpdateInstrumentDriverOptions);
        }

        /// <summary>
        /// The job's calibration space goes to the Capricorn setter for Capricorn and to the ITX
        /// setter for every other type.
        /// </summary>
        private void OnJobLoadedUpdateInstrumentDriverOptions()
        {
            if (ApplicationOptions.IsCapricorn())
            {
                _instrumentOptions.SetCalSpaceStandardType(_jobContainer.GetCalibrationSpaceType());
            }
            else
            {
                _instrumentOptions.SetITXCalSpaceStandardType(_jobContainer.GetCalibrationSpaceType());
            }
        }

        /// <summary>
        /// The graph manager asks the scroll panel to reload graphs, reload the current sheet and
        /// change how many graphs are in view.
        /// </summary>
        protected void AttachListenersBetweenPanelScrollAndGraphManager(
            ScalablePanelScrollPnlGraphs panelScroll, GraphManager graphManager)
        {
            graphManager.eReloadGraphs += ReloadGraphs;
            graphManager.eReloadGraphData += ReloadCurrentGraphData;
            graphManager.UpdateNumberOfGraphsToView +=
                panelScroll.SetNumberToView;
        }

        /// <summary>
        /// Sheet state changes reach the job container.
        /// </summary>
        protected void AttachListenersBetweenSheetStateControllerAndJobContainer()
        {
            _jobContainer.SheetStateController.eSheetStateModeChanged +=
                _jobContainer.OnSheetStateModeChanged;
        }

        private void DetachListenersBetweenTopToolBars(ToolBarTopController toolBarTopController,
            PnlToolbarJobControls pnlToolBarTopTools)
        {
            toolBarTopController.eShowSettingsButtonClicked -=
                _frmMain.ShowJobSetupToolbar;
            pnlToolBarTopTools.HideSettingsButtonClicked -=
                _frmMain.ShowTopToolbar;
        }

        protected void DetachListenersBetweenPanelScrollAndGraphManager(
            ScalablePanelScrollPnlGraphs panelScroll, GraphManager graphManager)
        {
            graphManager.eReloadGraphs -= ReloadGraphs;
            graphManager.eReloadGraphData -= ReloadCurrentGraphData;
            graphManager.UpdateNumberOfGraphsToView -=
                panelScroll.SetNumberToView;
        }

        /// <summary>
        /// The taskbar shows for Belrero builds or when the ini asks for it.
        /// </summary>
        private static bool ShowWindowsTaskbar(bool isBelreroVersion, ATS2IniFile ats2IniFile)
        {
            return isBelreroVersion || ats2IniFile.GetShowTaskBar();
        }

        protected void DetachListenersBetweenSheetStateControllerAndJobContainer()
        {
            _jobContainer.SheetStateController.eSheetStateModeChanged -=
                _jobContainer.OnSheetStateModeChanged;
        }

        /// <summary>
        /// Removes two of the job-loaded delegates that AttachListenersToJobLoadedEvent adds.
        /// </summary>
        protected void DetachListenersToJobLoadedEvent()
        {
            _jobContainer.RemoveJobLoadedDelegate(OnJobLoadedUpdateJobSetupInfo);
            _jobContainer.RemoveJobLoadedDelegate(
                AttachMeasurementCompleteErrorHandlerListenersToMeasurementCompleteBroadcaster);
        }
        #endregion
    }
}
