/*
 * Shows the misalignment warning dialog and turns its button presses into events for whatever
 * object drives it. Keep, Delete and the ignore check box each raise their own event, and the base
 * dialog's close and cancel requests both raise CloseEvent. The dialog does not change state on
 * its own. The driver pushes message texts and the check-box state back in through setters that
 * run on the thread that created the form. The embedded colour region panel is exposed so it can
 * be driven separately.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ATSIICore.Help;
using AlraLio.Help.UI;
using ATSII.Measurement.AlignmentDetection;
using ColorRegionViewer;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable.Form;
using AlraLio.Utility;

namespace ATSII.Measurement.Capricorn
{
    public class DlgCapricornMisAlignmentDetectionView : DlgTemplate, IMisAlignmentDetectionView
    {
        private BtnKeyDoubleWidthGray m_btnDelete;
        private ScalableLabel m_lblWarning;
        private BtnCheckBox m_btnCheckIgnore;
        private ScalableLabel m_lblNoMoreWarnings;
        private ScalableLabel scalableLabel1;
        private ScalableLabel m_lblDetailMessage;
        private PnlColorRegionViewerMinimal pnlColorRegionViewerMinimal1;
        private ScalablePictureBox m_warningIcon;
        private ScalableLabel scalableLabel2;
        private BtnKeyDoubleWidthGray m_btnKeep;

        public event GenericEventHandler DeleteSheetEvent;
        public event GenericEventHandler KeepSheetEvent;
        public event GenericEventHandler DisableMisAlignmentDetectionEvent;
        public event GenericEventHandler CloseEvent;

        public DlgCapricornMisAlignmentDetectionView()
        {
            InitializeComponent();
            AdjustFormToUsersResolution();
            // Close and cancel share one handler, so a CloseEvent listener cannot tell which of
            // the two the user chose.
            eOnCloseEvent += OnCloseEventRequest;
            eOnCancelEvent += OnCloseEventRequest;
            // Set after InitializeComponent, so these alignments replace whatever the resource
            // file applied to the two labels.
            m_lblDetailMessage.TextAlign = ContentAlignment.TopLeft;
            scalableLabel2.TextAlign = ContentAlignment.TopLeft;
            HelpEvent helpEvent = HelpHelper.CreateHelpEvent(GetType(), this, KBundlePT.HELP_MEASURE_WARNING);
            eOnHelpEvent += helpEvent.DisplayHelpDialog;
        }

        private void OnCloseEventRequest()
        {
            GenericEventHandlerHelper.FireEvent(CloseEvent);
        }

        public string DetailedErrorMessage
        {
            // Write-only, and marshalled onto the form's creating thread, so a presenter on any
            // thread can set the text.
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => m_lblDetailMessage.Text = value); }
        }

        public bool DisableMisAlignmentDetectionChecked
        {
            // The getter reads the control directly without marshalling, unlike the setter below.
            get => m_btnCheckIgnore.Selected;
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => m_btnCheckIgnore.Selected = value); }
        }

        public string DisableMisAlignmentDetectionMessage
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => m_lblNoMoreWarnings.Text = value); }
        }

        /// <summary>
        /// Hands out the panel itself, so callers drive the viewer control directly instead of
        /// going through this dialog.
        /// </summary>
        public IColorRegionViewerView ColorRegionViewerView => pnlColorRegionViewerMinimal1;

        private void OnKeepSheetClicked(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(KeepSheetEvent);
        }

        private void OnDeleteSheetClicked(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(DeleteSheetEvent);
        }

        private void OnWarningCheckButtonClicked(object sender, EventArgs e)
        {
            // The check box is not flipped here: the handler of DisableMisAlignmentDetectionEvent
            // flips it through DisableMisAlignmentDetectionChecked.
            GenericEventHandlerHelper.FireEvent(DisableMisAlignmentDetectionEvent);
        }

        /// <summary>
        /// Builds the layout from the resource file and wires each button's Click to its
        /// event-forwarding handler. In the closing SetChildIndex calls, each control moved to
        /// index 0 goes in front of the ones moved before it, so m_lblDetailMessage ends up
        /// frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgCapricornMisAlignmentDetectionView));
            m_btnKeep = new BtnKeyDoubleWidthGray();
            m_btnDelete = new BtnKeyDoubleWidthGray();
            m_lblWarning = new ScalableLabel();
            m_btnCheckIgnore = new BtnCheckBox();
            m_lblNoMoreWarnings = new ScalableLabel();
            scalableLabel1 = new ScalableLabel();
            m_lblDetailMessage = new ScalableLabel();
            pnlColorRegionViewerMinimal1 = new PnlColorRegionViewerMinimal();
            m_warningIcon = new ScalablePictureBox();
            scalableLabel2 = new ScalableLabel();
            ((System.ComponentModel.ISupportInitialize)m_warningIcon).BeginInit();
            SuspendLayout();
            // 
            // m_lblClose
            // 
            resources.ApplyResources(m_lblClose, "m_lblClose");
            // 
            // m_btnClose
            // 
            resources.ApplyResources(m_btnClose, "m_btnClose");
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(m_btnCancel, "m_btnCancel");
            // 
            // m_lblCancel
            // 
            resources.ApplyResources(m_lblCancel, "m_lblCancel");
            // 
            // m_btnKeep
            // 
            resources.ApplyResources(m_btnKeep, "m_btnKeep");
            this.m_btnKeep.BackColor = Color.Transparent;
            this.m_btnKeep.Icon = null;
            this.m_btnKeep.IconLocation = new Point(0, 0);
            this.m_btnKeep.IconSize = new Size(0, 0);
            this.m_btnKeep.InActive = false;
            this.m_btnKeep.Name = "m_btnKeep";
            this.m_btnKeep.Selected = false;
            this.m_btnKeep.TextVerticalCentered = true;
            this.m_btnKeep.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnKeep.AlraLioFontSize = EFontSize.EFontSize9;
            this.m_btnKeep.AlraLioFontStyle = EFontStyle.ENormal;
            this.m_btnKeep.AlraLioFontType = EFontType.ETungaNormal;
            this.m_btnKeep.Click += OnKeepSheetClicked;
            // 
            // m_btnDelete
            // 
            resources.ApplyResources(m_btnDelete, "m_btnDelete");
            this.m_btnDelete.BackColor = Color.Transparent;
            this.m_btnDelete.Icon = null;
            this.m_btnDelete.IconLocation = new Point(0, 0);
            this.m_btnDelete.IconSize = new Size(0, 0);
            this.m_btnDelete.InActive = false;
            this.m_btnDelete.Name = "m_btnDelete";
            this.m_btnDelete.Selected = false;
            this.m_btnDelete.TextVerticalCentered = true;
            this.m_btnDelete.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnDelete.AlraLioFontSize = EFontSize.EFontSize9;
            this.m_btnDelete.AlraLioFontStyle = EFontStyle.ENormal;
            this.m_btnDelete.AlraLioFontType = EFontType.ETungaNormal;
            this.m_btnDelete.Click += OnDeleteSheetClicked;
            // 
            // m_lblWarning
            // 
            resources.ApplyResources(m_lblWarning, "m_lblWarning");
            this.m_lblWarning.BackColor = Color.FromArgb(205, 205, 205);
            this.m_lblWarning.BorderColor = Color.Red;
            this.m_lblWarning.CausesValidation = false;
            this.m_lblWarning.ForeColor = Color.Black;
            this.m_lblWarning.Name = "m_lblWarning";
            this.m_lblWarning.PaintBorder = false;
            this.m_lblWarning.AlraLioFontSize = EFontSize.EFontSize9;
            this.m_lblWarning.AlraLioFontType = EFontType.ETungaNormal;
            // 
            // m_btnCheckIgnore
            // 
            resources.ApplyResources(m_btnCheckIgnore, "m_btnCheckIgnore");
            this.m_btnCheckIgnore.BackColor = Color.Transparent;
            this.m_btnCheckIgnore.Icon = null;
            this.m_btnCheckIgnore.IconLocation = new Point(0, 0);
            this.m_btnCheckIgnore.IconSize = new Size(0, 0);
            this.m_btnCheckIgnore.InActive = false;
            this.m_btnCheckIgnore.Name = "m_btnCheckIgnore";
            this.m_btnCheckIgnore.Selected = false;
            this.m_btnCheckIgnore.TextVerticalCentered = true;
            this.m_btnCheckIgnore.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnCheckIgnore.AlraLioFontSize = EFontSize.EFontSize0;
            this.m_btnCheckIgnore.AlraLioFontStyle = EFontStyle.ENormal;
            this.m_btnCheckIgnore.AlraLioFontType = EFontType.ETungaNormal;
            this.m_btnCheckIgnore.Click += OnWarningCheckButtonClicked;
            // 
            // m_lblNoMoreWarnings
            // 
            this.m_lblNoMoreWarnings.BackColor = Color.FromArgb(205, 205, 205);
            this.m_lblNoMoreWarnings.BorderColor = Color.Red;
            this.m_lblNoMoreWarnings.CausesValidation = false;
            resources.ApplyResources(m_lblNoMoreWarnings, "m_lblNoMoreWarnings");
            this.m_lblNoMoreWarnings.ForeColor = Color.Black;
            this.m_lblNoMoreWarnings.Name = "m_lblNoMoreWarnings";
            this.m_lblNoMoreWarnings.PaintBorder = false;
            this.m_lblNoMoreWarnings.AlraLioFontSize = EFontSize.EFontSize9;
            this.m_lblNoMoreWarnings.AlraLioFontType = EFontType.ETungaNormal;
            // 
            // scalableLabel1
            // 
            this.scalableLabel1.BackColor = Color.FromArgb(205, 205, 205);
            this.scalableLabel1.BorderColor = Color.Red;
            this.scalableLabel1.CausesValidation = false;
            resources.ApplyResources(scalableLabel1, "scalableLabel1");
            this.scalableLabel1.ForeColor = Color.Black;
            this.scalableLabel1.Name = "scalableLabel1";
            this.scalableLabel1.PaintBorder = false;
            this.scalableLabel1.AlraLioFontSize = EFontSize.EFontSize9;
            this.scalableLabel1.AlraLioFontType = EFontType.ETungaNormal;
            // 
            // m_lblDetailMessage
            // 
            this.m_lblDetailMessage.BackColor = Color.FromArgb(205, 205, 205);
            this.m_lblDetailMessage.BorderColor = Color.Red;
            this.m_lblDetailMessage.CausesValidation = false;
            resources.ApplyResources(m_lblDetailMessage, "m_lblDetailMessage");
            this.m_lblDetailMessage.ForeColor = Color.Black;
            this.m_lblDetailMessage.Name = "m_lblDetailMessage";
            this.m_lblDetailMessage.PaintBorder = false;
            this.m_lblDetailMessage.AlraLioFontSize = EFontSize.EFontSize9;
            this.m_lblDetailMessage.AlraLioFontType = EFontType.ETungaNormal;
            // 
            // pnlColorRegionViewerMinimal1
            // 
            this.pnlColorRegionViewerMinimal1.BackColor = Color.FromArgb(205, 205, 205);
            this.pnlColorRegionViewerMinimal1.BackGroundImageSelected = null;
            this.pnlColorRegionViewerMinimal1.BackGroundImageUnSelected = null;
            resources.ApplyResources(pnlColorRegionViewerMinimal1, "pnlColorRegionViewerMinimal1");
            this.pnlColorRegionViewerMinimal1.Name = "pnlColorRegionViewerMinimal1";
            this.pnlColorRegionViewerMinimal1.Selected = false;
            // 
            // m_warningIcon
            // 
            resources.ApplyResources(m_warningIcon, "m_warningIcon");
            this.m_warningIcon.Name = "m_warningIcon";
            this.m_warningIcon.TabStop = false;
            this.m_warningIcon.TransparentColor = Color.FromArgb(255, 0, 0);
            // 
            // scalableLabel2
            // 
            this.scalableLabel2.BackColor = Color.FromArgb(205, 205, 205);
            this.scalableLabel2.BorderColor = Color.Red;
            this.scalableLabel2.CausesValidation = false;
            resources.ApplyResources(scalableLabel2, "scalableLabel2");
            this.scalableLabel2.ForeColor = Color.Black;
            this.scalableLabel2.Name = "scalableLabel2";
            this.scalableLabel2.PaintBorder = false;
            this.scalableLabel2.AlraLioFontSize = EFontSize.EFontSize9;
            this.scalableLabel2.AlraLioFontType = EFontType.ETungaNormal;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(m_lblDetailMessage);
            this.Controls.Add(scalableLabel2);
            this.Controls.Add(m_warningIcon);
            this.Controls.Add(pnlColorRegionViewerMinimal1);
            this.Controls.Add(scalableLabel1);
            this.Controls.Add(m_lblNoMoreWarnings);
            this.Controls.Add(m_btnCheckIgnore);
            this.Controls.Add(m_lblWarning);
            this.Controls.Add(m_btnDelete);
            this.Controls.Add(m_btnKeep);
            this.Name = "DlgCapricornMisAlignmentDetectionView";
            this.ShowHelpButton = true;
            this.SizeOfDialog = new Size(1170, 800);
            this.Controls.SetChildIndex(this.m_btnClose, 0);
            this.Controls.SetChildIndex(this.m_lblClose, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_lblCancel, 0);
            this.Controls.SetChildIndex(this.m_btnKeep, 0);
            this.Controls.SetChildIndex(this.m_btnDelete, 0);
            this.Controls.SetChildIndex(this.m_lblWarning, 0);
            this.Controls.SetChildIndex(this.m_btnCheckIgnore, 0);
            this.Controls.SetChildIndex(this.m_lblNoMoreWarnings, 0);
            this.Controls.SetChildIndex(this.scalableLabel1, 0);
            this.Controls.SetChildIndex(this.pnlColorRegionViewerMinimal1, 0);
            this.Controls.SetChildIndex(this.m_warningIcon, 0);
            this.Controls.SetChildIndex(this.scalableLabel2, 0);
            this.Controls.SetChildIndex(this.m_lblDetailMessage, 0);
            ((System.ComponentModel.ISupportInitialize)m_warningIcon).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// The explicit implementation maps the interface's Close onto the form's own Close.
        /// </summary>
        void IMisAlignmentDetectionView.Close()
        {
            Close();
        }
    }
}
