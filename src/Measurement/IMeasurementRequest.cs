/*
 * Requests and cancels measurements, and toggles the vacuum by hand or by foot pedal. It exposes
 * each stage of a measurement to listeners: pre-start, start, finish, post-measurement verifiers,
 * post-measurement with a success flag, a final notice with a bool, abort, and end of tier.
 * IsMeasurementRequestAvailable reports whether RequestMeasurement can be used.
 */
using System;
using ATSIICore.Measurement;
using AlraLio.Utility;

namespace ATSII.Measurement
{
	public delegate void MeasurementFinishedDelegate();
	public delegate void MeasurementStartedDelegate();

	/// <summary>
	/// Verifiers return bool, and a multicast delegate invoked directly yields only the last
	/// handler's result. Each handler must be invoked on its own to see every answer.
	/// </summary>
	public delegate bool PostMeasurementVerifierDelegate();
	/// <summary>
	/// The flag tells listeners whether the measurement succeeded.
	/// </summary>
	public delegate void PostMeasurementDelegate(bool measurementWasSuccess);
	public delegate void MeasurementAbortDelegate();

	public interface IMeasurementRequest : IIsConnected
	{
		bool IsMeasurementRequestAvailable { get; }
		void RequestMeasurement();
		void CancelMeasurement();
		void ToggleVacuum();
		void ToggleFootPedalVacuum();

		void AddPreMeasurementStartedListener(GenericEventHandler e);
		void RemovePreMeasurementStartedListener(GenericEventHandler e);
		void AddMeasurementStartedListener(MeasurementStartedDelegate del);
		void RemoveMeasurementStartedListener(MeasurementStartedDelegate del);
		void AddMeasurementFinishedListener(MeasurementFinishedDelegate del);
		void RemoveMeasurementFinishedListener(MeasurementFinishedDelegate del);
		event PostMeasurementVerifierDelegate PostMeasurementVerifiers;
		void AddPostMeasurementListener(PostMeasurementDelegate del);
		void RemovePostMeasurementListener(PostMeasurementDelegate del);
		void AddFinalMeasurementListener(GenericEventWithBoolHandler del);
		void RemoveFinalMeasurementListener(GenericEventWithBoolHandler del);
		void AddMeasurementAbortedListener(MeasurementAbortDelegate del);
		void RemoveMeasurementAbortedListener(MeasurementAbortDelegate del);
		event Action<bool> EndOfTierCompleted;
	}
}
