using System;
using ATSII;
using AlraLio;
using AlraLio.Localization;
using AlraLio.ColorEnumerations;
using AlraLio.UI;
using AlraLio.Utility;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable.Form;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using AlraLio.UI.Scalable;
using ATSII.TopToolBar.UI;
using AlraLio.XdsIII;
using AlraLio.UI.TigerStudio;
using ATSIICore;
using ATSII.View;
using ATSII.View.TopToolbar.Options;

namespace ATSII
{
	public class FrmOptionsTopBar : ScalableForm
	{
		#region Events
		public delegate void PrintButtonClickedDelegate();
		public event PrintButtonClickedDelegate PrintButtonClicked;
		public delegate void InfoButtonClickedDelegate();
		public event InfoButtonClickedDelegate InfoButtonClicked;
		public event PnlToolBarTop.ManageKeysButtonClickedDelegate eManageKeyButtonClickEvent;
		public delegate void LoseFocusDelegate();
		public event LoseFocusDelegate eLoseFocusDelegate;
		public delegate void CLCExecuteHandler();
		public event CLCExecuteHandler CLCExecute;

		/// <summary>
		/// Raised when the operator has requested to open the CM
		/// view
		/// </summary>
		public event GenericEventHandler eCMEvent;

		/// <summary>
		/// Raised when the operator clicks on the button to generate the sheet report.
		/// </summary>
		public event GenericEventHandler eSheetReportButtonClicked;

		public event GenericEventHandler CustomTargetButtonClicked;

		public event GenericEventHandler NetProfilerButtonClicked;

		public event GenericEventHandler DynamicG7ButtonClicked;

		public event GenericEventHandler SCCAButtonClicked;
		#endregion


		#region Private fields
		private ATSII.View.TopToolbar.Options.BtnSheetReport _btnSheetReport;
		private AlraLio.UI.Scalable.Control.ScalableLabel _lblSheetReport;
		private AlraLio.UI.Scalable.Control.ScalableLabel _lblManageKeys;
		private AlraLio.UI.Scalable.Control.ScalableLabel _lblCustomChart;
		private ATSII.View.TopToolbar.Options.BtnManageKeys _btnManageKeys;
		private ATSII.View.TopToolbar.Options.BtnCustomChartScan _btnCustomChartScan;
		private AlraLio.UI.TigerStudio.RoundedCornerPanel _roundedBackPanel;
		private AlraLio.UI.Scalable.Control.ScalableLabel _lblInfo;
		private AlraLio.UI.Scalable.Control.ScalableLabel _lblPrint;
		private ATSII.View.TopToolbar.Options.BtnPrint _btnPrint;
		private ATSII.View.TopToolbar.Options.BtnInfo _btnInfo;
		private AlraLio.UI.Scalable.Control.ScalableLabel _lblContinuousMeasurement;
		private AlraLio.UI.Scalable.Control.ScalableLabel _lblClosedLoopSet;
		private ATSII.View.TopToolbar.Options.BtnClosedLoopSet _btnClosedLoopSet;
		private ATSII.View.TopToolbar.Options.BtnContinuousMeasurement _btnContinuousMeasurement;
		private AlraLio.UI.Scalable.Control.ScalableLabel _lblG7ModeToggle;
		private ATSII.View.TopToolbar.Options.BtnG7DynamicToggle btnG7DynamicToggle;
		private AlraLio.UI.Scalable.Control.ScalableLabel _lblSCCA;
		private ATSII.View.TopToolbar.Options.BtnSCCAToggle btnSCCAToggle;
		private readonly System.ComponentModel.Container _components = null;
		private AlraLio.Localization.ResourceBundle _resBundle;
		#endregion

		#region Constructor
		public FrmOptionsTopBar()
		{
			InitializeComponent();
			FixLayoutOfForeignResources();
			BackColor = Color.FromArgb(40, 81, 102);
			TransparencyKey = Color.FromArgb(40, 81, 102);
			_roundedBackPanel.BackColor = Color.FromArgb(196, 204, 210);
			AdjustFormToUsersResolution();
			_resBundle = ResourceBundlePressTool.GetResourceBundlePressTool();
            
			if(ATSIIAppsHelper.GetATS2IniFile().GetDynamicG7() == true)
			{
				_lblG7ModeToggle.Text = _resBundle.GetString("DynamicG7");
			}
			else
			{
				_lblG7ModeToggle.Text = _resBundle.GetString("StaticG7");
			}
            btnG7DynamicToggle.Selected = ATSIIAppsHelper.GetATS2IniFile().GetDynamicG7();

			btnSCCAToggle.Selected = ATSIIAppsHelper.GetATS2IniFile().GetSCCA();
		}

