/*
 * Hosts the row of controls across the top of the main screen: a job information panel, the
 * make-ready/production, actual/difference and graph-view sub-panels, the score, G7, lock and
 * closed-loop buttons, and the options, help and exit buttons. Clicks on these children are turned
 * into parameterless Action events on this panel, and callers subscribe to those events instead of
 * to the children. Callers drive the children's state through the properties and methods here.
 * Nearly every setter runs its change through SynchronizedInvokeHelper.ExecuteOnCreateThread, so
 * it may be called from any thread, while getters read the children directly. The normal
 * constructor must run InitializeComponent before anything else, because every child field is
 * created there.
 */
using ATSII.Util;
using ATSII.View;
using ATSII.View.TopToolbar;
using ATSIICore;
using ATSIICore.Sheets;
using GenericGUI;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using AlraLio.Localization;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.Buttons;
using AlraLio.Utility;
using ATSII.UI;
using PnlGraphViews = ATSII.View.TopToolbar.PnlGraphViews;
using PnlMakeReadyProduction = ATSII.View.TopToolbar.PnlMakeReadyProduction;
using BtnClosedLoop = ATSII.View.TopToolbar.BtnClosedLoop;

namespace ATSII.View
{
    /// <summary>
    /// This panel is used as part of the main TopToolbar screen
    /// </summary>
    public class PnlToolbarTop : ScalablePanel {

        #region Fields

        /// <summary>
        /// Holds the last pass/fail value given to G7SummaryStatus; true means pass.
        /// _btnG7Summary_Click reads it to put the button's Selected state back to !_isPass after a
        /// click.
        /// </summary>
        private bool _isPass;
        private IContainer components;
        private RoundedCornerPanel _bluePanel;
        private ScalablePictureBox _logoPressTool;
        private ScalableLabel _lblPressTool;
        private VerticalDivider _divider1;
        private VerticalDivider _divider2;
        private VerticalDivider _divider3;
        private PnlJobInformation _pnlJobInformation;
        private BtnLeftSlider _btnLeftSlider;
        private AlraLio.UI.TigerStudio.Buttons.BtnExit _btnExit;
        private AlraLio.UI.TigerStudio.Buttons.BtnHelp _btnHelp;
        /// <summary>
        /// Backing store for HelpOptionsVisible; nothing else in this class reads it.
        /// </summary>
        private bool _bHelpOptionsVisible;
        private ScalableLabel _lblExit;
        private ScalableLabel _lblHelp;
        private ATSII.View.TopToolbar.BtnOptions _btnOptions;
        private ScalableLabel _lblOptions;
        private BtnShowGraphValues _btnValues;
        private ScalableLabel _lblValues;
        private PnlMakeReadyProduction _pnlMakeReadyProduction;
        private PnlDifferenceActual _pnlDifferenceActual;
        private PnlGraphViews _pnlGraphViews;
        private ScalableLabel _lblClosedLoop;
        private BtnClosedLoop _btnClosedLoop;
        private ScalableLabel _lblSheetScore;
        private BtnSheetScore _btnSheetScore;
        private ScalableLabel _lblJobScore;
        private BtnSheetScore _btnJobScore;
        private ScalableLabel _lblG7;
        private BtnG7Summary _btnG7Summary;
        private BtnLocked _btnLocked;
        private ScalableLabel _lblLocked;

        #endregion Fields

        #region Events

        /// <summary>
        /// Triggered when a user clicks on the Settings slider button
        /// </summary>
        public event Action ShowSettingsButtonClicked;

        /// <summary>
        /// Triggered when a user clicks on the Make Ready button
        /// </summary>
        public event Action MakeReadyButtonClicked;

        /// <summary>
        /// Triggered when a user clicks on the Production button 
        /// </summary>
        public event Action ProductionButtonClicked;

        /// <summary>
        /// Triggered when a user clicks on the Values button
        /// </summary>
        public event Action ValuesButtonClicked;

        /// <summary>
        /// Triggered when a user clicks on the Actual button
        /// </summary>
        public event Action ActualButtonClicked;

        /// <summary>
        /// Triggered when a user clicks on the Difference button
        /// </summary>
        public event Action DifferenceButtonClicked;

        /// <summary>
        /// Triggered when a user clicks on the Exit button
        /// </summary>
        public event Action ExitButtonClicked;

        /// <summary>
        /// Triggered when a user clicks on the Density button
        /// </summary>
        public event Action DensityButtonClicked;

        /// <summary>
        /// Triggered when a user clicks on the DotGain button
        /// </summary>
        public event Action DotGainButtonClicked;

        /// <summary>
        /// Triggered when a user clicks on the CTV button
        /// </summary>
        public event Action CTVButtonClicked;

        /// <summary>
        /// Triggered when a user clicks on the Trapping button
        /// </summary>
        public event Action TrappingButtonClicked;

        /// <summary>
        /// Triggered when a user clicks on the More button
        /// </summary>
        public event Action MoreButtonClicked;

        /// <summary>
        /// Triggered when a user clicks on the G7 button
        /// </summary>
        public event Action G7ButtonClicked;

        /// <summary>
        /// Triggered when a user clicks on the G7 Gray button
        /// </summary>
        public event Action G7GrayButtonClicked;

        /// <summary>
        /// Triggered when a user clicks on the Closed-Loop button
        /// </summary>
        public event Action ClosedLoopButtonClicked;

        /// <summary>
        /// Triggered when a user clicks on the Options button
        /// </summary>
        public event Action OptionsButtonClicked;

        /// <summary>
        /// Triggered when a user clicks on the Sheet Score button
        /// </summary>
        public event Action SheetScoreButtonClicked;

        /// <summary>
        /// Triggered when a user clicks on the Job Score button
        /// </summary>
        public event Action JobScoreButtonClicked;

        /// <summary>
        /// Triggered when a user clicks on the G7 Popout button
		/// </summary>
		public event Action G7PopoutButtonClicked;

        /// <summary>
        /// Triggered when a user clicks on the Best Match button in TigerView LE
        /// </summary>
        public event Action BestMatchButtonClicked;

        /// <summary>
        /// Triggered when a user clicks on the Help button
        /// </summary>
        public event Action HelpEventClicked;

        #endregion Events

        #region Initialize

