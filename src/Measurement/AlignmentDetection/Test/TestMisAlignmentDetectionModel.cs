/*
 * Tests the model behind the misalignment warning, which holds a detailed message, a delete-sheet
 * flag and a per-mode switch for turning detection off. DisableDetection reads the current sheet
 * state on every get and set. In MakeReady it maps to the inverted VerifyAlignmentInMakeReadyMode
 * setting; in Production, TroubleShoot and Packaging it maps to the inverted
 * VerifyAlignmentInProductionMode setting. The text offered for turning the warning off also
 * depends on whether the sheet is in MakeReady.
 */
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.AlignmentDetection.Test
{
  [TestFixture]
  public class TestMisAlignmentDetectionModel : MockTestClass
  {
    MisAlignmentDetectionModel _instance;
    private IMeasurementAlignmentDetectionSettings _jobSettingsMock;
    private IJobCurrentSheetStateMode _currentSheetStateModeMock;

    protected override void SetupImpl()
    {
      _jobSettingsMock = this.Mocks.CreateMock<IMeasurementAlignmentDetectionSettings>();
      _currentSheetStateModeMock = this.Mocks.CreateMock<IJobCurrentSheetStateMode>();

      // Built directly in setup rather than through a stored constructor, with the detailed
      // message it must hand back.
      _instance = new MisAlignmentDetectionModel(_jobSettingsMock, _currentSheetStateModeMock, "Some Message");
    }

    [Test]
    public void test_GetDetailedErrorMessage()
    {
      // The message passed to the constructor is returned unchanged.
      Assert.AreEqual("Some Message", _instance.GetDetailedErrorMessage());
    }

    [Test]
    public void test_DeleteSheet()
    {
      // DeleteSheet starts false and then keeps whatever value was last assigned.
      Assert.IsFalse(_instance.DeleteSheet);
      _instance.DeleteSheet = true;
      Assert.IsTrue(_instance.DeleteSheet);
      _instance.DeleteSheet = false;
      Assert.IsFalse(_instance.DeleteSheet);
    }

    [Test]
    public void test_DisableDetectionProductionMode()
    {
      // Each get or set of DisableDetection reads the sheet state once, so there is one state
      // expectation per access below.
      Expect.Call(_currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Production);
      // Verification off means detection is disabled, so the first get returns true; the second
      // get sees verification on and returns false.
      Expect.Call(_jobSettingsMock.VerifyAlignmentInProductionMode).Return(false);
      Expect.Call(_currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Production);
      Expect.Call(_jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
      Expect.Call(_currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Production);
      // Setting DisableDetection to true must write false to the production setting, and setting
      // it to false writes true.
      _jobSettingsMock.VerifyAlignmentInProductionMode = false;
      Expect.Call(_currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Production);
      _jobSettingsMock.VerifyAlignmentInProductionMode = true;

      ReplayAndVerify(() =>
                      {
                        Assert.IsTrue(_instance.DisableDetection);
                        Assert.IsFalse(_instance.DisableDetection);
                        _instance.DisableDetection = true;
                        _instance.DisableDetection = false;
                      });
    }

    [Test]
    public void test_DisableDetectionMakeReadyMode()
    {
      Expect.Call(_currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.MakeReady);
      // MakeReady uses its own setting with the same inversion; the production setting has no
      // expectation here, so it must not be touched.
      Expect.Call(_jobSettingsMock.VerifyAlignmentInMakeReadyMode).Return(false);
      Expect.Call(_currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.MakeReady);
      Expect.Call(_jobSettingsMock.VerifyAlignmentInMakeReadyMode).Return(true);
      Expect.Call(_currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.MakeReady);
      _jobSettingsMock.VerifyAlignmentInMakeReadyMode = false;
      Expect.Call(_currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.MakeReady);
      _jobSettingsMock.VerifyAlignmentInMakeReadyMode = true;

      ReplayAndVerify(() =>
                      {
                        Assert.IsTrue(_instance.DisableDetection);
                        Assert.IsFalse(_instance.DisableDetection);
                        _instance.DisableDetection = true;
                        _instance.DisableDetection = false;
                      });
    }

    [Test]
    public void test_DisableDetectionOtherModes()
    {
      // Modes other than MakeReady fall back to the production setting, as TroubleShoot and
      // Packaging show for both get and set.
      Expect.Call(_currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.TroubleShoot);
      Expect.Call(_jobSettingsMock.VerifyAlignmentInProductionMode).Return(false);
      Expect.Call(_currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Packaging);
      Expect.Call(_jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);
      Expect.Call(_currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.TroubleShoot);
      _jobSettingsMock.VerifyAlignmentInProductionMode = false;
      Expect.Call(_currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Packaging);
      _jobSettingsMock.VerifyAlignmentInProductionMode = true;

      ReplayAndVerify(() =>
                      {
                        Assert.IsTrue(_instance.DisableDetection);
                        Assert.IsFalse(_instance.DisableDetection);
                        _instance.DisableDetection = true;
                        _instance.DisableDetection = false;
                      });
    }

    [Test]
    public void test_GetDisableMisAlignmentDetectionMessageProduction()
    {
      Expect.Call(_currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Production);

      ReplayAndVerify(
        () =>
        {
          // Production gets the general wording, while MakeReady gets a mode-specific one.
          Assert.AreEqual("Don't warn me again for this job.", _instance.GetDisableMisAlignmentDetectionMessage());
        });
    }

    [Test]
    public void test_GetDisableMisAlignmentDetectionMessageMakeReady()
    {
      Expect.Call(_currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.MakeReady);

      ReplayAndVerify(
        () =>
        {
          Assert.AreEqual("Don't warn me again while in MakeReady mode for this job.",
                          _instance.GetDisableMisAlignmentDetectionMessage());
        });
    }

    [Test]
    public void test_GetDisableMisAlignmentDetectionMessageOthers()
    {
      // Two calls, one for each state, each reading the state once and both giving the general
      // wording.
      Expect.Call(_currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.TroubleShoot);
      Expect.Call(_currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.Packaging);
      
      ReplayAndVerify(
        () =>
        {
          Assert.AreEqual("Don't warn me again for this job.", _instance.GetDisableMisAlignmentDetectionMessage());
          Assert.AreEqual("Don't warn me again for this job.", _instance.GetDisableMisAlignmentDetectionMessage());
        });
    }
  }
}
