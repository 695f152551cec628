using System;
using System.Windows.Forms;

namespace ATSII.Handheld
{
	/// <summary>
	/// Mediates between the collector model and dialog: it mirrors cached readings into the view
	/// and gates the next button on the job's required conditions.
	/// </summary>
	internal class HandheldMeasurementCollectorPresenter
	{
		private readonly IHandheldMeasurementCollectorModel _model;
		private readonly IHandheldMeasurementCollectorView _view;
		private readonly GenericGUI.IErrorShower _shower;

		/// <summary>
		/// The constructor.
		/// </summary>
		/// <param name="model">The model for the presenter.</param>
		/// <param name="view">The view for the presenter.</param>
		/// <param name="shower">The error shower.</param>
		public HandheldMeasurementCollectorPresenter(IHandheldMeasurementCollectorModel model, IHandheldMeasurementCollectorView view, GenericGUI.IErrorShower shower)
		{
			_model = model;
			_view = view;
			_shower = shower;
			// The view is filled before listeners attach, so readings passed in at construction
			// show immediately without waiting for a device event.
			InitializeView();
			AttachListeners();
		}

		/// <summary>
		/// Initializes the view with the data from the model.
		/// </summary>
		private void InitializeView()
		{
			UpdateMeasurementView();
			UpdateNextEnabled();
		}

		/// <summary>
		/// Updates the measurement view with the available handheld measurement.
		/// </summary>
		private void UpdateMeasurementView()
		{
			// Each condition is guarded because the model's lookup throws when no reading is
			// cached for it; a condition never measured leaves its view slot untouched.
			if (_model.HasHandheldColorDataFor(AlraLio.ColorEnumerations.DeviceMeasurementCondition.M0))
			{
				_view.ColorDataM0 = _model.GetAvailableHandheldColorData(AlraLio.ColorEnumerations.DeviceMeasurementCondition.M0);
			}
			if (_model.HasHandheldColorDataFor(AlraLio.ColorEnumerations.DeviceMeasurementCondition.M1))
			{
				_view.ColorDataM1 = _model.GetAvailableHandheldColorData(AlraLio.ColorEnumerations.DeviceMeasurementCondition.M1);
			}
            if (_model.HasHandheldColorDataFor(AlraLio.ColorEnumerations.DeviceMeasurementCondition.M3))
            {
                _view.ColorDataM3 = _model.GetAvailableHandheldColorData(AlraLio.ColorEnumerations.DeviceMeasurementCondition.M3);
            }
        }

		/// <summary>
		/// Attaches the callbacks to the view and model.
		/// </summary>
		private void AttachListeners()
		{
			_model.HandheldEvent += OnHandheldEvent;
			_model.HandheldError += OnHandheldError;
			_view.SaveAction += OnSave;
			_view.CloseAction += OnCancel;
		}

        /// <summary>
        /// Called when the cancel button is clicked by the user.
        /// </summary>
	    private void OnCancel()
	    {
	        try
	        {
	            // Clearing before closing means CombinedHandheldData is null after a cancel, even
	            // if a save had built one earlier.
	            _model.ClearHandheldEvent();
	            _view.DialogResult = DialogResult.Cancel;
	        }
	        catch (Exception ex)
	        {
	            _shower.PopupErrorMessageBox(ex);
	        }
	        finally
	        {
                // Close runs in finally so the dialog always goes away; if the model throws, the
                // error is shown and the result stays whatever it was, which the launcher treats
                // as not OK.
                _view.Close();
            }
	    }

	    /// <summary>
		/// Called when the save action triggers. Saves the data.
		/// </summary>
		private void OnSave()
	    {
	        try
			{
				// Only an OK result makes the launcher return the combined data, so DialogResult
				// is set only after the combine step succeeds.
				_model.CreateCombinedHandheldEvent();
				_view.DialogResult = DialogResult.OK;
			}
			catch(Exception ex)
			{
				_shower.PopupErrorMessageBox(ex);
			}
			finally
			{
                _view.Close();
            }
		}

		/// <summary>
		/// Called when the HandheldEvent is triggered from the model.
		/// </summary>
		private void OnHandheldEvent()
		{
			try
			{
				UpdateMeasurementView();
				UpdateNextEnabled();
			}
			catch (Exception ex)
			{
				_shower.PopupErrorMessageBox(ex);
			}
		}

		/// <summary>
		/// Called when the HandheldError is triggered from the model.
		/// </summary>
		/// <param name="ex">The handheld exception.</param>
		private void OnHandheldError(Exception ex)
		{
			try
			{
                // The error is shown before refreshing so the user sees it even if the refresh
                // itself throws and a second popup follows.
                _shower.PopupErrorMessageBox(ex);
				UpdateMeasurementView();
				UpdateNextEnabled();
			}
			catch (Exception e)
			{
				_shower.PopupErrorMessageBox(e);
			}
		}

		/// <summary>
		/// Updates the next button and the label for enabled.
		/// </summary>
		private void UpdateNextEnabled()
		{
			// Next stays disabled until both the colour and density conditions required by the job
			// have a cached reading.
			_view.NextEnabled = _model.HaveAllRequiredMeasConditions();
		}
	}
}
