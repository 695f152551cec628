namespace ATSII
{
    partial class DlgScanBarcode
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.measureBarcodeLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.measuredBarcodeEditBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.measureButton = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
            this.SuspendLayout();
            // 
            // measureBarcodeLabel
            // 
            this.measureBarcodeLabel.AutoSize = true;
            this.measureBarcodeLabel.BackColor = System.Drawing.Color.Transparent;
            this.measureBarcodeLabel.BorderColor = System.Drawing.Color.Red;
            this.measureBarcodeLabel.CausesValidation = false;
            this.measureBarcodeLabel.Font = new System.Drawing.Font("Arial", 13F);
            this.measureBarcodeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.measureBarcodeLabel.Location = new System.Drawing.Point(21, 110);
            this.measureBarcodeLabel.Name = "measureBarcodeLabel";
            this.measureBarcodeLabel.PaintBorder = false;
            this.measureBarcodeLabel.Size = new System.Drawing.Size(257, 21);
            this.measureBarcodeLabel.TabIndex = 6;
            this.measureBarcodeLabel.Text = "Scan barcode for current sheet";
            this.measureBarcodeLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.measureBarcodeLabel.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_13;
            this.measureBarcodeLabel.AlraLioFontSizeString = "SIZE_13";
            this.measureBarcodeLabel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.measureBarcodeLabel.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // measuredBarcodeEditBox
            // 
            this.measuredBarcodeEditBox.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.measuredBarcodeEditBox.Location = new System.Drawing.Point(25, 134);
            this.measuredBarcodeEditBox.Name = "measuredBarcodeEditBox";
            this.measuredBarcodeEditBox.Size = new System.Drawing.Size(253, 23);
            this.measuredBarcodeEditBox.TabIndex = 7;
            this.measuredBarcodeEditBox.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_10;
            this.measuredBarcodeEditBox.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            this.measuredBarcodeEditBox.TextChanged += new System.EventHandler(this.measuredBarcodeEditBox_TextChanged);
            this.measuredBarcodeEditBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.measuredBarcodeEditBox_KeyDown);
            this.measuredBarcodeEditBox.Leave += new System.EventHandler(this.measuredBarcodeEditBox_Leave);
            // 
            // measureButton
            // 
            this.measureButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.measureButton.BackColor = System.Drawing.Color.Transparent;
            this.measureButton.Enabled = false;
            this.measureButton.Font = new System.Drawing.Font("Arial", 11F);
            this.measureButton.ForeColor = System.Drawing.Color.White;
            this.measureButton.Icon = null;
            this.measureButton.IconLocation = new System.Drawing.Point(0, 0);
            this.measureButton.IconSize = new System.Drawing.Size(0, 0);
            this.measureButton.InActive = false;
            this.measureButton.Location = new System.Drawing.Point(575, 398);
            this.measureButton.Name = "measureButton";
            this.measureButton.Selected = false;
            this.measureButton.Size = new System.Drawing.Size(188, 44);
            this.measureButton.TabIndex = 45;
            this.measureButton.Text = "Measure";
            this.measureButton.TextVerticalCentered = true;
            this.measureButton.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.measureButton.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_11;
            this.measureButton.AlraLioFontSizeString = "SIZE_11";
            this.measureButton.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.measureButton.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            this.measureButton.Click += new System.EventHandler(this.measureButton_Click);
            // 
            // DlgScanBarcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CenterPanelVisible = true;
            this.ClientSize = new System.Drawing.Size(775, 454);
            this.CloseVisible = true;
            this.Controls.Add(this.measureButton);
            this.Controls.Add(this.measuredBarcodeEditBox);
            this.Controls.Add(this.measureBarcodeLabel);
            this.Name = "DlgScanBarcode";
            this.Text = "DlgScanBarcode";
            this.TitleText = "Scan Barcode";
            this.CloseAction += new System.Action(this.DlgScanBarcode_CloseAction);
            this.Load += new System.EventHandler(this.DlgScanBarcode_Load);
            this.Shown += new System.EventHandler(this.DlgScanBarcode_Shown);
            this.Controls.SetChildIndex(this.measureBarcodeLabel, 0);
            this.Controls.SetChildIndex(this.measuredBarcodeEditBox, 0);
            this.Controls.SetChildIndex(this.measureButton, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private AlraLio.UI.Scalable.Control.ScalableLabel measureBarcodeLabel;
        private AlraLio.UI.Scalable.Control.ScalableEditBox measuredBarcodeEditBox;
        private AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted measureButton;
    }
}
