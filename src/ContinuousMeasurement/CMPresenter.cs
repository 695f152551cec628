/*
 * Drives two-sided continuous measurement on a perfecting press. After a successful front-side
 * scan, it blocks on a flip prompt. OK loads the back side and requests the next measurement.
 * Cancel hands the keep-or-delete choice to the scan deleter. A synchronized flag starts true and
 * is set true again by the abort, final-measurement, disconnect and cancellation handlers; the
 * prepare handler tests it through TurnTrueToFalse. _wasDataStored records whether finalization
 * stored data since the last final-measurement callback, and that decides whether an abort offers
 * deletion.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ATSII.Measurement;
using ATSIICore.Measurement;
using GenericGUI;
using AlraLio.Utility;
using AlraLio.Utility.Threading;

namespace ATSII.ContinuousMeasurement
{
  public class CMPresenter
  {
    private readonly ICMModel _model;
    private readonly Shower _shower;
    private readonly IPerfectingController _perfectingController;
    private readonly IMeasurementRequest _measurementRequest;
    private readonly IInstrumentDisconnect _instrumentDisconnect;
    private readonly IStationButtonPushedEnabler _stationButtonPushedEnabler;
    private readonly IMeasurementCompleteFinalizationCompleteNotifier _measurementCompleteFinalizationCompleteNotifier;
    private readonly ICMScanDeleter _scanDeleter;
    private readonly SynchronizedBoolean _bMeasurementHasCompleted;
    private bool _wasDataStored;
    private readonly Form _dlgFlipPrompt;

    public CMPresenter(ICMModel model,
                        Shower shower,
                        IPerfectingController perfectingController,
                        IMeasurementRequest measurementRequest,
                        IInstrumentDisconnect instrumentDisconnect,
                        IStationButtonPushedEnabler stationButtonPushedEnabler,
                        IMeasurementCompleteFinalizationCompleteNotifier measurementCompleteFinalizationCompleteNotifier,
                        ICMScanDeleter scanDeleter)
    {
      _model = model;
      _shower = shower;
      _perfectingController = perfectingController;
      _measurementRequest = measurementRequest;
      _instrumentDisconnect = instrumentDisconnect;
      _stationButtonPushedEnabler = stationButtonPushedEnabler;
      _measurementCompleteFinalizationCompleteNotifier = measurementCompleteFinalizationCompleteNotifier;
      _scanDeleter = scanDeleter;
      _bMeasurementHasCompleted = new SynchronizedBoolean(true);

      _dlgFlipPrompt = _shower.CreateOkCancelMessageBoxWithTitle(
         ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Flip over the sheet.  When the sheet is correctly positioned, click OK to scan the bottom side."),
         ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Measure Bottom Side")
      );

      // Reading Handle makes Windows Forms create the prompt's window handle now, at construction;
      // the value itself is not used.
      IntPtr temp = _dlgFlipPrompt.Handle;

      AddListeners();
    }

    private void AddListeners()
    {
      _measurementRequest.AddMeasurementAbortedListener(OnMeasurementAborted);
      _measurementRequest.AddFinalMeasurementListener(OnPostMeasurement);
      _instrumentDisconnect.AddInstrumentDisconnectListener(OnInstrumentDisconnect);
      _model.AddPrepareForMeasurementHandler(OnPrepareForMeasurementHandler);
      _model.AddMeasurementRequestCancelledHandler(OnMeasurementRequestCancelled);
      _measurementCompleteFinalizationCompleteNotifier.eMeasurementCompleteFinalizationCompleteDelegate += OnMeasurementCompleteFinalizationComplete;
    }

    private void OnPrepareForMeasurementHandler()
    {
      try
      {
        if(IsCMModeAllowed())
        {
          // Captured before the flag test because CloseFlipPromptDialog needs it whichever operand
          // of the next condition succeeds.
          bool bDlgVisible = _shower.IsDialogVisible(_dlgFlipPrompt);
          // TurnTrueToFalse is the left operand, so it runs on every allowed call, even when the
          // prompt is visible.
          if(_bMeasurementHasCompleted.TurnTrueToFalse() || bDlgVisible)
          {
            // An open prompt is closed with Ignore and the back side loaded. With no prompt open,
            // a sheet left on its back side is loaded on the front again.
            if(CloseFlipPromptDialog(bDlgVisible))
            {
              LoadJobSide(false);
            }
            else if(!_perfectingController.IsSheetFront())
            {
              LoadJobSide(true);
            }
          }
        }
      }
      catch(Exception exception)
      {
        _shower.PopupErrorMessageBox(exception);
      }
    }

    /// <summary>
    /// Used by the disconnect handler, which does not know the prompt's visibility in advance.
    /// </summary>
    private void CloseFlipPromptDialog()
    {
      CloseFlipPromptDialog(_shower.IsDialogVisible(_dlgFlipPrompt));
    }

    private bool CloseFlipPromptDialog(bool bVisible)
    {
      if(bVisible)
      {
        _shower.CloseDialog(_dlgFlipPrompt, DialogResult.Ignore);
        return true;
      }

      return false;
    }

    private void OnMeasurementAborted()
    {
      try
      {
        if(IsCMModeAllowed())
        {
          // Deletion is offered only when the back side is loaded and no data was stored since the
          // last final-measurement callback. Passing false makes the deleter load the front side
          // before deleting.
          if(!_perfectingController.IsSheetFront())
          {
            if(!_wasDataStored)
            {
              DeleteFrontSideMeasurement(false);
            }
          }
        }
      }
      catch(Exception other)
      {
        _shower.PopupErrorMessageBox(other);
      }
      finally
      {
        // In finally, so an abort always sets the flag true again, even when the keep-or-delete
        // prompt throws.
        _bMeasurementHasCompleted.Value = true;
      }
    }

    private void OnInstrumentDisconnect()
    {
      CloseFlipPromptDialog();
      _bMeasurementHasCompleted.Value = true;
    }

    private bool IsCMModeAllowed()
    {
      return _perfectingController.IsPerfecting() && _model.CMModeEnabled;
    }

    private void OnPostMeasurement(bool wasMeasurementSuccess)
    {
      bool bSetMeasurementCompleteTrue = true;
      try
      {
        // Failed scans, back-side scans and scans outside continuous mode skip the prompt and
        // leave the flag to be set true below.
        if(wasMeasurementSuccess && IsCMModeAllowed() && _perfectingController.IsSheetFront())
        {
          bSetMeasurementCompleteTrue = ProcessFrontSideLogic();
        }
      }
      catch(Exception exception)
      {
        _shower.PopupErrorMessageBox(exception);
      }
      finally
      {
        // Left unset when ProcessFrontSideLogic returns false (any prompt result but Cancel); the
        // back-side final-measurement callback sets it later.
        if(bSetMeasurementCompleteTrue)
        {
          _bMeasurementHasCompleted.Value = true;
        }
      }

      // Reset after every final-measurement callback, including after the blocking prompt returns,
      // so the next abort looks only at storage that happens later.
      _wasDataStored = false;
    }

    private bool ProcessFrontSideLogic()
    {
      // Blocks this handler until the prompt is answered. Any result other than OK or Cancel,
      // Ignore included, matches neither branch and yields false.
      DialogResult result = _shower.PopupDialogAndBlock(_dlgFlipPrompt);
      if(result == DialogResult.OK)
      {
        ScanBackSide();
      }
      else if(result == DialogResult.Cancel)
      {
        DeleteFrontSideMeasurement(true);
        // Cancel ends the cycle, so the caller sets the flag true.
        return true;
      }

      return false;
    }

    private void ScanBackSide()
    {
      LoadJobSide(false);
      _measurementRequest.RequestMeasurement();
    }

    private void DeleteFrontSideMeasurement(bool bOnFront)
    {
      // The station button is disabled while the keep-or-delete prompt is up, and re-enabled in
      // finally even if the deleter throws.
      _stationButtonPushedEnabler.SetEnableStationButtonPushedForMeasurement(false);
      try
      {
        _scanDeleter.DeleteFrontSideMeasurement(bOnFront);
      }
      finally
      {
        _stationButtonPushedEnabler.SetEnableStationButtonPushedForMeasurement(true);
      }
    }

    private void LoadJobSide(bool bIsFront)
    {
      if(bIsFront)
      {
        _perfectingController.LoadFrontSideOfPerfectingPress(false);
      }
      else
      {
        // Back-side loads wait one second first; front-side loads do not.
        Thread.Sleep(1000);
        _perfectingController.LoadBackSideOfPerfectingPress(false);
      }
    }

    private void OnMeasurementCompleteFinalizationComplete()
    {
      _wasDataStored = true;
    }

    private void OnMeasurementRequestCancelled()
    {
      _bMeasurementHasCompleted.Value = true;
    }
  }
}
