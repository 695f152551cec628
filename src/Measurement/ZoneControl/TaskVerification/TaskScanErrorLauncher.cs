/*
 * Asks the user whether to keep a failed scan, both in a modal dialog and, unless auto-scan is on,
 * on the instrument at the same time. The instrument prompt blocks on its own thread and closes
 * the dialog once it returns. The dialog blocks the caller on the parent's thread. Whichever side
 * answers first wins, because SetKeepScanResponse records only the first answer after each Display
 * call clears the latch. After the dialog closes, the instrument prompt is closed and the recorded
 * answer is returned.
 */
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using ATSII.Measurement.AlignmentDetection;
using ATSIICore;
using ATSIICore.Jobs;
using ColorRegionViewer;
using GenericGUI;
using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.Utility.Threading;

namespace ATSII.Measurement.ZoneControl.TaskVerification
{
    internal class TaskScanErrorLauncher : IBasicScanErrorLauncher
    {
        private readonly IDeviceMessagePrompter _deviceMessagePrompter;
        private readonly ITaskScanErrorDetectionSettings _detectionSettings;
        private readonly IJobCurrentSheetStateMode _currentSheetStateMode;
        /// <summary>
        /// True once an answer has been recorded for the current prompt; each Display call clears
        /// it first.
        /// </summary>
        private bool _keepSheetResponseSet;
        private bool _keepScanResponse;
        /// <summary>
        /// Guards the latch and the answer, which both the device thread and the calling thread
        /// write.
        /// </summary>
        private readonly object _lockObject = new object();

        public TaskScanErrorLauncher(IDeviceMessagePrompter deviceMessagePrompter, ITaskScanErrorDetectionSettings detectionSettings, IJobCurrentSheetStateMode currentSheetStateMode)
        {
            _deviceMessagePrompter = deviceMessagePrompter;
            _detectionSettings = detectionSettings;
            _currentSheetStateMode = currentSheetStateMode;
        }

        /// <summary>
        /// Builds a launcher with only a device prompter, leaving the detection settings and
        /// sheet-state fields null; DisplayBasicScanError does not read them.
        /// </summary>
        public static IBasicScanErrorLauncher CreateBasicScanErrorLauncher(IDeviceMessagePrompter deviceMessagePrompter)
        {
            return new TaskScanErrorLauncher(deviceMessagePrompter);
        }

        private TaskScanErrorLauncher(IDeviceMessagePrompter deviceMessagePrompter)
        {
            _deviceMessagePrompter = deviceMessagePrompter;
        }
        
        public bool DisplayTaskScanError(string errorMessage, IWin32Window parentFrm, Shower shower,
            CurrentColorRegionObjects colorRegionObjects)
        {
            _keepSheetResponseSet = false;
            
            var model = new TaskScanErrorDetectedModel(_detectionSettings, _currentSheetStateMode, errorMessage);
            // Made on the parent's thread, not the measuring one: a form lays out text.
            DlgTaskScanErrorDetectedView view = null;
            SynchronizedInvokeHelper.ExecuteOnCreateThread(parentFrm as ISynchronizeInvoke, () => view = new DlgTaskScanErrorDetectedView());

            // The region viewer presenter is bound to the dialog's viewer before the expected and
            // measured segments are loaded into its model.
            var regionModel = CreateRegionViewerStuff(shower, view);
            regionModel.LoadSegments(colorRegionObjects.ExpectedCBSegment, colorRegionObjects.InkWells,colorRegionObjects.ExpectedPaper,
                colorRegionObjects.IllumObs, colorRegionObjects.DensityStatus, colorRegionObjects.CalSpaceType,
                colorRegionObjects.MeasuredColorBarSegment, colorRegionObjects.DensityOnly);
            // The presenter is built only to bind model and view, so its reference is not kept.
            new TaskScanErrorDetectedPresenter(model, view);

            // In auto-scan mode only the software dialog asks the question.
            if (!ATSIIAppsHelper.IsAutoScan())
            {
                DisplayMessageOnDeviceAsync(errorMessage,
                    ResourceBundlePressTool.GetResourceBundlePressTool().GetString("KeepScanPrompt"),
                    view);
            }

            // Blocks until the dialog closes, either by the user or by the device thread calling
            // CloseDialogSafely.
            DisplayMessageInSoftwareSync(parentFrm, view);
            // Ignored if the device answered first; otherwise the scan is kept unless the dialog
            // chose DeleteScan.
            SetKeepScanResponse(!model.DeleteScan);
            
            // Runs even when the device already answered or was never prompted.
            HideMessageOnDevice();

            return _keepScanResponse;
        }

