/*
 * Unit tests for MisAlignmentDetectionPresenter using Rhino Mocks record and replay. Setup records
 * what construction must do: copy the detailed and disable messages from model to view, and
 * subscribe to four view events. It keeps an event raiser for each so a test can fire it. Each
 * test records the expected reaction and then fires one event inside ReplayAndVerify. Delete and
 * keep set DeleteSheet, copy the checkbox into DisableDetection and close the view. The disable
 * event toggles the checkbox, and close sets DeleteSheet to false and closes.
 */
using ATSII.Measurement.AlignmentDetection;
using ATSII.Sheets;
using AlraLio.Utility.Rhino;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;

namespace ATSII.Measurement.Capricorn.AlignmentDetection.Test
{
  [TestFixture]
  public class TestMisAlignmentDetectionPresenter : MockTestClass
  {
    private IMisAlignmentDetectionModel _modelMock;
    private IMisAlignmentDetectionView _viewMock;

    private IEventRaiser _deleteSheetEventRaiser;
    private IEventRaiser _keepSheetEventRaiser;
    private IEventRaiser _disableDetectionEventRaiser;
    private IEventRaiser _closeEventRaiser;

    #region Init / Clean up

    protected override void SetupImpl()
    {
      _modelMock = Mocks.CreateMock<IMisAlignmentDetectionModel>();
      _viewMock = Mocks.CreateMock<IMisAlignmentDetectionView>();

      // In record mode these lines are expectations, not calls: the presenter must fetch the
      // message from the model and assign that same string to the view.
      Expect.Call(_modelMock.GetDetailedErrorMessage()).Return("You Fool!");
      _viewMock.DetailedErrorMessage = "You Fool!";

      Expect.Call(_modelMock.GetDisableMisAlignmentDetectionMessage()).Return("Please don't bug me again jerks!");
      _viewMock.DisableMisAlignmentDetectionMessage = "Please don't bug me again jerks!";

      // Subscribing null with IgnoreArguments records an expected subscription of any handler.
      // GetEventRaiser then lets a test invoke whatever handler the presenter attached.
      _viewMock.DeleteSheetEvent += null;
      _deleteSheetEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

      _viewMock.KeepSheetEvent += null;
      _keepSheetEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

      _viewMock.DisableMisAlignmentDetectionEvent += null;
      _disableDetectionEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

      _viewMock.CloseEvent += null;
      _closeEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

      // Construction is stored rather than run here, so the constructor's subscriptions and
      // message copies are checked within every test.
      StoreConstructor(delegate { new MisAlignmentDetectionPresenter(_modelMock, _viewMock); });
    }
    #endregion

    [Test]
    public void test_constructor()
    {
      ReplayAndVerify(delegate
      {
      });
    }

    [Test]
    public void test_userDeletesSheetEventDisableDetection()
    {
      // Records the delete path: DeleteSheet set to true, the checkbox read as true, that value
      // copied to DisableDetection, and the view closed.
      _modelMock.DeleteSheet = true;
      Expect.Call(_viewMock.DisableMisAlignmentDetectionChecked).Return(true);
      _modelMock.DisableDetection = true;
      _viewMock.Close();
      ReplayAndVerify(delegate
      {
        _deleteSheetEventRaiser.Raise();
      });

    }

     [Test]
    public void test_userDeletesSheetEventKeepDetection()
    {
      _modelMock.DeleteSheet = true;
      Expect.Call(_viewMock.DisableMisAlignmentDetectionChecked).Return(false);
      _modelMock.DisableDetection = false;
      _viewMock.Close();
      ReplayAndVerify(delegate
      {
        _deleteSheetEventRaiser.Raise();
      });

    }

    [Test]
    public void test_userKeepsSheetEventDisableDetection()
    {
      // The keep path mirrors the delete tests, with DeleteSheet set to false instead.
      _modelMock.DeleteSheet = false;
      Expect.Call(_viewMock.DisableMisAlignmentDetectionChecked).Return(true);
      _modelMock.DisableDetection = true;
      _viewMock.Close();
      ReplayAndVerify(delegate
      {
        _keepSheetEventRaiser.Raise();
      });

    }

    [Test]
    public void test_userKeepsSheetEventKeepDetection()
    {
      _modelMock.DeleteSheet = false;
      Expect.Call(_viewMock.DisableMisAlignmentDetectionChecked).Return(false);
      _modelMock.DisableDetection = false;
      _viewMock.Close();
      ReplayAndVerify(delegate
      {
        _keepSheetEventRaiser.Raise();
      });

    }

    [Test]
    public void test_userChecksDisableDetectionEvent()
    {
      Expect.Call(_viewMock.DisableMisAlignmentDetectionChecked).Return(false);
      // Each raise must read the checkbox and write back its inverse. Three raises give false to
      // true, true to false, then false to true again.
      _viewMock.DisableMisAlignmentDetectionChecked = true;

      Expect.Call(_viewMock.DisableMisAlignmentDetectionChecked).Return(true);
      _viewMock.DisableMisAlignmentDetectionChecked = false;

      Expect.Call(_viewMock.DisableMisAlignmentDetectionChecked).Return(false);
      _viewMock.DisableMisAlignmentDetectionChecked = true;

      ReplayAndVerify(delegate
      {
        _disableDetectionEventRaiser.Raise();
        _disableDetectionEventRaiser.Raise();
        _disableDetectionEventRaiser.Raise();
      });
    }

    [Test]
    public void test_closeEvent()
    {
      // Closing without a choice records DeleteSheet as false and no DisableDetection write, so
      // the checkbox state is not consulted.
      _modelMock.DeleteSheet = false;
      _viewMock.Close();
      ReplayAndVerify(delegate
      {
        _closeEventRaiser.Raise();
      });
    }
  }
}
