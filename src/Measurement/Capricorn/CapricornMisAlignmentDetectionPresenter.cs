/*
 * Connects the misalignment dialog's view to its model. The constructor fills the view's texts
 * before subscribing to its events. Keep and Delete copy the choice and the checkbox state into
 * the model and close the view, while a plain close records no deletion.
 */
namespace ATSII.Measurement.Capricorn
{
  public class CapricornMisAlignmentDetectionPresenter
  {
    readonly ICapricornMisAlignmentDetectionModel model;
    readonly ICapricornMisAlignmentDetectionView view;

    public CapricornMisAlignmentDetectionPresenter(ICapricornMisAlignmentDetectionModel model, ICapricornMisAlignmentDetectionView view)
    {
      this.model = model;
      this.view = view;
      InitView();
      AttachListeners();
    }

    private void AttachListeners()
    {
      view.DeleteSheetEvent += OnDeleteSheetEvent;
      view.KeepSheetEvent += OnKeepSheetEvent;
      view.DisableMisAlignmentDetectionEvent += OnDisableMisAlignmentDetectionEvent;
      view.CloseEvent += OnViewCloseEvent;
    }

    /// <summary>
    /// The checkbox is not copied here, so closing the window leaves the job's detection setting
    /// unchanged.
    /// </summary>
    private void OnViewCloseEvent()
    {
      model.DeleteSheet = false;
      view.Close();
    }

    private void OnDisableMisAlignmentDetectionEvent()
    {
      // Only flips the view's checkbox; the model sees the value when Keep or Delete is pressed.
      view.DisableMisAlignmentDetectionChecked = !view.DisableMisAlignmentDetectionChecked;
    }

    private void OnKeepSheetEvent()
    {
      UpdateModelAndClose(false);
    }

    private void UpdateModelAndClose(bool deleteSheet)
    {
      model.DeleteSheet = deleteSheet;
      model.DisableDetection = view.DisableMisAlignmentDetectionChecked;
      view.Close();
    }

    private void OnDeleteSheetEvent()
    {
      UpdateModelAndClose(true);
    }

    private void InitView()
    {
      view.DetailedErrorMessage = model.GetDetailedErrorMessage();
      view.DisableMisAlignmentDetectionMessage = model.GetDisableMisAlignmentDetectionMessage();
    }
  }
}
