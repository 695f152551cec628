/*
 * Tests JobTargetGetter.GetTargetInk for a plain job and a perfecting job, using Rhino Mocks
 * strict mocks plus a hand-written TargetColorUtility subclass that captures its arguments. Each
 * test records the shared path: check IsPerfecting, fetch the job's target colour map, build the
 * solid signature for the ink well, create the requested solid colour, and turn it into a
 * TargetInk. It then records one of two finishing paths. If the map holds that signature with a
 * colour equal in name and colours, the ink is filled from the job; otherwise it is updated from
 * the paper colour and the default settings.
 */
using ATSIICore;
using ATSIICore.DefaultSettings;
using ATSIICore.Jobs;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using ColorBar;
using NUnit.Framework;
using Rhino.Mocks;
using System.Collections.Generic;
using AlraLio.ColorEnumerations;

namespace ATSII.Test
{

  [TestFixture]
  public class TestJobTargetGetter
  {
    private MockRepository _mocks;
    private JobTargetGetter _target;
    private ITarTolTargetCalculator _calculator;
    private Job _job;
    private ColorBar.TPatchSignatureUtility _factory;
    private TargetColorUtilityMock _targetColorUtilityStub;
    private TargetUtility _targetUtility;
    private JobPerfecting _perfectingJob;
    private JobTargetGetter _perfectingTarget;
    private IDefaultSettingsDataSource _defaultSettingsDS;

    /// <summary>
    /// A plain subclass used in place of a Rhino mock so the test can read back what CreateSolid
    /// received. Its state is set and read directly, with no record or replay phase.
    /// </summary>
    private class TargetColorUtilityMock : TargetColorUtility
    {
      public string CreateSolidParamName;
      public TemplateColorGroup CreateSolidParamLibrary = null;
      public IList<ATSIICore.ColorData> CreateSolidParamCd = null;
      /// <summary>
      /// Returned from every CreateSolid call. Tests set it before playing, so the created colour
      /// is the mock on which later expectations are recorded.
      /// </summary>
      public TargetColor CreateSolidResult;

      /// <summary>
      /// Stores each argument for the asserts and returns the preset result without calling the
      /// base implementation.
      /// </summary>
      public override TargetColor CreateSolid(string name, TemplateColorGroup library, IList<ATSIICore.ColorData> cd)
      {
        CreateSolidParamName = name;
        CreateSolidParamLibrary = library;
        CreateSolidParamCd = cd;
        return CreateSolidResult;
      }
    }

    [SetUp]
    public void Setup()
    {
      // Created fresh for each test, so arguments captured in an earlier test cannot reach these
      // asserts.
      _targetColorUtilityStub = new TargetColorUtilityMock();

      _mocks = new MockRepository();
      _perfectingJob = _mocks.CreateMock<JobPerfecting>();
      _job = _mocks.CreateMock<Job>();
      _defaultSettingsDS = _mocks.CreateMock<IDefaultSettingsDataSource>();
      _calculator = _mocks.CreateMock<ITarTolTargetCalculator>();
      _factory = _mocks.CreateMock<ColorBar.TPatchSignatureUtility>();

      _targetUtility = _mocks.CreateMock<TargetUtility>();
    }

    [TearDown]
    public void Teardown()
    {
      // Fails the test if a recorded call was not made, including the void FillTargetFromJob or
      // UpdateTargetWithDefaultValuesAndTarTols.
      _mocks.VerifyAll();
    }

    private void PrepareToPlay()
    {
      _mocks.ReplayAll();
      // The getters are built only after ReplayAll, so anything their constructors call on the
      // strict mocks must match a recorded expectation. Both share every collaborator except the
      // job.
      _target = new JobTargetGetter(_job, _calculator, _defaultSettingsDS, _factory, _targetColorUtilityStub, _targetUtility);
      _perfectingTarget = new JobTargetGetter(_perfectingJob, _calculator, _defaultSettingsDS, _factory, _targetColorUtilityStub, _targetUtility);
    }

