/*
 * A Windows Forms sheet-info screen that turns clicks on its child panels and buttons into plain
 * events for a listener, and offers setters the listener calls to show selection and enabled
 * state. The constructor builds the designer controls, moves and sizes them to fixed pixel values,
 * keeps that size as the pre-scaling size and then scales the form to the screen. Tab pages come
 * from outside through AddTabPage and RemoveAllTabs. The busy indicator uses a worker thread, a
 * timer and a volatile flag that they share, so hiding before the dialog exists means it is never
 * shown.
 */
using ATSII.SheetInfo.UI;
using ATSIICore.Help;
using ATSIICore.UI.Keys;
using GenericGUI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using AlraLio.Help.UI;
using AlraLio.UI;
using AlraLio.UI.Scalable;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.SeriesHolder;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.Buttons;
using AlraLio.UI.TigerStudio.TabbedControl;
using AlraLio.Utility;

namespace ATSII.View.JobSetup.SheetInfo
{
    /// <summary>
    /// Close and DialogResult of ISheetInfoView are implemented explicitly at the end and passed
    /// through to the form's own members.
    /// </summary>
    public class FrmSheetInfo : FrmTemplate, ISheetInfoView
    {
        /// <summary>
        /// Every event is raised with ?.Invoke, so a click with no subscriber does nothing.
        /// </summary>
        public event Action ResetButtonClicked;
        public event Action CenteredButtonClicked;
        public event Action NonCenteredButtonClicked;
        public event Action KeysScrollLeftClicked;
        public event Action KeysScrollRightClicked;
        /// <summary>
        /// Carries which of the four offset buttons was clicked.
        /// </summary>
        public event Action<ESheetOffset> OffsetButtonClicked;
        public event Action CancelButtonClicked;
        public event Action DoneButtonClicked;
        /// <summary>
        /// Receives the index read back from the tab control, not the index the control's event
        /// passed in.
        /// </summary>
        public event Action<int> TabPageSelected;
        public event Action SavePaperButtonClicked;

        /// <summary>
        /// Null until the first DoShowWaitDialog call, which creates it on the form's thread; each
        /// later show replaces it.
        /// </summary>
        private GenericGUI.DlgWait _dlgWait;

        /// <summary>
        /// Advances the wait dialog's progress bar every 250 ms; it is disposed on hide, or when
        /// the show is skipped.
        /// </summary>
        private System.Threading.Timer _timer;

        /// <summary>
        /// Written by the ShowBusyIndicator setter and read on the form's thread in
        /// ShowWaitDialogIfStillRequested; volatile makes that read see the latest write.
        /// </summary>
        private volatile bool _busyIndicatorRequested;

        private System.ComponentModel.IContainer components = null;

        private AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted _btnSave;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction _btnCancel;
        private AlraLio.UI.Scalable.Control.ScalablePanel _pnlSheetAlignmentSettings;
        private AlraLio.UI.TigerStudio.TabbedControl.ScalableTabControl _tabControl;
        private AlraLio.UI.Scalable.Control.ScalablePanel _pnlUpperRight;
        private PnlKeyOffset _pnlKeyOffset;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblOffset;
        private ATSIICore.UI.Keys.PnlKeysView _pnlKeysView;
        private PnlSheetAlignment _pnlSheetAlignment;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblSheetAlignment;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblReset;
        private ATSII.View.JobSetup.Colorbars.BtnReset _btnReset;
        private BtnSavePaper _btnSavePaper;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblSavePaper;

