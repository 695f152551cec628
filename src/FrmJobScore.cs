/*
 * Shows a score report as a dialog, reading it from a JSON string with a forward-only Newtonsoft
 * reader. It has one row per category (primaries, undertones, dot gain, min dot, spot colors,
 * overprint, gray balance, substrate, visual, quality) plus compliance and total rows. The
 * constructor does all the work in order: it builds the controls, applies job or sheet mode, and
 * walks the JSON by token path to fill labels, pass/fail images and bar colours. It then turns
 * each numeric label into bar values and switches the form to delta view. Eleven rows have both a
 * plain bar and a minus/plus pair centred on 50, and chkDelta chooses which of the two is visible.
 * The buttons close the form with distinct DialogResult values that the caller reads.
 */
using ATSIICore.Help;
using Newtonsoft.Json;
using SPB;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;

using System.Windows.Forms;
using AlraLio.Help.UI;
using AlraLio.UI.Scalable.Control;

namespace ATSII
{
    public class FrmJobScore : AlraLio.UI.TigerStudio.FrmTemplate
    {
        private ScalableSPB barPrimaries;
        /// <summary>
        /// Shared pass/fail icons, assigned to a row's picture box according to that row's result
        /// string.
        /// </summary>
        private Image imgPass = PressToolStrings.imgPass, imgFail = PressToolStrings.imgFail;
        /// <summary>
        /// Written into BarColor1 of a plain bar: pass colour for "Pass"/"Alert" (or quality of at
        /// least 50), fail colour otherwise.
        /// </summary>
        private Color colorPass = Color.LimeGreen, colorFail = Color.Red;
        /// <summary>
        /// Keeps the raw report passed to the constructor; parsing uses the constructor parameter
        /// directly.
        /// </summary>
        private string jsonString;
        /// <summary>
        /// Filled only from "roll_types[0].rateofcompliance"; stays 0 if that key is absent, so the
        /// compliance bar would then show 0.
        /// </summary>
        private double compliance = 0;

        #region components

        private IContainer components = null;
        private AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted _btnSubmit;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction _btnPrint;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction _btnCancel;
        private ATSIICore.UI.LblColorGroup lblHeader1;
        private ATSIICore.UI.LblColorGroup lblHeader2;
        private ATSIICore.UI.LblColorGroup lblHeader3;
        private ATSIICore.UI.LblColorGroup lblHeader4;
        private ATSIICore.UI.LblColorGroup lblHeader;
        private ATSIICore.UI.LblColorGroup lblScore6;
        private ATSIICore.UI.LblColorGroup lblPrimariesScore;
        private ScalableSPB barPrimariesPlus;
        private ScalablePictureBox imgPrimaries;
        private ScalablePictureBox imgUndertones;
        private ScalableSPB barPrimariesMinus;
        private ScalableSPB barUndertones;
        private ATSIICore.UI.LblColorGroup lblUndertonesScore;
        private ATSIICore.UI.LblColorGroup lblColorGroup2;
        private ScalablePictureBox imgDotGain;
        private ScalableSPB barDotGain;
        private ATSIICore.UI.LblColorGroup lblDotGainScore;
        private ATSIICore.UI.LblColorGroup lblColorGroup4;
        private ScalablePictureBox imgMinDot;
        private ScalableSPB barMinDot;
        private ATSIICore.UI.LblColorGroup lblMinDotScore;
        private ATSIICore.UI.LblColorGroup lblColorGroup6;
        private ScalablePictureBox imgSpotColors;
        private ScalableSPB barSpotColors;
        private ATSIICore.UI.LblColorGroup lblSpotColorsScore;
        private ATSIICore.UI.LblColorGroup lblColorGroup8;
        private ScalablePictureBox imgOverprint;
        private ScalableSPB barOverprint;
        private ATSIICore.UI.LblColorGroup lblOverprintScore;
        private ATSIICore.UI.LblColorGroup lblColorGroup10;
        private ScalablePictureBox imgGrayBalance;
        private ScalableSPB barGrayBalance;
        private ATSIICore.UI.LblColorGroup lblGrayBalanceScore;
        private ATSIICore.UI.LblColorGroup lblColorGroup12;
        private ScalablePictureBox imgSubstrate;
        private ScalableSPB barSubstrate;
        private ATSIICore.UI.LblColorGroup lblSubstrateScore;
        private ATSIICore.UI.LblColorGroup lblColorGroup14;
        private ScalablePictureBox imgQuality;
        private ScalableSPB barQuality;
        private ATSIICore.UI.LblColorGroup lblQualityScore;
        private ATSIICore.UI.LblColorGroup lblColorGroup16;
        private ScalableLabel scalableLabel1;
        private ScalableSPB barCompliance;
        private ATSIICore.UI.LblColorGroup lblComplianceScore;
        private ATSIICore.UI.LblColorGroup lblColorGroup18;
        private ATSIICore.UI.LblColorGroup lblHeader7;
        private ATSIICore.UI.LblColorGroup lblHeader6;
        private ATSIICore.UI.LblColorGroup lblHeader5;
        private ScalableSPB barTotal;
        private ATSIICore.UI.LblColorGroup lblTotalScore;
        private ATSIICore.UI.LblColorGroup lblColorGroup23;
        private ATSIICore.UI.LblColorGroup lblHeader10;
        private ATSIICore.UI.LblColorGroup lblHeader9;
        private ATSIICore.UI.LblColorGroup lblTotal;
        private ScalablePictureBox imgScore;
        private View.TopToolbar.BtnDelta chkDelta;
        private ScalableSPB barTotalPlus;
        private ScalableSPB barTotalMinus;

        #endregion components

        /// <summary>
        /// Write-only; the constructor uses it to title the form as current job or current sheet.
        /// </summary>
        public string Header
        {
            set { lblHeader.Text = value; }
        }

        /// <summary>
        /// Write-only; in job mode it follows the submitEnabled argument, in sheet mode it is
        /// forced off.
        /// </summary>
        public bool SubmitVisible
        {
            set { _btnSubmit.Visible = value; }
        }

        public bool PrintVisible
        {
            set { _btnPrint.Visible = value; }
        }

