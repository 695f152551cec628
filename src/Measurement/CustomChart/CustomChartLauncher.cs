/*
 * Opens the custom chart selection dialog modally. It first reloads the target list and sets
 * whether measurement is allowed, then shows the dialog. Once the dialog closes, by any path,
 * measurement is switched off again, so the shared availability model does not stay enabled.
 */
using System.Windows.Forms;
using AlraLio.Utility.Mvp;

namespace ATSII.Measurement.CustomChart
{
	public class CustomChartLauncher
	{
		#region Data members
		private readonly IListManagerModel<string> _customTargetListModel;
		private readonly ICustomChartOperationsAvailabilityModel _customChartOperationsAvailabilityModel;
		private readonly DlgCustomChartSelection _customChartView;
		private readonly ICustomChartInputInformationGetter _informationGetter;
		#endregion

		#region Constructor
		public CustomChartLauncher(DlgCustomChartSelection customChartView, 
			ICustomChartInputInformationGetter informationGetter,
			IListManagerModel<string> customTargetListModel,
			ICustomChartOperationsAvailabilityModel customChartOperationsAvailabilityModel)
		{
			_customChartView = customChartView;
			_informationGetter = informationGetter;
			_customTargetListModel = customTargetListModel;
			_customChartOperationsAvailabilityModel = customChartOperationsAvailabilityModel;
		}
		#endregion

		#region For mocking only; Do not use
		/// <summary>
		/// Leaves every field null. Launch is virtual, so a subclass can replace it without
		/// touching these fields.
		/// </summary>
		protected CustomChartLauncher() {}
		#endregion

		#region Interface
		public virtual void Launch(IWin32Window owner, bool isMeasurementEnabled)
		{
			// The list is reloaded on every launch, so charts added or removed on disk since the
			// last launch show up.
			_customTargetListModel.List = _informationGetter.ListOfTargets;
			if (isMeasurementEnabled)
				_customChartOperationsAvailabilityModel.EnableMeasurement();
			else
				_customChartOperationsAvailabilityModel.DisableMeasurement();
			try
			{
				_customChartView.ShowDialog(owner);
			}
			finally
			{
				// This runs even when ShowDialog throws, so availability is reset whether or not
				// the dialog closed normally.
				_customChartOperationsAvailabilityModel.DisableMeasurement();
			}
		}
		#endregion
	}
}