        /// <summary>
        /// Constructor
        /// </summary>
        public PnlToolbarTop()
        {
            // Creates and lays out every child control and wires their Click handlers; the
            // statements below all dereference those children, so this call must come first.
            InitializeComponent();

            // In cultures using Asian characters the five labels below are raised from the Medium
            // size set in InitializeComponent to Medium_Xtra.
            if (CultureManager.IsCurrentCultureAsianCharacters())
            {
                _lblValues.AlraLioFontSize = EFontSize.Medium_Xtra;
                _lblOptions.AlraLioFontSize = EFontSize.Medium_Xtra;
                _lblClosedLoop.AlraLioFontSize = EFontSize.Medium_Xtra;
                _lblHelp.AlraLioFontSize = EFontSize.Medium_Xtra;
                _lblExit.AlraLioFontSize = EFontSize.Medium_Xtra;
            }

            // Text is true center alignment for Spanish so remove it
            _lblClosedLoop.TextAlign = ContentAlignment.TopLeft;

            // initialize colors
            _bluePanel.BackColor = Color.FromArgb(40, 81, 102);

            // Initialize events
            _pnlMakeReadyProduction.MakeReadyButtonClicked += () =>
            {
                // Re-raises the child panel's event as this panel's event. The null check skips
                // the call when nobody has subscribed, which would otherwise throw a
                // NullReferenceException.
                if (MakeReadyButtonClicked != null)
                    MakeReadyButtonClicked();
            };

            // Same forwarding pattern as above, for the production button of the same child panel.
            _pnlMakeReadyProduction.ProductionButtonClicked += () =>
            {
                if (ProductionButtonClicked != null)
                    ProductionButtonClicked();
            };

            // Forwards the difference button from the actual/difference sub-panel.
            _pnlDifferenceActual.DifferenceButtonClicked += () =>
            {
                if (DifferenceButtonClicked != null)
                    DifferenceButtonClicked();
            };

            // Forwards the actual button from the same sub-panel.
            _pnlDifferenceActual.ActualButtonClicked += () =>
            {
                if (ActualButtonClicked != null)
                    ActualButtonClicked();
            };

            // Every graph-view button reports through this single event with its EGraphView value,
            // and GraphViewButtonClicked turns it into the matching specific event.
            _pnlGraphViews.ButtonClicked += GraphViewButtonClicked;

            // In density-only mode the third divider moves 60 pixels left and the options,
            // closed-loop, sheet score and job score buttons and labels each move 20 pixels left;
            // a button at X = 500 ends up at X = 480. The G7, locked, help and exit controls keep
            // their positions.
            if (ApplicationOptions.IsDensityOnly())
            {
                // Each shift keeps Y unchanged and subtracts from X only; Point is a value type,
                // so a new Point has to be assigned rather than the old one edited.
                _divider3.Location = new Point(_divider3.Location.X - 60, _divider3.Location.Y);
                _btnOptions.Location = new Point(_btnOptions.Location.X - 20, _btnOptions.Location.Y);
                _lblOptions.Location = new Point(_lblOptions.Location.X - 20, _lblOptions.Location.Y);
                _btnClosedLoop.Location = new Point(_btnClosedLoop.Location.X - 20, _btnClosedLoop.Location.Y);
                _lblClosedLoop.Location = new Point(_lblClosedLoop.Location.X - 20, _lblClosedLoop.Location.Y);
                _btnSheetScore.Location = new Point(_btnSheetScore.Location.X - 20, _btnSheetScore.Location.Y);
                _lblSheetScore.Location = new Point(_lblSheetScore.Location.X - 20, _lblSheetScore.Location.Y);
                _btnJobScore.Location = new Point(_btnJobScore.Location.X - 20, _btnJobScore.Location.Y);
                _lblJobScore.Location = new Point(_lblJobScore.Location.X - 20, _lblJobScore.Location.Y);

                //so CTV button won't enable
                _pnlGraphViews.SetCTV_Visible(false);
            }
        }

        /// <summary>
        /// Bypasses InitializeComponent, so every child control field stays null. Any
        /// non-overridden member that touches a child throws NullReferenceException, and that is
        /// why the members are virtual and can be overridden. When testing is false it only writes
        /// a line to the console.
        /// </summary>
        protected PnlToolbarTop(bool testing)
        {
            if (!testing)
            {
                Console.WriteLine("Why am I hear?");
            }
        }

        #endregion Initialize

        #region Properties