        /// <summary>
        /// Releases designer components before the base form; the shared images from
        /// PressToolStrings are not disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Every minus bar draws leftwards (Direct.left) and every plus bar
        /// rightwards, each with Maximum 50, so together they form a centred deviation display.
        /// Each SetChildIndex(…, 0) moves a control to the front, so controls handled later end up
        /// on top.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmJobScore));
            this._btnSubmit = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
            this._btnPrint = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            this._btnCancel = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            this.lblHeader1 = new ATSIICore.UI.LblColorGroup();
            this.lblHeader2 = new ATSIICore.UI.LblColorGroup();
            this.lblHeader3 = new ATSIICore.UI.LblColorGroup();
            this.lblHeader4 = new ATSIICore.UI.LblColorGroup();
            this.lblHeader = new ATSIICore.UI.LblColorGroup();
            this.lblScore6 = new ATSIICore.UI.LblColorGroup();
            this.lblPrimariesScore = new ATSIICore.UI.LblColorGroup();
            this.barPrimaries = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.imgPrimaries = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.imgUndertones = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.barUndertones = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.lblUndertonesScore = new ATSIICore.UI.LblColorGroup();
            this.lblColorGroup2 = new ATSIICore.UI.LblColorGroup();
            this.imgDotGain = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.barDotGain = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.lblDotGainScore = new ATSIICore.UI.LblColorGroup();
            this.lblColorGroup4 = new ATSIICore.UI.LblColorGroup();
            this.imgMinDot = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.barMinDot = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.lblMinDotScore = new ATSIICore.UI.LblColorGroup();
            this.lblColorGroup6 = new ATSIICore.UI.LblColorGroup();
            this.imgSpotColors = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.barSpotColors = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.lblSpotColorsScore = new ATSIICore.UI.LblColorGroup();
            this.lblColorGroup8 = new ATSIICore.UI.LblColorGroup();
            this.imgOverprint = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.barOverprint = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.lblOverprintScore = new ATSIICore.UI.LblColorGroup();
            this.lblColorGroup10 = new ATSIICore.UI.LblColorGroup();
            this.imgGrayBalance = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.barGrayBalance = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.lblGrayBalanceScore = new ATSIICore.UI.LblColorGroup();
            this.lblColorGroup12 = new ATSIICore.UI.LblColorGroup();
            this.imgSubstrate = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.barSubstrate = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.lblSubstrateScore = new ATSIICore.UI.LblColorGroup();
            this.lblColorGroup14 = new ATSIICore.UI.LblColorGroup();
            this.imgQuality = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.barQuality = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.lblQualityScore = new ATSIICore.UI.LblColorGroup();
            this.lblColorGroup16 = new ATSIICore.UI.LblColorGroup();
            this.scalableLabel1 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.barCompliance = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.lblComplianceScore = new ATSIICore.UI.LblColorGroup();
            this.lblColorGroup18 = new ATSIICore.UI.LblColorGroup();
            this.lblHeader7 = new ATSIICore.UI.LblColorGroup();
            this.lblHeader6 = new ATSIICore.UI.LblColorGroup();
            this.lblHeader5 = new ATSIICore.UI.LblColorGroup();
            this.barTotal = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.lblTotalScore = new ATSIICore.UI.LblColorGroup();
            this.lblColorGroup23 = new ATSIICore.UI.LblColorGroup();
            this.lblHeader10 = new ATSIICore.UI.LblColorGroup();
            this.lblHeader9 = new ATSIICore.UI.LblColorGroup();
            this.lblTotal = new ATSIICore.UI.LblColorGroup();
            this.imgScore = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.chkDelta = new ATSII.View.TopToolbar.BtnDelta();
            this.barPrimariesMinus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barPrimariesPlus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barUndertonesPlus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barUndertonesMinus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barDotGainPlus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barDotGainMinus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barSpotColorsPlus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barSpotColorsMinus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barOverprintPlus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barOverprintMinus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barGrayBalancePlus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barGrayBalanceMinus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barSubstratePlus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barSubstrateMinus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barQualityPlus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barQualityMinus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barTotalPlus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barTotalMinus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barMinDotPlus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barMinDotMinus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barVisualPlus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.barVisualMinus = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.imgVisual = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.barVisual = new AlraLio.UI.Scalable.Control.ScalableSPB();
            this.lblVisualScore = new ATSIICore.UI.LblColorGroup();
            this.lblColorGroup3 = new ATSIICore.UI.LblColorGroup();
            ((System.ComponentModel.ISupportInitialize)(this.imgPrimaries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgUndertones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDotGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgMinDot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSpotColors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgOverprint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgGrayBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSubstrate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgScore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVisual)).BeginInit();
            this.SuspendLayout();
            // 
            // _btnSubmit
            // 
            resources.ApplyResources(this._btnSubmit, "_btnSubmit");
            this._btnSubmit.BackColor = System.Drawing.Color.White;
            this._btnSubmit.ForeColor = System.Drawing.Color.White;
            this._btnSubmit.Icon = null;
            this._btnSubmit.IconLocation = new System.Drawing.Point(0, 0);
            this._btnSubmit.IconSize = new System.Drawing.Size(0, 0);
            this._btnSubmit.InActive = false;
            this._btnSubmit.Name = "_btnSubmit";
            this._btnSubmit.Selected = false;
            this._btnSubmit.TextVerticalCentered = true;
            this._btnSubmit.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnSubmit.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this._btnSubmit.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnSubmit.AlraLioFontType = AlraLio.UI.EFontType.Default;
            this._btnSubmit.Click += new System.EventHandler(this._btnSubmit_Click);
            // 
            // _btnPrint
            // 
            resources.ApplyResources(this._btnPrint, "_btnPrint");
            this._btnPrint.BackColor = System.Drawing.Color.White;
            this._btnPrint.ForeColor = System.Drawing.Color.White;
            this._btnPrint.Icon = null;
            this._btnPrint.IconLocation = new System.Drawing.Point(0, 0);
            this._btnPrint.IconSize = new System.Drawing.Size(0, 0);
            this._btnPrint.InActive = false;
            this._btnPrint.Name = "_btnPrint";
            this._btnPrint.Selected = false;
            this._btnPrint.TextVerticalCentered = true;
            this._btnPrint.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnPrint.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this._btnPrint.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnPrint.AlraLioFontType = AlraLio.UI.EFontType.Default;
            this._btnPrint.Click += new System.EventHandler(this._btnPrint_Click);
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnCancel.ForeColor = System.Drawing.Color.White;
            this._btnCancel.Icon = null;
            this._btnCancel.IconLocation = new System.Drawing.Point(0, 0);
            this._btnCancel.IconSize = new System.Drawing.Size(0, 0);
            this._btnCancel.InActive = false;
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Selected = false;
            this._btnCancel.TextVerticalCentered = true;
            this._btnCancel.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnCancel.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this._btnCancel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnCancel.AlraLioFontType = AlraLio.UI.EFontType.Default;
            this._btnCancel.Click += new System.EventHandler(this._btnClose_Click);
            // 
            // lblHeader1
            // 
            resources.ApplyResources(this.lblHeader1, "lblHeader1");
            this.lblHeader1.BackColor = System.Drawing.Color.DimGray;
            this.lblHeader1.BorderColor = System.Drawing.Color.Red;
            this.lblHeader1.CausesValidation = false;
            this.lblHeader1.ForeColor = System.Drawing.Color.White;
            this.lblHeader1.Name = "lblHeader1";
            this.lblHeader1.PaintBorder = false;
            this.lblHeader1.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblHeader1.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblHeader1.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblHeader2
            // 
            resources.ApplyResources(this.lblHeader2, "lblHeader2");
            this.lblHeader2.BackColor = System.Drawing.Color.LightGray;
            this.lblHeader2.BorderColor = System.Drawing.Color.Red;
            this.lblHeader2.CausesValidation = false;
            this.lblHeader2.ForeColor = System.Drawing.Color.Black;
            this.lblHeader2.Name = "lblHeader2";
            this.lblHeader2.PaintBorder = false;
            this.lblHeader2.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblHeader2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblHeader2.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblHeader3
            // 
            resources.ApplyResources(this.lblHeader3, "lblHeader3");
            this.lblHeader3.BackColor = System.Drawing.Color.LightGray;
            this.lblHeader3.BorderColor = System.Drawing.Color.Red;
            this.lblHeader3.CausesValidation = false;
            this.lblHeader3.ForeColor = System.Drawing.Color.Black;
            this.lblHeader3.Name = "lblHeader3";
            this.lblHeader3.PaintBorder = false;
            this.lblHeader3.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblHeader3.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblHeader3.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblHeader4
            // 
            resources.ApplyResources(this.lblHeader4, "lblHeader4");
            this.lblHeader4.BackColor = System.Drawing.Color.LightGray;
            this.lblHeader4.BorderColor = System.Drawing.Color.Red;
            this.lblHeader4.CausesValidation = false;
            this.lblHeader4.ForeColor = System.Drawing.Color.Black;
            this.lblHeader4.Name = "lblHeader4";
            this.lblHeader4.PaintBorder = false;
            this.lblHeader4.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblHeader4.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblHeader4.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblHeader
            // 
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.BackColor = System.Drawing.Color.LightGray;
            this.lblHeader.BorderColor = System.Drawing.Color.DimGray;
            this.lblHeader.CausesValidation = false;
            this.lblHeader.ForeColor = System.Drawing.Color.Black;
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.PaintBorder = true;
            this.lblHeader.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblHeader.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblHeader.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblScore6
            // 
            resources.ApplyResources(this.lblScore6, "lblScore6");
            this.lblScore6.BackColor = System.Drawing.Color.Transparent;
            this.lblScore6.BorderColor = System.Drawing.Color.Red;
            this.lblScore6.CausesValidation = false;
            this.lblScore6.ForeColor = System.Drawing.Color.Black;
            this.lblScore6.Name = "lblScore6";
            this.lblScore6.PaintBorder = false;
            this.lblScore6.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblScore6.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblScore6.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblPrimariesScore
            // 
            resources.ApplyResources(this.lblPrimariesScore, "lblPrimariesScore");
            this.lblPrimariesScore.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimariesScore.BorderColor = System.Drawing.Color.Red;
            this.lblPrimariesScore.CausesValidation = false;
            this.lblPrimariesScore.ForeColor = System.Drawing.Color.Black;
            this.lblPrimariesScore.Name = "lblPrimariesScore";
            this.lblPrimariesScore.PaintBorder = false;
            this.lblPrimariesScore.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblPrimariesScore.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblPrimariesScore.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // barPrimaries
            // 
            this.barPrimaries.BarColor1 = System.Drawing.Color.Red;
            this.barPrimaries.BarSigmaFocus = 49;
            resources.ApplyResources(this.barPrimaries, "barPrimaries");
            this.barPrimaries.Name = "barPrimaries";
            // 
            // imgPrimaries
            // 
            resources.ApplyResources(this.imgPrimaries, "imgPrimaries");
            this.imgPrimaries.BackColor = System.Drawing.Color.Transparent;
            this.imgPrimaries.Name = "imgPrimaries";
            this.imgPrimaries.TabStop = false;
            this.imgPrimaries.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imgUndertones
            // 
            resources.ApplyResources(this.imgUndertones, "imgUndertones");
            this.imgUndertones.BackColor = System.Drawing.Color.Transparent;
            this.imgUndertones.Name = "imgUndertones";
            this.imgUndertones.TabStop = false;
            this.imgUndertones.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // barUndertones
            // 
            this.barUndertones.BarColor1 = System.Drawing.Color.Red;
            this.barUndertones.BarSigmaFocus = 49;
            resources.ApplyResources(this.barUndertones, "barUndertones");
            this.barUndertones.Name = "barUndertones";
            // 
            // lblUndertonesScore
            // 
            resources.ApplyResources(this.lblUndertonesScore, "lblUndertonesScore");
            this.lblUndertonesScore.BackColor = System.Drawing.Color.Transparent;
            this.lblUndertonesScore.BorderColor = System.Drawing.Color.Red;
            this.lblUndertonesScore.CausesValidation = false;
            this.lblUndertonesScore.ForeColor = System.Drawing.Color.Black;
            this.lblUndertonesScore.Name = "lblUndertonesScore";
            this.lblUndertonesScore.PaintBorder = false;
            this.lblUndertonesScore.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblUndertonesScore.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblUndertonesScore.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblColorGroup2
            // 
            resources.ApplyResources(this.lblColorGroup2, "lblColorGroup2");
            this.lblColorGroup2.BackColor = System.Drawing.Color.Transparent;
            this.lblColorGroup2.BorderColor = System.Drawing.Color.Red;
            this.lblColorGroup2.CausesValidation = false;
            this.lblColorGroup2.ForeColor = System.Drawing.Color.Black;
            this.lblColorGroup2.Name = "lblColorGroup2";
            this.lblColorGroup2.PaintBorder = false;
            this.lblColorGroup2.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblColorGroup2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblColorGroup2.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // imgDotGain
            // 
            resources.ApplyResources(this.imgDotGain, "imgDotGain");
            this.imgDotGain.BackColor = System.Drawing.Color.Transparent;
            this.imgDotGain.Name = "imgDotGain";
            this.imgDotGain.TabStop = false;
            this.imgDotGain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // barDotGain
            // 
            this.barDotGain.BarColor1 = System.Drawing.Color.Red;
            this.barDotGain.BarSigmaFocus = 49;
            resources.ApplyResources(this.barDotGain, "barDotGain");
            this.barDotGain.Name = "barDotGain";
            // 
            // lblDotGainScore
            // 
            resources.ApplyResources(this.lblDotGainScore, "lblDotGainScore");
            this.lblDotGainScore.BackColor = System.Drawing.Color.Transparent;
            this.lblDotGainScore.BorderColor = System.Drawing.Color.Red;
            this.lblDotGainScore.CausesValidation = false;
            this.lblDotGainScore.ForeColor = System.Drawing.Color.Black;
            this.lblDotGainScore.Name = "lblDotGainScore";
            this.lblDotGainScore.PaintBorder = false;
            this.lblDotGainScore.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblDotGainScore.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblDotGainScore.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblColorGroup4
            // 
            resources.ApplyResources(this.lblColorGroup4, "lblColorGroup4");
            this.lblColorGroup4.BackColor = System.Drawing.Color.Transparent;
            this.lblColorGroup4.BorderColor = System.Drawing.Color.Red;
            this.lblColorGroup4.CausesValidation = false;
            this.lblColorGroup4.ForeColor = System.Drawing.Color.Black;
            this.lblColorGroup4.Name = "lblColorGroup4";
            this.lblColorGroup4.PaintBorder = false;
            this.lblColorGroup4.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblColorGroup4.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblColorGroup4.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // imgMinDot
            // 
            resources.ApplyResources(this.imgMinDot, "imgMinDot");
            this.imgMinDot.BackColor = System.Drawing.Color.Transparent;
            this.imgMinDot.Name = "imgMinDot";
            this.imgMinDot.TabStop = false;
            this.imgMinDot.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // barMinDot
            // 
            this.barMinDot.BarColor1 = System.Drawing.Color.Red;
            this.barMinDot.BarSigmaFocus = 49;
            resources.ApplyResources(this.barMinDot, "barMinDot");
            this.barMinDot.Name = "barMinDot";
            // 
            // lblMinDotScore
            // 
            resources.ApplyResources(this.lblMinDotScore, "lblMinDotScore");
            this.lblMinDotScore.BackColor = System.Drawing.Color.Transparent;
            this.lblMinDotScore.BorderColor = System.Drawing.Color.Red;
            this.lblMinDotScore.CausesValidation = false;
            this.lblMinDotScore.ForeColor = System.Drawing.Color.Black;
            this.lblMinDotScore.Name = "lblMinDotScore";
            this.lblMinDotScore.PaintBorder = false;
            this.lblMinDotScore.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblMinDotScore.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblMinDotScore.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblColorGroup6
            // 
            resources.ApplyResources(this.lblColorGroup6, "lblColorGroup6");
            this.lblColorGroup6.BackColor = System.Drawing.Color.Transparent;
            this.lblColorGroup6.BorderColor = System.Drawing.Color.Red;
            this.lblColorGroup6.CausesValidation = false;
            this.lblColorGroup6.ForeColor = System.Drawing.Color.Black;
            this.lblColorGroup6.Name = "lblColorGroup6";
            this.lblColorGroup6.PaintBorder = false;
            this.lblColorGroup6.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblColorGroup6.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblColorGroup6.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // imgSpotColors
            // 
            resources.ApplyResources(this.imgSpotColors, "imgSpotColors");
            this.imgSpotColors.BackColor = System.Drawing.Color.Transparent;
            this.imgSpotColors.Name = "imgSpotColors";
            this.imgSpotColors.TabStop = false;
            this.imgSpotColors.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // barSpotColors
            // 
            this.barSpotColors.BarColor1 = System.Drawing.Color.Red;
            this.barSpotColors.BarSigmaFocus = 49;
            resources.ApplyResources(this.barSpotColors, "barSpotColors");
            this.barSpotColors.Name = "barSpotColors";
            // 
            // lblSpotColorsScore
            // 
            resources.ApplyResources(this.lblSpotColorsScore, "lblSpotColorsScore");
            this.lblSpotColorsScore.BackColor = System.Drawing.Color.Transparent;
            this.lblSpotColorsScore.BorderColor = System.Drawing.Color.Red;
            this.lblSpotColorsScore.CausesValidation = false;
            this.lblSpotColorsScore.ForeColor = System.Drawing.Color.Black;
            this.lblSpotColorsScore.Name = "lblSpotColorsScore";
            this.lblSpotColorsScore.PaintBorder = false;
            this.lblSpotColorsScore.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblSpotColorsScore.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblSpotColorsScore.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblColorGroup8
            // 
            resources.ApplyResources(this.lblColorGroup8, "lblColorGroup8");
            this.lblColorGroup8.BackColor = System.Drawing.Color.Transparent;
            this.lblColorGroup8.BorderColor = System.Drawing.Color.Red;
            this.lblColorGroup8.CausesValidation = false;
            this.lblColorGroup8.ForeColor = System.Drawing.Color.Black;
            this.lblColorGroup8.Name = "lblColorGroup8";
            this.lblColorGroup8.PaintBorder = false;
            this.lblColorGroup8.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblColorGroup8.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblColorGroup8.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // imgOverprint
            // 
            resources.ApplyResources(this.imgOverprint, "imgOverprint");
            this.imgOverprint.BackColor = System.Drawing.Color.Transparent;
            this.imgOverprint.Name = "imgOverprint";
            this.imgOverprint.TabStop = false;
            this.imgOverprint.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // barOverprint
            // 
            this.barOverprint.BarColor1 = System.Drawing.Color.Red;
            this.barOverprint.BarSigmaFocus = 49;
            resources.ApplyResources(this.barOverprint, "barOverprint");
            this.barOverprint.Name = "barOverprint";
            // 
            // lblOverprintScore
            // 
            resources.ApplyResources(this.lblOverprintScore, "lblOverprintScore");
            this.lblOverprintScore.BackColor = System.Drawing.Color.Transparent;
            this.lblOverprintScore.BorderColor = System.Drawing.Color.Red;
            this.lblOverprintScore.CausesValidation = false;
            this.lblOverprintScore.ForeColor = System.Drawing.Color.Black;
            this.lblOverprintScore.Name = "lblOverprintScore";
            this.lblOverprintScore.PaintBorder = false;
            this.lblOverprintScore.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblOverprintScore.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblOverprintScore.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblColorGroup10
            // 
            resources.ApplyResources(this.lblColorGroup10, "lblColorGroup10");
            this.lblColorGroup10.BackColor = System.Drawing.Color.Transparent;
            this.lblColorGroup10.BorderColor = System.Drawing.Color.Red;
            this.lblColorGroup10.CausesValidation = false;
            this.lblColorGroup10.ForeColor = System.Drawing.Color.Black;
            this.lblColorGroup10.Name = "lblColorGroup10";
            this.lblColorGroup10.PaintBorder = false;
            this.lblColorGroup10.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblColorGroup10.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblColorGroup10.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // imgGrayBalance
            // 
            resources.ApplyResources(this.imgGrayBalance, "imgGrayBalance");
            this.imgGrayBalance.BackColor = System.Drawing.Color.Transparent;
            this.imgGrayBalance.Name = "imgGrayBalance";
            this.imgGrayBalance.TabStop = false;
            this.imgGrayBalance.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // barGrayBalance
            // 
            this.barGrayBalance.BarColor1 = System.Drawing.Color.Red;
            this.barGrayBalance.BarSigmaFocus = 49;
            resources.ApplyResources(this.barGrayBalance, "barGrayBalance");
            this.barGrayBalance.Name = "barGrayBalance";
            // 
            // lblGrayBalanceScore
            // 
            resources.ApplyResources(this.lblGrayBalanceScore, "lblGrayBalanceScore");
            this.lblGrayBalanceScore.BackColor = System.Drawing.Color.Transparent;
            this.lblGrayBalanceScore.BorderColor = System.Drawing.Color.Red;
            this.lblGrayBalanceScore.CausesValidation = false;
            this.lblGrayBalanceScore.ForeColor = System.Drawing.Color.Black;
            this.lblGrayBalanceScore.Name = "lblGrayBalanceScore";
            this.lblGrayBalanceScore.PaintBorder = false;
            this.lblGrayBalanceScore.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblGrayBalanceScore.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblGrayBalanceScore.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblColorGroup12
            // 
            resources.ApplyResources(this.lblColorGroup12, "lblColorGroup12");
            this.lblColorGroup12.BackColor = System.Drawing.Color.Transparent;
            this.lblColorGroup12.BorderColor = System.Drawing.Color.Red;
            this.lblColorGroup12.CausesValidation = false;
            this.lblColorGroup12.ForeColor = System.Drawing.Color.Black;
            this.lblColorGroup12.Name = "lblColorGroup12";
            this.lblColorGroup12.PaintBorder = false;
            this.lblColorGroup12.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblColorGroup12.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblColorGroup12.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // imgSubstrate
            // 
            resources.ApplyResources(this.imgSubstrate, "imgSubstrate");
            this.imgSubstrate.BackColor = System.Drawing.Color.Transparent;
            this.imgSubstrate.Name = "imgSubstrate";
            this.imgSubstrate.TabStop = false;
            this.imgSubstrate.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // barSubstrate
            // 
            this.barSubstrate.BarColor1 = System.Drawing.Color.Red;
            this.barSubstrate.BarSigmaFocus = 49;
            resources.ApplyResources(this.barSubstrate, "barSubstrate");
            this.barSubstrate.Name = "barSubstrate";
            // 
            // lblSubstrateScore
            // 
            resources.ApplyResources(this.lblSubstrateScore, "lblSubstrateScore");
            this.lblSubstrateScore.BackColor = System.Drawing.Color.Transparent;
            this.lblSubstrateScore.BorderColor = System.Drawing.Color.Red;
            this.lblSubstrateScore.CausesValidation = false;
            this.lblSubstrateScore.ForeColor = System.Drawing.Color.Black;
            this.lblSubstrateScore.Name = "lblSubstrateScore";
            this.lblSubstrateScore.PaintBorder = false;
            this.lblSubstrateScore.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblSubstrateScore.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblSubstrateScore.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblColorGroup14
            // 
            resources.ApplyResources(this.lblColorGroup14, "lblColorGroup14");
            this.lblColorGroup14.BackColor = System.Drawing.Color.Transparent;
            this.lblColorGroup14.BorderColor = System.Drawing.Color.Red;
            this.lblColorGroup14.CausesValidation = false;
            this.lblColorGroup14.ForeColor = System.Drawing.Color.Black;
            this.lblColorGroup14.Name = "lblColorGroup14";
            this.lblColorGroup14.PaintBorder = false;
            this.lblColorGroup14.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblColorGroup14.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblColorGroup14.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // imgQuality
            // 
            resources.ApplyResources(this.imgQuality, "imgQuality");
            this.imgQuality.BackColor = System.Drawing.Color.Transparent;
            this.imgQuality.Name = "imgQuality";
            this.imgQuality.TabStop = false;
            this.imgQuality.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // barQuality
            // 
            this.barQuality.BarColor1 = System.Drawing.Color.Red;
            this.barQuality.BarSigmaFocus = 49;
            resources.ApplyResources(this.barQuality, "barQuality");
            this.barQuality.Name = "barQuality";
            // 
            // lblQualityScore
            // 
            resources.ApplyResources(this.lblQualityScore, "lblQualityScore");
            this.lblQualityScore.BackColor = System.Drawing.Color.Transparent;
            this.lblQualityScore.BorderColor = System.Drawing.Color.Red;
            this.lblQualityScore.CausesValidation = false;
            this.lblQualityScore.ForeColor = System.Drawing.Color.Black;
            this.lblQualityScore.Name = "lblQualityScore";
            this.lblQualityScore.PaintBorder = false;
            this.lblQualityScore.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblQualityScore.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblQualityScore.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblColorGroup16
            // 
            resources.ApplyResources(this.lblColorGroup16, "lblColorGroup16");
            this.lblColorGroup16.BackColor = System.Drawing.Color.Transparent;
            this.lblColorGroup16.BorderColor = System.Drawing.Color.Red;
            this.lblColorGroup16.CausesValidation = false;
            this.lblColorGroup16.ForeColor = System.Drawing.Color.Black;
            this.lblColorGroup16.Name = "lblColorGroup16";
            this.lblColorGroup16.PaintBorder = false;
            this.lblColorGroup16.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblColorGroup16.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblColorGroup16.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // scalableLabel1
            // 
            this.scalableLabel1.BackColor = System.Drawing.Color.DarkGray;
            this.scalableLabel1.BorderColor = System.Drawing.Color.DarkGray;
            this.scalableLabel1.CausesValidation = false;
            this.scalableLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.scalableLabel1, "scalableLabel1");
            this.scalableLabel1.Name = "scalableLabel1";
            this.scalableLabel1.PaintBorder = true;
            this.scalableLabel1.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.scalableLabel1.AlraLioFontType = AlraLio.UI.EFontType.Default;
            // 
            // barCompliance
            // 
            this.barCompliance.BarColor1 = System.Drawing.Color.DimGray;
            this.barCompliance.BarSigmaFocus = 49;
            resources.ApplyResources(this.barCompliance, "barCompliance");
            this.barCompliance.Name = "barCompliance";
            // 
            // lblComplianceScore
            // 
            resources.ApplyResources(this.lblComplianceScore, "lblComplianceScore");
            this.lblComplianceScore.BackColor = System.Drawing.Color.Transparent;
            this.lblComplianceScore.BorderColor = System.Drawing.Color.Red;
            this.lblComplianceScore.CausesValidation = false;
            this.lblComplianceScore.ForeColor = System.Drawing.Color.Black;
            this.lblComplianceScore.Name = "lblComplianceScore";
            this.lblComplianceScore.PaintBorder = false;
            this.lblComplianceScore.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblComplianceScore.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblComplianceScore.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblColorGroup18
            // 
            resources.ApplyResources(this.lblColorGroup18, "lblColorGroup18");
            this.lblColorGroup18.BackColor = System.Drawing.Color.Transparent;
            this.lblColorGroup18.BorderColor = System.Drawing.Color.Red;
            this.lblColorGroup18.CausesValidation = false;
            this.lblColorGroup18.ForeColor = System.Drawing.Color.Black;
            this.lblColorGroup18.Name = "lblColorGroup18";
            this.lblColorGroup18.PaintBorder = false;
            this.lblColorGroup18.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblColorGroup18.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblColorGroup18.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblHeader7
            // 
            resources.ApplyResources(this.lblHeader7, "lblHeader7");
            this.lblHeader7.BackColor = System.Drawing.Color.LightGray;
            this.lblHeader7.BorderColor = System.Drawing.Color.Red;
            this.lblHeader7.CausesValidation = false;
            this.lblHeader7.ForeColor = System.Drawing.Color.Black;
            this.lblHeader7.Name = "lblHeader7";
            this.lblHeader7.PaintBorder = false;
            this.lblHeader7.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblHeader7.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblHeader7.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblHeader6
            // 
            resources.ApplyResources(this.lblHeader6, "lblHeader6");
            this.lblHeader6.BackColor = System.Drawing.Color.LightGray;
            this.lblHeader6.BorderColor = System.Drawing.Color.Red;
            this.lblHeader6.CausesValidation = false;
            this.lblHeader6.ForeColor = System.Drawing.Color.Black;
            this.lblHeader6.Name = "lblHeader6";
            this.lblHeader6.PaintBorder = false;
            this.lblHeader6.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblHeader6.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblHeader6.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblHeader5
            // 
            resources.ApplyResources(this.lblHeader5, "lblHeader5");
            this.lblHeader5.BackColor = System.Drawing.Color.DimGray;
            this.lblHeader5.BorderColor = System.Drawing.Color.Red;
            this.lblHeader5.CausesValidation = false;
            this.lblHeader5.ForeColor = System.Drawing.Color.White;
            this.lblHeader5.Name = "lblHeader5";
            this.lblHeader5.PaintBorder = false;
            this.lblHeader5.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblHeader5.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblHeader5.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // barTotal
            // 
            this.barTotal.BarColor1 = System.Drawing.Color.Red;
            this.barTotal.BarSigmaFocus = 49;
            resources.ApplyResources(this.barTotal, "barTotal");
            this.barTotal.Name = "barTotal";
            // 
            // lblTotalScore
            // 
            resources.ApplyResources(this.lblTotalScore, "lblTotalScore");
            this.lblTotalScore.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalScore.BorderColor = System.Drawing.Color.Red;
            this.lblTotalScore.CausesValidation = false;
            this.lblTotalScore.ForeColor = System.Drawing.Color.Black;
            this.lblTotalScore.Name = "lblTotalScore";
            this.lblTotalScore.PaintBorder = false;
            this.lblTotalScore.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblTotalScore.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblTotalScore.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblColorGroup23
            // 
            resources.ApplyResources(this.lblColorGroup23, "lblColorGroup23");
            this.lblColorGroup23.BackColor = System.Drawing.Color.Transparent;
            this.lblColorGroup23.BorderColor = System.Drawing.Color.Red;
            this.lblColorGroup23.CausesValidation = false;
            this.lblColorGroup23.ForeColor = System.Drawing.Color.Black;
            this.lblColorGroup23.Name = "lblColorGroup23";
            this.lblColorGroup23.PaintBorder = false;
            this.lblColorGroup23.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblColorGroup23.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblColorGroup23.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblHeader10
            // 
            resources.ApplyResources(this.lblHeader10, "lblHeader10");
            this.lblHeader10.BackColor = System.Drawing.Color.LightGray;
            this.lblHeader10.BorderColor = System.Drawing.Color.Red;
            this.lblHeader10.CausesValidation = false;
            this.lblHeader10.ForeColor = System.Drawing.Color.Black;
            this.lblHeader10.Name = "lblHeader10";
            this.lblHeader10.PaintBorder = false;
            this.lblHeader10.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblHeader10.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblHeader10.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblHeader9
            // 
            resources.ApplyResources(this.lblHeader9, "lblHeader9");
            this.lblHeader9.BackColor = System.Drawing.Color.LightGray;
            this.lblHeader9.BorderColor = System.Drawing.Color.Red;
            this.lblHeader9.CausesValidation = false;
            this.lblHeader9.ForeColor = System.Drawing.Color.Black;
            this.lblHeader9.Name = "lblHeader9";
            this.lblHeader9.PaintBorder = false;
            this.lblHeader9.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblHeader9.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblHeader9.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblTotal
            // 
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.BackColor = System.Drawing.Color.DimGray;
            this.lblTotal.BorderColor = System.Drawing.Color.Red;
            this.lblTotal.CausesValidation = false;
            this.lblTotal.ForeColor = System.Drawing.Color.White;
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.PaintBorder = false;
            this.lblTotal.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblTotal.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblTotal.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // imgScore
            // 
            resources.ApplyResources(this.imgScore, "imgScore");
            this.imgScore.BackColor = System.Drawing.Color.Transparent;
            this.imgScore.Name = "imgScore";
            this.imgScore.TabStop = false;
            this.imgScore.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // chkDelta
            // 
            resources.ApplyResources(this.chkDelta, "chkDelta");
            this.chkDelta.BackColor = System.Drawing.Color.Transparent;
            this.chkDelta.Icon = null;
            this.chkDelta.IconLocation = new System.Drawing.Point(0, 0);
            this.chkDelta.IconSize = new System.Drawing.Size(0, 0);
            this.chkDelta.InActive = false;
            this.chkDelta.Name = "chkDelta";
            this.chkDelta.Selected = false;
            this.chkDelta.TextVerticalCentered = true;
            this.chkDelta.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.chkDelta.AlraLioFontSize = AlraLio.UI.EFontSize.XSmall;
            this.chkDelta.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.chkDelta.AlraLioFontType = AlraLio.UI.EFontType.Default;
            this.chkDelta.Click += new System.EventHandler(this.chkDelta_Click);
            // 
            // barPrimariesMinus
            // 
            this.barPrimariesMinus.BarColor1 = System.Drawing.Color.Red;
            this.barPrimariesMinus.BarColor2 = System.Drawing.Color.White;
            this.barPrimariesMinus.BarSigmaFocus = 49;
            this.barPrimariesMinus.Direction = SPB.SmoothProgressBar.Direct.left;
            resources.ApplyResources(this.barPrimariesMinus, "barPrimariesMinus");
            this.barPrimariesMinus.Maximum = 50;
            this.barPrimariesMinus.Name = "barPrimariesMinus";
            // 
            // barPrimariesPlus
            // 
            this.barPrimariesPlus.BarColor1 = System.Drawing.Color.LimeGreen;
            this.barPrimariesPlus.BarColor2 = System.Drawing.Color.White;
            this.barPrimariesPlus.BarSigmaFocus = 49;
            resources.ApplyResources(this.barPrimariesPlus, "barPrimariesPlus");
            this.barPrimariesPlus.Maximum = 50;
            this.barPrimariesPlus.Name = "barPrimariesPlus";
            // 
            // barUndertonesPlus
            // 
            this.barUndertonesPlus.BarColor1 = System.Drawing.Color.LimeGreen;
            this.barUndertonesPlus.BarColor2 = System.Drawing.Color.White;
            this.barUndertonesPlus.BarSigmaFocus = 49;
            resources.ApplyResources(this.barUndertonesPlus, "barUndertonesPlus");
            this.barUndertonesPlus.Maximum = 50;
            this.barUndertonesPlus.Name = "barUndertonesPlus";
            // 
            // barUndertonesMinus
            // 
            this.barUndertonesMinus.BarColor1 = System.Drawing.Color.Red;
            this.barUndertonesMinus.BarColor2 = System.Drawing.Color.Red;
            this.barUndertonesMinus.BarSigmaFocus = 49;
            this.barUndertonesMinus.Direction = SPB.SmoothProgressBar.Direct.left;
            resources.ApplyResources(this.barUndertonesMinus, "barUndertonesMinus");
            this.barUndertonesMinus.Maximum = 50;
            this.barUndertonesMinus.Name = "barUndertonesMinus";
            // 
            // barDotGainPlus
            // 
            this.barDotGainPlus.BarColor1 = System.Drawing.Color.LimeGreen;
            this.barDotGainPlus.BarColor2 = System.Drawing.Color.White;
            this.barDotGainPlus.BarSigmaFocus = 49;
            resources.ApplyResources(this.barDotGainPlus, "barDotGainPlus");
            this.barDotGainPlus.Maximum = 50;
            this.barDotGainPlus.Name = "barDotGainPlus";
            // 
            // barDotGainMinus
            // 
            this.barDotGainMinus.BarColor1 = System.Drawing.Color.Red;
            this.barDotGainMinus.BarColor2 = System.Drawing.Color.Red;
            this.barDotGainMinus.BarSigmaFocus = 49;
            this.barDotGainMinus.Direction = SPB.SmoothProgressBar.Direct.left;
            resources.ApplyResources(this.barDotGainMinus, "barDotGainMinus");
            this.barDotGainMinus.Maximum = 50;
            this.barDotGainMinus.Name = "barDotGainMinus";
            // 
            // barSpotColorsPlus
            // 
            this.barSpotColorsPlus.BarColor1 = System.Drawing.Color.LimeGreen;
            this.barSpotColorsPlus.BarColor2 = System.Drawing.Color.White;
            this.barSpotColorsPlus.BarSigmaFocus = 49;
            resources.ApplyResources(this.barSpotColorsPlus, "barSpotColorsPlus");
            this.barSpotColorsPlus.Maximum = 50;
            this.barSpotColorsPlus.Name = "barSpotColorsPlus";
            // 
            // barSpotColorsMinus
            // 
            this.barSpotColorsMinus.BarColor1 = System.Drawing.Color.Red;
            this.barSpotColorsMinus.BarColor2 = System.Drawing.Color.Red;
            this.barSpotColorsMinus.BarSigmaFocus = 49;
            this.barSpotColorsMinus.Direction = SPB.SmoothProgressBar.Direct.left;
            resources.ApplyResources(this.barSpotColorsMinus, "barSpotColorsMinus");
            this.barSpotColorsMinus.Maximum = 50;
            this.barSpotColorsMinus.Name = "barSpotColorsMinus";
            // 
            // barOverprintPlus
            // 
            this.barOverprintPlus.BarColor1 = System.Drawing.Color.LimeGreen;
            this.barOverprintPlus.BarColor2 = System.Drawing.Color.White;
            this.barOverprintPlus.BarSigmaFocus = 49;
            resources.ApplyResources(this.barOverprintPlus, "barOverprintPlus");
            this.barOverprintPlus.Maximum = 50;
            this.barOverprintPlus.Name = "barOverprintPlus";
            // 
            // barOverprintMinus
            // 
            this.barOverprintMinus.BarColor1 = System.Drawing.Color.Red;
            this.barOverprintMinus.BarColor2 = System.Drawing.Color.Red;
            this.barOverprintMinus.BarSigmaFocus = 49;
            this.barOverprintMinus.Direction = SPB.SmoothProgressBar.Direct.left;
            resources.ApplyResources(this.barOverprintMinus, "barOverprintMinus");
            this.barOverprintMinus.Maximum = 50;
            this.barOverprintMinus.Name = "barOverprintMinus";
            // 
            // barGrayBalancePlus
            // 
            this.barGrayBalancePlus.BarColor1 = System.Drawing.Color.LimeGreen;
            this.barGrayBalancePlus.BarColor2 = System.Drawing.Color.White;
            this.barGrayBalancePlus.BarSigmaFocus = 49;
            resources.ApplyResources(this.barGrayBalancePlus, "barGrayBalancePlus");
            this.barGrayBalancePlus.Maximum = 50;
            this.barGrayBalancePlus.Name = "barGrayBalancePlus";
            // 
            // barGrayBalanceMinus
            // 
            this.barGrayBalanceMinus.BarColor1 = System.Drawing.Color.Red;
            this.barGrayBalanceMinus.BarColor2 = System.Drawing.Color.Red;
            this.barGrayBalanceMinus.BarSigmaFocus = 49;
            this.barGrayBalanceMinus.Direction = SPB.SmoothProgressBar.Direct.left;
            resources.ApplyResources(this.barGrayBalanceMinus, "barGrayBalanceMinus");
            this.barGrayBalanceMinus.Maximum = 50;
            this.barGrayBalanceMinus.Name = "barGrayBalanceMinus";
            // 
            // barSubstratePlus
            // 
            this.barSubstratePlus.BarColor1 = System.Drawing.Color.LimeGreen;
            this.barSubstratePlus.BarColor2 = System.Drawing.Color.White;
            this.barSubstratePlus.BarSigmaFocus = 49;
            resources.ApplyResources(this.barSubstratePlus, "barSubstratePlus");
            this.barSubstratePlus.Maximum = 50;
            this.barSubstratePlus.Name = "barSubstratePlus";
            // 
            // barSubstrateMinus
            // 
            this.barSubstrateMinus.BarColor1 = System.Drawing.Color.Red;
            this.barSubstrateMinus.BarColor2 = System.Drawing.Color.Red;
            this.barSubstrateMinus.BarSigmaFocus = 49;
            this.barSubstrateMinus.Direction = SPB.SmoothProgressBar.Direct.left;
            resources.ApplyResources(this.barSubstrateMinus, "barSubstrateMinus");
            this.barSubstrateMinus.Maximum = 50;
            this.barSubstrateMinus.Name = "barSubstrateMinus";
            // 
            // barQualityPlus
            // 
            this.barQualityPlus.BarColor1 = System.Drawing.Color.LimeGreen;
            this.barQualityPlus.BarColor2 = System.Drawing.Color.White;
            this.barQualityPlus.BarSigmaFocus = 49;
            resources.ApplyResources(this.barQualityPlus, "barQualityPlus");
            this.barQualityPlus.Maximum = 50;
            this.barQualityPlus.Name = "barQualityPlus";
            // 
            // barQualityMinus
            // 
            this.barQualityMinus.BarColor1 = System.Drawing.Color.Red;
            this.barQualityMinus.BarColor2 = System.Drawing.Color.Red;
            this.barQualityMinus.BarSigmaFocus = 49;
            this.barQualityMinus.Direction = SPB.SmoothProgressBar.Direct.left;
            resources.ApplyResources(this.barQualityMinus, "barQualityMinus");
            this.barQualityMinus.Maximum = 50;
            this.barQualityMinus.Name = "barQualityMinus";
            // 
            // barTotalPlus
            // 
            this.barTotalPlus.BarColor1 = System.Drawing.Color.LimeGreen;
            this.barTotalPlus.BarColor2 = System.Drawing.Color.White;
            this.barTotalPlus.BarSigmaFocus = 49;
            resources.ApplyResources(this.barTotalPlus, "barTotalPlus");
            this.barTotalPlus.Maximum = 50;
            this.barTotalPlus.Name = "barTotalPlus";
            // 
            // barTotalMinus
            // 
            this.barTotalMinus.BarColor1 = System.Drawing.Color.Red;
            this.barTotalMinus.BarColor2 = System.Drawing.Color.Red;
            this.barTotalMinus.BarSigmaFocus = 49;
            this.barTotalMinus.Direction = SPB.SmoothProgressBar.Direct.left;
            resources.ApplyResources(this.barTotalMinus, "barTotalMinus");
            this.barTotalMinus.Maximum = 50;
            this.barTotalMinus.Name = "barTotalMinus";
            // 
            // barMinDotPlus
            // 
            this.barMinDotPlus.BarColor1 = System.Drawing.Color.LimeGreen;
            this.barMinDotPlus.BarColor2 = System.Drawing.Color.White;
            this.barMinDotPlus.BarSigmaFocus = 49;
            resources.ApplyResources(this.barMinDotPlus, "barMinDotPlus");
            this.barMinDotPlus.Maximum = 50;
            this.barMinDotPlus.Name = "barMinDotPlus";
            // 
            // barMinDotMinus
            // 
            this.barMinDotMinus.BarColor1 = System.Drawing.Color.Red;
            this.barMinDotMinus.BarColor2 = System.Drawing.Color.Red;
            this.barMinDotMinus.BarSigmaFocus = 49;
            this.barMinDotMinus.Direction = SPB.SmoothProgressBar.Direct.left;
            resources.ApplyResources(this.barMinDotMinus, "barMinDotMinus");
            this.barMinDotMinus.Maximum = 50;
            this.barMinDotMinus.Name = "barMinDotMinus";
            // 
            // barVisualPlus
            // 
            this.barVisualPlus.BarColor1 = System.Drawing.Color.LimeGreen;
            this.barVisualPlus.BarColor2 = System.Drawing.Color.White;
            this.barVisualPlus.BarSigmaFocus = 49;
            resources.ApplyResources(this.barVisualPlus, "barVisualPlus");
            this.barVisualPlus.Maximum = 50;
            this.barVisualPlus.Name = "barVisualPlus";
            // 
            // barVisualMinus
            // 
            this.barVisualMinus.BarColor1 = System.Drawing.Color.Red;
            this.barVisualMinus.BarColor2 = System.Drawing.Color.Red;
            this.barVisualMinus.BarSigmaFocus = 49;
            this.barVisualMinus.Direction = SPB.SmoothProgressBar.Direct.left;
            resources.ApplyResources(this.barVisualMinus, "barVisualMinus");
            this.barVisualMinus.Maximum = 50;
            this.barVisualMinus.Name = "barVisualMinus";
            // 
            // imgVisual
            // 
            resources.ApplyResources(this.imgVisual, "imgVisual");
            this.imgVisual.BackColor = System.Drawing.Color.Transparent;
            this.imgVisual.Name = "imgVisual";
            this.imgVisual.TabStop = false;
            this.imgVisual.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // barVisual
            // 
            this.barVisual.BarColor1 = System.Drawing.Color.Red;
            this.barVisual.BarSigmaFocus = 49;
            resources.ApplyResources(this.barVisual, "barVisual");
            this.barVisual.Name = "barVisual";
            // 
            // lblVisualScore
            // 
            resources.ApplyResources(this.lblVisualScore, "lblVisualScore");
            this.lblVisualScore.BackColor = System.Drawing.Color.Transparent;
            this.lblVisualScore.BorderColor = System.Drawing.Color.Red;
            this.lblVisualScore.CausesValidation = false;
            this.lblVisualScore.ForeColor = System.Drawing.Color.Black;
            this.lblVisualScore.Name = "lblVisualScore";
            this.lblVisualScore.PaintBorder = false;
            this.lblVisualScore.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblVisualScore.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblVisualScore.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // lblColorGroup3
            // 
            resources.ApplyResources(this.lblColorGroup3, "lblColorGroup3");
            this.lblColorGroup3.BackColor = System.Drawing.Color.Transparent;
            this.lblColorGroup3.BorderColor = System.Drawing.Color.Red;
            this.lblColorGroup3.CausesValidation = false;
            this.lblColorGroup3.ForeColor = System.Drawing.Color.Black;
            this.lblColorGroup3.Name = "lblColorGroup3";
            this.lblColorGroup3.PaintBorder = false;
            this.lblColorGroup3.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.lblColorGroup3.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.lblColorGroup3.AlraLioFontType = AlraLio.UI.EFontType.Title;
            // 
            // FrmJobScore
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CenterPanelVisible = true;
            this.CloseVisible = true;
            this.Controls.Add(this.barVisualPlus);
            this.Controls.Add(this.barVisualMinus);
            this.Controls.Add(this.imgVisual);
            this.Controls.Add(this.barVisual);
            this.Controls.Add(this.lblVisualScore);
            this.Controls.Add(this.lblColorGroup3);
            this.Controls.Add(this.barMinDotPlus);
            this.Controls.Add(this.barMinDotMinus);
            this.Controls.Add(this.barTotalPlus);
            this.Controls.Add(this.barTotalMinus);
            this.Controls.Add(this.barQualityPlus);
            this.Controls.Add(this.barQualityMinus);
            this.Controls.Add(this.barSubstratePlus);
            this.Controls.Add(this.barSubstrateMinus);
            this.Controls.Add(this.barGrayBalancePlus);
            this.Controls.Add(this.barGrayBalanceMinus);
            this.Controls.Add(this.barOverprintPlus);
            this.Controls.Add(this.barOverprintMinus);
            this.Controls.Add(this.barSpotColorsPlus);
            this.Controls.Add(this.barSpotColorsMinus);
            this.Controls.Add(this.barDotGainPlus);
            this.Controls.Add(this.barDotGainMinus);
            this.Controls.Add(this.barUndertonesPlus);
            this.Controls.Add(this.barUndertonesMinus);
            this.Controls.Add(this.barPrimariesPlus);
            this.Controls.Add(this.barPrimariesMinus);
            this.Controls.Add(this.chkDelta);
            this.Controls.Add(this.imgScore);
            this.Controls.Add(this.barTotal);
            this.Controls.Add(this.lblTotalScore);
            this.Controls.Add(this.lblColorGroup23);
            this.Controls.Add(this.lblHeader10);
            this.Controls.Add(this.lblHeader9);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.barCompliance);
            this.Controls.Add(this.lblComplianceScore);
            this.Controls.Add(this.lblColorGroup18);
            this.Controls.Add(this.lblHeader7);
            this.Controls.Add(this.lblHeader6);
            this.Controls.Add(this.lblHeader5);
            this.Controls.Add(this.scalableLabel1);
            this.Controls.Add(this.imgQuality);
            this.Controls.Add(this.barQuality);
            this.Controls.Add(this.lblQualityScore);
            this.Controls.Add(this.lblColorGroup16);
            this.Controls.Add(this.imgSubstrate);
            this.Controls.Add(this.barSubstrate);
            this.Controls.Add(this.lblSubstrateScore);
            this.Controls.Add(this.lblColorGroup14);
            this.Controls.Add(this.imgGrayBalance);
            this.Controls.Add(this.barGrayBalance);
            this.Controls.Add(this.lblGrayBalanceScore);
            this.Controls.Add(this.lblColorGroup12);
            this.Controls.Add(this.imgOverprint);
            this.Controls.Add(this.barOverprint);
            this.Controls.Add(this.lblOverprintScore);
            this.Controls.Add(this.lblColorGroup10);
            this.Controls.Add(this.imgSpotColors);
            this.Controls.Add(this.barSpotColors);
            this.Controls.Add(this.lblSpotColorsScore);
            this.Controls.Add(this.lblColorGroup8);
            this.Controls.Add(this.imgMinDot);
            this.Controls.Add(this.barMinDot);
            this.Controls.Add(this.lblMinDotScore);
            this.Controls.Add(this.lblColorGroup6);
            this.Controls.Add(this.imgDotGain);
            this.Controls.Add(this.barDotGain);
            this.Controls.Add(this.lblDotGainScore);
            this.Controls.Add(this.lblColorGroup4);
            this.Controls.Add(this.imgUndertones);
            this.Controls.Add(this.barUndertones);
            this.Controls.Add(this.lblUndertonesScore);
            this.Controls.Add(this.lblColorGroup2);
            this.Controls.Add(this.imgPrimaries);
            this.Controls.Add(this.barPrimaries);
            this.Controls.Add(this.lblPrimariesScore);
            this.Controls.Add(this.lblScore6);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblHeader4);
            this.Controls.Add(this.lblHeader3);
            this.Controls.Add(this.lblHeader2);
            this.Controls.Add(this.lblHeader1);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnPrint);
            this.Controls.Add(this._btnSubmit);
            this.Name = "FrmJobScore";
            this.Controls.SetChildIndex(this._btnSubmit, 0);
            this.Controls.SetChildIndex(this._btnPrint, 0);
            this.Controls.SetChildIndex(this._btnCancel, 0);
            this.Controls.SetChildIndex(this.lblHeader1, 0);
            this.Controls.SetChildIndex(this.lblHeader2, 0);
            this.Controls.SetChildIndex(this.lblHeader3, 0);
            this.Controls.SetChildIndex(this.lblHeader4, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblScore6, 0);
            this.Controls.SetChildIndex(this.lblPrimariesScore, 0);
            this.Controls.SetChildIndex(this.barPrimaries, 0);
            this.Controls.SetChildIndex(this.imgPrimaries, 0);
            this.Controls.SetChildIndex(this.lblColorGroup2, 0);
            this.Controls.SetChildIndex(this.lblUndertonesScore, 0);
            this.Controls.SetChildIndex(this.barUndertones, 0);
            this.Controls.SetChildIndex(this.imgUndertones, 0);
            this.Controls.SetChildIndex(this.lblColorGroup4, 0);
            this.Controls.SetChildIndex(this.lblDotGainScore, 0);
            this.Controls.SetChildIndex(this.barDotGain, 0);
            this.Controls.SetChildIndex(this.imgDotGain, 0);
            this.Controls.SetChildIndex(this.lblColorGroup6, 0);
            this.Controls.SetChildIndex(this.lblMinDotScore, 0);
            this.Controls.SetChildIndex(this.barMinDot, 0);
            this.Controls.SetChildIndex(this.imgMinDot, 0);
            this.Controls.SetChildIndex(this.lblColorGroup8, 0);
            this.Controls.SetChildIndex(this.lblSpotColorsScore, 0);
            this.Controls.SetChildIndex(this.barSpotColors, 0);
            this.Controls.SetChildIndex(this.imgSpotColors, 0);
            this.Controls.SetChildIndex(this.lblColorGroup10, 0);
            this.Controls.SetChildIndex(this.lblOverprintScore, 0);
            this.Controls.SetChildIndex(this.barOverprint, 0);
            this.Controls.SetChildIndex(this.imgOverprint, 0);
            this.Controls.SetChildIndex(this.lblColorGroup12, 0);
            this.Controls.SetChildIndex(this.lblGrayBalanceScore, 0);
            this.Controls.SetChildIndex(this.barGrayBalance, 0);
            this.Controls.SetChildIndex(this.imgGrayBalance, 0);
            this.Controls.SetChildIndex(this.lblColorGroup14, 0);
            this.Controls.SetChildIndex(this.lblSubstrateScore, 0);
            this.Controls.SetChildIndex(this.barSubstrate, 0);
            this.Controls.SetChildIndex(this.imgSubstrate, 0);
            this.Controls.SetChildIndex(this.lblColorGroup16, 0);
            this.Controls.SetChildIndex(this.lblQualityScore, 0);
            this.Controls.SetChildIndex(this.barQuality, 0);
            this.Controls.SetChildIndex(this.imgQuality, 0);
            this.Controls.SetChildIndex(this.scalableLabel1, 0);
            this.Controls.SetChildIndex(this.lblHeader5, 0);
            this.Controls.SetChildIndex(this.lblHeader6, 0);
            this.Controls.SetChildIndex(this.lblHeader7, 0);
            this.Controls.SetChildIndex(this.lblColorGroup18, 0);
            this.Controls.SetChildIndex(this.lblComplianceScore, 0);
            this.Controls.SetChildIndex(this.barCompliance, 0);
            this.Controls.SetChildIndex(this.lblTotal, 0);
            this.Controls.SetChildIndex(this.lblHeader9, 0);
            this.Controls.SetChildIndex(this.lblHeader10, 0);
            this.Controls.SetChildIndex(this.lblColorGroup23, 0);
            this.Controls.SetChildIndex(this.lblTotalScore, 0);
            this.Controls.SetChildIndex(this.barTotal, 0);
            this.Controls.SetChildIndex(this.imgScore, 0);
            this.Controls.SetChildIndex(this.chkDelta, 0);
            this.Controls.SetChildIndex(this.barPrimariesMinus, 0);
            this.Controls.SetChildIndex(this.barPrimariesPlus, 0);
            this.Controls.SetChildIndex(this.barUndertonesMinus, 0);
            this.Controls.SetChildIndex(this.barUndertonesPlus, 0);
            this.Controls.SetChildIndex(this.barDotGainMinus, 0);
            this.Controls.SetChildIndex(this.barDotGainPlus, 0);
            this.Controls.SetChildIndex(this.barSpotColorsMinus, 0);
            this.Controls.SetChildIndex(this.barSpotColorsPlus, 0);
            this.Controls.SetChildIndex(this.barOverprintMinus, 0);
            this.Controls.SetChildIndex(this.barOverprintPlus, 0);
            this.Controls.SetChildIndex(this.barGrayBalanceMinus, 0);
            this.Controls.SetChildIndex(this.barGrayBalancePlus, 0);
            this.Controls.SetChildIndex(this.barSubstrateMinus, 0);
            this.Controls.SetChildIndex(this.barSubstratePlus, 0);
            this.Controls.SetChildIndex(this.barQualityMinus, 0);
            this.Controls.SetChildIndex(this.barQualityPlus, 0);
            this.Controls.SetChildIndex(this.barTotalMinus, 0);
            this.Controls.SetChildIndex(this.barTotalPlus, 0);
            this.Controls.SetChildIndex(this.barMinDotMinus, 0);
            this.Controls.SetChildIndex(this.barMinDotPlus, 0);
            this.Controls.SetChildIndex(this.lblColorGroup3, 0);
            this.Controls.SetChildIndex(this.lblVisualScore, 0);
            this.Controls.SetChildIndex(this.barVisual, 0);
            this.Controls.SetChildIndex(this.imgVisual, 0);
            this.Controls.SetChildIndex(this.barVisualMinus, 0);
            this.Controls.SetChildIndex(this.barVisualPlus, 0);
            ((System.ComponentModel.ISupportInitialize)(this.imgPrimaries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgUndertones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDotGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgMinDot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSpotColors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgOverprint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgGrayBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSubstrate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgScore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVisual)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Controls for the visual row and all plus/minus bar pairs; InitializeComponent creates
        /// them like the fields declared above.
        /// </summary>
        private ScalablePictureBox imgVisual;
        private ScalableSPB barVisual;
        private ATSIICore.UI.LblColorGroup lblVisualScore;
        private ATSIICore.UI.LblColorGroup lblColorGroup3;
        private ScalableSPB barDotGainPlus;
        private ScalableSPB barDotGainMinus;
        private ScalableSPB barUndertonesPlus;
        private ScalableSPB barUndertonesMinus;
        private ScalableSPB barSpotColorsPlus;
        private ScalableSPB barSpotColorsMinus;
        private ScalableSPB barOverprintPlus;
        private ScalableSPB barOverprintMinus;
        private ScalableSPB barGrayBalancePlus;
        private ScalableSPB barGrayBalanceMinus;
        private ScalableSPB barSubstratePlus;
        private ScalableSPB barSubstrateMinus;
        private ScalableSPB barQualityPlus;
        private ScalableSPB barQualityMinus;
        private ScalableSPB barMinDotPlus;
        private ScalableSPB barMinDotMinus;
        private ScalableSPB barVisualPlus;
        private ScalableSPB barVisualMinus;

        public FrmJobScore(string jsonString, bool jobMode, bool submitEnabled)
        {
            this.jsonString = jsonString;
            // Must run before anything below, since every control field is null until it has run.
            InitializeComponent();

            CenterPanelVisible = true;

            HelpVisible = false;
            InfoVisible = false;
            CloseVisible = true;

            // Job mode offers print and an optional submit; sheet mode hides both and labels the
            // total row as a sheet total.
            if (jobMode)
            {
                Header = PressToolStrings.CurrentJob;
                SubmitVisible = submitEnabled;
                PrintVisible = true;
                lblTotal.Text = PressToolStrings.JobTotal;

            }
            else
            {
                Header = PressToolStrings.CurrentSheet;
                SubmitVisible = false;
                PrintVisible = false;
                lblTotal.Text = PressToolStrings.SheetTotal;
            }

            // Binds the base form's help action to the "PT.htm" help page for this form type.
            HelpEvent he = HelpHelper.CreateHelpEvent(GetType(), this, "PT.htm");
            HelpAction += new Action(he.DisplayHelpDialog);

            AdjustFormToUsersResolution();

            // Holds the most recent result string read; reused by every "result" case.
            string blank = "";

            JsonTextReader reader = new JsonTextReader(new StringReader(jsonString));

            // Each Read advances one token. On a property name, Path names that property (for
            // example "roll_types[0].score"), so the switch sees each key once, before its value.
            // Only element [0] of each array matches; later elements pass through without effect.
            while (reader.Read())
            {
                string path = reader.Path;
                switch (path)
                {
                    case "roll_types[0].qualitylevel":
                        // ReadAsInt32 consumes the value token; .Value throws if the JSON value is
                        // null.
                        int result = reader.ReadAsInt32().Value;
                        lblQualityScore.Text = string.Format("{0}", result);
                        // Quality uses a numeric threshold instead of a result string: 49 is shown
                        // as fail, 50 as pass.
                        if (result < 50)
                        {
                            barQuality.BarColor1 = colorFail;
                            imgQuality.Image = imgFail;
                        }
                        else
                        {
                            barQuality.BarColor1 = colorPass;
                            imgQuality.Image = imgPass;
                        }
                        break;

                    case "roll_types[0].rateofcompliance":
                        // Stored as a double for the later bar; the label shows it unrounded, for
                        // example 87.5 gives "87.5%".
                        compliance = reader.ReadAsDouble().Value;
                        lblComplianceScore.Text = String.Format("{0}%", compliance);
                        break;

                    case "roll_types[0].score":
                        // Read as a string so that the label text is later parsed to set the total
                        // bars.
                        lblTotalScore.Text = reader.ReadAsString();
                        break;

                    case "roll_types[0].rolls":
                        // Skip on the property name jumps over its whole value, so nothing nested
                        // under "rolls" reaches the switch.
                        reader.Skip();
                        break;

                    case "roll_types[0].result":
                        blank = reader.ReadAsString();
                        // Comparison is exact and case-sensitive; "Alert" counts as pass, while
                        // any other text or a null value gives the fail icon and colour.
                        if (blank == "Pass" || blank == "Alert")
                        {
                            imgScore.Image = imgPass;
                            barTotal.BarColor1 = colorPass;
                        }
                        else
                        {
                            imgScore.Image = imgFail;
                            barTotal.BarColor1 = colorFail;
                        }
                        break;

                    // Category scores sit under "scores.<name>[0].roll_types", where roll_types is
                    // an object, not an array. All nine categories repeat the same score, rolls
                    // and result triple.
                    case "scores.primary[0].roll_types.score":
                        lblPrimariesScore.Text = reader.ReadAsString();
                        break;

                    case "scores.primary[0].roll_types.rolls":
                        reader.Skip();
                        break;

                    // Same rule as the overall result: only "Pass" or "Alert" select the pass icon
                    // and colour for this row.
                    case "scores.primary[0].roll_types.result":
                        blank = reader.ReadAsString();
                        if (blank == "Pass" || blank == "Alert")
                        {
                            imgPrimaries.Image = imgPass;
                            barPrimaries.BarColor1 = colorPass;
                        }
                        else
                        {
                            imgPrimaries.Image = imgFail;
                            barPrimaries.BarColor1 = colorFail;
                        }
                        break;

                    case "scores.undertone[0].roll_types.score":
                        lblUndertonesScore.Text = reader.ReadAsString();
                        break;

                    case "scores.undertone[0].roll_types.rolls":
                        reader.Skip();
                        break;

                    case "scores.undertone[0].roll_types.result":
                        blank = reader.ReadAsString();
                        if (blank == "Pass" || blank == "Alert")
                        {
                            imgUndertones.Image = imgPass;
                            barUndertones.BarColor1 = colorPass;
                        }
                        else
                        {
                            imgUndertones.Image = imgFail;
                            barUndertones.BarColor1 = colorFail;
                        }
                        break;

                    case "scores.dotgain[0].roll_types.score":
                        lblDotGainScore.Text = reader.ReadAsString();
                        break;

                    case "scores.dotgain[0].roll_types.rolls":
                        reader.Skip();
                        break;

                    case "scores.dotgain[0].roll_types.result":
                        blank = reader.ReadAsString();
                        if (blank == "Pass" || blank == "Alert")
                        {
                            imgDotGain.Image = imgPass;
                            barDotGain.BarColor1 = colorPass;
                        }
                        else
                        {
                            imgDotGain.Image = imgFail;
                            barDotGain.BarColor1 = colorFail;
                        }
                        break;

                    case "scores.mindot[0].roll_types.score":
                        lblMinDotScore.Text = reader.ReadAsString();
                        break;

                    case "scores.mindot[0].roll_types.rolls":
                        reader.Skip();
                        break;

                    case "scores.mindot[0].roll_types.result":
                        blank = reader.ReadAsString();
                        if (blank == "Pass" || blank == "Alert")
                        {
                            imgMinDot.Image = imgPass;
                            barMinDot.BarColor1 = colorPass;
                        }
                        else
                        {
                            imgMinDot.Image = imgFail;
                            barMinDot.BarColor1 = colorFail;
                        }
                        break;


                    case "scores.spotcolor[0].roll_types.score":
                        lblSpotColorsScore.Text = reader.ReadAsString();
                        break;

                    case "scores.spotcolor[0].roll_types.rolls":
                        reader.Skip();
                        break;

                    case "scores.spotcolor[0].roll_types.result":
                        blank = reader.ReadAsString();
                        if (blank == "Pass" || blank == "Alert")
                        {
                            imgSpotColors.Image = imgPass;
                            barSpotColors.BarColor1 = colorPass;
                        }
                        else
                        {
                            imgSpotColors.Image = imgFail;
                            barSpotColors.BarColor1 = colorFail;
                        }
                        break;

                    case "scores.overprint[0].roll_types.score":
                        lblOverprintScore.Text = reader.ReadAsString();
                        break;

                    case "scores.overprint[0].roll_types.rolls":
                        reader.Skip();
                        break;

                    case "scores.overprint[0].roll_types.result":
                        blank = reader.ReadAsString();
                        if (blank == "Pass" || blank == "Alert")
                        {
                            imgOverprint.Image = imgPass;
                            barOverprint.BarColor1 = colorPass;
                        }
                        else
                        {
                            imgOverprint.Image = imgFail;
                            barOverprint.BarColor1 = colorFail;
                        }
                        break;

                    case "scores.graybalance[0].roll_types.score":
                        lblGrayBalanceScore.Text = reader.ReadAsString();
                        break;

                    case "scores.graybalance[0].roll_types.rolls":
                        reader.Skip();
                        break;

                    case "scores.graybalance[0].roll_types.result":
                        blank = reader.ReadAsString();
                        if (blank == "Pass" || blank == "Alert")
                        {
                            imgGrayBalance.Image = imgPass;
                            barGrayBalance.BarColor1 = colorPass;
                        }
                        else
                        {
                            imgGrayBalance.Image = imgFail;
                            barGrayBalance.BarColor1 = colorFail;
                        }
                        break;

                    case "scores.substrate[0].roll_types.score":
                        lblSubstrateScore.Text = reader.ReadAsString();
                        break;

                    case "scores.substrate[0].roll_types.rolls":
                        reader.Skip();
                        break;

                    case "scores.substrate[0].roll_types.result":
                        blank = reader.ReadAsString();
                        if (blank == "Pass" || blank == "Alert")
                        {
                            imgSubstrate.Image = imgPass;
                            barSubstrate.BarColor1 = colorPass;
                        }
                        else
                        {
                            imgSubstrate.Image = imgFail;
                            barSubstrate.BarColor1 = colorFail;
                        }
                        break;

                    case "scores.visual[0].roll_types.score":
                        lblVisualScore.Text = reader.ReadAsString();
                        break;

                    case "scores.visual[0].roll_types.rolls":
                        reader.Skip();
                        break;

                    case "scores.visual[0].roll_types.result":
                        blank = reader.ReadAsString();
                        if (blank == "Pass" || blank == "Alert")
                        {
                            imgVisual.Image = imgPass;
                            barVisual.BarColor1 = colorPass;
                        }
                        else
                        {
                            imgVisual.Image = imgFail;
                            barVisual.BarColor1 = colorFail;
                        }
                        break;
                }
            }

            // The four arrays are parallel: index i in each refers to the same row, so an entry
            // added to one array needs an entry at the same position in all four.
            Control[] pd = { lblPrimariesScore, lblUndertonesScore, lblDotGainScore, lblMinDotScore, lblSpotColorsScore, lblOverprintScore, lblGrayBalanceScore, lblSubstrateScore, lblVisualScore, lblQualityScore, lblTotalScore};
            ScalableSPB[] dm = { barPrimaries, barUndertones, barDotGain, barMinDot, barSpotColors, barOverprint, barGrayBalance, barSubstrate, barVisual, barQuality, barTotal };
            ScalableSPB[] dmm = { barPrimariesMinus, barUndertonesMinus, barDotGainMinus, barMinDotMinus, barSpotColorsMinus, barOverprintMinus, barGrayBalanceMinus, barSubstrateMinus, barVisualMinus, barQualityMinus, barTotalMinus };
            ScalableSPB[] dp = { barPrimariesPlus, barUndertonesPlus, barDotGainPlus, barMinDotPlus, barSpotColorsPlus, barOverprintPlus, barGrayBalancePlus, barSubstratePlus, barVisualPlus, barQualityPlus, barTotalPlus };
            int value = 0;

            // The bound of 11 matches the length of each array above.
            for (int i = 0; i < 11; i++)
            {
                // A label never filled keeps its designer text, and a non-integer score such as
                // "72.5" fails to parse; in both cases that row's bars stay at their designer
                // values.
                if (int.TryParse(pd[i].Text, out value))
                {
                    dm[i].Value = value;
                    // Only one side of the pair is set; the other keeps its initial value.
                    if(value < 50)
                    {
                        // Below 50 the minus bar shows the shortfall, for example 30 gives 20 on
                        // the left-hand bar.
                        dmm[i].Value = 50 - value;
                    }
                    else
                    {
                        // At or above 50 the plus bar gets value - 49, for example 72 gives 23 and
                        // exactly 50 gives 1, so a score of 50 still shows on the plus side.
                        dp[i].Value = value - 50 + 1;
                    }
                }
            }

            // The cast truncates, so a compliance of 87.9 fills the bar to 87.
            value = (int)compliance;
            barCompliance.Value = value;

            // Sets Selected and runs the handler directly, so the form opens showing the
            // minus/plus pairs rather than the plain bars.
            chkDelta.Selected = true;
            chkDelta_Click(null, null);
        }

        /// <summary>
        /// DialogResult.OK tells the caller to submit; Close then returns from ShowDialog.
        /// </summary>
        private void _btnSubmit_Click(object sender, EventArgs e)
        {
            // submit report
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Wired to the cancel button; DialogResult.Cancel marks the dialog as dismissed without
        /// submit or print.
        /// </summary>
        private void _btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Reads chkDelta.Selected and ignores sender and e, so the constructor can call it with
        /// nulls. When Selected is true the 22 minus/plus bars are shown and the 11 plain bars
        /// hidden, and the reverse when it is false. The compliance bar, labels and images are in
        /// neither list and stay visible.
        /// </summary>
        private void chkDelta_Click(object sender, EventArgs e)
        {
            Control[] pd = { barPrimaries, barUndertones, barDotGain, barMinDot, barSpotColors, barOverprint, barGrayBalance, barSubstrate, barVisual, barQuality, barTotal }, pdd = { barPrimariesMinus, barPrimariesPlus, barUndertonesMinus, barUndertonesPlus, barDotGainMinus, barDotGainPlus, barMinDotMinus, barMinDotPlus, barSpotColorsMinus, barSpotColorsPlus, barOverprintMinus, barOverprintPlus, barGrayBalanceMinus, barGrayBalancePlus, barSubstrateMinus, barSubstratePlus, barVisualMinus, barVisualPlus, barQualityMinus, barQualityPlus, barTotalMinus, barTotalPlus };

            foreach(Control c in pd)
            {
                c.Visible = !chkDelta.Selected;
            }
            foreach (Control c in pdd)
            {
                c.Visible = chkDelta.Selected;
            }
        }

        /// <summary>
        /// DialogResult.Yes lets the caller tell a print request apart from submit (OK) and cancel.
        /// </summary>
        private void _btnPrint_Click(object sender, EventArgs e)
        {
            // print report
            DialogResult = DialogResult.Yes;
            // Clears the button's selected state before the form closes.
            _btnPrint.Selected = false;
            Close();
        }
    }
}
