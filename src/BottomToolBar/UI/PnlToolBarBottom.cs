/*
 * Builds the bottom tool bar as a panel of buttons, labels, connection panels and a progress bar,
 * and turns their clicks into parameterless public events. InitializeComponent creates every
 * child, wires each Click or panel event to a private handler, and each handler re-raises its
 * public event only when it has subscribers. Callers drive the bar through write-mostly properties
 * that toggle visibility, enabled or selected state, and most of them pass the change to
 * SynchronizedInvokeHelper.ExecuteOnCreateThread rather than touching the child directly. Nearly
 * all state lives in the child controls themselves, and getters such as CurrentSheet read it
 * straight back from them. The Load handler hides the sheet-info controls when the application
 * type is CHOICE.
 */
using ATSII.BottomToolBar.Data;
using ATSII.SheetInfo;
using ATSIICore;
using ATSIICore.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio.Buttons;
using BtnExit = AlraLio.UI.TigerStudio.Buttons.BtnExit;
using AlraLio.Utility;
using AlraLio.Utility.Application;


namespace ATSII.BottomToolBar.UI
{
	/// <summary> 
	/// A control that is used to show information
	/// that is common to all panels that are displayed
	/// by the Press Tool Application. 
	/// </summary>
	public class PnlToolBarBottom 
        : 
        ScalablePanel,
        IToolBarBottom
	{
		#region Components
		/// <summary>
		/// The child fields below are assigned only in InitializeComponent, so every property and
		/// method that uses them depends on the constructor having run it first.
		/// </summary>
		private ScalableLabel		m_lblFront ;
		private ScalableLabel		m_lblBack ;
		/// <summary>
		/// Raises two parameterless events for its top and bottom buttons; these are re-raised as
		/// PerfectingTopButtonClicked and PerfectingBottomButtonClicked.
		/// </summary>
		private PnlPerfecting		m_pnlPerfecting;
		private BtnMeasure			m_btnMeasure;
		private BtnMediumWidth		m_btnProfile;
		private BtnMediumWidth		m_btnCancelProfile;
		/// <summary>
		/// Its ePanelClicked feeds eConnectHandheld, and its Connected and Enabled states are set
		/// by HandheldConnected and HandheldConnectionEnabled.
		/// </summary>
		private PnlConnectionHandheld m_pnlConnectHandheld;
		/// <summary>
		/// Its HandheldConnectionType is fixed to MODEL1PROFILE in InitializeComponent, and its
		/// ePanelClicked feeds eConnectInstrument.
		/// </summary>
		private PnlConnectionInstrument	m_pnlConnectInstrument;
        /// <summary>
        /// Starts with OKSheetNumber -1, and its Click goes to the same handler as
        /// m_btnShowOkSheetAndSheetNavFrm, so both buttons raise ShowOkSheetNavFrmButtonClicked.
        /// </summary>
        private BtnJumpToOk m_btnJumpToOk;
        private BtnPageUp m_btnPageUp;
        private BtnPageDown m_btnPageDown;
        private ScalableLabel m_lblMakeOk;
        /// <summary>
        /// The only store of the current and maximum sheet numbers behind CurrentSheet and
        /// MaximumSheet; both start at 0.
        /// </summary>
        private LblSheets m_lblSheets;
        private ScalableLabel m_lblPage;
        /// <summary>
        /// This label and m_lblBottomPerfecting sit over the perfecting panel; UseFaceBackLanguage
        /// replaces their texts and PerfectingPanelVisible shows or hides them with it.
        /// </summary>
        private ScalableLabel m_lblTopPerfecting;
        private ScalableLabel m_lblBottomPerfecting;
        private BtnSheetPrevious m_btnSheetPrevious;
        private BtnSheetNext m_btnSheetNext;
        private BtnShowOkSheetAndSheetNavFrm m_btnShowOkSheetAndSheetNavFrm;
        private BtnMakeOK m_btnMakeOK;
        private ScalableLabel m_lblSheetInfo;
        private ScalableLabel m_lblConnection;
        private ScalableLabel m_lblMeasure;
        private ScalableLabel m_lblProfile;
        /// <summary>
        /// Range is set to 0..100 with step 1 in InitializeComponent, which bounds what
        /// ProfileProgressBarValue is meant to hold.
        /// </summary>
        private ScalableProgressBar m_pgbProfileProgress;
		#endregion


		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public PnlToolBarBottom()
		{
			// Must come first: it creates every child control, so any setter called before it
			// would dereference a null field.
			InitializeComponent();
            // The navigation form is created after the children and, being readonly, only here;
            // ShowOkSheetNavFrmBtnEnabled is the only member that touches it.
            m_frmOkSheetNavigation = new FrmOkSheetAndSheetNavigation();
        }
		#endregion

        #region Public Methods

        /// <summary>
        /// Clears the four profiling controls in one queued action; because
        /// ProfileProgressBarVisible calls Update(), the panel repaints inside this call.
        /// </summary>
        public virtual void HideAllProfilingControls()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                ProfileButtonVisible = false;
                ProfileLabelVisible = false;
                CancelProfileButtonVisible = false;
                ProfileProgressBarVisible = false;
            });
        }

        /// <summary>
        /// Write-only; unlike InstrumentConnected it assigns the panel's Connected state directly
        /// instead of going through the helper.
        /// </summary>
        public virtual bool HandheldConnected
        {
            set { m_pnlConnectHandheld.Connected = value; }
        }

        /// <summary>
        /// The panel and its two overlay labels are switched together in one action, so the
        /// Face/Back labels follow the panel's visibility.
        /// </summary>
        public virtual bool PerfectingPanelVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_lblTopPerfecting.Visible = value;
                    m_lblBottomPerfecting.Visible = value;
                    m_pnlPerfecting.Visible = value;
                });
            }
        }

        /// <summary>
        /// Fetches the press-tool resource bundle for each string and writes the localized "Face"
        /// and "Back" texts to the top and bottom perfecting labels, directly on the caller's
        /// thread.
        /// </summary>
        public virtual void UseFaceBackLanguage()
        {
            m_lblTopPerfecting.Text = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Face");
            m_lblBottomPerfecting.Text = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Back");
        }


        /// <summary>
        /// Changes only visibility; whether the handheld panel can be clicked is controlled
        /// separately by HandheldConnectionEnabled.
        /// </summary>
        public void setHandHeldVisibility(bool IsHandheldVisible)
        {
            this.m_pnlConnectHandheld.Visible = IsHandheldVisible;
        }

        /// <summary>
        /// The setter discards its value, so the instrument panel keeps the connection type given
        /// in InitializeComponent.
        /// </summary>
        public ATSIICore.Connection.Handheld.EConnectionType HandheldConnectionType
        {
            set { }
        }

        /// <summary>
        /// Writes the spot button's Visible directly, without the helper.
        /// </summary>
        public void setSpotMeasurementVisibility(bool visible)
        {
            m_btnSpotMeasurement.Visible = visible;
        }

        /// <summary>
        /// Reads and writes the bar's Value directly; with the 0..100 range from
        /// InitializeComponent, 50 shows the bar half full.
        /// </summary>
        public virtual int ProfileProgressBarValue
        {
            get { return m_pgbProfileProgress.Value; }
            set { m_pgbProfileProgress.Value = value; }
        }

        /// <summary>
        /// Public entry that raises ePrintAllPages; with no subscribers it does nothing.
        /// </summary>
        public void PrintAllPages()
        {
            OnPrintAllPages();
        }
        #endregion

        #region Public Properties 

        #region CONTROLS

        #region Button Controls
        /// <summary>
        /// Toggles the Visibility of Profile Button On/Off.
        /// </summary>
        public virtual bool ProfileButtonVisible
        {
            set { m_btnProfile.Visible = value; }
            get { return m_btnProfile.Visible; }
        }
        /// <summary>
        /// Toggles the Visibility of the Cancel Profile Button On/Off.
        /// </summary>
        public virtual bool CancelProfileButtonVisible
        {
            set { m_btnCancelProfile.Visible = value; }
            get { return m_btnCancelProfile.Visible; }
        }
        /// <summary>
        /// Toggles the Visibility of the Label that is on the Profile Button On/Off.
        /// </summary>
        public virtual bool ProfileLabelVisible
        {
            set { m_lblProfile.Visible = value; }
            get { return m_lblProfile.Visible; }
        }
        /// <summary>
        /// Toggles the Visibility of the Progress Bar that is on the Profile Button On/Off.
        /// </summary>
        public virtual bool ProfileProgressBarVisible
        {
            set
            {
                m_pgbProfileProgress.Visible = value;
                // Update() makes the panel paint pending invalid regions now, so the bar appears
                // or disappears before the setter returns rather than at the next paint cycle.
                Update();
            }
            get { return m_pgbProfileProgress.Visible; }
        }

        /// <summary>
        /// Accepts the value and ignores it; there is no laser control on this panel.
        /// </summary>
        public virtual bool LaserVisible
        {
            set { }
        }
        /// <summary>
        /// Toggles the Visibility of the Button Panel that has the Measure Button.
        /// </summary>
        public virtual bool MeasureVisible
        {
            // The button and the label drawn over its icon are switched by two separate helper
            // calls with the same value, so they end up with the same visibility.
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnMeasure.Visible = value;
                });

                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_lblMeasure.Visible = value;
                });
            }
        }
        /// <summary>
        /// Toggles on/off the ability to click on the Handheld Connect Button.
        /// </summary>
        public virtual bool HandheldConnectionEnabled
        {
            // Enables or disables the handheld panel, which also decides whether its ePanelClicked
            // can reach eConnectHandheld.
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_pnlConnectHandheld.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Targets the button that opens the navigation form, not the form itself; compare
        /// ShowOkSheetNavFrmBtnEnabled below.
        /// </summary>
        public virtual bool ShowOkSheetAndSheetNavFrmBtnEnabled
        {
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnShowOkSheetAndSheetNavFrm.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Despite the name, this sets Enabled on the navigation form m_frmOkSheetNavigation, not
        /// on any button.
        /// </summary>
        public virtual bool ShowOkSheetNavFrmBtnEnabled
        {
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_frmOkSheetNavigation.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Sets the connected state of the Instrument Connect Button.
        /// </summary>
        public virtual bool InstrumentConnected
        {
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_pnlConnectInstrument.Connected = value;
                });
            }
        }

        public virtual bool InstrumentConnectionEnabled
        {
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_pnlConnectInstrument.Enabled = value;
                });
            }
        }
        /// <summary>
        /// Toggles on/off the ability to click on the PageUp Button
        /// </summary>
        public virtual bool PageUpButtonEnabled
        {
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnPageUp.Enabled = value;
                });
            }
        }
        /// <summary>
        /// Toggles on/off the ability to click on the PageDown Button
        /// </summary>
        public virtual bool PageDownButtonEnabled
        {
            // Assigns Enabled directly, without the helper that PageUpButtonEnabled uses.
            set
            {
                m_btnPageDown.Enabled = value;
            }
        }
        /// <summary>
        /// Toggles on/off the ability to click on the Sheet Information Button.
        /// </summary>
        public virtual bool SheetInfoButtonEnabled
        {
            // Enabling the sheet-info panel governs whether its ePanelClicked reaches
            // SheetInfoButtonClicked.
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_pnlSheetInfo.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Both spot-device setters accept a value and ignore it.
        /// </summary>
        public bool SpotMeasurementDeviceEnabled { set { } }

        public bool SpotMeasurementDeviceSelected { set { } }
        
        /// <summary>
        /// Selects the Perfecting Side
        /// </summary>
        /// <param name="bIsFront"> bIsFront true if Front is selected, false if Back is selected.</param>
        public void SelectPerfectingSide(bool bIsFront)
        {
            // Passes the side straight to the perfecting panel on the caller's thread; true
            // selects Front, false selects Back.
            m_pnlPerfecting .SelectPerfectingSide( bIsFront );
        }

        /// <summary>
        /// Toggles on/off the ability to click on the
        /// Make Ok Sheet 
        /// Button or as on the Label that is overtop of 
        /// it.
        /// </summary>
        public virtual bool MakeOkSheetButtonEnabled
        {
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnMakeOK.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Shows/Hides the Make Ok Sheet 
        /// Button or the Label that is overtop of 
        /// it.
        /// </summary>
        public virtual bool MakeOkSheetButtonVisible
        {
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    // Button and overlay label are shown or hidden together so the label text
                    // never floats without its button.
                    m_btnMakeOK.Visible = value;
                    m_lblMakeOk.Visible = value;
                });
            }
        }

        /// <summary>
        /// Toggles on/off the ability to click on the 
        /// PreviousSheet Button or as on the Label that is overtop of 
        /// it.
        /// </summary>
        public virtual bool LoadPrevButtonEnabled
        {
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnSheetPrevious.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Toggles on/off the ability to click on the 
        /// NextSheet Button or as on the Label that is overtop of 
        /// it.
        /// </summary>
        public virtual bool LoadNextButtonEnabled
        {
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnSheetNext.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Toggles on/off the ability to click on the 
        /// Perfecting Panel 
        /// or as on the any of the labels that it overtop of 
        /// it.
        /// </summary>
        public virtual bool PerfectingPanelEnabled
        {
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_pnlPerfecting.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Toggles on/off the ability to click on the 
        /// Profile Button 
        /// or as on the any of the labels that it overtop of 
        /// it.
        /// </summary>
        public virtual bool ProfileEnabled
        {
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnProfile.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Toggles on/off the ability to click on the 
        /// Cancel Profile Button 
        /// or as on the any of the labels that it overtop of 
        /// it.
        /// </summary>
        public virtual bool CancelProfileEnabled
        {
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnCancelProfile.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Toggles on/off the ability to click on the 
        /// Measure Button 
        /// or as on the any of the labels that it overtop of 
        /// it.
        /// </summary>
        public virtual bool MeasureEnabled
        {
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnMeasure.Enabled = value;

                    // DO NOT CALL the Update() method once the Widget is added to the form, call the Refresh() method.
                    // The Update() method will Repaint the Widget.  This becomes a problem when the Widget is being 
                    // Clicked because the Widget is no longer in the focus of the system.  This will cause the Update()
                    // method to no longer work!  This causes the Views and Widgets to be Parents to eachother!
                    m_pnlConnectInstrument.Refresh();
                    // Both connection panels are refreshed whenever the measure button's Enabled
                    // changes, whatever the new value.
                    m_pnlConnectHandheld.Refresh();
                });
            }
        }

        /// <summary>
        /// Uses Continuous Icons for Measure button or not.
        /// </summary>
        public virtual bool CMMode
        {
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    // Passes the flag together with the current application type, so the button
                    // picks its continuous or single icons for that type.
                    m_btnMeasure.SetContinuousMeasurement(value, ApplicationOptions.ApplicationType);
                });
            }
        }

        /// <summary>
        /// Initializes the Measure Button.
        /// </summary>
        public virtual void InitMeasureButton()
        {
            // Loads the measure button's icons for the current ApplicationOptions.ApplicationType,
            // the same type CMMode passes.
            AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                m_btnMeasure.InitIcons(ApplicationOptions.ApplicationType);
            });
        }
        #endregion

        #region Button Selection
        /// <summary>
        /// Selects/Deselects the SheetInfo Button
        /// </summary>
        public virtual bool SheetInfoSelected
        {
            // Selection state is separate from Enabled; a selected control can still be disabled
            // by SheetInfoButtonEnabled.
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_pnlSheetInfo.Selected = value;
                });
            }
        }
        /// <summary>
        /// Selects/Deselects the Load Ok Sheet/ Make Ok Sheet Button
        /// </summary>
        public virtual bool MakeOkSheetButtonSelected
        {
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnMakeOK.Selected = value;
                });
            }
        }
        /// <summary>
        /// Selects/Deselects the Profile Button
        /// </summary>
        public virtual bool ProfileSelected
        {
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnProfile.Selected = value;
                });
            }
        }
        /// <summary>
        /// Selects/Deselects the Cancel Profile Button
        /// </summary>
        public virtual bool CancelProfileSelected
        {
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnCancelProfile.Selected = value;
                });
            }
        }
        /// <summary>
        /// Selects/Deselects the Measure Button.
        /// </summary>
        public virtual bool MeasureSelected
        {
            set
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnMeasure.Selected = value;
                });
            }
        }

        #endregion

        #endregion


        #region Model
        /// <summary>
        /// The Model
        /// </summary>
        public ToolBarBottomModel Model { set; get; }
        #endregion
        /// <summary>
        /// The Current Sheet
        /// </summary>
        [ Description("The Current Sheet Number"),
        Category("Custom"),
        RefreshProperties(RefreshProperties.Repaint)]
        public int CurrentSheet 
        {
            // The getter reads the label directly, while the setter goes through the helper; this
            // class keeps no copy of the number.
            get { return m_lblSheets.CurrentSheet; }
            set { AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_lblSheets.CurrentSheet = value;
                });
            }
        }


        /// <summary>
        /// The Maximum Sheet
        /// </summary>
        [ Description("The Maximum Sheet Number"),
        Category("Custom"),
        RefreshProperties(RefreshProperties.Repaint)]
        public int MaximumSheet 
        { 
            // Same pattern as CurrentSheet: read from m_lblSheets, written through the helper,
            // starting at 0.
            get { return m_lblSheets.MaximumSheet; }
            set { AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_lblSheets.MaximumSheet = value;
                });
            }
        }
        /// <summary>
        /// Turns on and off Memo mode on the Sheet Info Button.
        /// </summary>
        public virtual bool SheetInfoButtonMemoMode 
        { 
            // Sets the sheet-info panel's HasSheetMemo flag directly, without the helper; it
            // starts false from InitializeComponent.
            set { m_pnlSheetInfo.HasSheetMemo = value; }
        }
        #endregion
        #region Setters

        /// <summary>
        /// Used to set the Measurement Button Text
        /// Its not the Measurement Button, It is a Label that allows Text on top of an icon.  
        /// </summary>
        public string MeasurementButtonText
        {
            // Writes to m_lblMeasure, the label overlaid on the measure button, through the
            // helper.
            set { AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_lblMeasure.Text = value;
                }); 
            }
        }

        #endregion

        #region InitializeComponent
        /// <summary>
        /// Method that Initializes the Components
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlToolBarBottom));
            this.m_btnMeasure = new AlraLio.UI.Scalable.Control.BtnMeasure();
            this.m_btnProfile = new AlraLio.UI.Scalable.Control.BtnMediumWidth();
            this.m_btnJumpToOk = new AlraLio.UI.Scalable.Control.BtnJumpToOk();
            this.m_btnPageUp = new AlraLio.UI.Scalable.Control.BtnPageUp();
            this.m_btnPageDown = new AlraLio.UI.Scalable.Control.BtnPageDown();
            this.m_lblSheetInfo = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblMakeOk = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblSheets = new AlraLio.UI.Scalable.Control.LblSheets();
            this.m_lblPage = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblFront = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblBack = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_pnlConnectHandheld = new ATSIICore.PnlConnectionHandheld();
            this.m_pnlConnectInstrument = new ATSIICore.PnlConnectionInstrument();
            this.m_pnlPerfecting = new ATSIICore.UI.PnlPerfecting();
            this.m_lblTopPerfecting = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblBottomPerfecting = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnSheetPrevious = new AlraLio.UI.BtnSheetPrevious();
            this.m_btnSheetNext = new AlraLio.UI.BtnSheetNext();
            this.m_btnShowOkSheetAndSheetNavFrm = new AlraLio.UI.BtnShowOkSheetAndSheetNavFrm();
            this.m_btnMakeOK = new AlraLio.UI.Scalable.Control.BtnMakeOK();
            this.m_lblConnection = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblMeasure = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblProfile = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_pgbProfileProgress = new AlraLio.UI.Scalable.Control.ScalableProgressBar();
            this.m_btnCancelProfile = new AlraLio.UI.Scalable.Control.BtnMediumWidth();
            this.m_btnSpotMeasurement = new AlraLio.UI.Scalable.Control.BtnSpot();
            this.btnLaunchExternal = new AlraLio.UI.TigerStudio.Buttons.BtnExit();
            this.m_pnlSheetInfo = new ATSII.SheetInfo.PnlSheetInfo();
            this.SuspendLayout();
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
            this.m_btnMeasure.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnMeasure.AlraLioFontSize = AlraLio.UI.EFontSize.LABEL_SPECIAL;
            this.m_btnMeasure.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this.m_btnMeasure.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            this.m_btnMeasure.Click += new System.EventHandler(this.OnMeasureButtonClicked);
            // 
            // m_btnProfile
            // 
            resources.ApplyResources(this.m_btnProfile, "m_btnProfile");
            this.m_btnProfile.BackColor = System.Drawing.Color.Transparent;
            this.m_btnProfile.ForeColor = System.Drawing.Color.White;
            this.m_btnProfile.Icon = null;
            this.m_btnProfile.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnProfile.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnProfile.InActive = false;
            this.m_btnProfile.Name = "m_btnProfile";
            this.m_btnProfile.Selected = false;
            this.m_btnProfile.TextVerticalCentered = true;
            this.m_btnProfile.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnProfile.AlraLioFontSize = AlraLio.UI.EFontSize.MENU_TEXT;
            this.m_btnProfile.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this.m_btnProfile.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            this.m_btnProfile.Click += new System.EventHandler(this.OnProfileButtonClicked);
            // 
            // m_btnJumpToOk
            // 
            resources.ApplyResources(this.m_btnJumpToOk, "m_btnJumpToOk");
            this.m_btnJumpToOk.BackColor = System.Drawing.Color.Transparent;
            this.m_btnJumpToOk.Icon = null;
            this.m_btnJumpToOk.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnJumpToOk.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnJumpToOk.InActive = false;
            this.m_btnJumpToOk.Name = "m_btnJumpToOk";
            this.m_btnJumpToOk.OKSheetNumber = -1;
            this.m_btnJumpToOk.Selected = false;
            this.m_btnJumpToOk.TextVerticalCentered = true;
            this.m_btnJumpToOk.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnJumpToOk.AlraLioFontSize = AlraLio.UI.EFontSize.LABEL_SPECIAL;
            this.m_btnJumpToOk.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this.m_btnJumpToOk.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            this.m_btnJumpToOk.Click += new System.EventHandler(this.OnShowOkSheetNavFrmButtonClicked);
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
            this.m_btnPageUp.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnPageUp.AlraLioFontSize = AlraLio.UI.EFontSize.LABEL_SPECIAL;
            this.m_btnPageUp.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this.m_btnPageUp.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            this.m_btnPageUp.Click += new System.EventHandler(this.OnPageUpButtonClicked);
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
            this.m_btnPageDown.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnPageDown.AlraLioFontSize = AlraLio.UI.EFontSize.LABEL_SPECIAL;
            this.m_btnPageDown.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this.m_btnPageDown.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            this.m_btnPageDown.Click += new System.EventHandler(this.OnPageDownButtonClicked);
            // 
            // m_lblSheetInfo
            // 
            resources.ApplyResources(this.m_lblSheetInfo, "m_lblSheetInfo");
            this.m_lblSheetInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_lblSheetInfo.BorderColor = System.Drawing.Color.Red;
            this.m_lblSheetInfo.CausesValidation = false;
            this.m_lblSheetInfo.Name = "m_lblSheetInfo";
            this.m_lblSheetInfo.PaintBorder = false;
            this.m_lblSheetInfo.AlraLioFontSize = AlraLio.UI.EFontSize.BUTTON_SEMI_BOLD;
            this.m_lblSheetInfo.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
            this.m_lblSheetInfo.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            // 
            // m_lblMakeOk
            // 
            resources.ApplyResources(this.m_lblMakeOk, "m_lblMakeOk");
            this.m_lblMakeOk.BackColor = System.Drawing.Color.Transparent;
            this.m_lblMakeOk.BorderColor = System.Drawing.Color.Red;
            this.m_lblMakeOk.CausesValidation = false;
            this.m_lblMakeOk.Name = "m_lblMakeOk";
            this.m_lblMakeOk.PaintBorder = false;
            this.m_lblMakeOk.AlraLioFontSize = AlraLio.UI.EFontSize.BUTTON_SEMI_BOLD;
            this.m_lblMakeOk.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
            this.m_lblMakeOk.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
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
            this.m_lblSheets.AlraLioFontSize = AlraLio.UI.EFontSize.BUTTON_SEMI_BOLD;
            this.m_lblSheets.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
            this.m_lblSheets.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            // 
            // m_lblPage
            // 
            resources.ApplyResources(this.m_lblPage, "m_lblPage");
            this.m_lblPage.BackColor = System.Drawing.Color.Transparent;
            this.m_lblPage.BorderColor = System.Drawing.Color.Red;
            this.m_lblPage.CausesValidation = false;
            this.m_lblPage.Name = "m_lblPage";
            this.m_lblPage.PaintBorder = false;
            this.m_lblPage.AlraLioFontSize = AlraLio.UI.EFontSize.BUTTON_SEMI_BOLD;
            this.m_lblPage.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
            this.m_lblPage.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            // 
            // m_lblFront
            // 
            resources.ApplyResources(this.m_lblFront, "m_lblFront");
            this.m_lblFront.BackColor = System.Drawing.Color.Transparent;
            this.m_lblFront.BorderColor = System.Drawing.Color.Red;
            this.m_lblFront.CausesValidation = false;
            this.m_lblFront.Name = "m_lblFront";
            this.m_lblFront.PaintBorder = false;
            this.m_lblFront.AlraLioFontSize = AlraLio.UI.EFontSize.LABEL_SPECIAL;
            this.m_lblFront.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            // 
            // m_lblBack
            // 
            resources.ApplyResources(this.m_lblBack, "m_lblBack");
            this.m_lblBack.BackColor = System.Drawing.Color.Transparent;
            this.m_lblBack.BorderColor = System.Drawing.Color.Red;
            this.m_lblBack.CausesValidation = false;
            this.m_lblBack.Name = "m_lblBack";
            this.m_lblBack.PaintBorder = false;
            this.m_lblBack.AlraLioFontSize = AlraLio.UI.EFontSize.LABEL_SPECIAL;
            this.m_lblBack.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            // 
            // m_pnlConnectHandheld
            // 
            this.m_pnlConnectHandheld.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlConnectHandheld.BackGroundImageSelected = null;
            this.m_pnlConnectHandheld.BackGroundImageUnSelected = null;
            resources.ApplyResources(this.m_pnlConnectHandheld, "m_pnlConnectHandheld");
            this.m_pnlConnectHandheld.Name = "m_pnlConnectHandheld";
            this.m_pnlConnectHandheld.Selected = false;
            this.m_pnlConnectHandheld.ePanelClicked += new System.EventHandler(this.OnConnectHandheld);
            // 
            // m_pnlConnectInstrument
            // 
            this.m_pnlConnectInstrument.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlConnectInstrument.BackGroundImageSelected = null;
            this.m_pnlConnectInstrument.BackGroundImageUnSelected = null;
            this.m_pnlConnectInstrument.HandheldConnectionType = ATSIICore.Connection.Handheld.EConnectionType.MODEL1PROFILE;
            resources.ApplyResources(this.m_pnlConnectInstrument, "m_pnlConnectInstrument");
            this.m_pnlConnectInstrument.Name = "m_pnlConnectInstrument";
            this.m_pnlConnectInstrument.Selected = false;
            this.m_pnlConnectInstrument.ePanelClicked += new System.EventHandler(this.OnConnectInstrument);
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
            this.m_pnlPerfecting.PerfectingTopButtonClicked += new ATSIICore.UI.PnlPerfecting.PerfectingTopButtonClickedDelegate(this.OnPerfectingTopButtonClicked);
            // 
            // m_lblTopPerfecting
            // 
            resources.ApplyResources(this.m_lblTopPerfecting, "m_lblTopPerfecting");
            this.m_lblTopPerfecting.BackColor = System.Drawing.Color.Transparent;
            this.m_lblTopPerfecting.BorderColor = System.Drawing.Color.Red;
            this.m_lblTopPerfecting.CausesValidation = false;
            this.m_lblTopPerfecting.Name = "m_lblTopPerfecting";
            this.m_lblTopPerfecting.PaintBorder = false;
            this.m_lblTopPerfecting.AlraLioFontSize = AlraLio.UI.EFontSize.BUTTON_SEMI_BOLD;
            this.m_lblTopPerfecting.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
            this.m_lblTopPerfecting.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            // 
            // m_lblBottomPerfecting 
            // 
            resources.ApplyResources(this.m_lblBottomPerfecting, "m_lblBottomPerfecting");
            this.m_lblBottomPerfecting.BackColor = System.Drawing.Color.Transparent;
            this.m_lblBottomPerfecting.BorderColor = System.Drawing.Color.Red;
            this.m_lblBottomPerfecting.CausesValidation = false;
            this.m_lblBottomPerfecting.Name = "m_lblBottomPerfecting";
            this.m_lblBottomPerfecting.PaintBorder = false;
            this.m_lblBottomPerfecting.AlraLioFontSize = AlraLio.UI.EFontSize.BUTTON_SEMI_BOLD;
            this.m_lblBottomPerfecting.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
            this.m_lblBottomPerfecting.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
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
            this.m_btnSheetPrevious.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnSheetPrevious.AlraLioFontSize = AlraLio.UI.EFontSize.LABEL_SPECIAL;
            this.m_btnSheetPrevious.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this.m_btnSheetPrevious.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            this.m_btnSheetPrevious.Click += new System.EventHandler(this.OnPreviousSheetButtonClicked);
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
            this.m_btnSheetNext.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnSheetNext.AlraLioFontSize = AlraLio.UI.EFontSize.LABEL_SPECIAL;
            this.m_btnSheetNext.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this.m_btnSheetNext.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            this.m_btnSheetNext.Click += new System.EventHandler(this.OnNextSheetButtonClicked);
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
            this.m_btnShowOkSheetAndSheetNavFrm.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnShowOkSheetAndSheetNavFrm.AlraLioFontSize = AlraLio.UI.EFontSize.LABEL_SPECIAL;
            this.m_btnShowOkSheetAndSheetNavFrm.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this.m_btnShowOkSheetAndSheetNavFrm.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            this.m_btnShowOkSheetAndSheetNavFrm.Click += new System.EventHandler(this.OnShowOkSheetNavFrmButtonClicked);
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
            this.m_btnMakeOK.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnMakeOK.AlraLioFontSize = AlraLio.UI.EFontSize.LABEL_SPECIAL;
            this.m_btnMakeOK.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this.m_btnMakeOK.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            this.m_btnMakeOK.Click += new System.EventHandler(this.OnMakeOKButtonClicked);
            // 
            // m_lblConnection
            // 
            resources.ApplyResources(this.m_lblConnection, "m_lblConnection");
            this.m_lblConnection.BackColor = System.Drawing.Color.Transparent;
            this.m_lblConnection.BorderColor = System.Drawing.Color.Red;
            this.m_lblConnection.CausesValidation = false;
            this.m_lblConnection.Name = "m_lblConnection";
            this.m_lblConnection.PaintBorder = false;
            this.m_lblConnection.AlraLioFontSize = AlraLio.UI.EFontSize.BUTTON_SEMI_BOLD;
            this.m_lblConnection.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
            this.m_lblConnection.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            // 
            // m_lblMeasure
            // 
            resources.ApplyResources(this.m_lblMeasure, "m_lblMeasure");
            this.m_lblMeasure.BackColor = System.Drawing.Color.Transparent;
            this.m_lblMeasure.BorderColor = System.Drawing.Color.Red;
            this.m_lblMeasure.CausesValidation = false;
            this.m_lblMeasure.Name = "m_lblMeasure";
            this.m_lblMeasure.PaintBorder = false;
            this.m_lblMeasure.AlraLioFontSize = AlraLio.UI.EFontSize.BUTTON_SEMI_BOLD;
            this.m_lblMeasure.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
            this.m_lblMeasure.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            // 
            // m_lblProfile
            // 
            resources.ApplyResources(this.m_lblProfile, "m_lblProfile");
            this.m_lblProfile.BackColor = System.Drawing.Color.Transparent;
            this.m_lblProfile.BorderColor = System.Drawing.Color.Red;
            this.m_lblProfile.CausesValidation = false;
            this.m_lblProfile.Name = "m_lblProfile";
            this.m_lblProfile.PaintBorder = false;
            this.m_lblProfile.AlraLioFontSize = AlraLio.UI.EFontSize.BUTTON_SEMI_BOLD;
            this.m_lblProfile.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
            this.m_lblProfile.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            // 
            // m_pgbProfileProgress
            // 
            this.m_pgbProfileProgress.BackColor = System.Drawing.Color.Transparent;
            this.m_pgbProfileProgress.BackGroundImageSelected = null;
            this.m_pgbProfileProgress.BackGroundImageUnSelected = null;
            resources.ApplyResources(this.m_pgbProfileProgress, "m_pgbProfileProgress");
            this.m_pgbProfileProgress.Maximum = 100;
            this.m_pgbProfileProgress.Minimum = 0;
            this.m_pgbProfileProgress.Name = "m_pgbProfileProgress";
            this.m_pgbProfileProgress.ProgressBarSize = new System.Drawing.Size(80, 16);
            this.m_pgbProfileProgress.Selected = false;
            this.m_pgbProfileProgress.Step = 1;
            this.m_pgbProfileProgress.Value = 0;
            // 
            // m_btnCancelProfile
            // 
            resources.ApplyResources(this.m_btnCancelProfile, "m_btnCancelProfile");
            this.m_btnCancelProfile.BackColor = System.Drawing.Color.Transparent;
            this.m_btnCancelProfile.ForeColor = System.Drawing.Color.White;
            this.m_btnCancelProfile.Icon = null;
            this.m_btnCancelProfile.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnCancelProfile.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnCancelProfile.InActive = false;
            this.m_btnCancelProfile.Name = "m_btnCancelProfile";
            this.m_btnCancelProfile.Selected = false;
            this.m_btnCancelProfile.TextVerticalCentered = true;
            this.m_btnCancelProfile.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnCancelProfile.AlraLioFontSize = AlraLio.UI.EFontSize.LABEL_SPECIAL;
            this.m_btnCancelProfile.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this.m_btnCancelProfile.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            this.m_btnCancelProfile.Click += new System.EventHandler(this.OnCancelProfileClicked);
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
            this.m_btnSpotMeasurement.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnSpotMeasurement.AlraLioFontSize = AlraLio.UI.EFontSize.NO_SIZE;
            this.m_btnSpotMeasurement.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this.m_btnSpotMeasurement.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            // 
            // btnLaunchExternal
            // 
            resources.ApplyResources(this.btnLaunchExternal, "btnLaunchExternal");
            this.btnLaunchExternal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnLaunchExternal.Icon = null;
            this.btnLaunchExternal.IconLocation = new System.Drawing.Point(0, 0);
            this.btnLaunchExternal.IconSize = new System.Drawing.Size(0, 0);
            this.btnLaunchExternal.InActive = false;
            this.btnLaunchExternal.Name = "btnLaunchExternal";
            this.btnLaunchExternal.Selected = false;
            this.btnLaunchExternal.TextVerticalCentered = true;
            this.btnLaunchExternal.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnLaunchExternal.AlraLioFontSize = AlraLio.UI.EFontSize.NO_SIZE;
            this.btnLaunchExternal.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this.btnLaunchExternal.AlraLioFontType = AlraLio.UI.EFontType.ALRALIO;
            this.btnLaunchExternal.Click += this.btnLaunchExternal_Click;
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
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this, "$this");
            this.BackGroundImageSelected = ((System.Drawing.Image)(resources.GetObject("$this.BackGroundImageSelected")));
            // 
            // PnlToolBarBottom
            // 
            this.Controls.Add(this.btnLaunchExternal);
            this.Controls.Add(this.m_btnShowOkSheetAndSheetNavFrm);
            this.Controls.Add(this.m_pnlConnectHandheld);
            this.Controls.Add(this.m_pnlSheetInfo);
            this.Controls.Add(this.m_lblProfile);
            this.Controls.Add(this.m_lblMeasure);
            this.Controls.Add(this.m_lblConnection);
            this.Controls.Add(this.m_btnSheetNext);
            this.Controls.Add(this.m_btnSheetPrevious);
            this.Controls.Add(this.m_lblBottomPerfecting);
            this.Controls.Add(this.m_lblTopPerfecting);
            this.Controls.Add(this.m_pnlPerfecting);
            this.Controls.Add(this.m_pnlConnectInstrument);
            this.Controls.Add(this.m_lblBack);
            this.Controls.Add(this.m_lblFront);
            this.Controls.Add(this.m_lblPage);
            this.Controls.Add(this.m_lblSheets);
            this.Controls.Add(this.m_lblMakeOk);
            this.Controls.Add(this.m_lblSheetInfo);
            this.Controls.Add(this.m_btnPageDown);
            this.Controls.Add(this.m_btnPageUp);
            this.Controls.Add(this.m_btnMakeOK);
            this.Controls.Add(this.m_btnProfile);
            this.Controls.Add(this.m_btnMeasure);
            this.Controls.Add(this.m_pgbProfileProgress);
            this.Controls.Add(this.m_btnCancelProfile);
            this.Controls.Add(this.m_btnSpotMeasurement);
            this.Name = "PnlToolBarBottom";
            this.Load += new System.EventHandler(this.PnlToolBarBottom_Load);
            this.ResumeLayout(false);

        }
        #endregion
        #region EventHandlers
        /// <summary>
        /// Re-raises the sheet-info panel's ePanelClicked as a parameterless event, only when
        /// someone has subscribed.
        /// </summary>
        protected void OnSheetInfoButtonClicked(object sender,EventArgs e)
        {
            if ( SheetInfoButtonClicked != null )
            {
                SheetInfoButtonClicked();
            }
        }

        /// <summary>
        /// Shared by the jump-to-OK button and the show-navigation button, so a click on either
        /// raises the same event.
        /// </summary>
        private void OnShowOkSheetNavFrmButtonClicked(object sender, EventArgs e)
        {
            if (ShowOkSheetNavFrmButtonClicked != null)
            {
                ShowOkSheetNavFrmButtonClicked();
            }
        }

        protected void OnMakeOKButtonClicked(object sender, EventArgs e)
        {
            // Copying the event to a local before the null test means a subscriber removed between
            // the test and the call cannot leave a null delegate to invoke.
            MakeOKButtonClickedDelegate handler = MakeOKButtonClicked;
      
            if ( handler != null )
            {
                handler();
            }
        }

        /// <summary>
        /// Each navigation handler below drops sender and EventArgs and raises its own
        /// parameterless event when it has subscribers.
        /// </summary>
        private void OnPreviousSheetButtonClicked(object sender, EventArgs e)
        {
            if ( PreviousSheetButtonClicked != null )
            {
                PreviousSheetButtonClicked();
            }
        }

        private void OnNextSheetButtonClicked(object sender, EventArgs e)
        {
            if ( NextSheetButtonClicked != null )
            {
                NextSheetButtonClicked();
            }
        }

        private void OnPageUpButtonClicked(object sender, EventArgs e)
        {
            if ( PageUpButtonClicked != null )
            {
                PageUpButtonClicked();
            }
        }

        private void OnPageDownButtonClicked(object sender, EventArgs e)
        {
            if ( PageDownButtonClicked != null )
            {
                PageDownButtonClicked();
            }
        }

        /// <summary>
        /// Also called by StartAutomation, which is why it is a separate method rather than an
        /// inline lambda.
        /// </summary>
        private void OnMeasureButtonClicked(object sender, EventArgs e)
        {
            if ( MeasureButtonClicked != null )
            {
                MeasureButtonClicked(); 
            }
        }

        /// <summary>
        /// Test mode: measures as a click on the measure button does. This panel has no repeat
        /// controls, so it measures once.
        /// </summary>
        public void StartAutomation()
        {
            // Calls the handler directly rather than clicking the button, so MeasureButtonClicked
            // fires even when m_btnMeasure is disabled or hidden.
            OnMeasureButtonClicked(this, EventArgs.Empty);
        }


        /// <summary>
        /// Event-wiring overload; it forwards to the protected parameterless overload so derived
        /// classes can raise ProfileButtonClicked without an EventArgs.
        /// </summary>
        private void OnProfileButtonClicked(object sender, EventArgs e)
        {
            OnProfileButtonClicked();
        }

        protected void OnProfileButtonClicked()
        {
            ProfileButtonClickedDelegate handler = this.ProfileButtonClicked;
            if ( handler != null )
            {
                handler();
            }
        }

        /// <summary>
        /// Uses the same copy-then-test pattern as OnMakeOKButtonClicked before raising
        /// CancelProfileButtonClicked.
        /// </summary>
        protected void OnCancelProfileClicked(object sender, EventArgs e)
        {
            CancelProfileButtonClickedDelegate handler = this.CancelProfileButtonClicked;
            if ( handler != null )
            {
                handler();
            }
        }

        /// <summary>
        /// The perfecting panel's delegates carry no arguments, so these handlers take none and
        /// just forward.
        /// </summary>
        private void OnPerfectingTopButtonClicked()
        {
            if (PerfectingTopButtonClicked != null)
            {
                PerfectingTopButtonClicked();
            }
        }

        private void OnPerfectingBottomButtonClicked()
        {
            if (PerfectingBottomButtonClicked != null)
            {
                PerfectingBottomButtonClicked();
            }
        }

        /// <summary>
        /// Turns the instrument panel's EventHandler-style ePanelClicked into the argument-less
        /// GenericEventHandler event.
        /// </summary>
        private void OnConnectInstrument(object sender, EventArgs e)
        {
            GenericEventHandler handler = eConnectInstrument;

            if (handler != null)
            {
                handler();
            }
        }

        private void OnConnectHandheld(object sender, EventArgs e)
        {
            GenericEventHandler handler = eConnectHandheld;

            if ( handler != null )
            {
                handler();
            }
        }

        /// <summary>
        /// Within this class it is reached only through PrintAllPages.
        /// </summary>
        private void OnPrintAllPages()
        {
            if ( ePrintAllPages != null )
            {
               ePrintAllPages(); 
            }
        }

        /// <summary>
        /// Runs when the panel's Load event fires, so visibility set here overrides the values
        /// ApplyResources gave the sheet-info controls.
        /// </summary>
        private void PnlToolBarBottom_Load(object sender, EventArgs e)
        {
            // For CHOICE both the sheet-info panel and its label are hidden; for every other
            // application type both are shown.
            this.m_pnlSheetInfo.Visible = (ApplicationOptions.ApplicationType != EApplicationType.CHOICE );
            this.m_lblSheetInfo.Visible = (ApplicationOptions.ApplicationType != EApplicationType.CHOICE );
            
        }

        #endregion

        #region Events
            /// <summary>
            /// The BottomToolBar Fires this Event.
            /// </summary>
            public event SheetInfoButtonClickedDelegate SheetInfoButtonClicked;

            /// <summary>
            /// The BottomToolBar Fires this Event.
            /// </summary>
            public event ShowOkSheetNavFrmButtonClickedDelegate ShowOkSheetNavFrmButtonClicked;
            /// <summary>
            /// The BottomToolBar Fires this Event.
            /// </summary>
            public event MakeOKButtonClickedDelegate MakeOKButtonClicked;

            /// <summary>
            /// The BottomToolBar Fires this Event.
            /// </summary>
            public event PreviousSheetButtonClickedDelegate PreviousSheetButtonClicked;
            /// <summary>
            /// The BottomToolBar Fires this Event.
            /// </summary>
            public event NextSheetButtonClickedDelegate NextSheetButtonClicked;
            /// <summary>
            /// The BottomToolBar Fires this Event.
            /// </summary>
            public event PageUpButtonClickedDelegate PageUpButtonClicked;
            /// <summary>
            /// The BottomToolBar Fires this Event.
            /// </summary>
            public event PageDownButtonClickedDelegate PageDownButtonClicked;
            /// <summary>
            /// The BottomToolBar Fires this Event.
            /// </summary>
            public event PerfectingBottomButtonClickedDelegate PerfectingBottomButtonClicked;
            /// <summary>
            /// The BottomToolBar Fires this Event.
            /// </summary>
            public event PerfectingTopButtonClickedDelegate PerfectingTopButtonClicked;
            /// <summary>
            /// The BottomToolBar Fires this Event.
            /// </summary>
            public event MeasureButtonClickedDelegate MeasureButtonClicked;
            /// <summary>
            /// The BottomToolBar Fires this Event.
            /// </summary>
            public event ProfileButtonClickedDelegate ProfileButtonClicked;
            /// <summary>
            /// The BottomToolBar Fires this Event.
            /// </summary>
            public event CancelProfileButtonClickedDelegate CancelProfileButtonClicked;

            /// <summary>
            /// The BottomToolBar Fires this Event.
            /// </summary>
            public event GenericEventHandler eConnectInstrument;
            /// <summary>
            /// The BottomToolBar Fires this Event.
            /// </summary>
            public event GenericEventHandler eConnectHandheld;

            public event GenericEventHandler SpotMeasurementButtonClicked;


            /// <summary>
            /// Within this class it is raised only through PrintAllPages and OnPrintAllPages.
            /// </summary>
            public event PrintAllPagesDelegate ePrintAllPages;

        #endregion

        #region Launch External Application
            public event LaunchExternalApplicationDelegate LaunchExternalApplicationClicked;
            public event LaunchExternalApplicationDelegate LaunchExternalApplicationClicked2;
            /// <summary>
            /// Plain auto-properties: they return whatever the caller last set and change no
            /// control in this class.
            /// </summary>
            public bool IsLaunchExternalApplicationButtonVisible { get; set; }
            public bool LaunchExternalApplicationEnabled { get; set; }
            public bool IsLaunchExternalApplicationButtonVisible2 { get; set; }
            public bool LaunchExternalApplicationEnabled2 { get; set; }
            public string LaunchExternalApplicationLabel { get; set; }
            public string LaunchExternalApplicationLabel2 { get; set; }
            /// <summary>
            /// Wired to btnLaunchExternal.Click in InitializeComponent; raises
            /// LaunchExternalApplicationClicked with the copy-then-test pattern.
            /// </summary>
            private void btnLaunchExternal_Click(object sender, EventArgs e)
            {
                LaunchExternalApplicationDelegate handler = LaunchExternalApplicationClicked;
                if ( handler != null )
                {
                    handler();
                }
            }

            private void btnLaunchExternal2_Click(object sender, EventArgs e)
            {
                LaunchExternalApplicationClicked2();
            }
    #endregion
        #region Fields

        /// <summary>
        /// Returns the constant 0 whatever the layout.
        /// </summary>
        public int GetNavigateButtonCenterPosX()
        {
            return 0;
        }

        public bool ScanningDeviceConnectionVisible { get; set; }

        #region Navigation
        /// <summary>
        /// Like the fields at the top, these three are created and configured in
        /// InitializeComponent.
        /// </summary>
        private BtnSpot m_btnSpotMeasurement;
        private BtnExit btnLaunchExternal;
        private PnlSheetInfo m_pnlSheetInfo;
        /// <summary>
        /// Readonly and assigned only in the constructor, after InitializeComponent.
        /// </summary>
        private readonly FrmOkSheetAndSheetNavigation m_frmOkSheetNavigation;

        #endregion
        #endregion

        /// <summary>
        /// Explicit interface member that exposes the panel's Location to IToolBarBottom callers as
        /// read-only.
        /// </summary>
        Point IToolBarBottom.Location 
        {
            get { return this.Location;  }
        }

        /// <summary>
        /// Forwards to Control.Invoke, which runs the delegate on the thread that owns this
        /// control's handle and returns its result to the caller.
        /// </summary>
        object IToolBarBottom.Invoke(Delegate method)
        {
            return Invoke(method);
        }
    }
}
