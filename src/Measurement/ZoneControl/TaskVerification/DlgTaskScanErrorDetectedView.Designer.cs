namespace ATSII.Measurement.ZoneControl.TaskVerification
{
    partial class DlgTaskScanErrorDetectedView
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgTaskScanErrorDetectedView));
            this.pnlColorRegionViewerMinimal1 = new ColorRegionViewer.PnlColorRegionViewerMinimal();
            this.m_lblDetailMessage = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_warningIcon = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.scalableLabel1 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnCheckIgnore = new AlraLio.UI.Scalable.Control.BtnCheckBox();
            this.scalableLabel2 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblWarning = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnDelete = new AlraLio.UI.Scalable.Control.BtnKeyDoubleWidthGray();
            this.m_btnKeep = new AlraLio.UI.Scalable.Control.BtnKeyDoubleWidthGray();
            this.scalableLabel3 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            ((System.ComponentModel.ISupportInitialize)(this.m_warningIcon)).BeginInit();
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
            // pnlColorRegionViewerMinimal1
            // 
            this.pnlColorRegionViewerMinimal1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.pnlColorRegionViewerMinimal1.BackGroundImageSelected = null;
            this.pnlColorRegionViewerMinimal1.BackGroundImageUnSelected = null;
            this.pnlColorRegionViewerMinimal1.FirstVisibleDetailedPatchViewed = 0;
            resources.ApplyResources(this.pnlColorRegionViewerMinimal1, "pnlColorRegionViewerMinimal1");
            this.pnlColorRegionViewerMinimal1.Name = "pnlColorRegionViewerMinimal1";
            this.pnlColorRegionViewerMinimal1.Selected = false;
            // 
            // m_lblDetailMessage
            // 
            this.m_lblDetailMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblDetailMessage.BorderColor = System.Drawing.Color.Red;
            this.m_lblDetailMessage.CausesValidation = false;
            resources.ApplyResources(this.m_lblDetailMessage, "m_lblDetailMessage");
            this.m_lblDetailMessage.ForeColor = System.Drawing.Color.Black;
            this.m_lblDetailMessage.Name = "m_lblDetailMessage";
            this.m_lblDetailMessage.PaintBorder = false;
            this.m_lblDetailMessage.AlraLioFontSize = AlraLio.UI.EFontSize.ES9;
            this.m_lblDetailMessage.AlraLioFontType = AlraLio.UI.EFontType.EGILL;
            // 
            // m_warningIcon
            // 
            resources.ApplyResources(this.m_warningIcon, "m_warningIcon");
            this.m_warningIcon.Name = "m_warningIcon";
            this.m_warningIcon.TabStop = false;
            this.m_warningIcon.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // scalableLabel1
            // 
            this.scalableLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.scalableLabel1.BorderColor = System.Drawing.Color.Red;
            this.scalableLabel1.CausesValidation = false;
            resources.ApplyResources(this.scalableLabel1, "scalableLabel1");
            this.scalableLabel1.ForeColor = System.Drawing.Color.Black;
            this.scalableLabel1.Name = "scalableLabel1";
            this.scalableLabel1.PaintBorder = false;
            this.scalableLabel1.AlraLioFontSize = AlraLio.UI.EFontSize.ES9;
            this.scalableLabel1.AlraLioFontType = AlraLio.UI.EFontType.EGILL;
            // 
            // m_btnCheckIgnore
            // 
            resources.ApplyResources(this.m_btnCheckIgnore, "m_btnCheckIgnore");
            this.m_btnCheckIgnore.BackColor = System.Drawing.Color.Transparent;
            this.m_btnCheckIgnore.Icon = null;
            this.m_btnCheckIgnore.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnCheckIgnore.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnCheckIgnore.InActive = false;
            this.m_btnCheckIgnore.Name = "m_btnCheckIgnore";
            this.m_btnCheckIgnore.Selected = false;
            this.m_btnCheckIgnore.TextVerticalCentered = true;
            this.m_btnCheckIgnore.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnCheckIgnore.AlraLioFontSize = AlraLio.UI.EFontSize.ES7;
            this.m_btnCheckIgnore.AlraLioFontStyle = AlraLio.UI.EFontStyle.ESTANDARD;
            this.m_btnCheckIgnore.AlraLioFontType = AlraLio.UI.EFontType.EGILL;
            this.m_btnCheckIgnore.Click += new System.EventHandler(this.OnWarningCheckButtonClicked);
            // 
            // scalableLabel2
            // 
            this.scalableLabel2.BackColor = System.Drawing.Color.Transparent;
            this.scalableLabel2.BorderColor = System.Drawing.Color.Red;
            this.scalableLabel2.CausesValidation = false;
            resources.ApplyResources(this.scalableLabel2, "scalableLabel2");
            this.scalableLabel2.ForeColor = System.Drawing.Color.Black;
            this.scalableLabel2.Name = "scalableLabel2";
            this.scalableLabel2.PaintBorder = false;
            this.scalableLabel2.AlraLioFontSize = AlraLio.UI.EFontSize.ES9;
            this.scalableLabel2.AlraLioFontType = AlraLio.UI.EFontType.EGILL;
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
            this.m_lblWarning.AlraLioFontSize = AlraLio.UI.EFontSize.ES9;
            this.m_lblWarning.AlraLioFontType = AlraLio.UI.EFontType.EGILL;
            // 
            // m_btnDelete
            // 
            resources.ApplyResources(this.m_btnDelete, "m_btnDelete");
            this.m_btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.m_btnDelete.Icon = null;
            this.m_btnDelete.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnDelete.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnDelete.InActive = false;
            this.m_btnDelete.Name = "m_btnDelete";
            this.m_btnDelete.Selected = false;
            this.m_btnDelete.TextVerticalCentered = true;
            this.m_btnDelete.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnDelete.AlraLioFontSize = AlraLio.UI.EFontSize.ES9;
            this.m_btnDelete.AlraLioFontStyle = AlraLio.UI.EFontStyle.ESTANDARD;
            this.m_btnDelete.AlraLioFontType = AlraLio.UI.EFontType.EGILL;
            this.m_btnDelete.Click += new System.EventHandler(this.OnDeleteSheetClicked);
            // 
            // m_btnKeep
            // 
            resources.ApplyResources(this.m_btnKeep, "m_btnKeep");
            this.m_btnKeep.BackColor = System.Drawing.Color.Transparent;
            this.m_btnKeep.Icon = null;
            this.m_btnKeep.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnKeep.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnKeep.InActive = false;
            this.m_btnKeep.Name = "m_btnKeep";
            this.m_btnKeep.Selected = false;
            this.m_btnKeep.TextVerticalCentered = true;
            this.m_btnKeep.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnKeep.AlraLioFontSize = AlraLio.UI.EFontSize.ES9;
            this.m_btnKeep.AlraLioFontStyle = AlraLio.UI.EFontStyle.ESTANDARD;
            this.m_btnKeep.AlraLioFontType = AlraLio.UI.EFontType.EGILL;
            this.m_btnKeep.Click += new System.EventHandler(this.OnKeepSheetClicked);
            // 
            // scalableLabel3
            // 
            this.scalableLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.scalableLabel3.BorderColor = System.Drawing.Color.Red;
            this.scalableLabel3.CausesValidation = false;
            resources.ApplyResources(this.scalableLabel3, "scalableLabel3");
            this.scalableLabel3.ForeColor = System.Drawing.Color.Black;
            this.scalableLabel3.Name = "scalableLabel3";
            this.scalableLabel3.PaintBorder = false;
            this.scalableLabel3.AlraLioFontSize = AlraLio.UI.EFontSize.ES9;
            this.scalableLabel3.AlraLioFontType = AlraLio.UI.EFontType.EGILL;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_lblDetailMessage);
            this.Controls.Add(this.scalableLabel3);
            this.Controls.Add(this.m_lblWarning);
            this.Controls.Add(this.m_btnDelete);
            this.Controls.Add(this.m_btnKeep);
            this.Controls.Add(this.scalableLabel2);
            this.Controls.Add(this.m_btnCheckIgnore);
            this.Controls.Add(this.m_warningIcon);
            this.Controls.Add(this.scalableLabel1);
            this.Controls.Add(this.pnlColorRegionViewerMinimal1);
            this.Name = "DlgTaskScanErrorDetectedView";
            this.SizeOfDialog = new System.Drawing.Size(1170, 800);
            this.Controls.SetChildIndex(this.m_btnClose, 0);
            this.Controls.SetChildIndex(this.m_lblClose, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_lblCancel, 0);
            this.Controls.SetChildIndex(this.pnlColorRegionViewerMinimal1, 0);
            this.Controls.SetChildIndex(this.scalableLabel1, 0);
            this.Controls.SetChildIndex(this.m_warningIcon, 0);
            this.Controls.SetChildIndex(this.m_btnCheckIgnore, 0);
            this.Controls.SetChildIndex(this.scalableLabel2, 0);
            this.Controls.SetChildIndex(this.m_btnKeep, 0);
            this.Controls.SetChildIndex(this.m_btnDelete, 0);
            this.Controls.SetChildIndex(this.m_lblWarning, 0);
            this.Controls.SetChildIndex(this.scalableLabel3, 0);
            this.Controls.SetChildIndex(this.m_lblDetailMessage, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_warningIcon)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblDetailMessage;
        private AlraLio.UI.Scalable.Control.ScalablePictureBox m_warningIcon;
        private AlraLio.UI.Scalable.Control.ScalableLabel scalableLabel1;
        private AlraLio.UI.Scalable.Control.BtnCheckBox m_btnCheckIgnore;
        private AlraLio.UI.Scalable.Control.ScalableLabel scalableLabel2;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblWarning;
        private AlraLio.UI.Scalable.Control.BtnKeyDoubleWidthGray m_btnDelete;
        private AlraLio.UI.Scalable.Control.BtnKeyDoubleWidthGray m_btnKeep;
        private AlraLio.UI.Scalable.Control.ScalableLabel scalableLabel3;
        private ColorRegionViewer.PnlColorRegionViewerMinimal pnlColorRegionViewerMinimal1;
    }
}
