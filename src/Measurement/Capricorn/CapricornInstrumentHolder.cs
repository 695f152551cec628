/*
 * Gathers the collaborators of a Capricorn instrument connection into one IInstrumentHolder, so
 * callers fetch each capability through a getter instead of building it. Every collaborator comes
 * in through the constructor and is handed back as the very same instance. CapricornDefaults
 * answers nine different capability requests and the connection creator answers two. Only
 * GetInstrumentData builds a new object, and Dispose releases the connection creator. The NUnit
 * fixture below wraps each dependency in an NMock DynamicMock and checks reference identity for
 * each getter it covers.
 */
using System;
using ATSII.Instrument;
using ATSII.Measurement.CustomChart;
using ATSII.Util;
using ATSIICore.Driver;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Util;
using Handheld;
using Instrument;
using NUnit.Framework;
using NMock;

namespace ATSII.Measurement.Capricorn
{
    public class CapricornInstrumentHolder : IInstrumentHolder, IDisposable
    {
        /// <summary>
        /// Backs every capability that has no real Capricorn behaviour; nine getters return this
        /// one object under different interfaces.
        /// </summary>
        private readonly CapricornDefaults m_defaults;
        /// <summary>
        /// Also exposed as IHandheldConnectionStatus and disposed by Dispose, so the holder takes
        /// ownership of it.
        /// </summary>
        private readonly CapricornConnectionCreator m_connectionCreator;
        private readonly IInstrumentListenerManager m_instrumentListenerManager;
        private readonly IMeasurementRequest m_measurementRequest;
        private readonly IMeasurementHasBeenRequested m_measurementHasBeenRequested;
        private readonly IMeasurementIntializer m_measurementInitializer;
        private readonly IMeasurementAbort m_measurementAbort;
        private readonly IReconnectConnection m_reconnectConnection;
        private readonly IDisconnectConnection m_disconnectConnection;
        private readonly ICalibrate m_calibrate;
        private readonly IInstrumentDisconnect m_instrumentDisconnect;
        /// <summary>
        /// Read only by GetInstrumentData, which wraps it in a new object on every call.
        /// </summary>
        private readonly IInstrumentOptions instrumentOptions;
        private readonly IKeepAliveStopper keepAliveStopper;


        /// <summary>
        /// Stores each argument unchanged, with no null checks, so a null dependency is simply
        /// handed back later by its getter. The fixture below passes arguments by position, so
        /// changing this parameter order means changing the test's constructor call too.
        /// </summary>
        public CapricornInstrumentHolder(CapricornDefaults defaults, CapricornConnectionCreator connectionCreator, 
            IInstrumentListenerManager instrumentListenerManager, IMeasurementRequest measurementRequest, IMeasurementHasBeenRequested measurementHasBeenRequested,
            IMeasurementIntializer measurementInitializer, IMeasurementAbort measurementAbort, IReconnectConnection reconnectConnection, IDisconnectConnection disconnectConnection, ICalibrate calibrate
            , IInstrumentDisconnect instrumentDisconnect, IInstrumentOptions instrumentOptions, IKeepAliveStopper keepAliveStopper)
        {
            m_defaults = defaults;
            m_connectionCreator = connectionCreator;
            m_instrumentListenerManager = instrumentListenerManager;
            m_measurementRequest = measurementRequest;
            m_measurementHasBeenRequested = measurementHasBeenRequested;
            m_measurementInitializer = measurementInitializer;
            m_measurementAbort = measurementAbort;
            m_reconnectConnection = reconnectConnection;
            m_disconnectConnection = disconnectConnection;
            m_calibrate = calibrate;
            m_instrumentDisconnect = instrumentDisconnect;
            this.instrumentOptions = instrumentOptions;
            this.keepAliveStopper = keepAliveStopper;

        }

        public IReconnectConnection GetReconnectConnection()
        {
            return m_reconnectConnection;
        }

        public IMeasurementRequest GetMeasurementRequest()
        {
            return m_measurementRequest;
        }

        /// <summary>
        /// Calibration-check requests go to CapricornDefaults, whose listener methods accept
        /// delegates but never call them.
        /// </summary>
        public ICalibrationCheckRequest GetCalibrationCheckRequest()
        {
            return m_defaults;
        }

        public IMeasurementHasBeenRequested GetMeasurementHasBeenRequested()
        {
            return m_measurementHasBeenRequested;
        }

        public IInstrumentDisconnect GetInstrumentDisconnect()
        {
            return m_instrumentDisconnect;
        }

        public IMeasurementAbort GetMeasurementAbort()
        {
            return m_measurementAbort;
        }

        /// <summary>
        /// Profiling is answered by the defaults object, which reports success without measuring
        /// anything.
        /// </summary>
        public IProfileRequest GetProfileRequest()
        {
            return m_defaults;
        }

        public IVacuumDisabler GetVacuumDisabler()
        {
            return m_defaults;
        }

        public IVacuumMotorControl GetVacuumMotorControl()
        {
            return m_defaults;
        }

        public ICalibrate GetCalibrate()
        {
            return m_calibrate;
        }

