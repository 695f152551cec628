using System.Windows.Forms;

namespace ATSII.Measurement.CustomChart.Edit
{
	public class CustomChartEditorValidatorPresenter : ICustomChartEditorValidatorPresenter
	{
		private readonly ICustomChartEditorValidatorModel _model;
		private readonly ICustomChartEditorValidatorView _view;

		public CustomChartEditorValidatorPresenter(ICustomChartEditorValidatorModel model, ICustomChartEditorValidatorView view)
		{
			_model = model;
			_view = view;

			view.NameChanged += RevalidateName;
		}

		/// <summary>
		/// An invalid name is reverted to the chart's saved name and entry starts again; a valid
		/// name leaves the saved name as it is, so the chart's own name stays valid.
		/// </summary>
		private void RevalidateName()
		{
			string chartName = _view.ChartName;
			if (!_model.ValidateName(chartName))
			{
				_view.ChartName = _model.OriginalName;
                _view.RestartChartNameEntry();
			}
		}


	}
}
