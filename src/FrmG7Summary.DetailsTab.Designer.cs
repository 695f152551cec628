using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI;
using Microsoft.Win32;
using AlraLio.UI.TigerStudio;
using AlraLio.ColorEnumerations;
using AlraLio.Help;
using EFont = AlraLio.UI.EFont;

namespace ATSII
{
    public partial class FrmG7Summary : FrmTemplate
    {
        /// <summary>
        /// Properties set after resources.ApplyResources override values from the form's resources,
        /// and those set before it can be replaced by them, so keep each control's assignment
        /// order.
        /// </summary>
        private void InitializeComponentPart2()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmG7Summary));
            // 
            // HCMedianOfZonesPlot
            // 
            HCMedianOfZonesPlot.TabStop = false;
            // 
            // SCdChToleranceLabel
            // 
            resources.ApplyResources(SCdChToleranceLabel, "SCdChToleranceLabel");
            SCdChToleranceLabel.BackColor = Color.Transparent;
            SCdChToleranceLabel.BorderColor = Color.Red;
            SCdChToleranceLabel.CausesValidation = false;
            SCdChToleranceLabel.ForeColor = Color.Gray;
            SCdChToleranceLabel.Name = "SCdChToleranceLabel";
            SCdChToleranceLabel.PaintBorder = false;
            SCdChToleranceLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            SCdChToleranceLabel.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // SCdLToleranceLabel
            // 
            resources.ApplyResources(SCdLToleranceLabel, "SCdLToleranceLabel");
            SCdLToleranceLabel.BackColor = Color.Transparent;
            SCdLToleranceLabel.BorderColor = Color.Red;
            SCdLToleranceLabel.CausesValidation = false;
            SCdLToleranceLabel.ForeColor = Color.Gray;
            SCdLToleranceLabel.Name = "SCdLToleranceLabel";
            SCdLToleranceLabel.PaintBorder = false;
            SCdLToleranceLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            SCdLToleranceLabel.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // HRdChToleranceLabel
            // 
            resources.ApplyResources(HRdChToleranceLabel, "HRdChToleranceLabel");
            HRdChToleranceLabel.BackColor = Color.Transparent;
            HRdChToleranceLabel.BorderColor = Color.Red;
            HRdChToleranceLabel.CausesValidation = false;
            HRdChToleranceLabel.ForeColor = Color.Gray;
            HRdChToleranceLabel.Name = "HRdChToleranceLabel";
            HRdChToleranceLabel.PaintBorder = false;
            HRdChToleranceLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            HRdChToleranceLabel.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // HRdLToleranceLabel
            // 
            resources.ApplyResources(HRdLToleranceLabel, "HRdLToleranceLabel");
            HRdLToleranceLabel.BackColor = Color.Transparent;
            HRdLToleranceLabel.BorderColor = Color.Red;
            HRdLToleranceLabel.CausesValidation = false;
            HRdLToleranceLabel.ForeColor = Color.Gray;
            HRdLToleranceLabel.Name = "HRdLToleranceLabel";
            HRdLToleranceLabel.PaintBorder = false;
            HRdLToleranceLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            HRdLToleranceLabel.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // HCdChToleranceLabel
            // 
            resources.ApplyResources(HCdChToleranceLabel, "HCdChToleranceLabel");
            HCdChToleranceLabel.BackColor = Color.Transparent;
            HCdChToleranceLabel.BorderColor = Color.Red;
            HCdChToleranceLabel.CausesValidation = false;
            HCdChToleranceLabel.ForeColor = Color.Gray;
            HCdChToleranceLabel.Name = "HCdChToleranceLabel";
            HCdChToleranceLabel.PaintBorder = false;
            HCdChToleranceLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            HCdChToleranceLabel.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // HCdLToleranceLabel
            // 
            resources.ApplyResources(HCdLToleranceLabel, "HCdLToleranceLabel");
            HCdLToleranceLabel.BackColor = Color.Transparent;
            HCdLToleranceLabel.BorderColor = Color.Red;
            HCdLToleranceLabel.CausesValidation = false;
            HCdLToleranceLabel.ForeColor = Color.Gray;
            HCdLToleranceLabel.Name = "HCdLToleranceLabel";
            HCdLToleranceLabel.PaintBorder = false;
            HCdLToleranceLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            HCdLToleranceLabel.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // tabPage1
            // 
            tabPage1.ActiveTabColor = System.Drawing.Color.FromArgb(196, 204, 210);
            tabPage1.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            tabPage1.BackGroundImageSelected = null;
            tabPage1.BackGroundImageUnSelected = null;
            tabPage1.BorderStyle = BorderStyle.FixedSingle;
            tabPage1.Controls.Add(scalableEditBox1);
            tabPage1.Controls.Add(this.KwdLOverallPass);
            tabPage1.Controls.Add(this.CMYwdLOverallPass);
            tabPage1.Controls.Add(this.CMYwdChOverallPass);
            tabPage1.Controls.Add(this.PassFailTitle2);
            tabPage1.Controls.Add(this.InformativeTitle2);
            tabPage1.Controls.Add(this.CMY100RefB);
            tabPage1.Controls.Add(this.CMY100RefA);
            tabPage1.Controls.Add(this.CMY100RefL);
            tabPage1.Controls.Add(this.K25);
            tabPage1.Controls.Add(this.CMY25);
            tabPage1.Controls.Add(this.textBox91);
            tabPage1.Controls.Add(this.NDPaperKTitle2);
            tabPage1.Controls.Add(this.K75);
            tabPage1.Controls.Add(this.K50);
            tabPage1.Controls.Add(this.NDPaperCMYTitle2);
            tabPage1.Controls.Add(this.CMY75);
            tabPage1.Controls.Add(this.CMY50);
            tabPage1.Controls.Add(this.NDPaperPercentTitle2);
            tabPage1.Controls.Add(this.textBox80);
            tabPage1.Controls.Add(this.textBox78);
            tabPage1.Controls.Add(this.NDPaperTitle2);
            tabPage1.Controls.Add(this.SCToleranceTextBox);
            tabPage1.Controls.Add(this.K75ToleranceTextBox);
            tabPage1.Controls.Add(this.K75RefBTextBox);
            tabPage1.Controls.Add(this.K75RefATextBox);
            tabPage1.Controls.Add(this.K75RefLTextBox);
            tabPage1.Controls.Add(this.HRToleranceTextBox);
            tabPage1.Controls.Add(this.K50RefBTextBox);
            tabPage1.Controls.Add(this.K50RefATextBox);
            tabPage1.Controls.Add(this.K50RefLTextBox);
            tabPage1.Controls.Add(this.K50ToleranceTextBox);
            tabPage1.Controls.Add(this.K25RefBTextBox);
            tabPage1.Controls.Add(this.K25RefATextBox);
            tabPage1.Controls.Add(this.K25RefLTextBox);
            tabPage1.Controls.Add(this.K25ToleranceTextBox);
            tabPage1.Controls.Add(this.DetailsToleranceTitle2);
            tabPage1.Controls.Add(this.BTitle1);
            tabPage1.Controls.Add(this.ATitle1);
            tabPage1.Controls.Add(this.LTitle2);
            tabPage1.Controls.Add(this.BTitle2);
            tabPage1.Controls.Add(this.ATitle2);
            tabPage1.Controls.Add(this.LTitle1);
            tabPage1.Controls.Add(this.ReferenceValsTitle);
            tabPage1.Controls.Add(this.DetailsToleranceTitle);
            tabPage1.Controls.Add(this.WhiteRefBTextBox);
            tabPage1.Controls.Add(this.WhiteRefATextBox);
            tabPage1.Controls.Add(this.WhiteRefLTextbox);
            tabPage1.Controls.Add(this.WhiteToleranceTextBox);
            tabPage1.Controls.Add(this.SCRefBTextBox);
            tabPage1.Controls.Add(this.SCRefATextBox);
            tabPage1.Controls.Add(this.SCRefLTextbox);
            tabPage1.Controls.Add(this.HRRefBTextBox);
            tabPage1.Controls.Add(this.HRRefATextBox);
            tabPage1.Controls.Add(this.HRRefLTextbox);
            tabPage1.Controls.Add(this.HCRefBTextBox);
            tabPage1.Controls.Add(this.HCRefATextBox);
            tabPage1.Controls.Add(this.HCRefLTextbox);
            tabPage1.Controls.Add(this.HCToleranceTextBox);
            tabPage1.Controls.Add(this.BlueRefBTextBox);
            tabPage1.Controls.Add(this.BlueRefATextBox);
            tabPage1.Controls.Add(this.BlueRefLTextBox);
            tabPage1.Controls.Add(this.BlueToleranceTextBox);
            tabPage1.Controls.Add(this.GreenRefBTextBox);
            tabPage1.Controls.Add(this.GreenRefATextBox);
            tabPage1.Controls.Add(this.GreenRefLTextbox);
            tabPage1.Controls.Add(this.GreenToleranceTextBox);
            tabPage1.Controls.Add(this.RedRefBTextBox);
            tabPage1.Controls.Add(this.RedRefATextBox);
            tabPage1.Controls.Add(this.RedRefLTextbox);
            tabPage1.Controls.Add(this.RedToleranceTextBox);
            tabPage1.Controls.Add(this.BlackRefBTextBox);
            tabPage1.Controls.Add(this.BlackRefATextBox);
            tabPage1.Controls.Add(this.BlackRefLTextbox);
            tabPage1.Controls.Add(this.BlackToleranceTextBox);
            tabPage1.Controls.Add(this.YellowRefBTextbox);
            tabPage1.Controls.Add(this.YellowRefATextBox);
            tabPage1.Controls.Add(this.YellowRefLTextbox);
            tabPage1.Controls.Add(this.YellowToleranceTextBox);
            tabPage1.Controls.Add(this.MagentaRefBTextBox);
            tabPage1.Controls.Add(this.MagentaRefATextbox);
            tabPage1.Controls.Add(this.MagentaRefLTextBox);
            tabPage1.Controls.Add(this.MagentaToleranceTextBox);
            tabPage1.Controls.Add(this.CyanRefBTextBox);
            tabPage1.Controls.Add(this.CyanRefATextBox);
            tabPage1.Controls.Add(this.CyanRefLTextBox);
            tabPage1.Controls.Add(this.CyanToleranceTextBox);
            tabPage1.Controls.Add(this.textBox39);
            tabPage1.Controls.Add(this.textBox40);
            tabPage1.Controls.Add(this.InformativeTitle1);
            tabPage1.Controls.Add(this.CMY100BTextBox);
            tabPage1.Controls.Add(this.CMY100ATextBox);
            tabPage1.Controls.Add(this.CMY100LTextBox);
            tabPage1.Controls.Add(this.CMY100Title);
            tabPage1.Controls.Add(this.K75dChTextBox);
            tabPage1.Controls.Add(this.K75PassTextBox);
            tabPage1.Controls.Add(this.K75dLTextBox);
            tabPage1.Controls.Add(this.K75BTextBox);
            tabPage1.Controls.Add(this.K75ATextBox);
            tabPage1.Controls.Add(this.K75LTextBox);
            tabPage1.Controls.Add(this.K75Title);
            tabPage1.Controls.Add(this.K50dChTextBox);
            tabPage1.Controls.Add(this.K50PassTextBox);
            tabPage1.Controls.Add(this.K50dLTextBox);
            tabPage1.Controls.Add(this.K50BTextBox);
            tabPage1.Controls.Add(this.K50ATextBox);
            tabPage1.Controls.Add(this.K50LTextBox);
            tabPage1.Controls.Add(this.K50Title);
            tabPage1.Controls.Add(this.K25dChTextBox);
            tabPage1.Controls.Add(this.HCdChTextBox);
            tabPage1.Controls.Add(this.K25PassTextBox);
            tabPage1.Controls.Add(this.K25dLTextBox);
            tabPage1.Controls.Add(this.K25BTextBox);
            tabPage1.Controls.Add(this.K25ATextBox);
            tabPage1.Controls.Add(this.K25LTextBox);
            tabPage1.Controls.Add(this.K25Title);
            tabPage1.Controls.Add(this.DetailswdChTitle);
            tabPage1.Controls.Add(this.DetailswdLTitle);
            tabPage1.Controls.Add(this.BTitle3);
            tabPage1.Controls.Add(this.ATitle3);
            tabPage1.Controls.Add(this.LTitle3);
            tabPage1.Controls.Add(this.PassFailTitle3);
            tabPage1.Controls.Add(this.textBox35);
            tabPage1.Controls.Add(this.MeasuredValsTitle);
            tabPage1.Controls.Add(this.PassFailTitle1);
            tabPage1.Controls.Add(this.DeltaETitle1);
            tabPage1.Controls.Add(this.BTitle4);
            tabPage1.Controls.Add(this.ATitle4);
            tabPage1.Controls.Add(this.LTitle4);
            tabPage1.Controls.Add(this.textBox130);
            tabPage1.Controls.Add(this.KLMaxPass);
            tabPage1.Controls.Add(this.KLMaxTextBox);
            tabPage1.Controls.Add(this.KLAvgPass);
            tabPage1.Controls.Add(this.KLAvgTextBox);
            tabPage1.Controls.Add(this.CMYChMaxPass);
            tabPage1.Controls.Add(this.CMYChMaxTextBox);
            tabPage1.Controls.Add(this.CMYChAvgPass);
            tabPage1.Controls.Add(this.CMYChAvgTextBox);
            tabPage1.Controls.Add(this.CMYLMaxPass);
            tabPage1.Controls.Add(this.CMYLMaxTextBox);
            tabPage1.Controls.Add(this.CMYLAvgPass);
            tabPage1.Controls.Add(this.CMYLAvgTextBox);
            tabPage1.Controls.Add(this.textBox123);
            tabPage1.Controls.Add(this.MaximumTitle2);
            tabPage1.Controls.Add(this.textBox125);
            tabPage1.Controls.Add(this.AverageTitle2);
            tabPage1.Controls.Add(this.KwdLTitle2);
            tabPage1.Controls.Add(this.CMYwdChTitle1);
            tabPage1.Controls.Add(this.CMYwdLTitle1);
            tabPage1.Controls.Add(this.WhitePassTextBox);
            tabPage1.Controls.Add(this.WhitedETextBox);
            tabPage1.Controls.Add(this.WhiteBTextBox);
            tabPage1.Controls.Add(this.WhiteATextBox);
            tabPage1.Controls.Add(this.WhiteLTextBox);
            tabPage1.Controls.Add(this.SCdChTextBox);
            tabPage1.Controls.Add(this.SCPassTextBox);
            tabPage1.Controls.Add(this.SCdLTextBox);
            tabPage1.Controls.Add(this.SCBTextBox);
            tabPage1.Controls.Add(this.SCATextBox);
            tabPage1.Controls.Add(this.SCLTextBox);
            tabPage1.Controls.Add(this.HRdChTextBox);
            tabPage1.Controls.Add(this.HRPassTextBox);
            tabPage1.Controls.Add(this.HRdLTextBox);
            tabPage1.Controls.Add(this.HRBTextBox);
            tabPage1.Controls.Add(this.HRATextBox);
            tabPage1.Controls.Add(this.HRLTextBox);
            tabPage1.Controls.Add(this.HCPassTextBox);
            tabPage1.Controls.Add(this.HCdLTextBox);
            tabPage1.Controls.Add(this.HCBTextBox);
            tabPage1.Controls.Add(this.HCATextBox);
            tabPage1.Controls.Add(this.HCLTextBox);
            tabPage1.Controls.Add(this.BluePassTextBox);
            tabPage1.Controls.Add(this.BluedETextBox);
            tabPage1.Controls.Add(this.BlueBTextBox);
            tabPage1.Controls.Add(this.BlueATextBox);
            tabPage1.Controls.Add(this.BlueLTextBox);
            tabPage1.Controls.Add(this.GreenPassTextBox);
            tabPage1.Controls.Add(this.GreendETextBox);
            tabPage1.Controls.Add(this.GreenBTextBox);
            tabPage1.Controls.Add(this.GreenATextBox);
            tabPage1.Controls.Add(this.GreenLTextBox);
            tabPage1.Controls.Add(this.RedPassTextBox);
            tabPage1.Controls.Add(this.ReddETextBox);
            tabPage1.Controls.Add(this.RedBTextBox);
            tabPage1.Controls.Add(this.RedATextBox);
            tabPage1.Controls.Add(this.RedLTextBox);
            tabPage1.Controls.Add(this.BlackPassTextBox);
            tabPage1.Controls.Add(this.BlackdETextBox);
            tabPage1.Controls.Add(this.BlackBTextbox);
            tabPage1.Controls.Add(this.BlackATextBox);
            tabPage1.Controls.Add(this.BlackLTextBox);
            tabPage1.Controls.Add(this.YellowPassTextBox);
            tabPage1.Controls.Add(this.YellowdETextbox);
            tabPage1.Controls.Add(this.YellowBTextbox);
            tabPage1.Controls.Add(this.YellowATextBox);
            tabPage1.Controls.Add(this.YellowLTextBox);
            tabPage1.Controls.Add(this.MagentaPassTextBox);
            tabPage1.Controls.Add(this.MagentadETextBox);
            tabPage1.Controls.Add(this.MagentaBTextBox);
            tabPage1.Controls.Add(this.MagentaATextBox);
            tabPage1.Controls.Add(this.MagentaLTextBox);
            tabPage1.Controls.Add(this.CyanPassTextBox);
            tabPage1.Controls.Add(this.CyandETextBox);
            tabPage1.Controls.Add(this.CyanBTextBox);
            tabPage1.Controls.Add(this.CyanATextBox);
            tabPage1.Controls.Add(this.CyanLTextBox);
            tabPage1.Controls.Add(this.WhiteTitle);
            tabPage1.Controls.Add(this.GraySCTitle);
            tabPage1.Controls.Add(this.GrayHRTitle);
            tabPage1.Controls.Add(this.GrayHCTitle);
            tabPage1.Controls.Add(this.BlueTitle);
            tabPage1.Controls.Add(this.GreenTitle);
            tabPage1.Controls.Add(this.RedTitle);
            tabPage1.Controls.Add(this.BlackTitle);
            tabPage1.Controls.Add(this.YellowTitle);
            tabPage1.Controls.Add(this.MagentaTitle);
            tabPage1.Controls.Add(this.CyanTitle);
            resources.ApplyResources(tabPage1, "tabPage1");
            tabPage1.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
            tabPage1.InactiveTabColor = System.Drawing.Color.White;
            tabPage1.Name = "tabPage1";
            tabPage1.NumberTabPages = 0;
            tabPage1.Selected = false;
            tabPage1.SelectedTabIndex = 0;
            // 
            // scalableEditBox1
            // 
            scalableEditBox1.BackColor = Color.White;
            scalableEditBox1.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(scalableEditBox1, "scalableEditBox1");
            scalableEditBox1.Name = "scalableEditBox1";
            scalableEditBox1.ReadOnly = true;
            scalableEditBox1.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            scalableEditBox1.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            scalableEditBox1.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // KwdLOverallPass
            // 
            KwdLOverallPass.BackColor = Color.White;
            KwdLOverallPass.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(KwdLOverallPass, "KwdLOverallPass");
            KwdLOverallPass.Name = "KwdLOverallPass";
            KwdLOverallPass.ReadOnly = true;
            KwdLOverallPass.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            KwdLOverallPass.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            KwdLOverallPass.AlraLioFontType = AlraLio.UI.EFontType.Arial_Bold;
            // 
            // CMYwdLOverallPass
            // 
            CMYwdLOverallPass.BackColor = Color.White;
            CMYwdLOverallPass.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(CMYwdLOverallPass, "CMYwdLOverallPass");
            CMYwdLOverallPass.Name = "CMYwdLOverallPass";
            CMYwdLOverallPass.ReadOnly = true;
            CMYwdLOverallPass.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            CMYwdLOverallPass.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            CMYwdLOverallPass.AlraLioFontType = AlraLio.UI.EFontType.Arial_Bold;
            // 
            // CMYwdChOverallPass
            // 
            CMYwdChOverallPass.BackColor = Color.White;
            CMYwdChOverallPass.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(CMYwdChOverallPass, "CMYwdChOverallPass");
            CMYwdChOverallPass.Name = "CMYwdChOverallPass";
            CMYwdChOverallPass.ReadOnly = true;
            CMYwdChOverallPass.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            CMYwdChOverallPass.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            CMYwdChOverallPass.AlraLioFontType = AlraLio.UI.EFontType.Arial_Bold;
            // 
            // PassFailTitle2
            // 
            PassFailTitle2.BackColor = Color.White;
            PassFailTitle2.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(PassFailTitle2, "PassFailTitle2");
            PassFailTitle2.Name = "PassFailTitle2";
            PassFailTitle2.ReadOnly = true;
            PassFailTitle2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            PassFailTitle2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            PassFailTitle2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // InformativeTitle2
            // 
            InformativeTitle2.BackColor = Color.White;
            InformativeTitle2.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(InformativeTitle2, "InformativeTitle2");
            InformativeTitle2.Name = "InformativeTitle2";
            InformativeTitle2.ReadOnly = true;
            InformativeTitle2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            InformativeTitle2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            InformativeTitle2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // CMY100RefB
            // 
            CMY100RefB.BackColor = Color.FromArgb(64, 64, 64);
            CMY100RefB.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(CMY100RefB, "CMY100RefB");
            CMY100RefB.ForeColor = Color.White;
            CMY100RefB.Name = "CMY100RefB";
            CMY100RefB.ReadOnly = true;
            CMY100RefB.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            CMY100RefB.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            CMY100RefB.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // CMY100RefA
            // 
            CMY100RefA.BackColor = Color.FromArgb(64, 64, 64);
            CMY100RefA.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(CMY100RefA, "CMY100RefA");
            CMY100RefA.ForeColor = Color.White;
            CMY100RefA.Name = "CMY100RefA";
            CMY100RefA.ReadOnly = true;
            CMY100RefA.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            CMY100RefA.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            CMY100RefA.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // CMY100RefL
            // 
            CMY100RefL.BackColor = Color.FromArgb(64, 64, 64);
            CMY100RefL.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(CMY100RefL, "CMY100RefL");
            CMY100RefL.ForeColor = Color.White;
            CMY100RefL.Name = "CMY100RefL";
            CMY100RefL.ReadOnly = true;
            CMY100RefL.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            CMY100RefL.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            CMY100RefL.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // K25
            // 
            K25.BackColor = Color.LightGray;
            K25.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(K25, "K25");
            K25.Name = "K25";
            K25.ReadOnly = true;
            K25.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            K25.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            K25.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // CMY25
            // 
            CMY25.BackColor = Color.LightGray;
            CMY25.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(CMY25, "CMY25");
            CMY25.Name = "CMY25";
            CMY25.ReadOnly = true;
            CMY25.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            CMY25.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            CMY25.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // textBox91
            // 
            textBox91.BackColor = Color.LightGray;
            textBox91.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(textBox91, "textBox91");
            textBox91.Name = "textBox91";
            textBox91.ReadOnly = true;
            textBox91.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            textBox91.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            textBox91.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // NDPaperKTitle2
            // 
            NDPaperKTitle2.BackColor = Color.White;
            NDPaperKTitle2.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(NDPaperKTitle2, "NDPaperKTitle2");
            NDPaperKTitle2.Name = "NDPaperKTitle2";
            NDPaperKTitle2.ReadOnly = true;
            NDPaperKTitle2.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            NDPaperKTitle2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            NDPaperKTitle2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // K75
            // 
            K75.BackColor = Color.Gray;
            K75.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(K75, "K75");
            K75.Name = "K75";
            K75.ReadOnly = true;
            K75.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            K75.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            K75.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // K50
            // 
            K50.BackColor = Color.DarkGray;
            K50.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(K50, "K50");
            K50.Name = "K50";
            K50.ReadOnly = true;
            K50.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            K50.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            K50.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // NDPaperCMYTitle2
            // 
            NDPaperCMYTitle2.BackColor = Color.White;
            NDPaperCMYTitle2.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(NDPaperCMYTitle2, "NDPaperCMYTitle2");
            NDPaperCMYTitle2.Name = "NDPaperCMYTitle2";
            NDPaperCMYTitle2.ReadOnly = true;
            NDPaperCMYTitle2.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            NDPaperCMYTitle2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            NDPaperCMYTitle2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // CMY75
            // 
            CMY75.BackColor = Color.Gray;
            CMY75.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(CMY75, "CMY75");
            CMY75.Name = "CMY75";
            CMY75.ReadOnly = true;
            CMY75.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            CMY75.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            CMY75.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // CMY50
            // 
            CMY50.BackColor = Color.DarkGray;
            CMY50.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(CMY50, "CMY50");
            CMY50.Name = "CMY50";
            CMY50.ReadOnly = true;
            CMY50.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            CMY50.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            CMY50.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // NDPaperPercentTitle2
            // 
            NDPaperPercentTitle2.BackColor = Color.White;
            NDPaperPercentTitle2.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(NDPaperPercentTitle2, "NDPaperPercentTitle2");
            NDPaperPercentTitle2.Name = "NDPaperPercentTitle2";
            NDPaperPercentTitle2.ReadOnly = true;
            NDPaperPercentTitle2.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            NDPaperPercentTitle2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            NDPaperPercentTitle2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // textBox80
            // 
            textBox80.BackColor = Color.Gray;
            textBox80.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(textBox80, "textBox80");
            textBox80.Name = "textBox80";
            textBox80.ReadOnly = true;
            textBox80.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            textBox80.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            textBox80.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // textBox78
            // 
            textBox78.BackColor = Color.DarkGray;
            textBox78.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(textBox78, "textBox78");
            textBox78.Name = "textBox78";
            textBox78.ReadOnly = true;
            textBox78.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            textBox78.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            textBox78.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // NDPaperTitle2
            // 
            NDPaperTitle2.BackColor = Color.White;
            NDPaperTitle2.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(NDPaperTitle2, "NDPaperTitle2");
            NDPaperTitle2.Name = "NDPaperTitle2";
            NDPaperTitle2.ReadOnly = true;
            NDPaperTitle2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            NDPaperTitle2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            NDPaperTitle2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // SCToleranceTextBox
            // 
            SCToleranceTextBox.BackColor = Color.White;
            SCToleranceTextBox.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(SCToleranceTextBox, "SCToleranceTextBox");
            SCToleranceTextBox.Name = "SCToleranceTextBox";
            SCToleranceTextBox.ReadOnly = true;
            SCToleranceTextBox.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            SCToleranceTextBox.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            SCToleranceTextBox.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // K75ToleranceTextBox
            // 
            K75ToleranceTextBox.BackColor = Color.White;
            K75ToleranceTextBox.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(K75ToleranceTextBox, "K75ToleranceTextBox");
            K75ToleranceTextBox.Name = "K75ToleranceTextBox";
            K75ToleranceTextBox.ReadOnly = true;
            K75ToleranceTextBox.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            K75ToleranceTextBox.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            K75ToleranceTextBox.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // K75RefBTextBox
            // 
            K75RefBTextBox.BackColor = Color.Gray;
            K75RefBTextBox.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(K75RefBTextBox, "K75RefBTextBox");
            K75RefBTextBox.Name = "K75RefBTextBox";
            K75RefBTextBox.ReadOnly = true;
            K75RefBTextBox.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            K75RefBTextBox.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            K75RefBTextBox.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // K75RefATextBox
            // 
            K75RefATextBox.BackColor = Color.Gray;
            K75RefATextBox.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(K75RefATextBox, "K75RefATextBox");
            K75RefATextBox.Name = "K75RefATextBox";
            K75RefATextBox.ReadOnly = true;
            K75RefATextBox.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            K75RefATextBox.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            K75RefATextBox.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // K75RefLTextBox
            // 
            K75RefLTextBox.BackColor = Color.Gray;
            K75RefLTextBox.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(K75RefLTextBox, "K75RefLTextBox");
            K75RefLTextBox.Name = "K75RefLTextBox";
            K75RefLTextBox.ReadOnly = true;
            K75RefLTextBox.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            K75RefLTextBox.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            K75RefLTextBox.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // HRToleranceTextBox
            // 
            HRToleranceTextBox.BackColor = Color.White;
            HRToleranceTextBox.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(HRToleranceTextBox, "HRToleranceTextBox");
            HRToleranceTextBox.Name = "HRToleranceTextBox";
            HRToleranceTextBox.ReadOnly = true;
            HRToleranceTextBox.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            HRToleranceTextBox.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            HRToleranceTextBox.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // K50RefBTextBox
            // 
            K50RefBTextBox.BackColor = Color.DarkGray;
            K50RefBTextBox.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(K50RefBTextBox, "K50RefBTextBox");
            K50RefBTextBox.Name = "K50RefBTextBox";
            K50RefBTextBox.ReadOnly = true;
            K50RefBTextBox.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            K50RefBTextBox.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            K50RefBTextBox.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // K50RefATextBox
            // 
            K50RefATextBox.BackColor = Color.DarkGray;
            K50RefATextBox.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(K50RefATextBox, "K50RefATextBox");
            K50RefATextBox.Name = "K50RefATextBox";
            K50RefATextBox.ReadOnly = true;
            K50RefATextBox.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            K50RefATextBox.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            K50RefATextBox.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // K50RefLTextBox
            // 
            K50RefLTextBox.BackColor = Color.DarkGray;
            K50RefLTextBox.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(K50RefLTextBox, "K50RefLTextBox");
            K50RefLTextBox.Name = "K50RefLTextBox";
            K50RefLTextBox.ReadOnly = true;
            K50RefLTextBox.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            K50RefLTextBox.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            K50RefLTextBox.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // K50ToleranceTextBox
            // 
            K50ToleranceTextBox.BackColor = Color.White;
            K50ToleranceTextBox.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(K50ToleranceTextBox, "K50ToleranceTextBox");
            K50ToleranceTextBox.Name = "K50ToleranceTextBox";
            K50ToleranceTextBox.ReadOnly = true;
            K50ToleranceTextBox.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            K50ToleranceTextBox.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            K50ToleranceTextBox.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // K25RefBTextBox
            // 
            K25RefBTextBox.BackColor = Color.LightGray;
            K25RefBTextBox.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(K25RefBTextBox, "K25RefBTextBox");
            K25RefBTextBox.Name = "K25RefBTextBox";
            K25RefBTextBox.ReadOnly = true;
            K25RefBTextBox.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            K25RefBTextBox.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            K25RefBTextBox.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // K25RefATextBox
            // 
            K25RefATextBox.BackColor = Color.LightGray;
            K25RefATextBox.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(K25RefATextBox, "K25RefATextBox");
            K25RefATextBox.Name = "K25RefATextBox";
            K25RefATextBox.ReadOnly = true;
            K25RefATextBox.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            K25RefATextBox.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            K25RefATextBox.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // K25RefLTextBox
            // 
            K25RefLTextBox.BackColor = Color.LightGray;
            K25RefLTextBox.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(K25RefLTextBox, "K25RefLTextBox");
            K25RefLTextBox.Name = "K25RefLTextBox";
            K25RefLTextBox.ReadOnly = true;
            K25RefLTextBox.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            K25RefLTextBox.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            K25RefLTextBox.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // K25ToleranceTextBox
            // 
            K25ToleranceTextBox.BackColor = Color.White;
            K25ToleranceTextBox.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(K25ToleranceTextBox, "K25ToleranceTextBox");
            K25ToleranceTextBox.Name = "K25ToleranceTextBox";
            K25ToleranceTextBox.ReadOnly = true;
            K25ToleranceTextBox.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            K25ToleranceTextBox.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            K25ToleranceTextBox.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // DetailsToleranceTitle2
            // 
            DetailsToleranceTitle2.BackColor = Color.White;
            DetailsToleranceTitle2.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(DetailsToleranceTitle2, "DetailsToleranceTitle2");
            DetailsToleranceTitle2.Name = "DetailsToleranceTitle2";
            DetailsToleranceTitle2.ReadOnly = true;
            DetailsToleranceTitle2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            DetailsToleranceTitle2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            DetailsToleranceTitle2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // BTitle1
            // 
            BTitle1.BackColor = Color.White;
            BTitle1.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(BTitle1, "BTitle1");
            BTitle1.Name = "BTitle1";
            BTitle1.ReadOnly = true;
            BTitle1.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            BTitle1.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            BTitle1.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // ATitle1
            // 
            ATitle1.BackColor = Color.White;
            ATitle1.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(ATitle1, "ATitle1");
            ATitle1.Name = "ATitle1";
            ATitle1.ReadOnly = true;
            ATitle1.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            ATitle1.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            ATitle1.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // LTitle2
            // 
            LTitle2.BackColor = Color.White;
            LTitle2.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(LTitle2, "LTitle2");
            LTitle2.Name = "LTitle2";
            LTitle2.ReadOnly = true;
            LTitle2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            LTitle2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            LTitle2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // BTitle2
            // 
            BTitle2.BackColor = Color.White;
            BTitle2.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(BTitle2, "BTitle2");
            BTitle2.Name = "BTitle2";
            BTitle2.ReadOnly = true;
            BTitle2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            BTitle2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            BTitle2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // ATitle2
            // 
            ATitle2.BackColor = Color.White;
            ATitle2.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(ATitle2, "ATitle2");
            ATitle2.Name = "ATitle2";
            ATitle2.ReadOnly = true;
            ATitle2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            ATitle2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            ATitle2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
        }
    }
}
