/*
 * Connects the chart editor model and its dialog view in both directions, and sets the view's
 * input limits once when it is built.
 */
using System.Windows.Forms;
using AlraLio.Utility;
using ATSII.Measurement.CustomChart.Edit;

namespace ATSII.Measurement.CustomChart.Edit
{
	public class CustomChartEditorPresenter : ICustomChartEditorPresenter
	{
		private readonly ICustomChartEditorModel _model;
		private readonly ICustomChartEditorView _view;

		public CustomChartEditorPresenter(ICustomChartEditorModel model, ICustomChartEditorView view)
		{
			_model = model;
			_view = view;

			_model.InitializeData += FillViewWithData;
			// Both a save request and a cancelled edit session close the dialog, so the view is
			// closed after either ends.
			_model.SaveRequested += CloseDialog;
			_model.StartNameEditing += StartNameEditorInView;
			_model.CancelEditSession += CloseDialog;
			_view.SaveRequested += SendSaveRequestToModel;
			_view.EditSessionStarted += StartEditSessionInModel;
			_view.NameChangeCancelled += SendNameChangeCancelledToModel;


			// Fixed limits are passed to the view at construction, before any chart data reaches
			// it through InitializeData.
			_view.SetPatchSizeMinimums(3, 2);
			_view.SetTargetHeightMaximum(36.0);
			_view.SetPaperVcmyMaximums(1.0f);
		}

		private void SendNameChangeCancelledToModel()
		{
			_model.NameChangeCancelled();
		}

		private void StartNameEditorInView()
		{
			_view.StartNameEditing();
		}

		private void StartEditSessionInModel()
		{
			_model.StartEditSession();
		}

		private void CloseDialog()
		{
			_view.Close();
		}

		private void SendSaveRequestToModel()
		{
			// The chart data saved is whatever the view holds at that moment, not the model's
			// copy.
			_model.Save(_view.ChartData);
		}

		private void FillViewWithData()
		{
            _view.Initialize(_model.ChartData);
        }
	}
}
