/*
 * Drives the sheet information dialog: it builds a paper tab for the front and, on perfecting
 * jobs, one for the back, and fills in the keys selector and the centered and offset settings from
 * SheetInfoBusinessLogic. View button events and measurement results go into that business logic,
 * and the matching UI is refreshed afterwards. Results come from the Capricorn station button,
 * from a zone control paper measurement loop or from a handheld listener, and _isCapricorn and
 * ApplicationOptions.IsZoneControl() decide which of these is wired. The selected tab index
 * decides which side, front or back, receives each new paper. A lock object keeps handheld events
 * from being processed at the same time. Done validates and saves before closing, while Cancel and
 * Done both close through Dispose, which unhooks every event the constructor attached.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ATSII.Handheld;
using ATSII.Libraries;
using ATSII.SaveToLibrary;
using ATSII.SheetInfo.UI;
using ATSII.View.JobSetup.SheetInfo;
using ATSIICore;
using ATSIICore.Connection.Exact;
using ATSIICore.Connection;
using ATSIICore.Jobs.Exceptions;
using ATSIICore.Jobs;
using ATSIICore.Targets;
using ATSIICore.Util;
using GenericGUI;
using AlraLio.ColorEnumerations;
using AlraLio.UI.SeriesHolder.UI;
using AlraLio.UI.SeriesHolder;
using AlraLio.UI;
using AlraLio.Utility;

namespace ATSII.SheetInfo
{
    // The panel of View.JobSetup.SheetInfo; ATSII's own PnlSheetInfoPaper would hide it.
    using PnlSheetInfoPaper = ATSII.View.JobSetup.SheetInfo.PnlSheetInfoPaper;

    /// <summary>
    /// Summary description for SheetInfoController.
    /// </summary>
    public class SheetInfoController : IDisposable
    {

        public delegate void LaunchTarTolsDelegate();

        /// <summary>
        /// Paper panels built by InitializePaperInfo. The front panel is created on every
        /// initialization, but the back panel is created only for perfecting jobs and is otherwise
        /// left null, which LibraryViews checks for.
        /// </summary>
        private PnlSheetInfoPaper m_pnlPaperFront;
        private PnlSheetInfoPaper m_pnlPaperBack;

        /// <summary>
        /// Library last chosen or loaded for each side, starting empty. It is used to resolve a
        /// paper name picked from a panel's color list, and it is passed as the target library when
        /// saving that side's paper.
        /// </summary>
        private string m_strCurrentLibraryFront = "";
        private string m_strCurrentLibraryBack = "";
        /// <summary>
        /// Passed together with 0 as the last two arguments when the keys series holder is
        /// initialized.
        /// </summary>
        private const int MAX_NUMBER_OF_ZONES_TO_BE_SHOWN_IN_DETAILED_VIEW = 13;

        private readonly ISheetInfoView m_dlgSheetInfo;
        private readonly SheetInfoBusinessLogic m_sheetInfoBusinessLogic;
        private readonly IMxSpotMeasurementController _spotMeasurementController;
        private readonly Shower m_shower;
        private readonly SaveAndOpenTargetWarningShower m_showerSaveOpenTarget;
        /// <summary>
        /// Index of the tab the view reports as selected. The front tab is added first, so 0 means
        /// front and any other value means back. It starts at 0, so until a tab event arrives every
        /// update goes to the front paper.
        /// </summary>
        private int m_iCurrentTabPage;
        private readonly global::Handheld.IHandheldEventHelper m_handheldEventHelper;
        private readonly ISimpleStationButtonPushedEnabler _capricornPaperStationButtonPushedEnabler;
        private readonly JobValidator m_jobValidator;
        private readonly ISavePaperToLibrary m_savePaper;
        /// <summary>
        /// Selects the measurement path: true uses the station button and the business logic's
        /// paper measurement events; false registers the handheld listener instead.
        /// </summary>
        private readonly bool _isCapricorn;
        private readonly InstrumentOptions _instrumentOptions;
        private readonly IMeasurementOptions _measurementOptions;
        private readonly ATS2IniFile _ats2INIFile;
        private readonly ICurrentSystemCalSpaceType _currentSystemCalSpaceType;
        private readonly ICurrentMeasurementConditionHolder _jobMeasConds;

        /// <summary>
        /// Lock shared by OnHandleMeasurement and GetAdditionalMeasurements. Each waits at most
        /// 3000 ms for it, so only one handheld event is handled at a time and a late one is
        /// dropped rather than queued.
        /// </summary>
        private readonly object _handheldEventHandlerObject = new object();

        /// <summary>
        /// Only stores the dependencies and then sets up the measuring mode, event wiring and UI,
        /// in that order. The jobMeasurable argument is not kept.
        /// </summary>
        public SheetInfoController(ISheetInfoView dlgSheetInfo, SheetInfoBusinessLogic sheetInfoBusinessLogic,
                                   IMxSpotMeasurementController spotMeasurementController,
                                   Shower shower,
                                   SaveAndOpenTargetWarningShower showerSaveOpenTarget,
                                   global::Handheld.IHandheldEventHelper handheldEventHelper,
                                   ISimpleStationButtonPushedEnabler capricornPaperStationButtonPushedEnabler,
                                   JobValidator jobValidator,
                                   ISavePaperToLibrary savePaper,
                                   bool isCapricorn,
                                   InstrumentOptions instrumentOptions,
                                   ATS2IniFile ats2INIFile,
                                   ICurrentSystemCalSpaceType currentSystemCalSpaceType,
                                   ICurrentMeasurementConditionHolder currentMeasurementConditionHolder,
                                   IJobMeasurable jobMeasurable,
                                   IMeasurementOptions measurementOptions)
        {
            m_dlgSheetInfo = dlgSheetInfo;
            m_sheetInfoBusinessLogic = sheetInfoBusinessLogic;
            _spotMeasurementController = spotMeasurementController;
            m_shower = shower;
            m_showerSaveOpenTarget = showerSaveOpenTarget;
            m_jobValidator = jobValidator;
            m_savePaper = savePaper;
            _isCapricorn = isCapricorn;
            _instrumentOptions = instrumentOptions;
            _ats2INIFile = ats2INIFile;
            _currentSystemCalSpaceType = currentSystemCalSpaceType;
            _jobMeasConds = currentMeasurementConditionHolder;
            _measurementOptions = measurementOptions;
            m_handheldEventHelper = handheldEventHelper;
            _capricornPaperStationButtonPushedEnabler = capricornPaperStationButtonPushedEnabler;

            // In Capricorn mode the station button is armed for a paper measurement. Otherwise,
            // zone control with auto scan puts the Exact device into tethered mode, and the
            // handheld listener is registered.
            if (_isCapricorn)
                capricornPaperStationButtonPushedEnabler.SetEnableStationButtonPushedForMeasurement(true);
            else
            {
                if (ApplicationOptions.IsZoneControl() && ATSIIAppsHelper.IsAutoScan())
                    ExactUtility.SetExactToTetheredMode();
                AttachHandheldListener();
            }

            // Events are wired before the UI is filled. InitSheetInfoUI is the same routine that a
            // reset reruns, so the constructor and reset build identical screens.
            AttachDelegates();
            InitSheetInfoUI();
            m_dlgSheetInfo.Refresh();
        }

        /// <summary>
        /// Registers OnHandleMeasurement for readings and OnHandleHandheldError for device errors.
        /// DetachHandheldListener later removes a newly built delegate for the same method, which
        /// matches because delegates of one instance method on one target compare equal.
        /// </summary>
        private void AttachHandheldListener()
        {
            m_handheldEventHelper.ConfigureHandheldListener(new global::Handheld.HandheldDelegate(OnHandleMeasurement),
                                                            new global::Handheld.ErrorEventHandler(OnHandleHandheldError),
                                                            m_dlgSheetInfo, m_dlgSheetInfo, _instrumentOptions,
                                                            _currentSystemCalSpaceType, _jobMeasConds, _ats2INIFile);
        }

        /// <summary>
        /// Yields one libraries view per paper panel: two on perfecting jobs, where the back panel
        /// exists, and only the front one otherwise.
        /// </summary>
        public ILibrariesView[] LibraryViews
        {
            get
            {
                if (m_pnlPaperBack != null)
                    return new ILibrariesView[] { m_pnlPaperFront, m_pnlPaperBack };
                else
                    return new ILibrariesView[] { m_pnlPaperFront };
            }

        }

        /// <summary>
        /// The station button is disabled first so a second push cannot start another measurement
        /// while one is running. The completed handler, in its finally block, or the error handler
        /// enables it again and clears the busy indicator.
        /// </summary>
        void OnCapricornStationButtonPushed()
        {
            _capricornPaperStationButtonPushedEnabler.SetEnableStationButtonPushedForMeasurement(false);
            m_dlgSheetInfo.ShowBusyIndicator = true;
            m_sheetInfoBusinessLogic.MeasureCapricornPaper();
        }

        /// <summary>
        /// Rebuilds the whole screen: the paper tabs, the keys selector sized to the job's zone
        /// count, the scroll buttons, the centered and offset state, and the alignment panel.
        /// Subclasses may override it.
        /// </summary>
        protected virtual void InitSheetInfoUI()
        {
            InitializePaperInfo();
            // One equally weighted entry per zone feeds the keys series holder.
            IdenticalWeightedObjectArrayList somObject = new IdenticalWeightedObjectArrayList(m_sheetInfoBusinessLogic.GetNumberOfZones());
            var keysSelectorBusinessLogic = m_sheetInfoBusinessLogic.GetKeysSelectorBusinessLogic();
            m_dlgSheetInfo.KeysView.SeriesHolderUserControl.InitializeMembers(somObject,
                 new SelectableNumberBoxPainter(keysSelectorBusinessLogic),
                 new SeriesSelectorPainterNone(),
                 new TickPainterNone(),
                 keysSelectorBusinessLogic, 0, MAX_NUMBER_OF_ZONES_TO_BE_SHOWN_IN_DETAILED_VIEW);
            // Scroll buttons are first enabled from the keys view state. SetKeysEnabled then turns
            // them off again if the sheet is centered.
            UpdateKeysScrollButtons(true);
            SetKeysEnabled();
            ShowHideSheetAlignmentSettings();
        }

        /// <summary>
        /// Hides the sheet alignment panel only for zone control with a DIALOG scanning device. The
        /// change is marshaled to the dialog's thread, and nothing here makes the panel visible
        /// again.
        /// </summary>
        private void ShowHideSheetAlignmentSettings()
        {
            // DE11326, DE11327 and DE11328
            if (ApplicationOptions.IsZoneControl() && _measurementOptions.GetScanningDeviceType() == EScanningDeviceType.DIALOG)
                SynchronizedInvokeHelper.ExecuteOnCreateThread(m_dlgSheetInfo, () => m_dlgSheetInfo.SheetAlignmentPanelVisible = false);
        }

        /// <summary>
        /// Clears every tab and creates new panels. When the business logic has no front paper, the
        /// front panel keeps its default label and swatch and m_strCurrentLibraryFront keeps its
        /// previous value.
        /// </summary>
        private void InitializePaperInfo()
        {
            m_dlgSheetInfo.RemoveAllTabs();

            m_pnlPaperFront = new PnlSheetInfoPaper();
            var availableLibraries = m_sheetInfoBusinessLogic.GetAvailableLibraries();
            if (availableLibraries != null)
                m_pnlPaperFront.LoadAvailableLibraries(availableLibraries);

            m_pnlPaperFront.LibrarySelected += OnFrontLibrarySelected;
            m_pnlPaperFront.ColorSelected += OnPaperColorSelectedFront;
            TargetColor paperFront = m_sheetInfoBusinessLogic.PaperFront;
            if (paperFront != null)
            {
                m_strCurrentLibraryFront = paperFront.ColorGroupName;
                SetColorNameColorGroupNameAndSwatchColor(m_pnlPaperFront, TargetColorNamer.RemoveSheetSideFromPaperName(paperFront.ColorName),
                                                         paperFront.ColorGroupName, paperFront.GetColor());
            }

            // Whether the user may choose another paper is decided by the business logic,
            // separately for each panel.
            m_pnlPaperFront.PaperSelectionVisible = m_sheetInfoBusinessLogic.IsSelectNewPaperAllowed();
            m_dlgSheetInfo.AddTabPage(m_pnlPaperFront,
                                      ResourceBundlePressTool.GetResourceBundlePressTool().GetString("TOP"));

            // The back tab exists only on perfecting jobs. Being added second, it gets a nonzero
            // tab index. PaperBack is read here without a null check, so a perfecting job must
            // already have a back paper.
            if (m_sheetInfoBusinessLogic.IsPerfecting())
            {
                m_pnlPaperBack = new PnlSheetInfoPaper();
                m_strCurrentLibraryBack = m_sheetInfoBusinessLogic.PaperBack.ColorGroupName;
                m_pnlPaperBack.LoadAvailableLibraries(m_sheetInfoBusinessLogic.GetAvailableLibraries());
                m_pnlPaperBack.LibrarySelected += OnBackLibrarySelected;
                m_pnlPaperBack.ColorSelected += OnPaperColorSelectedBack;
                SetColorNameColorGroupNameAndSwatchColor(m_pnlPaperBack,
                                                         TargetColorNamer.RemoveSheetSideFromPaperName(
                                                             m_sheetInfoBusinessLogic.PaperBack.ColorName),
                                                         m_sheetInfoBusinessLogic.PaperBack.ColorGroupName,
                                                         m_sheetInfoBusinessLogic.PaperBack.GetColor());

                m_dlgSheetInfo.AddTabPage(m_pnlPaperBack,
                                          ResourceBundlePressTool.GetResourceBundlePressTool().GetString("BOTTOM"));
                m_pnlPaperBack.PaperSelectionVisible = m_sheetInfoBusinessLogic.IsSelectNewPaperAllowed();
            }
        }

        /// <summary>
        /// Builds the label "group - name" using the localized "-" resource. For example, group
        /// "Lib" and name "White" give "Lib - White", assuming the resource returns "-". A null
        /// group gives just "White", a null name gives "Lib " with a trailing space, and both null
        /// give an empty label. The swatch is then set, and the group is selected in the library
        /// list, even when it is null.
        /// </summary>
        void SetColorNameColorGroupNameAndSwatchColor(PnlSheetInfoPaper pnlPaper, string strColorName, string strColorGroupName, Color clrPaper)
        {
            var colorName = "";
            if (strColorGroupName != null)
            {
                colorName += (strColorGroupName + " ");
            }
            if (strColorName != null)
            {
                if (strColorGroupName != null)
                {
                    colorName += ResourceBundlePressTool.GetResourceBundlePressTool().GetString("-") + " ";
                }
                colorName += strColorName;
            }
            pnlPaper.SetColorGroupNameAndColorName(colorName);
            pnlPaper.SetPaperSwatch(clrPaper);
            pnlPaper.SelectColorLibraryInListBox(strColorGroupName);
        }

        /// <summary>
        /// Centered sheets disable the keys selector, the scroll buttons and the offset buttons,
        /// and show ESheetOffset.ZERO. Only the display changes; the stored partial offset is left
        /// alone. Non-centered sheets enable all of these and show the offset kept by the business
        /// logic.
        /// </summary>
        protected void SetKeysEnabled()
        {
            if (m_sheetInfoBusinessLogic.IsSheetCentered())
            {
                m_dlgSheetInfo.SetSheetCenteredButtonSelected(true);
                m_dlgSheetInfo.SetSheetNonCenteredButtonSelected(false);
                m_dlgSheetInfo.EnableKeysSelector(false);
                UpdateKeysScrollButtons(false);
                m_dlgSheetInfo.EnableOffsetButtons(false);
                m_dlgSheetInfo.SetPartialOffsetSelected(ESheetOffset.ZERO);
            }
            else
            {
                m_dlgSheetInfo.SetSheetCenteredButtonSelected(false);
                m_dlgSheetInfo.SetSheetNonCenteredButtonSelected(true);
                m_dlgSheetInfo.EnableKeysSelector(true);
                UpdateKeysScrollButtons(true);
                m_dlgSheetInfo.EnableOffsetButtons(true);
                m_dlgSheetInfo.SetPartialOffsetSelected(m_sheetInfoBusinessLogic.GetPartialOffset());
            }
            m_dlgSheetInfo.Refresh();
        }

        /// <summary>
        /// Wires view events, plus the measurement events for the current mode: the station button
        /// and business logic events for Capricorn, or the business logic events with tethered auto
        /// scan for zone control. In any other mode, only the handheld listener from the
        /// constructor delivers readings. DetachDelegates mirrors this list, so any event added
        /// here must be removed there too.
        /// </summary>
        protected virtual void AttachDelegates()
        {
            m_dlgSheetInfo.TabPageSelected += TabPageSelected;
            m_dlgSheetInfo.ResetButtonClicked += OnResetButtonClicked;
            m_dlgSheetInfo.CenteredButtonClicked += OnCenteredButtonClicked;
            m_dlgSheetInfo.NonCenteredButtonClicked += OnNonCenteredButtonClicked;
            m_dlgSheetInfo.OffsetButtonClicked += OnOffsetSelected;
            m_dlgSheetInfo.CancelButtonClicked += CloseDialog;
            m_dlgSheetInfo.DoneButtonClicked += DoneDialog;
            m_dlgSheetInfo.KeysScrollLeftClicked += OnKeysScrollLeft;
            m_dlgSheetInfo.KeysScrollRightClicked += OnKeysScrollRight;
            m_dlgSheetInfo.SavePaperButtonClicked += OnSavePaperButtonClicked;

            if (_isCapricorn)
            {
                m_sheetInfoBusinessLogic.PaperMeasurementCompleted +=
                    OnCapricornPaperMeasurementCompleted;
                m_sheetInfoBusinessLogic.PaperMeasurementError +=
                    OnCapricornPaperMeasurementError;
                _capricornPaperStationButtonPushedEnabler.AddStationButtonListener(
                    new GenericEventHandler(OnCapricornStationButtonPushed));
            }
            else if (ApplicationOptions.IsZoneControl())
            {
                m_sheetInfoBusinessLogic.PaperMeasurementCompleted +=
                    OnZoneControlPaperMeasurementCompleted;
                m_sheetInfoBusinessLogic.PaperMeasurementError +=
                    OnZoneControlPaperMeasurementError;
                if (ATSIIAppsHelper.IsAutoScan())
                    ExactUtility.SetExactToTetheredMode();
            }
        }

        /// <summary>
        /// Clears the busy indicator, reports the failure and enables the station button again so
        /// the user can retry.
        /// </summary>
        private void OnCapricornPaperMeasurementError(string errorMsg)
        {
            m_dlgSheetInfo.ShowBusyIndicator = false;
            m_shower.PopupErrorMessageBox(ResourceBundlePressTool.GetResourceBundlePressTool().GetString(
                "Paper measurement failed."), errorMsg);
            _capricornPaperStationButtonPushedEnabler.SetEnableStationButtonPushedForMeasurement(true);
        }

        /// <summary>
        /// Reports the failure only; unlike the completed handler, it does not start another
        /// measurement.
        /// </summary>
        private void OnZoneControlPaperMeasurementError(string errorMsg)
        {
            m_dlgSheetInfo.ShowBusyIndicator = false;
            m_shower.PopupErrorMessageBox(ResourceBundlePressTool.GetResourceBundlePressTool().GetString(
                "Paper measurement failed."), errorMsg);
        }

        /// <summary>
        /// Applies the reading to the side of the selected tab and stores the paper info. It then
        /// cancels and restarts the measurement, so another reading is awaited after each one until
        /// DetachDelegates cancels it.
        /// </summary>
        private void OnZoneControlPaperMeasurementCompleted(CapricornPaperMeasurement measuredPaper)
        {
            var targetColor = CreateZoneControlM0OrM3Paper(measuredPaper);
            UpdateTargetColorAndUI(targetColor, GetCurrentPanel());

            m_sheetInfoBusinessLogic.StoreCapricornPaperInfo(measuredPaper.MeasurementData.PaperInfo, IsTabPageFront());
            m_sheetInfoBusinessLogic.CancelMeasurePaper();
            m_sheetInfoBusinessLogic.MeasureCapricornPaper();
        }

        /// <summary>
        /// Builds a paper target from the M0 reflectances using a generated handheld name, with the
        /// side taken from the selected tab and the condition set to Unknown. No rename prompt is
        /// offered on this path.
        /// </summary>
        private TargetColor CreateZoneControlM0OrM3Paper(CapricornPaperMeasurement measuredPaper)
        {
            var handheldTargetName = ATSIIConstants.CreateHandheldName();
            var targetColor =
                m_sheetInfoBusinessLogic.GeneratePaperTargetColorForZoneControlCapricornHandHeldMeasurement(
                    measuredPaper.MeasurementData.PaperReflsM0, IsTabPageFront(), handheldTargetName, DeviceMeasurementCondition.Unknown);
            return targetColor;
        }

        /// <summary>
        /// The busy indicator is cleared before any prompt. If renaming is allowed, the user may
        /// edit the generated name, and a null or empty result discards the reading, leaving both
        /// the paper and the stored info unchanged. The station button is enabled again in finally,
        /// even when an exception escapes.
        /// </summary>
        private void OnCapricornPaperMeasurementCompleted(CapricornPaperMeasurement measuredPaper)
        {
            m_dlgSheetInfo.ShowBusyIndicator = false;

            try
            {
                var handheldTargetName = ATSIIConstants.CreateHandheldName();
                if (m_sheetInfoBusinessLogic.GetIsRenamingHandheldScanAllowed())
                {
                    // The rename prompt runs on the dialog's thread, and its result replaces the
                    // generated name.
                    SynchronizedInvokeHelper.ExecuteOnCreateThread(m_dlgSheetInfo, () =>
                    {
                        handheldTargetName = m_shower.PopupVirtualKeyboard(ResourceBundlePressTool.GetResourceBundlePressTool().GetString(
                                                                         "Enter a name for the paper measurement"),
                                                                     handheldTargetName);
                    });                    
                }

                if (!string.IsNullOrEmpty(handheldTargetName))
                {
                    var targetColor =
                        m_sheetInfoBusinessLogic.GeneratePaperTargetColorForZoneControlCapricornHandHeldMeasurement(
                            measuredPaper.MeasurementData.PaperReflsM0, IsTabPageFront(), handheldTargetName, DeviceMeasurementCondition.Unknown);

                    UpdateTargetColorAndUI(targetColor, GetCurrentPanel());

                    m_sheetInfoBusinessLogic.StoreCapricornPaperInfo(measuredPaper.MeasurementData.PaperInfo, IsTabPageFront());
                }
            }
            finally
            {
                _capricornPaperStationButtonPushedEnabler.SetEnableStationButtonPushedForMeasurement(true);
            }
        }

        /// <summary>
        /// Reverses AttachDelegates. For zone control, it also cancels any pending paper
        /// measurement and, with auto scan, returns the Exact device to home mode, undoing the
        /// tethered mode set up on entry.
        /// </summary>
        protected void DetachDelegates()
        {
            m_dlgSheetInfo.TabPageSelected -= TabPageSelected;
            m_dlgSheetInfo.ResetButtonClicked -= OnResetButtonClicked;
            m_dlgSheetInfo.CenteredButtonClicked -= OnCenteredButtonClicked;
            m_dlgSheetInfo.NonCenteredButtonClicked -= OnNonCenteredButtonClicked;
            m_dlgSheetInfo.OffsetButtonClicked -= OnOffsetSelected;
            m_dlgSheetInfo.CancelButtonClicked -= CloseDialog;
            m_dlgSheetInfo.DoneButtonClicked -= DoneDialog;
            m_dlgSheetInfo.KeysScrollLeftClicked -= OnKeysScrollLeft;
            m_dlgSheetInfo.KeysScrollRightClicked -= OnKeysScrollRight;

            if (_isCapricorn)
            {
                m_sheetInfoBusinessLogic.PaperMeasurementCompleted -=
                    OnCapricornPaperMeasurementCompleted;
                m_sheetInfoBusinessLogic.PaperMeasurementError -=
                    OnCapricornPaperMeasurementError;
                _capricornPaperStationButtonPushedEnabler.RemoveStationButtonListener(
                    new GenericEventHandler(OnCapricornStationButtonPushed));
            }
            else if (ApplicationOptions.IsZoneControl())
            {
                m_sheetInfoBusinessLogic.PaperMeasurementCompleted -=
                    OnZoneControlPaperMeasurementCompleted;
                m_sheetInfoBusinessLogic.PaperMeasurementError -=
                    OnZoneControlPaperMeasurementError;
                m_sheetInfoBusinessLogic.CancelMeasurePaper();

                if (ATSIIAppsHelper.IsAutoScan())
                    ExactUtility.SetExactToHomeMode();
            }
        }

        /// <summary>
        /// Fills the front panel's color list with the papers of the given library.
        /// </summary>
        protected void LoadPaperColorsFront(string strLibrary)
        {
            IList<TargetColor> availablePaperColors =
                m_sheetInfoBusinessLogic.GetAvailablePaperColorsForLibrary(strLibrary);
            m_pnlPaperFront.LoadAvailablePaperColors(availablePaperColors);
            m_pnlPaperFront.Refresh();
        }

        /// <summary>
        /// Same as LoadPaperColorsFront, but fills the back panel, which exists only on perfecting
        /// jobs.
        /// </summary>
        protected void LoadPaperColorsBack(string strLibrary)
        {
            IList<TargetColor> availablePaperColors =
                m_sheetInfoBusinessLogic.GetAvailablePaperColorsForLibrary(strLibrary);
            m_pnlPaperBack.LoadAvailablePaperColors(availablePaperColors);
            m_pnlPaperBack.Refresh();
        }

        /// <summary>
        /// When enabled, each scroll button reflects whether the keys view can shift that way, and
        /// the selection is moved to the keys view's start and end. When disabled, both buttons are
        /// turned off and the selection is left as it is.
        /// </summary>
        protected void UpdateKeysScrollButtons(bool bEnabled)
        {
            if (bEnabled)
            {
                m_dlgSheetInfo.EnableKeysScrollLeft(m_sheetInfoBusinessLogic.GetKeysViewBusinessLogic().CanShiftLeft());
                m_dlgSheetInfo.EnableKeysScrollRight(m_sheetInfoBusinessLogic.GetKeysViewBusinessLogic().CanShiftRight());
                m_dlgSheetInfo.MoveKeysSelection(m_sheetInfoBusinessLogic.GetKeysViewBusinessLogic().GetStartSelection(), m_sheetInfoBusinessLogic.GetKeysViewBusinessLogic().GetEndSelection());
            }
            else
            {
                m_dlgSheetInfo.EnableKeysScrollLeft(false);
                m_dlgSheetInfo.EnableKeysScrollRight(false);
            }
            m_dlgSheetInfo.Refresh();
        }

        /// <summary>
        /// Any tab index other than 0 yields the back panel.
        /// </summary>
        protected PnlSheetInfoPaper GetCurrentPanel()
        {
            if (IsTabPageFront())
                return m_pnlPaperFront;
            return m_pnlPaperBack;
        }

        /// <summary>
        /// Remembers the library so that a later color pick on the front panel is resolved in it.
        /// </summary>
        void OnFrontLibrarySelected(string strLibraryName)
        {
            m_strCurrentLibraryFront = strLibraryName;
            LoadPaperColorsFront(m_strCurrentLibraryFront);
        }

        void OnBackLibrarySelected(string strLibraryName)
        {
            m_strCurrentLibraryBack = strLibraryName;
            LoadPaperColorsBack(m_strCurrentLibraryBack);
        }

        /// <summary>
        /// The true and false passed in the two color handlers mark the side for
        /// GetPaperTargetColorFor. UpdateTargetColorAndUI still stores the result on the side of
        /// the selected tab.
        /// </summary>
        void OnPaperColorSelectedFront(string strPaperName)
        {
            m_pnlPaperFront.UnSelectPaperColorList();
            UpdateTargetColorAndUI(m_sheetInfoBusinessLogic.GetPaperTargetColorFor(m_strCurrentLibraryFront, strPaperName, true), m_pnlPaperFront);
        }

        void OnPaperColorSelectedBack(string strPaperName)
        {
            m_pnlPaperBack.UnSelectPaperColorList();
            UpdateTargetColorAndUI(m_sheetInfoBusinessLogic.GetPaperTargetColorFor(m_strCurrentLibraryBack, strPaperName, false), m_pnlPaperBack);
        }

        /// <summary>
        /// The business logic resets the job first, so the rebuilt UI shows the reset values. The
        /// tab index is not changed here.
        /// </summary>
        void OnResetButtonClicked()
        {
            m_sheetInfoBusinessLogic.ResetJob();
            InitSheetInfoUI();
        }

        /// <summary>
        /// Stores the choice, then updates which controls are enabled to match it.
        /// </summary>
        void OnCenteredButtonClicked()
        {
            m_sheetInfoBusinessLogic.SetSheetCentered(true);
            SetKeysEnabled();
        }

        void OnNonCenteredButtonClicked()
        {
            m_sheetInfoBusinessLogic.SetSheetCentered(false);
            SetKeysEnabled();
        }

        /// <summary>
        /// Shifts the keys view, then refreshes the scroll buttons and the selection from its new
        /// position.
        /// </summary>
        void OnKeysScrollLeft()
        {
            m_sheetInfoBusinessLogic.GetKeysViewBusinessLogic().ShiftLeft();
            UpdateKeysScrollButtons(true);
        }

        void OnKeysScrollRight()
        {
            m_sheetInfoBusinessLogic.GetKeysViewBusinessLogic().ShiftRight();
            UpdateKeysScrollButtons(true);
        }

        /// <summary>
        /// Saves the paper of the selected tab with that side's current library; the boolean marks
        /// the front side.
        /// </summary>
        void OnSavePaperButtonClicked()
        {
            if (GetCurrentPanel() == m_pnlPaperFront)
                m_savePaper.SavePaperToLibrary(m_dlgSheetInfo, m_strCurrentLibraryFront,
                                               m_sheetInfoBusinessLogic.PaperFront, true);
            else
                m_savePaper.SavePaperToLibrary(m_dlgSheetInfo, m_strCurrentLibraryBack,
                                               m_sheetInfoBusinessLogic.PaperBack, false);
        }

        /// <summary>
        /// Stores the offset in the business logic and then shows it as selected.
        /// </summary>
        void OnOffsetSelected(ESheetOffset sheetOffset)
        {
            m_sheetInfoBusinessLogic.SetPartialKeyOffset(sheetOffset);
            m_dlgSheetInfo.SetPartialOffsetSelected(sheetOffset);
            m_dlgSheetInfo.Refresh();
        }

        /// <summary>
        /// Dispose runs before Close so that no measurement or view handler fires into a closing
        /// dialog.
        /// </summary>
        private void CloseDialog()
        {
            Dispose();
            m_dlgSheetInfo.Close();
        }

        /// <summary>
        /// With no sheet modifications, the result stays NoThanks, so the dialog closes with
        /// Cancel. With modifications, a warning asks first. Yes and YesUse validate and save, and
        /// any other answer leaves the dialog open. Exceptions outside the validation block are
        /// shown in an error box.
        /// </summary>
        private void DoneDialog()
        {
            try
            {
                DialogResultWarning result = DialogResultWarning.NoThanks;

                if (m_sheetInfoBusinessLogic.HaveAnySheetModificationsBeenMade)
                {
                    result =
                        m_showerSaveOpenTarget.PopUpPressAndInkWarningBox(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Saving changes will result in removing your sheets."),
                                                                          ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Save Sheet Information"));
                }

                if ((result == DialogResultWarning.Yes) || (result == DialogResultWarning.YesUse))
                {
                    try
                    {
                        // The hourglass is shown during validation and saving, and the finally
                        // below hides it on every exit.
                        m_showerSaveOpenTarget.HourglassVisible = true;
                        try
                        {
                            TargetColor paperTargetColor = m_sheetInfoBusinessLogic.PaperFront;

                            // The front paper is validated against the job's illumination and
                            // observer, density status, calibration space and measurement
                            // conditions; a failure throws and skips the save.
                            m_jobValidator.ValidateColorData(paperTargetColor.ColorDataList,
                                TargetColorNamer.RemoveSheetSideFromPaperName(paperTargetColor.ColorName), paperTargetColor.ColorGroupName, m_sheetInfoBusinessLogic.GetIllumObs(),
                                m_sheetInfoBusinessLogic.GetDensityStatus(), _currentSystemCalSpaceType.CurrentCalSpace,
                                m_sheetInfoBusinessLogic.GetJobColorimetricMeasurementCondition(),
                                m_sheetInfoBusinessLogic.GetJobDensitometricMeasurementCondition());

                            // The back paper is validated only on perfecting jobs, with the same
                            // job settings as the front.
                            if (m_sheetInfoBusinessLogic.IsPerfecting())
                            {
                                TargetColor perfPaperTargetColor = m_sheetInfoBusinessLogic.PaperBack;
                                m_jobValidator.ValidateColorData(perfPaperTargetColor.ColorDataList,
                                    TargetColorNamer.RemoveSheetSideFromPaperName(perfPaperTargetColor.ColorName), perfPaperTargetColor.ColorGroupName,
                                                                 m_sheetInfoBusinessLogic.GetIllumObs(),
                                                                 m_sheetInfoBusinessLogic.GetDensityStatus(),
                                                                 _currentSystemCalSpaceType.CurrentCalSpace,
                                                                 m_sheetInfoBusinessLogic.GetJobColorimetricMeasurementCondition(),
                                                                 m_sheetInfoBusinessLogic.GetJobDensitometricMeasurementCondition());
                            }

                            // YesUse is reported to the caller as Retry, and Yes as OK. Both are
                            // set before saving and closing.
                            if (result == DialogResultWarning.YesUse)
                                m_dlgSheetInfo.DialogResult = DialogResult.Retry;
                            else
                                m_dlgSheetInfo.DialogResult = DialogResult.OK;

                            m_sheetInfoBusinessLogic.SaveResults();

                            CloseDialog();
                        }
                        catch (ExceptionJobValidationCalibrationStandard ex)
                        {
                            // A validation exception of either of these two types is reported and
                            // the dialog stays open. Any other ExceptionJobValidation also keeps
                            // it open, but with no message.
                            m_shower.PopupErrorMessageBox(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("ErrorSavingSheetInfo"), ex.Message);
                        }
                        catch (ExceptionJobValidationMeasurementCondition ex)
                        {
                            m_shower.PopupErrorMessageBox(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("ErrorSavingSheetInfo"), ex.Message);
                        }
                        catch (ExceptionJobValidation)
                        {
                        }
                        return;
                    }
                    finally
                    {
                        m_showerSaveOpenTarget.HourglassVisible = false;
                    }


                }
                else
                {
                    // Answers other than Yes, YesUse and NoThanks leave the dialog open with no
                    // result set.
                    if (result == DialogResultWarning.NoThanks)
                    {
                        m_dlgSheetInfo.DialogResult = DialogResult.Cancel;
                        CloseDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        /// <summary>
        /// Stores tc on the side of the selected tab, not on the side of the pnlPaper argument,
        /// then relabels that panel. The save button is enabled only when tc's IsFromPantoneLive is
        /// false. tc must not be null, since its members are read right away.
        /// </summary>
        protected virtual void UpdateTargetColorAndUI(TargetColor tc, PnlSheetInfoPaper pnlPaper)
        {
            if (IsTabPageFront())
                m_sheetInfoBusinessLogic.PaperFront = tc;
            else
                m_sheetInfoBusinessLogic.PaperBack = tc;

            m_dlgSheetInfo.EnableSavePaperButton(!tc.IsFromPantoneLive);
            SetColorNameColorGroupNameAndSwatchColor(pnlPaper, TargetColorNamer.RemoveSheetSideFromPaperName(tc.ColorName), tc.GetColorGroupName(), tc.GetColor());
        }

        /// <summary>
        /// Returns false if the lock is not obtained within 3000 ms or an exception occurs, and
        /// true once the event is handled. An unsupported device only shows an error. If the job
        /// needs more readings, a wrong switch position is warned about and the collection
        /// continues on a new thread. Otherwise the paper is updated on the dialog's thread.
        /// </summary>
        private bool OnHandleMeasurement(global::Handheld.EventHandheld e)
        {
            try
            {
                if (Monitor.TryEnter(_handheldEventHandlerObject, 3000))
                {
                    if (_spotMeasurementController.DoesDeviceSupportJobRequirements(_jobMeasConds.ColorimetricMeasurementCondition, _jobMeasConds.DensitometricMeasurementCondition) == false)
                    {
                        var message =
                            ResourceBundlePressTool.GetResourceBundlePressTool().GetString(
                                "HandheldDoesNotSupportJobMxConditions");
                        m_shower.PopupMessageBoxWithTitle(message,
                            ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Error"));
                        return true;
                    }

                    if (_spotMeasurementController.DoesJobRequireAdditionalMeasurements(e, _jobMeasConds.ColorimetricMeasurementCondition, _jobMeasConds.DensitometricMeasurementCondition))
                    {
                        if (_spotMeasurementController.IsDeviceWrongSwitchPosition(e, _jobMeasConds.ColorimetricMeasurementCondition, _jobMeasConds.DensitometricMeasurementCondition))
                        {
                            // The device requires a different switch setting to do the full set of measurements
                            var message = _spotMeasurementController.GetMessageForWrongSwitchPositionForMeasCondition(e);
                            m_shower.PopupMessageBoxWithTitle(message, ResourceBundlePressTool.GetResourceBundlePressTool().GetString("WARNING"));
                        }

                        // The new thread starts while this method still holds the lock. Its own
                        // TryEnter waits until the finally below releases it, or gives up after
                        // 3000 ms.
                        new Thread(() => GetAdditionalMeasurements(e)).Start();
                        return true;
                    }

                    SynchronizedInvokeHelper.ExecuteOnCreateThread(m_dlgSheetInfo, () => UpdateForHandheldMeasurement(e));
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
                return false;
            }
            finally
            {
                if (Monitor.IsEntered(_handheldEventHandlerObject))
                    Monitor.Exit(_handheldEventHandlerObject);
            }
        }

        /// <summary>
        /// The listener is detached while the collector runs, so device events during collection do
        /// not re-enter OnHandleMeasurement, and it is reattached in finally even if the collector
        /// throws. A null result updates nothing. If the lock is not obtained, the method returns
        /// silently.
        /// </summary>
        private void GetAdditionalMeasurements(global::Handheld.EventHandheld e)
        {
            try
            {
                if (Monitor.TryEnter(_handheldEventHandlerObject, 3000))
                {
                    DetachHandheldListener();                   
                    try
                    {
                        e = _spotMeasurementController.LaunchHandheldMeasurementCollector(m_dlgSheetInfo, e, _jobMeasConds,
                        m_sheetInfoBusinessLogic.GetIllumObs(), m_sheetInfoBusinessLogic.GetDensityStatus(), m_handheldEventHelper,
                            _instrumentOptions, _ats2INIFile, _currentSystemCalSpaceType, "MEASURE TARGET");
                    }
                    finally
                    {
                        AttachHandheldListener();
                    }

                    if (e != null)
                        SynchronizedInvokeHelper.ExecuteOnCreateThread(m_dlgSheetInfo,
                            () => UpdateForHandheldMeasurement(e));
                }
                return;
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
                return;
            }
            finally
            {
                if (Monitor.IsEntered(_handheldEventHandlerObject))
                    Monitor.Exit(_handheldEventHandlerObject);
            }
        }

        private void OnHandleHandheldError(Exception handheldError)
        {
            // Handheld errors can arrive off the UI thread, so the message box is marshaled to the
            // dialog's thread.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(m_dlgSheetInfo, () =>
                   m_shower.PopupMessageBoxWithTitle(handheldError.Message,
                       ResourceBundlePressTool.GetResourceBundlePressTool().GetString("HandheldMeasurementError")));
        }

        private void UpdateForHandheldMeasurement(global::Handheld.EventHandheld e)
        {
            var handheldTargetName = ATSIIConstants.CreateHandheldName();
            // When renaming is allowed, the rename prompt is shown on the dialog's thread;
            // otherwise the generated handheld name is kept.
            if (m_sheetInfoBusinessLogic.GetIsRenamingHandheldScanAllowed())
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(m_dlgSheetInfo, () =>
                {
                    handheldTargetName = m_shower.PopupVirtualKeyboard(ResourceBundlePressTool.GetResourceBundlePressTool().GetString(
                        "Enter Handheld Color Name"),
                                                                   handheldTargetName);
                });
            }
            // The paper side follows the selected tab, and the name is either the generated one or
            // the user's edit.
            var targetColor =
                m_sheetInfoBusinessLogic.GeneratePaperTargetColorForHandHeldMeasurement(e.Data, IsTabPageFront(), handheldTargetName);
            UpdateTargetColorAndUI(targetColor, GetCurrentPanel());
        }

        #region IDisposable Members

        /// <summary>
        /// Unhooks view and measurement events. Capricorn mode never registered the handheld
        /// listener, so it returns before removing it. CloseDialog calls this method before closing
        /// the view.
        /// </summary>
        public void Dispose()
        {
            DetachDelegates();

            if (_isCapricorn)
                return;

            DetachHandheldListener();
        }

        private void DetachHandheldListener()
        {
            m_handheldEventHelper.RemoveHandheldListener(new global::Handheld.HandheldDelegate(OnHandleMeasurement));
        }

        #endregion

        /// <summary>
        /// Stores the index the view reports; IsTabPageFront and GetCurrentPanel read it.
        /// </summary>
        private void TabPageSelected(int iSelected)
        {
            m_iCurrentTabPage = iSelected;
        }

        private bool IsTabPageFront()
        {
            // Only tab 0, the first one added, counts as front.
            if (m_iCurrentTabPage == 0)
                return true;
            return false;
        }

    }

}
