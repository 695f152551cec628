/*
 * Builds a WinForms top toolbar that holds buttons, labels, a make-ready/production panel, an
 * actual/difference panel, a graph views panel and a project information panel, and turns their
 * clicks into parameterless events for the rest of the program. Each button click reaches a
 * handler here that raises the matching event only when it has subscribers. Graph-view clicks all
 * arrive through one callback that switches on EGraphView and, for some views, marks that view
 * selected before raising the event. Most properties forward straight to a child control, so the
 * child holds the state and this panel keeps no copy. A few setters and ShowToolBar run their work
 * on the thread that created the panel, while the rest write controls directly. Each constructor
 * must run InitializeComponent first, because the graph views panel it then positions and
 * subscribes to is created there.
 */
using System;
using System.ComponentModel;

using ATSIICore;
using ATSIICore.Sheets;

using ATSII.UI;
using ATSII.TopToolBar.UI;

using AlraLio.ColorEnumerations;
using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable;
using AlraLio.UI;
using System.Windows.Forms;

namespace ATSII.TopToolBar.UI
{
    /// <summary>
    /// Collection of unique buttons to main application that control menu presses.
    /// </summary>
    public class PnlToolBarTop : ScalablePanel
    {
        #region delegate...

        /// <summary>
        /// None of these delegates takes parameters, so a subscriber learns only that a click
        /// happened, not which toolbar instance or control raised it.
        /// </summary>
        public delegate void ValuesButtonClickedDelegate();
        public delegate void ExitButtonClickedDelegate();
        public delegate void MakeReadyButtonClickedDelegate();
        public delegate void ProductionButtonClickedDelegate();
        public delegate void DifferenceButtonClickedDelegate();
        public delegate void ActualButtonClickedDelegate();
        public delegate void DensityButtonClickedDelegate();
        public delegate void DotGainButtonClickedDelegate();
        public delegate void TrappingButtonClickedDelegate();
        public delegate void MoreButtonClickedDelegate();
        public delegate void ShowSettingsButtonClickedDelegate();
        public delegate void ClosedLoopButtonClickedDelegate();
        public delegate void ManageKeysButtonClickedDelegate();
        public delegate void OptionsButtonClickedDelegate();
        public delegate void SheetScoreButtonClickedDelegate();
        public delegate void HelpButtonClickedDelegate();

        #endregion

        #region event subscribers...
        /// <summary>
        /// Provides an event that clients can subscribe to to be notified when the Help Button in the ATSII Top Toolbar is clicked
        /// </summary>
        public event HelpButtonClickedDelegate eHelpEvent;

        #region Events exposed...
        /// <summary>
        /// Each event here is raised by a handler further down with a null check first, so a click
        /// with no subscribers does nothing. G7ButtonClicked, G7GrayButtonClicked and
        /// BestMatchButtonClicked use GenericEventHandler and are raised through
        /// GenericEventHandlerHelper.FireEvent instead.
        /// </summary>
        public event ValuesButtonClickedDelegate ValuesButtonClicked;
        public event ExitButtonClickedDelegate ExitButtonClicked;
        public event MakeReadyButtonClickedDelegate MakeReadyButtonClicked;
        public event ProductionButtonClickedDelegate ProductionButtonClicked;
        public event DifferenceButtonClickedDelegate DifferenceButtonClicked;
        public event ActualButtonClickedDelegate ActualButtonClicked;
        public event DensityButtonClickedDelegate DensityButtonClicked;
        public event GenericEventHandler G7ButtonClicked;
        public event GenericEventHandler G7GrayButtonClicked;
        public event GenericEventHandler BestMatchButtonClicked;
        public event DotGainButtonClickedDelegate DotGainButtonClicked;
        public event TrappingButtonClickedDelegate TrappingButtonClicked;
        public event MoreButtonClickedDelegate MoreButtonClicked;
        public event ShowSettingsButtonClickedDelegate ShowSettingsButtonClicked;
        public event ClosedLoopButtonClickedDelegate ClosedLoopButtonClicked;
        public event OptionsButtonClickedDelegate OptionsButtonClicked;
        public event SheetScoreButtonClickedDelegate SheetScoreButtonClicked;
        #endregion
        #endregion

        #region ctor...

        /// <summary>
        /// PnlToolBarTop constructor
        /// </summary>
        public PnlToolBarTop()
        {
            // InitializeComponent creates every child control, so the graph views panel used on
            // the next lines exists only after this call.
            InitializeComponent(false);

            // Positions the graph views panel at (686, 4) with size 288 x 108 in this toolbar's
            // coordinates, the same values InitializeComponent assigns after applying resources.
            m_pnlGraphViews.Location = new System.Drawing.Point(686, 4);
            m_pnlGraphViews.Size = new System.Drawing.Size(288, 108);
            // This subscription is the only place the graph views panel's ButtonClicked is wired,
            // so without it none of the Density, DotGain, Trapping, More, G7, G7 gray or best
            // match events would ever be raised.
            m_pnlGraphViews.ButtonClicked += OnGraphViewsButtonClicked;
        }

        /// <summary>
        /// When bBelrero is true, m_btnClosedLoop is built as BtnBelreroClosedLoop instead of
        /// BtnClosedLoop. Both types go into the same ScalableButton field and get the same setup
        /// and click handler.
        /// </summary>
        public PnlToolBarTop(bool bBelrero)
        {
            InitializeComponent(bBelrero);

            // Same placement and wiring as the parameterless constructor; the only difference is
            // which closed loop button type InitializeComponent builds.
            m_pnlGraphViews.Location = new System.Drawing.Point(686, 4);
            m_pnlGraphViews.Size = new System.Drawing.Size(288, 108);
            m_pnlGraphViews.ButtonClicked += OnGraphViewsButtonClicked;
        }
        #endregion

        #region Internal methods...
        /// <summary>
        /// Sets the jobname gotten from the report for displaying in the Tool Bar.
        /// </summary>
        public virtual string JobName
        {
            // Reads and writes go straight to the project information panel, which
            // InitializeComponent starts with a null JobName.
            get { return m_pnlProjectInformation.JobName; }
            set { m_pnlProjectInformation.JobName = (string)value; }
        }

