using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ATSII.BottomToolBar.Data;
using ATSIICore;
using ATSIICore.Connection.Handheld;
using ATSII.View.BottomToolbar;
using ATSII.View.Controls;
using AlraLio.Utility;
using AlraLio.UI;
using AlraLio.Localization;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio;
using BtnMeasure = ATSII.View.Controls.BtnMeasure;
using BtnScrollRight = ATSII.View.Controls.BtnScrollRight;
using BtnScrollLeft = ATSII.View.Controls.BtnScrollLeft;
using BtnPageUp = ATSII.View.Controls.BtnPageUp;
using AlraLio.Utility.Application;

namespace ATSII.View
{
	/// <summary>
	/// Summary description for PnlToolbarBottom.
	/// </summary>
	public class PnlToolbarBottom : ScalablePanel, IToolBarBottom
	{

		int _currentSheet = 0;
		int _maxSheet = 0;
	

		private System.ComponentModel.IContainer components;
		private VerticalDivider _divider1;
		private VerticalDivider _divider2;
		private BtnMeasure _btnMeasure;
		private BtnMakeOk _btnMakeOk;
		private BtnScrollRight _btnScrollRight;
		private BtnScrollLeft _btnScrollLeft;
		private BtnNavigateSheet _btnNavigateSheet;
		private ScalableLabel _lblMakeOk;
		private ScalableLabel _lblScanInfo;
		private ScalableLabel _lblSheetNumber;
		private ScalableLabel _lblPage;
		private ScalableLabel _lblConnection;
		private PnlHandheldConnection _pnlHandheldConnection;
		private BtnScrollDown _btnScrollDown;
		private BtnPageUp _btnScrollUp;
		private PnlInstrumentConnection _pnlInstrumentConnection;
		private ScalableLabel _lblScanColorbar;
		private VerticalDivider _dividerPerfecting;
		private ScalableLabel _lblPerfectingTop;
		private PnlPerfecting _pnlPerfecting;
		private ScalableLabel _lblPerfectingBottom;
		private PnlScanInfo _pnlScanInfo;
		private BtnLaunchExe _btnLaunchExe;
		private ScalableLabel _lblLaunchApplication;
		private System.Windows.Forms.Timer repeatTimer;
		private CheckBox chkRepeat;
		private TextBox txtRepeats;
		private TextBox txtDelay;
		private Label lblDelay;
		private Label lblTimes;
		private System.Windows.Forms.Timer timer1;
		private BtnLaser _btnLaser;
		private ScalableLabel _lblLaser;
		private BtnJobScore _btnJobScore;
		private ScalableLabel scalableLabel1;
		private ScalableLabel _lblLaunchApplication2;
		private BtnLaunchExe _btnLaunchExe2;


		/// <summary>
		/// As WinForms on .NET has it: a bar whose window is gone (the program closing while a scan
		/// ends) needs no invoke (Mono's InvokeRequired says it does, and the invoke then fails).
		/// </summary>
		bool IToolBarBottom.InvokeRequired => InvokeRequired && IsHandleCreated;

		#region Constructors

		public PnlToolbarBottom()
		{
			InitializeComponent();

			((Label) _lblPerfectingTop).TextAlign = System.Drawing.ContentAlignment.TopCenter;
			((Label) _lblPerfectingBottom).TextAlign = System.Drawing.ContentAlignment.TopCenter;

			if (CultureManager.IsCurrentCultureAsianCharacters())
			{
				_lblConnection.AlraLioFontSize = EFontSize.Reduced;
				_lblScanColorbar.AlraLioFontSize = EFontSize.Reduced;
				_lblMakeOk.AlraLioFontSize = EFontSize.Reduced;
				_lblScanInfo.AlraLioFontSize = EFontSize.Reduced;
				_lblLaunchApplication.AlraLioFontSize = EFontSize.Reduced;
				_lblLaunchApplication2.AlraLioFontSize = EFontSize.Reduced;
				_lblPerfectingTop.AlraLioFontSize = EFontSize.Reduced;
				_lblPerfectingBottom.AlraLioFontSize = EFontSize.Reduced;
				_lblSheetNumber.AlraLioFontSize = EFontSize.Reduced;
				_lblPage.AlraLioFontSize = EFontSize.Reduced;
			}

			bool visible = ATSIIAppsHelper.GetApplicationType() == EApplicationType.PRINT2 && ATSIIAppsHelper.IsAutoScan();
			_btnLaser.Visible = visible;
			_lblLaser.Visible = visible;


			if (ATSIIAppsHelper.IsTestMode())
			{
				this.chkRepeat.Visible = true;
				this.chkRepeat.Enabled = true;
				this.chkRepeat.Checked = false;
				this.txtRepeats.Enabled = true;
				this.txtRepeats.Visible = true;
				this.txtDelay.Visible = true;
				this.txtDelay.Enabled = true;
				this.lblTimes.Visible = true;
				this.lblDelay.Visible = true;

				this.txtDelay.Text = "20";
				this.txtRepeats.Text = "100";

				if (ATSIIAppsHelper.GetApplicationType() == EApplicationType.PRESS && !string.IsNullOrEmpty(ATSIIAppsHelper.GetTestModeJobProject()) && !string.IsNullOrEmpty(ATSIIAppsHelper.GetTestModeJobName()))
				{
					this.chkRepeat.Checked = true;	
				}

				if (ATSIIAppsHelper.GetApplicationType() == EApplicationType.PRINT2 && !string.IsNullOrEmpty(ATSIIAppsHelper.GetVirtualFolder()))
				{

					this.txtDelay.Text = "1";
					this.txtRepeats.Text = ATSIIAppsHelper.GetTestModePort();
					this.chkRepeat.Checked = true;	
				}			

			}
		}


