/*
 * Checks DensityHandheldMeasurementPresenter with Rhino Mocks record-and-replay. SetupImpl builds
 * strict mocks of the model, view, connection status and shower, stores the presenter's
 * construction, and records what construction must do to the view. Each test records more
 * expectations, then passes ReplayAndVerify a delegate that fires a captured view event.
 * AssertSetViewData, SetUpGetTrialData and SetUpGetDifference together record the full view
 * refresh expected after a load, a new measurement or a standard change.
 * HandheldMeasurementCalculatorTest checks density arithmetic on flat spectra.
 */
using System;
using System.Drawing;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.Utility.Rhino;

namespace Handheld {
    [TestFixture]
	public class TestDensityHandheldMeasurementPresenter : MockTestClass {
		private HandheldMeasurementModel _modelMock;
		private IDensityHandheldMeasurementView _viewMock;
		private IHandheldConnectionStatus _connectionStatus;
		private GenericGUI.Shower _showerMock;
		/// <summary>
		/// These raisers are captured when the constructor's subscriptions are recorded; calling
		/// Raise simulates the view firing that event at the presenter.
		/// </summary>
		private IEventRaiser _loadRaiser;
		private IEventRaiser _newHHMeasurementReceivedRaiser;
		private IEventRaiser _printClickedRaiser;
		private IEventRaiser _setAutoStandardClickedRaiser;
		private IEventRaiser _setStandardClickedRaiser;
		private IEventRaiser _clearStandardClickedRaiser;
		private HandheldMeasurementData _handheldMeasurementDataMock1;
		private HandheldDifferenceData _handheldMeasurementDataMock2;

        protected override void SetupImpl() {
            // CreateMock makes strict mocks, so any call the presenter makes that was not recorded
            // fails the test.
            _modelMock = base.Mocks.CreateMock<HandheldMeasurementModel>( new object[0]);
            _viewMock = base.Mocks.CreateMock<IDensityHandheldMeasurementView>( new object[0]);
            _connectionStatus = base.Mocks.CreateMock<IHandheldConnectionStatus>( new object[0]);
            _showerMock = base.Mocks.CreateMock<GenericGUI.Shower>( new object[0]);
            // Both measurement conditions are M0, the condition every density call in
            // SetUpGetTrialData is recorded with.
            Expect.Call(_modelMock.ColorimetricJobMeasurementCondition).Return(DeviceMeasurementCondition.M0).PropertyBehavior();
            Expect.Call(_modelMock.DensJobMeasurementCondition).Return(DeviceMeasurementCondition.M0).PropertyBehavior();
            // Construction is stored as a delegate rather than run here; the calls recorded next
            // in StoreConstructorExpectations are what it must make.
            base.StoreConstructor(delegate {
                new DensityHandheldMeasurementPresenter(_modelMock, _viewMock, _connectionStatus, _showerMock);
            });
            StoreConstructorExpectations();

            _handheldMeasurementDataMock1 = base.Mocks.CreateMock<HandheldMeasurementData>( new object[0]);
            // This is a real HandheldDifferenceData rather than a mock, so SetUpGetDifference
            // assigns its Density and CalSpaceType directly instead of recording them.
            _handheldMeasurementDataMock2 = new HandheldDifferenceData();
        }

		private void StoreConstructorExpectations() {
			// IgnoreArguments lets any handler match the recorded subscription, and GetEventRaiser
			// keeps a handle for firing that event later.
			_viewMock.Load += (EventHandler) delegate{};
			_loadRaiser = LastCall.IgnoreArguments().GetEventRaiser();

			_viewMock.NewHHMeasurementReceived += delegate{};
			_newHHMeasurementReceivedRaiser = LastCall.IgnoreArguments().GetEventRaiser();

			_viewMock.PrintClicked += delegate{};
			_printClickedRaiser = LastCall.IgnoreArguments().GetEventRaiser();

			_viewMock.SetAutoStandardClicked += delegate{};
			_setAutoStandardClickedRaiser = LastCall.IgnoreArguments().GetEventRaiser();

			_viewMock.SetStandardClicked += delegate{};
			_setStandardClickedRaiser = LastCall.IgnoreArguments().GetEventRaiser();

			_viewMock.ClearStandardClicked += delegate{};
			_clearStandardClickedRaiser = LastCall.IgnoreArguments().GetEventRaiser();

			// Construction must also hide the standard colour box and both XRGA logos.
			_viewMock.StandardColorBoxVisible = false;
			_viewMock.TrialXRGALogoVisible = false;
			_viewMock.StandardXRGALogoVisible = false;
		}