    [Test]
    public void test_GetTargetInk()
    {
      Dictionary<TPatchSignature, TargetColor> targetColorMap = new Dictionary<TPatchSignature, TargetColor>();

      // Well 3's solid is the key the factory returns below. Well 4's solid and the TAC entry are
      // extra keys, and any call on their mocked colours would fail the test.
      TPatchSignature solidSignature = new TPatchSignature(EPatchType.Solid, 3, -1, -1, 100, -1, -1);
      TPatchSignature solidSignature2 = new TPatchSignature(EPatchType.Solid, 4, -1, -1, 100, -1, -1);
      TPatchSignature solidSignature3 = new TPatchSignature(EPatchType.TAC);
      TargetColor targetColor = _mocks.CreateMock<TargetColor>();

      targetColorMap.Add(solidSignature, targetColor);
      targetColorMap.Add(solidSignature2, _mocks.CreateMock<TargetColor>());
      targetColorMap.Add(solidSignature3, _mocks.CreateMock<TargetColor>());
      // The 40% tint of ink well 3 is the one tint the target ink gets; the solid is no tint.
      targetColorMap.Add(new TPatchSignature(EPatchType.Tint, 3, -1, -1, 40, -1, -1), _mocks.CreateMock<TargetColor>());


      int[] tarTolSignature = {40};

      IList<ATSIICore.ColorData> cd = _mocks.CreateMock<IList<ATSIICore.ColorData>>();
      JobSideValidPrintContrast job_validPrintContrast = _mocks.CreateMock<JobSideValidPrintContrast>();

      TargetColor targToColor = _mocks.CreateMock<TargetColor>();
      TargetInk expectedResult = _mocks.CreateMock<TargetInk>();

      // Non-perfecting job, so the map is read through the parameterless GetTargetColorMap.
      Expect.Call(_job.IsPerfecting()).Return(false);
      Expect.Call(_job.GetTargetColorMap()).Return(targetColorMap);
      // The factory maps ink well 3 to solidSignature, which becomes the key looked up in the map.
      Expect.Call(_factory.CreateSolidPatch(3)).Return(solidSignature);
      Expect.Call(_job.GetValidPrintContrast()).Return(job_validPrintContrast);

      // The stub hands back targToColor from CreateSolid, so the expectations below on targToColor
      // are the calls made on the newly created colour.
      _targetColorUtilityStub.CreateSolidResult = targToColor;
      Expect.Call(_job.GetDefaultDeltaECalculation()).Return(EDeltaECalculation.Eab76);
      // The requested colour's supported measurement conditions go along to CreateTargetInk.
      var measurementConditions = new List<DeviceMeasurementCondition> { DeviceMeasurementCondition.M0 };
      Expect.Call(targToColor.GetSupportedMeasurementConditions()).Return(measurementConditions);
      Expect.Call(_targetUtility.CreateTargetInk(targToColor, tarTolSignature, EDeltaECalculation.Eab76, job_validPrintContrast, measurementConditions)).Return(expectedResult);

      // The map's colour for the key equals the created colour, which selects the fill-from-job
      // path. No paper or calculator call is recorded, so the other path would fail the test.
      Expect.Call(targetColor.NameAndColorsEqual(targToColor)).Return(true);

      // A void call made on a mock in record mode is recorded as an expected call with these exact
      // arguments.
      _targetUtility.FillTargetFromJob(_job, expectedResult, true);

      PrepareToPlay();

      TemplateColorGroup library = new TemplateColorGroup() {Name = "library"};
      string name = "name";

      // The name, library and colour data must reach CreateSolid unchanged, as the asserts below
      // check by reference and by name.
      TargetInk targetInk = _target.GetTargetInk(true, 3, cd, name, library);
      Assert.AreSame(expectedResult, targetInk);
      Assert.AreEqual("name", _targetColorUtilityStub.CreateSolidParamName);
      Assert.AreEqual("library", _targetColorUtilityStub.CreateSolidParamLibrary.Name);
      Assert.AreSame(cd, _targetColorUtilityStub.CreateSolidParamCd);
    }

