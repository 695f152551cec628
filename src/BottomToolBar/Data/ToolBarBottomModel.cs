using System;
using System.Diagnostics;
using System.Windows.Forms;
using ATSII.Measurement;
using ATSII.Measurement.ZoneControl;
using ATSII.Profile;
using ATSII.Sheets;
using ATSIICore;
using ATSIICore.Connection.Exact;
using ATSIICore.Connection.Handheld;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Jobs.Profile;
using ATSIICore.JobUpdater;
using ATSIICore.Measurement;
using ATSIICore.OutputGenerator;
using ATSIICore.Profiling;
using ATSIICore.Sheets;
using ATSIICore.Targets;
using ATSIICore.Util;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using AlraLio.Utility.Application;
using ColorBar;
using ColorRegionViewer.ShiftToExpected;
using Handheld;
using Instrument.Connection;
using ProxyPort;

namespace ATSII.BottomToolBar.Data
{
	/// <summary>
	/// What the bottom toolbar shows and does: the sheets of the side shown (navigation, OK
	/// sheet, memo, deleting), measuring (the checks before a measurement, requesting and
	/// cancelling it), the connections and profiling. It holds no state of its own beyond the
	/// density-only flag of the job it was made for; everything is asked of the job's parts.
	/// </summary>
	public class ToolBarBottomModel : IToolBarBottomModel, ISettableOKSheetModel, IPageInfo
	{
		#region Members

		private readonly DeleteSheetModel m_deleteSheetModel;
		private readonly IteratorLoaderController m_sheetsController;
		private readonly SheetStateController m_sheetStateController;
		private readonly SheetsTracker m_sheetsTracker;
		private readonly IMeasurementRequest m_measurementRequest;
		private readonly IPerfectingController m_perfectingController;
		private readonly SheetLoadingController m_sheetLoadingController;
		private readonly JobContainer m_jobLoaded;
		private readonly IPageUpDown m_pageUpDown;
		private readonly IJobMeasurable m_jobMeasurable;
		private readonly IHandheldConnectionStatus m_handheldConnectionStatus;
		private readonly IReconnectConnection m_reconnectConnection;
		private readonly IJobColorBarInformation m_jobColorBarInformation;
		private readonly HandheldConnectionLauncher m_handheldConnectionLauncher;
		private readonly IntelliTraxConnectionLauncher m_instrumentConnectionLauncher;
		private readonly IProfileBusinessLogic m_profileBusinessLogic;
		private readonly IStationButtonPushedEnabler m_stationButtonPushedEnabler;
		private readonly ProfilingDensityGenerator m_profilingDensityGenerator;
		private readonly IJobProfileInfo m_jobProfileInfo;
		private readonly IJobInkWellsContainer m_jobInkWellsContainer;
		private readonly IJobUpdater m_jobUpdater;
		private readonly IJobInfo m_jobInfo;
		private readonly ITVFHandlerContainer m_tvfHandlerContainer;
		private readonly IPolarizedState m_polarizedInstrumentState;
		private readonly IJobDataSource m_jobDataSource;
		private readonly IJobMinusPaperInformation m_jobMinusPaperInformation;
		private readonly PressToolOptionsFromIniFile m_pressToolOptions;
		private readonly ATS2IniFile m_ats2IniFile;
		private readonly IConfigurationSettings m_configurationSettings;
		private readonly bool m_bAlwaysUseJobPaperForCalculations;
		private readonly IShiftToExpectedUpdater m_shiftToExpectedUpdater;
		private readonly IRecognitionInformation m_recognitionInformation;
		private readonly IApplicationTypeSettings m_applicationTypeSettings;
		private readonly IJobDensityInformation m_jobDensityInformation;

		/// <summary>
		/// The colour bar shown and its definition are those of the side's first tier.
		/// </summary>
		private const int FIRST_TIER = 0;

		#endregion

		#region Events

		public event GenericEventHandler eProfilingProcessStarted;
		public event GenericEventHandler eProfilingProcessFinished;

		public event DisplayProfileProgressDelegate eProfileProgressUpdate
		{
			add { m_profileBusinessLogic.eProfileProgressUpdate += value; }
			remove { m_profileBusinessLogic.eProfileProgressUpdate -= value; }
		}

		public event DisplayProfileFinishDelegate eProfileFinished
		{
			add { m_profileBusinessLogic.eProfileFinished += value; }
			remove { m_profileBusinessLogic.eProfileFinished -= value; }
		}

