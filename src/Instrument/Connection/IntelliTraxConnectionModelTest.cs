/*
 * Tests IntelliTraxConnectionModel by building it in SetUp from hand-written mocks and three
 * dynamic mocks, then driving one model method per test. The hand-written mocks record calls in
 * public counters and flags, which the tests read after the call. The dynamic mocks hold expected
 * calls that teardown verifies. The tests cover name and port passthrough to the instrument data,
 * Connect's use of the reconnect connection and the listener manager, vacuum shut-off,
 * calibration, disconnect, and how MeasurePaper switches the station button mode around the
 * paper-info launch. Every mock is rebuilt before each test, so counters always start at zero.
 */
using System;
using ATSII;
using ATSII.Measurement;
using ATSIICore;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Connection.Handheld;
using ATSIICore.Measurement;
using NUnit.Framework;

namespace Instrument.Connection
{
    /// <summary>
    /// NUnit runs SetUp before and Teardown after every test, so no recorded state carries between
    /// tests.
    /// </summary>
    [TestFixture]
    public class IntelliTraxConnectionModelTest
    {
        /// <summary>
        /// Holds the name and port the model reads and writes; tests inspect its raw fields to see
        /// what the model stored.
        /// </summary>
        private Instrument4400DataMock instrumentDataMock;
        /// <summary>
        /// One instance serves as both the reconnect connection and the connection-state query; its
        /// state follows the last Reconnect result.
        /// </summary>
        private IReconnectConnectionMock reconnectConnectionMock;
        /// <summary>
        /// Counts error-listener removals and restorations so tests can check that Connect does
        /// each exactly once.
        /// </summary>
        private IInstrumentListenerManagerMock instrumentListenerManagerMock;
        private VaccumModelMock vaccumModelMock;
        private IntelliTraxConnectionModel model;
        private CalibrationCheckFileDeterminerLauncherMock calCheckLauncherMock;
        private ICalibrateMock calibrateMock;
        /// <summary>
        /// Created from the interface type; MockInstance is cast to that interface when handed to
        /// the model.
        /// </summary>
        private AlraLio.Utility.NMock.AlraLioDynamicMock disconnectMock;
        private AlraLio.Utility.NMock.AlraLioDynamicMock paperLauncherMock;
        private AlraLio.Utility.NMock.AlraLioDynamicMock measurementModeMock;
        [SetUp]
        public void SetUp()
        {
            // Dynamic mocks record expectations per test; all three are verified in
            // teardown, so any expected call that never happens fails the test.
            disconnectMock = new AlraLio.Utility.NMock.AlraLioDynamicMock(typeof(IDisconnectConnection));
            paperLauncherMock = new AlraLio.Utility.NMock.AlraLioDynamicMock(typeof(IMeasureCapricornPaperInfoLauncher));
            measurementModeMock = new AlraLio.Utility.NMock.AlraLioDynamicMock(typeof(ICapricornMeasurementMode));
            instrumentDataMock = new Instrument4400DataMock();
            reconnectConnectionMock = new IReconnectConnectionMock();
            instrumentListenerManagerMock = new IInstrumentListenerManagerMock();
            calibrateMock = new ICalibrateMock();
            vaccumModelMock = new VaccumModelMock();
            calCheckLauncherMock = new CalibrationCheckFileDeterminerLauncherMock();
            // Kept only as a local, so no test inspects the calibration check after construction.
            CalibrationCheckMock cc = new CalibrationCheckMock();

            // Arguments must follow the constructor's parameter order; the "as" cast yields null
            // on a type mismatch, while the two explicit casts below would throw instead.
            model = new IntelliTraxConnectionModel(instrumentDataMock,
                                                   reconnectConnectionMock,
                                                   disconnectMock.MockInstance as IDisconnectConnection,
                                                   vaccumModelMock,
                                                   instrumentListenerManagerMock,
                                                   calibrateMock,
                                                   cc,
                                                   calCheckLauncherMock,
                                                   (IMeasureCapricornPaperInfoLauncher) paperLauncherMock.MockInstance,
                                                   (ICapricornMeasurementMode) measurementModeMock.MockInstance);
        }

        [TearDown]
        public void Teardown()
        {
            // Fails any test that set an expected call that never happened.
            disconnectMock.Verify();
            paperLauncherMock.Verify();
            measurementModeMock.Verify();
        }

        /// <summary>
        /// Checks both directions: reading through the model returns the mock's value, and setting
        /// through the model reaches both the raw field and the overriding property.
        /// </summary>
        [Test]
        public void test_InstrumentName()
        {
            instrumentDataMock.m_strInstrumentName = "Some Name";
            Assert.AreEqual(instrumentDataMock.m_strInstrumentName, model.InstrumentName);
            Assert.AreEqual(instrumentDataMock.InstrumentName, model.InstrumentName);

            model.InstrumentName = "Another Name";
            Assert.AreEqual(instrumentDataMock.m_strInstrumentName, model.InstrumentName);
            Assert.AreEqual(instrumentDataMock.InstrumentName, model.InstrumentName);
        }

