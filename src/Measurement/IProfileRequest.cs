/*
 * Requests profile patch measurements from a connected instrument and reports the aperture size.
 * Listeners can follow profiling start, finish and abort. Start uses its own delegate, while
 * finish and abort use the generic handler.
 */
using ATSII.Profile.Data;
using ATSIICore.Measurement;
using AlraLio.Utility;

namespace ATSII.Measurement
{
	public delegate void ProfilingMeasurementStartedDelegate();
	public delegate void ProfilingMeasurementFinishedDelegate();
	public delegate void ProfilingMeasurementAbortDelegate();

	public interface IProfileRequest : IIsConnected
	{
		EApertureSize GetEApertureSize();

		/// <summary>
		/// Reports cancellation through the ref flag, apart from the bool result.
		/// </summary>
		bool RequestProfilePatches(ProfileTarget expectedProfile, ref bool bIsCanceled);
		void AddProfilingMeasurementFinishedListener(GenericEventHandler del);
		void RemoveProfilingMeasurementFinishedListener(GenericEventHandler del);

		void AddProfilingMeasurementStartedListener(ProfilingMeasurementStartedDelegate del);
		void RemoveProfilingMeasurementStartedListener(ProfilingMeasurementStartedDelegate del);
		void AddProfilingMeasurementAbortListener(GenericEventHandler del);
		void RemoveProfilingMeasurementAbortListener(GenericEventHandler del);
	}
}
