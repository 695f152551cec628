using ATSIICore.Errors;
using ATSIICore.Measurement;
using AlraLio.Utility.Logging;
using AlraLio.Utility.Threading;
using System;
using System.Threading;
using System.Windows.Forms;

namespace ATSII.Measurement
{
    /// <summary>
    /// Class responsible for tearing down an instrument after a key event for measurement
    /// </summary>
    public class InstrumentTearDown
    {
        #region Member Variables
        private readonly InstrumentSetup m_instrumentSetup;
        private readonly KeepAliveTimer m_keepAliveTimer;
        private readonly Vacuum m_vacuum;
        private readonly IErrorBroadcaster m_errorBroadcaster;
        private readonly bool m_bShutdownVacAfterMeasure;
        private readonly bool _bVacuumShutdownByFirmware;
        /// <summary>
        /// SetInstrument must be called before Teardown. Teardown passes this reference on and
        /// calls IsConnected on it without a null check.
        /// </summary>
        private ThreadSafeInstrument m_instrument;
        private Thread m_vacuumStopThread;
        #endregion
        #region Construction

        /// <summary>
        /// Create a InstrumentTearDown instance.
        /// </summary>
        /// <param name="instrumentSetup">InstrumentSetup object that does the Setup for the instrument</param>
        /// <param name="keepAliveTimer">timer for the keep alive object</param>
        /// <param name="vacuum">Vacuum object that takes care of the vacuum</param>
        /// <param name="errorBroadcaster">tells everyone an error occurs</param>
        /// <param name="bShutdownVacAfterMeasure">if we should shutdown the vacuum after the measure</param>
        /// <param name="bVacuumShutdownByFirmware">if the firmware shuts the vacuum down</param>
        public InstrumentTearDown(InstrumentSetup instrumentSetup, KeepAliveTimer keepAliveTimer, Vacuum vacuum,
                                  IErrorBroadcaster errorBroadcaster, bool bShutdownVacAfterMeasure, bool bVacuumShutdownByFirmware)
        {
            m_instrumentSetup = instrumentSetup;
            m_keepAliveTimer = keepAliveTimer;
            m_vacuum = vacuum;
            m_errorBroadcaster = errorBroadcaster;
            m_bShutdownVacAfterMeasure = bShutdownVacAfterMeasure;
            _bVacuumShutdownByFirmware = bVacuumShutdownByFirmware;
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// 3.3.5 fix - Save reference to the instrument so that we don't
        /// have to call the slow "GetInstrument" function
        /// </summary>
        /// <param name="instrument">The instrument</param>
        public void SetInstrument(ThreadSafeInstrument instrument)
        {
            m_instrument = instrument;
        }
        /// <summary>
        /// Specialization of the tear down method for scanning with log-at-end
        /// </summary>
        /// <param name="measureError">should broadcast scanning error</param>
        public void ScanTeardown(bool measureError)
        {
            // First we teardown as normal
            Teardown(measureError);
            // Then we flush the scanning logger
            try
            {
                // The logger is flushed after the teardown, so the teardown's own log entries are
                // included.
                ATSIIScanLogger.FlushLogger();
            }
            catch (Exception ex)
            {
                ATSIIScanLogger.LogException(ex);
            }
        }
        /// <summary>
        /// Teardown the instrument object after a measurement/cal has taken place.
        /// </summary>
        /// <param name="bBroadcastScanError"></param>
        public void Teardown(bool bBroadcastScanError)
        {
            // This runs first, before the solenoid thread and the vacuum steps.
            m_keepAliveTimer.OnKeepAlive();
            // The solenoid stop thread is started and joined before the vacuum state is changed.
            StopSolenoid();
            // If both flags are set, only the full shutdown runs. The firmware flag alone just
            // marks the vacuum as off without calling EnableVacuum.
            if (m_bShutdownVacAfterMeasure)
            {
                // This call is not wrapped in a try/catch, unlike the solenoid and error steps. If
                // it throws, the later steps do not run.
                m_vacuum.EnableVacuum(m_instrument, false, false);
            }
            else if (_bVacuumShutdownByFirmware)
            {
                m_vacuum.VacuumEnabled = false;
            }
            m_instrumentSetup.EnableVacuumHotKey();
            // Broadcasting catches its own exceptions, so the keep-alive restart still runs after
            // a broadcast failure.
            BroadcastErrors(bBroadcastScanError);
            // The keep-alive is restarted only while the instrument is connected.
            if (m_instrument.IsConnected())
            {
                StartKeepAliveTimerAndLogOnFailure();
            }
        }

		/// <summary>
		/// Start the keep alive timer and log any failures
		/// </summary>
		private void StartKeepAliveTimerAndLogOnFailure()
		{
			try
			{
				m_keepAliveTimer.Start();
			}
			catch (Exception ex)
			{
				ATSIIScanLogger.LogException(ex);
			}
		}
        /// <summary>
        /// Turn off the vacuum solenoid
        /// </summary>
        private void StopSolenoid()
        {
            try
            {
                ATSIIScanLogger.LogEvent("Turning off the Vacuum Solenoid");
                StopVacuumSolenoid();
                // Wait for the thread to finish, this should be quickly as there is not data coming back for this command
                WaitForStopVacuumSolenoidThread();
                ATSIIScanLogger.LogEvent("Vacuum Solenoid has been turned off");
            }
            catch (Exception ex)
            {
                ATSIIScanLogger.LogException(ex);
            }
        }

        /// <summary>
        /// Starts a new thread that turns off the vacuum solenoid, after waiting for any previous one
        /// </summary>
        private void StopVacuumSolenoid()
        {
            ATSIIScanLogger.LogEvent("Disabling the Vacuum Solenoid");
            // Waiting first means only one stop thread runs at a time.
            WaitForStopVacuumSolenoidThread();
            // don't really need to see this error, so no need to pass in a delegate to show the error
            m_vacuumStopThread = ThreadUtility.CreateAndStartThread(StopVacuumProc, "Vacuum Solenoid Stop Thread");
        }

        /// <summary>
        /// Waits for the stop vacuum solenoid thread to finish
        /// </summary>
        private void WaitForStopVacuumSolenoidThread()
        {
            if (m_vacuumStopThread != null)
            {
                // UI messages are pumped once before the blocking Join (on the program's thread
                // only, as in InstrumentSetup). Join has no timeout, so the teardown waits until
                // the thread ends.
                if (SynchronizationContext.Current is WindowsFormsSynchronizationContext)
                    Application.DoEvents();
                m_vacuumStopThread.Join();
            }
        }

        /// <summary>
        /// This runs on the worker thread, so its exceptions never reach the catch in StopSolenoid.
        /// </summary>
        private void StopVacuumProc()
        {
            m_vacuum.EnableVacuumSolenoid(m_instrument, false);
        }
        /// <summary>
        /// Tell everyone about errors
        /// </summary>
        /// <param name="bBroadcastScanError">should we brodcast scanning errors</param>
        private void BroadcastErrors(bool bBroadcastScanError)
        {
            try
            {
                m_errorBroadcaster.BroadcastErrors(bBroadcastScanError);
            }
            catch (Exception ex)
            {
                ATSIIScanLogger.LogException(ex);
            }
        }

        #endregion

    }
}