		[Test]
		public void test_constructor() {
            // Nothing beyond construction is recorded, so the presenter must make exactly the
            // constructor calls and no others.
            base.ReplayAndVerify(delegate {});
		}

		/// <summary>
		/// Records one full view refresh and replays testCall. With isHandheldDensityOnly true and
		/// trial data present, IsDensityOnlyDevice is expected twice (here and in
		/// SetUpGetTrialData), AutoStandardVisible and TrialColorBoxVisible are set false, and the
		/// trial marker colour is Color.Empty.
		/// </summary>
		private void AssertSetViewData(bool isTrialDataAvailable, bool isStandardDataAvailable, bool isHandheldDensityOnly, MockTestClass.VoidDelegate testCall)
		{
			Expect.Call(_connectionStatus.IsDensityOnlyDevice).Return(isHandheldDensityOnly);
			_viewMock.AutoStandardVisible = !isHandheldDensityOnly;
			_viewMock.TrialColorBoxVisible = !isHandheldDensityOnly;
			SetUpGetTrialData(isTrialDataAvailable, isHandheldDensityOnly, ECalSpaceType.XRGA);
			SetUpGetDifference(isStandardDataAvailable, isHandheldDensityOnly, ECalSpaceType.XRGA);

			base.ReplayAndVerify(delegate
			{
				testCall.Invoke();
			});
		}

		[Test]
		public void TestLoadNoTrialDataNoStandard() {
			this.AssertSetViewData(false, false, false, delegate
			{
				this._loadRaiser.Raise(null, EventArgs.Empty);
			});
		}

		[Test]
		public void TestLoadNoTrialDataHasStandard()
		{
			this.AssertSetViewData(false, true, false, delegate
			{
				this._loadRaiser.Raise(null, EventArgs.Empty);
			});
		}

		[Test]
		public void TestLoadHasTrialDataNoStandard()
		{
			this.AssertSetViewData(true, false, false, delegate
			{
				this._loadRaiser.Raise(null, EventArgs.Empty);
			});
		}

		[Test]
		public void TestLoadHasTrialDataHasStandard()
		{
			this.AssertSetViewData(true, true, false, delegate
			{
				this._loadRaiser.Raise(null, EventArgs.Empty);
			});
		}

		[Test]
		public void TestLoadHasTrialDataHasStandardDensityOnlyHandheld()
		{
			this.AssertSetViewData(true, true, true, delegate
			{
				this._loadRaiser.Raise(null, EventArgs.Empty);
			});
		}

		[Test]
		public void TestNewHHMeasurementReceivedHasTrialDataNoStandard()
		{
			this.AssertSetViewData(true, false, false, delegate
			{
				this._newHHMeasurementReceivedRaiser.Raise(new object[0]);
			});
		}

		[Test]
		public void TestNewHHMeasurementReceivedHasTrialDataNoStandardDensityOnlyHandheld()
		{
			this.AssertSetViewData(true, false, true, delegate
			{
				this._newHHMeasurementReceivedRaiser.Raise(new object[0]);
			});
		}

		[Test]
		public void TestNewHHMeasurementReceivedHasTrialDataHasStandard()
		{
			this.AssertSetViewData(true, true, false, delegate
			{
				this._newHHMeasurementReceivedRaiser.Raise(new object[0]);
			});
		}

