namespace ATSII
{
    partial class DlgColorCertMetadata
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgColorCertMetadata));
            this.NameLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.nameEditBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.nameRequiredLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.jobNoRequiredLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.jobNoEditBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.jobNoLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.customerRequiredLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.customerEditBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.customerLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.businessUnitRequiredLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.businessUnitEditBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.businessUnitLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.brandRequiredLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.brandEditBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.brandLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.varietyRequiredLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.varietyEditBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.varietyLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.upc_SpecRequiredLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.upcSpecEditBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.UPC_SpecLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.prodOrderNoRequiredLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.prodOrderNoEditBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.prodOrderNoLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.artworkTargetRequiredLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.artworkTargetEditBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.artworkTargetLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.closeButton = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            resources.ApplyResources(this.NameLabel, "NameLabel");
            this.NameLabel.BackColor = System.Drawing.Color.Transparent;
            this.NameLabel.BorderColor = System.Drawing.Color.Red;
            this.NameLabel.CausesValidation = false;
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.PaintBorder = false;
            this.NameLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.NameLabel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.NameLabel.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            // 
            // nameEditBox
            // 
            resources.ApplyResources(this.nameEditBox, "nameEditBox");
            this.nameEditBox.Name = "nameEditBox";
            this.nameEditBox.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.nameEditBox.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            this.nameEditBox.TextChanged += new System.EventHandler(this.nameEditBox_TextChanged);
            // 
            // nameRequiredLabel
            // 
            resources.ApplyResources(this.nameRequiredLabel, "nameRequiredLabel");
            this.nameRequiredLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameRequiredLabel.BorderColor = System.Drawing.Color.Red;
            this.nameRequiredLabel.CausesValidation = false;
            this.nameRequiredLabel.ForeColor = System.Drawing.Color.Red;
            this.nameRequiredLabel.Name = "nameRequiredLabel";
            this.nameRequiredLabel.PaintBorder = false;
            this.nameRequiredLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.nameRequiredLabel.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            // 
            // jobNoRequiredLabel
            // 
            resources.ApplyResources(this.jobNoRequiredLabel, "jobNoRequiredLabel");
            this.jobNoRequiredLabel.BackColor = System.Drawing.Color.Transparent;
            this.jobNoRequiredLabel.BorderColor = System.Drawing.Color.Red;
            this.jobNoRequiredLabel.CausesValidation = false;
            this.jobNoRequiredLabel.ForeColor = System.Drawing.Color.Red;
            this.jobNoRequiredLabel.Name = "jobNoRequiredLabel";
            this.jobNoRequiredLabel.PaintBorder = false;
            this.jobNoRequiredLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.jobNoRequiredLabel.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            // 
            // jobNoEditBox
            // 
            resources.ApplyResources(this.jobNoEditBox, "jobNoEditBox");
            this.jobNoEditBox.Name = "jobNoEditBox";
            this.jobNoEditBox.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.jobNoEditBox.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            this.jobNoEditBox.TextChanged += new System.EventHandler(this.jobNoEditBox_TextChanged);
            // 
            // jobNoLabel
            // 
            resources.ApplyResources(this.jobNoLabel, "jobNoLabel");
            this.jobNoLabel.BackColor = System.Drawing.Color.Transparent;
            this.jobNoLabel.BorderColor = System.Drawing.Color.Red;
            this.jobNoLabel.CausesValidation = false;
            this.jobNoLabel.Name = "jobNoLabel";
            this.jobNoLabel.PaintBorder = false;
            this.jobNoLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.jobNoLabel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.jobNoLabel.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            // 
            // customerRequiredLabel
            // 
            resources.ApplyResources(this.customerRequiredLabel, "customerRequiredLabel");
            this.customerRequiredLabel.BackColor = System.Drawing.Color.Transparent;
            this.customerRequiredLabel.BorderColor = System.Drawing.Color.Red;
            this.customerRequiredLabel.CausesValidation = false;
            this.customerRequiredLabel.ForeColor = System.Drawing.Color.Red;
            this.customerRequiredLabel.Name = "customerRequiredLabel";
            this.customerRequiredLabel.PaintBorder = false;
            this.customerRequiredLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.customerRequiredLabel.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            // 
            // customerEditBox
            // 
            resources.ApplyResources(this.customerEditBox, "customerEditBox");
            this.customerEditBox.Name = "customerEditBox";
            this.customerEditBox.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.customerEditBox.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            this.customerEditBox.TextChanged += new System.EventHandler(this.customerEditBox_TextChanged);
            // 
            // customerLabel
            // 
            resources.ApplyResources(this.customerLabel, "customerLabel");
            this.customerLabel.BackColor = System.Drawing.Color.Transparent;
            this.customerLabel.BorderColor = System.Drawing.Color.Red;
            this.customerLabel.CausesValidation = false;
            this.customerLabel.Name = "customerLabel";
            this.customerLabel.PaintBorder = false;
            this.customerLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.customerLabel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.customerLabel.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            // 
            // businessUnitRequiredLabel
            // 
            resources.ApplyResources(this.businessUnitRequiredLabel, "businessUnitRequiredLabel");
            this.businessUnitRequiredLabel.BackColor = System.Drawing.Color.Transparent;
            this.businessUnitRequiredLabel.BorderColor = System.Drawing.Color.Red;
            this.businessUnitRequiredLabel.CausesValidation = false;
            this.businessUnitRequiredLabel.ForeColor = System.Drawing.Color.Red;
            this.businessUnitRequiredLabel.Name = "businessUnitRequiredLabel";
            this.businessUnitRequiredLabel.PaintBorder = false;
            this.businessUnitRequiredLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.businessUnitRequiredLabel.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            // 
            // businessUnitEditBox
            // 
            resources.ApplyResources(this.businessUnitEditBox, "businessUnitEditBox");
            this.businessUnitEditBox.Name = "businessUnitEditBox";
            this.businessUnitEditBox.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.businessUnitEditBox.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            this.businessUnitEditBox.TextChanged += new System.EventHandler(this.businessUnitEditBox_TextChanged);
            // 
            // businessUnitLabel
            // 
            resources.ApplyResources(this.businessUnitLabel, "businessUnitLabel");
            this.businessUnitLabel.BackColor = System.Drawing.Color.Transparent;
            this.businessUnitLabel.BorderColor = System.Drawing.Color.Red;
            this.businessUnitLabel.CausesValidation = false;
            this.businessUnitLabel.Name = "businessUnitLabel";
            this.businessUnitLabel.PaintBorder = false;
            this.businessUnitLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.businessUnitLabel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.businessUnitLabel.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            // 
            // brandRequiredLabel
            // 
            resources.ApplyResources(this.brandRequiredLabel, "brandRequiredLabel");
            this.brandRequiredLabel.BackColor = System.Drawing.Color.Transparent;
            this.brandRequiredLabel.BorderColor = System.Drawing.Color.Red;
            this.brandRequiredLabel.CausesValidation = false;
            this.brandRequiredLabel.ForeColor = System.Drawing.Color.Red;
            this.brandRequiredLabel.Name = "brandRequiredLabel";
            this.brandRequiredLabel.PaintBorder = false;
            this.brandRequiredLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.brandRequiredLabel.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            // 
            // brandEditBox
            // 
            resources.ApplyResources(this.brandEditBox, "brandEditBox");
            this.brandEditBox.Name = "brandEditBox";
            this.brandEditBox.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.brandEditBox.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            this.brandEditBox.TextChanged += new System.EventHandler(this.brandEditBox_TextChanged);
            // 
            // brandLabel
            // 
            resources.ApplyResources(this.brandLabel, "brandLabel");
            this.brandLabel.BackColor = System.Drawing.Color.Transparent;
            this.brandLabel.BorderColor = System.Drawing.Color.Red;
            this.brandLabel.CausesValidation = false;
            this.brandLabel.Name = "brandLabel";
            this.brandLabel.PaintBorder = false;
            this.brandLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.brandLabel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.brandLabel.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            // 
            // varietyRequiredLabel
            // 
            resources.ApplyResources(this.varietyRequiredLabel, "varietyRequiredLabel");
            this.varietyRequiredLabel.BackColor = System.Drawing.Color.Transparent;
            this.varietyRequiredLabel.BorderColor = System.Drawing.Color.Red;
            this.varietyRequiredLabel.CausesValidation = false;
            this.varietyRequiredLabel.ForeColor = System.Drawing.Color.Red;
            this.varietyRequiredLabel.Name = "varietyRequiredLabel";
            this.varietyRequiredLabel.PaintBorder = false;
            this.varietyRequiredLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.varietyRequiredLabel.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            // 
            // varietyEditBox
            // 
            resources.ApplyResources(this.varietyEditBox, "varietyEditBox");
            this.varietyEditBox.Name = "varietyEditBox";
            this.varietyEditBox.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.varietyEditBox.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            this.varietyEditBox.TextChanged += new System.EventHandler(this.varietyEditBox_TextChanged);
            // 
            // varietyLabel
            // 
            resources.ApplyResources(this.varietyLabel, "varietyLabel");
            this.varietyLabel.BackColor = System.Drawing.Color.Transparent;
            this.varietyLabel.BorderColor = System.Drawing.Color.Red;
            this.varietyLabel.CausesValidation = false;
            this.varietyLabel.Name = "varietyLabel";
            this.varietyLabel.PaintBorder = false;
            this.varietyLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.varietyLabel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.varietyLabel.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            // 
            // upc_SpecRequiredLabel
            // 
            resources.ApplyResources(this.upc_SpecRequiredLabel, "upc_SpecRequiredLabel");
            this.upc_SpecRequiredLabel.BackColor = System.Drawing.Color.Transparent;
            this.upc_SpecRequiredLabel.BorderColor = System.Drawing.Color.Red;
            this.upc_SpecRequiredLabel.CausesValidation = false;
            this.upc_SpecRequiredLabel.ForeColor = System.Drawing.Color.Red;
            this.upc_SpecRequiredLabel.Name = "upc_SpecRequiredLabel";
            this.upc_SpecRequiredLabel.PaintBorder = false;
            this.upc_SpecRequiredLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.upc_SpecRequiredLabel.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            // 
            // upcSpecEditBox
            // 
            resources.ApplyResources(this.upcSpecEditBox, "upcSpecEditBox");
            this.upcSpecEditBox.Name = "upcSpecEditBox";
            this.upcSpecEditBox.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.upcSpecEditBox.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            this.upcSpecEditBox.TextChanged += new System.EventHandler(this.upcSpecEditBox_TextChanged);
            // 
            // UPC_SpecLabel
            // 
            resources.ApplyResources(this.UPC_SpecLabel, "UPC_SpecLabel");
            this.UPC_SpecLabel.BackColor = System.Drawing.Color.Transparent;
            this.UPC_SpecLabel.BorderColor = System.Drawing.Color.Red;
            this.UPC_SpecLabel.CausesValidation = false;
            this.UPC_SpecLabel.Name = "UPC_SpecLabel";
            this.UPC_SpecLabel.PaintBorder = false;
            this.UPC_SpecLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.UPC_SpecLabel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.UPC_SpecLabel.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            // 
            // prodOrderNoRequiredLabel
            // 
            resources.ApplyResources(this.prodOrderNoRequiredLabel, "prodOrderNoRequiredLabel");
            this.prodOrderNoRequiredLabel.BackColor = System.Drawing.Color.Transparent;
            this.prodOrderNoRequiredLabel.BorderColor = System.Drawing.Color.Red;
            this.prodOrderNoRequiredLabel.CausesValidation = false;
            this.prodOrderNoRequiredLabel.ForeColor = System.Drawing.Color.Red;
            this.prodOrderNoRequiredLabel.Name = "prodOrderNoRequiredLabel";
            this.prodOrderNoRequiredLabel.PaintBorder = false;
            this.prodOrderNoRequiredLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.prodOrderNoRequiredLabel.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            // 
            // prodOrderNoEditBox
            // 
            resources.ApplyResources(this.prodOrderNoEditBox, "prodOrderNoEditBox");
            this.prodOrderNoEditBox.Name = "prodOrderNoEditBox";
            this.prodOrderNoEditBox.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.prodOrderNoEditBox.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            this.prodOrderNoEditBox.TextChanged += new System.EventHandler(this.prodOrderNoEditBox_TextChanged);
            // 
            // prodOrderNoLabel
            // 
            resources.ApplyResources(this.prodOrderNoLabel, "prodOrderNoLabel");
            this.prodOrderNoLabel.BackColor = System.Drawing.Color.Transparent;
            this.prodOrderNoLabel.BorderColor = System.Drawing.Color.Red;
            this.prodOrderNoLabel.CausesValidation = false;
            this.prodOrderNoLabel.Name = "prodOrderNoLabel";
            this.prodOrderNoLabel.PaintBorder = false;
            this.prodOrderNoLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.prodOrderNoLabel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.prodOrderNoLabel.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            // 
            // artworkTargetRequiredLabel
            // 
            resources.ApplyResources(this.artworkTargetRequiredLabel, "artworkTargetRequiredLabel");
            this.artworkTargetRequiredLabel.BackColor = System.Drawing.Color.Transparent;
            this.artworkTargetRequiredLabel.BorderColor = System.Drawing.Color.Red;
            this.artworkTargetRequiredLabel.CausesValidation = false;
            this.artworkTargetRequiredLabel.ForeColor = System.Drawing.Color.Red;
            this.artworkTargetRequiredLabel.Name = "artworkTargetRequiredLabel";
            this.artworkTargetRequiredLabel.PaintBorder = false;
            this.artworkTargetRequiredLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.artworkTargetRequiredLabel.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            // 
            // artworkTargetEditBox
            // 
            resources.ApplyResources(this.artworkTargetEditBox, "artworkTargetEditBox");
            this.artworkTargetEditBox.Name = "artworkTargetEditBox";
            this.artworkTargetEditBox.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.artworkTargetEditBox.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            this.artworkTargetEditBox.TextChanged += new System.EventHandler(this.artworkTargetEditBox_TextChanged);
            // 
            // artworkTargetLabel
            // 
            resources.ApplyResources(this.artworkTargetLabel, "artworkTargetLabel");
            this.artworkTargetLabel.BackColor = System.Drawing.Color.Transparent;
            this.artworkTargetLabel.BorderColor = System.Drawing.Color.Red;
            this.artworkTargetLabel.CausesValidation = false;
            this.artworkTargetLabel.Name = "artworkTargetLabel";
            this.artworkTargetLabel.PaintBorder = false;
            this.artworkTargetLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.artworkTargetLabel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.artworkTargetLabel.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.BackColor = System.Drawing.Color.Transparent;
            this.closeButton.ForeColor = System.Drawing.Color.White;
            this.closeButton.Icon = null;
            this.closeButton.IconLocation = new System.Drawing.Point(0, 0);
            this.closeButton.IconSize = new System.Drawing.Size(0, 0);
            this.closeButton.InActive = false;
            this.closeButton.Name = "closeButton";
            this.closeButton.Selected = false;
            this.closeButton.TextVerticalCentered = true;
            this.closeButton.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.closeButton.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.closeButton.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.closeButton.AlraLioFontType = AlraLio.UI.EFontType.Standard;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // DlgColorCertMetadata
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CenterPanelVisible = true;
            this.CloseVisible = true;
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.artworkTargetRequiredLabel);
            this.Controls.Add(this.artworkTargetEditBox);
            this.Controls.Add(this.artworkTargetLabel);
            this.Controls.Add(this.prodOrderNoRequiredLabel);
            this.Controls.Add(this.prodOrderNoEditBox);
            this.Controls.Add(this.prodOrderNoLabel);
            this.Controls.Add(this.upc_SpecRequiredLabel);
            this.Controls.Add(this.upcSpecEditBox);
            this.Controls.Add(this.UPC_SpecLabel);
            this.Controls.Add(this.varietyRequiredLabel);
            this.Controls.Add(this.varietyEditBox);
            this.Controls.Add(this.varietyLabel);
            this.Controls.Add(this.brandRequiredLabel);
            this.Controls.Add(this.brandEditBox);
            this.Controls.Add(this.brandLabel);
            this.Controls.Add(this.businessUnitRequiredLabel);
            this.Controls.Add(this.businessUnitEditBox);
            this.Controls.Add(this.businessUnitLabel);
            this.Controls.Add(this.customerRequiredLabel);
            this.Controls.Add(this.customerEditBox);
            this.Controls.Add(this.customerLabel);
            this.Controls.Add(this.jobNoRequiredLabel);
            this.Controls.Add(this.jobNoEditBox);
            this.Controls.Add(this.jobNoLabel);
            this.Controls.Add(this.nameRequiredLabel);
            this.Controls.Add(this.nameEditBox);
            this.Controls.Add(this.NameLabel);
            this.Name = "DlgColorCertMetadata";
            this.CloseAction += new System.Action(this.DlgColorCertMetadata_CloseAction);
            this.Load += new System.EventHandler(this.DlgColorCertMetadata_Load);
            this.Controls.SetChildIndex(this.NameLabel, 0);
            this.Controls.SetChildIndex(this.nameEditBox, 0);
            this.Controls.SetChildIndex(this.nameRequiredLabel, 0);
            this.Controls.SetChildIndex(this.jobNoLabel, 0);
            this.Controls.SetChildIndex(this.jobNoEditBox, 0);
            this.Controls.SetChildIndex(this.jobNoRequiredLabel, 0);
            this.Controls.SetChildIndex(this.customerLabel, 0);
            this.Controls.SetChildIndex(this.customerEditBox, 0);
            this.Controls.SetChildIndex(this.customerRequiredLabel, 0);
            this.Controls.SetChildIndex(this.businessUnitLabel, 0);
            this.Controls.SetChildIndex(this.businessUnitEditBox, 0);
            this.Controls.SetChildIndex(this.businessUnitRequiredLabel, 0);
            this.Controls.SetChildIndex(this.brandLabel, 0);
            this.Controls.SetChildIndex(this.brandEditBox, 0);
            this.Controls.SetChildIndex(this.brandRequiredLabel, 0);
            this.Controls.SetChildIndex(this.varietyLabel, 0);
            this.Controls.SetChildIndex(this.varietyEditBox, 0);
            this.Controls.SetChildIndex(this.varietyRequiredLabel, 0);
            this.Controls.SetChildIndex(this.UPC_SpecLabel, 0);
            this.Controls.SetChildIndex(this.upcSpecEditBox, 0);
            this.Controls.SetChildIndex(this.upc_SpecRequiredLabel, 0);
            this.Controls.SetChildIndex(this.prodOrderNoLabel, 0);
            this.Controls.SetChildIndex(this.prodOrderNoEditBox, 0);
            this.Controls.SetChildIndex(this.prodOrderNoRequiredLabel, 0);
            this.Controls.SetChildIndex(this.artworkTargetLabel, 0);
            this.Controls.SetChildIndex(this.artworkTargetEditBox, 0);
            this.Controls.SetChildIndex(this.artworkTargetRequiredLabel, 0);
            this.Controls.SetChildIndex(this.closeButton, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private AlraLio.UI.Scalable.Control.ScalableLabel NameLabel;
        private AlraLio.UI.Scalable.Control.ScalableEditBox nameEditBox;
        private AlraLio.UI.Scalable.Control.ScalableLabel nameRequiredLabel;
        private AlraLio.UI.Scalable.Control.ScalableLabel jobNoRequiredLabel;
        private AlraLio.UI.Scalable.Control.ScalableEditBox jobNoEditBox;
        private AlraLio.UI.Scalable.Control.ScalableLabel jobNoLabel;
        private AlraLio.UI.Scalable.Control.ScalableLabel customerRequiredLabel;
        private AlraLio.UI.Scalable.Control.ScalableEditBox customerEditBox;
        private AlraLio.UI.Scalable.Control.ScalableLabel customerLabel;
        private AlraLio.UI.Scalable.Control.ScalableLabel businessUnitRequiredLabel;
        private AlraLio.UI.Scalable.Control.ScalableEditBox businessUnitEditBox;
        private AlraLio.UI.Scalable.Control.ScalableLabel businessUnitLabel;
        private AlraLio.UI.Scalable.Control.ScalableLabel brandRequiredLabel;
        private AlraLio.UI.Scalable.Control.ScalableEditBox brandEditBox;
        private AlraLio.UI.Scalable.Control.ScalableLabel brandLabel;
        private AlraLio.UI.Scalable.Control.ScalableLabel varietyRequiredLabel;
        private AlraLio.UI.Scalable.Control.ScalableEditBox varietyEditBox;
        private AlraLio.UI.Scalable.Control.ScalableLabel varietyLabel;
        private AlraLio.UI.Scalable.Control.ScalableLabel upc_SpecRequiredLabel;
        private AlraLio.UI.Scalable.Control.ScalableEditBox upcSpecEditBox;
        private AlraLio.UI.Scalable.Control.ScalableLabel UPC_SpecLabel;
        private AlraLio.UI.Scalable.Control.ScalableLabel prodOrderNoRequiredLabel;
        private AlraLio.UI.Scalable.Control.ScalableEditBox prodOrderNoEditBox;
        private AlraLio.UI.Scalable.Control.ScalableLabel prodOrderNoLabel;
        private AlraLio.UI.Scalable.Control.ScalableLabel artworkTargetRequiredLabel;
        private AlraLio.UI.Scalable.Control.ScalableEditBox artworkTargetEditBox;
        private AlraLio.UI.Scalable.Control.ScalableLabel artworkTargetLabel;
        private AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted closeButton;
    }
}
