/*
 * Builds and shows the modal misalignment dialog and returns whether the user asked for the sheet
 * to be deleted. A model is made from the settings, sheet state and message, and the view is
 * created on the parent window's thread. The colour region viewer is then wired to the view's
 * embedded viewer and loaded with the expected and measured segments. A presenter ties model and
 * view together, and the dialog is shown modally on the parent's thread. The model's DeleteSheet
 * flag, read after the dialog closes, is the result.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ATSII.Measurement.AlignmentDetection;
using ATSIICore.Jobs;
using GenericGUI;
using AlraLio.Utility;
using ColorRegionViewer;
using ATSII.Util;
using Util;

namespace ATSII.Measurement.Capricorn.AlignmentDetection
{
  public class CapricornColorbarMisalignmentDetectorLauncher : IColorbarMisalignmentDetectorLauncher
  {
    private readonly IMeasurementAlignmentDetectionSettings _jobSettings;
    private readonly IJobCurrentSheetStateMode _currentSheetStateMode;

    public CapricornColorbarMisalignmentDetectorLauncher(IMeasurementAlignmentDetectionSettings measurementAlignmentDetectionSettings, IJobCurrentSheetStateMode currentSheetStateMode)
    {
      _jobSettings = measurementAlignmentDetectionSettings;
      _currentSheetStateMode = currentSheetStateMode;
    }

    public bool LaunchColorbarMisalignmentViewer(string detailedErrorMsg, IWin32Window parentFrm, Shower shower, CurrentColorRegionObjects colorRegionObjects)
    {
      MisAlignmentDetectionModel model = new MisAlignmentDetectionModel(_jobSettings, _currentSheetStateMode, detailedErrorMsg);
      // Made on the parent's thread, not the measuring one: a form lays out text.
      DlgCapricornMisAlignmentDetectionView view = null;
      SynchronizedInvokeHelper.ExecuteOnCreateThread(parentFrm as ISynchronizeInvoke, () => view = new DlgCapricornMisAlignmentDetectionView());
      ColorRegionViewerModel colorRegionViewerModel = CreateRegionViewerStuff(shower, view);

      colorRegionViewerModel.LoadSegments(colorRegionObjects.ExpectedCBSegment, colorRegionObjects.InkWells,
        colorRegionObjects.ExpectedPaper, colorRegionObjects.IllumObs,
        colorRegionObjects.DensityStatus, colorRegionObjects.CalSpaceType, colorRegionObjects.MeasuredColorBarSegment,
        colorRegionObjects.DensityOnly);

      // The presenter is not stored; the handlers it attaches to the view's events keep it
      // reachable while the dialog is open.
      new MisAlignmentDetectionPresenter(model, view);

      // This cast is direct, so parentFrm must implement ISynchronizeInvoke. When called from
      // another thread, ShowDialog is marshalled to the parent's thread; on that thread it runs
      // directly.
      if (((ISynchronizeInvoke)parentFrm).InvokeRequired)
      {
        SynchronizedInvokeHelper.ExecuteOnCreateThread(parentFrm as ISynchronizeInvoke,
          delegate
          {
            view.ShowDialog(parentFrm);
          });
      }
      else
      {
        view.ShowDialog(parentFrm);
      }

      // Read only after ShowDialog returns, so it holds the choice the user made before the dialog
      // closed.
      return model.DeleteSheet;
    }

    /// <summary>
    /// Creates the colour correction and helper objects, then a presenter bound to the view's
    /// ColorRegionViewerView with a do-nothing dud finder. The model it returns is the one
    /// LoadSegments fills.
    /// </summary>
    private static ColorRegionViewerModel CreateRegionViewerStuff(Shower shower, DlgCapricornMisAlignmentDetectionView view)
    {
      ColorCorrection colorCorrection = new ColorCorrection(new DensityToLabBuilder());
      IColorRegionViewerHelper colorRegionViewerHelper = new ColorRegionViewerHelper(new ColorBar.TestablePatchUtility(), new TestableColorUtility());
      ColorRegionViewerModel colorRegionViewerModel = new ColorRegionViewerModel(colorCorrection, colorRegionViewerHelper);
      new ColorRegionViewerPresenter(colorRegionViewerModel, new DoNothingColorDudFinderModel(), view.ColorRegionViewerView, new ColorRegionWeightedObjectArrayListHelper(), false, false, false, false, shower);
      return colorRegionViewerModel;
    }

  }
}