		/// <summary>
		/// Each trial density, V, C, M and Y at 1.0 to 4.0, must be formatted and passed in that
		/// order to SetTrialColorAndData. The model's trial colour is requested only for devices
		/// that are not density-only.
		/// </summary>
		private void SetUpGetTrialData(bool isTrialDataAvailable, bool isHandheldDensityOnly, ECalSpaceType trialCalSpace)
		{
			if (isTrialDataAvailable)
			{
				Expect.Call(_connectionStatus.IsDensityOnlyDevice).Return(isHandheldDensityOnly);
				Expect.Call(_modelMock.GetTrialData()).Return(_handheldMeasurementDataMock1);
				Color markerColor = Color.Empty;
				if (!isHandheldDensityOnly)
				{
					markerColor = Color.Lime;
					Expect.Call(_modelMock.GetTrialColor()).Return(markerColor);
				}

				Expect.Call(_handheldMeasurementDataMock1.VDensity(DeviceMeasurementCondition.M0)).Return(1.0);
				Expect.Call(_modelMock.FormatDoubleString(1.0)).Return("1.0");
				Expect.Call(_handheldMeasurementDataMock1.CDensity(DeviceMeasurementCondition.M0)).Return(2.0);
				Expect.Call(_modelMock.FormatDoubleString(2.0)).Return("2.0");
				Expect.Call(_handheldMeasurementDataMock1.MDensity(DeviceMeasurementCondition.M0)).Return(3.0);
				Expect.Call(_modelMock.FormatDoubleString(3.0)).Return("3.0");
				Expect.Call(_handheldMeasurementDataMock1.YDensity(DeviceMeasurementCondition.M0)).Return(4.0);
				Expect.Call(_modelMock.FormatDoubleString(4.0)).Return("4.0");

				_viewMock.SetTrialColorAndData(markerColor, "1.0", "2.0", "3.0", "4.0");
				Expect.Call(_handheldMeasurementDataMock1.CalSpaceType).Return(trialCalSpace);
				// Every caller passes XRGA, so this always expects the trial logo to be shown.
				_viewMock.TrialXRGALogoVisible = trialCalSpace == ECalSpaceType.XRGA;
			}
			else
			{
				// With no trial data, no density or colour calls are allowed, and the trial logo
				// must be hidden.
				Expect.Call(_modelMock.GetTrialData()).Return(null);
				_viewMock.TrialXRGALogoVisible = false;
			}
		}

		/// <summary>
		/// The standard densities 5.0 to 8.0 come from the difference object's Density. The
		/// standard colour is fetched even on density-only devices, which only hide its colour box.
		/// </summary>
		private void SetUpGetDifference(bool isDataAvailable, bool isHandheldDensityOnly, ECalSpaceType standardCalSpace)
		{
			if (isDataAvailable)
			{
				Expect.Call(_modelMock.GetDifference()).Return(_handheldMeasurementDataMock2);
				Expect.Call(_modelMock.GetStandardColor()).Return(Color.LemonChiffon);

				_handheldMeasurementDataMock2.Density = new DENSITYSTRUCT { v = 5.0, c = 6.0, m = 7.0, y = 8.0 };
				Expect.Call(_modelMock.FormatDoubleString(5.0)).Return("5.0");
				Expect.Call(_modelMock.FormatDoubleString(6.0)).Return("6.0");
				Expect.Call(_modelMock.FormatDoubleString(7.0)).Return("7.0");
				Expect.Call(_modelMock.FormatDoubleString(8.0)).Return("8.0");

				_viewMock.SetStandardColorAndData(Color.LemonChiffon, "5.0", "6.0", "7.0", "8.0");
				_viewMock.StandardColorBoxVisible = !isHandheldDensityOnly;
				_handheldMeasurementDataMock2.CalSpaceType = standardCalSpace;
				_viewMock.StandardXRGALogoVisible = standardCalSpace == ECalSpaceType.XRGA;
			}
			else
			{
				Expect.Call(_modelMock.GetDifference()).Return(null);
				_viewMock.StandardXRGALogoVisible = false;
			}
			// This is set in both branches, so the standard controls are shown exactly when
			// difference data exists.
			_viewMock.AreStandardControlsVisible = isDataAvailable;
		}
		


