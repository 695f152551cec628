using ATSII.Driver.Commands;

namespace ATSII.Measurement{
	using System;
	using System.Threading;
	using System.Windows.Forms;
	using AlraLio.XdsIII;
	using ATSIICore.Measurement;
	using AlraLio.Utility.Logging;
	using AlraLio.Utility.Threading;
	using ATSIICore.Util;

	/// <summary>
	/// Summary description for InstrumentSetup.
	/// </summary>
	public class InstrumentSetup
	{
		/// <summary>
		/// Setup must run on a thread other than the vacuum thread, because it joins that thread
		/// and would wait forever on itself.
		/// </summary>
		private readonly KeepAliveTimer m_keepAliveTimer;
		private readonly Vacuum m_vacuum;
		private readonly IMeasurementOptions _measurementOptions;
		private readonly TestableApplicationOptions _applicationOptions;
		private ATSII.Instrument.VacuumHotKeyHelper m_vacuumHotKey = null;
		private Thread m_vacuumThread = null;
		private ThreadSafeInstrument m_instrument = null;

		public InstrumentSetup(KeepAliveTimer keepAliveTimer, Vacuum vacuum, IMeasurementOptions measurementOptions, TestableApplicationOptions applicationOptions)
		{
			m_keepAliveTimer = keepAliveTimer;
			m_vacuum = vacuum;
			_measurementOptions = measurementOptions;
			_applicationOptions = applicationOptions;
		}

		public void SetInstrument(ThreadSafeInstrument instrument)
		{
			m_instrument = instrument;
		}

		public ATSII.Instrument.VacuumHotKeyHelper VacuumHotKey 
		{  
			set {   m_vacuumHotKey = value; }
		}

		/// <summary>
		/// Called before making a measurement. This method:
		/// 1) disables the vacuum hot key
		/// 2) disables the keep alive
		/// 3) enables the vacuum motor on the instrument
		/// 4) enables the vacuum solenoid thread
		/// 5) waits for vacuum solenoid thread to finish
		/// </summary>
		public void Setup()
		{
			DisableInstrumentVacuumHotKeyAndKeepAlive();
			CheckAndEnableVacuum();
			StartVacuumSolenoidThread();
			WaitForStartVacuumSolenoidThread();
			ATSIIScanLogger.LogEvent("Vacuum Solenoid thread finished");			
		}

		/// <summary>
		/// Disables the instrument vacuum hotkey & the keep alive
		/// </summary>
		public void DisableInstrumentVacuumHotKeyAndKeepAlive()
		{
			// disable the extra motor and vacuum hot key
			m_vacuumHotKey.EnableHotKey(false);
			// The hot key reference must be set through VacuumHotKey before this runs; a null
			// reference throws here.
			m_keepAliveTimer.StopTimer();

		}

		/// <summary>
		/// Enables the vacuum hot key; failures are logged.
		/// </summary>	
		public void EnableVacuumHotKey()
		{
			try
			{
				// enable the extra motor and vacuum hot key
				m_vacuumHotKey.EnableHotKey(true);
			}
			catch (Exception e)
			{
				ATSIIScanLogger.LogException(e);
			}
		}

		/// <summary>
		/// starts the vacuum solenoid thread
		/// </summary>
		private void StartVacuumSolenoidThread()
		{
			ATSIIScanLogger.LogEvent("Enabling Vacuum Solenoid thread");
			// Joins any earlier solenoid thread first so two threads never drive the solenoid at
			// once.
			WaitForStartVacuumSolenoidThread();                                          
			m_vacuumThread = ThreadUtility.CreateAndStartThread(new ThreadStart(StartVacuumProc), "Vacuum Solenoid Start Thread");
		}

		/// <summary>
		/// Enable the vacuum and allow it to warm up, is needed
		/// </summary>
		private void CheckAndEnableVacuum()
		{
			if (m_vacuum.VacuumEnabled == false)
			{
				m_vacuum.EnableVacuum(m_instrument, true, true);
				// The warm-up delay is only paid when the vacuum was off; zero or a negative value
				// skips the sleep.
				int nDelayms = _measurementOptions.GetVacuumWarmupSleepMS(_applicationOptions.IsBelrero);
				if (nDelayms > 0)
					Thread.Sleep(nDelayms);
			}
		}

		/// <summary>
		/// This method should be called after making a measurement just before the calibration.
		/// It ainsures that additional requests to instrument are processed after the current 
		/// thread has completed execution of current request to instrument. 
		/// </summary>
		/// 
		private void WaitForStartVacuumSolenoidThread()
		{
			// Nothing to wait for before the first solenoid thread has been started.
			if (m_vacuumThread != null)
			{
				// Do not remove this call (next line). Off the program's thread it is skipped: there
				// it pumps nothing on Windows, while Mono's reads the program's window events and
				// races the program's thread.
				if (SynchronizationContext.Current is WindowsFormsSynchronizationContext)
					Application.DoEvents();
				m_vacuumThread.Join();
			}
		}

		private void StartVacuumProc()
		{
			m_vacuum.EnableVacuumSolenoid(m_instrument, true);				
		}

	}
}
