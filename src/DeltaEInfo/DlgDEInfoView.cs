/*
 * Shows colour-difference data for one measured zone: a header row, rows of target, actual and
 * difference for L*, a*, b*, C* and h°, a ΔE row, three sliders for L*, a* and b*, a Lab graph,
 * and job and sheet labels. A caller fills it through the IDEInfo setters. Each component setter
 * rounds its values, writes text into its row, and saves the target and difference into
 * m_labchTarget and m_labchDiff. Set_b then sends the saved L, a and b values to the graph, so
 * Set_L and Set_a must run before Set_b in each update. The zone, print and graph buttons either
 * call the registered listeners or zoom the graph.
 */
using ATSIICore.Help;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ATSIICore;
using AlraLio.UI.Scalable.Control;
using AlraLio.Help.UI;
using System.Drawing;
using AlraLio.Utility.Calculators;
using ATSIICore.TargetTolerance;
using AlraLio.UI;
using System.ComponentModel;

namespace ATSII.DeltaEInfo
{
    /// <summary>
    /// Summary description for DlgDEInfoView.
    /// </summary>
    public class DlgDEInfoView : AlraLio.UI.TigerStudio.FrmTemplate
        , IDEInfo

    {
        /// <summary>
        /// The three sliders get their ranges from InitializeComponent: L* runs from 0 to 100, and
        /// a* and b* run from -128 to 128. The Set_ methods only move the actual and expected marks
        /// inside those ranges.
        /// </summary>
        private AlraLio.UI.PnlActualDifferencePlot m_pnlSlider_L;
        private AlraLio.UI.PnlActualDifferencePlot m_pnlSlider_a;
        private AlraLio.UI.PnlActualDifferencePlot m_pnlSlider_b;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblsliderL;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblsliderLLeft;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblsliderLRight;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblsliderALeft;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblsliderARight;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblsliderBLeft;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblsliderBRight;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblSliderA;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblSliderB;
        private AlraLio.UI.Scalable.Control.BtnScrollRight m_btnNextZone;
        private AlraLio.UI.Scalable.Control.BtnScrollLeft m_btnPrevZone;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblZoneNumber;
        private PnlInfoRow m_pnlRow_lbl;
        private PnlInfoRow m_pnlRow_L;
        private PnlInfoRow m_pnlRow_a;
        private PnlInfoRow m_pnlRow_b;
        private PnlInfoRow m_pnlRow_C;
        private PnlInfoRow m_pnlRow_h;
        private AlraLio.UI.Scalable.Control.PnlLabGraph m_pnlLabGraph;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblLibraryNameValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblInkNameValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblJobNameValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblSheetNumberValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblLibraryName;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblInkName;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblJobName;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblSheetNumber;
        private PnlInfoRow m_pnlRow_dE;
        private PnlInfoRow pnlInfoRow1;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblProjectName;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblSheetSideValue;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblSheetSide;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblProjectValue;
        private AlraLio.UI.XRGALogo _xrgaLogo;
        private AlraLio.UI.TigerStudio.Buttons.BtnBlank m_btnGraphMinus;
        private AlraLio.UI.TigerStudio.Buttons.BtnBlank m_btnGraphPlus;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction m_btnPrint;
        /// <summary>
        /// Holds the zone label text loaded from resources, captured once in LocalizeLabels.
        /// SetZoneNumber uses it as a fixed prefix, so repeated calls never stack numbers onto each
        /// other.
        /// </summary>
        private string _strInitialm_lblZoneNumberText;

        /// <summary>
        /// m_labchTarget and m_labchDiff collect the rounded targets and differences one component
        /// at a time across the Set_ calls. Set_b reads their L, a and b members, so values left
        /// over from an earlier zone are used if Set_L or Set_a was skipped.
        /// </summary>
        private LABCH m_labchTarget;
        private LABCH m_labchDiff;

        /// <summary>
        /// Each event is raised only from its button's Click handler. Listeners are added and
        /// removed through the Add/Remove methods in the Process region.
        /// </summary>
        private event OnNext eOnNextClicked;
        private event OnPrevious eOnPreviousClicked;
        private event OnPrint eOnPrintClicked;

        /// <summary>
        /// The order of steps matters. InitializeComponent must create the controls and apply
        /// resources first. The layout method then overwrites positions and sizes, and
        /// LocalizeLabels captures the zone label text before any SetZoneNumber call can change it.
        /// </summary>
        public DlgDEInfoView(ATSIICore.EDeltaECalculation deltaECalculation)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Replaces the resource-supplied bounds with fixed pixel values. It runs before
            // AdjustFormToUsersResolution, so that call starts from these coordinates.
            FixUIForBadLocalizedResources();
            LocalizeLabels();
            // Top-left alignment keeps the value text lined up with the caption labels beside it.
            // Those labels share the same 48-pixel row height in the layout method.
            m_lblProjectValue.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            m_lblSheetNumberValue.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            m_lblJobNameValue.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            m_lblInkNameValue.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            m_lblLibraryNameValue.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            m_lblSheetSideValue.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.CenterPanelVisible = true;
            this.HelpVisible = true;
            this.InfoVisible = false;
            this.CloseVisible = true;
            AdjustFormToUsersResolution();

            // The help dialog opens through the form's HelpAction, which is bound to one fixed
            // help page for this dialog.
            AlraLio.Help.UI.HelpEvent evt = ATSIICore.Help.HelpHelper.CreateHelpEvent(this.GetType(), this, @"PT_Overview_DDA_DeltaE.htm");
            HelpAction += new System.Action(evt.DisplayHelpDialog);
            this.TitleText = @"ΔE";
            // Sets the ΔE row caption from the calculation type passed in. Later SetDEInfo calls
            // update only the graph, so the caption keeps this constructor value.
            SetDeltaELabelBasedOnTypeOfDeltaE(deltaECalculation);
            XRGALogoVisible = false;
        }