		public event GenericEventHandler eDeleteSheetBegin
		{
			add { m_deleteSheetModel.AddDeleteSheetBeginListener(value); }
			remove { m_deleteSheetModel.RemoveDeleteSheetBeginListener(value); }
		}

		public event GenericEventHandler eDeleteSheetEnd
		{
			add { m_deleteSheetModel.AddDeleteSheetEndListener(value); }
			remove { m_deleteSheetModel.RemoveDeleteSheetEndListener(value); }
		}

		#endregion

		#region Constructor

		public ToolBarBottomModel(DeleteSheetModel deleteSheetModel, IteratorLoaderController sheetsController,
			SheetStateController sheetStateController, SheetsTracker sheetsTracker,
			IMeasurementRequest measurementRequest, IPerfectingController perfectingController,
			SheetLoadingController sheetLoadingController, JobContainer jobLoaded, IPageUpDown pageUpDown,
			IJobMeasurable jobMeasurable, IHandheldConnectionStatus handheldConnectionStatus,
			IReconnectConnection reconnectConnection, IJobColorBarInformation jobColorBarInformation,
			HandheldConnectionLauncher handheldConnectionLauncher, IntelliTraxConnectionLauncher instrumentConnectionLauncher,
			IProfileBusinessLogic profileBusinessLogic, IStationButtonPushedEnabler stationButtonPushedEnabler,
			IJobDensityInformation jobDensityInformation, ProfilingDensityGenerator profilingDensityGenerator,
			IJobProfileInfo jobProfileInfo,
			IJobInkWellsContainer jobInkWellsContainer,
			IJobUpdater jobUpdater, IJobInfo jobInfo,
			ITVFHandlerContainer tvfHandlerContainer,
			IPolarizedState polarizedInstrumentState, IJobDataSource jobDataSource,
			IJobMinusPaperInformation jobMinusPaperInformation,
			PressToolOptionsFromIniFile pressToolOptions,
			ATS2IniFile ats2IniFile,
			IConfigurationSettings configurationSettings,
			bool bAlwaysUseJobPaperForCalculations,
			IShiftToExpectedUpdater shiftToExpectedUpdater,
			IRecognitionInformation recognitionInformation,
			IApplicationTypeSettings applicationTypeSettings)
		{
			m_deleteSheetModel = deleteSheetModel;
			m_sheetsController = sheetsController;
			m_sheetStateController = sheetStateController;
			m_sheetsTracker = sheetsTracker;
			m_measurementRequest = measurementRequest;
			m_perfectingController = perfectingController;
			m_sheetLoadingController = sheetLoadingController;
			m_jobLoaded = jobLoaded;
			m_pageUpDown = pageUpDown;
			m_jobMeasurable = jobMeasurable;
			m_handheldConnectionStatus = handheldConnectionStatus;
			m_reconnectConnection = reconnectConnection;
			m_jobColorBarInformation = jobColorBarInformation;
			m_handheldConnectionLauncher = handheldConnectionLauncher;
			m_instrumentConnectionLauncher = instrumentConnectionLauncher;
			m_profileBusinessLogic = profileBusinessLogic;
			m_stationButtonPushedEnabler = stationButtonPushedEnabler;
			m_profilingDensityGenerator = profilingDensityGenerator;
			m_jobProfileInfo = jobProfileInfo;
			m_jobInkWellsContainer = jobInkWellsContainer;
			m_jobUpdater = jobUpdater;
			m_jobInfo = jobInfo;
			m_tvfHandlerContainer = tvfHandlerContainer;
			m_polarizedInstrumentState = polarizedInstrumentState;
			m_jobDataSource = jobDataSource;
			m_jobMinusPaperInformation = jobMinusPaperInformation;
			m_pressToolOptions = pressToolOptions;
			m_ats2IniFile = ats2IniFile;
			m_configurationSettings = configurationSettings;
			m_bAlwaysUseJobPaperForCalculations = bAlwaysUseJobPaperForCalculations;
			m_shiftToExpectedUpdater = shiftToExpectedUpdater;
			m_recognitionInformation = recognitionInformation;
			m_applicationTypeSettings = applicationTypeSettings;

			// Read on each use: the model lives as long as the main window, while jobs come and go.
			m_jobDensityInformation = jobDensityInformation;
		}

