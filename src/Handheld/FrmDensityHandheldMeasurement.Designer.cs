namespace Handheld
{
    partial class FrmDensityHandheldMeasurement
    {
        private System.ComponentModel.IContainer components;
        private AlraLio.UI.Scalable.Control.ScalableTextBox m_TboxColorSwatch;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrialYValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrialCValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrialMValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrialVValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrialY;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrialM;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrialC;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrailV;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblTrial;
        private AlraLio.UI.Scalable.Control.ScalableTextBox m_TboxColorSwatchStandard;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardYValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardMValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardCValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardVValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardY;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardM;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardC;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandardV;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_LblStandard;
        private AlraLio.UI.XRGALogoSmall _xrgaLogoStandard;
        private AlraLio.UI.XRGALogoSmall _xrgaLogoTrial;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction m_BtnClearStandard;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction m_BtnSetStandard;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction m_BtnAutoStandard;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction m_btnPrintHandheld;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDensityHandheldMeasurement));
            this.m_TboxColorSwatch = new AlraLio.UI.Scalable.Control.ScalableTextBox();
            this.m_LblTrialYValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrialCValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrialMValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrialVValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrialY = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrialM = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrialC = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrailV = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblTrial = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_TboxColorSwatchStandard = new AlraLio.UI.Scalable.Control.ScalableTextBox();
            this.m_LblStandardYValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardMValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardCValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardVValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardY = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardM = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardC = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandardV = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_LblStandard = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._xrgaLogoStandard = new AlraLio.UI.XRGALogoSmall();
            this._xrgaLogoTrial = new AlraLio.UI.XRGALogoSmall();
            this.m_BtnClearStandard = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            this.m_BtnSetStandard = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            this.m_BtnAutoStandard = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            this.m_btnPrintHandheld = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            ((System.ComponentModel.ISupportInitialize)(this._xrgaLogoStandard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._xrgaLogoTrial)).BeginInit();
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
            this.m_TboxColorSwatch.AlraLioFontSize = AlraLio.UI.EFontSize.Default;
            this.m_TboxColorSwatch.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // m_LblTrialYValue
            // 
            resources.ApplyResources(this.m_LblTrialYValue, "m_LblTrialYValue");
            this.m_LblTrialYValue.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_LblTrialYValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrialYValue.CausesValidation = false;
            this.m_LblTrialYValue.ForeColor = System.Drawing.Color.Black;
            this.m_LblTrialYValue.Name = "m_LblTrialYValue";
            this.m_LblTrialYValue.PaintBorder = false;
            this.m_LblTrialYValue.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_LblTrialYValue.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // m_LblTrialCValue
            // 
            resources.ApplyResources(this.m_LblTrialCValue, "m_LblTrialCValue");
            this.m_LblTrialCValue.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_LblTrialCValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrialCValue.CausesValidation = false;
            this.m_LblTrialCValue.ForeColor = System.Drawing.Color.Black;
            this.m_LblTrialCValue.Name = "m_LblTrialCValue";
            this.m_LblTrialCValue.PaintBorder = false;
            this.m_LblTrialCValue.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_LblTrialCValue.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // m_LblTrialMValue
            // 
            resources.ApplyResources(this.m_LblTrialMValue, "m_LblTrialMValue");
            this.m_LblTrialMValue.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_LblTrialMValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrialMValue.CausesValidation = false;
            this.m_LblTrialMValue.ForeColor = System.Drawing.Color.Black;
            this.m_LblTrialMValue.Name = "m_LblTrialMValue";
            this.m_LblTrialMValue.PaintBorder = false;
            this.m_LblTrialMValue.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_LblTrialMValue.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // m_LblTrialVValue
            // 
            resources.ApplyResources(this.m_LblTrialVValue, "m_LblTrialVValue");
            this.m_LblTrialVValue.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_LblTrialVValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrialVValue.CausesValidation = false;
            this.m_LblTrialVValue.ForeColor = System.Drawing.Color.Black;
            this.m_LblTrialVValue.Name = "m_LblTrialVValue";
            this.m_LblTrialVValue.PaintBorder = false;
            this.m_LblTrialVValue.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_LblTrialVValue.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // m_LblTrialY
            // 
            resources.ApplyResources(this.m_LblTrialY, "m_LblTrialY");
            this.m_LblTrialY.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_LblTrialY.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrialY.CausesValidation = false;
            this.m_LblTrialY.ForeColor = System.Drawing.Color.Black;
            this.m_LblTrialY.Name = "m_LblTrialY";
            this.m_LblTrialY.PaintBorder = false;
            this.m_LblTrialY.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_LblTrialY.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // m_LblTrialM
            // 
            resources.ApplyResources(this.m_LblTrialM, "m_LblTrialM");
            this.m_LblTrialM.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_LblTrialM.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrialM.CausesValidation = false;
            this.m_LblTrialM.ForeColor = System.Drawing.Color.Black;
            this.m_LblTrialM.Name = "m_LblTrialM";
            this.m_LblTrialM.PaintBorder = false;
            this.m_LblTrialM.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_LblTrialM.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // m_LblTrialC
            // 
            resources.ApplyResources(this.m_LblTrialC, "m_LblTrialC");
            this.m_LblTrialC.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_LblTrialC.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrialC.CausesValidation = false;
            this.m_LblTrialC.ForeColor = System.Drawing.Color.Black;
            this.m_LblTrialC.Name = "m_LblTrialC";
            this.m_LblTrialC.PaintBorder = false;
            this.m_LblTrialC.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_LblTrialC.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // m_LblTrailV
            // 
            resources.ApplyResources(this.m_LblTrailV, "m_LblTrailV");
            this.m_LblTrailV.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_LblTrailV.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrailV.CausesValidation = false;
            this.m_LblTrailV.ForeColor = System.Drawing.Color.Black;
            this.m_LblTrailV.Name = "m_LblTrailV";
            this.m_LblTrailV.PaintBorder = false;
            this.m_LblTrailV.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_LblTrailV.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // m_LblTrial
            // 
            resources.ApplyResources(this.m_LblTrial, "m_LblTrial");
            this.m_LblTrial.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_LblTrial.BorderColor = System.Drawing.Color.Red;
            this.m_LblTrial.CausesValidation = false;
            this.m_LblTrial.ForeColor = System.Drawing.Color.Black;
            this.m_LblTrial.Name = "m_LblTrial";
            this.m_LblTrial.PaintBorder = false;
            this.m_LblTrial.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_LblTrial.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // m_TboxColorSwatchStandard
            // 
            this.m_TboxColorSwatchStandard.AcceptsReturn = true;
            resources.ApplyResources(this.m_TboxColorSwatchStandard, "m_TboxColorSwatchStandard");
            this.m_TboxColorSwatchStandard.BackColor = System.Drawing.Color.OliveDrab;
            this.m_TboxColorSwatchStandard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TboxColorSwatchStandard.IgnoreClick = false;
            this.m_TboxColorSwatchStandard.Name = "m_TboxColorSwatchStandard";
            this.m_TboxColorSwatchStandard.AlraLioFontSize = AlraLio.UI.EFontSize.Default;
            this.m_TboxColorSwatchStandard.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // m_LblStandardYValue
            // 
            resources.ApplyResources(this.m_LblStandardYValue, "m_LblStandardYValue");
            this.m_LblStandardYValue.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_LblStandardYValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardYValue.CausesValidation = false;
            this.m_LblStandardYValue.ForeColor = System.Drawing.Color.Black;
            this.m_LblStandardYValue.Name = "m_LblStandardYValue";
            this.m_LblStandardYValue.PaintBorder = false;
            this.m_LblStandardYValue.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_LblStandardYValue.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // m_LblStandardMValue
            // 
            resources.ApplyResources(this.m_LblStandardMValue, "m_LblStandardMValue");
            this.m_LblStandardMValue.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_LblStandardMValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardMValue.CausesValidation = false;
            this.m_LblStandardMValue.ForeColor = System.Drawing.Color.Black;
            this.m_LblStandardMValue.Name = "m_LblStandardMValue";
            this.m_LblStandardMValue.PaintBorder = false;
            this.m_LblStandardMValue.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_LblStandardMValue.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // m_LblStandardCValue
            // 
            resources.ApplyResources(this.m_LblStandardCValue, "m_LblStandardCValue");
            this.m_LblStandardCValue.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_LblStandardCValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardCValue.CausesValidation = false;
            this.m_LblStandardCValue.ForeColor = System.Drawing.Color.Black;
            this.m_LblStandardCValue.Name = "m_LblStandardCValue";
            this.m_LblStandardCValue.PaintBorder = false;
            this.m_LblStandardCValue.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_LblStandardCValue.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // m_LblStandardVValue
            // 
            resources.ApplyResources(this.m_LblStandardVValue, "m_LblStandardVValue");
            this.m_LblStandardVValue.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_LblStandardVValue.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardVValue.CausesValidation = false;
            this.m_LblStandardVValue.ForeColor = System.Drawing.Color.Black;
            this.m_LblStandardVValue.Name = "m_LblStandardVValue";
            this.m_LblStandardVValue.PaintBorder = false;
            this.m_LblStandardVValue.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_LblStandardVValue.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // m_LblStandardY
            // 
            resources.ApplyResources(this.m_LblStandardY, "m_LblStandardY");
            this.m_LblStandardY.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_LblStandardY.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardY.CausesValidation = false;
            this.m_LblStandardY.ForeColor = System.Drawing.Color.Black;
            this.m_LblStandardY.Name = "m_LblStandardY";
            this.m_LblStandardY.PaintBorder = false;
            this.m_LblStandardY.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_LblStandardY.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // m_LblStandardM
            // 
            resources.ApplyResources(this.m_LblStandardM, "m_LblStandardM");
            this.m_LblStandardM.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_LblStandardM.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardM.CausesValidation = false;
            this.m_LblStandardM.ForeColor = System.Drawing.Color.Black;
            this.m_LblStandardM.Name = "m_LblStandardM";
            this.m_LblStandardM.PaintBorder = false;
            this.m_LblStandardM.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_LblStandardM.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // m_LblStandardC
            // 
            resources.ApplyResources(this.m_LblStandardC, "m_LblStandardC");
            this.m_LblStandardC.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_LblStandardC.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardC.CausesValidation = false;
            this.m_LblStandardC.ForeColor = System.Drawing.Color.Black;
            this.m_LblStandardC.Name = "m_LblStandardC";
            this.m_LblStandardC.PaintBorder = false;
            this.m_LblStandardC.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_LblStandardC.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // m_LblStandardV
            // 
            resources.ApplyResources(this.m_LblStandardV, "m_LblStandardV");
            this.m_LblStandardV.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_LblStandardV.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandardV.CausesValidation = false;
            this.m_LblStandardV.ForeColor = System.Drawing.Color.Black;
            this.m_LblStandardV.Name = "m_LblStandardV";
            this.m_LblStandardV.PaintBorder = false;
            this.m_LblStandardV.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_LblStandardV.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // m_LblStandard
            // 
            resources.ApplyResources(this.m_LblStandard, "m_LblStandard");
            this.m_LblStandard.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_LblStandard.BorderColor = System.Drawing.Color.Red;
            this.m_LblStandard.CausesValidation = false;
            this.m_LblStandard.ForeColor = System.Drawing.Color.Black;
            this.m_LblStandard.Name = "m_LblStandard";
            this.m_LblStandard.PaintBorder = false;
            this.m_LblStandard.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_LblStandard.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // _xrgaLogoStandard
            // 
            resources.ApplyResources(this._xrgaLogoStandard, "_xrgaLogoStandard");
            this._xrgaLogoStandard.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._xrgaLogoStandard.Name = "_xrgaLogoStandard";
            this._xrgaLogoStandard.TabStop = false;
            this._xrgaLogoStandard.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            // 
            // _xrgaLogoTrial
            // 
            resources.ApplyResources(this._xrgaLogoTrial, "_xrgaLogoTrial");
            this._xrgaLogoTrial.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._xrgaLogoTrial.Name = "_xrgaLogoTrial";
            this._xrgaLogoTrial.TabStop = false;
            this._xrgaLogoTrial.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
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
            this.m_BtnClearStandard.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_BtnClearStandard.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_BtnClearStandard.AlraLioFontType = AlraLio.UI.EFontType.Default;
            this.m_BtnClearStandard.Click += new System.EventHandler(this.m_BtnClearStandard_Click);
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
            this.m_BtnSetStandard.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_BtnSetStandard.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_BtnSetStandard.AlraLioFontType = AlraLio.UI.EFontType.Default;
            this.m_BtnSetStandard.Click += new System.EventHandler(this.m_BtnSetStandard_Click);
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
            this.m_BtnAutoStandard.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_BtnAutoStandard.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_BtnAutoStandard.AlraLioFontType = AlraLio.UI.EFontType.Default;
            this.m_BtnAutoStandard.Click += new System.EventHandler(this.m_BtnAutoStandard_Click);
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
            this.m_btnPrintHandheld.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnPrintHandheld.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_btnPrintHandheld.AlraLioFontType = AlraLio.UI.EFontType.Default;
            this.m_btnPrintHandheld.Click += new System.EventHandler(this.m_btnPrintHandheld_Click);
            // 
            // FrmDensityHandheldMeasurement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CenterPanelVisible = true;
            resources.ApplyResources(this, "$this");
            this.CloseVisible = true;
            this.ControlBox = false;
            this.Controls.Add(this.m_btnPrintHandheld);
            this.Controls.Add(this.m_BtnClearStandard);
            this.Controls.Add(this.m_BtnSetStandard);
            this.Controls.Add(this.m_BtnAutoStandard);
            this.Controls.Add(this._xrgaLogoTrial);
            this.Controls.Add(this._xrgaLogoStandard);
            this.Controls.Add(this.m_TboxColorSwatchStandard);
            this.Controls.Add(this.m_LblStandardYValue);
            this.Controls.Add(this.m_LblStandardMValue);
            this.Controls.Add(this.m_LblStandardCValue);
            this.Controls.Add(this.m_LblStandardVValue);
            this.Controls.Add(this.m_LblStandardY);
            this.Controls.Add(this.m_LblStandardM);
            this.Controls.Add(this.m_LblStandardC);
            this.Controls.Add(this.m_LblStandardV);
            this.Controls.Add(this.m_LblStandard);
            this.Controls.Add(this.m_TboxColorSwatch);
            this.Controls.Add(this.m_LblTrialYValue);
            this.Controls.Add(this.m_LblTrialCValue);
            this.Controls.Add(this.m_LblTrialMValue);
            this.Controls.Add(this.m_LblTrialVValue);
            this.Controls.Add(this.m_LblTrialY);
            this.Controls.Add(this.m_LblTrialM);
            this.Controls.Add(this.m_LblTrialC);
            this.Controls.Add(this.m_LblTrailV);
            this.Controls.Add(this.m_LblTrial);
            this.HelpButton = true;
            this.Name = "FrmDensityHandheldMeasurement";
            this.Controls.SetChildIndex(this.m_LblTrial, 0);
            this.Controls.SetChildIndex(this.m_LblTrailV, 0);
            this.Controls.SetChildIndex(this.m_LblTrialC, 0);
            this.Controls.SetChildIndex(this.m_LblTrialM, 0);
            this.Controls.SetChildIndex(this.m_LblTrialY, 0);
            this.Controls.SetChildIndex(this.m_LblTrialVValue, 0);
            this.Controls.SetChildIndex(this.m_LblTrialMValue, 0);
            this.Controls.SetChildIndex(this.m_LblTrialCValue, 0);
            this.Controls.SetChildIndex(this.m_LblTrialYValue, 0);
            this.Controls.SetChildIndex(this.m_TboxColorSwatch, 0);
            this.Controls.SetChildIndex(this.m_LblStandard, 0);
            this.Controls.SetChildIndex(this.m_LblStandardV, 0);
            this.Controls.SetChildIndex(this.m_LblStandardC, 0);
            this.Controls.SetChildIndex(this.m_LblStandardM, 0);
            this.Controls.SetChildIndex(this.m_LblStandardY, 0);
            this.Controls.SetChildIndex(this.m_LblStandardVValue, 0);
            this.Controls.SetChildIndex(this.m_LblStandardCValue, 0);
            this.Controls.SetChildIndex(this.m_LblStandardMValue, 0);
            this.Controls.SetChildIndex(this.m_LblStandardYValue, 0);
            this.Controls.SetChildIndex(this.m_TboxColorSwatchStandard, 0);
            this.Controls.SetChildIndex(this._xrgaLogoStandard, 0);
            this.Controls.SetChildIndex(this._xrgaLogoTrial, 0);
            this.Controls.SetChildIndex(this.m_BtnAutoStandard, 0);
            this.Controls.SetChildIndex(this.m_BtnSetStandard, 0);
            this.Controls.SetChildIndex(this.m_BtnClearStandard, 0);
            this.Controls.SetChildIndex(this.m_btnPrintHandheld, 0);
            ((System.ComponentModel.ISupportInitialize)(this._xrgaLogoStandard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._xrgaLogoTrial)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
