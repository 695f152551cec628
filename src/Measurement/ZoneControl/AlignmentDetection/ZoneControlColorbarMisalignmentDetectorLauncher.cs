/*
 * Shows the misalignment dialog modally for one detected problem and reports whether the user
 * chose to delete the sheet. A model is built from the job settings, the sheet mode and the
 * message. A fresh view and a color region viewer loaded with the expected and measured bar are
 * then wired together through presenters. After the dialog is shown, the model's DeleteSheet flag
 * is returned.
 */
using System.Windows.Forms;
using ATSII.Measurement.AlignmentDetection;
using ATSIICore.Jobs;
using ColorRegionViewer;
using GenericGUI;
using AlraLio.UI;
using AlraLio.UI.TigerStudio;
using AlraLio.Utility;

namespace ATSII.Measurement.ZoneControl.AlignmentDetection
{
    public class ZoneControlColorbarMisalignmentDetectorLauncher
    {
        private readonly IMeasurementAlignmentDetectionSettings _jobSettings;
        private readonly IJobCurrentSheetStateMode _currentSheetStateMode;

        public ZoneControlColorbarMisalignmentDetectorLauncher(IMeasurementAlignmentDetectionSettings jobSettings, 
            IJobCurrentSheetStateMode currentSheetStateMode)
        {
            _jobSettings = jobSettings;
            _currentSheetStateMode = currentSheetStateMode;
        }


        /// <summary>
        /// The return value is whatever DeleteSheet holds on the model once the show call returns;
        /// true means the caller should discard the sheet.
        /// </summary>
        public bool LaunchColorbarMisalignmentViewer(string detailedErrorMsg, IWin32Window parentFrm, Shower shower, CurrentColorRegionObjects colorRegion)
        {
         
            MisAlignmentDetectionModel model = new MisAlignmentDetectionModel(_jobSettings, _currentSheetStateMode, detailedErrorMsg);
            var view = new DlgZoneControlMisAlignmentDetectionView();
            // The viewer model is bound to the view's region panel here, before segments are
            // loaded into it.
            var regionViewerModel = CreateRegionViewerStuff(shower, view);
            regionViewerModel.LoadSegments(colorRegion.ExpectedCBSegment, colorRegion.InkWells, colorRegion.ExpectedPaper, 
				colorRegion.IllumObs, colorRegion.DensityStatus, colorRegion.CalSpaceType, colorRegion.MeasuredColorBarSegment, colorRegion.DensityOnly);

            // The presenter is not stored; the outcome is read back through the model instead.
            new MisAlignmentDetectionPresenter(model, view);
            
            // Must use this method because we are not coming from the UI thread
            if (((System.ComponentModel.ISynchronizeInvoke)parentFrm).InvokeRequired)
            {      
                SynchronizedInvokeHelper.ExecuteOnCreateThread(parentFrm as System.ComponentModel.ISynchronizeInvoke, delegate
                {
                    view.ShowDialog(parentFrm);
                });
            }
            else
            {
                view.ShowDialog(parentFrm);
            }
            return model.DeleteSheet;
        }

		/// <summary>
		/// Builds the color-correction and helper chain the region viewer needs, attaches a
		/// presenter to the view's panel with a dud finder that does nothing, and hands back the
		/// model for loading.
		/// </summary>
		private static ColorRegionViewerModel CreateRegionViewerStuff(Shower shower, DlgZoneControlMisAlignmentDetectionView view)
		{
			IColorCorrection iColorCorrection = new ColorCorrection(new DensityToLabBuilder());
			IColorRegionViewerHelper colorRegionViewerHelper = new ColorRegionViewerHelper(new ColorBar.TestablePatchUtility(), new Util.TestableColorUtility());
			ColorRegionViewerModel colorRegionViewerModel = new ColorRegionViewerModel(iColorCorrection, colorRegionViewerHelper);
			new ColorRegionViewerPresenter(colorRegionViewerModel, new DoNothingColorDudFinderModel(), view.ColorRegionViewerView,
                new ColorRegionWeightedObjectArrayListHelper(), false, false, false, false, shower);
			return colorRegionViewerModel;
		}
    }
}