        /// <summary>
        /// Same two-way check for the port, which the model exposes as ConnectionPort.
        /// </summary>
        [Test]
        public void test_PortNumber()
        {
            instrumentDataMock.m_iPortNumber = 4900;
            Assert.AreEqual(instrumentDataMock.m_iPortNumber, model.ConnectionPort);
            Assert.AreEqual(instrumentDataMock.PortNumber, model.ConnectionPort);

            model.ConnectionPort = 9000;
            Assert.AreEqual(instrumentDataMock.m_iPortNumber, model.ConnectionPort);
            Assert.AreEqual(instrumentDataMock.PortNumber, model.ConnectionPort);
        }

        /// <summary>
        /// On success, Connect must pass the name as the address and the port to Reconnect, remove
        /// and restore error listeners once each, and persist the instrument information.
        /// </summary>
        [Test]
        public void test_Connect_Success()
        {
            instrumentDataMock.InstrumentName = "The Instrument";
            instrumentDataMock.PortNumber = 4900;
            reconnectConnectionMock.m_bIsConnected = false;
            reconnectConnectionMock.m_bReconnectReturn = true;

            Assert.True(model.Connect());
            Assert.AreEqual(instrumentDataMock.InstrumentName, reconnectConnectionMock.m_ReconnectIPAddress);
            // The mock records the port as uint, so it is cast back to int to compare; 4900 fits
            // in both types.
            Assert.AreEqual(instrumentDataMock.PortNumber, (int) reconnectConnectionMock.m_ReconnectPort);
            Assert.True(reconnectConnectionMock.m_bIsConnected);
            Assert.AreEqual(1, reconnectConnectionMock.m_ReconnectCalled);
            Assert.AreEqual(1, instrumentListenerManagerMock.m_iRemoveErrorListeners);
            Assert.AreEqual(1, instrumentListenerManagerMock.m_iRestoreErrorListeners);
            Assert.True(instrumentDataMock.m_bStoreInformation);
        }

        /// <summary>
        /// Even when the connection already reports connected, Connect is still expected to call
        /// Reconnect exactly once.
        /// </summary>
        [Test]
        public void test_Connect_AlreadyConnected_Success()
        {
            instrumentDataMock.InstrumentName = "The Instrument";
            instrumentDataMock.PortNumber = 4900;
            reconnectConnectionMock.m_bIsConnected = true;
            reconnectConnectionMock.m_bReconnectReturn = true;

            Assert.True(model.Connect());
            Assert.AreEqual(instrumentDataMock.InstrumentName, reconnectConnectionMock.m_ReconnectIPAddress);
            Assert.AreEqual(instrumentDataMock.PortNumber, (int) reconnectConnectionMock.m_ReconnectPort);
            Assert.True(reconnectConnectionMock.m_bIsConnected);
            Assert.AreEqual(1, reconnectConnectionMock.m_ReconnectCalled);
            Assert.AreEqual(1, instrumentListenerManagerMock.m_iRemoveErrorListeners);
            Assert.AreEqual(1, instrumentListenerManagerMock.m_iRestoreErrorListeners);
            Assert.True(instrumentDataMock.m_bStoreInformation);
        }

        /// <summary>
        /// When Reconnect returns false, Connect returns false and StoreInformation is not called,
        /// but listeners are still removed and restored once each.
        /// </summary>
        [Test]
        public void test_Connect_Fail()
        {
            instrumentDataMock.InstrumentName = "The Instrument";
            instrumentDataMock.PortNumber = 4900;
            reconnectConnectionMock.m_bReconnectReturn = false;
            reconnectConnectionMock.m_bIsConnected = false;

            Assert.IsFalse(model.Connect());
            Assert.AreEqual(instrumentDataMock.InstrumentName, reconnectConnectionMock.m_ReconnectIPAddress);
            Assert.AreEqual(instrumentDataMock.PortNumber, (int) reconnectConnectionMock.m_ReconnectPort);
            Assert.IsFalse(reconnectConnectionMock.m_bIsConnected);
            Assert.AreEqual(1, reconnectConnectionMock.m_ReconnectCalled);
            Assert.AreEqual(1, instrumentListenerManagerMock.m_iRemoveErrorListeners);
            Assert.AreEqual(1, instrumentListenerManagerMock.m_iRestoreErrorListeners);
            Assert.IsFalse(instrumentDataMock.m_bStoreInformation);
        }