        /// <summary>
        /// InitializeComponent must run first so the fields exist. FixLayoutOfForeignResources runs
        /// before PreScalingSize is taken, so the stored size is 1240x900. Only after that does
        /// AdjustFormToUsersResolution scale the form.
        /// </summary>
        public FrmSheetInfo()
        {
            this.InitializeComponent();

            FixLayoutOfForeignResources();
            ShowHideComponents();

            HelpEvent helpEvent = HelpHelper.CreateHelpEvent(this.GetType(), this, "PT_ScreenHelp_SheetInfo.htm");
            HelpAction += helpEvent.DisplayHelpDialog;

            this.PreScalingSize = this.Size;
            AdjustFormToUsersResolution();

            // If there is no job instance, the save-paper button keeps the enabled state the
            // designer gave it.
            if (JobContainer.GetInstance() != null &&
                JobContainer.GetInstance().GetSCSLockJob() == true)
            {
                EnableSavePaperButton(false);
            }
        }

        private void ShowHideComponents()
        {
            CenterPanelVisible = false;
            HelpVisible = true;
            InfoVisible = false;
            CloseVisible = false;
        }

        /// <summary>
        /// Sets pixel positions that override those from resources.ApplyResources, for a 1240x900
        /// form. For example, _btnSave at x 1042 with width 186 ends at 1228, the same right edge
        /// as _pnlUpperRight. _btnCancel ends at 850 + 186 = 1036, which leaves a 6 px gap before
        /// Save.
        /// </summary>
        private void FixLayoutOfForeignResources()
        {
            this.Size = new Size(1240, 900);
            this._lblSavePaper.Location = new System.Drawing.Point(1042, 265);
            this._lblSavePaper.Size = new System.Drawing.Size(186, 20);
            this._btnSavePaper.Location = new System.Drawing.Point(1113, 286);
            this._btnSavePaper.Size = new System.Drawing.Size(44, 44);
            this._lblReset.Location = new System.Drawing.Point(1069, 180);
            this._lblReset.Size = new System.Drawing.Size(132, 18);
            this._btnReset.Location = new System.Drawing.Point(1113, 201);
            this._btnReset.Size = new System.Drawing.Size(44, 44);
            this._lblSheetAlignment.Location = new System.Drawing.Point(18, 524);
            this._lblSheetAlignment.Size = new System.Drawing.Size(443, 30);
            this._pnlSheetAlignment.Location = new System.Drawing.Point(65, 567);
            this._pnlSheetAlignment.Size = new System.Drawing.Size(372, 44);
            this._pnlKeysView.Location = new System.Drawing.Point(50, 651);
            this._pnlKeysView.Size = new System.Drawing.Size(1141, 72);
            this._lblOffset.Location = new System.Drawing.Point(62, 763);
            this._lblOffset.Size = new System.Drawing.Size(118, 30);
            this._pnlKeyOffset.Location = new System.Drawing.Point(186, 756);
            this._pnlKeyOffset.Size = new System.Drawing.Size(270, 44);
            this._pnlUpperRight.Location = new System.Drawing.Point(1042, 141);
            this._pnlUpperRight.Size = new System.Drawing.Size(186, 365);
            this._tabControl.Location = new System.Drawing.Point(8, 71);
            this._tabControl.Size = new System.Drawing.Size(1044, 435);
            this._pnlSheetAlignmentSettings.Location = new System.Drawing.Point(8, 514);
            this._pnlSheetAlignmentSettings.Size = new System.Drawing.Size(1220, 300);
            this._btnSave.Location = new System.Drawing.Point(1042, 844);
            this._btnSave.Size = new System.Drawing.Size(186, 44);
            this._btnCancel.Location = new System.Drawing.Point(850, 844);
            this._btnCancel.Size = new System.Drawing.Size(186, 44);
        }

        /// <summary>
        /// Resets the scaling ratios to the pre-scaling size before adding, so the new panel is
        /// scaled like the rest of the form. Each add then selects tab 0 again.
        /// </summary>
        public virtual void AddTabPage(ScalablePanel control, string tabName)
        {
            ScreenResolution.UpdateTargetScalingRatiosForFormSize(this.PreScalingSize);
            _tabControl.AddTabPage(tabName, control);
            _tabControl.SelectedTabIndex = 0;
            _tabControl.SelectTabPage(0);
        }