        /// <summary>
        /// This is temporary code to resize and move controls in case of crappy translation support.
        /// </summary>
        private void FixUIForBadLocalizedResources()
        {
            // Every control gets an absolute location and size. The info rows sit 56 pixels apart:
            // the header row is at y=494, then L* at 550, a* at 606, b* at 662, C* at 718, h° at
            // 774 and ΔE at 830.
            this.Size = new System.Drawing.Size(872, 968);

            this.m_btnPrint.Location = new System.Drawing.Point(674, 912);
            this.m_btnPrint.Size = new System.Drawing.Size(186, 44);

            this.m_btnGraphPlus.Location = new System.Drawing.Point(395, 422);
            this.m_btnGraphPlus.Size = new System.Drawing.Size(44, 44);

            this.m_btnGraphMinus.Location = new System.Drawing.Point(445, 422);
            this.m_btnGraphMinus.Size = new System.Drawing.Size(44, 44);

            this._xrgaLogo.Location = new System.Drawing.Point(138, 504);
            this._xrgaLogo.Size = new System.Drawing.Size(39, 40);

            this.m_lblProjectValue.Location = new System.Drawing.Point(160, 567);
            this.m_lblProjectValue.Size = new System.Drawing.Size(190, 48);

            this.m_lblProjectName.Location = new System.Drawing.Point(17, 567);
            this.m_lblProjectName.Size = new System.Drawing.Size(140, 48);

            this.m_lblSheetSideValue.Location = new System.Drawing.Point(160, 807);
            this.m_lblSheetSideValue.Size = new System.Drawing.Size(190, 48);

            this.m_lblSheetSide.Location = new System.Drawing.Point(17, 807);
            this.m_lblSheetSide.Size = new System.Drawing.Size(140, 48);

            this.m_pnlRow_dE.Location = new System.Drawing.Point(358, 830);
            this.m_pnlRow_dE.Size = new System.Drawing.Size(480, 50);

            this.m_lblLibraryNameValue.Location = new System.Drawing.Point(160, 759);
            this.m_lblLibraryNameValue.Size = new System.Drawing.Size(190, 48);

            this.m_lblInkNameValue.Location = new System.Drawing.Point(160, 711);
            this.m_lblInkNameValue.Size = new System.Drawing.Size(190, 48);

            this.m_lblJobNameValue.Location = new System.Drawing.Point(160, 663);
            this.m_lblJobNameValue.Size = new System.Drawing.Size(190, 48);

            this.m_lblSheetNumberValue.Location = new System.Drawing.Point(160, 615);
            this.m_lblSheetNumberValue.Size = new System.Drawing.Size(190, 48);

            this.m_lblLibraryName.Location = new System.Drawing.Point(17, 759);
            this.m_lblLibraryName.Size = new System.Drawing.Size(140, 48);

            this.m_lblInkName.Location = new System.Drawing.Point(17, 711);
            this.m_lblInkName.Size = new System.Drawing.Size(140, 48);

            this.m_lblJobName.Location = new System.Drawing.Point(17, 663);
            this.m_lblJobName.Size = new System.Drawing.Size(140, 48);

            this.m_lblSheetNumber.Location = new System.Drawing.Point(17, 615);
            this.m_lblSheetNumber.Size = new System.Drawing.Size(140, 48);

            this.m_pnlLabGraph.Location = new System.Drawing.Point(25, 81);
            this.m_pnlLabGraph.Size = new System.Drawing.Size(472, 392);

            this.m_pnlRow_lbl.Location = new System.Drawing.Point(358, 494);
            this.m_pnlRow_lbl.Size = new System.Drawing.Size(480, 50);

            this.m_lblZoneNumber.Location = new System.Drawing.Point(347, 909);
            this.m_lblZoneNumber.Size = new System.Drawing.Size(178, 50);

            this.m_btnPrevZone.Location = new System.Drawing.Point(297, 912);
            this.m_btnPrevZone.Size = new System.Drawing.Size(44, 44);

            this.m_btnNextZone.Location = new System.Drawing.Point(531, 912);
            this.m_btnNextZone.Size = new System.Drawing.Size(44, 44);

            this.m_lblsliderL.Location = new System.Drawing.Point(504, 128);
            this.m_lblsliderL.Size = new System.Drawing.Size(40, 32);

            this.m_pnlSlider_L.Location = new System.Drawing.Point(544, 96);
            this.m_pnlSlider_L.Size = new System.Drawing.Size(312, 80);

            this.m_pnlSlider_a.Location = new System.Drawing.Point(552, 224);
            this.m_pnlSlider_a.Size = new System.Drawing.Size(304, 80);

            this.m_pnlSlider_b.Location = new System.Drawing.Point(552, 352);
            this.m_pnlSlider_b.Size = new System.Drawing.Size(304, 80);

            this.m_lblsliderLLeft.Location = new System.Drawing.Point(496, 168);
            this.m_lblsliderLLeft.Size = new System.Drawing.Size(50, 32);

            this.m_lblsliderLRight.Location = new System.Drawing.Point(792, 176);
            this.m_lblsliderLRight.Size = new System.Drawing.Size(64, 32);

            this.m_lblsliderALeft.Location = new System.Drawing.Point(496, 296);
            this.m_lblsliderALeft.Size = new System.Drawing.Size(50, 32);

            this.m_lblsliderARight.Location = new System.Drawing.Point(800, 304);
            this.m_lblsliderARight.Size = new System.Drawing.Size(56, 32);

            this.m_lblsliderBLeft.Location = new System.Drawing.Point(496, 424);
            this.m_lblsliderBLeft.Size = new System.Drawing.Size(50, 32);

            this.m_lblsliderBRight.Location = new System.Drawing.Point(800, 432);
            this.m_lblsliderBRight.Size = new System.Drawing.Size(56, 32);

            this.m_lblSliderA.Location = new System.Drawing.Point(504, 256);
            this.m_lblSliderA.Size = new System.Drawing.Size(40, 32);

            this.m_lblSliderB.Location = new System.Drawing.Point(504, 384);
            this.m_lblSliderB.Size = new System.Drawing.Size(40, 32);

            this.m_pnlRow_L.Location = new System.Drawing.Point(358, 550);
            this.m_pnlRow_L.Size = new System.Drawing.Size(480, 50);

            this.m_pnlRow_a.Location = new System.Drawing.Point(358, 606);
            this.m_pnlRow_a.Size = new System.Drawing.Size(480, 50);

            this.m_pnlRow_b.Location = new System.Drawing.Point(358, 662);
            this.m_pnlRow_b.Size = new System.Drawing.Size(480, 50);

            this.m_pnlRow_C.Location = new System.Drawing.Point(358, 718);
            this.m_pnlRow_C.Size = new System.Drawing.Size(480, 50);

            this.m_pnlRow_h.Location = new System.Drawing.Point(358, 774);
            this.m_pnlRow_h.Size = new System.Drawing.Size(480, 50);

            this.pnlInfoRow1.Location = new System.Drawing.Point(358760);
            this.pnlInfoRow1.Size = new System.Drawing.Size(480, 50);

            // The title is positioned through the base form's helper, not through a control field.
            this.SetTitleTextLocation(new System.Drawing.Point(20, 20));
        }

        /// <summary>
        /// Passes the calculation type and the kl and kc factors straight to the Lab graph. This
        /// form keeps none of these values itself.
        /// </summary>
        public void SetDEInfo(ATSIICore.EDeltaECalculation deltaECalculation, double klValueForDeltaECMC, double kcValueForDeltaECMC)
        {
            m_pnlLabGraph.SetDEInfo(deltaECalculation, klValueForDeltaECMC, kcValueForDeltaECMC);
        }

        /// <summary>
        /// This constructor does the same setup as the public one, except that it skips the
        /// fixed-pixel layout and the top-left alignment, and it always labels the ΔE row for
        /// DeltaE00.
        /// </summary>
        protected DlgDEInfoView()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            LocalizeLabels();
            this.CenterPanelVisible = true;
            this.HelpVisible = true;
            this.InfoVisible = false;
            this.CloseVisible = true;
            AdjustFormToUsersResolution();
            
