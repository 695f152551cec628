/*
 * Runs the press-inks dialog: it fills the form with the top and bottom inkwell rows, reacts to
 * the form's click and button events, and turns handheld spot measurements into target colors for
 * the selected inkwell. Ink data and rules are held by DlgInkWellsBusinessLogic, and this
 * controller copies its results back into the form after each change. The current inkwell number
 * and side are shared state that nearly every handler reads, with -1 meaning nothing is selected.
 * Handheld events are serialized by a lock, and measurements that need more readings are gathered
 * on a worker thread. DoneDialog validates and saves the changes, and both closing paths go
 * through CloseDialog, which unhooks all events first.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using ATSII.Handheld;
using ATSII.InkWells;
using ATSII.Util;
using ATSII.View.JobSetup.PressInks;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Jobs.Exceptions;
using ATSIICore.Targets;
using ATSIICore.Util;
using GenericGUI;
using Handheld;
using AlraLio.Utility;

namespace ATSII
{
    public class DlgInkWellsController : IDisposable
    {
        /// <summary>
        /// Sentinel stored in m_iInkWellNumberSelected when no inkwell is highlighted; every
        /// handler that acts on the selection checks it first.
        /// </summary>
        private const int NO_INKWELL_SELECTED = -1;

        /// <summary>
        /// Lock taken by both OnHandleMeasurement and GetAdditionalMeasurements, so only one
        /// handheld event is processed at a time.
        /// </summary>
        private readonly object _handheldEventHandlerObject = new object();
        private readonly FrmPressInks m_dlgInkWells;
        private readonly DlgInkWellsBusinessLogic m_inkWellsBusinessLogic;
        private readonly IMxSpotMeasurementController _spotMeasurementController;
        private readonly Shower m_shower;
        private readonly SaveAndOpenTargetWarningShower m_showerSaveAndOpenTarget;
        /// <summary>
        /// True between the first and second press of the swap button; while set, the next inkwell
        /// click on the same side performs a swap instead of changing the selection.
        /// </summary>
        private bool m_bReadyToSwap = false;
        /// <summary>
        /// Number of the selected inkwell, or NO_INKWELL_SELECTED; together with
        /// m_bInkWellSelectedOnTop it identifies the inkwell that measurements, colors, moves and
        /// deletes act on.
        /// </summary>
        private int m_iInkWellNumberSelected;
        private bool m_bInkWellSelectedOnTop;
        /// <summary>
        /// Name of the library last picked in the form's library list; SelectColor looks colors up
        /// in it, and it is shown as the group name after a color pick or rename.
        /// </summary>
        private string m_strCurrentColorGroupLibrary;
        private readonly JobValidator m_jobValidator;
        private readonly IHandheldEventHelper m_handheldEventHelper;
        private readonly IInkWellsSelectionModel m_selection;
        private readonly PressToolOptionsFromIniFile _pressToolOptions;
        private readonly InstrumentOptions _instrumentOptions;
        private readonly ATS2IniFile _ats2INIFile;
        private readonly ICurrentSystemCalSpaceType _currentSystemCalSpaceType;
        private readonly ICurrentMeasurementConditionHolder _jobMeasConds;

        /// <summary>
        /// Only the form, the business logic and the shower are checked for null; every other
        /// dependency is stored as given and used later without a check.
        /// </summary>
        public DlgInkWellsController(
                FrmPressInks dlgInkWells,
                DlgInkWellsBusinessLogic inkwellsBusinessLogic,
                IMxSpotMeasurementController spotMeasurementController,
                Shower shower,
                SaveAndOpenTargetWarningShower showerPressAndInk,
                JobValidator jobValidator,
                IHandheldEventHelper handheldEventHelper,
                IInkWellsSelectionModel selection,
                PressToolOptionsFromIniFile pressToolOptions, 
                InstrumentOptions instrumentOptions, 
                ATS2IniFile ats2INIFile, 
                ICurrentSystemCalSpaceType currentSystemCalSpaceType,
                ICurrentMeasurementConditionHolder currentMeasurementConditionHolder)
        {
            if (dlgInkWells == null)
            {
                throw new ArgumentNullException("dlgInkWells");
            }

            if (inkwellsBusinessLogic == null)
            {
                throw new ArgumentNullException("inkwellsBusinessLogic");
            }

            if (shower == null)
            {
                throw new ArgumentNullException("shower");
            }

            m_dlgInkWells = dlgInkWells;
            m_inkWellsBusinessLogic = inkwellsBusinessLogic;
            _spotMeasurementController = spotMeasurementController;
            m_shower = shower;
            m_showerSaveAndOpenTarget = showerPressAndInk;
            m_jobValidator = jobValidator;
            m_handheldEventHelper = handheldEventHelper;
            m_selection = selection;
            _pressToolOptions = pressToolOptions;
            _instrumentOptions = instrumentOptions;
            _ats2INIFile = ats2INIFile;
            _currentSystemCalSpaceType = currentSystemCalSpaceType;
            _jobMeasConds = currentMeasurementConditionHolder;

            // The sentinel must be set before the handheld listener is attached, so a measurement
            // that arrives during construction is refused until InitCurrentJob selects an inkwell.
            m_iInkWellNumberSelected = NO_INKWELL_SELECTED;
            m_strCurrentColorGroupLibrary = "";

            // Order matters: the listener and form events are hooked before InitCurrentJob, and
            // InitCurrentJob depends on all fields above being assigned because SelectInkWell uses
            // the selection model and the form.
            AttachHandheldListener();
            AttachDelegates(m_dlgInkWells);
            InitCurrentJob();
        }

        private void AttachHandheldListener()
        {
            // The form is passed twice and the job's measurement conditions, instrument options
            // and ini file go with the two callbacks; what the helper does with them is up to its
            // own code.
            m_handheldEventHelper.ConfigureHandheldListener(
                        OnHandleMeasurement,
                        OnHandheldErrorEvent,
                        m_dlgInkWells,
                        m_dlgInkWells,
                        _instrumentOptions,
                        _currentSystemCalSpaceType,
                        _jobMeasConds,
                        _ats2INIFile);
        }

        /// <summary>
        /// Unhooks the form events and the handheld listener; CloseDialog calls this before closing
        /// the form, so no handler runs against a closed dialog.
        /// </summary>
        public void Dispose()
        {
            DetachDelegates(m_dlgInkWells);
            DetachHandheldListener();
        }

        private void DetachHandheldListener()
        {
            // A new delegate is built around the same method for the removal, so the helper has to
            // match listeners by target and method rather than by instance.
            m_handheldEventHelper.RemoveHandheldListener(new HandheldDelegate(OnHandleMeasurement));
        }

        /// <summary>
        /// Also used by ResetInkWells to rebuild the form after the job is reset: it reloads both
        /// rows, the press name and the library list, then selects the top side's start inkwell.
        /// </summary>
        protected void InitCurrentJob()
        {
            m_dlgInkWells.LoadInkWells(m_inkWellsBusinessLogic.GetPressStartInkWellNumTop(),
                                       m_inkWellsBusinessLogic.GetIColorContainers(true),
                                       m_inkWellsBusinessLogic.GetPressStartInkWellNumBottom(),
                                       m_inkWellsBusinessLogic.GetIColorContainers(false));
            m_dlgInkWells.SetPressName(m_inkWellsBusinessLogic.GetPressName());
            var libraries = m_inkWellsBusinessLogic.GetAvailableLibraries();
            m_dlgInkWells.LoadAvailableLibraries(libraries);
            // The initial selection is always on the top side, at the inkwell number the business
            // logic reports as its start.
            SelectInkWell(m_inkWellsBusinessLogic.GetStartInkWellNum(true), true);

            // The first library is selected only when at least one exists; with an empty list the
            // color list is left as it is.
            if (libraries.Length != 0)
            {
                m_dlgInkWells.SelectLibraryIndex(0);
            }
            // Clears any pending swap and re-enables both rows, so a reset in the middle of a swap
            // does not leave the form half-locked.
            UpdateSwap(false);
            UpdateChangeInksVisible();
        }

        private void UpdateChangeInksVisible()
        {
            // All four ink-changing controls share the one IsSelectNewInkAllowed answer, so they
            // are shown or hidden together.
            m_dlgInkWells.SelectInkLibraryVisible = m_inkWellsBusinessLogic.IsSelectNewInkAllowed();
            m_dlgInkWells.SelectInkColorVisible = m_inkWellsBusinessLogic.IsSelectNewInkAllowed();
            m_dlgInkWells.RenameTargetVisible = m_inkWellsBusinessLogic.IsSelectNewInkAllowed();
            m_dlgInkWells.SaveTargetVisible = m_inkWellsBusinessLogic.IsSelectNewInkAllowed();
        }

        /// <summary>
        /// Every handler added here has to be removed in DetachDelegates; the two methods must stay
        /// in step or the form keeps calling a disposed controller.
        /// </summary>
        protected void AttachDelegates(FrmPressInks dlgInkWells)
        {
            dlgInkWells.InkWellClicked += InkWellClicked;
            dlgInkWells.LibrarySelected += SelectLibrary;
            dlgInkWells.ColorSelected += SelectColor;
            dlgInkWells.MoveLeftButtonClicked += MoveSelectedInkWellLeft;
            dlgInkWells.MoveRightButtonClicked += MoveSelectedInkWellRight;
            dlgInkWells.SwapButtonClicked += SwapInkWellsButtonClicked;
            dlgInkWells.DeleteButtonClicked += DeleteSelectedInkWell;
            dlgInkWells.ResetButtonClicked += ResetInkWells;
            dlgInkWells.CancelButtonClicked += CloseDialog;
            dlgInkWells.DoneButtonClicked += DoneDialog;
            dlgInkWells.RenameTargetClicked += OnRenameTarget;
        }

        protected void DetachDelegates(FrmPressInks dlgInkWells)
        {
            dlgInkWells.InkWellClicked -= InkWellClicked;
            dlgInkWells.LibrarySelected -= SelectLibrary;
            dlgInkWells.ColorSelected -= SelectColor;
            dlgInkWells.MoveLeftButtonClicked -= MoveSelectedInkWellLeft;
            dlgInkWells.MoveRightButtonClicked -= MoveSelectedInkWellRight;
            dlgInkWells.SwapButtonClicked -= SwapInkWellsButtonClicked;
            dlgInkWells.DeleteButtonClicked -= DeleteSelectedInkWell;
            dlgInkWells.ResetButtonClicked -= ResetInkWells;
            dlgInkWells.CancelButtonClicked -= CloseDialog;
            dlgInkWells.DoneButtonClicked -= DoneDialog;
            dlgInkWells.RenameTargetClicked -= OnRenameTarget;
        }

        /// <summary>
        /// Removes only the highlight on the form and resets the field to the sentinel; the
        /// selection model is left unchanged, because the caller normally selects another inkwell
        /// straight after.
        /// </summary>
        protected void UnSelectedCurrentlySelectedInkWell()
        {
            if (NO_INKWELL_SELECTED == m_iInkWellNumberSelected)
            {
                return;
            }

            m_dlgInkWells.SelectInkWell(m_iInkWellNumberSelected, m_bInkWellSelectedOnTop, false);
            m_iInkWellNumberSelected = NO_INKWELL_SELECTED;
        }

        /// <summary>
        /// The fields are set first because the form update and EnableButtonsAfterInkWellSelection
        /// at the end read them rather than the parameters.
        /// </summary>
        protected void SelectInkWell(int iInkWellNumber, bool bTop)
        {
            m_iInkWellNumberSelected = iInkWellNumber;
            m_bInkWellSelectedOnTop = bTop;

            m_dlgInkWells.SelectInkWell(m_iInkWellNumberSelected, m_bInkWellSelectedOnTop, true);

            // A null descriptor means the inkwell is empty: the label is cleared and the selection
            // model emptied, but the inkwell still counts as selected in the fields.
            var selectedInkDescriptor = m_inkWellsBusinessLogic.GetInkDescriptor(iInkWellNumber, bTop);
            if (selectedInkDescriptor != null)
            {
                var groupName = selectedInkDescriptor.GetColorGroupName();
                var colorName = selectedInkDescriptor.GetColorName();
                // The sheet-side and inkwell suffix is stripped from the stored color name before
                // display, so the label shows the plain name.
                SetColorNameAndColorGroupName(TargetColorNamer.RemoveSheetSideInkWellStringFromColorName(colorName), groupName);
                m_selection.Set(new InkWellInfo(iInkWellNumber, bTop));
            }
            else
            {
                SetColorNameAndColorGroupName(null, null);
                m_selection.Clear();
            }
            EnableButtonsAfterInkWellSelection();
        }

        /// <summary>
        /// Called with false when swap mode starts: delete and both move buttons are disabled and
        /// SwapSelected is set. With true, the move buttons are enabled only where the business
        /// logic allows a move from the current inkwell.
        /// </summary>
        protected void EnableButtonsForSwap(bool bEnable)
        {
            m_dlgInkWells.EnableDelete(bEnable);

            if (bEnable && m_inkWellsBusinessLogic.IsMoveLeftEnabled(m_iInkWellNumberSelected, m_bInkWellSelectedOnTop))
            {
                m_dlgInkWells.EnableMoveLeft(true);
            }
            else
            {
                m_dlgInkWells.EnableMoveLeft(false);
            }
            
            if (bEnable && m_inkWellsBusinessLogic.IsMoveRightEnabled(m_iInkWellNumberSelected, m_bInkWellSelectedOnTop))
            {
                m_dlgInkWells.EnableMoveRight(true);
            }
            else
            {
                m_dlgInkWells.EnableMoveRight(false);
            }

            m_dlgInkWells.SwapSelected = !bEnable;            
        }

        /// <summary>
        /// Does nothing while the job is locked, leaving every button in its current state;
        /// otherwise the move, swap, reset, delete and rename states are recalculated for the
        /// current inkwell.
        /// </summary>
        protected void EnableButtonsAfterInkWellSelection()
        {
            if (JobContainer.GetInstance().GetSCSLockJob() == true)
            {
                return;
            }

            m_dlgInkWells.EnableMoveLeft(m_inkWellsBusinessLogic.IsMoveLeftEnabled(m_iInkWellNumberSelected, m_bInkWellSelectedOnTop));
            m_dlgInkWells.EnableMoveRight(m_inkWellsBusinessLogic.IsMoveRightEnabled(m_iInkWellNumberSelected, m_bInkWellSelectedOnTop));            

            m_dlgInkWells.EnableSwap(true);
            m_dlgInkWells.EnableReset(true);
            // Delete is enabled only when the selected inkwell holds an ink, so an empty inkwell
            // cannot be deleted again.
            m_dlgInkWells.EnableDelete(m_inkWellsBusinessLogic.GetInkWellsInterface(m_bInkWellSelectedOnTop).GetInk(m_iInkWellNumberSelected) != null);
            UpdateRenameTargetEnabled();
        }

        /// <summary>
        /// SwapSelected is turned off whether or not DoSwap succeeded, so a refused swap still
        /// releases the swap button.
        /// </summary>
        protected void PerformSwap(
            int inkWellNumberToSwapA, int inkWellNumberToSwapB, bool bTopInkwellsOfPress)
        {
            if (m_inkWellsBusinessLogic.DoSwap(inkWellNumberToSwapA, inkWellNumberToSwapB, bTopInkwellsOfPress))
            {
                RefreshInkWellsAfterSwap(inkWellNumberToSwapA, inkWellNumberToSwapB, bTopInkwellsOfPress);
            }

            m_dlgInkWells.SwapSelected = false;
        }

        /// <summary>
        /// A move is a swap with the neighbouring inkwell, so the ink that was in the target
        /// position moves into the current one.
        /// </summary>
        protected void MoveInkWell(
            int iCurrentInkWellLocation, int iDesiredInkWellLocation, bool bIsTop)
        {
            if (m_inkWellsBusinessLogic.DoSwap(iCurrentInkWellLocation, iDesiredInkWellLocation, bIsTop))
            {
                RefreshInkWellsAfterSwap(iCurrentInkWellLocation, iDesiredInkWellLocation, bIsTop);
            }
        }

        /// <summary>
        /// The handheld target colors are swapped first so they follow their inks; then both
        /// inkwells are redrawn and the selection moves to B. Example: swapping 2 and 5 leaves
        /// inkwell 5 selected with the ink that was in 2.
        /// </summary>
        protected void RefreshInkWellsAfterSwap(
            int iInkWellA, int iInkWellB, bool bIsTop)
        {
            m_inkWellsBusinessLogic.SwapHandheldTargetColors(iInkWellA, iInkWellB, bIsTop);

            ReloadInkWell(iInkWellA, bIsTop);
            ReloadInkWell(iInkWellB, bIsTop);
            
            UnSelectedCurrentlySelectedInkWell();
            SelectInkWell(iInkWellB, bIsTop);
        }

        /// <summary>
        /// The form counts inkwells from zero and the business logic from one: inkwell 1 is loaded
        /// into form slot 0.
        /// </summary>
        protected void ReloadInkWell(int iInkWellNumber, bool bTop)
        {
            m_dlgInkWells.LoadInkWell(
                    iInkWellNumber - 1, bTop, m_inkWellsBusinessLogic.GetInkDescriptor(iInkWellNumber, bTop));
        }

        /// <summary>
        /// Returns false when the lock is not obtained within 3 seconds, when no inkwell is
        /// selected or when an exception is shown; every other path returns true, including the one
        /// that starts the worker thread.
        /// </summary>
        private bool OnHandleMeasurement(EventHandheld e)
        {
            var lockTaken = false;
            try
            {
                //we only want to process one event at a time.
                lockTaken = Monitor.TryEnter(_handheldEventHandlerObject, 3000);
                if (!lockTaken)
                    return false;

                if (m_iInkWellNumberSelected == NO_INKWELL_SELECTED)
                {
                    return false;
                }

                // A device that cannot meet the job's colorimetric and densitometric conditions
                // gets an error box, and the measurement is dropped.
                if (!_spotMeasurementController.DoesDeviceSupportJobRequirements(_jobMeasConds.ColorimetricMeasurementCondition, _jobMeasConds.DensitometricMeasurementCondition))
                {
                    var handheldMessage = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("HandheldDoesNotSupportJobMxConditions");
                    m_shower.PopupMessageBoxWithTitle(handheldMessage, ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Error"));

                    return true;
                }

                if (_spotMeasurementController.DoesJobRequireAdditionalMeasurements(e, _jobMeasConds.ColorimetricMeasurementCondition, _jobMeasConds.DensitometricMeasurementCondition))
                {
                    // The switch-position warning does not stop the flow: additional measurements
                    // are still started after the message.
                    if (_spotMeasurementController.IsDeviceWrongSwitchPosition(e, _jobMeasConds.ColorimetricMeasurementCondition, _jobMeasConds.DensitometricMeasurementCondition))
                    {
                        var switchPositionNeeded = _spotMeasurementController.GetMessageForWrongSwitchPositionForMeasCondition(e);
                        m_shower.PopupMessageBoxWithTitle(switchPositionNeeded, ResourceBundlePressTool.GetResourceBundlePressTool().GetString("WARNING"));
                    }

                    // The worker thread asks for the same lock and waits up to 3 seconds for this
                    // method's finally block to release it; if the lock is not free by then, the
                    // thread returns and the measurement is dropped without a message.
                    var handheldMeasThread = new Thread(() => GetAdditionalMeasurements(e));
                    handheldMeasThread.Start();

                    return true;
                }

                // Measurements that need no extra readings are applied straight away through the
                // form's create-thread helper.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(m_dlgInkWells, () =>
                {
                    UpdateForHandheldMeasurement(e);
                });
                return true;
            }
            catch (Exception caughtException)
            {
                m_shower.PopupErrorMessageBox(caughtException);
                return false;
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(_handheldEventHandlerObject);
            }
        }

        /// <summary>
        /// Runs on its own thread, started by OnHandleMeasurement, and holds the shared lock while
        /// the measurement collector runs, so further handheld events wait or are refused.
        /// </summary>
        private void GetAdditionalMeasurements(EventHandheld e)
        {
            var lockTaken = false;
            try
            {
                //we only want to process one event at a time.
                lockTaken = Monitor.TryEnter(_handheldEventHandlerObject, 3000);
                if (!lockTaken)
                    return;

                // The listener is removed while the measurement collector owns the device, so its
                // readings don't come back in as new events. It is attached again before the
                // result is applied. If the collector throws, the listener is still attached again.
                DetachHandheldListener();
                try
                {
                    // The collector may return a different event or null; null means no result,
                    // and nothing is applied.
                    e = _spotMeasurementController.LaunchHandheldMeasurementCollector(m_dlgInkWells, e, _jobMeasConds,
                        m_inkWellsBusinessLogic.GetIllumObs(), m_inkWellsBusinessLogic.GetDensityStatus(), m_handheldEventHelper, _instrumentOptions, _ats2INIFile, _currentSystemCalSpaceType, "MEASURE TARGET");
                }
                finally
                {
                    AttachHandheldListener();
                }

                if (e != null)
                {
                    // Exceptions thrown inside the collector reach the catch below only after the
                    // finally above has attached the listener again.
                    SynchronizedInvokeHelper.ExecuteOnCreateThread(m_dlgInkWells, () =>
                    {
                        UpdateForHandheldMeasurement(e);
                    });
                }
            }
            catch (Exception caughtException)
            {
                m_shower.PopupErrorMessageBox(caughtException);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(_handheldEventHandlerObject);
            }
        }        

        /// <summary>
        /// Handheld errors only show the error text in a titled message box, through the same
        /// create-thread helper used for measurements; the selection and inkwells are not changed.
        /// </summary>
        private void OnHandheldErrorEvent(Exception handheldError)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(m_dlgInkWells, () =>
                m_shower.PopupMessageBoxWithTitle(
                    handheldError.Message,
                    ResourceBundlePressTool.GetResourceBundlePressTool()
                        .GetString("HandheldMeasurementError")));
        }

        /// <summary>
        /// The name defaults to a generated handheld name; when renaming is allowed the user can
        /// edit it, and an empty or null result from the keyboard drops the measurement.
        /// </summary>
        private void UpdateForHandheldMeasurement(EventHandheld e)
        {
            var handheldName = ATSIIConstants.CreateHandheldName();
            if (_pressToolOptions.GetIsRenamingHandheldScanAllowed())
            {
                handheldName =
                    m_shower.PopupVirtualKeyboard(
                        ResourceBundlePressTool.GetResourceBundlePressTool()
                            .GetString("Enter a name for the spot measurement"), handheldName);
            }
            if (!String.IsNullOrEmpty(handheldName))
            {
                // The measurement is turned into a target color for the selected inkwell, written
                // into the inkwell and redrawn, and then the selection moves on so the next
                // inkwell can be measured.
                var handheldTargetColor = m_inkWellsBusinessLogic.OnNewMeasurement(
                    e.Data, m_iInkWellNumberSelected, m_bInkWellSelectedOnTop, handheldName);
                m_inkWellsBusinessLogic.UpdateInkWellWithTargetColor(
                    m_iInkWellNumberSelected, m_bInkWellSelectedOnTop, handheldTargetColor);
                ReloadInkWell(m_iInkWellNumberSelected, m_bInkWellSelectedOnTop);
                SetColorNameAndColorGroupName(handheldTargetColor.ColorName, handheldTargetColor.GetColorGroupName());
                IncrementSelectedInkWell();
            }
        }

        /// <summary>
        /// In swap mode a click on the other side is ignored and swap mode stays on; a click on the
        /// same side swaps with the selected inkwell and then leaves swap mode.
        /// </summary>
        private void InkWellClicked(int iInkWellNumber, string strColorName, string strColorGroupName, bool bTop)
        {
            if (m_bReadyToSwap)
            {
                if (bTop == m_bInkWellSelectedOnTop)
                {
                    PerformSwap(m_iInkWellNumberSelected, iInkWellNumber, m_bInkWellSelectedOnTop);
                    UpdateSwap(false);
                }
                return;
            }
            UnSelectedCurrentlySelectedInkWell();
            SelectInkWell(iInkWellNumber, bTop);
        }

        /// <summary>
        /// The hourglass is cleared in finally, so a failed library lookup does not leave it
        /// showing; m_strCurrentColorGroupLibrary changes only after the lookup succeeds.
        /// </summary>
        private void SelectLibrary(string strLibraryName)
        {
            try
            {
                m_shower.HourglassVisible = true;
                var colorContainers = m_inkWellsBusinessLogic.GetAvailableSolidInkColorContainersForCurrentLibrary(strLibraryName);
                m_strCurrentColorGroupLibrary = strLibraryName;
                m_dlgInkWells.LoadAvailableColors(colorContainers);
            }
            finally
            {
                m_shower.HourglassVisible = false;
            }
        }

        /// <summary>
        /// Picking a color replaces any handheld target stored for the inkwell, redraws it and
        /// moves the selection to the next inkwell, so colors can be assigned in sequence.
        /// </summary>
        private void SelectColor(string strColorName)
        {
            if (m_iInkWellNumberSelected == NO_INKWELL_SELECTED)
            {
                return;
            }
            var newTargetColor = m_inkWellsBusinessLogic.GetTargetColorFor(m_strCurrentColorGroupLibrary, strColorName);

            m_inkWellsBusinessLogic.UpdateInkWellWithTargetColor(m_iInkWellNumberSelected, m_bInkWellSelectedOnTop, newTargetColor);
            m_inkWellsBusinessLogic.DeleteHandheldTargetColor(m_iInkWellNumberSelected, m_bInkWellSelectedOnTop);
            
            ReloadInkWell(m_iInkWellNumberSelected, m_bInkWellSelectedOnTop);

            string colorNameWithoutSheetSideInkWell = TargetColorNamer.RemoveSheetSideInkWellStringFromColorName(strColorName);

            SetColorNameAndColorGroupName(colorNameWithoutSheetSideInkWell, m_strCurrentColorGroupLibrary);
            IncrementSelectedInkWell();

            // Enables the buttons for the inkwell selected after the increment, which
            // SelectInkWell has already done; this call repeats it for the case where the
            // selection did not move.
            EnableButtonsAfterInkWellSelection();
        }

        /// <summary>
        /// When the next number equals the current one, as with a single printing unit, the
        /// selection is left unchanged.
        /// </summary>
        private void IncrementSelectedInkWell()
        {
            var newInkWellSelectedNumber = GetNextSelectedInkWellNumber(m_iInkWellNumberSelected, m_bInkWellSelectedOnTop);
            if (newInkWellSelectedNumber != m_iInkWellNumberSelected)
            {
                UnSelectedCurrentlySelectedInkWell();
                SelectInkWell(newInkWellSelectedNumber, m_bInkWellSelectedOnTop);
            }
        }

        /// <summary>
        /// The last inkwell is start plus unit count minus one. Example: start 1 and 6 units give
        /// 6, so 3 moves to 4, while 6 wraps to GetInitialPrintingUnitNumber for that side.
        /// </summary>
        private int GetNextSelectedInkWellNumber(int iCurrentSelectedInkWellNumber, bool bIsOnTop)
        {
            var iInkWellNumberSelected = m_inkWellsBusinessLogic.GetStartInkWellNum(bIsOnTop);
            var iNumPrintingStages = m_inkWellsBusinessLogic.GetNumberOfPrintingUnits(bIsOnTop) + iInkWellNumberSelected - 1;

            if (iCurrentSelectedInkWellNumber < iNumPrintingStages)
            {
                // Adds one to the field rather than to the parameter; every caller passes the
                // field, so both are the same value.
                var iNewInkWellSelected = m_iInkWellNumberSelected + 1;
                return iNewInkWellSelected;
            }

            var iNewIncrementSelected = m_inkWellsBusinessLogic.GetInitialPrintingUnitNumber(bIsOnTop);
            return iNewIncrementSelected;
        }

        /// <summary>
        /// No bounds check here: the move buttons are enabled only when IsMoveLeftEnabled allows
        /// it, and a refused DoSwap leaves everything unchanged. Example: moving inkwell 3 left
        /// swaps 3 and 2 and selects 2.
        /// </summary>
        private void MoveSelectedInkWellLeft()
        {
            if (NO_INKWELL_SELECTED == m_iInkWellNumberSelected)
            {
                return;
            }
            MoveInkWell(m_iInkWellNumberSelected, m_iInkWellNumberSelected - 1, m_bInkWellSelectedOnTop);
            EnableButtonsAfterInkWellSelection();
        }

        /// <summary>
        /// Mirror of the left move: inkwell 3 is swapped with 4 and the selection follows to 4.
        /// </summary>
        private void MoveSelectedInkWellRight()
        {
            if (NO_INKWELL_SELECTED == m_iInkWellNumberSelected)
            {
                return;
            }
            MoveInkWell(m_iInkWellNumberSelected, m_iInkWellNumberSelected + 1, m_bInkWellSelectedOnTop);
            EnableButtonsAfterInkWellSelection();
        }

        /// <summary>
        /// Entering swap mode disables the row on the opposite side, so only inkwells on the
        /// selected side can be clicked as the swap partner; leaving it enables both rows again.
        /// </summary>
        private void UpdateSwap(bool bSwap)
        {
            m_bReadyToSwap = bSwap;

            EnableButtonsForSwap(!m_bReadyToSwap);

            if (m_bReadyToSwap)
            {
                m_dlgInkWells.SetEnabledInkWells(!m_bInkWellSelectedOnTop, false);
            }
            else
            {
                m_dlgInkWells.SetEnabledInkWells(true, true);
                m_dlgInkWells.SetEnabledInkWells(false, true);
            }
        }

        /// <summary>
        /// Pressing the button again while in swap mode cancels it without swapping.
        /// </summary>
        private void SwapInkWellsButtonClicked()
        {
            if (NO_INKWELL_SELECTED == m_iInkWellNumberSelected)
            {
                return;
            }

            UpdateSwap(!m_bReadyToSwap);
        }

        /// <summary>
        /// The ink and its handheld target color are removed and the label is cleared, but
        /// m_iInkWellNumberSelected keeps the inkwell, so a later color pick or measurement still
        /// goes to it.
        /// </summary>
        private void DeleteSelectedInkWell()
        {
            if (NO_INKWELL_SELECTED == m_iInkWellNumberSelected)
            {
                return;
            }

            m_inkWellsBusinessLogic.DeleteInkWell(m_iInkWellNumberSelected, m_bInkWellSelectedOnTop);
            m_inkWellsBusinessLogic.DeleteHandheldTargetColor(m_iInkWellNumberSelected, m_bInkWellSelectedOnTop);
            ReloadInkWell(m_iInkWellNumberSelected, m_bInkWellSelectedOnTop);
            SetColorNameAndColorGroupName(null, null);
            m_dlgInkWells.DeleteSelected = false;
            m_selection.Clear();
            EnableButtonsAfterInkWellSelection();
        }

        /// <summary>
        /// Builds "group - name", where the dash comes from the resource bundle. Example: group G
        /// and name N give "G", a space, the dash text, a space and "N"; a name alone gives "N", a
        /// group alone "G " and two nulls an empty label.
        /// </summary>
        private void SetColorNameAndColorGroupName(string strColorName, string strColorGroupName)
        {
            string strColorInfo = "";
            if (strColorGroupName != null)
            {
                strColorInfo = strColorInfo + strColorGroupName + " ";
            }
            if (strColorName != null)
            {
                if (strColorGroupName != null)
                {
                    strColorInfo = strColorInfo + ResourceBundlePressTool.GetResourceBundlePressTool().GetString("-") + " ";
                }
                strColorInfo = strColorInfo+strColorName;
            }

            m_dlgInkWells.SetColorGroupNameAndColorName(strColorInfo);
        }

        /// <summary>
        /// Rolls the job back through the business logic and rebuilds the whole form through
        /// InitCurrentJob, including the selection and the swap state.
        /// </summary>
        private void ResetInkWells()
        {
            m_inkWellsBusinessLogic.ResetJob();
            InitCurrentJob();
        }

        private void UpdateRenameTargetEnabled()
        {
            m_dlgInkWells.RenameTargetEnabled = m_inkWellsBusinessLogic.GetInkWellsInterface(m_bInkWellSelectedOnTop).GetInk(m_iInkWellNumberSelected) != null;
        }

        /// <summary>
        /// Shared by Cancel and by DoneDialog; events are unhooked before Close, so handlers cannot
        /// run during or after closing.
        /// </summary>
        private void CloseDialog()
        {
            Dispose();
            m_dlgInkWells.Close();
        }

        /// <summary>
        /// For each of 16 positions from StartLocation, the side and position suffix is stripped,
        /// the handheld value is updated for that index, and the suffix is added again. Example:
        /// with StartLocation 1, i = 0 reads ink 1 and names it as position 1.
        /// </summary>
        private void UpdateInkWellWithCorrectNames(InkWellsInterface inkWells, bool bIsFront)
        {
            var startLocation = inkWells.StartLocation;
            for (int i = 0; i < 16; i+=1)
            {
                var ink = inkWells.GetInk(i + startLocation);
                
                if (ink != null)
                {
                    ink.InkUniqueName = TargetColorNamer.RemoveSheetSideInkWellStringFromColorName(ink.InkUniqueName);
                    m_inkWellsBusinessLogic.UpdateHandheldValue(bIsFront, i);
                    ink.InkUniqueName = TargetColorNamer.CreateSheetSideInkWellSolidColorName(ink.InkUniqueName, bIsFront, i + 1);
                }              
            }
        }

        /// <summary>
        /// Handheld inks have no library entry, so their template is rebuilt from the ink's own
        /// color data; other inks are looked up in their library, and any lookup error falls back
        /// to the same rebuild.
        /// </summary>
        private TargetColor GetTemplateTargetColorForSelectedInkwell(Ink selectedInk, string colorName)
        {
            if (selectedInk.ColorLibraryName.Equals(ATSIIConstants.GetHandheldLibraryName()))
            {
                return GetTargetColorFromCurrentInkwells(selectedInk, colorName);
            }
            try
            {
                return m_inkWellsBusinessLogic.GetTargetColorFor(selectedInk.ColorLibraryName, colorName);
            }
            catch (Exception)
            {
                return GetTargetColorFromCurrentInkwells(selectedInk, colorName);
            }
        }

        private TargetColor GetTargetColorFromCurrentInkwells(Ink selectedInk, string colorName)
        {
            var colorData = selectedInk.GetInkColorList();
            // Reuses the measurement path, so the new target color is built from the ink's stored
            // color list as if it had just been measured into the selected inkwell.
            return m_inkWellsBusinessLogic.OnNewMeasurement(
                colorData, m_iInkWellNumberSelected, m_bInkWellSelectedOnTop, colorName);
        }

        /// <summary>
        /// A rename runs only when the entered name is non-empty and differs from the current one;
        /// any exception along the way, including one from the lookup, is shown in an error box.
        /// </summary>
        private void OnRenameTarget()
        {
            try
            {
                var selectedInk = m_inkWellsBusinessLogic.GetInkWellsInterface(m_bInkWellSelectedOnTop).GetInk(m_iInkWellNumberSelected);
                var colorName = TargetColorNamer.RemoveSheetSideInkWellStringFromColorName(selectedInk.GetColorName());
                var newName = m_shower.PopupInputDialog(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("RenameTarget"), colorName);
                if (!String.IsNullOrEmpty(newName) && !newName.Equals(colorName))
                {
                    // The template is looked up under the old name, and only its name is then
                    // changed, so the renamed target keeps the original color data.
                    var newTargetColor = GetTemplateTargetColorForSelectedInkwell(selectedInk, colorName);
                    newTargetColor.ColorName = newName;

                    m_inkWellsBusinessLogic.AddNewTargetColor(newTargetColor, m_iInkWellNumberSelected, m_bInkWellSelectedOnTop);
                    m_inkWellsBusinessLogic.UpdateInkWellWithTargetColor(m_iInkWellNumberSelected, m_bInkWellSelectedOnTop, newTargetColor);

                    ReloadInkWell(m_iInkWellNumberSelected, m_bInkWellSelectedOnTop);

                    // The label uses the library last picked in the list, not the selected ink's
                    // own library.
                    SetColorNameAndColorGroupName(newName, m_strCurrentColorGroupLibrary);
                }
            }
            catch (Exception rde)
            {
                m_shower.PopupErrorMessageBox(rde);
            }
        }

        private void DoneDialog()
        {
            try
            {
                // The front side must always keep at least one ink; the back side is checked only
                // on a perfected press, and either failure keeps the dialog open.
                if (m_inkWellsBusinessLogic.IsInkWellsForASideEmpty(true))
                {
                    string message;
                    if (m_inkWellsBusinessLogic.IsPerfectedPress())
                        message = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("All inks are not allowed to be removed from the front inkwells.");
                    else
                        message = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("All inks are not allowed to be removed from the inkwells.");

                    m_shower.PopupMessageBox(message);
                    return;
                }
                else if (m_inkWellsBusinessLogic.IsPerfectedPress() && m_inkWellsBusinessLogic.IsInkWellsForASideEmpty(false))
                {
                    m_shower.PopupMessageBox(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("All inks are not allowed to be removed from the back inkwells."));
                    return;
                }

                var alInkWellChangeInstructionsFront = m_inkWellsBusinessLogic.DetermineInkWellChangeInstructions(
                            true);
                var alInkWellChangeInstructionsBack = m_inkWellsBusinessLogic.DetermineInkWellChangeInstructions(
                            false);
                DialogResultWarning dialogResult;

                // When neither side has change instructions, the result is set to Cancel, so the
                // dialog closes without saving or validating.
                if (IsChangesMade(alInkWellChangeInstructionsFront, alInkWellChangeInstructionsBack))
                {
                    var message = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Saving changes may cause the Targets to reset.");
                    if (m_inkWellsBusinessLogic.HasSheets())
                        message = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Saving changes will result in removing your sheets.") + "\r\n" +
                            ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Targets may also be reset.");

                    dialogResult = m_showerSaveAndOpenTarget.PopUpPressAndInkWarningBox(message,
                        ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Save Press and Inks Information"));
                }
                else
                {
                    dialogResult = DialogResultWarning.Cancel;
                }

                // Ok and Retry both save; Retry is passed on as the form's DialogResult. Any
                // warning result other than Ok, Retry or Cancel leaves the dialog open.
                if (dialogResult == DialogResultWarning.Ok || dialogResult == DialogResultWarning.Retry)
                {
                    try
                    {
                        m_showerSaveAndOpenTarget.HourglassVisible = true;
                        try
                        {
                            // The back side is validated only on a perfected press; the hourglass
                            // is cleared by the outer finally even when validation returns early.
                            m_jobValidator.ValidateInkWells(m_inkWellsBusinessLogic.GetInkWellsInterface(true), 
                                m_inkWellsBusinessLogic.GetIllumObs(), m_inkWellsBusinessLogic.GetDensityStatus(),
                                _currentSystemCalSpaceType.CurrentCalSpace,
                                m_inkWellsBusinessLogic.GetJobColorimetricMeasurementConditionIfChanged(),
                                m_inkWellsBusinessLogic.GetJobDensimetricMeasurementConditionIfChanged());

                            if (m_inkWellsBusinessLogic.IsPerfectedPress())
                            {
                                m_jobValidator.ValidateInkWells(m_inkWellsBusinessLogic.GetInkWellsInterface(false), 
                                    m_inkWellsBusinessLogic.GetIllumObs(), m_inkWellsBusinessLogic.GetDensityStatus(),
                                    _currentSystemCalSpaceType.CurrentCalSpace,
                                    m_inkWellsBusinessLogic.GetJobColorimetricMeasurementConditionIfChanged(),
                                    m_inkWellsBusinessLogic.GetJobDensimetricMeasurementConditionIfChanged());
                            }
                        }
                        catch (ExceptionJobValidationCalibrationStandard expectedException)
                        {
                            // Calibration-standard and measurement-condition failures show their
                            // message, while any other ExceptionJobValidation returns without a
                            // message and leaves the dialog open.
                            m_shower.PopupErrorMessageBox(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("ErrorSavingPressInks"), expectedException.Message);
                            return;
                        }
                        catch (ExceptionJobValidationMeasurementCondition expectedException)
                        {
                            m_shower.PopupErrorMessageBox(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("ErrorSavingPressInks"), expectedException.Message);
                            return;
                        }
                        catch (ExceptionJobValidation)
                        {
                            return;
                        }
                        

                        // Names are rewritten with their side and position suffix only after
                        // validation has passed, and before SaveResults stores them.
                        UpdateInkWellWithCorrectNames(m_inkWellsBusinessLogic.GetInkWellsInterface(true), true);
                        if (m_inkWellsBusinessLogic.IsPerfectedPress())
                        {
                            UpdateInkWellWithCorrectNames(m_inkWellsBusinessLogic.GetInkWellsInterface(false), false);
                        }

                        m_inkWellsBusinessLogic.GetInkWellsInterface(true).ResetSelectedForMakeOK();
                        if (m_inkWellsBusinessLogic.IsPerfectedPress())
                            m_inkWellsBusinessLogic.GetInkWellsInterface(false).ResetSelectedForMakeOK();
                        // Saves using the change instructions worked out before the warning box,
                        // not recalculated after the renaming above.
                        m_inkWellsBusinessLogic.SaveResults(
                            alInkWellChangeInstructionsFront, alInkWellChangeInstructionsBack);

                        if (dialogResult == DialogResultWarning.Retry)
                        {
                            m_dlgInkWells.DialogResult = DialogResult.Retry;
                        }
                        else
                        {
                            m_dlgInkWells.DialogResult = DialogResult.OK;
                        }

                        CloseDialog();
                        return;
                    }
                    finally
                    {
                        m_showerSaveAndOpenTarget.HourglassVisible = false;
                    }
                }
                // Reached when the warning returned Cancel or no changes were made; the form
                // closes with DialogResult.Cancel.
                if (dialogResult == DialogResultWarning.Cancel)
                {
                    m_dlgInkWells.DialogResult = DialogResult.Cancel;
                    CloseDialog();
                }
            }
            catch (Exception jobLoadException)
            {
                // Any other exception is shown in an error box and the dialog stays open.
                m_shower.PopupErrorMessageBox(jobLoadException);
            }
        }

        /// <summary>
        /// A side counts as changed only when its instruction list is non-null and has at least one
        /// entry; a null list counts as no change.
        /// </summary>
        private static bool IsChangesMade(ArrayList alInkWellChangeInstructionsFront, ArrayList alInkWellChangeInstructionsBack)
        {
            return IsChangesMadeFront(alInkWellChangeInstructionsFront) || IsChangesMadeBack(alInkWellChangeInstructionsBack);
        }

        private static bool IsChangesMadeFront(ArrayList alInkWellChangeInstructionsFront)
        {
            return (alInkWellChangeInstructionsFront != null) && (alInkWellChangeInstructionsFront.Count > 0);
        }
        private static bool IsChangesMadeBack(ArrayList alInkWellChangeInstructionsBack)
        {
            return (alInkWellChangeInstructionsBack != null) && (alInkWellChangeInstructionsBack.Count > 0);
        }
    }
}
