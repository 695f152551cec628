using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.CustomChart.Edit
{
    [TestFixture]
    public class TestCustomChartEditorValidatorPresenter : MockTestClass
    {
        ICustomChartEditorValidatorModel model;
        ICustomChartEditorValidatorView view;
        IEventRaiser nameChangedRaiser;

        protected override void SetupImpl()
        {
            // Only NameChanged is subscribed, so construction makes no other calls on the view.
            model = Mocks.CreateMock<ICustomChartEditorValidatorModel>();
            view = Mocks.CreateMock<ICustomChartEditorValidatorView>();

            view.NameChanged += null;
            LastCall.IgnoreArguments();
            nameChangedRaiser = LastCall.GetEventRaiser();

            StoreConstructor(() => new CustomChartEditorValidatorPresenter(model, view));
        }

        [Test]
        public void test_constructor()
        {
            ReplayAndVerify(()=>{});
        }

        [Test]
        public void test_RevalidateName_Fails()
        {
            Expect.Call(view.ChartName).Return("name");
            Expect.Call(model.ValidateName("name")).Return(false);
            Expect.Call(model.OriginalName).Return("oldName");
            // A rejected name is rolled back to the chart's saved one, then the user is put back
            // into name entry.
            view.ChartName = "oldName";
            view.RestartChartNameEntry();
            ReplayAndVerify(() => nameChangedRaiser.Raise());
        }

        [Test]
        public void test_RevalidateName_Succeeds()
        {
            Expect.Call(view.ChartName).Return("name");
            Expect.Call(model.ValidateName("name")).Return(true);
            // An accepted name leaves OriginalName, the chart's saved name, as it is, so that
            // name stays the chart's own in later checks.
            ReplayAndVerify(() => nameChangedRaiser.Raise());
        }

    }
}