		[Test]
		public void TestOnPrintClickedNoPrinters() {
			Expect.Call(_viewMock.InstalledPrintersCount).Return(0);
			_showerMock.PopupMessageBox(null);
			// Only the argument's type is constrained, so any message text passes.
			LastCall.Constraints(Rhino.Mocks.Constraints.Is.TypeOf(typeof(string)));
            base.ReplayAndVerify(delegate {
                _printClickedRaiser.Raise();
            });
		}

		[Test]
		public void TestOnPrintClickedThrows()
		{
			Expect.Call(_viewMock.InstalledPrintersCount).Return(1);
			// The view's control, null here, must be the very argument given to Print.
			Expect.Call(_viewMock.GetControl()).Return(null);
			_modelMock.Print(null);
			ApplicationException exception = new ApplicationException("Kaboom");
			// Print throws on replay, and the same exception instance must reach
			// PopupErrorMessageBox.
			LastCall.Throw(exception);
			_showerMock.PopupErrorMessageBox(exception);
            base.ReplayAndVerify(delegate {
                _printClickedRaiser.Raise();
            });
		}

		[Test]
		public void TestOnPrintClicked()
		{
			Expect.Call(_viewMock.InstalledPrintersCount).Return(1);
			Expect.Call(_viewMock.GetControl()).Return(null);
			_modelMock.Print(null);
            base.ReplayAndVerify(delegate {
                _printClickedRaiser.Raise();
            });
		}

		[Test]
		public void TestOnSetAutoStandardClickedThrows()
		{
			// No refresh is recorded after the failing SetAutoStandard, so a refresh after the
			// error would break the strict mocks.
			_modelMock.SetAutoStandard();
			ApplicationException exception = new ApplicationException("Kaboom");
			LastCall.Throw(exception);
			_showerMock.PopupErrorMessageBox(exception);

            base.ReplayAndVerify(delegate {
                _setAutoStandardClickedRaiser.Raise();
            });
		}

		[Test]
		public void TestOnSetAutoStandardClicked() {
			_modelMock.SetAutoStandard();
			// On success, the standard change must be followed by a refresh with trial data and no
			// standard.
			AssertSetViewData(true, false, false, delegate
			{
				this._setAutoStandardClickedRaiser.Raise(new object[0]);
			});
		}

		[Test]
		public void TestOnSetStandardClicked() {
			_modelMock.SetStandardFromTrial();
			AssertSetViewData(true, false, false, delegate
			{
				this._setStandardClickedRaiser.Raise(new object[0]);
			});
		}

		[Test]
		public void TestOnClearStandardClicked() {
			_modelMock.ClearStandard();

			AssertSetViewData(true, false, false, delegate
			{
				_clearStandardClickedRaiser.Raise(new object[0]);
			});
		}
	}

	/// <summary>
	/// The calculator of a minus-paper job takes the paper off each density once.
	/// </summary>
	[TestFixture]
	public class HandheldMeasurementCalculatorTest {
		[Test]
		public void APatchOnPaperIsDenserThanThePaperByTheirRatio() {
			double[] paper = new double[31], patch = new double[31];
			for ( int i = 0; i < 31; i++ ) {
				paper[i] = 80.0;
				patch[i] = 20.0;
			}
			// Paper is the reference spectrum given at construction; CalculateValues fills the
			// three structs by ref from the patch.
			var calculator = new HandheldMeasurementCalculator( paper, EDensityStatus.StatusT, EIllumObs.D50_2 );
			CIELABCOORD lab = new CIELABCOORD();
			CIELCHCOORD lch = new CIELCHCOORD();
			DENSITYSTRUCT densities = new DENSITYSTRUCT();
			calculator.CalculateValues( patch, ref lab, ref lch, ref densities );
			// A flat 20 % spectrum over a flat 80 % paper: log10(80 / 20) in every channel.
			Assert.AreEqual( Math.Log10( 4.0 ), densities.v, 0.001 );
			// log10(4) is about 0.602. Only v and c are checked, so m, y and the Lab values go
			// untested here.
			Assert.AreEqual( Math.Log10( 4.0 ), densities.c, 0.001 );
		}
	}
}
