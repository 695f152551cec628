/*
 * Modal Windows Forms dialog that reports a scan error and lets the user keep or delete the sheet.
 * The constructor builds the controls from resources, shows the close button and routes the
 * template's CloseAction to CloseEvent. Clicking Keep raises KeepSheetEvent and clicking Delete
 * raises DeleteSheetEvent. The presenter listens to all three events and then calls
 * CloseDialogSafely. Writing the message text and closing are both run through
 * ExecuteOnCreateThread, so the presenter may call them from another thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio;
using AlraLio.Utility;

namespace ATSII.Measurement.ZoneControl.TaskVerification
{
    internal class DlgBasicScanErrorDetectedView : FrmTemplate, IBasicScanErrorDetectedView
    {
        private ScalableLabel m_lblDetailMessage;
        private ScalablePictureBox m_warningIcon;
        private ScalableLabel m_lblWarning;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction m_btnDelete;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction m_btnKeep;
        private ScalableLabel scalableLabel3;

        public event Action DeleteSheetEvent;
        public event Action KeepSheetEvent;

        public DlgBasicScanErrorDetectedView()
        {
            InitializeComponent();
            CloseVisible = true;
            HelpVisible = false;
            CenterPanelVisible = true;
            InfoVisible = false;

            // The template's close button is reported to listeners as CloseEvent rather than
            // closing the form directly here.
            CloseAction += OnCloseEventRequest;
            m_lblDetailMessage.TextAlign = ContentAlignment.TopLeft;
            scalableLabel3.TextAlign = ContentAlignment.TopLeft;
            AdjustFormToUsersResolution();
        }

        /// <summary>
        /// Closes dialog on 'UI' thread.
        /// </summary>
        public void CloseDialogSafely()
        {
            // The guard makes a close request a no-op once the form is disposed or hidden, so a
            // repeated close does nothing.
            this.ExecuteOnCreateThread(() =>
            {
                if (IsDisposed || !Visible)
                {
                    return;
                }
                Close();
            });
        }

        public event Action CloseEvent;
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
                // Write-only; the label update runs on the thread that created the form.
                this.ExecuteOnCreateThread(() =>
                {
                    m_lblDetailMessage.Text = value;
                });
            }
        }

        /// <summary>
        /// Wired to the Keep button in InitializeComponent, so Yes means keep the sheet.
        /// </summary>
        private void OnYesClicked(object sender, EventArgs e)
        {
            if (KeepSheetEvent != null)
            {
                KeepSheetEvent();
            }
        }

        /// <summary>
        /// Wired to the Delete button, so No means delete the sheet.
        /// </summary>
        private void OnNoClicked(object sender, EventArgs e)
        {
            if (DeleteSheetEvent != null)
            {
                DeleteSheetEvent();
            }
        }

        /// <summary>
        /// Text, positions and sizes come from the form's resources. The SetChildIndex calls put
        /// the warning icon at the front and the detail label at the back of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgBasicScanErrorDetectedView));
            this.m_lblDetailMessage = new ScalableLabel();
            this.m_warningIcon = new ScalablePictureBox();
            this.m_lblWarning = new ScalableLabel();
            this.scalableLabel3 = new ScalableLabel();
            this.m_btnDelete = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            this.m_btnKeep = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            ((ISupportInitialize)(this.m_warningIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblDetailMessage
            // 
            resources.ApplyResources(this.m_lblDetailMessage, "m_lblDetailMessage");
            this.m_lblDetailMessage.BackColor = Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblDetailMessage.BorderColor = Color.Red;
            this.m_lblDetailMessage.CausesValidation = false;
            this.m_lblDetailMessage.ForeColor = Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblDetailMessage.Name = "m_lblDetailMessage";
            this.m_lblDetailMessage.PaintBorder = false;
            this.m_lblDetailMessage.AlraLioFontSize = AlraLio.UI.EFontSize.etpMedium;
            this.m_lblDetailMessage.AlraLioFontType = AlraLio.UI.EFontType.etpDefault;
            // 
            // m_warningIcon
            // 
            resources.ApplyResources(this.m_warningIcon, "m_warningIcon");
            this.m_warningIcon.Name = "m_warningIcon";
            this.m_warningIcon.TabStop = false;
            this.m_warningIcon.TransparentColor = Color.FromArgb(255, 0, 0);

            // 
            // m_lblWarning
            // 
            resources.ApplyResources(this.m_lblWarning, "m_lblWarning");
            this.m_lblWarning.BackColor = Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblWarning.BorderColor = Color.Red;
            this.m_lblWarning.CausesValidation = false;
            this.m_lblWarning.ForeColor = Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblWarning.Name = "m_lblWarning";
            this.m_lblWarning.PaintBorder = false;
            this.m_lblWarning.AlraLioFontSize = AlraLio.UI.EFontSize.etpMedium;
            this.m_lblWarning.AlraLioFontType = AlraLio.UI.EFontType.etpDefault;
            // 
            // scalableLabel3
            // 
            resources.ApplyResources(this.scalableLabel3, "scalableLabel3");
            this.scalableLabel3.BackColor = Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.scalableLabel3.BorderColor = Color.Red;
            this.scalableLabel3.CausesValidation = false;
            this.scalableLabel3.ForeColor = Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.scalableLabel3.Name = "scalableLabel3";
            this.scalableLabel3.PaintBorder = false;
            this.scalableLabel3.AlraLioFontSize = AlraLio.UI.EFontSize.etpMedium;
            this.scalableLabel3.AlraLioFontType = AlraLio.UI.EFontType.etpDefault;
            // 
            // m_btnDelete
            // 
            resources.ApplyResources(this.m_btnDelete, "m_btnDelete");
            this.m_btnDelete.BackColor = Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_btnDelete.ForeColor = Color.White;
            this.m_btnDelete.Icon = null;
            this.m_btnDelete.IconLocation = new Point(0, 0);
            this.m_btnDelete.IconSize = new Size(0, 0);
            this.m_btnDelete.InActive = false;
            this.m_btnDelete.Name = "m_btnDelete";
            this.m_btnDelete.Selected = false;
            this.m_btnDelete.TextVerticalCentered = true;
            this.m_btnDelete.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnDelete.AlraLioFontSize = AlraLio.UI.EFontSize.etpTitle;
            this.m_btnDelete.AlraLioFontStyle = AlraLio.UI.EFontStyle.etpPopupTitle;
            this.m_btnDelete.AlraLioFontType = AlraLio.UI.EFontType.etpDefault;
            this.m_btnDelete.Click += new System.EventHandler(this.OnNoClicked);
            // 
            // m_btnKeep
            // 
            resources.ApplyResources(this.m_btnKeep, "m_btnKeep");
            this.m_btnKeep.BackColor = Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_btnKeep.ForeColor = Color.White;
            this.m_btnKeep.Icon = null;
            this.m_btnKeep.IconLocation = new Point(0, 0);
            this.m_btnKeep.IconSize = new Size(0, 0);
            this.m_btnKeep.InActive = false;
            this.m_btnKeep.Name = "m_btnKeep";
            this.m_btnKeep.Selected = false;
            this.m_btnKeep.TextVerticalCentered = true;
            this.m_btnKeep.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnKeep.AlraLioFontSize = AlraLio.UI.EFontSize.etpTitle;
            this.m_btnKeep.AlraLioFontStyle = AlraLio.UI.EFontStyle.etpPopupTitle;
            this.m_btnKeep.AlraLioFontType = AlraLio.UI.EFontType.etpDefault;
            this.m_btnKeep.Click += new System.EventHandler(this.OnYesClicked);
            // 
            // $this
            // 
            this.CenterPanelVisible = true;
            resources.ApplyResources(this, "$this");
            this.CloseVisible = true;
            this.Controls.Add(this.m_warningIcon);
            this.Controls.Add(this.m_btnDelete);
            this.Controls.Add(this.m_btnKeep);
            this.Controls.Add(this.scalableLabel3);
            this.Controls.Add(this.m_lblWarning);
            this.Controls.Add(this.m_lblDetailMessage);
            this.Name = "DlgBasicScanErrorDetectedView";
            this.Controls.SetChildIndex(this.m_lblDetailMessage, 0);
            this.Controls.SetChildIndex(this.m_lblWarning, 0);
            this.Controls.SetChildIndex(this.scalableLabel3, 0);
            this.Controls.SetChildIndex(this.m_btnKeep, 0);
            this.Controls.SetChildIndex(this.m_btnDelete, 0);
            this.Controls.SetChildIndex(this.m_warningIcon, 0);
            ((ISupportInitialize)(this.m_warningIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Explicit interface implementation that forwards to Form.ShowDialog with the given owner
        /// window, so callers using IBasicScanErrorDetectedView get a modal dialog.
        /// </summary>
        DialogResult IBasicScanErrorDetectedView.ShowDialog(IWin32Window parent)
        {
            return base.ShowDialog(parent);
        }
    }
}
