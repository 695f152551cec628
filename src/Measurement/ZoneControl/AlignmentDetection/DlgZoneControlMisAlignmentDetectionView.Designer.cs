using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio;

namespace ATSII.Measurement.ZoneControl.AlignmentDetection
{
	public partial class DlgZoneControlMisAlignmentDetectionView
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(DlgZoneControlMisAlignmentDetectionView));
			this.m_warningIcon = new ScalablePictureBox();
			this.scalableLabel1 = new ScalableLabel();
			this.m_lblDetailMessage = new ScalableLabel();
			this.scalableLabel2 = new ScalableLabel();
			this.m_lblWarning = new ScalableLabel();
			this.pnlColorRegionViewerMinimal1 = new ColorRegionViewer.PnlColorRegionViewerMinimal();
			this.m_lblNoMoreWarnings = new ScalableLabel();
			this.m_btnCheckIgnore = new Checkbox();
			this.m_btnKeep = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
			this.m_btnDelete = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
			((System.ComponentModel.ISupportInitialize)(this.m_warningIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// m_warningIcon
			// 
			resources.ApplyResources(this.m_warningIcon, "m_warningIcon");
			this.m_warningIcon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_warningIcon.Name = "m_warningIcon";
			this.m_warningIcon.TabStop = false;
			this.m_warningIcon.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			// 
			// scalableLabel1
			// 
			resources.ApplyResources(this.scalableLabel1, "scalableLabel1");
			this.scalableLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.scalableLabel1.BorderColor = System.Drawing.Color.Red;
			this.scalableLabel1.CausesValidation = false;
			this.scalableLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
			this.scalableLabel1.Name = "scalableLabel1";
			this.scalableLabel1.PaintBorder = false;
			this.scalableLabel1.AlraLioFontSize = AlraLio.UI.EFontSize.Smallest;
			this.scalableLabel1.AlraLioFontType = AlraLio.UI.EFontType.PressToolRegular;
			// 
			// m_lblDetailMessage
			// 
			resources.ApplyResources(this.m_lblDetailMessage, "m_lblDetailMessage");
			this.m_lblDetailMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_lblDetailMessage.BorderColor = System.Drawing.Color.Red;
			this.m_lblDetailMessage.CausesValidation = false;
			this.m_lblDetailMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
			this.m_lblDetailMessage.Name = "m_lblDetailMessage";
			this.m_lblDetailMessage.PaintBorder = false;
			this.m_lblDetailMessage.AlraLioFontSize = AlraLio.UI.EFontSize.Smaller;
			this.m_lblDetailMessage.AlraLioFontType = AlraLio.UI.EFontType.PressToolRegular;
			// 
			// scalableLabel2
			// 
			resources.ApplyResources(this.scalableLabel2, "scalableLabel2");
			this.scalableLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.scalableLabel2.BorderColor = System.Drawing.Color.Red;
			this.scalableLabel2.CausesValidation = false;
			this.scalableLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
			this.scalableLabel2.Name = "scalableLabel2";
			this.scalableLabel2.PaintBorder = false;
			this.scalableLabel2.AlraLioFontSize = AlraLio.UI.EFontSize.Smaller;
			this.scalableLabel2.AlraLioFontType = AlraLio.UI.EFontType.PressToolRegular;
			// 
			// m_lblWarning
			// 
			resources.ApplyResources(this.m_lblWarning, "m_lblWarning");
			this.m_lblWarning.BackColor = Color.White;
			this.m_lblWarning.BorderColor = Color.Red;
			this.m_lblWarning.CausesValidation = false;
			this.m_lblWarning.ForeColor = Color.FromArgb(91, 91, 91);
			this.m_lblWarning.Name = "m_lblWarning";
			this.m_lblWarning.PaintBorder = false;
			this.m_lblWarning.AlraLioFontSize = AlraLio.UI.EFontSize.Smaller;
			this.m_lblWarning.AlraLioFontType = AlraLio.UI.EFontType.PressToolRegular;
			// 
			// pnlColorRegionViewerMinimal1
			// 
			resources.ApplyResources(this.pnlColorRegionViewerMinimal1, "pnlColorRegionViewerMinimal1");
			this.pnlColorRegionViewerMinimal1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.pnlColorRegionViewerMinimal1.BackGroundImageSelected = null;
			this.pnlColorRegionViewerMinimal1.BackGroundImageUnSelected = null;
			this.pnlColorRegionViewerMinimal1.FirstVisibleDetailedPatchViewed = 0;
			this.pnlColorRegionViewerMinimal1.Name = "pnlColorRegionViewerMinimal1";
			this.pnlColorRegionViewerMinimal1.Selected = false;
			// 
			// m_lblNoMoreWarnings
			// 
			resources.ApplyResources(this.m_lblNoMoreWarnings, "m_lblNoMoreWarnings");
			this.m_lblNoMoreWarnings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_lblNoMoreWarnings.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_lblNoMoreWarnings.CausesValidation = false;
			this.m_lblNoMoreWarnings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
			this.m_lblNoMoreWarnings.Name = "m_lblNoMoreWarnings";
			this.m_lblNoMoreWarnings.PaintBorder = false;
			this.m_lblNoMoreWarnings.AlraLioFontSize = AlraLio.UI.EFontSize.Smaller;
			this.m_lblNoMoreWarnings.AlraLioFontStyle = AlraLio.UI.EFontStyle.Underline;
			this.m_lblNoMoreWarnings.AlraLioFontType = AlraLio.UI.EFontType.PressToolRegular;
			// 
			// m_btnCheckIgnore
			// 
			resources.ApplyResources(this.m_btnCheckIgnore, "m_btnCheckIgnore");
			this.m_btnCheckIgnore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_btnCheckIgnore.BackGroundImageSelected = null;
			this.m_btnCheckIgnore.BackGroundImageUnSelected = null;
			this.m_btnCheckIgnore.IsChecked = true;
			this.m_btnCheckIgnore.IsEnabled = true;
			this.m_btnCheckIgnore.Name = "m_btnCheckIgnore";
			this.m_btnCheckIgnore.Selected = false;
			this.m_btnCheckIgnore.Click += new System.EventHandler(this.OnWarningCheckButtonClicked);
			// 
			// m_btnKeep
			// 
			resources.ApplyResources(this.m_btnKeep, "m_btnKeep");
			this.m_btnKeep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_btnKeep.ForeColor = System.Drawing.Color.White;
			this.m_btnKeep.Icon = null;
			this.m_btnKeep.IconLocation = new System.Drawing.Point(0, 0);
			this.m_btnKeep.IconSize = new System.Drawing.Size(0, 0);
			this.m_btnKeep.InActive = false;
			this.m_btnKeep.Name = "m_btnKeep";
			this.m_btnKeep.Selected = false;
			this.m_btnKeep.TextVerticalCentered = true;
			this.m_btnKeep.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.m_btnKeep.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
			this.m_btnKeep.AlraLioFontStyle = AlraLio.UI.EFontStyle.Underline;
			this.m_btnKeep.AlraLioFontType = AlraLio.UI.EFontType.PressToolRegular;
			this.m_btnKeep.Click += new System.EventHandler(this.OnKeepSheetClicked);
			// 
			// m_btnDelete
			// 
			resources.ApplyResources(this.m_btnDelete, "m_btnDelete");
			this.m_btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_btnDelete.ForeColor = System.Drawing.Color.White;
			this.m_btnDelete.Icon = null;
			this.m_btnDelete.IconLocation = new System.Drawing.Point(0, 0);
			this.m_btnDelete.IconSize = new System.Drawing.Size(0, 0);
			this.m_btnDelete.InActive = false;
			this.m_btnDelete.Name = "m_btnDelete";
			this.m_btnDelete.Selected = false;
			this.m_btnDelete.TextVerticalCentered = true;
			this.m_btnDelete.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.m_btnDelete.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
			this.m_btnDelete.AlraLioFontStyle = AlraLio.UI.EFontStyle.Underline;
			this.m_btnDelete.AlraLioFontType = AlraLio.UI.EFontType.PressToolRegular;
			this.m_btnDelete.Click += new System.EventHandler(this.OnDeleteSheetClicked);

			// 
			// DlgZoneControlMisAlignmentDetectionView
			// 
			this.CenterPanelVisible = true;
			resources.ApplyResources(this, "$this");
			this.CloseVisible = true;
			this.Controls.Add(this.m_btnDelete);
			this.Controls.Add(this.m_btnKeep);
			this.Controls.Add(this.m_lblNoMoreWarnings);
			this.Controls.Add(this.m_btnCheckIgnore);
			this.Controls.Add(this.scalableLabel2);
			this.Controls.Add(this.m_lblWarning);
			this.Controls.Add(this.m_lblDetailMessage);
			this.Controls.Add(this.pnlColorRegionViewerMinimal1);
			this.Controls.Add(this.m_warningIcon);
			this.Controls.Add(this.scalableLabel1);
			this.Name = "DlgZoneControlMisAlignmentDetectionView";
			this.Controls.SetChildIndex(this.scalableLabel1, 0);
			this.Controls.SetChildIndex(this.m_warningIcon, 0);
			this.Controls.SetChildIndex(this.pnlColorRegionViewerMinimal1, 0);
			this.Controls.SetChildIndex(this.m_lblDetailMessage, 0);
			this.Controls.SetChildIndex(this.m_lblWarning, 0);
			this.Controls.SetChildIndex(this.scalableLabel2, 0);
			this.Controls.SetChildIndex(this.m_btnCheckIgnore, 0);
			this.Controls.SetChildIndex(this.m_lblNoMoreWarnings, 0);
			this.Controls.SetChildIndex(this.m_btnKeep, 0);
			this.Controls.SetChildIndex(this.m_btnDelete, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_warningIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private ScalablePictureBox m_warningIcon;
		private ScalableLabel m_lblDetailMessage;
		private ColorRegionViewer.PnlColorRegionViewerMinimal pnlColorRegionViewerMinimal1;
		private ScalableLabel scalableLabel2;
		private ScalableLabel m_lblWarning;
		private ScalableLabel m_lblNoMoreWarnings;
		private Checkbox m_btnCheckIgnore;
		private AlraLio.UI.TigerStudio.Buttons.BtnAction m_btnKeep;
		private AlraLio.UI.TigerStudio.Buttons.BtnAction m_btnDelete;
		private ScalableLabel scalableLabel1;
	}
}
