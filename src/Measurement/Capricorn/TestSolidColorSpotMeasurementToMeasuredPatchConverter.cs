/*
 * Unit tests for SolidColorSpotMeasurementToMeasuredPatchConverter. They use mocks for the
 * averager, optics type, colour data helper and measured patch factory, plus a single colour bar
 * definition. The main test builds three zones of spot measurements with fixed values. For each
 * zone it records which sublist is averaged, which colour data is built, which expected patch is
 * fetched and what is passed to the factory. It then checks that three patches come back in zone
 * order. Because the averager is mocked, the averaged results are fixed by the test rather than
 * computed from the inputs.
 */
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.SpotMeasurement;
using ColorBar;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.Capricorn
{
  [TestFixture]
  public class TestSolidColorSpotMeasurementToMeasuredPatchConverter : MockTestClass
  {
    /// <summary>
    /// Integer-cast enum values used only to check that the converter passes them through unchanged
    /// to the colour data helper.
    /// </summary>
    private const EIllumObs TestIllumObs = (EIllumObs)7;
    private const EDensityStatus TestDensityStatus = (EDensityStatus)2;
    private const EOpticsType TestOpticsType = (EOpticsType)2;
    /// <summary>
    /// Every fake measurement carries this many reflectance values, all equal (see CreateRefls).
    /// </summary>
    private const int ReflectanceCount = 31;

    private SolidColorSpotMeasurementToMeasuredPatchConverter _instance;
    private AveragerTCapricornSpotMeasurement _averagerMock;
    private IInstrumentOpticsType _opticsTypeMock;
    private ICapricornColorDataHelper _colorDataHelperMock;
    private PatchMeasuredFactory _measuredPatchCreatorMock;
    private ColorBarDefinition[] _colorbarDefinitions;
    private ColorBarDefinition _colorbarMock;
    private List<TCapricornSpotMeasurement> _spotMeasurements1;
    private List<TCapricornSpotMeasurement> _spotMeasurements2;
    private List<TCapricornSpotMeasurement> _spotMeasurements3;
    private ColorData _colorData1Mock;
    private ColorData _colorData2Mock;
    private ColorData _colorData3Mock;
    private Patch _expectedPatch1Mock;
    private Patch _expectedPatch2Mock;
    private Patch _expectedPatch3Mock;
    private PatchMeasured _measuredPatch1Mock;
    private PatchMeasured _measuredPatch2Mock;
    private PatchMeasured _measuredPatch3Mock;

    #region Init / Clean up

    protected override void SetupImpl()
    {
      _averagerMock = Mocks.CreateMock<AveragerTCapricornSpotMeasurement>();
      _opticsTypeMock = Mocks.CreateMock<IInstrumentOpticsType>();
      _colorDataHelperMock = Mocks.CreateMock<ICapricornColorDataHelper>();
      _measuredPatchCreatorMock = Mocks.CreateMock<PatchMeasuredFactory>();
      _colorbarMock = Mocks.CreateMock<ColorBarDefinition>();
      _colorbarDefinitions = new ColorBarDefinition[] { _colorbarMock };

      _spotMeasurements1 = new List<TCapricornSpotMeasurement>();
      _spotMeasurements2 = new List<TCapricornSpotMeasurement>();
      _spotMeasurements3 = new List<TCapricornSpotMeasurement>();

      _colorData1Mock = Mocks.CreateMock<ColorData>();
      _colorData2Mock = Mocks.CreateMock<ColorData>();
      _colorData3Mock = Mocks.CreateMock<ColorData>();

      _expectedPatch1Mock = Mocks.CreateMock<Patch>();
      _expectedPatch2Mock = Mocks.CreateMock<Patch>();
      _expectedPatch3Mock = Mocks.CreateMock<Patch>();

      _measuredPatch1Mock = Mocks.CreateMock<PatchMeasured>();
      _measuredPatch2Mock = Mocks.CreateMock<PatchMeasured>();
      _measuredPatch3Mock = Mocks.CreateMock<PatchMeasured>();

      StoreConstructor(delegate
      {
        // This false reappears as the second argument of every CreateColorDataFromSpotMeasurement
        // call and the fifth argument of every Create call recorded below.
        _instance = new SolidColorSpotMeasurementToMeasuredPatchConverter(_averagerMock, _opticsTypeMock, false, _colorDataHelperMock, _measuredPatchCreatorMock);
      });
    }
    #endregion

    [Test]
    public void TestConstructor()
    {
      ReplayAndVerify(delegate
      {
      });
    }

    [Test]
    public void TestSetReceiverParam()
    {
      ReplayAndVerify(delegate
      {
        // No expectations are recorded, so SetReceiverParam must not touch any mock.
        _instance.SetReceiverParam(_colorbarDefinitions, TestIllumObs, TestDensityStatus);
      });
    }

    [Test]
    public void TestAverageSpotMeasurementsIntoMeasuredPatches()
    {
      // Zones 7, 8 and 10 hold 5, 3 and 1 measurements. Zone 9 is absent, so no patch is expected
      // for it.
      Dictionary<int, List<TCapricornSpotMeasurement>> zoneToSpotMeasurements = new Dictionary<int, List<TCapricornSpotMeasurement>>();

      _spotMeasurements1.Add(new TCapricornSpotMeasurement(CreateRefls(1d), 10d));
      _spotMeasurements1.Add(new TCapricornSpotMeasurement(CreateRefls(2d), 11d));
      _spotMeasurements1.Add(new TCapricornSpotMeasurement(CreateRefls(3d), 12d));
      _spotMeasurements1.Add(new TCapricornSpotMeasurement(CreateRefls(4d), 13d));
      _spotMeasurements1.Add(new TCapricornSpotMeasurement(CreateRefls(5d), 14d));
      zoneToSpotMeasurements.Add(7, _spotMeasurements1);

      _spotMeasurements2.Add(new TCapricornSpotMeasurement(CreateRefls(10d), 20d));
      _spotMeasurements2.Add(new TCapricornSpotMeasurement(CreateRefls(20d), 21d));
      _spotMeasurements2.Add(new TCapricornSpotMeasurement(CreateRefls(30d), 22d));
      zoneToSpotMeasurements.Add(8, _spotMeasurements2);

      _spotMeasurements3.Add(new TCapricornSpotMeasurement(CreateRefls(50d), 30d));
      zoneToSpotMeasurements.Add(10, _spotMeasurements3);

      // Reflectance 3 equals the mean of the kept 2, 3 and 4, though the mocked averager would
      // return this object whatever it received.
      TCapricornSpotMeasurement averaged1 = new TCapricornSpotMeasurement(CreateRefls(3d), 0d);
      // With five measurements, GetRange(1, 3) drops the first and last and averages the middle
      // three: reflectances 2 to 4, second values 11 to 13.
      Expect.Call(_averagerMock.AverageSpotMeasurements(_spotMeasurements1.GetRange(1, 3))).Return(averaged1);
      // The optics type is read once per zone, three times in all.
      Expect.Call(_opticsTypeMock.InstrumentOpticsType).Return(TestOpticsType);
      Expect.Call(_colorDataHelperMock.CreateColorDataFromSpotMeasurement(averaged1, false, TestOpticsType, TestDensityStatus, TestIllumObs)).Return(_colorData1Mock);
      // The patch index is the zone key minus one: zone 7 asks for 6, 8 for 7 and 10 for 9.
      Expect.Call(_colorbarMock.GetPatch(6)).Return(_expectedPatch1Mock);
      // 11d equals the second value of the first kept measurement. 2d equals the spread 13 minus
      // 11 of the kept second values, and 7 is the zone key.
      Expect.Call(_measuredPatchCreatorMock.Create(_expectedPatch1Mock, _colorData1Mock, 11d, 2d, false, 7)).Return(_measuredPatch1Mock);

      // 33.5 does not match the kept input of 20. The averager is mocked, so only identity with
      // its return matters.
      TCapricornSpotMeasurement averaged2 = new TCapricornSpotMeasurement(CreateRefls(33.5), 0d);
      // With three measurements, GetRange(1, 1) keeps only the middle one (reflectance 20, second
      // value 21). A single kept value gives the 0d spread passed to Create.
      Expect.Call(_averagerMock.AverageSpotMeasurements(_spotMeasurements2.GetRange(1, 1))).Return(averaged2);
      Expect.Call(_opticsTypeMock.InstrumentOpticsType).Return(TestOpticsType);
      Expect.Call(_colorDataHelperMock.CreateColorDataFromSpotMeasurement(averaged2, false, TestOpticsType, TestDensityStatus, TestIllumObs)).Return(_colorData2Mock);
      Expect.Call(_colorbarMock.GetPatch(7)).Return(_expectedPatch2Mock);
      Expect.Call(_measuredPatchCreatorMock.Create(_expectedPatch2Mock, _colorData2Mock, 21d, 0d, false, 8)).Return(_measuredPatch2Mock);

      TCapricornSpotMeasurement averaged3 = new TCapricornSpotMeasurement(CreateRefls(43.21), 0d);
      // A lone measurement is kept whole through GetRange(0, 1), giving 30d and a 0d spread in
      // Create.
      Expect.Call(_averagerMock.AverageSpotMeasurements(_spotMeasurements3.GetRange(0, 1))).Return(averaged3);
      Expect.Call(_opticsTypeMock.InstrumentOpticsType).Return(TestOpticsType);
      Expect.Call(_colorDataHelperMock.CreateColorDataFromSpotMeasurement(averaged3, false, TestOpticsType, TestDensityStatus, TestIllumObs)).Return(_colorData3Mock);
      Expect.Call(_colorbarMock.GetPatch(9)).Return(_expectedPatch3Mock);
      Expect.Call(_measuredPatchCreatorMock.Create(_expectedPatch3Mock, _colorData3Mock, 30d, 0d, false, 10)).Return(_measuredPatch3Mock);

      ReplayAndVerify(delegate
      {
        _instance.SetReceiverParam(_colorbarDefinitions, TestIllumObs, TestDensityStatus);
        List<PatchMeasured> measuredPatches = _instance.AverageSpotMeasurementsIntoMeasuredPatches(zoneToSpotMeasurements);
        // Results must follow the zone order 7, 8, 10, matching the insertion order of the
        // dictionary.
        Assert.AreEqual(3, measuredPatches.Count);
        Assert.AreEqual(measuredPatches[0], _measuredPatch1Mock);
        Assert.AreEqual(measuredPatches[1], _measuredPatch2Mock);
        Assert.AreEqual(measuredPatches[2], _measuredPatch3Mock);
      });
    }

    /// <summary>
    /// Returns a ReflectanceCount-long array with every element set to value, e.g. CreateRefls(2d)
    /// gives 31 twos.
    /// </summary>
    private static double[] CreateRefls(double value)
    {
      double[] refls = new double[ReflectanceCount];
      for (int i = 0; i < refls.Length; i++)
      {
        refls[i] = value;
      }
      return refls;
    }
  }
}
