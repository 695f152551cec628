/*
 * Runs two-sided continuous measurement like CMPresenter, adding a paper-measurement step before
 * the back side. After a successful front-side scan, if paper info is already available it shows
 * one flip-and-measure prompt. Otherwise it shows a flip prompt, loads the back side, runs the
 * paper-measurement launcher in scan mode and then asks for the bottom-side scan. _dialogStatus
 * records which blocking prompt is open so the prepare and disconnect handlers can close it with
 * Ignore. The scan deleter's back-side-completed flag is set after a successful back-side scan and
 * cleared on every side load. It decides both front-side reloads and abort deletions.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ATSII.Measurement;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Measurement;
using ATSIICore;
using GenericGUI;
using AlraLio.Utility;
using AlraLio.Utility.Threading;

namespace ATSII.ContinuousMeasurement
{
  public class CapricornCMPresenter
  {
    private readonly ICMModel _model;
    private readonly Shower _shower;
    private readonly IPerfectingController _perfectingController;
    private readonly IMeasurementRequest _measurementRequest;
    private readonly IInstrumentDisconnect _instrumentDisconnect;
    private readonly IStationButtonPushedEnabler _stationButtonPushedEnabler;
    private readonly IMeasurementCompleteFinalizationCompleteNotifier _measurementCompleteFinalizationCompleteNotifier;
    private readonly IMeasureCapricornPaperInfoLauncher _capricornPaperInfoLauncher;
    private readonly ICapricornMeasurementMode _measurementMode;
    private readonly ICapricornPaperInfoContainer _capricornPaperInfoContainer;
    private readonly ICMScanDeleter _scanDeleter;
    /// <summary>
    /// Starts true and is set true again by each ending handler; NoMeasurementInProgress tests it
    /// through TurnTrueToFalse.
    /// </summary>
    private readonly SynchronizedBoolean _bMeasurementHasCompleted;
    /// <summary>
    /// Names the prompt or launcher currently blocking; it is set just before each blocking call
    /// and reset to None after it returns.
    /// </summary>
    private CMDialogStatus _dialogStatus;
    /// <summary>
    /// Set by the finalization notifier, cleared after each final-measurement callback.
    /// </summary>
    private bool _wasDataStored;
    /// <summary>
    /// Used when paper info exists: flip and scan in one step.
    /// </summary>
    private readonly Form _dlgFlipAndMeasurePrompt;
    /// <summary>
    /// First step when paper info is missing: flip only.
    /// </summary>
    private readonly Form _dlgFlipSheetPrompt;
    /// <summary>
    /// Last step when paper info is missing: the back side is already loaded, scan only.
    /// </summary>
    private readonly Form _dlgMeasureOnlyPrompt;

    public CapricornCMPresenter(ICMModel model,
                        Shower shower,
                        IPerfectingController perfectingController,
                        IMeasurementRequest measurementRequest,
                        IInstrumentDisconnect instrumentDisconnect,
                        IStationButtonPushedEnabler stationButtonPushedEnabler,
                        IMeasurementCompleteFinalizationCompleteNotifier measurementCompleteFinalizationCompleteNotifier,
                        IMeasureCapricornPaperInfoLauncher capricornPaperInfoLauncher,
                        ICapricornMeasurementMode measurementMode,
                        ICapricornPaperInfoContainer capricornPaperInfoContainer,
                        ICMScanDeleter scanDeleter)
    {
      _model = model;
      _shower = shower;
      _perfectingController = perfectingController;
      _measurementRequest = measurementRequest;
      _instrumentDisconnect = instrumentDisconnect;
      _stationButtonPushedEnabler = stationButtonPushedEnabler;
      _measurementCompleteFinalizationCompleteNotifier = measurementCompleteFinalizationCompleteNotifier;
      _capricornPaperInfoLauncher = capricornPaperInfoLauncher;
      _measurementMode = measurementMode;
      _capricornPaperInfoContainer = capricornPaperInfoContainer;
      _scanDeleter = scanDeleter;
      _dialogStatus = CMDialogStatus.None;
      _bMeasurementHasCompleted = new SynchronizedBoolean(true);

      _dlgFlipAndMeasurePrompt = _shower.CreateOkCancelMessageBoxWithTitle(
         ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Flip over the sheet.  When the sheet is correctly positioned, click OK to scan the bottom side."),
         ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Measure Bottom Side")
      );

      _dlgFlipSheetPrompt = _shower.CreateOkCancelMessageBoxWithTitle(
         ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Flip over the sheet to prepare to measure the bottom side."),
         ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Measure Bottom Side")
      );

      _dlgMeasureOnlyPrompt = _shower.CreateOkCancelMessageBoxWithTitle(
         ResourceBundlePressTool.GetResourceBundlePressTool().GetString("When the sheet is correctly positioned, click OK to scan the bottom side."),
         ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Measure Bottom Side")
      );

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
          // NoMeasurementInProgress is the left operand, so TurnTrueToFalse runs on every allowed
          // call; an open prompt also lets the handler through.
          if(!NoMeasurementInProgress() || _dialogStatus != CMDialogStatus.None)
          {
            // With status Flip or MeasurePaper, the else branch runs instead of the switch.
            if(_dialogStatus == CMDialogStatus.FlipAndMeasure || _dialogStatus == CMDialogStatus.MeasureColorbar)
            {
              switch(_dialogStatus)
              {
                case CMDialogStatus.FlipAndMeasure:
                  // Closing with Ignore lets the blocked ProcessFrontSideLogic continue. Ignore
                  // matches neither OK nor Cancel there, so that call returns false and requests
                  // no scan itself.
                  _shower.CloseDialog(_dlgFlipAndMeasurePrompt, DialogResult.Ignore);
                  LoadBackSide();
                  break;

                case CMDialogStatus.Flip:
                  _shower.CloseDialog(_dlgFlipSheetPrompt, DialogResult.Ignore);
                  LoadBackSide();
                  break;

                case CMDialogStatus.MeasureColorbar:
                  // Only closed: this prompt follows LoadBackSide, so the back side is already
                  // loaded.
                  _shower.CloseDialog(_dlgMeasureOnlyPrompt, DialogResult.Ignore);
                  break;
              }
            }
            else
            {
              // Example: after a successful back-side scan, the deleter's flag is true, so the
              // next prepare call loads the front side and clears the flag. A second prepare on
              // the same sheet finds the flag false and does nothing.
              if(IsBackSideLoaded())
              {
                if(_scanDeleter.IsBackSideMeasurementCompleted())
                {
                  LoadFrontSide();
                }
              }
            }
          }
        }
      }
      catch(Exception exception)
      {
        _shower.PopupErrorMessageBox(exception);
      }
    }

    private void OnMeasurementAborted()
    {
      try
      {
        if(IsCMModeAllowed())
        {
          if(!_perfectingController.IsSheetFront())
          {
            if(!_wasDataStored)
            {
              // A back side already scanned successfully is never offered for deletion. Otherwise
              // the rule is CMPresenter's: back side loaded and nothing stored since the last
              // final-measurement callback.
              if(!_scanDeleter.IsBackSideMeasurementCompleted())
              {
                DeleteFrontSideMeasurement(false);
              }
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
        _bMeasurementHasCompleted.Value = true;
      }
    }

    private void OnPostMeasurement(bool wasSuccess)
    {
      bool bSetMeasurementCompleteTrue = true;
      try
      {
        if(wasSuccess && IsCMModeAllowed())
        {
          if(_perfectingController.IsSheetFront())
          {
            bSetMeasurementCompleteTrue = ProcessFrontSideLogic();
          }
          else
          {
            // Marks the pair complete, so the next prepare call loads the front side and a later
            // abort offers no deletion.
            _scanDeleter.SetBackSideMeasurementCompleted(true);
          }
        }
      }
      catch(Exception exception)
      {
        _shower.PopupErrorMessageBox(exception);
      }
      finally
      {
        // Left unset when ProcessFrontSideLogic returns false; a later back-side callback or abort
        // sets it.
        if(bSetMeasurementCompleteTrue)
        {
          _bMeasurementHasCompleted.Value = true;
        }
      }

      _wasDataStored = false;
    }

    private void OnInstrumentDisconnect()
    {
      CloseOpenCMDialogs();
      _bMeasurementHasCompleted.Value = true;
    }

    private void OnMeasurementRequestCancelled()
    {
      _bMeasurementHasCompleted.Value = true;
    }

    private void OnMeasurementCompleteFinalizationComplete()
    {
      _wasDataStored = true;
    }

    private void CloseOpenCMDialogs()
    {
      // MeasurePaper and None close nothing here.
      switch(_dialogStatus)
      {
        case CMDialogStatus.Flip:
          _shower.CloseDialog(_dlgFlipSheetPrompt, DialogResult.Ignore);
          break;

        case CMDialogStatus.FlipAndMeasure:
          _shower.CloseDialog(_dlgFlipAndMeasurePrompt, DialogResult.Ignore);
          break;

        case CMDialogStatus.MeasureColorbar:
          _shower.CloseDialog(_dlgMeasureOnlyPrompt, DialogResult.Ignore);
          break;
      }
    }

    private bool ProcessFrontSideLogic()
    {
      // When paper info is available, the single flip-and-measure prompt replaces the three-step
      // path in the else branch.
      if(_capricornPaperInfoContainer.IsCapricornPaperInfoAvailable(false))
      {
        _dialogStatus = CMDialogStatus.FlipAndMeasure;
        // Blocks until answered or closed by another handler; the status is reset as soon as it
        // returns.
        DialogResult result = _shower.PopupDialogAndBlock(_dlgFlipAndMeasurePrompt);
        _dialogStatus = CMDialogStatus.None;

        if(result == DialogResult.OK)
        {
          FlipAndScanBackSide();
        }
        else if(result == DialogResult.Cancel)
        {
          DeleteFrontSideMeasurement(true);
          return true;
        }
      }
      else
      {
        DialogResult result;
        try
        {
          _dialogStatus = CMDialogStatus.Flip;
          // The station button is disabled only while the flip prompt is open, and re-enabled in
          // finally.
          _stationButtonPushedEnabler.SetEnableStationButtonPushedForMeasurement(false);
          result = _shower.PopupDialogAndBlock(_dlgFlipSheetPrompt);
          _dialogStatus = CMDialogStatus.None;
        }
        finally
        {
          _stationButtonPushedEnabler.SetEnableStationButtonPushedForMeasurement(true);
        }

        // OK runs three steps in order: load the back side (with its one-second wait), measure the
        // paper, then show the measure-only prompt. Only OK on that last prompt requests the scan;
        // any other result there requests nothing and the method returns false.
        if(result == DialogResult.OK)
        {
          LoadBackSide();
          LaunchMeasureCapricornPaper();
          _dialogStatus = CMDialogStatus.MeasureColorbar;
          DialogResult result2 = _shower.PopupDialogAndBlock(_dlgMeasureOnlyPrompt);
          _dialogStatus = CMDialogStatus.None;
          if(result2 == DialogResult.OK)
          {
            _measurementRequest.RequestMeasurement();
          }
        }
        else if(result == DialogResult.Cancel)
        {
          // Cancel on the flip prompt hands the keep-or-delete choice to the deleter and returns
          // true, ending the cycle.
          DeleteFrontSideMeasurement(true);
          return true;
        }
      }

      // False leaves the measurement flag unset in OnPostMeasurement.
      return false;
    }

    private void LaunchMeasureCapricornPaper()
    {
      // Saved so the finally block restores the caller's station button mode even if the launcher
      // throws.
      EStationButtonMode originalButtonMode = _measurementMode.StationButtonMode;
      try
      {
        _dialogStatus = CMDialogStatus.MeasurePaper;
        _measurementMode.StationButtonMode = EStationButtonMode.Scan;
        _capricornPaperInfoLauncher.Launch();
      }
      finally
      {
        _dialogStatus = CMDialogStatus.None;
        _measurementMode.StationButtonMode = originalButtonMode;
      }
    }

    private void FlipAndScanBackSide()
    {
      LoadBackSide();
      _measurementRequest.RequestMeasurement();
    }

    private void DeleteFrontSideMeasurement(bool bOnFront)
    {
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

    private bool IsBackSideLoaded()
    {
      // The back side counts as loaded whenever the sheet is not on its front.
      return !_perfectingController.IsSheetFront();
    }

    private bool NoMeasurementInProgress()
    {
      // Negated here and again by the caller, so !NoMeasurementInProgress() is simply the result
      // of TurnTrueToFalse.
      return !_bMeasurementHasCompleted.TurnTrueToFalse();
    }

    private bool IsCMModeAllowed()
    {
      return _perfectingController.IsPerfecting() && _model.CMModeEnabled;
    }

    private void LoadBackSide()
    {
      Thread.Sleep(1000);
      // Cleared on every load, so a completed back side counts only until the next side change.
      _scanDeleter.SetBackSideMeasurementCompleted(false);
      _perfectingController.LoadBackSideOfPerfectingPress(false);
    }

    private void LoadFrontSide()
    {
      _scanDeleter.SetBackSideMeasurementCompleted(false);
      _perfectingController.LoadFrontSideOfPerfectingPress(false);
    }

    /// <summary>
    /// None means nothing is blocking. MeasurePaper covers the paper launcher, which
    /// CloseOpenCMDialogs does not close.
    /// </summary>
    private enum CMDialogStatus
    {
      None,
      FlipAndMeasure,
      Flip,
      MeasurePaper,
      MeasureColorbar
    }
  }
}
