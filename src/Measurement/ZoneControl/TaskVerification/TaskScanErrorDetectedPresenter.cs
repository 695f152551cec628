/*
 * Connects the scan error model to its dialog view. On construction it fills the view's message
 * texts from the model and subscribes to the view's events. Keep and Delete record the choice and
 * the checkbox state in the model. Close or Cancel records only "don't delete". Every path ends by
 * asking the view to close itself.
 */
namespace ATSII.Measurement.ZoneControl.TaskVerification
{
    internal class TaskScanErrorDetectedPresenter
    {
        private readonly TaskScanErrorDetectedModel _model;
        private readonly ITaskScanErrorDetectedView _view;

        public TaskScanErrorDetectedPresenter(TaskScanErrorDetectedModel model, ITaskScanErrorDetectedView view)
        {
            _model = model;
            _view = view;

            // The texts are pushed before the listeners are attached, so nothing the view raises
            // can reach the handlers before the dialog is filled.
            InitView();
            AttachListeners();
        }

        private void AttachListeners()
        {
            _view.DeleteSheetEvent += OnDeleteScanEvent;
            _view.KeepSheetEvent += OnKeepScanEvent;
            _view.DisableErrorDetectionEvent += OnDisableErrorDetectionEvent;
            _view.CloseEvent += OnViewCloseEvent;
        }

        private void OnViewCloseEvent()
        {
            // Dismissing via Close/Cancel keeps the scan and leaves the detection settings
            // untouched, whatever the checkbox shows.
            _model.DeleteScan = false;
            _view.CloseDialogSafely();
        }

        /// <summary>
        /// The checkbox is copied into the model here, so the preference is saved only when the
        /// user picks Keep or Delete.
        /// </summary>
        private void UpdateModelAndClose(bool deleteScan)
        {
            _model.DeleteScan = deleteScan;
            _model.DisableDetection = _view.DisableErrorDetectionChecked;
            _view.CloseDialogSafely();
        }

        private void OnDisableErrorDetectionEvent()
        {
            _view.DisableErrorDetectionChecked = !_view.DisableErrorDetectionChecked;
        }

        private void OnKeepScanEvent()
        {
            UpdateModelAndClose(false);
        }

        private void OnDeleteScanEvent()
        {
            UpdateModelAndClose(true);
        }

        private void InitView()
        {
            _view.DetailedErrorMessage = _model.GetDetailedErrorMessage();
            _view.DisableErrorDetectionMessage = _model.GetDisableMisAlignmentDetectionMessage();
        }
    }
}