		#endregion

		#region Job

		public IJobLoaded JobLoaded
		{
			get { return m_jobLoaded; }
		}

		public JobContainer GetJobLoaded()
		{
			return m_jobLoaded;
		}

		public bool DensityOnlyJob
		{
			get { return m_jobDensityInformation.DensityOnlyJob; }
		}

		public bool IsPerfectingJob
		{
			get { return m_perfectingController.IsPerfecting(); }
		}

		public bool IsSheetFront
		{
			get { return m_perfectingController.IsSheetFront(); }
		}

		public bool IsG7Job
		{
			get { return m_jobInfo.CurrentSideStandardType == EStandardType.kG7; }
		}

		public bool IsJobMeasurable()
		{
			return m_jobMeasurable.IsJobMeasurable();
		}

		public bool IsFaceBackMode()
		{
			return m_pressToolOptions.IsFaceBackMode();
		}

		public void LoadFrontSideOfPerfectingPress(bool bInitiatedByUser)
		{
			m_perfectingController.LoadFrontSideOfPerfectingPress(bInitiatedByUser);
		}

		public void LoadBackSideOfPerfectingPress(bool bInitiatedByUser)
		{
			m_perfectingController.LoadBackSideOfPerfectingPress(bInitiatedByUser);
		}

		#endregion

		#region Colour bar of the side shown

		public ColorBarDefinition CurrentColorBarDefinition
		{
			get { return m_jobColorBarInformation.GetCurrentSideJobColorBarDefinition(FIRST_TIER); }
		}

		public ColorBarSegment CurrentColorBar
		{
			get
			{
				ColorBarDefinition colorBarDefinition = CurrentColorBarDefinition;
				return colorBarDefinition == null ? null : colorBarDefinition.ColorBarSegment;
			}
		}

		/// <summary>
		/// The first tier of the current sheet as measured, or null without a measured sheet.
		/// </summary>
		public MeasuredColorBarSegment MeasuredColorBar
		{
			get
			{
				Sheet sheet = CurrentSheet;
				MeasuredColorBarSegment[] tiers = sheet == null ? null : sheet.GetAllZones();
				return tiers == null || tiers.Length <= FIRST_TIER ? null : tiers[FIRST_TIER];
			}
		}

		public InkWellsInterface InkWells
		{
			get { return m_jobColorBarInformation.JobInkWells; }
		}

		public ColorData Paper
		{
			get { return m_jobColorBarInformation.CurrentSideJobPaper; }
		}

		public EIllumObs IlluminantObserver
		{
			get { return m_jobColorBarInformation.JobIllumObs; }
		}

		public EDensityStatus DensityStatus
		{
			get { return m_jobColorBarInformation.JobDensityStatus; }
		}

		public ECalSpaceType CalSpaceType
		{
			get { return m_jobColorBarInformation.GetCalibrationSpaceType(); }
		}

		public IRecognitionInformation RecognitionInformation
		{
			get { return m_recognitionInformation; }
		}

		public IShiftToExpectedUpdater ShiftToExpectedUpdater
		{
			get { return m_shiftToExpectedUpdater; }
		}

		public bool IsMultiStripColorBar()
		{
			return m_jobColorBarInformation.IsCurrentSideColorbarMultiStrip();
		}

		public bool AreMultiStripZonesSpecified()
		{
			return m_jobColorBarInformation.AreZonesSpecifiedForEachColorbarStripOnCurrentSide();
		}

		/// <summary>
		/// Asks the user where the strips of a multi strip colour bar start. True when every strip
		/// has its zones now.
		/// </summary>
		public bool GetMultiStripZones(IToolBarBottom owner)
		{
			new ITXMultiStripMeasurementLauncher().LaunchDialog(owner,
				m_jobColorBarInformation.GetCurrentSideJobColorBarDefinitions(),
				m_jobColorBarInformation.JobInkWells,
				m_jobColorBarInformation.CurrentSideJobPaper,
				m_jobColorBarInformation.JobIllumObs,
				m_jobColorBarInformation.PressWidth,
				m_jobColorBarInformation);
			return AreMultiStripZonesSpecified();
		}

