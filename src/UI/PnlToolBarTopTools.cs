/*
 * A top toolbar panel that hosts five summary sub-panels (press and inks, color bars, targets,
 * sheet info, job info) and a hide-settings button. Outside code pushes job data in through Set
 * methods and write-only properties, which forward each value to a sub-panel or to one of three
 * controllers. Each of these writes is wrapped in SynchronizedInvokeHelper.ExecuteOnCreateThread
 * with this control. Clicks on the sub-panels come back out as parameterless events. The hide
 * button, or a measurement start, raises its own event and then hides the whole toolbar.
 * DisableForNoJobLoaded and EnableForJobLoaded switch four of the sub-panels between the no-job
 * and job-loaded states.
 */
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Targets;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;

namespace ATSII.UI
{
    /// <summary>
    /// Most properties here are write-only, so current values must be read from the sub-panels or
    /// controllers themselves. JobName, ProjectName and PnlJobInfo are the only ones that can be
    /// read.
    /// </summary>
    public class PnlToolBarTopTools : ScalablePanel, IPnlToolBarTopTools
    {
        public delegate void HideSettingsButtonClickedDelegate();
        /// <summary>
        /// Raised both by a click on the hide button and by OnMeasurementStarted, each time before
        /// the panel hides itself.
        /// </summary>
        public event HideSettingsButtonClickedDelegate HideSettingsButtonClicked;

        /// <summary>
        /// Each of these is raised with no arguments from the Click handler of the matching
        /// sub-panel. JobInfoPanelClicked is raised only while the job info panel is enabled.
        /// </summary>
        public event Action ColorBarsPanelClicked;
        public event Action JobInfoPanelClicked;
        public event Action PressAndInksPanelClicked;
        public event Action SheetInfoPanelClicked;
        public event Action TargetsPanelClicked;

        /// <summary>
        /// The sub-panels and the button are created and wired in InitializeComponent. The
        /// constructor calls it first, because every other member dereferences these fields.
        /// </summary>
        private PnlToolBarPressAndInks m_pnlToolBarPressAndInks;
        private PnlToolBarColorBars m_pnlToolBarColorBars;
        private PnlToolBarTargets m_pnlToolBarTargets;
        private PnlToolBarSheetInfo m_pnlToolBarSheetInfo;
        private PnlToolBarJobInfo m_pnlToolBarJobInfo;
        private BtnToolBarHideSettings m_btnToolBarHideSettings;

        /// <summary>
        /// These controllers are handed out by the getters below and are the targets of
        /// SetPressAndInks, SetTargets and the sheet-info setters. They are readonly, so the panel
        /// never swaps them.
        /// </summary>
        private readonly ToolBarTargetsController m_targetsController;
        private readonly ToolBarPressAndInksController m_pressAndInksController;
        private readonly ToolBarSheetInfoController m_sheetInfoController;

        public PnlToolBarTopTools()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        //Methods
        public void ShowToolBar()
        {
            // Showing goes through the same helper as every other change, so the call can be made
            // the same way as the setters.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { Show(); }));
        }

        public ToolBarTargetsController GetToolBarTargetsController()
        {
            return m_targetsController;
        }

        public ToolBarSheetInfoController GetToolBarSheetInfoController()
        {
            return m_sheetInfoController;
        }

