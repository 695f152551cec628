/*
 * A top-toolbar panel that shows the current job's name, project, illuminant/observer, density
 * status and measurement conditions, plus a set of status icons and logos. A caller drives it
 * through the interface properties. Each setter passes its control update to
 * SynchronizedInvokeHelper.ExecuteOnCreateThread so that it runs on the thread that created the
 * panel, which lets callers set values from other threads. Clear resets everything to blank and
 * hidden. Clicks on the panel and on every child except the two logo boxes go to OnClick, which
 * raises JobInfoClicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using AlraLio.Localization;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;

namespace ATSII.View.TopToolbarTools
{
    public class PnlJobSetupJobInfo : ScalablePanel, TopToolBar.UI.ITopBarJobInfoPanelView
    {
        /// <summary>
        /// InitializeComponent must run first, because the two NetProfiler images captured below
        /// are whatever the resources loaded into _npLogo's Image and BackgroundImage.
        /// </summary>
        public PnlJobSetupJobInfo() : base()
        {
            InitializeComponent();

            // Save this so we can restore it later
            _npNormalImage = _npLogo.Image;
            // The NetProfilerLogoVisible setter later swaps _npLogo.Image between these two
            // captured references, so BackgroundImage serves only as storage for the expired
            // image.
            _npExpiredImage = _npLogo.BackgroundImage;
            _NetProfilerExpired = false;

            // For Asian-character cultures, six labels get the larger 14x14 font. _lblIllumObs is
            // also moved to (115, 78), which overrides the location the resources gave it.
            if (CultureManager.IsCurrentCultureAsianCharacters())
            {
                //Otherwise, all Japanese characters will be squeezed together
                _lblJobName.AlraLioFontSize = EFontSize.eFont14x14;
                _lblProjectTemplate.AlraLioFontSize = EFontSize.eFont14x14;
                _lblDensityStatus.AlraLioFontSize = EFontSize.eFont14x14;
                _lblIllumObs.AlraLioFontSize = EFontSize.eFont14x14;
                _lblColorMeasCond.AlraLioFontSize = EFontSize.eFont14x14;
                _lblDensMeasCond.AlraLioFontSize = EFontSize.eFont14x14;

                _lblIllumObs.Location = new System.Drawing.Point(115, 78);
            }
        }

        /// <summary>
        /// All resets run inside one marshaled call, and the nested setters marshal again. The
        /// order matters: setting both conditions to Unknown writes Unknown's description into the
        /// two condition labels and updates the polarized icon, so the last three lines must come
        /// after them to blank that text and hide the icon.
        /// </summary>
        public void Clear()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                JobName = "";
                ProjectName = "";
                UsingMinusPaper = false;
                JobColorMeasurementCondition = DeviceMeasurementCondition.Unknown;
                JobDensitoMeasurementCondition = DeviceMeasurementCondition.Unknown;
                G7IconVisible = false;
                IsoIconVisible = false;
                EIllumObs = "";
                EDensityStatus = "";
                PerfectingTopVisible = false;
                PerfectingBottomVisible = false;
                XRGALogoVisible = false;
                PantoneLiveLogoVisible = false;
                NetProfilerLogoVisible = false;
                SubstrateCompVisible = false;

                _lblDensMeasCond.Text = "";
                _lblColorMeasCond.Text = "";
                _pctrbxPolarizedState.Visible = false;
            });
        }

        #region ITopBarJobInfoPanelView Members
        /// <summary>
        /// The getter reads the label directly without marshaling. Only the setter goes through the
        /// create thread.
        /// </summary>
        public virtual string JobName
        {
            get { return _lblJobName.Text; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    _lblJobName.Text = value;
                });
            }
        }
        
        public virtual string ProjectName
        {
            get { return _lblProjectTemplate.Text; }
            set
            {
                
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    _lblProjectTemplate.Text = value;
                });
            }
        }

        /// <summary>
        /// Write-only. There is no getter, so callers cannot read back the illuminant/observer
        /// text.
        /// </summary>
        public virtual string EIllumObs
        {
            set
            {
                
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    _lblIllumObs.Text = value;
                });
            }
        }

        public virtual string EDensityStatus
        {
            set
            {

                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    _lblDensityStatus.Text = value;
                });
            }
        }

        public bool G7IconVisible
        {
            get { return _pctrbxG7Job.Visible; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    _pctrbxG7Job.Visible = value;
                });
            }
        }

        public bool IsoIconVisible
        {
            get { return m_pctrbxIsoJob.Visible; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_pctrbxIsoJob.Visible = value;
                });
            }
        }

        /// <summary>
        /// This writes to the same picture box as FrontIndicatorVisible, so whichever of the two is
        /// set last decides _pctrbxTop's visibility.
        /// </summary>
        public bool PerfectingTopVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    _pctrbxTop.Visible = value;
                });
            }
        }

        /// <summary>
        /// This shares _pctrbxBottom with BackIndicatorVisible, and the last write wins.
        /// </summary>
        public bool PerfectingBottomVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    _pctrbxBottom.Visible = value;
                });
            }
        }

        /// <summary>
        /// This is the readable counterpart of PerfectingTopVisible. Its getter reports
        /// _pctrbxTop's state whichever property set it.
        /// </summary>
        public bool FrontIndicatorVisible
        {
            get { return _pctrbxTop.Visible; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    _pctrbxTop.Visible = value;
                });
            }
        }

        public bool BackIndicatorVisible
        {
            get { return _pctrbxBottom.Visible; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    _pctrbxBottom.Visible = value;
                });
            }
        }

        public bool XRGALogoVisible
        {
            get
            {
                return _xrgaLogoSmall.Visible;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    _xrgaLogoSmall.Visible = value;
                });
            }
        }

        public bool PantoneLiveLogoVisible
        {
            get
            {
                return _plLogo.Visible;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    _plLogo.Visible = value;
                });
            }
        }

        public bool NetProfilerLogoVisible
        {
            get
            {
                return _npLogo.Visible;
            }
            // The image is chosen only when showing the logo, and the choice happens before
            // marshaling. For example, if NetProfilerExpired is true and the logo is then set
            // visible, the expired image appears. Setting NetProfilerExpired back to false has no
            // effect until the logo is set visible again, and hiding the logo leaves the image
            // unchanged.
            set {
                if (value)
                {
                    if (NetProfilerExpired)
                    {
                        _npLogo.Image = _npExpiredImage;
                    }
                    else
                    {
                        _npLogo.Image = _npNormalImage;
                    }
                }
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    _npLogo.Visible = value;
                });
            }
        }

        /// <summary>
        /// This is a plain flag with no UI effect of its own. Only the NetProfilerLogoVisible
        /// setter reads it, so it must be set before the logo is shown.
        /// </summary>
        public bool NetProfilerExpired
        {
            get
            {
                return _NetProfilerExpired;
            }
            set { _NetProfilerExpired = value; }
        }

        /// <summary>
        /// Gets or sets the substrate comparison icon.
        /// </summary>
        /// <value>The substrate comparison icon.</value>
        public bool SubstrateCompVisible
        {
            get
            {
                return _substrateComp.Visible;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    _substrateComp.Visible = value;
                });
            }
        }

        public virtual bool UsingMinusPaper
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    _pctrbxMinusPaper.Visible = value;
                });
            }
        }

        /// <summary>
        /// Only PolarizedDIN shows the polarized icon, and any other value, Unknown included, hides
        /// it. In every case the label shows the description that MeasurementConditionUtility
        /// returns for the value.
        /// </summary>
        public virtual DeviceMeasurementCondition JobDensitoMeasurementCondition
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    // Show polarized icon?
                    if (value == DeviceMeasurementCondition.PolarizedDIN)
                    {
                        _pctrbxPolarizedState.Visible = true;
                    }
                    else
                    {
                        _pctrbxPolarizedState.Visible = false;
                    }

                    // Show condition text
                    _lblDensMeasCond.Text = Handheld.MeasurementConditionUtility.GetDescription(value);
                });
            }
        }

        /// <summary>
        /// Unlike the densitometric condition, this updates only the label text and has no icon.
        /// </summary>
        public virtual DeviceMeasurementCondition JobColorMeasurementCondition
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => { _lblColorMeasCond.Text = Handheld.MeasurementConditionUtility.GetDescription(value); });
            }
        }



        #endregion

        #region Events
        /// <summary>
        /// Raised with no arguments, so handlers cannot tell which child control was clicked.
        /// </summary>
        public event Action JobInfoClicked;

        /// <summary>
        /// Shared click handler for the panel and its children. With no subscribers, a click does
        /// nothing.
        /// </summary>
        private void OnClick(object sender, System.EventArgs e)
        {
            if (JobInfoClicked != null)
            {
                JobInfoClicked();
            }
        }
        #endregion //Events

        #region Protected Methods

        /// <summary>
        /// components is never assigned in this class, so the null check protects that call. Child
        /// controls are disposed through the base class.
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
        #endregion //Protected Methods

        #region Component Designer generated code

        /// <summary>
        /// Each child's text, position, size and image come from ApplyResources under its own name.
        /// The visible result therefore depends on the resource file, and the explicit settings
        /// here cover colors, fonts and click wiring. BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout bracket the setup so that layout runs once at the end.
        /// _plLogo and _npLogo are the only children not wired to OnClick.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlJobSetupJobInfo));
            this._lblJobName = new ScalableLabel();
            this._lblHeader = new ScalableLabel();
            this._lblProjectTemplate = new ScalableLabel();
            this._lblDensityStatus = new ScalableLabel();
            this._xrgaLogoSmall = new XRGALogoSmall();
            this._substrateComp = new ScalablePictureBox();
            this._pctrbxG7Job = new ScalablePictureBox();
            this._pctrbxPolarizedState = new ScalablePictureBox();
            this._pctrbxMinusPaper = new ScalablePictureBox();
            this._lblIllumObs = new ScalableLabel();
            this._pctrbxTop = new ScalablePictureBox();
            this._pctrbxBottom = new ScalablePictureBox();
            this._lblColorMeasCond = new ScalableLabel();
            this._lblDensMeasCond = new ScalableLabel();
            this.m_pctrbxIsoJob = new ScalablePictureBox();
            this._plLogo = new ScalablePictureBox();
            this._npLogo = new ScalablePictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._xrgaLogoSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._substrateComp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxG7Job)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxPolarizedState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxMinusPaper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxIsoJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._plLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._npLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblJobName
            // 
            resources.ApplyResources(this._lblJobName, "_lblJobName");
            this._lblJobName.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this._lblJobName.BorderColor = System.Drawing.Color.Red;
            this._lblJobName.CausesValidation = false;
            this._lblJobName.Name = "_lblJobName";
            this._lblJobName.PaintBorder = false;
            this._lblJobName.AlraLioFontSize = EFontSize.eFont12x12;
            this._lblJobName.AlraLioFontStyle = EFontStyle.eBold;
            this._lblJobName.AlraLioFontType = EFontType.eArial;
            this._lblJobName.Click += new System.EventHandler(this.OnClick);
            // 
            // _lblHeader
            // 
            resources.ApplyResources(this._lblHeader, "_lblHeader");
            this._lblHeader.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this._lblHeader.BorderColor = System.Drawing.Color.Red;
            this._lblHeader.CausesValidation = false;
            this._lblHeader.Name = "_lblHeader";
            this._lblHeader.PaintBorder = false;
            this._lblHeader.AlraLioFontSize = EFontSize.eFont20x20;
            this._lblHeader.AlraLioFontType = EFontType.eArial;
            this._lblHeader.Click += new System.EventHandler(this.OnClick);
            // 
            // _lblProjectTemplate
            // 
            resources.ApplyResources(this._lblProjectTemplate, "_lblProjectTemplate");
            this._lblProjectTemplate.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this._lblProjectTemplate.BorderColor = System.Drawing.Color.Red;
            this._lblProjectTemplate.CausesValidation = false;
            this._lblProjectTemplate.Name = "_lblProjectTemplate";
            this._lblProjectTemplate.PaintBorder = false;
            this._lblProjectTemplate.AlraLioFontSize = EFontSize.eFont12x12;
            this._lblProjectTemplate.AlraLioFontStyle = EFontStyle.eBold;
            this._lblProjectTemplate.AlraLioFontType = EFontType.eArial;
            this._lblProjectTemplate.Click += new System.EventHandler(this.OnClick);
            // 
            // _lblDensityStatus
            // 
            resources.ApplyResources(this._lblDensityStatus, "_lblDensityStatus");
            this._lblDensityStatus.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this._lblDensityStatus.BorderColor = System.Drawing.Color.Red;
            this._lblDensityStatus.CausesValidation = false;
            this._lblDensityStatus.Name = "_lblDensityStatus";
            this._lblDensityStatus.PaintBorder = false;
            this._lblDensityStatus.AlraLioFontSize = EFontSize.eFont12x12;
            this._lblDensityStatus.AlraLioFontStyle = EFontStyle.eBold;
            this._lblDensityStatus.AlraLioFontType = EFontType.eArial;
            this._lblDensityStatus.Click += new System.EventHandler(this.OnClick);
            // 
            // _xrgaLogoSmall
            // 
            resources.ApplyResources(this._xrgaLogoSmall, "_xrgaLogoSmall");
            this._xrgaLogoSmall.BackColor = System.Drawing.Color.Transparent;
            this._xrgaLogoSmall.Name = "_xrgaLogoSmall";
            this._xrgaLogoSmall.TabStop = false;
            this._xrgaLogoSmall.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._xrgaLogoSmall.Click += new System.EventHandler(this.OnClick);
            // 
            // _substrateComp
            // 
            resources.ApplyResources(this._substrateComp, "_substrateComp");
            this._substrateComp.Name = "_substrateComp";
            this._substrateComp.TabStop = false;
            this._substrateComp.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._substrateComp.Click += new System.EventHandler(this.OnClick);
            // 
            // _pctrbxG7Job
            // 
            resources.ApplyResources(this._pctrbxG7Job, "_pctrbxG7Job");
            this._pctrbxG7Job.Name = "_pctrbxG7Job";
            this._pctrbxG7Job.TabStop = false;
            this._pctrbxG7Job.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._pctrbxG7Job.Click += new System.EventHandler(this.OnClick);
            // 
            // _pctrbxPolarizedState
            // 
            resources.ApplyResources(this._pctrbxPolarizedState, "_pctrbxPolarizedState");
            this._pctrbxPolarizedState.Name = "_pctrbxPolarizedState";
            this._pctrbxPolarizedState.TabStop = false;
            this._pctrbxPolarizedState.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._pctrbxPolarizedState.Click += new System.EventHandler(this.OnClick);
            // 
            // _pctrbxMinusPaper
            // 
            resources.ApplyResources(this._pctrbxMinusPaper, "_pctrbxMinusPaper");
            this._pctrbxMinusPaper.Name = "_pctrbxMinusPaper";
            this._pctrbxMinusPaper.TabStop = false;
            this._pctrbxMinusPaper.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._pctrbxMinusPaper.Click += new System.EventHandler(this.OnClick);
            // 
            // _lblIllumObs
            // 
            resources.ApplyResources(this._lblIllumObs, "_lblIllumObs");
            this._lblIllumObs.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this._lblIllumObs.BorderColor = System.Drawing.Color.Red;
            this._lblIllumObs.CausesValidation = false;
            this._lblIllumObs.Name = "_lblIllumObs";
            this._lblIllumObs.PaintBorder = false;
            this._lblIllumObs.AlraLioFontSize = EFontSize.eFont12x12;
            this._lblIllumObs.AlraLioFontStyle = EFontStyle.eBold;
            this._lblIllumObs.AlraLioFontType = EFontType.eArial;
            this._lblIllumObs.Click += new System.EventHandler(this.OnClick);
            // 
            // _pctrbxTop
            // 
            resources.ApplyResources(this._pctrbxTop, "_pctrbxTop");
            this._pctrbxTop.Name = "_pctrbxTop";
            this._pctrbxTop.TabStop = false;
            this._pctrbxTop.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._pctrbxTop.Click += new System.EventHandler(this.OnClick);
            // 
            // _pctrbxBottom
            // 
            resources.ApplyResources(this._pctrbxBottom, "_pctrbxBottom");
            this._pctrbxBottom.Name = "_pctrbxBottom";
            this._pctrbxBottom.TabStop = false;
            this._pctrbxBottom.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._pctrbxBottom.Click += new System.EventHandler(this.OnClick);
            // 
            // _lblColorMeasCond
            // 
            resources.ApplyResources(this._lblColorMeasCond, "_lblColorMeasCond");
            this._lblColorMeasCond.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this._lblColorMeasCond.BorderColor = System.Drawing.Color.Red;
            this._lblColorMeasCond.CausesValidation = false;
            this._lblColorMeasCond.Name = "_lblColorMeasCond";
            this._lblColorMeasCond.PaintBorder = false;
            this._lblColorMeasCond.AlraLioFontSize = EFontSize.eFont12x12;
            this._lblColorMeasCond.AlraLioFontStyle = EFontStyle.eBold;
            this._lblColorMeasCond.AlraLioFontType = EFontType.eArial;
            this._lblColorMeasCond.Click += new System.EventHandler(this.OnClick);
            // 
            // _lblDensMeasCond
            // 
            resources.ApplyResources(this._lblDensMeasCond, "_lblDensMeasCond");
            this._lblDensMeasCond.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this._lblDensMeasCond.BorderColor = System.Drawing.Color.Red;
            this._lblDensMeasCond.CausesValidation = false;
            this._lblDensMeasCond.Name = "_lblDensMeasCond";
            this._lblDensMeasCond.PaintBorder = false;
            this._lblDensMeasCond.AlraLioFontSize = EFontSize.eFont12x12;
            this._lblDensMeasCond.AlraLioFontStyle = EFontStyle.eBold;
            this._lblDensMeasCond.AlraLioFontType = EFontType.eArial;
            this._lblDensMeasCond.Click += new System.EventHandler(this.OnClick);
            // 
            // m_pctrbxIsoJob
            // 
            resources.ApplyResources(this.m_pctrbxIsoJob, "m_pctrbxIsoJob");
            this.m_pctrbxIsoJob.Name = "m_pctrbxIsoJob";
            this.m_pctrbxIsoJob.TabStop = false;
            this.m_pctrbxIsoJob.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_pctrbxIsoJob.Click += new System.EventHandler(this.OnClick);
            // 
            // _plLogo
            // 
            resources.ApplyResources(this._plLogo, "_plLogo");
            this._plLogo.BackColor = System.Drawing.Color.White;
            this._plLogo.Name = "_plLogo";
            this._plLogo.TabStop = false;
            this._plLogo.TransparentColor = System.Drawing.Color.White;
            // 
            // _npLogo
            // 
            resources.ApplyResources(this._npLogo, "_npLogo");
            this._npLogo.BackColor = System.Drawing.Color.Transparent;
            this._npLogo.Name = "_npLogo";
            this._npLogo.TabStop = false;
            this._npLogo.TransparentColor = System.Drawing.Color.Red;
            // 
            // PnlJobSetupJobInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Controls.Add(this._lblHeader);
            this.Controls.Add(this._npLogo);
            this.Controls.Add(this._plLogo);
            this.Controls.Add(this.m_pctrbxIsoJob);
            this.Controls.Add(this._lblDensMeasCond);
            this.Controls.Add(this._lblColorMeasCond);
            this.Controls.Add(this._pctrbxBottom);
            this.Controls.Add(this._pctrbxTop);
            this.Controls.Add(this._lblIllumObs);
            this.Controls.Add(this._substrateComp);
            this.Controls.Add(this._pctrbxG7Job);
            this.Controls.Add(this._pctrbxPolarizedState);
            this.Controls.Add(this._pctrbxMinusPaper);
            this.Controls.Add(this._xrgaLogoSmall);
            this.Controls.Add(this._lblDensityStatus);
            this.Controls.Add(this._lblProjectTemplate);
            this.Controls.Add(this._lblJobName);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "PnlJobSetupJobInfo";
            resources.ApplyResources(this, "$this");
            this.Click += new System.EventHandler(this.OnClick);
            ((System.ComponentModel.ISupportInitialize)(this._xrgaLogoSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._substrateComp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxG7Job)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxPolarizedState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxMinusPaper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxIsoJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._plLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._npLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Private data

        /// <summary>
        /// Only NetProfilerExpired reads or writes this, and its value matters only when the
        /// NetProfiler logo is next made visible.
        /// </summary>
        private bool _NetProfilerExpired = false;
        /// <summary>
        /// Captured once in the constructor and never changed afterwards. It holds the image used
        /// when the NetProfiler logo is shown and not expired.
        /// </summary>
        private Image _npNormalImage;
        /// <summary>
        /// Captured from _npLogo.BackgroundImage in the constructor. It holds the image used when
        /// the logo is shown while NetProfilerExpired is true.
        /// </summary>
        private Image _npExpiredImage;
        private System.ComponentModel.IContainer components;
        private ScalableLabel _lblJobName;
        private ScalableLabel _lblHeader;
        private ScalableLabel _lblProjectTemplate;
        private ScalableLabel _lblDensityStatus;
        private XRGALogoSmall _xrgaLogoSmall;
        private ScalablePictureBox _substrateComp;
        private ScalablePictureBox _pctrbxG7Job;
        private ScalablePictureBox _pctrbxPolarizedState;
        private ScalablePictureBox _pctrbxMinusPaper;
        private ScalableLabel _lblIllumObs;
        private ScalablePictureBox _pctrbxTop;
        private ScalablePictureBox _pctrbxBottom;
        private ScalableLabel _lblColorMeasCond;
        private ScalableLabel _lblDensMeasCond;
        private ScalablePictureBox m_pctrbxIsoJob;
        private ScalablePictureBox _plLogo;
        private ScalablePictureBox _npLogo;

        #endregion //Private data
    }
}
