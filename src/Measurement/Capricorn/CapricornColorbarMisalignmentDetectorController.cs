/*
 * Checks whether the latest color bar measurement looks misaligned and, if so, lets the operator
 * decide whether to throw the sheet away. VerifyAlignmentAndPromptIfNecessary first asks the job
 * settings whether checking is on for the current sheet state, then asks the detector for a
 * status. Any status other than Ok lights the LED error state and turns the status into a
 * localized message. That message goes, with the job's expected color bar, inks, paper and the
 * measured bar, to the launcher's modal viewer. A true answer from the viewer deletes the last
 * sheet and makes the method return false; every other path returns true.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Util;
using ATSIIDisplayHelpers;
using ATSII.Measurement;
using ColorBar;
using ColorRegionViewer;
using ATSII.ContinuousMeasurement;

using AlraLio.ColorEnumerations;
using AlraLio.Utility;

using ATSIICore.Jobs;
using ATSIICore.Sheets;
using ATSIICore.Inks;

using ATSII.Measurement.Capricorn;
using ATSII.Measurement.Capricorn.AlignmentDetection;
using ATSII.ZoneCalculationEngine;
using Util;

namespace ATSII.Measurement.Capricorn
{
  /// <summary>
  /// Holds only injected collaborators and keeps no state of its own between calls, so each
  /// verification reads the current sheet, job settings and zone error handler afresh.
  /// </summary>
  public class CapricornColorbarMisalignmentDetectorController : IColorbarMisalignmentDetectorController
  {
    private readonly IWin32Window parentFrm;
    private readonly IColorbarMisalignmentDetector misalignmentDetector;
    private readonly ICapricornColorbarMisalignmentDetectorLauncher misalignmentDetectorLauncher;
    private readonly IDeleteSheetModel deleteSheetModel;
    private readonly IMeasurementAlignmentDetectionSettings jobDetectionSettings;
    private readonly IJobCurrentSheetStateMode currentSheetStateMode;
    private readonly IJobColorBarInformation jobColorBarInformation;
    private readonly IJobDensityInformation jobDensityInformation;
    private readonly IteratorLoaderController sheetsController;
    private readonly IMeasuredZoneErrorHandler measuredZoneErrorHandler;
    private readonly ILEDController ledController;
    private readonly ICMScanDeleter _cmScanDeleter;
    private readonly GenericGUI.Shower shower;

    public CapricornColorbarMisalignmentDetectorController(
      IWin32Window parentFrm,
      GenericGUI.Shower shower,
      IColorbarMisalignmentDetector misalignmentDetector,
      ICapricornColorbarMisalignmentDetectorLauncher misalignmentDetectorLauncher,
      IDeleteSheetModel deleteSheetModel,
      IMeasurementAlignmentDetectionSettings jobDetectionSettings,
      IJobCurrentSheetStateMode currentSheetStateMode,
      IJobColorBarInformation jobColorBarInformation,
      IJobDensityInformation jobDensityInformation,
      IteratorLoaderController sheetsController,
      IMeasuredZoneErrorHandler measuredZoneErrorHandler,
      ILEDController ledController,
      ICMScanDeleter cmScanDeleter)

    {
      this.parentFrm = parentFrm;
      this.shower = shower;
      this.misalignmentDetector = misalignmentDetector;
      this.misalignmentDetectorLauncher = misalignmentDetectorLauncher;
      this.deleteSheetModel = deleteSheetModel;
      this.jobDetectionSettings = jobDetectionSettings;
      this.jobColorBarInformation = jobColorBarInformation;
      this.currentSheetStateMode = currentSheetStateMode;
      this.jobDensityInformation = jobDensityInformation;
      this.sheetsController = sheetsController;
      this.measuredZoneErrorHandler = measuredZoneErrorHandler;
      this.ledController = ledController;
      this._cmScanDeleter = cmScanDeleter;
    }

    /// <summary>
    /// Returns false only when the operator chose to delete the sheet; a disabled check, an Ok
    /// status or a kept sheet all give true.
    /// </summary>
    public bool VerifyAlignmentAndPromptIfNecessary()
    {
      if (AlignmentCheckEnabled())
      {
        EColorbarAlignmentStatus status = misalignmentDetector.DetectColorbarAlignmentStatus();
        if (status != EColorbarAlignmentStatus.Ok)
        {
          // The error LED stays lit while the dialog is open, and the finally block puts it back
          // to its default state even if building or showing the viewer throws.
          ledController.SetMeasurementErrorState();
          try
          {
            // The expected segment always comes from the front-side color bar definition, and
            // GetMeasuredColorbar supplies the measured bar shown against it.
            if (misalignmentDetectorLauncher.LaunchColorbarMisalignmentViewer(
              GetErrorMessageForStatus(status),
              this.shower,
              parentFrm,
              jobColorBarInformation.GetCurrentSideJobColorBarDefinition(SideEnum.FRONT).ColorBarSegment,
              jobColorBarInformation.JobInkWells,
              jobColorBarInformation.CurrentSideJobPaper,
              jobColorBarInformation.JobIllumObs,
              jobColorBarInformation.JobDensityStatus,
              GetMeasuredColorbar(),
              jobDensityInformation.DensityOnlyJob))
            {
              // user has decided for us to delete the sheet (there's a manual reading error)
              deleteSheetModel.DeleteLastSheet();

              //Check if the sheet is back side and CM mode is enabled
              if (_cmScanDeleter.IsCMModeAllowed() && !_cmScanDeleter.IsSheetFront())
              {
                // In CM mode a back-side sheet also has a stored back-side measurement, which is
                // removed here before the back side is marked as completed.
                _cmScanDeleter.DeleteBackSideMeasurement();
                _cmScanDeleter.SetBackSideMeasurementCompleted(true); 
              }
              return false;
            }
          }
          finally
          {
            ledController.SetDefaultState();
          }
        }
      }
      return true;
    }
    /// <summary>
    /// Uses the first zone segment of the current sheet. When the loader's current element is null
    /// or not a Sheet, an empty MeasuredColorBarSegment is passed so the viewer still gets a
    /// non-null segment.
    /// </summary>
    private IMeasuredColorBarSegment GetMeasuredColorbar()
    {
      Sheet currentSheet = sheetsController.GetCurrentElement() as Sheet;
      if (currentSheet != null)
      {
        return currentSheet.GetAllZones()[0];
      }
      else
      {
        return new MeasuredColorBarSegment();
      }
    }

    /// <summary>
    /// Any sheet state other than CS_MakeReady falls through to the production flag. The dialog's
    /// model can clear either flag, which switches this check off for later sheets in that same
    /// state.
    /// </summary>
    private bool AlignmentCheckEnabled()
    {
      if (currentSheetStateMode.CurrentSheetStateMode == ESheetState.CS_MakeReady)
      {
        return jobDetectionSettings.VerifyAlignmentInMakeReadyMode;
      }
      else
      {
        return jobDetectionSettings.VerifyAlignmentInProductionMode;
      }
    }

    /// <summary>
    /// Maps each status to a localized message, passing the English sentence as the lookup string.
    /// The PreviousScan names describe the earlier scan, so PreviousScanDarker means this scan is
    /// lighter, and the message says so.
    /// </summary>
    private string GetErrorMessageForStatus(EColorbarAlignmentStatus status)
    {
      switch (status)
      {
        case EColorbarAlignmentStatus.DarkerThanTarget:
          return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("This color bar measurement appears to have densities much darker than the target densities.");
        case EColorbarAlignmentStatus.LeadingProblem:
          return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Patches on the leading edge of the color bar appear to be printed lighter than patches on the trailing edge of the color bar.");
        case EColorbarAlignmentStatus.LighterThanTarget:
          return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("This color bar measurement appears to have densities much lighter than the target densities.");
        case EColorbarAlignmentStatus.NumberZonesChanged:
          // Example: previous zones 3 and 22 with current zones 5 and 22 give "...were zones 3
          // through 22. This measurement resulted in zones 5 through 22." The four values are read
          // from the error handler when the message is built.
          return String.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString(
            "This color bar measurement returned a different set of printed zones than the original measurement.  "
            + "The previous measurement's printed zones were zones {0} through {1}.  "
            + "This measurement resulted in zones {2} through {3}."),
                measuredZoneErrorHandler.PreviousMinPrintedZone, measuredZoneErrorHandler.PreviousMaxPrintedZone,
                measuredZoneErrorHandler.CurrentMinPrintedZone, measuredZoneErrorHandler.CurrentMaxPrintedZone);
        // VerifyAlignmentAndPromptIfNecessary only calls this for statuses other than Ok, so this
        // case only keeps the mapping complete.
        case EColorbarAlignmentStatus.Ok:
          return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Color bar appears to be properly aligned.");
        case EColorbarAlignmentStatus.PreviousScanDarker:
          return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("This color bar measurement appears to be much lighter than the previous scan.");
        case EColorbarAlignmentStatus.PreviousScanLighter:
          return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("This color bar measurement appears to be much darker than the previous scan.");
        case EColorbarAlignmentStatus.TooManyDuds:
          return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("There were a large number of dud patches.");
        case EColorbarAlignmentStatus.TrailingProblem:
          return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Patches on the trailing edge of the color bar appear to be printed lighter than patches on the leading edge of the color bar.");
        // Any status without its own case gets a generic message instead of an exception.
        default:
          return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Unknown reason.");
      }
    }
  }
}
