namespace Handheld
{
    partial class FrmHandheldMeasurement : AlraLio.UI.TigerStudio.FrmTemplate
    {
        private AlraLio.UI.Scalable.Control.ScalableTextBox m_TboxColorSwatch;
        private PnlScalableDundasChart m_pnlDundasChart;
        private AlraLio.UI.Scalable.Control.ScalablePanel m_HostLabGraph;
        private AlraLio.UI.Scalable.Control.PnlLabGraph m_pnlLabGraph;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblGraphWarning;
        private AlraLio.UI.XRGALogoSmall _xrgraLogoTrial;
        private AlraLio.UI.Scalable.Control.ScalableLabel _trialMeasurementCondition;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction m_BtnAutoStandard;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction m_BtnSetStandard;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction m_BtnCopyStandard;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction m_BtnClearStandard;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction m_BtnCopyTrial;
        private AlraLio.UI.Scalable.Control.ScalablePanel _dividerPanel;
        private AlraLio.UI.Scalable.Control.ScalablePanel _pnlExpected;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrialChromaValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrialHValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrialBValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrialAValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrialLValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrialH;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrialChroma;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrialB;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrailA;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrialL;
        private AlraLio.UI.TigerStudio.ZebraPanelSmall _pnlExpectedHeader;
        private AlraLio.UI.TigerStudio.ZebraPanelSmall _pnlExpectedValues;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrial;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblDotGainTints;
        private AlraLio.UI.TigerStudio.Checkbox m_CbxAutoScale;
        private AlraLio.UI.Scalable.Control.ScalablePanel _pnlTrialBackground;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrialYValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrialMValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrialCValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrialVValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrailY;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrailM;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrailC;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrailV;
        private AlraLio.UI.TigerStudio.ZebraPanelSmall zebraPanelSmall1;
        private AlraLio.UI.TigerStudio.ZebraPanelSmall zebraPanelSmall2;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardYValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardMValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardCValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardVValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardY;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardM;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardC;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardV;
        private AlraLio.UI.TigerStudio.ZebraPanelSmall zebraPanelSmall3;
        private AlraLio.UI.TigerStudio.ZebraPanelSmall zebraPanelSmall4;
        private AlraLio.UI.Scalable.Control.ScalableLabel _standardMeasurementCondition;
        private AlraLio.UI.XRGALogoSmall _xrgaLogoStandard;
        private AlraLio.UI.Scalable.Control.ScalableTextBox m_TboxColorSwatchStandard;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandard;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardChromaValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardHValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardBValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardAValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardLValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardH;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardChroma;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardB;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardA;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardL;
        private AlraLio.UI.TigerStudio.ZebraPanelSmall zebraPanelSmall5;
        private AlraLio.UI.TigerStudio.ZebraPanelSmall zebraPanelSmall6;
        private AlraLio.UI.Scalable.Control.ScalablePanel scalablePanel1;
        private AlraLio.UI.Scalable.Control.ScalablePanel scalablePanel2;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardDEValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardDE;
        private AlraLio.UI.Scalable.Control.ScalableLabel _trialDensMC;
        private AlraLio.UI.Scalable.Control.ScalableLabel _stdDensMC;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction m_btnPrintHandheld;


        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHandheldMeasurement));
            this.m_TboxColorSwatch = new AlraLio.UI.Scalable.Control.ScalableTextBox();
            this.m_HostLabGraph = new AlraLio.UI.Scalable.Control.ScalablePanel();
            this.m_lblGraphWarning = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._xrgraLogoTrial = new AlraLio.UI.XRGALogoSmall();
            this._trialMeasurementCondition = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_BtnAutoStandard = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            this.m_BtnSetStandard = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            this.m_BtnCopyStandard = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            this.m_BtnClearStandard = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            this.m_BtnCopyTrial = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            this._dividerPanel = new AlraLio.UI.Scalable.Control.ScalablePanel();
            this._pnlExpected = new AlraLio.UI.Scalable.Control.ScalablePanel();
            this.m_LblTrialChromaValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrialHValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrialBValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrialAValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrialLValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrialH = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrialChroma = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrialB = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrailA = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrialL = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._pnlExpectedHeader = new AlraLio.UI.TigerStudio.ZebraPanelSmall();
            this._pnlExpectedValues = new AlraLio.UI.TigerStudio.ZebraPanelSmall();
            this.m_LblTrial = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblDotGainTints = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_CbxAutoScale = new AlraLio.UI.TigerStudio.Checkbox();
            this._pnlTrialBackground = new AlraLio.UI.Scalable.Control.ScalablePanel();
            this.m_LblTrialYValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrialMValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrialCValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrialVValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrailY = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrailM = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrailC = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrailV = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.zebraPanelSmall1 = new AlraLio.UI.TigerStudio.ZebraPanelSmall();
            this.zebraPanelSmall2 = new AlraLio.UI.TigerStudio.ZebraPanelSmall();
            this.m_LblStandardYValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardMValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardCValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardVValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardY = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardM = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardC = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardV = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.zebraPanelSmall3 = new AlraLio.UI.TigerStudio.ZebraPanelSmall();
            this.zebraPanelSmall4 = new AlraLio.UI.TigerStudio.ZebraPanelSmall();
            this._standardMeasurementCondition = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._xrgaLogoStandard = new AlraLio.UI.XRGALogoSmall();
            this.m_TboxColorSwatchStandard = new AlraLio.UI.Scalable.Control.ScalableTextBox();
            this.m_LblStandard = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardChromaValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardHValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardBValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardAValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardLValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardH = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardChroma = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardB = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardA = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardL = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.zebraPanelSmall5 = new AlraLio.UI.TigerStudio.ZebraPanelSmall();
            this.zebraPanelSmall6 = new AlraLio.UI.TigerStudio.ZebraPanelSmall();
            this.scalablePanel1 = new AlraLio.UI.Scalable.Control.ScalablePanel();
            this.scalablePanel2 = new AlraLio.UI.Scalable.Control.ScalablePanel();
            this.m_LblStandardDEValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardDE = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_pnlDundasChart = new PnlScalableDundasChart();
            this._trialDensMC = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._stdDensMC = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnPrintHandheld = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            ((System.ComponentModel.ISupportInitialize)(this._xrgraLogoTrial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._xrgaLogoStandard)).BeginInit();
            this.SuspendLayout();
            // 
            // m_TboxColorSwatch
            // 
            this.m_TboxColorSwatch.AcceptsReturn = true;
            resources.ApplyResources(this.m_TboxColorSwatch, "m_TboxColorSwatch");
            this.m_TboxColorSwatch.BackColor = System.Drawing.Color.IndianRed;
            this.m_TboxColorSwatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TboxColorSwatch.IgnoreClick = false;
            this.m_TboxColorSwatch.Name = "m_TboxColorSwatch";
            this.m_TboxColorSwatch.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_TboxColorSwatch.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_HostLabGraph
            // 
            resources.ApplyResources(this.m_HostLabGraph, "m_HostLabGraph");
            this.m_HostLabGraph.BackColor = System.Drawing.Color.White;
            this.m_HostLabGraph.BackGroundImageSelected = null;
            this.m_HostLabGraph.BackGroundImageUnSelected = null;
            this.m_HostLabGraph.Name = "m_HostLabGraph";
            this.m_HostLabGraph.Selected = false;
            // 
            // m_lblGraphWarning
            // 
            resources.ApplyResources(this.m_lblGraphWarning, "m_lblGraphWarning");
            this.m_lblGraphWarning.BackColor = System.Drawing.Color.Transparent;
            this.m_lblGraphWarning.BorderColor = System.Drawing.Color.Red;
            this.m_lblGraphWarning.CausesValidation = false;
            this.m_lblGraphWarning.ForeColor = System.Drawing.Color.IndianRed;
            this.m_lblGraphWarning.Name = "m_lblGraphWarning";
            this.m_lblGraphWarning.PaintBorder = false;
            this.m_lblGraphWarning.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_lblGraphWarning.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // _xrgraLogoTrial
            // 
            resources.ApplyResources(this._xrgraLogoTrial, "_xrgraLogoTrial");
            this._xrgraLogoTrial.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._xrgraLogoTrial.Name = "_xrgraLogoTrial";
            this._xrgraLogoTrial.TabStop = false;
            this._xrgraLogoTrial.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            // 
            // _trialMeasurementCondition
            // 
            resources.ApplyResources(this._trialMeasurementCondition, "_trialMeasurementCondition");
            this._trialMeasurementCondition.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this._trialMeasurementCondition.BorderColor = System.Drawing.Color.Red;
            this._trialMeasurementCondition.CausesValidation = false;
            this._trialMeasurementCondition.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this._trialMeasurementCondition.Name = "_trialMeasurementCondition";
            this._trialMeasurementCondition.PaintBorder = false;
            this._trialMeasurementCondition.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this._trialMeasurementCondition.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._trialMeasurementCondition.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_BtnAutoStandard
            // 
            resources.ApplyResources(this.m_BtnAutoStandard, "m_BtnAutoStandard");
            this.m_BtnAutoStandard.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_BtnAutoStandard.ForeColor = System.Drawing.Color.White;
            this.m_BtnAutoStandard.Icon = null;
            this.m_BtnAutoStandard.IconLocation = new System.Drawing.Point(0, 0);
            this.m_BtnAutoStandard.IconSize = new System.Drawing.Size(0, 0);
            this.m_BtnAutoStandard.InActive = false;
            this.m_BtnAutoStandard.Name = "m_BtnAutoStandard";
            this.m_BtnAutoStandard.Selected = false;
            this.m_BtnAutoStandard.TextVerticalCentered = true;
            this.m_BtnAutoStandard.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_BtnAutoStandard.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_BtnAutoStandard.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_BtnAutoStandard.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            this.m_BtnAutoStandard.Click += new System.EventHandler(this.m_BtnAutoStandard_Click);
            // 
            // m_BtnSetStandard
            // 
            resources.ApplyResources(this.m_BtnSetStandard, "m_BtnSetStandard");
            this.m_BtnSetStandard.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_BtnSetStandard.ForeColor = System.Drawing.Color.White;
            this.m_BtnSetStandard.Icon = null;
            this.m_BtnSetStandard.IconLocation = new System.Drawing.Point(0, 0);
            this.m_BtnSetStandard.IconSize = new System.Drawing.Size(0, 0);
            this.m_BtnSetStandard.InActive = false;
            this.m_BtnSetStandard.Name = "m_BtnSetStandard";
            this.m_BtnSetStandard.Selected = false;
            this.m_BtnSetStandard.TextVerticalCentered = true;
            this.m_BtnSetStandard.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_BtnSetStandard.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_BtnSetStandard.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_BtnSetStandard.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            this.m_BtnSetStandard.Click += new System.EventHandler(this.m_BtnSetStandard_Click);
            // 
            // m_BtnCopyStandard
            // 
            resources.ApplyResources(this.m_BtnCopyStandard, "m_BtnCopyStandard");
            this.m_BtnCopyStandard.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_BtnCopyStandard.ForeColor = System.Drawing.Color.White;
            this.m_BtnCopyStandard.Icon = null;
            this.m_BtnCopyStandard.IconLocation = new System.Drawing.Point(0, 0);
            this.m_BtnCopyStandard.IconSize = new System.Drawing.Size(0, 0);
            this.m_BtnCopyStandard.InActive = false;
            this.m_BtnCopyStandard.Name = "m_BtnCopyStandard";
            this.m_BtnCopyStandard.Selected = false;
            this.m_BtnCopyStandard.TextVerticalCentered = true;
            this.m_BtnCopyStandard.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_BtnCopyStandard.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_BtnCopyStandard.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_BtnCopyStandard.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            this.m_BtnCopyStandard.Click += new System.EventHandler(this.m_BtnCopyStandard_Click);
            // 
            // m_BtnClearStandard
            // 
            resources.ApplyResources(this.m_BtnClearStandard, "m_BtnClearStandard");
            this.m_BtnClearStandard.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_BtnClearStandard.ForeColor = System.Drawing.Color.White;
            this.m_BtnClearStandard.Icon = null;
            this.m_BtnClearStandard.IconLocation = new System.Drawing.Point(0, 0);
            this.m_BtnClearStandard.IconSize = new System.Drawing.Size(0, 0);
            this.m_BtnClearStandard.InActive = false;
            this.m_BtnClearStandard.Name = "m_BtnClearStandard";
            this.m_BtnClearStandard.Selected = false;
            this.m_BtnClearStandard.TextVerticalCentered = true;
            this.m_BtnClearStandard.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_BtnClearStandard.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_BtnClearStandard.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_BtnClearStandard.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            this.m_BtnClearStandard.Click += new System.EventHandler(this.m_BtnClearStandard_Click);
            // 
            // m_BtnCopyTrial
            // 
            resources.ApplyResources(this.m_BtnCopyTrial, "m_BtnCopyTrial");
            this.m_BtnCopyTrial.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_BtnCopyTrial.ForeColor = System.Drawing.Color.White;
            this.m_BtnCopyTrial.Icon = null;
            this.m_BtnCopyTrial.IconLocation = new System.Drawing.Point(0, 0);
            this.m_BtnCopyTrial.IconSize = new System.Drawing.Size(0, 0);
            this.m_BtnCopyTrial.InActive = false;
            this.m_BtnCopyTrial.Name = "m_BtnCopyTrial";
            this.m_BtnCopyTrial.Selected = false;
            this.m_BtnCopyTrial.TextVerticalCentered = true;
            this.m_BtnCopyTrial.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_BtnCopyTrial.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_BtnCopyTrial.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_BtnCopyTrial.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            this.m_BtnCopyTrial.Click += new System.EventHandler(this.m_BtnCopyTrial_Click);
            // 
            // _dividerPanel
            // 
            resources.ApplyResources(this._dividerPanel, "_dividerPanel");
            this._dividerPanel.BackColor = System.Drawing.Color.White;
            this._dividerPanel.BackGroundImageSelected = null;
            this._dividerPanel.BackGroundImageUnSelected = null;
            this._dividerPanel.Name = "_dividerPanel";
            this._dividerPanel.Selected = false;
            // 
            // _pnlExpected
            // 
            resources.ApplyResources(this._pnlExpected, "_pnlExpected");
            this._pnlExpected.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this._pnlExpected.BackGroundImageSelected = null;
            this._pnlExpected.BackGroundImageUnSelected = null;
            this._pnlExpected.Name = "_pnlExpected";
            this._pnlExpected.Selected = false;
            // 
            // m_LblTrialChromaValue
            // 
            resources.ApplyResources(this.m_LblTrialChromaValue, "m_LblTrialChromaValue");
            this.m_LblTrialChromaValue.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.m_LblTrialChromaValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrialChromaValue.CausesValidation = false;
            this.m_LblTrialChromaValue.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblTrialChromaValue.Name = "m_LblTrialChromaValue";
            this.m_LblTrialChromaValue.PaintBorder = false;
            this.m_LblTrialChromaValue.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblTrialChromaValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblTrialChromaValue.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblTrialHValue
            // 
            resources.ApplyResources(this.m_LblTrialHValue, "m_LblTrialHValue");
            this.m_LblTrialHValue.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblTrialHValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrialHValue.CausesValidation = false;
            this.m_LblTrialHValue.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblTrialHValue.Name = "m_LblTrialHValue";
            this.m_LblTrialHValue.PaintBorder = false;
            this.m_LblTrialHValue.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblTrialHValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblTrialHValue.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblTrialBValue
            // 
            resources.ApplyResources(this.m_LblTrialBValue, "m_LblTrialBValue");
            this.m_LblTrialBValue.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblTrialBValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrialBValue.CausesValidation = false;
            this.m_LblTrialBValue.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblTrialBValue.Name = "m_LblTrialBValue";
            this.m_LblTrialBValue.PaintBorder = false;
            this.m_LblTrialBValue.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblTrialBValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblTrialBValue.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblTrialAValue
            // 
            resources.ApplyResources(this.m_LblTrialAValue, "m_LblTrialAValue");
            this.m_LblTrialAValue.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.m_LblTrialAValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrialAValue.CausesValidation = false;
            this.m_LblTrialAValue.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblTrialAValue.Name = "m_LblTrialAValue";
            this.m_LblTrialAValue.PaintBorder = false;
            this.m_LblTrialAValue.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblTrialAValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblTrialAValue.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblTrialLValue
            // 
            resources.ApplyResources(this.m_LblTrialLValue, "m_LblTrialLValue");
            this.m_LblTrialLValue.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblTrialLValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrialLValue.CausesValidation = false;
            this.m_LblTrialLValue.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblTrialLValue.Name = "m_LblTrialLValue";
            this.m_LblTrialLValue.PaintBorder = false;
            this.m_LblTrialLValue.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblTrialLValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblTrialLValue.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblTrialH
            // 
            resources.ApplyResources(this.m_LblTrialH, "m_LblTrialH");
            this.m_LblTrialH.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblTrialH.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrialH.CausesValidation = false;
            this.m_LblTrialH.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblTrialH.Name = "m_LblTrialH";
            this.m_LblTrialH.PaintBorder = false;
            this.m_LblTrialH.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblTrialH.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblTrialH.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblTrialChroma
            // 
            resources.ApplyResources(this.m_LblTrialChroma, "m_LblTrialChroma");
            this.m_LblTrialChroma.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.m_LblTrialChroma.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrialChroma.CausesValidation = false;
            this.m_LblTrialChroma.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblTrialChroma.Name = "m_LblTrialChroma";
            this.m_LblTrialChroma.PaintBorder = false;
            this.m_LblTrialChroma.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblTrialChroma.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblTrialChroma.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblTrialB
            // 
            resources.ApplyResources(this.m_LblTrialB, "m_LblTrialB");
            this.m_LblTrialB.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblTrialB.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrialB.CausesValidation = false;
            this.m_LblTrialB.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblTrialB.Name = "m_LblTrialB";
            this.m_LblTrialB.PaintBorder = false;
            this.m_LblTrialB.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblTrialB.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblTrialB.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblTrailA
            // 
            resources.ApplyResources(this.m_LblTrailA, "m_LblTrailA");
            this.m_LblTrailA.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.m_LblTrailA.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrailA.CausesValidation = false;
            this.m_LblTrailA.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblTrailA.Name = "m_LblTrailA";
            this.m_LblTrailA.PaintBorder = false;
            this.m_LblTrailA.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblTrailA.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblTrailA.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblTrialL
            // 
            resources.ApplyResources(this.m_LblTrialL, "m_LblTrialL");
            this.m_LblTrialL.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblTrialL.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrialL.CausesValidation = false;
            this.m_LblTrialL.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblTrialL.Name = "m_LblTrialL";
            this.m_LblTrialL.PaintBorder = false;
            this.m_LblTrialL.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblTrialL.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblTrialL.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // _pnlExpectedHeader
            // 
            resources.ApplyResources(this._pnlExpectedHeader, "_pnlExpectedHeader");
            this._pnlExpectedHeader.BackColor = System.Drawing.Color.White;
            this._pnlExpectedHeader.BackGroundImageSelected = null;
            this._pnlExpectedHeader.BackGroundImageUnSelected = null;
            this._pnlExpectedHeader.Name = "_pnlExpectedHeader";
            this._pnlExpectedHeader.Selected = false;
            this._pnlExpectedHeader.StartOddColor = true;
            // 
            // _pnlExpectedValues
            // 
            resources.ApplyResources(this._pnlExpectedValues, "_pnlExpectedValues");
            this._pnlExpectedValues.BackColor = System.Drawing.Color.White;
            this._pnlExpectedValues.BackGroundImageSelected = null;
            this._pnlExpectedValues.BackGroundImageUnSelected = null;
            this._pnlExpectedValues.Name = "_pnlExpectedValues";
            this._pnlExpectedValues.Selected = false;
            this._pnlExpectedValues.StartOddColor = true;
            // 
            // m_LblTrial
            // 
            resources.ApplyResources(this.m_LblTrial, "m_LblTrial");
            this.m_LblTrial.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblTrial.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrial.CausesValidation = false;
            this.m_LblTrial.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblTrial.Name = "m_LblTrial";
            this.m_LblTrial.PaintBorder = false;
            this.m_LblTrial.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_LblTrial.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // _lblDotGainTints
            // 
            resources.ApplyResources(this._lblDotGainTints, "_lblDotGainTints");
            this._lblDotGainTints.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._lblDotGainTints.BorderColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._lblDotGainTints.CausesValidation = false;
            this._lblDotGainTints.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this._lblDotGainTints.Name = "_lblDotGainTints";
            this._lblDotGainTints.PaintBorder = false;
            this._lblDotGainTints.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this._lblDotGainTints.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._lblDotGainTints.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_CbxAutoScale
            // 
            resources.ApplyResources(this.m_CbxAutoScale, "m_CbxAutoScale");
            this.m_CbxAutoScale.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_CbxAutoScale.BackGroundImageSelected = null;
            this.m_CbxAutoScale.BackGroundImageUnSelected = null;
            this.m_CbxAutoScale.IsChecked = true;
            this.m_CbxAutoScale.IsEnabled = true;
            this.m_CbxAutoScale.Name = "m_CbxAutoScale";
            this.m_CbxAutoScale.Selected = false;
            this.m_CbxAutoScale.CheckBoxCheckedChanged += new System.Action<bool>(this.m_btnAutoScale_Click);
            // 
            // _pnlTrialBackground
            // 
            resources.ApplyResources(this._pnlTrialBackground, "_pnlTrialBackground");
            this._pnlTrialBackground.BackColor = System.Drawing.Color.White;
            this._pnlTrialBackground.BackGroundImageSelected = null;
            this._pnlTrialBackground.BackGroundImageUnSelected = null;
            this._pnlTrialBackground.Name = "_pnlTrialBackground";
            this._pnlTrialBackground.Selected = false;
            // 
            // m_LblTrialYValue
            // 
            resources.ApplyResources(this.m_LblTrialYValue, "m_LblTrialYValue");
            this.m_LblTrialYValue.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.m_LblTrialYValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrialYValue.CausesValidation = false;
            this.m_LblTrialYValue.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblTrialYValue.Name = "m_LblTrialYValue";
            this.m_LblTrialYValue.PaintBorder = false;
            this.m_LblTrialYValue.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblTrialYValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblTrialYValue.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblTrialMValue
            // 
            resources.ApplyResources(this.m_LblTrialMValue, "m_LblTrialMValue");
            this.m_LblTrialMValue.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblTrialMValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrialMValue.CausesValidation = false;
            this.m_LblTrialMValue.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblTrialMValue.Name = "m_LblTrialMValue";
            this.m_LblTrialMValue.PaintBorder = false;
            this.m_LblTrialMValue.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblTrialMValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblTrialMValue.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblTrialCValue
            // 
            resources.ApplyResources(this.m_LblTrialCValue, "m_LblTrialCValue");
            this.m_LblTrialCValue.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.m_LblTrialCValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrialCValue.CausesValidation = false;
            this.m_LblTrialCValue.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblTrialCValue.Name = "m_LblTrialCValue";
            this.m_LblTrialCValue.PaintBorder = false;
            this.m_LblTrialCValue.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblTrialCValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblTrialCValue.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblTrialVValue
            // 
            resources.ApplyResources(this.m_LblTrialVValue, "m_LblTrialVValue");
            this.m_LblTrialVValue.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblTrialVValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrialVValue.CausesValidation = false;
            this.m_LblTrialVValue.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblTrialVValue.Name = "m_LblTrialVValue";
            this.m_LblTrialVValue.PaintBorder = false;
            this.m_LblTrialVValue.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblTrialVValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblTrialVValue.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblTrailY
            // 
            resources.ApplyResources(this.m_LblTrailY, "m_LblTrailY");
            this.m_LblTrailY.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.m_LblTrailY.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrailY.CausesValidation = false;
            this.m_LblTrailY.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblTrailY.Name = "m_LblTrailY";
            this.m_LblTrailY.PaintBorder = false;
            this.m_LblTrailY.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblTrailY.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblTrailY.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblTrailM
            // 
            resources.ApplyResources(this.m_LblTrailM, "m_LblTrailM");
            this.m_LblTrailM.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblTrailM.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrailM.CausesValidation = false;
            this.m_LblTrailM.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblTrailM.Name = "m_LblTrailM";
            this.m_LblTrailM.PaintBorder = false;
            this.m_LblTrailM.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblTrailM.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblTrailM.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblTrailC
            // 
            resources.ApplyResources(this.m_LblTrailC, "m_LblTrailC");
            this.m_LblTrailC.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.m_LblTrailC.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrailC.CausesValidation = false;
            this.m_LblTrailC.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblTrailC.Name = "m_LblTrailC";
            this.m_LblTrailC.PaintBorder = false;
            this.m_LblTrailC.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblTrailC.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblTrailC.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblTrailV
            // 
            resources.ApplyResources(this.m_LblTrailV, "m_LblTrailV");
            this.m_LblTrailV.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblTrailV.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrailV.CausesValidation = false;
            this.m_LblTrailV.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblTrailV.Name = "m_LblTrailV";
            this.m_LblTrailV.PaintBorder = false;
            this.m_LblTrailV.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblTrailV.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblTrailV.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // zebraPanelSmall1
            // 
            resources.ApplyResources(this.zebraPanelSmall1, "zebraPanelSmall1");
            this.zebraPanelSmall1.BackColor = System.Drawing.Color.White;
            this.zebraPanelSmall1.BackGroundImageSelected = null;
            this.zebraPanelSmall1.BackGroundImageUnSelected = null;
            this.zebraPanelSmall1.Name = "zebraPanelSmall1";
            this.zebraPanelSmall1.Selected = false;
            this.zebraPanelSmall1.StartOddColor = true;
            // 
            // zebraPanelSmall2
            // 
            resources.ApplyResources(this.zebraPanelSmall2, "zebraPanelSmall2");
            this.zebraPanelSmall2.BackColor = System.Drawing.Color.White;
            this.zebraPanelSmall2.BackGroundImageSelected = null;
            this.zebraPanelSmall2.BackGroundImageUnSelected = null;
            this.zebraPanelSmall2.Name = "zebraPanelSmall2";
            this.zebraPanelSmall2.Selected = false;
            this.zebraPanelSmall2.StartOddColor = true;
            // 
            // m_LblStandardYValue
            // 
            resources.ApplyResources(this.m_LblStandardYValue, "m_LblStandardYValue");
            this.m_LblStandardYValue.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.m_LblStandardYValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardYValue.CausesValidation = false;
            this.m_LblStandardYValue.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandardYValue.Name = "m_LblStandardYValue";
            this.m_LblStandardYValue.PaintBorder = false;
            this.m_LblStandardYValue.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblStandardYValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblStandardYValue.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblStandardMValue
            // 
            resources.ApplyResources(this.m_LblStandardMValue, "m_LblStandardMValue");
            this.m_LblStandardMValue.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblStandardMValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardMValue.CausesValidation = false;
            this.m_LblStandardMValue.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandardMValue.Name = "m_LblStandardMValue";
            this.m_LblStandardMValue.PaintBorder = false;
            this.m_LblStandardMValue.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblStandardMValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblStandardMValue.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblStandardCValue
            // 
            resources.ApplyResources(this.m_LblStandardCValue, "m_LblStandardCValue");
            this.m_LblStandardCValue.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.m_LblStandardCValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardCValue.CausesValidation = false;
            this.m_LblStandardCValue.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandardCValue.Name = "m_LblStandardCValue";
            this.m_LblStandardCValue.PaintBorder = false;
            this.m_LblStandardCValue.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblStandardCValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblStandardCValue.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblStandardVValue
            // 
            resources.ApplyResources(this.m_LblStandardVValue, "m_LblStandardVValue");
            this.m_LblStandardVValue.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblStandardVValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardVValue.CausesValidation = false;
            this.m_LblStandardVValue.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandardVValue.Name = "m_LblStandardVValue";
            this.m_LblStandardVValue.PaintBorder = false;
            this.m_LblStandardVValue.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblStandardVValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblStandardVValue.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblStandardY
            // 
            resources.ApplyResources(this.m_LblStandardY, "m_LblStandardY");
            this.m_LblStandardY.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.m_LblStandardY.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardY.CausesValidation = false;
            this.m_LblStandardY.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandardY.Name = "m_LblStandardY";
            this.m_LblStandardY.PaintBorder = false;
            this.m_LblStandardY.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblStandardY.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblStandardY.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblStandardM
            // 
            resources.ApplyResources(this.m_LblStandardM, "m_LblStandardM");
            this.m_LblStandardM.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblStandardM.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardM.CausesValidation = false;
            this.m_LblStandardM.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandardM.Name = "m_LblStandardM";
            this.m_LblStandardM.PaintBorder = false;
            this.m_LblStandardM.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblStandardM.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblStandardM.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblStandardC
            // 
            resources.ApplyResources(this.m_LblStandardC, "m_LblStandardC");
            this.m_LblStandardC.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.m_LblStandardC.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardC.CausesValidation = false;
            this.m_LblStandardC.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandardC.Name = "m_LblStandardC";
            this.m_LblStandardC.PaintBorder = false;
            this.m_LblStandardC.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblStandardC.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblStandardC.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblStandardV
            // 
            resources.ApplyResources(this.m_LblStandardV, "m_LblStandardV");
            this.m_LblStandardV.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblStandardV.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardV.CausesValidation = false;
            this.m_LblStandardV.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandardV.Name = "m_LblStandardV";
            this.m_LblStandardV.PaintBorder = false;
            this.m_LblStandardV.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblStandardV.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblStandardV.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // zebraPanelSmall3
            // 
            resources.ApplyResources(this.zebraPanelSmall3, "zebraPanelSmall3");
            this.zebraPanelSmall3.BackColor = System.Drawing.Color.White;
            this.zebraPanelSmall3.BackGroundImageSelected = null;
            this.zebraPanelSmall3.BackGroundImageUnSelected = null;
            this.zebraPanelSmall3.Name = "zebraPanelSmall3";
            this.zebraPanelSmall3.Selected = false;
            this.zebraPanelSmall3.StartOddColor = true;
            // 
            // zebraPanelSmall4
            // 
            resources.ApplyResources(this.zebraPanelSmall4, "zebraPanelSmall4");
            this.zebraPanelSmall4.BackColor = System.Drawing.Color.White;
            this.zebraPanelSmall4.BackGroundImageSelected = null;
            this.zebraPanelSmall4.BackGroundImageUnSelected = null;
            this.zebraPanelSmall4.Name = "zebraPanelSmall4";
            this.zebraPanelSmall4.Selected = false;
            this.zebraPanelSmall4.StartOddColor = true;
            // 
            // _standardMeasurementCondition
            // 
            resources.ApplyResources(this._standardMeasurementCondition, "_standardMeasurementCondition");
            this._standardMeasurementCondition.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this._standardMeasurementCondition.BorderColor = System.Drawing.Color.Red;
            this._standardMeasurementCondition.CausesValidation = false;
            this._standardMeasurementCondition.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this._standardMeasurementCondition.Name = "_standardMeasurementCondition";
            this._standardMeasurementCondition.PaintBorder = false;
            this._standardMeasurementCondition.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this._standardMeasurementCondition.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._standardMeasurementCondition.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // _xrgaLogoStandard
            // 
            resources.ApplyResources(this._xrgaLogoStandard, "_xrgaLogoStandard");
            this._xrgaLogoStandard.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._xrgaLogoStandard.Name = "_xrgaLogoStandard";
            this._xrgaLogoStandard.TabStop = false;
            this._xrgaLogoStandard.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            // 
            // m_TboxColorSwatchStandard
            // 
            this.m_TboxColorSwatchStandard.AcceptsReturn = true;
            resources.ApplyResources(this.m_TboxColorSwatchStandard, "m_TboxColorSwatchStandard");
            this.m_TboxColorSwatchStandard.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.m_TboxColorSwatchStandard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TboxColorSwatchStandard.IgnoreClick = false;
            this.m_TboxColorSwatchStandard.Name = "m_TboxColorSwatchStandard";
            this.m_TboxColorSwatchStandard.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_TboxColorSwatchStandard.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblStandard
            // 
            resources.ApplyResources(this.m_LblStandard, "m_LblStandard");
            this.m_LblStandard.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblStandard.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandard.CausesValidation = false;
            this.m_LblStandard.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandard.Name = "m_LblStandard";
            this.m_LblStandard.PaintBorder = false;
            this.m_LblStandard.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_LblStandard.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblStandardChromaValue
            // 
            resources.ApplyResources(this.m_LblStandardChromaValue, "m_LblStandardChromaValue");
            this.m_LblStandardChromaValue.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.m_LblStandardChromaValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardChromaValue.CausesValidation = false;
            this.m_LblStandardChromaValue.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandardChromaValue.Name = "m_LblStandardChromaValue";
            this.m_LblStandardChromaValue.PaintBorder = false;
            this.m_LblStandardChromaValue.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblStandardChromaValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblStandardChromaValue.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblStandardHValue
            // 
            resources.ApplyResources(this.m_LblStandardHValue, "m_LblStandardHValue");
            this.m_LblStandardHValue.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblStandardHValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardHValue.CausesValidation = false;
            this.m_LblStandardHValue.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandardHValue.Name = "m_LblStandardHValue";
            this.m_LblStandardHValue.PaintBorder = false;
            this.m_LblStandardHValue.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblStandardHValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblStandardHValue.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblStandardBValue
            // 
            resources.ApplyResources(this.m_LblStandardBValue, "m_LblStandardBValue");
            this.m_LblStandardBValue.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblStandardBValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardBValue.CausesValidation = false;
            this.m_LblStandardBValue.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandardBValue.Name = "m_LblStandardBValue";
            this.m_LblStandardBValue.PaintBorder = false;
            this.m_LblStandardBValue.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblStandardBValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblStandardBValue.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblStandardAValue
            // 
            resources.ApplyResources(this.m_LblStandardAValue, "m_LblStandardAValue");
            this.m_LblStandardAValue.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.m_LblStandardAValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardAValue.CausesValidation = false;
            this.m_LblStandardAValue.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandardAValue.Name = "m_LblStandardAValue";
            this.m_LblStandardAValue.PaintBorder = false;
            this.m_LblStandardAValue.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblStandardAValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblStandardAValue.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblStandardLValue
            // 
            resources.ApplyResources(this.m_LblStandardLValue, "m_LblStandardLValue");
            this.m_LblStandardLValue.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblStandardLValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardLValue.CausesValidation = false;
            this.m_LblStandardLValue.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandardLValue.Name = "m_LblStandardLValue";
            this.m_LblStandardLValue.PaintBorder = false;
            this.m_LblStandardLValue.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblStandardLValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblStandardLValue.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblStandardH
            // 
            resources.ApplyResources(this.m_LblStandardH, "m_LblStandardH");
            this.m_LblStandardH.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblStandardH.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardH.CausesValidation = false;
            this.m_LblStandardH.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandardH.Name = "m_LblStandardH";
            this.m_LblStandardH.PaintBorder = false;
            this.m_LblStandardH.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblStandardH.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblStandardH.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblStandardChroma
            // 
            resources.ApplyResources(this.m_LblStandardChroma, "m_LblStandardChroma");
            this.m_LblStandardChroma.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.m_LblStandardChroma.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardChroma.CausesValidation = false;
            this.m_LblStandardChroma.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandardChroma.Name = "m_LblStandardChroma";
            this.m_LblStandardChroma.PaintBorder = false;
            this.m_LblStandardChroma.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblStandardChroma.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblStandardChroma.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblStandardB
            // 
            resources.ApplyResources(this.m_LblStandardB, "m_LblStandardB");
            this.m_LblStandardB.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblStandardB.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardB.CausesValidation = false;
            this.m_LblStandardB.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandardB.Name = "m_LblStandardB";
            this.m_LblStandardB.PaintBorder = false;
            this.m_LblStandardB.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblStandardB.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblStandardB.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblStandardA
            // 
            resources.ApplyResources(this.m_LblStandardA, "m_LblStandardA");
            this.m_LblStandardA.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.m_LblStandardA.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardA.CausesValidation = false;
            this.m_LblStandardA.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandardA.Name = "m_LblStandardA";
            this.m_LblStandardA.PaintBorder = false;
            this.m_LblStandardA.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblStandardA.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblStandardA.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblStandardL
            // 
            resources.ApplyResources(this.m_LblStandardL, "m_LblStandardL");
            this.m_LblStandardL.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblStandardL.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardL.CausesValidation = false;
            this.m_LblStandardL.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandardL.Name = "m_LblStandardL";
            this.m_LblStandardL.PaintBorder = false;
            this.m_LblStandardL.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblStandardL.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblStandardL.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // zebraPanelSmall5
            // 
            resources.ApplyResources(this.zebraPanelSmall5, "zebraPanelSmall5");
            this.zebraPanelSmall5.BackColor = System.Drawing.Color.White;
            this.zebraPanelSmall5.BackGroundImageSelected = null;
            this.zebraPanelSmall5.BackGroundImageUnSelected = null;
            this.zebraPanelSmall5.Name = "zebraPanelSmall5";
            this.zebraPanelSmall5.Selected = false;
            this.zebraPanelSmall5.StartOddColor = true;
            // 
            // zebraPanelSmall6
            // 
            resources.ApplyResources(this.zebraPanelSmall6, "zebraPanelSmall6");
            this.zebraPanelSmall6.BackColor = System.Drawing.Color.White;
            this.zebraPanelSmall6.BackGroundImageSelected = null;
            this.zebraPanelSmall6.BackGroundImageUnSelected = null;
            this.zebraPanelSmall6.Name = "zebraPanelSmall6";
            this.zebraPanelSmall6.Selected = false;
            this.zebraPanelSmall6.StartOddColor = true;
            // 
            // scalablePanel1
            // 
            resources.ApplyResources(this.scalablePanel1, "scalablePanel1");
            this.scalablePanel1.BackColor = System.Drawing.Color.White;
            this.scalablePanel1.BackGroundImageSelected = null;
            this.scalablePanel1.BackGroundImageUnSelected = null;
            this.scalablePanel1.Name = "scalablePanel1";
            this.scalablePanel1.Selected = false;
            // 
            // scalablePanel2
            // 
            resources.ApplyResources(this.scalablePanel2, "scalablePanel2");
            this.scalablePanel2.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.scalablePanel2.BackGroundImageSelected = null;
            this.scalablePanel2.BackGroundImageUnSelected = null;
            this.scalablePanel2.Name = "scalablePanel2";
            this.scalablePanel2.Selected = false;
            // 
            // m_LblStandardDEValue
            // 
            resources.ApplyResources(this.m_LblStandardDEValue, "m_LblStandardDEValue");
            this.m_LblStandardDEValue.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblStandardDEValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardDEValue.CausesValidation = false;
            this.m_LblStandardDEValue.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandardDEValue.Name = "m_LblStandardDEValue";
            this.m_LblStandardDEValue.PaintBorder = false;
            this.m_LblStandardDEValue.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblStandardDEValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblStandardDEValue.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_LblStandardDE
            // 
            resources.ApplyResources(this.m_LblStandardDE, "m_LblStandardDE");
            this.m_LblStandardDE.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_LblStandardDE.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardDE.CausesValidation = false;
            this.m_LblStandardDE.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.m_LblStandardDE.Name = "m_LblStandardDE";
            this.m_LblStandardDE.PaintBorder = false;
            this.m_LblStandardDE.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.m_LblStandardDE.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_LblStandardDE.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_pnlDundasChart
            // 
            resources.ApplyResources(this.m_pnlDundasChart, "m_pnlDundasChart");
            this.m_pnlDundasChart.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_pnlDundasChart.BackGroundImageSelected = null;
            this.m_pnlDundasChart.BackGroundImageUnSelected = null;
            this.m_pnlDundasChart.Name = "m_pnlDundasChart";
            this.m_pnlDundasChart.Selected = false;
            // 
            // _trialDensMC
            // 
            resources.ApplyResources(this._trialDensMC, "_trialDensMC");
            this._trialDensMC.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this._trialDensMC.BorderColor = System.Drawing.Color.Red;
            this._trialDensMC.CausesValidation = false;
            this._trialDensMC.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this._trialDensMC.Name = "_trialDensMC";
            this._trialDensMC.PaintBorder = false;
            this._trialDensMC.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this._trialDensMC.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._trialDensMC.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // _stdDensMC
            // 
            resources.ApplyResources(this._stdDensMC, "_stdDensMC");
            this._stdDensMC.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this._stdDensMC.BorderColor = System.Drawing.Color.Red;
            this._stdDensMC.CausesValidation = false;
            this._stdDensMC.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this._stdDensMC.Name = "_stdDensMC";
            this._stdDensMC.PaintBorder = false;
            this._stdDensMC.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this._stdDensMC.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._stdDensMC.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            // 
            // m_btnPrintHandheld
            // 
            resources.ApplyResources(this.m_btnPrintHandheld, "m_btnPrintHandheld");
            this.m_btnPrintHandheld.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_btnPrintHandheld.ForeColor = System.Drawing.Color.White;
            this.m_btnPrintHandheld.Icon = null;
            this.m_btnPrintHandheld.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnPrintHandheld.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnPrintHandheld.InActive = false;
            this.m_btnPrintHandheld.Name = "m_btnPrintHandheld";
            this.m_btnPrintHandheld.Selected = false;
            this.m_btnPrintHandheld.TextVerticalCentered = true;
            this.m_btnPrintHandheld.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_btnPrintHandheld.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_btnPrintHandheld.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_btnPrintHandheld.AlraLioFontType = AlraLio.UI.EFontType.Roboto;
            this.m_btnPrintHandheld.Click += new System.EventHandler(this.m_BtnPrint_Click);
            // 
            // FrmHandheldMeasurement
            // 
            this.BackColor = System.Drawing.Color.White;
            this.CenterPanelVisible = true;
            resources.ApplyResources(this, "$this");
            this.CloseVisible = true;
            this.ControlBox = false;
            this.Controls.Add(this.m_TboxColorSwatchStandard);
            this.Controls.Add(this._stdDensMC);
            this.Controls.Add(this._trialDensMC);
            this.Controls.Add(this.m_LblStandardDEValue);
            this.Controls.Add(this.m_LblStandardDE);
            this.Controls.Add(this.m_LblStandardYValue);
            this.Controls.Add(this.m_LblStandardMValue);
            this.Controls.Add(this.m_LblStandardCValue);
            this.Controls.Add(this.m_LblStandardVValue);
            this.Controls.Add(this.m_LblStandardY);
            this.Controls.Add(this.m_LblStandardM);
            this.Controls.Add(this.m_LblStandardC);
            this.Controls.Add(this.m_LblStandardV);
            this.Controls.Add(this.zebraPanelSmall3);
            this.Controls.Add(this.zebraPanelSmall4);
            this.Controls.Add(this._standardMeasurementCondition);
            this.Controls.Add(this._xrgaLogoStandard);
            this.Controls.Add(this.m_LblStandard);
            this.Controls.Add(this.m_LblStandardChromaValue);
            this.Controls.Add(this.m_LblStandardHValue);
            this.Controls.Add(this.m_LblStandardBValue);
            this.Controls.Add(this.m_LblStandardAValue);
            this.Controls.Add(this.m_LblStandardLValue);
            this.Controls.Add(this.m_LblStandardH);
            this.Controls.Add(this.m_LblStandardChroma);
            this.Controls.Add(this.m_LblStandardB);
            this.Controls.Add(this.m_LblStandardA);
            this.Controls.Add(this.m_LblStandardL);
            this.Controls.Add(this.zebraPanelSmall5);
            this.Controls.Add(this.zebraPanelSmall6);
            this.Controls.Add(this.scalablePanel1);
            this.Controls.Add(this.scalablePanel2);
            this.Controls.Add(this.m_LblTrialYValue);
            this.Controls.Add(this.m_LblTrialMValue);
            this.Controls.Add(this.m_LblTrialCValue);
            this.Controls.Add(this.m_LblTrialVValue);
            this.Controls.Add(this.m_LblTrailY);
            this.Controls.Add(this.m_LblTrailM);
            this.Controls.Add(this.m_LblTrailC);
            this.Controls.Add(this.m_LblTrailV);
            this.Controls.Add(this.zebraPanelSmall1);
            this.Controls.Add(this.zebraPanelSmall2);
            this.Controls.Add(this._trialMeasurementCondition);
            this.Controls.Add(this._lblDotGainTints);
            this.Controls.Add(this.m_CbxAutoScale);
            this.Controls.Add(this._xrgraLogoTrial);
            this.Controls.Add(this.m_TboxColorSwatch);
            this.Controls.Add(this.m_LblTrial);
            this.Controls.Add(this.m_LblTrialChromaValue);
            this.Controls.Add(this.m_LblTrialHValue);
            this.Controls.Add(this.m_LblTrialBValue);
            this.Controls.Add(this.m_LblTrialAValue);
            this.Controls.Add(this.m_LblTrialLValue);
            this.Controls.Add(this.m_LblTrialH);
            this.Controls.Add(this.m_LblTrialChroma);
            this.Controls.Add(this.m_LblTrialB);
            this.Controls.Add(this.m_LblTrailA);
            this.Controls.Add(this.m_LblTrialL);
            this.Controls.Add(this._pnlExpectedHeader);
            this.Controls.Add(this._pnlExpectedValues);
            this.Controls.Add(this._dividerPanel);
            this.Controls.Add(this.m_btnPrintHandheld);
            this.Controls.Add(this.m_BtnCopyTrial);
            this.Controls.Add(this.m_BtnClearStandard);
            this.Controls.Add(this.m_BtnCopyStandard);
            this.Controls.Add(this.m_BtnSetStandard);
            this.Controls.Add(this.m_BtnAutoStandard);
            this.Controls.Add(this.m_lblGraphWarning);
            this.Controls.Add(this.m_HostLabGraph);
            this.Controls.Add(this.m_pnlDundasChart);
            this.Controls.Add(this._pnlTrialBackground);
            this.Controls.Add(this._pnlExpected);
            this.HelpButton = true;
            this.Name = "FrmHandheldMeasurement";
            this.Controls.SetChildIndex(this._pnlExpected, 0);
            this.Controls.SetChildIndex(this._pnlTrialBackground, 0);
            this.Controls.SetChildIndex(this.m_pnlDundasChart, 0);
            this.Controls.SetChildIndex(this.m_HostLabGraph, 0);
            this.Controls.SetChildIndex(this.m_lblGraphWarning, 0);
            this.Controls.SetChildIndex(this.m_BtnAutoStandard, 0);
            this.Controls.SetChildIndex(this.m_BtnSetStandard, 0);
            this.Controls.SetChildIndex(this.m_BtnCopyStandard, 0);
            this.Controls.SetChildIndex(this.m_BtnClearStandard, 0);
            this.Controls.SetChildIndex(this.m_BtnCopyTrial, 0);
            this.Controls.SetChildIndex(this.m_btnPrintHandheld, 0);
            this.Controls.SetChildIndex(this._dividerPanel, 0);
            this.Controls.SetChildIndex(this._pnlExpectedValues, 0);
            this.Controls.SetChildIndex(this._pnlExpectedHeader, 0);
            this.Controls.SetChildIndex(this.m_LblTrialL, 0);
            this.Controls.SetChildIndex(this.m_LblTrailA, 0);
            this.Controls.SetChildIndex(this.m_LblTrialB, 0);
            this.Controls.SetChildIndex(this.m_LblTrialChroma, 0);
            this.Controls.SetChildIndex(this.m_LblTrialH, 0);
            this.Controls.SetChildIndex(this.m_LblTrialLValue, 0);
            this.Controls.SetChildIndex(this.m_LblTrialAValue, 0);
            this.Controls.SetChildIndex(this.m_LblTrialBValue, 0);
            this.Controls.SetChildIndex(this.m_LblTrialHValue, 0);
            this.Controls.SetChildIndex(this.m_LblTrialChromaValue, 0);
            this.Controls.SetChildIndex(this.m_LblTrial, 0);
            this.Controls.SetChildIndex(this.m_TboxColorSwatch, 0);
            this.Controls.SetChildIndex(this._xrgraLogoTrial, 0);
            this.Controls.SetChildIndex(this.m_CbxAutoScale, 0);
            this.Controls.SetChildIndex(this._lblDotGainTints, 0);
            this.Controls.SetChildIndex(this._trialMeasurementCondition, 0);
            this.Controls.SetChildIndex(this.zebraPanelSmall2, 0);
            this.Controls.SetChildIndex(this.zebraPanelSmall1, 0);
            this.Controls.SetChildIndex(this.m_LblTrailV, 0);
            this.Controls.SetChildIndex(this.m_LblTrailC, 0);
            this.Controls.SetChildIndex(this.m_LblTrailM, 0);
            this.Controls.SetChildIndex(this.m_LblTrailY, 0);
            this.Controls.SetChildIndex(this.m_LblTrialVValue, 0);
            this.Controls.SetChildIndex(this.m_LblTrialCValue, 0);
            this.Controls.SetChildIndex(this.m_LblTrialMValue, 0);
            this.Controls.SetChildIndex(this.m_LblTrialYValue, 0);
            this.Controls.SetChildIndex(this.scalablePanel2, 0);
            this.Controls.SetChildIndex(this.scalablePanel1, 0);
            this.Controls.SetChildIndex(this.zebraPanelSmall6, 0);
            this.Controls.SetChildIndex(this.zebraPanelSmall5, 0);
            this.Controls.SetChildIndex(this.m_LblStandardL, 0);
            this.Controls.SetChildIndex(this.m_LblStandardA, 0);
            this.Controls.SetChildIndex(this.m_LblStandardB, 0);
            this.Controls.SetChildIndex(this.m_LblStandardChroma, 0);
            this.Controls.SetChildIndex(this.m_LblStandardH, 0);
            this.Controls.SetChildIndex(this.m_LblStandardLValue, 0);
            this.Controls.SetChildIndex(this.m_LblStandardAValue, 0);
            this.Controls.SetChildIndex(this.m_LblStandardBValue, 0);
            this.Controls.SetChildIndex(this.m_LblStandardHValue, 0);
            this.Controls.SetChildIndex(this.m_LblStandardChromaValue, 0);
            this.Controls.SetChildIndex(this.m_LblStandard, 0);
            this.Controls.SetChildIndex(this._xrgaLogoStandard, 0);
            this.Controls.SetChildIndex(this._standardMeasurementCondition, 0);
            this.Controls.SetChildIndex(this.zebraPanelSmall4, 0);
            this.Controls.SetChildIndex(this.zebraPanelSmall3, 0);
            this.Controls.SetChildIndex(this.m_LblStandardV, 0);
            this.Controls.SetChildIndex(this.m_LblStandardC, 0);
            this.Controls.SetChildIndex(this.m_LblStandardM, 0);
            this.Controls.SetChildIndex(this.m_LblStandardY, 0);
            this.Controls.SetChildIndex(this.m_LblStandardVValue, 0);
            this.Controls.SetChildIndex(this.m_LblStandardCValue, 0);
            this.Controls.SetChildIndex(this.m_LblStandardMValue, 0);
            this.Controls.SetChildIndex(this.m_LblStandardYValue, 0);
            this.Controls.SetChildIndex(this.m_LblStandardDE, 0);
            this.Controls.SetChildIndex(this.m_LblStandardDEValue, 0);
            this.Controls.SetChildIndex(this._trialDensMC, 0);
            this.Controls.SetChildIndex(this._stdDensMC, 0);
            this.Controls.SetChildIndex(this.m_TboxColorSwatchStandard, 0);
            ((System.ComponentModel.ISupportInitialize)(this._xrgraLogoTrial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._xrgaLogoStandard)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
