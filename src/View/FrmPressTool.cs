/*
 * Main full-screen window, laid out at fixed 1920x1080 design coordinates and then corrected for
 * the Windows taskbar and the user's screen resolution. Its public setters and methods forward
 * job, press, ink, colour bar and target data to the top toolbar and the job-controls toolbar,
 * each routed through ExecuteOnCreateThread. Logo pictures are shown while nothing is loaded and
 * hidden once the graph panel reports loaded controls. Handheld measurement dialogs are opened
 * modally from here, and UpdateHandheldDialog passes new readings to whichever dialog applies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ATSII.Graphs.UI;
using ATSII.UI;
using ATSIICore;
using ATSIICore.Connection.Handheld;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using ATSIICore.UI;
using ATSIICore.Util;
using ColorBar;
using AlraLio.ColorEnumerations;
using GenericGUI;
using Handheld;
using PressInterface;
using AlraLio.UI.Scalable;
using AlraLio;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable.Form;
using AlraLio.Utility;
using AlraLio.Utility.Application;
using AlraLio.Utility.Diagnostics;
using AlraLio.Utility.Logging;

namespace ATSII.View
{
	public class FrmPressTool : FrmMaxSizeHack, ILaunchHandheldDialog, IMainFrmJobLoaded, IMainFrmBackground
	{
		private readonly EApplicationType _applicationType;
		private readonly bool _isBelreroMode;
		private readonly VirtualHandheldHelperFactory _virtualHandheldHelperFactory;
		/// <summary>
		/// Set by LaunchHandheldDialog; while it is null, OnLaunchHandheldDialog opens nothing.
		/// </summary>
		private HandheldMeasurementModel _handheldModel;
		private readonly IHandheldConnectionStatus _handheldConnectionStatus;
		private readonly PressToolOptionsFromIniFile _pressToolOptions;
		/// <summary>
		/// Seeded by the constructor and overwritten by every LaunchHandheldDialog call, so the
		/// latest launch decides which dialog type opens.
		/// </summary>
		private bool _isDensityOnly;
		private FrmDensityHandheldMeasurement _densityHandheldMeasurementView;
		/// <summary>
		/// Non-null only while the full measurement dialog is showing; OnLaunchHandheldDialog sets
		/// it back to null after disposing the dialog.
		/// </summary>
		private FrmHandheldMeasurement _frmHandheld;
		/// <summary>
		/// Only a flag reported through LogoVisible; changing it shows or hides no control itself.
		/// </summary>
		private bool _isLogoVisible;
		/// <summary>
		/// Stored by the public LaunchInstrumentDisconnectDialog before the private overload runs,
		/// which reads it to show the error box.
		/// </summary>
		private ApplicationLoader _appLoader;
		private readonly ProcessUtility _processUtility;
		/// <summary>
		/// Passed to the full handheld dialog when it is created; setting it later does not reach a
		/// dialog that is already open.
		/// </summary>
		private ICurrentMeasurementConditionHolder _jobInfo;
		private ICurrentSystemCalSpaceType _currentSystemCalSpaceType;
		private bool _showTaskbar;
		private IContainer components;
		private PnlToolbarTop _pnlToolbarTop;
		private PnlToolbarJobControls _pnlToolbarJobControls;
		private PnlToolbarBottom _pnlToolbarBottom;
		private ScalablePanelScrollPnlGraphs _pnlScrollGraphs;
		private ScalableLabel _lblClosedLoop;
		private ScalablePictureBox _pctrbxITXLogo;
		private ScalablePictureBox m_pctrbxAlraLioLogo;
		private ScalablePictureBox _pctrbxZoneControl;
		private ScalablePictureBox m_pctrbxPDCSII;

		public event GenericEventHandler DialogClosedEvent;
		public event GenericEventHandler LogoVisibilityChanged;

		/// <summary>
		/// Parameterless constructor: applies the same design layout as the main constructor but
		/// sets no injected fields, does no taskbar resize, does not subscribe to graph loading and
		/// does not pick a logo.
		/// </summary>
		protected FrmPressTool()
		{
			Load += OnLoadForm;
			MaximizedWindow = true;
			InitializeComponent();
			Location = new Point(0, 0);
			Size = new Size(1920, 1080);
			ClientSize = new System.Drawing.Size(1920,
			                                           1080);
			_lblClosedLoop.Location = new System.Drawing.Point(622, 902);
			_lblClosedLoop.Size = new System.Drawing.Size(648, 31);
			_pctrbxITXLogo.Location = new System.Drawing.Point(592, 472);
			_pctrbxITXLogo.Size = new System.Drawing.Size(737, 137);
			_pctrbxZoneControl.Location = new System.Drawing.Point(736, 495);
			_pctrbxZoneControl.Size = new System.Drawing.Size(449, 91);
			// Design rows at 1920x1080: toolbars take y 0-100, the graph panel y 100-980 (100 +
			// 880) and the bottom toolbar y 980-1080 (980 + 100).
			_pnlScrollGraphs.Location = new System.Drawing.Point(0, 100);
			_pnlScrollGraphs.Size = new System.Drawing.Size(1920, 880);
			_pnlToolbarBottom.Location = new System.Drawing.Point(0, 980);
			_pnlToolbarBottom.Size = new System.Drawing.Size(1920, 100);
			_pnlToolbarJobControls.Location = new System.Drawing.Point(0, 0);
			_pnlToolbarJobControls.Size = new System.Drawing.Size(1920, 100);
			_pnlToolbarTop.Location = new System.Drawing.Point(0, 0);
			_pnlToolbarTop.Size = new System.Drawing.Size(1920, 100);
			m_pctrbxAlraLioLogo.Location = new System.Drawing.Point(1710, 902);
			m_pctrbxAlraLioLogo.Size = new System.Drawing.Size(198, 72);

			// Runs after every design position is set, so the resolution adjustment starts from
			// the 1920x1080 coordinates.
			AdjustFormToUsersResolution();
			StartPosition = FormStartPosition.Manual;

			Location = new Point(0, 0);
		}

		public FrmPressTool(EApplicationType applicationType,
		                    VirtualHandheldHelperFactory virtualHandheldHelperFactory,
		                    bool densityOnly,
		                    IHandheldConnectionStatus handheldConnectionStatus,
		                    PressToolOptionsFromIniFile pressToolOptions,
		                    bool showWindowsTaskbar,
		                    bool isBelreroMode)
		{
			Load += OnLoadForm;
			MaximizedWindow = true;
			_applicationType = applicationType;
			_virtualHandheldHelperFactory = virtualHandheldHelperFactory;
			_isDensityOnly = densityOnly;
			_handheldConnectionStatus = handheldConnectionStatus;
			_pressToolOptions = pressToolOptions;
			_processUtility = new ProcessUtility();
			_isBelreroMode = isBelreroMode;
			// Controls are created only here, so every control position below has to come after
			// this call.
			InitializeComponent();
			Location = new Point(0, 0);
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			AutoSize = false;
			MaximumSize = new Size(5000, 5000);
			WindowState = FormWindowState.Normal;
			Size = new Size(1920, 
				1080);
			ClientSize = new System.Drawing.Size(1920, 
				1080);

			// In test mode the window starts minimized with a fixed border instead of covering the
			// screen.
			if (ATSIIAppsHelper.IsTestMode())
			{
				FormBorderStyle = FormBorderStyle.FixedDialog;
				MaximizeBox = true;
				MinimizeBox = true;
				WindowState = FormWindowState.Minimized;
			}

			_lblClosedLoop.Location = new System.Drawing.Point(622, 902);
			_lblClosedLoop.Size = new System.Drawing.Size(648, 31);
			_pctrbxITXLogo.Location = new System.Drawing.Point(592, 472);
			_pctrbxITXLogo.Size = new System.Drawing.Size(737, 137);
			_pctrbxZoneControl.Location = new System.Drawing.Point(736, 495);
			_pctrbxZoneControl.Size = new System.Drawing.Size(449, 91);
			_pnlScrollGraphs.Location = new System.Drawing.Point(0, 100);
			_pnlScrollGraphs.Size = new System.Drawing.Size(1920, 880);
			_pnlToolbarBottom.Location = new System.Drawing.Point(0, 980);
			_pnlToolbarBottom.Size = new System.Drawing.Size(1920, 100);
			_pnlToolbarJobControls.Location = new System.Drawing.Point(0, 0);
			_pnlToolbarJobControls.Size = new System.Drawing.Size(1920, 100);
			_pnlToolbarTop.Location = new System.Drawing.Point(0, 0);
			_pnlToolbarTop.Size = new System.Drawing.Size(1920, 100);
			m_pctrbxAlraLioLogo.Location = new System.Drawing.Point(1710, 902);
			m_pctrbxAlraLioLogo.Size = new System.Drawing.Size(198, 72);
			// The taskbar resize shifts the design positions set just above by the taskbar height,
			// so it has to follow them and come before the resolution adjustment.
			if (showWindowsTaskbar)
			{
				_showTaskbar = true; 
				ResizeAndLayoutForWindowsTaskbar();
			}
			AdjustFormToUsersResolution();
			// Lets the form hide its logos once graphs are loaded into the scroll panel.
			_pnlScrollGraphs.eControlsLoaded += OnGraphsLoaded;
			StartPosition = FormStartPosition.Manual;

			Location = new Point(0, 0);
			// Shows the logo matching the application type while no job or graphs are loaded.
			AdjustFormBackgroundImageToCorrectLogo();
		}


		[DllImport("user32.dll")]
		private static extern bool MoveWindow(IntPtr hWnd, int x, int y, int w, int h, bool repaint);
		/// <summary>
		/// Every bounds change is also sent to the native window through MoveWindow with repaint;
		/// reading Handle creates the native window if it does not exist yet.
		/// </summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			base.SetBoundsCore(x, y, width, height, specified);
			MoveWindow(this.Handle, x, y, width, height, true);
		}

		private void OnLoadForm(object sender, EventArgs e)
		{
			MaximumSize = new Size(5000, 5000);
			// Resizes the native window to the client width and height, not the outer size, when
			// the form loads.
			MoveWindow(Handle, Left, Top, ClientSize.Width, ClientSize.Height, true);
		}

		public void SetJobInfo(ICurrentMeasurementConditionHolder jobInfo)
		{
			this.ExecuteOnCreateThread(delegate
			{
				_jobInfo = jobInfo;
			});
		}


		/// <summary>
		/// Read by CreateVirtualHandheldHelper each time a handheld dialog is created, so it must
		/// be set before LaunchHandheldDialog to take effect.
		/// </summary>
		public void SetCurrentCalSpace(ICurrentSystemCalSpaceType currentSystemCalSpaceType)
		{
			this.ExecuteOnCreateThread(delegate
			{
				_currentSystemCalSpaceType = currentSystemCalSpaceType;
			});
		}


		public void LaunchHandheldDialog(HandheldMeasurementModel handheldModel, bool bIsDensityOnly)
		{
			this.ExecuteOnCreateThread(delegate
			{
				_handheldModel = handheldModel;
				_isDensityOnly = bIsDensityOnly;
				OnLaunchHandheldDialog();
			});
		}

		public PnlToolbarTop TopToolbar 
		{
			get { return _pnlToolbarTop; }
		}

		public PnlToolbarJobControls JobToolsToolbar 
		{
			get { return _pnlToolbarJobControls; }
		}

		public void OnExit()
		{
			Close();
		}

		/// <summary>
		/// Clears the background image and enables the job controls; the logo pictures are hidden
		/// separately, by OnGraphsLoaded.
		/// </summary>
		public void JobLoaded()
		{
			this.ExecuteOnCreateThread(delegate
			{
				BackgroundImage = null;
				EnableForJobLoaded();
			});
		}

		private void EnableForJobLoaded()
		{
			this.ExecuteOnCreateThread(delegate
			{
				_pnlToolbarJobControls.EnableForJobLoaded();
			});
		}

		/// <summary>
		/// The full measurement dialog takes priority. The density view gets the update only when
		/// no full dialog is open.
		/// </summary>
		public void UpdateHandheldDialog()
		{
			this.ExecuteOnCreateThread(delegate
			{
				if (_frmHandheld != null)
				{
					_frmHandheld.UpdateTrialData();
				}
				else
				{
                    // If neither dialog has been opened, nothing is updated.
                    _densityHandheldMeasurementView?.FireNewHHMeasurementReceived();
				}
			});
		}

		public void GoToTopMost()
		{
			// Test mode skips bringing the window to the front entirely.
			if (ATSIIAppsHelper.IsTestMode())
			{
				return;
			}

			this.ExecuteOnCreateThread(delegate
				{
					try
					{
						_processUtility.SetOnTop(Handle);
						// In windows there is a catch of the focus foreground stealing is not allowed.
						// There will be funny effects because of this this workaround fixes that problem.n
						DlgDoNothing doNothingDlg = new DlgDoNothing();
						doNothingDlg.ShowDialog(this);
					}
					catch (Exception exception)
					{
						ATSIIScanLogger.LogException("Failed to bring application to front of desktop after station button press", exception);
					}
				});
		}

		/// <summary>
		/// Puts the top toolbar back to an empty state: DateTime.MinValue timestamp and empty job,
		/// project and sheet status strings.
		/// </summary>
		public void DisableForNoJobLoaded()
		{
			this.ExecuteOnCreateThread(delegate
			{
				_pnlToolbarJobControls.DisableForNoJobLoaded();
				_pnlToolbarTop.TimeStamp = DateTime.MinValue;
				_pnlToolbarTop.JobName = "";
				_pnlToolbarTop.ProjectName = "";
				_pnlToolbarTop.JobSheetStatus = "";
			});
		}

		public void OnEmptyJobLoaded()
		{
			this.ExecuteOnCreateThread(delegate
			{
				// Resets the toolbars, then shows the application's logo again; the logo step
				// throws for an application type it does not handle.
				DisableForNoJobLoaded();
				AdjustFormBackgroundImageToCorrectLogo();
			});
		}

		private void CreateVirtualHandheldHelper(IKeyCallThrough view)
		{
			// Uses the device manager singleton together with the calibration space last set
			// through SetCurrentCalSpace, which is still null if that was never called.
			_virtualHandheldHelperFactory.CreateVirtualHandheldHelper(
				HandheldDeviceManager.GetInstance(), view, _currentSystemCalSpaceType);
		}

		/// <summary>
		/// Forwards the Closed event of either handheld dialog to DialogClosedEvent subscribers.
		/// </summary>
		private void ReflectHandheldDialogClosedEvent(object sender, EventArgs e)
		{
			DialogClosedEvent.FireEvent();
		}

		private void OnLaunchHandheldDialog()
		{
            if (_handheldModel == null)
            {
                return;
            }

			// The density-only view is chosen when either the launch flag or the connected device
			// says density only.
			if (_isDensityOnly ||
			    _handheldConnectionStatus.IsDensityOnlyDevice)
			{
				_densityHandheldMeasurementView = new FrmDensityHandheldMeasurement();
				new DensityHandheldMeasurementPresenter(_handheldModel, _densityHandheldMeasurementView, _handheldConnectionStatus, new Shower(_densityHandheldMeasurementView));
				_densityHandheldMeasurementView.Closed += ReflectHandheldDialogClosedEvent;
				CreateVirtualHandheldHelper(_densityHandheldMeasurementView);
				// ShowDialog blocks here until the user closes the density view; it is disposed
				// right after.
				_densityHandheldMeasurementView.ShowDialog(this);
				_densityHandheldMeasurementView.Dispose();
				return;
			}

			 // _frmHandheld is cleared after Dispose. So once the full dialog has closed,
			 // UpdateHandheldDialog no longer calls that instance and can reach the
			 // density view.
			 _frmHandheld = new FrmHandheldMeasurement(_handheldModel, _jobInfo, _applicationType, _pressToolOptions);
			_frmHandheld.Closed += ReflectHandheldDialogClosedEvent;
			// The density branch above returns whenever _isDensityOnly is true, so on this path
			// the value is false and LABGraphVisible is always set to true.
			_frmHandheld.LABGraphVisible = !_isDensityOnly;
			CreateVirtualHandheldHelper(_frmHandheld);
			// Loads current trial data before the dialog is shown, so it opens with the latest
			// readings.
			_frmHandheld.UpdateTrialData();
			_frmHandheld.ShowDialog(this);
			_frmHandheld.Dispose();
			_frmHandheld = null;
		}

		/// <summary>
		/// Write-only; HideLogos also hides this label.
		/// </summary>
		public virtual bool ClosedLoopWaitingMessageVisibile
		{
			set
			{
				this.ExecuteOnCreateThread(delegate
				{
					_lblClosedLoop.Visible = value;
				});
			}
		}

		public ScalablePanelScrollPnlGraphs ScalablePanelScroll
		{
			get { return _pnlScrollGraphs; }
		}

		public bool LogoVisible
		{
			get { return _isLogoVisible; }
			// Raises LogoVisibilityChanged on every set, even when the value does not change; the
			// getter reads the field directly.
			set
			{
				this.ExecuteOnCreateThread(delegate
				{
					_isLogoVisible = value;
					LogoVisibilityChanged.FireEvent();
				});
			}
		}

		/// <summary>
		/// Written to both toolbars, so the name is already right in whichever toolbar
		/// ShowTopToolbar or ShowJobSetupToolbar makes visible.
		/// </summary>
		public string JobName
		{
			set
			{
				this.ExecuteOnCreateThread(delegate
				{
					_pnlToolbarTop.JobName = value;
					_pnlToolbarJobControls.JobName = value;
				});
			}
		}

		public string ProjectName
		{
			set
			{
				this.ExecuteOnCreateThread(delegate
				{
					_pnlToolbarTop.ProjectName = value;
					_pnlToolbarJobControls.ProjectName = value;
				});
			}
		}

		/// <summary>
		/// This and the write-only setters after it forward one value each to a toolbar; nothing
		/// here keeps a copy to read back.
		/// </summary>
		public string EIllumObs
		{
			set
			{
				this.ExecuteOnCreateThread(delegate
				{
					_pnlToolbarJobControls.EIllumObs = value;
				});
			}
		}

		public string EDensityStatus
		{
			set
			{
				this.ExecuteOnCreateThread(delegate
				{
					_pnlToolbarJobControls.EDensityStatus = value;
				});
			}
		}

		public virtual bool UsingMinusPaper
		{
			set
			{
				this.ExecuteOnCreateThread(delegate
				{
					_pnlToolbarJobControls.UsingMinusPaper = value;
				});
			}
		}

		public DeviceMeasurementCondition JobColorimetricMeasurementCondition
		{
			set
			{
				this.ExecuteOnCreateThread(delegate
				{
					_pnlToolbarJobControls.JobColorimetricMeasurementCondition = value;
				});
			}
		}

		public DeviceMeasurementCondition JobDensitometricMeasurementCondition
		{
			set
			{
				this.ExecuteOnCreateThread(delegate
				{
					_pnlToolbarJobControls.JobDensitometricMeasurementCondition = value;
				});
			}
		}

		public string CurrentSheetStatus
		{
			set
			{
				this.ExecuteOnCreateThread(delegate
				{
					_pnlToolbarTop.JobSheetStatus = value;
				});
			}
		}

		public DateTime CurrentSheetTimeStamp
		{
			set
			{
				this.ExecuteOnCreateThread(delegate
				{
					_pnlToolbarTop.TimeStamp = value;
				});
			}
		}

		/// <summary>
		/// Two-sided overload with back inks; the overload below passes only the front inks.
		/// </summary>
		public void SetPressAndInks(PressSuperPerfected press, InkWellsInterface inkWellsFront, InkWellsInterface inkWellsBack)
		{
			this.ExecuteOnCreateThread(delegate
			{
				_pnlToolbarJobControls.SetPressAndInks(press, inkWellsFront, inkWellsBack);
			});
		}

		public void SetPressAndInks(Press press, InkWellsInterface inkWellsFront)
		{
			this.ExecuteOnCreateThread(delegate
			{
				_pnlToolbarJobControls.SetPressAndInks(press, inkWellsFront);
			});
		}

		public void SetColorBars(ColorBarDefinition[] cbDefs,
									InkWellsInterface inkWells,
									EColorbarLocation eColorBarLocation, ColorData paperColor, 
									EIllumObs illumOBS, int iStartIndex, int iEndIndex, 
									bool isCapricorn)
		{
			this.ExecuteOnCreateThread(delegate
			{
				_pnlToolbarJobControls.SetColorBars(cbDefs, inkWells, eColorBarLocation, paperColor,
										            illumOBS, iStartIndex, iEndIndex, isCapricorn);
			});
		}

		/// <summary>
		/// Two-sided overload: carries the back colour bars, inks, location and paper colour next
		/// to the front ones, sharing one illuminant/observer and index range.
		/// </summary>
		public void SetColorBars(ColorBarDefinition[] cbDefs,
									InkWellsInterface inkWells,
									EColorbarLocation eColorBarLocation,
									ColorData paperColor, 
									ColorBarDefinition[] cbDefsBack,
									InkWellsInterface inkWellsBack,
									EColorbarLocation eColorBarLocationBack, ColorData paperColorBack, 
									EIllumObs illumOBS, int iStartIndex, int iEndIndex, 
									bool isCapricorn)
		{
			this.ExecuteOnCreateThread(delegate
			{
				_pnlToolbarJobControls.SetColorBars(cbDefs, inkWells, eColorBarLocation, paperColor,
											        cbDefsBack, inkWellsBack, eColorBarLocationBack, paperColorBack,
										            illumOBS, iStartIndex, iEndIndex, isCapricorn);
			});
		}

		/// <summary>
		/// Front-only targets; the overload below also passes a back-side map.
		/// </summary>
		public void SetTargets(TarTolsWrapper ttWrapper, Dictionary<TPatchSignature, TargetColor> tcMapFront)
		{
			this.ExecuteOnCreateThread(delegate
			{
				_pnlToolbarJobControls.SetTargets(ttWrapper, tcMapFront);
			});
		}

		public void SetTargets(TarTolsWrapper ttWrapper,
							   Dictionary<TPatchSignature, TargetColor> tcMapFront,
							   Dictionary<TPatchSignature, TargetColor> tcMapBack)
		{
			this.ExecuteOnCreateThread(delegate
			{
				_pnlToolbarJobControls.SetTargets(ttWrapper, tcMapFront, tcMapBack);
			});
		}

		public ESheetAlignment PressSheetAlignment
		{
			set
			{
				this.ExecuteOnCreateThread(delegate
				{
					_pnlToolbarJobControls.PressSheetAlignment = value;
				});
			}
		}

		public string PaperFront
		{
			set
			{
				this.ExecuteOnCreateThread(delegate
				{
					_pnlToolbarJobControls.PaperFront = value;
				});
			}
		}

		public string PaperBack
		{
			set
			{
				this.ExecuteOnCreateThread(delegate
				{
					_pnlToolbarJobControls.PaperBack = value;
				});
			}
		}

		public bool SheetInfoBackVisible
		{
			set
			{
				this.ExecuteOnCreateThread(delegate
				{
					_pnlToolbarJobControls.SheetInfoBackVisible = value;
				});
			}
		}

		public IToolBarBottom BottomToolbar
		{
			get { return _pnlToolbarBottom; }
		}

		public void LaunchInstrumentDisconnectDialog(ApplicationLoader appLoader)
		{
			_appLoader = appLoader;
			// Only the dialog step goes through ExecuteOnCreateThread; _appLoader is stored first
			// on the caller's thread.
			this.ExecuteOnCreateThread(LaunchInstrumentDisconnectDialog);
		}

		private void LaunchInstrumentDisconnectDialog()
		{
			string errorMessage;
			// The message text depends on IsCapricorn; the title text is the same in both cases.
			if (ApplicationOptions.IsCapricorn())
			{
				errorMessage = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Connection was lost.");
			}
			else
			{
				errorMessage = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Connection failed.  Click on the instrument connection button to attempt to reconnect.");
			}

			_appLoader.PopupErrorMessageBox(errorMessage, ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Please check your connection and retry your connection."));
		}

		public int GetToolBarToolsHeight()
		{
			// 100 at the design size; resolution adjustment may change it.
			return _pnlToolbarTop.Size.Height;
		}

		protected bool IsUsingBelreroVersion()
		{
			return _isBelreroMode;
		}

		/// <summary>
		/// Hides everything, then shows one logo set: the PDCSII picture in Belrero mode, otherwise
		/// chosen from ApplicationOptions.ApplicationType rather than the constructor's
		/// _applicationType. For ePressTool no picture is shown, yet LogoVisible is still set to
		/// true. Any other type throws ArgumentOutOfRangeException, leaving the logos hidden.
		/// </summary>
		protected void AdjustFormBackgroundImageToCorrectLogo()
		{
			HideLogos();
			var appType = ApplicationOptions.ApplicationType;
			if (IsUsingBelreroVersion())
			{
				m_pctrbxPDCSII.Visible = true;
			}
			else
			{
				switch (appType)
				{
					case EApplicationType.ePressTool:            // Supported 
						break;

					case EApplicationType.eITX:
						m_pctrbxAlraLioLogo.Visible = true;
						_pctrbxITXLogo.Visible = true;
						break;

					case EApplicationType.eZonePositionControl:
						m_pctrbxAlraLioLogo.Visible = true;
						_pctrbxZoneControl.Visible = true;
						break;

					default:
						throw new ArgumentOutOfRangeException(
							string.Format("ApplicationType [{0}] is not supported", appType));
				}
			}
			LogoVisible = true;
		}

		private void OnGraphsLoaded(int numberControls)
		{
			this.ExecuteOnCreateThread(delegate
			{
				// With zero controls the logos stay as they are; any positive count hides them.
				if(numberControls > 0)
				{ 
					HideLogos();
					return;
				}
			});
		}

		/// <summary>
		/// Also hides the closed-loop label and sets LogoVisible false, which raises
		/// LogoVisibilityChanged.
		/// </summary>
		private void HideLogos()
		{
			LogoVisible = false;
			_pctrbxITXLogo.Visible = false;
			_pctrbxZoneControl.Visible = false;
			_lblClosedLoop.Visible = false;
			m_pctrbxAlraLioLogo.Visible = false;
			m_pctrbxPDCSII.Visible = false;
		}

		/// <summary>
		/// Shrinks the form and graph panel by the taskbar height and moves the lower controls up.
		/// With a 40-pixel taskbar: form height 1080 becomes 1040, graph panel 880 becomes 840,
		/// bottom toolbar y 980 becomes 940, the lower logo y 902 becomes 862, and the centre logos
		/// move up by (int)(40 / 2.0) = 20, so y 495 becomes 475 and y 472 becomes 452. An odd
		/// height such as 41 gives a 20-pixel shift, since the cast truncates 20.5.
		/// </summary>
		private void ResizeAndLayoutForWindowsTaskbar()
		{
			// Get the designed locations
			List<Point> locations = new List<Point>();
			for (int i = 0; i < Controls.Count; i++)
			{
				// Locations are saved by index, so the restore loop below only works if Controls
				// keeps the same order between the two loops.
				locations.Add(Controls[i].Location);
			}
			int taskBarHeight = ScreenResolution.GetTaskBarSize();
			int adjustedHeight = (base.ClientSize.Height - taskBarHeight);
			base.Size = new System.Drawing.Size(base.Width, adjustedHeight);
			base.ClientSize = new System.Drawing.Size(base.Width, adjustedHeight);

            _pnlScrollGraphs.Size = new System.Drawing.Size(_pnlScrollGraphs.Width, _pnlScrollGraphs.Height - taskBarHeight);

			// Restore the locations. We do not want our child controls to auto resize and shift around
			for (int i = 0; i < Controls.Count; i++)
			{
				Controls[i].Location = locations[i];
			}

            // Runs after the restore, so these shifts start from the design positions and are not
            // undone by it.
            _pnlToolbarBottom.Location    = new Point(_pnlToolbarBottom.Location.X,    _pnlToolbarBottom.Location.Y - taskBarHeight);
            m_pctrbxAlraLioLogo.Location    = new Point(m_pctrbxAlraLioLogo.Location.X,    m_pctrbxAlraLioLogo.Location.Y - taskBarHeight);
            _pctrbxZoneControl.Location   = new Point(_pctrbxZoneControl.Location.X,   _pctrbxZoneControl.Location.Y - (int)(taskBarHeight / 2.0));
            _pctrbxITXLogo.Location       = new Point(_pctrbxITXLogo.Location.X,       _pctrbxITXLogo.Location.Y - (int)(taskBarHeight / 2.0));
			Location = new Point(0, 0);
			StartPosition = FormStartPosition.Manual;
		}


		public void ConfigureGraphs(Control[] graphs, int numberVisibleGraphs)
		{
			this.ExecuteOnCreateThread(delegate
			{
				// Sets how many graphs are visible before loading them; loading starts at index 0.
				_pnlScrollGraphs.SetNumberToView(numberVisibleGraphs);
				_pnlScrollGraphs.LoadControls(graphs, 0);
			});
		}

		public void ShowTopToolbar()
		{
			this.ExecuteOnCreateThread(delegate
			{
				// Layout is suspended so the toggle between the two toolbars in the same 0-100 row
				// costs one layout pass; exactly one of them ends up visible.
				SuspendLayout();
				_pnlToolbarTop.Visible = true;
				_pnlToolbarJobControls.Visible = false;
				ResumeLayout(true);
			});
		}

		public void ShowJobSetupToolbar()
		{
			this.ExecuteOnCreateThread(delegate
			{
				SuspendLayout();
				_pnlToolbarTop.Visible = false;
				_pnlToolbarJobControls.Visible = true;
				ResumeLayout(true);
			});
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer component container only on explicit disposal, then lets the
			// base form release the window and its controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: resources are applied first and the constructors then overwrite
		/// locations and sizes. Controls added earlier sit in front, so m_pctrbxPDCSII is
		/// front-most and _pnlScrollGraphs is at the back, which keeps the logos and the
		/// closed-loop label drawn above the graph panel.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPressTool));
            this._lblClosedLoop = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._pctrbxITXLogo = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.m_pctrbxAlraLioLogo = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this._pctrbxZoneControl = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.m_pctrbxPDCSII = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this._pnlToolbarBottom = new ATSII.View.PnlToolbarBottom();
            this._pnlToolbarJobControls = new ATSII.View.PnlToolbarJobControls();
            this._pnlToolbarTop = new ATSII.View.PnlToolbarTop();
            this._pnlScrollGraphs = new ATSII.Graphs.UI.ScalablePanelScrollPnlGraphs();
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxITXLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxAlraLioLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxZoneControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxPDCSII)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblClosedLoop
            // 
            resources.ApplyResources(this._lblClosedLoop, "_lblClosedLoop");
            this._lblClosedLoop.BackColor = System.Drawing.Color.Transparent;
            this._lblClosedLoop.BorderColor = System.Drawing.Color.Red;
            this._lblClosedLoop.CausesValidation = false;
            this._lblClosedLoop.Name = "_lblClosedLoop";
            this._lblClosedLoop.PaintBorder = false;
            this._lblClosedLoop.AlraLioFontSize = AlraLio.UI.EFontSize.eHuge;
            this._lblClosedLoop.AlraLioFontType = AlraLio.UI.EFontType.eBlack;
            // 
            // _pctrbxITXLogo
            // 
            resources.ApplyResources(this._pctrbxITXLogo, "_pctrbxITXLogo");
            this._pctrbxITXLogo.Name = "_pctrbxITXLogo";
            this._pctrbxITXLogo.TabStop = false;
            this._pctrbxITXLogo.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // m_pctrbxAlraLioLogo
            // 
            resources.ApplyResources(this.m_pctrbxAlraLioLogo, "m_pctrbxAlraLioLogo");
            this.m_pctrbxAlraLioLogo.BackColor = System.Drawing.Color.White;
            this.m_pctrbxAlraLioLogo.Name = "m_pctrbxAlraLioLogo";
            this.m_pctrbxAlraLioLogo.TabStop = false;
            this.m_pctrbxAlraLioLogo.TransparentColor = System.Drawing.Color.White;
            // 
            // _pctrbxZoneControl
            // 
            resources.ApplyResources(this._pctrbxZoneControl, "_pctrbxZoneControl");
            this._pctrbxZoneControl.BackColor = System.Drawing.Color.White;
            this._pctrbxZoneControl.Name = "_pctrbxZoneControl";
            this._pctrbxZoneControl.TabStop = false;
            this._pctrbxZoneControl.TransparentColor = System.Drawing.Color.White;
            // 
            // m_pctrbxPDCSII
            // 
            resources.ApplyResources(this.m_pctrbxPDCSII, "m_pctrbxPDCSII");
            this.m_pctrbxPDCSII.BackColor = System.Drawing.Color.White;
            this.m_pctrbxPDCSII.Name = "m_pctrbxPDCSII";
            this.m_pctrbxPDCSII.TabStop = false;
            this.m_pctrbxPDCSII.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // _pnlToolbarBottom
            // 
            resources.ApplyResources(this._pnlToolbarBottom, "_pnlToolbarBottom");
            this._pnlToolbarBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._pnlToolbarBottom.BackGroundImageSelected = null;
            this._pnlToolbarBottom.BackGroundImageUnSelected = null;
            this._pnlToolbarBottom.CancelProfileButtonVisible = false;
            this._pnlToolbarBottom.CancelProfileEnabled = false;
            this._pnlToolbarBottom.CancelProfileSelected = false;
            this._pnlToolbarBottom.CurrentSheet = 0;
            this._pnlToolbarBottom.ForeColor = System.Drawing.Color.White;
            this._pnlToolbarBottom.HandheldConnectionType = ATSIICore.Connection.Handheld.EConnectionType.Unknown;
            this._pnlToolbarBottom.MaximumSheet = 0;
            this._pnlToolbarBottom.Name = "_pnlToolbarBottom";
            this._pnlToolbarBottom.ProfileButtonVisible = false;
            this._pnlToolbarBottom.ProfileEnabled = false;
            this._pnlToolbarBottom.ProfileLabelVisible = false;
            this._pnlToolbarBottom.ProfileProgressBarValue = 0;
            this._pnlToolbarBottom.ProfileProgressBarVisible = false;
            this._pnlToolbarBottom.ProfileSelected = false;
            this._pnlToolbarBottom.Selected = false;
            this._pnlToolbarBottom.SpotMeasurementDeviceEnabled = false;
            this._pnlToolbarBottom.SpotMeasurementDeviceSelected = false;
            // 
            // _pnlToolbarJobControls
            // 
            resources.ApplyResources(this._pnlToolbarJobControls, "_pnlToolbarJobControls");
            this._pnlToolbarJobControls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._pnlToolbarJobControls.BackGroundImageSelected = null;
            this._pnlToolbarJobControls.BackGroundImageUnSelected = null;
            this._pnlToolbarJobControls.ForeColor = System.Drawing.Color.White;
            this._pnlToolbarJobControls.JobName = "";
            this._pnlToolbarJobControls.Name = "_pnlToolbarJobControls";
            this._pnlToolbarJobControls.ProjectName = "";
            this._pnlToolbarJobControls.Selected = false;
            // 
            // _pnlToolbarTop
            // 
            resources.ApplyResources(this._pnlToolbarTop, "_pnlToolbarTop");
            this._pnlToolbarTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._pnlToolbarTop.BackGroundImageSelected = null;
            this._pnlToolbarTop.BackGroundImageUnSelected = null;
            this._pnlToolbarTop.ForeColor = System.Drawing.Color.White;
            this._pnlToolbarTop.HelpOptionsVisible = false;
            this._pnlToolbarTop.JobName = "Default ITX Job";
            this._pnlToolbarTop.JobSheetStatus = "Make Ready";
            this._pnlToolbarTop.JobSheetStatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(183)))), ((int)(((byte)(77)))));
            this._pnlToolbarTop.Name = "_pnlToolbarTop";
            this._pnlToolbarTop.ProjectName = "SAMPLE JOB";
            this._pnlToolbarTop.Selected = false;
            this._pnlToolbarTop.TimeStamp = new System.DateTime(((long)(0)));
            // 
            // _pnlScrollGraphs
            // 
            resources.ApplyResources(this._pnlScrollGraphs, "_pnlScrollGraphs");
            this._pnlScrollGraphs.BackColor = System.Drawing.Color.White;
            this._pnlScrollGraphs.BackGroundImageSelected = null;
            this._pnlScrollGraphs.BackGroundImageUnSelected = null;
            this._pnlScrollGraphs.Name = "_pnlScrollGraphs";
            this._pnlScrollGraphs.Selected = false;
            // 
            // FrmPressTool
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_pctrbxPDCSII);
            this.Controls.Add(this.m_pctrbxAlraLioLogo);
            this.Controls.Add(this._lblClosedLoop);
            this.Controls.Add(this._pnlToolbarBottom);
            this.Controls.Add(this._pnlToolbarJobControls);
            this.Controls.Add(this._pnlToolbarTop);
            this.Controls.Add(this._pctrbxITXLogo);
            this.Controls.Add(this._pctrbxZoneControl);
            this.Controls.Add(this._pnlScrollGraphs);
            this.Name = "FrmPressTool";
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxITXLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxAlraLioLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxZoneControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxPDCSII)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