		/// <summary>
		/// A minus paper job needs the paper on every colour bar of the side, unless the job's
		/// own paper is always used.
		/// </summary>
		public bool CheckForPaperSettings()
		{
			if (!m_jobMinusPaperInformation.MinusPaperJob || m_bAlwaysUseJobPaperForCalculations)
			{
				return true;
			}

			ColorBarDefinition[] colorBarDefinitions = m_jobColorBarInformation.GetCurrentSideJobColorBarDefinitions();
			if (colorBarDefinitions == null)
			{
				return true;
			}
			foreach (ColorBarDefinition colorBarDefinition in colorBarDefinitions)
			{
				if (colorBarDefinition != null && !colorBarDefinition.IsPaperPatchPresent())
				{
					return false;
				}
			}
			return true;
		}

		public bool GetShowCheckForPaperSettingsWarningMessagebox()
		{
			return m_pressToolOptions.GetShowMinusPaperWarning();
		}

		public void SetShowPaperSettingsWarningMessagebox(bool bShow)
		{
			m_pressToolOptions.SetShowMinusPaperSettingsWarning(bShow);
		}

		#endregion

		#region Sheets

		public SheetLoadingController SheetLoadingBroadcaster
		{
			get { return m_sheetLoadingController; }
		}

		public SheetStateController SheetStateController
		{
			get { return m_sheetStateController; }
		}

		public IDeleteSheetModel DeleteSheetModel
		{
			get { return m_deleteSheetModel; }
		}

		public int NumberOfSheets
		{
			get { return m_sheetsController.GetNumberOfElement(); }
		}

		public int SheetStartIndex
		{
			get { return m_sheetsController.GetStartIndex(); }
		}

		/// <summary>
		/// The index (0-based) of the sheet shown; its sheet number is one more.
		/// </summary>
		public int CurrentSheetIndex
		{
			get { return m_sheetsController.GetCurrentIndex(); }
		}

		public Sheet CurrentSheet
		{
			get { return m_sheetsController.GetCurrentElement() as Sheet; }
		}

		public bool HasSheets
		{
			get { return NumberOfSheets > 0; }
		}

		public bool IsCurrentElementEmpty
		{
			get
			{
				IIsEmptyObject current = m_sheetsController.GetCurrentElement();
				return current == null || current.IsEmpty();
			}
		}

		public bool HasNextSheet()
		{
			return CurrentSheetIndex + 1 < NumberOfSheets;
		}

		public void LoadSheet(int iSheetNumber)
		{
			m_sheetsController.LoadElement(iSheetNumber);
		}

		public void LoadFirstSheet()
		{
			LoadSheet(SheetStartIndex + 1);
		}

		public void LoadLastSheet()
		{
			m_sheetsController.LoadLast();
		}

		public void LoadPreviousSheet()
		{
			if (CurrentSheetIndex > SheetStartIndex)
			{
				LoadSheet(CurrentSheetIndex);
			}
		}

		public void LoadNextSheet()
		{
			if (HasNextSheet())
			{
				LoadSheet(CurrentSheetIndex + 2);
			}
		}

		public void ReloadCurrentSheet()
		{
			m_sheetsController.ReloadCurrent();
		}

		/// <summary>
		/// Deletes the sheet with that number (1-based). While the side has an OK sheet, the TVF
		/// file of the OK sheet is written again afterwards.
		/// </summary>
		public void DeleteSheet(int iSheetNumber)
		{
			bool bHasOkSheet = m_sheetStateController.GetOKSheetIndex() >= 0;
			m_deleteSheetModel.DeleteSheet(iSheetNumber);
			if (bHasOkSheet)
			{
				HandleTVFFile(ETVFStartActivity.MAKE_OK_SHEET);
			}
		}

		public string CurrentSheetMemo
		{
			get
			{
				Sheet sheet = CurrentSheet;
				return sheet == null || sheet.SheetMemo == null ? string.Empty : sheet.SheetMemo;
			}
		}

		public bool DoesCurrentSheetHaveMemo()
		{
			return !string.IsNullOrEmpty(CurrentSheetMemo);
		}

		public void UpdateSheetMemoForCurrentSheet(string strSheetMemo)
		{
			Sheet sheet = CurrentSheet;
			if (sheet == null)
			{
				return;
			}
			sheet.SheetMemo = strSheetMemo;
			m_sheetsTracker.SetSheetMemo(strSheetMemo, CurrentSheetIndex + 1);
		}

