/*
 * Implements the sheet-info dialog as a passive view. A presenter drives the dialog through the
 * ISheetInfoView members: paper tabs, the keys selector and scroll buttons, which offset button is
 * selected, and the centered/non-centered buttons. Clicks from child panels and buttons are
 * re-raised as this dialog's own events, so the dialog holds no sheet state of its own. The busy
 * indicator is the one threaded part. Setting it to true starts a worker thread that builds a wait
 * dialog and a 250 ms progress timer, then shows the dialog modally on the form's creating thread.
 * Setting it to false closes and disposes both on that same thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Help;
using ATSIICore.UI;
using ATSIICore.UI.Keys;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable.Form;
using AlraLio.UI.SeriesHolder;
using AlraLio.Utility;
using GenericGUI;

namespace ATSII.SheetInfo.UI
{
    /// <summary>
    /// Close and DialogResult are implemented explicitly for ISheetInfoView, so a presenter holding
    /// only the interface can end the dialog.
    /// </summary>
    public class DlgSheetInfo : DlgTemplate, ISheetInfoView
    {
        #region Events
        //===========Events======================
        public event ResetButtonClickedDelegate ResetButtonClicked;
        public event CenteredButtonClickedDelegate CenteredButtonClicked;
        public event NonCenteredButtonClickedDelegate NonCenteredButtonClicked;
        public event KeysScrollLeftClickedDelegate KeysScrollLeftClicked;
        public event KeysScrollRightClickedDelegate KeysScrollRightClicked;
        public event OffsetButtonClickedDelegate OffsetButtonClicked;
        public event CancelButtonClickedDelegate CancelButtonClicked;
        public event DoneButtonClickedDelegate DoneButtonClicked;
        /// <summary>
        /// Raised with the tab index forwarded from m_PaperTabbedPanel by TabPageChanged.
        /// </summary>
        public event TabPageSelected eTabPageSelected;
        /// <summary>
        /// Fired through GenericEventHandlerHelper rather than the copy-and-check pattern the other
        /// events use.
        /// </summary>
        public event GenericEventHandler SavePaperButtonClicked;
        #endregion

        #region Scalable PressTool Controls
        private BtnReset m_btnReset;
        private ScalableLabel m_lblSheetAlignment;
        private PnlSheetInfoCentered m_pnlSheetInfoCentered;
        private PnlKeyOffset m_pnlKeyOffset;
        private ScalableLabel m_lblOffset;
        private BtnKeyDoubleWidthGray m_btnDone;
        private ScalableTabbedPanel m_PaperTabbedPanel;
        private PnlKeysView m_pnlKeysView;
        private BtnSaveTargetToLibrary m_btnSavePaper;
        private ScalableLabel m_lblSavePaper;        
        private ScalableLabel m_lblReset;
        #endregion

        #region Wait Dialog variables
        /// <summary>
        /// Created on the worker thread in DoShowWaitDialog and stays null until the busy indicator
        /// has been set to true at least once.
        /// </summary>
        private GenericGUI.DlgWait m_DlgWait;
        private System.Threading.Timer m_timer;
        /// <summary>
        /// Written by the ShowBusyIndicator setter and read later in ShowWaitDialogIfBusy, possibly
        /// on another thread. Volatile keeps that read current.
        /// </summary>
        private volatile bool m_bBusy;
        #endregion

        #region Constructors
        public DlgSheetInfo()
        {                
            // Must run first because it creates m_pnlKeysView, which the event wiring below
            // dereferences.
            InitializeComponent();

            // Now, adjust the size of of this form
            SizeOfDialog = new Size(1240, 890);
            
            TitleText = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("SHEET INFO");

            base.AdjustFormToUsersResolution();
                        
            // Now,  add the event
            m_pnlKeysView.KeysScrollLeftClicked += new PnlKeysView.KeysScrollLeftClickedDelegate(OnKeysScrollLeftClicked);
            m_pnlKeysView.KeysScrollRightClicked += new PnlKeysView.KeysScrollRightClickedDelegate(OnKeysScrollRightClicked);
            // Key selection is not re-raised; it only repaints the dialog through OnKeySelection.
            m_pnlKeysView.KeySelected += new PnlKeysView.KeySelectedDelegate(OnKeySelection);

            // ON help button events
            AlraLio.Help.UI.HelpEvent he = HelpHelper.CreateHelpEvent(this.GetType(), this, "PT_ScreenHelp_SheetInfo.htm");
            this.eOnHelpEvent += new DlgTemplate.OnHelpEvent(he.DisplayHelpDialog);
        }
        #endregion

        #region ISheetInfoView Members

        public virtual void AddTabPage(Control control, string strTabName)
        {
            m_PaperTabbedPanel.AddTabPage(control, strTabName);
        }

        public virtual void RemoveAllTabs()
        {
            m_PaperTabbedPanel.RemoveAllTabs();
        }

        /// <summary>
        /// Initializes the Keys
        /// </summary>
        /// <param name="iNumberOfZones">The number of zones.</param>
        /// <param name="selector">The Selector business logic</param>
        /// <param name="iNumberOfZonesInSelection">The number of zones in which the selector highlights.</param>
        public void InitializeKeysSeriesHolder(int iNumberOfZones, SelectorBusinessLogic selector, int iNumberOfZonesInSelection)
        {
            m_pnlKeysView.InitializeKeysSeriesHolder(iNumberOfZones, selector, iNumberOfZonesInSelection);
        }

        public virtual PnlKeysView KeysView
        {
            get
            {
                return m_pnlKeysView;
            }
        }

        /// <summary>
        /// Indices are passed through unchanged, with no range check in this method.
        /// </summary>
        public void MoveKeysSelection(int iStartIndex, int iEndIndex)
        {            
            m_pnlKeysView.MoveKeysSelection(iStartIndex, iEndIndex);            
        }

        public virtual void EnableKeysSelector(bool bEnable)
        {
            m_pnlKeysView.EnableKeysSelector(bEnable);
        }

        public virtual void EnableOffsetButtons(bool bEnable)
        {
            // Disables the whole offset panel, and with it all four offset buttons at once.
            m_pnlKeyOffset.Enabled = bEnable;
        }

        public virtual void EnableKeysScrollLeft(bool bEnable)
        {
            m_pnlKeysView.EnableKeysScrollLeft(bEnable);
        }

        public virtual void EnableKeysScrollRight(bool bEnable)
        {
            m_pnlKeysView.EnableKeysScrollRight(bEnable);
        }

        /// <summary>
        /// Leaves exactly one of the four offset buttons selected and clears the other three. For
        /// example, ONE_HALF sets zero=false, quarter=false, half=true and three-quarters=false. An
        /// unlisted value throws ArgumentException before any button changes.
        /// </summary>
        public virtual void SetPartialOffsetSelected(ESheetOffset eSheetOffset)
        {
            switch (eSheetOffset)
            {
                case ESheetOffset.ZERO:
                    m_pnlKeyOffset.SetZeroOffsetButtonAsSelected(true);
                    m_pnlKeyOffset.SetOneQuarterOffsetButtonAsSelected(false);
                    m_pnlKeyOffset.SetOneHalfOffsetButtonAsSelected(false);
                    m_pnlKeyOffset.SetThreeQuartersOffsetButtonAsSelected(false);
                    break;
                case ESheetOffset.ONE_QUARTER:
                    m_pnlKeyOffset.SetZeroOffsetButtonAsSelected(false);
                    m_pnlKeyOffset.SetOneQuarterOffsetButtonAsSelected(true);
                    m_pnlKeyOffset.SetOneHalfOffsetButtonAsSelected(false);
                    m_pnlKeyOffset.SetThreeQuartersOffsetButtonAsSelected(false);
                    break;
                case ESheetOffset.ONE_HALF:
                    m_pnlKeyOffset.SetZeroOffsetButtonAsSelected(false);
                    m_pnlKeyOffset.SetOneQuarterOffsetButtonAsSelected(false);
                    m_pnlKeyOffset.SetOneHalfOffsetButtonAsSelected(true);
                    m_pnlKeyOffset.SetThreeQuartersOffsetButtonAsSelected(false);
                    break;
                case ESheetOffset.THREE_QUARTERS:
                    m_pnlKeyOffset.SetZeroOffsetButtonAsSelected(false);
                    m_pnlKeyOffset.SetOneQuarterOffsetButtonAsSelected(false);
                    m_pnlKeyOffset.SetOneHalfOffsetButtonAsSelected(false);
                    m_pnlKeyOffset.SetThreeQuartersOffsetButtonAsSelected(true);
                    break;
                default:
                    throw new ArgumentException("This ESheetOffset not supported", "eSheetOffset");
            }              
        }

        /// <summary>
        /// Only touches the centered button. The non-centered button is set separately, so a caller
        /// switching modes must call both setters.
        /// </summary>
        public virtual void SetSheetCenteredButtonSelected(bool bSelected)
        {
            m_pnlSheetInfoCentered.SetCenteredButtonAsSelected(bSelected);
        }

        public virtual void SetSheetNonCenteredButtonSelected(bool bSelected)
        {
            m_pnlSheetInfoCentered.SetNonCenteredButtonAsSelected(bSelected);
        } 

        /// <summary>
        /// Write-only. The flag is stored before the worker thread starts. If it is cleared again
        /// before the marshalled show runs, ShowWaitDialogIfBusy sees false and skips the modal
        /// dialog.
        /// </summary>
        public bool ShowBusyIndicator
        {
            set
            {
                m_bBusy = value;
                if (value)
                {
                    Thread threadShowWaitDialog = new Thread(new ThreadStart(DoShowWaitDialog));
                    threadShowWaitDialog.Start();
                }
                else
                {
                    // Runs on the form's creating thread, the same thread the wait dialog is shown
                    // on, so the close happens there.
                    AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                    {
                        // Both fields may still be null if this runs before the worker thread has
                        // created them, or if busy was never set to true.
                        if (null != m_timer)
                        {
                            m_timer.Dispose();
                        }
                        if (null != m_DlgWait)
                        {
                            m_DlgWait.Close();
                        }
                    }));
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread started by ShowBusyIndicator. The timer's due time of 0 makes
        /// the first progress tick fire immediately, then every 250 ms.
        /// </summary>
        private void DoShowWaitDialog()
        {
            m_DlgWait = new DlgWait();
            m_DlgWait.ShowInTaskbar = false;
            m_DlgWait.TitleText = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("MEASURING...");
            m_timer = new System.Threading.Timer(new System.Threading.TimerCallback(OnTimerCallback), null, 0, 250);
            // When called from a thread other than the form's creating thread, the show is
            // marshalled to that thread so ShowDialog(this) is called on it.
            if (true == base.InvokeRequired)
            {
                AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    ShowWaitDialogIfBusy();
                }));
            }
            else
            {
                ShowWaitDialogIfBusy();
            }
        }

        /// <summary>
        /// ShowDialog blocks until the false branch of ShowBusyIndicator closes the wait dialog. If
        /// busy was already cleared, only the timer is disposed so the progress ticks stop.
        /// </summary>
        private void ShowWaitDialogIfBusy()
        {
            if (m_bBusy)
            {
                m_DlgWait.ShowDialog(this);
            }
            else
            {
                m_timer.Dispose();
            }
        }

        /// <summary>
        /// Invoked on a thread-pool thread by System.Threading.Timer once per period.
        /// </summary>
        void OnTimerCallback(object state)
        {
            if (null != m_DlgWait)
            {
                m_DlgWait.IncrementProgressBar();
            }
        }

        #endregion

        #region Event Handlers
        void OnResetButtonClicked(object sender, EventArgs e)
        {
            // The event is copied to a local before the null check, so an unsubscribe between the
            // check and the call cannot null it. The other relay handlers below use the same
            // pattern.
            ResetButtonClickedDelegate RB = this.ResetButtonClicked;
            if (null != RB)
            {
                RB();
            }
        }

        void m_btnSavePaper_Click(object sender, EventArgs e)
        {
            try
            {
                GenericEventHandlerHelper.FireEvent(SavePaperButtonClicked);
            }
            finally
            {
                // The finally block returns the button to unselected even if a subscriber throws.
                m_btnSavePaper.Selected = false;
            }
        }        

        void OnCancelButtonClicked()
        {
            CancelButtonClickedDelegate CB = this.CancelButtonClicked;
            if (null != CB)
            {
                CB();
            }
        }

        //Cancel out of the dialog
        protected override void OnCancel(Object sender, EventArgs e)
        {
            // Only raises CancelButtonClicked. This method does not close the dialog; that is left
            // to subscribers, for example through ISheetInfoView.Close.
            OnCancelButtonClicked();
        }

        void OnDoneButtonClicked(object sender, EventArgs e)
        {
            try
            {
                DoneButtonClickedDelegate DB = this.DoneButtonClicked;
                if (null != DB)
                {
                    DB();
                }
            }
            finally
            {
                // As with Save, the finally block clears the button's selected look whether or not
                // the Done handler throws.
                m_btnDone.Selected = false;
            }
        }

        void OnCenteredButtonClicked()
        {
            CenteredButtonClickedDelegate CB = this.CenteredButtonClicked;
            if (null != CB)
            {
                CB();
            }
        }

        void OnNonCenteredButtonClicked()
        {
            NonCenteredButtonClickedDelegate NB = this.NonCenteredButtonClicked;
            if (null != NB)
            {
                NB();
            }
        }

        void OnKeysScrollLeftClicked()
        {
            KeysScrollLeftClickedDelegate KSLC = this.KeysScrollLeftClicked;
            if (null != KSLC)
            {
                KSLC();
            }
        }

        void OnKeysScrollRightClicked()
        {
            KeysScrollRightClickedDelegate KSRC = this.KeysScrollRightClicked;
            if (null != KSRC)
            {
                KSRC();
            }
        }

        /// <summary>
        /// Each of the four offset handlers raises the same OffsetButtonClicked event, passing its
        /// own ESheetOffset value.
        /// </summary>
        void OnZeroOffsetButtonClicked()
        {
            OffsetButtonClickedDelegate OBCD = this.OffsetButtonClicked;
            if (null != OBCD)
            {
                OBCD(ESheetOffset.ZERO);
            }
        }

        void OnOneQuarterOffsetButtonClicked()
        {
            OffsetButtonClickedDelegate OBCD = this.OffsetButtonClicked;
            if (null != OBCD)
            {
                OBCD(ESheetOffset.ONE_QUARTER);
            }
        }

        void OnOneHalfOffsetButtonClicked()
        {
            OffsetButtonClickedDelegate OBCD = this.OffsetButtonClicked;
            if (null != OBCD)
            {
                OBCD(ESheetOffset.ONE_HALF);
            }
        }

        void OnThreeQuartersOffsetButtonClicked()
        {
            OffsetButtonClickedDelegate OBCD = this.OffsetButtonClicked;
            if (null != OBCD)
            {
                OBCD(ESheetOffset.THREE_QUARTERS);
            }
        }

        void OnKeySelection()
        {
            // Repaints the whole dialog after the keys panel reports a selection.
            this.Refresh();
        }           

        #endregion

        #region Scalable Controls
        /// <summary>
        /// Builds all child controls. ApplyResources loads each control's localized layout values
        /// from the form's resources before the explicit properties are set. Each SetChildIndex(…,
        /// 0) brings a control to the front in turn, so the last one listed, m_lblSavePaper, ends
        /// up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ATSII.SheetInfo.UI.DlgSheetInfo));
            this.m_btnReset = new AlraLio.UI.Scalable.Control.BtnReset();
            this.m_lblReset = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblSheetAlignment = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_pnlSheetInfoCentered = new PnlSheetInfoCentered();
            this.m_pnlKeyOffset = new ATSII.SheetInfo.UI.PnlKeyOffset();
            this.m_lblOffset = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnDone = new BtnKeyDoubleWidthGray();
            this.m_PaperTabbedPanel = new AlraLio.UI.Scalable.Control.ScalableTabbedPanel();
            this.m_pnlKeysView = new PnlKeysView();
            this.m_btnSavePaper = new AlraLio.UI.Scalable.Control.BtnSaveTargetToLibrary();
            this.m_lblSavePaper = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.SuspendLayout();
            // 
            // m_btnReset
            // 
            resources.ApplyResources(this.m_btnReset, "m_btnReset");
            this.m_btnReset.BackColor = System.Drawing.Color.Transparent;
            this.m_btnReset.Icon = null;
            this.m_btnReset.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnReset.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnReset.InActive = false;
            this.m_btnReset.Name = "m_btnReset";
            this.m_btnReset.Selected = false;
            this.m_btnReset.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnReset.AlraLioFontSize = AlraLio.UI.EFontSize.SMALL_12;
            this.m_btnReset.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this.m_btnReset.AlraLioFontType = AlraLio.UI.EFontType.EN;
            this.m_btnReset.Click += new System.EventHandler(this.OnResetButtonClicked);
            // 
            // m_lblReset
            // 
            resources.ApplyResources(this.m_lblReset, "m_lblReset");
            this.m_lblReset.BackColor = System.Drawing.Color.Transparent;
            this.m_lblReset.BorderColor = System.Drawing.Color.Red;
            this.m_lblReset.CausesValidation = false;
            this.m_lblReset.ForeColor = System.Drawing.Color.Black;
            this.m_lblReset.Name = "m_lblReset";
            this.m_lblReset.PaintBorder = false;
            this.m_lblReset.AlraLioFontSize = AlraLio.UI.EFontSize.SMALL_6;
            this.m_lblReset.AlraLioFontType = AlraLio.UI.EFontType.EN;
            // 
            // m_lblSheetAlignment
            // 
            resources.ApplyResources(this.m_lblSheetAlignment, "m_lblSheetAlignment");
            this.m_lblSheetAlignment.BackColor = System.Drawing.Color.Transparent;
            this.m_lblSheetAlignment.BorderColor = System.Drawing.Color.Red;
            this.m_lblSheetAlignment.CausesValidation = false;
            this.m_lblSheetAlignment.ForeColor = System.Drawing.Color.Black;
            this.m_lblSheetAlignment.Name = "m_lblSheetAlignment";
            this.m_lblSheetAlignment.PaintBorder = false;
            this.m_lblSheetAlignment.AlraLioFontSize = AlraLio.UI.EFontSize.SMALL_10;
            this.m_lblSheetAlignment.AlraLioFontType = AlraLio.UI.EFontType.EN;
            // 
            // m_pnlSheetInfoCentered
            // 
            resources.ApplyResources(this.m_pnlSheetInfoCentered, "m_pnlSheetInfoCentered");
            this.m_pnlSheetInfoCentered.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlSheetInfoCentered.BackGroundImageSelected = null;
            this.m_pnlSheetInfoCentered.BackGroundImageUnSelected = null;
            this.m_pnlSheetInfoCentered.ForeColor = System.Drawing.Color.Black;
            this.m_pnlSheetInfoCentered.Name = "m_pnlSheetInfoCentered";
            this.m_pnlSheetInfoCentered.Selected = false;                        
            this.m_pnlSheetInfoCentered.NonCenteredButtonClicked += new PnlSheetInfoCentered.NonCenteredButtonClickedDelegate(this.OnNonCenteredButtonClicked);
            this.m_pnlSheetInfoCentered.CenteredButtonClicked += new PnlSheetInfoCentered.CenteredButtonClickedDelegate(this.OnCenteredButtonClicked);
            // 
            // m_pnlKeyOffset
            // 
            resources.ApplyResources(this.m_pnlKeyOffset, "m_pnlKeyOffset");
            this.m_pnlKeyOffset.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlKeyOffset.BackGroundImageSelected = null;
            this.m_pnlKeyOffset.BackGroundImageUnSelected = null;
            this.m_pnlKeyOffset.ForeColor = System.Drawing.Color.Black;
            this.m_pnlKeyOffset.Name = "m_pnlKeyOffset";
            this.m_pnlKeyOffset.Selected = false;            
            this.m_pnlKeyOffset.OneQuarterOffsetButtonClicked += new PnlKeyOffset.OneQuarterOffsetButtonClickedDelegate(this.OnOneQuarterOffsetButtonClicked);
            this.m_pnlKeyOffset.ThreeQuartersOffsetButtonClicked += new PnlKeyOffset.ThreeQuartersOffsetButtonClickedDelegate(this.OnThreeQuartersOffsetButtonClicked);
            this.m_pnlKeyOffset.ZeroOffsetButtonClicked += new PnlKeyOffset.ZeroOffsetButtonClickedDelegate(this.OnZeroOffsetButtonClicked);
            this.m_pnlKeyOffset.OneHalfOffsetButtonClicked += new PnlKeyOffset.OneHalfOffsetButtonClickedDelegate(this.OnOneHalfOffsetButtonClicked);
            // 
            // m_lblOffset
            // 
            resources.ApplyResources(this.m_lblOffset, "m_lblOffset");
            this.m_lblOffset.BackColor = System.Drawing.Color.Transparent;
            this.m_lblOffset.BorderColor = System.Drawing.Color.Red;
            this.m_lblOffset.CausesValidation = false;
            this.m_lblOffset.ForeColor = System.Drawing.Color.Black;
            this.m_lblOffset.Name = "m_lblOffset";
            this.m_lblOffset.PaintBorder = false;
            this.m_lblOffset.AlraLioFontSize = AlraLio.UI.EFontSize.SMALL_10;
            this.m_lblOffset.AlraLioFontType = AlraLio.UI.EFontType.EN;
            // 
            // m_btnDone
            // 
            resources.ApplyResources(this.m_btnDone, "m_btnDone");
            this.m_btnDone.BackColor = System.Drawing.Color.Transparent;
            this.m_btnDone.Icon = null;
            this.m_btnDone.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnDone.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnDone.InActive = false;
            this.m_btnDone.Name = "m_btnDone";
            this.m_btnDone.Selected = false;
            this.m_btnDone.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnDone.AlraLioFontSize = AlraLio.UI.EFontSize.SMALL_9;
            this.m_btnDone.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this.m_btnDone.AlraLioFontType = AlraLio.UI.EFontType.EN;
            this.m_btnDone.Click += new System.EventHandler(this.OnDoneButtonClicked);
            // 
            // m_PaperTabbedPanel
            // 
            resources.ApplyResources(this.m_PaperTabbedPanel, "m_PaperTabbedPanel");
            this.m_PaperTabbedPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_PaperTabbedPanel.BackGroundImageSelected = null;
            this.m_PaperTabbedPanel.BackGroundImageUnSelected = null;
            this.m_PaperTabbedPanel.Name = "m_PaperTabbedPanel";
            this.m_PaperTabbedPanel.PanelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_PaperTabbedPanel.Selected = false;
            this.m_PaperTabbedPanel.eTabPageSelected += new ScalableTabbedPanel.TabPageSelected(this.TabPageChanged);
            // 
            // m_pnlKeysView
            // 
            resources.ApplyResources(this.m_pnlKeysView, "m_pnlKeysView");
            this.m_pnlKeysView.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlKeysView.BackGroundImageSelected = null;
            this.m_pnlKeysView.BackGroundImageUnSelected = null;
            this.m_pnlKeysView.Name = "m_pnlKeysView";
            this.m_pnlKeysView.Selected = false;            
            this.m_pnlKeysView.SeriesHolderHeight = 72;            
            // 
            // m_btnSavePaper
            // 
            resources.ApplyResources(this.m_btnSavePaper, "m_btnSavePaper");
            this.m_btnSavePaper.BackColor = System.Drawing.Color.Transparent;
            this.m_btnSavePaper.Icon = null;
            this.m_btnSavePaper.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnSavePaper.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnSavePaper.InActive = false;
            this.m_btnSavePaper.Name = "m_btnSavePaper";
            this.m_btnSavePaper.Selected = false;
            this.m_btnSavePaper.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnSavePaper.AlraLioFontSize = AlraLio.UI.EFontSize.SMALL_12;
            this.m_btnSavePaper.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this.m_btnSavePaper.AlraLioFontType = AlraLio.UI.EFontType.EN;
            this.m_btnSavePaper.Click += new System.EventHandler(this.m_btnSavePaper_Click);
            // 
            // m_lblSavePaper
            // 
            resources.ApplyResources(this.m_lblSavePaper, "m_lblSavePaper");
            this.m_lblSavePaper.BackColor = System.Drawing.Color.Transparent;
            this.m_lblSavePaper.BorderColor = System.Drawing.Color.Red;
            this.m_lblSavePaper.CausesValidation = false;
            this.m_lblSavePaper.ForeColor = System.Drawing.Color.Black;
            this.m_lblSavePaper.Name = "m_lblSavePaper";
            this.m_lblSavePaper.PaintBorder = false;
            this.m_lblSavePaper.AlraLioFontSize = AlraLio.UI.EFontSize.SMALL_6;
            this.m_lblSavePaper.AlraLioFontType = AlraLio.UI.EFontType.EN;
            // 
            // DlgSheetInfo
            // 
            this.CancelMode = true;
            resources.ApplyResources(this, "$this");
            this.CloseMode = false;
            this.Controls.Add(this.m_lblSavePaper);
            this.Controls.Add(this.m_btnSavePaper);
            this.Controls.Add(this.m_pnlKeysView);
            this.Controls.Add(this.m_PaperTabbedPanel);
            this.Controls.Add(this.m_btnDone);
            this.Controls.Add(this.m_pnlKeyOffset);
            this.Controls.Add(this.m_pnlSheetInfoCentered);
            this.Controls.Add(this.m_lblSheetAlignment);
            this.Controls.Add(this.m_lblReset);
            this.Controls.Add(this.m_btnReset);
            this.Controls.Add(this.m_lblOffset);
            this.Name = "DlgSheetInfo";
            this.ShowHelpButton = true;
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_lblCancel, 0);
            this.Controls.SetChildIndex(this.m_btnClose, 0);
            this.Controls.SetChildIndex(this.m_lblClose, 0);
            this.Controls.SetChildIndex(this.m_lblOffset, 0);
            this.Controls.SetChildIndex(this.m_btnReset, 0);
            this.Controls.SetChildIndex(this.m_lblReset, 0);
            this.Controls.SetChildIndex(this.m_lblSheetAlignment, 0);
            this.Controls.SetChildIndex(this.m_pnlSheetInfoCentered, 0);
            this.Controls.SetChildIndex(this.m_pnlKeyOffset, 0);
            this.Controls.SetChildIndex(this.m_btnDone, 0);
            this.Controls.SetChildIndex(this.m_PaperTabbedPanel, 0);
            this.Controls.SetChildIndex(this.m_pnlKeysView, 0);
            this.Controls.SetChildIndex(this.m_btnSavePaper, 0);
            this.Controls.SetChildIndex(this.m_lblSavePaper, 0);
            this.ResumeLayout(false);
        }        
        #endregion

        /// <summary>
        /// Forwards the index reported by the tabbed panel to eTabPageSelected subscribers
        /// unchanged.
        /// </summary>
        private void TabPageChanged(int iSelected)
        {
            TabPageSelected ch = this.eTabPageSelected;
            if (null != ch)
            {
                ch(iSelected);
            }
        }

        #region ISheetInfoView Members
        /// <summary>
        /// Explicit so the interface's Close maps to the form's base Close.
        /// </summary>
        void ISheetInfoView.Close()
        {
            base.Close();
        }

        /// <summary>
        /// Reads and writes the form's own DialogResult, so a presenter can set the result through
        /// the interface.
        /// </summary>
        System.Windows.Forms.DialogResult ISheetInfoView.DialogResult
        {
            get { return base.DialogResult; }
            set { base.DialogResult = value; }
        }
        #endregion

        #region Delegates
        public delegate void CancelButtonClickedDelegate();
        public delegate void CenteredButtonClickedDelegate();
        public delegate void DoneButtonClickedDelegate();
        public delegate void KeysScrollLeftClickedDelegate();
        public delegate void KeysScrollRightClickedDelegate();
        public delegate void NonCenteredButtonClickedDelegate();
        /// <summary>
        /// The only delegate here with a parameter; it carries which offset button was pressed.
        /// </summary>
        public delegate void OffsetButtonClickedDelegate(ESheetOffset eSheetOffset);
        public delegate void ResetButtonClickedDelegate();
        public delegate void TabPageSelected(int iSelected);
        #endregion
    }
}