        /// <summary>
        /// After the pages are cleared, the form's scaling settings are set up again, so later
        /// AddTabPage calls start from a known state.
        /// </summary>
        public virtual void RemoveAllTabs()
        {
            _tabControl.ClearAllTabPages();

            InitializeScalingSettingsForForm();
        }

        /// <summary>
        /// Get-only; it is assigned once in the constructor, after the fixed layout and before
        /// resolution scaling.
        /// </summary>
        private System.Drawing.Size PreScalingSize { get; }

        public void InitializeKeysSeriesHolder(int iNumberOfZones, SelectorBusinessLogic selector, int iNumberOfZonesInSelection)
        {
            _pnlKeysView.InitializeKeysSeriesHolder(iNumberOfZones, selector, iNumberOfZonesInSelection);
        }

        public virtual PnlKeysView KeysView
        {
            get
            {
                return _pnlKeysView;
            }
        }

        public void MoveKeysSelection(int iStartIndex, int iEndIndex)
        {
            _pnlKeysView.MoveKeysSelection(iStartIndex, iEndIndex);
        }

        public virtual void EnableKeysSelector(bool bEnable)
        {
            _pnlKeysView.EnableKeysSelector(bEnable);
        }

        /// <summary>
        /// Enables or disables the whole offset panel at once, unlike the key methods, which call
        /// into their panel.
        /// </summary>
        public virtual void EnableOffsetButtons(bool bEnable)
        {
            _pnlKeyOffset.Enabled = bEnable;
        }

        public virtual void EnableKeysScrollLeft(bool bEnable)
        {
            _pnlKeysView.EnableKeysScrollLeft(bEnable);
        }

        public virtual void EnableKeysScrollRight(bool bEnable)
        {
            _pnlKeysView.EnableKeysScrollRight(bEnable);
        }

        public virtual void EnableSavePaperButton(bool bEnable)
        {
            _btnSavePaper.Enabled = bEnable;
        }

        /// <summary>
        /// Marks exactly one of the four offset buttons as selected and clears the other three, so
        /// they behave like radio buttons. Any other value throws ArgumentException.
        /// </summary>
        public virtual void SetPartialOffsetSelected(ESheetOffset eSheetOffset)
        {
            switch (eSheetOffset)
            {
                case ESheetOffset.ZERO:
                    _pnlKeyOffset.SetZeroOffsetButtonAsSelected(true);
                    _pnlKeyOffset.SetOneQuarterOffsetButtonAsSelected(false);
                    _pnlKeyOffset.SetOneHalfOffsetButtonAsSelected(false);
                    _pnlKeyOffset.SetThreeQuartersOffsetButtonAsSelected(false);

                    break;
                case ESheetOffset.ONE_QUARTER:
                    _pnlKeyOffset.SetZeroOffsetButtonAsSelected(false);
                    _pnlKeyOffset.SetOneQuarterOffsetButtonAsSelected(true);
                    _pnlKeyOffset.SetOneHalfOffsetButtonAsSelected(false);
                    _pnlKeyOffset.SetThreeQuartersOffsetButtonAsSelected(false);

                    break;
                case ESheetOffset.ONE_HALF:
                    _pnlKeyOffset.SetZeroOffsetButtonAsSelected(false);
                    _pnlKeyOffset.SetOneQuarterOffsetButtonAsSelected(false);
                    _pnlKeyOffset.SetOneHalfOffsetButtonAsSelected(true);
                    _pnlKeyOffset.SetThreeQuartersOffsetButtonAsSelected(false);

                    break;
                case ESheetOffset.THREE_QUARTERS:
                    _pnlKeyOffset.SetZeroOffsetButtonAsSelected(false);
                    _pnlKeyOffset.SetOneQuarterOffsetButtonAsSelected(false);
                    _pnlKeyOffset.SetOneHalfOffsetButtonAsSelected(false);
                    _pnlKeyOffset.SetThreeQuartersOffsetButtonAsSelected(true);

                    break;
                default:
                    throw new ArgumentException("This ESheetOffset not supported", "eSheetOffset");
            }
        }