		/// <summary>
		/// The sheet with that number (1-based) gets a mode. The OK sheet mode also makes it the
		/// side's OK sheet.
		/// </summary>
		public void SetSheetMode(ESheetState sheetState, int iSheetNumber)
		{
			if (sheetState == ESheetState.OkSheet)
			{
				SetAsOKSheet(iSheetNumber);
			}
		}

		#endregion

		#region OK sheet

		public bool HasOkSheet()
		{
			return m_sheetsTracker.HasOkSheet();
		}

		/// <summary>
		/// The number (1-based) of the side's OK sheet.
		/// </summary>
		public int OkSheetNumber
		{
			get { return m_sheetsTracker.GetOkSheetNumber(); }
		}

		/// <summary>
		/// Whether the side's OK sheet was imported rather than measured.
		/// </summary>
		public bool HasImportedOkSheet
		{
			get
			{
				SheetsModel sheetsModel = m_sheetsTracker.GetSheetsModelVisitor;
				return HasOkSheet() && sheetsModel != null && sheetsModel.HasImported();
			}
		}

		/// <summary>
		/// An OK sheet is a measured sheet, so the button shows where the application measures.
		/// </summary>
		public bool IsMakeOKSheetButtonVisible()
		{
			return m_configurationSettings.MeasurementAvailable();
		}

		public bool IsG7OKSheetEnabled()
		{
			return m_pressToolOptions.IsG7OKSheetEnabled();
		}

		/// <summary>
		/// When a TVF file follows every scan, the current sheet can become the OK sheet only if
		/// it is not the OK sheet already and has reflectances (density only jobs need none).
		/// </summary>
		public bool CanUserSetOKSheet()
		{
			if (!m_ats2IniFile.GetIsTVFOnAfterScan())
			{
				return true;
			}
			if (HasOkSheet() && OkSheetNumber == CurrentSheetIndex + 1)
			{
				return false;
			}
			if (DensityOnlyJob)
			{
				return true;
			}
			Sheet sheet = CurrentSheet;
			return sheet != null && sheet.IsReflsAvailable();
		}

		/// <summary>
		/// Makes the sheet with that number (1-based) the OK sheet and keeps which ink wells of the
		/// side shown are made OK.
		/// </summary>
		public void SetAsOKSheet(int iSheetNumber)
		{
			m_sheetsTracker.SetAsOkSheet(iSheetNumber);
			m_jobUpdater.UpdateInkWellsForMakeOK(m_jobInfo, m_jobInkWellsContainer.JobInkWells, m_perfectingController.IsSheetFront());
		}

		/// <summary>
		/// Writes the TVF file of the side shown for what was done.
		/// </summary>
		public void HandleTVFFile(ETVFStartActivity activity)
		{
			m_tvfHandlerContainer.GetTVFFileHandler().Handle(activity, m_perfectingController.IsSheetFront());
		}

		/// <summary>
		/// The sheet info dialog changed a sheet's mode: a TVF file follows when the sheet became
		/// the OK sheet or stopped being it.
		/// </summary>
		public void HandleTVFFileForSheetInfo(ESheetState originalSheetState, ESheetState newSheetState)
		{
			if (originalSheetState == newSheetState)
			{
				throw new ApplicationException("The sheet state did not change.");
			}
			if (newSheetState == ESheetState.OkSheet)
			{
				HandleTVFFile(ETVFStartActivity.MAKE_SELECTED_OK_SHEET);
			}
			else if (originalSheetState == ESheetState.OkSheet)
			{
				HandleTVFFile(ETVFStartActivity.MAKE_OK_SHEET);
			}
		}

		#endregion

		#region Paging

		public bool CanPageUp
		{
			get { return m_pageUpDown.CanPageUp(); }
		}

		public bool CanPageDown
		{
			get { return m_pageUpDown.CanPageDown(); }
		}

		public void AddPageUpDelegate(PageUpDelegate del)
		{
			m_pageUpDown.AddPageUpDelegate(del);
		}

		public void AddPageDownDelegate(PageDownDelegate del)
		{
			m_pageUpDown.AddPageDownDelegate(del);
		}

		#endregion

		#region Measuring

		/// <summary>
		/// The scanning instrument (eXact) connection, for the laser of the auto scanner; null
		/// for the other instruments.
		/// </summary>
		public IInstrumentConnectionAries ExactConnection { get; set; }

		public bool IsMeasurementAllowed()
		{
			return m_configurationSettings.MeasurementAvailable();
		}

