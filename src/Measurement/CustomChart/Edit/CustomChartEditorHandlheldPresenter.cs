/*
 * Relays a handheld device model to its view: new densities are passed on, and device errors
 * become a titled message box.
 */
using System;
using System.Windows.Forms;
using AlraLio.Utility;

namespace ATSII.Measurement.CustomChart.Edit
{
	public class CustomChartEditorHandlheldPresenter
	{
		private readonly ICustomChartEditorHandheldModel _model;
		private readonly ICustomChartEditorHandheldView _view;
		private readonly GenericGUI.IErrorShower _errorShower;


		public CustomChartEditorHandlheldPresenter(ICustomChartEditorHandheldModel model, ICustomChartEditorHandheldView view, GenericGUI.IErrorShower shower)
		{
			_model = model;
			_view = view;
			_errorShower = shower;

			model.UpdateDensities += UpdateDensitiesInView;
			model.HandheldError += OnHandheldError;
		}

		private void OnHandheldError(Exception handheldError)
		{
			// The error popup is run on the thread that created the view, so an error raised from
			// another thread can still show a dialog.
			SynchronizedInvokeHelper.ExecuteOnCreateThread(_view, () => { _errorShower.PopupMessageBoxWithTitle(handheldError.Message, ResourceBundlePressTool.GetResourceBundlePressTool().GetString("HandheldMeasurementError")); });
		}

		private void UpdateDensitiesInView()
		{
			var densities = _model.Densities; 
			// The four density values are passed separately, in the order v, c, m, y.
			_view.UpdateDensities(densities.v, densities.c, densities.m, densities.y);
		}
	}
}
