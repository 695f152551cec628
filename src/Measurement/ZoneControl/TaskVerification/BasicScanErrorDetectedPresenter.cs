/*
 * Connects the scan-error model to its dialog. The constructor first pushes the error text into
 * the view and then subscribes to the view's events, so the message is in place before any event
 * can fire. Keep sets ScanAgain to true, while Delete and the close button set it to false, and
 * each answer closes the dialog through CloseDialogSafely.
 */
namespace ATSII.Measurement.ZoneControl.TaskVerification
{
    internal class BasicScanErrorDetectedPresenter
    {
        private readonly BasicScanErrorDetectedModel _model;
        private readonly DlgBasicScanErrorDetectedView _view;

        public BasicScanErrorDetectedPresenter(BasicScanErrorDetectedModel model, DlgBasicScanErrorDetectedView view)
        {
            _model = model;
            _view = view;

            InitView();
            AttachListeners();
        }
        
        private void AttachListeners()
        {
            _view.DeleteSheetEvent += OnDeleteScanEvent;
            _view.KeepSheetEvent += OnKeepScanEvent;
            _view.CloseEvent += OnViewCloseEvent;
        }

        /// <summary>
        /// Keeping the sheet is recorded as ScanAgain = true.
        /// </summary>
        private void OnKeepScanEvent()
        {
            UpdateModelAndClose(true);
        }

        private void OnDeleteScanEvent()
        {
            UpdateModelAndClose(false);
        }

        private void UpdateModelAndClose(bool scanAgain)
        {
            _model.ScanAgain = scanAgain;
            _view.CloseDialogSafely();
        }

        /// <summary>
        /// Dismissing the dialog with the close button gives the same result as Delete.
        /// </summary>
        private void OnViewCloseEvent()
        {
            _model.ScanAgain = false;
            _view.CloseDialogSafely();
        }
        
        private void InitView()
        {
            _view.DetailedErrorMessage = _model.GetDetailedErrorMessage();
        }
    }
}