        public ICalibrationCheck GetCalibrationCheck()
        {
            return m_defaults;
        }

        public bool IsSupportsInstrumentListenerManager()
        {
            return true;
        }

        public IInstrumentListenerManager GetInstrumentListenerManager()
        {
            return m_instrumentListenerManager;
        }

        public IPolarizedState GetPolarizedState()
        {
            return m_defaults;
        }

        public IMeasurementIntializer GetMeasurementInitializer()
        {
            return m_measurementInitializer;
        }

        public IEndOfTier GetEndOfTier()
        {
            return m_defaults;
        }

        public IKeepAliveStopper GetKeepAliveStopper()
        {
            return keepAliveStopper;
        }

        public IVacuumHotKey GetVacuumHotKey()
        {
            return m_defaults;
        }

        public IConnectionCreator GetConnectionCreator()
        {
            return m_connectionCreator;
        }

        public IDisconnectConnection GetDisconnectConnection()
        {
            return m_disconnectConnection;
        }

        /// <summary>
        /// Creates a fresh InstrumentCapricornData around the shared options on every call, so two
        /// calls return two distinct objects that hold the same options.
        /// </summary>
        public IInstrumentData GetInstrumentData()
        {
            return new InstrumentCapricornData(instrumentOptions);
        }

        public ICustomTargetScan GetCustomTargetScan()
        {
            return m_defaults;
        }

        /// <summary>
        /// The connection creator also serves as the handheld connection status, so connecting and
        /// status reporting come from one object.
        /// </summary>
        public IHandheldConnectionStatus GetHandheldConnectionStatus()
        {
            return m_connectionCreator;
        }

