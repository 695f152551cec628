/*
 * Builds a toolbar controller around a real top panel, dynamic mocks and many null collaborators,
 * with no job loaded, and checks that disposing it throws nothing.
 */
using ATSII.ContinuousMeasurement;
using ATSII.PELTETIX;
using ATSII.TopToolBar.Data;
using ATSII.View;
using ATSIICore.Measurement;
using ATSIICore.Sheets;
using NUnit.Framework;
using Rhino.Mocks;

namespace ATSII.TopToolBar
{
	[TestFixture]
	public class TestToolBarTopController
	{
		/// <summary>
		/// A controller disposed before any job is loaded has no G7 targets to restore.
		/// </summary>
		[Test]
		public void Test_DisposeWithoutJob()
		{
			MockRepository mocks = new MockRepository();
			// The model's constructor takes 28 arguments; only slots 21 and 23 get mocks, the
			// others stay null.
			object[] modelArguments = new object[28];
			modelArguments[21] = mocks.DynamicMock<TestableApplicationOptions>();
			modelArguments[23] = mocks.DynamicMock<ISolrerexClosedLoopManager>();
			ToolBarTopModel model = mocks.DynamicMock<ToolBarTopModel>(modelArguments);
			ICMModel cmModel = mocks.DynamicMock<ICMModel>();
			IDeleteSheetModel deleteSheetModel = mocks.DynamicMock<IDeleteSheetModel>();
			IInstrumentDisconnect instrumentDisconnect = mocks.DynamicMock<IInstrumentDisconnect>();
			SetupResult.For(model.GetCurrentMode()).Return(ESheetState.eMAKEREADY);
			// ReplayAll must come before the controller is built, since mocks still recording
			// would not return the stubbed mode.
			mocks.ReplayAll();
			using (PnlToolbarTop pnlToolbarTop = new PnlToolbarTop())
			{
				ToolBarTopController controller = new ToolBarTopController(pnlToolbarTop, model, null, null, null, null, null,
					cmModel, deleteSheetModel, instrumentDisconnect, null, null, null, null, null, null);
				Assert.DoesNotThrow(controller.Dispose);
			}
		}
	}
}
