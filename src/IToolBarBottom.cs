using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.Utility;
using ATSIICore.Connection.Handheld;

namespace ATSII
{
	/// <summary>
	/// The bottom toolbar as ToolBarBottomController drives it: the controller sets what the
	/// buttons show and listens to their clicks. Each application type has its own panel.
	/// </summary>
	public interface IToolBarBottom : IWin32Window
	{
		#region Control

		Point Location { get; }
		bool InvokeRequired { get; }
		/// <summary>
		/// Runs the delegate on the thread that made the toolbar and returns its result.
		/// </summary>
		object Invoke(Delegate method);
		object Invoke(Delegate method, params object[] args);
		void Refresh();

		#endregion

		#region Sheets

		int CurrentSheet { set; }
		int MaximumSheet { set; }
		bool LoadPrevButtonEnabled { set; }
		bool LoadNextButtonEnabled { set; }
		bool PageUpButtonEnabled { set; }
		bool PageDownButtonEnabled { set; }
		bool MakeOkSheetButtonEnabled { set; }
		bool MakeOkSheetButtonSelected { set; }
		bool MakeOkSheetButtonVisible { set; }
		bool SheetInfoButtonEnabled { set; }
		bool SheetInfoButtonMemoMode { set; }
		bool SheetInfoSelected { set; }
		bool ShowOkSheetAndSheetNavFrmBtnEnabled { set; }
		/// <summary>
		/// The x position (toolbar coordinates) the sheet navigation form is centred on.
		/// </summary>
		int GetNavigateButtonCenterPosX();

		event SheetInfoButtonClickedDelegate SheetInfoButtonClicked;
		event ShowOkSheetNavFrmButtonClickedDelegate ShowOkSheetNavFrmButtonClicked;
		event MakeOKButtonClickedDelegate MakeOKButtonClicked;
		event PreviousSheetButtonClickedDelegate PreviousSheetButtonClicked;
		event NextSheetButtonClickedDelegate NextSheetButtonClicked;
		event PageUpButtonClickedDelegate PageUpButtonClicked;
		event PageDownButtonClickedDelegate PageDownButtonClicked;

		#endregion

		#region Perfecting

		bool PerfectingPanelVisible { set; }
		bool PerfectingPanelEnabled { set; }
		void SelectPerfectingSide(bool bIsFront);
		/// <summary>
		/// Names the sides Face and Back instead of Top and Bottom.
		/// </summary>
		void UseFaceBackLanguage();

		event PerfectingTopButtonClickedDelegate PerfectingTopButtonClicked;
		event PerfectingBottomButtonClickedDelegate PerfectingBottomButtonClicked;

		#endregion

		#region Measurement

		bool MeasureVisible { set; }
		bool MeasureEnabled { set; }
		bool MeasureSelected { set; }
		string MeasurementButtonText { set; }
		bool LaserVisible { set; }
		bool CMMode { set; }
		bool SpotMeasurementDeviceEnabled { set; }
		bool SpotMeasurementDeviceSelected { set; }
		void InitMeasureButton();
		/// <summary>
		/// Test mode: starts measuring again and again (see ATSIIAppsHelper.IsTestMode).
		/// </summary>
		void StartAutomation();

		event MeasureButtonClickedDelegate MeasureButtonClicked;
		event GenericEventHandler SpotMeasurementButtonClicked;

		#endregion

		#region Connections

		bool ScanningDeviceConnectionVisible { set; }
		bool InstrumentConnected { set; }
		bool InstrumentConnectionEnabled { set; }
		bool HandheldConnected { set; }
		bool HandheldConnectionEnabled { set; }
		EConnectionType HandheldConnectionType { set; }

		event GenericEventHandler eConnectInstrument;
		event GenericEventHandler eConnectHandheld;

		#endregion

		#region Profiling

		bool ProfileEnabled { set; }
		bool ProfileSelected { set; }
		bool ProfileButtonVisible { set; }
		bool ProfileLabelVisible { set; }
		bool ProfileProgressBarVisible { set; }
		int ProfileProgressBarValue { set; }
		bool CancelProfileEnabled { set; }
		bool CancelProfileSelected { set; }
		bool CancelProfileButtonVisible { set; }
		void HideAllProfilingControls();

		event ProfileButtonClickedDelegate ProfileButtonClicked;
		event CancelProfileButtonClickedDelegate CancelProfileButtonClicked;

		#endregion

		#region External applications

		bool IsLaunchExternalApplicationButtonVisible { set; }
		bool LaunchExternalApplicationEnabled { set; }
		string LaunchExternalApplicationLabel { set; }
		bool IsLaunchExternalApplicationButtonVisible2 { set; }
		bool LaunchExternalApplicationEnabled2 { set; }
		string LaunchExternalApplicationLabel2 { set; }

		event LaunchExternalApplicationDelegate LaunchExternalApplicationClicked;
		event LaunchExternalApplicationDelegate LaunchExternalApplicationClicked2;

		#endregion
	}
}