        /// <summary>
        /// Gets and sets the Job Name to be displayed in the TopToolbar
        /// </summary>
        public virtual string JobName
        {
            // The getter reads the child directly on the calling thread; the setter posts the
            // assignment to the thread that created this control.
            get { return _pnlJobInformation.JobName; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    _pnlJobInformation.JobName = value;
                });
            }
        }

        /// <summary>
        /// Gets and sets the Job Sheet Status to be displayed in the TopToolbar
        /// </summary>
        public virtual string JobSheetStatus
        {
            // Same pattern as JobName: direct read, marshalled write.
            get { return _pnlJobInformation.JobSheetStatus; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                    delegate {
                    _pnlJobInformation.JobSheetStatus = value;
                    });
            }
        }

        /// <summary>
        /// Gets and sets the Project Name to be displayed in the TopToolbar
        /// </summary>
        public virtual string ProjectName
        {
            // Direct read from the job information panel; the write goes through the creating
            // thread.
            get { return _pnlJobInformation.ProjectName; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    _pnlJobInformation.ProjectName = value;
                });
            }
        }

        /// <summary>
        /// Gets and sets the Time Stamp to be displayed in the TopToolbar
        /// </summary>
        public virtual DateTime TimeStamp
        {
            // Forwards to the job information panel. InitializeComponent starts it at new
            // DateTime(0L), which equals DateTime.MinValue, until a caller sets it.
            get { return _pnlJobInformation.TimeStamp; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    _pnlJobInformation.TimeStamp = value;
                });
            }
        }

        /// <summary>
        /// Exposes the graph-view sub-panel through IPnlGraphViews, so callers can reach it without
        /// going through this panel's wrapper properties.
        /// </summary>
        public IPnlGraphViews PnlGraphViews
        {
            get { return _pnlGraphViews; }
        }

        /// <summary>
        /// Shows/Hides the Help icon in the panel
        /// </summary>
        public virtual bool HelpVisible
        {
            // Write-only; there is no getter, so callers must track the help button's visibility
            // themselves.
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    _btnHelp.Visible = value;
                });
            }
        }

        /// <summary>
        /// Gets and sets whether the help options are visible; the Help icon offers them (the
        /// video tutorials), so it shows with them
        /// </summary>
        public virtual bool HelpOptionsVisible
        {
            // Returns only the stored flag, not the help button's actual visibility.
            get { return _bHelpOptionsVisible; }
            set
            {
                // Setting true also forces HelpVisible to true, because the help options are
                // offered from the help button. Setting false leaves the button's visibility as it
                // was.
                _bHelpOptionsVisible = value;
                if (value)
                {
                    HelpVisible = true;
                }
            }
        }

        /// <summary>
        /// Shows/Hides the Closed-Loop button in the panel
        /// </summary>
        public virtual bool ClosedLoopOptionVisible
        {
            set
            {
                // Button and label are shown or hidden together so the caption never appears
                // without its button.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    _btnClosedLoop.Visible = value;
                    _lblClosedLoop.Visible = value;
                });
            }
        }

        /// <summary>
        /// Selects/Deselects the Closed-Loop button in the panel
        /// </summary>
        public virtual bool ClosedLoopOptionSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // Changes only the highlighted look and raises no event;
                    // ClosedLoopButtonClicked fires only on a user click.
                    _btnClosedLoop.Selected = value;
                });
            }
        }

        /// <summary>
        /// Enables/Disables the Closed-Loop button in the panel
        /// </summary>
        public virtual bool ClosedLoopOptionEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // Only the button is disabled; the label keeps its enabled state.
                    _btnClosedLoop.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Enables/Disables the Make Ready/Production panel in the panel
        /// </summary>
        public virtual bool MakeReadyProductionPanelEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // Disables the whole make-ready/production sub-panel, both buttons at once.
                    _pnlMakeReadyProduction.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Enables/Disables the Values button in the panel
        /// </summary>
        public virtual bool ValuesButtonEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // Enables or disables only the values button, not its label.
                    _btnValues.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Enables/Disables the Actual/Difference buttons in the panel
        /// </summary>
        public virtual bool ActualDifferenceButtonsEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // Enables or disables the actual/difference sub-panel as a unit.
                    _pnlDifferenceActual.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Enables/Disables the Graph view button in the panel
        /// </summary>
        public virtual bool GraphSetDensityEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {

                    // The graph-view sub-panel looks the button up by its EGraphView key; the four
                    // properties below follow the same pattern for other keys.
                    _pnlGraphViews.ButtonEnabled(EGraphView.Density, value);
                });
            }
        }

        /// <summary>
        /// Enables/Disables the Graph view button in the panel
        /// </summary>
        public virtual bool GraphSetDotGainEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // Enables or disables the DotGain entry by its EGraphView key.
                    _pnlGraphViews.ButtonEnabled(EGraphView.DotGain, value);
                });
            }
        }

        /// <summary>
        /// Enables/Disables the Graph view button in the panel
        /// </summary>
        public virtual bool GraphSetCTVEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // Enables or disables the CTV entry. In density-only mode the constructor has
                    // already hidden CTV.
                    _pnlGraphViews.ButtonEnabled(EGraphView.CTV, value);
                });

            }
        }

        /// <summary>
        /// Enables/Disables the Graph view button in the panel
        /// </summary>
        public virtual bool GraphSetTrappingEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // Enables or disables the Trapping entry by its EGraphView key.
                    _pnlGraphViews.ButtonEnabled(EGraphView.Trapping, value);
                });
            }
        }

        /// <summary>
        /// Enables/Disables the Graph view button in the panel
        /// </summary>
        public virtual bool GraphSetMoreEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // Enables or disables the More entry by its EGraphView key.
                    _pnlGraphViews.ButtonEnabled(EGraphView.More, value);
                });
            }
        }

        /// <summary>
        /// Enables/Disables Graph view buttons in the panel
        /// </summary>
        public virtual bool GraphViewButtonsEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // Applies one enabled state to all graph-view buttons, unlike the per-button
                    // properties above.
                    _pnlGraphViews.SetButtonsEnabled(value);
                });
            }
        }

        /// <summary>
        /// Enables/Disables the Options button in the panel
        /// </summary>
        public virtual bool SetOptionsButtonEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // The label next to the options button is not affected.
                    _btnOptions.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Enables/Disables the Exit button in the panel
        /// </summary>
        public virtual bool ExitButtonEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // Only the exit button is disabled. _lblExit is also wired to OnExitClicked,
                    // so clicking the label can still raise ExitButtonClicked.
                    _btnExit.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Enables/Disables the Make Ready button in the panel
        /// </summary>
        public virtual bool MakeReadyButtonEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // Targets only the make-ready button inside the sub-panel;
                    // MakeReadyProductionPanelEnabled toggles the whole sub-panel.
                    _pnlMakeReadyProduction.MakeReadyButtonEnabled = value;
                });
            }
        }

        /// <summary>
        /// Marks the Values button in the panel as selected or not
        /// </summary>
        public virtual bool ShowGraphValues
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // Only changes the highlighted look of the values button; ValuesButtonClicked
                    // is raised separately by user clicks.
                    _btnValues.Selected = value;
                });
            }
        }

        /// <summary>
        /// Current Active Graph Mode
        /// </summary>
        public virtual EGraphMode GraphMode
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // The actual/difference sub-panel decides which of its buttons to highlight
                    // for the given mode.
                    _pnlDifferenceActual.SetGraphMode(value);
                });
            }
        }

        /// <summary>
        /// Current Graph Set View
        /// </summary>
        public virtual EGraphView GraphSetType
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // Marks the selection in the graph-view sub-panel; this setter itself raises
                    // none of this panel's events, unlike GraphViewButtonClicked.
                    _pnlGraphViews.SetGraphSetViewSelected(value);
                });
            }
        }

        /// <summary>
        /// Current Front Indicator Visibility
        /// </summary>
        public virtual bool FrontIndicatorVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // Delegates the front indicator visibility to the job information panel.
                    _pnlJobInformation.FrontIndicatorVisible = value;
                });
            }
        }

        /// <summary>
        /// Current Back Indicator Visibility
        /// </summary>
        public virtual bool BackIndicatorVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // Delegates the back indicator visibility to the job information panel.
                    _pnlJobInformation.BackIndicatorVisible = value;
                });
            }
        }

        /// <summary>
        /// Job Sheet Status text color
        /// </summary>
        public virtual Color JobSheetStatusColor
        {
            get
            {
                // Read directly from the child. Its initial value is the one set in
                // InitializeComponent until a caller changes it.
                return _pnlJobInformation.JobSheetStatusColor;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // The write is marshalled like the other setters.
                    _pnlJobInformation.JobSheetStatusColor = value;
                });
            }
        }

        /// <summary>
        /// Gets the absolute location of the DotGain button
        /// </summary>
        public virtual Point GraphSetDotGainButtonAbsoluteLocation
        {
            get
            {
                // Sums three offsets: this panel's Location in its parent, the graph-view panel's
                // Location in this panel, and the button's location in the graph-view panel. With
                // (10,0), (400,5) and (60,2) the result is (470,7), in the coordinates of this
                // panel's parent.
                return new Point(Location.X + _pnlGraphViews.Location.X + _pnlGraphViews.ButtonLocation(EGraphView.DotGain).X,
                                 Location.Y + _pnlGraphViews.Location.Y + _pnlGraphViews.ButtonLocation(EGraphView.DotGain).Y);
            }
        }

        /// <summary>
        /// Gets the absolute location of the CTV button
        /// </summary>
        public virtual Point GraphSetCTVButtonAbsoluteLocation
        {
            get
            {
                // Same three-level sum as the DotGain location, for the CTV button.
                return new Point(Location.X + _pnlGraphViews.Location.X + _pnlGraphViews.ButtonLocation(EGraphView.CTV).X,
                                 Location.Y + _pnlGraphViews.Location.Y + _pnlGraphViews.ButtonLocation(EGraphView.CTV).Y);
            }
        }

        /// <summary>
        /// Gets the height of the DotGain button
        /// </summary>
        public virtual int GraphSetDotGainButtonHeight
        {
            // Height as reported by the graph-view sub-panel for the DotGain key.
            get { return _pnlGraphViews.ButtonHeight(EGraphView.DotGain); }
        }

        /// <summary>
        /// Gets the height of the CTV button
        /// </summary>
        public virtual int GraphSetCTVButtonHeight
        {
            // Height as reported by the graph-view sub-panel for the CTV key.
            get { return _pnlGraphViews.ButtonHeight(EGraphView.CTV); }
        }

        /// <summary>
        /// Gets the absolute location of the More button
        /// </summary>
        public virtual Point GraphSetMoreButtonAbsoluteLocation
        {
            get
            {
                // Same three-level sum as the DotGain location, for the More button; it pairs with
                // GraphSetMoreButtonWidth and Height.
                return new Point(Location.X + _pnlGraphViews.Location.X + _pnlGraphViews.ButtonLocation(EGraphView.More).X,
                                 Location.Y + _pnlGraphViews.Location.Y + _pnlGraphViews.ButtonLocation(EGraphView.More).Y);
            }
        }

        /// <summary>
        /// Gets and sets the selected property of the Options button of the panel
        /// </summary>
        public virtual bool SetOptionsButtonSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // Only changes the highlighted look; it raises no event.
                    _btnOptions.Selected = value;
                });
            }
        }

        /// <summary>
        /// Gets and sets the selected property of the Exit button of the panel
        /// </summary>
        public virtual bool ExitButtonSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // Only changes the highlighted look of the exit button.
                    _btnExit.Selected = value;
                });
            }
        }

        /// <summary>
        /// Gets the absolute location of the Help button
        /// </summary>
        public virtual Point HelpButtonAbsoluteLocation
        {
            // The help button is a direct child of this panel, so only two offsets are added: with
            // this panel at (10,0) and the button at (900,8) the result is (910,8).
            get { return new Point(Location.X + _btnHelp.Location.X, Location.Y + _btnHelp.Location.Y); }
        }

        /// <summary>
        /// Gets the size of the Help button
        /// </summary>
        public virtual Size HelpButtonSize
        {
            // Returned as the child's current Size, read on the calling thread.
            get { return _btnHelp.Size; }
        }

        /// <summary>
        /// Sets whether the Help button is marked as selected
        /// </summary>
        public virtual bool HelpSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // Highlights or clears the help button; HelpEventClicked is raised only by
                    // clicks.
                    _btnHelp.Selected = value;
                });
            }
        }

        /// <summary>
        /// Gets the absolute location of the Density button
        /// </summary>
        public virtual Point GraphSetSolidDensityButtonAbsoluteLocation
        {
            get
            {
                // Same three-level sum as the other graph-view locations, for the Density button.
                return new Point(Location.X + _pnlGraphViews.Location.X + _pnlGraphViews.ButtonLocation(EGraphView.Density).X,
                                 Location.Y + _pnlGraphViews.Location.Y + _pnlGraphViews.ButtonLocation(EGraphView.Density).Y);
            }
        }

        /// <summary>
        /// Gets the width of the DotGain button
        /// </summary>
        public virtual int GraphSetDotGainButtonWidth
        {
            // Width as reported by the graph-view sub-panel for the DotGain key.
            get { return _pnlGraphViews.ButtonWidth(EGraphView.DotGain); }
        }

        /// <summary>
        /// Gets the width of the CTV button
        /// </summary>
        public virtual int GraphSetCTVButtonWidth
        {
            // Width as reported by the graph-view sub-panel for the CTV key.
            get { return _pnlGraphViews.ButtonWidth(EGraphView.CTV); }
        }

        /// <summary>
        /// Gets the width of the More button
        /// </summary>
        public virtual int GraphSetMoreButtonWidth
        {
            // Width as reported by the graph-view sub-panel for the More key.
            get { return _pnlGraphViews.ButtonWidth(EGraphView.More); }
        }

        /// <summary>
        /// Gets the height of the More button
        /// </summary>
        public virtual int GraphSetMoreButtonHeight
        {
            // Height as reported by the graph-view sub-panel for the More key.
            get { return _pnlGraphViews.ButtonHeight(EGraphView.More); }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Gets the x-axis mid-point of the control
        /// </summary>
        /// <returns> The x-axis mid-point coordinates </returns>
        public virtual int GetOptionsButtonCenterLocationPosX()
        {
            // The result is in this panel's coordinates, not the parent's. Half the width is
            // truncated by the cast: X = 300 and width 45 give 300 + 22 = 322.
            return _btnOptions.Location.X + (int)(_btnOptions.Width / 2.0);
        }

        /// <summary>
        /// Gets the y-axis of the control which is just below the control
        /// </summary>
        /// <returns> The y-axis coordinates </returns>
        public virtual int GetOptionsControlPosY()
        {
            // The bottom edge of the options button in this panel's coordinates, for example 8 +
            // 40 = 48; this panel's own Location is not added.
            return _btnOptions.Location.Y + _btnOptions.Height;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only during explicit disposal, then lets the base class
            // dispose the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Eventhandler when the left Setting button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSliderClicked(object sender, EventArgs e)
        {
            // Wired to the left slider button in InitializeComponent and re-raised as
            // ShowSettingsButtonClicked.
            if (ShowSettingsButtonClicked != null)
                ShowSettingsButtonClicked();
        }

        /// <summary>
        /// Eventhandler when the Exit clicked button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnExitClicked(object sender, EventArgs e)
        {
            // Both _btnExit and _lblExit are wired to this handler, so clicking either one raises
            // ExitButtonClicked.
            if (ExitButtonClicked != null)
                ExitButtonClicked();
        }

        /// <summary>
        /// This shows the Toolbar control
        /// </summary>
        public virtual void ShowToolBar()
        {
            // Show is run on the creating thread, so this can be called from a worker thread.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, Show);
        }

        /// <summary>
        /// Eventhandler when the left vals button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnValuesClicked(object sender, EventArgs e)
        {
            // Wired only to _btnValues; clicking _lblValues raises nothing.
            if (ValuesButtonClicked != null)
                ValuesButtonClicked();
        }

        /// <summary>
        /// Eventhandler when the left Optios button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnOptionsClicked(object sender, EventArgs e)
        {
            // Wired only to _btnOptions; _lblOptions has no Click handler.
            if (OptionsButtonClicked != null)
                OptionsButtonClicked();
        }

        /// <summary>
        /// Eventhandler when the left Closed-Loop button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClosedLoopClicked(object sender, EventArgs e)
        {
            // Wired only to _btnClosedLoop.
            if (ClosedLoopButtonClicked != null)
                ClosedLoopButtonClicked();
        }

        /// <summary>
        /// Eventhandler when the left Help button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnHelpClicked(object sender, EventArgs e)
        {
            // Both _btnHelp and _lblHelp are wired to this handler.
            if (HelpEventClicked != null)
                HelpEventClicked();
        }

        private void GraphViewButtonClicked(EGraphView graphView)
        {
            // Each case first marks the clicked view as selected and only then raises its event,
            // so subscribers see the updated selection. A value with no case here falls through
            // with no effect.
            switch (graphView)
            {
                case EGraphView.Density:
                    _pnlGraphViews.SetGraphSetViewSelected(EGraphView.Density);
                    if (DensityButtonClicked != null)
                        DensityButtonClicked();
                    break;
                case EGraphView.DotGain:
                    _pnlGraphViews.SetGraphSetViewSelected(EGraphView.DotGain);
                    if (DotGainButtonClicked != null)
                        DotGainButtonClicked();
                    break;
                case EGraphView.Trapping:
                    _pnlGraphViews.SetGraphSetViewSelected(EGraphView.Trapping);
                    if (TrappingButtonClicked != null)
                        TrappingButtonClicked();
                    break;
                case EGraphView.More:
                    _pnlGraphViews.SetGraphSetViewSelected(EGraphView.More);
                    if (MoreButtonClicked != null)
                        MoreButtonClicked();
                    break;
                case EGraphView.G7_Full:
                    _pnlGraphViews.SetGraphSetViewSelected(EGraphView.G7_Full);
                    if (G7ButtonClicked != null)
                        G7ButtonClicked();
                    break;
                case EGraphView.CTV:
                    _pnlGraphViews.SetGraphSetViewSelected(EGraphView.CTV);
                    if (CTVButtonClicked != null)
                        CTVButtonClicked();
                    break;
                case EGraphView.G7_Gray:
                    _pnlGraphViews.SetGraphSetViewSelected(EGraphView.G7_Gray);
                    if (G7GrayButtonClicked != null)
                        G7GrayButtonClicked();
                    break;
                case EGraphView.BestMatch:
                    _pnlGraphViews.SetGraphSetViewSelected(EGraphView.BestMatch);
                    if (BestMatchButtonClicked != null)
                        BestMatchButtonClicked();
                    break;
            }
        }

        /// <summary>
        /// Only MakeReady and Production are accepted; any other ESheetState throws
        /// ArgumentException. The throw happens inside the delegate run through
        /// ExecuteOnCreateThread, not directly in the caller's code.
        /// </summary>
        public virtual void SetCurrentSheetMode(ESheetState eSheetState)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                delegate
                {
                    switch (eSheetState)
                    {
                        case ESheetState.MakeReady:
                            {
                                _pnlMakeReadyProduction.SelectMakeReady();
                                break;
                            }
                        case ESheetState.Production:
                            {
                                _pnlMakeReadyProduction.SelectProduction();
                                break;
                            }
                        default:
                            {
                                throw new ArgumentException("eSheetState must be MakeReady or Production", "eSheetState");
                            }
                    }
                });
        }

        public virtual void DisableProjectPanelTransparency()
        {
        }

        /// <summary>
        /// Gets/Sets the sheet score text
        /// </summary>
        public virtual string SheetScoreText
        {
            // Returns the button's current text, which may be "..." after SheetScoreEnabled was
            // set to false.
            get { return _btnSheetScore.Text; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _btnSheetScore.Text = value;
                });
            }
        }

        /// <summary>
        /// Gets/Sets the sheet score color
        /// </summary>
        public virtual Color SheetScoreColor
        {
            // Returns the button's current fore color, which may be LightGray after disabling.
            get { return _btnSheetScore.ForeColor; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _btnSheetScore.ForeColor = value;
                });
            }
        }

        /// <summary>
        /// Gets/Sets the enabled property of the sheet score button and label
        /// </summary>
        public virtual bool SheetScoreEnabled
        {
            get { return _btnSheetScore.Enabled; }
            set 
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    // Button and label are enabled or disabled together.
                    _btnSheetScore.Enabled = value;
                    _lblSheetScore.Enabled = value;
                    // Disabling overwrites the text with "..." and the color with LightGray.
                    // Enabling again does not bring back the earlier text or color, so callers
                    // must set SheetScoreText and SheetScoreColor again afterwards.
                    if (!_btnSheetScore.Enabled)
                    {
                        _btnSheetScore.Text = "...";
                        _btnSheetScore.ForeColor = Color.LightGray;
                    }
                });
            }
        }

        /// <summary>
        /// Gets/Sets the enabled property of the job score button and label
        /// </summary>
        public virtual bool JobScoreEnabled
        {
            get { return _btnJobScore.Enabled; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    // Mirrors SheetScoreEnabled for the job score: button and label change
                    // together.
                    _btnJobScore.Enabled = value;
                    _lblJobScore.Enabled = value;
                    // Disabling resets the text to "..." and the color to LightGray. Re-enabling
                    // restores neither, so JobScoreText and JobScoreColor must be set again.
                    if (!_btnJobScore.Enabled)
                    {
                        _btnJobScore.Text = "...";
                        _btnJobScore.ForeColor = Color.LightGray;
                    }
                });
            }
        }

        /// <summary>
        /// Sets the visible property of the status lock button and label
        /// </summary>
        public virtual bool LockedVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // The lock button and its label are shown or hidden as a pair.
                    _btnLocked.Visible = value;
                    _lblLocked.Visible = value;
                });
            }
        }

        /// <summary>
        /// Sets the visible property of the sheet and job score buttons and labels
        /// </summary>
        public virtual bool ColorCertVisible
        {
            set {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // All four sheet and job score controls share one visibility flag.
                    _btnSheetScore.Visible = value;
                    _lblSheetScore.Visible = value;
                    _btnJobScore.Visible = value;
                    _lblJobScore.Visible = value;
                });
            }
        }

        /// <summary>
        /// Sets the visible property of the G7 score button and label
        /// </summary>
        public virtual bool G7SummaryVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // The G7 summary button and its label are shown or hidden as a pair.
                    _btnG7Summary.Visible = value;
                    _lblG7.Visible = value;
                });
            }
        }

        /// <summary>
        /// Gets/Sets the enabled property of the G7 score button and label
        /// </summary>
        public virtual bool G7SummaryEnabled
        {
            get { return _btnG7Summary.Enabled; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    _btnG7Summary.Enabled = value;
                    // InActive is kept as the inverse of Enabled: enabled true gives InActive
                    // false.
                    _btnG7Summary.InActive = !value;
                    _lblG7.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Sets the status of the G7 Summary PASS/FAIL button
        /// </summary>
        public virtual bool G7SummaryStatus
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {
                    // Stores the status for _btnG7Summary_Click, then shows a failure as selected:
                    // value false gives Selected true, and value true gives Selected false.
                    _isPass = value;
                    _btnG7Summary.Selected = !value;
                });
            }
        }

        #endregion Methods

        /// <summary>
        /// Gets/Sets job score text.
        /// </summary>
        public virtual string JobScoreText
        {
            // Returns the job score button's current text, which may be "..." after
            // JobScoreEnabled was set to false.
            get { return _btnJobScore.Text; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _btnJobScore.Text = value;
                });
            }
        }

        /// <summary>
        /// Gets/Sets job score color
        /// </summary>
        public virtual Color JobScoreColor
        {
            // Returns the job score button's fore color, which may be LightGray after disabling.
            get { return _btnJobScore.ForeColor; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _btnJobScore.ForeColor = value;
                });
            }
        }

        /// <summary>
        /// Subscribers are notified first. Selected is then cleared so the button does not stay
        /// highlighted after the click.
        /// </summary>
        private void _btnSheetScore_Click(object sender, EventArgs e)
        {
            if (SheetScoreButtonClicked != null)
                SheetScoreButtonClicked();
            _btnSheetScore.Selected = false;
        }

        /// <summary>
        /// Same order as the sheet score handler: raise JobScoreButtonClicked, then clear the
        /// highlight.
        /// </summary>
        private void _btnJobScore_Click(object sender, EventArgs e)
        {
            if (JobScoreButtonClicked != null)
                JobScoreButtonClicked();
            _btnJobScore.Selected = false;
        }

        /// <summary>
        /// Selected is set to !_isPass before and after the popout event, so whatever the click or
        /// the handlers change, the button ends up showing the stored status; with _isPass true it
        /// ends unselected.
        /// </summary>
        private void _btnG7Summary_Click(object sender, EventArgs e)
        {
            _btnG7Summary.Selected = !_isPass;
            if (G7PopoutButtonClicked != null)
                G7PopoutButtonClicked();
            _btnG7Summary.Selected = !_isPass;
        }

        private void _btnLocked_Click(object sender, EventArgs e)
        {
            // Raises no event and only shows a localized informational message box, with the
            // message and title read from the press tool resource bundle by key.
            ResourceBundle strmgr = ResourceBundlePressTool.GetResourceBundlePressTool();
            Shower.PopupMessageBox(strmgr.GetString("JOB_LOCKED"), strmgr.GetString("ATS2App.Information"));
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds every child control, applies localized layout from this class's resources by each
        /// control's name, sets colors and fonts, and wires the Click handlers. Layout is suspended
        /// while the controls are added. Because each Controls.Add places a control behind the ones
        /// added before it, _bluePanel, added last, is drawn behind all the others. The job
        /// information texts set here are only initial values.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PnlToolbarTop));
            _bluePanel = new RoundedCornerPanel();
            _logoPressTool = new ScalablePictureBox();
            _lblPressTool = new ScalableLabel();
            _divider1 = new VerticalDivider();
            _divider2 = new VerticalDivider();
            _divider3 = new VerticalDivider();
            _btnExit = new AlraLio.UI.TigerStudio.Buttons.BtnExit();
            _btnHelp = new AlraLio.UI.TigerStudio.Buttons.BtnHelp();
            _lblExit = new ScalableLabel();
            _lblHelp = new ScalableLabel();
            _lblOptions = new ScalableLabel();
            _lblValues = new ScalableLabel();
            _lblClosedLoop = new ScalableLabel();
            _lblSheetScore = new ScalableLabel();
            _lblJobScore = new ScalableLabel();
            _lblG7 = new ScalableLabel();
            _lblLocked = new ScalableLabel();
            _btnLocked = new BtnLocked();
            _btnG7Summary = new BtnG7Summary();
            _btnJobScore = new BtnSheetScore();
            _btnSheetScore = new BtnSheetScore();
            _btnClosedLoop = new BtnClosedLoop();
            _pnlGraphViews = new PnlGraphViews();
            _pnlDifferenceActual = new PnlDifferenceActual();
            _pnlMakeReadyProduction = new PnlMakeReadyProduction();
            _btnValues = new BtnShowGraphValues();
            _btnOptions = new ATSII.View.TopToolbar.BtnOptions();
            _btnLeftSlider = new BtnLeftSlider();
            _pnlJobInformation = new PnlJobInformation();
            ((ISupportInitialize)_logoPressTool).BeginInit();
            SuspendLayout();
            // 
            // _bluePanel
            // 
            resources.ApplyResources(_bluePanel, "_bluePanel");
            _bluePanel.BackColor = Color.Transparent;
            _bluePanel.BackGroundImageSelected = null;
            _bluePanel.BackGroundImageUnSelected = null;
            _bluePanel.BorderColor = Color.FromArgb(196, 204, 210);
            _bluePanel.DrawBorder = false;
            _bluePanel.Name = "_bluePanel";
            _bluePanel.RoundCorners = 10;
            _bluePanel.Selected = false;
            // 
            // _logoPressTool
            // 
            resources.ApplyResources(_logoPressTool, "_logoPressTool");
            _logoPressTool.BackColor = Color.FromArgb(40, 81, 102);
            _logoPressTool.Name = "_logoPressTool";
            _logoPressTool.TabStop = false;
            _logoPressTool.TransparentColor = Color.FromArgb(255, 0, 0);
            // 
            // _lblPressTool
            // 
            resources.ApplyResources(_lblPressTool, "_lblPressTool");
            _lblPressTool.BackColor = Color.FromArgb(40, 81, 102);
            _lblPressTool.BorderColor = Color.FromArgb(40, 81, 102);
            _lblPressTool.CausesValidation = false;
            _lblPressTool.Name = "_lblPressTool";
            _lblPressTool.PaintBorder = false;
            _lblPressTool.AlraLioFontSize = EFontSize.Large_Xtra;
            _lblPressTool.AlraLioFontType = EFontType.Normal;
            // 
            // _divider1
            // 
            resources.ApplyResources(_divider1, "_divider1");
            _divider1.BackColor = Color.FromArgb(40, 81, 102);
            _divider1.Name = "_divider1";
            // 
            // _divider2
            // 
            resources.ApplyResources(_divider2, "_divider2");
            _divider2.BackColor = Color.FromArgb(40, 81, 102);
            _divider2.Name = "_divider2";
            // 
            // _divider3
            // 
            resources.ApplyResources(_divider3, "_divider3");
            _divider3.BackColor = Color.FromArgb(40, 81, 102);
            _divider3.Name = "_divider3";
            // 
            // _btnExit
            // 
            resources.ApplyResources(_btnExit, "_btnExit");
            _btnExit.BackColor = Color.FromArgb(51, 51, 51);
            _btnExit.Icon = null;
            _btnExit.IconLocation = new Point(0, 0);
            _btnExit.IconSize = new Size(0, 0);
            _btnExit.InActive = false;
            _btnExit.Name = "_btnExit";
            _btnExit.Selected = false;
            _btnExit.TextVerticalCentered = true;
            _btnExit.TransparentColor = Color.FromArgb(255, 0, 0);
            _btnExit.AlraLioFontSize = EFontSize.Small;
            _btnExit.AlraLioFontStyle = EFontStyle.Regular;
            _btnExit.AlraLioFontType = EFontType.Normal;
            _btnExit.Click += new EventHandler(OnExitClicked);
            // 
            // _btnHelp
            // 
            resources.ApplyResources(_btnHelp, "_btnHelp");
            _btnHelp.BackColor = Color.FromArgb(51, 51, 51);
            _btnHelp.Icon = null;
            _btnHelp.IconLocation = new Point(0, 0);
            _btnHelp.IconSize = new Size(0, 0);
            _btnHelp.InActive = false;
            _btnHelp.Name = "_btnHelp";
            _btnHelp.Selected = false;
            _btnHelp.TextVerticalCentered = true;
            _btnHelp.TransparentColor = Color.FromArgb(255, 0, 0);
            _btnHelp.AlraLioFontSize = EFontSize.Small;
            _btnHelp.AlraLioFontStyle = EFontStyle.Regular;
            _btnHelp.AlraLioFontType = EFontType.Normal;
            _btnHelp.Click += new EventHandler(OnHelpClicked);
            // 
            // _lblExit
            // 
            resources.ApplyResources(_lblExit, "_lblExit");
            _lblExit.BackColor = Color.FromArgb(51, 51, 51);
            _lblExit.BorderColor = Color.Red;
            _lblExit.CausesValidation = false;
            _lblExit.Name = "_lblExit";
            _lblExit.PaintBorder = false;
            _lblExit.AlraLioFontSize = EFontSize.Medium;
            _lblExit.AlraLioFontStyle = EFontStyle.Bold;
            _lblExit.AlraLioFontType = EFontType.Normal;
            _lblExit.Click += new EventHandler(OnExitClicked);
            // 
            // _lblHelp
            // 
            resources.ApplyResources(_lblHelp, "_lblHelp");
            _lblHelp.BackColor = Color.FromArgb(51, 51, 51);
            _lblHelp.BorderColor = Color.Red;
            _lblHelp.CausesValidation = false;
            _lblHelp.Name = "_lblHelp";
            _lblHelp.PaintBorder = false;
            _lblHelp.AlraLioFontSize = EFontSize.Medium;
            _lblHelp.AlraLioFontStyle = EFontStyle.Bold;
            _lblHelp.AlraLioFontType = EFontType.Normal;
            _lblHelp.Click += new EventHandler(OnHelpClicked);
            // 
            // _lblOptions
            // 
            resources.ApplyResources(_lblOptions, "_lblOptions");
            _lblOptions.BackColor = Color.FromArgb(40, 81, 102);
            _lblOptions.BorderColor = Color.Red;
            _lblOptions.CausesValidation = false;
            _lblOptions.Name = "_lblOptions";
            _lblOptions.PaintBorder = false;
            _lblOptions.AlraLioFontSize = EFontSize.Medium;
            _lblOptions.AlraLioFontStyle = EFontStyle.Bold;
            _lblOptions.AlraLioFontType = EFontType.Normal;
            // 
            // _lblValues
            // 
            resources.ApplyResources(_lblValues, "_lblValues");
            _lblValues.BackColor = Color.FromArgb(40, 81, 102);
            _lblValues.BorderColor = Color.Red;
            _lblValues.CausesValidation = false;
            _lblValues.Name = "_lblValues";
            _lblValues.PaintBorder = false;
            _lblValues.AlraLioFontSize = EFontSize.Medium;
            _lblValues.AlraLioFontStyle = EFontStyle.Bold;
            _lblValues.AlraLioFontType = EFontType.Normal;
            // 
            // _lblClosedLoop
            // 
            resources.ApplyResources(_lblClosedLoop, "_lblClosedLoop");
            _lblClosedLoop.BackColor = Color.FromArgb(40, 81, 102);
            _lblClosedLoop.BorderColor = Color.Red;
            _lblClosedLoop.CausesValidation = false;
            _lblClosedLoop.Name = "_lblClosedLoop";
            _lblClosedLoop.PaintBorder = false;
            _lblClosedLoop.AlraLioFontSize = EFontSize.Medium;
            _lblClosedLoop.AlraLioFontStyle = EFontStyle.Bold;
            _lblClosedLoop.AlraLioFontType = EFontType.Normal;
            // 
            // _lblSheetScore
            // 
            resources.ApplyResources(_lblSheetScore, "_lblSheetScore");
            _lblSheetScore.BackColor = Color.FromArgb(40, 81, 102);
            _lblSheetScore.BorderColor = Color.Red;
            _lblSheetScore.CausesValidation = false;
            _lblSheetScore.Name = "_lblSheetScore";
            _lblSheetScore.PaintBorder = false;
            _lblSheetScore.AlraLioFontSize = EFontSize.Medium;
            _lblSheetScore.AlraLioFontStyle = EFontStyle.Bold;
            _lblSheetScore.AlraLioFontType = EFontType.Normal;
            // 
            // _lblJobScore
            // 
            resources.ApplyResources(_lblJobScore, "_lblJobScore");
            _lblJobScore.BackColor = Color.FromArgb(40, 81, 102);
            _lblJobScore.BorderColor = Color.Red;
            _lblJobScore.CausesValidation = false;
            _lblJobScore.Name = "_lblJobScore";
            _lblJobScore.PaintBorder = false;
            _lblJobScore.AlraLioFontSize = EFontSize.Medium;
            _lblJobScore.AlraLioFontStyle = EFontStyle.Bold;
            _lblJobScore.AlraLioFontType = EFontType.Normal;
            // 
            // _lblG7
            // 
            resources.ApplyResources(_lblG7, "_lblG7");
            _lblG7.BackColor = Color.FromArgb(40, 81, 102);
            _lblG7.BorderColor = Color.Red;
            _lblG7.CausesValidation = false;
            _lblG7.Name = "_lblG7";
            _lblG7.PaintBorder = false;
            _lblG7.AlraLioFontSize = EFontSize.Medium;
            _lblG7.AlraLioFontStyle = EFontStyle.Bold;
            _lblG7.AlraLioFontType = EFontType.Normal;
            // 
            // _lblLocked
            // 
            resources.ApplyResources(_lblLocked, "_lblLocked");
            _lblLocked.BackColor = Color.FromArgb(40, 81, 102);
            _lblLocked.BorderColor = Color.Red;
            _lblLocked.CausesValidation = false;
            _lblLocked.Name = "_lblLocked";
            _lblLocked.PaintBorder = false;
            _lblLocked.UseMnemonic = false;
            _lblLocked.AlraLioFontSize = EFontSize.Medium;
            _lblLocked.AlraLioFontStyle = EFontStyle.Bold;
            _lblLocked.AlraLioFontType = EFontType.Normal;
            // 
            // _btnLocked
            // 
            resources.ApplyResources(_btnLocked, "_btnLocked");
            _btnLocked.BackColor = Color.FromArgb(40, 81, 102);
            _btnLocked.Icon = null;
            _btnLocked.IconLocation = new Point(0, 0);
            _btnLocked.IconSize = new Size(0, 0);
            _btnLocked.InActive = false;
            _btnLocked.Name = "_btnLocked";
            _btnLocked.Selected = false;
            _btnLocked.TextVerticalCentered = true;
            _btnLocked.TransparentColor = Color.Magenta;
            _btnLocked.AlraLioFontSize = EFontSize.Small;
            _btnLocked.AlraLioFontStyle = EFontStyle.Regular;
            _btnLocked.AlraLioFontType = EFontType.Normal;
            _btnLocked.Click += new EventHandler(_btnLocked_Click);
            // 
            // _btnG7Summary
            // 
            resources.ApplyResources(_btnG7Summary, "_btnG7Summary");
            _btnG7Summary.BackColor = Color.FromArgb(40, 81, 102);
            _btnG7Summary.Icon = null;
            _btnG7Summary.IconLocation = new Point(0, 0);
            _btnG7Summary.IconSize = new Size(0, 0);
            _btnG7Summary.InActive = false;
            _btnG7Summary.Name = "_btnG7Summary";
            _btnG7Summary.Selected = false;
            _btnG7Summary.TextVerticalCentered = true;
            _btnG7Summary.TransparentColor = Color.Magenta;
            _btnG7Summary.AlraLioFontSize = EFontSize.Small;
            _btnG7Summary.AlraLioFontStyle = EFontStyle.Regular;
            _btnG7Summary.AlraLioFontType = EFontType.Normal;
            _btnG7Summary.Click += new EventHandler(_btnG7Summary_Click);
            // 
            // _btnJobScore
            // 
            resources.ApplyResources(_btnJobScore, "_btnJobScore");
            _btnJobScore.BackColor = Color.FromArgb(40, 81, 102);
            _btnJobScore.Icon = null;
            _btnJobScore.IconLocation = new Point(0, 0);
            _btnJobScore.IconSize = new Size(0, 0);
            _btnJobScore.InActive = false;
            _btnJobScore.Name = "_btnJobScore";
            _btnJobScore.Selected = false;
            _btnJobScore.TextVerticalCentered = true;
            _btnJobScore.TransparentColor = Color.FromArgb(255, 0, 0);
            _btnJobScore.AlraLioFontSize = EFontSize.XLarge;
            _btnJobScore.AlraLioFontStyle = EFontStyle.Regular;
            _btnJobScore.AlraLioFontType = EFontType.Normal;
            _btnJobScore.Click += new EventHandler(_btnJobScore_Click);
            // 
            // _btnSheetScore
            // 
            resources.ApplyResources(_btnSheetScore, "_btnSheetScore");
            _btnSheetScore.BackColor = Color.FromArgb(40, 81, 102);
            _btnSheetScore.Icon = null;
            _btnSheetScore.IconLocation = new Point(0, 0);
            _btnSheetScore.IconSize = new Size(0, 0);
            _btnSheetScore.InActive = false;
            _btnSheetScore.Name = "_btnSheetScore";
            _btnSheetScore.Selected = false;
            _btnSheetScore.TextVerticalCentered = true;
            _btnSheetScore.TransparentColor = Color.FromArgb(255, 0, 0);
            _btnSheetScore.AlraLioFontSize = EFontSize.XLarge;
            _btnSheetScore.AlraLioFontStyle = EFontStyle.Regular;
            _btnSheetScore.AlraLioFontType = EFontType.Normal;
            _btnSheetScore.Click += new EventHandler(_btnSheetScore_Click);
            // 
            // _btnClosedLoop
            // 
            resources.ApplyResources(_btnClosedLoop, "_btnClosedLoop");
            _btnClosedLoop.BackColor = Color.Transparent;
            _btnClosedLoop.Icon = null;
            _btnClosedLoop.IconLocation = new Point(0, 0);
            _btnClosedLoop.IconSize = new Size(0, 0);
            _btnClosedLoop.InActive = false;
            _btnClosedLoop.Name = "_btnClosedLoop";
            _btnClosedLoop.Selected = false;
            _btnClosedLoop.TextVerticalCentered = true;
            _btnClosedLoop.TransparentColor = Color.FromArgb(255, 0, 0);
            _btnClosedLoop.AlraLioFontSize = EFontSize.Small;
            _btnClosedLoop.AlraLioFontStyle = EFontStyle.Regular;
            _btnClosedLoop.AlraLioFontType = EFontType.Normal;
            _btnClosedLoop.Click += new EventHandler(OnClosedLoopClicked);
            // 
            // _pnlGraphViews
            // 
            resources.ApplyResources(_pnlGraphViews, "_pnlGraphViews");
            _pnlGraphViews.BackColor = Color.FromArgb(40, 81, 102);
            _pnlGraphViews.BackGroundImageSelected = null;
            _pnlGraphViews.BackGroundImageUnSelected = null;
            _pnlGraphViews.ForeColor = Color.White;
            _pnlGraphViews.Name = "_pnlGraphViews";
            _pnlGraphViews.Selected = false;
            // 
            // _pnlDifferenceActual
            // 
            resources.ApplyResources(_pnlDifferenceActual, "_pnlDifferenceActual");
            _pnlDifferenceActual.BackColor = Color.FromArgb(40, 81, 102);
            _pnlDifferenceActual.BackGroundImageSelected = null;
            _pnlDifferenceActual.BackGroundImageUnSelected = null;
            _pnlDifferenceActual.Name = "_pnlDifferenceActual";
            _pnlDifferenceActual.Selected = false;
            // 
            // _pnlMakeReadyProduction
            // 
            resources.ApplyResources(_pnlMakeReadyProduction, "_pnlMakeReadyProduction");
            _pnlMakeReadyProduction.BackColor = Color.FromArgb(40, 81, 102);
            _pnlMakeReadyProduction.BackGroundImageSelected = null;
            _pnlMakeReadyProduction.BackGroundImageUnSelected = null;
            _pnlMakeReadyProduction.Name = "_pnlMakeReadyProduction";
            _pnlMakeReadyProduction.Selected = false;
            // 
            // _btnValues
            // 
            resources.ApplyResources(_btnValues, "_btnValues");
            _btnValues.BackColor = Color.FromArgb(40, 81, 102);
            _btnValues.Icon = null;
            _btnValues.IconLocation = new Point(0, 0);
            _btnValues.IconSize = new Size(0, 0);
            _btnValues.InActive = false;
            _btnValues.Name = "_btnValues";
            _btnValues.Selected = false;
            _btnValues.TextVerticalCentered = true;
            _btnValues.TransparentColor = Color.FromArgb(255, 0, 0);
            _btnValues.AlraLioFontSize = EFontSize.Small;
            _btnValues.AlraLioFontStyle = EFontStyle.Regular;
            _btnValues.AlraLioFontType = EFontType.Normal;
            _btnValues.Click += new EventHandler(OnValuesClicked);
            // 
            // _btnOptions
            // 
            resources.ApplyResources(_btnOptions, "_btnOptions");
            _btnOptions.BackColor = Color.FromArgb(40, 81, 102);
            _btnOptions.Icon = null;
            _btnOptions.IconLocation = new Point(0, 0);
            _btnOptions.IconSize = new Size(0, 0);
            _btnOptions.InActive = false;
            _btnOptions.Name = "_btnOptions";
            _btnOptions.Selected = false;
            _btnOptions.TextVerticalCentered = true;
            _btnOptions.TransparentColor = Color.FromArgb(255, 0, 0);
            _btnOptions.AlraLioFontSize = EFontSize.Small;
            _btnOptions.AlraLioFontStyle = EFontStyle.Regular;
            _btnOptions.AlraLioFontType = EFontType.Normal;
            _btnOptions.Click += new EventHandler(OnOptionsClicked);
            // 
            // _btnLeftSlider
            // 
            resources.ApplyResources(_btnLeftSlider, "_btnLeftSlider");
            _btnLeftSlider.BackColor = Color.FromArgb(51, 51, 51);
            _btnLeftSlider.Icon = null;
            _btnLeftSlider.IconLocation = new Point(0, 0);
            _btnLeftSlider.IconSize = new Size(0, 0);
            _btnLeftSlider.InActive = false;
            _btnLeftSlider.Name = "_btnLeftSlider";
            _btnLeftSlider.Selected = false;
            _btnLeftSlider.TextVerticalCentered = true;
            _btnLeftSlider.TransparentColor = Color.FromArgb(255, 0, 0);
            _btnLeftSlider.AlraLioFontSize = EFontSize.Small;
            _btnLeftSlider.AlraLioFontStyle = EFontStyle.Regular;
            _btnLeftSlider.AlraLioFontType = EFontType.Normal;
            _btnLeftSlider.Click += new EventHandler(OnSliderClicked);
            // 
            // _pnlJobInformation
            // 
            resources.ApplyResources(_pnlJobInformation, "_pnlJobInformation");
            _pnlJobInformation.BackColor = Color.FromArgb(51, 51, 51);
            _pnlJobInformation.BackGroundImageSelected = null;
            _pnlJobInformation.BackGroundImageUnSelected = null;
            _pnlJobInformation.JobName = "Default ITX Job";
            _pnlJobInformation.JobSheetStatus = "Make Ready";
            _pnlJobInformation.JobSheetStatusColor = Color.FromArgb(255, 183, 77);
            _pnlJobInformation.Name = "_pnlJobInformation";
            _pnlJobInformation.ProjectName = "SAMPLE JOB";
            _pnlJobInformation.Selected = false;
            _pnlJobInformation.TimeStamp = new DateTime(0L);
            // 
            // PnlToolbarTop
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(51, 51, 51);
            Controls.Add(_lblLocked);
            Controls.Add(_btnLocked);
            Controls.Add(_btnG7Summary);
            Controls.Add(_lblG7);
            Controls.Add(_lblJobScore);
            Controls.Add(_btnJobScore);
            Controls.Add(_lblSheetScore);
            Controls.Add(_btnSheetScore);
            Controls.Add(_btnClosedLoop);
            Controls.Add(_lblClosedLoop);
            Controls.Add(_divider3);
            Controls.Add(_divider2);
            Controls.Add(_pnlGraphViews);
            Controls.Add(_pnlDifferenceActual);
            Controls.Add(_divider1);
            Controls.Add(_pnlMakeReadyProduction);
            Controls.Add(_lblValues);
            Controls.Add(_btnValues);
            Controls.Add(_lblOptions);
            Controls.Add(_btnOptions);
            Controls.Add(_lblHelp);
            Controls.Add(_lblExit);
            Controls.Add(_btnHelp);
            Controls.Add(_btnExit);
            Controls.Add(_btnLeftSlider);
            Controls.Add(_pnlJobInformation);
            Controls.Add(_lblPressTool);
            Controls.Add(_logoPressTool);
            Controls.Add(_bluePanel);
            ForeColor = Color.White;
            Name = "PnlToolbarTop";
            resources.ApplyResources(this, "$this");
            ((ISupportInitialize)_logoPressTool).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
