/*
 * Holds which custom chart operations the dialog may offer and raises UpdateAvailability whenever
 * that may have changed. This happens on a new list selection, on an explicit enable or disable,
 * and when the instrument disconnects. Creation is always allowed. Editing needs a selection.
 * Measurement needs a selection and also the _measurementAvailable flag, which starts true.
 */
using ATSIICore.Measurement;
using AlraLio.Utility;
using AlraLio.Utility.Logging;
using AlraLio.Utility.Mvp;

namespace ATSII.Measurement.CustomChart
{
	public class CustomChartOperationsAvailabilityModel : ICustomChartOperationsAvailabilityModel
	{
		private readonly IListManagerModel<string> _targetListModel;
		/// <summary>
		/// This is the flag set by Enable/DisableMeasurement. It still gives no measurement while
		/// nothing is selected.
		/// </summary>
		private bool _measurementAvailable;

		public event GenericEventHandler UpdateAvailability;

		public CustomChartOperationsAvailabilityModel(IListManagerModel<string> targetListModel, IInstrumentDisconnect instrumentDisconnectModel)
		{
			_targetListModel = targetListModel;
			targetListModel.SelectionChanged += UpdateOperationsAvailability;
			_measurementAvailable = true;
			instrumentDisconnectModel.AddInstrumentDisconnectListener(OnInstrumentDisconnect);
		}
		
		public bool CreationAvailable
		{
			get { return true; }
		}

		public bool EditingAvailable
		{
			get 
			{
				// A null Selection means no chart is chosen in the list.
				return CreationAvailable && _targetListModel.Selection != null;
			}
		}

		public bool MeasurementAvailable
		{
			get
			{
				return _measurementAvailable && _targetListModel.Selection != null;
			}
		}

		public void DisableMeasurement()
		{
			_measurementAvailable = false;
			// The event fires even when the flag already had this value, so listeners refresh on
			// every call.
			GenericEventHandlerHelper.FireEvent(UpdateAvailability);
		}

		public void EnableMeasurement()
		{
			_measurementAvailable = true;
			GenericEventHandlerHelper.FireEvent(UpdateAvailability);
		}

		private void UpdateOperationsAvailability()
		{
			GenericEventHandlerHelper.FireEvent(UpdateAvailability);
		}

		/// <summary>
		/// A disconnect turns measurement off, and only a later EnableMeasurement call turns it
		/// back on. The logger is flushed after each entry, so both entries are written as the
		/// handler runs.
		/// </summary>
		private void OnInstrumentDisconnect()
		{
			ATSIIScanLogger.LogEvent("Start InstrumentDisconnect Event ...CustomChartOperationsAvailabilityModel::OnInstrumentDisconnect");
			ATSIIScanLogger.FlushLogger();
			DisableMeasurement();
			ATSIIScanLogger.LogEvent("Finish InstrumentDisconnect Event ...CustomChartOperationsAvailabilityModel::OnInstrumentDisconnect");
			ATSIIScanLogger.FlushLogger();
		}
	}
}
