using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ATSII.Measurement.ZoneControl.TaskVerification;
using GenericGUI;

namespace ATSII.Measurement.ZoneControl.ZoneDetection
{
    /// <summary>
    /// The measure sheet processor's side of the measurement in progress dialog: it shows and
    /// closes the dialog, keeps the selected segment (task) and reads the starting zones and
    /// vertical alignments the operator has set. The dialog's cancel and accept requests go to the
    /// handlers given at construction.
    /// </summary>
    internal class ZoneControlScanViewHandler
    {
        private readonly DlgMeasurementInProgress _dialog;
        private readonly Form _appWindow;
        private readonly Shower _shower;
        private readonly IBasicScanErrorLauncher _scanErrorLauncher;

        /// <summary>
        /// The processor's copy of the selected segment; the dialog's own selection is read into
        /// it only by UpdateSelectedSegmentFromDialog (after a click on a colour bar).
        /// </summary>
        private int _selectedSegmentIndex;

        public ZoneControlScanViewHandler(DlgMeasurementInProgress dialog, Form appWindow, Shower shower,
                                          Action cancelMeasurementRequested, Action acceptMeasurementRequested,
                                          IBasicScanErrorLauncher scanErrorLauncher)
        {
            _dialog = dialog;
            _appWindow = appWindow;
            _shower = shower;
            _scanErrorLauncher = scanErrorLauncher;
            _selectedSegmentIndex = 0;

            _dialog.CancelMeasurementRequestedEvent += cancelMeasurementRequested;
            _dialog.AcceptMeasurementRequestedEvent += acceptMeasurementRequested;
        }

        public int SelectedSegmentIndex
        {
            get { return _selectedSegmentIndex; }
        }

        public void SetSelectedSegmentIndex(int segmentIndex)
        {
            _selectedSegmentIndex = segmentIndex;
            _dialog.SelectedSegment = segmentIndex;
        }

        public void UpdateSelectedSegmentFromDialog()
        {
            _selectedSegmentIndex = _dialog.SelectedSegment;
        }

        /// <summary>
        /// Runs on its own thread and blocks it until the dialog closes; the dialog is shown
        /// modally over the application window on the window's thread.
        /// </summary>
        public void LaunchMeasurementInProgressDialog()
        {
            _appWindow.Invoke(new MethodInvoker(() => _dialog.ShowDialog(_appWindow)));
        }

        public bool IsDialogVisible()
        {
            return !_dialog.IsDisposed && _dialog.Visible;
        }

        public void CloseScanDialog()
        {
            _dialog.CloseDialog();
        }

        public IList<float> GetStartingZones()
        {
            return _dialog.GetStartingZones();
        }

        public IList<bool> GetVerticalAlignments()
        {
            return _dialog.GetVerticalAlignments();
        }

        public void ScanCompleteForSelectedSegment()
        {
            _dialog.OnScanCompleteForSelectedSegment();
        }

        public void ClearScanCompleteStatusForSelectedSegment()
        {
            _dialog.ClearScanCompleteStatusForActiveTask();
        }

        /// <summary>
        /// True when the operator confirms that the tasks scanned so far are to be dropped.
        /// </summary>
        public bool PromptConfirmCancel()
        {
            return _shower.PopupYesNoMessageBox(GetString("ConfirmCancelTasks"), GetString("ConfirmCancelTasksTitle"));
        }

        /// <summary>
        /// Shows a scan error over the dialog; true when the operator wants to scan the task again.
        /// </summary>
        public bool PromptError(string error, string detailedError)
        {
            return _scanErrorLauncher.DisplayBasicScanError(error, detailedError, _dialog);
        }

        private static string GetString(string key)
        {
            return ResourceBundlePressTool.GetResourceBundlePressTool().GetString(key);
        }
    }
}
