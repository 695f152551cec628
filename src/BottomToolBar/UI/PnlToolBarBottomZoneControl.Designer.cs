using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace ATSII.BottomToolBar.UI
{
    public partial class PnlToolBarBottomZoneControl
    {
        #region Variable Declarations

        private System.ComponentModel.IContainer components = null;
        private ATSII.SheetInfo.PnlSheetInfo m_pnlSheetInfo;
        private ScalableLabel m_lblMeasure;
        private AlraLio.UI.BtnShowOkSheetAndSheetNavFrm m_btnShowOkSheetAndSheetNavFrm;
        private AlraLio.UI.BtnSheetNext m_btnSheetNext;
        private AlraLio.UI.BtnSheetPrevious m_btnSheetPrevious;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblBottomPerfecting;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblTopPerfecting;
        private ATSIICore.UI.PnlPerfecting m_pnlPerfecting;
        private AlraLio.UI.Scalable.Control.LblSheets m_lblSheets;

        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblMakeOk;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblSheetInfo;
        private AlraLio.UI.Scalable.Control.BtnMakeOK m_btnMakeOK;
        private AlraLio.UI.Scalable.Control.BtnMeasure m_btnMeasure;
        private BtnSpot m_btnSpotMeasurement;
        private ScalableLabel m_lblConnection;
        private ATSIICore.PnlConnectionInstrument m_pnlConnectInstrument;
        private ScalableLabel m_lblPage;
        private BtnPageDown m_btnPageDown;
        private BtnPageUp m_btnPageUp;
        #endregion Variable Declarations

        /// <summary>
        /// 清除任何使用过的资源。Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">如果托管资源应该被清除，则是真，否则是假。True if managed resources should be disposed;
        /// otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// 设计器支持所需的方法-不要修改
        /// 此方法中的内容。Required method for Designer support - do not modify
        /// the contents of this method.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlToolBarBottomZoneControl));
            this.m_pnlSheetInfo = new ATSII.SheetInfo.PnlSheetInfo();
            this.m_lblMeasure = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnShowOkSheetAndSheetNavFrm = new AlraLio.UI.BtnShowOkSheetAndSheetNavFrm();
            this.m_btnSheetNext = new AlraLio.UI.BtnSheetNext();
            this.m_btnSheetPrevious = new AlraLio.UI.BtnSheetPrevious();
            this.m_lblBottomPerfecting = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblTopPerfecting = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_pnlPerfecting = new ATSIICore.UI.PnlPerfecting();
            this.m_lblSheets = new AlraLio.UI.Scalable.Control.LblSheets();
            this.m_lblMakeOk = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblSheetInfo = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnMakeOK = new AlraLio.UI.Scalable.Control.BtnMakeOK();
            this.m_btnMeasure = new AlraLio.UI.Scalable.Control.BtnMeasure();
            this.m_btnSpotMeasurement = new AlraLio.UI.Scalable.Control.BtnSpot();
            this.m_lblConnection = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_pnlConnectInstrument = new ATSIICore.PnlConnectionInstrument();
            this.m_lblPage = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnPageDown = new AlraLio.UI.Scalable.Control.BtnPageDown();
            this.m_btnPageUp = new AlraLio.UI.Scalable.Control.BtnPageUp();
            this.SuspendLayout();

            // 
            // m_pnlSheetInfo
            // 
            resources.ApplyResources(this.m_pnlSheetInfo, "m_pnlSheetInfo");
            this.m_pnlSheetInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlSheetInfo.BackGroundImageSelected = null;
            this.m_pnlSheetInfo.BackGroundImageUnSelected = null;
            this.m_pnlSheetInfo.HasSheetMemo = false;
            this.m_pnlSheetInfo.Name = "m_pnlSheetInfo";
            this.m_pnlSheetInfo.Selected = false;
            this.m_pnlSheetInfo.ePanelClicked += new System.EventHandler(this.OnSheetInfoButtonClicked);
            // 
            // m_lblMeasure
            // 
            resources.ApplyResources(this.m_lblMeasure, "m_lblMeasure");
            this.m_lblMeasure.BackColor = System.Drawing.Color.Transparent;
            this.m_lblMeasure.BorderColor = System.Drawing.Color.Red;
            this.m_lblMeasure.CausesValidation = false;
            this.m_lblMeasure.Name = "m_lblMeasure";
            this.m_lblMeasure.PaintBorder = false;
            this.m_lblMeasure.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblMeasure.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_lblMeasure.AlraLioFontType = AlraLio.UI.EFontType.Windows;
            // 
            // m_btnShowOkSheetAndSheetNavFrm
            // 
            resources.ApplyResources(this.m_btnShowOkSheetAndSheetNavFrm, "m_btnShowOkSheetAndSheetNavFrm");
            this.m_btnShowOkSheetAndSheetNavFrm.BackColor = System.Drawing.Color.Transparent;
            this.m_btnShowOkSheetAndSheetNavFrm.Icon = null;
            this.m_btnShowOkSheetAndSheetNavFrm.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnShowOkSheetAndSheetNavFrm.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnShowOkSheetAndSheetNavFrm.InActive = false;
            this.m_btnShowOkSheetAndSheetNavFrm.Name = "m_btnShowOkSheetAndSheetNavFrm";
            this.m_btnShowOkSheetAndSheetNavFrm.Selected = false;
            this.m_btnShowOkSheetAndSheetNavFrm.TextVerticalCentered = true;
            this.m_btnShowOkSheetAndSheetNavFrm.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_btnShowOkSheetAndSheetNavFrm.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnShowOkSheetAndSheetNavFrm.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnShowOkSheetAndSheetNavFrm.AlraLioFontType = AlraLio.UI.EFontType.Windows;
            this.m_btnShowOkSheetAndSheetNavFrm.Click += new System.EventHandler(this.OnShowOkSheetNavFrmButtonClicked);
            // 
            // m_btnSheetNext
            // 
            resources.ApplyResources(this.m_btnSheetNext, "m_btnSheetNext");
            this.m_btnSheetNext.BackColor = System.Drawing.Color.Transparent;
            this.m_btnSheetNext.Icon = null;
            this.m_btnSheetNext.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnSheetNext.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnSheetNext.InActive = false;
            this.m_btnSheetNext.Name = "m_btnSheetNext";
            this.m_btnSheetNext.Selected = false;
            this.m_btnSheetNext.TextVerticalCentered = true;
            this.m_btnSheetNext.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_btnSheetNext.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnSheetNext.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnSheetNext.AlraLioFontType = AlraLio.UI.EFontType.Windows;
            this.m_btnSheetNext.Click += new System.EventHandler(this.OnNextSheetButtonClicked);
            // 
            // m_btnSheetPrevious
            // 
            resources.ApplyResources(this.m_btnSheetPrevious, "m_btnSheetPrevious");
            this.m_btnSheetPrevious.BackColor = System.Drawing.Color.Transparent;
            this.m_btnSheetPrevious.Icon = null;
            this.m_btnSheetPrevious.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnSheetPrevious.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnSheetPrevious.InActive = false;
            this.m_btnSheetPrevious.Name = "m_btnSheetPrevious";
            this.m_btnSheetPrevious.Selected = false;
            this.m_btnSheetPrevious.TextVerticalCentered = true;
            this.m_btnSheetPrevious.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_btnSheetPrevious.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnSheetPrevious.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnSheetPrevious.AlraLioFontType = AlraLio.UI.EFontType.Windows;
            this.m_btnSheetPrevious.Click += new System.EventHandler(this.OnPreviousSheetButtonClicked);
            // 
            // m_lblBottomPerfecting
            // 
            resources.ApplyResources(this.m_lblBottomPerfecting, "m_lblBottomPerfecting");
            this.m_lblBottomPerfecting.BackColor = System.Drawing.Color.Transparent;
            this.m_lblBottomPerfecting.BorderColor = System.Drawing.Color.Red;
            this.m_lblBottomPerfecting.CausesValidation = false;
            this.m_lblBottomPerfecting.Name = "m_lblBottomPerfecting";
            this.m_lblBottomPerfecting.PaintBorder = false;
            this.m_lblBottomPerfecting.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblBottomPerfecting.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_lblBottomPerfecting.AlraLioFontType = AlraLio.UI.EFontType.Windows;
            // 
            // m_lblTopPerfecting
            // 
            resources.ApplyResources(this.m_lblTopPerfecting, "m_lblTopPerfecting");
            this.m_lblTopPerfecting.BackColor = System.Drawing.Color.Transparent;
            this.m_lblTopPerfecting.BorderColor = System.Drawing.Color.Red;
            this.m_lblTopPerfecting.CausesValidation = false;
            this.m_lblTopPerfecting.Name = "m_lblTopPerfecting";
            this.m_lblTopPerfecting.PaintBorder = false;
            this.m_lblTopPerfecting.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblTopPerfecting.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_lblTopPerfecting.AlraLioFontType = AlraLio.UI.EFontType.Windows;
            // 
            // m_pnlPerfecting
            // 
            this.m_pnlPerfecting.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlPerfecting.BackGroundImageSelected = null;
            this.m_pnlPerfecting.BackGroundImageUnSelected = null;
            resources.ApplyResources(this.m_pnlPerfecting, "m_pnlPerfecting");
            this.m_pnlPerfecting.Name = "m_pnlPerfecting";
            this.m_pnlPerfecting.Selected = false;
            this.m_pnlPerfecting.PerfectingBottomButtonClicked += new ATSIICore.UI.PnlPerfecting.PerfectingBottomButtonClickedDelegate(this.OnPerfectingBottomButtonClicked);
            this.m_pnlPerfecting.PerfectingTopButtonClicked += OnPerfectingTopButtonClicked;
            // 
            // m_lblSheets
            // 
            resources.ApplyResources(this.m_lblSheets, "m_lblSheets");
            this.m_lblSheets.BackColor = System.Drawing.Color.Transparent;
            this.m_lblSheets.BorderColor = System.Drawing.Color.Red;
            this.m_lblSheets.CausesValidation = false;
            this.m_lblSheets.CurrentSheet = 0;
            this.m_lblSheets.MaximumSheet = 0;
            this.m_lblSheets.Name = "m_lblSheets";
            this.m_lblSheets.PaintBorder = false;
            this.m_lblSheets.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblSheets.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_lblSheets.AlraLioFontType = AlraLio.UI.EFontType.Windows;
            // 
            // m_lblMakeOk
            // 
            resources.ApplyResources(this.m_lblMakeOk, "m_lblMakeOk");
            this.m_lblMakeOk.BackColor = System.Drawing.Color.Transparent;
            this.m_lblMakeOk.BorderColor = System.Drawing.Color.Red;
            this.m_lblMakeOk.CausesValidation = false;
            this.m_lblMakeOk.Name = "m_lblMakeOk";
            this.m_lblMakeOk.PaintBorder = false;
            this.m_lblMakeOk.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblMakeOk.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_lblMakeOk.AlraLioFontType = AlraLio.UI.EFontType.Windows;
            // 
            // m_lblSheetInfo
            // 
            resources.ApplyResources(this.m_lblSheetInfo, "m_lblSheetInfo");
            this.m_lblSheetInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_lblSheetInfo.BorderColor = System.Drawing.Color.Red;
            this.m_lblSheetInfo.CausesValidation = false;
            this.m_lblSheetInfo.Name = "m_lblSheetInfo";
            this.m_lblSheetInfo.PaintBorder = false;
            this.m_lblSheetInfo.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblSheetInfo.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_lblSheetInfo.AlraLioFontType = AlraLio.UI.EFontType.Windows;
            // 
            // m_btnMakeOK
            // 
            resources.ApplyResources(this.m_btnMakeOK, "m_btnMakeOK");
            this.m_btnMakeOK.BackColor = System.Drawing.Color.Transparent;
            this.m_btnMakeOK.Icon = null;
            this.m_btnMakeOK.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnMakeOK.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnMakeOK.InActive = false;
            this.m_btnMakeOK.Name = "m_btnMakeOK";
            this.m_btnMakeOK.Selected = false;
            this.m_btnMakeOK.TextVerticalCentered = true;
            this.m_btnMakeOK.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_btnMakeOK.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnMakeOK.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnMakeOK.AlraLioFontType = AlraLio.UI.EFontType.Windows;
            this.m_btnMakeOK.Click += new System.EventHandler(this.OnMakeOKButtonClicked);
            // 
            // m_btnMeasure
            // 
            resources.ApplyResources(this.m_btnMeasure, "m_btnMeasure");
            this.m_btnMeasure.BackColor = System.Drawing.Color.Transparent;
            this.m_btnMeasure.ForeColor = System.Drawing.Color.White;
            this.m_btnMeasure.Icon = null;
            this.m_btnMeasure.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnMeasure.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnMeasure.InActive = false;
            this.m_btnMeasure.Name = "m_btnMeasure";
            this.m_btnMeasure.Selected = false;
            this.m_btnMeasure.TextVerticalCentered = true;
            this.m_btnMeasure.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_btnMeasure.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnMeasure.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnMeasure.AlraLioFontType = AlraLio.UI.EFontType.Windows;
            this.m_btnMeasure.Click += new System.EventHandler(this.OnMeasureButtonClicked);
            // 
            // m_btnSpotMeasurement
            // 
            resources.ApplyResources(this.m_btnSpotMeasurement, "m_btnSpotMeasurement");
            this.m_btnSpotMeasurement.BackColor = System.Drawing.Color.Transparent;
            this.m_btnSpotMeasurement.Icon = null;
            this.m_btnSpotMeasurement.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnSpotMeasurement.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnSpotMeasurement.InActive = false;
            this.m_btnSpotMeasurement.Name = "m_btnSpotMeasurement";
            this.m_btnSpotMeasurement.Selected = false;
            this.m_btnSpotMeasurement.TextVerticalCentered = true;
            this.m_btnSpotMeasurement.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_btnSpotMeasurement.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnSpotMeasurement.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnSpotMeasurement.AlraLioFontType = AlraLio.UI.EFontType.Windows;
            this.m_btnSpotMeasurement.Click += new System.EventHandler(this.OnSpotMeasurementButtonClicked);
            // 
            // m_lblConnection
            // 
            resources.ApplyResources(this.m_lblConnection, "m_lblConnection");
            this.m_lblConnection.BackColor = System.Drawing.Color.Transparent;
            this.m_lblConnection.BorderColor = System.Drawing.Color.Red;
            this.m_lblConnection.CausesValidation = false;
            this.m_lblConnection.Name = "m_lblConnection";
            this.m_lblConnection.PaintBorder = false;
            this.m_lblConnection.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblConnection.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_lblConnection.AlraLioFontType = AlraLio.UI.EFontType.Windows;
            // 
            // m_pnlConnectInstrument
            // 
            this.m_pnlConnectInstrument.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlConnectInstrument.BackGroundImageSelected = null;
            this.m_pnlConnectInstrument.BackGroundImageUnSelected = null;
            this.m_pnlConnectInstrument.HandheldConnectionType = ATSIICore.Connection.Handheld.EConnectionType.HandheldServices;
            resources.ApplyResources(this.m_pnlConnectInstrument, "m_pnlConnectInstrument");
            this.m_pnlConnectInstrument.Name = "m_pnlConnectInstrument";
            this.m_pnlConnectInstrument.Selected = false;
            this.m_pnlConnectInstrument.ePanelClicked += new System.EventHandler(this.OnConnectInstrument);
            // 
            // m_lblPage
            // 
            resources.ApplyResources(this.m_lblPage, "m_lblPage");
            this.m_lblPage.BackColor = System.Drawing.Color.Transparent;
            this.m_lblPage.BorderColor = System.Drawing.Color.Red;
            this.m_lblPage.CausesValidation = false;
            this.m_lblPage.Name = "m_lblPage";
            this.m_lblPage.PaintBorder = false;
            this.m_lblPage.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblPage.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_lblPage.AlraLioFontType = AlraLio.UI.EFontType.Windows;
            // 
            // m_btnPageDown
            // 
            resources.ApplyResources(this.m_btnPageDown, "m_btnPageDown");
            this.m_btnPageDown.BackColor = System.Drawing.Color.Transparent;
            this.m_btnPageDown.Icon = null;
            this.m_btnPageDown.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnPageDown.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnPageDown.InActive = false;
            this.m_btnPageDown.Name = "m_btnPageDown";
            this.m_btnPageDown.Selected = false;
            this.m_btnPageDown.TextVerticalCentered = true;
            this.m_btnPageDown.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_btnPageDown.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnPageDown.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnPageDown.AlraLioFontType = AlraLio.UI.EFontType.Windows;
            this.m_btnPageDown.Click += new System.EventHandler(this.OnPageDownButtonClicked);
            // 
            // m_btnPageUp
            // 
            resources.ApplyResources(this.m_btnPageUp, "m_btnPageUp");
            this.m_btnPageUp.BackColor = System.Drawing.Color.Transparent;
            this.m_btnPageUp.Icon = null;
            this.m_btnPageUp.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnPageUp.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnPageUp.InActive = false;
            this.m_btnPageUp.Name = "m_btnPageUp";
            this.m_btnPageUp.Selected = false;
            this.m_btnPageUp.TextVerticalCentered = true;
            this.m_btnPageUp.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_btnPageUp.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnPageUp.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnPageUp.AlraLioFontType = AlraLio.UI.EFontType.Windows;
            this.m_btnPageUp.Click += new System.EventHandler(this.OnPageUpButtonClicked);
            // 
            // $this
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this, "$this");
            this.BackGroundImageSelected = ((System.Drawing.Image)(resources.GetObject("$this.BackGroundImageSelected")));
            this.Controls.Add(this.m_lblConnection);
            this.Controls.Add(this.m_pnlConnectInstrument);
            this.Controls.Add(this.m_lblPage);
            this.Controls.Add(this.m_btnPageDown);
            this.Controls.Add(this.m_btnPageUp);
            this.Controls.Add(this.m_pnlSheetInfo);
            
            this.Controls.Add(this.m_lblMeasure);
            this.Controls.Add(this.m_btnShowOkSheetAndSheetNavFrm);
            
            this.Controls.Add(this.m_btnSheetNext);
            this.Controls.Add(this.m_btnSheetPrevious);
            this.Controls.Add(this.m_lblBottomPerfecting);
            this.Controls.Add(this.m_lblTopPerfecting);
            this.Controls.Add(this.m_pnlPerfecting);
            
            this.Controls.Add(this.m_lblSheets);
            this.Controls.Add(this.m_lblMakeOk);
            this.Controls.Add(this.m_lblSheetInfo);
            this.Controls.Add(this.m_btnMakeOK);
            this.Controls.Add(this.m_btnMeasure);
            this.Controls.Add(this.m_btnSpotMeasurement);
            this.Name = "PnlToolBarBottomZoneControl";
            this.ResumeLayout(false);

        }
        #endregion

        #region IToolBarBottom Members

        System.Drawing.Point IToolBarBottom.Location
        {
            get { return this.Location; }
        }

        object IToolBarBottom.Invoke(System.Delegate method)
        {
            return this.Invoke(method); 
        }
        #endregion
    }
}
