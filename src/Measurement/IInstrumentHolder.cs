/*
 * Gathers an instrument's capabilities behind one disposable object. It hands out a separate
 * interface for each area: measurement, calibration, vacuum, connection, profiling, handheld
 * status, custom targets and listener management. Only some instruments may offer every interface.
 */
using ATSIICore.Measurement;
using ATSII.Measurement.CustomChart;
using Handheld;
using Instrument;
using System;

namespace ATSII.Measurement
{
	public interface IInstrumentHolder : IDisposable
	{
		IReconnectConnection GetReconnectConnection();
		IMeasurementRequest GetMeasurementRequest();
		ICalibrationCheckRequest GetCalibrationCheckRequest();
		IMeasurementHasBeenRequested GetMeasurementHasBeenRequested();
		IInstrumentDisconnect GetInstrumentDisconnect();
		IMeasurementAbort GetMeasurementAbort();
		IProfileRequest GetProfileRequest();
		IVacuumDisabler GetVacuumDisabler();
		IVacuumMotorControl GetVacuumMotorControl();
		ICalibrate GetCalibrate();
		ICalibrationCheck GetCalibrationCheck();
		/// <summary>
		/// Capability check that pairs with GetInstrumentListenerManager, telling callers whether
		/// that manager is supported.
		/// </summary>
		bool IsSupportsInstrumentListenerManager();
		IInstrumentListenerManager GetInstrumentListenerManager();
		IPolarizedState GetPolarizedState();
		IMeasurementIntializer GetMeasurementInitializer();
		IEndOfTier GetEndOfTier();
		IKeepAliveStopper GetKeepAliveStopper();
		IVacuumHotKey GetVacuumHotKey();
		IConnectionCreator GetConnectionCreator();
		IDisconnectConnection GetDisconnectConnection();
		IInstrumentData GetInstrumentData();
		ICustomTargetScan GetCustomTargetScan();
		IHandheldConnectionStatus GetHandheldConnectionStatus();
	}
}
