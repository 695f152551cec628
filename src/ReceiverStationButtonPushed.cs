/*
 * Turns start-button and foot-pedal UI events into measurement requests that run on a background
 * thread, one request at a time. A request needs the button enabled (the default),
 * JobLoaded(true), an instrument from SetReceiverParam and a configuration that reports
 * measurement available. Before the thread starts, the station-button listeners are fired; on the
 * thread, the pre-measurement listeners decide whether RequestMeasurement runs. When the
 * foot-pedal vacuum-only option is set, the pedal toggles vacuum instead. A failure on the thread
 * becomes a broadcast user error and leaves the button enabled only while the instrument is still
 * connected.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Errors;
using ATSIICore.Util;
using AlraLio.Utility;
using AlraLio.Utility.Logging;
using AlraLio.Utility.Threading;
using AlraLio.XdsIII;
using GenericGUI;

namespace ATSII
{
    public class ReceiverStationButtonPushed : IReceiverStationButtonPushed, IStationButtonPushedEnabler,
        ISimpleStationButtonPushedEnabler
    {
        /// <summary>
        /// Only userErrorAdder is checked for null; the other arguments are stored as given.
        /// </summary>
        public ReceiverStationButtonPushed(ReceiverUserError userErrorAdder,
                IConfigurationSettings configurationSettings, IInstrumentOptions instrumentOptions)
        {
            if (userErrorAdder == null)
            {
                throw new ArgumentNullException("userErrorAdder");
            }

            m_userError = userErrorAdder;
            _configurationSettings = configurationSettings;
            _instrumentOptions = instrumentOptions;
            m_bJobLoaded = false;
            SetEnableStationButtonPushedForMeasurement(true);
        }

        public void SetShower(Shower shower)
        {
        }

        private void FireStationButtonPushedForMeasurement()
        {
            eStationButtonPushedForMeasurement?.Invoke();
        }

        /// <summary>
        /// Returns false with no listeners, so nothing is measured. With several listeners, the
        /// multicast call returns only the last listener's result.
        /// </summary>
        private bool FirePreMeasurementDelegate()
        {
            var pushEvent = false;

            pushEvent = eMeasurementPreStartDelegate?.Invoke() ?? pushEvent;
            
            return pushEvent;
        }

        public void AddStationButtonListener(GenericEventHandler del)
        {
            eStationButtonPushedForMeasurement += del;
        }

        public void AddPreMeasuredListener(MeasurementPreStartDelegate del)
        {
            eMeasurementPreStartDelegate += del;
        }

        private event GenericEventHandler eStationButtonPushedForMeasurement;
        private event MeasurementPreStartDelegate eMeasurementPreStartDelegate;

        public void SetReceiverParam(ATSII.Measurement.IMeasurementRequest instrument4400)
        {
            m_instrument = instrument4400;
        }

        public void JobLoaded(bool bJobLoaded)
        {
            m_bJobLoaded = bJobLoaded;
        }

        
        public void SetEnableStationButtonPushedForMeasurement(bool bEnabled)
        {
            m_bEnabled = bEnabled;
        }

        /// <summary>
        /// Every condition must hold: a start or pedal Id, enabled, a job loaded, and measurement
        /// available in the configuration.
        /// </summary>
        private bool ShouldRespondToEvent(Event userEvent)
        {
            return (userEvent.Id == (uint)(PressToolUIEnum.W_P30V_START_BUTTON_MESSAGE)
                    || userEvent.Id == (uint)(PressToolUIEnum.W_P30V_FOOT_PEDAL_MESSAGE))
                    && m_bEnabled 
                    && m_bJobLoaded 
                    && _configurationSettings.MeasurementAvailable();
        }

        public void UserListener(UserEvent userEvent)
        {
            // In test mode the pedal exits the application after a one-second pause.
            if (ATSIICore.ATSIIAppsHelper.IsTestMode() && userEvent.Id == (uint)(PressToolUIEnum.W_P30V_FOOT_PEDAL_MESSAGE))
            {
                Thread.Sleep(1000);
                Application.Exit();
            }

            // This branch skips ShouldRespondToEvent, so the pedal toggles vacuum even with no job
            // loaded or with the button disabled; a null instrument throws here and is only
            // logged.
            if (userEvent.Id == (uint) (PressToolUIEnum.W_P30V_FOOT_PEDAL_MESSAGE) && _instrumentOptions.GetFootPedalStartsVaccumOnly())
            {
                try
                {
                    ATSIIScanLogger.LogEvent("Foot pedal toggling vacuum only");
                    m_instrument.ToggleFootPedalVacuum();
                }
                catch (Exception e)
                {
                    ATSIIScanLogger.LogException("Exception processing the toggle vacuum request", e);
                }
            }
            else
            {
                try
                {
                    if (ShouldRespondToEvent(userEvent))
                    {
                        if (m_instrument == null)
                        {
                            NullReferenceException exception = new NullReferenceException("The instrument was never initialized for class ReceiverStationButtonPressed");
                            ATSIIScanLogger.LogException("The instrument was never initialized for class ReceiverStationButtonPressed", exception);
                            throw exception;
                        }

                        // Waits up to 500 ms on this listener's thread for the previous request to
                        // end; if it is still running, this press is dropped.
                        if (m_measureThread == null || m_measureThread.Join(500))
                        {
                            FireStationButtonPushedForMeasurement();
                            m_measureThread = ThreadUtility.CreateAndStartThread(RequestMeasureThread, "Station Button Pressed Thread");
                        }
                        else
                        {
                            ATSIIScanLogger.LogWarning("Ignoring station request.  Currently processing the previous request.");
                        }
                    }
                }
                catch (Exception e)
                {
                    ATSIIScanLogger.LogException("Exception processing the Station Button pressed request", e);
                }
            }
        }

        public void RemoveStationButtonListener(GenericEventHandler listener)
        {
            eStationButtonPushedForMeasurement -= listener;
        }

        /// <summary>
        /// Runs on the background thread; the pre-measurement listeners can veto the request.
        /// </summary>
        private void RequestMeasureThread()
        {
            try
            {
                //now check to see if we are allowed to start
                if (FirePreMeasurementDelegate())
                {
                    m_instrument.RequestMeasurement();
                }
            }
            catch (Exception e)
            {
                ATSIIScanLogger.LogException("Exception processing the Station Button pressed request", e);
                m_userError.AddUserError(new UserError(e.Message, e.StackTrace));
                // Stop listening for new requests until a connection and a new job load
                m_userError.BroadcastErrors(false);
                // Takes IsConnected at the time of failure, so a disconnected instrument keeps the
                // button disabled until SetEnableStationButtonPushedForMeasurement(true) is called
                // again.
                SetEnableStationButtonPushedForMeasurement(m_instrument.IsConnected());
            }
        }

        #region Member Variables

        private ATSII.Measurement.IMeasurementRequest m_instrument;
        private readonly ReceiverUserError m_userError;
        private readonly IConfigurationSettings _configurationSettings;
        /// <summary>
        /// The most recently started request thread; null until the first accepted press.
        /// </summary>
        private Thread m_measureThread;
        private bool m_bEnabled;
        private bool m_bJobLoaded;
        private readonly IInstrumentOptions _instrumentOptions;

        #endregion
    }
}