        /// <summary>
        /// Sets the projectname gotten from the report for displaying in the Tool Bar.
        /// </summary>
        public virtual string ProjectName
        {
            // Passes through to the project information panel, which starts with an empty
            // ProjectName.
            get { return m_pnlProjectInformation.ProjectName; }
            set { m_pnlProjectInformation.ProjectName = (string)value; }
        }

        /// <summary>
        /// Passes through to the project information panel; InitializeComponent starts it as an
        /// empty string.
        /// </summary>
        public virtual string JobSheetStatus
        {
            get { return m_pnlProjectInformation.JobSheetStatus; }
            set { m_pnlProjectInformation.JobSheetStatus = (string)value; }
        }
        /// <summary>
        /// Passes through to the project information panel; InitializeComponent starts it as white.
        /// </summary>
        public virtual System.Drawing.Color JobSheetStatusColor
        {
            get { return m_pnlProjectInformation.JobSheetStatusColor; }
            set { m_pnlProjectInformation.JobSheetStatusColor = (System.Drawing.Color)value; }
        }
        /// <summary>
        /// Write-only: the front indicator state can be set here but not read back through the
        /// toolbar.
        /// </summary>
        public virtual bool FrontIndicatorVisible
        {
            set { m_pnlProjectInformation.FrontIndicatorVisible = (bool)value; }
        }
        /// <summary>
        /// Write-only, like FrontIndicatorVisible, for the back indicator.
        /// </summary>
        public virtual bool BackIndicatorVisible
        {
            set { m_pnlProjectInformation.BackIndicatorVisible = (bool)value; }
        }

        /// <summary>
        /// Shows graph values when applicable..
        /// </summary>
        public virtual bool ShowGraphValues
        {
            // Only changes the Values button's selected look; callers that want it to follow the
            // graph values state must set it themselves.
            set { m_btnValues.Selected = (bool)value; }
        }

        /// <summary>
        /// Set the graph mode from the report used to display graphs.
        /// </summary>
        public virtual EGraphMode GraphMode
        {
            // Hands the mode to the actual/difference panel, which decides how its two buttons
            // reflect it.
            set { m_pnlActualDifference.SetGraphMode(value); }
        }

        /// <summary>
        /// Sets the Actual and Difference buttons enabled or not.
        /// </summary>
        public virtual bool ActualDifferenceButtonsEnabled
        {
            // Forwards to the actual/difference panel, which enables or disables its Actual and
            // Difference buttons together.
            set { m_pnlActualDifference.ActualDifferenceButtonsEnabled = (bool) value; }
        }

        /// <summary>
        /// Selects the given view in the graph views panel, the same call the graph-view click
        /// handlers make for Density, Trapping, G7, G7 gray and best match.
        /// </summary>
        public virtual EGraphView GraphSetType
        {
            set { m_pnlGraphViews.SetGraphSetViewSelected( value ); }
        }

        /// <summary>
        /// Retrieves the location of the Help Button on the Tool Bar in absolute screen coordinates
        /// </summary>
        public virtual System.Drawing.Point HelpButtonAbsoluteLocation
        {
            // Adds this panel's Location to the help button's Location, so the result is measured
            // from whatever this panel's Location is measured from; for example, a toolbar at (0,
            // 0) and a button at (900, 10) give (900, 10).
            get { return new System.Drawing.Point(this.Location.X + m_btnTopBarHelp.Location.X, this.Location.Y + m_btnTopBarHelp.Location.Y); }
        }

        /// <summary>
        /// Returns the size of the help button of the toolbar
        /// </summary>
        public virtual System.Drawing.Size HelpButtonSize
        {
            // Paired with HelpButtonAbsoluteLocation so a caller can form the help button's full
            // rectangle.
            get { return m_btnTopBarHelp.Size; }
        }

        /// <summary>
        /// Returns the absolute screen location of the GraphSetSolidDensity button.
        /// This is used in the Guided Tour Feature.
        /// </summary>
        public virtual System.Drawing.Point GraphSetSolidDensityButtonAbsoluteLocation
        {
            // Sums three offsets, since the Density button sits inside the graph views panel,
            // which sits inside this toolbar: toolbar (10, 20) plus panel (686, 4) plus button (5,
            // 6) gives (701, 30).
            get { return new System.Drawing.Point(this.Location.X + m_pnlGraphViews.Location.X + m_pnlGraphViews.ButtonLocation(EGraphView.Density).X,
                    this.Location.Y + m_pnlGraphViews.Location.Y + m_pnlGraphViews.ButtonLocation(EGraphView.Density).Y); }
        }

        /// <summary>
        /// Returns the absolute screen location of the GraphSetDotGain button.
        /// This is used in the Guided Tour Feature.
        /// </summary>
        public virtual System.Drawing.Point GraphSetDotGainButtonAbsoluteLocation
        {
            get
            {
                // Same three-level sum as the Density location, using the DotGain button's
                // position inside the graph views panel.
                return new System.Drawing.Point(this.Location.X + m_pnlGraphViews.Location.X
                                                + m_pnlGraphViews.ButtonLocation(EGraphView.DotGain).X, this.Location.Y + m_pnlGraphViews.Location.Y + m_pnlGraphViews.ButtonLocation(EGraphView.DotGain).Y);
            }
        }

        /// <summary>
        /// Returns the absolute screen location of the GraphSetMore button.
        /// This is used in the Guided Tour Feature.
        /// </summary>
        public virtual System.Drawing.Point GraphSetMoreButtonAbsoluteLocation
        {
            get
            {
                // Same three-level sum as the Density location, using the More button's position
                // inside the graph views panel.
                return new System.Drawing.Point(this.Location.X + m_pnlGraphViews.Location.X
                                                + m_pnlGraphViews.ButtonLocation(EGraphView.More).X, this.Location.Y + m_pnlGraphViews.Location.Y + m_pnlGraphViews.ButtonLocation(EGraphView.More).Y);
            }
        }

        public virtual System.Drawing.Point GraphSetOptionsButtonAbsoluteLocation
        {
            get
            {
                // m_btnOptions is a direct child of this toolbar, not of the graph views panel,
                // so only the toolbar's Location is added to the button's own position.
                return new System.Drawing.Point(this.Location.X
                                                + m_btnOptions.Location.X, this.Location.Y + m_btnOptions.Location.Y);
            }
        }

