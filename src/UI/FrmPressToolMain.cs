/*
 * Main press-tool window that stacks a top toolbar, a tools toolbar, a scrolling graph panel and a
 * bottom toolbar, and shows product logos over the empty workspace until graphs appear. The
 * injecting constructor takes over the designer's geometry for the supplied panels, rebuilds the
 * control collection, optionally shrinks for the taskbar, then picks the logos, which must happen
 * last because logo placement reads the final form size. Almost every public setter and job-state
 * method marshals onto the creating thread and forwards its value to one or both toolbars. Logos
 * are hidden when the scroll panel reports loaded graphs and brought back by OnEmptyJobLoaded.
 * Handheld measurement dialogs run modally on the UI thread, and their Closed events are re-raised
 * as DialogClosedEvent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using AlraLio.UI;
using AlraLio.UI.Scalable;
using AlraLio.UI.Scalable.Form;
using ATSIICore;
using ColorBar;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using AlraLio.Utility.Application;
using AlraLio.Utility.Diagnostics;
using AlraLio.Utility.Logging;
using ATSII.TopToolBar.UI;
using ATSIICore.UI;
using ATSIICore.Util;
using PressInterface;
using ATSIICore.Inks;
using ATSIICore.Targets;
using AlraLio.UI.Scalable.Control;
using Handheld;
using ATSIICore.Jobs;
using ATSIICore.TargetTolerance;

namespace ATSII.UI
{
    /// <summary>
    /// Exposes toolbar state, job-loaded notifications and handheld dialog launching to outside
    /// callers through write-only properties and marshalled methods.
    /// </summary>
    public class FrmPressToolMain : ScalableForm,
        ILaunchHandheldDialog, IMainFrmJobLoaded, IMainFrmBackground
    {
        #region private fields

        private PnlToolBarTop m_pnlToolBarTop;
        private PnlToolBarTopTools m_pnlToolBarTools;
        private Control m_pnlToolBarBottom;
        private ScalablePanelScroll m_scalablePanelScroll;
        
        /// <summary>
        /// Chooses between the two logo sets in AdjustFormBackgroundImageToCorrectLogo and forces
        /// the taskbar-visible layout.
        /// </summary>
        private readonly bool m_bIsBelreroApplication;

        private readonly ICurrentMeasurementConditionHolder _jobInfo;
        private readonly EApplicationType _applicationType;

        private readonly ProcessUtility m_processUtility;

        #endregion

        /// <summary>
        /// Stored before marshalling so the parameterless OnLaunchHandheldDialog can read it on the
        /// UI thread.
        /// </summary>
        private HandheldMeasurementModel m_handheldModel;
        /// <summary>
        /// Non-null only while the full handheld dialog is open, which lets UpdateHandheldDialog
        /// pick the right target.
        /// </summary>
        private FrmHandheldMeasurement m_frmHandheld;
        /// <summary>
        /// Set when the density-only dialog is opened and checked by UpdateHandheldDialog when no
        /// full dialog is open.
        /// </summary>
        private FrmDensityHandheldMeasurement _densityHandheldMeasurementView;
        /// <summary>
        /// Set by the constructor and overwritten by each LaunchHandheldDialog call, and it also
        /// selects the density-only logo variants.
        /// </summary>
        private bool m_bIsDensityOnly;
        private readonly IHandheldConnectionStatus _handheldConnectionStatus;
        private readonly ATS2IniFile _ats2INIFile;
        private readonly PressToolOptionsFromIniFile _pressToolOptions;
        private readonly ICurrentSystemCalSpaceType _currentSystemCalSpaceType;
        /// <summary>
        /// Kept in a field so the parameterless LaunchInstrumentDisconnectDialog overload can use
        /// it after marshalling.
        /// </summary>
        private ApplicationLoader m_appLoader;

        private readonly VirtualHandheldHelperFactory m_virtualHandheldHelperFactory;

        #region CodedUIView Controls

        private ScalablePictureBox m_pctrbxPDCSII;
        private ScalablePictureBox m_pctrbxPDCLite;
        private ScalablePictureBox m_pctrbxITX;
        private ScalablePictureBox m_pctrbxAlraLioLogo;
        private ScalablePictureBox m_pctrbxCTX;
        private ScalableLabel m_lblClosedLoop;
        private ScalablePictureBox m_pctrbxPDC_SE;
        private ScalablePictureBox m_pctrbxPDC_LE;
        private ScalablePictureBox m_pctrbxZoneControl;

        #endregion

        /// <summary>
        /// Backing value for LogoVisible.
        /// </summary>
        private bool m_bLogoVisible;
        public event GenericEventHandler LogoVisibilityChanged;

        /// <summary>
        /// Builds only the designer layout; the readonly dependencies stay at their defaults, so
        /// code paths that read the ini file or handheld status need the injecting constructor.
        /// </summary>
        public FrmPressToolMain()
        {
            InitializeComponent();
            ForceLayout();
            AdjustFormToUsersResolution();
            Text = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Press Tool");

            m_processUtility = new ProcessUtility();
            m_virtualHandheldHelperFactory = new VirtualHandheldHelperFactory();
        }

        /// <summary>
        /// Pins the layout to a 1280x1024 client area: both top bars at the origin, the scroll
        /// panel from y 114 and the bottom bar from y 924, which leaves it 100 pixels.
        /// </summary>
        private void ForceLayout()
        {
            ClientSize = new Size(1280, 1024);
            Location = new Point(0, 0);
            m_pnlToolBarTop.Location = new Point(0, 0);
            m_pnlToolBarTools.Location = new Point(0, 0);
            m_scalablePanelScroll.Location = new Point(0, 114);
            m_pnlToolBarBottom.Location = new Point(0, 924);
        }

        /// <summary>
        /// The injected panels replace the designer's ones but inherit their forced size, location
        /// and anchor.
        /// </summary>
        public FrmPressToolMain(PnlToolBarTop pnlToolBarTop,
            PnlToolBarTopTools pnlToolBarTools, Control pnlToolBarBottom, ScalablePanelScroll panelScroll,
            bool bIsBelreroApplication, ICurrentMeasurementConditionHolder jobInfo, EApplicationType applicationType,
            VirtualHandheldHelperFactory virtualHandheldHelperFactory,
            bool densityOnly, 
            IHandheldConnectionStatus handheldConnectionStatus, 
            ATS2IniFile ats2INIFile, 
            PressToolOptionsFromIniFile pressToolOptions,
            ICurrentSystemCalSpaceType currentSystemCalSpaceType)
        {
            InitializeComponent();
            ForceLayout();
            m_bIsBelreroApplication = bIsBelreroApplication;
            _jobInfo = jobInfo;
            _applicationType = applicationType;
            m_bIsDensityOnly = densityOnly;
            _handheldConnectionStatus = handheldConnectionStatus;
            _ats2INIFile = ats2INIFile;
            _pressToolOptions = pressToolOptions;
            _currentSystemCalSpaceType = currentSystemCalSpaceType;

            // Must run before the fields are reassigned, because the first argument still refers
            // to the designer-created instance laid out by ForceLayout.
            CopySizeAndLocation(m_pnlToolBarTop, pnlToolBarTop);
            CopySizeAndLocation(m_pnlToolBarTools, pnlToolBarTools);
            CopySizeAndLocation(m_pnlToolBarBottom, pnlToolBarBottom);
            CopySizeAndLocation(m_scalablePanelScroll, panelScroll);

            // Removes the designer instances so that only the injected panels and the logos remain
            // as children.
            Controls.Clear();
            m_pnlToolBarTop = pnlToolBarTop;
            m_pnlToolBarTools = pnlToolBarTools;
            m_pnlToolBarBottom = pnlToolBarBottom;
            
            m_scalablePanelScroll = panelScroll;
            // Fires with the number of loaded graph controls; a positive count hides the logos.
            m_scalablePanelScroll.eControlsLoaded += OnGraphsLoaded;
            // Earlier-added children sit higher in the WinForms z-order, so the logos and the
            // closed-loop label are drawn above the scroll panel and toolbars.
            Controls.Add(m_pctrbxPDCLite);
            Controls.Add(m_pctrbxPDCSII);
            Controls.Add(m_pctrbxPDC_LE);
            Controls.Add(m_pctrbxPDC_SE);
            Controls.Add(m_pctrbxITX);
            Controls.Add(m_pctrbxCTX);
            Controls.Add(m_pctrbxZoneControl);
            Controls.Add(m_pctrbxAlraLioLogo);
            Controls.Add(m_lblClosedLoop);
            Controls.Add(m_scalablePanelScroll);
            Controls.Add(m_pnlToolBarTools);
            Controls.Add(m_pnlToolBarTop);
            Controls.Add(m_pnlToolBarBottom);

            // Resolution and taskbar adjustments come after the panels are in place because the
            // taskbar step reads and rewrites their locations.
            AdjustFormToUsersResolution();
            AdjustFormToLetBelreroSeeTheTaskBar();

            m_processUtility = new ProcessUtility();
            m_virtualHandheldHelperFactory = virtualHandheldHelperFactory;

            // Runs last because logo centering uses the final Width and Height.
            AdjustFormBackgroundImageToCorrectLogo();
        }

        /// <summary>
        /// The handler may be raised off the UI thread, so the visibility change is marshalled; a
        /// count of zero leaves the logos as they are.
        /// </summary>
        private void OnGraphsLoaded(int numberControls)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    if (numberControls > 0)
                    {
                        HideLogos();
                    }
                });
        }

        /// <summary>
        /// Setting LogoVisible first raises LogoVisibilityChanged before any picture box is
        /// actually hidden.
        /// </summary>
        private void HideLogos()
        {
            LogoVisible = false;
            m_pctrbxPDCLite.Visible = false;
            m_pctrbxPDCSII.Visible = false;
            m_pctrbxAlraLioLogo.Visible = false;
            m_pctrbxITX.Visible = false;
            m_pctrbxCTX.Visible = false;
            m_pctrbxZoneControl.Visible = false;
            m_pctrbxPDC_LE.Visible = false;
            m_pctrbxPDC_SE.Visible = false;
            m_lblClosedLoop.Visible = false;
        }

        /// <summary>
        /// Hides every logo, then shows only the set for the current application type, read from
        /// ApplicationOptions rather than the _applicationType field. Any type not listed in the
        /// active branch throws ArgumentOutOfRangeException. Each call raises LogoVisibilityChanged
        /// twice, once false from HideLogos and once true at the end.
        /// </summary>
        protected void AdjustFormBackgroundImageToCorrectLogo()
        {
            HideLogos();

            EApplicationType applicationType = ApplicationOptions.ApplicationType;

            if (IsUsingBelreroVersion())
            {
                switch (applicationType)
                {
                    // The Capricorn tool in the Belrero edition shows no logo, yet LogoVisible is
                    // still set to true at the end.
                    case EApplicationType.CapricornPressTool:
                        // No thing to do, just fall through.
                        break;

                    // The density-only flag picks the lite logo instead of the full one; PDC_SE
                    // below follows the same rule with its LE logo.
                    case EApplicationType.PDCSII:
                        if (m_bIsDensityOnly)
                        {
                            CenterLogoOnScreen(m_pctrbxPDCLite);
                            m_pctrbxPDCLite.Visible = true;
                        }
                        else
                        {
                            CenterLogoOnScreen(m_pctrbxPDCSII);
                            m_pctrbxPDCSII.Visible = true;
                        }
                        break;

                    case EApplicationType.PDC_SE:
                        if (m_bIsDensityOnly)
                        {
                            CenterLogoOnScreen(m_pctrbxPDC_LE); 
                            m_pctrbxPDC_LE.Visible = true;

                        }
                        else
                        { 
                            CenterLogoOnScreen(m_pctrbxPDC_SE);
                            m_pctrbxPDC_SE.Visible = true;

                        }
                        break;

                    default:
                        throw new ArgumentOutOfRangeException(string.Format("ApplicationType [{0}] is not supported", applicationType));
                }
            }
            else
            {
            switch (applicationType)
            {
                // Outside the Belrero edition, each product logo is centred and the company logo
                // is added in the lower right corner.
                case EApplicationType.ITX:
                    CenterLogoOnScreen(m_pctrbxITX); 
                    AdjustAlraLioLogoToLowerRightCornerPosition();
                    m_pctrbxAlraLioLogo.Visible = true;
                    m_pctrbxITX.Visible = true;
                        break;

                    case EApplicationType.CTX:
                    CenterLogoOnScreen(m_pctrbxCTX);
                        AdjustAlraLioLogoToLowerRightCornerPosition();
                        m_pctrbxAlraLioLogo.Visible = true; 
                        m_pctrbxCTX.Visible = true;
                    break;

                    case EApplicationType.CapricornPressTool:
                        CenterLogoOnScreen(m_pctrbxZoneControl);
                        AdjustAlraLioLogoToLowerRightCornerPosition();
                        m_pctrbxAlraLioLogo.Visible = true;
                        m_pctrbxZoneControl.Visible = true;
                        break;

                default:
                        throw new ArgumentOutOfRangeException(string.Format("ApplicationType [{0}] is not supported", applicationType));
                }
            }

            // Reached for every supported type, including the Belrero Capricorn case that shows
            // nothing.
            LogoVisible = true;
        }

        private void AdjustAlraLioLogoToLowerRightCornerPosition()
        {
            // Places the logo 10 pixels left of the form's right edge and 10 pixels above the
            // bottom toolbar; with Width 1280, a 200x50 logo and the toolbar at y 924 it lands at
            // (1070, 864).
            m_pctrbxAlraLioLogo.Location = new Point(Width - m_pctrbxAlraLioLogo.Width - 10, m_pnlToolBarBottom.Location.Y - m_pctrbxAlraLioLogo.Height - 10);
        }

        private void CenterLogoOnScreen(Control logo)
        {
            // Integer division centres on the outer form size: Width 1280, Height 1024 and a
            // 400x200 logo give (440, 412).
            logo.Location = new Point((Width / 2) - (logo.Width / 2), (Height / 2) - (logo.Height / 2));
            // The closed-loop label is re-centred horizontally and placed one label height below
            // the logo's bottom edge; with the example above and a 300x30 label it moves to (490,
            // 642).
            m_lblClosedLoop.Location = new Point((Width / 2) - (m_lblClosedLoop.Width / 2), (Height / 2) + (logo.Height / 2) + m_lblClosedLoop.Height);
        }

        protected bool IsUsingBelreroVersion()
        {
            return m_bIsBelreroApplication;
        }

        /// <summary>
        /// The taskbar stays visible in the Belrero edition, or when the ini file asks for it.
        /// Otherwise the form covers the whole screen.
        /// </summary>
        private void AdjustFormToLetBelreroSeeTheTaskBar()
        {
            // Short-circuit evaluation means the ini file is only queried outside the Belrero
            // edition.
            if (IsUsingBelreroVersion() || _ats2INIFile.GetShowTaskBar())
            {
                AdjustFormToShowWindowsTaskbar();
            }
        }

        /// <summary>
        /// Positions are captured before the resize and restored after it, so anchoring cannot
        /// shift the controls during the client-size change. Only the bottom bar is moved up and
        /// only the scroll panel shrinks. With a 40-pixel taskbar, the client height goes from 1024
        /// to 984 and the bottom bar from y 924 to 884.
        /// </summary>
        private void AdjustFormToShowWindowsTaskbar()
        {
            int taskBarSize = ScreenResolution.GetTaskBarSize();

            Point topToolBar = m_pnlToolBarTop.Location;
            Point toolsBar = m_pnlToolBarTools.Location;
            Point scrollPanel = m_scalablePanelScroll.Location;
            Point bottomToolBar = m_pnlToolBarBottom.Location;
            Point pdcSII = m_pctrbxPDCSII.Location;
            Point pdcLite = m_pctrbxPDCLite.Location;

            ClientSize = new Size(ClientSize.Width, ClientSize.Height - taskBarSize);
            m_scalablePanelScroll.Size = new Size(m_scalablePanelScroll.Size.Width, m_scalablePanelScroll.Size.Height - taskBarSize);

            m_pnlToolBarTop.Location = topToolBar;
            m_pnlToolBarTools.Location = toolsBar;
            m_scalablePanelScroll.Location = scrollPanel;
            m_pnlToolBarBottom.Location = new Point(bottomToolBar.X, bottomToolBar.Y - taskBarSize);
            m_pctrbxPDCLite.Location = pdcLite;
            m_pctrbxPDCSII.Location = pdcSII;
        }

        /// <summary>
        /// Clears the job display first, then brings the logos back for the empty workspace.
        /// </summary>
        public void OnEmptyJobLoaded()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    DisableForNoJobLoaded();
                    AdjustFormBackgroundImageToCorrectLogo();
                });
        }

        /// <summary>
        /// Safe to call from inside another marshalled block because the helper then runs on the
        /// creating thread; the top bar shows DateTime.MinValue and empty strings for no job.
        /// </summary>
        public void DisableForNoJobLoaded()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlToolBarTools.DisableForNoJobLoaded();

                    m_pnlToolBarTop.TimeStamp = DateTime.MinValue;
                    m_pnlToolBarTop.JobName = "";
                    m_pnlToolBarTop.ProjectName = "";
                    m_pnlToolBarTop.JobSheetStatus = "";
                });
        }

        public void EnableForJobLoaded()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlToolBarTools.EnableForJobLoaded();
                });
        }

        public ScalablePanelScroll ScalablePanelScroll
        {
            get { return m_scalablePanelScroll; }
        }

        /// <summary>
        /// Copies in the direction original to new, so the first argument is the template and the
        /// second receives its geometry and anchor.
        /// </summary>
        protected static void CopySizeAndLocation(Control originalControl, Control newControl)
        {
            newControl.Size = originalControl.Size;
            newControl.Location = originalControl.Location;
            newControl.Anchor = originalControl.Anchor;
        }

        public int GetToolBarToolsHeight()
        {
            return m_pnlToolBarTools.Size.Height;
        }

        /// <summary>
        /// Write-only; the same name is shown in both the top bar and the tools bar, and
        /// ProjectName below does the same.
        /// </summary>
        public string JobName
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                    {
                        m_pnlToolBarTop.JobName = value;
                        m_pnlToolBarTools.JobName = value;
                    });
            }
        }

        public string ProjectName
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                    {
                        m_pnlToolBarTop.ProjectName = value;
                        m_pnlToolBarTools.ProjectName = value;
                    });
            }
        }

        public string EIllumObs
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                    {
                        m_pnlToolBarTools.EIllumObs = value;
                    });
            }
        }

        public string EDensityStatus
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                    {
                        m_pnlToolBarTools.EDensityStatus = value;
                    });
            }
        }

        public virtual bool UsingMinusPaper
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                    {
                        m_pnlToolBarTools.UsingMinusPaper = value;
                    });
            }
        }

        public DeviceMeasurementCondition JobColorimetricMeasurementCondition
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                    {
                        m_pnlToolBarTools.JobColorimetricMeasurementCondition = value;
                    });
            }
        }

        public DeviceMeasurementCondition JobDensitometricMeasurementCondition
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                    {
                        m_pnlToolBarTools.JobDensitometricMeasurementCondition = value;
                    });
            }
        }

        public string CurrentSheetStatus
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                    {
                        m_pnlToolBarTop.JobSheetStatus = value; // Changes color as well
                    });
            }
        }


        public DateTime CurrentSheetTimeStamp
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                    {
                        m_pnlToolBarTop.TimeStamp = value;
                    });
            }
        }

        /// <summary>
        /// Overload for a perfecting press that has front and back ink wells; the next overload
        /// takes a single side.
        /// </summary>
        public void SetPressAndInks(PressSuperPerfected press, InkWellsInterface inkWellsFront, InkWellsInterface inkWellsBack)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlToolBarTools.SetPressAndInks(press, inkWellsFront, inkWellsBack);
                });
        }

        public void SetPressAndInks(PressInterface.Press press, InkWellsInterface inkWellsFront)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                m_pnlToolBarTools.SetPressAndInks(press, inkWellsFront);
            });
        }

        /// <summary>
        /// Passes every argument through unchanged to the tools bar, including the start and end
        /// indexes; the following overload adds the back-side bar definitions, ink wells, location
        /// and paper color.
        /// </summary>
        public void SetColorBars(ColorBar.ColorBarDefinition[] cbDefs, InkWellsInterface inkWells, EColorbarLocation eColorBarLocation, ColorData paperColor, EIllumObs illumOBS, int iStartIndex, int iEndIndex, bool isCapricorn)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlToolBarTools.SetColorBars(cbDefs, inkWells, eColorBarLocation, paperColor, illumOBS, iStartIndex, iEndIndex, isCapricorn);
                });
        }

        public void SetColorBars(ColorBar.ColorBarDefinition[] cbDefs, InkWellsInterface inkWells, EColorbarLocation eColorBarLocation, ColorData paperColor,
            ColorBar.ColorBarDefinition[] cbDefsBack, InkWellsInterface inkWellsBack, EColorbarLocation eColorBarLocationBack, ColorData paperColorBack,
            EIllumObs illumOBS, int iStartIndex, int iEndIndex, bool isCapricorn)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlToolBarTools.SetColorBars(cbDefs, inkWells, eColorBarLocation, paperColor,
                        cbDefsBack, inkWellsBack, eColorBarLocationBack, paperColorBack,
                        illumOBS, iStartIndex, iEndIndex, isCapricorn);
                });
        }

        /// <summary>
        /// Front-only target map; the overload below also passes a back-side map.
        /// </summary>
        public void SetTargets(TarTolsWrapper ttWrapper, Dictionary<TPatchSignature, TargetColor> tcMapFront)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlToolBarTools.SetTargets(ttWrapper, tcMapFront);
                });
        }

        public void SetTargets(TarTolsWrapper ttWrapper, Dictionary<TPatchSignature, TargetColor> tcMapFront, Dictionary<TPatchSignature, TargetColor> tcMapBack)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlToolBarTools.SetTargets(ttWrapper, tcMapFront, tcMapBack);
                });
        }


        public ESheetAlignment PressSheetAlignment
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                    {
                        m_pnlToolBarTools.PressSheetAlignment = value;
                    });
            }
        }

        public string PaperFront
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                    {
                        m_pnlToolBarTools.PaperFront = value;
                    });
            }
        }

        public string PaperBack
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                    {
                        m_pnlToolBarTools.PaperBack = value;
                    });
            }
        }

        public bool SheetInfoBackVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                    {
                        m_pnlToolBarTools.SheetInfoBackVisible = value;
                    });
            }
        }

        /// <summary>
        /// Toggles only visibility; the label's position is set by CenterLogoOnScreen whenever a
        /// logo is centred.
        /// </summary>
        public virtual bool ClosedLoopWaitingMessageVisibile
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                    {
                        m_lblClosedLoop.Visible = value;
                    });
            }
        }

        /// <summary>
        /// The setter is not marshalled and raises LogoVisibilityChanged on every assignment, even
        /// when the value does not change, on the caller's thread.
        /// </summary>
        public bool LogoVisible
        {
            get { return m_bLogoVisible; }
            set
            {
                m_bLogoVisible = value;
                GenericEventHandlerHelper.FireEvent(LogoVisibilityChanged);
            }
        }

        #region IMainFrmJobLoaded Members


        /// <summary>
        /// Clears the background image and enables the tools bar; the logos themselves are hidden
        /// later, when the scroll panel reports loaded graphs.
        /// </summary>
        public void JobLoaded()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    BackgroundImage = null;

                    EnableForJobLoaded();
                });
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-generated setup that applies resources to each control and wires the top bar's
        /// exit button to OnExit and LocationChanged to OnFormLocationChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPressToolMain));
            this.m_pnlToolBarBottom = new ATSII.BottomToolBar.UI.PnlToolBarBottom();
            this.m_pnlToolBarTop = new ATSII.TopToolBar.UI.PnlToolBarTop();
            this.m_scalablePanelScroll = new AlraLio.UI.Scalable.Control.ScalablePanelScroll();
            this.m_pnlToolBarTools = new ATSII.UI.PnlToolBarTopTools();
            this.m_pctrbxPDCSII = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.m_pctrbxPDCLite = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.m_pctrbxITX = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.m_pctrbxAlraLioLogo = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.m_lblClosedLoop = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_pctrbxCTX = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.m_pctrbxPDC_SE = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.m_pctrbxPDC_LE = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.m_pctrbxZoneControl = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxPDCSII)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxPDCLite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxITX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxAlraLioLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxCTX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxPDC_SE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxPDC_LE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxZoneControl)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pnlToolBarBottom
            // 
            resources.ApplyResources(this.m_pnlToolBarBottom, "m_pnlToolBarBottom");
            this.m_pnlToolBarBottom.BackColor = System.Drawing.Color.Transparent;
            // 
            // m_pnlToolBarTop
            // 
            resources.ApplyResources(this.m_pnlToolBarTop, "m_pnlToolBarTop");
            this.m_pnlToolBarTop.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlToolBarTop.BackGroundImageSelected = null;
            this.m_pnlToolBarTop.BackGroundImageUnSelected = null;
            this.m_pnlToolBarTop.JobName = null;
            this.m_pnlToolBarTop.JobSheetStatus = "";
            this.m_pnlToolBarTop.JobSheetStatusColor = System.Drawing.Color.White;
            this.m_pnlToolBarTop.Name = "m_pnlToolBarTop";
            this.m_pnlToolBarTop.ProjectName = "";
            this.m_pnlToolBarTop.Selected = false;
            this.m_pnlToolBarTop.TimeStamp = new System.DateTime(((long)(0)));
            this.m_pnlToolBarTop.ExitButtonClicked += new ATSII.TopToolBar.UI.PnlToolBarTop.ExitButtonClickedDelegate(this.OnExit);
            // 
            // m_scalablePanelScroll
            // 
            resources.ApplyResources(this.m_scalablePanelScroll, "m_scalablePanelScroll");
            this.m_scalablePanelScroll.BackColor = System.Drawing.Color.Transparent;
            this.m_scalablePanelScroll.BackGroundImageSelected = null;
            this.m_scalablePanelScroll.BackGroundImageUnSelected = null;
            this.m_scalablePanelScroll.Name = "m_scalablePanelScroll";
            this.m_scalablePanelScroll.Selected = false;
            // 
            // m_pnlToolBarTools
            // 
            resources.ApplyResources(this.m_pnlToolBarTools, "m_pnlToolBarTools");
            this.m_pnlToolBarTools.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlToolBarTools.BackGroundImageSelected = null;
            this.m_pnlToolBarTools.BackGroundImageUnSelected = null;
            this.m_pnlToolBarTools.JobName = resources.GetString("m_pnlToolBarTools.JobName");
            this.m_pnlToolBarTools.Name = "m_pnlToolBarTools";
            this.m_pnlToolBarTools.ProjectName = resources.GetString("m_pnlToolBarTools.ProjectName");
            this.m_pnlToolBarTools.Selected = false;
            // 
            // m_pctrbxPDCSII
            // 
            resources.ApplyResources(this.m_pctrbxPDCSII, "m_pctrbxPDCSII");
            this.m_pctrbxPDCSII.BackColor = System.Drawing.Color.White;
            this.m_pctrbxPDCSII.Name = "m_pctrbxPDCSII";
            this.m_pctrbxPDCSII.TabStop = false;
            this.m_pctrbxPDCSII.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // m_pctrbxPDCLite
            // 
            resources.ApplyResources(this.m_pctrbxPDCLite, "m_pctrbxPDCLite");
            this.m_pctrbxPDCLite.BackColor = System.Drawing.Color.White;
            this.m_pctrbxPDCLite.Name = "m_pctrbxPDCLite";
            this.m_pctrbxPDCLite.TabStop = false;
            this.m_pctrbxPDCLite.TransparentColor = System.Drawing.Color.White;
            // 
            // m_pctrbxITX
            // 
            resources.ApplyResources(this.m_pctrbxITX, "m_pctrbxITX");
            this.m_pctrbxITX.BackColor = System.Drawing.Color.White;
            this.m_pctrbxITX.Name = "m_pctrbxITX";
            this.m_pctrbxITX.TabStop = false;
            this.m_pctrbxITX.TransparentColor = System.Drawing.Color.White;
            // 
            // m_pctrbxAlraLioLogo
            // 
            resources.ApplyResources(this.m_pctrbxAlraLioLogo, "m_pctrbxAlraLioLogo");
            this.m_pctrbxAlraLioLogo.BackColor = System.Drawing.Color.White;
            this.m_pctrbxAlraLioLogo.Name = "m_pctrbxAlraLioLogo";
            this.m_pctrbxAlraLioLogo.TabStop = false;
            this.m_pctrbxAlraLioLogo.TransparentColor = System.Drawing.Color.White;
            // 
            // m_lblClosedLoop
            // 
            this.m_lblClosedLoop.BackColor = System.Drawing.Color.Transparent;
            this.m_lblClosedLoop.BorderColor = System.Drawing.Color.Red;
            this.m_lblClosedLoop.CausesValidation = false;
            resources.ApplyResources(this.m_lblClosedLoop, "m_lblClosedLoop");
            this.m_lblClosedLoop.Name = "m_lblClosedLoop";
            this.m_lblClosedLoop.PaintBorder = false;
            this.m_lblClosedLoop.AlraLioFontSize = AlraLio.UI.EFontSize.xFontSizeHeader;
            this.m_lblClosedLoop.AlraLioFontType = AlraLio.UI.EFontType.xFontRegular;
            // 
            // m_pctrbxCTX
            // 
            resources.ApplyResources(this.m_pctrbxCTX, "m_pctrbxCTX");
            this.m_pctrbxCTX.BackColor = System.Drawing.Color.White;
            this.m_pctrbxCTX.Name = "m_pctrbxCTX";
            this.m_pctrbxCTX.TabStop = false;
            this.m_pctrbxCTX.TransparentColor = System.Drawing.Color.White;
            // 
            // m_pctrbxPDC_SE
            // 
            resources.ApplyResources(this.m_pctrbxPDC_SE, "m_pctrbxPDC_SE");
            this.m_pctrbxPDC_SE.BackColor = System.Drawing.Color.White;
            this.m_pctrbxPDC_SE.Name = "m_pctrbxPDC_SE";
            this.m_pctrbxPDC_SE.TabStop = false;
            this.m_pctrbxPDC_SE.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // m_pctrbxPDC_LE
            // 
            resources.ApplyResources(this.m_pctrbxPDC_LE, "m_pctrbxPDC_LE");
            this.m_pctrbxPDC_LE.BackColor = System.Drawing.Color.White;
            this.m_pctrbxPDC_LE.Name = "m_pctrbxPDC_LE";
            this.m_pctrbxPDC_LE.TabStop = false;
            this.m_pctrbxPDC_LE.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // m_pctrbxZoneControl
            // 
            resources.ApplyResources(this.m_pctrbxZoneControl, "m_pctrbxZoneControl");
            this.m_pctrbxZoneControl.BackColor = System.Drawing.Color.White;
            this.m_pctrbxZoneControl.Name = "m_pctrbxZoneControl";
            this.m_pctrbxZoneControl.TabStop = false;
            this.m_pctrbxZoneControl.TransparentColor = System.Drawing.Color.White;
            // 
            // FrmPressToolMain
            // 
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_pctrbxZoneControl);
            this.Controls.Add(this.m_lblClosedLoop);
            this.Controls.Add(this.m_pctrbxPDC_LE);
            this.Controls.Add(this.m_pctrbxPDC_SE);
            this.Controls.Add(this.m_pctrbxPDCSII);
            this.Controls.Add(this.m_pctrbxAlraLioLogo);
            this.Controls.Add(this.m_pctrbxITX);
            this.Controls.Add(this.m_pctrbxCTX);
            this.Controls.Add(this.m_scalablePanelScroll);
            this.Controls.Add(this.m_pnlToolBarTop);
            this.Controls.Add(this.m_pnlToolBarTools);
            this.Controls.Add(this.m_pnlToolBarBottom);
            this.Controls.Add(this.m_pctrbxPDCLite);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.KeyPreview = true;
            this.Name = "FrmPressToolMain";
            this.LocationChanged += new System.EventHandler(this.OnFormLocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxPDCSII)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxPDCLite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxITX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxAlraLioLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxCTX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxPDC_SE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxPDC_LE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxZoneControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Puts the form back at the screen origin after any move.
        /// </summary>
        private void OnFormLocationChanged(object sender, System.EventArgs e)
        {
            Location = new Point(0, 0);
        }

        /// <summary>
        /// Raised by the top toolbar's exit button.
        /// </summary>
        public void OnExit()
        {
            Close();
        }


        #region IPressToolForm Members

        #region IWindowsShell Members

        /// <summary>
        /// Re-invokes itself on the UI thread; Invoke is synchronous, so the caller waits until the
        /// modal dialog opened here is closed. Failures are logged and not rethrown.
        /// </summary>
        public void GoToTopMost()
        {
            if (InvokeRequired)
            {
                Invoke(new GenericEventHandler(GoToTopMost));
                return;
            }
            try
            {
                m_processUtility.SetOnTop(Handle);
                DlgDoNothing doNothingDlg = new DlgDoNothing();
                doNothingDlg.ShowDialog(this);
            }
            catch (Exception ex)
            {
                ATSIIScanLogger.LogException("Failed to bring application to front of desktop after station button press", ex);
            }
        }

        #endregion

        #endregion

        #region ILaunchHandheldDialog Members

        /// <summary>
        /// Raised when either handheld dialog closes.
        /// </summary>
        public event GenericEventHandler DialogClosedEvent;


        /// <summary>
        /// The fields are set before marshalling because the invoked delegate takes no arguments.
        /// Invoke blocks the calling thread until the modal dialog closes, and the overwritten
        /// density flag also affects later logo choices.
        /// </summary>
        public void LaunchHandheldDialog(HandheldMeasurementModel handheldModel, bool bIsDensityOnly)
        {
            m_handheldModel = handheldModel;
            m_bIsDensityOnly = bIsDensityOnly;
            if (InvokeRequired)
            {
                Invoke(new GenericEventHandler(OnLaunchHandheldDialog));
                return;
            }
            OnLaunchHandheldDialog();
        }

        /// <summary>
        /// Same pattern: the loader is stored, and the MethodInvoker binds to the private
        /// parameterless overload.
        /// </summary>
        public void LaunchInstrumentDisconnectDialog(ApplicationLoader appLoader)
        {
            m_appLoader = appLoader;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(LaunchInstrumentDisconnectDialog));
                return;
            }
            LaunchInstrumentDisconnectDialog();
        }

        /// <summary>
        /// The full dialog takes precedence; the density view is only notified when no full dialog
        /// is open.
        /// </summary>
        public void UpdateHandheldDialog()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(UpdateHandheldDialog));
                return;
            }

            if (m_frmHandheld != null)
            {
                m_frmHandheld.UpdateTrialData(); 
                return;
            }

            if (_densityHandheldMeasurementView != null)
            {
                _densityHandheldMeasurementView.FireNewHHMeasurementReceived();
            }
        }

        /// <summary>
        /// The message body depends on whether the application runs as Capricorn; both strings are
        /// localized before being passed to the loader's error popup.
        /// </summary>
        private void LaunchInstrumentDisconnectDialog()
        {
            string messageBody;
            
         	if(ApplicationOptions.IsCapricorn())
            {
                messageBody = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Connection was lost.");
            }
            else
            {
                messageBody = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Connection failed.  Click on the instrument connection button to attempt to reconnect.");
            }

            m_appLoader.PopupErrorMessageBox(
                messageBody,
                ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Please check your connection and retry your connection."));
        }

        /// <summary>
        /// Does nothing without a model. The density view is used when either the launch flag or
        /// the connected device reports density-only; otherwise the full measurement dialog opens.
        /// Both dialogs are shown modally, then disposed.
        /// </summary>
        private void OnLaunchHandheldDialog()
        {
            if(m_handheldModel == null)
            {
                return;
            }

            if (m_bIsDensityOnly || _handheldConnectionStatus.IsDensityOnlyDevice)
            {
                _densityHandheldMeasurementView = new FrmDensityHandheldMeasurement();
                // The presenter is constructed to wire the model, view and connection status
                // together and is not kept in a field.
                new DensityHandheldMeasurementPresenter(
                    m_handheldModel,
                    _densityHandheldMeasurementView,
                    _handheldConnectionStatus,
                    new GenericGUI.Shower(_densityHandheldMeasurementView));
                _densityHandheldMeasurementView.Closed += ReflectHandheldDialogClosedEvent;
                CreateVirtualHandheldHelper(_densityHandheldMeasurementView);
                // ShowDialog blocks here until the user closes the density dialog.
                _densityHandheldMeasurementView.ShowDialog(this);
                _densityHandheldMeasurementView.Dispose();
            }
            else
            {
            m_frmHandheld = new FrmHandheldMeasurement(m_handheldModel, _jobInfo, _applicationType, _pressToolOptions);
            m_frmHandheld.Closed += ReflectHandheldDialogClosedEvent;
            // In this branch m_bIsDensityOnly is false, so the LAB graph is shown.
            m_frmHandheld.LABGraphVisible = !m_bIsDensityOnly;
                CreateVirtualHandheldHelper(m_frmHandheld);
            // Loads the current trial data before the dialog is shown so it opens populated.
            m_frmHandheld.UpdateTrialData();
            m_frmHandheld.ShowDialog(this);
            m_frmHandheld.Dispose();
            // Cleared so that UpdateHandheldDialog stops targeting a disposed dialog.
            m_frmHandheld = null;
              }
        }

        /// <summary>
        /// Gives the helper the device manager singleton, the dialog that receives the forwarded
        /// key calls and the current calibration space holder.
        /// </summary>
        private void CreateVirtualHandheldHelper(IKeyCallThrough view)
        {
            m_virtualHandheldHelperFactory.CreateVirtualHandheldHelper(
                HandheldDeviceManager.GetInstance(), view,
                _currentSystemCalSpaceType);
        }

        /// <summary>
        /// Shared Closed handler for both dialog types, forwarding to DialogClosedEvent
        /// subscribers.
        /// </summary>
        private void ReflectHandheldDialogClosedEvent(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(DialogClosedEvent);
        }

        #endregion
    }
}