            AlraLio.Help.UI.HelpEvent evt = ATSIICore.Help.HelpHelper.CreateHelpEvent(this.GetType(), this, @"PT_Overview_DDA_DeltaE.htm");
            HelpAction += new System.Action(evt.DisplayHelpDialog);
            this.TitleText = @"ΔE";
            SetDeltaELabelBasedOnTypeOfDeltaE(ATSIICore.EDeltaECalculation.DeltaE00);
            
        }

        #region IDEInfo Members

        /// <summary>
        /// Write-only; it just toggles the logo control. The public constructor hides the logo by
        /// default.
        /// </summary>
        public bool XRGALogoVisible
        {
            set
            {
                this._xrgaLogo.Visible = value;
            }
        }

        /// <summary>
        /// Each value is first rounded to ATSIIConstants.NUM_SIG_DIGITS and then formatted with
        /// "N". "N" applies the current culture's default decimal count and group separators, so
        /// under en-US a value of 1234.5 appears as "1,234.50". The slider gets the rounded value
        /// cast to float.
        /// </summary>
        public void Set_L(InfoDataRow info)
        {
            double actual = MathEx.Round(info.Actual, ATSIIConstants.NUM_SIG_DIGITS);
            double diff = MathEx.Round(info.Difference, ATSIIConstants.NUM_SIG_DIGITS);
            double Target = MathEx.Round(info.Target, ATSIIConstants.NUM_SIG_DIGITS);

            m_pnlRow_L.LabelActual = actual.ToString("N");
            m_pnlRow_L.LabelDifference = diff.ToString("N");
            m_pnlRow_L.LabelTarget = Target.ToString("N");

            m_pnlSlider_L.ActualValue = (float)actual;
            m_pnlSlider_L.ExpectedValue = (float)Target;
            // Only the actual mark takes the tolerance colour. The expected mark keeps whatever
            // colour the slider control already uses.
            m_pnlSlider_L.ActualTickColor = info.ToleranceColor;

            // Only the target and the difference are saved for the graph; the actual value goes
            // only into the row text and the slider.
            m_labchTarget.L = Target;
            m_labchDiff.L = diff;

        }

        public void Set_a(InfoDataRow info)
        {
            double actual = MathEx.Round(info.Actual, ATSIIConstants.NUM_SIG_DIGITS);
            double diff = MathEx.Round(info.Difference, ATSIIConstants.NUM_SIG_DIGITS);
            double Target = MathEx.Round(info.Target, ATSIIConstants.NUM_SIG_DIGITS);

            m_pnlRow_a.LabelActual = actual.ToString("N"); ;
            m_pnlRow_a.LabelDifference = diff.ToString("N");
            m_pnlRow_a.LabelTarget = Target.ToString("N");

            m_pnlSlider_a.ActualValue = (float)actual;
            m_pnlSlider_a.ExpectedValue = (float)Target;
            m_pnlSlider_a.ActualTickColor = info.ToleranceColor;

            m_labchTarget.a = Target;
            m_labchDiff.a = diff;
        }

        /// <summary>
        /// Set_b ends a full Lab update. After saving b, it redraws the graph from the saved target
        /// and difference triples.
        /// </summary>
        public void Set_b(InfoDataRow info)
        {
            double actual = MathEx.Round(info.Actual, ATSIIConstants.NUM_SIG_DIGITS);
            double diff = MathEx.Round(info.Difference, ATSIIConstants.NUM_SIG_DIGITS);
            double Target = MathEx.Round(info.Target, ATSIIConstants.NUM_SIG_DIGITS);

            m_pnlRow_b.LabelActual = actual.ToString("N");
            m_pnlRow_b.LabelDifference = diff.ToString("N");
            m_pnlRow_b.LabelTarget = Target.ToString("N");

            m_pnlSlider_b.ActualValue = (float)actual;
            m_pnlSlider_b.ExpectedValue = (float)Target;
            m_pnlSlider_b.ActualTickColor = info.ToleranceColor;

            m_labchTarget.b = Target;
            m_labchDiff.b = diff;

            this.m_pnlLabGraph.SetStandard(m_labchTarget.L, m_labchTarget.a, m_labchTarget.b);
            // The sample point is drawn at the difference values, not the actual values. Its
            // colour comes from the tolerance colour of the b* row being handled.
            this.m_pnlLabGraph.SetDeltaESample(m_labchDiff.L, m_labchDiff.a, m_labchDiff.b, info.ToleranceColor);

        }

        /// <summary>
        /// C* and h° have no slider. Their values go only into the row text and the shared target
        /// and difference members.
        /// </summary>
        public void Set_C(InfoDataRow info)
        {
            double actual = MathEx.Round(info.Actual, ATSIIConstants.NUM_SIG_DIGITS);
            double diff = MathEx.Round(info.Difference, ATSIIConstants.NUM_SIG_DIGITS);
            double Target = MathEx.Round(info.Target, ATSIIConstants.NUM_SIG_DIGITS);

            m_pnlRow_C.LabelActual = actual.ToString("N");
            m_pnlRow_C.LabelDifference = diff.ToString("N");
            m_pnlRow_C.LabelTarget = Target.ToString("N");

            m_labchTarget.c = Target; ;
            m_labchDiff.c = diff;
        }

        public void Set_h(InfoDataRow info)
        {
            double actual = MathEx.Round(info.Actual, ATSIIConstants.NUM_SIG_DIGITS);
            double diff = MathEx.Round(info.Difference, ATSIIConstants.NUM_SIG_DIGITS);
            double Target = MathEx.Round(info.Target, ATSIIConstants.NUM_SIG_DIGITS);

            m_pnlRow_h.LabelActual = actual.ToString("N");
            m_pnlRow_h.LabelDifference = diff.ToString("N");
            m_pnlRow_h.LabelTarget = Target.ToString("N");

            m_labchTarget.h = Target;
            m_labchDiff.h = diff;
        }
        /// <summary>
        /// The ΔE row shows only the difference. The actual and target cells are set to empty text,
        /// replacing the "---" placeholders. The difference cell's border takes the tolerance
        /// colour so the size of the deviation can be seen at a glance.
        /// </summary>
        public void Set_DE(InfoDataRow info)
        {
            double diff = MathEx.Round(info.Difference    , ATSIIConstants.NUM_SIG_DIGITS);

            m_pnlRow_dE.LabelActual = "";
            m_pnlRow_dE.LabelDifference = diff.ToString("N");
            m_pnlRow_dE.LabelTarget = "";

            m_pnlRow_dE.SetDifferenceBorderColor(info.ToleranceColor);
        }

        /// <summary>
        /// Forwards both the action and the control tolerance to the graph; nothing else on the
        /// form reacts to tolerance changes.
        /// </summary>
        public void Set_Tolerance(TarTolData tarTolerance)
        {
            this.m_pnlLabGraph.SetDETolarance(tarTolerance.ActionTolerance, tarTolerance.ControlTolerance);
        }

        /// <summary>
        /// Joins the captured prefix and the number with one space. For example, if the prefix is
        /// "Zone" and iZoneNumber is 7, the label reads "Zone 7".
        /// </summary>
        public void SetZoneNumber(int iZoneNumber)
        {
            m_lblZoneNumber.Text = string.Format("{0} {1}", _strInitialm_lblZoneNumberText, iZoneNumber);
        }

        #region Process
        #region Event OnNext
        /// <summary>
        /// Uses ordinary delegate combination: adding the same listener twice makes it run twice
        /// per click, and removing it removes one of those copies.
        /// </summary>
        public void AddOnNextListener(OnNext listener)
        {
            eOnNextClicked += listener;
        }
        public void RemoveOnNextListener(OnNext listener)
        {
            eOnNextClicked -= listener;
        }
        #endregion Event OnNext

        #region Event OnPrevious
        public void AddOnPreviousListener(OnPrevious listener)
        {
            eOnPreviousClicked += listener;
        }
        public void RemoveOnPreviousListener(OnPrevious listener)
        {
            eOnPreviousClicked -= listener;
        }
        #endregion Event OnPrevious

        #region Event OnPrint
        /// <summary>
        /// Print listeners can only be added. Each one stays attached for the life of the form.
        /// </summary>
        public void AddOnPrintListener(OnPrint listener)
        {
            eOnPrintClicked += listener;
        }
        #endregion Event OnPrint
        public void SetSheetNumber(string sheetNumber)
        {
            this.m_lblSheetNumberValue.Text = sheetNumber;
        }
        public void SetJobName(string jobName)
        {
            this.m_lblJobNameValue.Text = jobName;
        }
        public void SetProject(string project)
        {
             m_lblProjectValue.Text = project;
        }
        /// <summary>
        /// sheetSide must not be null, because Length is read. An empty string hides both the
        /// caption and the value label. Nothing here sets them visible again, so they stay hidden
        /// even if a later call passes text.
        /// </summary>
        public void SetSheetSide(string sheetSide)
        {
            if (sheetSide.Length == 0) //hiding the line as there is no data in sheet side
            {
                m_lblSheetSide.Visible = false;
                m_lblSheetSideValue.Visible = false;
            }
            this.m_lblSheetSideValue.Text = sheetSide;
        }

        #endregion Process





        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgDEInfoView));
            this.m_pnlSlider_L = new AlraLio.UI.PnlActualDifferencePlot();
            this.m_pnlSlider_a = new AlraLio.UI.PnlActualDifferencePlot();
            this.m_pnlSlider_b = new AlraLio.UI.PnlActualDifferencePlot();
            this.m_lblsliderL = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblsliderLLeft = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblsliderLRight = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblsliderALeft = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblsliderARight = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblsliderBLeft = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblsliderBRight = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblSliderA = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblSliderB = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnNextZone = new AlraLio.UI.Scalable.Control.BtnScrollRight();
            this.m_btnPrevZone = new AlraLio.UI.Scalable.Control.BtnScrollLeft();
            this.m_lblZoneNumber = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_pnlRow_lbl = new PnlInfoRow();
            this.m_pnlRow_L = new PnlInfoRow();
            this.m_pnlRow_a = new PnlInfoRow();
            this.m_pnlRow_b = new PnlInfoRow();
            this.m_pnlRow_C = new PnlInfoRow();
            this.m_pnlRow_h = new PnlInfoRow();
            this.m_pnlLabGraph = new AlraLio.UI.Scalable.Control.PnlLabGraph();
            this.m_lblLibraryNameValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblInkNameValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblJobNameValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblSheetNumberValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblLibraryName = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblInkName = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblJobName = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblSheetNumber = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_pnlRow_dE = new PnlInfoRow();
            this.pnlInfoRow1 = new PnlInfoRow();
            this.m_lblSheetSideValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblSheetSide = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblProjectValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblProjectName = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._xrgaLogo = new AlraLio.UI.XRGALogo();
            this.m_btnGraphMinus = new AlraLio.UI.TigerStudio.Buttons.BtnBlank();
            this.m_btnGraphPlus = new AlraLio.UI.TigerStudio.Buttons.BtnBlank();
            this.m_btnPrint = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            ((System.ComponentModel.ISupportInitialize)(this._xrgaLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pnlSlider_L
            // 
            this.m_pnlSlider_L.ActualTickColor = System.Drawing.Color.Red;
            this.m_pnlSlider_L.ActualValue = 50F;
            resources.ApplyResources(this.m_pnlSlider_L, "m_pnlSlider_L");
            this.m_pnlSlider_L.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlSlider_L.BackGroundImageSelected = null;
            this.m_pnlSlider_L.BackGroundImageUnSelected = null;
            this.m_pnlSlider_L.ExpectedValue = 60F;
            this.m_pnlSlider_L.LeftColor = System.Drawing.Color.Black;
            this.m_pnlSlider_L.Name = "m_pnlSlider_L";
            this.m_pnlSlider_L.RangeLeft = 0F;
            this.m_pnlSlider_L.RangeRight = 100F;
            this.m_pnlSlider_L.RightColor = System.Drawing.Color.White;
            this.m_pnlSlider_L.Selected = false;
            // 
            // m_pnlSlider_a
            // 
            this.m_pnlSlider_a.ActualTickColor = System.Drawing.Color.Red;
            this.m_pnlSlider_a.ActualValue = 50F;
            resources.ApplyResources(this.m_pnlSlider_a, "m_pnlSlider_a");
            this.m_pnlSlider_a.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlSlider_a.BackGroundImageSelected = null;
            this.m_pnlSlider_a.BackGroundImageUnSelected = null;
            this.m_pnlSlider_a.ExpectedValue = 80F;
            this.m_pnlSlider_a.LeftColor = System.Drawing.Color.Green;
            this.m_pnlSlider_a.Name = "m_pnlSlider_a";
            this.m_pnlSlider_a.RangeLeft = -128F;
            this.m_pnlSlider_a.RangeRight = 128F;
            this.m_pnlSlider_a.RightColor = System.Drawing.Color.Red;
            this.m_pnlSlider_a.Selected = false;
            // 
            // m_pnlSlider_b
            // 
            this.m_pnlSlider_b.ActualTickColor = System.Drawing.Color.Red;
            this.m_pnlSlider_b.ActualValue = 50F;
            resources.ApplyResources(this.m_pnlSlider_b, "m_pnlSlider_b");
            this.m_pnlSlider_b.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlSlider_b.BackGroundImageSelected = null;
            this.m_pnlSlider_b.BackGroundImageUnSelected = null;
            this.m_pnlSlider_b.ExpectedValue = 60F;
            this.m_pnlSlider_b.LeftColor = System.Drawing.Color.Blue;
            this.m_pnlSlider_b.Name = "m_pnlSlider_b";
            this.m_pnlSlider_b.RangeLeft = -128F;
            this.m_pnlSlider_b.RangeRight = 128F;
            this.m_pnlSlider_b.RightColor = System.Drawing.Color.Yellow;
            this.m_pnlSlider_b.Selected = false;
            // 
            // m_lblsliderL
            // 
            resources.ApplyResources(this.m_lblsliderL, "m_lblsliderL");
            this.m_lblsliderL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblsliderL.BorderColor = System.Drawing.Color.Red;
            this.m_lblsliderL.CausesValidation = false;
            this.m_lblsliderL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblsliderL.Name = "m_lblsliderL";
            this.m_lblsliderL.PaintBorder = false;
            this.m_lblsliderL.AlraLioFontSize = AlraLio.UI.EFontSize.Fs12;
            this.m_lblsliderL.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblsliderLLeft
            // 
            resources.ApplyResources(this.m_lblsliderLLeft, "m_lblsliderLLeft");
            this.m_lblsliderLLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblsliderLLeft.BorderColor = System.Drawing.Color.Red;
            this.m_lblsliderLLeft.CausesValidation = false;
            this.m_lblsliderLLeft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblsliderLLeft.Name = "m_lblsliderLLeft";
            this.m_lblsliderLLeft.PaintBorder = false;
            this.m_lblsliderLLeft.AlraLioFontSize = AlraLio.UI.EFontSize.Fs8;
            this.m_lblsliderLLeft.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblsliderLRight
            // 
            resources.ApplyResources(this.m_lblsliderLRight, "m_lblsliderLRight");
            this.m_lblsliderLRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblsliderLRight.BorderColor = System.Drawing.Color.Red;
            this.m_lblsliderLRight.CausesValidation = false;
            this.m_lblsliderLRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblsliderLRight.Name = "m_lblsliderLRight";
            this.m_lblsliderLRight.PaintBorder = false;
            this.m_lblsliderLRight.AlraLioFontSize = AlraLio.UI.EFontSize.Fs8;
            this.m_lblsliderLRight.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblsliderALeft
            // 
            resources.ApplyResources(this.m_lblsliderALeft, "m_lblsliderALeft");
            this.m_lblsliderALeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblsliderALeft.BorderColor = System.Drawing.Color.Red;
            this.m_lblsliderALeft.CausesValidation = false;
            this.m_lblsliderALeft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblsliderALeft.Name = "m_lblsliderALeft";
            this.m_lblsliderALeft.PaintBorder = false;
            this.m_lblsliderALeft.AlraLioFontSize = AlraLio.UI.EFontSize.Fs8;
            this.m_lblsliderALeft.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblsliderARight
            // 
            resources.ApplyResources(this.m_lblsliderARight, "m_lblsliderARight");
            this.m_lblsliderARight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblsliderARight.BorderColor = System.Drawing.Color.Red;
            this.m_lblsliderARight.CausesValidation = false;
            this.m_lblsliderARight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblsliderARight.Name = "m_lblsliderARight";
            this.m_lblsliderARight.PaintBorder = false;
            this.m_lblsliderARight.AlraLioFontSize = AlraLio.UI.EFontSize.Fs8;
            this.m_lblsliderARight.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblsliderBLeft
            // 
            resources.ApplyResources(this.m_lblsliderBLeft, "m_lblsliderBLeft");
            this.m_lblsliderBLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblsliderBLeft.BorderColor = System.Drawing.Color.Red;
            this.m_lblsliderBLeft.CausesValidation = false;
            this.m_lblsliderBLeft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblsliderBLeft.Name = "m_lblsliderBLeft";
            this.m_lblsliderBLeft.PaintBorder = false;
            this.m_lblsliderBLeft.AlraLioFontSize = AlraLio.UI.EFontSize.Fs8;
            this.m_lblsliderBLeft.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblsliderBRight
            // 
            resources.ApplyResources(this.m_lblsliderBRight, "m_lblsliderBRight");
            this.m_lblsliderBRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblsliderBRight.BorderColor = System.Drawing.Color.Red;
            this.m_lblsliderBRight.CausesValidation = false;
            this.m_lblsliderBRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblsliderBRight.Name = "m_lblsliderBRight";
            this.m_lblsliderBRight.PaintBorder = false;
            this.m_lblsliderBRight.AlraLioFontSize = AlraLio.UI.EFontSize.Fs8;
            this.m_lblsliderBRight.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblSliderA
            // 
            resources.ApplyResources(this.m_lblSliderA, "m_lblSliderA");
            this.m_lblSliderA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblSliderA.BorderColor = System.Drawing.Color.Red;
            this.m_lblSliderA.CausesValidation = false;
            this.m_lblSliderA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblSliderA.Name = "m_lblSliderA";
            this.m_lblSliderA.PaintBorder = false;
            this.m_lblSliderA.AlraLioFontSize = AlraLio.UI.EFontSize.Fs12;
            this.m_lblSliderA.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblSliderB
            // 
            resources.ApplyResources(this.m_lblSliderB, "m_lblSliderB");
            this.m_lblSliderB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblSliderB.BorderColor = System.Drawing.Color.Red;
            this.m_lblSliderB.CausesValidation = false;
            this.m_lblSliderB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblSliderB.Name = "m_lblSliderB";
            this.m_lblSliderB.PaintBorder = false;
            this.m_lblSliderB.AlraLioFontSize = AlraLio.UI.EFontSize.Fs12;
            this.m_lblSliderB.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_btnNextZone
            // 
            resources.ApplyResources(this.m_btnNextZone, "m_btnNextZone");
            this.m_btnNextZone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnNextZone.Icon = null;
            this.m_btnNextZone.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnNextZone.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnNextZone.InActive = false;
            this.m_btnNextZone.Name = "m_btnNextZone";
            this.m_btnNextZone.Selected = false;
            this.m_btnNextZone.TextVerticalCentered = true;
            this.m_btnNextZone.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnNextZone.AlraLioFontSize = AlraLio.UI.EFontSize.Fs8;
            this.m_btnNextZone.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnNextZone.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this.m_btnNextZone.Click += new System.EventHandler(this.m_btnNextZone_Click);
            // 
            // m_btnPrevZone
            // 
            resources.ApplyResources(this.m_btnPrevZone, "m_btnPrevZone");
            this.m_btnPrevZone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnPrevZone.Icon = null;
            this.m_btnPrevZone.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnPrevZone.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnPrevZone.InActive = false;
            this.m_btnPrevZone.Name = "m_btnPrevZone";
            this.m_btnPrevZone.Selected = false;
            this.m_btnPrevZone.TextVerticalCentered = true;
            this.m_btnPrevZone.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnPrevZone.AlraLioFontSize = AlraLio.UI.EFontSize.Fs8;
            this.m_btnPrevZone.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnPrevZone.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this.m_btnPrevZone.Click += new System.EventHandler(this.m_btnPrevZone_Click);
            // 
            // m_lblZoneNumber
            // 
            resources.ApplyResources(this.m_lblZoneNumber, "m_lblZoneNumber");
            this.m_lblZoneNumber.BackColor = System.Drawing.Color.Transparent;
            this.m_lblZoneNumber.BorderColor = System.Drawing.Color.Red;
            this.m_lblZoneNumber.CausesValidation = false;
            this.m_lblZoneNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblZoneNumber.Name = "m_lblZoneNumber";
            this.m_lblZoneNumber.PaintBorder = false;
            this.m_lblZoneNumber.AlraLioFontSize = AlraLio.UI.EFontSize.Fs12;
            this.m_lblZoneNumber.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_pnlRow_lbl
            // 
            resources.ApplyResources(this.m_pnlRow_lbl, "m_pnlRow_lbl");
            this.m_pnlRow_lbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_pnlRow_lbl.BackGroundImageSelected = null;
            this.m_pnlRow_lbl.BackGroundImageUnSelected = null;
            this.m_pnlRow_lbl.LabelActual = "Actual";
            this.m_pnlRow_lbl.LabelDifference = "Difference";
            this.m_pnlRow_lbl.LabelTarget = "Target";
            this.m_pnlRow_lbl.LabelType = "";
            this.m_pnlRow_lbl.Name = "m_pnlRow_lbl";
            this.m_pnlRow_lbl.Selected = false;
            // 
            // m_pnlRow_L
            // 
            resources.ApplyResources(this.m_pnlRow_L, "m_pnlRow_L");
            this.m_pnlRow_L.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_pnlRow_L.BackGroundImageSelected = null;
            this.m_pnlRow_L.BackGroundImageUnSelected = null;
            this.m_pnlRow_L.LabelActual = "---";
            this.m_pnlRow_L.LabelDifference = "---";
            this.m_pnlRow_L.LabelTarget = "---";
            this.m_pnlRow_L.LabelType = "L*";
            this.m_pnlRow_L.Name = "m_pnlRow_L";
            this.m_pnlRow_L.Selected = false;
            // 
            // m_pnlRow_a
            // 
            resources.ApplyResources(this.m_pnlRow_a, "m_pnlRow_a");
            this.m_pnlRow_a.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_pnlRow_a.BackGroundImageSelected = null;
            this.m_pnlRow_a.BackGroundImageUnSelected = null;
            this.m_pnlRow_a.LabelActual = "---";
            this.m_pnlRow_a.LabelDifference = "---";
            this.m_pnlRow_a.LabelTarget = "---";
            this.m_pnlRow_a.LabelType = "a*";
            this.m_pnlRow_a.Name = "m_pnlRow_a";
            this.m_pnlRow_a.Selected = false;
            // 
            // m_pnlRow_b
            // 
            resources.ApplyResources(this.m_pnlRow_b, "m_pnlRow_b");
            this.m_pnlRow_b.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_pnlRow_b.BackGroundImageSelected = null;
            this.m_pnlRow_b.BackGroundImageUnSelected = null;
            this.m_pnlRow_b.LabelActual = "---";
            this.m_pnlRow_b.LabelDifference = "---";
            this.m_pnlRow_b.LabelTarget = "---";
            this.m_pnlRow_b.LabelType = "b*";
            this.m_pnlRow_b.Name = "m_pnlRow_b";
            this.m_pnlRow_b.Selected = false;
            // 
            // m_pnlRow_C
            // 
            resources.ApplyResources(this.m_pnlRow_C, "m_pnlRow_C");
            this.m_pnlRow_C.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_pnlRow_C.BackGroundImageSelected = null;
            this.m_pnlRow_C.BackGroundImageUnSelected = null;
            this.m_pnlRow_C.LabelActual = "---";
            this.m_pnlRow_C.LabelDifference = "---";
            this.m_pnlRow_C.LabelTarget = "---";
            this.m_pnlRow_C.LabelType = "C*";
            this.m_pnlRow_C.Name = "m_pnlRow_C";
            this.m_pnlRow_C.Selected = false;
            // 
            // m_pnlRow_h
            // 
            resources.ApplyResources(this.m_pnlRow_h, "m_pnlRow_h");
            this.m_pnlRow_h.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_pnlRow_h.BackGroundImageSelected = null;
            this.m_pnlRow_h.BackGroundImageUnSelected = null;
            this.m_pnlRow_h.LabelActual = "---";
            this.m_pnlRow_h.LabelDifference = "---";
            this.m_pnlRow_h.LabelTarget = "---";
            this.m_pnlRow_h.LabelType = "h°";
            this.m_pnlRow_h.Name = "m_pnlRow_h";
            this.m_pnlRow_h.Selected = false;
            // 
            // m_pnlLabGraph
            // 
            resources.ApplyResources(this.m_pnlLabGraph, "m_pnlLabGraph");
            this.m_pnlLabGraph.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_pnlLabGraph.BackGroundImageSelected = ((System.Drawing.Image)(resources.GetObject("m_pnlLabGraph.BackGroundImageSelected")));
            this.m_pnlLabGraph.BackGroundImageUnSelected = null;
            this.m_pnlLabGraph.Name = "m_pnlLabGraph";
            this.m_pnlLabGraph.Selected = false;
            // 
            // m_lblLibraryNameValue
            // 
            resources.ApplyResources(this.m_lblLibraryNameValue, "m_lblLibraryNameValue");
            this.m_lblLibraryNameValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblLibraryNameValue.BorderColor = System.Drawing.Color.Red;
            this.m_lblLibraryNameValue.CausesValidation = false;
            this.m_lblLibraryNameValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblLibraryNameValue.Name = "m_lblLibraryNameValue";
            this.m_lblLibraryNameValue.PaintBorder = false;
            this.m_lblLibraryNameValue.AlraLioFontSize = AlraLio.UI.EFontSize.Fs16;
            this.m_lblLibraryNameValue.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblInkNameValue
            // 
            resources.ApplyResources(this.m_lblInkNameValue, "m_lblInkNameValue");
            this.m_lblInkNameValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblInkNameValue.BorderColor = System.Drawing.Color.Red;
            this.m_lblInkNameValue.CausesValidation = false;
            this.m_lblInkNameValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblInkNameValue.Name = "m_lblInkNameValue";
            this.m_lblInkNameValue.PaintBorder = false;
            this.m_lblInkNameValue.AlraLioFontSize = AlraLio.UI.EFontSize.Fs16;
            this.m_lblInkNameValue.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblJobNameValue
            // 
            resources.ApplyResources(this.m_lblJobNameValue, "m_lblJobNameValue");
            this.m_lblJobNameValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblJobNameValue.BorderColor = System.Drawing.Color.Red;
            this.m_lblJobNameValue.CausesValidation = false;
            this.m_lblJobNameValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblJobNameValue.Name = "m_lblJobNameValue";
            this.m_lblJobNameValue.PaintBorder = false;
            this.m_lblJobNameValue.AlraLioFontSize = AlraLio.UI.EFontSize.Fs16;
            this.m_lblJobNameValue.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblSheetNumberValue
            // 
            resources.ApplyResources(this.m_lblSheetNumberValue, "m_lblSheetNumberValue");
            this.m_lblSheetNumberValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblSheetNumberValue.BorderColor = System.Drawing.Color.Red;
            this.m_lblSheetNumberValue.CausesValidation = false;
            this.m_lblSheetNumberValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblSheetNumberValue.Name = "m_lblSheetNumberValue";
            this.m_lblSheetNumberValue.PaintBorder = false;
            this.m_lblSheetNumberValue.AlraLioFontSize = AlraLio.UI.EFontSize.Fs16;
            this.m_lblSheetNumberValue.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblLibraryName
            // 
            resources.ApplyResources(this.m_lblLibraryName, "m_lblLibraryName");
            this.m_lblLibraryName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblLibraryName.BorderColor = System.Drawing.Color.Red;
            this.m_lblLibraryName.CausesValidation = false;
            this.m_lblLibraryName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblLibraryName.Name = "m_lblLibraryName";
            this.m_lblLibraryName.PaintBorder = false;
            this.m_lblLibraryName.AlraLioFontSize = AlraLio.UI.EFontSize.Fs16;
            this.m_lblLibraryName.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblInkName
            // 
            resources.ApplyResources(this.m_lblInkName, "m_lblInkName");
            this.m_lblInkName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblInkName.BorderColor = System.Drawing.Color.Red;
            this.m_lblInkName.CausesValidation = false;
            this.m_lblInkName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblInkName.Name = "m_lblInkName";
            this.m_lblInkName.PaintBorder = false;
            this.m_lblInkName.AlraLioFontSize = AlraLio.UI.EFontSize.Fs16;
            this.m_lblInkName.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblJobName
            // 
            resources.ApplyResources(this.m_lblJobName, "m_lblJobName");
            this.m_lblJobName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblJobName.BorderColor = System.Drawing.Color.Red;
            this.m_lblJobName.CausesValidation = false;
            this.m_lblJobName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblJobName.Name = "m_lblJobName";
            this.m_lblJobName.PaintBorder = false;
            this.m_lblJobName.AlraLioFontSize = AlraLio.UI.EFontSize.Fs16;
            this.m_lblJobName.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblSheetNumber
            // 
            resources.ApplyResources(this.m_lblSheetNumber, "m_lblSheetNumber");
            this.m_lblSheetNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblSheetNumber.BorderColor = System.Drawing.Color.Red;
            this.m_lblSheetNumber.CausesValidation = false;
            this.m_lblSheetNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblSheetNumber.Name = "m_lblSheetNumber";
            this.m_lblSheetNumber.PaintBorder = false;
            this.m_lblSheetNumber.AlraLioFontSize = AlraLio.UI.EFontSize.Fs16;
            this.m_lblSheetNumber.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_pnlRow_dE
            // 
            resources.ApplyResources(this.m_pnlRow_dE, "m_pnlRow_dE");
            this.m_pnlRow_dE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_pnlRow_dE.BackGroundImageSelected = null;
            this.m_pnlRow_dE.BackGroundImageUnSelected = null;
            this.m_pnlRow_dE.LabelActual = "---";
            this.m_pnlRow_dE.LabelDifference = "---";
            this.m_pnlRow_dE.LabelTarget = "---";
            this.m_pnlRow_dE.LabelType = "ΔE";
            this.m_pnlRow_dE.Name = "m_pnlRow_dE";
            this.m_pnlRow_dE.Selected = false;
            // 
            // pnlInfoRow1
            // 
            resources.ApplyResources(this.pnlInfoRow1, "pnlInfoRow1");
            this.pnlInfoRow1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.pnlInfoRow1.BackGroundImageSelected = null;
            this.pnlInfoRow1.BackGroundImageUnSelected = null;
            this.pnlInfoRow1.LabelActual = "---";
            this.pnlInfoRow1.LabelDifference = "---";
            this.pnlInfoRow1.LabelTarget = "---";
            this.pnlInfoRow1.LabelType = "h*";
            this.pnlInfoRow1.Name = "pnlInfoRow1";
            this.pnlInfoRow1.Selected = false;
            // 
            // m_lblSheetSideValue
            // 
            resources.ApplyResources(this.m_lblSheetSideValue, "m_lblSheetSideValue");
            this.m_lblSheetSideValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblSheetSideValue.BorderColor = System.Drawing.Color.Red;
            this.m_lblSheetSideValue.CausesValidation = false;
            this.m_lblSheetSideValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblSheetSideValue.Name = "m_lblSheetSideValue";
            this.m_lblSheetSideValue.PaintBorder = false;
            this.m_lblSheetSideValue.AlraLioFontSize = AlraLio.UI.EFontSize.Fs16;
            this.m_lblSheetSideValue.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblSheetSide
            // 
            resources.ApplyResources(this.m_lblSheetSide, "m_lblSheetSide");
            this.m_lblSheetSide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblSheetSide.BorderColor = System.Drawing.Color.Red;
            this.m_lblSheetSide.CausesValidation = false;
            this.m_lblSheetSide.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblSheetSide.Name = "m_lblSheetSide";
            this.m_lblSheetSide.PaintBorder = false;
            this.m_lblSheetSide.AlraLioFontSize = AlraLio.UI.EFontSize.Fs16;
            this.m_lblSheetSide.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblProjectValue
            // 
            resources.ApplyResources(this.m_lblProjectValue, "m_lblProjectValue");
            this.m_lblProjectValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblProjectValue.BorderColor = System.Drawing.Color.Red;
            this.m_lblProjectValue.CausesValidation = false;
            this.m_lblProjectValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblProjectValue.Name = "m_lblProjectValue";
            this.m_lblProjectValue.PaintBorder = false;
            this.m_lblProjectValue.AlraLioFontSize = AlraLio.UI.EFontSize.Fs16;
            this.m_lblProjectValue.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblProjectName
            // 
            resources.ApplyResources(this.m_lblProjectName, "m_lblProjectName");
            this.m_lblProjectName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblProjectName.BorderColor = System.Drawing.Color.Red;
            this.m_lblProjectName.CausesValidation = false;
            this.m_lblProjectName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblProjectName.Name = "m_lblProjectName";
            this.m_lblProjectName.PaintBorder = false;
            this.m_lblProjectName.AlraLioFontSize = AlraLio.UI.EFontSize.Fs16;
            this.m_lblProjectName.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // _xrgaLogo
            // 
            resources.ApplyResources(this._xrgaLogo, "_xrgaLogo");
            this._xrgaLogo.BackColor = System.Drawing.Color.Transparent;
            this._xrgaLogo.Name = "_xrgaLogo";
            this._xrgaLogo.TabStop = false;
            this._xrgaLogo.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // m_btnGraphMinus
            // 
            resources.ApplyResources(this.m_btnGraphMinus, "m_btnGraphMinus");
            this.m_btnGraphMinus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_btnGraphMinus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_btnGraphMinus.Icon = null;
            this.m_btnGraphMinus.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnGraphMinus.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnGraphMinus.InActive = false;
            this.m_btnGraphMinus.Name = "m_btnGraphMinus";
            this.m_btnGraphMinus.Selected = false;
            this.m_btnGraphMinus.TextVerticalCentered = true;
            this.m_btnGraphMinus.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnGraphMinus.AlraLioFontSize = AlraLio.UI.EFontSize.Fs20;
            this.m_btnGraphMinus.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_btnGraphMinus.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this.m_btnGraphMinus.Click += new System.EventHandler(this.m_btnGraphMinus_Click);
            // 
            // m_btnGraphPlus
            // 
            resources.ApplyResources(this.m_btnGraphPlus, "m_btnGraphPlus");
            this.m_btnGraphPlus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_btnGraphPlus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_btnGraphPlus.Icon = null;
            this.m_btnGraphPlus.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnGraphPlus.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnGraphPlus.InActive = false;
            this.m_btnGraphPlus.Name = "m_btnGraphPlus";
            this.m_btnGraphPlus.Selected = false;
            this.m_btnGraphPlus.TextVerticalCentered = true;
            this.m_btnGraphPlus.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnGraphPlus.AlraLioFontSize = AlraLio.UI.EFontSize.Fs20;
            this.m_btnGraphPlus.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_btnGraphPlus.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this.m_btnGraphPlus.Click += new System.EventHandler(this.m_btnGraphPlus_Click);
            // 
            // m_btnPrint
            // 
            resources.ApplyResources(this.m_btnPrint, "m_btnPrint");
            this.m_btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_btnPrint.ForeColor = System.Drawing.Color.White;
            this.m_btnPrint.Icon = null;
            this.m_btnPrint.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnPrint.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnPrint.InActive = false;
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Selected = false;
            this.m_btnPrint.TextVerticalCentered = true;
            this.m_btnPrint.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnPrint.AlraLioFontSize = AlraLio.UI.EFontSize.Fs16;
            this.m_btnPrint.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_btnPrint.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // DlgDEInfoView
            // 
            this.CenterPanelVisible = true;
            resources.ApplyResources(this, "$this");
            this.CloseVisible = true;
            this.Controls.Add(this.m_btnPrint);
            this.Controls.Add(this.m_btnGraphPlus);
            this.Controls.Add(this.m_btnGraphMinus);
            this.Controls.Add(this._xrgaLogo);
            this.Controls.Add(this.m_lblProjectValue);
            this.Controls.Add(this.m_lblProjectName);
            this.Controls.Add(this.m_lblSheetSideValue);
            this.Controls.Add(this.m_lblSheetSide);
            this.Controls.Add(this.m_pnlRow_dE);
            this.Controls.Add(this.m_lblLibraryNameValue);
            this.Controls.Add(this.m_lblInkNameValue);
            this.Controls.Add(this.m_lblJobNameValue);
            this.Controls.Add(this.m_lblSheetNumberValue);
            this.Controls.Add(this.m_lblLibraryName);
            this.Controls.Add(this.m_lblInkName);
            this.Controls.Add(this.m_lblJobName);
            this.Controls.Add(this.m_lblSheetNumber);
            this.Controls.Add(this.m_pnlLabGraph);
            this.Controls.Add(this.m_pnlRow_lbl);
            this.Controls.Add(this.m_lblZoneNumber);
            this.Controls.Add(this.m_btnPrevZone);
            this.Controls.Add(this.m_btnNextZone);
            this.Controls.Add(this.m_lblsliderL);
            this.Controls.Add(this.m_pnlSlider_L);
            this.Controls.Add(this.m_pnlSlider_a);
            this.Controls.Add(this.m_pnlSlider_b);
            this.Controls.Add(this.m_lblsliderLLeft);
            this.Controls.Add(this.m_lblsliderLRight);
            this.Controls.Add(this.m_lblsliderALeft);
            this.Controls.Add(this.m_lblsliderARight);
            this.Controls.Add(this.m_lblsliderBLeft);
            this.Controls.Add(this.m_lblsliderBRight);
            this.Controls.Add(this.m_lblSliderA);
            this.Controls.Add(this.m_lblSliderB);
            this.Controls.Add(this.m_pnlRow_L);
            this.Controls.Add(this.m_pnlRow_a);
            this.Controls.Add(this.m_pnlRow_b);
            this.Controls.Add(this.m_pnlRow_C);
            this.Controls.Add(this.m_pnlRow_h);
            this.Controls.Add(this.pnlInfoRow1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.Name = "DlgDEInfoView";
            this.Controls.SetChildIndex(this.pnlInfoRow1, 0);
            this.Controls.SetChildIndex(this.m_pnlRow_h, 0);
            this.Controls.SetChildIndex(this.m_pnlRow_C, 0);
            this.Controls.SetChildIndex(this.m_pnlRow_b, 0);
            this.Controls.SetChildIndex(this.m_pnlRow_a, 0);
            this.Controls.SetChildIndex(this.m_pnlRow_L, 0);
            this.Controls.SetChildIndex(this.m_lblSliderB, 0);
            this.Controls.SetChildIndex(this.m_lblSliderA, 0);
            this.Controls.SetChildIndex(this.m_lblsliderBRight, 0);
            this.Controls.SetChildIndex(this.m_lblsliderBLeft, 0);
            this.Controls.SetChildIndex(this.m_lblsliderARight, 0);
            this.Controls.SetChildIndex(this.m_lblsliderALeft, 0);
            this.Controls.SetChildIndex(this.m_lblsliderLRight, 0);
            this.Controls.SetChildIndex(this.m_lblsliderLLeft, 0);
            this.Controls.SetChildIndex(this.m_pnlSlider_b, 0);
            this.Controls.SetChildIndex(this.m_pnlSlider_a, 0);
            this.Controls.SetChildIndex(this.m_pnlSlider_L, 0);
            this.Controls.SetChildIndex(this.m_lblsliderL, 0);
            this.Controls.SetChildIndex(this.m_btnNextZone, 0);
            this.Controls.SetChildIndex(this.m_btnPrevZone, 0);
            this.Controls.SetChildIndex(this.m_lblZoneNumber, 0);
            this.Controls.SetChildIndex(this.m_pnlRow_lbl, 0);
            this.Controls.SetChildIndex(this.m_pnlLabGraph, 0);
            this.Controls.SetChildIndex(this.m_lblSheetNumber, 0);
            this.Controls.SetChildIndex(this.m_lblJobName, 0);
            this.Controls.SetChildIndex(this.m_lblInkName, 0);
            this.Controls.SetChildIndex(this.m_lblLibraryName, 0);
            this.Controls.SetChildIndex(this.m_lblSheetNumberValue, 0);
            this.Controls.SetChildIndex(this.m_lblJobNameValue, 0);
            this.Controls.SetChildIndex(this.m_lblInkNameValue, 0);
            this.Controls.SetChildIndex(this.m_lblLibraryNameValue, 0);
            this.Controls.SetChildIndex(this.m_pnlRow_dE, 0);
            this.Controls.SetChildIndex(this.m_lblSheetSide, 0);
            this.Controls.SetChildIndex(this.m_lblSheetSideValue, 0);
            this.Controls.SetChildIndex(this.m_lblProjectName, 0);
            this.Controls.SetChildIndex(this.m_lblProjectValue, 0);
            this.Controls.SetChildIndex(this._xrgaLogo, 0);
            this.Controls.SetChildIndex(this.m_btnGraphMinus, 0);
            this.Controls.SetChildIndex(this.m_btnGraphPlus, 0);
            this.Controls.SetChildIndex(this.m_btnPrint, 0);
            ((System.ComponentModel.ISupportInitialize)(this._xrgaLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The null-conditional invoke makes a click with no registered listener do nothing.
        /// </summary>
        private void m_btnPrevZone_Click(object sender, System.EventArgs e)
        {
            this.eOnPreviousClicked?.Invoke();
        }

        private void m_btnNextZone_Click(object sender, System.EventArgs e)
        {
            this.eOnNextClicked?.Invoke();
        }

        /// <summary>
        /// The plus and minus buttons zoom only the Lab graph; the sliders and rows are unaffected.
        /// </summary>
        private void m_btnGraphPlus_Click(object sender, System.EventArgs e)
        {
            m_pnlLabGraph.ScaleUp();
        }

        private void m_btnGraphMinus_Click(object sender, System.EventArgs e)
        {
            m_pnlLabGraph.ScaleDown();
        }

        /// <summary>
        /// The form does no printing itself. Listeners are expected to fetch the control through
        /// GetPrintControl and drive the print.
        /// </summary>
        private void m_btnPrint_Click(object sender, System.EventArgs e)
        {
            this.eOnPrintClicked?.Invoke();
        }

        #region IDEInfo Members

        /// <summary>
        /// Returns the whole form, so printing covers every visible control, including the buttons.
        /// </summary>
        public Control GetPrintControl()
        {
            return this;
        }

        /// <summary>
        /// Write-only; it only changes the selected look of the print button.
        /// </summary>
        public bool PrintSelected
        {
            set
            {
                m_btnPrint.Selected = value;
            }
        }
        #endregion
        #region PRIVATE PARTS

        /// <summary>
        /// Two steps turn the calculation type into a caption. First it is mapped to an attribute
        /// type, and then that attribute type is looked up in the attribute resource bundle. A type
        /// with no entry depends on how the bundle handles a missing key.
        /// </summary>
        private void SetDeltaELabelBasedOnTypeOfDeltaE(ATSIICore.EDeltaECalculation de)
        {
            AttributeType resourceKey = AttributeTracker.GetAttributeTypeForDeltaECalculation(de);            
            m_pnlRow_dE.LabelType = ResourceBundleEAttributeType.GetResourceBundle().GetString(resourceKey);
        }

        /// <summary>
        /// Header captions come from the press-tool resource bundle at run time and override the
        /// literal "Actual", "Difference" and "Target" set in InitializeComponent.
        /// </summary>
        private void LocalizeLabels()
        {

            m_pnlRow_lbl.LabelActual = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Actual"); ;
            m_pnlRow_lbl.LabelDifference = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Difference");
            m_pnlRow_lbl.LabelTarget = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Target");
            // Must run after InitializeComponent, which gives the label its resource text. It must
            // also run before any SetZoneNumber call; otherwise the prefix would already include
            // an earlier zone number.
            _strInitialm_lblZoneNumberText = m_lblZoneNumber.Text;
            
        }
 
        #endregion

        #region Setter(s) & Getter(s) -----------------------------------------
        /// <summary>
        /// Like the other text setters, SetInkName and SetLibName just assign the text. Empty
        /// strings leave the label blank and the label stays visible.
        /// </summary>
        public void SetInkName(string inkName)
        {
            m_lblInkNameValue.Text = inkName;
        }
        public void SetLibName(string library)
        {
            m_lblLibraryNameValue.Text = library;
        }
        
        #endregion
    }
}
