/*
 * A warning dialog for a suspect task scan, shown modally, with a colour region panel, a detail
 * message, a "don't warn again" check button and Keep/Delete buttons. Button clicks and the
 * template's Close/Cancel events are raised as plain Action events for a listener such as the
 * presenter. That listener decides the outcome and then calls CloseDialogSafely. Property setters
 * wrap each control update in SynchronizedInvokeHelper.ExecuteOnCreateThread. The getter of
 * DisableErrorDetectionChecked reads the control directly.
 */
using System;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;

namespace ATSII.Measurement.ZoneControl.TaskVerification
{
    internal partial class DlgTaskScanErrorDetectedView : AlraLio.UI.Scalable.Form.DlgTemplate, ITaskScanErrorDetectedView, IBasicScanErrorDetectedView
    {
        public event Action DeleteSheetEvent;
        public event Action KeepSheetEvent;
        public event Action DisableErrorDetectionEvent;
        public event Action CloseEvent;

        public DlgTaskScanErrorDetectedView()
        {
            InitializeComponent();

            AdjustFormToUsersResolution();

            // The title is looked up from the resource bundle by key, so the text shown depends on
            // the loaded bundle.
            TitleText = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("MEASUREMENT WARNING");

            CloseMode = false;
 
            CancelMode = false;

            // Cancel and Close both go through the same handler, so a listener cannot tell the two
            // apart; both surface as CloseEvent.
            eOnCancelEvent += OnCloseEventRequest;
            eOnCloseEvent += OnCloseEventRequest;

            m_lblDetailMessage.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            scalableLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            scalableLabel3.TextAlign = System.Drawing.ContentAlignment.TopLeft;

            SetCloseVisible(false);

            SetCancelVisible(false);
        }

        public void CloseDialogSafely()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
            {
                // Skipping Close when the form is disposed or hidden lets this be called more than
                // once, or after the dialog has gone, without closing twice.
                if (!IsDisposed && Visible)
                {
                    Close();
                }
            });
        }

        /// <summary>
        /// Raises CloseEvent only. Nothing here closes the form, so the dialog stays open until a
        /// subscriber calls CloseDialogSafely.
        /// </summary>
        private void OnCloseEventRequest()
        {
            if (CloseEvent != null)
            {
                CloseEvent();
            }
        }

        public string DetailedErrorMessage
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
                {
                    m_lblDetailMessage.Text = value;
                });
            }
        }

        public bool DisableErrorDetectionChecked
        {
            get
            {
                return m_btnCheckIgnore.Selected;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
                {
                    m_btnCheckIgnore.Selected = value;
                });
            }
        }

        public string DisableErrorDetectionMessage
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
                {
                    scalableLabel2.Text = value;
                });
            }
        }

        private void OnKeepSheetClicked(object sender, EventArgs e)
        {
            if (KeepSheetEvent != null)
            {
                KeepSheetEvent();
            }
        }

        private void OnDeleteSheetClicked(object sender, EventArgs e)
        {
            if (DeleteSheetEvent != null)
            {
                DeleteSheetEvent();
            }
        }

        private void OnWarningCheckButtonClicked(object sender, EventArgs e)
        {
            m_btnCheckIgnore.Selected = !m_btnCheckIgnore.Selected;
            if (DisableErrorDetectionEvent != null)
            {
                DisableErrorDetectionEvent();
            }
        }

        /// <summary>
        /// Exposes the embedded panel through its view interface, so callers can fill the colour
        /// region display without knowing the concrete control.
        /// </summary>
        public ColorRegionViewer.IColorRegionViewerView ColorRegionViewerView
        {
            get
            {
                return pnlColorRegionViewerMinimal1;
            }
        }

        /// <summary>
        /// Explicit implementation that forwards to the form's own modal ShowDialog, so code
        /// holding only IBasicScanErrorDetectedView can show the dialog over a parent window.
        /// </summary>
        DialogResult IBasicScanErrorDetectedView.ShowDialog(IWin32Window parent)
        {
            return base.ShowDialog(parent);
        }
    }
}
