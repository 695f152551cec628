/*
 * Tests the libraries presenter against Rhino Mocks strict mocks. Setup records the model's Update
 * subscription and keeps a raiser for it, and each test records its extra expected calls.
 * PrepareToPlay switches to replay and builds the presenter with two views, and Teardown verifies
 * that every recorded call happened.
 */
namespace ATSII.Libraries.Test
{
	using ATSII.Libraries;
	using NUnit.Framework;
	using Rhino.Mocks;
	using Rhino.Mocks.Interfaces;

	[TestFixture]
	public class TestLibrariesPresenter
	{
		private MockRepository  mocks;
		private ILibrariesView  view0;
		private ILibrariesView  view1;
		private ILibrariesModel model;
		private IEventRaiser    updateRaiser;

		[SetUp]
		public void Setup()
		{
			mocks  = new MockRepository();
			model  = mocks.CreateMock<ILibrariesModel>();
			view0  = mocks.CreateMock<ILibrariesView>  ();
			view1  = mocks.CreateMock<ILibrariesView>  ();

			model.Update += null; updateRaiser = LastCall.IgnoreArguments().GetEventRaiser();
		}

		[TearDown]
		public void Teardown()
		{
			mocks.VerifyAll();
		}

		private void PrepareToPlay()
		{
			mocks.ReplayAll();
			new LibrariesPresenter(model, new ILibrariesView[] { view0, view1 });
		}

		[Test]
		public void test_constructor()
		{
			PrepareToPlay();
		}

		[Test]
		public void test_ViewIsUpdate_whenEventReceived_fromModel()
		{
			// On Update, the presenter must read Libraries and Selection once each and pass both
			// values to both views.
			string[] libraries = new string[0];
			Expect.Call(model.Libraries).Return(libraries);
			view0.UpdateLibraries(libraries);
			view1.UpdateLibraries(libraries);
			
			Expect.Call(model.Selection).Return("selection");
			view0.LibrarySelection = ("selection");
			view1.LibrarySelection = ("selection");

			PrepareToPlay();
			updateRaiser.Raise();
		}
	}
}
