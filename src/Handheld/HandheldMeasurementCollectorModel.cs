using ATSIICore;
using Handheld;
using System.Collections.Generic;
using System.Linq;
using AlraLio.ColorEnumerations;

namespace ATSII.Handheld
{
	/// <summary>
	/// Caches at most one reading per measurement condition (M0, M1, M3) and combines them into one
	/// event on save.
	/// </summary>
	internal class HandheldMeasurementCollectorModel : IHandheldMeasurementCollectorModel
	{
		/// <summary>
		/// Event handler for the handheld events.
		/// </summary>
		public event System.Action HandheldEvent;

		/// <summary>
		/// Event handler for the handheld errors.
		/// </summary>
		public event System.Action<System.Exception> HandheldError;

		/// <summary>
		/// The illumination observer type from the job.
		/// </summary>
		private readonly EIllumObs _jobIllumObs;

		/// <summary>
		/// The density status from the job.
		/// </summary>
		private readonly EDensityStatus _jobDensityStatus;

		/// <summary>
		/// The measurement conditions that are required for the job.
		/// </summary>
		private readonly DeviceMeasurementCondition _requiredColorMc;
		/// <summary>
		/// Color and density conditions may be the same value; then one cached reading satisfies
		/// both.
		/// </summary>
		private readonly DeviceMeasurementCondition _requiredDensityMc;

		/// <summary>
		/// The datas that have been measured from the handheld.
		/// </summary>
		private readonly IDictionary<DeviceMeasurementCondition, HandheldData>                 _handheldDatasForColorMc;

		/// <summary>
		/// The constructor.
		/// </summary>
		/// <param name="measuredDatas">The handheld datas that have already been measured, or null.</param>
		/// <param name="jobIllumObs">The illumination observer type from the job.</param>
		/// <param name="jobDensityStatus">The density status from the job.</param>
		/// <param name="requiredColorMc">The color measurement condition required by the job.</param>
		/// <param name="requiredDensityMc">The density measurement condition required by the job.</param>
		public HandheldMeasurementCollectorModel(IList<HandheldData> measuredDatas, EIllumObs jobIllumObs, EDensityStatus jobDensityStatus, DeviceMeasurementCondition requiredColorMc, DeviceMeasurementCondition requiredDensityMc)
		{
			_jobIllumObs = jobIllumObs;
			_jobDensityStatus = jobDensityStatus;
			_requiredColorMc = requiredColorMc;
			_requiredDensityMc = requiredDensityMc;
			_handheldDatasForColorMc = new Dictionary<DeviceMeasurementCondition, HandheldData>();

			if (measuredDatas != null)
			{
				UpdateHandheldDatas(measuredDatas);
			}
		}

		/// <summary>
		/// Creates a combined handheld event from the datas cached in the model.
		/// </summary>
		public void CreateCombinedHandheldEvent()
		{
			// The combined event holds one reading per cached condition, in dictionary enumeration
			// order; an empty cache yields an event with no data.
			CombinedHandheldData = new EventHandheld(_handheldDatasForColorMc.Values.ToList());
		}

		/// <summary>
		/// Gets the color data in the cached handheld data.
		/// </summary>
		/// <param name="mc">The measurement condition to get the data from.</param>
		/// <returns>The newly constructed color data object.</returns>
		public ColorData GetAvailableHandheldColorData(DeviceMeasurementCondition mc)
		{
			// Throws if mc has no cached reading, so callers check HasHandheldColorDataFor first.
			// Illumination and density status come from the job, not from the reading.
			return new ColorData(_handheldDatasForColorMc[mc].GetReflectanceArray(), _jobIllumObs, _jobDensityStatus, _handheldDatasForColorMc[mc].CalSpaceType, _handheldDatasForColorMc[mc].ColorimetricMeasurementCondition);
		}

