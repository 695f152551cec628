namespace ATSII
{
    partial class FrmVisualScore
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVisualScore));
            this._btnOK = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
            this.lblHeader6 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.lblHeader5 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.lblBarCode2 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.lblBarCode1 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.scalableGroupBox2 = new AlraLio.UI.Scalable.Control.ScalableGroupBox();
            this.btnVisual5 = new AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge();
            this.btnVisual4 = new AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge();
            this.btnVisual3 = new AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge();
            this.btnVisual2 = new AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge();
            this.btnVisual1 = new AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge();
            this.scalableLabel1 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.scalableLabel3 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.scalableLabel2 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.defectsImage = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.lbl14 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.other = new AlraLio.UI.TigerStudio.Checkbox();
            this.lbl13 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.bouncing = new AlraLio.UI.TigerStudio.Checkbox();
            this.lbl12 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.striping = new AlraLio.UI.TigerStudio.Checkbox();
            this.lbl11 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.strikeThrough = new AlraLio.UI.TigerStudio.Checkbox();
            this.lbl10 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.ghosting = new AlraLio.UI.TigerStudio.Checkbox();
            this.lbl9 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.overImpression = new AlraLio.UI.TigerStudio.Checkbox();
            this.lbl8 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.streaks = new AlraLio.UI.TigerStudio.Checkbox();
            this.lbl7 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.missingDots = new AlraLio.UI.TigerStudio.Checkbox();
            this.lbl6 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.moire = new AlraLio.UI.TigerStudio.Checkbox();
            this.lbl5 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.fillingIn = new AlraLio.UI.TigerStudio.Checkbox();
            this.lbl4 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.dryingIn = new AlraLio.UI.TigerStudio.Checkbox();
            this.lbl3 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.wrinkling = new AlraLio.UI.TigerStudio.Checkbox();
            this.pinholes = new AlraLio.UI.TigerStudio.Checkbox();
            this.dirt = new AlraLio.UI.TigerStudio.Checkbox();
            this.scalableLabel12 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.scalableLabel11 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.defectsMatch = new AlraLio.UI.TigerStudio.Checkbox();
            this.scalableLabel22 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.scalableLabel23 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.scalableLabel24 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.scalableGroupBox1 = new AlraLio.UI.Scalable.Control.ScalableGroupBox();
            this.scalableButton16 = new AlraLio.UI.Scalable.Control.ScalableButton();
            this.scalableButton15 = new AlraLio.UI.Scalable.Control.ScalableButton();
            this.scalableButton14 = new AlraLio.UI.Scalable.Control.ScalableButton();
            this.scalableButton13 = new AlraLio.UI.Scalable.Control.ScalableButton();
            this.scalableButton12 = new AlraLio.UI.Scalable.Control.ScalableButton();
            this.scalableButton11 = new AlraLio.UI.Scalable.Control.ScalableButton();
            this.scalableButton10 = new AlraLio.UI.Scalable.Control.ScalableButton();
            this.scalableButton9 = new AlraLio.UI.Scalable.Control.ScalableButton();
            this.scalableButton8 = new AlraLio.UI.Scalable.Control.ScalableButton();
            this.scalableButton7 = new AlraLio.UI.Scalable.Control.ScalableButton();
            this.scalableButton6 = new AlraLio.UI.Scalable.Control.ScalableButton();
            this.scalableButton5 = new AlraLio.UI.Scalable.Control.ScalableButton();
            this.scalableButton4 = new AlraLio.UI.Scalable.Control.ScalableButton();
            this.scalableButton3 = new AlraLio.UI.Scalable.Control.ScalableButton();
            this.scalableButton2 = new AlraLio.UI.Scalable.Control.ScalableButton();
            this.scalableButton1 = new AlraLio.UI.Scalable.Control.ScalableButton();
            this.registrationImage = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.colorSwatch16 = new AlraLio.UI.TigerStudio.ColorSwatch();
            this.colorSwatch15 = new AlraLio.UI.TigerStudio.ColorSwatch();
            this.colorSwatch14 = new AlraLio.UI.TigerStudio.ColorSwatch();
            this.colorSwatch13 = new AlraLio.UI.TigerStudio.ColorSwatch();
            this.colorSwatch12 = new AlraLio.UI.TigerStudio.ColorSwatch();
            this.colorSwatch11 = new AlraLio.UI.TigerStudio.ColorSwatch();
            this.colorSwatch10 = new AlraLio.UI.TigerStudio.ColorSwatch();
            this.colorSwatch9 = new AlraLio.UI.TigerStudio.ColorSwatch();
            this.colorSwatch8 = new AlraLio.UI.TigerStudio.ColorSwatch();
            this.colorSwatch7 = new AlraLio.UI.TigerStudio.ColorSwatch();
            this.colorSwatch6 = new AlraLio.UI.TigerStudio.ColorSwatch();
            this.colorSwatch5 = new AlraLio.UI.TigerStudio.ColorSwatch();
            this.colorSwatch4 = new AlraLio.UI.TigerStudio.ColorSwatch();
            this.colorSwatch3 = new AlraLio.UI.TigerStudio.ColorSwatch();
            this.colorSwatch2 = new AlraLio.UI.TigerStudio.ColorSwatch();
            this.colorSwatch1 = new AlraLio.UI.TigerStudio.ColorSwatch();
            this.scalableLabel21 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.registrationMatch = new AlraLio.UI.TigerStudio.Checkbox();
            this.scalableGroupBox3 = new AlraLio.UI.Scalable.Control.ScalableGroupBox();
            this.btnBarCode4 = new AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge();
            this.btnBarCode3 = new AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge();
            this.btnBarCode2 = new AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge();
            this.btnBarCode1 = new AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge();
            this.btnBarCode0 = new AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge();
            this.barCodeImage = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.lblBarCode3 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.lblBarCode4 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.optimum = new AlraLio.UI.TigerStudio.Checkbox();
            this.scalableGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defectsImage)).BeginInit();
            this.scalableGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registrationImage)).BeginInit();
            this.scalableGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barCodeImage)).BeginInit();
            this.SuspendLayout();
            // 
            // _btnOK
            // 
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.BackColor = System.Drawing.Color.White;
            this._btnOK.ForeColor = System.Drawing.Color.White;
            this._btnOK.Icon = null;
            this._btnOK.IconLocation = new System.Drawing.Point(0, 0);
            this._btnOK.IconSize = new System.Drawing.Size(0, 0);
            this._btnOK.InActive = false;
            this._btnOK.Name = "_btnOK";
            this._btnOK.Selected = false;
            this._btnOK.TextVerticalCentered = true;
            this._btnOK.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnOK.AlraLioFontSize = AlraLio.UI.EFontSize.MediumLarge;
            this._btnOK.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnOK.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // lblHeader6
            // 
            this.lblHeader6.BackColor = System.Drawing.Color.LightGray;
            this.lblHeader6.BorderColor = System.Drawing.Color.Red;
            this.lblHeader6.CausesValidation = false;
            resources.ApplyResources(this.lblHeader6, "lblHeader6");
            this.lblHeader6.ForeColor = System.Drawing.Color.Black;
            this.lblHeader6.Name = "lblHeader6";
            this.lblHeader6.PaintBorder = false;
            this.lblHeader6.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.lblHeader6.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblHeader6.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // lblHeader5
            // 
            this.lblHeader5.BackColor = System.Drawing.Color.DimGray;
            this.lblHeader5.BorderColor = System.Drawing.Color.Red;
            this.lblHeader5.CausesValidation = false;
            resources.ApplyResources(this.lblHeader5, "lblHeader5");
            this.lblHeader5.ForeColor = System.Drawing.Color.White;
            this.lblHeader5.Name = "lblHeader5";
            this.lblHeader5.PaintBorder = false;
            this.lblHeader5.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.lblHeader5.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblHeader5.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // lblBarCode2
            // 
            this.lblBarCode2.BackColor = System.Drawing.Color.LightGray;
            this.lblBarCode2.BorderColor = System.Drawing.Color.Red;
            this.lblBarCode2.CausesValidation = false;
            resources.ApplyResources(this.lblBarCode2, "lblBarCode2");
            this.lblBarCode2.ForeColor = System.Drawing.Color.Black;
            this.lblBarCode2.Name = "lblBarCode2";
            this.lblBarCode2.PaintBorder = false;
            this.lblBarCode2.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.lblBarCode2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblBarCode2.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // lblBarCode1
            // 
            this.lblBarCode1.BackColor = System.Drawing.Color.DimGray;
            this.lblBarCode1.BorderColor = System.Drawing.Color.Red;
            this.lblBarCode1.CausesValidation = false;
            resources.ApplyResources(this.lblBarCode1, "lblBarCode1");
            this.lblBarCode1.ForeColor = System.Drawing.Color.White;
            this.lblBarCode1.Name = "lblBarCode1";
            this.lblBarCode1.PaintBorder = false;
            this.lblBarCode1.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.lblBarCode1.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblBarCode1.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // scalableGroupBox2
            // 
            this.scalableGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.scalableGroupBox2.Controls.Add(this.btnVisual5);
            this.scalableGroupBox2.Controls.Add(this.btnVisual4);
            this.scalableGroupBox2.Controls.Add(this.btnVisual3);
            this.scalableGroupBox2.Controls.Add(this.btnVisual2);
            this.scalableGroupBox2.Controls.Add(this.btnVisual1);
            this.scalableGroupBox2.Controls.Add(this.scalableLabel1);
            this.scalableGroupBox2.Controls.Add(this.scalableLabel3);
            this.scalableGroupBox2.Controls.Add(this.scalableLabel2);
            this.scalableGroupBox2.Controls.Add(this.defectsImage);
            this.scalableGroupBox2.Controls.Add(this.lbl14);
            this.scalableGroupBox2.Controls.Add(this.other);
            this.scalableGroupBox2.Controls.Add(this.lbl13);
            this.scalableGroupBox2.Controls.Add(this.bouncing);
            this.scalableGroupBox2.Controls.Add(this.lbl12);
            this.scalableGroupBox2.Controls.Add(this.striping);
            this.scalableGroupBox2.Controls.Add(this.lbl11);
            this.scalableGroupBox2.Controls.Add(this.strikeThrough);
            this.scalableGroupBox2.Controls.Add(this.lbl10);
            this.scalableGroupBox2.Controls.Add(this.ghosting);
            this.scalableGroupBox2.Controls.Add(this.lbl9);
            this.scalableGroupBox2.Controls.Add(this.overImpression);
            this.scalableGroupBox2.Controls.Add(this.lbl8);
            this.scalableGroupBox2.Controls.Add(this.streaks);
            this.scalableGroupBox2.Controls.Add(this.lbl7);
            this.scalableGroupBox2.Controls.Add(this.missingDots);
            this.scalableGroupBox2.Controls.Add(this.lbl6);
            this.scalableGroupBox2.Controls.Add(this.moire);
            this.scalableGroupBox2.Controls.Add(this.lbl5);
            this.scalableGroupBox2.Controls.Add(this.fillingIn);
            this.scalableGroupBox2.Controls.Add(this.lbl4);
            this.scalableGroupBox2.Controls.Add(this.dryingIn);
            this.scalableGroupBox2.Controls.Add(this.lbl3);
            this.scalableGroupBox2.Controls.Add(this.wrinkling);
            this.scalableGroupBox2.Controls.Add(this.pinholes);
            this.scalableGroupBox2.Controls.Add(this.dirt);
            this.scalableGroupBox2.Controls.Add(this.scalableLabel12);
            this.scalableGroupBox2.Controls.Add(this.scalableLabel11);
            this.scalableGroupBox2.Controls.Add(this.defectsMatch);
            this.scalableGroupBox2.Controls.Add(this.lblHeader5);
            this.scalableGroupBox2.Controls.Add(this.lblHeader6);
            resources.ApplyResources(this.scalableGroupBox2, "scalableGroupBox2");
            this.scalableGroupBox2.Name = "scalableGroupBox2";
            this.scalableGroupBox2.TabStop = false;
            this.scalableGroupBox2.AlraLioFontSize = AlraLio.UI.EFontSize.Header;
            this.scalableGroupBox2.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            // 
            // btnVisual5
            // 
            resources.ApplyResources(this.btnVisual5, "btnVisual5");
            this.btnVisual5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnVisual5.Icon = null;
            this.btnVisual5.IconLocation = new System.Drawing.Point(0, 0);
            this.btnVisual5.IconSize = new System.Drawing.Size(0, 0);
            this.btnVisual5.InActive = false;
            this.btnVisual5.Name = "btnVisual5";
            this.btnVisual5.Selected = true;
            this.btnVisual5.TextVerticalCentered = true;
            this.btnVisual5.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnVisual5.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.btnVisual5.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.btnVisual5.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.btnVisual5.Click += new System.EventHandler(this.btnVisual_Click);
            // 
            // btnVisual4
            // 
            resources.ApplyResources(this.btnVisual4, "btnVisual4");
            this.btnVisual4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnVisual4.Icon = null;
            this.btnVisual4.IconLocation = new System.Drawing.Point(0, 0);
            this.btnVisual4.IconSize = new System.Drawing.Size(0, 0);
            this.btnVisual4.InActive = false;
            this.btnVisual4.Name = "btnVisual4";
            this.btnVisual4.Selected = false;
            this.btnVisual4.TextVerticalCentered = true;
            this.btnVisual4.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnVisual4.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.btnVisual4.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.btnVisual4.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.btnVisual4.Click += new System.EventHandler(this.btnVisual_Click);
            // 
            // btnVisual3
            // 
            resources.ApplyResources(this.btnVisual3, "btnVisual3");
            this.btnVisual3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnVisual3.Icon = null;
            this.btnVisual3.IconLocation = new System.Drawing.Point(0, 0);
            this.btnVisual3.IconSize = new System.Drawing.Size(0, 0);
            this.btnVisual3.InActive = false;
            this.btnVisual3.Name = "btnVisual3";
            this.btnVisual3.Selected = false;
            this.btnVisual3.TextVerticalCentered = true;
            this.btnVisual3.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnVisual3.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.btnVisual3.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.btnVisual3.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.btnVisual3.Click += new System.EventHandler(this.btnVisual_Click);
            // 
            // btnVisual2
            // 
            resources.ApplyResources(this.btnVisual2, "btnVisual2");
            this.btnVisual2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnVisual2.Icon = null;
            this.btnVisual2.IconLocation = new System.Drawing.Point(0, 0);
            this.btnVisual2.IconSize = new System.Drawing.Size(0, 0);
            this.btnVisual2.InActive = false;
            this.btnVisual2.Name = "btnVisual2";
            this.btnVisual2.Selected = false;
            this.btnVisual2.TextVerticalCentered = true;
            this.btnVisual2.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnVisual2.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.btnVisual2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.btnVisual2.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.btnVisual2.Click += new System.EventHandler(this.btnVisual_Click);
            // 
            // btnVisual1
            // 
            resources.ApplyResources(this.btnVisual1, "btnVisual1");
            this.btnVisual1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnVisual1.Icon = null;
            this.btnVisual1.IconLocation = new System.Drawing.Point(0, 0);
            this.btnVisual1.IconSize = new System.Drawing.Size(0, 0);
            this.btnVisual1.InActive = false;
            this.btnVisual1.Name = "btnVisual1";
            this.btnVisual1.Selected = false;
            this.btnVisual1.TextVerticalCentered = true;
            this.btnVisual1.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnVisual1.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.btnVisual1.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.btnVisual1.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.btnVisual1.Click += new System.EventHandler(this.btnVisual_Click);
            // 
            // scalableLabel1
            // 
            this.scalableLabel1.BackColor = System.Drawing.Color.Transparent;
            this.scalableLabel1.BorderColor = System.Drawing.Color.Red;
            this.scalableLabel1.CausesValidation = false;
            resources.ApplyResources(this.scalableLabel1, "scalableLabel1");
            this.scalableLabel1.ForeColor = System.Drawing.Color.Black;
            this.scalableLabel1.Name = "scalableLabel1";
            this.scalableLabel1.PaintBorder = false;
            this.scalableLabel1.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.scalableLabel1.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.scalableLabel1.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // scalableLabel3
            // 
            this.scalableLabel3.BackColor = System.Drawing.Color.Transparent;
            this.scalableLabel3.BorderColor = System.Drawing.Color.Red;
            this.scalableLabel3.CausesValidation = false;
            resources.ApplyResources(this.scalableLabel3, "scalableLabel3");
            this.scalableLabel3.ForeColor = System.Drawing.Color.Black;
            this.scalableLabel3.Name = "scalableLabel3";
            this.scalableLabel3.PaintBorder = false;
            this.scalableLabel3.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.scalableLabel3.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.scalableLabel3.AlraLioFontType = AlraLio.UI.EFontType.Message;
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
            this.scalableLabel2.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.scalableLabel2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.scalableLabel2.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // defectsImage
            // 
            resources.ApplyResources(this.defectsImage, "defectsImage");
            this.defectsImage.BackColor = System.Drawing.Color.Transparent;
            this.defectsImage.Name = "defectsImage";
            this.defectsImage.TabStop = false;
            this.defectsImage.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lbl14
            // 
            this.lbl14.BackColor = System.Drawing.Color.Transparent;
            this.lbl14.BorderColor = System.Drawing.Color.Red;
            this.lbl14.CausesValidation = false;
            resources.ApplyResources(this.lbl14, "lbl14");
            this.lbl14.ForeColor = System.Drawing.Color.Black;
            this.lbl14.Name = "lbl14";
            this.lbl14.PaintBorder = false;
            this.lbl14.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.lbl14.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lbl14.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // other
            // 
            this.other.BackColor = System.Drawing.Color.Transparent;
            this.other.BackGroundImageSelected = null;
            this.other.BackGroundImageUnSelected = null;
            this.other.IsChecked = false;
            this.other.IsEnabled = true;
            resources.ApplyResources(this.other, "other");
            this.other.Name = "other";
            this.other.Selected = false;
            this.other.CheckBoxCheckedChanged += new System.Action<bool>(this.defect_CheckBoxCheckedChanged);
            // 
            // lbl13
            // 
            this.lbl13.BackColor = System.Drawing.Color.Transparent;
            this.lbl13.BorderColor = System.Drawing.Color.Red;
            this.lbl13.CausesValidation = false;
            resources.ApplyResources(this.lbl13, "lbl13");
            this.lbl13.ForeColor = System.Drawing.Color.Black;
            this.lbl13.Name = "lbl13";
            this.lbl13.PaintBorder = false;
            this.lbl13.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.lbl13.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lbl13.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // bouncing
            // 
            this.bouncing.BackColor = System.Drawing.Color.Transparent;
            this.bouncing.BackGroundImageSelected = null;
            this.bouncing.BackGroundImageUnSelected = null;
            this.bouncing.IsChecked = false;
            this.bouncing.IsEnabled = true;
            resources.ApplyResources(this.bouncing, "bouncing");
            this.bouncing.Name = "bouncing";
            this.bouncing.Selected = false;
            this.bouncing.CheckBoxCheckedChanged += new System.Action<bool>(this.defect_CheckBoxCheckedChanged);
            // 
            // lbl12
            // 
            this.lbl12.BackColor = System.Drawing.Color.Transparent;
            this.lbl12.BorderColor = System.Drawing.Color.Red;
            this.lbl12.CausesValidation = false;
            resources.ApplyResources(this.lbl12, "lbl12");
            this.lbl12.ForeColor = System.Drawing.Color.Black;
            this.lbl12.Name = "lbl12";
            this.lbl12.PaintBorder = false;
            this.lbl12.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.lbl12.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lbl12.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // striping
            // 
            this.striping.BackColor = System.Drawing.Color.Transparent;
            this.striping.BackGroundImageSelected = null;
            this.striping.BackGroundImageUnSelected = null;
            this.striping.IsChecked = false;
            this.striping.IsEnabled = true;
            resources.ApplyResources(this.striping, "striping");
            this.striping.Name = "striping";
            this.striping.Selected = false;
            this.striping.CheckBoxCheckedChanged += new System.Action<bool>(this.defect_CheckBoxCheckedChanged);
            // 
            // lbl11
            // 
            this.lbl11.BackColor = System.Drawing.Color.Transparent;
            this.lbl11.BorderColor = System.Drawing.Color.Red;
            this.lbl11.CausesValidation = false;
            resources.ApplyResources(this.lbl11, "lbl11");
            this.lbl11.ForeColor = System.Drawing.Color.Black;
            this.lbl11.Name = "lbl11";
            this.lbl11.PaintBorder = false;
            this.lbl11.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.lbl11.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lbl11.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // strikeThrough
            // 
            this.strikeThrough.BackColor = System.Drawing.Color.Transparent;
            this.strikeThrough.BackGroundImageSelected = null;
            this.strikeThrough.BackGroundImageUnSelected = null;
            this.strikeThrough.IsChecked = false;
            this.strikeThrough.IsEnabled = true;
            resources.ApplyResources(this.strikeThrough, "strikeThrough");
            this.strikeThrough.Name = "strikeThrough";
            this.strikeThrough.Selected = false;
            this.strikeThrough.CheckBoxCheckedChanged += new System.Action<bool>(this.defect_CheckBoxCheckedChanged);
            // 
            // lbl10
            // 
            this.lbl10.BackColor = System.Drawing.Color.Transparent;
            this.lbl10.BorderColor = System.Drawing.Color.Red;
            this.lbl10.CausesValidation = false;
            resources.ApplyResources(this.lbl10, "lbl10");
            this.lbl10.ForeColor = System.Drawing.Color.Black;
            this.lbl10.Name = "lbl10";
            this.lbl10.PaintBorder = false;
            this.lbl10.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.lbl10.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lbl10.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // ghosting
            // 
            this.ghosting.BackColor = System.Drawing.Color.Transparent;
            this.ghosting.BackGroundImageSelected = null;
            this.ghosting.BackGroundImageUnSelected = null;
            this.ghosting.IsChecked = false;
            this.ghosting.IsEnabled = true;
            resources.ApplyResources(this.ghosting, "ghosting");
            this.ghosting.Name = "ghosting";
            this.ghosting.Selected = false;
            this.ghosting.CheckBoxCheckedChanged += new System.Action<bool>(this.defect_CheckBoxCheckedChanged);
            // 
            // lbl9
            // 
            this.lbl9.BackColor = System.Drawing.Color.Transparent;
            this.lbl9.BorderColor = System.Drawing.Color.Red;
            this.lbl9.CausesValidation = false;
            resources.ApplyResources(this.lbl9, "lbl9");
            this.lbl9.ForeColor = System.Drawing.Color.Black;
            this.lbl9.Name = "lbl9";
            this.lbl9.PaintBorder = false;
            this.lbl9.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.lbl9.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lbl9.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // overImpression
            // 
            this.overImpression.BackColor = System.Drawing.Color.Transparent;
            this.overImpression.BackGroundImageSelected = null;
            this.overImpression.BackGroundImageUnSelected = null;
            this.overImpression.IsChecked = false;
            this.overImpression.IsEnabled = true;
            resources.ApplyResources(this.overImpression, "overImpression");
            this.overImpression.Name = "overImpression";
            this.overImpression.Selected = false;
            this.overImpression.CheckBoxCheckedChanged += new System.Action<bool>(this.defect_CheckBoxCheckedChanged);
            // 
            // lbl8
            // 
            this.lbl8.BackColor = System.Drawing.Color.Transparent;
            this.lbl8.BorderColor = System.Drawing.Color.Red;
            this.lbl8.CausesValidation = false;
            resources.ApplyResources(this.lbl8, "lbl8");
            this.lbl8.ForeColor = System.Drawing.Color.Black;
            this.lbl8.Name = "lbl8";
            this.lbl8.PaintBorder = false;
            this.lbl8.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.lbl8.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lbl8.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // streaks
            // 
            this.streaks.BackColor = System.Drawing.Color.Transparent;
            this.streaks.BackGroundImageSelected = null;
            this.streaks.BackGroundImageUnSelected = null;
            this.streaks.IsChecked = false;
            this.streaks.IsEnabled = true;
            resources.ApplyResources(this.streaks, "streaks");
            this.streaks.Name = "streaks";
            this.streaks.Selected = false;
            this.streaks.CheckBoxCheckedChanged += new System.Action<bool>(this.defect_CheckBoxCheckedChanged);
            // 
            // lbl7
            // 
            this.lbl7.BackColor = System.Drawing.Color.Transparent;
            this.lbl7.BorderColor = System.Drawing.Color.Red;
            this.lbl7.CausesValidation = false;
            resources.ApplyResources(this.lbl7, "lbl7");
            this.lbl7.ForeColor = System.Drawing.Color.Black;
            this.lbl7.Name = "lbl7";
            this.lbl7.PaintBorder = false;
            this.lbl7.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.lbl7.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lbl7.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // missingDots
            // 
            this.missingDots.BackColor = System.Drawing.Color.Transparent;
            this.missingDots.BackGroundImageSelected = null;
            this.missingDots.BackGroundImageUnSelected = null;
            this.missingDots.IsChecked = false;
            this.missingDots.IsEnabled = true;
            resources.ApplyResources(this.missingDots, "missingDots");
            this.missingDots.Name = "missingDots";
            this.missingDots.Selected = false;
            this.missingDots.CheckBoxCheckedChanged += new System.Action<bool>(this.defect_CheckBoxCheckedChanged);
            // 
            // lbl6
            // 
            this.lbl6.BackColor = System.Drawing.Color.Transparent;
            this.lbl6.BorderColor = System.Drawing.Color.Red;
            this.lbl6.CausesValidation = false;
            resources.ApplyResources(this.lbl6, "lbl6");
            this.lbl6.ForeColor = System.Drawing.Color.Black;
            this.lbl6.Name = "lbl6";
            this.lbl6.PaintBorder = false;
            this.lbl6.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.lbl6.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lbl6.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // moire
            // 
            this.moire.BackColor = System.Drawing.Color.Transparent;
            this.moire.BackGroundImageSelected = null;
            this.moire.BackGroundImageUnSelected = null;
            this.moire.IsChecked = false;
            this.moire.IsEnabled = true;
            resources.ApplyResources(this.moire, "moire");
            this.moire.Name = "moire";
            this.moire.Selected = false;
            this.moire.CheckBoxCheckedChanged += new System.Action<bool>(this.defect_CheckBoxCheckedChanged);
            // 
            // lbl5
            // 
            this.lbl5.BackColor = System.Drawing.Color.Transparent;
            this.lbl5.BorderColor = System.Drawing.Color.Red;
            this.lbl5.CausesValidation = false;
            resources.ApplyResources(this.lbl5, "lbl5");
            this.lbl5.ForeColor = System.Drawing.Color.Black;
            this.lbl5.Name = "lbl5";
            this.lbl5.PaintBorder = false;
            this.lbl5.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.lbl5.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lbl5.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // fillingIn
            // 
            this.fillingIn.BackColor = System.Drawing.Color.Transparent;
            this.fillingIn.BackGroundImageSelected = null;
            this.fillingIn.BackGroundImageUnSelected = null;
            this.fillingIn.IsChecked = false;
            this.fillingIn.IsEnabled = true;
            resources.ApplyResources(this.fillingIn, "fillingIn");
            this.fillingIn.Name = "fillingIn";
            this.fillingIn.Selected = false;
            this.fillingIn.CheckBoxCheckedChanged += new System.Action<bool>(this.defect_CheckBoxCheckedChanged);
            // 
            // lbl4
            // 
            this.lbl4.BackColor = System.Drawing.Color.Transparent;
            this.lbl4.BorderColor = System.Drawing.Color.Red;
            this.lbl4.CausesValidation = false;
            resources.ApplyResources(this.lbl4, "lbl4");
            this.lbl4.ForeColor = System.Drawing.Color.Black;
            this.lbl4.Name = "lbl4";
            this.lbl4.PaintBorder = false;
            this.lbl4.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.lbl4.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lbl4.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // dryingIn
            // 
            this.dryingIn.BackColor = System.Drawing.Color.Transparent;
            this.dryingIn.BackGroundImageSelected = null;
            this.dryingIn.BackGroundImageUnSelected = null;
            this.dryingIn.IsChecked = false;
            this.dryingIn.IsEnabled = true;
            resources.ApplyResources(this.dryingIn, "dryingIn");
            this.dryingIn.Name = "dryingIn";
            this.dryingIn.Selected = false;
            this.dryingIn.CheckBoxCheckedChanged += new System.Action<bool>(this.defect_CheckBoxCheckedChanged);
            // 
            // lbl3
            // 
            this.lbl3.BackColor = System.Drawing.Color.Transparent;
            this.lbl3.BorderColor = System.Drawing.Color.Red;
            this.lbl3.CausesValidation = false;
            resources.ApplyResources(this.lbl3, "lbl3");
            this.lbl3.ForeColor = System.Drawing.Color.Black;
            this.lbl3.Name = "lbl3";
            this.lbl3.PaintBorder = false;
            this.lbl3.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.lbl3.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lbl3.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // wrinkling
            // 
            this.wrinkling.BackColor = System.Drawing.Color.Transparent;
            this.wrinkling.BackGroundImageSelected = null;
            this.wrinkling.BackGroundImageUnSelected = null;
            this.wrinkling.IsChecked = false;
            this.wrinkling.IsEnabled = true;
            resources.ApplyResources(this.wrinkling, "wrinkling");
            this.wrinkling.Name = "wrinkling";
            this.wrinkling.Selected = false;
            this.wrinkling.CheckBoxCheckedChanged += new System.Action<bool>(this.defect_CheckBoxCheckedChanged);
            // 
            // pinholes
            // 
            this.pinholes.BackColor = System.Drawing.Color.Transparent;
            this.pinholes.BackGroundImageSelected = null;
            this.pinholes.BackGroundImageUnSelected = null;
            this.pinholes.IsChecked = false;
            this.pinholes.IsEnabled = true;
            resources.ApplyResources(this.pinholes, "pinholes");
            this.pinholes.Name = "pinholes";
            this.pinholes.Selected = false;
            this.pinholes.CheckBoxCheckedChanged += new System.Action<bool>(this.defect_CheckBoxCheckedChanged);
            // 
            // dirt
            // 
            this.dirt.BackColor = System.Drawing.Color.Transparent;
            this.dirt.BackGroundImageSelected = null;
            this.dirt.BackGroundImageUnSelected = null;
            this.dirt.IsChecked = false;
            this.dirt.IsEnabled = true;
            resources.ApplyResources(this.dirt, "dirt");
            this.dirt.Name = "dirt";
            this.dirt.Selected = false;
            this.dirt.CheckBoxCheckedChanged += new System.Action<bool>(this.defect_CheckBoxCheckedChanged);
            // 
            // scalableLabel12
            // 
            this.scalableLabel12.BackColor = System.Drawing.Color.Transparent;
            this.scalableLabel12.BorderColor = System.Drawing.Color.Red;
            this.scalableLabel12.CausesValidation = false;
            resources.ApplyResources(this.scalableLabel12, "scalableLabel12");
            this.scalableLabel12.ForeColor = System.Drawing.Color.Black;
            this.scalableLabel12.Name = "scalableLabel12";
            this.scalableLabel12.PaintBorder = false;
            this.scalableLabel12.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.scalableLabel12.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.scalableLabel12.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // scalableLabel11
            // 
            this.scalableLabel11.BackColor = System.Drawing.Color.Transparent;
            this.scalableLabel11.BorderColor = System.Drawing.Color.Red;
            this.scalableLabel11.CausesValidation = false;
            resources.ApplyResources(this.scalableLabel11, "scalableLabel11");
            this.scalableLabel11.ForeColor = System.Drawing.Color.Black;
            this.scalableLabel11.Name = "scalableLabel11";
            this.scalableLabel11.PaintBorder = false;
            this.scalableLabel11.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.scalableLabel11.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.scalableLabel11.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // defectsMatch
            // 
            this.defectsMatch.BackColor = System.Drawing.Color.Transparent;
            this.defectsMatch.BackGroundImageSelected = null;
            this.defectsMatch.BackGroundImageUnSelected = null;
            this.defectsMatch.IsChecked = false;
            this.defectsMatch.IsEnabled = true;
            resources.ApplyResources(this.defectsMatch, "defectsMatch");
            this.defectsMatch.Name = "defectsMatch";
            this.defectsMatch.Selected = true;
            this.defectsMatch.CheckBoxCheckedChanged += new System.Action<bool>(this.defectsMatch_CheckBoxCheckedChanged);
            // 
            // scalableLabel22
            // 
            this.scalableLabel22.BackColor = System.Drawing.Color.DimGray;
            this.scalableLabel22.BorderColor = System.Drawing.Color.Red;
            this.scalableLabel22.CausesValidation = false;
            resources.ApplyResources(this.scalableLabel22, "scalableLabel22");
            this.scalableLabel22.ForeColor = System.Drawing.Color.White;
            this.scalableLabel22.Name = "scalableLabel22";
            this.scalableLabel22.PaintBorder = false;
            this.scalableLabel22.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.scalableLabel22.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.scalableLabel22.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // scalableLabel23
            // 
            this.scalableLabel23.BackColor = System.Drawing.Color.LightGray;
            this.scalableLabel23.BorderColor = System.Drawing.Color.Red;
            this.scalableLabel23.CausesValidation = false;
            resources.ApplyResources(this.scalableLabel23, "scalableLabel23");
            this.scalableLabel23.ForeColor = System.Drawing.Color.Black;
            this.scalableLabel23.Name = "scalableLabel23";
            this.scalableLabel23.PaintBorder = false;
            this.scalableLabel23.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.scalableLabel23.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.scalableLabel23.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // scalableLabel24
            // 
            this.scalableLabel24.BackColor = System.Drawing.Color.Transparent;
            this.scalableLabel24.BorderColor = System.Drawing.Color.Red;
            this.scalableLabel24.CausesValidation = false;
            resources.ApplyResources(this.scalableLabel24, "scalableLabel24");
            this.scalableLabel24.ForeColor = System.Drawing.Color.Black;
            this.scalableLabel24.Name = "scalableLabel24";
            this.scalableLabel24.PaintBorder = false;
            this.scalableLabel24.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.scalableLabel24.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.scalableLabel24.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // scalableGroupBox1
            // 
            this.scalableGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.scalableGroupBox1.Controls.Add(this.scalableButton16);
            this.scalableGroupBox1.Controls.Add(this.scalableButton15);
            this.scalableGroupBox1.Controls.Add(this.scalableButton14);
            this.scalableGroupBox1.Controls.Add(this.scalableButton13);
            this.scalableGroupBox1.Controls.Add(this.scalableButton12);
            this.scalableGroupBox1.Controls.Add(this.scalableButton11);
            this.scalableGroupBox1.Controls.Add(this.scalableButton10);
            this.scalableGroupBox1.Controls.Add(this.scalableButton9);
            this.scalableGroupBox1.Controls.Add(this.scalableButton8);
            this.scalableGroupBox1.Controls.Add(this.scalableButton7);
            this.scalableGroupBox1.Controls.Add(this.scalableButton6);
            this.scalableGroupBox1.Controls.Add(this.scalableButton5);
            this.scalableGroupBox1.Controls.Add(this.scalableButton4);
            this.scalableGroupBox1.Controls.Add(this.scalableButton3);
            this.scalableGroupBox1.Controls.Add(this.scalableButton2);
            this.scalableGroupBox1.Controls.Add(this.scalableButton1);
            this.scalableGroupBox1.Controls.Add(this.registrationImage);
            this.scalableGroupBox1.Controls.Add(this.colorSwatch16);
            this.scalableGroupBox1.Controls.Add(this.colorSwatch15);
            this.scalableGroupBox1.Controls.Add(this.colorSwatch14);
            this.scalableGroupBox1.Controls.Add(this.colorSwatch13);
            this.scalableGroupBox1.Controls.Add(this.colorSwatch12);
            this.scalableGroupBox1.Controls.Add(this.colorSwatch11);
            this.scalableGroupBox1.Controls.Add(this.colorSwatch10);
            this.scalableGroupBox1.Controls.Add(this.colorSwatch9);
            this.scalableGroupBox1.Controls.Add(this.colorSwatch8);
            this.scalableGroupBox1.Controls.Add(this.colorSwatch7);
            this.scalableGroupBox1.Controls.Add(this.colorSwatch6);
            this.scalableGroupBox1.Controls.Add(this.colorSwatch5);
            this.scalableGroupBox1.Controls.Add(this.colorSwatch4);
            this.scalableGroupBox1.Controls.Add(this.colorSwatch3);
            this.scalableGroupBox1.Controls.Add(this.colorSwatch2);
            this.scalableGroupBox1.Controls.Add(this.colorSwatch1);
            this.scalableGroupBox1.Controls.Add(this.scalableLabel21);
            this.scalableGroupBox1.Controls.Add(this.registrationMatch);
            this.scalableGroupBox1.Controls.Add(this.scalableLabel22);
            this.scalableGroupBox1.Controls.Add(this.scalableLabel23);
            this.scalableGroupBox1.Controls.Add(this.scalableLabel24);
            this.scalableGroupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.scalableGroupBox1, "scalableGroupBox1");
            this.scalableGroupBox1.Name = "scalableGroupBox1";
            this.scalableGroupBox1.TabStop = false;
            this.scalableGroupBox1.AlraLioFontSize = AlraLio.UI.EFontSize.Header;
            this.scalableGroupBox1.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            // 
            // scalableButton16
            // 
            resources.ApplyResources(this.scalableButton16, "scalableButton16");
            this.scalableButton16.BackColor = System.Drawing.Color.Black;
            this.scalableButton16.ForeColor = System.Drawing.Color.White;
            this.scalableButton16.Icon = null;
            this.scalableButton16.IconLocation = new System.Drawing.Point(0, 0);
            this.scalableButton16.IconSize = new System.Drawing.Size(0, 0);
            this.scalableButton16.InActive = false;
            this.scalableButton16.Name = "scalableButton16";
            this.scalableButton16.Selected = false;
            this.scalableButton16.TextVerticalCentered = true;
            this.scalableButton16.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scalableButton16.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.scalableButton16.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.scalableButton16.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.scalableButton16.Click += new System.EventHandler(this.scalableButton_Click);
            // 
            // scalableButton15
            // 
            resources.ApplyResources(this.scalableButton15, "scalableButton15");
            this.scalableButton15.BackColor = System.Drawing.Color.Black;
            this.scalableButton15.ForeColor = System.Drawing.Color.White;
            this.scalableButton15.Icon = null;
            this.scalableButton15.IconLocation = new System.Drawing.Point(0, 0);
            this.scalableButton15.IconSize = new System.Drawing.Size(0, 0);
            this.scalableButton15.InActive = false;
            this.scalableButton15.Name = "scalableButton15";
            this.scalableButton15.Selected = false;
            this.scalableButton15.TextVerticalCentered = true;
            this.scalableButton15.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scalableButton15.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.scalableButton15.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.scalableButton15.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.scalableButton15.Click += new System.EventHandler(this.scalableButton_Click);
            // 
            // scalableButton14
            // 
            resources.ApplyResources(this.scalableButton14, "scalableButton14");
            this.scalableButton14.BackColor = System.Drawing.Color.Black;
            this.scalableButton14.ForeColor = System.Drawing.Color.White;
            this.scalableButton14.Icon = null;
            this.scalableButton14.IconLocation = new System.Drawing.Point(0, 0);
            this.scalableButton14.IconSize = new System.Drawing.Size(0, 0);
            this.scalableButton14.InActive = false;
            this.scalableButton14.Name = "scalableButton14";
            this.scalableButton14.Selected = false;
            this.scalableButton14.TextVerticalCentered = true;
            this.scalableButton14.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scalableButton14.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.scalableButton14.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.scalableButton14.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.scalableButton14.Click += new System.EventHandler(this.scalableButton_Click);
            // 
            // scalableButton13
            // 
            resources.ApplyResources(this.scalableButton13, "scalableButton13");
            this.scalableButton13.BackColor = System.Drawing.Color.Black;
            this.scalableButton13.ForeColor = System.Drawing.Color.White;
            this.scalableButton13.Icon = null;
            this.scalableButton13.IconLocation = new System.Drawing.Point(0, 0);
            this.scalableButton13.IconSize = new System.Drawing.Size(0, 0);
            this.scalableButton13.InActive = false;
            this.scalableButton13.Name = "scalableButton13";
            this.scalableButton13.Selected = false;
            this.scalableButton13.TextVerticalCentered = true;
            this.scalableButton13.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scalableButton13.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.scalableButton13.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.scalableButton13.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.scalableButton13.Click += new System.EventHandler(this.scalableButton_Click);
            // 
            // scalableButton12
            // 
            resources.ApplyResources(this.scalableButton12, "scalableButton12");
            this.scalableButton12.BackColor = System.Drawing.Color.Black;
            this.scalableButton12.ForeColor = System.Drawing.Color.White;
            this.scalableButton12.Icon = null;
            this.scalableButton12.IconLocation = new System.Drawing.Point(0, 0);
            this.scalableButton12.IconSize = new System.Drawing.Size(0, 0);
            this.scalableButton12.InActive = false;
            this.scalableButton12.Name = "scalableButton12";
            this.scalableButton12.Selected = false;
            this.scalableButton12.TextVerticalCentered = true;
            this.scalableButton12.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scalableButton12.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.scalableButton12.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.scalableButton12.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.scalableButton12.Click += new System.EventHandler(this.scalableButton_Click);
            // 
            // scalableButton11
            // 
            resources.ApplyResources(this.scalableButton11, "scalableButton11");
            this.scalableButton11.BackColor = System.Drawing.Color.Black;
            this.scalableButton11.ForeColor = System.Drawing.Color.White;
            this.scalableButton11.Icon = null;
            this.scalableButton11.IconLocation = new System.Drawing.Point(0, 0);
            this.scalableButton11.IconSize = new System.Drawing.Size(0, 0);
            this.scalableButton11.InActive = false;
            this.scalableButton11.Name = "scalableButton11";
            this.scalableButton11.Selected = false;
            this.scalableButton11.TextVerticalCentered = true;
            this.scalableButton11.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scalableButton11.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.scalableButton11.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.scalableButton11.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.scalableButton11.Click += new System.EventHandler(this.scalableButton_Click);
            // 
            // scalableButton10
            // 
            resources.ApplyResources(this.scalableButton10, "scalableButton10");
            this.scalableButton10.BackColor = System.Drawing.Color.Black;
            this.scalableButton10.ForeColor = System.Drawing.Color.White;
            this.scalableButton10.Icon = null;
            this.scalableButton10.IconLocation = new System.Drawing.Point(0, 0);
            this.scalableButton10.IconSize = new System.Drawing.Size(0, 0);
            this.scalableButton10.InActive = false;
            this.scalableButton10.Name = "scalableButton10";
            this.scalableButton10.Selected = false;
            this.scalableButton10.TextVerticalCentered = true;
            this.scalableButton10.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scalableButton10.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.scalableButton10.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.scalableButton10.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.scalableButton10.Click += new System.EventHandler(this.scalableButton_Click);
            // 
            // scalableButton9
            // 
            resources.ApplyResources(this.scalableButton9, "scalableButton9");
            this.scalableButton9.BackColor = System.Drawing.Color.Black;
            this.scalableButton9.ForeColor = System.Drawing.Color.White;
            this.scalableButton9.Icon = null;
            this.scalableButton9.IconLocation = new System.Drawing.Point(0, 0);
            this.scalableButton9.IconSize = new System.Drawing.Size(0, 0);
            this.scalableButton9.InActive = false;
            this.scalableButton9.Name = "scalableButton9";
            this.scalableButton9.Selected = false;
            this.scalableButton9.TextVerticalCentered = true;
            this.scalableButton9.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scalableButton9.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.scalableButton9.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.scalableButton9.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.scalableButton9.Click += new System.EventHandler(this.scalableButton_Click);
            // 
            // scalableButton8
            // 
            resources.ApplyResources(this.scalableButton8, "scalableButton8");
            this.scalableButton8.BackColor = System.Drawing.Color.Black;
            this.scalableButton8.ForeColor = System.Drawing.Color.White;
            this.scalableButton8.Icon = null;
            this.scalableButton8.IconLocation = new System.Drawing.Point(0, 0);
            this.scalableButton8.IconSize = new System.Drawing.Size(0, 0);
            this.scalableButton8.InActive = false;
            this.scalableButton8.Name = "scalableButton8";
            this.scalableButton8.Selected = false;
            this.scalableButton8.TextVerticalCentered = true;
            this.scalableButton8.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scalableButton8.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.scalableButton8.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.scalableButton8.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.scalableButton8.Click += new System.EventHandler(this.scalableButton_Click);
            // 
            // scalableButton7
            // 
            resources.ApplyResources(this.scalableButton7, "scalableButton7");
            this.scalableButton7.BackColor = System.Drawing.Color.Black;
            this.scalableButton7.ForeColor = System.Drawing.Color.White;
            this.scalableButton7.Icon = null;
            this.scalableButton7.IconLocation = new System.Drawing.Point(0, 0);
            this.scalableButton7.IconSize = new System.Drawing.Size(0, 0);
            this.scalableButton7.InActive = false;
            this.scalableButton7.Name = "scalableButton7";
            this.scalableButton7.Selected = false;
            this.scalableButton7.TextVerticalCentered = true;
            this.scalableButton7.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scalableButton7.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.scalableButton7.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.scalableButton7.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.scalableButton7.Click += new System.EventHandler(this.scalableButton_Click);
            // 
            // scalableButton6
            // 
            resources.ApplyResources(this.scalableButton6, "scalableButton6");
            this.scalableButton6.BackColor = System.Drawing.Color.Black;
            this.scalableButton6.ForeColor = System.Drawing.Color.White;
            this.scalableButton6.Icon = null;
            this.scalableButton6.IconLocation = new System.Drawing.Point(0, 0);
            this.scalableButton6.IconSize = new System.Drawing.Size(0, 0);
            this.scalableButton6.InActive = false;
            this.scalableButton6.Name = "scalableButton6";
            this.scalableButton6.Selected = false;
            this.scalableButton6.TextVerticalCentered = true;
            this.scalableButton6.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scalableButton6.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.scalableButton6.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.scalableButton6.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.scalableButton6.Click += new System.EventHandler(this.scalableButton_Click);
            // 
            // scalableButton5
            // 
            resources.ApplyResources(this.scalableButton5, "scalableButton5");
            this.scalableButton5.BackColor = System.Drawing.Color.Black;
            this.scalableButton5.ForeColor = System.Drawing.Color.White;
            this.scalableButton5.Icon = null;
            this.scalableButton5.IconLocation = new System.Drawing.Point(0, 0);
            this.scalableButton5.IconSize = new System.Drawing.Size(0, 0);
            this.scalableButton5.InActive = false;
            this.scalableButton5.Name = "scalableButton5";
            this.scalableButton5.Selected = false;
            this.scalableButton5.TextVerticalCentered = true;
            this.scalableButton5.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scalableButton5.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.scalableButton5.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.scalableButton5.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.scalableButton5.Click += new System.EventHandler(this.scalableButton_Click);
            // 
            // scalableButton4
            // 
            resources.ApplyResources(this.scalableButton4, "scalableButton4");
            this.scalableButton4.BackColor = System.Drawing.Color.Black;
            this.scalableButton4.ForeColor = System.Drawing.Color.White;
            this.scalableButton4.Icon = null;
            this.scalableButton4.IconLocation = new System.Drawing.Point(0, 0);
            this.scalableButton4.IconSize = new System.Drawing.Size(0, 0);
            this.scalableButton4.InActive = false;
            this.scalableButton4.Name = "scalableButton4";
            this.scalableButton4.Selected = false;
            this.scalableButton4.TextVerticalCentered = true;
            this.scalableButton4.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scalableButton4.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.scalableButton4.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.scalableButton4.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.scalableButton4.Click += new System.EventHandler(this.scalableButton_Click);
            // 
            // scalableButton3
            // 
            resources.ApplyResources(this.scalableButton3, "scalableButton3");
            this.scalableButton3.BackColor = System.Drawing.Color.Black;
            this.scalableButton3.ForeColor = System.Drawing.Color.White;
            this.scalableButton3.Icon = null;
            this.scalableButton3.IconLocation = new System.Drawing.Point(0, 0);
            this.scalableButton3.IconSize = new System.Drawing.Size(0, 0);
            this.scalableButton3.InActive = false;
            this.scalableButton3.Name = "scalableButton3";
            this.scalableButton3.Selected = false;
            this.scalableButton3.TextVerticalCentered = true;
            this.scalableButton3.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scalableButton3.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.scalableButton3.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.scalableButton3.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.scalableButton3.Click += new System.EventHandler(this.scalableButton_Click);
            // 
            // scalableButton2
            // 
            resources.ApplyResources(this.scalableButton2, "scalableButton2");
            this.scalableButton2.BackColor = System.Drawing.Color.Black;
            this.scalableButton2.ForeColor = System.Drawing.Color.White;
            this.scalableButton2.Icon = null;
            this.scalableButton2.IconLocation = new System.Drawing.Point(0, 0);
            this.scalableButton2.IconSize = new System.Drawing.Size(0, 0);
            this.scalableButton2.InActive = false;
            this.scalableButton2.Name = "scalableButton2";
            this.scalableButton2.Selected = false;
            this.scalableButton2.TextVerticalCentered = true;
            this.scalableButton2.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scalableButton2.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.scalableButton2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.scalableButton2.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.scalableButton2.Click += new System.EventHandler(this.scalableButton_Click);
            // 
            // scalableButton1
            // 
            resources.ApplyResources(this.scalableButton1, "scalableButton1");
            this.scalableButton1.BackColor = System.Drawing.Color.Black;
            this.scalableButton1.ForeColor = System.Drawing.Color.White;
            this.scalableButton1.Icon = null;
            this.scalableButton1.IconLocation = new System.Drawing.Point(0, 0);
            this.scalableButton1.IconSize = new System.Drawing.Size(0, 0);
            this.scalableButton1.InActive = false;
            this.scalableButton1.Name = "scalableButton1";
            this.scalableButton1.Selected = false;
            this.scalableButton1.TextVerticalCentered = true;
            this.scalableButton1.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scalableButton1.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.scalableButton1.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.scalableButton1.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.scalableButton1.Click += new System.EventHandler(this.scalableButton_Click);
            // 
            // registrationImage
            // 
            resources.ApplyResources(this.registrationImage, "registrationImage");
            this.registrationImage.BackColor = System.Drawing.Color.Transparent;
            this.registrationImage.Name = "registrationImage";
            this.registrationImage.TabStop = false;
            this.registrationImage.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // colorSwatch16
            // 
            this.colorSwatch16.BackColor = System.Drawing.Color.Transparent;
            this.colorSwatch16.BackGroundImageSelected = null;
            this.colorSwatch16.BackGroundImageUnSelected = null;
            this.colorSwatch16.BorderColor = System.Drawing.Color.White;
            this.colorSwatch16.Color = System.Drawing.Color.Lime;
            this.colorSwatch16.EmptySwatch = false;
            resources.ApplyResources(this.colorSwatch16, "colorSwatch16");
            this.colorSwatch16.Name = "colorSwatch16";
            this.colorSwatch16.Selected = false;
            // 
            // colorSwatch15
            // 
            this.colorSwatch15.BackColor = System.Drawing.Color.Transparent;
            this.colorSwatch15.BackGroundImageSelected = null;
            this.colorSwatch15.BackGroundImageUnSelected = null;
            this.colorSwatch15.BorderColor = System.Drawing.Color.White;
            this.colorSwatch15.Color = System.Drawing.Color.Lime;
            this.colorSwatch15.EmptySwatch = false;
            resources.ApplyResources(this.colorSwatch15, "colorSwatch15");
            this.colorSwatch15.Name = "colorSwatch15";
            this.colorSwatch15.Selected = false;
            // 
            // colorSwatch14
            // 
            this.colorSwatch14.BackColor = System.Drawing.Color.Transparent;
            this.colorSwatch14.BackGroundImageSelected = null;
            this.colorSwatch14.BackGroundImageUnSelected = null;
            this.colorSwatch14.BorderColor = System.Drawing.Color.White;
            this.colorSwatch14.Color = System.Drawing.Color.Lime;
            this.colorSwatch14.EmptySwatch = false;
            resources.ApplyResources(this.colorSwatch14, "colorSwatch14");
            this.colorSwatch14.Name = "colorSwatch14";
            this.colorSwatch14.Selected = false;
            // 
            // colorSwatch13
            // 
            this.colorSwatch13.BackColor = System.Drawing.Color.Transparent;
            this.colorSwatch13.BackGroundImageSelected = null;
            this.colorSwatch13.BackGroundImageUnSelected = null;
            this.colorSwatch13.BorderColor = System.Drawing.Color.White;
            this.colorSwatch13.Color = System.Drawing.Color.Lime;
            this.colorSwatch13.EmptySwatch = false;
            resources.ApplyResources(this.colorSwatch13, "colorSwatch13");
            this.colorSwatch13.Name = "colorSwatch13";
            this.colorSwatch13.Selected = false;
            // 
            // colorSwatch12
            // 
            this.colorSwatch12.BackColor = System.Drawing.Color.Transparent;
            this.colorSwatch12.BackGroundImageSelected = null;
            this.colorSwatch12.BackGroundImageUnSelected = null;
            this.colorSwatch12.BorderColor = System.Drawing.Color.White;
            this.colorSwatch12.Color = System.Drawing.Color.Lime;
            this.colorSwatch12.EmptySwatch = false;
            resources.ApplyResources(this.colorSwatch12, "colorSwatch12");
            this.colorSwatch12.Name = "colorSwatch12";
            this.colorSwatch12.Selected = false;
            // 
            // colorSwatch11
            // 
            this.colorSwatch11.BackColor = System.Drawing.Color.Transparent;
            this.colorSwatch11.BackGroundImageSelected = null;
            this.colorSwatch11.BackGroundImageUnSelected = null;
            this.colorSwatch11.BorderColor = System.Drawing.Color.White;
            this.colorSwatch11.Color = System.Drawing.Color.Lime;
            this.colorSwatch11.EmptySwatch = false;
            resources.ApplyResources(this.colorSwatch11, "colorSwatch11");
            this.colorSwatch11.Name = "colorSwatch11";
            this.colorSwatch11.Selected = false;
            // 
            // colorSwatch10
            // 
            this.colorSwatch10.BackColor = System.Drawing.Color.Transparent;
            this.colorSwatch10.BackGroundImageSelected = null;
            this.colorSwatch10.BackGroundImageUnSelected = null;
            this.colorSwatch10.BorderColor = System.Drawing.Color.White;
            this.colorSwatch10.Color = System.Drawing.Color.Lime;
            this.colorSwatch10.EmptySwatch = false;
            resources.ApplyResources(this.colorSwatch10, "colorSwatch10");
            this.colorSwatch10.Name = "colorSwatch10";
            this.colorSwatch10.Selected = false;
            // 
            // colorSwatch9
            // 
            this.colorSwatch9.BackColor = System.Drawing.Color.Transparent;
            this.colorSwatch9.BackGroundImageSelected = null;
            this.colorSwatch9.BackGroundImageUnSelected = null;
            this.colorSwatch9.BorderColor = System.Drawing.Color.White;
            this.colorSwatch9.Color = System.Drawing.Color.Lime;
            this.colorSwatch9.EmptySwatch = false;
            resources.ApplyResources(this.colorSwatch9, "colorSwatch9");
            this.colorSwatch9.Name = "colorSwatch9";
            this.colorSwatch9.Selected = false;
            // 
            // colorSwatch8
            // 
            this.colorSwatch8.BackColor = System.Drawing.Color.Transparent;
            this.colorSwatch8.BackGroundImageSelected = null;
            this.colorSwatch8.BackGroundImageUnSelected = null;
            this.colorSwatch8.BorderColor = System.Drawing.Color.White;
            this.colorSwatch8.Color = System.Drawing.Color.Lime;
            this.colorSwatch8.EmptySwatch = false;
            resources.ApplyResources(this.colorSwatch8, "colorSwatch8");
            this.colorSwatch8.Name = "colorSwatch8";
            this.colorSwatch8.Selected = false;
            // 
            // colorSwatch7
            // 
            this.colorSwatch7.BackColor = System.Drawing.Color.Transparent;
            this.colorSwatch7.BackGroundImageSelected = null;
            this.colorSwatch7.BackGroundImageUnSelected = null;
            this.colorSwatch7.BorderColor = System.Drawing.Color.White;
            this.colorSwatch7.Color = System.Drawing.Color.Lime;
            this.colorSwatch7.EmptySwatch = false;
            resources.ApplyResources(this.colorSwatch7, "colorSwatch7");
            this.colorSwatch7.Name = "colorSwatch7";
            this.colorSwatch7.Selected = false;
            // 
            // colorSwatch6
            // 
            this.colorSwatch6.BackColor = System.Drawing.Color.Transparent;
            this.colorSwatch6.BackGroundImageSelected = null;
            this.colorSwatch6.BackGroundImageUnSelected = null;
            this.colorSwatch6.BorderColor = System.Drawing.Color.White;
            this.colorSwatch6.Color = System.Drawing.Color.Lime;
            this.colorSwatch6.EmptySwatch = false;
            resources.ApplyResources(this.colorSwatch6, "colorSwatch6");
            this.colorSwatch6.Name = "colorSwatch6";
            this.colorSwatch6.Selected = false;
            // 
            // colorSwatch5
            // 
            this.colorSwatch5.BackColor = System.Drawing.Color.Transparent;
            this.colorSwatch5.BackGroundImageSelected = null;
            this.colorSwatch5.BackGroundImageUnSelected = null;
            this.colorSwatch5.BorderColor = System.Drawing.Color.White;
            this.colorSwatch5.Color = System.Drawing.Color.Lime;
            this.colorSwatch5.EmptySwatch = false;
            resources.ApplyResources(this.colorSwatch5, "colorSwatch5");
            this.colorSwatch5.Name = "colorSwatch5";
            this.colorSwatch5.Selected = false;
            // 
            // colorSwatch4
            // 
            this.colorSwatch4.BackColor = System.Drawing.Color.Transparent;
            this.colorSwatch4.BackGroundImageSelected = null;
            this.colorSwatch4.BackGroundImageUnSelected = null;
            this.colorSwatch4.BorderColor = System.Drawing.Color.White;
            this.colorSwatch4.Color = System.Drawing.Color.Lime;
            this.colorSwatch4.EmptySwatch = false;
            resources.ApplyResources(this.colorSwatch4, "colorSwatch4");
            this.colorSwatch4.Name = "colorSwatch4";
            this.colorSwatch4.Selected = false;
            // 
            // colorSwatch3
            // 
            this.colorSwatch3.BackColor = System.Drawing.Color.Transparent;
            this.colorSwatch3.BackGroundImageSelected = null;
            this.colorSwatch3.BackGroundImageUnSelected = null;
            this.colorSwatch3.BorderColor = System.Drawing.Color.White;
            this.colorSwatch3.Color = System.Drawing.Color.Lime;
            this.colorSwatch3.EmptySwatch = false;
            resources.ApplyResources(this.colorSwatch3, "colorSwatch3");
            this.colorSwatch3.Name = "colorSwatch3";
            this.colorSwatch3.Selected = false;
            // 
            // colorSwatch2
            // 
            this.colorSwatch2.BackColor = System.Drawing.Color.Transparent;
            this.colorSwatch2.BackGroundImageSelected = null;
            this.colorSwatch2.BackGroundImageUnSelected = null;
            this.colorSwatch2.BorderColor = System.Drawing.Color.White;
            this.colorSwatch2.Color = System.Drawing.Color.Lime;
            this.colorSwatch2.EmptySwatch = false;
            resources.ApplyResources(this.colorSwatch2, "colorSwatch2");
            this.colorSwatch2.Name = "colorSwatch2";
            this.colorSwatch2.Selected = false;
            // 
            // colorSwatch1
            // 
            this.colorSwatch1.BackColor = System.Drawing.Color.Transparent;
            this.colorSwatch1.BackGroundImageSelected = null;
            this.colorSwatch1.BackGroundImageUnSelected = null;
            this.colorSwatch1.BorderColor = System.Drawing.Color.White;
            this.colorSwatch1.Color = System.Drawing.Color.Lime;
            this.colorSwatch1.EmptySwatch = false;
            resources.ApplyResources(this.colorSwatch1, "colorSwatch1");
            this.colorSwatch1.Name = "colorSwatch1";
            this.colorSwatch1.Selected = false;
            // 
            // scalableLabel21
            // 
            this.scalableLabel21.BackColor = System.Drawing.Color.Transparent;
            this.scalableLabel21.BorderColor = System.Drawing.Color.Red;
            this.scalableLabel21.CausesValidation = false;
            resources.ApplyResources(this.scalableLabel21, "scalableLabel21");
            this.scalableLabel21.ForeColor = System.Drawing.Color.Black;
            this.scalableLabel21.Name = "scalableLabel21";
            this.scalableLabel21.PaintBorder = false;
            this.scalableLabel21.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.scalableLabel21.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.scalableLabel21.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // registrationMatch
            // 
            this.registrationMatch.BackColor = System.Drawing.Color.Transparent;
            this.registrationMatch.BackGroundImageSelected = null;
            this.registrationMatch.BackGroundImageUnSelected = null;
            this.registrationMatch.IsChecked = false;
            this.registrationMatch.IsEnabled = true;
            resources.ApplyResources(this.registrationMatch, "registrationMatch");
            this.registrationMatch.Name = "registrationMatch";
            this.registrationMatch.Selected = false;
            this.registrationMatch.CheckBoxCheckedChanged += new System.Action<bool>(this.registrationMatch_CheckBoxCheckedChanged);
            // 
            // scalableGroupBox3
            // 
            this.scalableGroupBox3.BackColor = System.Drawing.Color.Transparent;
            this.scalableGroupBox3.Controls.Add(this.btnBarCode4);
            this.scalableGroupBox3.Controls.Add(this.btnBarCode3);
            this.scalableGroupBox3.Controls.Add(this.btnBarCode2);
            this.scalableGroupBox3.Controls.Add(this.btnBarCode1);
            this.scalableGroupBox3.Controls.Add(this.btnBarCode0);
            this.scalableGroupBox3.Controls.Add(this.barCodeImage);
            this.scalableGroupBox3.Controls.Add(this.lblBarCode3);
            this.scalableGroupBox3.Controls.Add(this.lblBarCode4);
            this.scalableGroupBox3.Controls.Add(this.lblBarCode1);
            this.scalableGroupBox3.Controls.Add(this.optimum);
            this.scalableGroupBox3.Controls.Add(this.lblBarCode2);
            resources.ApplyResources(this.scalableGroupBox3, "scalableGroupBox3");
            this.scalableGroupBox3.Name = "scalableGroupBox3";
            this.scalableGroupBox3.TabStop = false;
            this.scalableGroupBox3.AlraLioFontSize = AlraLio.UI.EFontSize.Header;
            this.scalableGroupBox3.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            // 
            // btnBarCode4
            // 
            resources.ApplyResources(this.btnBarCode4, "btnBarCode4");
            this.btnBarCode4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnBarCode4.Icon = null;
            this.btnBarCode4.IconLocation = new System.Drawing.Point(0, 0);
            this.btnBarCode4.IconSize = new System.Drawing.Size(0, 0);
            this.btnBarCode4.InActive = false;
            this.btnBarCode4.Name = "btnBarCode4";
            this.btnBarCode4.Selected = true;
            this.btnBarCode4.TextVerticalCentered = true;
            this.btnBarCode4.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBarCode4.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.btnBarCode4.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.btnBarCode4.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.btnBarCode4.Click += new System.EventHandler(this.btnBarcode_Click);
            // 
            // btnBarCode3
            // 
            resources.ApplyResources(this.btnBarCode3, "btnBarCode3");
            this.btnBarCode3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnBarCode3.Icon = null;
            this.btnBarCode3.IconLocation = new System.Drawing.Point(0, 0);
            this.btnBarCode3.IconSize = new System.Drawing.Size(0, 0);
            this.btnBarCode3.InActive = false;
            this.btnBarCode3.Name = "btnBarCode3";
            this.btnBarCode3.Selected = false;
            this.btnBarCode3.TextVerticalCentered = true;
            this.btnBarCode3.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBarCode3.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.btnBarCode3.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.btnBarCode3.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.btnBarCode3.Click += new System.EventHandler(this.btnBarcode_Click);
            // 
            // btnBarCode2
            // 
            resources.ApplyResources(this.btnBarCode2, "btnBarCode2");
            this.btnBarCode2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnBarCode2.Icon = null;
            this.btnBarCode2.IconLocation = new System.Drawing.Point(0, 0);
            this.btnBarCode2.IconSize = new System.Drawing.Size(0, 0);
            this.btnBarCode2.InActive = false;
            this.btnBarCode2.Name = "btnBarCode2";
            this.btnBarCode2.Selected = false;
            this.btnBarCode2.TextVerticalCentered = true;
            this.btnBarCode2.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBarCode2.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.btnBarCode2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.btnBarCode2.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.btnBarCode2.Click += new System.EventHandler(this.btnBarcode_Click);
            // 
            // btnBarCode1
            // 
            resources.ApplyResources(this.btnBarCode1, "btnBarCode1");
            this.btnBarCode1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnBarCode1.Icon = null;
            this.btnBarCode1.IconLocation = new System.Drawing.Point(0, 0);
            this.btnBarCode1.IconSize = new System.Drawing.Size(0, 0);
            this.btnBarCode1.InActive = false;
            this.btnBarCode1.Name = "btnBarCode1";
            this.btnBarCode1.Selected = false;
            this.btnBarCode1.TextVerticalCentered = true;
            this.btnBarCode1.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBarCode1.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.btnBarCode1.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.btnBarCode1.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.btnBarCode1.Click += new System.EventHandler(this.btnBarcode_Click);
            // 
            // btnBarCode0
            // 
            resources.ApplyResources(this.btnBarCode0, "btnBarCode0");
            this.btnBarCode0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnBarCode0.Icon = null;
            this.btnBarCode0.IconLocation = new System.Drawing.Point(0, 0);
            this.btnBarCode0.IconSize = new System.Drawing.Size(0, 0);
            this.btnBarCode0.InActive = false;
            this.btnBarCode0.Name = "btnBarCode0";
            this.btnBarCode0.Selected = false;
            this.btnBarCode0.TextVerticalCentered = true;
            this.btnBarCode0.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBarCode0.AlraLioFontSize = AlraLio.UI.EFontSize.NormalPlus;
            this.btnBarCode0.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.btnBarCode0.AlraLioFontType = AlraLio.UI.EFontType.Interface;
            this.btnBarCode0.Click += new System.EventHandler(this.btnBarcode_Click);
            // 
            // barCodeImage
            // 
            resources.ApplyResources(this.barCodeImage, "barCodeImage");
            this.barCodeImage.BackColor = System.Drawing.Color.Transparent;
            this.barCodeImage.Name = "barCodeImage";
            this.barCodeImage.TabStop = false;
            this.barCodeImage.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblBarCode3
            // 
            this.lblBarCode3.BackColor = System.Drawing.Color.Transparent;
            this.lblBarCode3.BorderColor = System.Drawing.Color.Red;
            this.lblBarCode3.CausesValidation = false;
            resources.ApplyResources(this.lblBarCode3, "lblBarCode3");
            this.lblBarCode3.ForeColor = System.Drawing.Color.Black;
            this.lblBarCode3.Name = "lblBarCode3";
            this.lblBarCode3.PaintBorder = false;
            this.lblBarCode3.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.lblBarCode3.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblBarCode3.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // lblBarCode4
            // 
            this.lblBarCode4.BackColor = System.Drawing.Color.Transparent;
            this.lblBarCode4.BorderColor = System.Drawing.Color.Red;
            this.lblBarCode4.CausesValidation = false;
            resources.ApplyResources(this.lblBarCode4, "lblBarCode4");
            this.lblBarCode4.ForeColor = System.Drawing.Color.Black;
            this.lblBarCode4.Name = "lblBarCode4";
            this.lblBarCode4.PaintBorder = false;
            this.lblBarCode4.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.lblBarCode4.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblBarCode4.AlraLioFontType = AlraLio.UI.EFontType.Message;
            // 
            // optimum
            // 
            this.optimum.BackColor = System.Drawing.Color.Transparent;
            this.optimum.BackGroundImageSelected = null;
            this.optimum.BackGroundImageUnSelected = null;
            this.optimum.IsChecked = false;
            this.optimum.IsEnabled = true;
            resources.ApplyResources(this.optimum, "optimum");
            this.optimum.Name = "optimum";
            this.optimum.Selected = false;
            this.optimum.CheckBoxCheckedChanged += new System.Action<bool>(this.optimum_CheckBoxCheckedChanged);
            // 
            // FrmVisualScore
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CenterPanelVisible = true;
            this.Controls.Add(this.scalableGroupBox3);
            this.Controls.Add(this.scalableGroupBox2);
            this.Controls.Add(this.scalableGroupBox1);
            this.Controls.Add(this._btnOK);
            this.Name = "FrmVisualScore";
            this.Controls.SetChildIndex(this._btnOK, 0);
            this.Controls.SetChildIndex(this.scalableGroupBox1, 0);
            this.Controls.SetChildIndex(this.scalableGroupBox2, 0);
            this.Controls.SetChildIndex(this.scalableGroupBox3, 0);
            this.scalableGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.defectsImage)).EndInit();
            this.scalableGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.registrationImage)).EndInit();
            this.scalableGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barCodeImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted _btnOK;
        private AlraLio.UI.Scalable.Control.ScalableLabel lblHeader6;
        private AlraLio.UI.Scalable.Control.ScalableLabel lblHeader5;
        private AlraLio.UI.Scalable.Control.ScalableLabel lblBarCode2;
        private AlraLio.UI.Scalable.Control.ScalableLabel lblBarCode1;
        private AlraLio.UI.Scalable.Control.ScalableGroupBox scalableGroupBox2;
        private AlraLio.UI.Scalable.Control.ScalableLabel scalableLabel12;
        private AlraLio.UI.Scalable.Control.ScalableLabel scalableLabel11;
        private AlraLio.UI.Scalable.Control.ScalableLabel lbl3;
        private AlraLio.UI.Scalable.Control.ScalableLabel lbl4;
        private AlraLio.UI.Scalable.Control.ScalableLabel lbl5;
        private AlraLio.UI.Scalable.Control.ScalableLabel lbl6;
        private AlraLio.UI.Scalable.Control.ScalableLabel lbl7;
        private AlraLio.UI.Scalable.Control.ScalableLabel lbl8;
        private AlraLio.UI.Scalable.Control.ScalableLabel lbl9;
        private AlraLio.UI.Scalable.Control.ScalableLabel lbl10;
        private AlraLio.UI.Scalable.Control.ScalableLabel lbl11;
        private AlraLio.UI.Scalable.Control.ScalableLabel lbl12;
        private AlraLio.UI.Scalable.Control.ScalableLabel lbl13;
        private AlraLio.UI.Scalable.Control.ScalableLabel lbl14;
        private AlraLio.UI.TigerStudio.Checkbox defectsMatch;
        private AlraLio.UI.TigerStudio.Checkbox other;
        private AlraLio.UI.TigerStudio.Checkbox bouncing;
        private AlraLio.UI.TigerStudio.Checkbox striping;
        private AlraLio.UI.TigerStudio.Checkbox strikeThrough;
        private AlraLio.UI.TigerStudio.Checkbox ghosting;
        private AlraLio.UI.TigerStudio.Checkbox overImpression;
        private AlraLio.UI.TigerStudio.Checkbox streaks;
        private AlraLio.UI.TigerStudio.Checkbox missingDots;
        private AlraLio.UI.TigerStudio.Checkbox moire;
        private AlraLio.UI.TigerStudio.Checkbox fillingIn;
        private AlraLio.UI.TigerStudio.Checkbox dryingIn;
        private AlraLio.UI.TigerStudio.Checkbox wrinkling;
        private AlraLio.UI.TigerStudio.Checkbox pinholes;
        private AlraLio.UI.TigerStudio.Checkbox dirt;
        private AlraLio.UI.Scalable.Control.ScalableGroupBox scalableGroupBox1;
        private AlraLio.UI.TigerStudio.ColorSwatch colorSwatch16;
        private AlraLio.UI.TigerStudio.ColorSwatch colorSwatch15;
        private AlraLio.UI.TigerStudio.ColorSwatch colorSwatch14;
        private AlraLio.UI.TigerStudio.ColorSwatch colorSwatch13;
        private AlraLio.UI.TigerStudio.ColorSwatch colorSwatch12;
        private AlraLio.UI.TigerStudio.ColorSwatch colorSwatch11;
        private AlraLio.UI.TigerStudio.ColorSwatch colorSwatch10;
        private AlraLio.UI.TigerStudio.ColorSwatch colorSwatch9;
        private AlraLio.UI.TigerStudio.ColorSwatch colorSwatch8;
        private AlraLio.UI.TigerStudio.ColorSwatch colorSwatch7;
        private AlraLio.UI.TigerStudio.ColorSwatch colorSwatch6;
        private AlraLio.UI.TigerStudio.ColorSwatch colorSwatch5;
        private AlraLio.UI.TigerStudio.ColorSwatch colorSwatch4;
        private AlraLio.UI.TigerStudio.ColorSwatch colorSwatch3;
        private AlraLio.UI.TigerStudio.ColorSwatch colorSwatch2;
        private AlraLio.UI.TigerStudio.ColorSwatch colorSwatch1;
        private AlraLio.UI.Scalable.Control.ScalableLabel scalableLabel21;
        private AlraLio.UI.TigerStudio.Checkbox registrationMatch;
        private AlraLio.UI.Scalable.Control.ScalableLabel scalableLabel22;
        private AlraLio.UI.Scalable.Control.ScalableLabel scalableLabel23;
        private AlraLio.UI.Scalable.Control.ScalableLabel scalableLabel24;
        private AlraLio.UI.Scalable.Control.ScalablePictureBox defectsImage;
        private AlraLio.UI.Scalable.Control.ScalableGroupBox scalableGroupBox3;
        private AlraLio.UI.Scalable.Control.ScalableLabel lblBarCode3;
        private AlraLio.UI.Scalable.Control.ScalableLabel lblBarCode4;
        private AlraLio.UI.TigerStudio.Checkbox optimum;
        private AlraLio.UI.Scalable.Control.ScalablePictureBox barCodeImage;
        private AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge btnBarCode0;
        private AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge btnBarCode4;
        private AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge btnBarCode3;
        private AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge btnBarCode2;
        private AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge btnBarCode1;
        private AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge btnVisual5;
        private AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge btnVisual4;
        private AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge btnVisual3;
        private AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge btnVisual2;
        private AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge btnVisual1;
        private AlraLio.UI.Scalable.Control.ScalablePictureBox registrationImage;
        private AlraLio.UI.Scalable.Control.ScalableButton scalableButton16;
        private AlraLio.UI.Scalable.Control.ScalableButton scalableButton15;
        private AlraLio.UI.Scalable.Control.ScalableButton scalableButton14;
        private AlraLio.UI.Scalable.Control.ScalableButton scalableButton13;
        private AlraLio.UI.Scalable.Control.ScalableButton scalableButton12;
        private AlraLio.UI.Scalable.Control.ScalableButton scalableButton11;
        private AlraLio.UI.Scalable.Control.ScalableButton scalableButton10;
        private AlraLio.UI.Scalable.Control.ScalableButton scalableButton9;
        private AlraLio.UI.Scalable.Control.ScalableButton scalableButton8;
        private AlraLio.UI.Scalable.Control.ScalableButton scalableButton7;
        private AlraLio.UI.Scalable.Control.ScalableButton scalableButton6;
        private AlraLio.UI.Scalable.Control.ScalableButton scalableButton5;
        private AlraLio.UI.Scalable.Control.ScalableButton scalableButton4;
        private AlraLio.UI.Scalable.Control.ScalableButton scalableButton3;
        private AlraLio.UI.Scalable.Control.ScalableButton scalableButton2;
        private AlraLio.UI.Scalable.Control.ScalableButton scalableButton1;
        private AlraLio.UI.Scalable.Control.ScalableLabel scalableLabel3;
        private AlraLio.UI.Scalable.Control.ScalableLabel scalableLabel2;
        private AlraLio.UI.Scalable.Control.ScalableLabel scalableLabel1;
    }
}