        [Test]
        public void test_Connect_AlreadyConnected_Fail()
        {
            instrumentDataMock.InstrumentName = "The Instrument";
            instrumentDataMock.PortNumber = 4900;
            reconnectConnectionMock.m_bReconnectReturn = false;
            // Starts disconnected and makes Reconnect fail, so the expectations match the plain
            // failure case.
            reconnectConnectionMock.m_bIsConnected = false;

            Assert.IsFalse(model.Connect());
            Assert.AreEqual(instrumentDataMock.InstrumentName, reconnectConnectionMock.m_ReconnectIPAddress);
            Assert.AreEqual(instrumentDataMock.PortNumber, (int) reconnectConnectionMock.m_ReconnectPort);
            Assert.IsFalse(reconnectConnectionMock.m_bIsConnected);
            Assert.AreEqual(1, reconnectConnectionMock.m_ReconnectCalled);
            Assert.AreEqual(1, instrumentListenerManagerMock.m_iRemoveErrorListeners);
            Assert.AreEqual(1, instrumentListenerManagerMock.m_iRestoreErrorListeners);
            Assert.IsFalse(instrumentDataMock.m_bStoreInformation);
        }

        /// <summary>
        /// TurnOffVacuum must make exactly one EnableVacuum call, with false as its argument.
        /// </summary>
        [Test]
        public void test_TurnOffVacuum()
        {
            model.TurnOffVacuum();

            Assert.AreEqual(1, vaccumModelMock.m_iEnableVacuumCalled);
            Assert.IsFalse(vaccumModelMock.m_bEnableVacuum);
        }

        /// <summary>
        /// Calibrate must return the calibrator's result unchanged, for both true and false.
        /// </summary>
        [Test]
        public void test_Calibrate()
        {
            calibrateMock.m_bCalibrateReturn = true;
            Assert.IsTrue(model.Calibrate());
            Assert.IsTrue(calibrateMock.m_bCalibrateCalled);

            calibrateMock.m_bCalibrateReturn = false;
            Assert.IsFalse(model.Calibrate());
            Assert.IsTrue(calibrateMock.m_bCalibrateCalled);
        }

        [Test]
        public void test_Disconnect()
        {
            // The expectation is set before the call; Verify in teardown fails the test if the
            // model never calls Disconnect.
            disconnectMock.Expect("Disconnect");
            
            model.Disconnect();
        }


        /// <summary>
        /// Expected sequence: read the current mode, which returns scan mode; set paper-info mode;
        /// launch the paper-info launcher; then set scan mode back.
        /// </summary>
        [Test]
        public void TestMeasurePaperScanMode()
        {
            // ExpectAndReturn supplies the value the model's read receives; each Expect with an
            // argument is a write of that mode.
            measurementModeMock.ExpectAndReturn("StationButtonMode", EStationButtonMode.PAPER_SCAN_MODE);
            measurementModeMock.Expect("StationButtonMode", EStationButtonMode.PAPER_INFO_MODE);
            paperLauncherMock.Expect("Launch");
            measurementModeMock.Expect("StationButtonMode", EStationButtonMode.PAPER_SCAN_MODE);
            model.MeasurePaper();
        }

        /// <summary>
        /// Same sequence as scan mode, except that the restored mode is spot mode.
        /// </summary>
        [Test]
        public void TestMeasurePaperSpotMode()
        {
            measurementModeMock.ExpectAndReturn("StationButtonMode", EStationButtonMode.PAPER_SPOT_MODE);
            measurementModeMock.Expect("StationButtonMode", EStationButtonMode.PAPER_INFO_MODE);
            paperLauncherMock.Expect("Launch");
            measurementModeMock.Expect("StationButtonMode", EStationButtonMode.PAPER_SPOT_MODE);
            model.MeasurePaper();
        }

        /// <summary>
        /// Even when already in paper-info mode, the model is expected to write paper-info mode
        /// before the launch and write it again as the restore.
        /// </summary>
        [Test]
        public void TestMeasurePaperPaperMode()
        {
            measurementModeMock.ExpectAndReturn("StationButtonMode", EStationButtonMode.PAPER_INFO_MODE);
            measurementModeMock.Expect("StationButtonMode", EStationButtonMode.PAPER_INFO_MODE);
            paperLauncherMock.Expect("Launch");
            measurementModeMock.Expect("StationButtonMode", EStationButtonMode.PAPER_INFO_MODE);
            model.MeasurePaper();
        }

        /// <summary>
        /// Adds nothing to the base launcher and exists only so there is an instance to pass to the
        /// constructor.
        /// </summary>
        public class CalibrationCheckFileDeterminerLauncherMock : ATSII.CalibrationCheckFile.CalibrationCheckFileDeterminerLauncher
        {
        }