		public void SetSCCABtnVisible(bool visible)
		{
			btnSCCAToggle.Visible = visible;
			_lblSCCA.Visible = visible;
		}

		public void SetSCCABtnState(bool selected)
		{
			btnSCCAToggle.Selected = selected;
			if(selected)
			{
				_lblSCCA.Text = _resBundle.GetString("SCCAOn");
			}
			else
			{
				_lblSCCA.Text = _resBundle.GetString("SCCAOff");
			}
		}

		public void SetDynamicG7BtnVisible(bool visible)
		{
			btnG7DynamicToggle.Visible = visible;
			_lblG7ModeToggle.Visible = visible;
		}


		public bool GetSCCABtnState()
		{
			return btnSCCAToggle.Selected;
		}

		public bool GetDynamicG7BtnState()
		{
            return btnG7DynamicToggle.Selected;
		}

        public void SetDynamicG7BtnState(bool selected)
        {
            btnG7DynamicToggle.Selected = selected;

            if(selected == true)
            {
                _lblG7ModeToggle.Text = _resBundle.GetString("DynamicG7");
            }
            else
            {
                _lblG7ModeToggle.Text = _resBundle.GetString("StaticG7");
            }
        }

        private void FixLayoutOfForeignResources()
		{
			// overall size
			Size = new System.Drawing.Size(292, 295);
			
			_btnContinuousMeasurement.Location =  new System.Drawing.Point(124, 242);
			_btnContinuousMeasurement.Size	=	new System.Drawing.Size(44, 44);

			_btnClosedLoopSet.Location =	new System.Drawing.Point(40, 242);
			_btnClosedLoopSet.Size	=	new System.Drawing.Size(44, 44);

			_lblContinuousMeasurement.Location	=	new System.Drawing.Point(104, 196);
			_lblContinuousMeasurement.Size	=	new System.Drawing.Size(84, 40);

			_lblClosedLoopSet.Location =	new System.Drawing.Point(20, 196);
			_lblClosedLoopSet.Size	=	new System.Drawing.Size(84, 40);

		
			_btnInfo.Location				= new System.Drawing.Point(124, 147);
			_btnInfo.Size				= new System.Drawing.Size(44, 44);

			_btnPrint.Location				= new System.Drawing.Point(40, 146);
			_btnPrint.Size					= new System.Drawing.Size(44, 44);

			_lblInfo.Location				= new System.Drawing.Point(104, 100);
			_lblInfo.Size					= new System.Drawing.Size(84, 40);

			_lblPrint.Location				= new System.Drawing.Point(20, 100);
			_lblPrint.Size					= new System.Drawing.Size(84, 40);

			_btnCustomChartScan.Location	= new System.Drawing.Point(208, 50);
			_btnCustomChartScan.Size		= new System.Drawing.Size(44, 44);

			_btnManageKeys.Location			= new System.Drawing.Point(124, 50);
			_btnManageKeys.Size				= new System.Drawing.Size(44, 44);

			_lblCustomChart.Location		= new System.Drawing.Point(188, 4);
			_lblCustomChart.Size			= new System.Drawing.Size(100, 40);

			_lblManageKeys.Location			= new System.Drawing.Point(104, 4);
			_lblManageKeys.Size				= new System.Drawing.Size(84, 40);

			_lblSheetReport.Location		= new System.Drawing.Point(20, 4);
			_lblSheetReport.Size			= new System.Drawing.Size(84, 40);

			_btnSheetReport.Location		= new System.Drawing.Point(40, 50);
			_btnSheetReport.Size			= new System.Drawing.Size(44, 44);

			_roundedBackPanel.Location		= new System.Drawing.Point(0, 0);
			_roundedBackPanel.Size			= new System.Drawing.Size(292, 295);

			btnG7DynamicToggle.Location     = new System.Drawing.Point(208, 147);
			btnG7DynamicToggle.Size	        = new System.Drawing.Size(44, 44);

            _lblG7ModeToggle.Location       = new System.Drawing.Point(188, 100);

			btnSCCAToggle.Location			= new System.Drawing.Point(208, 242);
			btnSCCAToggle.Size				= new System.Drawing.Size(44, 44);

			_lblSCCA.Location				= new System.Drawing.Point(188, 196);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_components != null)
				{
					_components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOptionsTopBar));
            this._lblSheetReport = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblManageKeys = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblCustomChart = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._roundedBackPanel = new AlraLio.UI.TigerStudio.RoundedCornerPanel();
            this._lblInfo = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblPrint = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblContinuousMeasurement = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblClosedLoopSet = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblG7ModeToggle = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblSCCA = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.btnSCCAToggle = new ATSII.View.TopToolbar.Options.BtnSCCAToggle();
            this.btnG7DynamicToggle = new ATSII.View.TopToolbar.Options.BtnG7DynamicToggle();
            this._btnContinuousMeasurement = new ATSII.View.TopToolbar.Options.BtnContinuousMeasurement();
            this._btnClosedLoopSet = new ATSII.View.TopToolbar.Options.BtnClosedLoopSet();
            this._btnInfo = new ATSII.View.TopToolbar.Options.BtnInfo();
            this._btnPrint = new ATSII.View.TopToolbar.Options.BtnPrint();
            this._btnCustomChartScan = new ATSII.View.TopToolbar.Options.BtnCustomChartScan();
            this._btnManageKeys = new ATSII.View.TopToolbar.Options.BtnManageKeys();
            this._btnSheetReport = new ATSII.View.TopToolbar.Options.BtnSheetReport();
            this.SuspendLayout();
            // 
            // _lblSheetReport
            // 
            resources.ApplyResources(this._lblSheetReport, "_lblSheetReport");
            this._lblSheetReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblSheetReport.BorderColor = System.Drawing.Color.Red;
            this._lblSheetReport.CausesValidation = false;
            this._lblSheetReport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblSheetReport.Name = "_lblSheetReport";
            this._lblSheetReport.PaintBorder = false;
            this._lblSheetReport.AlraLioFontSize = AlraLio.UI.EFontSize.Font8Size;
            this._lblSheetReport.AlraLioFontStyle = AlraLio.UI.EFontStyle.BoldStyle;
            this._lblSheetReport.AlraLioFontType = AlraLio.UI.EFontType.SegoeUIType;
            // 
            // _lblManageKeys
            // 
            resources.ApplyResources(this._lblManageKeys, "_lblManageKeys");
            this._lblManageKeys.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblManageKeys.BorderColor = System.Drawing.Color.Red;
            this._lblManageKeys.CausesValidation = false;
            this._lblManageKeys.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblManageKeys.Name = "_lblManageKeys";
            this._lblManageKeys.PaintBorder = false;
            this._lblManageKeys.AlraLioFontSize = AlraLio.UI.EFontSize.Font8Size;
            this._lblManageKeys.AlraLioFontStyle = AlraLio.UI.EFontStyle.BoldStyle;
            this._lblManageKeys.AlraLioFontType = AlraLio.UI.EFontType.SegoeUIType;
            // 
            // _lblCustomChart
            // 
            resources.ApplyResources(this._lblCustomChart, "_lblCustomChart");
            this._lblCustomChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblCustomChart.BorderColor = System.Drawing.Color.Red;
            this._lblCustomChart.CausesValidation = false;
            this._lblCustomChart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblCustomChart.Name = "_lblCustomChart";
            this._lblCustomChart.PaintBorder = false;
            this._lblCustomChart.AlraLioFontSize = AlraLio.UI.EFontSize.Font8Size;
            this._lblCustomChart.AlraLioFontStyle = AlraLio.UI.EFontStyle.BoldStyle;
            this._lblCustomChart.AlraLioFontType = AlraLio.UI.EFontType.SegoeUIType;
            // 
            // _roundedBackPanel
            // 
            resources.ApplyResources(this._roundedBackPanel, "_roundedBackPanel");
            this._roundedBackPanel.BackColor = System.Drawing.Color.Transparent;
            this._roundedBackPanel.BackGroundImageSelected = null;
            this._roundedBackPanel.BackGroundImageUnSelected = null;
            this._roundedBackPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._roundedBackPanel.DrawBorder = true;
            this._roundedBackPanel.Name = "_roundedBackPanel";
            this._roundedBackPanel.RoundCorners = 10;
            this._roundedBackPanel.Selected = false;
            // 
            // _lblInfo
            // 
            resources.ApplyResources(this._lblInfo, "_lblInfo");
            this._lblInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblInfo.BorderColor = System.Drawing.Color.Red;
            this._lblInfo.CausesValidation = false;
            this._lblInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblInfo.Name = "_lblInfo";
            this._lblInfo.PaintBorder = false;
            this._lblInfo.AlraLioFontSize = AlraLio.UI.EFontSize.Font8Size;
            this._lblInfo.AlraLioFontStyle = AlraLio.UI.EFontStyle.BoldStyle;
            this._lblInfo.AlraLioFontType = AlraLio.UI.EFontType.SegoeUIType;
            // 
            // _lblPrint
            // 
            resources.ApplyResources(this._lblPrint, "_lblPrint");
            this._lblPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblPrint.BorderColor = System.Drawing.Color.Red;
            this._lblPrint.CausesValidation = false;
            this._lblPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblPrint.Name = "_lblPrint";
            this._lblPrint.PaintBorder = false;
            this._lblPrint.AlraLioFontSize = AlraLio.UI.EFontSize.Font8Size;
            this._lblPrint.AlraLioFontStyle = AlraLio.UI.EFontStyle.BoldStyle;
            this._lblPrint.AlraLioFontType = AlraLio.UI.EFontType.SegoeUIType;
            // 
            // _lblContinuousMeasurement
            // 
            resources.ApplyResources(this._lblContinuousMeasurement, "_lblContinuousMeasurement");
            this._lblContinuousMeasurement.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblContinuousMeasurement.BorderColor = System.Drawing.Color.Red;
            this._lblContinuousMeasurement.CausesValidation = false;
            this._lblContinuousMeasurement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblContinuousMeasurement.Name = "_lblContinuousMeasurement";
            this._lblContinuousMeasurement.PaintBorder = false;
            this._lblContinuousMeasurement.AlraLioFontSize = AlraLio.UI.EFontSize.Font8Size;
            this._lblContinuousMeasurement.AlraLioFontStyle = AlraLio.UI.EFontStyle.BoldStyle;
            this._lblContinuousMeasurement.AlraLioFontType = AlraLio.UI.EFontType.SegoeUIType;
            // 
            // _lblClosedLoopSet
            // 
            resources.ApplyResources(this._lblClosedLoopSet, "_lblClosedLoopSet");
            this._lblClosedLoopSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblClosedLoopSet.BorderColor = System.Drawing.Color.Red;
            this._lblClosedLoopSet.CausesValidation = false;
            this._lblClosedLoopSet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblClosedLoopSet.Name = "_lblClosedLoopSet";
            this._lblClosedLoopSet.PaintBorder = false;
            this._lblClosedLoopSet.AlraLioFontSize = AlraLio.UI.EFontSize.Font8Size;
            this._lblClosedLoopSet.AlraLioFontStyle = AlraLio.UI.EFontStyle.BoldStyle;
            this._lblClosedLoopSet.AlraLioFontType = AlraLio.UI.EFontType.SegoeUIType;
            // 
            // _lblG7ModeToggle
            // 
            resources.ApplyResources(this._lblG7ModeToggle, "_lblG7ModeToggle");
            this._lblG7ModeToggle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblG7ModeToggle.BorderColor = System.Drawing.Color.Red;
            this._lblG7ModeToggle.CausesValidation = false;
            this._lblG7ModeToggle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblG7ModeToggle.Name = "_lblG7ModeToggle";
            this._lblG7ModeToggle.PaintBorder = false;
            this._lblG7ModeToggle.AlraLioFontSize = AlraLio.UI.EFontSize.Font8Size;
            this._lblG7ModeToggle.AlraLioFontStyle = AlraLio.UI.EFontStyle.BoldStyle;
            this._lblG7ModeToggle.AlraLioFontType = AlraLio.UI.EFontType.SegoeUIType;
            // 
            // _lblSCCA
            // 
            resources.ApplyResources(this._lblSCCA, "_lblSCCA");
            this._lblSCCA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblSCCA.BorderColor = System.Drawing.Color.Red;
            this._lblSCCA.CausesValidation = false;
            this._lblSCCA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblSCCA.Name = "_lblSCCA";
            this._lblSCCA.PaintBorder = false;
            this._lblSCCA.AlraLioFontSize = AlraLio.UI.EFontSize.Font8Size;
            this._lblSCCA.AlraLioFontStyle = AlraLio.UI.EFontStyle.BoldStyle;
            this._lblSCCA.AlraLioFontType = AlraLio.UI.EFontType.SegoeUIType;
            // 
            // btnSCCAToggle
            // 
            resources.ApplyResources(this.btnSCCAToggle, "btnSCCAToggle");
            this.btnSCCAToggle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnSCCAToggle.Icon = null;
            this.btnSCCAToggle.IconLocation = new System.Drawing.Point(0, 0);
            this.btnSCCAToggle.IconSize = new System.Drawing.Size(0, 0);
            this.btnSCCAToggle.InActive = false;
            this.btnSCCAToggle.Name = "btnSCCAToggle";
            this.btnSCCAToggle.Selected = false;
            this.btnSCCAToggle.TextVerticalCentered = true;
            this.btnSCCAToggle.TransparentColor = System.Drawing.Color.Red;
            this.btnSCCAToggle.AlraLioFontSize = AlraLio.UI.EFontSize.Font6Size;
            this.btnSCCAToggle.AlraLioFontStyle = AlraLio.UI.EFontStyle.RegularStyle;
            this.btnSCCAToggle.AlraLioFontType = AlraLio.UI.EFontType.SegoeUIType;
            this.btnSCCAToggle.Click += new System.EventHandler(this.btnSCCAToggle_Click);
            // 
            // btnG7DynamicToggle
            // 
            resources.ApplyResources(this.btnG7DynamicToggle, "btnG7DynamicToggle");
            this.btnG7DynamicToggle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnG7DynamicToggle.Icon = null;
            this.btnG7DynamicToggle.IconLocation = new System.Drawing.Point(0, 0);
            this.btnG7DynamicToggle.IconSize = new System.Drawing.Size(0, 0);
            this.btnG7DynamicToggle.InActive = false;
            this.btnG7DynamicToggle.Name = "btnG7DynamicToggle";
            this.btnG7DynamicToggle.Selected = false;
            this.btnG7DynamicToggle.TextVerticalCentered = true;
            this.btnG7DynamicToggle.TransparentColor = System.Drawing.Color.Red;
            this.btnG7DynamicToggle.AlraLioFontSize = AlraLio.UI.EFontSize.Font6Size;
            this.btnG7DynamicToggle.AlraLioFontStyle = AlraLio.UI.EFontStyle.RegularStyle;
            this.btnG7DynamicToggle.AlraLioFontType = AlraLio.UI.EFontType.SegoeUIType;
            this.btnG7DynamicToggle.Click += new System.EventHandler(this.btnG7DynamicToggle_Click);
            // 
            // _btnContinuousMeasurement
            // 
            resources.ApplyResources(this._btnContinuousMeasurement, "_btnContinuousMeasurement");
            this._btnContinuousMeasurement.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnContinuousMeasurement.Icon = null;
            this._btnContinuousMeasurement.IconLocation = new System.Drawing.Point(0, 0);
            this._btnContinuousMeasurement.IconSize = new System.Drawing.Size(0, 0);
            this._btnContinuousMeasurement.InActive = false;
            this._btnContinuousMeasurement.Name = "_btnContinuousMeasurement";
            this._btnContinuousMeasurement.Selected = false;
            this._btnContinuousMeasurement.TextVerticalCentered = true;
            this._btnContinuousMeasurement.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnContinuousMeasurement.AlraLioFontSize = AlraLio.UI.EFontSize.Font6Size;
            this._btnContinuousMeasurement.AlraLioFontStyle = AlraLio.UI.EFontStyle.RegularStyle;
            this._btnContinuousMeasurement.AlraLioFontType = AlraLio.UI.EFontType.SegoeUIType;
            this._btnContinuousMeasurement.Click += new System.EventHandler(this.btnContinuousMeasurement_Click);
            // 
            // _btnClosedLoopSet
            // 
            resources.ApplyResources(this._btnClosedLoopSet, "_btnClosedLoopSet");
            this._btnClosedLoopSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnClosedLoopSet.Icon = null;
            this._btnClosedLoopSet.IconLocation = new System.Drawing.Point(0, 0);
            this._btnClosedLoopSet.IconSize = new System.Drawing.Size(0, 0);
            this._btnClosedLoopSet.InActive = false;
            this._btnClosedLoopSet.Name = "_btnClosedLoopSet";
            this._btnClosedLoopSet.Selected = false;
            this._btnClosedLoopSet.TextVerticalCentered = true;
            this._btnClosedLoopSet.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnClosedLoopSet.AlraLioFontSize = AlraLio.UI.EFontSize.Font6Size;
            this._btnClosedLoopSet.AlraLioFontStyle = AlraLio.UI.EFontStyle.RegularStyle;
            this._btnClosedLoopSet.AlraLioFontType = AlraLio.UI.EFontType.SegoeUIType;
            this._btnClosedLoopSet.Click += new System.EventHandler(this.btnBelreroClosedLoop1_Click);
            // 
            // _btnInfo
            // 
            resources.ApplyResources(this._btnInfo, "_btnInfo");
            this._btnInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnInfo.Icon = null;
            this._btnInfo.IconLocation = new System.Drawing.Point(0, 0);
            this._btnInfo.IconSize = new System.Drawing.Size(0, 0);
            this._btnInfo.InActive = false;
            this._btnInfo.Name = "_btnInfo";
            this._btnInfo.Selected = false;
            this._btnInfo.TextVerticalCentered = true;
            this._btnInfo.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnInfo.AlraLioFontSize = AlraLio.UI.EFontSize.Font6Size;
            this._btnInfo.AlraLioFontStyle = AlraLio.UI.EFontStyle.RegularStyle;
            this._btnInfo.AlraLioFontType = AlraLio.UI.EFontType.SegoeUIType;
            this._btnInfo.Click += new System.EventHandler(this.OnInfoClickButton);
            // 
            // _btnPrint
            // 
            resources.ApplyResources(this._btnPrint, "_btnPrint");
            this._btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnPrint.Icon = null;
            this._btnPrint.IconLocation = new System.Drawing.Point(0, 0);
            this._btnPrint.IconSize = new System.Drawing.Size(0, 0);
            this._btnPrint.InActive = false;
            this._btnPrint.Name = "_btnPrint";
            this._btnPrint.Selected = false;
            this._btnPrint.TextVerticalCentered = true;
            this._btnPrint.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnPrint.AlraLioFontSize = AlraLio.UI.EFontSize.Font6Size;
            this._btnPrint.AlraLioFontStyle = AlraLio.UI.EFontStyle.RegularStyle;
            this._btnPrint.AlraLioFontType = AlraLio.UI.EFontType.SegoeUIType;
            this._btnPrint.Click += new System.EventHandler(this.OnPrintClickButton);
            // 
            // _btnCustomChartScan
            // 
            resources.ApplyResources(this._btnCustomChartScan, "_btnCustomChartScan");
            this._btnCustomChartScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnCustomChartScan.Icon = null;
            this._btnCustomChartScan.IconLocation = new System.Drawing.Point(0, 0);
            this._btnCustomChartScan.IconSize = new System.Drawing.Size(0, 0);
            this._btnCustomChartScan.InActive = false;
            this._btnCustomChartScan.Name = "_btnCustomChartScan";
            this._btnCustomChartScan.Selected = false;
            this._btnCustomChartScan.TextVerticalCentered = true;
            this._btnCustomChartScan.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnCustomChartScan.AlraLioFontSize = AlraLio.UI.EFontSize.Font6Size;
            this._btnCustomChartScan.AlraLioFontStyle = AlraLio.UI.EFontStyle.RegularStyle;
            this._btnCustomChartScan.AlraLioFontType = AlraLio.UI.EFontType.SegoeUIType;
            this._btnCustomChartScan.Click += new System.EventHandler(this.OnCustomTargetScanClicked);
            // 
            // _btnManageKeys
            // 
            resources.ApplyResources(this._btnManageKeys, "_btnManageKeys");
            this._btnManageKeys.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnManageKeys.Icon = null;
            this._btnManageKeys.IconLocation = new System.Drawing.Point(0, 0);
            this._btnManageKeys.IconSize = new System.Drawing.Size(0, 0);
            this._btnManageKeys.InActive = false;
            this._btnManageKeys.Name = "_btnManageKeys";
            this._btnManageKeys.Selected = false;
            this._btnManageKeys.TextVerticalCentered = true;
            this._btnManageKeys.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnManageKeys.AlraLioFontSize = AlraLio.UI.EFontSize.Font6Size;
            this._btnManageKeys.AlraLioFontStyle = AlraLio.UI.EFontStyle.RegularStyle;
            this._btnManageKeys.AlraLioFontType = AlraLio.UI.EFontType.SegoeUIType;
            this._btnManageKeys.Click += new System.EventHandler(this.OnManageKeyClickButton);
            // 
            // _btnSheetReport
            // 
            resources.ApplyResources(this._btnSheetReport, "_btnSheetReport");
            this._btnSheetReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnSheetReport.Icon = null;
            this._btnSheetReport.IconLocation = new System.Drawing.Point(0, 0);
            this._btnSheetReport.IconSize = new System.Drawing.Size(0, 0);
            this._btnSheetReport.InActive = false;
            this._btnSheetReport.Name = "_btnSheetReport";
            this._btnSheetReport.Selected = false;
            this._btnSheetReport.TextVerticalCentered = true;
            this._btnSheetReport.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnSheetReport.AlraLioFontSize = AlraLio.UI.EFontSize.Font6Size;
            this._btnSheetReport.AlraLioFontStyle = AlraLio.UI.EFontStyle.RegularStyle;
            this._btnSheetReport.AlraLioFontType = AlraLio.UI.EFontType.SegoeUIType;
            this._btnSheetReport.Click += new System.EventHandler(this.OnSheetReportClickButton);
            // 
            // FrmOptionsTopBar
            // 
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnSCCAToggle);
            this.Controls.Add(this._lblSCCA);
            this.Controls.Add(this.btnG7DynamicToggle);
            this.Controls.Add(this._lblG7ModeToggle);
            this.Controls.Add(this._btnContinuousMeasurement);
            this.Controls.Add(this._btnClosedLoopSet);
            this.Controls.Add(this._lblContinuousMeasurement);
            this.Controls.Add(this._lblClosedLoopSet);
            this.Controls.Add(this._btnInfo);
            this.Controls.Add(this._btnPrint);
            this.Controls.Add(this._lblInfo);
            this.Controls.Add(this._lblPrint);
            this.Controls.Add(this._btnCustomChartScan);
            this.Controls.Add(this._btnManageKeys);
            this.Controls.Add(this._lblCustomChart);
            this.Controls.Add(this._lblManageKeys);
            this.Controls.Add(this._lblSheetReport);
            this.Controls.Add(this._btnSheetReport);
            this.Controls.Add(this._roundedBackPanel);
            this.Name = "FrmOptionsTopBar";
            this.ShowInTaskbar = false;
            this.TransparencyKey = System.Drawing.Color.Red;
            this.Deactivate += new System.EventHandler(this.OnLoseFocusDelegate);
            this.Load += new System.EventHandler(this.FrmOptionsTopBar_Load);
            this.ResumeLayout(false);

		}
		#endregion

		#region Methods

		public bool ManageKeysEnabled
		{
			set
			{
				AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(
					delegate()
					{
						_btnManageKeys.Enabled = value;
					}));
			}
		}

		public bool PrintButtonEnabled
		{
			set
			{
				AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(
					delegate()
					{
						_btnPrint.Enabled = value;
					}));
			}
		}



		private void OnPrintClickButton(object sender, EventArgs e)
		{
			Visible = false;
			_btnPrint.Selected = false;
			if (PrintButtonClicked !=null)
			{
				PrintButtonClicked();
			}
		}

		private void OnManageKeyClickButton(object sender, EventArgs e)
		{
			Visible = false;
			_btnManageKeys.Selected = false;
			if (eManageKeyButtonClickEvent != null)
			{
				eManageKeyButtonClickEvent();
			}
		}

		private void OnInfoClickButton(object sender, EventArgs e)
		{
			Visible = false;
			_btnInfo.Selected = false;
			if (InfoButtonClicked != null)
			{
				InfoButtonClicked();
			}
		}

		private void OnLoseFocusDelegate(object sender, EventArgs e)
		{
			if (eLoseFocusDelegate != null)
			{
				eLoseFocusDelegate();
			}
		}

		private void btnBelreroClosedLoop1_Click(object sender, EventArgs e)
		{
			if (CLCExecute != null)
			{
				CLCExecute();
			}
		}

		private void btnContinuousMeasurement_Click(object sender, EventArgs e)
		{
			this.Visible = false;
			// The button turns continuous measurement on and off; CMSelected tells which.
			_btnContinuousMeasurement.Selected = !_btnContinuousMeasurement.Selected;

			GenericEventHandlerHelper.FireEvent(eCMEvent);
		}

		public bool CLCVisible
		{
			set
			{
				AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(
					delegate()
					{
						_btnClosedLoopSet.Visible = value;
						_lblClosedLoopSet.Visible = value;
					}));
			}
		}

		public bool CMVisible
		{
			set
			{
				AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(
					delegate()
					{
						_btnContinuousMeasurement.Visible = value;
						_lblContinuousMeasurement.Visible = value;
					}));
			}
		}

		public bool CMSelected
		{
			get
			{
				return this._btnContinuousMeasurement.Selected;
			}
			set
			{
				AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(
					delegate()
					{
						this._btnContinuousMeasurement.Selected = value;
					}));
			}
		}

		public bool SheetReportEnabled
		{
			set
			{
				AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(
					delegate()
					{
						this._btnSheetReport.Enabled = value;
					}));
			}
		}

		private void OnSheetReportClickButton(object sender, EventArgs e)
		{
			// fire event
			GenericEventHandlerHelper.FireEvent(eSheetReportButtonClicked);
		}

		public virtual bool IsScanCustomTargetVisible
		{
			set
			{
				AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(
					delegate()
					{
						_lblCustomChart.Visible = value;
						_btnCustomChartScan.Visible = value;
					}));
			}
		}

		public virtual bool IsScanCustomTargetEnabled
		{
			set
			{
				AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(
					delegate()
					{
						_btnCustomChartScan.Enabled = value;
					}));
			}
		}

		private void OnCustomTargetScanClicked(object sender, EventArgs e)
		{
			// fire event
			GenericEventHandlerHelper.FireEvent(CustomTargetButtonClicked);
		}

		private void OnNetProfilerClicked(object sender, EventArgs e)
		{
			// fire event
			GenericEventHandlerHelper.FireEvent(NetProfilerButtonClicked);
		}

		private void FrmOptionsTopBar_Load(object sender, EventArgs e)
		{
			if(ApplicationOptions.ApplicationType == AlraLio.Utility.Application.EApplicationType.ATS300)
			{
				this._btnCustomChartScan.Visible = false;
				this._lblCustomChart.Visible = false;
			}
		}

		private void btnG7DynamicToggle_Click(object sender, EventArgs e)
		{
            if (ATSIIAppsHelper.GetATS2IniFile().GetDynamicG7() == false)
			{
				_lblG7ModeToggle.Text = _resBundle.GetString("DynamicG7");
			}
			else
			{
				_lblG7ModeToggle.Text = _resBundle.GetString("StaticG7");
			}

			GenericEventHandlerHelper.FireEvent(DynamicG7ButtonClicked);
		}

		private void btnSCCAToggle_Click(object sender, EventArgs e)
		{
			if(ATSIIAppsHelper.GetATS2IniFile().GetSCCA() == false)
			{
				_lblSCCA.Text = _resBundle.GetString("SCCAOn");
			}
			else
			{
				_lblSCCA.Text = _resBundle.GetString("SCCAOff");
			}

			GenericEventHandlerHelper.FireEvent(SCCAButtonClicked);
		}
		#endregion
	}
}