        /// <summary>
        /// Disposes the connection creator the holder was given. The cast throws
        /// InvalidCastException if that object does not implement IDisposable. No other
        /// collaborator is released, and after disposal the getters still return the same,
        /// now-disposed, creator.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)GetConnectionCreator()).Dispose();
        }
    }

    /// <summary>
    /// NUnit fixture kept in the production file; each test checks only that a getter hands back
    /// the object injected in SetUp.
    /// </summary>
    [TestFixture]
    public class CapricornInstrumentHolderTest
    {
        private CapricornInstrumentHolder m_target;
        /// <summary>
        /// NMock DynamicMock wrappers; MockInstance is the proxy passed into the holder and later
        /// compared against its getter results.
        /// </summary>
        private DynamicMock m_capricornDefaultsMock;
        private DynamicMock m_connectionCreatorMock;
        private DynamicMock m_instrumentListenerManagerMock;
        private DynamicMock m_measurementRequestMock;
        private DynamicMock m_measurementHasBeenRequestedMock;
        private DynamicMock m_measurementIntializerMock;
        private DynamicMock m_measurementAbortMock;
        private DynamicMock m_reconnectConnectionMock;
        private DynamicMock m_calibrateMock;
        private DynamicMock m_instrumentDisconnect;
        private DynamicMock m_disconnectConnectionMock;
        private DynamicMock m_instrumentOptionsMock;
        private DynamicMock m_keepAliveStopperMock;

        [SetUp]
        public void SetUp()
        {
            // The first two mocks wrap concrete classes rather than interfaces; all the others
            // wrap interfaces.
            m_capricornDefaultsMock = new DynamicMock(typeof(CapricornDefaults));
            m_connectionCreatorMock = new DynamicMock(typeof(CapricornConnectionCreator));
            m_instrumentListenerManagerMock = new DynamicMock(typeof(IInstrumentListenerManager));
            m_measurementRequestMock = new DynamicMock(typeof(IMeasurementRequest));
            m_measurementHasBeenRequestedMock = new DynamicMock(typeof(IMeasurementHasBeenRequested));
            m_measurementIntializerMock = new DynamicMock(typeof(IMeasurementIntializer));
            m_measurementAbortMock = new DynamicMock(typeof(IMeasurementAbort));
            m_reconnectConnectionMock = new DynamicMock(typeof(IReconnectConnection));
            m_calibrateMock = new DynamicMock(typeof(ICalibrate));
            m_instrumentDisconnect = new DynamicMock(typeof(IInstrumentDisconnect));
            m_disconnectConnectionMock = new DynamicMock(typeof(IDisconnectConnection));
            m_instrumentOptionsMock = new DynamicMock(typeof(IInstrumentOptions));
            m_keepAliveStopperMock = new DynamicMock(typeof(IKeepAliveStopper));

            // Arguments follow the constructor's order, including reconnect, disconnect,
            // calibrate, then instrument disconnect, so each getter test compares against the mock
            // in the matching slot.
            m_target = new CapricornInstrumentHolder((CapricornDefaults)m_capricornDefaultsMock.MockInstance, (CapricornConnectionCreator)m_connectionCreatorMock.MockInstance,
                (IInstrumentListenerManager)m_instrumentListenerManagerMock.MockInstance, (IMeasurementRequest)m_measurementRequestMock.MockInstance, (IMeasurementHasBeenRequested)m_measurementHasBeenRequestedMock.MockInstance,
                (IMeasurementIntializer)m_measurementIntializerMock.MockInstance, (IMeasurementAbort)m_measurementAbortMock.MockInstance, (IReconnectConnection)m_reconnectConnectionMock.MockInstance,
                (IDisconnectConnection)m_disconnectConnectionMock.MockInstance, (ICalibrate)m_calibrateMock.MockInstance, (IInstrumentDisconnect)m_instrumentDisconnect.MockInstance
                , (IInstrumentOptions)m_instrumentOptionsMock.MockInstance, (IKeepAliveStopper)m_keepAliveStopperMock.MockInstance);
        }

        [TearDown]
        public void TearDown()
        {
            // Runs after each test; the getter tests record no expectations, so Verify finds
            // nothing unmet. The disconnect-connection, options and keep-alive mocks are not
            // verified here.
            m_capricornDefaultsMock.Verify();
            m_connectionCreatorMock.Verify();
            m_instrumentListenerManagerMock.Verify();
            m_measurementRequestMock.Verify();
            m_measurementHasBeenRequestedMock.Verify();
            m_measurementIntializerMock.Verify();
            m_measurementAbortMock.Verify();
            m_reconnectConnectionMock.Verify();
            m_calibrateMock.Verify();
            m_instrumentDisconnect.Verify();
        }


        [Test]
        public void test_GetReconnectConnection()
        {
            // AreSame checks reference identity, so the getter must return the injected object
            // itself, not a copy or a wrapper.
            Assert.AreSame(m_reconnectConnectionMock.MockInstance, m_target.GetReconnectConnection());
        }

        [Test]
        public void test_GetMeasurementRequest()
        {
            Assert.AreSame(m_measurementRequestMock.MockInstance, m_target.GetMeasurementRequest());
        }


        [Test]
        public void test_GetCalibrationCheckRequest()
        {
            // Each defaults-backed role is checked against the same defaults mock, which confirms
            // that one object serves all of them.
            Assert.AreSame(m_capricornDefaultsMock.MockInstance, m_target.GetCalibrationCheckRequest());
        }

        [Test]
        public void test_GetMeasurementHasBeenRequested()
        {
            Assert.AreSame(m_measurementHasBeenRequestedMock.MockInstance, m_target.GetMeasurementHasBeenRequested());
        }

        [Test]
        public void test_GetInstrumentDisconnect()
        {
            Assert.AreSame(m_instrumentDisconnect.MockInstance, m_target.GetInstrumentDisconnect());
        }

        [Test]
        public void test_GetMeasurementAbort()
        {
            Assert.AreSame(m_measurementAbortMock.MockInstance, m_target.GetMeasurementAbort());
        }

        [Test]
        public void test_GetProfileRequest()
        {
            Assert.AreSame(m_capricornDefaultsMock.MockInstance, m_target.GetProfileRequest());
        }

        [Test]
        public void test_GetVacuumDisabler()
        {
            Assert.AreSame(m_capricornDefaultsMock.MockInstance, m_target.GetVacuumDisabler());
        }

        [Test]
        public void test_GetVacuumMotorControl()
        {
            Assert.AreSame(m_capricornDefaultsMock.MockInstance, m_target.GetVacuumMotorControl());
        }

        [Test]
        public void test_GetCalibrate()
        {
            Assert.AreSame(m_calibrateMock.MockInstance, m_target.GetCalibrate());
        }

        [Test]
        public void test_GetCalibrationCheck()
        {
            Assert.AreSame(m_capricornDefaultsMock.MockInstance, m_target.GetCalibrationCheck());
        }

        [Test]
        public void test_GetInstrumentListenerManager()
        {
            Assert.AreSame(m_instrumentListenerManagerMock.MockInstance, m_target.GetInstrumentListenerManager());
        }

        [Test]
        public void test_GetPolarizedState()
        {
            Assert.AreSame(m_capricornDefaultsMock.MockInstance, m_target.GetPolarizedState());
        }

        [Test]
        public void test_GetMeasurementInitializer()
        {
            Assert.AreSame(m_measurementIntializerMock.MockInstance, m_target.GetMeasurementInitializer());
        }

        [Test]
        public void test_GetEndOfTier()
        {
            Assert.AreSame(m_capricornDefaultsMock.MockInstance, m_target.GetEndOfTier());
        }

        [Test]
        public void test_GetKeepAliveStopper()
        {
            Assert.AreSame(m_keepAliveStopperMock.MockInstance, m_target.GetKeepAliveStopper());
        }

        [Test]
        public void test_GetVacuumHotKey()
        {
            Assert.AreSame(m_capricornDefaultsMock.MockInstance, m_target.GetVacuumHotKey());
        }

        [Test]
        public void test_GetConnectionCreator()
        {
            // The creator is checked here as IConnectionCreator; the handheld-status getter
            // returns the same object.
            Assert.AreSame(m_connectionCreatorMock.MockInstance, m_target.GetConnectionCreator());
        }

        [Test]
        public void test_GetDisconnectConnection()
        {
            Assert.AreSame(m_disconnectConnectionMock.MockInstance, m_target.GetDisconnectConnection());
        }
    }
}
