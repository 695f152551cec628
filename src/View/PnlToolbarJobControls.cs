/*
 * Wraps the setup page toolbar's five job panels (job info, press and inks, color bars, targets,
 * sheet info) and a right slider button. It re-raises their clicks as parameterless Action events
 * and pushes job data into them. Three controllers are built once in the constructor around the
 * targets, press/inks and sheet info panels, and press, target and sheet data flow through them.
 * Color bars and job info are set on their panels directly. Each write here is handed to
 * SynchronizedInvokeHelper.ExecuteOnCreateThread with this control, while the JobName and
 * ProjectName getters read the panel directly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using ATSII.UI;
using ATSII.View.TopToolbarTools;
using ColorBar;
using PressInterface;
using AlraLio.ColorEnumerations;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;

namespace ATSII.View
{
    /// <summary>
    /// This class is the main class for the Setup page Toolbar, its purpose 
    /// is to expose individual ToolbarHelpers and provide thread-safe methods
    /// to them. It also contains the setup page's side bar
    /// </summary>
    public partial class PnlToolbarJobControls : ScalablePanel, IPnlToolBarTopTools
    {
        /// <summary>
        /// HideSettingsButtonClicked is raised from the slider button's Click handler wired in the
        /// designer; the other five are raised when the matching panel reports its own click. With
        /// no subscriber nothing happens, since every raise uses a null-conditional invoke.
        /// </summary>
        public event Action HideSettingsButtonClicked;
        public event Action JobInfoPanelClicked;
        public event Action PressAndInksPanelClicked;
        public event Action ColorBarsPanelClicked;
        public event Action TargetsPanelClicked;
        public event Action SheetInfoPanelClicked;

        /// <summary>
        /// Created once in the constructor and never reassigned; each wraps one designer-built
        /// panel, so panel and controller stay paired for the life of this control.
        /// </summary>
        private readonly ToolBarTargetsController _targetsController;
        private readonly ToolBarPressAndInksController _pressAndInksController;
        private readonly ToolBarSheetInfoController _sheetInfoController;

        public PnlToolbarJobControls()
        {
            // Must run before the controllers and subscriptions below, because the panels they
            // wrap are only created in InitializeComponent; before it, those fields are still
            // null.
            InitializeComponent();

            _targetsController = new ToolBarTargetsController(_pnlJobSetupTargets);
            _pressAndInksController = new ToolBarPressAndInksController(_pnlJobSetupPressInks);
            _sheetInfoController = new ToolBarSheetInfoController(_pnlJobSetupSheetInfo);

            // Each panel's own click event is relayed to a private handler that raises the
            // matching public event; the slider button is wired in the designer instead.
            _pnlJobSetupJobInfo.JobInfoClicked += OnJobInfoClicked;
            _pnlJobSetupPressInks.PressAndInksClicked += OnPressInksClicked;
            _pnlJobSetupColorbars.ColorbarsClicked += OnColorbarsClicked;
            _pnlJobSetupTargets.TargetsClicked += OnTargetsClicked;
            _pnlJobSetupSheetInfo.SheetInfoClicked += OnSheetInfoClicked;
        }

        /// <summary>
        /// Show is passed as a method group, so the visibility change goes through the same helper
        /// as the other writes here.
        /// </summary>
        public void ShowToolBar()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, Show);
        }

        /// <summary>
        /// Returns the same instance on every call; SetTargets uses it too, so outside callers and
        /// this class drive one shared controller.
        /// </summary>
        public ToolBarTargetsController GetToolBarTargetsController()
        {
            return _targetsController;
        }

        public ToolBarSheetInfoController GetToolBarSheetInfoController()
        {
            return _sheetInfoController;
        }

        /// <summary>
        /// Two-sided press: front and back ink wells both go to the press-and-inks controller. The
        /// overload below takes a plain Press and only a front ink well set.
        /// </summary>
        public void SetPressAndInks(PressSuperPerfected press, InkWellsInterface inkWellsFront, InkWellsInterface inkWellsBack)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                _pressAndInksController.LoadPressAndInks(press, inkWellsFront, inkWellsBack);
            });
        }

        public void SetPressAndInks(PressInterface.Press press, InkWellsInterface inkWellsFront)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                _pressAndInksController.LoadPressAndInks(press, inkWellsFront);
            });
        }

        /// <summary>
        /// Single-sided variant passing only the front target map; the overload below adds a back
        /// map.
        /// </summary>
        public void SetTargets(TarTolsWrapper ttWrapper, Dictionary<TPatchSignature, TargetColor> tcMapFront)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => { GetToolBarTargetsController().LoadTargets(ttWrapper, tcMapFront); });
        }

        public void SetTargets(TarTolsWrapper ttWrapper, Dictionary<TPatchSignature, TargetColor> tcMapFront, 
                               Dictionary<TPatchSignature, TargetColor> tcMapBack)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => { GetToolBarTargetsController().LoadTargets(ttWrapper, tcMapFront, tcMapBack); });
        }

        /// <summary>
        /// Disables press/inks, color bars, targets and sheet info, then clears all five panels,
        /// job info included. Job info's Enabled is not changed here, so it keeps whatever state it
        /// had.
        /// </summary>
        public void DisableForNoJobLoaded()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                JobLoadedEnabled(false);
                _pnlJobSetupPressInks.Clear();
                _pnlJobSetupColorbars.Clear();
                _pnlJobSetupSheetInfo.Clear();
                _pnlJobSetupTargets.Clear();
                _pnlJobSetupJobInfo.Clear();
            });
        }

        public void EnableForJobLoaded()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => { JobLoadedEnabled(true); });
        }

        /// <summary>
        /// Sets four panel Enabled properties; each setter again calls ExecuteOnCreateThread, so
        /// when reached from the lambdas above the helper is entered twice. Job info is left out;
        /// PnlToolBarJobInfoEnabled sets it separately.
        /// </summary>
        private void JobLoadedEnabled(bool b)
        {
            PnlToolBarPressAndInksEnabled = b;
            PnlToolBarColorBarsEnabled = b;
            PnlToolBarTargetsEnabled = b;
            PnlToolBarSheetInfoEnabled = b;
        }

        /// <summary>
        /// The Enabled and Selected properties are write-only, so callers cannot read panel state
        /// back through this class.
        /// </summary>
        public bool PnlToolBarPressAndInksEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _pnlJobSetupPressInks.Enabled = value);
            }
        }

        public bool PnlToolBarColorBarsEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _pnlJobSetupColorbars.Enabled = value);
            }
        }

        public bool PnlToolBarTargetsEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _pnlJobSetupTargets.Enabled = value);
            }
        }

        public bool PnlToolBarSheetInfoEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _pnlJobSetupSheetInfo.Enabled = value);
            }
        }

        public bool PnlToolBarJobInfoEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _pnlJobSetupJobInfo.Enabled = value);
            }
        }

        public bool PnlToolBarPressAndInksSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _pnlJobSetupPressInks.Selected = value);
            }
        }

        public bool PnlToolBarColorBarsSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _pnlJobSetupColorbars.Selected = value);
            }
        }

        public bool PnlToolBarTargetsSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _pnlJobSetupTargets.Selected = value);
            }
        }

        public bool PnlToolBarSheetInfoSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _pnlJobSetupSheetInfo.Selected = value);
            }
        }

        public bool PnlToolBarJobInfoSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _pnlJobSetupJobInfo.Selected = value);
            }
        }

        /// <summary>
        /// The getter reads the panel directly without the helper, while the setter goes through
        /// it; the designer starts the panel with a placeholder job name.
        /// </summary>
        public virtual string JobName
        {
            get
            {
                return _pnlJobSetupJobInfo.JobName;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _pnlJobSetupJobInfo.JobName = value);
            }
        }

        /// <summary>
        /// Exposes the job info panel itself, so callers can change it without going through the
        /// helper.
        /// </summary>
        public virtual PnlJobSetupJobInfo PnlJobInfo => _pnlJobSetupJobInfo;

        public virtual string ProjectName
        {
            get
            {
                return _pnlJobSetupJobInfo.ProjectName;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _pnlJobSetupJobInfo.ProjectName = value);
            }
        }

        public virtual string EIllumObs
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _pnlJobSetupJobInfo.EIllumObs = value);
            }
        }

        public virtual string EDensityStatus
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _pnlJobSetupJobInfo.EDensityStatus = value);
            }
        }

        public virtual bool UsingMinusPaper
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _pnlJobSetupJobInfo.UsingMinusPaper = value);
            }
        }

        /// <summary>
        /// The names differ from the panel's: this forwards to JobColorMeasurementCondition, and
        /// the densitometric one below to JobDensitoMeasurementCondition.
        /// </summary>
        public virtual DeviceMeasurementCondition JobColorimetricMeasurementCondition
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _pnlJobSetupJobInfo.JobColorMeasurementCondition = value);
            }
        }

        public virtual DeviceMeasurementCondition JobDensitometricMeasurementCondition
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _pnlJobSetupJobInfo.JobDensitoMeasurementCondition = value);
            }
        }

        public void OnMeasurementStarted()
        {
        }

        /// <summary>
        /// Sheet alignment, paper names and back visibility are forwarded to the sheet info
        /// controller rather than to the panel, unlike the job info properties above.
        /// </summary>
        public ESheetAlignment PressSheetAlignment
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => GetToolBarSheetInfoController().PressSheetAlignment = value);
            }
        }

        public string PaperFront
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => GetToolBarSheetInfoController().PaperFront = value);
            }
        }

        public string PaperBack
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => GetToolBarSheetInfoController().PaperBack = value);
            }
        }

        public bool SheetInfoBackVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => GetToolBarSheetInfoController().BackVisible = value);
            }
        }

        /// <summary>
        /// Front-only color bars; every argument passes unchanged to the color bars panel, which
        /// has no controller here. iStartIndex and iEndIndex are forwarded as given, with no range
        /// check in this method.
        /// </summary>
        public void SetColorBars(ColorBarDefinition[] cbDefs, InkWellsInterface inkWells, EColorbarLocation eColorBarLocation,
            ColorData paperColor, EIllumObs illumOBS, int iStartIndex, int iEndIndex, bool isCapricorn)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => 
                _pnlJobSetupColorbars.SetColorBars(cbDefs, inkWells, eColorBarLocation, paperColor, illumOBS, iStartIndex, iEndIndex, isCapricorn));
        }

        /// <summary>
        /// Two-sided variant: front and back definitions, ink wells, locations and paper colors
        /// travel as separate arguments, while illuminant/observer, the index range and isCapricorn
        /// are shared by both sides.
        /// </summary>
        public void SetColorBars(ColorBarDefinition[] cbDefs, InkWellsInterface inkWells, EColorbarLocation eColorBarLocation,
            ColorData paperColor, ColorBarDefinition[] cbDefsBack, InkWellsInterface inkWellsBack, EColorbarLocation eColorBarLocationBack,
            ColorData paperColorBack, EIllumObs illumOBS, int iStartIndex, int iEndIndex, bool isCapricorn)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => 
                _pnlJobSetupColorbars.SetColorBars(cbDefs, inkWells, eColorBarLocation, paperColor,
                    cbDefsBack, inkWellsBack, eColorBarLocationBack, paperColorBack, illumOBS, iStartIndex, iEndIndex, isCapricorn));
        }

        /// <summary>
        /// Public, so outside code can raise JobInfoPanelClicked as if the panel were clicked; the
        /// private OnJobInfoClicked handler also routes through here.
        /// </summary>
        public void OnJobInfoPanelClicked()
        {
            JobInfoPanelClicked?.Invoke();
        }

        /// <summary>
        /// Attached to the slider button's Click in InitializeComponent; sender and event args are
        /// dropped because the event carries no data.
        /// </summary>
        private void OnRightSliderClicked(object sender, EventArgs e)
        {
            HideSettingsButtonClicked?.Invoke();
        }

        private void OnJobInfoClicked()
        {
            OnJobInfoPanelClicked();
        }

        private void OnPressInksClicked()
        {
            PressAndInksPanelClicked?.Invoke();
        }

        private void OnTargetsClicked()
        {
            TargetsPanelClicked?.Invoke();
        }

        private void OnColorbarsClicked()
        {
            ColorBarsPanelClicked?.Invoke();
        }

        private void OnSheetInfoClicked()
        {
            SheetInfoPanelClicked?.Invoke();
        }
    }
}
