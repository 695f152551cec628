/*
 * Holds the state for a G7 summary form built on the template form base class. Per-instance fields
 * hold the plotting point lists, the print and label documents, report objects, wait-dialog and
 * timer handles, and the per-instance maximum delta-E values. Static fields hold one shared
 * DynamicG7 instance, the current job, settings read from an INI file, the gray-balance and
 * colorimetric metrics, and CIELAB target and measured coordinates with their tolerances. Because
 * those values are static, every instance of the form reads and writes the same copies, so a
 * second open summary sees what the first one stored. GetPassFailStatus exposes the overall
 * result, and the remaining fields are the form's controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ATSIICore.Calculations;
using ATSIICore.Jobs;
using ATSIICore.Util;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.Localization;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio.Buttons;
using AlraLio.UI.TigerStudio.TabbedControl;


// Begin class FrmG7Summary
namespace ATSII
{
    public partial class FrmG7Summary : AlraLio.UI.TigerStudio.FrmTemplate
    {

        #region Class variables

        /// <summary>
        /// Starts as an empty list rather than null, so points can be added without first creating
        /// the list; each form instance has its own list.
        /// </summary>
        private List<XYPoint> CMYdLData = new List<XYPoint>();

        /// <summary>
        /// Also starts empty, and is kept separate from the CMY list so the two point series can be
        /// handled independently.
        /// </summary>
        private List<XYPoint> KdLData = new List<XYPoint>();



        //Printing Variables
        public System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();
        /// <summary>
        /// Two separate PrintDocument objects exist, this one and printDoc; each has its own page
        /// settings and event handlers, so configuring one does not change the other.
        /// </summary>
        public System.Drawing.Printing.PrintDocument labelDoc = new System.Drawing.Printing.PrintDocument();

        /// <summary>
        /// Static, so one DynamicG7 object is created when the type initializes and is shared by
        /// every instance of the form; any state it keeps carries over between forms.
        /// </summary>
        static DynamicG7 g7Calculations = new DynamicG7();
        /// <summary>
        /// A field declared without an access modifier is private, and a bool field with no value
        /// starts as false.
        /// </summary>
        bool OK = false;

        /// <summary>
        /// Holds no dialog until one is assigned, so any use before that point must check for null.
        /// </summary>
        GenericGUI.DlgWait m_DlgWait = null;
        /// <summary>
        /// Starts false; as a plain field it has no synchronization, so a value written on another
        /// thread has no guaranteed ordering.
        /// </summary>
        private bool isDone = false;
        /// <summary>
        /// A System.Threading.Timer runs its callback on a thread-pool thread, not the UI thread,
        /// so touching controls from that callback needs marshaling back to the form's thread.
        /// Keeping the reference in a field also stops the timer from being garbage-collected while
        /// it is still in use.
        /// </summary>
        private System.Threading.Timer m_timer = null;

        /// <summary>
        /// printX and printY both start at zero.
        /// </summary>
        private int printX = 0;
        private int printY = 0;
        /// <summary>
        /// The dpi fields start at zero, so anything that divides by them before they are set would
        /// divide by zero.
        /// </summary>
        private int horizontal_dpi = 0;
        private int vertical_dpi = 0;
        /// <summary>
        /// Declared as decimal, so base-ten fractions derived from the dpi values are stored
        /// exactly; converting to or from the int dpi fields needs an explicit cast or conversion.
        /// </summary>
        private decimal final_width_dpi = 0;
        private decimal final_height_dpi = 0;
        /// <summary>
        /// Both report objects start as null and must be created before use.
        /// </summary>
        private G7PrintableReport printReport = null;
        private G7LabelReport labelReport = null;
        /// <summary>
        /// Both label add-in objects are created as soon as each form instance is constructed, not
        /// when a label is first printed. The fields are public, so outside code can reach them
        /// directly.
        /// </summary>
        public Dymo.DymoAddInClass DymoAddIn = new Dymo.DymoAddInClass();
        public Dymo.DymoLabelsClass DymoLabels = new Dymo.DymoLabelsClass();
        #endregion


        #region Private static variables
        /// <summary>
        /// Static and shared by every instance of the form, so setting the job in one instance
        /// changes it for all of them.
        /// </summary>
        private static Job curJob = null;

        /// <summary>
        /// These two maxima are per instance, unlike the static metrics below, and they start at
        /// zero.
        /// </summary>
        private double maxCMYdE = 0;
        private double maxRGBdE = 0;

        /// <summary>
        /// Runs once, the first time the type is initialized, so the INI values come from whatever
        /// the process's current directory is at that moment. If this call throws, the type
        /// initializer fails and every later use of FrmG7Summary raises
        /// TypeInitializationException. Static field initializers run in the order they appear in
        /// the source, so this call comes after g7Calculations is created.
        /// </summary>
        private static PressToolOptionsFromIniFile _pressToolOptionsFromINIFile = PressToolOptionsFromIniFile.FromCurrentDirectory();

        /// <summary>
        /// The CMY gray-balance set has an average and a maximum for both the L and the chroma
        /// components, four values in all.
        /// </summary>
        private static double CMY_Graybalance_WeightedDeltaLAvgDE = 0;
        private static double CMY_Graybalance_WeightedDeltaLMaxDE = 0;
        private static double CMY_Graybalance_WeightedDeltaChAvgDE = 0;
        private static double CMY_Graybalance_WeightedDeltaChMaxDE = 0;

        /// <summary>
        /// The K set has only an average and a maximum for L, with no chroma pair.
        /// </summary>
        private static double K_Graybalance_WeightedDeltaLAvgDE = 0;
        private static double K_Graybalance_WeightedDeltaLMaxDE = 0;

        /// <summary>
        /// Highlight contrast for CMY keeps a chroma and an L value; the highlight-range and
        /// shadow-contrast pairs below follow the same layout.
        /// </summary>
        private static double colorCertCMY_HC_dCh = 0;
        private static double colorCertCMY_HC_dL = 0;

        private static double colorCertCMY_HR_dCh = 0;
        private static double colorCertCMY_HR_dL = 0;

        private static double colorCertCMY_SC_dCh = 0;
        private static double colorCertCMY_SC_dL = 0;

        /// <summary>
        /// The K counterparts of the three CMY pairs above keep only an L value.
        /// </summary>
        private static double colorCertK_HC_dL = 0;
        private static double colorCertK_HR_dL = 0;
        private static double colorCertK_SC_dL = 0;

        /// <summary>
        /// CMY targets at 25, 50 and 75 percent. With no initializer, these and the other
        /// CIELABCOORD fields hold their type's default value until they are assigned.
        /// </summary>
        static private CIELABCOORD cmy25Target;
        static private CIELABCOORD cmy50Target;
        static private CIELABCOORD cmy75Target;

        /// <summary>
        /// The K targets at the same three percentages as the CMY targets above.
        /// </summary>
        static private CIELABCOORD K25Target;
        static private CIELABCOORD K50Target;
        static private CIELABCOORD K75Target;

        /// <summary>
        /// The measured K values sit next to the targets, so each 25, 50 and 75 entry pairs one
        /// target with one measurement.
        /// </summary>
        static private CIELABCOORD K25Measured;
        static private CIELABCOORD K50Measured;
        static private CIELABCOORD K75Measured;

        /// <summary>
        /// The measured CMY values at the same three percentages.
        /// </summary>
        static private CIELABCOORD cmy25Measured;
        static private CIELABCOORD cmy50Measured;
        static private CIELABCOORD cmy75Measured;

        /// <summary>
        /// Primary targets, one for each of cyan, magenta, yellow and black.
        /// </summary>
        private static CIELABCOORD cyanTarget;
        private static CIELABCOORD magentaTarget;
        private static CIELABCOORD yellowTarget;
        private static CIELABCOORD blackTarget;

        /// <summary>
        /// Measured primaries; each one matches the target field with the same colour name.
        /// </summary>
        private static CIELABCOORD cyanMeasured;
        private static CIELABCOORD magentaMeasured;
        private static CIELABCOORD yellowMeasured;
        private static CIELABCOORD blackMeasured;

        /// <summary>
        /// Overprint targets for red, green and blue, paired with the measured fields below.
        /// </summary>
        private static CIELABCOORD redTarget;
        private static CIELABCOORD greenTarget;
        private static CIELABCOORD blueTarget;

        private static CIELABCOORD redMeasured;
        private static CIELABCOORD greenMeasured;
        private static CIELABCOORD blueMeasured;

        /// <summary>
        /// Paper has two targets, paperTarget and sccaPaperTarget, but only one measured value, so
        /// a comparison has to pick one of the two targets.
        /// </summary>
        private static CIELABCOORD paperTarget;
        private static CIELABCOORD sccaPaperTarget;
        private static CIELABCOORD paperMeasured;

        /// <summary>
        /// Unlike its target, which is private, the measured value is public static, so code
        /// outside the class can read it and change it.
        /// </summary>
        public static CIELABCOORD CMY300Measured;
        private static CIELABCOORD CMY300Target;

        /// <summary>
        /// One tolerance per primary; with no initializer, each double starts at zero.
        /// </summary>
        private static double cyanTolerance;
        private static double magentaTolerance;
        private static double yellowTolerance;
        private static double blackTolerance;

        /// <summary>
        /// One tolerance per overprint, which completes the tolerance for each colour that has a
        /// target and measured pair.
        /// </summary>
        private static double redTolerance;
        private static double greenTolerance;
        private static double blueTolerance;

        /// <summary>
        /// The only tolerance for paper, even though paper has two targets.
        /// </summary>
        private static double paperTolerance;

        #endregion

        #region Class variables
        // Pass / fail Flags
        private bool _isOverallPass = false;

        /// <summary>
        /// Has no initializer, so it starts as false.
        /// </summary>
        private bool _checkPassFailOnly;
        #endregion

        /// <summary>
        /// Returns the stored flag as it stands; it does not recompute anything from the metrics,
        /// so the caller gets whatever value was last assigned.
        /// </summary>
        public bool GetPassFailStatus()
        {
            return _isOverallPass;
        }

        GenericGUI.Shower _shower;

        /// <summary>
        /// Static and null until assigned, so every instance shares one bundle once it has been
        /// set.
        /// </summary>
        private static ResourceBundle _resBundle;

        /// <summary>
        /// Static int that starts at zero and is shared by every instance of the form.
        /// </summary>
        private static int sheetNum;

        #region Controls
        /// <summary>
        /// Starts null; it follows the usual Windows Forms pattern for a container that holds the
        /// form's non-visual components.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Submit uses the highlighted button type, while Close uses the plain action button type.
        /// </summary>
        private BtnActionHighlighted _btnSubmit;
        private BtnAction _btnClose;
        /// <summary>
        /// The spider chart and gray-balance plot are ScalableGraph controls, like the later
        /// graphs, so all plots share one control type.
        /// </summary>
        private ScalableGraph SpiderChart;
        private ScalableGraph GrayBalancePlot;
        private ScalableTabbedPanel tabControl1;
        private ScalableTabControl tabPage1;
        private ScalableEditBox InformativeTitle2;
        private ScalableEditBox CMY100RefB;
        private ScalableEditBox CMY100RefA;
        private ScalableEditBox CMY100RefL;
        /// <summary>
        /// Percent rows for the near-neutral paper block: CMY and K at 25, 50 and 75 percent.
        /// </summary>
        private ScalableEditBox K25;
        private ScalableEditBox CMY25;
        private ScalableEditBox textBox91;
        private ScalableEditBox NDPaperKTitle2;
        private ScalableEditBox K75;
        private ScalableEditBox K50;
        private ScalableEditBox NDPaperCMYTitle2;
        private ScalableEditBox CMY75;
        private ScalableEditBox CMY50;
        private ScalableEditBox NDPaperPercentTitle2;
        private ScalableEditBox textBox80;
        private ScalableEditBox textBox78;
        private ScalableEditBox NDPaperTitle2;
        /// <summary>
        /// Reference Lab boxes and tolerance boxes: one set of L, a and b boxes for each of the K
        /// percentages, the gray zones, paper and the primary and overprint colours.
        /// </summary>
        private ScalableEditBox SCToleranceTextBox;
        private ScalableEditBox K75ToleranceTextBox;
        private ScalableEditBox K75RefBTextBox;
        private ScalableEditBox K75RefATextBox;
        private ScalableEditBox K75RefLTextBox;
        private ScalableEditBox HRToleranceTextBox;
        private ScalableEditBox K50RefBTextBox;
        private ScalableEditBox K50RefATextBox;
        private ScalableEditBox K50RefLTextBox;
        private ScalableEditBox K50ToleranceTextBox;
        private ScalableEditBox K25RefBTextBox;
        private ScalableEditBox K25RefATextBox;
        private ScalableEditBox K25RefLTextBox;
        private ScalableEditBox K25ToleranceTextBox;
        private ScalableEditBox DetailsToleranceTitle2;
        private ScalableEditBox BTitle1;
        private ScalableEditBox ATitle1;
        private ScalableEditBox LTitle2;
        private ScalableEditBox BTitle2;
        private ScalableEditBox ATitle2;
        private ScalableEditBox LTitle1;
        private ScalableEditBox ReferenceValsTitle;
        private ScalableEditBox DetailsToleranceTitle;
        private ScalableEditBox WhiteRefBTextBox;
        private ScalableEditBox WhiteRefATextBox;
        private ScalableEditBox WhiteRefLTextbox;
        private ScalableEditBox WhiteToleranceTextBox;
        private ScalableEditBox SCRefBTextBox;
        private ScalableEditBox SCRefATextBox;
        private ScalableEditBox SCRefLTextbox;
        private ScalableEditBox HRRefBTextBox;
        private ScalableEditBox HRRefATextBox;
        private ScalableEditBox HRRefLTextbox;
        private ScalableEditBox HCRefBTextBox;
        private ScalableEditBox HCRefATextBox;
        private ScalableEditBox HCRefLTextbox;
        private ScalableEditBox HCToleranceTextBox;
        private ScalableEditBox BlueRefBTextBox;
        private ScalableEditBox BlueRefATextBox;
        private ScalableEditBox BlueRefLTextBox;
        private ScalableEditBox BlueToleranceTextBox;
        private ScalableEditBox GreenRefBTextBox;
        private ScalableEditBox GreenRefATextBox;
        private ScalableEditBox GreenRefLTextbox;
        private ScalableEditBox GreenToleranceTextBox;
        private ScalableEditBox RedRefBTextBox;
        private ScalableEditBox RedRefATextBox;
        private ScalableEditBox RedRefLTextbox;
        private ScalableEditBox RedToleranceTextBox;
        private ScalableEditBox BlackRefBTextBox;
        private ScalableEditBox BlackRefATextBox;
        private ScalableEditBox BlackRefLTextbox;
        private ScalableEditBox BlackToleranceTextBox;
        private ScalableEditBox YellowRefBTextbox;
        private ScalableEditBox YellowRefATextBox;
        private ScalableEditBox YellowRefLTextbox;
        private ScalableEditBox YellowToleranceTextBox;
        private ScalableEditBox MagentaRefBTextBox;
        private ScalableEditBox MagentaRefATextbox;
        private ScalableEditBox MagentaRefLTextBox;
        private ScalableEditBox MagentaToleranceTextBox;
        private ScalableEditBox CyanRefBTextBox;
        private ScalableEditBox CyanRefATextBox;
        private ScalableEditBox CyanRefLTextBox;
        private ScalableEditBox CyanToleranceTextBox;
        private ScalableEditBox textBox39;
        private ScalableEditBox textBox40;
        private ScalableEditBox InformativeTitle1;
        /// <summary>
        /// Measured-value rows: each colour or zone gets L, a and b boxes plus a result box, with
        /// delta-E boxes for colours and dL and dCh boxes for the gray zones.
        /// </summary>
        private ScalableEditBox CMY100BTextBox;
        private ScalableEditBox CMY100ATextBox;
        private ScalableEditBox CMY100LTextBox;
        private ScalableEditBox CMY100Title;
        private ScalableEditBox K75dChTextBox;
        private ScalableEditBox K75PassTextBox;
        private ScalableEditBox K75dLTextBox;
        private ScalableEditBox K75BTextBox;
        private ScalableEditBox K75ATextBox;
        private ScalableEditBox K75LTextBox;
        private ScalableEditBox K75Title;
        private ScalableEditBox K50dChTextBox;
        private ScalableEditBox K50PassTextBox;
        private ScalableEditBox K50dLTextBox;
        private ScalableEditBox K50BTextBox;
        private ScalableEditBox K50ATextBox;
        private ScalableEditBox K50LTextBox;
        private ScalableEditBox K50Title;
        private ScalableEditBox K25dChTextBox;
        private ScalableEditBox HCdChTextBox;
        private ScalableEditBox K25PassTextBox;
        private ScalableEditBox K25dLTextBox;
        private ScalableEditBox K25BTextBox;
        private ScalableEditBox K25ATextBox;
        private ScalableEditBox K25LTextBox;
        private ScalableEditBox K25Title;
        private ScalableEditBox DetailswdChTitle;
        private ScalableEditBox DetailswdLTitle;
        private ScalableEditBox BTitle3;
        private ScalableEditBox ATitle3;
        private ScalableEditBox LTitle3;
        private ScalableEditBox PassFailTitle3;
        private ScalableEditBox textBox35;
        private ScalableEditBox MeasuredValsTitle;
        private ScalableEditBox PassFailTitle1;
        private ScalableEditBox DeltaETitle1;
        private ScalableEditBox BTitle4;
        private ScalableEditBox ATitle4;
        private ScalableEditBox LTitle4;
        private ScalableEditBox textBox130;
        /// <summary>
        /// Each average or maximum value box has a matching box that shows its pass state.
        /// </summary>
        private ScalableEditBox KLMaxPass;
        private ScalableEditBox KLMaxTextBox;
        private ScalableEditBox KLAvgPass;
        private ScalableEditBox KLAvgTextBox;
        private ScalableEditBox CMYChMaxPass;
        private ScalableEditBox CMYChMaxTextBox;
        private ScalableEditBox CMYChAvgPass;
        private ScalableEditBox CMYChAvgTextBox;
        private ScalableEditBox CMYLMaxPass;
        private ScalableEditBox CMYLMaxTextBox;
        private ScalableEditBox CMYLAvgPass;
        private ScalableEditBox CMYLAvgTextBox;
        private ScalableEditBox textBox123;
        private ScalableEditBox MaximumTitle2;
        private ScalableEditBox textBox125;
        private ScalableEditBox AverageTitle2;
        private ScalableEditBox KwdLTitle2;
        private ScalableEditBox CMYwdChTitle1;
        private ScalableEditBox CMYwdLTitle1;
        private ScalableEditBox WhitePassTextBox;
        private ScalableEditBox WhitedETextBox;
        private ScalableEditBox WhiteBTextBox;
        private ScalableEditBox WhiteATextBox;
        private ScalableEditBox WhiteLTextBox;
        private ScalableEditBox SCdChTextBox;
        private ScalableEditBox SCPassTextBox;
        private ScalableEditBox SCdLTextBox;
        private ScalableEditBox SCBTextBox;
        private ScalableEditBox SCATextBox;
        private ScalableEditBox SCLTextBox;
        private ScalableEditBox HRdChTextBox;
        private ScalableEditBox HRPassTextBox;
        private ScalableEditBox HRdLTextBox;
        private ScalableEditBox HRBTextBox;
        private ScalableEditBox HRATextBox;
        private ScalableEditBox HRLTextBox;
        private ScalableEditBox HCPassTextBox;
        private ScalableEditBox HCdLTextBox;
        private ScalableEditBox HCBTextBox;
        private ScalableEditBox HCATextBox;
        private ScalableEditBox HCLTextBox;
        private ScalableEditBox BluePassTextBox;
        private ScalableEditBox BluedETextBox;
        private ScalableEditBox BlueBTextBox;
        private ScalableEditBox BlueATextBox;
        private ScalableEditBox BlueLTextBox;
        private ScalableEditBox GreenPassTextBox;
        private ScalableEditBox GreendETextBox;
        private ScalableEditBox GreenBTextBox;
        private ScalableEditBox GreenATextBox;
        private ScalableEditBox GreenLTextBox;
        private ScalableEditBox RedPassTextBox;
        private ScalableEditBox ReddETextBox;
        private ScalableEditBox RedBTextBox;
        private ScalableEditBox RedATextBox;
        private ScalableEditBox RedLTextBox;
        private ScalableEditBox BlackPassTextBox;
        private ScalableEditBox BlackdETextBox;
        private ScalableEditBox BlackBTextbox;
        private ScalableEditBox BlackATextBox;
        private ScalableEditBox BlackLTextBox;
        private ScalableEditBox YellowPassTextBox;
        private ScalableEditBox YellowdETextbox;
        private ScalableEditBox YellowBTextbox;
        private ScalableEditBox YellowATextBox;
        private ScalableEditBox YellowLTextBox;
        private ScalableEditBox MagentaPassTextBox;
        private ScalableEditBox MagentadETextBox;
        private ScalableEditBox MagentaBTextBox;
        private ScalableEditBox MagentaATextBox;
        private ScalableEditBox MagentaLTextBox;
        private ScalableEditBox CyanPassTextBox;
        private ScalableEditBox CyandETextBox;
        private ScalableEditBox CyanBTextBox;
        private ScalableEditBox CyanATextBox;
        private ScalableEditBox CyanLTextBox;
        private ScalableEditBox GraySCTitle;
        private ScalableEditBox GrayHRTitle;
        private ScalableEditBox GrayHCTitle;
        private ScalableEditBox WhiteTitle;
        private ScalableEditBox BlueTitle;
        private ScalableEditBox GreenTitle;
        private ScalableEditBox RedTitle;
        private ScalableEditBox BlackTitle;
        private ScalableEditBox YellowTitle;
        private ScalableEditBox MagentaTitle;
        private ScalableEditBox CyanTitle;
        private ScalableTabControl tabPage2;
        private ScalableGraph SCMedianOfZonesPlot;
        /// <summary>
        /// The tolerance labels cover dL and dCh for each of the three gray zones (SC, HR, HC).
        /// </summary>
        private ScalableLabel SCdChToleranceLabel;
        private ScalableLabel SCdLToleranceLabel;
        private ScalableLabel HRdChToleranceLabel;
        private ScalableLabel HRdLToleranceLabel;
        private ScalableLabel HCdChToleranceLabel;
        private ScalableLabel HCdLToleranceLabel;
        private ScalableEditBox textBox57;
        /// <summary>
        /// A second set of weighted average and maximum boxes, each with its pass box, shown on the
        /// second tab.
        /// </summary>
        private ScalableEditBox KdLMaxPass2;
        private ScalableEditBox KdLMax2;
        private ScalableEditBox KdLAvgPass2;
        private ScalableEditBox KdLAvg2;
        private ScalableEditBox CMYdChMaxPass2;
        private ScalableEditBox CMYdChMax2;
        private ScalableEditBox CMYdChAvgPass2;
        private ScalableEditBox CMYdChAvg2;
        private ScalableEditBox CMYdLMaxPass2;
        private ScalableEditBox CMYdLMax2;
        private ScalableEditBox CMYdLAvgPass2;
        private ScalableEditBox CMYdLAvg2;
        private ScalableEditBox textBox71;
        private ScalableEditBox MaximumTitle1;
        private ScalableEditBox textBox73;
        private ScalableEditBox AverageTitle1;
        private ScalableEditBox KwdLTitle1;
        private ScalableEditBox CMYwdChTitle2;
        private ScalableEditBox CMYwdLTitle2;
        private ScalableGraph HRMedianOfZonesPlot;
        private ScalableGraph HCMedianOfZonesPlot;
        private BtnActionHighlighted _btnPrint;
        /// <summary>
        /// Overall pass boxes for the three weighted metrics, CMY dL, CMY dCh and K dL.
        /// </summary>
        private ScalableEditBox KwdLOverallPass;
        private ScalableEditBox CMYwdLOverallPass;
        private ScalableEditBox CMYwdChOverallPass;
        private ScalableEditBox PassFailTitle2;
        private BtnActionHighlighted btnPrintLabel;
        private ScalableLabel g7TargetedCompliantLabel;
        private ScalableLabel g7GreyscaleCompliantLabel;
        private ScalableLabel JobName;
        private ScalableLabel RunDate;
        private ScalableLabel Tolerance;
        private ScalableLabel ColorAim;
        private ScalableLabel SCCA;
        private ScalableLabel DynamicG7;
        private ScalableEditBox scalableEditBox1;
        private ScalableLabel HCdLLabel;
        private ScalableLabel SCSummaryTitle;
        private ScalableLabel HRSummaryTitle;
        private ScalableLabel HCSummaryTitle;
        private ScalableLabel G7wdChTitle1;
        private ScalableLabel G7wdLTitle1;
        private ScalableLabel G7wdChTitle2;
        private ScalableLabel G7wdLTitle2;
        private ScalableLabel G7wdChTitle3;
        private ScalableLabel G7wdLTitle3;
        private ScalableLabel SummaryTitle;
        private ScalableLabel SCdChLabel;
        private ScalableLabel SCdLLabel;
        private ScalableLabel HRdChLabel;
        private ScalableLabel HRdLLabel;
        private ScalableLabel HCdChLabel;
        private ScalableGraph dAdBChart;
        private ScalableGraph TVIChart;
        private ScalableGraph CMYwdCHChart;
        private ScalableGraph CMYKdLChart;
        private ScalableTabControl scalableTabControl1;
        /// <summary>
        /// The two compliance marks are standard Windows Forms PictureBox controls, not the
        /// scalable control types used everywhere else on the form.
        /// </summary>
        private System.Windows.Forms.PictureBox g7TargetedCompliancyMark;
        private System.Windows.Forms.PictureBox g7GreyscaleCompliancyMark;
        #endregion

    }

}
/* End class FrmG7Summary */