        /// <summary>
        /// Returns the height of the GraphSetDotGain button.
        /// This is used in the Guided Tour Feature.
        /// </summary>
        public virtual int GraphSetDotGainButtonHeight
        {
            get
            {
                // The height comes from the graph views panel, which owns the DotGain button.
                return m_pnlGraphViews.ButtonHeight(EGraphView.DotGain);
            }
        }

        /// <summary>
        /// Returns the height of the GraphSetMore button.
        /// This is used in the Guided Tour Feature.
        /// </summary>
        public virtual int GraphSetMoreButtonHeight
        {
            get
            {
                // The height comes from the graph views panel, which owns the More button.
                return m_pnlGraphViews.ButtonHeight(EGraphView.More);
            }
        }

        /// <summary>
        /// Determines if the Density button should be focusable.
        /// </summary>
        public virtual bool GraphSetDensityEnabled
        {
            set
            {
                // Enables or disables only the Density button; the other graph view buttons keep
                // their state.
                m_pnlGraphViews.ButtonEnabled(EGraphView.Density, (bool) value);
            }
        }

        /// <summary>
        /// Provides method for enabling/disabling all buttons inside the graph view groupings.
        /// </summary>
        public virtual bool GraphViewButtonsEnabled
        {
            set
            {
                // Sets every graph view button at once, and a later per-button setter such as
                // GraphSetDotGainEnabled can change one of them again.
                m_pnlGraphViews.SetButtonsEnabled((bool)value);
            }
        }

        /// <summary>
        /// Sets the Options button to selected in the event we need to also
        /// open the main settings dialog and select this button.
        /// </summary>
        public virtual bool SetOptionsButtonSelected
        {
            // Only changes how the Options button looks.
            set { m_btnOptions.Selected = (bool)value; }
        }

        /// <summary>
        /// Sets the status of the 'Options' button
        /// </summary>
        public virtual bool SetOptionsButtonEnabled
        {
            // A disabled Options button stops its clicks from reaching OnOptionsButtonClicked.
            set { m_btnOptions.Enabled = (bool)value; }
        }

        /// <summary>
        /// Determines if the DotGain button should be focusable.
        /// </summary>
        public virtual bool GraphSetDotGainEnabled
        {
            set
            {
                // Enables or disables only the DotGain button inside the graph views panel.
                m_pnlGraphViews.ButtonEnabled(EGraphView.DotGain, (bool) value);
            }
        }

        /// <summary>
        /// Determines if the Trapping button should be focusable.
        /// </summary>
        public virtual bool GraphSetTrappingEnabled
        {
            set
            {
                // Enables or disables only the Trapping button inside the graph views panel.
                m_pnlGraphViews.ButtonEnabled(EGraphView.Trapping, (bool)value);
            }
        }

        /// <summary>
        /// Determines if the More button should be focusable.
        /// </summary>
        public virtual bool GraphSetMoreEnabled
        {
            set
            {
                // Enables or disables only the More button inside the graph views panel.
                m_pnlGraphViews.ButtonEnabled(EGraphView.More, (bool) value);
            }
        }


        /// <summary>
        /// Determines if the Exit button will respond to being pressed.
        /// </summary>
        public virtual bool ExitButtonEnabled
        {
            set
            {
                // This setter writes the control directly, so like the other direct setters it has
                // to be called on the thread that created the toolbar.
                m_btnExit.Enabled = (bool)value;
            }
        }

        /// <summary>
        /// Sets the exit button selected.
        /// This is used by the guided tour feature to set the exit button to
        /// selected and make it look selected during common/required tours.
        /// </summary>
        public virtual bool ExitButtonSelected
        {
            // Only changes how the Exit button looks.
            set { m_btnExit.Selected = (bool)value; }
        }

        /// <summary>
        /// Sets the help button to selected.
        /// This is used by the guided tour feature to set the help button to
        /// selected and make it look selected during common/required tours.
        /// </summary>
        public virtual bool HelpSelected
        {
            set
            {
                // Runs on the thread that created this panel, so it can be set from another
                // thread. The top bar help button and the help options button always get the same
                // selected state.
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this, delegate()
                    {
                        m_btnTopBarHelp.Selected = (bool)value;
                        m_btnHelpOptions.Selected = (bool)value;
                    });
            }
        }

        /// <summary>
        /// Determines if the Values button will respond to being pressed.
        /// </summary>
        public virtual bool ValuesButtonEnabled
        {
            // A disabled Values button stops its clicks from reaching OnValuesButtonClicked.
            set { m_btnValues.Enabled = (bool)value; }
        }

        /// <summary>
        /// Records the timestamp from the Measurement or Reading object.
        /// </summary>
        public virtual System.DateTime TimeStamp
        {
            // Passes through to the project information panel, which InitializeComponent starts at
            // DateTime(0L), the smallest DateTime value.
            get { return m_pnlProjectInformation.TimeStamp; }
            set { m_pnlProjectInformation.TimeStamp = (DateTime)value; }
        }

        /// <summary>
        /// Makes the MakeReady/Production panel enabled or disabled.
        /// </summary>
        public virtual bool MakeReadyProductionPanelEnabled
        {
            // Enables or disables the whole make-ready/production panel, both of its buttons
            // together.
            set { m_pnlMakeReadyProduction.Enabled = (bool)value; }
        }

        /// <summary>
        /// Makes the current mode MakeReady or Production.
        /// Current mode is not displayed on the Tool Bar, but the mode determines which one of these buttons
        /// the EXIT button cancels (if MakeReady, then highlight Make Ready Button on EXIT; if Production, then
        /// highlight Production Button when exit button is pressed).
        /// </summary>
        public virtual void SetCurrentSheetMode(ESheetState eSheetState)
        {
            // Only MakeReady and Production are accepted; for example, passing any other
            // ESheetState selects nothing and throws ArgumentException.
            if (eSheetState == ESheetState.MakeReady)
            {
                m_pnlMakeReadyProduction.SelectMakeReady();
            }
            else if (eSheetState == ESheetState.Production)
            {
                m_pnlMakeReadyProduction.SelectProduction();
            }
            else
            {
                throw new ArgumentException("eSheetState must be MakeReady or Production", "eSheetState");
            }
        }

