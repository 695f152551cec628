/*
 * Presents a scanned sheet's color regions in a dialog: the embedded PnlColorRegionViewer is
 * handed out to callers, a sheet number label is filled through a write-only property, and a
 * hidden warning label is revealed on demand. The dialog can close two ways: the cancel action
 * first notifies the panel and then closes, and the panel can itself ask to close through its
 * eCloseRequestEvent, which routes into the same OnClose handler. Callers open it modally through
 * the IMeasurementDiagnosticViewView interface.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ATSIICore.Help;
using ColorRegionViewer;
using log4net;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable.Form;
using AlraLio.Utility;
using AlraLio.Localization;

namespace ATSII.MeasurementDiagnosticView
{
    public class DlgMeasurementDiagnosticView : DlgTemplate, IMeasurementDiagnosticViewView
    {
        #region Constructor

        public DlgMeasurementDiagnosticView()
        {
            InitializeComponent();
            AdjustFormToUsersResolution();
            TitleText = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("SCANNED SHEET");
            // Setup Help
            AlraLio.Help.UI.HelpEvent eventHelp = HelpHelper.CreateHelpEvent(this.GetType(), this, "PT_ScreenHelp_ScannedSheet.htm");
            // The help page name is fixed here; the help button enabled in InitializeComponent
            // raises eOnHelpEvent, which this handler answers by displaying that page.
            eOnHelpEvent += new DlgTemplate.OnHelpEvent(eventHelp.DisplayHelpDialog);

            // Close mode is off and cancel mode is on, so the cancel path in OnCancel below is the
            // user's way to leave the dialog.
            CloseMode = false;
            CancelMode = true;
        }

        #endregion

        #region Public Methods and Properties

        public PnlColorRegionViewer ColorRegionViewer
        {
            get 
            {
                return m_pnlColorRegionViewer;
            }
        }

        /// <summary>
        /// Shows the density warning message if this is set on to the dialog.
        /// </summary>
        public void ShowDensityWarningMessage()
        {
            m_lblWarning.Visible = true;
        }

        public int SheetNumber
        {
            set
            {
                // Write-only: the number is shown as its decimal text, so 12 becomes "12".
                m_lblSheetNumberNumber.Text = value.ToString();
            }
        }        

        #endregion

        #region Overridden implementations

        protected override void OnCancel(object sender, EventArgs e)
        {
            // The panel is notified before the dialog closes; the close itself goes through
            // base.OnClose, the same handler the panel's close request uses.
            m_pnlColorRegionViewer.NotifyOfClose();
            base.OnClose(sender, e);
        }

        #endregion

        #region UI stuff
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblSheetNumber;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblSheetNumberNumber;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblWarning;
        private PnlColorRegionViewer m_pnlColorRegionViewer;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgMeasurementDiagnosticView));
            this.m_pnlColorRegionViewer = new PnlColorRegionViewer();
            this.m_lblSheetNumber = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblSheetNumberNumber = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblWarning = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.SuspendLayout();
            // 
            // m_lblClose
            // 
            resources.ApplyResources(this.m_lblClose, "m_lblClose");
            // 
            // m_btnClose
            // 
            resources.ApplyResources(this.m_btnClose, "m_btnClose");
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            // 
            // m_lblCancel
            // 
            resources.ApplyResources(this.m_lblCancel, "m_lblCancel");
            // 
            // m_pnlColorRegionViewer
            // 
            resources.ApplyResources(this.m_pnlColorRegionViewer, "m_pnlColorRegionViewer");
            this.m_pnlColorRegionViewer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_pnlColorRegionViewer.BackGroundImageSelected = null;
            this.m_pnlColorRegionViewer.BackGroundImageUnSelected = null;
            this.m_pnlColorRegionViewer.Name = "m_pnlColorRegionViewer";
            this.m_pnlColorRegionViewer.eCloseRequestEvent += new GenericEventHandler(CloseThisDialog);
            this.m_pnlColorRegionViewer.Selected = false;
            // 
            // m_lblSheetNumber
            // 
            resources.ApplyResources(this.m_lblSheetNumber, "m_lblSheetNumber");
            this.m_lblSheetNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblSheetNumber.BorderColor = System.Drawing.Color.Red;
            this.m_lblSheetNumber.CausesValidation = false;
            this.m_lblSheetNumber.ForeColor = System.Drawing.Color.Black;
            this.m_lblSheetNumber.Name = "m_lblSheetNumber";
            this.m_lblSheetNumber.PaintBorder = false;
            this.m_lblSheetNumber.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblSheetNumber.AlraLioFontType = AlraLio.UI.EFontType.Small;
            // 
            // m_lblSheetNumberNumber
            // 
            resources.ApplyResources(this.m_lblSheetNumberNumber, "m_lblSheetNumberNumber");
            this.m_lblSheetNumberNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblSheetNumberNumber.BorderColor = System.Drawing.Color.Red;
            this.m_lblSheetNumberNumber.CausesValidation = false;
            this.m_lblSheetNumberNumber.ForeColor = System.Drawing.Color.Black;
            this.m_lblSheetNumberNumber.Name = "m_lblSheetNumberNumber";
            this.m_lblSheetNumberNumber.PaintBorder = false;
            this.m_lblSheetNumberNumber.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblSheetNumberNumber.AlraLioFontType = AlraLio.UI.EFontType.Small;
            // 
            // m_lblWarning
            // 
            resources.ApplyResources(this.m_lblWarning, "m_lblWarning");
            this.m_lblWarning.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblWarning.BorderColor = System.Drawing.Color.Red;
            this.m_lblWarning.CausesValidation = false;
            this.m_lblWarning.ForeColor = System.Drawing.Color.Black;
            this.m_lblWarning.Name = "m_lblWarning";
            this.m_lblWarning.PaintBorder = false;
            this.m_lblWarning.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblWarning.AlraLioFontType = AlraLio.UI.EFontType.Small;
            // 
            // DlgMeasurementDiagnosticView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_lblSheetNumber);
            this.Controls.Add(this.m_pnlColorRegionViewer);
            this.Controls.Add(this.m_lblSheetNumberNumber);
            this.Controls.Add(this.m_lblWarning);
            this.Name = "DlgMeasurementDiagnosticView";
            this.ShowHelpButton = true;
            this.SizeOfDialog = new System.Drawing.Size(1170, 800);
            this.Controls.SetChildIndex(this.m_lblWarning, 0);
            this.Controls.SetChildIndex(this.m_lblSheetNumberNumber, 0);
            this.Controls.SetChildIndex(this.m_pnlColorRegionViewer, 0);
            this.Controls.SetChildIndex(this.m_lblSheetNumber, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_lblCancel, 0);
            this.Controls.SetChildIndex(this.m_btnClose, 0);
            this.Controls.SetChildIndex(this.m_lblClose, 0);
            this.ResumeLayout(false);
        }

        private void CloseThisDialog()
        {
            // Runs when the panel raises eCloseRequestEvent, passing the panel as sender; unlike
            // OnCancel, this path does not itself call NotifyOfClose.
            this.OnClose(m_pnlColorRegionViewer, new EventArgs());
        }
        #endregion

        #region IMeasurementDiagnosticViewView Members

        DialogResult IMeasurementDiagnosticViewView.ShowDialog(IWin32Window parent)
        {
            // Explicit implementation so the view interface exposes the form's modal ShowDialog
            // with an owner window, passing the result back unchanged.
            return base.ShowDialog(parent);
        }

        #endregion
    }
}