        /// <summary>
        /// Replaces the listener work with call counters.
        /// </summary>
        public class IInstrumentListenerManagerMock : InstrumentListenerManager
        {
            public int m_iRemoveErrorListeners;
            public int m_iRestoreErrorListeners;

            public override void RemoveErrorListeners()
            {
                m_iRemoveErrorListeners++;
            }

            public override void RestoreErrorListeners()
            {
                m_iRestoreErrorListeners++;
            }
        }

        /// <summary>
        /// Records the last EnableVacuum argument and the call count; IsVacuumEnabled returns false
        /// whatever was set.
        /// </summary>
        public class VaccumModelMock : IVacuumMotorControl
        {
            public bool m_bEnableVacuum;
            public int m_iEnableVacuumCalled;

            public void EnableVacuum(bool bEnableVaccum)
            {
                m_iEnableVacuumCalled++;
                m_bEnableVacuum = bEnableVaccum;
            }

            public bool IsVacuumEnabled()
            {
                return false;
            }
        }

        public class IReconnectConnectionMock : IReconnectConnection, IIsConnected
        {
            public bool m_bIsConnected;
            public string m_ReconnectIPAddress;
            public uint m_ReconnectPort;
            public int m_ReconnectCalled;
            public bool m_bReconnectReturn;

            public bool IsConnected()
            {
                return m_bIsConnected;
            }

            /// <summary>
            /// Records the arguments and sets the connected flag to the configured result; for
            /// example, a false result leaves the mock disconnected even if it was connected
            /// before.
            /// </summary>
            public bool Reconnect(string strIPAddress, uint uiPort)
            {
                m_ReconnectCalled++;
                m_ReconnectIPAddress = strIPAddress;
                m_ReconnectPort = uiPort;
                m_bIsConnected = m_bReconnectReturn;
                return m_bReconnectReturn;
            }

            /// <summary>
            /// Backs ConnectionType and holds the enum's zero value unless a test sets it; no test
            /// here sets it.
            /// </summary>
            public EConnectionType ConnectionTypeValue;

            public EConnectionType ConnectionType
            {
                get { return ConnectionTypeValue; }
            }
        }

        /// <summary>
        /// The parameterless check always returns true, while the overload returns
        /// m_CalibrationCheckReturn, which is false unless set.
        /// </summary>
        public class CalibrationCheckMock : ICalibrationCheck
        {
            public string m_CalibrationCheckTargetFile;
            public string m_CalibrationCheckReport;
            public int m_CalibrationCheckStatusCode;
            public bool m_CalibrationCheckReturn;

            public bool CalibrationCheck()
            {
                return true;
            }

            /// <summary>
            /// Stores the incoming ref values but never writes them, so the caller's report and
            /// status code come back unchanged.
            /// </summary>
            public bool CalibrationCheck(string strTargetFileSpec, ref string strReport, ref int iStatusCode)
            {
                m_CalibrationCheckTargetFile = strTargetFileSpec;
                m_CalibrationCheckReport = strReport;
                m_CalibrationCheckStatusCode = iStatusCode;
                return m_CalibrationCheckReturn;
            }
        }

        /// <summary>
        /// SetupCalibration always succeeds; Calibrate records the call and returns the configured
        /// result.
        /// </summary>
        public class ICalibrateMock : ICalibrate
        {
            public bool m_bCalibrateCalled;
            public bool m_bCalibrateReturn;

            public bool SetupCalibration()
            {
                return true;
            }

            public bool Calibrate()
            {
                m_bCalibrateCalled = true;
                return m_bCalibrateReturn;
            }

            public DateTime GetLastCalibratedTime()
            {
                // Any test path that asks for the last calibration time fails with
                // NotSupportedException.
                throw new NotSupportedException();
            }

            public event AlraLio.Utility.GenericEventHandler CalibrationSucceeded;

            /// <summary>
            /// Lets a test raise CalibrationSucceeded directly, as if a calibration had finished.
            /// </summary>
            public void FireCalibrationSucceeded()
            {
                CalibrationSucceeded();
            }
        }

        /// <summary>
        /// Redirects name and port to public fields and replaces StoreInformation with a flag, so
        /// tests can see whether the model persisted the data.
        /// </summary>
        public class Instrument4400DataMock : Instrument4400Data
        {
            public string m_strInstrumentName;
            public bool m_bStoreInformation;
            public int m_iPortNumber;

            public override string InstrumentName
            {
                get { return m_strInstrumentName; }
                set { m_strInstrumentName = value; }
            }

            public override void StoreInformation()
            {
                m_bStoreInformation = true;
            }

            public override int PortNumber
            {
                get { return m_iPortNumber; }
                set { m_iPortNumber = value; }
            }
        }
    }
}