        /// <summary>
        /// Runs base.Show on the thread that created the panel; OnShowSettingsButtonClicked is
        /// where the toolbar gets hidden.
        /// </summary>
        public virtual void ShowToolBar()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
            {
                base.Show();
            });
        }

        /// <summary>
        /// Determine whether the closed loop button is visible
        /// </summary>
        public virtual bool ClosedLoopOptionVisible
        {
            set 
            {
                // Runs on the creating thread and sets the closed loop button and its label to the
                // same visibility, so one is never shown without the other.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
                        {
                            m_btnClosedLoop.Visible = (bool)value;
                            m_lblBelreroClosedLoop.Visible = (bool)value;
                        });
            }
        }
        /// <summary>
        /// Determine whether the closed loop button is selected
        /// </summary>
        public virtual bool ClosedLoopOptionSelected
        {
            // Works on either closed loop button type, since both are held in the ScalableButton
            // field.
            set { m_btnClosedLoop.Selected = (bool)value; }
        }
        /// <summary>
        /// Determine whether the closed loop button is enabled
        /// </summary>
        public virtual bool ClosedLoopOptionEnabled
        {
            // Unlike the visibility setter, this writes the button directly on the calling thread.
            set { m_btnClosedLoop.Enabled = (bool)value; }
        }

        /// <summary>
        /// Allows users to access the private graph view panel
        /// </summary>
        public IPnlGraphViews PnlGraphViews
        {
            // Returns the live graph views panel through its IPnlGraphViews interface, so callers
            // change the same panel this toolbar positions and listens to.
            get { return m_pnlGraphViews; }
        }

        /// <summary>
        /// Sets the Make Ready button enabled or disabled in the toolbar.
        /// This prevents the user from pushing the make ready button in Production
        /// if the setup function parameter is false in the Sheet State Manager.
        /// </summary>
        public virtual bool MakeReadyButtonEnabled
        {
            set
            {
                // Forwards to the make-ready/production panel and affects only its make-ready
                // button, not the production button or the panel as a whole.
                m_pnlMakeReadyProduction.MakeReadyButtonEnabled = (bool)value;
            }
        }

        /// <summary>
        /// Determines if the Help Button will be visisble -- if value is set to true, the Help button 
        /// is enabled for the current operation, otherwise the Help button is hidden during the operation
        /// </summary>
        public virtual bool HelpVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
                {
                    // Runs on the creating thread and changes only the top bar help button; the
                    // help options button has its own setter.
                    m_btnTopBarHelp.Visible = (bool)value;
                });
            }
        }

        /// <summary>
        /// Determines if the Help Button Options button will be visisble -- if value is set to true, the options button 
        /// is enabled for the current operation, otherwise the options button is hidden during the operation
        /// </summary>
        public virtual bool HelpOptionsVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
                {
                    // Runs on the creating thread and changes only the help options button.
                    m_btnHelpOptions.Visible = (bool)value;
                });
            }
        }

        public virtual void DisableProjectPanelTransparency()
        {
            // Replaces the Transparent back color InitializeComponent gives the project
            // information panel with a fixed opaque color; nothing in this class sets it back to
            // transparent.
            m_pnlProjectInformation.BackColor = System.Drawing.Color.FromArgb(51,51,51);
        }

        #endregion

        #region Private methods...

        /// <summary>
        /// Each method handles the even received if the specific button is pressed.
        /// </summary>
        protected virtual void OnExitButtonClicked(object sender, EventArgs e)
        {
            // Protected and virtual so a subclass can change what the Exit click does; with no
            // subscribers the click has no effect.
            if (ExitButtonClicked != null)
            {
                ExitButtonClicked();
            }
        }

        /// <summary>
        /// Wired to the Values button's Click in InitializeComponent.
        /// </summary>
        private void OnValuesButtonClicked(object sender, EventArgs e)
        {
            if (ValuesButtonClicked != null)
            {
                ValuesButtonClicked();
            }
        }

        /// <summary>
        /// Takes no parameters because it is hooked to the make-ready/production panel's own click
        /// delegate, not to a Control Click event.
        /// </summary>
        private void OnMakeReadyButtonClicked()
        {
            if (MakeReadyButtonClicked != null)
            {
                MakeReadyButtonClicked();
            }
        }

        /// <summary>
        /// Hooked to the make-ready/production panel's production click delegate in
        /// InitializeComponent.
        /// </summary>
        private void OnProductionButtonClicked()
        {
            if (ProductionButtonClicked != null)
            {
                ProductionButtonClicked();
            }
        }

        /// <summary>
        /// Hooked to the actual/difference panel's DifferenceButtonClicked in InitializeComponent.
        /// </summary>
        private void OnDifferenceButtonClicked()
        {
            if (DifferenceButtonClicked != null)
            {
                DifferenceButtonClicked();
            }
        }

        /// <summary>
        /// Hooked to the actual/difference panel's ActualButtonClicked in InitializeComponent.
        /// </summary>
        private void OnActualButtonClicked()
        {
            if (ActualButtonClicked != null)
            {
                ActualButtonClicked();
            }
        }

        private void OnShowSettingsButtonClicked(object sender, EventArgs e)
        {
            // Subscribers run first, while the toolbar is still visible.
            if (ShowSettingsButtonClicked != null)
            {
                ShowSettingsButtonClicked();
            }

            // Hides the toolbar even when nobody is subscribed; ShowToolBar is the way back.
            base.Hide();
        }

        private void OnClosedLoopButtonClicked(object sender, EventArgs e)
        {
            if (ClosedLoopButtonClicked != null)
            {
                ClosedLoopButtonClicked();
            }
        }

        private void OnHelpButtonClicked(object sender, EventArgs e)
        {
            // Both m_btnTopBarHelp and m_btnHelpOptions route their clicks here, so subscribers to
            // eHelpEvent cannot tell which help button was pressed.
            if( this.eHelpEvent != null )
            {
                this.eHelpEvent();
            }
        }

        /// <summary>
        /// Protected rather than private, so a subclass can raise OptionsButtonClicked directly.
        /// </summary>
        protected void OnOptionsButtonClicked(object sender, EventArgs e)
        {
            if(this.OptionsButtonClicked != null )
            {
                this.OptionsButtonClicked();
            }
        }

        /// <summary>
        /// Protected, so a subclass can raise SheetScoreButtonClicked directly; with no subscribers
        /// nothing happens.
        /// </summary>
        protected void OnSheetScoreButtonClicked(object sender, EventArgs e)
        {
            if ( this.SheetScoreButtonClicked != null )
            {
                this.SheetScoreButtonClicked();
            }
        }

        #endregion

        #region Forms Designer Code

        /// <summary>
        /// In initializing the buttons, we're calling from the constructor once.
        /// </summary>
        private void InitializeComponent(bool bBelrero)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlToolBarTop));
            this.m_btnValues = new AlraLio.UI.Scalable.Control.BtnValues();
            this.m_pnlActualDifference = new ATSIICore.PnlActualDifference();
            this.m_lblMakeReady = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblProduction = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblExpandedDifference = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblActual = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblValues = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblHelp = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblExit = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnExit = new AlraLio.UI.Scalable.Control.BtnExit();
            this.m_btnToolBarShowSettings = new AlraLio.UI.Scalable.Control.BtnToolBarShowSettings();
            this.m_lblBelreroClosedLoop = new AlraLio.UI.Scalable.Control.ScalableLabel();
            // if special Belrero Closed Loop button is required by user
            if ( bBelrero )
            {
                this.m_btnClosedLoop = new AlraLio.UI.Scalable.Control.BtnBelreroClosedLoop();
            }
            else
            {
            this.m_btnClosedLoop = new AlraLio.UI.Scalable.Control.BtnClosedLoop();
            }
            this.m_lblOptions = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnTopBarHelp = new AlraLio.UI.Scalable.Control.BtnHelp();
            this.m_btnOptions = new AlraLio.UI.BtnOptions();
            this.m_pnlGraphViews = new ATSII.UI.PnlGraphViews();
            this.m_pnlMakeReadyProduction = new ATSII.UI.PnlMakeReadyProduction();
            this.m_pnlProjectInformation = new ATSII.UI.PnlProjectInformation();
            this.m_btnHelpOptions = new AlraLio.UI.BtnHelpOptions();
            this.SuspendLayout();
            // 
            // m_btnValues
            // 
            resources.ApplyResources(this.m_btnValues, "m_btnValues");
            this.m_btnValues.BackColor = System.Drawing.Color.Transparent;
            this.m_btnValues.Icon = null;
            this.m_btnValues.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnValues.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnValues.InActive = false;
            this.m_btnValues.Name = "m_btnValues";
            this.m_btnValues.Selected = false;
            this.m_btnValues.TextVerticalCentered = true;
            this.m_btnValues.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnValues.AlraLioFontSize = AlraLio.UI.EFontSize.ExtraSmall;
            this.m_btnValues.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this.m_btnValues.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            this.m_btnValues.Click += new System.EventHandler(this.OnValuesButtonClicked);
            // 
            // m_pnlActualDifference
            // 
            this.m_pnlActualDifference.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlActualDifference.BackGroundImageSelected = null;
            this.m_pnlActualDifference.BackGroundImageUnSelected = null;
            resources.ApplyResources(this.m_pnlActualDifference, "m_pnlActualDifference");
            this.m_pnlActualDifference.Name = "m_pnlActualDifference";
            this.m_pnlActualDifference.Selected = false;
            this.m_pnlActualDifference.DifferenceButtonClicked += new ATSIICore.PnlActualDifference.DifferenceButtonClickedDelegate(this.OnDifferenceButtonClicked);
            this.m_pnlActualDifference.ActualButtonClicked += new ATSIICore.PnlActualDifference.ActualButtonClickedDelegate(this.OnActualButtonClicked);
            // 
            // m_lblMakeReady
            // 
            resources.ApplyResources(this.m_lblMakeReady, "m_lblMakeReady");
            this.m_lblMakeReady.BackColor = System.Drawing.Color.Transparent;
            this.m_lblMakeReady.BorderColor = System.Drawing.Color.Red;
            this.m_lblMakeReady.CausesValidation = false;
            this.m_lblMakeReady.ForeColor = System.Drawing.Color.White;
            this.m_lblMakeReady.Name = "m_lblMakeReady";
            this.m_lblMakeReady.PaintBorder = false;
            this.m_lblMakeReady.AlraLioFontSize = AlraLio.UI.EFontSize.SmallLargest;
            this.m_lblMakeReady.AlraLioFontStyle = AlraLio.UI.EFontStyle.Condensed;
            this.m_lblMakeReady.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // m_lblProduction
            // 
            resources.ApplyResources(this.m_lblProduction, "m_lblProduction");
            this.m_lblProduction.BackColor = System.Drawing.Color.Transparent;
            this.m_lblProduction.BorderColor = System.Drawing.Color.Red;
            this.m_lblProduction.CausesValidation = false;
            this.m_lblProduction.ForeColor = System.Drawing.Color.White;
            this.m_lblProduction.Name = "m_lblProduction";
            this.m_lblProduction.PaintBorder = false;
            this.m_lblProduction.AlraLioFontSize = AlraLio.UI.EFontSize.SmallLargest;
            this.m_lblProduction.AlraLioFontStyle = AlraLio.UI.EFontStyle.Condensed;
            this.m_lblProduction.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // m_lblExpandedDifference
            // 
            resources.ApplyResources(this.m_lblExpandedDifference, "m_lblExpandedDifference");
            this.m_lblExpandedDifference.BackColor = System.Drawing.Color.Transparent;
            this.m_lblExpandedDifference.BorderColor = System.Drawing.Color.Red;
            this.m_lblExpandedDifference.CausesValidation = false;
            this.m_lblExpandedDifference.ForeColor = System.Drawing.Color.White;
            this.m_lblExpandedDifference.Name = "m_lblExpandedDifference";
            this.m_lblExpandedDifference.PaintBorder = false;
            this.m_lblExpandedDifference.AlraLioFontSize = AlraLio.UI.EFontSize.SmallLargest;
            this.m_lblExpandedDifference.AlraLioFontStyle = AlraLio.UI.EFontStyle.Condensed;
            this.m_lblExpandedDifference.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // m_lblActual
            // 
            resources.ApplyResources(this.m_lblActual, "m_lblActual");
            this.m_lblActual.BackColor = System.Drawing.Color.Transparent;
            this.m_lblActual.BorderColor = System.Drawing.Color.Red;
            this.m_lblActual.CausesValidation = false;
            this.m_lblActual.ForeColor = System.Drawing.Color.White;
            this.m_lblActual.Name = "m_lblActual";
            this.m_lblActual.PaintBorder = false;
            this.m_lblActual.AlraLioFontSize = AlraLio.UI.EFontSize.SmallLargest;
            this.m_lblActual.AlraLioFontStyle = AlraLio.UI.EFontStyle.Condensed;
            this.m_lblActual.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // m_lblValues
            // 
            resources.ApplyResources(this.m_lblValues, "m_lblValues");
            this.m_lblValues.BackColor = System.Drawing.Color.Transparent;
            this.m_lblValues.BorderColor = System.Drawing.Color.Red;
            this.m_lblValues.CausesValidation = false;
            this.m_lblValues.ForeColor = System.Drawing.Color.White;
            this.m_lblValues.Name = "m_lblValues";
            this.m_lblValues.PaintBorder = false;
            this.m_lblValues.AlraLioFontSize = AlraLio.UI.EFontSize.SmallLargest;
            this.m_lblValues.AlraLioFontStyle = AlraLio.UI.EFontStyle.Condensed;
            this.m_lblValues.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // m_lblHelp
            // 
            resources.ApplyResources(this.m_lblHelp, "m_lblHelp");
            this.m_lblHelp.BackColor = System.Drawing.Color.Transparent;
            this.m_lblHelp.BorderColor = System.Drawing.Color.Red;
            this.m_lblHelp.CausesValidation = false;
            this.m_lblHelp.ForeColor = System.Drawing.Color.White;
            this.m_lblHelp.Name = "m_lblHelp";
            this.m_lblHelp.PaintBorder = false;
            this.m_lblHelp.AlraLioFontSize = AlraLio.UI.EFontSize.SmallLargest;
            this.m_lblHelp.AlraLioFontStyle = AlraLio.UI.EFontStyle.Condensed;
            this.m_lblHelp.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // m_lblExit
            // 
            resources.ApplyResources(this.m_lblExit, "m_lblExit");
            this.m_lblExit.BackColor = System.Drawing.Color.Transparent;
            this.m_lblExit.BorderColor = System.Drawing.Color.Red;
            this.m_lblExit.CausesValidation = false;
            this.m_lblExit.ForeColor = System.Drawing.Color.White;
            this.m_lblExit.Name = "m_lblExit";
            this.m_lblExit.PaintBorder = false;
            this.m_lblExit.AlraLioFontSize = AlraLio.UI.EFontSize.SmallLargest;
            this.m_lblExit.AlraLioFontStyle = AlraLio.UI.EFontStyle.Condensed;
            this.m_lblExit.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // m_btnExit
            // 
            resources.ApplyResources(this.m_btnExit, "m_btnExit");
            this.m_btnExit.BackColor = System.Drawing.Color.Transparent;
            this.m_btnExit.Icon = null;
            this.m_btnExit.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnExit.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnExit.InActive = false;
            this.m_btnExit.Name = "m_btnExit";
            this.m_btnExit.Selected = false;
            this.m_btnExit.TextVerticalCentered = true;
            this.m_btnExit.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnExit.AlraLioFontSize = AlraLio.UI.EFontSize.ExtraSmall;
            this.m_btnExit.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this.m_btnExit.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            this.m_btnExit.Click += new System.EventHandler(this.OnExitButtonClicked);
            // 
            // m_btnToolBarShowSettings
            // 
            resources.ApplyResources(this.m_btnToolBarShowSettings, "m_btnToolBarShowSettings");
            this.m_btnToolBarShowSettings.BackColor = System.Drawing.Color.Transparent;
            this.m_btnToolBarShowSettings.Icon = null;
            this.m_btnToolBarShowSettings.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnToolBarShowSettings.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnToolBarShowSettings.InActive = false;
            this.m_btnToolBarShowSettings.Name = "m_btnToolBarShowSettings";
            this.m_btnToolBarShowSettings.Selected = false;
            this.m_btnToolBarShowSettings.TextVerticalCentered = true;
            this.m_btnToolBarShowSettings.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnToolBarShowSettings.AlraLioFontSize = AlraLio.UI.EFontSize.ExtraSmall;
            this.m_btnToolBarShowSettings.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this.m_btnToolBarShowSettings.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            this.m_btnToolBarShowSettings.Click += new System.EventHandler(this.OnShowSettingsButtonClicked);
            // 
            // m_lblBelreroClosedLoop
            // 
            resources.ApplyResources(this.m_lblBelreroClosedLoop, "m_lblBelreroClosedLoop");
            this.m_lblBelreroClosedLoop.BackColor = System.Drawing.Color.Transparent;
            this.m_lblBelreroClosedLoop.BorderColor = System.Drawing.Color.Red;
            this.m_lblBelreroClosedLoop.CausesValidation = false;
            this.m_lblBelreroClosedLoop.ForeColor = System.Drawing.Color.White;
            this.m_lblBelreroClosedLoop.Name = "m_lblBelreroClosedLoop";
            this.m_lblBelreroClosedLoop.PaintBorder = false;
            this.m_lblBelreroClosedLoop.AlraLioFontSize = AlraLio.UI.EFontSize.SmallLargest;
            this.m_lblBelreroClosedLoop.AlraLioFontStyle = AlraLio.UI.EFontStyle.Condensed;
            this.m_lblBelreroClosedLoop.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // m_btnClosedLoop
            // 
            resources.ApplyResources(this.m_btnClosedLoop, "m_btnBelreroClosedLoop");
            this.m_btnClosedLoop.BackColor = System.Drawing.Color.Transparent;
            this.m_btnClosedLoop.ForeColor = System.Drawing.Color.White;
            this.m_btnClosedLoop.Icon = null;
            this.m_btnClosedLoop.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnClosedLoop.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnClosedLoop.InActive = false;
            this.m_btnClosedLoop.Name = "m_btnClosedLoop";
            this.m_btnClosedLoop.Selected = false;
            this.m_btnClosedLoop.TextVerticalCentered = true;
            this.m_btnClosedLoop.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnClosedLoop.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_btnClosedLoop.AlraLioFontStyle = AlraLio.UI.EFontStyle.Condensed;
            this.m_btnClosedLoop.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Bold;
            this.m_btnClosedLoop.Click += new System.EventHandler(this.OnClosedLoopButtonClicked);
            // 
            // m_lblOptions
            // 
            resources.ApplyResources(this.m_lblOptions, "m_lblOptions");
            this.m_lblOptions.BackColor = System.Drawing.Color.Transparent;
            this.m_lblOptions.BorderColor = System.Drawing.Color.Red;
            this.m_lblOptions.CausesValidation = false;
            this.m_lblOptions.ForeColor = System.Drawing.Color.White;
            this.m_lblOptions.Name = "m_lblOptions";
            this.m_lblOptions.PaintBorder = false;
            this.m_lblOptions.AlraLioFontSize = AlraLio.UI.EFontSize.SmallLargest;
            this.m_lblOptions.AlraLioFontStyle = AlraLio.UI.EFontStyle.Condensed;
            this.m_lblOptions.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // m_btnTopBarHelp
            // 
            resources.ApplyResources(this.m_btnTopBarHelp, "m_btnTopBarHelp");
            this.m_btnTopBarHelp.BackColor = System.Drawing.Color.Transparent;
            this.m_btnTopBarHelp.Icon = null;
            this.m_btnTopBarHelp.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnTopBarHelp.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnTopBarHelp.InActive = false;
            this.m_btnTopBarHelp.Name = "m_btnTopBarHelp";
            this.m_btnTopBarHelp.Selected = false;
            this.m_btnTopBarHelp.TextVerticalCentered = true;
            this.m_btnTopBarHelp.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnTopBarHelp.AlraLioFontSize = AlraLio.UI.EFontSize.ExtraSmall;
            this.m_btnTopBarHelp.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this.m_btnTopBarHelp.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            this.m_btnTopBarHelp.Click += new System.EventHandler(this.OnHelpButtonClicked);
            // 
            // m_btnOptions
            // 
            resources.ApplyResources(this.m_btnOptions, "m_btnOptions");
            this.m_btnOptions.BackColor = System.Drawing.Color.Transparent;
            this.m_btnOptions.Icon = null;
            this.m_btnOptions.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnOptions.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnOptions.InActive = false;
            this.m_btnOptions.Name = "m_btnOptions";
            this.m_btnOptions.Selected = false;
            this.m_btnOptions.TextVerticalCentered = true;
            this.m_btnOptions.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnOptions.AlraLioFontSize = AlraLio.UI.EFontSize.ExtraSmall;
            this.m_btnOptions.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this.m_btnOptions.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            this.m_btnOptions.Click += new System.EventHandler(this.OnOptionsButtonClicked);
            // 
            // m_pnlGraphViews
            // 
            this.m_pnlGraphViews.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlGraphViews.BackGroundImageSelected = null;
            this.m_pnlGraphViews.BackGroundImageUnSelected = null;
            resources.ApplyResources(this.m_pnlGraphViews, "m_pnlGraphViews");
            this.m_pnlGraphViews.Name = "m_pnlGraphViews";
            this.m_pnlGraphViews.Selected = false;
            this.m_pnlGraphViews.Location = new System.Drawing.Point(686, 4);
            this.m_pnlGraphViews.Size = new System.Drawing.Size(288, 108);
            // 
            // m_pnlMakeReadyProduction
            // 
            this.m_pnlMakeReadyProduction.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlMakeReadyProduction.BackGroundImageSelected = null;
            this.m_pnlMakeReadyProduction.BackGroundImageUnSelected = null;
            resources.ApplyResources(this.m_pnlMakeReadyProduction, "m_pnlMakeReadyProduction");
            this.m_pnlMakeReadyProduction.Name = "m_pnlMakeReadyProduction";
            this.m_pnlMakeReadyProduction.Selected = false;
            this.m_pnlMakeReadyProduction.ProductionButtonClicked += new ATSII.UI.PnlMakeReadyProduction.ProductionButtonClickedDelegate(this.OnProductionButtonClicked);
            this.m_pnlMakeReadyProduction.MakeReadyButtonClicked += new ATSII.UI.PnlMakeReadyProduction.MakeReadyButtonClickedDelegate(this.OnMakeReadyButtonClicked);
            // 
            // m_pnlProjectInformation
            // 
            this.m_pnlProjectInformation.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlProjectInformation.BackGroundImageSelected = null;
            this.m_pnlProjectInformation.BackGroundImageUnSelected = null;
            this.m_pnlProjectInformation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_pnlProjectInformation.JobName = null;
            this.m_pnlProjectInformation.JobSheetStatus = "";
            this.m_pnlProjectInformation.JobSheetStatusColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_pnlProjectInformation, "m_pnlProjectInformation");
            this.m_pnlProjectInformation.Name = "m_pnlProjectInformation";
            this.m_pnlProjectInformation.ProjectName = "";
            this.m_pnlProjectInformation.Selected = false;
            this.m_pnlProjectInformation.TimeStamp = new System.DateTime(0L);
            // 
            // m_btnHelpOptions
            // 
            resources.ApplyResources(this.m_btnHelpOptions, "m_btnHelpOptions");
            this.m_btnHelpOptions.BackColor = System.Drawing.Color.Transparent;
            this.m_btnHelpOptions.Icon = null;
            this.m_btnHelpOptions.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnHelpOptions.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnHelpOptions.InActive = false;
            this.m_btnHelpOptions.Name = "m_btnHelpOptions";
            this.m_btnHelpOptions.Selected = false;
            this.m_btnHelpOptions.TextVerticalCentered = true;
            this.m_btnHelpOptions.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnHelpOptions.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnHelpOptions.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this.m_btnHelpOptions.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            this.m_btnHelpOptions.Click += new System.EventHandler(this.OnHelpButtonClicked);
            // 
            // PnlToolBarTop
            // 
            this.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_btnHelpOptions);
            this.Controls.Add(this.m_pnlGraphViews);
            this.Controls.Add(this.m_btnOptions);
            this.Controls.Add(this.m_btnTopBarHelp);
            this.Controls.Add(this.m_lblOptions);
            this.Controls.Add(this.m_btnClosedLoop);
            this.Controls.Add(this.m_lblBelreroClosedLoop);
            this.Controls.Add(this.m_btnToolBarShowSettings);
            this.Controls.Add(this.m_btnExit);
            this.Controls.Add(this.m_lblValues);
            this.Controls.Add(this.m_lblHelp);
            this.Controls.Add(this.m_lblExit);
            this.Controls.Add(this.m_lblProduction);
            this.Controls.Add(this.m_lblMakeReady);
            this.Controls.Add(this.m_pnlActualDifference);
            this.Controls.Add(this.m_btnValues);
            this.Controls.Add(this.m_pnlMakeReadyProduction);
            this.Controls.Add(this.m_pnlProjectInformation);
            this.Controls.Add(this.m_lblExpandedDifference);
            this.Controls.Add(this.m_lblActual);
            this.Name = "PnlToolBarTop";
            this.ResumeLayout(false);
        }

        #region Show and Dialog methods
        /// <summary>
        /// Called when a button to show a Graph Set is clicked, delegates
        /// responsibility to the appropriate button click handler
        /// </summary>
        /// <param name="viewId">Enumerated value specifying the view that was selected</param>
        private void OnGraphViewsButtonClicked(EGraphView viewId)
        {
            // Any EGraphView value not listed here falls out of the switch and raises nothing. For
            // example, G7_Gray goes to OnG7GrayButtonClicked, which selects G7_Gray in the panel
            // and then fires G7GrayButtonClicked.
            switch (viewId)
            {
                case EGraphView.Density:
                    OnDensityButtonClicked();
                    break;
                case EGraphView.DotGain:
                    OnDotGainButtonClicked();
                    break;
                case EGraphView.Trapping:
                    OnTrappingButtonClicked();
                    break;
                case EGraphView.More:
                    OnMoreButtonClicked();
                    break;
                case EGraphView.G7_Full:
                    OnG7ButtonClicked();
                    break;
                case EGraphView.G7_Gray:
                    OnG7GrayButtonClicked();
                    break;
                case EGraphView.BestMatch:
                    OnBestMatchButtonClicked();
                    break;
            }
        }

        private void OnG7ButtonClicked()
        {
            // The view is marked selected before the event fires, so subscribers already see
            // G7_Full as the selected view.
            m_pnlGraphViews.SetGraphSetViewSelected(EGraphView.G7_Full);
            GenericEventHandlerHelper.FireEvent(G7ButtonClicked);
        }

        private void OnG7GrayButtonClicked()
        {
            m_pnlGraphViews.SetGraphSetViewSelected(EGraphView.G7_Gray);
            // Same order as the G7 handler: select G7_Gray in the panel, then fire the event.
            GenericEventHandlerHelper.FireEvent(G7GrayButtonClicked);
        }

        private void OnBestMatchButtonClicked()
        {
            m_pnlGraphViews.SetGraphSetViewSelected(EGraphView.BestMatch);
            // Same order as the G7 handler: select BestMatch in the panel, then fire the event.
            GenericEventHandlerHelper.FireEvent(BestMatchButtonClicked);
        }

        private void OnDensityButtonClicked()
        {
             // Selects Density in the panel before raising DensityButtonClicked, so the selection
             // changes even when nobody is subscribed.
             m_pnlGraphViews.SetGraphSetViewSelected(EGraphView.Density);
            if (DensityButtonClicked != null)
            {
                DensityButtonClicked();
            }
        }

        private void OnDotGainButtonClicked()
        {
             // This handler only raises the event and does not call SetGraphSetViewSelected
             // itself.
             if (DotGainButtonClicked != null)
            {
                DotGainButtonClicked();
            }
        }

        private void OnTrappingButtonClicked()
        {
            // Selects Trapping in the panel before raising TrappingButtonClicked, the same order
            // as Density.
            m_pnlGraphViews.SetGraphSetViewSelected(EGraphView.Trapping);
            if (TrappingButtonClicked != null)
            {
                TrappingButtonClicked();
            }
        }

        private void OnMoreButtonClicked()
        {
            // Like the DotGain handler, this only raises the event and does not call
            // SetGraphSetViewSelected itself.
            if (MoreButtonClicked != null)
            {
                MoreButtonClicked();
            }
        }

        #endregion
        #endregion

        #region Variables...
        //Buttons...
        private BtnValues m_btnValues;
        /// <summary>
        /// Clicks on this button reach OnExitButtonClicked; ExitButtonEnabled and
        /// ExitButtonSelected write to it directly.
        /// </summary>
        private BtnExit m_btnExit;
        /// <summary>
        /// Raises its own make-ready and production clicks, which this toolbar re-raises;
        /// SetCurrentSheetMode picks which of its buttons is selected.
        /// </summary>
        private ATSII.UI.PnlMakeReadyProduction m_pnlMakeReadyProduction;
        /// <summary>
        /// Raises its own actual and difference clicks, which this toolbar re-raises as
        /// ActualButtonClicked and DifferenceButtonClicked.
        /// </summary>
        private ATSIICore.PnlActualDifference m_pnlActualDifference;

        //Labels...
        private ScalableLabel m_lblMakeReady;
        private ScalableLabel m_lblProduction;
        private ScalableLabel m_lblExpandedDifference;
        private ScalableLabel m_lblValues;
        private ScalableLabel m_lblExit;
        private ScalableLabel m_lblActual;

        //Panel...
        private ATSII.UI.PnlProjectInformation m_pnlProjectInformation;

        //Buttons...
        private BtnToolBarShowSettings m_btnToolBarShowSettings;
        /// <summary>
        /// Always given the same visibility as m_btnClosedLoop by ClosedLoopOptionVisible.
        /// </summary>
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblBelreroClosedLoop;

        //Buttons...
        private ScalableButton m_btnClosedLoop;

        //Labels...
        private ScalableLabel m_lblOptions;
        private ScalableLabel m_lblHelp;


        //Buttons...
        private BtnHelp m_btnTopBarHelp;

        //Panel...
        private ATSII.UI.PnlGraphViews m_pnlGraphViews;
        /// <summary>
        /// Shares OnHelpButtonClicked and the HelpSelected state with m_btnTopBarHelp, but its
        /// visibility is set on its own through HelpOptionsVisible.
        /// </summary>
        private AlraLio.UI.BtnHelpOptions m_btnHelpOptions;
        /// <summary>
        /// A direct child of this toolbar, which is why GraphSetOptionsButtonAbsoluteLocation adds
        /// only the toolbar's Location to its position.
        /// </summary>
        private AlraLio.UI.BtnOptions m_btnOptions;
        #endregion
    }
}
