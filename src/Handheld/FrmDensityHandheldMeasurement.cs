/*
 * Shows a trial reading and an optional standard reading side by side, each as a colour swatch
 * plus V, C, M and Y value labels, and turns button presses into events for whatever subscribes
 * through IDensityHandheldMeasurementView. Callers push data in through the two Set…ColorAndData
 * methods and the visibility setters, which act on the controls built by InitializeComponent. Most
 * setters route their control changes through SynchronizedInvokeHelper.ExecuteOnCreateThread;
 * AreStandardControlsVisible assigns directly. Each click handler raises its event and then clears
 * the button's Selected state.
 */
using System;
using System.Drawing.Printing;
using AlraLio.Utility;
using AlraLio.UI;
using AlraLio.Help.UI;
using AlraLio.UI.TigerStudio;
using ATSIICore.Help;

namespace Handheld
{
	public partial class FrmDensityHandheldMeasurement : FrmTemplate, IDensityHandheldMeasurementView
	{
        #region Constructor

        public FrmDensityHandheldMeasurement()
        {
            // InitializeComponent must run first, because every member below touches controls it
            // creates.
            InitializeComponent();

            CloseVisible = true;
            HelpVisible = true;
            CenterPanelVisible = true;
            InfoVisible = false;
            // Binds the help button to one fixed help page; HelpAction invokes DisplayHelpDialog
            // on that HelpEvent.
            HelpEvent helpEvent = HelpHelper.CreateHelpEvent(GetType(), this, "PT_Overview_BottomBar_DensityMeasureInfo.htm");
            HelpAction += helpEvent.DisplayHelpDialog;
            // Runs after the controls exist, so the resolution adjustment sees the full layout.
            AdjustFormToUsersResolution();
        }

        #endregion //Constructor


        public void SetTrialColorAndData(System.Drawing.Color trialColor, string v, string c, string m, string y)
        {
            // All five assignments run inside one lambda, so the swatch colour and its four value
            // texts are applied as one call.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {                
                m_TboxColorSwatch.BackColor = trialColor;
                m_LblTrialVValue.Text = v;
                m_LblTrialCValue.Text = c;
                m_LblTrialMValue.Text = m;
                m_LblTrialYValue.Text = y;
            });
        }

        public void SetStandardColorAndData(System.Drawing.Color standardColor, string v, string c, string m, string y)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                m_TboxColorSwatchStandard.BackColor = standardColor;
                m_LblStandardVValue.Text = v;
                m_LblStandardCValue.Text = c;
                m_LblStandardMValue.Text = m;
                m_LblStandardYValue.Text = y;
            });
        }

        public bool AreStandardControlsVisible
        {            
            // Toggles only the nine standard labels and enables or disables Clear; the standard
            // swatch, logo and the Set and Auto buttons keep their state and have their own
            // setters or none.
            set
            {
                m_LblStandard.Visible = value;
                m_LblStandardV.Visible = value;
                m_LblStandardVValue.Visible = value;
                m_LblStandardC.Visible = value;
                m_LblStandardCValue.Visible = value;
                m_LblStandardM.Visible = value;
                m_LblStandardMValue.Visible = value;
                m_LblStandardY.Visible = value;
                m_LblStandardYValue.Visible = value;
                // Clear is disabled rather than hidden, so it stays on screen while the standard
                // values are hidden.
                m_BtnClearStandard.Enabled = value;
            }
        }

        public void FireNewHHMeasurementReceived()
        {
            // Lets a caller raise NewHHMeasurementReceived from outside the form, which C# does
            // not allow on the event field directly.
            GenericEventHandlerHelper.FireEvent(NewHHMeasurementReceived);
        }

        /// <summary>
        /// Hides the base member with new so the interface receives the form itself as its control.
        /// </summary>
        public new System.Windows.Forms.Control GetControl()
        {
            return this;
        }

        public int InstalledPrintersCount
        {
            get
            {
                // Read on every get, so printers added or removed while the form is open are
                // reflected in the count.
                return PrinterSettings.InstalledPrinters.Count;
            }

        }

        public bool AutoStandardVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_BtnAutoStandard.Visible = value;
                });
            }
        }

        public bool TrialColorBoxVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_TboxColorSwatch.Visible = value;
                });
            }
        }

        public bool StandardColorBoxVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_TboxColorSwatchStandard.Visible = value;
                });
            }
        }

        public bool TrialXRGALogoVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    _xrgaLogoTrial.Visible = value;
                });
            }
        }

        public bool StandardXRGALogoVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    _xrgaLogoStandard.Visible = value;
                });
            }
        }

        public event GenericEventHandler NewHHMeasurementReceived;

        /// <summary> Event for the print button </summary>
        public event GenericEventHandler PrintClicked;
        /// <summary> Event for the autoset standard button </summary>
        public event GenericEventHandler SetAutoStandardClicked;
        /// <summary> Event for the set standard button </summary>
        public event GenericEventHandler SetStandardClicked;
        /// <summary> Event for the clear standard button </summary>
        public event GenericEventHandler ClearStandardClicked;

        /// <summary>
        /// Forwards the interface's Load to Form.Load, so subscribing through the interface hooks
        /// the real form load.
        /// </summary>
        event EventHandler IDensityHandheldMeasurementView.Load
        {
            add
            {
                Load += value;
            }
            remove
            {
                Load -= value;
            }
        }

        #region Button Event Handlers

        private void m_btnPrintHandheld_Click(object sender, EventArgs e)
        {
            try
            {
                GenericEventHandlerHelper.FireEvent(PrintClicked);
            }
            finally
            {
                // In finally so the button's highlight is cleared even when a subscriber throws;
                // the exception still propagates to the caller.
                m_btnPrintHandheld.Selected = false;
            }
        }

        private void m_BtnAutoStandard_Click(object sender, System.EventArgs e)
        {
            try
            {
                GenericEventHandlerHelper.FireEvent(SetAutoStandardClicked);
            }
            finally
            {
                m_BtnAutoStandard.Selected = false;
            }
        }

        private void m_BtnSetStandard_Click(object sender, System.EventArgs e)
        {
            try
            {
                GenericEventHandlerHelper.FireEvent(SetStandardClicked);
            }
            finally
            {
                m_BtnSetStandard.Selected = false;
            }
        }

        private void m_BtnClearStandard_Click(object sender, System.EventArgs e)
        {
            try
            {
                GenericEventHandlerHelper.FireEvent(ClearStandardClicked);
            }
            finally
            {
                m_BtnClearStandard.Selected = false;
            }
        }

        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose and only when it was
            // created, then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
