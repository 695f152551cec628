namespace ATSII.Measurement.CustomChart.Edit {
    partial class DlgCustomChartEditor {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgCustomChartEditor));
            this.lblIllObs_text = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.lblDensityStatus_text = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.lblIllumObs = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.lblDensityStatus = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.lblCurrentPaper = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.lblPaper_V = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.lblPaper_Y = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.lblPaper_M = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.lblPaper_C = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.lblPatchSize = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.scalableLabel1 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.lblNumberOfPatches = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.lblChartSize = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.scalableLabel2 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.lblReadOnlyMessage1 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.btnSave = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
            this.lblCustomChartName = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.btnChartName = new AlraLio.UI.TigerStudio.Buttons.BtnEditBox();
            this.btnPatchWidth = new AlraLio.UI.TigerStudio.NumericEditBox();
            this.btnPatchHeight = new AlraLio.UI.TigerStudio.NumericEditBox();
            this.btnNumberOfPatches = new AlraLio.UI.TigerStudio.NumericEditBox();
            this.btnChartWidth = new AlraLio.UI.TigerStudio.NumericEditBox();
            this.btnChartHeight = new AlraLio.UI.TigerStudio.NumericEditBox();
            this.btnPaper_V = new AlraLio.UI.TigerStudio.NumericEditBox();
            this.btnPaper_C = new AlraLio.UI.TigerStudio.NumericEditBox();
            this.btnPaper_M = new AlraLio.UI.TigerStudio.NumericEditBox();
            this.btnPaper_Y = new AlraLio.UI.TigerStudio.NumericEditBox();
            this.SuspendLayout();
            // 
            // lblIllObs_text
            // 
            resources.ApplyResources(this.lblIllObs_text, "lblIllObs_text");
            this.lblIllObs_text.BackColor = System.Drawing.Color.Transparent;
            this.lblIllObs_text.BorderColor = System.Drawing.Color.Red;
            this.lblIllObs_text.CausesValidation = false;
            this.lblIllObs_text.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblIllObs_text.Name = "lblIllObs_text";
            this.lblIllObs_text.PaintBorder = false;
            this.lblIllObs_text.AlraLioFontSize = AlraLio.UI.EFontSize.AlraLioFont18;
            this.lblIllObs_text.AlraLioFontType = AlraLio.UI.EFontType.AlraLioFont;
            // 
            // lblDensityStatus_text
            // 
            resources.ApplyResources(this.lblDensityStatus_text, "lblDensityStatus_text");
            this.lblDensityStatus_text.BackColor = System.Drawing.Color.Transparent;
            this.lblDensityStatus_text.BorderColor = System.Drawing.Color.Red;
            this.lblDensityStatus_text.CausesValidation = false;
            this.lblDensityStatus_text.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblDensityStatus_text.Name = "lblDensityStatus_text";
            this.lblDensityStatus_text.PaintBorder = false;
            this.lblDensityStatus_text.AlraLioFontSize = AlraLio.UI.EFontSize.AlraLioFont18;
            this.lblDensityStatus_text.AlraLioFontType = AlraLio.UI.EFontType.AlraLioFont;
            // 
            // lblIllumObs
            // 
            resources.ApplyResources(this.lblIllumObs, "lblIllumObs");
            this.lblIllumObs.BackColor = System.Drawing.Color.Transparent;
            this.lblIllumObs.BorderColor = System.Drawing.Color.Red;
            this.lblIllumObs.CausesValidation = false;
            this.lblIllumObs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblIllumObs.Name = "lblIllumObs";
            this.lblIllumObs.PaintBorder = false;
            this.lblIllumObs.AlraLioFontSize = AlraLio.UI.EFontSize.AlraLioFont18;
            this.lblIllumObs.AlraLioFontType = AlraLio.UI.EFontType.AlraLioFont;
            // 
            // lblDensityStatus
            // 
            resources.ApplyResources(this.lblDensityStatus, "lblDensityStatus");
            this.lblDensityStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblDensityStatus.BorderColor = System.Drawing.Color.Red;
            this.lblDensityStatus.CausesValidation = false;
            this.lblDensityStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblDensityStatus.Name = "lblDensityStatus";
            this.lblDensityStatus.PaintBorder = false;
            this.lblDensityStatus.AlraLioFontSize = AlraLio.UI.EFontSize.AlraLioFont18;
            this.lblDensityStatus.AlraLioFontType = AlraLio.UI.EFontType.AlraLioFont;
            // 
            // lblCurrentPaper
            // 
            resources.ApplyResources(this.lblCurrentPaper, "lblCurrentPaper");
            this.lblCurrentPaper.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentPaper.BorderColor = System.Drawing.Color.Red;
            this.lblCurrentPaper.CausesValidation = false;
            this.lblCurrentPaper.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblCurrentPaper.Name = "lblCurrentPaper";
            this.lblCurrentPaper.PaintBorder = false;
            this.lblCurrentPaper.AlraLioFontSize = AlraLio.UI.EFontSize.AlraLioFont18;
            this.lblCurrentPaper.AlraLioFontType = AlraLio.UI.EFontType.AlraLioFont;
            // 
            // lblPaper_V
            // 
            resources.ApplyResources(this.lblPaper_V, "lblPaper_V");
            this.lblPaper_V.BackColor = System.Drawing.Color.Transparent;
            this.lblPaper_V.BorderColor = System.Drawing.Color.Red;
            this.lblPaper_V.CausesValidation = false;
            this.lblPaper_V.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblPaper_V.Name = "lblPaper_V";
            this.lblPaper_V.PaintBorder = false;
            this.lblPaper_V.AlraLioFontSize = AlraLio.UI.EFontSize.AlraLioFont18;
            this.lblPaper_V.AlraLioFontType = AlraLio.UI.EFontType.AlraLioFont;
            // 
            // lblPaper_Y
            // 
            resources.ApplyResources(this.lblPaper_Y, "lblPaper_Y");
            this.lblPaper_Y.BackColor = System.Drawing.Color.Transparent;
            this.lblPaper_Y.BorderColor = System.Drawing.Color.Red;
            this.lblPaper_Y.CausesValidation = false;
            this.lblPaper_Y.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblPaper_Y.Name = "lblPaper_Y";
            this.lblPaper_Y.PaintBorder = false;
            this.lblPaper_Y.AlraLioFontSize = AlraLio.UI.EFontSize.AlraLioFont18;
            this.lblPaper_Y.AlraLioFontType = AlraLio.UI.EFontType.AlraLioFont;
            // 
            // lblPaper_M
            // 
            resources.ApplyResources(this.lblPaper_M, "lblPaper_M");
            this.lblPaper_M.BackColor = System.Drawing.Color.Transparent;
            this.lblPaper_M.BorderColor = System.Drawing.Color.Red;
            this.lblPaper_M.CausesValidation = false;
            this.lblPaper_M.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblPaper_M.Name = "lblPaper_M";
            this.lblPaper_M.PaintBorder = false;
            this.lblPaper_M.AlraLioFontSize = AlraLio.UI.EFontSize.AlraLioFont18;
            this.lblPaper_M.AlraLioFontType = AlraLio.UI.EFontType.AlraLioFont;
            // 
            // lblPaper_C
            // 
            resources.ApplyResources(this.lblPaper_C, "lblPaper_C");
            this.lblPaper_C.BackColor = System.Drawing.Color.Transparent;
            this.lblPaper_C.BorderColor = System.Drawing.Color.Red;
            this.lblPaper_C.CausesValidation = false;
            this.lblPaper_C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblPaper_C.Name = "lblPaper_C";
            this.lblPaper_C.PaintBorder = false;
            this.lblPaper_C.AlraLioFontSize = AlraLio.UI.EFontSize.AlraLioFont18;
            this.lblPaper_C.AlraLioFontType = AlraLio.UI.EFontType.AlraLioFont;
            // 
            // lblPatchSize
            // 
            resources.ApplyResources(this.lblPatchSize, "lblPatchSize");
            this.lblPatchSize.BackColor = System.Drawing.Color.Transparent;
            this.lblPatchSize.BorderColor = System.Drawing.Color.Red;
            this.lblPatchSize.CausesValidation = false;
            this.lblPatchSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblPatchSize.Name = "lblPatchSize";
            this.lblPatchSize.PaintBorder = false;
            this.lblPatchSize.AlraLioFontSize = AlraLio.UI.EFontSize.AlraLioFont18;
            this.lblPatchSize.AlraLioFontType = AlraLio.UI.EFontType.AlraLioFont;
            // 
            // scalableLabel1
            // 
            resources.ApplyResources(this.scalableLabel1, "scalableLabel1");
            this.scalableLabel1.BackColor = System.Drawing.Color.Transparent;
            this.scalableLabel1.BorderColor = System.Drawing.Color.Red;
            this.scalableLabel1.CausesValidation = false;
            this.scalableLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.scalableLabel1.Name = "scalableLabel1";
            this.scalableLabel1.PaintBorder = false;
            this.scalableLabel1.AlraLioFontSize = AlraLio.UI.EFontSize.AlraLioFont18;
            this.scalableLabel1.AlraLioFontType = AlraLio.UI.EFontType.AlraLioFont;
            // 
            // lblNumberOfPatches
            // 
            resources.ApplyResources(this.lblNumberOfPatches, "lblNumberOfPatches");
            this.lblNumberOfPatches.BackColor = System.Drawing.Color.Transparent;
            this.lblNumberOfPatches.BorderColor = System.Drawing.Color.Red;
            this.lblNumberOfPatches.CausesValidation = false;
            this.lblNumberOfPatches.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblNumberOfPatches.Name = "lblNumberOfPatches";
            this.lblNumberOfPatches.PaintBorder = false;
            this.lblNumberOfPatches.AlraLioFontSize = AlraLio.UI.EFontSize.AlraLioFont18;
            this.lblNumberOfPatches.AlraLioFontType = AlraLio.UI.EFontType.AlraLioFont;
            // 
            // lblChartSize
            // 
            resources.ApplyResources(this.lblChartSize, "lblChartSize");
            this.lblChartSize.BackColor = System.Drawing.Color.Transparent;
            this.lblChartSize.BorderColor = System.Drawing.Color.Red;
            this.lblChartSize.CausesValidation = false;
            this.lblChartSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblChartSize.Name = "lblChartSize";
            this.lblChartSize.PaintBorder = false;
            this.lblChartSize.AlraLioFontSize = AlraLio.UI.EFontSize.AlraLioFont18;
            this.lblChartSize.AlraLioFontType = AlraLio.UI.EFontType.AlraLioFont;
            // 
            // scalableLabel2
            // 
            resources.ApplyResources(this.scalableLabel2, "scalableLabel2");
            this.scalableLabel2.BackColor = System.Drawing.Color.Transparent;
            this.scalableLabel2.BorderColor = System.Drawing.Color.Red;
            this.scalableLabel2.CausesValidation = false;
            this.scalableLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.scalableLabel2.Name = "scalableLabel2";
            this.scalableLabel2.PaintBorder = false;
            this.scalableLabel2.AlraLioFontSize = AlraLio.UI.EFontSize.AlraLioFont18;
            this.scalableLabel2.AlraLioFontType = AlraLio.UI.EFontType.AlraLioFont;
            // 
            // lblReadOnlyMessage1
            // 
            resources.ApplyResources(this.lblReadOnlyMessage1, "lblReadOnlyMessage1");
            this.lblReadOnlyMessage1.BackColor = System.Drawing.Color.Transparent;
            this.lblReadOnlyMessage1.BorderColor = System.Drawing.Color.Red;
            this.lblReadOnlyMessage1.CausesValidation = false;
            this.lblReadOnlyMessage1.ForeColor = System.Drawing.Color.Red;
            this.lblReadOnlyMessage1.Name = "lblReadOnlyMessage1";
            this.lblReadOnlyMessage1.PaintBorder = false;
            this.lblReadOnlyMessage1.AlraLioFontSize = AlraLio.UI.EFontSize.AlraLioFont18;
            this.lblReadOnlyMessage1.AlraLioFontType = AlraLio.UI.EFontType.AlraLioFont;
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Icon = null;
            this.btnSave.IconLocation = new System.Drawing.Point(0, 0);
            this.btnSave.IconSize = new System.Drawing.Size(0, 0);
            this.btnSave.InActive = false;
            this.btnSave.Name = "btnSave";
            this.btnSave.Selected = false;
            this.btnSave.TextVerticalCentered = true;
            this.btnSave.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.AlraLioFontSize = AlraLio.UI.EFontSize.AlraLioFont18;
            this.btnSave.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.btnSave.AlraLioFontType = AlraLio.UI.EFontType.AlraLioFont;
            this.btnSave.Click += new System.EventHandler(this.BtnSaveClick);
            // 
            // lblCustomChartName
            // 
            resources.ApplyResources(this.lblCustomChartName, "lblCustomChartName");
            this.lblCustomChartName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.lblCustomChartName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.lblCustomChartName.CausesValidation = false;
            this.lblCustomChartName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblCustomChartName.Name = "lblCustomChartName";
            this.lblCustomChartName.PaintBorder = false;
            this.lblCustomChartName.AlraLioFontSize = AlraLio.UI.EFontSize.AlraLioFont18;
            this.lblCustomChartName.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblCustomChartName.AlraLioFontType = AlraLio.UI.EFontType.AlraLioFont;
            // 
            // btnChartName
            // 
            resources.ApplyResources(this.btnChartName, "btnChartName");
            this.btnChartName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnChartName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.btnChartName.MaxKeyboardCharacters = 60;
            this.btnChartName.Name = "btnChartName";
            this.btnChartName.PasswordChar = '\0';
            this.btnChartName.PreventKeyboard = false;
            this.btnChartName.RoundCorners = 10;
            this.btnChartName.TextChangedEvent += new System.Action(this.BtnChartNameETextChangedEvent);
            this.btnChartName.EditSessionCancelledEvent += new System.Action(this.BtnChartNameEEditSessionCancelled);
            // 
            // btnPatchWidth
            // 
            resources.ApplyResources(this.btnPatchWidth, "btnPatchWidth");
            this.btnPatchWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnPatchWidth.DisplayValueAsInteger = false;
            this.btnPatchWidth.Name = "btnPatchWidth";
            this.btnPatchWidth.RoundCorners = 10;
            this.btnPatchWidth.Suffix = null;
            // 
            // btnPatchHeight
            // 
            resources.ApplyResources(this.btnPatchHeight, "btnPatchHeight");
            this.btnPatchHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnPatchHeight.DisplayValueAsInteger = false;
            this.btnPatchHeight.Name = "btnPatchHeight";
            this.btnPatchHeight.RoundCorners = 10;
            this.btnPatchHeight.Suffix = null;
            // 
            // btnNumberOfPatches
            // 
            resources.ApplyResources(this.btnNumberOfPatches, "btnNumberOfPatches");
            this.btnNumberOfPatches.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnNumberOfPatches.DisplayValueAsInteger = true;
            this.btnNumberOfPatches.Name = "btnNumberOfPatches";
            this.btnNumberOfPatches.RoundCorners = 10;
            this.btnNumberOfPatches.Suffix = null;
            // 
            // btnChartWidth
            // 
            resources.ApplyResources(this.btnChartWidth, "btnChartWidth");
            this.btnChartWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnChartWidth.DisplayValueAsInteger = false;
            this.btnChartWidth.Name = "btnChartWidth";
            this.btnChartWidth.RoundCorners = 10;
            this.btnChartWidth.Suffix = null;
            // 
            // btnChartHeight
            // 
            resources.ApplyResources(this.btnChartHeight, "btnChartHeight");
            this.btnChartHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnChartHeight.DisplayValueAsInteger = false;
            this.btnChartHeight.Name = "btnChartHeight";
            this.btnChartHeight.RoundCorners = 10;
            this.btnChartHeight.Suffix = null;
            // 
            // btnPaper_V
            // 
            resources.ApplyResources(this.btnPaper_V, "btnPaper_V");
            this.btnPaper_V.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnPaper_V.DisplayValueAsInteger = false;
            this.btnPaper_V.Name = "btnPaper_V";
            this.btnPaper_V.RoundCorners = 10;
            this.btnPaper_V.Suffix = null;
            // 
            // btnPaper_C
            // 
            resources.ApplyResources(this.btnPaper_C, "btnPaper_C");
            this.btnPaper_C.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnPaper_C.DisplayValueAsInteger = false;
            this.btnPaper_C.Name = "btnPaper_C";
            this.btnPaper_C.RoundCorners = 10;
            this.btnPaper_C.Suffix = null;
            // 
            // btnPaper_M
            // 
            resources.ApplyResources(this.btnPaper_M, "btnPaper_M");
            this.btnPaper_M.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnPaper_M.DisplayValueAsInteger = false;
            this.btnPaper_M.Name = "btnPaper_M";
            this.btnPaper_M.RoundCorners = 10;
            this.btnPaper_M.Suffix = null;
            // 
            // btnPaper_Y
            // 
            resources.ApplyResources(this.btnPaper_Y, "btnPaper_Y");
            this.btnPaper_Y.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.btnPaper_Y.DisplayValueAsInteger = false;
            this.btnPaper_Y.Name = "btnPaper_Y";
            this.btnPaper_Y.RoundCorners = 10;
            this.btnPaper_Y.Suffix = null;
            // 
            // DlgCustomChartEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CenterPanelVisible = true;
            resources.ApplyResources(this, "$this");
            this.CloseVisible = true;
            this.Controls.Add(this.btnPaper_Y);
            this.Controls.Add(this.btnPaper_M);
            this.Controls.Add(this.btnPaper_C);
            this.Controls.Add(this.btnPaper_V);
            this.Controls.Add(this.btnChartHeight);
            this.Controls.Add(this.btnChartWidth);
            this.Controls.Add(this.btnNumberOfPatches);
            this.Controls.Add(this.btnPatchHeight);
            this.Controls.Add(this.btnPatchWidth);
            this.Controls.Add(this.lblCustomChartName);
            this.Controls.Add(this.btnChartName);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblReadOnlyMessage1);
            this.Controls.Add(this.scalableLabel2);
            this.Controls.Add(this.lblChartSize);
            this.Controls.Add(this.lblNumberOfPatches);
            this.Controls.Add(this.scalableLabel1);
            this.Controls.Add(this.lblPatchSize);
            this.Controls.Add(this.lblPaper_C);
            this.Controls.Add(this.lblPaper_M);
            this.Controls.Add(this.lblPaper_Y);
            this.Controls.Add(this.lblPaper_V);
            this.Controls.Add(this.lblCurrentPaper);
            this.Controls.Add(this.lblDensityStatus);
            this.Controls.Add(this.lblIllumObs);
            this.Controls.Add(this.lblDensityStatus_text);
            this.Controls.Add(this.lblIllObs_text);
            this.Name = "DlgCustomChartEditor";
            this.VisibleChanged += new System.EventHandler(this.DlgCustomChartEditorVisibleChanged);
            this.Controls.SetChildIndex(this.lblIllObs_text, 0);
            this.Controls.SetChildIndex(this.lblDensityStatus_text, 0);
            this.Controls.SetChildIndex(this.lblIllumObs, 0);
            this.Controls.SetChildIndex(this.lblDensityStatus, 0);
            this.Controls.SetChildIndex(this.lblCurrentPaper, 0);
            this.Controls.SetChildIndex(this.lblPaper_V, 0);
            this.Controls.SetChildIndex(this.lblPaper_Y, 0);
            this.Controls.SetChildIndex(this.lblPaper_M, 0);
            this.Controls.SetChildIndex(this.lblPaper_C, 0);
            this.Controls.SetChildIndex(this.lblPatchSize, 0);
            this.Controls.SetChildIndex(this.scalableLabel1, 0);
            this.Controls.SetChildIndex(this.lblNumberOfPatches, 0);
            this.Controls.SetChildIndex(this.lblChartSize, 0);
            this.Controls.SetChildIndex(this.scalableLabel2, 0);
            this.Controls.SetChildIndex(this.lblReadOnlyMessage1, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnChartName, 0);
            this.Controls.SetChildIndex(this.lblCustomChartName, 0);
            this.Controls.SetChildIndex(this.btnPatchWidth, 0);
            this.Controls.SetChildIndex(this.btnPatchHeight, 0);
            this.Controls.SetChildIndex(this.btnNumberOfPatches, 0);
            this.Controls.SetChildIndex(this.btnChartWidth, 0);
            this.Controls.SetChildIndex(this.btnChartHeight, 0);
            this.Controls.SetChildIndex(this.btnPaper_V, 0);
            this.Controls.SetChildIndex(this.btnPaper_C, 0);
            this.Controls.SetChildIndex(this.btnPaper_M, 0);
            this.Controls.SetChildIndex(this.btnPaper_Y, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private AlraLio.UI.Scalable.Control.ScalableLabel lblIllObs_text;
        private AlraLio.UI.Scalable.Control.ScalableLabel lblDensityStatus_text;
        private AlraLio.UI.Scalable.Control.ScalableLabel lblIllumObs;
        private AlraLio.UI.Scalable.Control.ScalableLabel lblDensityStatus;
        private AlraLio.UI.Scalable.Control.ScalableLabel lblCurrentPaper;
        private AlraLio.UI.Scalable.Control.ScalableLabel lblPaper_V;
        private AlraLio.UI.Scalable.Control.ScalableLabel lblPaper_Y;
        private AlraLio.UI.Scalable.Control.ScalableLabel lblPaper_M;
        private AlraLio.UI.Scalable.Control.ScalableLabel lblPaper_C;
        private AlraLio.UI.Scalable.Control.ScalableLabel lblPatchSize;
        private AlraLio.UI.Scalable.Control.ScalableLabel scalableLabel1;
        private AlraLio.UI.Scalable.Control.ScalableLabel lblNumberOfPatches;
        private AlraLio.UI.Scalable.Control.ScalableLabel lblChartSize;
        private AlraLio.UI.Scalable.Control.ScalableLabel scalableLabel2;
        private AlraLio.UI.Scalable.Control.ScalableLabel lblReadOnlyMessage1;
        private AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted   btnSave;
        private AlraLio.UI.Scalable.Control.ScalableLabel lblCustomChartName;
        private AlraLio.UI.TigerStudio.Buttons.BtnEditBox btnChartName;
        private AlraLio.UI.TigerStudio.NumericEditBox btnPatchWidth;
        private AlraLio.UI.TigerStudio.NumericEditBox btnPatchHeight;
        private AlraLio.UI.TigerStudio.NumericEditBox btnNumberOfPatches;
        private AlraLio.UI.TigerStudio.NumericEditBox btnChartWidth;
        private AlraLio.UI.TigerStudio.NumericEditBox btnChartHeight;
        private AlraLio.UI.TigerStudio.NumericEditBox btnPaper_V;
        private AlraLio.UI.TigerStudio.NumericEditBox btnPaper_C;
        private AlraLio.UI.TigerStudio.NumericEditBox btnPaper_M;
        private AlraLio.UI.TigerStudio.NumericEditBox btnPaper_Y;
    }
}