    [Test]
    public void test_GetTargetInk_forJobPerfecting()
    {
      //mock objects
      Dictionary<TPatchSignature, TargetColor> solidTargetColorMap = new Dictionary<TPatchSignature, TargetColor>();

      // The factory below returns this same object, so the lookup finds solidTargetColor.
      TPatchSignature tPatchSignature = new TPatchSignature(EPatchType.Solid, 3, -1, -1, 40, -1, -1);
      TPatchSignature solidSignature2 = new TPatchSignature(EPatchType.Solid, 4, -1, -1, 100, -1, -1);
      TPatchSignature solidSignature3 = new TPatchSignature(EPatchType.TAC);
      TargetColor solidTargetColor = _mocks.CreateMock<TargetColor>();

      solidTargetColorMap.Add(tPatchSignature, solidTargetColor);
      solidTargetColorMap.Add(solidSignature2, _mocks.CreateMock<TargetColor>());
      solidTargetColorMap.Add(solidSignature3, _mocks.CreateMock<TargetColor>());
      solidTargetColorMap.Add(new TPatchSignature(EPatchType.Tint, 3, -1, -1, 40, -1, -1), _mocks.CreateMock<TargetColor>());


      int[] tarTolSignature = { 40 };

      IList<ATSIICore.ColorData> cd = _mocks.CreateMock<IList<ATSIICore.ColorData>>();
      JobSideValidPrintContrast job_validPrintContrast = _mocks.CreateMock<JobSideValidPrintContrast>();

      TargetColor targToColor = _mocks.CreateMock<TargetColor>();
      TargetInk expectedResult = _mocks.CreateMock<TargetInk>();

      // Perfecting job, so the map is expected through GetTargetColorMap(true) rather than the
      // parameterless overload.
      Expect.Call(_perfectingJob.IsPerfecting()).Return(true);
      Expect.Call(_perfectingJob.GetTargetColorMap(true)).Return(solidTargetColorMap);
      Expect.Call(_factory.CreateSolidPatch(3)).Return(tPatchSignature);
      Expect.Call(_perfectingJob.GetValidPrintContrast()).Return(job_validPrintContrast);

      _targetColorUtilityStub.CreateSolidResult = targToColor;
      Expect.Call(_perfectingJob.GetDefaultDeltaECalculation()).Return(EDeltaECalculation.Eab76);
      // The requested colour's supported measurement conditions go along to CreateTargetInk.
      var measurementConditions = new List<DeviceMeasurementCondition> { DeviceMeasurementCondition.M0 };
      Expect.Call(targToColor.GetSupportedMeasurementConditions()).Return(measurementConditions);
      Expect.Call(_targetUtility.CreateTargetInk(targToColor, tarTolSignature, EDeltaECalculation.Eab76, job_validPrintContrast, measurementConditions)).Return(expectedResult);
      Expect.Call(solidTargetColor.NameAndColorsEqual(targToColor)).Return(true);

      // A match is found, so the ink is expected to be filled from the perfecting job.
      _targetUtility.FillTargetFromJob(_perfectingJob, expectedResult, true);

      PrepareToPlay();

      TemplateColorGroup library = new TemplateColorGroup() { Name = "library" };
      string name = "name";


      TargetInk targetInk = _perfectingTarget.GetTargetInk(true, 3, cd, name, library);

      Assert.AreSame(expectedResult, targetInk);
      Assert.AreEqual("name", _targetColorUtilityStub.CreateSolidParamName);
      Assert.AreEqual("library", _targetColorUtilityStub.CreateSolidParamLibrary.Name);
      Assert.AreSame(cd, _targetColorUtilityStub.CreateSolidParamCd);
    }

    [Test]
    public void test_GetTargetInk_signatureNotInHash()
    {
      // Empty map, so no key can match the factory's signature.
      Dictionary<TPatchSignature, TargetColor> targetColorMap = new Dictionary<TPatchSignature, TargetColor>();

      TPatchSignature tPatchSignature = new TPatchSignature(EPatchType.Solid, 3, -1, -1, 40, -1, -1);
      TargetColor targetColor = _mocks.CreateMock<TargetColor>();

      //intentionally left out the color not in hash


      int[] tarTolSignature = { };
      IList<ATSIICore.ColorData> cd = _mocks.CreateMock<IList<ATSIICore.ColorData>>();
      JobSideValidPrintContrast job_validPrintContrast = _mocks.CreateMock<JobSideValidPrintContrast>();
      TargetColor targToColor = _mocks.CreateMock<TargetColor>();

      TargetInk expectedResult = _mocks.CreateMock<TargetInk>();

      Expect.Call(_job.IsPerfecting()).Return(false);
      Expect.Call(_job.GetTargetColorMap()).Return(targetColorMap);
      Expect.Call(_factory.CreateSolidPatch(3)).Return(tPatchSignature);
      Expect.Call(_job.GetValidPrintContrast()).Return(job_validPrintContrast);

      _targetColorUtilityStub.CreateSolidResult = targToColor;
      Expect.Call(_job.GetDefaultDeltaECalculation()).Return(EDeltaECalculation.Eab76);
      // The requested colour's supported measurement conditions go along to CreateTargetInk.
      var measurementConditions = new List<DeviceMeasurementCondition> { DeviceMeasurementCondition.M0 };
      Expect.Call(targToColor.GetSupportedMeasurementConditions()).Return(measurementConditions);
      // With no entries in the map, CreateTargetInk is expected with an empty tint list.
      Expect.Call(_targetUtility.CreateTargetInk(targToColor, tarTolSignature, EDeltaECalculation.Eab76, job_validPrintContrast, measurementConditions)).Return(expectedResult);
      // No NameAndColorsEqual call is recorded, so the getter must go straight to the paper path
      // when the key is missing. The paper colour here is just another mock.
      Expect.Call(_job.GetPaper(true)).Return(targetColor);
      // Records the void update expected on the calculator with the ink, the paper colour and the
      // settings source.
      _calculator.UpdateTargetWithDefaultValuesAndTarTols(expectedResult, targetColor, _defaultSettingsDS);
      PrepareToPlay();

      TemplateColorGroup library = new TemplateColorGroup() {Name = "library"};
      string name = "name";

      TargetInk targetInk = _target.GetTargetInk(true, 3, cd, name, library);
      Assert.AreSame(expectedResult, targetInk);
      Assert.AreEqual("name", _targetColorUtilityStub.CreateSolidParamName);
      Assert.AreEqual("library", _targetColorUtilityStub.CreateSolidParamLibrary.Name);
      Assert.AreSame(cd, _targetColorUtilityStub.CreateSolidParamCd);
    }