        public bool DisplayBasicScanError(string errorMessage, string detailedMessage, IWin32Window parentFrm)
        {
            _keepSheetResponseSet = false;

            BasicScanErrorDetectedModel model;
            // The dialog prefers the detailed message, while the device still gets the short
            // errorMessage.
            if (!string.IsNullOrEmpty(detailedMessage))
            {
                model = new BasicScanErrorDetectedModel(detailedMessage);
            }
            else
            {
                model = new BasicScanErrorDetectedModel(errorMessage);
            }

            var view = new DlgBasicScanErrorDetectedView();
            new BasicScanErrorDetectedPresenter(model, view);

            if (!ATSIIAppsHelper.IsAutoScan())
            {
                DisplayMessageOnDeviceAsync(errorMessage,
                    ResourceBundlePressTool.GetResourceBundlePressTool().GetString("TryAgainPrompt"), view);
            }

            DisplayMessageInSoftwareSync(parentFrm, view);
            // Here the answer is whether to scan again, as chosen in the dialog.
            SetKeepScanResponse(model.ScanAgain);

            HideMessageOnDevice();

            return _keepScanResponse;
        }

        private void DisplayMessageOnDeviceAsync(string errorMessage, string question,
            IBasicScanErrorDetectedView view)
        {
            // The device prompt blocks while it waits, so it runs on a new thread that uses the
            // current application culture.
            ThreadUtilityLocalCulture.CreateAndStartThread(delegate
            {
                DisplayMessageOnDevice(errorMessage, question, view);
            }, "Poll for Device Scan Error response Thread",CultureManager.Culture);
        }

        private void DisplayMessageOnDevice(string errorMessage, string questionPrompt,
            IBasicScanErrorDetectedView view)
        {
            var decision =
                _deviceMessagePrompter.DisplayTaskListError(errorMessage,questionPrompt);

            _deviceMessagePrompter.ClearCustomMessage();

            // Cancel, Idle or Error leave the latch open, so the dialog's answer decides.
            if (decision == CustomPromptDecisionStatus.Yes || decision == CustomPromptDecisionStatus.No)
            {
                SetKeepScanResponse(decision == CustomPromptDecisionStatus.Yes);
            }

            // Closing the dialog unblocks DisplayMessageInSoftwareSync whatever the device
            // returned.
            if (view != null)
            {
                view.CloseDialogSafely();
            }
        }

        private static void DisplayMessageInSoftwareSync(IWin32Window parentFrm, IBasicScanErrorDetectedView view)
        {
            // parentFrm must also implement ISynchronizeInvoke or this cast throws. When the call
            // is made off the window's thread, the dialog is shown on the thread that created the
            // window.
            if (((ISynchronizeInvoke) parentFrm).InvokeRequired)
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(parentFrm as ISynchronizeInvoke, delegate
                {
                    view.ShowDialog(parentFrm);
                });
            }
            else
            {
                view.ShowDialog(parentFrm);
            }
        }

        private void SetKeepScanResponse(bool keepScan)
        {
            // The lock keeps the check and the set together, so the device thread and the caller
            // cannot both record an answer.
            lock (_lockObject)
            {
                if (!_keepSheetResponseSet)
                {
                    _keepSheetResponseSet = true;
                    _keepScanResponse = keepScan;
                }
            }
        }

        private void HideMessageOnDevice()
        {
            _deviceMessagePrompter.CloseTaskListErrorPrompt();
        }

        /// <summary>
        /// Returns the model so the caller can load the expected and measured segments into the
        /// viewer shown in the dialog.
        /// </summary>
        private static ColorRegionViewerModel CreateRegionViewerStuff(Shower shower, ITaskScanErrorDetectedView view)
        {
            var colorCurve = new ColorRegionViewer.ColorCorrection(new ColorRegionViewer.DensityToLabBuilder());
            IColorRegionViewerHelper colorRegionHelper= new ColorRegionViewer.ColorRegionViewerHelper(new ColorBar.TestablePatchUtility(), new Util.TestableColorUtility());

            var regionModel = new ColorRegionViewer.ColorRegionViewerModel(colorCurve, colorRegionHelper);
            new ColorRegionViewer.ColorRegionViewerPresenter(regionModel,
                new ColorRegionViewer.DoNothingColorDudFinderModel(),
                view.ColorRegionViewerView, new ColorRegionViewer.ColorRegionWeightedObjectArrayListHelper(),
                false, false, false, false,
                shower);

            return regionModel;
        }
        
    }
}