		public bool IsMeasurementRequestAvailable
		{
			get { return m_measurementRequest.IsMeasurementRequestAvailable; }
		}

		public void RequestMeasurement()
		{
			m_measurementRequest.RequestMeasurement();
		}

		public void CancelMeasurement()
		{
			m_measurementRequest.CancelMeasurement();
		}

		public void AddMeasurementStartedListener(MeasurementStartedDelegate del)
		{
			m_measurementRequest.AddMeasurementStartedListener(del);
		}

		public void AddMeasurementFinishedListener(MeasurementFinishedDelegate del)
		{
			m_measurementRequest.AddMeasurementFinishedListener(del);
		}

		public void AddMeasurementAbortedListener(MeasurementAbortDelegate del)
		{
			m_measurementRequest.AddMeasurementAbortedListener(del);
		}

		public void AddPreMeasuredListener(MeasurementPreStartDelegate del)
		{
			m_stationButtonPushedEnabler.AddPreMeasuredListener(del);
		}

		/// <summary>
		/// Whether the instrument's station button may start a measurement.
		/// </summary>
		public void EnableStationButton(bool bEnabled)
		{
			m_stationButtonPushedEnabler.SetEnableStationButtonPushedForMeasurement(bEnabled);
		}

		/// <summary>
		/// Whether the scanning device measures what the job's measurement conditions ask for (an
		/// eXact: its filter and backing; any other device does).
		/// </summary>
		public bool IsScanningDeviceValidForJob()
		{
			return CreateMeasurableDeviceValidator().IsScanningDeviceValidForJob(
				m_jobLoaded.DensitometricMeasurementCondition, m_jobLoaded.ColorimetricMeasurementCondition);
		}

		public string GetIsScanningDeviceValidForJobWarningMessage()
		{
			IMeasurableDeviceValidator validator = CreateMeasurableDeviceValidator();
			validator.IsScanningDeviceValidForJob(m_jobLoaded.DensitometricMeasurementCondition,
				m_jobLoaded.ColorimetricMeasurementCondition);
			return validator.GetWarningMessage();
		}

		/// <summary>
		/// Checks the scanning device against the job; the application sets it. Unset, one is made
		/// from ExactConnection (an eXact validator, or the generic one without an eXact).
		/// </summary>
		public IMeasurableDeviceValidator MeasurableDeviceValidator { get; set; }

		private IMeasurableDeviceValidator CreateMeasurableDeviceValidator()
		{
			if (MeasurableDeviceValidator != null)
			{
				return MeasurableDeviceValidator;
			}
			if (ExactConnection != null)
			{
				return new ExactMeasurableDeviceValidator(ExactConnection);
			}
			return new GenericMeasurableDeviceValidator();
		}

		/// <summary>
		/// A polarized job can't be measured without polarization; other jobs can with any
		/// instrument.
		/// </summary>
		public bool CheckForPolarizedJobSettings()
		{
			return m_polarizedInstrumentState.GetPolarized() || !m_jobInfo.IsPolarized;
		}

		/// <summary>
		/// Once the job has scans of every side or an OK sheet, a polarizing instrument can't
		/// measure a job that is not polarized. Before that, the job's density status decides: a
		/// job with none yet takes any instrument, one with a status takes the instrument that
		/// measures it.
		/// </summary>
		public bool CheckForPolarizedInstrumentSettings()
		{
			bool bInstrumentPolarized = m_polarizedInstrumentState.GetPolarized();
			if (m_sheetsTracker.HasOkSheet() || !m_sheetsController.IsAnySideEmpty())
			{
				return !bInstrumentPolarized || m_jobInfo.IsPolarized;
			}

			EDensityStatus densityStatus = m_jobColorBarInformation.JobDensityStatus;
			if (densityStatus == EDensityStatus.Empty)
			{
				return true;
			}
			return bInstrumentPolarized == (densityStatus == EDensityStatus.Polarized);
		}

		/// <summary>
		/// A job with no density status yet that is measured with a polarizing instrument becomes
		/// a polarized job.
		/// </summary>
		public void SetPolarizedModeForJob()
		{
			if (m_jobColorBarInformation.JobDensityStatus == EDensityStatus.Empty &&
				m_polarizedInstrumentState.GetPolarized() && !m_jobInfo.IsPolarized)
			{
				m_jobDataSource.SetPolarizedModeForAJob(m_jobInfo.GetJobID(), true);
			}
		}