    [Test]
    public void test_GetTargetInk_NoMatchInJob()
    {
      Dictionary<TPatchSignature, TargetColor> targetColorMap = new Dictionary<TPatchSignature, TargetColor>();

      TPatchSignature solidSignature = new TPatchSignature(EPatchType.Solid, 3, -1, -1, 40, -1, -1);
      TPatchSignature solidSignature2 = new TPatchSignature(EPatchType.Solid, 4, -1, -1, 100, -1, -1);
      TPatchSignature solidSignature3 = new TPatchSignature(EPatchType.TAC);
      TargetColor targetColor = _mocks.CreateMock<TargetColor>();
      TargetColor paperColor = _mocks.CreateMock<TargetColor>();

      targetColorMap.Add(solidSignature, targetColor);
      targetColorMap.Add(solidSignature2, _mocks.CreateMock<TargetColor>());
      targetColorMap.Add(solidSignature3, _mocks.CreateMock<TargetColor>());
      targetColorMap.Add(new TPatchSignature(EPatchType.Tint, 3, -1, -1, 40, -1, -1), _mocks.CreateMock<TargetColor>());


      int[] tarTolSignature = { 40 };
      IList<ATSIICore.ColorData> cd = _mocks.CreateMock<IList<ATSIICore.ColorData>>();
      JobSideValidPrintContrast job_validPrintContrast = _mocks.CreateMock<JobSideValidPrintContrast>();
      TargetColor targToColor = _mocks.CreateMock<TargetColor>();

      _targetColorUtilityStub.CreateSolidResult = targToColor;
      TargetInk expectedResult = _mocks.CreateMock<TargetInk>();

      Expect.Call(_job.IsPerfecting()).Return(false);

      Expect.Call(_job.GetTargetColorMap()).Return(targetColorMap);
      Expect.Call(_factory.CreateSolidPatch(3)).Return(solidSignature);

      Expect.Call(_job.GetValidPrintContrast()).Return(job_validPrintContrast);
      Expect.Call(_job.GetDefaultDeltaECalculation()).Return(EDeltaECalculation.Eab76);

      // The requested colour's supported measurement conditions go along to CreateTargetInk.
      var measurementConditions = new List<DeviceMeasurementCondition> { DeviceMeasurementCondition.M0 };
      Expect.Call(targToColor.GetSupportedMeasurementConditions()).Return(measurementConditions);
      Expect.Call(_targetUtility.CreateTargetInk(targToColor, tarTolSignature, EDeltaECalculation.Eab76, job_validPrintContrast, measurementConditions)).Return(expectedResult);

      // The key is found but its colour differs from the created one, so the getter must fall back
      // to the paper path, as it does when the key is missing.
      Expect.Call(targetColor.NameAndColorsEqual(targToColor)).Return(false);

      // A separate paper mock, so the update call is checked with exactly this colour.
      Expect.Call(_job.GetPaper(true)).Return(paperColor);
      _calculator.UpdateTargetWithDefaultValuesAndTarTols(expectedResult, paperColor, _defaultSettingsDS);
      PrepareToPlay();
     

      TemplateColorGroup library = new TemplateColorGroup() {Name = "library"};
      string name = "name";

      TargetInk targetInk = _target.GetTargetInk(true, 3, cd, name, library);

      // The result object and the CreateSolid arguments match the matching case; only the
      // finishing calls differ, and Teardown checks those.
      Assert.AreSame(expectedResult, targetInk);
      Assert.AreEqual("name", _targetColorUtilityStub.CreateSolidParamName);
      Assert.AreEqual("library", _targetColorUtilityStub.CreateSolidParamLibrary.Name);
      Assert.AreSame(cd, _targetColorUtilityStub.CreateSolidParamCd);
    }
  }
}
