using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;

namespace ATSII.UI
{
	partial class PnlToolBarJobInfo
	{
		private ScalableLabel m_lbl1;
		private ScalableLabel m_lbl2;
		private ScalableLabel m_lblIllumObs;
		private ScalableLabel m_lblDensityStatus;
		private ScalablePictureBox m_pctrbxMinusPaper;
		private ScalablePictureBox m_pctrbxPolarizedState;
		private ScalablePictureBox m_pctrbxG7Job;
		private ScalablePictureBox m_pctrbxIsoJob;
		private ScalablePictureBox m_pctrbxPerfectingTop;
		private ScalablePictureBox m_pctrbxPerfectingBottom;
		private XRGALogoSmall _xrgaLogoSmall;
		private ScalableLabel m_lblPolarization;
		private ScalablePictureBox m_substrateComp;
		private ScalableLabel _lblColorMeasCond;
		private ScalablePictureBox _plLogo;
		private ScalablePictureBox _npLogo;
		private ScalableLabel m_lblJobInfo;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PnlToolBarJobInfo));
			this.m_lblJobInfo = new ScalableLabel();
			this.m_lbl1 = new ScalableLabel();
			this.m_lbl2 = new ScalableLabel();
			this.m_lblIllumObs = new ScalableLabel();
			this.m_lblDensityStatus = new ScalableLabel();
			this.m_pctrbxMinusPaper = new ScalablePictureBox();
			this.m_pctrbxPolarizedState = new ScalablePictureBox();
			this.m_pctrbxG7Job = new ScalablePictureBox();
			this.m_pctrbxIsoJob = new ScalablePictureBox();
			this.m_pctrbxPerfectingTop = new ScalablePictureBox();
			this.m_pctrbxPerfectingBottom = new ScalablePictureBox();
			this._xrgaLogoSmall = new XRGALogoSmall();
			this.m_lblPolarization = new ScalableLabel();
			this.m_substrateComp = new ScalablePictureBox();
			this._lblColorMeasCond = new ScalableLabel();
			this._plLogo = new ScalablePictureBox();
			this._npLogo = new ScalablePictureBox();
			((ISupportInitialize)(this.m_pctrbxMinusPaper)).BeginInit();
			((ISupportInitialize)(this.m_pctrbxPolarizedState)).BeginInit();
			((ISupportInitialize)(this.m_pctrbxG7Job)).BeginInit();
			((ISupportInitialize)(this.m_pctrbxIsoJob)).BeginInit();
			((ISupportInitialize)(this.m_pctrbxPerfectingTop)).BeginInit();
			((ISupportInitialize)(this.m_pctrbxPerfectingBottom)).BeginInit();
			((ISupportInitialize)(this._xrgaLogoSmall)).BeginInit();
			((ISupportInitialize)(this.m_substrateComp)).BeginInit();
			((ISupportInitialize)(this._plLogo)).BeginInit();
			((ISupportInitialize)(this._npLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// m_lblJobInfo
			// 
			resources.ApplyResources(this.m_lblJobInfo, "m_lblJobInfo");
			this.m_lblJobInfo.BackColor = Color.Transparent;
			this.m_lblJobInfo.BorderColor = Color.Red;
			this.m_lblJobInfo.CausesValidation = false;
			this.m_lblJobInfo.ForeColor = Color.White;
			this.m_lblJobInfo.Name = "m_lblJobInfo";
			this.m_lblJobInfo.PaintBorder = false;
			this.m_lblJobInfo.AlraLioFontSize = EFontSize.Large;
			this.m_lblJobInfo.AlraLioFontType = EFontType.Regular;
			this.m_lblJobInfo.Click += new EventHandler(this.OnJobInfoClicked);
			// 
			// m_lbl1
			// 
			resources.ApplyResources(this.m_lbl1, "m_lbl1");
			this.m_lbl1.BackColor = Color.Transparent;
			this.m_lbl1.BorderColor = Color.Red;
			this.m_lbl1.CausesValidation = false;
			this.m_lbl1.ForeColor = Color.White;
			this.m_lbl1.Name = "m_lbl1";
			this.m_lbl1.PaintBorder = false;
			this.m_lbl1.AlraLioFontSize = EFontSize.Medium;
			this.m_lbl1.AlraLioFontType = EFontType.Regular;
			this.m_lbl1.Click += new EventHandler(this.OnJobInfoClicked);
			// 
			// m_lbl2
			// 
			resources.ApplyResources(this.m_lbl2, "m_lbl2");
			this.m_lbl2.BackColor = Color.Transparent;
			this.m_lbl2.BorderColor = Color.Red;
			this.m_lbl2.CausesValidation = false;
			this.m_lbl2.ForeColor = Color.White;
			this.m_lbl2.Name = "m_lbl2";
			this.m_lbl2.PaintBorder = false;
			this.m_lbl2.AlraLioFontSize = EFontSize.Medium;
			this.m_lbl2.AlraLioFontType = EFontType.Regular;
			this.m_lbl2.Click += new EventHandler(this.OnJobInfoClicked);
			// 
			// m_lblIllumObs
			// 
			resources.ApplyResources(this.m_lblIllumObs, "m_lblIllumObs");
			this.m_lblIllumObs.BackColor = Color.Transparent;
			this.m_lblIllumObs.BorderColor = Color.Red;
			this.m_lblIllumObs.CausesValidation = false;
			this.m_lblIllumObs.ForeColor = Color.White;
			this.m_lblIllumObs.Name = "m_lblIllumObs";
			this.m_lblIllumObs.PaintBorder = false;
			this.m_lblIllumObs.AlraLioFontSize = EFontSize.Small;
			this.m_lblIllumObs.AlraLioFontType = EFontType.Regular;
			this.m_lblIllumObs.Click += new EventHandler(this.OnJobInfoClicked);
			// 
			// m_lblDensityStatus
			// 
			resources.ApplyResources(this.m_lblDensityStatus, "m_lblDensityStatus");
			this.m_lblDensityStatus.BackColor = Color.Transparent;
			this.m_lblDensityStatus.BorderColor = Color.Red;
			this.m_lblDensityStatus.CausesValidation = false;
			this.m_lblDensityStatus.ForeColor = Color.White;
			this.m_lblDensityStatus.Name = "m_lblDensityStatus";
			this.m_lblDensityStatus.PaintBorder = false;
			this.m_lblDensityStatus.AlraLioFontSize = EFontSize.Small;
			this.m_lblDensityStatus.AlraLioFontType = EFontType.Regular;
			this.m_lblDensityStatus.Click += new EventHandler(this.OnJobInfoClicked);
			// 
			// m_pctrbxMinusPaper
			// 
			resources.ApplyResources(this.m_pctrbxMinusPaper, "m_pctrbxMinusPaper");
			this.m_pctrbxMinusPaper.Name = "m_pctrbxMinusPaper";
			this.m_pctrbxMinusPaper.TabStop = false;
			this.m_pctrbxMinusPaper.TransparentColor = Color.FromArgb(255, 0, 0);
			this.m_pctrbxMinusPaper.Click += new EventHandler(this.OnJobInfoClicked);
			// 
			// m_pctrbxPolarizedState
			// 
			resources.ApplyResources(this.m_pctrbxPolarizedState, "m_pctrbxPolarizedState");
			this.m_pctrbxPolarizedState.Name = "m_pctrbxPolarizedState";
			this.m_pctrbxPolarizedState.TabStop = false;
			this.m_pctrbxPolarizedState.TransparentColor = Color.FromArgb(255, 0, 0);
			this.m_pctrbxPolarizedState.Click += new EventHandler(this.OnJobInfoClicked);
			// 
			// m_pctrbxG7Job
			// 
			resources.ApplyResources(this.m_pctrbxG7Job, "m_pctrbxG7Job");
			this.m_pctrbxG7Job.Name = "m_pctrbxG7Job";
			this.m_pctrbxG7Job.TabStop = false;
			this.m_pctrbxG7Job.TransparentColor = Color.FromArgb(255, 0, 0);
			this.m_pctrbxG7Job.Click += new EventHandler(this.OnJobInfoClicked);
			// 
			// m_pctrbxIsoJob
			// 
			resources.ApplyResources(this.m_pctrbxIsoJob, "m_pctrbxIsoJob");
			this.m_pctrbxIsoJob.Name = "m_pctrbxIsoJob";
			this.m_pctrbxIsoJob.TabStop = false;
			this.m_pctrbxIsoJob.TransparentColor = Color.FromArgb(255, 0, 0);
			this.m_pctrbxIsoJob.Click += new EventHandler(this.OnJobInfoClicked);
			// 
			// m_pctrbxPerfectingTop
			// 
			resources.ApplyResources(this.m_pctrbxPerfectingTop, "m_pctrbxPerfectingTop");
			this.m_pctrbxPerfectingTop.Name = "m_pctrbxPerfectingTop";
			this.m_pctrbxPerfectingTop.TabStop = false;
			this.m_pctrbxPerfectingTop.TransparentColor = Color.FromArgb(255, 0, 0);
			this.m_pctrbxPerfectingTop.Click += new EventHandler(this.OnJobInfoClicked);
			// 
			// m_pctrbxPerfectingBottom
			// 
			resources.ApplyResources(this.m_pctrbxPerfectingBottom, "m_pctrbxPerfectingBottom");
			this.m_pctrbxPerfectingBottom.Name = "m_pctrbxPerfectingBottom";
			this.m_pctrbxPerfectingBottom.TabStop = false;
			this.m_pctrbxPerfectingBottom.TransparentColor = Color.FromArgb(255, 0, 0);
			this.m_pctrbxPerfectingBottom.Click += new EventHandler(this.OnJobInfoClicked);
			// 
			// _xrgaLogoSmall
			// 
			resources.ApplyResources(this._xrgaLogoSmall, "_xrgaLogoSmall");
			this._xrgaLogoSmall.BackColor = Color.Transparent;
			this._xrgaLogoSmall.Name = "_xrgaLogoSmall";
			this._xrgaLogoSmall.TabStop = false;
			this._xrgaLogoSmall.TransparentColor = Color.FromArgb(255, 0, 0);
			// 
			// m_lblPolarization
			// 
			resources.ApplyResources(this.m_lblPolarization, "m_lblPolarization");
			this.m_lblPolarization.BackColor = Color.Transparent;
			this.m_lblPolarization.BorderColor = Color.Red;
			this.m_lblPolarization.CausesValidation = false;
			this.m_lblPolarization.ForeColor = Color.White;
			this.m_lblPolarization.Name = "m_lblPolarization";
			this.m_lblPolarization.PaintBorder = false;
			this.m_lblPolarization.AlraLioFontSize = EFontSize.ExtraSmall;
			this.m_lblPolarization.AlraLioFontType = EFontType.Regular;
			// 
			// m_substrateComp
			// 
			resources.ApplyResources(this.m_substrateComp, "m_substrateComp");
			this.m_substrateComp.Name = "m_substrateComp";
			this.m_substrateComp.TabStop = false;
			this.m_substrateComp.TransparentColor = Color.FromArgb(255, 0, 0);
			// 
			// _lblColorMeasCond
			// 
			resources.ApplyResources(this._lblColorMeasCond, "_lblColorMeasCond");
			this._lblColorMeasCond.BackColor = Color.Transparent;
			this._lblColorMeasCond.BorderColor = Color.Red;
			this._lblColorMeasCond.CausesValidation = false;
			this._lblColorMeasCond.ForeColor = Color.White;
			this._lblColorMeasCond.Name = "_lblColorMeasCond";
			this._lblColorMeasCond.PaintBorder = false;
			this._lblColorMeasCond.AlraLioFontSize = EFontSize.ExtraSmall;
			this._lblColorMeasCond.AlraLioFontType = EFontType.Regular;
			// 
			// _plLogo
			// 
			resources.ApplyResources(this._plLogo, "_plLogo");
			this._plLogo.BackColor = Color.White;
			this._plLogo.Name = "_plLogo";
			this._plLogo.TabStop = false;
			this._plLogo.TransparentColor = Color.White;
			// 
			// _npLogo
			// 
			resources.ApplyResources(this._npLogo, "_npLogo");
			this._npLogo.BackColor = Color.Transparent;
			this._npLogo.Name = "_npLogo";
			this._npLogo.TabStop = false;
			this._npLogo.TransparentColor = Color.Red;
			// 
			// PnlToolBarJobInfo
			// 
			resources.ApplyResources(this, "$this");
			this.BackGroundImageSelected = ((Image)(resources.GetObject("$this.BackGroundImageSelected")));
			this.BackGroundImageUnSelected = ((Image)(resources.GetObject("$this.BackGroundImageUnSelected")));
			this.Controls.Add(this._plLogo);
			this.Controls.Add(this._npLogo);
			this.Controls.Add(this._lblColorMeasCond);
			this.Controls.Add(this.m_substrateComp);
			this.Controls.Add(this.m_lblPolarization);
			this.Controls.Add(this._xrgaLogoSmall);
			this.Controls.Add(this.m_pctrbxPerfectingBottom);
			this.Controls.Add(this.m_pctrbxPerfectingTop);
			this.Controls.Add(this.m_pctrbxPolarizedState);
			this.Controls.Add(this.m_pctrbxMinusPaper);
			this.Controls.Add(this.m_lbl2);
			this.Controls.Add(this.m_lbl1);
			this.Controls.Add(this.m_lblJobInfo);
			this.Controls.Add(this.m_lblIllumObs);
			this.Controls.Add(this.m_lblDensityStatus);
			this.Controls.Add(this.m_pctrbxG7Job);
			this.Controls.Add(this.m_pctrbxIsoJob);
			this.Name = "PnlToolBarJobInfo";
			((ISupportInitialize)(this.m_pctrbxMinusPaper)).EndInit();
			((ISupportInitialize)(this.m_pctrbxPolarizedState)).EndInit();
			((ISupportInitialize)(this.m_pctrbxG7Job)).EndInit();
			((ISupportInitialize)(this.m_pctrbxIsoJob)).EndInit();
			((ISupportInitialize)(this.m_pctrbxPerfectingTop)).EndInit();
			((ISupportInitialize)(this.m_pctrbxPerfectingBottom)).EndInit();
			((ISupportInitialize)(this._xrgaLogoSmall)).EndInit();
			((ISupportInitialize)(this.m_substrateComp)).EndInit();
			((ISupportInitialize)(this._plLogo)).EndInit();
			((ISupportInitialize)(this._npLogo)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
