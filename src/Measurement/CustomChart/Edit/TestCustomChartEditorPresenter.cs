/*
 * Checks that the editor presenter relays events between a mocked model and view. Setup records
 * the event subscriptions and view limit calls that the presenter's construction must make on
 * strict Rhino mocks, and it keeps a raiser for each subscribed event. Every test then adds its
 * expected calls and fires one event inside ReplayAndVerify, so a missing or extra call to either
 * mock fails the test.
 */
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.CustomChart.Edit
{
    [TestFixture]
    public class TestCustomChartEditorPresenter : MockTestClass
    {
        ICustomChartEditorModel model;
        ICustomChartEditorView view;
        IEventRaiser initializeDataRaiser;
        IEventRaiser viewSaveRequestedRaiser;
        IEventRaiser modelSveRequestedRaiser;
        IEventRaiser cancelEditSessionRaiser;
        IEventRaiser startNameEditingRaiser;
        IEventRaiser editSessionStartedRaiser;
        IEventRaiser nameChangeCancelledRaiser;

        protected override void SetupImpl()
        {
            model = Mocks.CreateMock<ICustomChartEditorModel>();
            view = Mocks.CreateMock<ICustomChartEditorView>();
            // Recording a subscription with a null handler and ignoring arguments accepts whatever
            // handler the presenter attaches. GetEventRaiser then lets a test fire the event into
            // that handler.
            model.InitializeData += null;
            LastCall.IgnoreArguments();
            initializeDataRaiser = LastCall.GetEventRaiser();
            model.SaveRequested += null;
            LastCall.IgnoreArguments();
            modelSveRequestedRaiser = LastCall.GetEventRaiser();
            model.StartNameEditing += null;
            LastCall.IgnoreArguments();
            startNameEditingRaiser = LastCall.GetEventRaiser();
            model.CancelEditSession += null;
            LastCall.IgnoreArguments();
            cancelEditSessionRaiser = LastCall.GetEventRaiser();
            view.SaveRequested += null;
            LastCall.IgnoreArguments();
            viewSaveRequestedRaiser = LastCall.GetEventRaiser();
            view.EditSessionStarted += null;
            LastCall.IgnoreArguments();
            editSessionStartedRaiser = LastCall.GetEventRaiser();
            view.NameChangeCancelled += null;
            LastCall.IgnoreArguments();
            nameChangeCancelledRaiser = LastCall.GetEventRaiser();
            // These exact arguments are part of the shared expectation, so the presenter must pass
            // 3 and 2, 36 and 1 to the view's limit setters or every test in the fixture fails.
            view.SetPatchSizeMinimums(3,2);
            view.SetTargetHeightMaximum(36);
            view.SetPaperVcmyMaximums(1);
            
            this.StoreConstructor(() => new CustomChartEditorPresenter(model, view));
        }

        [Test]
        public void test_constructor()
        {
            ReplayAndVerify(() =>
            {});
        }

        [Test]
        public void test_FillViewWithData_whenInitializeEventFired_fromModel()
        {
            var expectedData = Mocks.CreateMock<ICustomTargetInputInformation>();
            // The view must be initialized with the very object that the model's ChartData
            // returned, and the mock's argument match checks this.
            Expect.Call(model.ChartData).Return(expectedData);
            view.Initialize(expectedData);
            ReplayAndVerify(() => initializeDataRaiser.Raise());
        }

        [Test]
        public void test_SaveRequest_fromView_sentToModel()
        {
            var expectedData = Mocks.CreateMock<ICustomTargetInputInformation>();
            // Data flows the other way here: the presenter reads the view's ChartData and hands
            // that object to the model's Save.
            Expect.Call(view.ChartData).Return(expectedData);
            model.Save(expectedData);
            ReplayAndVerify(() => viewSaveRequestedRaiser.Raise());
        }

        [Test]
        public void test_DialogClosed_whenSaveCompletedInModel()
        {
            // The view must close when the model's SaveRequested event fires, not the view's.
            view.Close();
            ReplayAndVerify(() => modelSveRequestedRaiser.Raise());
        }

        [Test]
        public void test_DialogClosed_whenEditSessionCancelledInModel()
        {
            view.Close();
            ReplayAndVerify(() => cancelEditSessionRaiser.Raise());
        }

        [Test]
        public void test_TellViewToStartNameEditingSession_whenDirectedByModel()
        {
            view.StartNameEditing();
            ReplayAndVerify(() => startNameEditingRaiser.Raise());
        }

        [Test]
        public void test_TellModel_whenViewSays_theEditSessionHasStarted()
        {
            model.StartEditSession();
            ReplayAndVerify(() => editSessionStartedRaiser.Raise());
        }

        [Test]
        public void test_TellModel_whenNameChangeIsCancelled_inView()
        {
            model.NameChangeCancelled();
            ReplayAndVerify(() => nameChangeCancelledRaiser.Raise());
        }

    }
}
