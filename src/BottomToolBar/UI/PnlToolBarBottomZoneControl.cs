/*
 * Bottom toolbar panel that turns clicks on its child buttons and panels into parameterless public
 * events, and lets callers drive those children through mostly write-only properties.
 * InitializeComponent creates the children and wires their Click or panel events to the private
 * On... handlers below; each handler checks for subscribers and raises the matching public event.
 * Most setters pass a lambda to SynchronizedInvokeHelper.ExecuteOnCreateThread, with this panel as
 * the target, instead of writing to the child directly. Profiling, laser and handheld members are
 * virtual with empty setters and fixed getters, so this panel ignores them and a derived panel can
 * override them. The sheet counters live in m_lblSheets and are read back from it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ATSII.Profiling;
using ATSII.SheetInfo;
using ATSIICore;

using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;
using AlraLio.Utility.Application;

using EFontSize = AlraLio.UI.EFontSize;
using BtnMakeOK = AlraLio.UI.Scalable.Control.BtnMakeOK;
using ATSIICore.Connection.Handheld;
using ATSIICore.UI;

namespace ATSII.BottomToolBar.UI
{
    public partial class PnlToolBarBottomZoneControl : ScalablePanel, IToolBarBottom
    {
        #region Member Variables

        /// <summary>
        /// Created once in the constructor and kept for the panel's lifetime; in this class only
        /// ShowOkSheetNavFrmBtnEnabled touches it.
        /// </summary>
        private readonly FrmOkSheetAndSheetNavigation _frmOkSheetNavigation;

        #endregion Member Variables

        /// <summary>
        /// Every event below uses a delegate that is invoked with no arguments, so subscribers
        /// learn which control was used but get no sender or event data.
        /// </summary>
        public event SheetInfoButtonClickedDelegate SheetInfoButtonClicked;
        public event ShowOkSheetNavFrmButtonClickedDelegate ShowOkSheetNavFrmButtonClicked;

        public event MakeOKButtonClickedDelegate MakeOKButtonClicked;
        public event PreviousSheetButtonClickedDelegate PreviousSheetButtonClicked;
        public event NextSheetButtonClickedDelegate NextSheetButtonClicked;
        public event PageUpButtonClickedDelegate PageUpButtonClicked;
        public event PageDownButtonClickedDelegate PageDownButtonClicked;

        public event PerfectingBottomButtonClickedDelegate PerfectingBottomButtonClicked;
        public event PerfectingTopButtonClickedDelegate PerfectingTopButtonClicked;

        public event MeasureButtonClickedDelegate MeasureButtonClicked;
        public event ProfileButtonClickedDelegate ProfileButtonClicked;
        public event CancelProfileButtonClickedDelegate CancelProfileButtonClicked;
        public event GenericEventHandler eConnectInstrument;
        public event GenericEventHandler eConnectHandheld;
        public event GenericEventHandler SpotMeasurementButtonClicked;
        public event PrintAllPagesDelegate ePrintAllPages;
        public event LaunchExternalApplicationDelegate LaunchExternalApplicationClicked;
        public event LaunchExternalApplicationDelegate LaunchExternalApplicationClicked2;


        /// <summary>
        /// InitializeComponent runs first so every child control exists and its handler is attached
        /// before any property setter can reach it.
        /// </summary>
        public PnlToolBarBottomZoneControl()
        {
            this.InitializeComponent();
            _frmOkSheetNavigation = new FrmOkSheetAndSheetNavigation();
        }


        /// <summary>
        /// Raises ePrintAllPages directly; with no subscriber the call does nothing.
        /// </summary>
        public void PrintAllPages()
        {
            if (ePrintAllPages != null)
                ePrintAllPages();
        }

        #region IToolBarBottom Members

        /// <summary>
        /// This panel has no profiling controls, so there is nothing to hide; a derived panel may
        /// override it.
        /// </summary>
        public virtual void HideAllProfilingControls()
        {
        }
        /// <summary>
        /// Using for handheld connection
        /// </summary>
        /// 
        public virtual bool HandheldConnected
        {
            set { }
        }

        /// <summary>
        /// This panel has no laser button; a derived panel may override this.
        /// </summary>
        public virtual bool LaserVisible
        {
            set { }
        }

        /// <summary>
        /// All three perfecting controls change inside one lambda, so they are shown or hidden
        /// together in a single pass.
        /// </summary>
        public virtual bool PerfectingPanelVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() =>
                {
                    m_lblTopPerfecting.Visible = value;
                    m_lblBottomPerfecting.Visible = value;
                    m_pnlPerfecting.Visible = value;
                }));
            }
        }

        /// <summary>
        /// Ignores its argument; this panel shows no handheld control.
        /// </summary>
        public void setHandHeldVisibility(bool IsHandheldVisible)
        {
        }

        public void setSpotMeasurementVisibility(bool visible)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_btnSpotMeasurement.Visible = visible));
        }
        /// <summary>
        /// Get or set the profile progress bar value
        /// </summary>
        public virtual int ProfileProgressBarValue 
        { 
            // Fixed at 0 and the setter discards the value, since this panel has no progress bar.
            get{return 0;}
            set{ }
        }

        /// <summary>
        /// Designer attributes: the property appears under "Custom" in the property grid and the
        /// grid repaints when it changes.
        /// </summary>
        [
        Description("The Current Sheet Number"),
        Category("Custom"),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public int CurrentSheet
        {
            // The getter reads the label directly, while the setter goes through the helper; the
            // label starts at 0 as set in InitializeComponent.
            get { return m_lblSheets.CurrentSheet; }
            set 
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_lblSheets.CurrentSheet = value));
            }
        }

        [Description("The Maximum Sheet Number"),
        Category("Custom"),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public int MaximumSheet
        {
            get { return m_lblSheets.MaximumSheet; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_lblSheets.MaximumSheet = value));
            }
        }  

        public virtual bool SheetInfoButtonMemoMode
        {
            // Writes the flag directly rather than through the helper, so the calling thread is
            // the one that touches m_pnlSheetInfo.
            set { m_pnlSheetInfo.HasSheetMemo = value; }
        }

        /// <summary>
        /// Sets the face and back texts of the perfecting labels.
        /// </summary>
        public virtual void UseFaceBackLanguage()
        {
            // Each call fetches the bundle again and looks up the "Face" and "Back" keys; the
            // texts are set directly, without the helper.
            m_lblTopPerfecting.Text = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Face");
            m_lblBottomPerfecting.Text = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Back");
        }

        /// <summary>
        /// Sets the measurement button text
        /// </summary>
        public string MeasurementButtonText
        {
            // The text goes to m_lblMeasure, the caption label beside the measure button, not to
            // the button itself.
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_lblMeasure.Text = value)); }
        }

        public virtual bool SheetInfoSelected
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_pnlSheetInfo.Selected = value)); }
        }

        public virtual bool MakeOkSheetButtonSelected 
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_btnMakeOK.Selected = value)); }
        }

        public virtual bool ProfileSelected 
        {
            set { }
        }

        public virtual bool CancelProfileSelected 
        {
            set { }
        }

        public virtual bool MeasureSelected 
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_btnMeasure.Selected = value)); }
        }

        /// <summary>
        /// The four visibility members below always report false and discard any value, because
        /// this panel owns no profile controls.
        /// </summary>
        public virtual bool ProfileButtonVisible 
        {
            get { return false; }
            set { }
        }

        public virtual bool CancelProfileButtonVisible 
        {
            get { return false; }
            set { }
        }

        public virtual bool ProfileLabelVisible  
        {
            get{return false;} 
            set { }
        }

        public virtual bool ProfileProgressBarVisible 
        {
            get { return false; }
            set { }
        }

        public virtual bool MeasureVisible 
        {
            set
            {
                // Button and label are updated by two separate helper calls, one for each control.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_btnMeasure.Visible = value));
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_lblMeasure.Visible = value));
            }
        }

        public virtual bool HandheldConnectionEnabled
        {
            set { }
        }

        /// <summary>
        /// Enables or disables the navigation button on this panel.
        /// </summary>
        public virtual bool ShowOkSheetAndSheetNavFrmBtnEnabled
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_btnShowOkSheetAndSheetNavFrm.Enabled = value)); }
        }

        public virtual bool ShowOkSheetNavFrmBtnEnabled
        {
            // Unlike ShowOkSheetAndSheetNavFrmBtnEnabled, this sets Enabled on the stored form
            // _frmOkSheetNavigation, not on any button of the panel.
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => this._frmOkSheetNavigation.Enabled = value)); }
        }

        public virtual bool InstrumentConnected
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_pnlConnectInstrument.Connected = value)); }
        }

        /// <summary>
        /// Forwards to the connection panel, whose initial value in InitializeComponent is
        /// HandheldServices.
        /// </summary>
        public EConnectionType HandheldConnectionType
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_pnlConnectInstrument.HandheldConnectionType = value)); }
        }

        public virtual bool InstrumentConnectionEnabled
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_pnlConnectInstrument.Enabled = value)); }
        }

        public virtual bool PageUpButtonEnabled
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_btnPageUp.Enabled = value)); }
        }

        public virtual bool PageDownButtonEnabled
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_btnPageDown.Enabled = value)); }
        }

        public virtual bool SheetInfoButtonEnabled
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_pnlSheetInfo.Enabled = value)); }
        }

        public bool SpotMeasurementDeviceEnabled
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_btnSpotMeasurement.Enabled = value)); }
        }

        public bool SpotMeasurementDeviceSelected
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_btnSpotMeasurement.Selected = value)); }
        }

        /// <summary>
        /// Passes bIsFront through unchanged; choosing the shown side is left to PnlPerfecting.
        /// </summary>
        public void SelectPerfectingSide(bool bIsFront)
        {
               SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_pnlPerfecting.SelectPerfectingSide(bIsFront))); 
        }
        public virtual bool MakeOkSheetButtonEnabled
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_btnMakeOK.Enabled = value)); }
        }

        public virtual bool MakeOkSheetButtonVisible
        {
            set
            {
                // Button and its caption label change inside one lambda, so they are shown or
                // hidden together.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() =>
                {
                    m_btnMakeOK.Visible = value;
                    m_lblMakeOk.Visible = value;
                }));
            }
        }

        public virtual bool LoadPrevButtonEnabled
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_btnSheetPrevious.Enabled = value)); }
        }

        public virtual bool LoadNextButtonEnabled
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_btnSheetNext.Enabled = value)); }
        }

        public virtual bool PerfectingPanelEnabled
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_pnlPerfecting.Enabled = value)); }
        }

        public virtual bool ProfileEnabled
        {
            set { }
        }

        public virtual bool CancelProfileEnabled
        {
            set { }
        }

        public virtual bool MeasureEnabled
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_btnMeasure.Enabled = value)); }
        }

        public virtual bool CMMode
        {
            // Any assignment, true or false, makes the same call: continuous measurement off for
            // the ColorMate application type.
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_btnMeasure.SetContinuousMeasurement(false, EApplicationType.eApplication_ColorMate))); }
        }


        public virtual void InitMeasureButton()
        {
            // ApplicationOptions.ApplicationType is read inside the lambda, so the icons match the
            // type in force when the lambda runs, not when this method was called.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => m_btnMeasure.InitIcons(ApplicationOptions.ApplicationType)));          
        }
        #endregion

        #region Events

        private void OnMakeOKButtonClicked(object sender, EventArgs e)
        {
            // Checking for null means a click with no subscriber does nothing instead of throwing.
            if (MakeOKButtonClicked != null)
                MakeOKButtonClicked();
        }

        private void OnSheetInfoButtonClicked(object sender, EventArgs e)
        {
            if (SheetInfoButtonClicked != null)
                SheetInfoButtonClicked();
        }

        private void OnPreviousSheetButtonClicked(object sender, EventArgs e)
        {
            if (PreviousSheetButtonClicked != null)
                PreviousSheetButtonClicked();
        }

        private void OnShowOkSheetNavFrmButtonClicked(object sender, EventArgs e)
        {
            if (ShowOkSheetNavFrmButtonClicked != null)
                ShowOkSheetNavFrmButtonClicked();
        }

        private void OnNextSheetButtonClicked(object sender, EventArgs e)
        {
            if (NextSheetButtonClicked != null)
                NextSheetButtonClicked();
        }

        private void OnMeasureButtonClicked(object sender, EventArgs e)
        {
            if (MeasureButtonClicked != null)
                MeasureButtonClicked();
        }

        /// <summary>
        /// Test mode: measures as a click on the measure button does. This panel has no repeat
        /// controls, so it measures once.
        /// </summary>
        public void StartAutomation()
        {
            // Calls the click handler with this panel as sender, so MeasureButtonClicked
            // subscribers see the same single event as a real click.
            OnMeasureButtonClicked(this, EventArgs.Empty);
        }

        private void OnSpotMeasurementButtonClicked(object sender, EventArgs e)
        {
            if (SpotMeasurementButtonClicked != null)
                SpotMeasurementButtonClicked();
        }

        /// <summary>
        /// Takes no sender or args because it is bound to PnlPerfecting's own parameterless
        /// delegates, not to an EventHandler.
        /// </summary>
        private void OnPerfectingBottomButtonClicked()
        {
            if (PerfectingBottomButtonClicked != null)
                PerfectingBottomButtonClicked();
        }

        private void OnPerfectingTopButtonClicked()
        {
            if (PerfectingTopButtonClicked != null)
                PerfectingTopButtonClicked();
        }

        /// <summary>
        /// Bound to the connection panel's ePanelClicked and re-raised as eConnectInstrument;
        /// eConnectHandheld is not raised here.
        /// </summary>
        private void OnConnectInstrument(object sender,EventArgs e)
        {
            if (eConnectInstrument != null)
            {
                eConnectInstrument();
            }
        }

        private void OnPageUpButtonClicked(object sender, EventArgs e)
        {
            if (PageUpButtonClicked != null)
                PageUpButtonClicked();
        }

        private void OnPageDownButtonClicked(object sender, EventArgs e)
        {
            if (PageDownButtonClicked != null)
                PageDownButtonClicked();
        }


        /// <summary>
        /// Plain auto-properties that only store what callers set; setting them shows, hides or
        /// relabels no control on this panel.
        /// </summary>
        public bool IsLaunchExternalApplicationButtonVisible { get; set; }

        public bool LaunchExternalApplicationEnabled { get; set; }

        public bool IsLaunchExternalApplicationButtonVisible2 { get; set; }

        public bool LaunchExternalApplicationEnabled2 { get; set; }

        public string LaunchExternalApplicationLabel { get; set; }

        public string LaunchExternalApplicationLabel2 { get; set; }

        public bool ScanningDeviceConnectionVisible { get; set; }
      
        #endregion Events

        /// <summary>
        /// Always returns 0; this class computes no button position.
        /// </summary>
        public int GetNavigateButtonCenterPosX()
        {
            return 0;
        }
    }
}
