/*
 * Rhino Mocks tests for the handheld custom chart editor presenter: construction must subscribe to
 * the model's events, and raising UpdateDensities must push the model's densities to the view.
 */
using NUnit.Framework;
using AlraLio.Utility.Rhino;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio.ColorEnumerations.ColorStructs;
 
namespace ATSII.Measurement.CustomChart.Edit
{
  [TestFixture]
  public class TestCustomChartEditorHandheldPresenter : MockTestClass
  {
    private ICustomChartEditorHandheldModel model;
    private ICustomChartEditorHandheldView view;
    private GenericGUI.IErrorShower shower;
    private IEventRaiser updateDensitiesRaiser;

    protected override void SetupImpl()
    {
      model = Mocks.CreateMock<ICustomChartEditorHandheldModel>();
      view = Mocks.CreateMock<ICustomChartEditorHandheldView>();
      shower = Mocks.CreateMock<GenericGUI.IErrorShower>();

      // Adding a null handler in record mode records the expected subscription, IgnoreArguments
      // accepts whatever handler the presenter passes, and the raiser lets a test fire the event
      // later.
      model.UpdateDensities += null;
      updateDensitiesRaiser = LastCall.IgnoreArguments().GetEventRaiser();
      // The presenter also listens for handheld errors, which it shows through the shower.
      model.HandheldError += null;
      LastCall.IgnoreArguments();
      
      StoreConstructor(() => new CustomChartEditorHandlheldPresenter(model, view, shower));
    }

      [Test]
      public void test_constructor()
      {
        ReplayAndVerify(() => { });
      }

      [Test]
      public void test_ViewIsUpdatedWithDensities_whenEventTriggered_fromModel()
      {
        // Only the first four of the nine density values are expected to reach the view.
        DENSITYSTRUCT d = new DENSITYSTRUCT(1d, 2d, 3d, 4d, 0d, 0d, 0d, 0d, 0d);
        Expect.Call(model.Densities).Return(d);
        view.UpdateDensities(1d, 2d, 3d, 4d);

        ReplayAndVerify(() => updateDensitiesRaiser.Raise());
      }
  }
}
