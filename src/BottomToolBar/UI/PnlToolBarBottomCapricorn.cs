/*
 * A bottom toolbar panel lays out measurement, profiling, sheet-navigation, perfecting, sheet-info
 * and instrument-connection controls and passes their clicks outward as parameterless events. The
 * constructor runs InitializeComponent first. That method builds every child control, applies
 * localized resources and wires each Click or panel event to an On... method, which raises the
 * matching public event when it has subscribers. State flows the other way through mostly
 * write-only properties that enable, show, select or relabel single child controls. Most of them
 * hand their change to SynchronizedInvokeHelper.ExecuteOnCreateThread with this panel as owner,
 * while a few write the control directly on the caller's thread. The panel keeps no sheet or
 * progress state of its own: the sheets label and the progress bar hold those values, and the
 * getters read them back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;
using AlraLio.XdsIII;
using ATSIICore;
using ATSIICore.Connection.Handheld;
using ATSIICore.Connection.Instrument;
using ATSIICore.UI;
using ATSII.SheetInfo;

namespace ATSII.BottomToolBar.UI
{
    /// <summary>
    /// Implements IToolBarBottom. The two explicit members at the end of the class expose Location
    /// and Invoke through that interface, and the public members provide the rest.
    /// </summary>
    public class PnlToolBarBottomCapricorn : ScalablePanel, IToolBarBottom
    {
        #region Events

        /// <summary>
        /// The events from here down to CancelProfileButtonClicked are each raised by a matching
        /// On... method, which InitializeComponent wires to a child control's Click or panel event.
        /// Every one is invoked with no arguments, so a subscriber knows which button was pressed
        /// only from which event fired.
        /// </summary>
        public event SheetInfoButtonClickedDelegate     SheetInfoButtonClicked;
        public event ShowOkSheetNavFrmButtonClickedDelegate    ShowOkSheetNavFrmButtonClicked;
        public event MakeOKButtonClickedDelegate        MakeOKButtonClicked;
        public event PreviousSheetButtonClickedDelegate PreviousSheetButtonClicked;
        public event NextSheetButtonClickedDelegate     NextSheetButtonClicked;
        public event PageUpButtonClickedDelegate        PageUpButtonClicked;
        public event PageDownButtonClickedDelegate      PageDownButtonClicked;
        public event PerfectingBottomButtonClickedDelegate    PerfectingBottomButtonClicked;
        public event PerfectingTopButtonClickedDelegate       PerfectingTopButtonClicked;
        public event MeasureButtonClickedDelegate           MeasureButtonClicked;
        public event ProfileButtonClickedDelegate           ProfileButtonClicked;
        public event CancelProfileButtonClickedDelegate     CancelProfileButtonClicked;
        /// <summary>
        /// Raised when the instrument connection panel raises its ePanelClicked. This class only
        /// forwards the click and does no connecting itself.
        /// </summary>
        public event GenericEventHandler                    eConnectInstrument;
        public event GenericEventHandler                    eConnectHandheld;
        /// <summary>
        /// Raised from the spot measurement button's Click, through OnSpotMeasurementButtonClicked.
        /// </summary>
        public event GenericEventHandler                    SpotMeasurementButtonClicked;
        /// <summary>
        /// Raised only through the public PrintAllPages method, never by a control on this panel.
        /// </summary>
        public event PrintAllPagesDelegate                  ePrintAllPages;
        public event LaunchExternalApplicationDelegate          LaunchExternalApplicationClicked;
        public event LaunchExternalApplicationDelegate          LaunchExternalApplicationClicked2;

        #endregion
        #region Private Fields

        /// <summary>
        /// Created once in the constructor and held for the panel's lifetime. The only thing this
        /// class does with it is toggle its Enabled flag in ShowOkSheetNavFrmBtnEnabled. The
        /// navigation button's click does not show it; the click raises
        /// ShowOkSheetNavFrmButtonClicked instead.
        /// </summary>
        private readonly FrmOkSheetAndSheetNavigation m_frmOkSheetNavigation;
        
        #endregion
        //********************************************
        //********************************************
        #region ----Construction----
        //********************************************
        //********************************************
        public PnlToolBarBottomCapricorn()
        {
            // Creates and wires every child control. All properties and handlers below dereference
            // these fields, so this call stays the first statement of the constructor.
            InitializeComponent();

            // Built after the toolbar's controls and never added to this panel's Controls
            // collection, so it is not part of the toolbar layout.
            m_frmOkSheetNavigation = new FrmOkSheetAndSheetNavigation();
        }
        #endregion

        public virtual void HideAllProfilingControls()
        {
            // Only ProfileProgressBarVisible goes through SynchronizedInvokeHelper. The other
            // three setters write their controls on whichever thread calls this method.
            ProfileButtonVisible = false;
            ProfileLabelVisible = false;
            CancelProfileButtonVisible = false;
            ProfileProgressBarVisible = false;
        }

        /// <summary>
        /// Sets whether the handheld is available.
        /// </summary>
        public virtual bool HandheldConnected
        {
            set
            {
            }
        }


        public virtual bool PerfectingPanelVisible
        {
            set
            {
                // All three controls change inside one delegate, so the two side labels and the
                // perfecting panel are always given the same Visible value together.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_lblTopPerfecting.Visible = value;
                    m_lblBottomPerfecting.Visible = value;
                    m_pnlPerfecting.Visible = value;
                });
            }
        }

        /// <summary>
        /// Visibility of the laser panel.
        /// </summary>
        public virtual bool LaserVisible
        {
            set
            {
            }
        }

        /// <summary>
        /// Sets the visibility of all controls on the toolbar linked to the handheld
        /// </summary>
        
        public void setHandHeldVisibility(bool IsHandheldVisible)
        {
            
        }

        /// <summary>
        /// Sets the visibility of spot measurement button on the toolbar
        /// </summary>
        
        public void setSpotMeasurementVisibility(bool visible)
        {
            // Writes Visible on the calling thread with no helper call.
            // SpotMeasurementDeviceEnabled and SpotMeasurementDeviceSelected below go through
            // SynchronizedInvokeHelper instead.
            m_btnSpotMeasurement.Visible = visible;
        }


        /// <summary>
        /// Get or set the profile progressbar's value.
        /// </summary>
        /// <value>Profile progressbar's value (progress value)</value>
        public virtual int ProfileProgressBarValue
        {
            get
            {
                // The progress bar is the only storage for this number. The getter reads it
                // directly on the caller's thread.
                return m_pgbProfileProgress.Value;
            }
            set
            {
                // InitializeComponent gives the bar Minimum 0, Maximum 100 and Step 1, so a value
                // of 45, for example, fills 45 of 100 steps. The value is written directly,
                // without the helper.
                m_pgbProfileProgress.Value = value;
            }
        }
        

        /// <summary>
        /// Method required for print, generates event for printing
        /// </summary>
        public void PrintAllPages()
        {
            // Raises ePrintAllPages with no arguments and prints nothing itself; the printing is
            // left to whoever subscribes.
            OnPrintAllPages();
        }

        public virtual bool ProfileButtonVisible
        {
            get
            {
                return m_btnProfile.Visible;
            }
            set
            {
                // This write, like those of the next two visibility setters, runs on the calling
                // thread. HideAllProfilingControls calls all three.
                m_btnProfile.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets the visiblilty of the Cancel Profile Button
        /// </summary>
        public virtual bool CancelProfileButtonVisible
        {
            get
            {
                return m_btnCancelProfile.Visible;
            }
            set
            {
                m_btnCancelProfile.Visible = value;
            }
        }



        public virtual bool ProfileLabelVisible
        {
            get
            {
                return m_lblProfile.Visible;
            }
            set
            {
                m_lblProfile.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets the progressbar's visibility.
        /// </summary>
        /// <value>Profile progressbar's visibility</value>
        public virtual bool ProfileProgressBarVisible
        {
            get
            {
                return m_pgbProfileProgress.Visible;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, ()=>
                {
                    m_pgbProfileProgress.Visible = value;

                    // Update repaints the invalidated area at once, so the bar shows or hides
                    // immediately instead of waiting for the next paint message.
                    this.Update();
                });
            }
        }
        



        /// <summary>
        /// Visibility of the Measure button and label
        /// </summary>
        public virtual bool MeasureVisible
        {
            set
            {
                // The button and its caption label are set in two separate helper calls. Both
                // always get the same value, so the caption follows the button.
                // MeasurementButtonText writes the text of this same label.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, ()=> m_btnMeasure.Visible=value);
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, ()=> m_lblMeasure.Visible=value);
            }
        }

        public virtual bool HandheldConnectionEnabled
        {
            set
            {
            }
        }

        /// <summary>
        /// Enable/disable the ShowOkSheetAndSheetNavFrm (nav) button.
        /// </summary>
        public virtual bool ShowOkSheetAndSheetNavFrmBtnEnabled
        {
            set
            {
                // Targets the navigation button on the toolbar. ShowOkSheetNavFrmBtnEnabled below
                // looks similar but targets the separate object created in the constructor.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, ()=> m_btnShowOkSheetAndSheetNavFrm.Enabled = value);
            }
        }

        /// <summary>
        /// Enable/disable the OK sheet navigation form.
        /// </summary>
        public virtual bool ShowOkSheetNavFrmBtnEnabled
        {
            set
            {
                // Sets Enabled on m_frmOkSheetNavigation, not on any toolbar button. The
                // navigation button's own enabled state is left unchanged.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, ()=> m_frmOkSheetNavigation.Enabled = value);

            }
        }


        /// <summary>
        /// Gets or set an instrument's connection status.
        /// </summary>
        /// <value>The instrument's connection status.</value>
        public virtual bool InstrumentConnected
        {
            set 
            {
                // Passes the flag to the connection panel's Connected property. How that state is
                // drawn is decided inside the panel.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, ()=> m_pnlConnectInstrument.Connected = value);           
            }
        }

        /// <summary>
        /// Gets or set an instrument connections enabled status.
        /// true -- controls are enabled, false -- controls are disabled
        /// </summary>
        /// <value>The instrument's connection enabled status.</value>
        public virtual bool InstrumentConnectionEnabled
        {
            set
            {
                // Enables or disables the whole connection panel, which is the control whose click
                // becomes eConnectInstrument.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, ()=> m_pnlConnectInstrument.Enabled = value);
            }
        }

        /// <summary>
        /// Gets or sets the enabled status of the Page Up button
        /// </summary>
        public virtual bool PageUpButtonEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => m_btnPageUp.Enabled = value);
            }
        }
        /// <summary>
        /// Gets or sets the enabled status of the Page Down button
        /// </summary>
        public virtual bool PageDownButtonEnabled
        {
            set
            {
                // Written directly with no helper call, unlike PageUpButtonEnabled just above, so
                // the button is touched on whatever thread sets this.
                m_btnPageDown.Enabled = value;
            }
        }

        /// <summary>
        /// Gets or sets the enabled status of the sheet info panel
        /// </summary>
        public virtual bool SheetInfoButtonEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => m_pnlSheetInfo.Enabled = value);
            }
        }


        /// <summary>
        /// Gets or sets the enabled status of the spot measurement button
        /// </summary>
        public bool SpotMeasurementDeviceEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => m_btnSpotMeasurement.Enabled = value);
            }
        }



        public bool SpotMeasurementDeviceSelected
        {
            set
            {
                // Sets the spot button's Selected indicator, separately from its Enabled state set
                // just above.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, ()=> m_btnSpotMeasurement.Selected = value);
            }
        }

        /// <summary>
        /// Sets the perfecting toolbuttons' check status.
        /// </summary>
        /// <param name="bIsFront">
        /// Specifies which perfecting toolbar button will
        /// be in a down (checked) state when the method returns.
        /// Values: "true" : makes the perfect front menu the checked
        /// or down state when the method returns.
        /// "false" : makes the perfect back menu the checked
        /// or down state when the method returns.
        ///</param>
        /// <returns>void</returns>
        public void SelectPerfectingSide(bool bIsFront)
        {
            // Passed straight to the perfecting panel on the caller's thread: true checks one
            // side, false the other. Clicks on that panel still come back through
            // PerfectingTopButtonClicked and PerfectingBottomButtonClicked.
            m_pnlPerfecting.SelectPerfectingSide(bIsFront);
        }

        /// <summary>
        /// Gets or sets the enabled status the the Make OK panel.
        /// </summary>
        public virtual bool MakeOkSheetButtonEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => m_btnMakeOK.Enabled = value);
            }
        }

        /// <summary>
        /// Gets or sets the visibilty of the the Make OK panel.
        /// </summary>
        public virtual bool MakeOkSheetButtonVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    // The Make OK button and its caption label are shown or hidden inside one
                    // delegate, so they always share the same Visible value.
                    m_btnMakeOK.Visible = value;
                    m_lblMakeOk.Visible = value;
                });
            }
        }

        /// <summary>
        /// The enabled status of the Sheet Previous (Load previous sheet) button.
        /// </summary>
        public virtual bool LoadPrevButtonEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnSheetPrevious.Enabled = value;
                });
            }
        }

        /// <summary>
        /// The enabled status of the Sheet Next (Load next sheet) button.
        /// </summary>
        public virtual bool LoadNextButtonEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnSheetNext.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Gets or sets the enabled status the the perfecting panel.
        /// </summary>
        public virtual bool PerfectingPanelEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                   
                    m_pnlPerfecting.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Gets or sets the profile button's enabled status.
        /// </summary>
        public virtual bool ProfileEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnProfile.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Gets or sets the cancel profile button's enabled status.
        /// </summary>
        public virtual bool CancelProfileEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnCancelProfile.Enabled = value;
                });
            }
        }
        
        /// <summary>
        /// Gets or sets the enabled status of the Measure button
        /// </summary>
        public virtual bool MeasureEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, ()=>
                {
                    m_btnMeasure.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Changes Measure (single or continuous) button 
        /// </summary>
        public virtual bool CMMode
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, ()=>
                {
                    // ApplicationOptions.ApplicationType is read inside the delegate, so its value
                    // at the moment the helper runs the delegate is what the button receives along
                    // with the mode flag.
                    m_btnMeasure.SetContinuousMeasurement(value, ApplicationOptions.ApplicationType);
                });
            }
        }

        /// <summary>
        /// Initializes measure button when button type is set later on
        /// Typically used for handheld as handheld panel must be created before
        /// button type is known.
        /// Eg/ Handheld is when single or continuous button depends on handheld type.
        /// </summary>
        public virtual void InitMeasureButton()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, ()=>
            {
                // ApplicationType is read when the delegate runs, so this must be called after
                // whatever decides that type. The summary above names the handheld as the case
                // where the type is known late.
                m_btnMeasure.InitIcons(ApplicationOptions.ApplicationType);
            }
            );
        }



        /// <summary>
        /// Toggles the Sheet Memo info button image.
        /// Shows the image for memos available for this sheet.
        /// </summary>
        public virtual bool SheetInfoSelected
        {
            set
            {
                // Sets Selected on the sheet-info panel. SheetInfoButtonMemoMode writes
                // HasSheetMemo on the same panel, which is a different property.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, ()=> m_pnlSheetInfo.Selected = value);                
            }
        }

        /// <summary>
        /// Toggles the make OK sheet button indicator.
        /// </summary>
        public virtual bool MakeOkSheetButtonSelected
        {
            set 
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, ()=> m_btnMakeOK.Selected = value);
            }
        }
        /// <summary>
        /// Toggles the profile button indicator.
        /// </summary>
        public virtual bool ProfileSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, ()=> m_btnProfile.Selected = value);
            }
        }

        /// <summary>
        /// Toggles the Cancel Profiling button indicator.
        /// </summary>
        public virtual bool CancelProfileSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, ()=> m_btnCancelProfile.Selected = value);
            }
        }

        /// <summary>
        /// Toggles the Measurement button indicator.
        /// </summary>
        public virtual bool MeasureSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, ()=> m_btnMeasure.Selected = value);
            }
        }

        public ATSII.BottomToolBar.Data.ToolBarBottomModel Model { get; set; }

        #region Private Fields

        /// <summary>
        /// The profile and cancel-profile buttons share this medium-width type. They differ only in
        /// resource key, font size (Large versus Medium) and the Click handler wired to each.
        /// </summary>
        private BtnMediumWidth m_btnProfile;
        private BtnMeasure m_btnMeasure;
        private BtnJumpToOk m_btnJumpToOk;
        private BtnPageUp m_btnPageUp;
        private BtnPageDown m_btnPageDown;
        private ScalableLabel m_lblMakeOk;
        /// <summary>
        /// Holds the current and maximum sheet numbers that CurrentSheet and MaximumSheet read and
        /// write. InitializeComponent starts both at 0.
        /// </summary>
        private LblSheets m_lblSheets;
        private ScalableLabel m_lblPage;
        private ScalableLabel m_lblFront;
        private ScalableLabel m_lblBack;
        /// <summary>
        /// Its ePanelClicked is forwarded as eConnectInstrument. Its Connected and Enabled values
        /// come from the two instrument setters.
        /// </summary>
        private PnlConnectionInstrument m_pnlConnectInstrument;
        /// <summary>
        /// Raises its own top and bottom click delegates, which are forwarded one-to-one as
        /// PerfectingTopButtonClicked and PerfectingBottomButtonClicked.
        /// </summary>
        private PnlPerfecting m_pnlPerfecting;
        
        
        private ScalableLabel m_lblTopPerfecting;
        private ScalableLabel m_lblBottomPerfecting;
        private BtnSheetPrevious m_btnSheetPrevious;
        private BtnSheetNext m_btnSheetNext;
        private BtnShowOkSheetAndSheetNavFrm m_btnShowOkSheetAndSheetNavFrm;
        private BtnMakeOK m_btnMakeOK;
        private SheetInfo.PnlSheetInfo m_pnlSheetInfo;
        private ScalableLabel m_lblSheetInfo;
        private ScalableLabel m_lblConnection;
        private ScalableLabel m_lblMeasure;
        private ScalableLabel m_lblProfile;
        private ScalableProgressBar m_pgbProfileProgress;
        private BtnMediumWidth m_btnCancelProfile;
        private BtnSpot m_btnSpotMeasurement;
       

        /// <summary>
        /// The current sheet number 
        /// </summary>
        [Description("The Current Sheet Number"),
        Category("Custom"),
        RefreshProperties(RefreshProperties.Repaint)]
        public int CurrentSheet
        {
            get
            {
                // Read directly from the label on the calling thread, while the setter below goes
                // through the helper. The label is the only place the number is kept.
                return m_lblSheets.CurrentSheet;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this,()=>
                    {
                        m_lblSheets.CurrentSheet = value;

                    });

            }
        }

        /// <summary>
        /// Maximum sheet number.
        /// </summary>
        [Description("The Maximum Sheet Number"),
        Category("Custom"),
        RefreshProperties(RefreshProperties.Repaint)]
        public int MaximumSheet
        {
            get
            {
                return m_lblSheets.MaximumSheet;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    // As with CurrentSheet, the label stores the value. The designer attributes
                    // put both properties under Custom and repaint the property grid whenever
                    // either one changes.
                    m_lblSheets.MaximumSheet = value;
                });
            }
        }

        /// <summary>
        /// Toggles the Sheet Memo info button image.
        /// Shows the image for memos available for this toolbar.
        /// </summary>
        public virtual bool SheetInfoButtonMemoMode
        {
            set
            {
                // Written directly without the helper. InitializeComponent starts HasSheetMemo at
                // false, so the panel stays in that state until a caller sets true.
                m_pnlSheetInfo.HasSheetMemo = value;                             
            }
        }


        /// <summary>
        /// Substitutes Face/Back for First/Last if the Use Face/Back feature is enabled.
        /// </summary>
        public virtual void UseFaceBackLanguage()
        {
            // Replace First/Last text with Face/Back text.
            m_lblTopPerfecting.Text = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Face");
            // Both labels are relabeled on the caller's thread with strings looked up by the keys
            // Face and Back. Nothing in this class writes the designer resource text back
            // afterwards.
            m_lblBottomPerfecting.Text = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Back");
        }

        ///<summary>
        /// Toggle between scanning/non scanning bluetooth handheld type
        ///</summary>
        public ATSIICore.Connection.Handheld.EConnectionType HandheldConnectionType
        {
            set 
            {
            }   
        }
              
        
        public string MeasurementButtonText
        {
            set
            {
                // Writes the caption label beside the measure button, not the button itself, and
                // uses the helper like MeasureVisible does.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, ()=> this.m_lblMeasure.Text = value);
                
            }
        }


        #region Controls initialization code  PnlToolBarBottomCapricornnt
        #region Windows.Forms.Designer support

        /// <summary>
        /// Required method for Windows.Forms Designer support -
        /// do not modify the content of this method with the
        /// source code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlToolBarBottomCapricorn));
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
            this.m_pnlSheetInfo = new ATSII.SheetInfo.PnlSheetInfo();
            this.m_btnSpotMeasurement = new AlraLio.UI.Scalable.Control.BtnSpot();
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
            this.m_btnMeasure.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnMeasure.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this.m_btnMeasure.AlraLioFontType = AlraLio.UI.EFontType.Regular;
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
            this.m_btnProfile.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_btnProfile.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this.m_btnProfile.AlraLioFontType = AlraLio.UI.EFontType.Regular;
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
            this.m_btnJumpToOk.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnJumpToOk.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this.m_btnJumpToOk.AlraLioFontType = AlraLio.UI.EFontType.Regular;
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
            this.m_btnPageUp.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnPageUp.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this.m_btnPageUp.AlraLioFontType = AlraLio.UI.EFontType.Regular;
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
            this.m_btnPageDown.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnPageDown.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this.m_btnPageDown.AlraLioFontType = AlraLio.UI.EFontType.Regular;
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
            this.m_lblSheetInfo.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblSheetInfo.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this.m_lblSheetInfo.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblMakeOk
            // 
            resources.ApplyResources(this.m_lblMakeOk, "m_lblMakeOk");
            this.m_lblMakeOk.BackColor = System.Drawing.Color.Transparent;
            this.m_lblMakeOk.BorderColor = System.Drawing.Color.Red;
            this.m_lblMakeOk.CausesValidation = false;
            this.m_lblMakeOk.Name = "m_lblMakeOk";
            this.m_lblMakeOk.PaintBorder = false;
            this.m_lblMakeOk.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblMakeOk.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this.m_lblMakeOk.AlraLioFontType = AlraLio.UI.EFontType.Regular;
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
            this.m_lblSheets.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblSheets.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this.m_lblSheets.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblPage
            // 
            resources.ApplyResources(this.m_lblPage, "m_lblPage");
            this.m_lblPage.BackColor = System.Drawing.Color.Transparent;
            this.m_lblPage.BorderColor = System.Drawing.Color.Red;
            this.m_lblPage.CausesValidation = false;
            this.m_lblPage.Name = "m_lblPage";
            this.m_lblPage.PaintBorder = false;
            this.m_lblPage.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblPage.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this.m_lblPage.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblFront
            // 
            resources.ApplyResources(this.m_lblFront, "m_lblFront");
            this.m_lblFront.BackColor = System.Drawing.Color.Transparent;
            this.m_lblFront.BorderColor = System.Drawing.Color.Red;
            this.m_lblFront.CausesValidation = false;
            this.m_lblFront.Name = "m_lblFront";
            this.m_lblFront.PaintBorder = false;
            this.m_lblFront.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_lblFront.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblBack
            // 
            resources.ApplyResources(this.m_lblBack, "m_lblBack");
            this.m_lblBack.BackColor = System.Drawing.Color.Transparent;
            this.m_lblBack.BorderColor = System.Drawing.Color.Red;
            this.m_lblBack.CausesValidation = false;
            this.m_lblBack.Name = "m_lblBack";
            this.m_lblBack.PaintBorder = false;
            this.m_lblBack.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_lblBack.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_pnlConnectInstrument
            // 
            this.m_pnlConnectInstrument.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlConnectInstrument.BackGroundImageSelected = null;
            this.m_pnlConnectInstrument.BackGroundImageUnSelected = null;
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
            this.m_pnlPerfecting.PerfectingTopButtonClicked += new ATSIICore.UI.PnlPerfecting.PerfectingTopButtonClickedDelegate(this.OnPerfectingTopButtonClicked);
            this.m_pnlPerfecting.PerfectingBottomButtonClicked += new ATSIICore.UI.PnlPerfecting.PerfectingBottomButtonClickedDelegate(this.OnPerfectingBottomButtonClicked);
            // 
            // m_lblTopPerfecting
            // 
            resources.ApplyResources(this.m_lblTopPerfecting, "m_lblTopPerfecting");
            this.m_lblTopPerfecting.BackColor = System.Drawing.Color.Transparent;
            this.m_lblTopPerfecting.BorderColor = System.Drawing.Color.Red;
            this.m_lblTopPerfecting.CausesValidation = false;
            this.m_lblTopPerfecting.Name = "m_lblTopPerfecting";
            this.m_lblTopPerfecting.PaintBorder = false;
            this.m_lblTopPerfecting.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblTopPerfecting.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this.m_lblTopPerfecting.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblBottomPerfecting
            // 
            resources.ApplyResources(this.m_lblBottomPerfecting, "m_lblBottomPerfecting");
            this.m_lblBottomPerfecting.BackColor = System.Drawing.Color.Transparent;
            this.m_lblBottomPerfecting.BorderColor = System.Drawing.Color.Red;
            this.m_lblBottomPerfecting.CausesValidation = false;
            this.m_lblBottomPerfecting.Name = "m_lblBottomPerfecting";
            this.m_lblBottomPerfecting.PaintBorder = false;
            this.m_lblBottomPerfecting.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblBottomPerfecting.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this.m_lblBottomPerfecting.AlraLioFontType = AlraLio.UI.EFontType.Regular;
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
            this.m_btnSheetPrevious.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnSheetPrevious.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this.m_btnSheetPrevious.AlraLioFontType = AlraLio.UI.EFontType.Regular;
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
            this.m_btnSheetNext.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnSheetNext.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this.m_btnSheetNext.AlraLioFontType = AlraLio.UI.EFontType.Regular;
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
            this.m_btnShowOkSheetAndSheetNavFrm.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnShowOkSheetAndSheetNavFrm.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this.m_btnShowOkSheetAndSheetNavFrm.AlraLioFontType = AlraLio.UI.EFontType.Regular;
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
            this.m_btnMakeOK.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnMakeOK.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this.m_btnMakeOK.AlraLioFontType = AlraLio.UI.EFontType.Regular;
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
            this.m_lblConnection.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblConnection.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this.m_lblConnection.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblMeasure
            // 
            resources.ApplyResources(this.m_lblMeasure, "m_lblMeasure");
            this.m_lblMeasure.BackColor = System.Drawing.Color.Transparent;
            this.m_lblMeasure.BorderColor = System.Drawing.Color.Red;
            this.m_lblMeasure.CausesValidation = false;
            this.m_lblMeasure.Name = "m_lblMeasure";
            this.m_lblMeasure.PaintBorder = false;
            this.m_lblMeasure.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblMeasure.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this.m_lblMeasure.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblProfile
            // 
            resources.ApplyResources(this.m_lblProfile, "m_lblProfile");
            this.m_lblProfile.BackColor = System.Drawing.Color.Transparent;
            this.m_lblProfile.BorderColor = System.Drawing.Color.Red;
            this.m_lblProfile.CausesValidation = false;
            this.m_lblProfile.Name = "m_lblProfile";
            this.m_lblProfile.PaintBorder = false;
            this.m_lblProfile.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblProfile.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this.m_lblProfile.AlraLioFontType = AlraLio.UI.EFontType.Regular;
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
            this.m_btnCancelProfile.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnCancelProfile.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this.m_btnCancelProfile.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this.m_btnCancelProfile.Click += new System.EventHandler(this.OnCancelProfileClicked);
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
            this.m_btnSpotMeasurement.AlraLioFontSize = AlraLio.UI.EFontSize.Tiny;
            this.m_btnSpotMeasurement.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this.m_btnSpotMeasurement.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this.m_btnSpotMeasurement.Click += new System.EventHandler(this.OnSpotMeasurementButtonClicked);
            // 
            // PnlToolBarBottomCapricorn
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this, "$this");
            this.BackGroundImageSelected = ((System.Drawing.Image)(resources.GetObject("$this.BackGroundImageSelected")));
            this.Controls.Add(this.m_pnlSheetInfo);
            this.Controls.Add(this.m_lblProfile);
            this.Controls.Add(this.m_lblMeasure);
            this.Controls.Add(this.m_lblConnection);
            this.Controls.Add(this.m_btnShowOkSheetAndSheetNavFrm);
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
            
            this.Name = "PnlToolBarBottomCapricorn";
            this.ResumeLayout(false);

        }
        #endregion



        #region -----Events Code Region-----

        /// <summary>
        /// Fires the SheetInfoButtonClicked event.
        /// </summary>
        protected void OnSheetInfoButtonClicked(object sender, EventArgs e)
        {
            // Raised from the sheet-info panel's ePanelClicked. The sender and arguments are
            // dropped, so subscribers receive nothing beyond the call itself.
            if (this.SheetInfoButtonClicked != null)
            {
                this.SheetInfoButtonClicked();
            }
        }

        /// <summary>
        /// Jump To Ok button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnShowOkSheetNavFrmButtonClicked(object sender, EventArgs e)
        {
            // Shared by two controls: the Click of m_btnJumpToOk and the Click of
            // m_btnShowOkSheetAndSheetNavFrm are both wired here, so either one raises the same
            // event.
            if (this.ShowOkSheetNavFrmButtonClicked != null)
            {
                this.ShowOkSheetNavFrmButtonClicked();
            }
        }

        /// <summary>
        /// Fires the MakeOKButtonClicked event.
        /// </summary>
        protected void OnMakeOKButtonClicked(object sender, EventArgs e)
        {
            if (this.MakeOKButtonClicked != null)
            {
                this.MakeOKButtonClicked();
            }
        }

        /// <summary>
        /// Fires the PreviousSheetButtonClicked event.
        /// </summary>
        private void OnPreviousSheetButtonClicked(object sender, EventArgs e)
        {
            // Clicking only raises the event and does not change CurrentSheet. The displayed sheet
            // number moves only when a caller sets that property.
            if (this.PreviousSheetButtonClicked != null)
            {
                this.PreviousSheetButtonClicked();
            }
        }

        /// <summary>
        /// Fires the NextSheetButtonClicked event.
        /// </summary>
        private void OnNextSheetButtonClicked(object sender, EventArgs e)
        {
            if (this.NextSheetButtonClicked != null)
            {
                this.NextSheetButtonClicked();
            }
        }

        /// <summary>
        /// Fires the PageUpButtonClicked event.
        /// </summary>
        private void OnPageUpButtonClicked(object sender, EventArgs e)
        {
            // Paging only raises the event. The enabled state of both page buttons is set from
            // outside through PageUpButtonEnabled and PageDownButtonEnabled.
            if (this.PageUpButtonClicked != null)
            {
                this.PageUpButtonClicked();
            }
        }

        /// <summary>
        /// Fires the PageDownButtonClicked event.
        /// </summary>
        private void OnPageDownButtonClicked(object sender, EventArgs e)
        {
            if (this.PageDownButtonClicked != null)
            {
                this.PageDownButtonClicked();
            }
        }

        /// <summary>
        /// Fires the MeasureButtonClicked event.
        /// </summary>
        private void OnMeasureButtonClicked(object sender, EventArgs e)
        {
            // Reached both from the measure button's Click and from StartAutomation, so
            // subscribers cannot tell the two callers apart.
            if (this.MeasureButtonClicked != null)
            {
                this.MeasureButtonClicked();
            }
        }

        /// <summary>
        /// Test mode: measures as a click on the measure button does. This panel has no repeat
        /// controls, so it measures once.
        /// </summary>
        public void StartAutomation()
        {
            // Calls the handler directly instead of clicking the button. No Enabled or Visible
            // check is made, so MeasureButtonClicked fires even while the measure button is
            // disabled or hidden.
            OnMeasureButtonClicked(this, EventArgs.Empty);
        }

        /// <summary>
        /// Fires the ProfileButtonClicked event.
        /// </summary>
        /// 
        private void OnProfileButtonClicked(object sender, EventArgs e)
        {
            // The wired Click handler discards its arguments and forwards to the parameterless
            // overload. That overload is protected, so derived classes can raise the event without
            // fabricating a sender.
            this.OnProfileButtonClicked();
        }
        protected void OnProfileButtonClicked()
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot leave the invoked reference null.
            ProfileButtonClickedDelegate tmp = ProfileButtonClicked;
            if (tmp != null)
            {
                tmp();
            }
        }

        /// <summary>
        /// Handles the Cancel Profile Button event
        /// </summary>
        protected void OnCancelProfileClicked(object sender, EventArgs e)
        {
            // Uses the same local-copy pattern as OnProfileButtonClicked before invoking
            // CancelProfileButtonClicked with no arguments.
            CancelProfileButtonClickedDelegate tmp = CancelProfileButtonClicked;
            if (tmp != null)
            {
                tmp();
            }
        }

        /// <summary>
        /// Fires the PerfectingTopButtonClicked event.
        /// </summary>
        private void OnPerfectingTopButtonClicked()
        {
            // Wired to the perfecting panel's own delegate type, which carries no sender or
            // arguments, so the event is relayed without anything being dropped.
            if (this.PerfectingTopButtonClicked != null)
            {
                this.PerfectingTopButtonClicked();
            }
        }

        /// <summary>
        /// Fires the PerfectingBottomButtonClicked event.
        /// </summary>
        private void OnPerfectingBottomButtonClicked()
        {
            if (this.PerfectingBottomButtonClicked != null)
            {
                this.PerfectingBottomButtonClicked();
            }
        }


        /// <summary>
        /// Handles an instrument panel selected/clicked event.
        /// Connects/disconnects devices.
        /// </summary>
        /// <param name="sender">Object that raised this event.</param>
        /// <param name="e">Event args.</param>
        private void OnConnectInstrument(object sender, EventArgs e)
        {
            // No connection logic lives here. The panel click becomes eConnectInstrument, and the
            // subscriber decides whether to connect or disconnect.
            if (this.eConnectInstrument != null)
                this.eConnectInstrument();
        }


        /// <summary>
        /// Spot measurement button clicked event handler
        /// </summary>
        /// <param name="sender">Object that raised this event.</param>
        /// <param name="e">Event args.</param>
        private void OnSpotMeasurementButtonClicked(object sender, EventArgs e)
        {
            // The spot button's click is relayed unchanged. Its Enabled and Selected state are
            // driven from outside through the two SpotMeasurementDevice setters.
            if (this.SpotMeasurementButtonClicked != null)
                this.SpotMeasurementButtonClicked();
        }


		/// <summary>
		/// Method to fire the PrintAllPages event
		/// </summary>
        private void OnPrintAllPages()
		{
            if (this.ePrintAllPages!=null)
                this.ePrintAllPages();
		}

        #region External Application Launch API

        public bool IsLaunchExternalApplicationButtonVisible    { get; set; }
        public bool LaunchExternalApplicationEnabled            { get; set; }

        public bool IsLaunchExternalApplicationButtonVisible2   { get; set; }
        public bool LaunchExternalApplicationEnabled2           { get; set; }

        public string LaunchExternalApplicationLabel            { get; set; }
        public string LaunchExternalApplicationLabel2           { get; set; }

        public int GetNavigateButtonCenterPosX()
        {
            // Returns the constant 0; no layout or control position is consulted.
            return 0;
        }

        #endregion External Application Launch API
        #endregion

        /// <summary>
        /// Gets or sets the visibility of hte scanning device picture display
        /// </summary>
        /// 
        public bool ScanningDeviceConnectionVisible { get; set; }
        #endregion Controls initialization code







        #endregion
        #region IToolBarBottom Members

        /// <summary>
        /// An explicit interface implementation: callers holding an IToolBarBottom reference get
        /// the control's Location through this read-only view.
        /// </summary>
        Point IToolBarBottom.Location
        {
            get
            {
                return this.Location;
            }
        }

        object IToolBarBottom.Invoke(Delegate method)
        {
            // Control.Invoke runs the delegate synchronously on the thread that owns this
            // control's handle and returns the delegate's result. The caller is blocked until the
            // delegate finishes.
            return this.Invoke(method);
        }

        #endregion
    }
}