        /// <summary>
        /// Sets only the centered button; the listener has to clear the non-centered one itself.
        /// </summary>
        public virtual void SetSheetCenteredButtonSelected(bool bSelected)
        {
            _pnlSheetAlignment.SetCenteredButtonAsSelected(bSelected);
        }

        public virtual void SetSheetNonCenteredButtonSelected(bool bSelected)
        {
            _pnlSheetAlignment.SetNonCenteredButtonAsSelected(bSelected);
        }

        /// <summary>
        /// Write-only. The flag is stored before any thread starts, and each true starts a new
        /// worker thread that runs DoShowWaitDialog.
        /// </summary>
        public bool ShowBusyIndicator
        {
            set
            {
                _busyIndicatorRequested = value;
                if (value == true)
                {
                    Thread trd = new Thread(DoShowWaitDialog);
                    trd.Start();
                }
                else
                {
                    // The dialog and timer are closed on the form's thread because the dialog
                    // belongs to that thread. Closing a dialog shown with ShowDialog ends its
                    // modal loop.
                    SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() =>
                    {
                        //Dispose timer so that it doesn't call
                        //_dlgWait.IncrementProgressBar() after the dialog is disposed.
                        _timer?.Dispose();

                        _dlgWait?.Close();
                    }));
                }
            }
        }
        
        /// <summary>
        /// Shows or hides the alignment label, the alignment panel, the keys view, the offset label
        /// and the offset panel together. The grey settings panel behind them stays visible.
        /// </summary>
        public bool SheetAlignmentPanelVisible
        {
            set
            {
                _lblSheetAlignment.Visible = value;
                _pnlSheetAlignment.Visible = value;
                _pnlKeysView.Visible = value;
                _lblOffset.Visible = value;
                _pnlKeyOffset.Visible = value;
            }
        }

        /// <summary>
        /// Runs on a worker thread started by ShowBusyIndicator, so _dlgWait (made on the form's
        /// thread) and _timer are assigned off the UI thread; the hide path reads them with ?.
        /// because hiding can come before this method has created them.
        /// </summary>
        private void DoShowWaitDialog()
        {
            // Made on the form's thread, which shows it: a form lays out text.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _dlgWait = new DlgWait());
            _dlgWait.ShowInTaskbar = false;

            // The title comes from the resource bundle under the key "MEASURING...".
            _dlgWait.TitleText = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("MEASURING...");

            // With a due time of 0 the first tick is immediate, then one every 250 ms on a
            // thread-pool thread, so about four increments a second.
            _timer = new System.Threading.Timer(OnTimerCallback, null, 0, 250);

            // On the worker thread InvokeRequired is normally true, so the show is sent to the
            // form's thread; the else branch runs it in place.
            if (InvokeRequired)
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() =>
                ShowWaitDialogIfStillRequested()));
            }
            else
            {
                ShowWaitDialogIfStillRequested();
            }
        }

        /// <summary>
        /// Runs on the form's thread; skips showing and stops the timer when the busy indicator
        /// was already hidden.
        /// </summary>
        private void ShowWaitDialogIfStillRequested()
        {
            // Covers a hide that arrived while the dialog was being built. Stopping the timer here
            // keeps it from ticking against a dialog that never opens.
            if (!_busyIndicatorRequested)
            {
                _timer?.Dispose();
                return;
            }
            // Blocks in a modal loop on the form's thread until the hide path closes the dialog.
            _dlgWait.ShowDialog(this);
        }

        /// <summary>
        /// Runs on a thread-pool thread; ?. skips the tick while _dlgWait is still null.
        /// </summary>
        private void OnTimerCallback(object state)
        {
            _dlgWait?.IncrementProgressBar();
        }

        /// <summary>
        /// The finally clears the button's Selected state even if a subscriber throws. OnReset and
        /// OnSave follow the same pattern.
        /// </summary>
        private void OnSavePaper(object sender, EventArgs e)
        {
            try
            {
                SavePaperButtonClicked?.Invoke();
            }
            finally
            {
                _btnSavePaper.Selected = false;
            }
        }

        private void OnReset(object sender, EventArgs e)
        {
            try
            {
                ResetButtonClicked?.Invoke();
            }
            finally
            {
                _btnReset.Selected = false;
            }
        }

        private void OnSave(object sender, EventArgs e)
        {
            try
            {
                DoneButtonClicked?.Invoke();
            }
            finally
            {
                _btnSave.Selected = false;
            }
        }

        private void OnCancel(object sender, EventArgs e)
        {
            CancelButtonClicked?.Invoke();
        }

        private void OnKeysScrollLeftClicked()
        {
            KeysScrollLeftClicked?.Invoke();
        }

        private void OnKeysScrollRightClicked()
        {
            KeysScrollRightClicked?.Invoke();
        }

        /// <summary>
        /// Only repaints the form; a key selection raises no event from this class.
        /// </summary>
        private void OnKeySelection()
        {
            this.Refresh();
        }

        private void OnCenteredButtonClicked()
        {
            CenteredButtonClicked?.Invoke();
        }

        private void OnNonCenteredButtonClicked()
        {
            NonCenteredButtonClicked?.Invoke();
        }

        private void OnZeroOffsetButtonClicked()
        {
            OffsetButtonClicked?.Invoke(ESheetOffset.ZERO);
        }

        private void OnOneQuarterOffsetButtonClicked()
        {
            OffsetButtonClicked?.Invoke(ESheetOffset.ONE_QUARTER);
        }

        private void OnOneHalfOffsetButtonClicked()
        {
            OffsetButtonClicked?.Invoke(ESheetOffset.ONE_HALF);
        }

        private void OnThreeQuartersOffsetButtonClicked()
        {
            OffsetButtonClicked?.Invoke(ESheetOffset.THREE_QUARTERS);
        }

        /// <summary>
        /// Ignores tabIndex and asks the control for its first selected tab.
        /// </summary>
        private void OnTabPageSelected(int tabIndex)
        {
            TabPageSelected?.Invoke(_tabControl.GetIndexOfFirstSelectedTab());
        }

        /// <summary>
        /// Disposes the components container when disposing managed resources, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: each control gets its resources first, then its colours, fonts and event
        /// handlers. Each control is then moved to the front in turn with SetChildIndex 0, so
        /// _lblSavePaper ends up frontmost. This ordering places the buttons and labels above
        /// panels they overlap; for example, _btnReset at (1113,201) lies inside _pnlUpperRight.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSheetInfo));
            this._btnSave = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
            this._btnCancel = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            this._pnlSheetAlignmentSettings = new AlraLio.UI.Scalable.Control.ScalablePanel();
            this._tabControl = new AlraLio.UI.TigerStudio.TabbedControl.ScalableTabControl();
            this._pnlUpperRight = new AlraLio.UI.Scalable.Control.ScalablePanel();
            this._pnlKeyOffset = new ATSII.View.JobSetup.SheetInfo.PnlKeyOffset();
            this._lblOffset = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._pnlKeysView = new ATSIICore.UI.Keys.PnlKeysView();
            this._pnlSheetAlignment = new ATSII.View.JobSetup.SheetInfo.PnlSheetAlignment();
            this._lblSheetAlignment = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblReset = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._btnReset = new ATSII.View.JobSetup.Colorbars.BtnReset();
            this._btnSavePaper = new ATSII.View.JobSetup.SheetInfo.BtnSavePaper();
            this._lblSavePaper = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.SuspendLayout();
            // 
            // _btnSave
            // 
            resources.ApplyResources(this._btnSave, "_btnSave");
            this._btnSave.BackColor = System.Drawing.Color.White;
            this._btnSave.ForeColor = System.Drawing.Color.White;
            this._btnSave.Icon = null;
            this._btnSave.IconLocation = new System.Drawing.Point(0, 0);
            this._btnSave.IconSize = new System.Drawing.Size(0, 0);
            this._btnSave.InActive = false;
            this._btnSave.Name = "_btnSave";
            this._btnSave.Selected = false;
            this._btnSave.TextVerticalCentered = true;
            this._btnSave.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnSave.AlraLioFontSize = AlraLio.UI.EFontSize.Font12Regular;
            this._btnSave.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this._btnSave.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this._btnSave.Click += new System.EventHandler(this.OnSave);
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnCancel.ForeColor = System.Drawing.Color.White;
            this._btnCancel.Icon = null;
            this._btnCancel.IconLocation = new System.Drawing.Point(0, 0);
            this._btnCancel.IconSize = new System.Drawing.Size(0, 0);
            this._btnCancel.InActive = false;
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Selected = false;
            this._btnCancel.TextVerticalCentered = true;
            this._btnCancel.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnCancel.AlraLioFontSize = AlraLio.UI.EFontSize.Font12Regular;
            this._btnCancel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this._btnCancel.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this._btnCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // _pnlSheetAlignmentSettings
            // 
            resources.ApplyResources(this._pnlSheetAlignmentSettings, "_pnlSheetAlignmentSettings");
            this._pnlSheetAlignmentSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._pnlSheetAlignmentSettings.BackGroundImageSelected = null;
            this._pnlSheetAlignmentSettings.BackGroundImageUnSelected = null;
            this._pnlSheetAlignmentSettings.Name = "_pnlSheetAlignmentSettings";
            this._pnlSheetAlignmentSettings.Selected = false;
            // 
            // _tabControl
            // 
            this._tabControl.ActiveTabColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            resources.ApplyResources(this._tabControl, "_tabControl");
            this._tabControl.BackColor = System.Drawing.Color.White;
            this._tabControl.BackGroundImageSelected = null;
            this._tabControl.BackGroundImageUnSelected = null;
            this._tabControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._tabControl.InactiveTabColor = System.Drawing.Color.White;
            this._tabControl.Name = "_tabControl";
            this._tabControl.NumberTabPages = 0;
            this._tabControl.Selected = false;
            this._tabControl.SelectedTabIndex = 0;
            this._tabControl.TabPageSelected += new System.Action<int>(this.OnTabPageSelected);
            // 
            // _pnlUpperRight
            // 
            resources.ApplyResources(this._pnlUpperRight, "_pnlUpperRight");
            this._pnlUpperRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._pnlUpperRight.BackGroundImageSelected = null;
            this._pnlUpperRight.BackGroundImageUnSelected = null;
            this._pnlUpperRight.Name = "_pnlUpperRight";
            this._pnlUpperRight.Selected = false;
            // 
            // _pnlKeyOffset
            // 
            resources.ApplyResources(this._pnlKeyOffset, "_pnlKeyOffset");
            this._pnlKeyOffset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._pnlKeyOffset.BackGroundImageSelected = null;
            this._pnlKeyOffset.BackGroundImageUnSelected = null;
            this._pnlKeyOffset.ForeColor = System.Drawing.Color.White;
            this._pnlKeyOffset.Name = "_pnlKeyOffset";
            this._pnlKeyOffset.Selected = false;
            this._pnlKeyOffset.ZeroOffsetButtonClicked += new System.Action(this.OnZeroOffsetButtonClicked);
            this._pnlKeyOffset.OneQuarterOffsetButtonClicked += new System.Action(this.OnOneQuarterOffsetButtonClicked);
            this._pnlKeyOffset.OneHalfOffsetButtonClicked += new System.Action(this.OnOneHalfOffsetButtonClicked);
            this._pnlKeyOffset.ThreeQuartersOffsetButtonClicked += new System.Action(this.OnThreeQuartersOffsetButtonClicked);
            // 
            // _lblOffset
            // 
            resources.ApplyResources(this._lblOffset, "_lblOffset");
            this._lblOffset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblOffset.BorderColor = System.Drawing.Color.Red;
            this._lblOffset.CausesValidation = false;
            this._lblOffset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblOffset.Name = "_lblOffset";
            this._lblOffset.PaintBorder = false;
            this._lblOffset.AlraLioFontSize = AlraLio.UI.EFontSize.Font15Regular;
            this._lblOffset.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this._lblOffset.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // _pnlKeysView
            // 
            resources.ApplyResources(this._pnlKeysView, "_pnlKeysView");
            this._pnlKeysView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._pnlKeysView.BackGroundImageSelected = null;
            this._pnlKeysView.BackGroundImageUnSelected = null;
            this._pnlKeysView.Name = "_pnlKeysView";
            this._pnlKeysView.Selected = false;
            this._pnlKeysView.SeriesHolderHeight = 72;
            this._pnlKeysView.KeySelected += new ATSIICore.UI.Keys.PnlKeysView.KeySelectedDelegate(this.OnKeySelection);
            this._pnlKeysView.KeysScrollLeftClicked += new ATSIICore.UI.Keys.PnlKeysView.KeysScrollLeftClickedDelegate(this.OnKeysScrollLeftClicked);
            this._pnlKeysView.KeysScrollRightClicked += new ATSIICore.UI.Keys.PnlKeysView.KeysScrollRightClickedDelegate(this.OnKeysScrollRightClicked);
            // 
            // _pnlSheetAlignment
            // 
            resources.ApplyResources(this._pnlSheetAlignment, "_pnlSheetAlignment");
            this._pnlSheetAlignment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._pnlSheetAlignment.BackGroundImageSelected = null;
            this._pnlSheetAlignment.BackGroundImageUnSelected = null;
            this._pnlSheetAlignment.Name = "_pnlSheetAlignment";
            this._pnlSheetAlignment.Selected = false;
            this._pnlSheetAlignment.CenteredButtonClicked += new System.Action(this.OnCenteredButtonClicked);
            this._pnlSheetAlignment.NonCenteredButtonClicked += new System.Action(this.OnNonCenteredButtonClicked);
            // 
            // _lblSheetAlignment
            // 
            resources.ApplyResources(this._lblSheetAlignment, "_lblSheetAlignment");
            this._lblSheetAlignment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblSheetAlignment.BorderColor = System.Drawing.Color.Red;
            this._lblSheetAlignment.CausesValidation = false;
            this._lblSheetAlignment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblSheetAlignment.Name = "_lblSheetAlignment";
            this._lblSheetAlignment.PaintBorder = false;
            this._lblSheetAlignment.AlraLioFontSize = AlraLio.UI.EFontSize.Font18Regular;
            this._lblSheetAlignment.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // _lblReset
            // 
            resources.ApplyResources(this._lblReset, "_lblReset");
            this._lblReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblReset.BorderColor = System.Drawing.Color.Red;
            this._lblReset.CausesValidation = false;
            this._lblReset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblReset.Name = "_lblReset";
            this._lblReset.PaintBorder = false;
            this._lblReset.AlraLioFontSize = AlraLio.UI.EFontSize.Font15Regular;
            this._lblReset.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this._lblReset.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // _btnReset
            // 
            resources.ApplyResources(this._btnReset, "_btnReset");
            this._btnReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnReset.Icon = null;
            this._btnReset.IconLocation = new System.Drawing.Point(0, 0);
            this._btnReset.IconSize = new System.Drawing.Size(0, 0);
            this._btnReset.InActive = false;
            this._btnReset.Name = "_btnReset";
            this._btnReset.Selected = false;
            this._btnReset.TextVerticalCentered = true;
            this._btnReset.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnReset.AlraLioFontSize = AlraLio.UI.EFontSize.Font9Regular;
            this._btnReset.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._btnReset.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this._btnReset.Click += new System.EventHandler(this.OnReset);
            // 
            // _btnSavePaper
            // 
            resources.ApplyResources(this._btnSavePaper, "_btnSavePaper");
            this._btnSavePaper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnSavePaper.Icon = null;
            this._btnSavePaper.IconLocation = new System.Drawing.Point(0, 0);
            this._btnSavePaper.IconSize = new System.Drawing.Size(0, 0);
            this._btnSavePaper.InActive = false;
            this._btnSavePaper.Name = "_btnSavePaper";
            this._btnSavePaper.Selected = false;
            this._btnSavePaper.TextVerticalCentered = true;
            this._btnSavePaper.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnSavePaper.AlraLioFontSize = AlraLio.UI.EFontSize.Font6Regular;
            this._btnSavePaper.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._btnSavePaper.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this._btnSavePaper.Click += new System.EventHandler(this.OnSavePaper);
            // 
            // _lblSavePaper
            // 
            resources.ApplyResources(this._lblSavePaper, "_lblSavePaper");
            this._lblSavePaper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblSavePaper.BorderColor = System.Drawing.Color.Red;
            this._lblSavePaper.CausesValidation = false;
            this._lblSavePaper.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblSavePaper.Name = "_lblSavePaper";
            this._lblSavePaper.PaintBorder = false;
            this._lblSavePaper.AlraLioFontSize = AlraLio.UI.EFontSize.Font15Regular;
            this._lblSavePaper.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this._lblSavePaper.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // FrmSheetInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._lblSavePaper);
            this.Controls.Add(this._btnSavePaper);
            this.Controls.Add(this._lblReset);
            this.Controls.Add(this._btnReset);
            this.Controls.Add(this._lblSheetAlignment);
            this.Controls.Add(this._pnlSheetAlignment);
            this.Controls.Add(this._pnlKeysView);
            this.Controls.Add(this._lblOffset);
            this.Controls.Add(this._pnlKeyOffset);
            this.Controls.Add(this._pnlUpperRight);
            this.Controls.Add(this._tabControl);
            this.Controls.Add(this._pnlSheetAlignmentSettings);
            this.Controls.Add(this._btnSave);
            this.Controls.Add(this._btnCancel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.Name = "FrmSheetInfo";
            this.Controls.SetChildIndex(this._btnCancel, 0);
            this.Controls.SetChildIndex(this._btnSave, 0);
            this.Controls.SetChildIndex(this._pnlSheetAlignmentSettings, 0);
            this.Controls.SetChildIndex(this._tabControl, 0);
            this.Controls.SetChildIndex(this._pnlUpperRight, 0);
            this.Controls.SetChildIndex(this._pnlKeyOffset, 0);
            this.Controls.SetChildIndex(this._lblOffset, 0);
            this.Controls.SetChildIndex(this._pnlKeysView, 0);
            this.Controls.SetChildIndex(this._pnlSheetAlignment, 0);
            this.Controls.SetChildIndex(this._lblSheetAlignment, 0);
            this.Controls.SetChildIndex(this._btnReset, 0);
            this.Controls.SetChildIndex(this._lblReset, 0);
            this.Controls.SetChildIndex(this._btnSavePaper, 0);
            this.Controls.SetChildIndex(this._lblSavePaper, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region ISheetInfoView Members

        /// <summary>
        /// Passes the view's Close to the form's Close.
        /// </summary>
        void ISheetInfoView.Close()
        {
            base.Close();
        }

        /// <summary>
        /// Reads and writes the form's own DialogResult.
        /// </summary>
        DialogResult ISheetInfoView.DialogResult
        {
            get
            {
                return DialogResult;
            }
            set
            {
                DialogResult = value;
            }
        }
        #endregion  ISheetInfoView Members
    }
}
