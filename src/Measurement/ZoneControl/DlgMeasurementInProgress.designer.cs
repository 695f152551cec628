namespace ATSII.Measurement.ZoneControl
{
    partial class DlgMeasurementInProgress
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgMeasurementInProgress));
			this.scalableLabel2 = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._colorBarScrollPanel = new AlraLio.UI.Scalable.Control.ScalablePanelScroll();
			this._verticalAlignmentLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._startingZoneLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._scanCompleteLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._startingZoneArrow = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
			this._scalableLabel2b = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._startingZoneArrowPointingLeft = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
			this._btnAcceptMeasurement = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
			this._btnCancel = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
			((System.ComponentModel.ISupportInitialize)(this._startingZoneArrow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._startingZoneArrowPointingLeft)).BeginInit();
			this.SuspendLayout();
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
			this.scalableLabel2.AlraLioFontSize = AlraLio.UI.EFontSize.pf10;
			this.scalableLabel2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this.scalableLabel2.AlraLioFontType = AlraLio.UI.EFontType.Calibri;
			// 
			// _colorBarScrollPanel
			// 
			resources.ApplyResources(this._colorBarScrollPanel, "_colorBarScrollPanel");
			this._colorBarScrollPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this._colorBarScrollPanel.BackGroundImageSelected = null;
			this._colorBarScrollPanel.BackGroundImageUnSelected = null;
			this._colorBarScrollPanel.Name = "_colorBarScrollPanel";
			this._colorBarScrollPanel.Selected = false;
			// 
			// _verticalAlignmentLabel
			// 
			resources.ApplyResources(this._verticalAlignmentLabel, "_verticalAlignmentLabel");
			this._verticalAlignmentLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this._verticalAlignmentLabel.BorderColor = System.Drawing.Color.Red;
			this._verticalAlignmentLabel.CausesValidation = false;
			this._verticalAlignmentLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
			this._verticalAlignmentLabel.Name = "_verticalAlignmentLabel";
			this._verticalAlignmentLabel.PaintBorder = false;
			this._verticalAlignmentLabel.AlraLioFontSize = AlraLio.UI.EFontSize.pf10;
			this._verticalAlignmentLabel.AlraLioFontType = AlraLio.UI.EFontType.Calibri;
			// 
			// _startingZoneArrow
			// 
			resources.ApplyResources(this._startingZoneArrow, "_startingZoneArrow");
			this._startingZoneArrow.Name = "_startingZoneArrow";
			this._startingZoneArrow.TabStop = false;
			this._startingZoneArrow.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			// 
			// _scalableLabel2b
			// 
			resources.ApplyResources(this._scalableLabel2b, "_scalableLabel2b");
			this._scalableLabel2b.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this._scalableLabel2b.BorderColor = System.Drawing.Color.Red;
			this._scalableLabel2b.CausesValidation = false;
			this._scalableLabel2b.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
			this._scalableLabel2b.Name = "_scalableLabel2b";
			this._scalableLabel2b.PaintBorder = false;
			this._scalableLabel2b.AlraLioFontSize = AlraLio.UI.EFontSize.pf10;
			this._scalableLabel2b.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._scalableLabel2b.AlraLioFontType = AlraLio.UI.EFontType.Calibri;
			// 
			// _startingZoneArrowPointingLeft
			// 
			resources.ApplyResources(this._startingZoneArrowPointingLeft, "_startingZoneArrowPointingLeft");
			this._startingZoneArrowPointingLeft.Name = "_startingZoneArrowPointingLeft";
			this._startingZoneArrowPointingLeft.TabStop = false;
			this._startingZoneArrowPointingLeft.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			// 
			// _startingZoneLabel
			// 
			resources.ApplyResources(this._startingZoneLabel, "_startingZoneLabel");
			this._startingZoneLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this._startingZoneLabel.BorderColor = System.Drawing.Color.Red;
			this._startingZoneLabel.CausesValidation = false;
			this._startingZoneLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
			this._startingZoneLabel.Name = "_startingZoneLabel";
			this._startingZoneLabel.PaintBorder = false;
			this._startingZoneLabel.AlraLioFontSize = AlraLio.UI.EFontSize.pf10;
			this._startingZoneLabel.AlraLioFontType = AlraLio.UI.EFontType.Calibri;
			// 
			// _scanCompleteLabel
			// 
			resources.ApplyResources(this._scanCompleteLabel, "_scanCompleteLabel");
			this._scanCompleteLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this._scanCompleteLabel.BorderColor = System.Drawing.Color.Red;
			this._scanCompleteLabel.CausesValidation = false;
			this._scanCompleteLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
			this._scanCompleteLabel.Name = "_scanCompleteLabel";
			this._scanCompleteLabel.PaintBorder = false;
			this._scanCompleteLabel.AlraLioFontSize = AlraLio.UI.EFontSize.pf10;
			this._scanCompleteLabel.AlraLioFontType = AlraLio.UI.EFontType.Calibri;
			// 
			// _btnAcceptMeasurement
			// 
			resources.ApplyResources(this._btnAcceptMeasurement, "_btnAcceptMeasurement");
			this._btnAcceptMeasurement.BackColor = System.Drawing.Color.White;
			this._btnAcceptMeasurement.ForeColor = System.Drawing.Color.White;
			this._btnAcceptMeasurement.Icon = null;
			this._btnAcceptMeasurement.IconLocation = new System.Drawing.Point(0, 0);
			this._btnAcceptMeasurement.IconSize = new System.Drawing.Size(0, 0);
			this._btnAcceptMeasurement.InActive = false;
			this._btnAcceptMeasurement.Name = "_btnAcceptMeasurement";
			this._btnAcceptMeasurement.Selected = false;
			this._btnAcceptMeasurement.TextVerticalCentered = true;
			this._btnAcceptMeasurement.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this._btnAcceptMeasurement.AlraLioFontSize = AlraLio.UI.EFontSize.pf10;
			this._btnAcceptMeasurement.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._btnAcceptMeasurement.AlraLioFontType = AlraLio.UI.EFontType.Calibri;
			this._btnAcceptMeasurement.Click += new System.EventHandler(this.OnAcceptMeasurement);
			// 
			// _btnCancel
			// 
			resources.ApplyResources(this._btnCancel, "_btnCancel");
			this._btnCancel.BackColor = System.Drawing.Color.White;
			this._btnCancel.ForeColor = System.Drawing.Color.White;
			this._btnCancel.Icon = null;
			this._btnCancel.IconLocation = new System.Drawing.Point(0, 0);
			this._btnCancel.IconSize = new System.Drawing.Size(0, 0);
			this._btnCancel.InActive = false;
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Selected = false;
			this._btnCancel.TextVerticalCentered = true;
			this._btnCancel.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this._btnCancel.AlraLioFontSize = AlraLio.UI.EFontSize.pf10;
			this._btnCancel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._btnCancel.AlraLioFontType = AlraLio.UI.EFontType.Calibri;
			this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
			// 
			// DlgMeasurementInProgress
			// 
			this.CenterPanelVisible = true;
			resources.ApplyResources(this, "$this");
			this.CloseVisible = true;
			this.Controls.Add(this._btnCancel);
			this.Controls.Add(this._btnAcceptMeasurement);
			this.Controls.Add(this._startingZoneArrowPointingLeft);
			this.Controls.Add(this._startingZoneArrow);
			this.Controls.Add(this._verticalAlignmentLabel);
			this.Controls.Add(this._scalableLabel2b);
			this.Controls.Add(this._scanCompleteLabel);
			this.Controls.Add(this._startingZoneLabel);
			this.Controls.Add(this._colorBarScrollPanel);
			this.Controls.Add(this.scalableLabel2);
			this.Name = "DlgMeasurementInProgress";
			this.ShowIcon = false;
			this.Controls.SetChildIndex(this.scalableLabel2, 0);
			this.Controls.SetChildIndex(this._colorBarScrollPanel, 0);
			this.Controls.SetChildIndex(this._startingZoneLabel, 0);
			this.Controls.SetChildIndex(this._scanCompleteLabel, 0);
			this.Controls.SetChildIndex(this._scalableLabel2b, 0);
			this.Controls.SetChildIndex(this._verticalAlignmentLabel, 0);
			this.Controls.SetChildIndex(this._startingZoneArrow, 0);
			this.Controls.SetChildIndex(this._startingZoneArrowPointingLeft, 0);
			this.Controls.SetChildIndex(this._btnAcceptMeasurement, 0);
			this.Controls.SetChildIndex(this._btnCancel, 0);
			((System.ComponentModel.ISupportInitialize)(this._startingZoneArrow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._startingZoneArrowPointingLeft)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

		private AlraLio.UI.Scalable.Control.ScalableLabel scalableLabel2;
		private AlraLio.UI.Scalable.Control.ScalablePanelScroll _colorBarScrollPanel;
		private AlraLio.UI.Scalable.Control.ScalableLabel _verticalAlignmentLabel;
		private AlraLio.UI.Scalable.Control.ScalableLabel _startingZoneLabel;
		private AlraLio.UI.Scalable.Control.ScalableLabel _scanCompleteLabel;
		private AlraLio.UI.Scalable.Control.ScalablePictureBox _startingZoneArrow;
		private AlraLio.UI.Scalable.Control.ScalableLabel _scalableLabel2b;
		private AlraLio.UI.Scalable.Control.ScalablePictureBox _startingZoneArrowPointingLeft;
		private AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted _btnAcceptMeasurement;
		private AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted _btnCancel;
	}
}
