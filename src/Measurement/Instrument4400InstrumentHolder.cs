/*
 * Exposes one Instrument4400 through the many role interfaces of IInstrumentHolder, so callers ask
 * the holder for a role instead of holding the instrument themselves. Nearly every getter hands
 * back the same m_inst, only typed as a different interface, so all roles share that instrument's
 * state and connection. The listener manager and polarized state come from the instrument's own
 * members. GetInstrumentData builds a data object from the stored options. Disposing the holder
 * disposes the instrument, so no role obtained from it should be used afterwards.
 */
using AlraLio.ColorEnumerations;
using AlraLio.Localization;
using AlraLio.Utility.Logging;

namespace ATSII.Measurement{
	using System;
	using System.Windows.Forms;
	using AlraLio.XdsIII;
	using ATSIICore;
	using ATSIICore.Errors;
	using ATSIICore.Measurement;
	using ATSIICore.Profiling;
	using AlraLio.Utility;
	using ATSII.Driver.Commands; 
	using ATSIICore.Util;
	using AlraLio.Utility.Threading;

	/// <summary>
	/// Holds .NET instrument 4400 and its public interfaces.
	/// </summary>
	public class Instrument4400InstrumentHolder : IInstrumentHolder, IDisposable
	{
		/// <summary>
		/// The one instrument behind every role this holder hands out; the holder owns it and
		/// disposes it in Dispose.
		/// </summary>
		private readonly Instrument4400 m_inst;
		private readonly IInstrumentOptions instrumentOptions;

		public Instrument4400InstrumentHolder(Instrument4400 inst, IInstrumentOptions instrumentOptions)
		{
			m_inst = inst;
			this.instrumentOptions = instrumentOptions;
		}

		#region IInstrumentHolder Members

		public IReconnectConnection GetReconnectConnection()
		{
			return m_inst;
		}

		public IMeasurementRequest GetMeasurementRequest()
		{
			return m_inst;
		}

		public ICalibrationCheckRequest GetCalibrationCheckRequest()
		{
			return m_inst;
		}

		public IMeasurementHasBeenRequested GetMeasurementHasBeenRequested()
		{
			return m_inst;
		}

		public ATSIICore.Measurement.IInstrumentDisconnect GetInstrumentDisconnect()
		{
			return m_inst;
		}

		public IMeasurementAbort GetMeasurementAbort()
		{
			return m_inst;
		}

		public IProfileRequest GetProfileRequest()
		{
			return m_inst;
		}

		public IVacuumDisabler GetVacuumDisabler()
		{
			return m_inst;
		}

		/// <summary>
		/// Vacuum motor control on the instrument.
		/// </summary>
		/// <returns></returns>
		public IVacuumMotorControl GetVacuumMotorControl()
		{
			return m_inst;
		}

		public ICalibrate GetCalibrate()
		{
			return m_inst;
		}

		public ICalibrationCheck GetCalibrationCheck()
		{
			return m_inst;
		}

		/// <summary>
		/// Always true here, so callers may rely on GetInstrumentListenerManager returning the
		/// instrument's own manager.
		/// </summary>
		public bool IsSupportsInstrumentListenerManager()
		{
			return true;
		}

		public IInstrumentListenerManager GetInstrumentListenerManager()
		{
			return m_inst.InstrumentListenerManager;
		}

		public IPolarizedState GetPolarizedState()
		{
			return m_inst.GetPolarizedState();
		}

		public IMeasurementIntializer GetMeasurementInitializer()
		{
			return m_inst;
		}

		public IEndOfTier GetEndOfTier()
		{
			return m_inst;
		}

		public IKeepAliveStopper GetKeepAliveStopper()
		{
			return m_inst;
		}

		public IVacuumHotKey GetVacuumHotKey()
		{
			return m_inst;
		}

		public ATSIICore.Measurement.IConnectionCreator GetConnectionCreator()
		{
			return m_inst;
		}

		public IDisconnectConnection GetDisconnectConnection()
		{
			return m_inst;
		}

		public global::Instrument.IInstrumentData GetInstrumentData()
		{
			// Created anew on each call, so two calls give two separate data objects and changes
			// to one are not seen through the other.
			return new global::Instrument.Instrument4400Data(instrumentOptions);
		}

		public CustomChart.ICustomTargetScan GetCustomTargetScan()
		{
			return m_inst;
		}

		public global::Handheld.IHandheldConnectionStatus GetHandheldConnectionStatus()
		{
			return m_inst;
		}

		public void Dispose()
		{
			m_inst.Dispose();
		}


		#endregion
	}
}