		/// <summary>
		/// Returns true if the model has all the conditions for the handheld measurements it needs.
		/// </summary>
		/// <returns>True is met required conditions else false.</returns>
		public bool HaveAllRequiredMeasConditions()
		{
			var availableMcs = _handheldDatasForColorMc.Keys;
			// Readings are keyed by their colorimetric condition only, so the density requirement
			// is also checked against colorimetric keys.
			return availableMcs.Contains(_requiredColorMc) && availableMcs.Contains(_requiredDensityMc);
		}

		/// <summary>
		/// Gets whether the model has a handheld data already.
		/// </summary>
		/// <param name="mc">The measurement condition to check.</param>
		/// <returns>True if there is already a handheld data with the passed measurement condition.</returns>
		public bool HasHandheldColorDataFor(DeviceMeasurementCondition mc)
		{
			return _handheldDatasForColorMc.ContainsKey(mc);
		}

		/// <summary>
		/// Gets the combined handheld data from the last time it was called.
		/// </summary>
		public EventHandheld CombinedHandheldData { get; private set; }

		/// <summary>
		/// Clears the cached data in the model.
		/// </summary>
		public void ClearHandheldEvent()
		{
			_handheldDatasForColorMc.Clear();
			CombinedHandheldData = null;
		}

		/// <summary>
		/// Listens to the handheld measurements and updates the model caches data..
		/// </summary>
		/// <param name="e">The handheld event.</param>
		/// <returns>Indicates keep or kill the handheld delegate callback.</returns>
		public bool OnHandheldMeasurement(EventHandheld e)
		{
		    // Later measurements replace earlier ones per condition; conditions absent from the
		    // new event keep their older readings.
		    UpdateHandheldDatas(e.Data);
		    HandheldEvent?.Invoke();

            // Always true, so the listener stays registered until the launcher removes it after
            // the dialog closes.
            return true;
		}

		/// <summary>
		/// Called where the handheld exception is hit. Triggers the handheld error event.
		/// </summary>
		/// <param name="ex">The handheld exception.</param>
		public void OnHandheldError(System.Exception ex)
		{
		    HandheldError?.Invoke(ex);
		}

        /// <summary>
        /// Updates the handheld datas that are cached for each measurement condition.
        /// </summary>
        /// <param name="measuredDatas">The measured handheld datas.</param>
        private void UpdateHandheldDatas(IList<HandheldData> measuredDatas)
        {
            // Only the first reading per condition is kept when one event carries several with the
            // same condition; readings under other conditions are ignored.
            var m0Data = measuredDatas.FirstOrDefault(data => data.ColorimetricMeasurementCondition == DeviceMeasurementCondition.M0);
            var m1Data = measuredDatas.FirstOrDefault(data => data.ColorimetricMeasurementCondition == DeviceMeasurementCondition.M1);
            var m3Data = measuredDatas.FirstOrDefault(data => data.ColorimetricMeasurementCondition == DeviceMeasurementCondition.M3);
         
            if (m0Data != null)
            {
				UpdateHandheldData(DeviceMeasurementCondition.M0, m0Data);
            }
            if (m1Data != null)
            {
				UpdateHandheldData(DeviceMeasurementCondition.M1, m1Data);
            }
            if (m3Data != null)
            {
				UpdateHandheldData(DeviceMeasurementCondition.M3, m3Data);
            }
        }

		/// <summary>
		/// Helper method to update the handheld data.
		/// </summary>
		/// <param name="mc">The measurement condition to store the data for.</param>
		/// <param name="data">The handheld data to store.</param>
		private void UpdateHandheldData(DeviceMeasurementCondition mc, HandheldData data)
		{
			if (_handheldDatasForColorMc.ContainsKey(mc))
			{
				// Replacing rather than adding avoids the duplicate key exception Add would throw.
				_handheldDatasForColorMc[mc] = data;
			}
			else
			{
				_handheldDatasForColorMc.Add(mc, data);
			}
		}
	}
}
