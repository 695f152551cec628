/*
 * Backs the misalignment dialog: it carries the message to display, records whether the operator
 * chose to delete the sheet, and reads and writes the job's alignment-check setting for the
 * current sheet state. The presenter writes DeleteSheet and DisableDetection, and the launcher
 * reads DeleteSheet once the dialog is done.
 */
using System.Text;
using ATSII.Measurement.Capricorn;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using Util;
namespace ATSII.Measurement.Capricorn
{
  public class CapricornMisAlignmentDetectionModel : ICapricornMisAlignmentDetectionModel
  {
    readonly IMeasurementAlignmentDetectionSettings jobSettings;
    readonly IJobCurrentSheetStateMode currentSheetStateMode;
    readonly string detailedMsg;
    private bool deleteSheet;

    public CapricornMisAlignmentDetectionModel(
      IMeasurementAlignmentDetectionSettings jobSettings,
      IJobCurrentSheetStateMode currentSheetStateMode,
      string detailedMsg)
    {
      this.jobSettings = jobSettings;
      this.currentSheetStateMode = currentSheetStateMode;
      this.detailedMsg = detailedMsg;
      this.deleteSheet = false;
    }

    public string GetDetailedErrorMessage()
    {
      return this.detailedMsg;
    }

    public bool DeleteSheet
    {
      get
      {
        return deleteSheet;
      }
      set
      {
        deleteSheet = value;
      }
    }

    /// <summary>
    /// The inverse of the job's verify flag for the current state, and setting it writes straight
    /// to the job settings. In MakeReady, setting true clears VerifyAlignmentInMakeReadyMode and
    /// leaves the production flag as it was, so the controller then skips checks for later
    /// MakeReady sheets.
    /// </summary>
    public bool DisableDetection
    {
      get
      {
        if (currentSheetStateMode.CurrentSheetStateMode == ESheetState.CS_MakeReady)
        {
          return !jobSettings.VerifyAlignmentInMakeReadyMode;
        }
        else
        {
          return !jobSettings.VerifyAlignmentInProductionMode;
        }
      }

      set
      {
        if (currentSheetStateMode.CurrentSheetStateMode == ESheetState.CS_MakeReady)
        {
          jobSettings.VerifyAlignmentInMakeReadyMode = !value;
        }
        else
        {
          jobSettings.VerifyAlignmentInProductionMode = !value;
        }
      }
    }

    public string GetDisableMisAlignmentDetectionMessage()
    {
      if (currentSheetStateMode.CurrentSheetStateMode == ESheetState.CS_MakeReady)
      {
        return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Don't warn me again while in MakeReady mode for this job.");
      }
      
      return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Don't warn me again for this job.");
      
    }


  }
}