        /// <summary>
        /// This overload, for a SuperPerfected press, takes front and back ink wells. The plain
        /// Press overload takes only the front. Both pass their arguments unchanged to the
        /// press-and-inks controller.
        /// </summary>
        public void SetPressAndInks(PressInterface.PressSuperPerfected press, InkWellsInterface inkWellsFront, InkWellsInterface inkWellsBack)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { m_pressAndInksController.LoadPressAndInks(press, inkWellsFront, inkWellsBack); }));
        }

        public void SetPressAndInks(PressInterface.Press press, InkWellsInterface inkWellsFront)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { m_pressAndInksController.LoadPressAndInks(press, inkWellsFront); }));
        }

        /// <summary>
        /// The single-sided overload supplies only the front target map, and the next overload adds
        /// the back map. GetToolBarTargetsController returns the same field these lambdas would
        /// otherwise use directly.
        /// </summary>
        public void SetTargets(ATSIICore.TargetTolerance.TarTolsWrapper ttWrapper, Dictionary<ColorBar.TPatchSignature, TargetColor> tcMapFront)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { GetToolBarTargetsController().LoadTargets(ttWrapper, tcMapFront); }));
        }

        public void SetTargets(ATSIICore.TargetTolerance.TarTolsWrapper ttWrapper, Dictionary<ColorBar.TPatchSignature, TargetColor> tcMapFront, Dictionary<ColorBar.TPatchSignature, TargetColor> tcMapBack)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { GetToolBarTargetsController().LoadTargets(ttWrapper, tcMapFront, tcMapBack); }));
        }

        /// <summary>
        /// Four panels are disabled through JobLoadedEnabled, but all five are cleared. The job
        /// info panel is emptied while its Enabled flag stays as it was.
        /// </summary>
        public void DisableForNoJobLoaded()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() =>
            {
                JobLoadedEnabled(false); 
                // CalibrationVerification does not load any pressandinks, targets, or jobinfo.
                // So clear these panels. 
                m_pnlToolBarPressAndInks.Clear();
                m_pnlToolBarColorBars.Clear();
                m_pnlToolBarSheetInfo.Clear();
                m_pnlToolBarTargets.Clear();
                m_pnlToolBarJobInfo.Clear();
            }));
        }

        /// <summary>
        /// The job info panel is not in this set, so its enabled state changes only through
        /// PnlToolBarJobInfoEnabled. OnJobInfoPanelClicked checks that flag.
        /// </summary>
        private void JobLoadedEnabled(bool b)
        {
            // Each of these setters calls the helper again, even though JobLoadedEnabled is itself
            // reached from inside a lambda already passed to the helper.
            PnlToolBarPressAndInksEnabled = b;
            PnlToolBarColorBarsEnabled = b;
            PnlToolBarTargetsEnabled = b;
            PnlToolBarSheetInfoEnabled = b;
        }

        public void EnableForJobLoaded()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { JobLoadedEnabled(true); }));
        }
        //Properties
        public bool PnlToolBarPressAndInksEnabled
        {
            // The Enabled setters are write-only and each touches exactly one sub-panel. Callers
            // combine them for states other than the all-four switch in JobLoadedEnabled.
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { m_pnlToolBarPressAndInks.Enabled = value; })); }
        }

        public bool PnlToolBarColorBarsEnabled
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { m_pnlToolBarColorBars.Enabled = value; })); }
        }

        public bool PnlToolBarTargetsEnabled
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { m_pnlToolBarTargets.Enabled = value; })); }
        }

        public bool PnlToolBarSheetInfoEnabled
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { m_pnlToolBarSheetInfo.Enabled = value; })); }
        }

        public bool PnlToolBarJobInfoEnabled
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { m_pnlToolBarJobInfo.Enabled = value; })); }
        }
        
        /// <summary>
        /// Each Selected flag is forwarded to one sub-panel only. Setting one to true does not
        /// clear the others, so a caller that wants a single highlighted panel must reset the rest
        /// itself.
        /// </summary>
        public bool PnlToolBarPressAndInksSelected
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { m_pnlToolBarPressAndInks.Selected = value; })); }
        }

        public bool PnlToolBarColorBarsSelected
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { m_pnlToolBarColorBars.Selected = value; })); }
        }

        public bool PnlToolBarTargetsSelected
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { m_pnlToolBarTargets.Selected = value; })); }
        }

        public bool PnlToolBarSheetInfoSelected
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { m_pnlToolBarSheetInfo.Selected = value; })); }
        }

        public bool PnlToolBarJobInfoSelected
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { m_pnlToolBarJobInfo.Selected = value; })); }
        }

        /// <summary>
        /// The getter reads the job info panel directly on the calling thread. Only the setter is
        /// wrapped in the helper.
        /// </summary>
        public virtual string JobName
        {
            get
            {
                return m_pnlToolBarJobInfo.JobName;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { m_pnlToolBarJobInfo.JobName = value; }));
            }
        }

        /// <summary>
        /// This exposes the same job info panel object that the job-related setters below write
        /// into.
        /// </summary>
        public virtual PnlToolBarJobInfo PnlJobInfo
        {
            get
            {
                return m_pnlToolBarJobInfo;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { m_pnlToolBarJobInfo = value; }));
            }
        }

        public virtual string ProjectName
        {
            get
            {
                return m_pnlToolBarJobInfo.ProjectName;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { m_pnlToolBarJobInfo.ProjectName = value; }));
            }
        }

        /// <summary>
        /// This property and the next four are write-only pass-throughs to the job info panel. The
        /// two measurement-condition properties map to panel members with different names:
        /// JobColorMeasurementCondition and JobDensitoMeasurementCondition.
        /// </summary>
        public virtual string EIllumObs
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { m_pnlToolBarJobInfo.EIllumObs = value; }));
            }
        }
        public virtual string EDensityStatus
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { m_pnlToolBarJobInfo.EDensityStatus = value; }));
            }
        }

        public virtual bool UsingMinusPaper
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { m_pnlToolBarJobInfo.UsingMinusPaper = value; }));
            }
        }
        public virtual DeviceMeasurementCondition JobColorimetricMeasurementCondition
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { m_pnlToolBarJobInfo.JobColorMeasurementCondition = value; }));
            }
        }

        public virtual DeviceMeasurementCondition JobDensitometricMeasurementCondition
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { m_pnlToolBarJobInfo.JobDensitoMeasurementCondition = value; }));
            }
        }

        /// <summary>
        /// Sheet details go to the sheet info controller rather than to m_pnlToolBarSheetInfo
        /// directly.
        /// </summary>
        public ESheetAlignment PressSheetAlignment
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { GetToolBarSheetInfoController().PressSheetAlignment = value; }));
            }
        }

        public string PaperFront
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { GetToolBarSheetInfoController().PaperFront = value; }));
            }
        }

        public string PaperBack
        {
            set { GetToolBarSheetInfoController().PaperBack = value; }
        }

        public bool SheetInfoBackVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() =>
                    {
                        GetToolBarSheetInfoController().BackVisible = value;
                    }));
            }
        }

        /// <summary>
        /// Single-sided overload. iStartIndex, iEndIndex and isCapricorn are passed through
        /// unchanged; their meaning lies in PnlToolBarColorBars.SetColorBars.
        /// </summary>
        public void SetColorBars(ColorBar.ColorBarDefinition[] cbDefs,
            InkWellsInterface inkWells,
            EColorbarLocation eColorBarLocation,
            ColorData paperColor,
            EIllumObs illumOBS,
            int iStartIndex,
            int iEndIndex,
            bool isCapricorn)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() =>
            {
                m_pnlToolBarColorBars.SetColorBars(cbDefs, inkWells, eColorBarLocation, paperColor, illumOBS,
                                                   iStartIndex, iEndIndex, isCapricorn);
            }));
        }

        /// <summary>
        /// Two-sided overload. The front set (definitions, ink wells, location, paper color) is
        /// followed by the back set. Both sides share one illumination/observer value and one index
        /// range.
        /// </summary>
        public void SetColorBars(ColorBar.ColorBarDefinition[] cbDefs,
            InkWellsInterface inkWells,
            EColorbarLocation eColorBarLocation,
            ColorData paperColor,
            ColorBar.ColorBarDefinition[] cbDefsBack,
            InkWellsInterface inkWellsBack,
            EColorbarLocation eColorBarLocationBack,
            ColorData paperColorBack,
            EIllumObs illumOBS,
            int iStartIndex,
            int iEndIndex,
            bool isCapricorn)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() =>
            {
                m_pnlToolBarColorBars.SetColorBars(cbDefs, inkWells, eColorBarLocation, paperColor,
                                                   cbDefsBack, inkWellsBack, eColorBarLocationBack, paperColorBack,
                                                   illumOBS,
                                                   iStartIndex, iEndIndex, isCapricorn);
            }));
        }

        /// <summary>
        /// Layout, text, images and most flags come from a ResourceManager keyed on this type, so
        /// they are edited in the resource file. Each child's Click is wired to its handler here.
        /// The order of Controls.Add sets the children's z-order, which decides docking precedence.
        /// SuspendLayout and ResumeLayout(false) batch the changes without forcing an immediate
        /// layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PnlToolBarTopTools));
            this.m_btnToolBarHideSettings = new AlraLio.UI.Scalable.Control.BtnToolBarHideSettings();
            this.m_pnlToolBarPressAndInks = new PnlToolBarPressAndInks();
            this.m_pnlToolBarColorBars = new PnlToolBarColorBars();
            this.m_pnlToolBarTargets = new PnlToolBarTargets();
            this.m_pnlToolBarSheetInfo = new PnlToolBarSheetInfo();
            this.m_pnlToolBarJobInfo = new PnlToolBarJobInfo();
            this.SuspendLayout();
            // 
            // m_btnToolBarHideSettings
            // 
            this.m_btnToolBarHideSettings.AccessibleDescription = resources.GetString("m_btnToolBarHideSettings.AccessibleDescription");
            this.m_btnToolBarHideSettings.AccessibleName = resources.GetString("m_btnToolBarHideSettings.AccessibleName");
            this.m_btnToolBarHideSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnToolBarHideSettings.Anchor")));
            this.m_btnToolBarHideSettings.BackColor = System.Drawing.Color.Transparent;
            this.m_btnToolBarHideSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnToolBarHideSettings.BackgroundImage")));
            this.m_btnToolBarHideSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnToolBarHideSettings.Dock")));
            this.m_btnToolBarHideSettings.Enabled = ((bool)(resources.GetObject("m_btnToolBarHideSettings.Enabled")));
            this.m_btnToolBarHideSettings.Font = ((System.Drawing.Font)(resources.GetObject("m_btnToolBarHideSettings.Font")));
            this.m_btnToolBarHideSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnToolBarHideSettings.ImeMode")));
            this.m_btnToolBarHideSettings.InActive = false;
            this.m_btnToolBarHideSettings.Location = ((System.Drawing.Point)(resources.GetObject("m_btnToolBarHideSettings.Location")));
            this.m_btnToolBarHideSettings.Name = "m_btnToolBarHideSettings";
            this.m_btnToolBarHideSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnToolBarHideSettings.RightToLeft")));
            this.m_btnToolBarHideSettings.Selected = false;
            this.m_btnToolBarHideSettings.Size = ((System.Drawing.Size)(resources.GetObject("m_btnToolBarHideSettings.Size")));
            this.m_btnToolBarHideSettings.TabIndex = ((int)(resources.GetObject("m_btnToolBarHideSettings.TabIndex")));
            this.m_btnToolBarHideSettings.Text = resources.GetString("m_btnToolBarHideSettings.Text");
            this.m_btnToolBarHideSettings.TextCentered = ((bool)(resources.GetObject("m_btnToolBarHideSettings.TextCentered")));
            this.m_btnToolBarHideSettings.TextXOffset = ((int)(resources.GetObject("m_btnToolBarHideSettings.TextXOffset")));
            this.m_btnToolBarHideSettings.Visible = ((bool)(resources.GetObject("m_btnToolBarHideSettings.Visible")));
            this.m_btnToolBarHideSettings.AlraLioFontSize = default(AlraLio.UI.EFontSize);
            this.m_btnToolBarHideSettings.AlraLioFontStyle = default(AlraLio.UI.EFontStyle);
            this.m_btnToolBarHideSettings.AlraLioFontType = default(AlraLio.UI.EFontType);
            this.m_btnToolBarHideSettings.Click += new System.EventHandler(this.OnHideSettingsButtonClicked);
            // 
            // m_pnlToolBarPressAndInks
            // 
            this.m_pnlToolBarPressAndInks.AccessibleDescription = resources.GetString("m_pnlToolBarPressAndInks.AccessibleDescription");
            this.m_pnlToolBarPressAndInks.AccessibleName = resources.GetString("m_pnlToolBarPressAndInks.AccessibleName");
            this.m_pnlToolBarPressAndInks.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlToolBarPressAndInks.Anchor")));
            this.m_pnlToolBarPressAndInks.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlToolBarPressAndInks.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlToolBarPressAndInks.BackgroundImage")));
            this.m_pnlToolBarPressAndInks.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlToolBarPressAndInks.Dock")));
            this.m_pnlToolBarPressAndInks.Enabled = ((bool)(resources.GetObject("m_pnlToolBarPressAndInks.Enabled")));
            this.m_pnlToolBarPressAndInks.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlToolBarPressAndInks.Font")));
            this.m_pnlToolBarPressAndInks.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlToolBarPressAndInks.ImeMode")));
            this.m_pnlToolBarPressAndInks.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlToolBarPressAndInks.Location")));
            this.m_pnlToolBarPressAndInks.Name = "m_pnlToolBarPressAndInks";
            this.m_pnlToolBarPressAndInks.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlToolBarPressAndInks.RightToLeft")));
            this.m_pnlToolBarPressAndInks.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlToolBarPressAndInks.Size")));
            this.m_pnlToolBarPressAndInks.TabIndex = ((int)(resources.GetObject("m_pnlToolBarPressAndInks.TabIndex")));
            this.m_pnlToolBarPressAndInks.Visible = ((bool)(resources.GetObject("m_pnlToolBarPressAndInks.Visible")));
            this.m_pnlToolBarPressAndInks.Click += new System.EventHandler(this.OnPressAndInksPanelClicked);
            // 
            // m_pnlToolBarColorBars
            // 
            this.m_pnlToolBarColorBars.AccessibleDescription = resources.GetString("m_pnlToolBarColorBars.AccessibleDescription");
            this.m_pnlToolBarColorBars.AccessibleName = resources.GetString("m_pnlToolBarColorBars.AccessibleName");
            this.m_pnlToolBarColorBars.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlToolBarColorBars.Anchor")));
            this.m_pnlToolBarColorBars.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlToolBarColorBars.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlToolBarColorBars.BackgroundImage")));
            this.m_pnlToolBarColorBars.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlToolBarColorBars.Dock")));
            this.m_pnlToolBarColorBars.Enabled = ((bool)(resources.GetObject("m_pnlToolBarColorBars.Enabled")));
            this.m_pnlToolBarColorBars.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlToolBarColorBars.Font")));
            this.m_pnlToolBarColorBars.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlToolBarColorBars.ImeMode")));
            this.m_pnlToolBarColorBars.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlToolBarColorBars.Location")));
            this.m_pnlToolBarColorBars.Name = "m_pnlToolBarColorBars";
            this.m_pnlToolBarColorBars.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlToolBarColorBars.RightToLeft")));
            this.m_pnlToolBarColorBars.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlToolBarColorBars.Size")));
            this.m_pnlToolBarColorBars.TabIndex = ((int)(resources.GetObject("m_pnlToolBarColorBars.TabIndex")));
            this.m_pnlToolBarColorBars.Visible = ((bool)(resources.GetObject("m_pnlToolBarColorBars.Visible")));
            this.m_pnlToolBarColorBars.Click += new System.EventHandler(this.OnColorBarsPanelClicked);
            // 
            // m_pnlToolBarTargets
            // 
            this.m_pnlToolBarTargets.AccessibleDescription = resources.GetString("m_pnlToolBarTargets.AccessibleDescription");
            this.m_pnlToolBarTargets.AccessibleName = resources.GetString("m_pnlToolBarTargets.AccessibleName");
            this.m_pnlToolBarTargets.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlToolBarTargets.Anchor")));
            this.m_pnlToolBarTargets.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlToolBarTargets.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlToolBarTargets.BackgroundImage")));
            this.m_pnlToolBarTargets.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlToolBarTargets.Dock")));
            this.m_pnlToolBarTargets.Enabled = ((bool)(resources.GetObject("m_pnlToolBarTargets.Enabled")));
            this.m_pnlToolBarTargets.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlToolBarTargets.Font")));
            this.m_pnlToolBarTargets.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlToolBarTargets.ImeMode")));
            this.m_pnlToolBarTargets.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlToolBarTargets.Location")));
            this.m_pnlToolBarTargets.Name = "m_pnlToolBarTargets";
            this.m_pnlToolBarTargets.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlToolBarTargets.RightToLeft")));
            this.m_pnlToolBarTargets.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlToolBarTargets.Size")));
            this.m_pnlToolBarTargets.TabIndex = ((int)(resources.GetObject("m_pnlToolBarTargets.TabIndex")));
            this.m_pnlToolBarTargets.Visible = ((bool)(resources.GetObject("m_pnlToolBarTargets.Visible")));
            this.m_pnlToolBarTargets.Click += new System.EventHandler(this.OnTargetsPanelClicked);
            // 
            // m_pnlToolBarSheetInfo
            // 
            this.m_pnlToolBarSheetInfo.AccessibleDescription = resources.GetString("m_pnlToolBarSheetInfo.AccessibleDescription");
            this.m_pnlToolBarSheetInfo.AccessibleName = resources.GetString("m_pnlToolBarSheetInfo.AccessibleName");
            this.m_pnlToolBarSheetInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlToolBarSheetInfo.Anchor")));
            this.m_pnlToolBarSheetInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlToolBarSheetInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlToolBarSheetInfo.BackgroundImage")));
            this.m_pnlToolBarSheetInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlToolBarSheetInfo.Dock")));
            this.m_pnlToolBarSheetInfo.Enabled = ((bool)(resources.GetObject("m_pnlToolBarSheetInfo.Enabled")));
            this.m_pnlToolBarSheetInfo.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlToolBarSheetInfo.Font")));
            this.m_pnlToolBarSheetInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlToolBarSheetInfo.ImeMode")));
            this.m_pnlToolBarSheetInfo.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlToolBarSheetInfo.Location")));
            this.m_pnlToolBarSheetInfo.Name = "m_pnlToolBarSheetInfo";
            this.m_pnlToolBarSheetInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlToolBarSheetInfo.RightToLeft")));
            this.m_pnlToolBarSheetInfo.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlToolBarSheetInfo.Size")));
            this.m_pnlToolBarSheetInfo.TabIndex = ((int)(resources.GetObject("m_pnlToolBarSheetInfo.TabIndex")));
            this.m_pnlToolBarSheetInfo.Visible = ((bool)(resources.GetObject("m_pnlToolBarSheetInfo.Visible")));
            this.m_pnlToolBarSheetInfo.Click += new System.EventHandler(this.OnSheetInfoPanelClicked);
            // 
            // m_pnlToolBarJobInfo
            // 
            this.m_pnlToolBarJobInfo.AccessibleDescription = resources.GetString("m_pnlToolBarJobInfo.AccessibleDescription");
            this.m_pnlToolBarJobInfo.AccessibleName = resources.GetString("m_pnlToolBarJobInfo.AccessibleName");
            this.m_pnlToolBarJobInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlToolBarJobInfo.Anchor")));
            this.m_pnlToolBarJobInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlToolBarJobInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlToolBarJobInfo.BackgroundImage")));
            this.m_pnlToolBarJobInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlToolBarJobInfo.Dock")));
            this.m_pnlToolBarJobInfo.Enabled = ((bool)(resources.GetObject("m_pnlToolBarJobInfo.Enabled")));
            this.m_pnlToolBarJobInfo.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlToolBarJobInfo.Font")));
            this.m_pnlToolBarJobInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlToolBarJobInfo.ImeMode")));
            this.m_pnlToolBarJobInfo.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlToolBarJobInfo.Location")));
            this.m_pnlToolBarJobInfo.Name = "m_pnlToolBarJobInfo";
            this.m_pnlToolBarJobInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlToolBarJobInfo.RightToLeft")));
            this.m_pnlToolBarJobInfo.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlToolBarJobInfo.Size")));
            this.m_pnlToolBarJobInfo.TabIndex = ((int)(resources.GetObject("m_pnlToolBarJobInfo.TabIndex")));
            this.m_pnlToolBarJobInfo.Visible = ((bool)(resources.GetObject("m_pnlToolBarJobInfo.Visible")));
            this.m_pnlToolBarJobInfo.Click += new System.EventHandler(this.OnJobInfoPanelClicked);
            // 
            // PnlToolBarTopTools
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.m_pnlToolBarJobInfo);
            this.Controls.Add(this.m_pnlToolBarSheetInfo);
            this.Controls.Add(this.m_pnlToolBarTargets);
            this.Controls.Add(this.m_pnlToolBarColorBars);
            this.Controls.Add(this.m_pnlToolBarPressAndInks);
            this.Controls.Add(this.m_btnToolBarHideSettings);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PnlToolBarTopTools";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The event is raised before hiding, so subscribers run while the toolbar is still shown.
        /// sender and e are never read, which is what lets OnMeasurementStarted pass null.
        /// </summary>
        private void OnHideSettingsButtonClicked(object sender, EventArgs e)
        {
            if (HideSettingsButtonClicked != null)
            {
                HideSettingsButtonClicked();
            }

            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() =>
            {
                Hide();
            }));
        }

        /// <summary>
        /// The null check skips raising the event when nothing is subscribed. The same pattern
        /// repeats in the handlers below.
        /// </summary>
        private void OnColorBarsPanelClicked(object sender, EventArgs e)
        {
            if (ColorBarsPanelClicked != null)
            {
                ColorBarsPanelClicked();
            }
        }

        /// <summary>
        /// The Click handler only forwards to the parameterless overload. That overload is public,
        /// so other code can trigger the same event as a user click.
        /// </summary>
        public void OnJobInfoPanelClicked(object sender, EventArgs e)
        {
            OnJobInfoPanelClicked();
        }

        public void OnJobInfoPanelClicked()
        {
            // The Enabled guard matters mainly for direct calls to the public overload, which
            // bypass the control's own click handling.
            if (m_pnlToolBarJobInfo.Enabled)
            {
                if (JobInfoPanelClicked != null)
                {
                    JobInfoPanelClicked();
                }
            }
        }

        private void OnPressAndInksPanelClicked(object sender, EventArgs e)
        {
            if (PressAndInksPanelClicked != null)
            {
                PressAndInksPanelClicked();
            }
        }

        private void OnSheetInfoPanelClicked(object sender, EventArgs e)
        {
            if (SheetInfoPanelClicked != null)
            {
                SheetInfoPanelClicked();
            }
        }

        private void OnTargetsPanelClicked(object sender, EventArgs e)
        {
            if (TargetsPanelClicked != null)
            {
                TargetsPanelClicked();
            }
        }

        // When a measurement is started, the ToolBar will retract.
        public void OnMeasurementStarted()
        {
            // Passing null for both arguments makes a measurement start look to
            // HideSettingsButtonClicked subscribers exactly like a press of the hide button, and
            // it also hides the toolbar.
            OnHideSettingsButtonClicked(null, null);
        }
    }
}