		#endregion Constructors

		#region Public Properties
		public BottomToolBar.Data.ToolBarBottomModel Model { get; set; }
		/// <summary>
		/// Set the visibilty of the Connection panel for the Scanning Device (SwatchMeasure)
		/// </summary>
		public bool ScanningDeviceConnectionVisible
		{
			set
			{
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
				{
					if (value)
						_pnlInstrumentConnection.Visible = true;
					else
					{
						int xPos = _lblConnection.Location.X + (int)(_lblConnection.Width / 2.0);
						_pnlHandheldConnection.Location = new Point(xPos - (int)(_pnlHandheldConnection.Width / 2.0), _pnlHandheldConnection.Location.Y);
						_pnlInstrumentConnection.Visible = false;
					}
				});
			}
		}

		public void InitMeasureButton()
		{
		}

	    public void OnMeasurementFinished()
	    {
            if (ATSIIAppsHelper.IsTestMode())
            {
                if (this.chkRepeat.Visible && this.chkRepeat.Enabled && this.chkRepeat.Checked && !ATSIIAppsHelper.IsError())
                {
                    Application.DoEvents();
                    SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
                    {
                        int repeat = Convert.ToInt16(this.txtRepeats.Text) - 1;
                        if (repeat > 0)
                        {
                            if (_btnMeasure.Enabled && repeat > 0)
                            {
                                this.txtRepeats.Text = Convert.ToString(repeat);

                                if (this.txtDelay.Text == "0")
                                {
                                    this.repeatTimer.Interval =				10;
                                }
                                else
                                {
                                    this.repeatTimer.Interval = (Convert.ToInt32(this.txtDelay.Text))* 1000;
                                }
                                this.repeatTimer.Start();
                            }
                        }
                    });
                }
            }
	    }

		public void StartAutomation()
		{
			this.repeatTimer.Enabled = true;
			this.repeatTimer.Interval = 5000;
			this.repeatTimer.Start();
		}

		private void repeatTimer_Tick(object sender, EventArgs e)
		{
			this.repeatTimer.Stop();

			if (ATSIIAppsHelper.IsTestMode())
			{
				Application.DoEvents();

                if (this.chkRepeat.Visible && this.chkRepeat.Enabled && this.chkRepeat.Checked && !ATSIIAppsHelper.IsError())
                {
					if (ATSIIAppsHelper.GetApplicationType() == EApplicationType.PRESS &&
						ATSIIAppsHelper.GetTestModePort() != "4900")
					{
						this.chkRepeat.Checked = false;
					}

					Application.DoEvents();
					if (MeasureButtonClicked != null) { this.MeasureButtonClicked(); }
                }
			}
		}
		/// <summary>
		/// Set the visibility of the Handheld Panel
		/// </summary>
		public void setHandHeldVisibility(bool isHandheldVisible)
		{
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
				{
					_pnlHandheldConnection.Visible = isHandheldVisible;
				});
		}
		#endregion Public Properties

		#region IToolbarBottom

		public virtual bool MakeOkSheetButtonEnabled
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _btnMakeOk.Enabled = value; } ); }
		}

		public virtual bool SheetInfoButtonEnabled
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _pnlScanInfo.Enabled = value; }); }
		}

		public virtual bool ShowOkSheetAndSheetNavFrmBtnEnabled
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _btnNavigateSheet.Enabled = value; }); }
		}

		public virtual bool SheetInfoButtonMemoMode
		{
			set { _pnlScanInfo.HasSheetMemo = value;}
		}


		public int CurrentSheet
		{
			get { return _currentSheet; }
			set
			{
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
				{
					_currentSheet = value;
					_lblSheetNumber.Text = this.GetSheetLabel();
				});
			}
		}


		public int MaximumSheet
		{
			get { return _maxSheet; }
			set
			{
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
				{
					_maxSheet = value;
					_lblSheetNumber.Text = this.GetSheetLabel();
				});
			}
		}


		private string GetSheetLabel()
		{
			return string.Format(ResourceBundleAlraLioUI.GetResourceBundleAlraLioUI().GetString("LblSheet.SHEET {0} OF {1}"), _currentSheet, _maxSheet);
		}


		public virtual bool LoadPrevButtonEnabled
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _btnScrollLeft.Enabled = value; }); }
		}

		public virtual bool LoadNextButtonEnabled
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _btnScrollRight.Enabled = value; }); }
		}

		public virtual bool PerfectingPanelVisible
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() 
			{ 
				_lblPerfectingTop.Visible = value; 
				_lblPerfectingBottom.Visible = value; 
				_pnlPerfecting.Visible = value; 
			}); 
			}
		}

		public virtual bool PerfectingPanelEnabled
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _pnlPerfecting.Enabled = value; }); }
		}

		public virtual bool PageUpButtonEnabled
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _btnScrollUp.Enabled = value; }); }
		}

		public virtual bool PageDownButtonEnabled
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _btnScrollDown.Enabled = value; }); }
		}

		public virtual bool LaserVisible
		{
			set 
			{
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _btnLaser.Visible = value; });
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _lblLaser.Visible = value; });
			}
		}

		public virtual bool MeasureVisible
		{
			set
			{
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _btnMeasure.Visible = value; });
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _lblScanColorbar.Visible = value; });
			}
		}

		public virtual bool MeasureEnabled
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _btnLaser.Enabled = _btnMeasure.Enabled = timer1.Enabled = value; if (value) timer1.Start(); else timer1.Stop(); }); }
		}

		public string MeasurementButtonText
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _lblScanColorbar.Text = value; }); }
		}

		public virtual bool HandheldConnected
		{
			set { _pnlHandheldConnection.Connected = value; }
		}

		public virtual bool InstrumentConnected
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() 
			{ 
				_pnlInstrumentConnection.Connected = value; 
				_pnlInstrumentConnection.Refresh(); 
			}); 
			}
		}

		public virtual bool CMMode
		{
			set
			{
			}
		}

		public virtual bool HandheldConnectionEnabled
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() 
			{ 
				_pnlHandheldConnection.Enabled = value; 
				_pnlHandheldConnection.Refresh(); 
			}); 
			}
		}

		public virtual bool InstrumentConnectionEnabled
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() 
			{ 
				_pnlInstrumentConnection.Enabled = value; 
				_pnlInstrumentConnection.Refresh(); 
			}); 
			}
		}

		public virtual bool SheetInfoSelected
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _pnlScanInfo.Selected = value; }); }
		}

		public virtual bool MakeOkSheetButtonSelected
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _btnMakeOk.Selected = value; }); }
		}

		public virtual bool LaserSelected
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _btnLaser.Selected = value; }); }
		}

		public virtual bool MeasureSelected
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _btnMeasure.Selected = value; }); }
		}

		public event GenericEventHandler SpotMeasurementButtonClicked;

		public bool SpotMeasurementDeviceEnabled
		{
			get;
			set;
		}

		public EConnectionType HandheldConnectionType
		{
			get;
			set;
		}

		public bool SpotMeasurementDeviceSelected
		{
			get;
			set;
		}

		public void setSpotMeasurementVisibility(bool isSpotMeasurementVisible)
		{
			
		}

		public void SelectPerfectingSide(bool bIsFront)
		{
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
			{
				if (bIsFront)
					_pnlPerfecting.SelectTop();
				else
					_pnlPerfecting.SelectBottom();
			});
		}

		public void UseFaceBackLanguage()
		{
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
			{
				_lblPerfectingTop.Text = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Face");
				_lblPerfectingBottom.Text = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Back");
			});
		}

		public virtual bool MakeOkSheetButtonVisible
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _btnMakeOk.Visible = value; _lblMakeOk.Visible= value; }); }
		}

		public event ProfileButtonClickedDelegate ProfileButtonClicked;

        public event CancelProfileButtonClickedDelegate CancelProfileButtonClicked;

		public bool ProfileEnabled { get; set; }

		public int ProfileProgressBarValue { get; set; }

		public bool ProfileProgressBarVisible { get; set; }

		public bool ProfileLabelVisible { get; set; }

		public bool ProfileButtonVisible { get; set; }

		public bool CancelProfileButtonVisible { get; set; }

		public bool CancelProfileSelected { get; set; }

        public bool ProfileSelected { get; set; }

        public bool CancelProfileEnabled { get; set; }

        public void HideAllProfilingControls()
        {
          
        }


		#endregion IToolbarBottom

		#region Private Methods

		private void OnLaserClicked(object sender, EventArgs e)
		{
		    Model.ExactConnection?.SendCommand("LaserOn");
		    LaserSelected = true;
		}

		private void OnMeasureClicked(object sender, EventArgs e)
		{
			ATSIIAppsHelper.SetError(false);
			if (MeasureButtonClicked != null) { MeasureButtonClicked(); }
		}

		private void OnMakeOkClicked(object sender, EventArgs e)
		{
			if (MakeOKButtonClicked != null) { MakeOKButtonClicked(); }
		}

		private void OnPreviousSheetClicked(object sender, EventArgs e)
		{
			if (PreviousSheetButtonClicked != null) { PreviousSheetButtonClicked(); }
		}

		private void OnNavigateSheetClicked(object sender, EventArgs e)
		{
			if (ShowOkSheetNavFrmButtonClicked != null) { ShowOkSheetNavFrmButtonClicked(); }
			_btnNavigateSheet.Selected = false;
		}

		private void OnNextSheetClicked(object sender, EventArgs e)
		{
			if (NextSheetButtonClicked != null) { NextSheetButtonClicked(); }
		}

		private void OnPageUpClicked(object sender, EventArgs e)
		{
			if (PageUpButtonClicked != null) { PageUpButtonClicked(); }
		}

		private void OnPageDownClicked(object sender, EventArgs e)
		{
			if (PageDownButtonClicked != null) { PageDownButtonClicked(); }
		}

		public void PrintAllPages()
		{
			this.OnPrintAllPages();
		}

        private void OnPrintAllPages()
		{
			if (ePrintAllPages != null)
				ePrintAllPages();
		}

		private void OnPerfectingBottomClicked()
		{
			if (PerfectingBottomButtonClicked != null) { PerfectingBottomButtonClicked(); }
		}

		private void OnPerfectingTopClicked()
		{
			if (PerfectingTopButtonClicked != null) { PerfectingTopButtonClicked(); }
		}

		private void OnScanInfoClicked()
		{
			if (SheetInfoButtonClicked != null)
				SheetInfoButtonClicked();
		}

		private void OnInstrumentConnectionClicked()
		{
			if (eConnectInstrument != null)
				eConnectInstrument();
		}

		private void OnHandheldClicked()
		{
			if (eConnectHandheld != null)
				eConnectHandheld();
		}


        private void btnLaunchExternal_Click(object sender, EventArgs e)
        {
            LaunchExternalApplicationClicked?.Invoke();
            _btnLaunchExe.Selected = false;
        }

        private void btnLaunchExternal2_Click(object sender, EventArgs e)
        {
            LaunchExternalApplicationClicked2?.Invoke();
            _btnLaunchExe2.Selected = false;
        }


		private void timer1_Tick(object sender, EventArgs e)
		{
			if (_btnMeasure.Enabled && ATSIIAppsHelper.IsAutoScan())
			{
				var ret = Model.ExactConnection?.SendCommand("IsLaserOn");
				LaserSelected = ret == "1";

				ret = Model.ExactConnection?.SendCommand("IsScanRequested");
				if (ret == "1")
				{
					MeasureButtonClicked?.Invoke();
				}
			}
		}



		#endregion

		#region launch external application button
		public bool IsLaunchExternalApplicationButtonVisible
		{
			set
			{
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _btnLaunchExe.Visible = value; });
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _lblLaunchApplication.Visible = value; });
			}
		}

		public bool LaunchExternalApplicationEnabled
		{
			set
			{
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, 
					delegate()
					{
						_btnLaunchExe.Enabled = value; 
						_lblLaunchApplication.Enabled = value;
					});
			}
		}

		public bool IsLaunchExternalApplicationButtonVisible2
		{
			set
			{
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _btnLaunchExe2.Visible = value; });
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _lblLaunchApplication2.Visible = value; });
			}
		}

		public bool LaunchExternalApplicationEnabled2
		{
			set
			{
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
					delegate()
					{
						_btnLaunchExe2.Enabled = value;
						_lblLaunchApplication2.Enabled = value;
					});
			}
		}

		public String LaunchExternalApplicationLabel
		{
			set
			{
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _lblLaunchApplication.Text = value; });
			}
		}

		public String LaunchExternalApplicationLabel2
		{
			set
			{
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { _lblLaunchApplication2.Text = value; });
			}
		}
		#endregion

		public int GetNavigateButtonCenterPosX()
		{
			return _btnNavigateSheet.Location.X + (int)(_btnNavigateSheet.Width / 2.0f);
		}

		#region Component Designer generated code

		public event SheetInfoButtonClickedDelegate SheetInfoButtonClicked;

		public event ShowOkSheetNavFrmButtonClickedDelegate ShowOkSheetNavFrmButtonClicked;

		public event MakeOKButtonClickedDelegate MakeOKButtonClicked;

		public event PreviousSheetButtonClickedDelegate PreviousSheetButtonClicked;

		public event NextSheetButtonClickedDelegate NextSheetButtonClicked;

		public event PageUpButtonClickedDelegate PageUpButtonClicked;

		public event PageDownButtonClickedDelegate PageDownButtonClicked;

		public event MeasureButtonClickedDelegate MeasureButtonClicked;

		public event GenericEventHandler eConnectInstrument;

		public event GenericEventHandler eConnectHandheld;

		public event LaunchExternalApplicationDelegate LaunchExternalApplicationClicked;
		public event LaunchExternalApplicationDelegate LaunchExternalApplicationClicked2;
		public event PrintAllPagesDelegate ePrintAllPages;

		public event PerfectingBottomButtonClickedDelegate PerfectingBottomButtonClicked;

		public event PerfectingTopButtonClickedDelegate PerfectingTopButtonClicked;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Private designer controls and methods
  
		/// <summary>
		/// The main designer area. Do not edit the contents of this method
		/// within the code editor. Only add controls in between the component
		/// and resources code creation comment sections. Modify only using
		/// the Winforms Designer and the controls available in the toolbox.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlToolbarBottom));
			this._divider1 = new VerticalDivider();
			this._divider2 = new VerticalDivider();
			this._lblMakeOk = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._lblScanInfo = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._lblSheetNumber = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._lblPage = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._lblConnection = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._lblScanColorbar = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._dividerPerfecting = new VerticalDivider();
			this._lblPerfectingTop = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._lblPerfectingBottom = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._lblLaunchApplication = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this.repeatTimer = new System.Windows.Forms.Timer(this.components);
			this.chkRepeat = new System.Windows.Forms.CheckBox();
			this.txtRepeats = new System.Windows.Forms.TextBox();
			this.txtDelay = new System.Windows.Forms.TextBox();
			this.lblDelay = new System.Windows.Forms.Label();
			this.lblTimes = new System.Windows.Forms.Label();
			this._btnLaunchExe = new ATSII.View.BottomToolbar.BtnLaunchExe();
			this._pnlScanInfo = new ATSII.View.BottomToolbar.PnlScanInfo();
			this._pnlPerfecting = new ATSII.View.BottomToolbar.PnlPerfecting();
			this._pnlInstrumentConnection = new ATSII.View.BottomToolbar.PnlInstrumentConnection();
			this._btnScrollUp = new ATSII.View.Controls.BtnPageUp();
			this._btnScrollDown = new ATSII.View.Controls.BtnScrollDown();
			this._pnlHandheldConnection = new ATSII.View.Controls.PnlHandheldConnection();
			this._btnScrollLeft = new ATSII.View.Controls.BtnScrollLeft();
			this._btnNavigateSheet = new ATSII.View.Controls.BtnNavigateSheet();
			this._btnScrollRight = new ATSII.View.Controls.BtnScrollRight();
			this._btnMakeOk = new ATSII.View.Controls.BtnMakeOk();
			this._btnMeasure = new ATSII.View.Controls.BtnMeasure();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this._btnLaser = new ATSII.View.Controls.BtnLaser();
			this._lblLaser = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._btnJobScore = new ATSII.View.Controls.BtnJobScore();
			this.scalableLabel1 = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._lblLaunchApplication2 = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._btnLaunchExe2 = new ATSII.View.BottomToolbar.BtnLaunchExe();
			this.SuspendLayout();
			// 
			// _divider1
			// 
			resources.ApplyResources(this._divider1, "_divider1");
			this._divider1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._divider1.Name = "_divider1";
			// 
			// _divider2
			// 
			resources.ApplyResources(this._divider2, "_divider2");
			this._divider2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._divider2.Name = "_divider2";
			// 
			// _lblMakeOk
			// 
			resources.ApplyResources(this._lblMakeOk, "_lblMakeOk");
			this._lblMakeOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblMakeOk.BorderColor = System.Drawing.Color.Red;
			this._lblMakeOk.CausesValidation = false;
			this._lblMakeOk.Name = "_lblMakeOk";
			this._lblMakeOk.PaintBorder = false;
			this._lblMakeOk.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
			this._lblMakeOk.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._lblMakeOk.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			// 
			// _lblScanInfo
			// 
			resources.ApplyResources(this._lblScanInfo, "_lblScanInfo");
			this._lblScanInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblScanInfo.BorderColor = System.Drawing.Color.Red;
			this._lblScanInfo.CausesValidation = false;
			this._lblScanInfo.Name = "_lblScanInfo";
			this._lblScanInfo.PaintBorder = false;
			this._lblScanInfo.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
			this._lblScanInfo.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._lblScanInfo.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			// 
			// _lblSheetNumber
			// 
			resources.ApplyResources(this._lblSheetNumber, "_lblSheetNumber");
			this._lblSheetNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblSheetNumber.BorderColor = System.Drawing.Color.Red;
			this._lblSheetNumber.CausesValidation = false;
			this._lblSheetNumber.Name = "_lblSheetNumber";
			this._lblSheetNumber.PaintBorder = false;
			this._lblSheetNumber.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
			this._lblSheetNumber.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._lblSheetNumber.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			// 
			// _lblPage
			// 
			resources.ApplyResources(this._lblPage, "_lblPage");
			this._lblPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblPage.BorderColor = System.Drawing.Color.Red;
			this._lblPage.CausesValidation = false;
			this._lblPage.Name = "_lblPage";
			this._lblPage.PaintBorder = false;
			this._lblPage.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
			this._lblPage.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._lblPage.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			// 
			// _lblConnection
			// 
			resources.ApplyResources(this._lblConnection, "_lblConnection");
			this._lblConnection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblConnection.BorderColor = System.Drawing.Color.Red;
			this._lblConnection.CausesValidation = false;
			this._lblConnection.Name = "_lblConnection";
			this._lblConnection.PaintBorder = false;
			this._lblConnection.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
			this._lblConnection.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._lblConnection.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			// 
			// _lblScanColorbar
			// 
			resources.ApplyResources(this._lblScanColorbar, "_lblScanColorbar");
			this._lblScanColorbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblScanColorbar.BorderColor = System.Drawing.Color.Red;
			this._lblScanColorbar.CausesValidation = false;
			this._lblScanColorbar.Name = "_lblScanColorbar";
			this._lblScanColorbar.PaintBorder = false;
			this._lblScanColorbar.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
			this._lblScanColorbar.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._lblScanColorbar.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			// 
			// _dividerPerfecting
			// 
			resources.ApplyResources(this._dividerPerfecting, "_dividerPerfecting");
			this._dividerPerfecting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._dividerPerfecting.Name = "_dividerPerfecting";
			// 
			// _lblPerfectingTop
			// 
			resources.ApplyResources(this._lblPerfectingTop, "_lblPerfectingTop");
			this._lblPerfectingTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblPerfectingTop.BorderColor = System.Drawing.Color.Red;
			this._lblPerfectingTop.CausesValidation = false;
			this._lblPerfectingTop.Name = "_lblPerfectingTop";
			this._lblPerfectingTop.PaintBorder = false;
			this._lblPerfectingTop.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
			this._lblPerfectingTop.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._lblPerfectingTop.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			// 
			// _lblPerfectingBottom
			// 
			resources.ApplyResources(this._lblPerfectingBottom, "_lblPerfectingBottom");
			this._lblPerfectingBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblPerfectingBottom.BorderColor = System.Drawing.Color.Red;
			this._lblPerfectingBottom.CausesValidation = false;
			this._lblPerfectingBottom.Name = "_lblPerfectingBottom";
			this._lblPerfectingBottom.PaintBorder = false;
			this._lblPerfectingBottom.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
			this._lblPerfectingBottom.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._lblPerfectingBottom.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			// 
			// _lblLaunchApplication
			// 
			resources.ApplyResources(this._lblLaunchApplication, "_lblLaunchApplication");
			this._lblLaunchApplication.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblLaunchApplication.BorderColor = System.Drawing.Color.Red;
			this._lblLaunchApplication.CausesValidation = false;
			this._lblLaunchApplication.Name = "_lblLaunchApplication";
			this._lblLaunchApplication.PaintBorder = false;
			this._lblLaunchApplication.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
			this._lblLaunchApplication.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._lblLaunchApplication.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			// 
			// repeatTimer
			// 
			this.repeatTimer.Tick += new System.EventHandler(this.repeatTimer_Tick);
			// 
			// chkRepeat
			// 
			resources.ApplyResources(this.chkRepeat, "chkRepeat");
			this.chkRepeat.Name = "chkRepeat";
			this.chkRepeat.UseVisualStyleBackColor = true;
			// 
			// txtRepeats
			// 
			resources.ApplyResources(this.txtRepeats, "txtRepeats");
			this.txtRepeats.Name = "txtRepeats";
			// 
			// txtDelay
			// 
			resources.ApplyResources(this.txtDelay, "txtDelay");
			this.txtDelay.Name = "txtDelay";
			// 
			// lblDelay
			// 
			resources.ApplyResources(this.lblDelay, "lblDelay");
			this.lblDelay.Name = "lblDelay";
			// 
			// lblTimes
			// 
			resources.ApplyResources(this.lblTimes, "lblTimes");
			this.lblTimes.Name = "lblTimes";
			// 
			// _btnLaunchExe
			// 
			resources.ApplyResources(this._btnLaunchExe, "_btnLaunchExe");
			this._btnLaunchExe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._btnLaunchExe.Icon = null;
			this._btnLaunchExe.IconLocation = new System.Drawing.Point(0, 0);
			this._btnLaunchExe.IconSize = new System.Drawing.Size(0, 0);
			this._btnLaunchExe.InActive = false;
			this._btnLaunchExe.Name = "_btnLaunchExe";
			this._btnLaunchExe.Selected = false;
			this._btnLaunchExe.TextVerticalCentered = true;
			this._btnLaunchExe.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this._btnLaunchExe.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
			this._btnLaunchExe.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this._btnLaunchExe.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			this._btnLaunchExe.Click += new System.EventHandler(this.btnLaunchExternal_Click);
			// 
			// _pnlScanInfo
			// 
			resources.ApplyResources(this._pnlScanInfo, "_pnlScanInfo");
			this._pnlScanInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._pnlScanInfo.BackGroundImageSelected = null;
			this._pnlScanInfo.BackGroundImageUnSelected = null;
			this._pnlScanInfo.HasSheetMemo = false;
			this._pnlScanInfo.Name = "_pnlScanInfo";
			this._pnlScanInfo.Selected = false;
			this._pnlScanInfo.ePanelClicked += new Action(this.OnScanInfoClicked);
			// 
			// _pnlPerfecting
			// 
			resources.ApplyResources(this._pnlPerfecting, "_pnlPerfecting");
			this._pnlPerfecting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._pnlPerfecting.BackGroundImageSelected = null;
			this._pnlPerfecting.BackGroundImageUnSelected = null;
			this._pnlPerfecting.Name = "_pnlPerfecting";
			this._pnlPerfecting.Selected = false;
			this._pnlPerfecting.PerfectingTopButtonClicked += new Action(this.OnPerfectingTopClicked);
			this._pnlPerfecting.PerfectingBottomButtonClicked += new Action(this.OnPerfectingBottomClicked);
			// 
			// _pnlInstrumentConnection
			// 
			resources.ApplyResources(this._pnlInstrumentConnection, "_pnlInstrumentConnection");
			this._pnlInstrumentConnection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._pnlInstrumentConnection.BackGroundImageSelected = null;
			this._pnlInstrumentConnection.BackGroundImageUnSelected = null;
			this._pnlInstrumentConnection.Name = "_pnlInstrumentConnection";
			this._pnlInstrumentConnection.Selected = false;
			this._pnlInstrumentConnection.InstrumentConnectionClicked += new Action(this.OnInstrumentConnectionClicked);
			// 
			// _btnScrollUp
			// 
			resources.ApplyResources(this._btnScrollUp, "_btnScrollUp");
			this._btnScrollUp.BackColor = System.Drawing.Color.Transparent;
			this._btnScrollUp.Icon = null;
			this._btnScrollUp.IconLocation = new System.Drawing.Point(0, 0);
			this._btnScrollUp.IconSize = new System.Drawing.Size(0, 0);
			this._btnScrollUp.InActive = false;
			this._btnScrollUp.Name = "_btnScrollUp";
			this._btnScrollUp.Selected = false;
			this._btnScrollUp.TextVerticalCentered = true;
			this._btnScrollUp.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this._btnScrollUp.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
			this._btnScrollUp.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this._btnScrollUp.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			this._btnScrollUp.Click += new System.EventHandler(this.OnPageUpClicked);
			// 
			// _btnScrollDown
			// 
			resources.ApplyResources(this._btnScrollDown, "_btnScrollDown");
			this._btnScrollDown.BackColor = System.Drawing.Color.Transparent;
			this._btnScrollDown.Icon = null;
			this._btnScrollDown.IconLocation = new System.Drawing.Point(0, 0);
			this._btnScrollDown.IconSize = new System.Drawing.Size(0, 0);
			this._btnScrollDown.InActive = false;
			this._btnScrollDown.Name = "_btnScrollDown";
			this._btnScrollDown.Selected = false;
			this._btnScrollDown.TextVerticalCentered = true;
			this._btnScrollDown.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this._btnScrollDown.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
			this._btnScrollDown.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this._btnScrollDown.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			this._btnScrollDown.Click += new System.EventHandler(this.OnPageDownClicked);
			// 
			// _pnlHandheldConnection
			// 
			resources.ApplyResources(this._pnlHandheldConnection, "_pnlHandheldConnection");
			this._pnlHandheldConnection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._pnlHandheldConnection.BackGroundImageSelected = null;
			this._pnlHandheldConnection.BackGroundImageUnSelected = null;
			this._pnlHandheldConnection.Name = "_pnlHandheldConnection";
			this._pnlHandheldConnection.Selected = false;
			this._pnlHandheldConnection.HandheldConnectionClicked += new Action(this.OnHandheldClicked);
			// 
			// _btnScrollLeft
			// 
			resources.ApplyResources(this._btnScrollLeft, "_btnScrollLeft");
			this._btnScrollLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._btnScrollLeft.Icon = null;
			this._btnScrollLeft.IconLocation = new System.Drawing.Point(0, 0);
			this._btnScrollLeft.IconSize = new System.Drawing.Size(0, 0);
			this._btnScrollLeft.InActive = false;
			this._btnScrollLeft.Name = "_btnScrollLeft";
			this._btnScrollLeft.Selected = false;
			this._btnScrollLeft.TextVerticalCentered = true;
			this._btnScrollLeft.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this._btnScrollLeft.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
			this._btnScrollLeft.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this._btnScrollLeft.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			this._btnScrollLeft.Click += new System.EventHandler(this.OnPreviousSheetClicked);
			// 
			// _btnNavigateSheet
			// 
			resources.ApplyResources(this._btnNavigateSheet, "_btnNavigateSheet");
			this._btnNavigateSheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._btnNavigateSheet.Icon = null;
			this._btnNavigateSheet.IconLocation = new System.Drawing.Point(0, 0);
			this._btnNavigateSheet.IconSize = new System.Drawing.Size(0, 0);
			this._btnNavigateSheet.InActive = false;
			this._btnNavigateSheet.Name = "_btnNavigateSheet";
			this._btnNavigateSheet.Selected = false;
			this._btnNavigateSheet.TextVerticalCentered = true;
			this._btnNavigateSheet.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this._btnNavigateSheet.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
			this._btnNavigateSheet.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this._btnNavigateSheet.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			this._btnNavigateSheet.Click += new System.EventHandler(this.OnNavigateSheetClicked);
			// 
			// _btnScrollRight
			// 
			resources.ApplyResources(this._btnScrollRight, "_btnScrollRight");
			this._btnScrollRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._btnScrollRight.Icon = null;
			this._btnScrollRight.IconLocation = new System.Drawing.Point(0, 0);
			this._btnScrollRight.IconSize = new System.Drawing.Size(0, 0);
			this._btnScrollRight.InActive = false;
			this._btnScrollRight.Name = "_btnScrollRight";
			this._btnScrollRight.Selected = false;
			this._btnScrollRight.TextVerticalCentered = true;
			this._btnScrollRight.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this._btnScrollRight.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
			this._btnScrollRight.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this._btnScrollRight.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			this._btnScrollRight.Click += new System.EventHandler(this.OnNextSheetClicked);
			// 
			// _btnMakeOk
			// 
			resources.ApplyResources(this._btnMakeOk, "_btnMakeOk");
			this._btnMakeOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._btnMakeOk.Icon = null;
			this._btnMakeOk.IconLocation = new System.Drawing.Point(0, 0);
			this._btnMakeOk.IconSize = new System.Drawing.Size(0, 0);
			this._btnMakeOk.InActive = false;
			this._btnMakeOk.Name = "_btnMakeOk";
			this._btnMakeOk.Selected = false;
			this._btnMakeOk.TextVerticalCentered = true;
			this._btnMakeOk.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this._btnMakeOk.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
			this._btnMakeOk.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this._btnMakeOk.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			this._btnMakeOk.Click += new System.EventHandler(this.OnMakeOkClicked);
			// 
			// _btnMeasure
			// 
			resources.ApplyResources(this._btnMeasure, "_btnMeasure");
			this._btnMeasure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._btnMeasure.Icon = null;
			this._btnMeasure.IconLocation = new System.Drawing.Point(0, 0);
			this._btnMeasure.IconSize = new System.Drawing.Size(0, 0);
			this._btnMeasure.InActive = false;
			this._btnMeasure.Name = "_btnMeasure";
			this._btnMeasure.Selected = false;
			this._btnMeasure.TextVerticalCentered = true;
			this._btnMeasure.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this._btnMeasure.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
			this._btnMeasure.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._btnMeasure.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			this._btnMeasure.Click += new System.EventHandler(this.OnMeasureClicked);
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// _btnLaser
			// 
			resources.ApplyResources(this._btnLaser, "_btnLaser");
			this._btnLaser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._btnLaser.Icon = null;
			this._btnLaser.IconLocation = new System.Drawing.Point(0, 0);
			this._btnLaser.IconSize = new System.Drawing.Size(0, 0);
			this._btnLaser.InActive = false;
			this._btnLaser.Name = "_btnLaser";
			this._btnLaser.Selected = false;
			this._btnLaser.TextVerticalCentered = true;
			this._btnLaser.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this._btnLaser.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
			this._btnLaser.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this._btnLaser.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			this._btnLaser.Click += new System.EventHandler(this.OnLaserClicked);
			// 
			// _lblLaser
			// 
			resources.ApplyResources(this._lblLaser, "_lblLaser");
			this._lblLaser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblLaser.BorderColor = System.Drawing.Color.Red;
			this._lblLaser.CausesValidation = false;
			this._lblLaser.Name = "_lblLaser";
			this._lblLaser.PaintBorder = false;
			this._lblLaser.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
			this._lblLaser.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._lblLaser.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			// 
			// _btnJobScore
			// 
			resources.ApplyResources(this._btnJobScore, "_btnJobScore");
			this._btnJobScore.BackColor = System.Drawing.Color.Transparent;
			this._btnJobScore.Icon = null;
			this._btnJobScore.IconLocation = new System.Drawing.Point(0, 0);
			this._btnJobScore.IconSize = new System.Drawing.Size(0, 0);
			this._btnJobScore.InActive = false;
			this._btnJobScore.Name = "_btnJobScore";
			this._btnJobScore.Selected = false;
			this._btnJobScore.TextVerticalCentered = true;
			this._btnJobScore.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this._btnJobScore.AlraLioFontSize = AlraLio.UI.EFontSize.Extra_Small;
			this._btnJobScore.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this._btnJobScore.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			// 
			// scalableLabel1
			// 
			this.scalableLabel1.BackColor = System.Drawing.Color.Transparent;
			this.scalableLabel1.BorderColor = System.Drawing.Color.Red;
			this.scalableLabel1.CausesValidation = false;
			resources.ApplyResources(this.scalableLabel1, "scalableLabel1");
			this.scalableLabel1.Name = "scalableLabel1";
			this.scalableLabel1.PaintBorder = false;
			this.scalableLabel1.AlraLioFontSize = AlraLio.UI.EFontSize.Extra_Small;
			this.scalableLabel1.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			// 
			// _lblLaunchApplication2
			// 
			resources.ApplyResources(this._lblLaunchApplication2, "_lblLaunchApplication2");
			this._lblLaunchApplication2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblLaunchApplication2.BorderColor = System.Drawing.Color.Red;
			this._lblLaunchApplication2.CausesValidation = false;
			this._lblLaunchApplication2.Name = "_lblLaunchApplication2";
			this._lblLaunchApplication2.PaintBorder = false;
			this._lblLaunchApplication2.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
			this._lblLaunchApplication2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._lblLaunchApplication2.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			// 
			// _btnLaunchExe2
			// 
			resources.ApplyResources(this._btnLaunchExe2, "_btnLaunchExe2");
			this._btnLaunchExe2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._btnLaunchExe2.Icon = null;
			this._btnLaunchExe2.IconLocation = new System.Drawing.Point(0, 0);
			this._btnLaunchExe2.IconSize = new System.Drawing.Size(0, 0);
			this._btnLaunchExe2.InActive = false;
			this._btnLaunchExe2.Name = "_btnLaunchExe2";
			this._btnLaunchExe2.Selected = false;
			this._btnLaunchExe2.TextVerticalCentered = true;
			this._btnLaunchExe2.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this._btnLaunchExe2.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
			this._btnLaunchExe2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this._btnLaunchExe2.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			this._btnLaunchExe2.Click += new System.EventHandler(this.btnLaunchExternal2_Click);
			// 
			// PnlToolbarBottom
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.Controls.Add(this._lblLaunchApplication2);
			this.Controls.Add(this._btnLaunchExe2);
			this.Controls.Add(this._lblLaser);
			this.Controls.Add(this._btnLaser);
			this.Controls.Add(this.lblTimes);
			this.Controls.Add(this.lblDelay);
			this.Controls.Add(this.txtDelay);
			this.Controls.Add(this.txtRepeats);
			this.Controls.Add(this.chkRepeat);
			this.Controls.Add(this._lblLaunchApplication);
			this.Controls.Add(this._btnLaunchExe);
			this.Controls.Add(this._pnlScanInfo);
			this.Controls.Add(this._lblPerfectingBottom);
			this.Controls.Add(this._pnlPerfecting);
			this.Controls.Add(this._lblPerfectingTop);
			this.Controls.Add(this._dividerPerfecting);
			this.Controls.Add(this._pnlInstrumentConnection);
			this.Controls.Add(this._btnScrollUp);
			this.Controls.Add(this._btnScrollDown);
			this.Controls.Add(this._pnlHandheldConnection);
			this.Controls.Add(this._lblConnection);
			this.Controls.Add(this._lblPage);
			this.Controls.Add(this._lblSheetNumber);
			this.Controls.Add(this._lblScanInfo);
			this.Controls.Add(this._lblMakeOk);
			this.Controls.Add(this._btnScrollLeft);
			this.Controls.Add(this._btnNavigateSheet);
			this.Controls.Add(this._btnScrollRight);
			this.Controls.Add(this._btnMakeOk);
			this.Controls.Add(this._btnMeasure);
			this.Controls.Add(this._divider2);
			this.Controls.Add(this._divider1);
			this.Controls.Add(this._lblScanColorbar);
			this.ForeColor = System.Drawing.Color.White;
			this.Name = "PnlToolbarBottom";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#endregion
	}
}