		#endregion

		#region Connections

		public bool IsInstrumentConnected()
		{
			return m_reconnectConnection.IsConnected();
		}

		public bool IsHandheldConnected()
		{
			return m_handheldConnectionStatus.IsDeviceConnected;
		}

		/// <summary>
		/// The scanning instrument tool connects its handheld through the instrument; the other
		/// tools through the handheld services.
		/// </summary>
		public EConnectionType HandheldConnectionType
		{
			get
			{
				return m_applicationTypeSettings.ApplicationType == EApplicationType.IntelliTrax
					? EConnectionType.IntelliTrax
					: EConnectionType.HandheldServices;
			}
		}

		public void LaunchInstrumentConnection(IWin32Window owner)
		{
			m_instrumentConnectionLauncher.Launch(owner);
		}

		public void LaunchHandheldConnection(IWin32Window owner)
		{
			m_handheldConnectionLauncher.Launch(owner);
		}

		/// <summary>
		/// Starts the program the press tool settings name.
		/// </summary>
		public void LaunchExternalApplication(string strFilePath)
		{
			if (string.IsNullOrEmpty(strFilePath))
			{
				throw new ArgumentException("No external application is set up.", "strFilePath");
			}
			Process.Start(strFilePath);
		}

		#endregion

		#region Profiling

		public void ProfilingProcessStarted()
		{
			GenericEventHandler handler = eProfilingProcessStarted;
			if (handler != null)
			{
				handler();
			}
		}

		public void ProfilingProcessFinished()
		{
			GenericEventHandler handler = eProfilingProcessFinished;
			if (handler != null)
			{
				handler();
			}
		}

		public bool IsProfileMeasurable()
		{
			return m_jobMeasurable.IsProfileMeasurable();
		}

		/// <summary>
		/// A profile is built only from a sheet whose ink units keep their density across the
		/// sheet.
		/// </summary>
		public bool IsProfileValidForMeasure()
		{
			return GetInkUnitOutOfTolerance().Length == 0;
		}

		/// <summary>
		/// Whether the density of a profiling sheet is checked before the profile is built.
		/// </summary>
		public bool CheckProfilingWarning()
		{
			return !m_jobProfileInfo.ProfilingEnvironment.DensityBtnDisabled;
		}

		public double GetProfilingDensityRangeTolerance()
		{
			return m_jobProfileInfo.ProfilingEnvironment.DensityRangeTolerance;
		}

		public ProfileOutOfToleranceInkWell[] GetInkUnitOutOfTolerance()
		{
			return m_profilingDensityGenerator.GetInkUnitOutOfTolerance(GetProfilingDensityRangeTolerance(),
				m_jobInkWellsContainer.JobInkWells.StartLocation);
		}

		public bool IsIt873ProfileTarget()
		{
			return m_jobProfileInfo.ProfilingTarget.TargetType == mgOutputTargetType.MG_PROFTARGET_IT873;
		}

		/// <summary>
		/// The instrument's aperture must suit the chart's patches: the small aperture measures the
		/// small and medium charts, the large apertures the large charts.
		/// </summary>
		public bool ValidateApertureSize()
		{
			eApertureType chartAperture = m_jobProfileInfo.ProfilingTarget.Aperture;
			if (chartAperture == eApertureType.Auto)
			{
				return true;
			}
			switch (m_profileBusinessLogic.GetInstrumentApertureSize())
			{
				case EApertureSize.SMALL:
				case EApertureSize.SmallMx:
					return chartAperture == eApertureType.SMALL || chartAperture == eApertureType.MEDIUM;
				case EApertureSize.MEDIUM:
				case EApertureSize.MediumMx:
				case EApertureSize.DP:
					return chartAperture == eApertureType.LARGE;
				default:
					return false;
			}
		}

		/// <summary>
		/// Measures the profiling chart and starts building the profile; true when it started.
		/// </summary>
		public bool RequestProfile(IWin32Window parent)
		{
			return m_profileBusinessLogic.ProfileRequested(parent, m_handheldConnectionLauncher, m_handheldConnectionStatus);
		}

		public void PrioritizeProfileCancel()
		{
			m_profileBusinessLogic.PrioritizeProfileCancel();
		}

		#endregion
	}
}
