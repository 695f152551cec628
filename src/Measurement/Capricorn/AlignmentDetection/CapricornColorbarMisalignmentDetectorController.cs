/*
 * Decides whether the current sheet's colour bar is aligned and, if it is not, lets the user
 * choose whether to drop that sheet. VerifyAlignmentAndPromptIfNecessary first checks the setting
 * that matches the current sheet state, then asks the detector for a status. On any status other
 * than Ok it switches the LEDs to an error state and builds a message and the colour region
 * objects. It then shows the viewer through the launcher, deleting the last sheet, and in some
 * back-side cases the back-side scan, when the user asks. The LEDs are reset in a finally block on
 * every path out of the prompt.
 */
using System.Windows.Forms;
using ATSII.Measurement.AlignmentDetection;
using ATSII.ZoneCalculationEngine;
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using ColorBar;
using GenericGUI;
using ATSII.ContinuousMeasurement;
using ATSII.Sheets;

namespace ATSII.Measurement.Capricorn.AlignmentDetection
{
  public class CapricornColorbarMisalignmentDetectorController : IColorbarMisalignmentDetectorController
  {
    private readonly IWin32Window _parentFrm;
    private readonly Shower _shower;
    private readonly IColorbarMisalignmentDetector _misalignmentDetector;
    private readonly IColorbarMisalignmentDetectorLauncher _misalignmentDetectorLauncher;
    private readonly IDeleteSheetModel _deleteSheetModel;
    private readonly IMeasurementAlignmentDetectionSettings _jobDetectionSettings;
    private readonly IJobCurrentSheetStateMode _currentSheetStateMode;
    private readonly IJobColorBarInformation _jobColorBarInformation;
    private readonly IJobDensityInformation _jobDensityInformation;
    private readonly IteratorLoaderController _sheetsController;
    private readonly IMeasuredZoneErrorHandler _measuredZoneErrorHandler;
    private readonly ILEDController _ledController;
    private readonly ICMScanDeleter _cmScanDeleter;

    public CapricornColorbarMisalignmentDetectorController(IWin32Window parentFrm, Shower shower, IColorbarMisalignmentDetector misalignmentDetector, IColorbarMisalignmentDetectorLauncher misalignmentDetectorLauncher, IDeleteSheetModel deleteSheetModel, IMeasurementAlignmentDetectionSettings jobDetectionSettings, IJobCurrentSheetStateMode currentSheetStateMode, IJobColorBarInformation jobColorBarInformation, IJobDensityInformation jobDensityInformation, IteratorLoaderController sheetsController, IMeasuredZoneErrorHandler measuredZoneErrorHandler, ILEDController ledController, ICMScanDeleter cmScanDeleter)
    {
      _parentFrm = parentFrm;
      _shower = shower;
      _misalignmentDetector = misalignmentDetector;
      _misalignmentDetectorLauncher = misalignmentDetectorLauncher;
      _deleteSheetModel = deleteSheetModel;
      _jobDetectionSettings = jobDetectionSettings;
      _jobColorBarInformation = jobColorBarInformation;
      _currentSheetStateMode = currentSheetStateMode;
      _jobDensityInformation = jobDensityInformation;
      _sheetsController = sheetsController;
      _measuredZoneErrorHandler = measuredZoneErrorHandler;
      _ledController = ledController;
      _cmScanDeleter = cmScanDeleter;
    }

    /// <summary>
    /// Returns false only when the check ran, the status was not Ok and the viewer reported that
    /// the sheet should be deleted. A disabled check, an Ok status or a kept sheet all return true.
    /// </summary>
    public bool VerifyAlignmentAndPromptIfNecessary()
    {
      if (AlignmentCheckEnabled())
      {
        EColorbarAlignmentStatus alignmentStatus = _misalignmentDetector.DetectColorbarAlignmentStatus();
        if (alignmentStatus != EColorbarAlignmentStatus.Ok)
        {
          _ledController.SetMeasurementErrorState();
          // The early return false below still passes through finally, so the LEDs return to
          // default whether the user deletes, keeps, or the viewer throws.
          try
          {
          string detailedErrorMsg = AlignmentStatusMessages.GetErrorMessageForStatus(alignmentStatus, _measuredZoneErrorHandler);

          CurrentColorRegionObjects objects = new CurrentColorRegionObjects(_jobColorBarInformation, GetMeasuredColorbar(), _jobDensityInformation.DensityOnlyJob);
          if (_misalignmentDetectorLauncher.LaunchColorbarMisalignmentViewer(detailedErrorMsg, _parentFrm, _shower, objects))
          {
            _deleteSheetModel.DeleteLastSheet();
            // The back-side scan is removed only when CM mode is allowed and the current sheet is
            // not the front. In that case the measurement is deleted first and the completed flag
            // is set to true afterwards.
            if (_cmScanDeleter.IsCMModeAllowed() && !_cmScanDeleter.IsSheetFront())
            {
              _cmScanDeleter.DeleteBackSideMeasurement();
              _cmScanDeleter.SetBackSideMeasurementCompleted(true);
            }

            return false;
          }
          }
          finally
          {
            _ledController.SetDefaultState();
          }

        }
      }

      return true;
    }

    /// <summary>
    /// Uses the first zone of the current element when that element is a Sheet, so such a sheet
    /// must hold at least one zone. Otherwise an empty MeasuredColorBarSegment is passed, so the
    /// viewer still receives a segment.
    /// </summary>
    private IMeasuredColorBarSegment GetMeasuredColorbar()
    {
      Sheet sheet = _sheetsController.GetCurrentElement() as Sheet;
      if(sheet != null)
        return sheet.GetAllZones()[0];

      return new MeasuredColorBarSegment();
    }

    /// <summary>
    /// Only MakeReady reads the make-ready setting. Every other sheet state falls through to the
    /// production setting.
    /// </summary>
    private bool AlignmentCheckEnabled()
    {
      if (_currentSheetStateMode.CurrentSheetStateMode == ESheetState.MakeReady)
      {
        return _jobDetectionSettings.VerifyAlignmentInMakeReadyMode;
      }
      else
      {
        return _jobDetectionSettings.VerifyAlignmentInProductionMode;
      }

    }
  }
}
