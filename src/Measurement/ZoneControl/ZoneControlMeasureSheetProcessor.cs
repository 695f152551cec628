/*
 * Runs one sheet measurement with a scanning colour bar device, in auto scan or manual mode.
 * MeasureSheet builds the in-progress dialog and view handler, loads a task list into the device,
 * starts the scan and polls the scan status until the dialog's accept or cancel callback clears
 * the in-progress flag. Each ScanDataReady result is recognized, given zones, verified and stored
 * per task. Accepting then checks the zones against the press, passes the patches to the patch
 * collector and zone generator, and runs the verifiers. SetParams must run before MeasureSheet,
 * because setting up a scan clears the patch collector. Finish, abort and post-measurement
 * listeners are called through the subscribed delegates, the post-measurement ones on their own
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Connection.Exact;
using ATSIICore.Errors;
using ATSIICore.Jobs;
using ATSIICore.JobUpdater;
using ATSIICore.OutputGenerator;
using ATSII.Measurement.ZoneControl.PatternRecognition;
using ATSII.Measurement.ZoneControl.TaskList;
using GenericGUI;
using System.Resources;
using ColorBar;
using AlraLio.Localization;
using AlraLio.Utility.Threading;
using ATSII.Measurement.ZoneControl.TaskVerification;
using PressInterface;
using System.Threading;
using AlraLio.Utility;
using ATSII.Measurement.ZoneControl.ZoneDetection;
using AlraLio.Utility.Logging;

namespace ATSII.Measurement.ZoneControl
{
	/// <summary>
	/// A Specialized MeasureSheetProcessor Class that we only want to be used by Press Tool for Measurement
	/// </summary>
	internal class ZoneControlMeasureSheetProcessor : IMeasureSheetProcessor, IMeasureSheetProcessorParams, ISheetDeletedListener
	{
		private readonly IInstrumentConnectionAries _instrument;
		private readonly ApplicationLoader _appLoader;
		private readonly IZoneControlErrorBroadcaster _errorBroadcaster;
		private readonly ScanJobInfoHolder _jobInfoHolder;
		private readonly IJobUpdater _jobUpdater;
		private readonly ExactScanResults _scanResults;
		private readonly ZoneControlPatternRecognition _patternRecognition;
		private readonly ZoneDeterminer _zoneDeterminer;
		private readonly EndOfMeasurementTierHandler _endOfMeasurementTierHandler;
		private readonly DeviceScanConfiguration _deviceScanConfiguration;
		private event MeasurementAbortDelegate AbortListenersEvent;
		private MeasurementFinishedDelegate _finishListeners;
		private PostMeasurementDelegate _postListeners;
		/// <summary>
		/// Cleared when a scan is set up and set again on abort or on successful accept;
		/// MeasureSheet ignores requests while it is false.
		/// </summary>
		private bool _isMeasureable;
		private bool _measurementWasSuccess;
		private PatchMeasuredCollector _patchCollector;
		private ZoneGenerator _zoneGenerator;
		private readonly Shower _shower;
		private ZoneControlScanViewHandler _viewHandler;
		/// <summary>
		/// Built from the first colour bar definition each time tasks are loaded; dialog segment
		/// indexes are used as positions in its Tasks.
		/// </summary>
		private DeviceTaskList _activeTaskList;
		/// <summary>
		/// Read from the device only in manual mode, and passed to QueryLastScanResults when scan
		/// results are read.
		/// </summary>
		private ExactSwitchPosition _switchPosition;
		private bool _alreadyCanceled;
		private bool _alreadyAccepted;
		/// <summary>
		/// Set by InitializeScanJobParameters and cleared by accept, abort or the end of
		/// MeasureSheet. WaitingOnScan keeps polling only while it is set, so clearing it from a
		/// dialog callback ends the status loop.
		/// </summary>
		private bool _measureSheetInProgress;
		/// <summary>
		/// Decided per sheet in MeasureSheet and also set during result processing when any task
		/// needs recognizing; it then stays set for the rest of that sheet.
		/// </summary>
		private bool _isRecognitionScan;
		/// <summary>
		/// Sheet count at the time recognition last updated the device; deleting that sheet resets
		/// recognition. Starts at 0.
		/// </summary>
		private int _recognitionSheet;

		private readonly TaskListResults _taskListResults;
		private readonly TaskListBuilder _taskListBuilder;
		private ITaskVerifier _taskVerifier;
		/// <summary>
		/// True while the task list is built and loaded; colour bar clicks during that time only
		/// update the dialog selection.
		/// </summary>
		private bool _isLoadingTasksToExact;

		/// <summary>
		/// Device error code that WaitingOnScan treats as a reason to keep polling rather than end
		/// the loop.
		/// </summary>
		public const int ScanTooFastError = 0x66;

		/// <summary>
		/// Only stores the collaborators; the dialog and view handler are created per sheet in
		/// InitializeScanJobParameters, and the task list in LoadTaskListToDevice.
		/// </summary>
		internal ZoneControlMeasureSheetProcessor(IInstrumentConnectionAries instrument, ApplicationLoader appLoader, IZoneControlErrorBroadcaster errorBroadcaster,
			ScanJobInfoHolder jobInfoHolder, IJobUpdater jobUpdater, ExactScanResults scanResults,
			ZoneControlPatternRecognition patternRecognition, ZoneDeterminer zoneDeterminer, EndOfMeasurementTierHandler endOfMeasurementTierHandler,
			DeviceScanConfiguration deviceScanConfiguration, GenericGUI.ShowerWaitDialog shower)
		{
			_instrument = instrument;
			_appLoader = appLoader;
			_errorBroadcaster = errorBroadcaster;
			_jobInfoHolder = jobInfoHolder;
			_jobUpdater = jobUpdater;
			_scanResults = scanResults;
			_patternRecognition = patternRecognition;
			_zoneDeterminer = zoneDeterminer;
			_endOfMeasurementTierHandler = endOfMeasurementTierHandler;
			_deviceScanConfiguration = deviceScanConfiguration;
			_isMeasureable = true;
			_shower = shower;
			_taskListResults = new TaskListResults();
			_taskListBuilder = new TaskListBuilder();
			_alreadyAccepted = false;
		}

		/// <summary>
		/// Optional; with no verifier set, every task scan passes VerifyResults.
		/// </summary>
		public void SetTaskVerifier(ITaskVerifier taskVerifier)
		{
			_taskVerifier = taskVerifier;
		}

		public void SubscribeAbort(MeasurementAbortDelegate listener)
		{
			AbortListenersEvent += listener;
		}

		public void SubscribeFinished(MeasurementFinishedDelegate listener)
		{
			_finishListeners += listener;
		}

		public void SubscribePostMeasurement(PostMeasurementDelegate listener)
		{
			_postListeners += listener;
		}

		public event PostMeasurementVerifierDelegate MeasurementVerifiers;

		/// <summary>
		/// Only a true value resets stored recognition; whether a sheet is a recognition scan is
		/// decided again in MeasureSheet.
		/// </summary>
		public void SetRecognitionScan(bool isRecognitionScan)
		{
			if (isRecognitionScan)
			{
				_patternRecognition.ResetRecognition();
			}
		}

		/// <summary>
		/// Must be called before MeasureSheet, since setup clears this patch collector and accepted
		/// patches go to it and to this zone generator. Also discards earlier pattern recognition.
		/// </summary>
		public void SetParams(PatchMeasuredCollector patchCollector, ZoneGenerator zoneGenerator)
		{
			_patternRecognition.ResetRecognition();
			_patchCollector = patchCollector;
			_zoneGenerator = zoneGenerator;
			_endOfMeasurementTierHandler.SetParams(zoneGenerator);
		}

		/// <summary>
		/// Ends the sheet after a failure. The error is broadcast and the error list cleared before
		/// the sheet is aborted and the dialog closed, so later errors start from an empty list.
		/// </summary>
		private void BroadcastErrorAndStopMeasurement(string message, string details)
		{
			JobContainer.GetInstance().ScanAborted = true;
			ATSIIScanLogger.LogException(string.Format("Broadcasting Measurement error and Aborting scan measurement.  Error [{0}] Error Details[{1}]", message, details));
			_errorBroadcaster.AddError(message, details);
			_errorBroadcaster.BroadcastErrors(true);
			_errorBroadcaster.ClearErrors();
			AbortMeasureSheetProcess();
			CloseScanDialogIfNecessary();
			ATSIIAppsHelper.SetError(true);
		}

		/// <summary>
		/// Shared abort for cancel, force cancel, failed verifiers and errors. Clearing the
		/// in-progress flag first stops a running status poll. Finish listeners fire before abort
		/// listeners, and measuring is allowed again.
		/// </summary>
		private void AbortMeasureSheetProcess()
		{
			_measureSheetInProgress = false;
			_instrument.AbortScan();
			_taskListResults.Reset();
			JobContainer.GetInstance().ScanAborted = true;
			FireMeasurementFinishedEvent();
			FireAbortEvent();
			EnableMeasurements();

			if (!ATSIIAppsHelper.IsAutoScan())
			{
				ExactUtility.SetExactToTetheredMode();
			}
		}

		/// <summary>
		/// Runs synchronously until the status loop and any follow-on task scans return. The
		/// finally block clears the in-progress flag on every path.
		/// </summary>
		public void MeasureSheet()
		{
			// Ignored while an earlier scan still has measurements disabled.
			if (!IsAllowedToMeasure())
			{
				ATSIIScanLogger.LogWarning("A request to measure has been ignored.");
				return;
			}

			if (!_instrument.IsDeviceConnected())
			{
				ATSIIScanLogger.LogWarning("Attempted to take a scanning measurement, but eXact device was not connected");
				BroadcastErrorAndStopMeasurement(GetString("ExactConnectionFailed"), string.Format(GetString("ExactXDS4Error"), _instrument.LastErrorCode));
				return;
			}

			// Auto scan needs a starting zone for each side; an empty list gets a single default
			// of 1.
			if (ATSIIAppsHelper.IsAutoScan())
			{
				if (_jobInfoHolder.FrontStartingZones.Count == 0)
				{
					_jobInfoHolder.FrontStartingZones.Add(1f);
				}

				if (_jobInfoHolder.BackStartingZones.Count == 0)
				{
					_jobInfoHolder.BackStartingZones.Add(1f);
				}
			}

			// IsSheetFront is false when there is no job, so the back list is used then.
			InitializeScanJobParameters(IsSheetFront() ? _jobInfoHolder.FrontStartingZones : _jobInfoHolder.BackStartingZones);
			// The job container can force a recognition scan; it also happens when task 0 has no
			// stored recognition.
			_isRecognitionScan = _jobInfoHolder.GetJobContainer().DoRecognitionScan() || !_patternRecognition.IsRecognized(0);

			try
			{
				PerformTaskListMeasurements();
			}
			catch (ZoneControlScanException zcse)
			{
				if (!ATSIIAppsHelper.IsAutoScan())
				{
					ExactUtility.SetExactToTetheredMode();
				}

				BroadcastErrorAndStopMeasurement(zcse.Message, zcse.Details);
			}
			catch (Exception ex)
			{
				ClearRecognitionResultsIfRecognitionScan();
				var error = string.Format(GetString("UnexpectedExactScanError"), ex.Message);
				ATSIIScanLogger.LogException(error, ex);
				BroadcastErrorAndStopMeasurement(error, ex.StackTrace);
			}
			finally
			{
				_measureSheetInProgress = false;
			}
		}

		/// <summary>
		/// Manual rescan by clicking a segment. The device's active task is the segment index plus
		/// one, for example index 2 selects task 3, and a single scan is started.
		/// </summary>
		private void dlgMeasure_ColorBarClickedEvent()
		{
			try
			{
				_viewHandler.UpdateSelectedSegmentFromDialog();
				if (_isLoadingTasksToExact)
				{
					return;
				}

				_deviceScanConfiguration.SelectActiveTask(_viewHandler.SelectedSegmentIndex + 1);
				_instrument.StartScan(1);
			}
			catch (Exception ex)
			{
				var error = string.Format(GetString("UnexpectedExactScanError"), ex.Message);
				ATSIIScanLogger.LogException(ex.Message);
				BroadcastErrorAndStopMeasurement(error, ex.StackTrace);
			}
		}

		/// <summary>
		/// Accept callback from the dialog. Clearing the in-progress flag first ends the status
		/// poll. Dialog edits to starting zones and alignments are applied before the task results
		/// are accepted. Only when the zones are on the press and every verifier passes is the
		/// sheet marked successful and post-measurement started.
		/// </summary>
		private void OnAcceptMeasurementRequested()
		{
			_measureSheetInProgress = false;

			try
			{
				UpdateStartingZones();
				UpdateVerticalAlignments();

				// Returns false when a patch lands off the press; the dialog is not closed in that
				// case.
				if (!AcceptTaskListResults())
				{
					JobContainer.GetInstance().ScanAborted = true;
					return;
				}

				_endOfMeasurementTierHandler.NotifyMeasurementTierCompleted();

				// Verifiers run after the tier handler has been notified, so a failing verifier
				// aborts a tier already reported complete.
				if (!FireMeasurementVerifiersEvent())
				{
					AbortMeasureSheetProcess();
					CloseScanDialogIfNecessary();
					JobContainer.GetInstance().ScanAborted = true;
					return;
				}

				CloseScanDialogIfNecessary();
				_measurementWasSuccess = true;

				JobContainer.GetInstance().ScanAborted = false;
				ScanCompletedSuccessCleanup();
			}
			catch (ZoneControlScanException zcse)
			{
				BroadcastErrorAndStopMeasurement(zcse.Message, zcse.Details);
			}
			catch (Exception ex)
			{
				BroadcastErrorAndStopMeasurement(string.Format(GetString("UnexpectedExactScanError"), ex.Message), ex.StackTrace);
			}
			finally
			{
				_measureSheetInProgress = false;
			}
		}

		/// <summary>
		/// Clears the stored starting zones of the side being measured; used when accepted zones
		/// fall off the press.
		/// </summary>
		private void ResetStartingZones()
		{
			if (IsSheetFront())
			{
				_jobInfoHolder.FrontStartingZones.Clear();
			}
			else
			{
				_jobInfoHolder.BackStartingZones.Clear();
			}
		}

		/// <summary>
		/// The dialog's zones are stored when they are unchanged, on the first sheet, or when the
		/// user agrees to reset the sheets; a refusal keeps the old list.
		/// </summary>
		private void UpdateStartingZones()
		{
			var newStartingZones = _viewHandler.GetStartingZones();

			var startingZones = IsSheetFront() ? _jobInfoHolder.FrontStartingZones : _jobInfoHolder.BackStartingZones;
			if (CheckAndWarnForStartingZoneChanges(newStartingZones, startingZones))
			{
				if (IsSheetFront())
				{
					_jobInfoHolder.FrontStartingZones = newStartingZones;
				}
				else
				{
					_jobInfoHolder.BackStartingZones = newStartingZones;
				}
			}
		}

		/// <summary>
		/// Same rule as UpdateStartingZones, applied to the vertical alignments, which are not kept
		/// per side.
		/// </summary>
		private void UpdateVerticalAlignments()
		{
			var newVerticalAlignments = _viewHandler.GetVerticalAlignments();
			if (CheckAndWarnForVerticalAlignmentChanges(newVerticalAlignments))
			{
				_jobInfoHolder.VerticalAlignments = newVerticalAlignments;
			}
		}

		private bool IsFirstSheet()
		{
			return SheetNum() == 1;
		}

		/// <summary>
		/// Number of sheets in the job's sheet model; it is also sent to StartScan as the sheet
		/// number.
		/// </summary>
		private int SheetNum()
		{
			return _jobInfoHolder.GetJob().GetSheetsModelVisitor().GetNumOfElement();
		}

		/// <summary>
		/// Resets the job to a single empty sheet and pushes that through the job updater, so
		/// earlier sheets measured with other zones or alignments are dropped.
		/// </summary>
		private void WhackTheSheets()
		{
			var job = _jobInfoHolder.GetJob();
			job.GetSheetsModelVisitor().ResetToEmptyFirstSheet();
			_jobUpdater.UpdateSheets(job);
		}

		private bool IsSheetFront()
		{
			var job = _jobInfoHolder.GetJob();
			return job != null && job.IsSheetFront();
		}

		/// <summary>
		/// Returns true when the new zones may be stored. Values are compared only when zones were
		/// stored before and this is not the first sheet, and a count mismatch is a change by
		/// itself. For example, on sheet 3 stored [1, 5] and new [1, 6] differ by more than
		/// float.Epsilon, so the user is asked. Yes resets the sheets and returns true; No or
		/// Cancel returns false.
		/// </summary>
		private bool CheckAndWarnForStartingZoneChanges(IList<float> newStartingZones, IList<float> startingZones)
		{
			var startingZonesChanged = false;

			var canChangeZones = true;

			if (startingZones != null && startingZones.Count > 0 && !IsFirstSheet())
			{
				if (startingZones.Count != newStartingZones.Count)
				{
					startingZonesChanged = true;
				}
				else if (newStartingZones.Where((t, segInd) => Math.Abs(t - startingZones[segInd]) > float.Epsilon).Any())
				{
					startingZonesChanged = true;
				}
			}

			if (startingZonesChanged)
			{
				try
				{
					var result = _shower.PopupYesNoCancelMessageBox(GetString("StartingZoneChangeWarning"), GetString("StartingZoneChangeTitle"));
					// The hourglass stays visible while the sheets are reset, and the finally
					// block hides it whatever the answer.
					_shower.HourglassVisible = true;

					if (result == DialogResult.Yes)
					{
						WhackTheSheets();
					}
					else
					{
						canChangeZones = false;
					}
				}
				finally
				{
					_shower.HourglassVisible = false;
				}
			}

			return canChangeZones;
		}

		private bool CheckAndWarnForVerticalAlignmentChanges(IList<bool> newVerticalAlignments)
		{
			var canChangeAlignments = true;

			if (CheckForVerticalAlignmentChanges(newVerticalAlignments))
			{
				canChangeAlignments = QueryIfApplyVerticalAlignmentChanges();
			}

			return canChangeAlignments;
		}

		/// <summary>
		/// Element-wise comparison, with the same empty-list and first-sheet exemptions as the
		/// starting zone check.
		/// </summary>
		private bool CheckForVerticalAlignmentChanges(IList<bool> newVerticalAlignments)
		{
			var verticalAlignmentsChanged = false;

			if (_jobInfoHolder.VerticalAlignments != null && _jobInfoHolder.VerticalAlignments.Count > 0 && !IsFirstSheet())
			{
				if (_jobInfoHolder.VerticalAlignments.Count != newVerticalAlignments.Count)
				{
					verticalAlignmentsChanged = true;
				}
				else if (newVerticalAlignments.Where((t, segInd) => t != _jobInfoHolder.VerticalAlignments[segInd]).Any())
				{
					verticalAlignmentsChanged = true;
				}
			}

			return verticalAlignmentsChanged;
		}

		/// <summary>
		/// Yes resets the sheets and allows the change; No or Cancel keeps the stored alignments.
		/// </summary>
		private bool QueryIfApplyVerticalAlignmentChanges()
		{
			var canApplyChangesToSelectedAlignment = true;

			try
			{
				var result = _shower.PopupYesNoCancelMessageBox(GetString("VerticalAlignmentChangedWarning"), GetString("VerticalAlignmentChangedTitle"));
				_shower.HourglassVisible = true;

				if (result == DialogResult.Yes)
				{
					WhackTheSheets();
				}
				else
				{
					canApplyChangesToSelectedAlignment = false;
				}
			}
			finally
			{
				_shower.HourglassVisible = false;
			}

			return canApplyChangesToSelectedAlignment;
		}

		/// <summary>
		/// Cancel callback from the dialog. ScanAborted is set before the repeat check, and a
		/// cancel that follows an unreset cancel only clears the flag. In manual mode the user must
		/// confirm; declining clears the flag so the next cancel asks again.
		/// </summary>
		private void OnCancelMeasurementRequested()
		{
			try
			{
				JobContainer.GetInstance().ScanAborted = true;
				if (CheckAlreadyCancelled())
				{
					return;
				}

				if (!ATSIIAppsHelper.IsAutoScan() && !ShowConfirmCancelPrompt())  //If not automatic scanner and the user does not confirm the cancel, keep scanning
				{
					_alreadyCanceled = false;
					return;
				}

				AbortMeasureSheetProcess();
				ClearRecognitionResultsIfRecognitionScan();

				CloseScanDialogIfNecessary();
			}
			catch (Exception ex)
			{
				ATSIIScanLogger.LogException(ex);
				_shower.PopupErrorMessageBox(ex);
			}
		}

		private void ClearRecognitionResultsIfRecognitionScan()
		{
			if (_isRecognitionScan)
			{
				_patternRecognition.ResetRecognition();
			}
		}
		/// <summary>
		/// Cancels without asking the user. It shares the repeat flag with the dialog's cancel, so
		/// it does nothing, apart from setting ScanAborted and clearing the flag, when that flag is
		/// already set.
		/// </summary>
		private void ForceCancelMeasurement()
		{
			try
			{
				JobContainer.GetInstance().ScanAborted = true;
				if (CheckAlreadyCancelled())
				{
					return;
				}

				AbortMeasureSheetProcess();
				ClearRecognitionResultsIfRecognitionScan();
				CloseScanDialogIfNecessary();
			}
			catch (Exception ex)
			{
				ATSIIScanLogger.LogException(ex);
				_shower.PopupErrorMessageBox(ex);
			}
		}

		/// <summary>
		/// With no task results yet, the cancel counts as confirmed without a prompt.
		/// </summary>
		private bool ShowConfirmCancelPrompt()
		{
			return _taskListResults.TaskCount <= 0 || _viewHandler.PromptConfirmCancel();
		}

		/// <summary>
		/// Does nothing when no view handler exists yet or its dialog is not visible.
		/// </summary>
		private void CloseScanDialogIfNecessary()
		{
			if (_viewHandler != null && _viewHandler.IsDialogVisible())
			{
				_viewHandler.CloseScanDialog();
			}
		}

		/// <summary>
		/// Same toggle pattern as CheckAlreadyCancelled, using the accept flag.
		/// </summary>
		private bool CheckAlreadyAccepted()
		{
			if (_alreadyAccepted)
			{
				_alreadyAccepted = false;
				return true;
			}
			_alreadyAccepted = true;
			return false;
		}

		/// <summary>
		/// Toggle: a call with the flag clear sets it and returns false, and the next call clears
		/// it and returns true. InitializeScanJobParameters clears it for each sheet.
		/// </summary>
		private bool CheckAlreadyCancelled()
		{
			if (_alreadyCanceled)
			{
				_alreadyCanceled = false;
				return true;
			}
			_alreadyCanceled = true;
			return false;
		}

		/// <summary>
		/// Post-measurement listeners run on a separate thread in the current culture, so this
		/// method returns without waiting for them.
		/// </summary>
		private void ScanCompletedSuccessCleanup()
		{
			EnableMeasurements();
			// Reset eXact mode
			SetDeviceToReadyMode();
			// Signal to any objects that listen that we're done.
			if (_measurementWasSuccess)
			{
				ThreadUtilityLocalCulture.CreateAndStartThread(FirePostMeasurement, "PostMeasurement Thread", CultureManager.Culture);
			}
		}

		private void PerformTaskListMeasurements()
		{
			Thread dialogThread = ThreadUtilityLocalCulture.CreateAndStartThread(_viewHandler.LaunchMeasurementInProgressDialog, "Measurement in Progress Dialog", CultureManager.Culture);
			// The scan starts once its dialog shows (or its thread has ended without it), so that
			// what the scan prompts opens over the dialog.
			while (!_viewHandler.IsDialogVisible() && dialogThread.IsAlive)
			{
				Thread.Sleep(20);
			}
			// The abort comes before loading, so the task list is loaded and the scan started from
			// a stopped device.
			_instrument.AbortScan();
			LoadTaskListToDevice();
			SendStartScanCommand();
			ScanColorbarTask();
		}

		/// <summary>
		/// Polls the status every 100 ms while the device is connected and WaitingOnScan holds.
		/// Afterwards, a cleared in-progress flag means accept or cancel ended the sheet, so the
		/// status is ignored; a lost connection throws; otherwise the final status is handled.
		/// Handling ScanDataReady can call back here for the next or the same task, so these calls
		/// nest per task.
		/// </summary>
		private void ScanColorbarTask()
		{
			var scanStatus = _scanResults.GetScanStatus();
			var isConnected = _instrument.IsDeviceConnected();
			// Looping waiting for scan to complete.
			while (isConnected && WaitingOnScan(scanStatus))
			{
				scanStatus = _scanResults.GetScanStatus();
				isConnected = _instrument.IsDeviceConnected();
				Thread.Sleep(100);
			}

			if (!_measureSheetInProgress)
			{
				return;
			}

			if (!isConnected)
			{
				ATSIIScanLogger.LogWarning("Exact Device Connection lost during Task List Scan process");
				throw new Exception(GetString("ConnectionLostDuringScan"));
			}

			HandleTaskScanResult(scanStatus);
		}

		/// <summary>
		/// Error throws with the device's last error. ScanDataReady processes the task. Cancelled
		/// throws in auto scan, and in manual mode clears the segment and closes the dialog.
		/// Statuses that need no action return, and any other value throws.
		/// </summary>
		private void HandleTaskScanResult(EScanStatus scanStatus)
		{
			switch (scanStatus)
			{
				case EScanStatus.Error:
					JobContainer.GetInstance().ScanAborted = true;
					throw new ZoneControlScanException(ATSIIAppsHelper.GetErrorString(ResourceBundlePressTool.GetResourceBundlePressTool(), _instrument.LastErrorCode), _instrument.LastErrorString);

				case EScanStatus.ScanComplete:
				case EScanStatus.Idle:
				case EScanStatus.ScanCompleteTakingMeasurements:
				case EScanStatus.Paused:
					return;

				case EScanStatus.ScanDataReady:
					// We have a number of scans to collect and extract patch information from
					HandleTaskScanCompleteStatus();
					return;

				case EScanStatus.Cancelled:
					// Must have Canceled Depressed
					if (ATSIIAppsHelper.IsAutoScan())
					{
						JobContainer.GetInstance().ScanAborted = true;
						// RT 33313 - Auto.27.1811: should throw an error if scan is cancelled instead of waiting indefinitely
						throw new ZoneControlScanException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Scan cancelled by user"), string.Empty);
					}
					else
					{
						JobContainer.GetInstance().ScanAborted = true;
						_viewHandler.ClearScanCompleteStatusForSelectedSegment();
						_viewHandler.CloseScanDialog();
					}
					return;

				default:
					throw new ArgumentOutOfRangeException(scanStatus.ToString());
			}
		}

		/// <summary>
		/// On success the segment is marked complete and finish listeners fire, then manual mode
		/// moves on to the next task. A failed verification force-cancels and, in manual mode,
		/// rearms the current task. Scan exceptions are rethrown in auto scan and otherwise lead to
		/// a retry-or-cancel prompt.
		/// </summary>
		private void HandleTaskScanCompleteStatus()
		{
			try
			{
				if (ProcessTaskResults())
				{
					_viewHandler.ScanCompleteForSelectedSegment();
					FireMeasurementFinishedEvent();
					if (!ATSIIAppsHelper.IsAutoScan())
					{
						InitializeNextTaskScan();

					}
				}
				else
				{
					ForceCancelMeasurement();
					if (!ATSIIAppsHelper.IsAutoScan())
					{
						ReInitializeCurrentTaskScan();
					}
				}
			}
			catch (ZoneControlScanException scanException)
			{
				ATSIIScanLogger.LogWarning(string.Format("Error [{0}] during handling of scan complete status.  Going to prompt user if they would like to retry scan.", scanException.Message));
				if (ATSIIAppsHelper.IsAutoScan())
				{
					throw scanException;
				}
				HandleErrorAndPromptToContinue(scanException.Message, scanException.Details);
			}
			catch (Exception ex)
			{
				ATSIIScanLogger.LogException("Unexpected exception during HandleTaskScanCompleteStatus()", ex);
				throw;
			}
		}

		/// <summary>
		/// Builds the task list from the first colour bar definition and the job's ink, paper,
		/// density and calibration data. Other exceptions are rethrown as ZoneControlScanException
		/// with empty details, so MeasureSheet reports them through its scan exception branch.
		/// </summary>
		private void LoadTaskListToDevice()
		{
			try
			{
				_isLoadingTasksToExact = true;
				var job = _jobInfoHolder.GetJob();
				_activeTaskList = _taskListBuilder.BuildTaskList(_jobInfoHolder.GetColorBarDefinitions()[0], job.GetInkWellsInterface(), job.GetPaperColorData(),
					job.GetDensityStatus(), job.GetCalibrationSpaceType());

				// Auto scan takes only one task and configures it directly; manual mode loads
				// every task with the project and job names and selects task 1.
				if (ATSIIAppsHelper.IsAutoScan())
				{
					if (_activeTaskList.TaskCount > 1)
					{
						var error = GetString("This job is not compatible with the current measurement mode");
						var details = GetString("Auto Scan mode does not support multi-strip jobs");
						throw new ZoneControlScanException(error, details);
					}

					_deviceScanConfiguration.ConfigureAutoScan(_activeTaskList.Tasks.First());

				}
				else
				{
					_switchPosition = _instrument.GetDeviceSwitchPosition();
					_deviceScanConfiguration.LoadTaskListToDevice(_activeTaskList, job.GetProjectName(), job.GetJobName(), _patternRecognition, _switchPosition);
					_deviceScanConfiguration.SelectActiveTask(1);
				}

                _isLoadingTasksToExact = false;
			}
			catch (ZoneControlScanException ex)
			{
				ATSIIScanLogger.LogException(ex);
				throw;
			}
			catch (Exception ex)
			{
				ATSIIScanLogger.LogException(ex);
				throw new ZoneControlScanException(ex.Message, string.Empty);
			}
		}

		/// <summary>
		/// A false return becomes a scan exception built from the device's last error code and
		/// error string.
		/// </summary>
		private void SendStartScanCommand()
		{
			if (!_instrument.StartScan(SheetNum()))
			{
				//new exact client.  If the command failed, it might be because the operation is already started,
				//it could also be becuase the table cannot be read.  check the error string for additional details
				ATSIIScanLogger.LogException("_instrument.StartScan() command failed");
				throw new ZoneControlScanException(ATSIIAppsHelper.GetErrorString(ResourceBundlePressTool.GetResourceBundlePressTool(), _instrument.LastErrorCode), _instrument.LastErrorString);
			}
		}

		/// <summary>
		/// Busy, idle, complete, complete-taking-measurements and the ScanTooFastError error keep
		/// the loop polling, but only while the sheet is in progress. ScanDataReady, Cancelled,
		/// Paused and other errors end it.
		/// </summary>
		private bool WaitingOnScan(EScanStatus scanStatus)
		{
			if (_measureSheetInProgress)
			{
				if (scanStatus == EScanStatus.ScanBusy ||
				    scanStatus == EScanStatus.Idle ||
				    scanStatus == EScanStatus.ScanCompleteTakingMeasurements ||
				    (scanStatus == EScanStatus.Error && _instrument.LastErrorCode == ScanTooFastError)
					)
				{
					return true;
				}

				if (scanStatus == EScanStatus.ScanComplete) //new version of exactclient. To be used with XrtXexactclient.dll v1.2.16.2 and above
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Manual recovery after a scan exception: a retry rearms the current task, otherwise the
		/// sheet is force-cancelled.
		/// </summary>
		private void HandleErrorAndPromptToContinue(string error = "", string detailedError = "")
		{
			if (PromptWithScanTaskError(error, detailedError))
			{
				ReInitializeCurrentTaskScan();
			}
			else
			{
				ForceCancelMeasurement();
			}
		}

		/// <summary>
		/// Prefers the broadcaster's last error; without one, builds an exception from the device's
		/// last error code.
		/// </summary>
		private Exception GetLastScanError()
		{
			var error = _errorBroadcaster.GetLastError();
			return error ?? new Exception(string.Format(GetString("ExactXDS4Error"), _instrument.LastErrorCode));
		}

		/// <summary>
		/// The active task's measurement and the segment's complete status are cleared whatever the
		/// user answers, so a retry starts from an empty task.
		/// </summary>
		private bool PromptWithScanTaskError(string error = "", string detailedError = "")
		{
			if (string.IsNullOrEmpty(error))
			{
				error = GetLastScanError().ToString();
			}

			ATSIIScanLogger.LogWarning(string.Format("Error [{0}] occurred during Task Scan.  Prompting user to continue", error));

			var userWantsToRetryScan = _viewHandler.PromptError(error, detailedError);
			_deviceScanConfiguration.ClearMeasurementFromActiveTask();
			_viewHandler.ClearScanCompleteStatusForSelectedSegment();

			return userWantsToRetryScan;
		}

		private void InitializeNextTaskScan()
		{
			IncrementTask();
			ScanColorbarTask();
		}

		/// <summary>
		/// Clears the current task's status on the device, selects it again and blocks polling for
		/// a new scan of it.
		/// </summary>
		private void ReInitializeCurrentTaskScan()
		{
			var currentTaskIndex = _viewHandler.SelectedSegmentIndex;

			_deviceScanConfiguration.SelectTaskAndClearStatus(GetTaskId(currentTaskIndex));

			_deviceScanConfiguration.SelectActiveTask(GetTaskId(currentTaskIndex));
			ScanColorbarTask();
		}

		/// <summary>
		/// Maps a dialog segment index to the TaskId of the task at that position in the active
		/// list.
		/// </summary>
		private int GetTaskId(int currentTaskIndex)
		{
			return _activeTaskList.Tasks.ElementAt(currentTaskIndex).TaskId;
		}

		/// <summary>
		/// Wraps to the first task after the last one: with 3 tasks, index 1 becomes 2 and index 2
		/// becomes 0.
		/// </summary>
		private void IncrementTask()
		{
			var indexOfTaskToScan = _viewHandler.SelectedSegmentIndex;
			if (indexOfTaskToScan < _activeTaskList.TaskCount - 1)
			{
				indexOfTaskToScan++;
			}
			else
			{
				indexOfTaskToScan = 0;
			}

			_viewHandler.SetSelectedSegmentIndex(indexOfTaskToScan);
			_deviceScanConfiguration.SelectActiveTask(GetTaskId(indexOfTaskToScan));
		}

		/// <summary>
		/// Handles the last scan for the selected segment. It reads the patches, recognizes them if
		/// needed, applies them to the job with dud detection, sets zones, verifies them and stores
		/// the task result. Returns false when verification fails, after undoing that task's
		/// recognition and scan state. A lost connection, an empty result or a failed recognition
		/// throws.
		/// </summary>
		private bool ProcessTaskResults()
		{
			if (!_instrument.IsDeviceConnected())
			{
				ATSIIScanLogger.LogWarning("Exact Device Connection lost during scan");
				throw new Exception(GetString("ConnectionLostDuringScan"));
			}

			var patchData = _scanResults.QueryLastScanResults(_switchPosition);
			ATSIIScanLogger.LogEvent(string.Format("Received {0} measured patches from eXact driver", patchData.Count));
			// ATSII.5552: systemic address for failure to properly process scan data
			if (patchData.Count < 1)
			{
				ATSIIScanLogger.LogWarning("Received 0 scan results from driver");

				var proposedCommonError = ATSIIAppsHelper.GetErrorString(ResourceBundlePressTool.GetResourceBundlePressTool(),
																			_instrument.LastErrorCode);

				throw new ZoneControlScanException(GetString("ExactProcessScanResultsFailed"), proposedCommonError);
			}
			// Read only in auto scan; in manual mode both stay 0 and are not used.
			double sheetLength = 0;
			double sheetEdgeToFirstPatch = 0;
			if (ATSIIAppsHelper.IsAutoScan())
			{
				sheetLength = _scanResults.GetSheetLength();
				sheetEdgeToFirstPatch = _scanResults.GetSheetEdgeToFirstPatch();
			}

			var taskIndex = _viewHandler.SelectedSegmentIndex;

			ATSIIScanLogger.LogEvent(string.Format("Task {0} is the current active task", taskIndex));

			// only recognize if it isn't already recognized
			var needsDeviceUpdate = false;

			// Once any task needs recognizing, _isRecognitionScan stays set, so later tasks of
			// this sheet are recognized too. needsDeviceUpdate records that recognition ran in
			// this call.
			if (_isRecognitionScan || !_patternRecognition.IsRecognized(taskIndex))
			{
				needsDeviceUpdate = true;
				_isRecognitionScan = true;

				if (!_patternRecognition.RecognizeScanData(taskIndex, patchData))
				{
					ATSIIScanLogger.LogWarning("Failed to recognize measurement data for scan");
					throw new ZoneControlScanException(GetString("ZoneControlRecognitionFailedShortMsg"), GetString("ZoneControlRecognitionFailed"));
				}
			}

			var recognizedScanData = _patternRecognition.ApplyScanDataToJob(taskIndex, patchData);
			_patternRecognition.ApplyDudDetection(taskIndex, recognizedScanData);

			// In auto scan, zones come from the patch receiver and are only placed on a
			// recognition scan; the job's colour bar keeps them for the later scans.
			// Each patch is located at its centre: sheetEdgeToFirstPatch +
			// MeasuredLeftmostStartPos + width/2. For example, with an edge offset of 12, a start
			// of 40 and a width of 6, the position is 55. The width of the first patch is used for
			// every patch.
			if (ATSIIAppsHelper.IsAutoScan() && _isRecognitionScan)
			{
				int zone;
				double patchWidth = recognizedScanData[0].MeasuredWidth;
				// Zones are placed ascending when the front side colour bar location is Top.
				var frontSide = _jobInfoHolder.GetJob().GetFrontSideColorBarLocation() == EColorbarLocation.Top;
				var receiver = _jobInfoHolder.GetJobContainer().GetPatchReceiver();
				receiver.SetSheetLength(sheetLength);
				receiver.SetZonesAscending(frontSide);
				foreach (var patch in recognizedScanData)
				{
					if (!receiver.PlacePatchInZone(sheetEdgeToFirstPatch + patch.MeasuredLeftmostStartPos + (patchWidth / 2), patchWidth, out zone))
					{
						const string error = "Could not place measured patch at position {0} into a valid zone.  Please verify that the press and sheet alignment are correct for this job.";
						throw new ZoneControlScanException(String.Format(GetString(error), patch.PatchNumber), (string.Empty));
					}
					patch.UpdateZone(zone);
					// The zone is also written into the first colour bar definition, whose patches
					// are indexed by PatchNumber - 1.
					_jobInfoHolder.GetColorBarDefinitions()[0].GetPatch(patch.PatchNumber - 1).ZoneNumber = zone;
				}
			}

			// The expected patch count is the number recognized for this task.
			if (!VerifyResults(taskIndex, recognizedScanData, _isRecognitionScan, _patternRecognition.GetNumberRecognizedPatches(taskIndex)))
			{
				if (_isRecognitionScan)
				{
					_patternRecognition.ClearRecognitionResult(taskIndex);
				}
				if (!ATSIIAppsHelper.IsAutoScan())
				{
					_deviceScanConfiguration.ClearMeasurementFromActiveTask();
				}
				_viewHandler.ClearScanCompleteStatusForSelectedSegment();
				return false;
			}

			// Only when recognition ran in this call. Manual mode passes the lock patch index and
			// recognized count to the device, and the sheet count is kept for OnSheetDeleted.
			if (_isRecognitionScan && needsDeviceUpdate)
			{
				if (!ATSIIAppsHelper.IsAutoScan())
				{
					_deviceScanConfiguration.ConfigureVisiblePatches(_activeTaskList.Tasks.ElementAt(taskIndex), _patternRecognition.GetLockPatchIndex(taskIndex),
					                                                 _patternRecognition.GetNumberRecognizedPatches(taskIndex), patchData);
				}
				_recognitionSheet = SheetNum();
			}

			// Manual zones come from the dialog's starting zone and alignment; they are computed
			// again on accept in case those changed.
			if (!ATSIIAppsHelper.IsAutoScan())
			{
				RecalculateZones(recognizedScanData, taskIndex);
			}

			_taskListResults.AddTaskResult(taskIndex, recognizedScanData);

			return true;
		}

		/// <summary>
		/// Each patch's zone is set to -1 before the determiner assigns zones from the press, the
		/// task's starting zone and its vertical alignment, so no zone from an earlier calculation
		/// survives.
		/// </summary>
		private void RecalculateZones(IList<PatchMeasured> recognizedScanData, int taskIndex)
		{
			foreach (var patch in recognizedScanData)
			{
				patch.UpdateZone(-1);
			}

			// Here the front side means the colour bar location is Bottom.
			var isFrontSide = _jobInfoHolder.GetJob().GetFrontSideColorBarLocation() == EColorbarLocation.Bottom;
			_zoneDeterminer.UpdateZones(recognizedScanData, _jobInfoHolder.GetColorBarDefinitions()[0], _jobInfoHolder.GetPress(),
				_viewHandler.GetStartingZones()[taskIndex], _viewHandler.GetVerticalAlignments()[taskIndex], isFrontSide);
		}

		private bool VerifyResults(int taskIndex, IList<PatchMeasured> recognizedScanData, bool isRecognitionScan, int expectedNumPatches)
		{
			if (_taskVerifier == null)
			{
				return true;
			}

			return _taskVerifier.VerifyScan(taskIndex, recognizedScanData, isRecognitionScan, expectedNumPatches);
		}

		/// <summary>
		/// Goes through the stored results in task order. The first task with a patch off the press
		/// clears the side's starting zones and returns false; by then, patches of earlier tasks
		/// have already reached the collectors.
		/// </summary>
		private bool AcceptTaskListResults()
		{
			for (var taskIndex = 0; taskIndex < _taskListResults.TaskCount; taskIndex++)
			{
				var resultScanData = _taskListResults.GetTaskResult(taskIndex);
				if (!ATSIIAppsHelper.IsAutoScan())
				{
					RecalculateZones(resultScanData, taskIndex);
				}

				if (AreZonesOffThePress(resultScanData, _jobInfoHolder.GetPress()))
				{
					ResetStartingZones();
					_shower.PopupMessageBox(GetString("PatchOutsidePressDefinition"));
					return false;
				}

				NotifyPatchCollectors(resultScanData, 0);
			}

			return true;
		}

		/// <summary>
		/// A zone is off the press below 1 or above ZoneCount: with 30 zones, 0 and 31 are off, and
		/// 1 to 30 are on.
		/// </summary>
		private static bool AreZonesOffThePress(IEnumerable<PatchMeasured> patchData, IPress press)
		{
			return patchData.Any(patch => patch.ZoneNumber > press.ZoneCount || patch.ZoneNumber < 1);
		}

		/// <summary>
		/// A patch number the collector already holds is logged and skipped, so the first result
		/// for a number wins.
		/// </summary>
		private void NotifyPatchCollectors(IEnumerable<PatchMeasured> recognizedScanData, int colorbarIndex)
		{
			foreach (var patch in recognizedScanData)
			{
				if (_patchCollector.HasPatch(patch.PatchNumber))
				{
					ATSIIScanLogger.LogWarning(string.Format(@"Received a duplicate patch number [{0}] from pattern recognition.  Ignoring duplicate patch.", patch.PatchNumber));
					continue;
				}
				AddPatchToPatchCollectors(patch, colorbarIndex);
			}
		}

		/// <summary>
		/// Each patch reaches the patch collector with its managed status. Only enabled patches
		/// that the zone generator reports as PatchIsEnabled are also added to the zone generator.
		/// </summary>
		private void AddPatchToPatchCollectors(PatchMeasured patch, int colorbarIndex)
		{
			var managedStatus = _zoneGenerator.IsPatchEnabled(patch.Type, patch.GetInkwellsForPatch(), patch.ZoneNumber);

			if (!patch.Enabled)
			{
				ATSIIScanLogger.LogWarning("Ignoring Patch because it is not enabled");
				if (managedStatus == EPatchManagedStatus.PatchIsEnabled)
				{
					ATSIIScanLogger.LogWarning("Patch from driver was not enabled, but Job thinks it should be.  Still going to ignore");
				}

				_patchCollector.AddPatch(patch, colorbarIndex, managedStatus);
				return;
			}

			if (managedStatus == EPatchManagedStatus.PatchIsEnabled)
			{
				_zoneGenerator.AddColorBarPatch(patch, colorbarIndex);
			}

			_patchCollector.AddPatch(patch, colorbarIndex, managedStatus);
			ATSIIScanLogger.LogEvent("");
		}

		private bool IsAllowedToMeasure()
		{
			return _isMeasureable;
		}

		private void EnableMeasurements()
		{
			_isMeasureable = true;
		}

		private void DisableMeasurements()
		{
			_isMeasureable = false;
		}

		/// <summary>
		/// All stops at the first verifier that returns false, so later verifiers are not called;
		/// with no verifiers the result is true.
		/// </summary>
		private bool FireMeasurementVerifiersEvent()
		{
			if (MeasurementVerifiers != null)
			{
				var listeners = MeasurementVerifiers.GetInvocationList();
				if (listeners.Length > 0)
				{
					return listeners.Cast<PostMeasurementVerifierDelegate>().All(verify => verify());
				}
			}
			return true;
		}

		private void FireAbortEvent()
		{
			// The delegate is copied before the null check, so an unsubscribe between the check
			// and the call cannot lead to a null invocation.
			var abortEvent = AbortListenersEvent;
			if (abortEvent != null)
			{
				abortEvent();
			}
		}

		private void FireMeasurementFinishedEvent()
		{
			var finishEvent = _finishListeners;
			if (finishEvent != null)
			{
				finishEvent();
			}
		}

		/// <summary>
		/// Runs on the post-measurement thread. A listener exception is logged and broadcast with
		/// false instead of escaping the thread, and listeners after the throwing one in the chain
		/// are not called.
		/// </summary>
		private void FirePostMeasurement()
		{
			try
			{
				var postEvent = _postListeners;
				if (postEvent != null)
				{
					postEvent(_measurementWasSuccess);
				}
			}
			catch(Exception ex)
			{
				ATSIIScanLogger.LogException(string.Format("There was an exception thrown by one of the PostMeasurement listeners. Error[{0}]", ex.Message), ex);
				_errorBroadcaster.AddError(ex.Message, ex.StackTrace);
				if (_errorBroadcaster.HasErrors())
				{
					_errorBroadcaster.BroadcastErrors(false);
				}
			}
		}

		/// <summary>
		/// Per-sheet setup before the scan. It resets the cancel and result state and marks the
		/// sheet in progress. It builds the dialog and a new view handler wired to the accept and
		/// cancel callbacks, then disables further measure requests and clears the patch collector.
		/// </summary>
		private void InitializeScanJobParameters(IList<float> startingZones)
		{
			_alreadyCanceled = false;
			_measureSheetInProgress = true;
			_taskListResults.Reset();
			var job = _jobInfoHolder.GetJob();
			DlgMeasurementInProgress dlgMeasure = null;
			// The dialog is a WinForms form, so it is created on the application window's thread
			// through Invoke, which blocks until the form exists.
			_appLoader.AppWindow.Invoke(new Action(() =>
			{
				dlgMeasure = new DlgMeasurementInProgress(_appLoader.AppWindow);
			}));

			dlgMeasure.SetColorBarSegments(_jobInfoHolder.GetColorBarDefinitions(), job.GetInkWellsInterface(), job.GetPaperColorData(),
										job.GetIllumOBS(), _jobInfoHolder.GetPress().ZoneCount, startingZones, _jobInfoHolder.VerticalAlignments);
			dlgMeasure.ColorBarClickedEvent += dlgMeasure_ColorBarClickedEvent;
			_viewHandler = new ZoneControlScanViewHandler(dlgMeasure, _appLoader.AppWindow, new Shower(_appLoader.AppWindow), OnCancelMeasurementRequested,
														OnAcceptMeasurementRequested, TaskScanErrorLauncher.CreateBasicScanErrorLauncher(new ZoneControlMessagePrompter(_instrument)));

			if (_taskVerifier != null)
			{
				_taskVerifier.UpdateJobParams(dlgMeasure, _shower);
			}

			DisableMeasurements();
			_patchCollector.Clear();
			_measurementWasSuccess = false;
		}

		private void SetDeviceToReadyMode()
		{
			_instrument.AbortScan();

			// if auto scan, RS232 connection, do not reconnect to tethered on host or get in the way of RS232 connection
			if (!ATSIIAppsHelper.IsAutoScan() && _instrument.IsDeviceConnected())
			{
				ExactUtility.SetExactToTetheredMode();
			}
		}

		private static string GetString(string resourceKey)
		{
			return ResourceBundlePressTool.GetResourceBundlePressTool().GetString(resourceKey);
		}

		/// <summary>
		/// Only deleting the sheet recorded at the last recognition resets recognition; deleting
		/// any other sheet leaves it in place.
		/// </summary>
		public void OnSheetDeleted(int sheetNumber)
		{
			if (sheetNumber == _recognitionSheet)
			{
				_patternRecognition.ResetRecognition();
			}
		}
	}
}
