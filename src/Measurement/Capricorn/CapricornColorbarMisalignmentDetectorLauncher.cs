/*
 * Builds and shows the modal misalignment dialog and reports whether the operator asked to delete
 * the sheet. LaunchColorbarMisalignmentViewer wires a fresh model, view and presenter for the
 * dialog. It also sets up a color region viewer that loads the expected and measured color bar
 * segments. It then shows the dialog on the parent's UI thread and reads the delete choice back
 * from the model.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.Inks;
using ATSII.Measurement.Capricorn;
using ColorRegionViewer;
using AlraLio.ColorEnumerations;
using AlraLio.Localization;
using AlraLio.Utility;
using ColorBar;
using Util;

namespace ATSII.Measurement.Capricorn
{
  public class CapricornColorbarMisalignmentDetectorLauncher : ICapricornColorbarMisalignmentDetectorLauncher
  {
    private readonly IMeasurementAlignmentDetectionSettings jobSettings;
    private readonly IJobCurrentSheetStateMode currentSheetStateMode;

    public CapricornColorbarMisalignmentDetectorLauncher(
        IMeasurementAlignmentDetectionSettings measurementAlignmentDetectionSettings,
        IJobCurrentSheetStateMode currentSheetStateMode)
    {
      jobSettings = measurementAlignmentDetectionSettings;
      this.currentSheetStateMode = currentSheetStateMode;
    }    

    public bool LaunchColorbarMisalignmentViewer(string detailedErrorMsg, GenericGUI.Shower shower, IWin32Window parentFrm, IColorBarSegment expectedCBSegment, InkWellsInterface inkWells, ColorData expectedPaper, EIllumObs illumObs, EDensityStatus densityStatus, IMeasuredColorBarSegment measuredColorBarSegment, bool densityOnly)
    {
      // A new model per launch starts with DeleteSheet false, so closing the dialog without
      // pressing delete gives false.
      ICapricornMisAlignmentDetectionModel dlgModel = new CapricornMisAlignmentDetectionModel(jobSettings, currentSheetStateMode, detailedErrorMsg);
      DlgCapricornMisAlignmentDetectionView dialog = new DlgCapricornMisAlignmentDetectionView();
      
      //Set up the color regions
      IColorCorrection correction = new ColorCorrection(new DensityToLabBuilder());
      IColorRegionViewerHelper helper = new
               ColorRegionViewerHelper(new TestablePatchUtility(), new TestableColorUtility());
      ColorRegionViewerModel modelColorRegion = new ColorRegionViewerModel(correction, helper);
      new ColorRegionViewerPresenter(modelColorRegion,
       new DoNothingColorDudFinderModel(),
       dialog.ColorRegionViewerView,
        new ColorRegionWeightedObjectArrayListHelper(),
        false,
        false,
        false,
        false, shower);
      modelColorRegion.LoadSegments(expectedCBSegment, inkWells, expectedPaper, illumObs, densityStatus, measuredColorBarSegment, densityOnly);


      // The presenter is not kept in a variable; the handlers it subscribes to the dialog's events
      // keep it reachable while the dialog is shown.
      new CapricornMisAlignmentDetectionPresenter(dlgModel, dialog);


      // parentFrm must implement ISynchronizeInvoke, as WinForms controls do; when this runs off
      // the parent's thread, the dialog is shown through the thread that created it.
      if (((ISynchronizeInvoke)parentFrm).InvokeRequired)
      {
        SynchronizedInvokeHelper.ExecuteOnCreateThread(parentFrm as ISynchronizeInvoke, delegate { dialog.ShowDialog(parentFrm); });
      }
      else
      {
        dialog.ShowDialog(parentFrm);
      }
     
      return dlgModel.DeleteSheet;
    }

  }
}
