/*
 * NMock tests for Instrument4400InstrumentHolder, which wraps one Instrument4400 and hands it out
 * through many role-specific getters. Most tests check by reference that a getter returns the very
 * same instrument instance. The listener manager and polarized state are instead read from
 * instrument members, and Dispose is forwarded to the instrument. Each test gets fresh mocks from
 * SetUp, and TearDown verifies the instrument mock's expectations after every test.
 */
using NMock;
using NUnit.Framework;

namespace ATSII.Measurement
{
  [TestFixture]
  public class Instrument4400InstrumentHolderTest
  {
    private Mock m_instrument4400Mock = null;
    private Instrument4400InstrumentHolder m_instrument4400InstrumentHolder = null;

    /// <summary>
    /// The options mock is passed to the holder but has no expectations and is not verified in
    /// TearDown.
    /// </summary>
    private DynamicMock m_instrumentOptionsMock = null;

    [SetUp]
    public void SetUp()
    {
      m_instrument4400Mock = new DynamicMock(typeof(Instrument4400));
      m_instrumentOptionsMock = new DynamicMock(typeof(ATSIICore.Util.IInstrumentOptions));

      m_instrument4400InstrumentHolder = new Instrument4400InstrumentHolder(
        (Instrument4400)m_instrument4400Mock.MockInstance,
        (ATSIICore.Util.IInstrumentOptions)m_instrumentOptionsMock.MockInstance);
    }

    [TearDown]
    public void TearDown()
    {
      // Verifying here makes tests that set an expectation, such as Dispose or
      // InstrumentListenerManager, fail if the holder never made that call.
      m_instrument4400Mock.Verify();
    }

    [Test]
    public void test_GetEthernetConnection()
    {
      // Checks that GetReconnectConnection returns the wrapped instrument itself rather than some
      // other object, since AreSame compares references.
      Assert.AreSame(m_instrument4400Mock.MockInstance, m_instrument4400InstrumentHolder.GetReconnectConnection());
    }

    [Test]
    public void test_GetMeasurementRequest()
    {
      Assert.AreSame(m_instrument4400Mock.MockInstance, m_instrument4400InstrumentHolder.GetMeasurementRequest());
    }
    
    [Test]
    public void test_GetCalibrationCheckRequest()
    {
      Assert.AreSame(m_instrument4400Mock.MockInstance, m_instrument4400InstrumentHolder.GetCalibrationCheckRequest());
    }

    [Test]
    public void test_GetMeasurementHasBeenRequested()
    {
      Assert.AreSame(m_instrument4400Mock.MockInstance, m_instrument4400InstrumentHolder.GetMeasurementHasBeenRequested());
    }

    [Test]
    public void test_GetInstrumentDisconnect()
    {
      Assert.AreSame(m_instrument4400Mock.MockInstance, m_instrument4400InstrumentHolder.GetInstrumentDisconnect());
    }

    [Test]
    public void test_GetMeasurementAbort()
    {
      Assert.AreSame(m_instrument4400Mock.MockInstance, m_instrument4400InstrumentHolder.GetMeasurementAbort());
    }

    [Test]
    public void test_GetProfileRequest()
    {
      Assert.AreSame(m_instrument4400Mock.MockInstance, m_instrument4400InstrumentHolder.GetProfileRequest());
    }

    [Test]
    public void test_GetVacuumDisabler()
    {
      Assert.AreSame(m_instrument4400Mock.MockInstance, m_instrument4400InstrumentHolder.GetVacuumDisabler());
    }

    [Test]
    public void test_GetVacuumMotorControl()
    {
      Assert.AreSame(m_instrument4400Mock.MockInstance, m_instrument4400InstrumentHolder.GetVacuumMotorControl());
    }

    [Test]
    public void test_GetCalibrate()
    {
      Assert.AreSame(m_instrument4400Mock.MockInstance, m_instrument4400InstrumentHolder.GetCalibrate());
    }

    [Test]
    public void test_GetCalibrationCheck()
    {
      Assert.AreSame(m_instrument4400Mock.MockInstance, m_instrument4400InstrumentHolder.GetCalibrationCheck());
    }

    [Test]
    public void test_GetInstrumentListenerManager()
    {
      // Unlike the plain getters, this one must read the instrument's InstrumentListenerManager
      // member; the mock returns null and the holder must pass that null through.
      m_instrument4400Mock.ExpectAndReturn("InstrumentListenerManager", null);
      Assert.IsNull(m_instrument4400InstrumentHolder.GetInstrumentListenerManager());
    }


    [Test]
    public void test_GetPolarizedState()
    {
      // Same pattern for GetPolarizedState: the call must reach the instrument, and its null
      // result is returned unchanged.
      m_instrument4400Mock.ExpectAndReturn("GetPolarizedState", null);
      Assert.IsNull(m_instrument4400InstrumentHolder.GetPolarizedState());
    }

    [Test]
    public void test_GetMeasurementInitializer()
    {
      Assert.AreSame(m_instrument4400Mock.MockInstance, m_instrument4400InstrumentHolder.GetMeasurementInitializer());
    }

    [Test]
    public void test_GetEndOfTier()
    {
      Assert.AreSame(m_instrument4400Mock.MockInstance, m_instrument4400InstrumentHolder.GetEndOfTier());
    }

    [Test]
    public void test_GetKeepAliveStopper()
    {
      Assert.AreSame(m_instrument4400Mock.MockInstance, m_instrument4400InstrumentHolder.GetKeepAliveStopper());
    }

    [Test]
    public void test_GetVacuumHotKey()
    {
      Assert.AreSame(m_instrument4400Mock.MockInstance, m_instrument4400InstrumentHolder.GetVacuumHotKey());
    }

    [Test]
    public void test_GetConnectionCreator()
    {
      Assert.AreSame(m_instrument4400Mock.MockInstance, m_instrument4400InstrumentHolder.GetConnectionCreator());
    }

    [Test]
    public void test_GetDisconnectConnection()
    {
      Assert.AreSame(m_instrument4400Mock.MockInstance, m_instrument4400InstrumentHolder.GetDisconnectConnection());
    }

    [Test]
    public void test_Dispose()
    {
      // Expect only registers the Dispose call; the check that it happened runs in TearDown, not
      // in this method.
      m_instrument4400Mock.Expect("Dispose");
      m_instrument4400InstrumentHolder.Dispose();
    }
  }
}
