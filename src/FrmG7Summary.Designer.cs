namespace ATSII
{
    using AlraLio.UI;

    /// <summary>
    /// G7 Summary
    /// </summary>
    public partial class FrmG7Summary : AlraLio.UI.TigerStudio.FrmTemplate
    {
        /// <summary>
        /// Initialize the component.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmG7Summary));
            this._btnSubmit = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
            this._btnClose = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            this.SpiderChart = new AlraLio.UI.Scalable.Control.ScalableGraph();
            this.GrayBalancePlot = new AlraLio.UI.Scalable.Control.ScalableGraph();
            this.tabControl1 = new AlraLio.UI.Scalable.Control.ScalableTabbedPanel();
            this.tabPage2 = new AlraLio.UI.TigerStudio.TabbedControl.ScalableTabControl();
            this.SummaryTitle = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.SCdChLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.SCdLLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.HRdChLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.HRdLLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.HCdChLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.HCdLLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.SCSummaryTitle = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.HRSummaryTitle = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.HCSummaryTitle = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.G7wdChTitle1 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.G7wdLTitle1 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.G7wdChTitle2 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.G7wdLTitle2 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.G7wdChTitle3 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.G7wdLTitle3 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.textBox57 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.KdLMaxPass2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.KdLMax2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.KdLAvgPass2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.KdLAvg2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYdChMaxPass2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYdChMax2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYdChAvgPass2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYdChAvg2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYdLMaxPass2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYdLMax2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYdLAvgPass2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYdLAvg2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.textBox71 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.MaximumTitle1 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.textBox73 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.AverageTitle1 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.KwdLTitle1 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYwdChTitle2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYwdLTitle2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.SCMedianOfZonesPlot = new AlraLio.UI.Scalable.Control.ScalableGraph();
            this.HRMedianOfZonesPlot = new AlraLio.UI.Scalable.Control.ScalableGraph();
            this.HCMedianOfZonesPlot = new AlraLio.UI.Scalable.Control.ScalableGraph();
            this.SCdChToleranceLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.SCdLToleranceLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.HRdChToleranceLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.HRdLToleranceLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.HCdChToleranceLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.HCdLToleranceLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.tabPage1 = new AlraLio.UI.TigerStudio.TabbedControl.ScalableTabControl();
            this.scalableEditBox1 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.KwdLOverallPass = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYwdLOverallPass = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYwdChOverallPass = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.PassFailTitle2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.InformativeTitle2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMY100RefB = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMY100RefA = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMY100RefL = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K25 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMY25 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.textBox91 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.NDPaperKTitle2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K75 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K50 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.NDPaperCMYTitle2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMY75 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMY50 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.NDPaperPercentTitle2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.textBox80 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.textBox78 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.NDPaperTitle2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.SCToleranceTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K75ToleranceTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K75RefBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K75RefATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K75RefLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.HRToleranceTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K50RefBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K50RefATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K50RefLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K50ToleranceTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K25RefBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K25RefATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K25RefLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K25ToleranceTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.DetailsToleranceTitle2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BTitle1 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.ATitle1 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.LTitle2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BTitle2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.ATitle2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.LTitle1 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.ReferenceValsTitle = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.DetailsToleranceTitle = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.WhiteRefBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.WhiteRefATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.WhiteRefLTextbox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.WhiteToleranceTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.SCRefBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.SCRefATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.SCRefLTextbox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.HRRefBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.HRRefATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.HRRefLTextbox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.HCRefBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.HCRefATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.HCRefLTextbox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.HCToleranceTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BlueRefBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BlueRefATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BlueRefLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BlueToleranceTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.GreenRefBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.GreenRefATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.GreenRefLTextbox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.GreenToleranceTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.RedRefBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.RedRefATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.RedRefLTextbox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.RedToleranceTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BlackRefBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BlackRefATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BlackRefLTextbox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BlackToleranceTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.YellowRefBTextbox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.YellowRefATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.YellowRefLTextbox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.YellowToleranceTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.MagentaRefBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.MagentaRefATextbox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.MagentaRefLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.MagentaToleranceTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CyanRefBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CyanRefATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CyanRefLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CyanToleranceTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.textBox39 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.textBox40 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.InformativeTitle1 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMY100BTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMY100ATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMY100LTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMY100Title = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K75dChTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K75PassTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K75dLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K75BTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K75ATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K75LTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K75Title = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K50dChTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K50PassTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K50dLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K50BTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K50ATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K50LTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K50Title = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K25dChTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.HCdChTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K25PassTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K25dLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K25BTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K25ATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K25LTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.K25Title = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.DetailswdChTitle = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.DetailswdLTitle = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BTitle3 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.ATitle3 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.LTitle3 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.PassFailTitle3 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.textBox35 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.MeasuredValsTitle = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.PassFailTitle1 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.DeltaETitle1 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BTitle4 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.ATitle4 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.LTitle4 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.textBox130 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.KLMaxPass = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.KLMaxTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.KLAvgPass = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.KLAvgTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYChMaxPass = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYChMaxTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYChAvgPass = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYChAvgTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYLMaxPass = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYLMaxTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYLAvgPass = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYLAvgTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.textBox123 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.MaximumTitle2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.textBox125 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.AverageTitle2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.KwdLTitle2 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYwdChTitle1 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CMYwdLTitle1 = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.WhitePassTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.WhitedETextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.WhiteBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.WhiteATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.WhiteLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.SCdChTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.SCPassTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.SCdLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.SCBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.SCATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.SCLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.HRdChTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.HRPassTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.HRdLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.HRBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.HRATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.HRLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.HCPassTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.HCdLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.HCBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.HCATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.HCLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BluePassTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BluedETextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BlueBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BlueATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BlueLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.GreenPassTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.GreendETextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.GreenBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.GreenATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.GreenLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.RedPassTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.ReddETextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.RedBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.RedATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.RedLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BlackPassTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BlackdETextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BlackBTextbox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BlackATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BlackLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.YellowPassTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.YellowdETextbox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.YellowBTextbox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.YellowATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.YellowLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.MagentaPassTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.MagentadETextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.MagentaBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.MagentaATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.MagentaLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CyanPassTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CyandETextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CyanBTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CyanATextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CyanLTextBox = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.WhiteTitle = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.GraySCTitle = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.GrayHRTitle = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.GrayHCTitle = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BlueTitle = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.GreenTitle = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.RedTitle = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.BlackTitle = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.YellowTitle = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.MagentaTitle = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this.CyanTitle = new AlraLio.UI.Scalable.Control.ScalableEditBox();
            this._btnPrint = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
            this.btnPrintLabel = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
            this.g7TargetedCompliantLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.g7GreyscaleCompliantLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.JobName = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.RunDate = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.Tolerance = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.ColorAim = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.SCCA = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.DynamicG7 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.dAdBChart = new AlraLio.UI.Scalable.Control.ScalableGraph();
            this.TVIChart = new AlraLio.UI.Scalable.Control.ScalableGraph();
            this.CMYwdCHChart = new AlraLio.UI.Scalable.Control.ScalableGraph();
            this.CMYKdLChart = new AlraLio.UI.Scalable.Control.ScalableGraph();
            this.scalableTabControl1 = new AlraLio.UI.TigerStudio.TabbedControl.ScalableTabControl();
            this.g7TargetedCompliancyMark = new System.Windows.Forms.PictureBox();
            this.g7GreyscaleCompliancyMark = new System.Windows.Forms.PictureBox();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.scalableTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g7TargetedCompliancyMark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g7GreyscaleCompliancyMark)).BeginInit();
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
            this._btnSubmit.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this._btnSubmit.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnSubmit.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            this._btnSubmit.Click += new System.EventHandler(this._btnSubmit_Click);
            // 
            // _btnClose
            // 
            resources.ApplyResources(this._btnClose, "_btnClose");
            this._btnClose.BackColor = System.Drawing.Color.White;
            this._btnClose.Cursor = System.Windows.Forms.Cursors.Default;
            this._btnClose.ForeColor = System.Drawing.Color.White;
            this._btnClose.Icon = null;
            this._btnClose.IconLocation = new System.Drawing.Point(0, 0);
            this._btnClose.IconSize = new System.Drawing.Size(0, 0);
            this._btnClose.InActive = false;
            this._btnClose.Name = "_btnClose";
            this._btnClose.Selected = false;
            this._btnClose.TextVerticalCentered = true;
            this._btnClose.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnClose.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this._btnClose.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnClose.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            this._btnClose.Click += new System.EventHandler(this._btnClose_Click);
            // 
            // SpiderChart
            // 
            resources.ApplyResources(this.SpiderChart, "SpiderChart");
            this.SpiderChart.BackColor = System.Drawing.Color.Transparent;
            this.SpiderChart.BackGroundImageSelected = null;
            this.SpiderChart.BackGroundImageUnSelected = null;
            this.SpiderChart.Name = "SpiderChart";
            this.SpiderChart.Selected = false;
            this.SpiderChart.TabStop = false;
            // 
            // GrayBalancePlot
            // 
            resources.ApplyResources(this.GrayBalancePlot, "GrayBalancePlot");
            this.GrayBalancePlot.BackColor = System.Drawing.Color.Transparent;
            this.GrayBalancePlot.BackGroundImageSelected = null;
            this.GrayBalancePlot.BackGroundImageUnSelected = null;
            this.GrayBalancePlot.Name = "GrayBalancePlot";
            this.GrayBalancePlot.Selected = false;
            this.GrayBalancePlot.TabStop = false;
            this.GrayBalancePlot.Click += new System.EventHandler(this.GrayBalancePlot_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.Color.Transparent;
            this.tabControl1.BackGroundImageSelected = null;
            this.tabControl1.BackGroundImageUnSelected = null;
            this.tabControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.PanelBackColor = System.Drawing.Color.Transparent;
            this.tabControl1.Selected = false;
            // 
            // tabPage2
            // 
            this.tabPage2.ActiveTabColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.tabPage2.BackGroundImageSelected = null;
            this.tabPage2.BackGroundImageUnSelected = null;
            this.tabPage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage2.Controls.Add(this.SummaryTitle);
            this.tabPage2.Controls.Add(this.SCdChLabel);
            this.tabPage2.Controls.Add(this.SCdLLabel);
            this.tabPage2.Controls.Add(this.HRdChLabel);
            this.tabPage2.Controls.Add(this.HRdLLabel);
            this.tabPage2.Controls.Add(this.HCdChLabel);
            this.tabPage2.Controls.Add(this.HCdLLabel);
            this.tabPage2.Controls.Add(this.SCSummaryTitle);
            this.tabPage2.Controls.Add(this.HRSummaryTitle);
            this.tabPage2.Controls.Add(this.HCSummaryTitle);
            this.tabPage2.Controls.Add(this.G7wdChTitle1);
            this.tabPage2.Controls.Add(this.G7wdLTitle1);
            this.tabPage2.Controls.Add(this.G7wdChTitle2);
            this.tabPage2.Controls.Add(this.G7wdLTitle2);
            this.tabPage2.Controls.Add(this.G7wdChTitle3);
            this.tabPage2.Controls.Add(this.G7wdLTitle3);
            this.tabPage2.Controls.Add(this.textBox57);
            this.tabPage2.Controls.Add(this.KdLMaxPass2);
            this.tabPage2.Controls.Add(this.KdLMax2);
            this.tabPage2.Controls.Add(this.KdLAvgPass2);
            this.tabPage2.Controls.Add(this.KdLAvg2);
            this.tabPage2.Controls.Add(this.CMYdChMaxPass2);
            this.tabPage2.Controls.Add(this.CMYdChMax2);
            this.tabPage2.Controls.Add(this.CMYdChAvgPass2);
            this.tabPage2.Controls.Add(this.CMYdChAvg2);
            this.tabPage2.Controls.Add(this.CMYdLMaxPass2);
            this.tabPage2.Controls.Add(this.CMYdLMax2);
            this.tabPage2.Controls.Add(this.CMYdLAvgPass2);
            this.tabPage2.Controls.Add(this.CMYdLAvg2);
            this.tabPage2.Controls.Add(this.textBox71);
            this.tabPage2.Controls.Add(this.MaximumTitle1);
            this.tabPage2.Controls.Add(this.textBox73);
            this.tabPage2.Controls.Add(this.AverageTitle1);
            this.tabPage2.Controls.Add(this.KwdLTitle1);
            this.tabPage2.Controls.Add(this.CMYwdChTitle2);
            this.tabPage2.Controls.Add(this.CMYwdLTitle2);
            this.tabPage2.Controls.Add(this.SCMedianOfZonesPlot);
            this.tabPage2.Controls.Add(this.HRMedianOfZonesPlot);
            this.tabPage2.Controls.Add(this.HCMedianOfZonesPlot);
            this.tabPage2.Controls.Add(this.SCdChToleranceLabel);
            this.tabPage2.Controls.Add(this.SCdLToleranceLabel);
            this.tabPage2.Controls.Add(this.HRdChToleranceLabel);
            this.tabPage2.Controls.Add(this.HRdLToleranceLabel);
            this.tabPage2.Controls.Add(this.HCdChToleranceLabel);
            this.tabPage2.Controls.Add(this.HCdLToleranceLabel);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.tabPage2.InactiveTabColor = System.Drawing.Color.White;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.NumberTabPages = 0;
            this.tabPage2.Selected = false;
            this.tabPage2.SelectedTabIndex = 0;
            // 
            // SummaryTitle
            // 
            resources.ApplyResources(this.SummaryTitle, "SummaryTitle");
            this.SummaryTitle.BackColor = System.Drawing.Color.Transparent;
            this.SummaryTitle.BorderColor = System.Drawing.Color.Red;
            this.SummaryTitle.CausesValidation = false;
            this.SummaryTitle.Name = "SummaryTitle";
            this.SummaryTitle.PaintBorder = false;
            this.SummaryTitle.AlraLioFontSize = AlraLio.UI.EFontSize.XLarge;
            this.SummaryTitle.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // SCdChLabel
            // 
            resources.ApplyResources(this.SCdChLabel, "SCdChLabel");
            this.SCdChLabel.BackColor = System.Drawing.Color.Transparent;
            this.SCdChLabel.BorderColor = System.Drawing.Color.Red;
            this.SCdChLabel.CausesValidation = false;
            this.SCdChLabel.Name = "SCdChLabel";
            this.SCdChLabel.PaintBorder = false;
            this.SCdChLabel.AlraLioFontSize = AlraLio.UI.EFontSize.XLarge;
            this.SCdChLabel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.SCdChLabel.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // SCdLLabel
            // 
            resources.ApplyResources(this.SCdLLabel, "SCdLLabel");
            this.SCdLLabel.BackColor = System.Drawing.Color.Transparent;
            this.SCdLLabel.BorderColor = System.Drawing.Color.Red;
            this.SCdLLabel.CausesValidation = false;
            this.SCdLLabel.Name = "SCdLLabel";
            this.SCdLLabel.PaintBorder = false;
            this.SCdLLabel.AlraLioFontSize = AlraLio.UI.EFontSize.XLarge;
            this.SCdLLabel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.SCdLLabel.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // HRdChLabel
            // 
            resources.ApplyResources(this.HRdChLabel, "HRdChLabel");
            this.HRdChLabel.BackColor = System.Drawing.Color.Transparent;
            this.HRdChLabel.BorderColor = System.Drawing.Color.Red;
            this.HRdChLabel.CausesValidation = false;
            this.HRdChLabel.Name = "HRdChLabel";
            this.HRdChLabel.PaintBorder = false;
            this.HRdChLabel.AlraLioFontSize = AlraLio.UI.EFontSize.XLarge;
            this.HRdChLabel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.HRdChLabel.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // HRdLLabel
            // 
            resources.ApplyResources(this.HRdLLabel, "HRdLLabel");
            this.HRdLLabel.BackColor = System.Drawing.Color.Transparent;
            this.HRdLLabel.BorderColor = System.Drawing.Color.Red;
            this.HRdLLabel.CausesValidation = false;
            this.HRdLLabel.Name = "HRdLLabel";
            this.HRdLLabel.PaintBorder = false;
            this.HRdLLabel.AlraLioFontSize = AlraLio.UI.EFontSize.XLarge;
            this.HRdLLabel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.HRdLLabel.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // HCdChLabel
            // 
            resources.ApplyResources(this.HCdChLabel, "HCdChLabel");
            this.HCdChLabel.BackColor = System.Drawing.Color.Transparent;
            this.HCdChLabel.BorderColor = System.Drawing.Color.Red;
            this.HCdChLabel.CausesValidation = false;
            this.HCdChLabel.Name = "HCdChLabel";
            this.HCdChLabel.PaintBorder = false;
            this.HCdChLabel.AlraLioFontSize = AlraLio.UI.EFontSize.XLarge;
            this.HCdChLabel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.HCdChLabel.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // HCdLLabel
            // 
            resources.ApplyResources(this.HCdLLabel, "HCdLLabel");
            this.HCdLLabel.BackColor = System.Drawing.Color.Transparent;
            this.HCdLLabel.BorderColor = System.Drawing.Color.Red;
            this.HCdLLabel.CausesValidation = false;
            this.HCdLLabel.Name = "HCdLLabel";
            this.HCdLLabel.PaintBorder = false;
            this.HCdLLabel.AlraLioFontSize = AlraLio.UI.EFontSize.XLarge;
            this.HCdLLabel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.HCdLLabel.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // SCSummaryTitle
            // 
            resources.ApplyResources(this.SCSummaryTitle, "SCSummaryTitle");
            this.SCSummaryTitle.BackColor = System.Drawing.Color.Transparent;
            this.SCSummaryTitle.BorderColor = System.Drawing.Color.Red;
            this.SCSummaryTitle.CausesValidation = false;
            this.SCSummaryTitle.Name = "SCSummaryTitle";
            this.SCSummaryTitle.PaintBorder = false;
            this.SCSummaryTitle.AlraLioFontSize = AlraLio.UI.EFontSize.XLarge;
            this.SCSummaryTitle.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.SCSummaryTitle.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // HRSummaryTitle
            // 
            resources.ApplyResources(this.HRSummaryTitle, "HRSummaryTitle");
            this.HRSummaryTitle.BackColor = System.Drawing.Color.Transparent;
            this.HRSummaryTitle.BorderColor = System.Drawing.Color.Red;
            this.HRSummaryTitle.CausesValidation = false;
            this.HRSummaryTitle.Name = "HRSummaryTitle";
            this.HRSummaryTitle.PaintBorder = false;
            this.HRSummaryTitle.AlraLioFontSize = AlraLio.UI.EFontSize.XLarge;
            this.HRSummaryTitle.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.HRSummaryTitle.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // HCSummaryTitle
            // 
            resources.ApplyResources(this.HCSummaryTitle, "HCSummaryTitle");
            this.HCSummaryTitle.BackColor = System.Drawing.Color.Transparent;
            this.HCSummaryTitle.BorderColor = System.Drawing.Color.Red;
            this.HCSummaryTitle.CausesValidation = false;
            this.HCSummaryTitle.Name = "HCSummaryTitle";
            this.HCSummaryTitle.PaintBorder = false;
            this.HCSummaryTitle.AlraLioFontSize = AlraLio.UI.EFontSize.XLarge;
            this.HCSummaryTitle.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.HCSummaryTitle.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // G7wdChTitle1
            // 
            resources.ApplyResources(this.G7wdChTitle1, "G7wdChTitle1");
            this.G7wdChTitle1.BackColor = System.Drawing.Color.Transparent;
            this.G7wdChTitle1.BorderColor = System.Drawing.Color.Red;
            this.G7wdChTitle1.CausesValidation = false;
            this.G7wdChTitle1.Name = "G7wdChTitle1";
            this.G7wdChTitle1.PaintBorder = false;
            this.G7wdChTitle1.AlraLioFontSize = AlraLio.UI.EFontSize.XLarge;
            this.G7wdChTitle1.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // G7wdLTitle1
            // 
            resources.ApplyResources(this.G7wdLTitle1, "G7wdLTitle1");
            this.G7wdLTitle1.BackColor = System.Drawing.Color.Transparent;
            this.G7wdLTitle1.BorderColor = System.Drawing.Color.Red;
            this.G7wdLTitle1.CausesValidation = false;
            this.G7wdLTitle1.Name = "G7wdLTitle1";
            this.G7wdLTitle1.PaintBorder = false;
            this.G7wdLTitle1.AlraLioFontSize = AlraLio.UI.EFontSize.XLarge;
            this.G7wdLTitle1.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // G7wdChTitle2
            // 
            resources.ApplyResources(this.G7wdChTitle2, "G7wdChTitle2");
            this.G7wdChTitle2.BackColor = System.Drawing.Color.Transparent;
            this.G7wdChTitle2.BorderColor = System.Drawing.Color.Red;
            this.G7wdChTitle2.CausesValidation = false;
            this.G7wdChTitle2.Name = "G7wdChTitle2";
            this.G7wdChTitle2.PaintBorder = false;
            this.G7wdChTitle2.AlraLioFontSize = AlraLio.UI.EFontSize.XLarge;
            this.G7wdChTitle2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // G7wdLTitle2
            // 
            resources.ApplyResources(this.G7wdLTitle2, "G7wdLTitle2");
            this.G7wdLTitle2.BackColor = System.Drawing.Color.Transparent;
            this.G7wdLTitle2.BorderColor = System.Drawing.Color.Red;
            this.G7wdLTitle2.CausesValidation = false;
            this.G7wdLTitle2.Name = "G7wdLTitle2";
            this.G7wdLTitle2.PaintBorder = false;
            this.G7wdLTitle2.AlraLioFontSize = AlraLio.UI.EFontSize.XLarge;
            this.G7wdLTitle2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // G7wdChTitle3
            // 
            resources.ApplyResources(this.G7wdChTitle3, "G7wdChTitle3");
            this.G7wdChTitle3.BackColor = System.Drawing.Color.Transparent;
            this.G7wdChTitle3.BorderColor = System.Drawing.Color.Red;
            this.G7wdChTitle3.CausesValidation = false;
            this.G7wdChTitle3.Name = "G7wdChTitle3";
            this.G7wdChTitle3.PaintBorder = false;
            this.G7wdChTitle3.AlraLioFontSize = AlraLio.UI.EFontSize.XLarge;
            this.G7wdChTitle3.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // G7wdLTitle3
            // 
            resources.ApplyResources(this.G7wdLTitle3, "G7wdLTitle3");
            this.G7wdLTitle3.BackColor = System.Drawing.Color.Transparent;
            this.G7wdLTitle3.BorderColor = System.Drawing.Color.Red;
            this.G7wdLTitle3.CausesValidation = false;
            this.G7wdLTitle3.Name = "G7wdLTitle3";
            this.G7wdLTitle3.PaintBorder = false;
            this.G7wdLTitle3.AlraLioFontSize = AlraLio.UI.EFontSize.XLarge;
            this.G7wdLTitle3.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // textBox57
            // 
            this.textBox57.BackColor = System.Drawing.Color.White;
            this.textBox57.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox57, "textBox57");
            this.textBox57.Name = "textBox57";
            this.textBox57.ReadOnly = true;
            this.textBox57.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.textBox57.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.textBox57.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // KdLMaxPass2
            // 
            this.KdLMaxPass2.BackColor = System.Drawing.Color.White;
            this.KdLMaxPass2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.KdLMaxPass2, "KdLMaxPass2");
            this.KdLMaxPass2.ForeColor = System.Drawing.Color.Black;
            this.KdLMaxPass2.Name = "KdLMaxPass2";
            this.KdLMaxPass2.ReadOnly = true;
            this.KdLMaxPass2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.KdLMaxPass2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.KdLMaxPass2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // KdLMax2
            // 
            this.KdLMax2.BackColor = System.Drawing.Color.White;
            this.KdLMax2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.KdLMax2, "KdLMax2");
            this.KdLMax2.ForeColor = System.Drawing.Color.Black;
            this.KdLMax2.Name = "KdLMax2";
            this.KdLMax2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.KdLMax2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.KdLMax2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // KdLAvgPass2
            // 
            this.KdLAvgPass2.BackColor = System.Drawing.Color.White;
            this.KdLAvgPass2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.KdLAvgPass2, "KdLAvgPass2");
            this.KdLAvgPass2.ForeColor = System.Drawing.Color.Black;
            this.KdLAvgPass2.Name = "KdLAvgPass2";
            this.KdLAvgPass2.ReadOnly = true;
            this.KdLAvgPass2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.KdLAvgPass2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.KdLAvgPass2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // KdLAvg2
            // 
            this.KdLAvg2.BackColor = System.Drawing.Color.White;
            this.KdLAvg2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.KdLAvg2, "KdLAvg2");
            this.KdLAvg2.ForeColor = System.Drawing.Color.Black;
            this.KdLAvg2.Name = "KdLAvg2";
            this.KdLAvg2.ReadOnly = true;
            this.KdLAvg2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.KdLAvg2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.KdLAvg2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // CMYdChMaxPass2
            // 
            this.CMYdChMaxPass2.BackColor = System.Drawing.Color.White;
            this.CMYdChMaxPass2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.CMYdChMaxPass2, "CMYdChMaxPass2");
            this.CMYdChMaxPass2.Name = "CMYdChMaxPass2";
            this.CMYdChMaxPass2.ReadOnly = true;
            this.CMYdChMaxPass2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.CMYdChMaxPass2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.CMYdChMaxPass2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // CMYdChMax2
            // 
            this.CMYdChMax2.BackColor = System.Drawing.Color.White;
            this.CMYdChMax2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.CMYdChMax2, "CMYdChMax2");
            this.CMYdChMax2.Name = "CMYdChMax2";
            this.CMYdChMax2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.CMYdChMax2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.CMYdChMax2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // CMYdChAvgPass2
            // 
            this.CMYdChAvgPass2.BackColor = System.Drawing.Color.White;
            this.CMYdChAvgPass2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.CMYdChAvgPass2, "CMYdChAvgPass2");
            this.CMYdChAvgPass2.Name = "CMYdChAvgPass2";
            this.CMYdChAvgPass2.ReadOnly = true;
            this.CMYdChAvgPass2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.CMYdChAvgPass2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.CMYdChAvgPass2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // CMYdChAvg2
            // 
            this.CMYdChAvg2.BackColor = System.Drawing.Color.White;
            this.CMYdChAvg2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.CMYdChAvg2, "CMYdChAvg2");
            this.CMYdChAvg2.Name = "CMYdChAvg2";
            this.CMYdChAvg2.ReadOnly = true;
            this.CMYdChAvg2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.CMYdChAvg2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.CMYdChAvg2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // CMYdLMaxPass2
            // 
            this.CMYdLMaxPass2.BackColor = System.Drawing.Color.White;
            this.CMYdLMaxPass2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.CMYdLMaxPass2, "CMYdLMaxPass2");
            this.CMYdLMaxPass2.Name = "CMYdLMaxPass2";
            this.CMYdLMaxPass2.ReadOnly = true;
            this.CMYdLMaxPass2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.CMYdLMaxPass2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.CMYdLMaxPass2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // CMYdLMax2
            // 
            this.CMYdLMax2.BackColor = System.Drawing.Color.White;
            this.CMYdLMax2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.CMYdLMax2, "CMYdLMax2");
            this.CMYdLMax2.Name = "CMYdLMax2";
            this.CMYdLMax2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.CMYdLMax2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.CMYdLMax2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // CMYdLAvgPass2
            // 
            this.CMYdLAvgPass2.BackColor = System.Drawing.Color.White;
            this.CMYdLAvgPass2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.CMYdLAvgPass2, "CMYdLAvgPass2");
            this.CMYdLAvgPass2.Name = "CMYdLAvgPass2";
            this.CMYdLAvgPass2.ReadOnly = true;
            this.CMYdLAvgPass2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.CMYdLAvgPass2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.CMYdLAvgPass2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // CMYdLAvg2
            // 
            this.CMYdLAvg2.BackColor = System.Drawing.Color.White;
            this.CMYdLAvg2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.CMYdLAvg2, "CMYdLAvg2");
            this.CMYdLAvg2.Name = "CMYdLAvg2";
            this.CMYdLAvg2.ReadOnly = true;
            this.CMYdLAvg2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.CMYdLAvg2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.CMYdLAvg2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // textBox71
            // 
            this.textBox71.BackColor = System.Drawing.Color.White;
            this.textBox71.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox71, "textBox71");
            this.textBox71.Name = "textBox71";
            this.textBox71.ReadOnly = true;
            this.textBox71.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.textBox71.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // MaximumTitle1
            // 
            this.MaximumTitle1.BackColor = System.Drawing.Color.White;
            this.MaximumTitle1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.MaximumTitle1, "MaximumTitle1");
            this.MaximumTitle1.Name = "MaximumTitle1";
            this.MaximumTitle1.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.MaximumTitle1.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // textBox73
            // 
            this.textBox73.BackColor = System.Drawing.Color.White;
            this.textBox73.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox73, "textBox73");
            this.textBox73.Name = "textBox73";
            this.textBox73.ReadOnly = true;
            this.textBox73.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.textBox73.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // AverageTitle1
            // 
            this.AverageTitle1.BackColor = System.Drawing.Color.White;
            this.AverageTitle1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.AverageTitle1, "AverageTitle1");
            this.AverageTitle1.Name = "AverageTitle1";
            this.AverageTitle1.ReadOnly = true;
            this.AverageTitle1.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.AverageTitle1.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // KwdLTitle1
            // 
            this.KwdLTitle1.BackColor = System.Drawing.Color.White;
            this.KwdLTitle1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.KwdLTitle1, "KwdLTitle1");
            this.KwdLTitle1.ForeColor = System.Drawing.Color.Black;
            this.KwdLTitle1.Name = "KwdLTitle1";
            this.KwdLTitle1.ReadOnly = true;
            this.KwdLTitle1.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.KwdLTitle1.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // CMYwdChTitle2
            // 
            this.CMYwdChTitle2.BackColor = System.Drawing.Color.White;
            this.CMYwdChTitle2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.CMYwdChTitle2, "CMYwdChTitle2");
            this.CMYwdChTitle2.Name = "CMYwdChTitle2";
            this.CMYwdChTitle2.ReadOnly = true;
            this.CMYwdChTitle2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.CMYwdChTitle2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // CMYwdLTitle2
            // 
            this.CMYwdLTitle2.BackColor = System.Drawing.Color.White;
            this.CMYwdLTitle2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.CMYwdLTitle2, "CMYwdLTitle2");
            this.CMYwdLTitle2.Name = "CMYwdLTitle2";
            this.CMYwdLTitle2.ReadOnly = true;
            this.CMYwdLTitle2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.CMYwdLTitle2.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // SCMedianOfZonesPlot
            // 
            resources.ApplyResources(this.SCMedianOfZonesPlot, "SCMedianOfZonesPlot");
            this.SCMedianOfZonesPlot.BackColor = System.Drawing.Color.Transparent;
            this.SCMedianOfZonesPlot.BackGroundImageSelected = null;
            this.SCMedianOfZonesPlot.BackGroundImageUnSelected = null;
            this.SCMedianOfZonesPlot.Name = "SCMedianOfZonesPlot";
            this.SCMedianOfZonesPlot.Selected = false;
            this.SCMedianOfZonesPlot.TabStop = false;
            // 
            // HRMedianOfZonesPlot
            // 
            resources.ApplyResources(this.HRMedianOfZonesPlot, "HRMedianOfZonesPlot");
            this.HRMedianOfZonesPlot.BackColor = System.Drawing.Color.Transparent;
            this.HRMedianOfZonesPlot.BackGroundImageSelected = null;
            this.HRMedianOfZonesPlot.BackGroundImageUnSelected = null;
            this.HRMedianOfZonesPlot.Name = "HRMedianOfZonesPlot";
            this.HRMedianOfZonesPlot.Selected = false;
            this.HRMedianOfZonesPlot.TabStop = false;
            // 
            // HCMedianOfZonesPlot
            // 
            resources.ApplyResources(this.HCMedianOfZonesPlot, "HCMedianOfZonesPlot");
            this.HCMedianOfZonesPlot.BackColor = System.Drawing.Color.Transparent;
            this.HCMedianOfZonesPlot.BackGroundImageSelected = null;
            this.HCMedianOfZonesPlot.BackGroundImageUnSelected = null;
            this.HCMedianOfZonesPlot.Name = "HCMedianOfZonesPlot";
            this.HCMedianOfZonesPlot.Selected = false;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
