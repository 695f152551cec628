/*
 * Wires the misalignment dialog view to its model. On construction it fills the view's messages
 * from the model and then subscribes to the view's events. Delete and Keep copy the choice and the
 * checkbox state into the model before closing. A plain close forces DeleteSheet to false and
 * leaves the detection setting unchanged.
 */
namespace ATSII.Measurement.AlignmentDetection
{
    public class MisAlignmentDetectionPresenter
    {
        private readonly IMisAlignmentDetectionModel _model;
        private readonly IMisAlignmentDetectionView _view;

        public MisAlignmentDetectionPresenter(IMisAlignmentDetectionModel model, IMisAlignmentDetectionView view)
        {
            _model = model;
            _view = view;

            InitView();
            AttachListeners();
        }

        private void AttachListeners()
        {
            _view.DeleteSheetEvent += OnDeleteSheetEvent;
            _view.KeepSheetEvent += OnKeepSheetEvent;
            _view.DisableMisAlignmentDetectionEvent += OnDisableMisAlignmentDetectionEvent;
            _view.CloseEvent += OnViewCloseEvent;
        }

        private void OnViewCloseEvent()
        {
            // Closing without a choice keeps the sheet and does not write the checkbox state to
            // the model.
            _model.DeleteSheet = false;
            _view.Close();
        }

        private void OnDisableMisAlignmentDetectionEvent()
        {
            // Only toggles the view's checkbox. The model sees the value only when Delete or Keep
            // is chosen.
            _view.DisableMisAlignmentDetectionChecked = !_view.DisableMisAlignmentDetectionChecked;
        }

        private void OnKeepSheetEvent()
        {
            UpdateModelAndClose(false);
        }

        private void UpdateModelAndClose(bool deleteSheet)
        {
            _model.DeleteSheet = deleteSheet;
            // The checkbox's meaning is tied to the mode: the model writes it to the verify
            // setting for the current sheet state.
            _model.DisableDetection = _view.DisableMisAlignmentDetectionChecked;
            _view.Close();
        }

        private void OnDeleteSheetEvent()
        {
            UpdateModelAndClose(true);
        }
        
        private void InitView()
        {
            _view.DetailedErrorMessage = _model.GetDetailedErrorMessage();
            _view.DisableMisAlignmentDetectionMessage = _model.GetDisableMisAlignmentDetectionMessage();
        }
    }
}
