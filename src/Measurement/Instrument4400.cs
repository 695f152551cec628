namespace ATSII.Measurement
{
    #region Namespace imports

    using System;
    using System.Windows.Forms;
    using System.Threading;
    using System.Text;
    using System.IO;
    using System.Diagnostics;
    using ATSII.Driver.Commands;
    using ATSII.Driver.Enumerations;
    using ATSIICore.Driver.Commands;
    using ATSII.Profile.Data;
    using ATSIICore.Errors;
    using AlraLio.XdsIII;
    using AlraLio.Utility.Logging;
    using ATSII.Errors;
    using AlraLio.Utility.Threading;
    using ATSIICore.Measurement;
    using AlraLio.Utility;
    using ATSII.Profile;
    using GenericGUI;
    using ATSIICore;
    using ATSIICore.Connection.Handheld;
    using ATSIICore.Exceptions;
    using ATSIICore.Jobs;
    using ATSIICore.Util;
    using ATSIICore.Connection;
    using ATSII.Driver;
    using ATSII.Measurement.CustomChart;
    using global::Handheld;
    using Instrument;
    using AlraLio.Utility.Application;
    using AlraLio.Localization;

    #endregion

    /// <summary>
    /// This is the instrument class that is used in for all instrument
    /// interaction for the 4400 series instruments.
    /// </summary>

    public class Instrument4400 : ThreadSafeInstrument, IMeasurementRequest, IIsConnected, IProfileRequest, ICalibrationCheckRequest, IVacuumMotorControl, IMeasurementAbort, IVacuumDisabler, IInstrumentDisconnect, IMeasurementHasBeenRequested, ICalibrate, IReconnectConnection, ICalibrationCheck, IMeasurementIntializer, IEndOfTier, IKeepAliveStopper, IVacuumHotKey, IConnectionCreator, IDisposable, IDisconnectConnection, ICustomTargetScan, IHandheldConnectionStatus
    {
        private InitReadingDelegate m_InitReadingManager;

        /// <summary>
        /// The ethernet port to use when communicating with the instrument
        /// </summary>
        private const uint ETHERNET_INSTRUMENT_PORT = 4900;

        /// <summary>
        /// Keep alive timer used to make sure a command is sent each X seconds
        /// </summary>
        private readonly KeepAliveTimer m_keepAliveTimer;

        /// <summary>
        /// The instrument setup class used to setup the instrument before measurement commands or calibration
        /// commands.
        /// </summary>
        private readonly InstrumentSetup m_instrumentSetup;

        /// <summary>
        /// The instrument tear down used to tear down the instrument after a measurement command or calibration command
        /// </summary>
        private readonly InstrumentTearDown m_instrumentTeardown;

        private readonly Vacuum m_vacuum;
        private readonly bool m_bTurnOnVacuumWhenConnecting;

        private readonly IHandheldConnectionStatus handheldConnectionStatus;

        /// <summary>
        /// Error shower for popping up error messages in tests
        /// </summary>
        private IErrorShower _errorShower = null;

        /// <summary>
        /// Is this a Belrero application (as opposed to an AlraLio application)
        /// </summary>
        private readonly bool m_bIsBelreroApplication;

        /// <summary>
        /// Wait event to signal completion of a measure command
        /// </summary>
        private readonly ManualResetEvent m_evtEndOfTier;

        /// <summary>
        /// Listener manager that manages XdsIII listeners
        /// </summary>
        private readonly InstrumentListenerManager m_instrument4400ListenerManager;

        /// <summary>
        /// Error broadcaster used to make sure errors are fired off to the correct listeners.
        /// </summary>
        private readonly IErrorBroadcaster m_errorBroadcaster;

        /// <summary>
        /// Error Adder used to add errors to the current UI
        /// </summary>
        private readonly IUserErrorAdder m_errorAdder;

        /// <summary>
        /// Error adder used to add errors if communication failure occurs.
        /// </summary>
        private readonly ICommunicationError m_communicationErrorAdder;

        /// <summary>
        /// Setup some of the instrument options
        /// </summary>
        private readonly InstrumentOptions m_instrumentOptions;
        
        /// <summary>
        /// The Receiver used to collect data for the scan
        /// </summary>
        private readonly ReceiverRawData m_rawDataReceiverScanData805A;

        /// <summary>
        /// The Receiver used to query the center wavelengths for the instrument.
        /// </summary>
        private readonly ReceiverRawData m_rawDataReceiverQueryCenterWavelengths;

        /// <summary>
        /// The Receiver used to collect the data for X-Y mode scans.
        /// </summary>
        private readonly ReceiverRawData m_rawDataReceiverScanData805B;

        /// <summary>
        /// The receiver used to receive user data (for scans).
        /// </summary>
        private readonly ReceiverUserData m_userDataReceiver;

        /// <summary>
        /// Receiver for connection (ethernet)
        /// </summary>
        private readonly ReceiverRawData m_rawDataReceiverInstrumentConnection;

        /// <summary>
        /// File writer used for writing debological tube files.
        /// </summary>
        private readonly BinaryFileWriter m_binaryFileWriter;

        /// <summary>
        /// The data holder for the measured profile data
        /// </summary>
        private readonly MeasuredProfileDataHolder m_measuredProfileDataHolder;

        /// <summary>
        /// A factory used to create different command set D65 paper
        /// </summary>
        private readonly CommandSetD65PaperFactory m_commandSetD65PaperFactory;

        /// <summary>
        /// Information about the running application.
        /// </summary>
        private readonly IApplicationInformation m_applicationInformation;

        /// <summary>
        /// Used for building a colorbar recognition command
        /// </summary>
        private readonly ICbrBuilder m_cbrBuilder;

        private readonly MeasureProfile m_measureProfile;

        private DateTime m_dtLastCalTime;

        /// <summary>
        /// Representation of if the optics are polarized.
        /// </summary>
        private readonly PolarizedState m_polarizedState;

        /// <summary>
        /// The aperture size of the instrument optics
        /// </summary>
        private EApertureSize m_apertureSize;

        /// <summary>
        /// Boolean that determines whether a recognition scan will be done for the scan or not.  This is only used to alter
        /// the scan data for ATSII driver.
        /// </summary>
        private bool m_bDoRecognitionScan;

        /// <summary>
        /// Version of instrument station firmware, retrieved during connection.
        /// </summary>
        private string m_strStationVersion;

        /// <summary>
        /// Version of instrument tracking firmware, retrieved during connection.
        /// </summary>
        private string m_strTrackingVersion;

        /// <summary>
        /// Version of instrument das firmware, retrieved during connection.
        /// </summary>
        private string m_strDasVersion;

        /// <summary>
        /// Model of the main CPU (DAS), 1 = Rev1, 2 = Rev2
        /// </summary>
        private int m_dasModel;
        private bool m_RequireBarcode;

        /// <summary>
        /// Thread used for a measurement
        /// </summary>
        private Thread m_ThreadMeasure;

        #region - - - EVENT DELEGATES - - -

        private event GenericEventHandler eMeasurementPreStartedDelegate;
        private event InstrumentDisconnectDelegate eInstrumentDisconnect;
        private event MeasurementStartedDelegate eMeasurementStartedDelegate;
        private event MeasurementAbortDelegate eAborting;
        private event MeasurementFinishedDelegate MeasurementFinished;
        private event PostMeasurementDelegate PostMeasurement;
        private event GenericEventWithBoolHandler FinalMeasurementListener;
        private event MeasurementHasBeenRequestedDelegate eMeasurementHasBeenRequestedDelegate;
        public event GenericEventHandler CalibrationSucceeded;
        public event Action<bool> EndOfTierCompleted;
        private event ProfilingMeasurementStartedDelegate eProfilingMeasurementStartedDelegate;
        private event GenericEventHandler eProfilingMeasurementFinishedDelegate;
        private event GenericEventHandler eProfilingMeasurementAbortDelegate;
        private event CalibrationCheckStartedDelegate eCalibrationCheckStartedDelegate;
        private event CalibrationCheckFinishedDelegate eCalibrationCheckFinishedDelegate;
        private event CalibrationCheckAbortDelegate eCalibrationCheckAbortDelegate;
        
        /// <summary>
        /// A delegate that holds a list of PostMeasurementVerifiers.  This is set by the PressToolApp.  It is a
        /// way to add new verifiers to this instrument class without having to have any knowledge of the verifiers
        /// themselves.  The verifiers work based on information know by the PressToolApp, so this instrument does
        /// not know how to construct the verifier objects.
        /// </summary>
        public event PostMeasurementVerifierDelegate PostMeasurementVerifiers;
        #endregion

        #region - - - Protected Constructors - - -
        /// <summary>
        /// Constructor (needed for RhinoMocks)
        /// </summary>
        protected Instrument4400()
        {
        }
        #endregion

        #region - - - Constructors - - -
        /// <summary>
        /// Constructor - For a 4400 instrument
        /// </summary>
        public Instrument4400(KeepAliveTimer keepAliveTimer, InstrumentSetup instrumentSetup,
                              InstrumentTearDown intrumentTeardown,
                              Vacuum vacuum,
                              IErrorBroadcaster errorBroadcaster, IUserErrorAdder errorUserAdder,
                              ICommunicationError communicationErrorAdder, InstrumentOptions instrumentOptions,
                              ReceiverRawData rawDataReceiverScanData805A,
                              ReceiverRawData rawDataReceiverScanData805B,
                              ReceiverRawData rawDataReceiverQueryCenterWavelengths,
                              ReceiverRawData rawDataReceiverInstrumentConnection, ReceiverUserData receiverUserData,
                              BinaryFileWriter binaryFileWriter, MeasuredProfileDataHolder measuredProfileDataHolder,
                              CommandSetD65PaperFactory commandSetD65PaperFactory,
                              IApplicationInformation applicationInformation,
                              ICbrBuilder cbrBuilder,
                              MeasureProfile measureProfile,
                              bool bIsBelreroApplication, bool bTurnOnVacuumWhenConnecting,
                              IHandheldConnectionStatus handheldConnectionStatus, IErrorShower errorShower, bool requireBarcode)
            : base(instrumentOptions)
        {
            m_keepAliveTimer = keepAliveTimer;
            // The keep-alive timer, setup and teardown helpers all receive this instance before
            // any other member is used.
            m_keepAliveTimer.SetInstrument(this);
            m_instrumentSetup = instrumentSetup;
            instrumentSetup.SetInstrument(this);
            m_instrumentTeardown = intrumentTeardown;
            m_vacuum = vacuum;
            m_instrumentTeardown.SetInstrument(this);
            m_bTurnOnVacuumWhenConnecting = bTurnOnVacuumWhenConnecting;
            this.handheldConnectionStatus = handheldConnectionStatus;
            this._errorShower = errorShower;
            m_RequireBarcode = requireBarcode;
            m_errorBroadcaster = errorBroadcaster;
            m_errorAdder = errorUserAdder;
            m_communicationErrorAdder = communicationErrorAdder;
            m_instrumentOptions = instrumentOptions;
            m_rawDataReceiverScanData805A = rawDataReceiverScanData805A;
            m_rawDataReceiverScanData805B = rawDataReceiverScanData805B;
            m_rawDataReceiverQueryCenterWavelengths = rawDataReceiverQueryCenterWavelengths;
            m_rawDataReceiverInstrumentConnection = rawDataReceiverInstrumentConnection;
            m_userDataReceiver = receiverUserData;
            m_binaryFileWriter = binaryFileWriter;
            m_measuredProfileDataHolder = measuredProfileDataHolder;
            m_commandSetD65PaperFactory = commandSetD65PaperFactory;
            m_applicationInformation = applicationInformation;
            m_cbrBuilder = cbrBuilder;
            m_measureProfile = measureProfile;
            m_evtEndOfTier = new ManualResetEvent(false);
            m_bIsBelreroApplication = bIsBelreroApplication;

            ClearLastCalibrationTime();
            m_instrument4400ListenerManager = new InstrumentListenerManager(this);

            m_polarizedState = new PolarizedState();
            AddCommunicationErrorListeners();

            // Keep-alive disconnects are routed to InstrumentDisconnect, which also updates the
            // vacuum state.
            m_keepAliveTimer.InstrumentDisconnectEvent += InstrumentDisconnect;
        }

        private void InstrumentDisconnect(bool stopped)
        {
            if (stopped)
            {
                // When the keep-alive reports a stop, only the local vacuum flag is cleared; no
                // vacuum command is sent to the instrument.
                m_vacuum.VacuumEnabled =false;
            }
            if (eInstrumentDisconnect != null)
            {
                eInstrumentDisconnect();
            }
        }

        #endregion

        #region - - - API Implementations - - -
        /// <summary>
        /// Clean up the instrument
        /// </summary>
        public override void Dispose()
        {
            // Dispose waits for a running measurement or toggle thread before the vacuum,
            // connection flag and keep-alive are shut down.
            WaitForPendingMeasurementThread();
            StopConnection();
            base.Dispose();
        }

        private void StopConnection()
        {
            EnableVacuum(false);
            SetIsConnected(false);
            StopKeepAliveTimer();
        }

        public int GetDASModel()
        {
            return m_dasModel;
        }

        /// <summary>
        /// Is the hardware avaiable or ready to start the measurement.  Valid for this driver (as of 10/28/04) is
        /// the instrument hardware is not currently in a scan, if a job exists, and we at least have paper.  The user
        /// can still fail for some other reason, but these are the only checks made before telling the UI a measurement
        /// request is available.
        /// </summary>
        public bool IsMeasurementRequestAvailable
        {
            get
            {
                if (!IsConnected())
                {
                    return false;
                }

                // Vacuum toggles run on m_ThreadMeasure too, so no measurement is offered while a
                // toggle is still running.
                if (m_ThreadMeasure != null && m_ThreadMeasure.IsAlive)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Tell the hardware to start a measurement
        /// </summary>
        public void RequestMeasurement()
        {
            if (ATSIIAppsHelper.IsTestMode())
            {
                // In test mode this spins with DoEvents until the instrument is connected and
                // idle. It has no timeout.
                while (!IsMeasurementRequestAvailable)
                {
                    Application.DoEvents();
                }
            }

            if (!IsMeasurementRequestAvailable)
            {
                return;
            }

            VerifyInstrumentTypeOkForJob();

            m_bDoRecognitionScan = m_cbrBuilder.DoRecognitionScan();

            // Listener order is fixed: pre-started, then a new scan log section, then started.
            // Only after these does the has-been-requested listener get its chance to veto the
            // measurement.
            FireMeasurementPreStartedDelegate();

            ATSIIScanLogger.NewScan();

            FireMeasurementStartedDelegate();

            // With no has-been-requested listener attached, the measurement is allowed to proceed.
            bool bMeasurementCanStart = FireMeasurementHasBeenRequestedDelegate();
            bool barcodeScanned = true;
            if (bMeasurementCanStart && m_RequireBarcode)
            {
                JobContainer jobContainer = JobContainer.GetInstance();
                // A barcode is asked for only if the current sheet side already has a valid last
                // sheet or the job was just opened. Otherwise barcodeScanned stays true and the
                // measurement goes ahead.
                if (jobContainer.SheetsModel.HasValidLastObject(jobContainer.IsSheetFront())
                    || jobContainer.GetJobDefinition().IsJobNewlyOpened)
                {
                    BarcodeChecker barcodeChecker = new BarcodeChecker();
                    barcodeScanned = barcodeChecker.ScanBarcode();
                    // The newly-opened flag is cleared only after a successful scan, so a failed
                    // or cancelled scan asks for the barcode again on the next request.
                    if (jobContainer.GetJobDefinition().IsJobNewlyOpened & barcodeScanned)
                    {
                        jobContainer.GetJobDefinition().IsJobNewlyOpened = false;
                    }
                }
            }
            // If either check fails, listeners receive the abort event and no measurement thread
            // is started.
            if (bMeasurementCanStart & barcodeScanned)
            {
                if (ATSIIAppsHelper.IsTestMode() && ATSIIAppsHelper.IsKeyZoneTest())
                {
                    if (ATS2App._jobSetupController != null)
                    {
                        ATS2App._jobSetupController.ReloadJob();
                    }
                }
                MeasureSheet();
            }
            else
            {
                if (!bMeasurementCanStart)
                {
                    ATSIIScanLogger.LogWarning("Measurement was aborted due to a calibration related failure.");
                }
                else if (!barcodeScanned)
                {
                    ATSIIScanLogger.LogWarning("Measurement was aborted due to barcode not scanned.");
                }
                BroadcastAbort();
            }
        }

        public void ToggleVacuum()
        {
            // Assigning this field replaces any earlier thread reference. From then on,
            // availability and the pending-thread wait track only this toggle thread.
            m_ThreadMeasure = ThreadUtilityLocalCulture.CreateAndStartThread(ToggleVacuumProc, "ToggleVacuumProc Thread", CultureManager.Culture);
        }

		public void ToggleFootPedalVacuum()
		{
             m_ThreadMeasure = ThreadUtilityLocalCulture.CreateAndStartThread(ToggleFootPedalVacuumProc, "ToggleFootPedalVacuumProc Thread", CultureManager.Culture);
		}
        private void ToggleVacuumProc()
        {
            bool bEnableVacuum = !IsVacuumEnabled();
            m_vacuum.EnableVacuum(this, bEnableVacuum, true);
            if (bEnableVacuum)
            {
                VacuumWatcher.GetInstance().Start();
            }
        }

		private void ToggleFootPedalVacuumProc()
        {
            bool bEnableVacuum = !IsVacuumEnabled();
            m_vacuum.EnableVacuum(this, bEnableVacuum, true);
            if (bEnableVacuum)
            {
				VacuumWatcher.GetFootPedalInstance().Start();
            }
        }

        /// <summary>
        /// Verify the instrument type is okay for the job (ie old optics cannot be used in a polarized job)
        /// </summary>
        private void VerifyInstrumentTypeOkForJob()
        {
            // When the job has no illuminant for both colorimetric and density measurement, no
            // optics requirement applies.
            if (m_cbrBuilder.Job.ColorimetricMeasurementCondition == DeviceMeasurementCondition.NoIlluminant &&
                m_cbrBuilder.Job.DensitometricMeasurementCondition == DeviceMeasurementCondition.NoIlluminant)
            {
                return;
            }

            if (m_cbrBuilder.Job.ColorimetricMeasurementCondition == DeviceMeasurementCondition.Uv ||
                m_cbrBuilder.Job.DensitometricMeasurementCondition == DeviceMeasurementCondition.Uv)
            {
                // UV jobs accept only the SmallMx or MediumMx apertures.
                if (m_apertureSize != EApertureSize.SmallMx && m_apertureSize != EApertureSize.MediumMx)
                {
                    throw new Exception(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("InstrumentRequiresNewOpticsForJob"));
                }
            }

            if (m_cbrBuilder.Job.ColorimetricMeasurementCondition == DeviceMeasurementCondition.M2 ||
                m_cbrBuilder.Job.DensitometricMeasurementCondition == DeviceMeasurementCondition.M2)
            {
                // M2 jobs accept Mx apertures, or any other aperture as long as the optics are
                // polarized.
                if (m_apertureSize != EApertureSize.SmallMx && m_apertureSize != EApertureSize.MediumMx)
                {
                    if (!m_polarizedState.GetPolarized())
                    {
                        throw new Exception(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("InstrumentRequiresPolarizedOpticsForJob"));
                    }
                }
            }
        }

        /// <summary>
        /// Fires the MeasurementHasBeenRequested event
        /// </summary>
        /// <returns>true if ok to continue</returns>
        private bool FireMeasurementHasBeenRequestedDelegate()
        {
            bool measurementCanStart = true;
            if (eMeasurementHasBeenRequestedDelegate != null)
            {
                ATSIIScanLogger.LogEvent("Notifying Listeners of Measurement has been started");
                measurementCanStart = eMeasurementHasBeenRequestedDelegate();
            }

            return measurementCanStart;
        }

        /// <summary>
        /// Fires the Measurement Started event
        /// </summary>
        private void FireMeasurementStartedDelegate()
        {
            if (eMeasurementStartedDelegate != null)
            {
                ATSIIScanLogger.LogEvent("Notifying Listeners of Measurement Started");
                eMeasurementStartedDelegate();
            }
        }

        /// <summary>
        /// Fires the Pre measurement started event
        /// </summary>
        private void FireMeasurementPreStartedDelegate()
        {
            if (eMeasurementPreStartedDelegate != null)
            {
                eMeasurementPreStartedDelegate();
            }
        }

        /// <summary>
        /// Clear the last calibration time m_calTimeStamp.  We clear it because we want to know when we get a valid
        /// one back.  That way if we fail, or are in the buildIOTree, we mean we got an invalid cal time stamp.
        /// </summary>
        private void ClearLastCalibrationTime()
        {
            m_dtLastCalTime = DateTime.MinValue;
        }

        /// <summary>
        /// Get the instrument OEM.
        /// </summary>
        /// <returns>EInstrumentOEMType</returns>
        private EInstrumentOEMType GetInstrumentOEMType()
        {
            if (!IsConnected())
            {
                return EInstrumentOEMType.UNDEFINED;
            }

            CommandGetInstrumentOEMType getInstrumentOEMTypeCmd = new CommandGetInstrumentOEMType();
            byte[] byReceiveBuffer = new byte[1];
            uint uiReceiveBufferSize = 0;
            uint uiStatusCode = 0;

            // The reply must be exactly one byte with value 0, 1 or 2. Any other size or value, or
            // a failed send, throws a connection exception.
            if (SendAndReceive(getInstrumentOEMTypeCmd.GetCommandStream(), byReceiveBuffer, 5000, ref uiReceiveBufferSize, ref uiStatusCode, true))
            {
                if (uiReceiveBufferSize == 1)
                {
                    if (byReceiveBuffer[0] == 0)
                    {
                        return EInstrumentOEMType.UNDEFINED;
                    }
                    if (byReceiveBuffer[0] == 1)
                    {
                        return EInstrumentOEMType.ALRALIO;
                    }
                    if (byReceiveBuffer[0] == 2)
                    {
                        return EInstrumentOEMType.BELRERO;
                    }
                }
            }

            throw new ExceptionIntelliTraxConnection(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument failed to respond during initialization.  Please retry instrument connection."),
                                                     ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument failed to respond to GetInstrumentOEMType command."));
        }

        /// <summary>
        /// Gets the last time the instrument was calibrated.
        /// </summary>
        /// <returns>DateTime object representing the time the instrument was last calibrated.</returns>
        public virtual DateTime GetLastCalibratedTime()
        {
            if (!IsConnected())
            {
                // When not connected, this returns the current time instead of querying the
                // instrument.
                return DateTime.Now;
            }

            // The stored time is reset first, so a failed or unparsable reply leaves MinValue and
            // the method returns MinValue.
            ClearLastCalibrationTime();

            m_errorBroadcaster.BroadcastErrors(false);

            ATSIIScanLogger.LogEvent("Starting GetLastCalibrationTime command");

            try
            {
                // The vacuum hot key and keep-alive are disabled before the command is sent. They
                // are restored by the teardown in the finally block.
                m_instrumentSetup.DisableInstrumentVacuumHotKeyAndKeepAlive();

                CommandTimeStamp getLastCalTimeCommand = new CommandTimeStamp();
                byte[] byReceiveBuffer = new byte[10];
                uint uiReceiveBufferSize = 0;
                uint uiStatusCode = 0;
                if (!SendAndReceive(getLastCalTimeCommand.GetCommandStream(), byReceiveBuffer, 6000, ref uiReceiveBufferSize, ref uiStatusCode, false))
                {
                    ATSIIScanLogger.LogEvent("GetLastCalibrationTime failed");
                    throw new ApplicationException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("GetLastCalibration TimeStamp command failed."));
                }

                SetDateTimeFromReceiveBuffer(byReceiveBuffer);
            }
            catch (Exception exception)
            {
                    ATSIIScanLogger.LogException(exception);
                    m_errorAdder.AddUserError(new UserError(exception.Message, exception.StackTrace));
            }
			finally
			{
				// Teardown runs on success and on failure, and passes false so that scan errors
				// are not broadcast.
				InstrumentTearDown(false);
			}

            ATSIIScanLogger.LogEvent("Ending GetLastCalibrationTime");

            return IsLastCalTimeSet() ? m_dtLastCalTime : DateTime.MinValue;
        }

        /// <summary>
        /// Sets the date time that we have from the instrument using the receive buffer.
        /// </summary>
        /// <param name="byReceiveBuffer">Buffer of received data.</param>
        private void SetDateTimeFromReceiveBuffer(byte[] byReceiveBuffer)
        {
            BinaryReader br = new BinaryReader(new MemoryStream(byReceiveBuffer));
            try
            {
                // The first 8 bytes are read as DateTime ticks. An out-of-range tick count throws,
                // is wrapped here, and is then reported as a user error by the caller.
                Int64 nTime = br.ReadInt64();
                m_dtLastCalTime = new DateTime(nTime);
            }
            catch (Exception e)
            {
                throw new ArgumentException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Did not receive a valid last calibration time from the instrument."), e);
            }
        }

        /// <summary>
        /// Checks to see if we got a valid lastCalTimeStamp or not.
        /// </summary>
        /// <returns>true if we got back a valid cal time stamp.  false otherwise.</returns>
        private bool IsLastCalTimeSet()
        {
            return !m_dtLastCalTime.Equals(DateTime.MinValue);
        }

        /// <summary>
        /// Broadcast a communication failure have occured, and set ourselves to not connected.
        /// </summary>
        public void AddCommunicationErrorListeners()
        {
            m_communicationErrorAdder.AddCommunicationErrorListener(CommunicationFailure);
        }

        public void AddMeasurementFinishedListener(MeasurementFinishedDelegate del)
        {
            MeasurementFinished += del;
        }

        public void RemoveMeasurementFinishedListener(MeasurementFinishedDelegate del)
        {
            MeasurementFinished -= del;
        }

        public void AddPostMeasurementListener(PostMeasurementDelegate del)
        {
            PostMeasurement += del;
        }

        public void RemovePostMeasurementListener(PostMeasurementDelegate del)
        {
            PostMeasurement -= del;
        }

        public void AddFinalMeasurementListener(GenericEventWithBoolHandler del)
        {
            // Only one final-measurement listener may be attached at a time; a second add throws.
            if (FinalMeasurementListener != null && FinalMeasurementListener.GetInvocationList().Length > 0)
            {
                throw new ApplicationException("The Final Measurement Listener has already been set.  This should " +
                                               "only be set once, by one dude.  Somewhere, there is a programming bug.");
            }
            FinalMeasurementListener += del;
        }

        public void RemoveFinalMeasurementListener(GenericEventWithBoolHandler del)
        {
            FinalMeasurementListener -= del;
        }

        public void AddPreMeasurementStartedListener(GenericEventHandler e)
        {
            eMeasurementPreStartedDelegate += e;
        }

        public void RemovePreMeasurementStartedListener(GenericEventHandler e)
        {
            eMeasurementPreStartedDelegate -= e;
        }

        /// <summary>
        /// We can't abort on a tach device, since the measurement just performs one swipe pattern.  This will just
        /// throw an exception if we are called
        /// </summary>
        public void CancelMeasurement()
        {
            throw new NotSupportedException("this device does not support aborting measurement");
        }

        public void AddMeasurementStartedListener(MeasurementStartedDelegate del)
        {
            eMeasurementStartedDelegate += del;
        }

        public void RemoveMeasurementStartedListener(MeasurementStartedDelegate del)
        {
            eMeasurementStartedDelegate -= del;
        }

        public void AddMeasurementAbortedListener(MeasurementAbortDelegate del)
        {
            eAborting += del;
        }

        public void RemoveMeasurementAbortedListener(MeasurementAbortDelegate del)
        {
            eAborting -= del;
        }

        public void AddProfilingMeasurementFinishedListener(GenericEventHandler del)
        {
            eProfilingMeasurementFinishedDelegate += del;
        }

        public void RemoveProfilingMeasurementFinishedListener(GenericEventHandler del)
        {
            eProfilingMeasurementFinishedDelegate -= del;
        }

        public void AddProfilingMeasurementStartedListener(ProfilingMeasurementStartedDelegate del)
        {
            eProfilingMeasurementStartedDelegate += del;
        }

        public void RemoveProfilingMeasurementStartedListener(ProfilingMeasurementStartedDelegate del)
        {
            eProfilingMeasurementStartedDelegate -= del;
        }

        public void AddProfilingMeasurementAbortListener(GenericEventHandler del)
        {
            eProfilingMeasurementAbortDelegate += del;
        }

        public void RemoveProfilingMeasurementAbortListener(GenericEventHandler del)
        {
            eProfilingMeasurementAbortDelegate -= del;
        }

        /// <summary>
        /// Send the command to start a profile measurement to the instrument
        /// </summary>
        /// <param name="expectedProfile">Information about a profile (e.g. # of patches)</param>
        /// <param name="bIsCanceled">Was the measurement canceled?</param>
        /// <returns>true if success</returns>
        public bool RequestProfilePatches(ProfileTarget expectedProfile, ref bool bIsCanceled)
        {
            if (!IsConnected())
            {
                ATSIIScanLogger.LogWarning("Instrument was not connected.  Aborting Profile.");
                return false;
            }

            // Framework commands will set bWasCanceled to true if the command was canceled
            IMeasureProfileInitializer measureProfileInitializer = new MeasureProfileInitializer(expectedProfile.NumberOfCurrentPatches);
            return MeasureTarget(measureProfileInitializer, ref bIsCanceled);
        }

        /// <summary>
        /// Request a measurement for the custom target scan.  This sends the command down to the instrument driver to get
        /// the values that are used to update the IntelliTrax module.
        /// </summary>
        /// <param name="customTargetInputInfo">The input data necessary to build the command to send to the instrument driver.</param>
        /// <param name="wasCancelled">If the command was cancelled by the user, verify this is false (it should always be false).</param>
        /// <returns>true if success</returns>
        public virtual bool RequestCustomTargetScan(ICustomTargetInputInformation customTargetInputInfo,
                                                    ref bool wasCancelled)
        {
            if (!IsConnected())
            {
                ATSIIScanLogger.LogWarning("Instrument was not connected.  Aborting custom target scan.");
                return false;
            }

            IMeasureProfileInitializer measureProfileInitializer =
                new CustomTargetMeasureInitializer(customTargetInputInfo);
            return MeasureTarget(measureProfileInitializer, ref wasCancelled);
        }

        /// <summary>
        /// Measure and verify the target.  This will set up the instrument for a profile target measurement, and after the command is
        /// sent to the instrument will turn off LED's where required and do some error logging.
        /// </summary>
        /// <param name="measureProfileInitializer">Contains the bytes that need to be transmitted to the instrument driver to measure the given target.</param>
        /// <param name="bIsCanceled">If the command was cancelled by the user, verify this is false (it should always be false).</param>
        /// <returns>true if success, false if not</returns>
        private bool MeasureTarget(IMeasureProfileInitializer measureProfileInitializer, ref bool bIsCanceled)
        {
            ATSIIScanLogger.NewScan();

            // The instrument is busy
            if (!CheckPendingMeasurementAndBroadcastErrors(
                "Scan was requested, but ignored because another scan is currently in the system."))
            {
                return false;
            }

            // Notify any observers of profile measurement started
            if (eProfilingMeasurementStartedDelegate != null)
            {
                // k, this isn't the best for threads, but I'll hope this doesn't take that much time.  
                eProfilingMeasurementStartedDelegate();
            }

            try
            {
                bool bProfileResult = m_measureProfile.Measure(this, m_measuredProfileDataHolder,
                                                               eProfilingMeasurementFinishedDelegate,
                                                               eProfilingMeasurementAbortDelegate, ResetLED,
                                                               measureProfileInitializer);
                // The cancel state is copied out only when Measure returns normally. On an
                // exception the caller's flag is left unchanged and false is returned.
                bIsCanceled = m_measureProfile.IsCancelled;
                return bProfileResult;
            }
            catch (ProfileException exception)
            {
                m_errorAdder.AddUserError(new UserError(exception.Message, exception.MessageDetails));
            }
            catch (Exception exception)
            {
                m_errorAdder.AddUserError(new UserError(exception.Message, exception.StackTrace));
            }
            finally
            {
                // Errors are broadcast on every path, without the scan-error flag.
                BroadcastErrors(false);
            }
            return false;
        }
        
        /// <summary>
        /// Get a connection to the instrument using an ethernet connection
        /// </summary>
        /// <param name="strInstrumentName">instrument name</param>
        /// <param name="port"></param>
        /// <param name="iReturnCode">Return code from call to pressTool (Connect)</param>
        /// <returns>true if connected</returns>
        private bool GetEthernetConnection(string strInstrumentName, uint port, ref int iReturnCode)
        {
            // Any existing connection is destroyed before a new one is created, so a repeated call
            // never leaves two connections open.
            DestroyConnection();
            return CreateXdsEthernetConnectionEx(strInstrumentName, port, EProtocol.AP_PROTOCOL_SNA, m_instrumentOptions.GetAtsiiInst(), ref iReturnCode);
        }

        /// <summary>
        /// Establish a connection to the instrument using ethernet
        /// </summary>
        private void EstablishConnectionEthernet(string strInstrumentName)
        {
            if (!ConnectCreatedConnection())
            {
                throw new ExceptionIntelliTraxConnection(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("ATS2App.Unable to connect to ethernet instrument!"),
													string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Ethernet instrument [{0}] could not be found."), strInstrumentName));
            }
            StartConnection(m_bTurnOnVacuumWhenConnecting);
        }

        /// <summary>
        /// Gets the polarized state object.
        /// </summary>
        /// <returns>Returns the polarized state object.</returns>
        public virtual IPolarizedState GetPolarizedState()
        {
            return m_polarizedState;
        }

        /// <summary>
        /// Start the connection for this instrument
        /// </summary>
        /// <param name="bStartVacuum">Should the vacuum be turned on after we establish connection?</param>
        private void StartConnection(bool bStartVacuum)
        {
            try
            {
                // Order matters: optics, then OEM type, then firmware versions, then boot errors,
                // instrument type, center wavelengths, polarization and aperture. Only an
                // ExceptionIntelliTraxConnection triggers the disconnect here; any other exception
                // passes through unchanged.
                ValidateOpticsTypeLoaded();
                VerifyInstrumentOEMTypeMatchesSoftware(m_bIsBelreroApplication);
                SetInstrumentVersionInformation();
                CheckForBootErrorsInstrumentTypeAndTryQueryCenterWavelengthsCommandSetPolarizedStateAndSetEApertureSize();
            }
            catch (ExceptionIntelliTraxConnection)
            {
                Disconnect();
                SetIsConnected(false);
                throw;
            }
            // The keep-alive timer and the optional vacuum start only after every check has
            // passed.
            StartKeepAliveTimer();
            if (bStartVacuum)
            {
                EnableVacuum(true);
            }
        }

        /// <summary>
        /// Gets the instrument firmware information.
        /// </summary>
        /// <param name="versionCommand">The command for the particular firmware version you want to get from the
        /// instrument.</param>
        /// <returns>The current version of the firmware.</returns>
        private string GetInstrumentVersionInformation(string versionCommand)
        {
            CommandGetFirmwareVersion fwVersionCmd = new CommandGetFirmwareVersion(versionCommand);
            byte[] byReceiveBuffer = new byte[1024];
            uint uiReceiveBufferSize = 0;
            uint uiStatusCode = 0;

            if (SendAndReceive(fwVersionCmd.GetCommandStream(), byReceiveBuffer, 5000, ref uiReceiveBufferSize, ref uiStatusCode, true))
            {
                // The firmware version is the ASCII text of the reported reply length.
                return Encoding.ASCII.GetString(byReceiveBuffer, 0, (int)uiReceiveBufferSize);
            }

            throw new ExceptionIntelliTraxConnection(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument failed to respond during initialization.  Please retry instrument connection."),
                                                     ResourceBundlePressTool.GetResourceBundlePressTool().GetString(string.Format("Instrument failed to respond to {0} command.", versionCommand)));
        }

        /// <summary>
        /// Sets versions for all firmware levels, stations, tracking, and main processor (das).
        /// </summary>
        private void SetInstrumentVersionInformation()
        {
            m_strStationVersion = GetInstrumentVersionInformation("VersionS");
            m_strTrackingVersion = GetInstrumentVersionInformation("VersionT");
            m_strDasVersion = GetInstrumentVersionInformation("VersionD");
            // DAS versions prior to 16 were version 1 CPU's
            m_dasModel = 2;
            // The DAS version string is split on 'v', and the first two characters after the first
            // 'v' are read as a number. For example, "v15.3" gives "15", which is below 16, so the
            // model is 1. "v16.0" keeps model 2. A string with no 'v' also keeps model 2.
            string[] dasVersions = m_strDasVersion.Split(new char[] {'v'});
            if (dasVersions.Length > 1)
            {
                if (Convert.ToInt32(dasVersions[1].Substring(0, 2)) < 16)
                {
                    m_dasModel = 1;
                }
            }
        }

        /// <summary>
        /// Verify the instrument OEM type matches which software is loaded.
        /// </summary>
        /// <param name="bIsBelreroApp">Is this a Belrero app (as opposed to an alralio app)</param>
        private void VerifyInstrumentOEMTypeMatchesSoftware(bool bIsBelreroApp)
        {
            // Verify instrument could be an alralio instrument but a Belrero application
            if (GetInstrumentOEMType() == EInstrumentOEMType.ALRALIO && bIsBelreroApp)
            {
                throw new ExceptionIntelliTraxConnection(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("The scanning instrument is not compatible with this version of the software."), ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Contact your closest office or reseller for assistance."));
            }
        }

        /// <summary>
        /// Checks for boot errors on the instrument, validates the instrument type we are connected to,
        /// makes sure the center wavelengths are set, and checks if the instrument is polarized.
        /// </summary>
        /// <exception cref="ExceptionIntelliTraxConnection">Fired if there are boot errors from the instrument, if the instrument
        /// is a null type instrument, if the center wavelengths failed to set, or the polarized state failed to set.</exception>
        private void CheckForBootErrorsInstrumentTypeAndTryQueryCenterWavelengthsCommandSetPolarizedStateAndSetEApertureSize()
        {
            CheckForBootErrors();
            ValidateInstrumentType(ApplicationOptions.IsDensityOnly());
            TryQueryCenterWavelengthsCommand();
            m_polarizedState.SetPolarized(GetIsPolarized());
            SetEApertureSize();
        }

        /// <summary>
        /// Find the aperture size used for this hardware
        /// </summary>
        private void SetEApertureSize()
        {
            CommandGetApertureSize getApertureSize = new CommandGetApertureSize();
            byte[] byReceiveBuffer = new byte[2];
            uint uiReceiveBufferSize = 0;
            uint uiStatusCode = 0;

            // ReceiveBuffer will have something like this:
            // 0 if in dual mode
            // 0x2 if in simple mode
            // 0x4 if in simple mode and has MX lenses
            if (SendAndReceive(getApertureSize.GetCommandStream(), byReceiveBuffer, 5000, ref uiReceiveBufferSize,
                               ref uiStatusCode, true))
            {
                if (2 == uiReceiveBufferSize)
                {
                    // The two reply bytes are read as one 16-bit value and cast straight to
                    // EApertureSize, so the enum values must equal the raw codes the instrument
                    // sends. Any reply that is not exactly two bytes throws an
                    // ApplicationException rather than an ExceptionIntelliTraxConnection.
                    m_apertureSize = (EApertureSize)BitConverter.ToInt16(byReceiveBuffer, 0);
                    return;
                }
            }

            throw new ApplicationException("Failed to get aperture size.");
        }

        /// <summary>
        /// Gets the aperture size
        /// </summary>
        /// <returns>Returns an enum for the aperture size.</returns>
        public EApertureSize GetEApertureSize()
        {
            return m_apertureSize;
        }

        /// <summary>
        /// Gets the polarization state of the device we are connected to.
        /// </summary>
        /// <returns>true if the device currently has a polarization filter installed, false otherwise.</returns>
        private bool GetIsPolarized()
        {
            CommandIsPolarized isPolarizedCmd = new CommandIsPolarized();
            byte[] byReceiveBuffer = new byte[1];
            uint uiReceiveBufferSize = 0;
            uint uiStatusCode = 0;

            if (SendAndReceive(isPolarizedCmd.GetCommandStream(), byReceiveBuffer, 5000, ref uiReceiveBufferSize, ref uiStatusCode, true))
            {
                if (uiReceiveBufferSize == 1)
                {
                    // A single nonzero reply byte means polarized.
                    return BitConverter.ToBoolean(byReceiveBuffer, 0);
                }
            }

            throw new ApplicationException("Failed to get is polarized filter.");
        }

        /// <summary>
        /// Try the query center wavelengths command.
        /// </summary>
        private void TryQueryCenterWavelengthsCommand()
        {
            // Tell the instrument the center wavelengths that belong to the instrument.  This need to happen
            // right after we verify the instrument is not in an error state.
            if (!DoQueryCenterWavelengthsCommand())
            {
                throw new ExceptionIntelliTraxConnection(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument failed to respond during initialization.  Please retry instrument connection."),
                                                         ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument failed to respond to QueryCenterWavelengths command."));
            }
        }

        /// <summary>
        /// Attempt to verify the instrument does not have any boot errors
        /// </summary>
        /// <exception cref="ExceptionIntelliTraxConnection">Fired if there are boot errors from the instrument.</exception>
        private void CheckForBootErrors()
        {
            CommandGetBootErrors getBootErrors = new CommandGetBootErrors();
            // The reply holds a 16-bit error count at offset 0, followed by error codes. Only the
            // first code, at offset 2, is examined.
            byte[] byReceiveBuffer = new byte[22];
            uint uiReceiveBufferSize = 0;
            uint uiStatusCode = 0;
            if (SendAndReceive(getBootErrors.GetCommandStream(), byReceiveBuffer, 5000, ref uiReceiveBufferSize, ref uiStatusCode, true))
            {
                ushort nBootErrorCount;
                if (uiReceiveBufferSize >= 2)
                {
                    nBootErrorCount = BitConverter.ToUInt16(byReceiveBuffer, 0);
                }
                else
                {
                    throw new ExceptionIntelliTraxConnection(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument failed to respond during initialization.  Please retry instrument connection."),
                                                             ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument failed to respond to GetBootErrors command."));
                }
                // A count of zero means no boot errors and returns normally. Any nonzero count
                // always throws.
                if (nBootErrorCount > 0)
                {
                    ushort nBootError = BitConverter.ToUInt16(byReceiveBuffer, 2);
                    if (nBootError == 0x1001)
                    {
                        throw new ExceptionIntelliTraxConnection(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument contains an error.  Please connect to the instrument using ToolCrib and navigate to the Head Status tab to solve the problem."),
                                                                 ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument has a new head."));
                    }
                    if (nBootError == 0x1002)
                    {
                        throw new ExceptionIntelliTraxConnection(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument contains an error.  Please connect to the instrument using ToolCrib and navigate to the Head Status tab to solve the problem."),
                                                                 ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument needs paper stop calibration."));
                    }
                    throw new ExceptionIntelliTraxConnection(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument contains an error."),
                                                             string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Unknown instrument error {0}. Please contact customer service for further assistance."), nBootError));                    
                }
            }
            else
            {
                throw new ExceptionIntelliTraxConnection(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument failed to respond during initialization.  Please retry instrument connection."),
                         ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument failed to respond to GetBootErrors command."));                    
            }
        }

        /// <summary>
        /// Gets the OpticsTypeValid
        /// </summary>
        private void ValidateOpticsTypeLoaded()
        {
            CommandGetIsOpticsTypeValid getIsOpticsTypeValidCommand = new CommandGetIsOpticsTypeValid();
            byte[] byReceiveBuffer = new byte[1];
            uint uiReceiveBufferSize = 0;
            uint uiStatusCode = 0;

            if (SendAndReceive(getIsOpticsTypeValidCommand.GetCommandStream(), byReceiveBuffer, 5000,
                              ref uiReceiveBufferSize, ref uiStatusCode, true))
             {
                // Any nonzero single byte means the optics type is valid.
                if (uiReceiveBufferSize == 1 && Convert.ToBoolean(byReceiveBuffer[0]))
                { 
                    // OpticsTypesMatch
                    return;
                }
            }

             throw new ExceptionIntelliTraxConnection(
                    ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument failed to respond during initialization of optics type. Please power cycle the instrument and restart the software."),
                    "");
        }
        

        /// <summary>
        /// Validate the instrument type matches the application type and persisted state.
        /// </summary>
        /// <param name="bIsDensityMode">Is the application density mode only?</param>
        /// <exception cref="ExceptionIntelliTraxConnection">Thrown if the instrument we are connected to does not support the
        /// software that is currently running.</exception>
        private void ValidateInstrumentType(bool bIsDensityMode)
        {
            CommandGetInstrumentType getInstrumentTypeCmd = new CommandGetInstrumentType();
            byte[] byReceiveBuffer = new byte[1];
            uint uiReceiveBufferSize = 0;
            uint uiStatusCode = 0;

            if (SendAndReceive(getInstrumentTypeCmd.GetCommandStream(), byReceiveBuffer, 5000, ref uiReceiveBufferSize, ref uiStatusCode, true))
            {
                if (uiReceiveBufferSize == 1)
                {
                    byte byInstrumentType = byReceiveBuffer[0];
                    if (bIsDensityMode)
                    {
                        // In density-only mode instrument types 1 and 2 are accepted. In spectral
                        // mode only type 2 is accepted.
                        if (byInstrumentType != 1 && byInstrumentType != 2)
                        {
                            throw new ExceptionIntelliTraxConnection(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument type does not match software type."),
                                                                     ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Software is in Density only mode and instrument is not."));
                        }
                    }
                    else
                    {
                        if (byInstrumentType != 2)
                        {
                            throw new ExceptionIntelliTraxConnection(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument type does not match software type."),
                                                                     ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Software is in Spectral mode and instrument is not."));
                        }
                    }
                    return;
                }
                throw new ExceptionIntelliTraxConnection(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument failed to respond during initialization.  Please retry instrument connection."),
                                                         ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument failed to respond to GetInstrumentType command."));
                
            }
            throw new ExceptionIntelliTraxConnection(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument failed to respond during initialization.  Please retry instrument connection."),
                                                     ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Instrument failed to respond to GetInstrumentType command."));            
        }

        /// <summary>
        /// Set up for QueryCenterWavelengths command
        /// </summary>
        /// <returns>True if the query center wavelengths succeed, false otherwise</returns>
        private bool DoQueryCenterWavelengthsCommand()
        {
            try
            {
                // The wavelength receiver listens only for the duration of this command. It is
                // removed and completed even if the query throws.
                AddFrameworkListener(m_rawDataReceiverQueryCenterWavelengths.OnRawDataReceived);
                return QueryCenterWavelengths();
            }
            finally
            {
                RemoveFrameworkListener(m_rawDataReceiverQueryCenterWavelengths.OnRawDataReceived);
                m_rawDataReceiverQueryCenterWavelengths.Complete();
            }
        }

        /// <summary>
        /// Public method to try to reconnect to the instrument if a connection was somehow dropped.
        /// </summary>
        /// <param name="connection">Connect string or IP address of the instrument</param>
        /// <param name="uiPort">Port used on the instrument for communicating</param>
        /// <returns>true if we could reconnect, false otherwise</returns>
        public virtual bool Reconnect(string connection, uint uiPort)
        {
            // Stopping first turns the vacuum off, clears the connected flag and stops the
            // keep-alive timer before the reconnect is attempted.
            StopConnection();
            AddFrameworkListener(m_rawDataReceiverInstrumentConnection.OnRawDataReceived);
            bool bConnectionSucceeded;
            try
            {
                bConnectionSucceeded = ReconnectEthernet(connection, uiPort, EProtocol.AP_PROTOCOL_SNA);
            }
            finally
            {
                RemoveFrameworkListener(m_rawDataReceiverInstrumentConnection.OnRawDataReceived);
                m_rawDataReceiverInstrumentConnection.Complete();
            }

            if (bConnectionSucceeded)
            {
                // The connected flag is set before the start sequence runs. A connection exception
                // from StartConnection clears it again and is rethrown.
                SetIsConnected(true);
                StartConnection(m_bTurnOnVacuumWhenConnecting);
            }

            return bConnectionSucceeded;
        }

        public EConnectionType ConnectionType
        {
            get
            {
                return GetConnectionType();
            }
        }

        /// <summary>
        /// Set who will be notified when a vacuum hot key has been pressed.
        /// </summary>
        /// <param name="vacuumHotKey">Object to set up a hook for hot key calls.</param>
        public void SetVacuumHotKey(ATSII.Instrument.VacuumHotKeyHelper vacuumHotKey)
        {
            m_instrumentSetup.VacuumHotKey = vacuumHotKey;
        }
        
        #endregion

        #region - - - API Helper methods - - -

        /// <summary>
        /// Public API to find if the vacuum is enabled or not for this instrument
        /// </summary>
        /// <returns>true if the vacuum is enabled, false otherwise.</returns>
        public bool IsVacuumEnabled()
        {
            return m_vacuum.VacuumEnabled;
        }

        /// <summary>
        /// Public API to enable the vacuum or disable the vacuum.
        /// </summary>
        /// <param name="bEnableVacuum">True to enable vacuum, false to disable vacuum.</param>
        public void EnableVacuum(bool bEnableVacuum)
        {
            m_vacuum.EnableVacuum(this, bEnableVacuum, true);
        }

        #endregion

        #region - - - Inst4400 specific API's  - - -

        public void Abort()
        {
           try
            {
                // The LEDs are reset first, and the abort is broadcast even if the reset throws.
                ResetLED();
            }
            finally
            {
               BroadcastAbort();
            }
        }
        #endregion

        /// <summary>
        /// A pending measurement can exist during the shutdown proc.
        /// If this proc is running, we call DoEvents here.
        /// Otherwise, the joins no longer return and no events are processed.
        /// Hence the join occurs forever, and we have a hard lockup.
        /// </summary>
        private bool WaitForPendingMeasurementThread()
        {
            // m_ThreadMeasure also holds the vacuum toggle threads, so this waits for a pending
            // toggle as well as a measurement. Join has no timeout and blocks until the thread
            // ends. This method always returns true.
            if (m_ThreadMeasure != null)
            {
                Application.DoEvents();
                m_ThreadMeasure.Join();
            }
            return true;
        }

        public void AttachInitReadingObserver(InitReadingDelegate initReadingDelegate)
        {
            m_InitReadingManager += initReadingDelegate;
        }

        public void DetachInitReadingObserver(InitReadingDelegate initReadingDelegate)
        {
            m_InitReadingManager -= initReadingDelegate;
        }
        /// <summary>
        /// Turn off the instrument illuminator (LED).
        /// </summary>
        private void ResetLED()
        {
            // Call it on another thread
            Thread threadLedReset = ThreadUtility.CreateAndStartThread(StartResetLEDProc, "Reset LEDs Thread");
            // wait up to 3 seconds for it to complete
            threadLedReset.Join(3000);
        }

        private void StartResetLEDProc()
        {
            if (!IsConnected())
            {
                ATSIIScanLogger.LogWarning("Instrument was not connected.  Ignoring Reset LED command.");
                return;
            }

            CommandLEDReset resetLedCommand = new CommandLEDReset();
            if (!SendAndReceiveDoNotCareAboutResponse(resetLedCommand.GetCommandStream(), false))
            {
                ATSIIScanLogger.LogWarning("Failed to Reset LEDs on Reset Leds commands");
            }
        }           

        /// <summary>
        /// Tear down the instrument, turn off the LEDs.
        /// </summary>
        /// <param name="bBroadcastScanError">Should we broadcast if there was a scan error.  This will seem out of place
        /// in this class since there really is not such a thing as this in a tach (we aren't creating a CBR) but we
        /// need to be able to use the instrument tear down class for both styles of instruments.</param>
        private void InstrumentTearDown(bool bBroadcastScanError)
        {
            m_instrumentTeardown.Teardown(bBroadcastScanError);
        }

        /// <summary>
        /// Broadcast all the errors that we have hanging out in the broadcaster.
        /// </summary>
        /// <param name="bBroadcastScanError">Should we broadcast if there was a scan error.  This will seem out of place
        /// in this class since there really is not such a thing as this in a tach (we aren't creating a CBR) but we
        /// need to be able to use the instrument tear down class for both styles of instruments.</param>
        private void BroadcastErrors(bool bBroadcastScanError)
        {
            try
            {
                m_errorBroadcaster.BroadcastErrors(bBroadcastScanError);
            }
            catch (Exception exception)
            {
                ATSIIScanLogger.LogException(exception);
            }
        }

        /// <summary>
        /// Tear down the scan for the 4400 series instruments.  This shuts down LEDs, etc...
        /// </summary>
        /// <param name="bMeasureError">Did we have a measurement error?</param>
        private void ScanInstrumentTearDown(bool bMeasureError)
        {
            m_instrumentTeardown.ScanTeardown(bMeasureError);
        }

        /// <summary>
        /// Measure a sheet using the instrument.  This is called from another thread, to allow other windows messages
        /// to be processed.
        /// </summary>
        private void MeasureSheetProc()
        {
            Stopwatch st = Stopwatch.StartNew();

            // Without a connection, the error is raised and broadcast with the scan-error flag,
            // and no teardown or post-measurement work runs.
            if (!IsConnected())
            {
                ATSIIScanLogger.LogWarning("Instrument was not connected.  Aborting Measurement.");
                m_errorAdder.AddUserError(new UserError(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Connection failed.  Click on the instrument connection button to attempt to reconnect."),
                    ResourceBundlePressTool.GetResourceBundlePressTool().GetString("ATS2App.Unable to connect to ethernet instrument!")));
                BroadcastErrors(true);
                return;
            }

            try
            {
                // touch the instrument setup class
                m_instrumentSetup.Setup();

                ColorbarRecognitionCommand cbrCommand = m_cbrBuilder.BuildCBR(m_bDoRecognitionScan, false);

                // The paper color data is sent after the CBR is built and before the measurement
                // command.
                SetD65Paper(m_cbrBuilder.Job);

                ATSIIScanLogger.LogEvent("Creating MeasurementCommand to send to ATSIIInst driver");

                byte[] byCmd = cbrCommand.GetCommandStream();
                ATSIIScanLogger.LogEvent("Sending Measurement Command to ATSIIInst driver.");

                ATSIIScanLogger.LogEvent(string.Format("Software version {0}.", m_applicationInformation.ApplicationVersion));
                ATSIIScanLogger.LogEvent(string.Format("Instrument station version {0}.", m_strStationVersion));
                ATSIIScanLogger.LogEvent(string.Format("Instrument das version {0}.", m_strDasVersion));
                ATSIIScanLogger.LogEvent(string.Format("Instrument tracking version {0}.", m_strTrackingVersion));

                ATSIIScanLogger.LogEvent("");
                ATSIIScanLogger.LogEvent("");

                try
                {
                    // The receiver chosen here must match the one removed in
                    // FinishMeasurementDataCollector. Both read the XY flag from the job again.
                    StartMeasurementDataCollector(byCmd, m_cbrBuilder.Job.GetXYManualEnabled());
                    DoMeasure(byCmd);
                    if (EventManager.InvalidSheetLengthReceived)
                    {
                        // Wait up to 9 seconds for the abort command to come in, if it doesn't
                        // it is impossible to read the sheet side LED, so toss an error saying
                        // this is an invalid sheet length
                        bool bAbortReceived = false;
                        // This polls 90 times at 100 ms, giving the 9-second window for the abort
                        // to arrive.
                        for (int ii = 0; ii < 90; ii++)
                        {
                            if (EventManager.MeasurementAbortedReceived)
                            {
                                bAbortReceived = true;
                                break;
                            }
                            else
                            {
                                Thread.Sleep(100);
                            }
                        }
                        
                        if (!bAbortReceived)
                        {
                            // Only report the error if the user did not abort the measurement,
                            // we don't want to report another error
                            EventManager.GetInstance().BroadcastInvalidSheetLengthErrorForRealsThisTime();

                            // Slight pause so the error is shown before the teardown is posted
                            Thread.Sleep(100);
                        }
                    }
                    // Both static flags are cleared after every measurement, so a flag left over
                    // from this sheet cannot affect the next one.
                    EventManager.InvalidSheetLengthReceived = false;
                    EventManager.MeasurementAbortedReceived = false;
                }
                finally
                {
                    FinishMeasurementDataCollector(m_cbrBuilder.Job.GetXYManualEnabled());
                }

                return;
            }
            catch (Exception e)
            {
                ATSIIScanLogger.LogException("Exception in MeasureSheetProc thread", e);
                m_errorAdder.AddUserError(new UserError(e.Message, e.StackTrace));
            }
            finally
            {
                // The error state is sampled before the scan teardown runs. Post-measurement
                // processing starts only when the scan itself left no errors.
                bool hasErrors = m_errorBroadcaster.HasErrors();
                ScanInstrumentTearDown(true);
                if (!hasErrors)
                {
                    // Post-measurement work runs on its own thread, which is not stored in
                    // m_ThreadMeasure. WaitForPendingMeasurementThread therefore does not wait for
                    // it.
                    ThreadUtilityLocalCulture.CreateAndStartThread(FirePostMeasurement, "PostMeasurement Thread", CultureManager.Culture);                    
                }

                Console.Out.WriteLine("*** Measurement Time:  " + st.ElapsedMilliseconds + "ms ***");
            }
        }

        /// <summary>
        /// Sends the paper color data to the instrument
        /// </summary>
        private void SetD65Paper(ATSIICore.Jobs.Job job)
        {
            ATSIIDriverBase commandSetD65Paper = m_commandSetD65PaperFactory.CreateCommandSetD65Paper(
                                                                    job.GetPaper().ColorDataFor(job.ColorimetricMeasurementCondition),
                                                                    job.GetDensityStatus(),
                                                                    GetPolarizedState().GetPolarized());
            // The response is ignored
            SendAndReceiveDoNotCareAboutResponse(commandSetD65Paper.GetCommandStream(), false);
        }

        private void FirePostMeasurement()
        {
            if (FireAndVerifyPostMeasurement())
            {
                try
                {
                    if (PostMeasurement != null)
                    {
                        PostMeasurement(true);
                    }
                }
                catch (Exception exception)
                {
                    // An exception from a post-measurement listener is shown to the user, and the
                    // final listener is still fired afterwards.
                    _errorShower.PopupErrorMessageBox(exception);
                }

                GenericEventWithBoolHandlerHelper.FireEvent(FinalMeasurementListener, true);
            }
        }

        /// <summary>
        /// Call all the verifiers.  Stop calling them if one fails.  This will check all of the verifiers that could have
        /// been added when the instrument was created.
        /// </summary>
        /// <returns>True if all verifiers say ok, false if one fails.</returns>
        private bool FireAndVerifyPostMeasurement()
        {
            if (PostMeasurementVerifiers != null)
            {
                // Verifiers run in subscription order, and the first one that returns false stops
                // the rest.
                foreach (PostMeasurementVerifierDelegate verifier in PostMeasurementVerifiers.GetInvocationList())
                {
                    if (!verifier())
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private void FinishMeasurementDataCollector(bool bIsXYMeasurement)
        {
            // remove the user data receiever
            if (bIsXYMeasurement)
            {
                RemoveFrameworkListener(m_rawDataReceiverScanData805B.OnRawDataReceived);
                m_rawDataReceiverScanData805B.Complete();
            }
            else
            {
                RemoveFrameworkListener(m_rawDataReceiverScanData805A.OnRawDataReceived);
                m_rawDataReceiverScanData805A.Complete();
            }

            RemoveUserListener(m_userDataReceiver.OnUserEventDataReceived);
            RemoveErrorListener(m_userDataReceiver.OnErrorEventDataReceived);
            RemoveMessageReceivedListener(m_userDataReceiver.OnMessageReceivedEventDataReceived);
            m_userDataReceiver.Complete();
        }

        /// <summary>
        /// Start collecting the measurement data from the instrument driver
        /// </summary>
        /// <param name="byCmd">command stream information to save in the debological file.</param>
        /// <param name="bIsXYMeasurement">Is this an XY mode measurement</param>
        private void StartMeasurementDataCollector(byte[] byCmd, bool bIsXYMeasurement)
        {
            // setup the scan data receiver
            if (bIsXYMeasurement)
            {
                AddFrameworkListener(m_rawDataReceiverScanData805B.OnRawDataReceived);
            }
            else
            {
                AddFrameworkListener(m_rawDataReceiverScanData805A.OnRawDataReceived);
            }

            // setup the user Data receiver
            AddUserListener(m_userDataReceiver.OnUserEventDataReceived);
            AddErrorListener(m_userDataReceiver.OnErrorEventDataReceived);
            AddMessageReceivedListener(m_userDataReceiver.OnMessageReceivedEventDataReceived);

            // Write the measurement command to the debological tube
            m_binaryFileWriter.WriteBinaryFile(byCmd);
        }

        /// <summary>
        /// Perform the actual measurement
        /// </summary>
        /// <param name="byCmd">Measurement stream byte buffer</param>
        private void DoMeasure(byte[] byCmd)
        {
            // The reply buffer holds 20000 bytes, and the measurement send waits up to 60000 ms.
            byte[] byStatusReceiveBuffer = new byte[20000];
            uint uiReceiveBufferSize = 0;
            uint uiStatusCode = 0;

            //Enable or disable the NetProfiler feature 
            if (m_cbrBuilder.Job.IsNetProfilerJob)
            {
                string properties = "";
                // A NetProfiler job requires a successful Properties reply that contains
                // "AVAILABLE"; otherwise the measurement throws.
                if (GetNetProfilerProperties(ref properties) != NETPROFILER_STATUS.SUCCESS
                    || !properties.Contains("AVAILABLE"))
                {
                    throw new Exception(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("ThisJobRequiesNetProfiler"));
                }
            }
            // This is sent for every job, including non-NetProfiler jobs, so a NetProfiler state
            // left from an earlier job is switched off.
            EnableNetProfiler(m_cbrBuilder.Job.IsNetProfilerJob);

            // Reset the end of tier event
            m_evtEndOfTier.Reset();
            // make the call to ATSIIDrvr dll.
            if (SendAndReceive(byCmd, byStatusReceiveBuffer, 60000, ref uiReceiveBufferSize, ref uiStatusCode, false))
            {
                // if it was successful, we have to wait for a message that the scanning completed.
                // this will fire very soon after we return from here.
                WaitForEndOfTierToComplete();
                // The finished event fires only when the send succeeded and no errors are pending.
                if (!m_errorBroadcaster.HasErrors())
                {
                    // Broadcast the Measurement Finished
                    if (MeasurementFinished != null)
                    {
                        MeasurementFinished();
                    }
                }
            }
        }

        public NETPROFILER_STATUS GetNetProfilerProperties(ref string properties)
        {
            return SendNetprofilerCommand("Properties", ref properties);
        }

        public NETPROFILER_STATUS EnableNetProfiler(bool enable)
        {
            string dummy = "";
            string param = string.Format("Enable {0}", enable ? 1 : 0);
            return SendNetprofilerCommand(param, ref dummy); 
        }

        public NETPROFILER_STATUS NetProfilerScan(ref string itxName)
        {
            return SendNetprofilerCommand("Scan", ref itxName); 
        }

        private NETPROFILER_STATUS SendNetprofilerCommand(string param, ref string result)
        {
            string command = "NetProfiler";

            // Command layout: the command name sits at offset 0 in a 64-byte zero-filled field,
            // the parameter text starts at offset 64, and one trailing zero byte ends it. For
            // example, "Enable 1" (8 characters) gives 64 + 8 + 1 = 73 bytes.
            byte[] byCmd = new byte[(64 + param.Length + 1)];
            byte[] byResult = new byte[256];
            uint uiReceiveBufferSize = 0;
            uint uiStatusCode = 0;

            for (int i = 0; i < command.Length; i++)
            {
                byCmd[i] = Convert.ToByte(command[i]);
            }
            for (int i = 0; i < param.Length; i++)
            {
                byCmd[64 + i] = Convert.ToByte(param[i]);
            }
            // make the call to ATSIIDrvr dll.
            if (!SendAndReceive(byCmd, byResult, 2000, ref uiReceiveBufferSize, ref uiStatusCode, false))
            {
                return NETPROFILER_STATUS.FAILED;
            }

            // Each reply byte becomes one character and is appended to the caller's string, not
            // assigned to it. Callers therefore pass in an empty string.
            for (int i = 0; i < (int)uiReceiveBufferSize; i++)
                result += Convert.ToChar(byResult[i]).ToString();

            // The instrument status code is cast directly to NETPROFILER_STATUS. A failed send
            // never reaches this cast and returns FAILED instead.
            return (NETPROFILER_STATUS)uiStatusCode;
        }

        /// <summary>
        /// Wait for the measurement to complete.  We will timeout here if it does not happen.
        /// </summary>
        private void WaitForEndOfTierToComplete()
        {
            // On the program's thread only, as in InstrumentSetup.
            if (SynchronizationContext.Current is WindowsFormsSynchronizationContext)
                Application.DoEvents();

            const int EVENT_TIMEOUT = 3000;

            // This waits up to 3000 ms. A timeout is only logged, and the measurement carries on
            // as if end of tier had arrived.
            if (!m_evtEndOfTier.WaitOne(EVENT_TIMEOUT, true))
            {   // indicate fail...
                ATSIIScanLogger.LogEvent("timed out waiting for end of tier event in instrument4400 measurement command.");
            }
        }

        /// <summary>
        /// Set end of tier command has been received
        /// </summary>
        public void SetEndOfTierCompleteEvent()
        {
            // The event is set before listeners are notified, so the waiting measurement thread is
            // released even if a listener throws.
            m_evtEndOfTier.Set();
            ATSIIScanLogger.LogEvent("Broadcasting End of Tier Completed Events");
            FireEndOfTierCompleted(!m_errorBroadcaster.HasErrors());
        }

        /// <summary>
        /// Async method to measure the sheet on attached paper.
        /// </summary>
        private void MeasureSheet()
        {
            // This blocks until a previous measurement or toggle thread ends and clears pending
            // errors.
            if (!CheckPendingMeasurementAndBroadcastErrors("Measurement was requested, but ignored because another measurement is currently in the system."))
            {
                return;
            }

            // The init-reading observers run on the calling thread before the measurement thread
            // starts.
            if (m_InitReadingManager != null)
            {
                ATSIIScanLogger.LogEvent("Invoking InitReadingManager Delegate");
                m_InitReadingManager();
            }

            ATSIIScanLogger.LogEvent("Starting MeasureSheetProc Thread");
            m_ThreadMeasure = ThreadUtilityLocalCulture.CreateAndStartThread(MeasureSheetProc, "MeasureSheetProc Thread", CultureManager.Culture);
        }

        /// <summary>
        /// Helper method to check if there is another pending measurement and broadcast the abort if so.
        /// </summary>
        /// <param name="requestIgnoredLogMessage">The messaging being sent to the log file</param>
        /// <returns>true if there is not a pending measurement, false otherwise.</returns>
        private bool CheckPendingMeasurementAndBroadcastErrors(string requestIgnoredLogMessage)
        {
            if (!WaitForPendingMeasurementThread())
            {
                ATSIIScanLogger.LogEvent(requestIgnoredLogMessage);
                return false;
            }

            m_errorBroadcaster.BroadcastErrors(false);
            return true;
        }

        /// <summary>
        /// Query the center wavelengths.
        /// </summary>
        /// <returns></returns>
        private bool QueryCenterWavelengths()
        {
            CommandQueryCenterWavelengths queryCenterWavelengthsCommand = new CommandQueryCenterWavelengths();

            if (!SendAndReceiveDoNotCareAboutResponse(queryCenterWavelengthsCommand.GetCommandStream(), false))
            {
                ATSIIScanLogger.LogEvent("Failed setting the center wavelengths");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Connect to the instrument using the pre-created ethernet connection
        /// </summary>
        /// <returns>true if successful, false othewise</returns>
        private bool ConnectCreatedConnection()
        {
            AddFrameworkListener(m_rawDataReceiverInstrumentConnection.OnRawDataReceived);
            bool bConnectionSucceeded;
            try
            {
                bConnectionSucceeded = Connect();
            }
            finally
            {
                RemoveFrameworkListener(m_rawDataReceiverInstrumentConnection.OnRawDataReceived);
                m_rawDataReceiverInstrumentConnection.Complete();
            }

            // The connected flag follows the result of Connect, whether it succeeded or failed.
            SetIsConnected(bConnectionSucceeded);
            return IsConnected();
        }

        /// <summary>
        /// Private method to fire the measurement aborted delegate
        /// </summary>
        private void BroadcastAbort()
        {
            // The delegate is copied to a local first so that a concurrent unsubscribe cannot null
            // it between the check and the call.
            MeasurementAbortDelegate eAbort = eAborting;
            if(eAbort != null)
            {
                eAbort();
            }
        }

        /// <summary>
        /// Fire the EndOfTierCompleted public delegate
        /// </summary>
        /// <param name="wasSuccess">Was the measurement a success or not</param>
        private void FireEndOfTierCompleted(bool wasSuccess)
        {
            Action<bool> eventRaiser = EndOfTierCompleted;
            if (eventRaiser != null)
            {
                eventRaiser(wasSuccess);
            }
        }

        public virtual InstrumentListenerManager InstrumentListenerManager
        {
            get
            {
                return m_instrument4400ListenerManager;
            }
        }

        /// <summary>
        /// Start the keep alive timer
        /// </summary>
        private void StartKeepAliveTimer()
        {
            m_keepAliveTimer.Start();
        }
        
        /// <summary>
        /// Stops the keep alive for the instrument connection, if it is running.
        /// </summary>
        /// <returns></returns>
        public bool StopKeepAlive()
        {
            return m_keepAliveTimer.Stop();
        }

        /// <summary>
        /// Stop the keep alive timer
        /// </summary>
        private void StopKeepAliveTimer()
        {
            m_keepAliveTimer.StopTimer();
        }

        /// <summary>
        /// Disables the vacuum.
        /// </summary>
        public void DisableVacuum()
        {
            EnableVacuum(false);
        }

        /// <summary>
        /// Adds a listener for the instrument disconnect delegate, so if the instrument gets disconnected the clients of this
        /// class can get the message.
        /// </summary>
        /// <param name="del">Instrument disconnect listener.</param>
        public void AddInstrumentDisconnectListener(InstrumentDisconnectDelegate del)
        {
            eInstrumentDisconnect += del;
        }

        /// <summary>
        /// Removes a listener from the instrument disconnect event listener list.
        /// </summary>
        /// <param name="del">Instrument disconnect listener.</param>
        public void RemoveInstrumentDisconnectListener(InstrumentDisconnectDelegate del)
        {
            eInstrumentDisconnect -= del;
        }

        /// <summary>
        /// Add a measurement has been requested listener.
        /// 
        /// This listener fires right after a measurement trigger event that we received by the instrument has been
        /// validated.
        /// </summary>
        /// <param name="del">Delegate for the measurement has been requested.</param>
        public void AddMeasurementHasBeenRequestedListener(MeasurementHasBeenRequestedDelegate del)
        {
            eMeasurementHasBeenRequestedDelegate += del;
        }

        /// <summary>
        /// Removes a listener from the measurement has been requested listener list.
        /// </summary>
        /// <param name="del">Delegate for the measurement has been requested.</param>
        public void RemoveMeasurementHasBeenRequestedListener(MeasurementHasBeenRequestedDelegate del)
        {
            eMeasurementHasBeenRequestedDelegate -= del;
        }

        /// <summary>
        /// Setup hte instrument for the calibration, so we can trace connection issues if we can create and start calibration.
        /// </summary>
        /// <returns>true if ok to start calibration right after this call.</returns>
        public bool SetupCalibration()
        {
            return true;
        }

        /// <summary>
        /// Calibrate this instrument.
        /// </summary>
        /// <returns>true if the calibration was requested by me, and succeeded.  This does not mean the instrument passed
        /// calibration, just that the hardware calibration procedure completed.</returns>
        public bool Calibrate()
        {
            if (!IsConnected())
            {
                ATSIIScanLogger.LogWarning("Instrument was not connected.  Aborting Calibration.");
                return false;
            }

            m_errorBroadcaster.BroadcastErrors(false);

            ATSIIScanLogger.LogEvent("Starting calibration");

            try
            {
                // The hot key and keep-alive are disabled during calibration. The teardown in
                // finally restores them.
                m_instrumentSetup.DisableInstrumentVacuumHotKeyAndKeepAlive();

                // The start command carries the current local time.
                CommandStartCal startCal = new CommandStartCal(DateTime.Now);
                if (!SendAndReceiveDoNotCareAboutResponse(startCal.GetCommandStream(), false))
                {
                    ATSIIScanLogger.LogEvent("Calibration failed starting the calibration");
                    // A failed start resets the LEDs and returns false. The teardown in finally
                    // still runs.
                    ResetLED();
                    return false;
                }
            }
            catch (Exception exception)
            {
                ATSIIScanLogger.LogException(exception);
                m_errorAdder.AddUserError(new UserError(exception.Message, exception.StackTrace));
                return false;
            }
            finally
            {
                InstrumentTearDown(false);
            }

            ATSIIScanLogger.LogEvent("Ending Calibration");
            GenericEventHandlerHelper.FireEvent(CalibrationSucceeded);
            return true;
        }

        /// <summary>
        /// Calculate the last calibration interval
        /// </summary>
        /// <param name="strTargetFileSpec">Path to the calibration check target (eg: c:\target.itx)</param>
        /// <param name="strReport">Calibration report, will be formatted in CSV or XML format</param>
        /// <param name="iStatusCode">Status code from the calibration check calculation.</param>
        /// <returns>true if the command calculation could be performed, false otherwise.</returns>
        public bool CalibrationCheck(string strTargetFileSpec, ref string strReport, ref int iStatusCode)
        {
            bool bHasError = false;
            if (!IsConnected())
            {
                ATSIIScanLogger.LogWarning("Instrument was not connected.  Aborting Calibration Check.");
                return false;
            }

            m_errorBroadcaster.BroadcastErrors(false);
            ATSIIScanLogger.LogEvent("Starting Calibration");

            try
            {
                FireCalibrationCheckStarted();
                // User listeners are detached during the calibration check and reattached in
                // finally on every path.
                InstrumentListenerManager.RemoveUserListeners();
                m_instrumentSetup.Setup();

                CommandCalibrationCheck commandCalibrationCheck = new CommandCalibrationCheck(strTargetFileSpec);
                byte[] byCmd = commandCalibrationCheck.GetCommandStream();
                byte[] byStatusReceiveBuffer = new byte[12000];

                uint uiReceiveBufferSize = 0;
                uint uiStatusCode = 0;

                // send a command down to ATSIIDrvr dll.
                // This will update the LastCalibrationTimestamp
                if (!SendAndReceive(byCmd, byStatusReceiveBuffer, 30000, ref uiReceiveBufferSize, ref uiStatusCode, true))
                {
                    ATSIIScanLogger.LogEvent("Calibration check failed starting the calibration");
                    FireCalibrationCheckAborted();
                    return false;
                }

                // save the status message and translog, and status code
                strReport = Encoding.ASCII.GetString(byStatusReceiveBuffer, 0, Convert.ToInt32(uiReceiveBufferSize));
                iStatusCode = (int)uiStatusCode;
                FireCalibrationCheckFinished();
            }
            catch (Exception exception)
            {
                FireCalibrationCheckAborted();
                ATSIIScanLogger.LogException(exception);
                m_errorAdder.AddUserError(new UserError(exception.Message, exception.StackTrace));
            }
            finally
            {
                // Errors are read before listeners are restored and teardown runs. The LEDs are
                // reset only when errors are present.
                bHasError = m_errorBroadcaster.HasErrors();
                InstrumentListenerManager.RestoreUserListeners();
                InstrumentTearDown(false);
                if (bHasError)
                {
                    ResetLED();
                }
            }

            ATSIIScanLogger.LogEvent("Ending Calibration");
            // The result reflects pending errors, not only the success of the command.
            return !bHasError;
        }

        /// <summary>
        /// Adds the listener to listen for the calibration check finished for the instrument.
        /// </summary>
        /// <param name="del">The calibration check finished listener.</param>
        public void AddCalibrationCheckFinishedListener(CalibrationCheckFinishedDelegate del)
        {
            eCalibrationCheckFinishedDelegate += del;
        }

        /// <summary>
        /// Removes the calibration check finished from the instrument.
        /// </summary>
        /// <param name="del">The calibration check finished listener.</param>
        public void RemoveCalibrationCheckFinishedListener(CalibrationCheckFinishedDelegate del)
        {
            eCalibrationCheckFinishedDelegate -= del;
        }

        /// <summary>
        /// Fires the calibration check finished delegate (if not null).
        /// </summary>
        private void FireCalibrationCheckFinished()
        {
            CalibrationCheckFinishedDelegate calCheckFinished = eCalibrationCheckFinishedDelegate;
            if (calCheckFinished != null)
            {
                calCheckFinished();
            }
        }

        /// <summary>
        /// Adds the calibration check started listener for the instrument.
        /// </summary>
        /// <param name="del">The calibration check started listener.</param>
        public void AddCalibrationCheckStartedListener(CalibrationCheckStartedDelegate del)
        {
            eCalibrationCheckStartedDelegate += del;
        }

        /// <summary>
        /// Removes the calibration check started listener for the instrument.
        /// </summary>
        /// <param name="del">The calibration check started listener.</param>
        public void RemoveCalibrationCheckStartedListener(CalibrationCheckStartedDelegate del)
        {
            eCalibrationCheckStartedDelegate -= del;
        }

        /// <summary>
        /// Fires the calibration check started delegate (as long as it is not null)
        /// </summary>
        private void FireCalibrationCheckStarted()
        {
            CalibrationCheckStartedDelegate calCheckStarted = eCalibrationCheckStartedDelegate;
            if (calCheckStarted != null)
            {
                calCheckStarted();
            }
        }

        /// <summary>
        /// Add the listener for when the calibration check is aborted.
        /// </summary>
        /// <param name="del">The calibration check aborted listener.</param>
        public void AddCalibrationCheckAbortedListener(CalibrationCheckAbortDelegate del)
        {
            eCalibrationCheckAbortDelegate += del;
        }

        /// <summary>
        /// Removes the calibration check aborted listener.
        /// </summary>
        /// <param name="del">The calibration check aborted listener.</param>
        public void RemoveCalibrationCheckAbortedListener(CalibrationCheckAbortDelegate del)
        {
            eCalibrationCheckAbortDelegate -= del;
        }

        /// <summary>
        /// Fires the calibration check aborted delegate.
        /// </summary>
        private void FireCalibrationCheckAborted()
        {
            CalibrationCheckAbortDelegate calCheckAborted = eCalibrationCheckAbortDelegate;
            if (calCheckAborted != null)
            {
                calCheckAborted();
            }
        }

        /// <summary>
        /// Communications has failed
        /// </summary>
        private void CommunicationFailure()
        {
            // A communication failure only clears the connected flag. The vacuum and keep-alive
            // timer are left as they are.
            SetIsConnected(false);
        }

        /// <summary>
        /// Create connection for the Instrument.
        /// </summary>
        /// <param name="name">The name of the device to connect.</param>
        /// <param name="port">The port to use for the connection.</param>
        /// <param name="statusCode">The status of the creation call.</param>
        /// <returns>True if the connection was created, false otherwise.</returns>
        public bool CreateConnection(string name, uint port, ref int statusCode)
        {
            return GetEthernetConnection(name, port, ref statusCode);
        }

        /// <summary>
        /// Establish a connection to the executing instrument.
        /// </summary>
        /// <param name="name">Name of the instrument</param>
        public void EstablishConnection(string name)
        {
            EstablishConnectionEthernet(name);
        }

        /// <summary>
        /// Gets the ethernet port used for connections with this instrument.   If the port is set incorrectly, we will
        /// use the default instrument port.
        /// </summary>
        /// <returns>ETHERNET_INSTRUMENT_PORT if the port is incorrectly setup, the port otherwise.</returns>
        public uint GetEthernetPort()
        {
            try
            {
                // A non-numeric, negative or too-large port setting falls back to 4900.
                return Convert.ToUInt32(m_instrumentOptions.GetInstrumentPort());
            }
            catch
            {
                return ETHERNET_INSTRUMENT_PORT;
            }
        }

        /// <summary>
        /// Gets the instrument connection name.
        /// </summary>
        /// <returns>Name of the instrument.</returns>
        public string GetConnectionName()
        {
            return m_instrumentOptions.GetInstrumentName();
        }

        /// <summary>
        /// Set the connection name for the instrument.
        /// </summary>
        /// <param name="name">Name for the connection.</param>
        public void SetInstrumentName(string name)
        {
            m_instrumentOptions.SetInstrumentName(name);
        }

        /// <summary>
        /// This explicit interface implementation does nothing. Disconnecting the instrument is
        /// done through the base Disconnect called in StartConnection.
        /// </summary>
        void IDisconnectConnection.Disconnect()
        {
        }

        #region IHandheldConnectionStatus Members

        /// <summary>
        /// Returns the connection state of the handheld connection status.
        /// </summary>
        /// <value></value>
        public bool IsDeviceConnected
        {
            get
            {
                // This value comes from the injected handheld status object, not from this
                // instrument.
                return handheldConnectionStatus.IsDeviceConnected;
            }
        }

        /// <summary>
        /// Returns whether the handheld connection status reports a density only device.
        /// </summary>
        /// <value></value>
        public bool IsDensityOnlyDevice
        {
            get { return handheldConnectionStatus.IsDensityOnlyDevice; }
        }

        /// <summary>
        /// Returns the connection type of the device.
        /// </summary>        
        /// <returns></returns>
        /// <remarks>Returns IntelliTrax.</remarks>
        public EConnectionType GetConnectionType()
        {
            return EConnectionType.IntelliTrax;
        }

        /// <summary>
        /// This funciton is similar to SetVacuumHotKey in that it is only used by certain apps. 
        /// By default it does nothing. It can be implemented when a particular app wants to set a custome error shower
        /// (which appears when connection to the device drops for example), replacing the default one
        /// </summary>
        /// <param name="shower"></param>
        public void SetShower(IErrorShower shower)
        {
            this._errorShower = shower;
        }

        #endregion
    }
}
