/*
 * Shows a handheld measurement: a spectral chart of the trial and standard reflectance curves,
 * label panels with density and Lab/LCh values for the trial and for its difference from the
 * standard, and a Lab graph hosted inside m_HostLabGraph. UpdateTrialData drives each data
 * refresh. It rebuilds the chart from HandheldMeasurementModel, then UpdateCalculatedValues fills
 * the labels and calls UpdateLabGraph, SetDifferenceAreaVisible shows or hides the difference
 * area, and AutoScaleGraph reapplies the Y-axis mode. The button handlers set, clear or copy the
 * standard, copy the trial, or print, and those that change data call UpdateTrialData again. The
 * Lab graph panel is created on first refresh and disposed by the form's close action.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ATSII;
using ATSIICore;
using ATSIICore.Util;
using AlraLio.ColorEnumerations;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio.Buttons;
using AlraLio.Utility.Application;

namespace Handheld
{
    public partial class FrmHandheldMeasurement : AlraLio.UI.TigerStudio.FrmTemplate
    {
        /// <summary>
        /// Parameterless delegate type used only to marshal UpdateTrialData onto the GUI thread
        /// through Control.Invoke.
        /// </summary>
        private delegate void OnTrialUpdateHandler();
        /// <summary>
        /// Holds UpdateTrialData, subscribed in the constructor. It stays readonly because the +=
        /// happens inside the constructor.
        /// </summary>
        private readonly OnTrialUpdateHandler m_eOnTrialUpdateHandler;

        /// <summary>
        /// Source of all displayed data: trial and standard measurements, their difference, colors,
        /// measurement conditions and number formatting. The form only reads it, apart from the
        /// standard-changing calls in the button handlers.
        /// </summary>
        private readonly HandheldMeasurementModel m_model;
        /// <summary>
        /// Bound to this form and used to show error popups when clipboard, auto-standard or print
        /// actions throw.
        /// </summary>
        private readonly GenericGUI.Shower m_shower;

        private readonly ICurrentMeasurementConditionHolder _jobInfo;
        private readonly EApplicationType _applicationType;
        /// <summary>
        /// Supplies the delta E method and the two CMC factors passed to the PnlLabGraph
        /// constructor in CreateLABGraph.
        /// </summary>
        private readonly PressToolOptionsFromIniFile _pressToolOptions;

        /// <summary>
        /// Handheld dialog constructor
        /// Always provide model.
        /// </summary>
        /// <param name="model"> Model context for this dialog. </param>
        public FrmHandheldMeasurement(HandheldMeasurementModel model, ICurrentMeasurementConditionHolder jobInfo,
            EApplicationType applicationType, PressToolOptionsFromIniFile pressToolOptions)
        {
            // The designer controls must exist before FixJapaneseLayout and everything after it
            // can reposition or configure them.
            InitializeComponent();
            // Runs right after InitializeComponent, so its fixed coordinates replace whatever
            // ApplyResources set. Every later call in this constructor sees these sizes.
            FixJapaneseLayout();
            // OnClose disposes the lazily created Lab graph panel when the template's close action
            // fires.
            CloseAction += OnClose;
            // Fills the delegate that UpdateTrialData passes to Invoke when it is called from a
            // non-GUI thread.
            m_eOnTrialUpdateHandler += UpdateTrialData;

            // The model is assigned here but first read in UpdateTrialData. Nothing in the
            // constructor triggers a refresh, so the form starts empty until UpdateTrialData is
            // called.
            m_model = model;

            CenterPanelVisible = true;
            HelpVisible = true;
            InfoVisible = false;
            CloseVisible = true;

            TitleText =
                ResourceBundlePressTool.GetResourceBundlePressTool().GetString("MEASUREMENT INFORMATION");

            // Clicking help opens the measurement information help page, resolved through this
            // form's type.
            HelpAction += ATSIICore.Help.HelpHelper.CreateHelpEvent(GetType(), this, "PT_Overview_BottomBar_MeasureInfo.htm").
                          DisplayHelpDialog;

            AdjustFormToUsersResolution();
            m_shower = new GenericGUI.Shower(this);

            _jobInfo = jobInfo;
            _applicationType = applicationType;
            _pressToolOptions = pressToolOptions;

            // Runs last, so the warning label, both logo marks and the four condition labels start
            // hidden or blank regardless of designer settings.
            InitUI();
        }

        /// <summary>
        /// Overwrites the location and size of every positioned control with hard-coded pixel
        /// values, on a 1224 by 780 form. When moving a control here, also check the panels behind
        /// it. For example, the trial label columns at x 50, 130, 223 and 303 sit over
        /// _pnlTrialBackground at x 70 to 317 and the zebra panels starting at x 36, 126, 209 and
        /// 299.
        /// </summary>
        private void FixJapaneseLayout()
        {
            Size = new Size(1224, 780);
            _dividerPanel.Location = new Point(780, 61);
            _dividerPanel.Size = new Size(10, 659);
            _lblDotGainTints.Location = new Point(531, 424);
            _lblDotGainTints.Size = new Size(176, 36);
            _pnlExpected.Location = new Point(26, 476);
            _pnlExpected.Size = new Size(363, 225);
            _pnlExpectedHeader.Location = new Point(36, 544);
            _pnlExpectedHeader.Size = new Size(90, 140);
            _pnlExpectedValues.Location = new Point(126, 544);
            _pnlExpectedValues.Size = new Size(81, 140);
            _pnlTrialBackground.Location = new Point(70, 544);
            _pnlTrialBackground.Size = new Size(247, 140);
            _standardMeasurementCondition.Location = new Point(460, 515);
            _standardMeasurementCondition.Size = new Size(80, 23);
            _stdDensMC.Location = new Point(640, 515);
            _stdDensMC.Size = new Size(80, 23);
            _trialDensMC.Location = new Point(259, 515);
            _trialDensMC.Size = new Size(80, 23);
            _trialMeasurementCondition.Location = new Point(80, 515);
            _trialMeasurementCondition.Size = new Size(80, 23);
            _xrgaLogoStandard.Location = new Point(419, 515);
            _xrgaLogoStandard.Size = new Size(20, 20);
            _xrgraLogoTrial.Location = new Point(41, 515);
            _xrgraLogoTrial.Size = new Size(20, 20);
            m_BtnAutoStandard.Location = new Point(809, 430);
            m_BtnAutoStandard.Size = new Size(186, 44);
            m_BtnClearStandard.Location = new Point(1005, 494);
            m_BtnClearStandard.Size = new Size(186, 44);
            m_BtnCopyStandard.Location = new Point(1005, 430);
            m_BtnCopyStandard.Size = new Size(186, 44);
            m_BtnCopyTrial.Location = new Point(1026, 724);
            m_BtnCopyTrial.Size = new Size(186, 44);
            m_btnPrintHandheld.Location = new Point(834, 724);
            m_btnPrintHandheld.Size = new Size(186, 44);
            m_BtnSetStandard.Location = new Point(809, 494);
            m_BtnSetStandard.Size = new Size(186, 44);
            m_CbxAutoScale.Location = new Point(481, 420);
            m_CbxAutoScale.Size = new Size(44, 44);
            m_HostLabGraph.Location = new Point(804, 90);
            m_HostLabGraph.Size = new Size(392, 320);
            m_lblGraphWarning.Location = new Point(26, 718);
            m_lblGraphWarning.Size = new Size(666, 56);
            m_LblStandard.Location = new Point(416, 480);
            m_LblStandard.Size = new Size(342, 23);
            m_LblStandardA.Location = new Point(428, 577);
            m_LblStandardA.Size = new Size(60, 18);
            m_LblStandardAValue.Location = new Point(508, 577);
            m_LblStandardAValue.Size = new Size(71, 18);
            m_LblStandardB.Location = new Point(428, 605);
            m_LblStandardB.Size = new Size(60, 18);
            m_LblStandardBValue.Location = new Point(508, 605);
            m_LblStandardBValue.Size = new Size(71, 18);
            m_LblStandardC.Location = new Point(601, 577);
            m_LblStandardC.Size = new Size(60, 18);
            m_LblStandardChroma.Location = new Point(428, 633);
            m_LblStandardChroma.Size = new Size(60, 18);
            m_LblStandardChromaValue.Location = new Point(508, 633);
            m_LblStandardChromaValue.Size = new Size(71, 18);
            m_LblStandardCValue.Location = new Point(681, 577);
            m_LblStandardCValue.Size = new Size(71, 18);
            m_LblStandardDE.Location = new Point(601, 661);
            m_LblStandardDE.Size = new Size(60, 18);
            m_LblStandardDEValue.Location = new Point(681, 661);
            m_LblStandardDEValue.Size = new Size(71, 18);
            m_LblStandardH.Location = new Point(428, 661);
            m_LblStandardH.Size = new Size(60, 18);
            m_LblStandardHValue.Location = new Point(508, 661);
            m_LblStandardHValue.Size = new Size(71, 18);
            m_LblStandardL.Location = new Point(428, 549);
            m_LblStandardL.Size = new Size(60, 18);
            m_LblStandardLValue.Location = new Point(508, 549);
            m_LblStandardLValue.Size = new Size(71, 18);
            m_LblStandardM.Location = new Point(601, 605);
            m_LblStandardM.Size = new Size(60, 18);
            m_LblStandardMValue.Location = new Point(681, 605);
            m_LblStandardMValue.Size = new Size(71, 18);
            m_LblStandardV.Location = new Point(601, 549);
            m_LblStandardV.Size = new Size(60, 18);
            m_LblStandardVValue.Location = new Point(681, 549);
            m_LblStandardVValue.Size = new Size(71, 18);
            m_LblStandardY.Location = new Point(601, 633);
            m_LblStandardY.Size = new Size(60, 18);
            m_LblStandardYValue.Location = new Point(681, 633);
            m_LblStandardYValue.Size = new Size(71, 18);
            m_LblTrailA.Location = new Point(50, 577);
            m_LblTrailA.Size = new Size(60, 18);
            m_LblTrailC.Location = new Point(223, 577);
            m_LblTrailC.Size = new Size(60, 18);
            m_LblTrailM.Location = new Point(223, 605);
            m_LblTrailM.Size = new Size(60, 18);
            m_LblTrailV.Location = new Point(223, 549);
            m_LblTrailV.Size = new Size(60, 18);
            m_LblTrailY.Location = new Point(223, 633);
            m_LblTrailY.Size = new Size(60, 18);
            m_LblTrial.Location = new Point(38, 480);
            m_LblTrial.Size = new Size(176, 23);
            m_LblTrialAValue.Location = new Point(130, 577);
            m_LblTrialAValue.Size = new Size(71, 18);
            m_LblTrialB.Location = new Point(50, 605);
            m_LblTrialB.Size = new Size(60, 18);
            m_LblTrialBValue.Location = new Point(130, 605);
            m_LblTrialBValue.Size = new Size(71, 18);
            m_LblTrialChroma.Location = new Point(50, 633);
            m_LblTrialChroma.Size = new Size(60, 18);
            m_LblTrialChromaValue.Location = new Point(130, 633);
            m_LblTrialChromaValue.Size = new Size(71, 18);
            m_LblTrialCValue.Location = new Point(303, 577);
            m_LblTrialCValue.Size = new Size(71, 18);
            m_LblTrialH.Location = new Point(50, 661);
            m_LblTrialH.Size = new Size(60, 18);
            m_LblTrialHValue.Location = new Point(130, 661);
            m_LblTrialHValue.Size = new Size(71, 18);
            m_LblTrialL.Location = new Point(50, 549);
            m_LblTrialL.Size = new Size(60, 18);
            m_LblTrialLValue.Location = new Point(130, 549);
            m_LblTrialLValue.Size = new Size(71, 18);
            m_LblTrialMValue.Location = new Point(303, 605);
            m_LblTrialMValue.Size = new Size(71, 18);
            m_LblTrialVValue.Location = new Point(303, 549);
            m_LblTrialVValue.Size = new Size(71, 18);
            m_LblTrialYValue.Location = new Point(303, 633);
            m_LblTrialYValue.Size = new Size(71, 18);
            m_pnlDundasChart.Location = new Point(70, 90);
            m_pnlDundasChart.Size = new Size(638, 320);
            m_TboxColorSwatch.Location = new Point(282, 480);
            m_TboxColorSwatch.Size = new Size(98, 20);
            m_TboxColorSwatchStandard.Location = new Point(660, 480);
            m_TboxColorSwatchStandard.Size = new Size(98, 20);
            scalablePanel1.Location = new Point(448, 544);
            scalablePanel1.Size = new Size(247, 140);
            scalablePanel2.Location = new Point(404, 476);
            scalablePanel2.Size = new Size(363, 225);
            zebraPanelSmall1.Location = new Point(209, 544);
            zebraPanelSmall1.Size = new Size(90, 140);
            zebraPanelSmall2.Location = new Point(299, 544);
            zebraPanelSmall2.Size = new Size(81, 140);
            zebraPanelSmall3.Location = new Point(587, 544);
            zebraPanelSmall3.Size = new Size(90, 140);
            zebraPanelSmall4.Location = new Point(677, 544);
            zebraPanelSmall4.Size = new Size(81, 140);
            zebraPanelSmall5.Location = new Point(414, 544);
            zebraPanelSmall5.Size = new Size(90, 140);
            zebraPanelSmall6.Location = new Point(504, 544);
            zebraPanelSmall6.Size = new Size(81, 140);
        }

        /// <summary>
        /// Write-only switch for the host panel of the Lab graph. Hiding the host also hides the
        /// graph panel docked inside it.
        /// </summary>
        public virtual bool LABGraphVisible
        {
            set => m_HostLabGraph.Visible = value;
        }

        /// <summary>
        /// Rebuilds the spectral chart and refreshes all labels from the model. The chart is
        /// cleared and gets a fresh area on every call, so series never accumulate across calls.
        /// </summary>
        public void UpdateTrialData()
        {
            //Comes from other thread, need to invoke on GUI thread
            if (InvokeRequired)
            {
                // Invoke is synchronous: the calling thread blocks until the GUI thread has run
                // this same method, which then takes the else branch.
                Invoke(m_eOnTrialUpdateHandler);
            }
            else
            {
                // Clearing series and areas removes every earlier curve and the earlier Y-axis
                // settings. Because of this, AutoScaleGraph must be reapplied at the end.
                m_pnlDundasChart.Chart.Series.Clear();
                m_pnlDundasChart.Chart.ChartAreas.Clear();

                // The new area starts with a fixed 0 to 100 Y axis. The autoscale call below may
                // replace that range.
                var defaultChartArea = CreateChartArea();
                m_pnlDundasChart.Chart.ChartAreas.Add(defaultChartArea);

                if (m_model.GetTrialData() != null)
                {
                    var trialSeries = CreateTrialSeries();

                    // Reflectance is taken under the colorimetric measurement condition, the same
                    // condition used for the Lab values and the Lab graph.
                    AddDisplaySeries(trialSeries, m_model.GetTrialData().GetReflectanceData(m_model.ColorimetricJobMeasurementCondition));
                    m_TboxColorSwatch.BackColor = m_model.GetTrialColor();
                }

                // The standard curve is drawn only when the standard carries reflectance. A
                // standard without reflectance turns the graph warning on, and it stays on until
                // set standard or clear standard hides it.
                if (m_model.GetStandardData() != null && m_model.GetStandardData().IsReflAvailable())
                {
                    var stdSeries = CreateStandardSeries();
                    AddDisplaySeries(stdSeries, m_model.GetStandardData().GetReflectanceData(m_model.ColorimetricJobMeasurementCondition));
                }
                else if (m_model.GetStandardData() != null)
                {
                    m_lblGraphWarning.Visible = true;
                }

                // The standard swatch is recolored only when a standard exists. Otherwise it keeps
                // its last color, and SetDifferenceAreaVisible hides it.
                if (m_model.HasStandard())
                {
                    m_TboxColorSwatchStandard.BackColor = m_model.GetStandardColor();
                }

                // Labels are filled before visibility is set, so the difference area becomes
                // visible with its new values already in place.
                UpdateCalculatedValues();

                SetDifferenceAreaVisible(m_model.HasStandard());

                // Reapplies the checkbox state to the freshly created chart area. Without this,
                // auto scaling would be lost after every refresh.
                AutoScaleGraph(m_CbxAutoScale.IsChecked);
            }
        }

        /// <summary>
        /// Lazily creates the Lab graph, then shows either the sample's difference against the
        /// standard or an empty graph.
        /// </summary>
        private void UpdateLabGraph()
        {
            if (m_pnlLabGraph == null)
                CreateLABGraph();

            // A difference without a standard, or a standard without a difference, counts as
            // nothing to show, and the graph is cleared.
            var diff = m_model.GetDifference();
            var std = m_model.GetStandardData();

            if (diff == null || std == null)
            {
                m_pnlLabGraph?.Clear();
                return;
            }

            // The sample is given as the Lab difference plus the trial color. The standard is
            // given as absolute Lab under the colorimetric condition.
            m_pnlLabGraph?.SetDeltaESample(diff.Lab.L, diff.Lab.a, diff.Lab.b, m_model.GetTrialColor());
            m_pnlLabGraph?.SetStandard(std.L(m_model.ColorimetricJobMeasurementCondition), 
                                       std.A(m_model.ColorimetricJobMeasurementCondition), 
                                       std.B(m_model.ColorimetricJobMeasurementCondition));
        }

        /// <summary>
        /// Writes formatted density and Lab/LCh values to the labels, then refreshes the Lab graph.
        /// When trial data is null, the trial labels keep their previous text. When there is no
        /// difference, the difference labels keep theirs.
        /// </summary>
        private void UpdateCalculatedValues()
        {
            //Update "Current Trial" display values
            if (m_model.GetTrialData() != null)
            {
                var trial = m_model.GetTrialData();

                // Densities use the density measurement condition, while H, C, a, b and L below
                // use the colorimetric condition. The two condition labels at the end of this
                // block show both.
                m_LblTrialYValue.Text = m_model.FormatDoubleString(trial.YDensity(m_model.DensJobMeasurementCondition));
                m_LblTrialMValue.Text = m_model.FormatDoubleString(trial.MDensity(m_model.DensJobMeasurementCondition));
                m_LblTrialCValue.Text = m_model.FormatDoubleString(trial.CDensity(m_model.DensJobMeasurementCondition));
                m_LblTrialVValue.Text = m_model.FormatDoubleString(trial.VDensity(m_model.DensJobMeasurementCondition));

                m_LblTrialHValue.Text = m_model.FormatDoubleString(trial.H(m_model.ColorimetricJobMeasurementCondition));
                m_LblTrialChromaValue.Text = m_model.FormatDoubleString(trial.C(m_model.ColorimetricJobMeasurementCondition));
                m_LblTrialBValue.Text = m_model.FormatDoubleString(trial.B(m_model.ColorimetricJobMeasurementCondition));
                m_LblTrialAValue.Text = m_model.FormatDoubleString(trial.A(m_model.ColorimetricJobMeasurementCondition));
                m_LblTrialLValue.Text = m_model.FormatDoubleString(trial.L(m_model.ColorimetricJobMeasurementCondition));

                // The logo mark is shown only for an XRGA calibration space and hidden for any
                // other space.
                _xrgraLogoTrial.Visible = m_model.GetTrialCalSpace() == ECalSpaceType.XRGA;

                _trialMeasurementCondition.Text = MeasurementConditionUtility.GetDescription(m_model.ColorimetricJobMeasurementCondition);
                _trialDensMC.Text = MeasurementConditionUtility.GetDescription(m_model.DensJobMeasurementCondition);
            }

            //Update "Difference" display values
            if (m_model.GetDifference() != null)
            {
                var diff = m_model.GetDifference();

                // The difference panel shows deltas, not the standard's own values, even though
                // the labels are named after the standard.
                m_LblStandardYValue.Text = m_model.FormatDoubleString(diff.Density.y);
                m_LblStandardMValue.Text = m_model.FormatDoubleString(diff.Density.m);
                m_LblStandardCValue.Text = m_model.FormatDoubleString(diff.Density.c);
                m_LblStandardVValue.Text = m_model.FormatDoubleString(diff.Density.v);

                m_LblStandardHValue.Text = m_model.FormatDoubleString(diff.Lch.h);
                m_LblStandardChromaValue.Text = m_model.FormatDoubleString(diff.Lch.C);
                m_LblStandardBValue.Text = m_model.FormatDoubleString(diff.Lab.b);
                m_LblStandardAValue.Text = m_model.FormatDoubleString(diff.Lab.a);
                m_LblStandardLValue.Text = m_model.FormatDoubleString(diff.Lab.L);

                _xrgaLogoStandard.Visible = m_model.GetStandardCalSpace() == ECalSpaceType.XRGA;

                _standardMeasurementCondition.Text =
                    MeasurementConditionUtility.GetDescription(m_model.ColorimetricJobMeasurementCondition);
                _stdDensMC.Text = MeasurementConditionUtility.GetDescription(m_model.DensJobMeasurementCondition);

                // A failing delta E calculation is caught here, so the rest of the refresh still
                // runs. The label then shows the localized error text instead of a number.
                try
                {
                    m_LblStandardDEValue.Text = m_model.FormatDoubleString(m_model.GetDeltaEValue());
                }
                catch (Exception)
                {
                    m_LblStandardDEValue.Text =
                        ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Error");
                }
            }

            // Runs whether or not trial or difference data exist, so the Lab graph is created on
            // the first refresh and cleared when there is nothing to compare.
            UpdateLabGraph();
        }

        /// <summary>
        /// Shows or hides every difference label and the standard swatch together, and enables
        /// clear standard, according to b.
        /// </summary>
        private void SetDifferenceAreaVisible(bool b)
        {
            m_LblStandardYValue.Visible = b;
            m_LblStandardMValue.Visible = b;
            m_LblStandardCValue.Visible = b;
            m_LblStandardVValue.Visible = b;

            m_LblStandardY.Visible = b;
            m_LblStandardM.Visible = b;
            m_LblStandardC.Visible = b;
            m_LblStandardV.Visible = b;

            m_LblStandardDEValue.Visible = b;
            m_LblStandardDE.Visible = b;

            m_LblStandardHValue.Visible = b;
            m_LblStandardChromaValue.Visible = b;
            m_LblStandardBValue.Visible = b;
            m_LblStandardAValue.Visible = b;
            m_LblStandardLValue.Visible = b;

            m_LblStandardH.Visible = b;
            m_LblStandardChroma.Visible = b;
            m_LblStandardB.Visible = b;
            m_LblStandardA.Visible = b;
            m_LblStandardL.Visible = b;

            m_LblStandard.Visible = b;

            m_TboxColorSwatchStandard.Visible = b;

            m_BtnClearStandard.Enabled = b;
            // Copy standard is decided separately from b: it is enabled only when the standard has
            // reflectance data. This matches the condition under which UpdateTrialData draws the
            // standard curve.
            if (m_model.GetStandardData() != null && m_model.GetStandardData().IsReflAvailable())
            {
                m_BtnCopyStandard.Enabled = true;
            }
            else
            {
                m_BtnCopyStandard.Enabled = false;
            }
        }

        /// <summary>
        /// Builds the single chart area with grid lines and tick marks removed, a fixed 0 to 100
        /// percent Y range and a localized wavelength title on X.
        /// </summary>
        private static Dundas.Charting.WinControl.ChartArea CreateChartArea()
        {
            var rfc = new Dundas.Charting.WinControl.ChartArea
            {
                AxisX = { MajorGrid = { Enabled = false }, MajorTickMark = { Style = Dundas.Charting.WinControl.TickMarkStyle.None } },
                AxisY =
                {
                    MajorGrid = { Enabled = false },
                    MajorTickMark = { Style = Dundas.Charting.WinControl.TickMarkStyle.None },
                    StartFromZero = false
                }
            };

            // Turning off the X margin lets the first and last points sit on the plot edges.
            rfc.AxisX.Margin = false;
            rfc.AxisX.Title = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Wavelength (nm)");
            rfc.AxisY.Title = @"%";
            rfc.Name = @"Default";

            // These limits are the non-autoscaled range. AutoScaleGraph writes the same 0 and 100
            // when autoscale is off.
            rfc.AxisY.Maximum = 100;
            rfc.AxisY.Minimum = 0;

            return rfc;
        }

        /// <summary>
        /// Trial curve style: a spline with diamond markers and a semi-transparent dark border
        /// (alpha 120). It differs from the standard series only in marker shape and localized
        /// name.
        /// </summary>
        private static Dundas.Charting.WinControl.Series CreateTrialSeries()
        {
            var series1 = new Dundas.Charting.WinControl.Series
            {
                BorderColor = Color.FromArgb(120, 64, 64, 64),
                BorderWidth = 2,
                ChartType = "Spline",
                CustomAttributes = "LabelStyle=Center",
                MarkerBorderColor = Color.FromArgb(64, 64, 64),
                MarkerStyle = Dundas.Charting.WinControl.MarkerStyle.Diamond,
                Name = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Current Trial"),
                ShadowOffset = 1
            };

            return series1;
        }

        /// <summary>
        /// Standard curve style: the same spline look as the trial series, but with square markers
        /// so the two curves can be told apart.
        /// </summary>
        private static Dundas.Charting.WinControl.Series CreateStandardSeries()
        {
            var standardSeries = new Dundas.Charting.WinControl.Series
            {
                BorderColor = Color.FromArgb(120, 64, 64, 64),
                BorderWidth = 2,
                ChartType = "Spline",
                CustomAttributes = "LabelStyle=Center",
                MarkerBorderColor = Color.FromArgb(64, 64, 64),
                MarkerStyle = Dundas.Charting.WinControl.MarkerStyle.Square,
                Name = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Standard"),
                ShadowOffset = 1
            };

            return standardSeries;
        }

        /// <summary>
        /// Plots data as points spaced 10 apart on X, starting at 400, then adds the series to the
        /// chart. For example, index 0 maps to 400 and index 3 to 430. A 31-value array spans 400
        /// to 700. A null array throws NullReferenceException when its length is read.
        /// </summary>
        private void AddDisplaySeries(Dundas.Charting.WinControl.Series series, double[] data)
        {
            //Add data to series
            for (int i = 0; i < data.Length; i++)
            {
                series.Points.AddXY(i * 10 + 400, data[i]);
            }

            m_pnlDundasChart.Chart.Series.Add(series);
        }

        #region General Dialog Control

        /// <summary>
        /// Wired to CloseAction in the constructor. It releases the Lab graph panel and nothing
        /// else.
        /// </summary>
        private void OnClose()
        {
            DisposeLabGraph();
        }

        #endregion

        #region LAB Graph Methods

        /// <summary>
        /// Builds the Lab graph with the delta E method and CMC factors from the press tool
        /// options, and docks it to fill the host panel. It does nothing if a graph already exists,
        /// so repeated refreshes reuse one panel.
        /// </summary>
        private void CreateLABGraph()
        {
            if (m_pnlLabGraph != null)
                return; //Already exists.

            m_pnlLabGraph = new PnlLabGraph(_pressToolOptions.GetDeltaECalculation(), 
                _pressToolOptions.GetKCValueForDeltaECMC(),
                _pressToolOptions.GetKLValueForDeltaECMC());

            m_pnlLabGraph.BackColor = Color.White;
            m_pnlLabGraph.BackGroundImageSelected = null;
            m_pnlLabGraph.BackGroundImageUnSelected = null;
            m_pnlLabGraph.Name = "m_pnlLabGraph";
            m_HostLabGraph.Controls.Add(m_pnlLabGraph);
            m_pnlLabGraph.Selected = false;
            m_pnlLabGraph.Dock = DockStyle.Fill;
            // Starts the new graph empty. UpdateLabGraph then either fills it or leaves it
            // cleared.
            m_pnlLabGraph.Clear();
        }

        /// <summary>
        /// Detaches the graph from its host before disposing it, then nulls the field. A later
        /// UpdateLabGraph would then create a new panel.
        /// </summary>
        private void DisposeLabGraph()
        {
            if (m_HostLabGraph != null)
                m_HostLabGraph.Controls.Remove(m_pnlLabGraph);

            if(m_pnlLabGraph!=null)
            { 
                m_pnlLabGraph.Dispose();
                m_pnlLabGraph = null;
            }
        }
        #endregion

        /// <summary>
        /// Syncs the checkbox, then switches the first chart area's Y axis between automatic limits
        /// and a fixed 0 to 100 range. It reads the area through the enumerator, so the chart must
        /// already hold at least one area, as UpdateTrialData ensures before calling it.
        /// </summary>
        private void AutoScaleGraph(bool b)
        {
            m_CbxAutoScale.IsChecked = b;
            var areaEnumerator = m_pnlDundasChart.Chart.ChartAreas.GetEnumerator();
            areaEnumerator.MoveNext();
            var area = (Dundas.Charting.WinControl.ChartArea)areaEnumerator.Current;

            if (b)
            {
                // NaN limits make the chart derive the Y range from the plotted data instead of
                // using fixed bounds.
                area.AxisY.Maximum = double.NaN;
                area.AxisY.Minimum = double.NaN;
            }
            else
            {
                area.AxisY.Maximum = 100;
                area.AxisY.Minimum = 0;
            }
        }

        /// <summary>
        /// Makes the current trial the standard, hides any earlier warning, and refreshes. The
        /// refresh shows the warning again if the new standard lacks reflectance.
        /// </summary>
        private void m_BtnSetStandard_Click(object sender, EventArgs e)
        {
            m_BtnSetStandard.Selected = !m_BtnSetStandard.Selected;
            m_lblGraphWarning.Visible = false;
            m_model.SetStandardFromTrial();
            UpdateTrialData();
        }

        /// <summary>
        /// Clears the standard in the model and hides the warning and the standard logo mark first.
        /// The refresh then hides the difference area because HasStandard is false.
        /// </summary>
        private void m_BtnClearStandard_Click(object sender, EventArgs e)
        {
            m_BtnClearStandard.Selected = !m_BtnClearStandard.Selected;
            m_lblGraphWarning.Visible = false;
            _xrgaLogoStandard.Visible = false;
            m_model.ClearStandard();
            UpdateTrialData();
        }

        /// <summary>
        /// Copy failures are reported in a popup rather than propagated. The finally block toggles
        /// the button's selected state whether or not the copy worked.
        /// </summary>
        private void m_BtnCopyStandard_Click(object sender, EventArgs e)
        {
            try
            {
                m_model.CopyStandardToClipboard();
            }
            catch (Exception exp)
            {
                m_shower.PopupErrorMessageBox(exp);
            }
            finally
            {
                m_BtnCopyStandard.Selected = !m_BtnCopyStandard.Selected;
            }
        }

        private void m_BtnCopyTrial_Click(object sender, EventArgs e)
        {
            try
            {
                m_model.CopyTrialToClipboard();
            }
            catch (Exception exp)
            {
                m_shower.PopupErrorMessageBox(exp);
            }
            finally
            {
                m_BtnCopyTrial.Selected = !m_BtnCopyTrial.Selected;
            }
        }

        /// <summary>
        /// UpdateTrialData sits inside the try, so a failure in SetAutoStandard skips the refresh
        /// and only shows the error.
        /// </summary>
        private void m_BtnAutoStandard_Click(object sender, EventArgs e)
        {
            try
            {
                m_model.SetAutoStandard();
                UpdateTrialData();
            }
            catch (Exception exp)
            {
                m_shower.PopupErrorMessageBox(exp);
            }
            finally
            {
                m_BtnAutoStandard.Selected = !m_BtnAutoStandard.Selected;
            }
        }

        /// <summary>
        /// Prints only when at least one printer is installed. Otherwise it shows the localized
        /// invalid printer message. Unlike the other buttons, the finally block resets Selected to
        /// false rather than toggling it.
        /// </summary>
        private void m_BtnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (PrinterSettings.InstalledPrinters.Count > 0)
                {
                    m_model.Print(this);
                }
                else
                {
                    GenericGUI.Shower.PopupMessageBox((ResourceBundlePressTool.GetResourceBundlePressTool().GetString("INVALID_PRINTER")),
                                     "");
                }
            }
            catch (Exception exp)
            {
                m_shower.PopupErrorMessageBox(exp);
            }
            finally
            {
                m_btnPrintHandheld.Selected = false;
            }
        }

        #region

        /// <summary>
        /// Sets the initial empty state: the warning and both logo marks hidden, and the four
        /// measurement condition labels blank until UpdateCalculatedValues fills them.
        /// </summary>
        private void InitUI()
        {
            m_lblGraphWarning.Visible = false;
            _xrgraLogoTrial.Visible = false;
            _xrgaLogoStandard.Visible = false;
            _trialMeasurementCondition.Text = "";
            _trialDensMC.Text = "";
            _standardMeasurementCondition.Text = "";
            _stdDensMC.Text = "";
        }


        /// <summary>
        /// Handles the autoscale checkbox's CheckBoxCheckedChanged event, wired in the designer. It
        /// changes only the Y axis of the current chart and does not rebuild the data.
        /// </summary>
        private void m_btnAutoScale_Click(bool isChecked)
        {
            AutoScaleGraph(isChecked);
        }
        #endregion
    }
}
