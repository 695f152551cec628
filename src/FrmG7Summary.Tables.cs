/*
 * Fills the summary tab by comparing measured Lab values with their targets. The solid C, M, Y, K,
 * R, G, B and paper patches are compared by CIEDE2000 against a per-patch tolerance. The K and CMY
 * gray patches at three levels are compared by L* difference and a*,b* distance against
 * gray-balance or color-cert limits. PopulateTables works in one pass: each patch block sits in
 * its own try, may clear the shared local flags passed and CMYPassed, may set targeted, and adds
 * to running max and sum locals. After all blocks the sums become averages, the averages and
 * maxima are tested, and the results land in _isOverallPass, _g7Targeted and _g7Grayscale. A
 * pass/fail-only run stops there; a full run also writes every summary control, mirrors each row
 * into tableData and records per-cell pass flags in _gbPassFail, both of which must start empty.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using AlraLio;
using AlraLio.ColorEnumerations;
using AlraLio.ColorMath;
using AlraLio.Localization;
using AlraLio.UI;
using G7 = ATSIICore.Calculations;
using ATSIICore;
using CIELABCOORD = AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD;
using CIELCHCOORD = AlraLio.ColorEnumerations.ColorStructs.CIELCHCOORD;

namespace ATSII
{
    public partial class FrmG7Summary : AlraLio.UI.TigerStudio.FrmTemplate
    {
        // Primary Grid (Summary Tab)
        public void PopulateTables()
        {
            // detailCount goes up once in each of the six gray blocks, K and CMY alike, while
            // detailCountDeltaCh goes up only in HC, HR and SC. Their difference is therefore the
            // number of K blocks that reached their sum step, which later serves as the K average
            // divisor.
            int detailCount = 0;
            int detailCountDeltaCh = 0;
            // These three locals hold running sums while the patch blocks run and become averages
            // only after the last block. The first two collect HC, HR and SC values, and
            // detailAverageDeltaLSC collects the K25, K50 and K75 dL values.
            double detailAverageDeltaL = 0;
            double detailAverageDeltaCh = 0;
            double detailAverageDeltaLSC = 0;
            // The max locals start at 0 and are only ever raised, so a gray block that throws
            // before its max step leaves the previous maximum in place, and with no gray data at
            // all they stay 0. maxDeltaLSC holds the K maximum, the other two the CMY ones.
            double maxDeltaL = 0;
            double maxDeltaCh = 0;
            double maxDeltaLSC = 0;
            // Each gray block sets its matching string to empty during a full run, and the end of
            // the method copies all six into the CMY25 to K75 boxes.
            string kDeltaL25String = "";
            string kDeltaL50String = "";
            string kDeltaL75String = "";
            string cmyDeltaL25String = "";
            string cmyDeltaL50String = "";
            string cmyDeltaL75String = "";

            // Both flags start true and are only ever set to false. passed follows the eight solid
            // and paper dE2000 checks. CMYPassed follows every gray-balance limit, per zone and
            // overall, so a single failing check anywhere is enough to clear it.
            bool passed = true;
            bool CMYPassed = true;
            bool custom_GBCAT = false;
            // targeted becomes true when any solid or paper tolerance is above its threshold. In
            // this method it only fills _g7Targeted and picks between the CustomTargeted and
            // G7Targeted label texts; it never changes a pass result.
            bool targeted = false;

            // These two hold the max-dL and max-dCh limits for the CMY gray summary. They are
            // assigned after the patch blocks, either from the CMY_Graybalance max fields or, with
            // a color-cert file, from the smallest per-zone cert limits.
            double wdlG7Grayscale;
            double wdChG7Grayscale;

            // Label text, fonts, visibility and the table buffers are set only when the full
            // screen is shown. A pass/fail-only run skips all of this.
            if (!_checkPassFailOnly)
            {
                // Every caption is looked up in _resBundle by key, so the text follows whatever
                // language resources are loaded. The same key is reused wherever a header repeats
                // in another part of the grid.
                CyanTitle.Text = _resBundle.GetString("Cyan");
                MagentaTitle.Text = _resBundle.GetString("Magenta");
                // Only the magenta and red titles have their text colour set here, to white; every
                // other title keeps whatever colour it already has.
                MagentaTitle.ForeColor = System.Drawing.Color.White;
                YellowTitle.Text = _resBundle.GetString("Yellow");
                BlackTitle.Text = _resBundle.GetString("Black");
                RedTitle.Text = _resBundle.GetString("Red");
                RedTitle.ForeColor = System.Drawing.Color.White;
                GreenTitle.Text = _resBundle.GetString("Green");
                BlueTitle.Text = _resBundle.GetString("Blue");
                WhiteTitle.Text = _resBundle.GetString("White");
                GrayHCTitle.Text = _resBundle.GetString("GrayHC");
                GrayHRTitle.Text = _resBundle.GetString("GrayHR");
                GraySCTitle.Text = _resBundle.GetString("GraySC");
                DetailsToleranceTitle.Text = _resBundle.GetString("Tolerance");
                DetailsToleranceTitle2.Text = _resBundle.GetString("Tolerance");
                MeasuredValsTitle.Text = _resBundle.GetString("MeasuredVals");
                ReferenceValsTitle.Text = _resBundle.GetString("ReferenceVals");
                PassFailTitle1.Text = _resBundle.GetString("PassFailAbr");
                PassFailTitle2.Text = _resBundle.GetString("PassFailAbr");
                PassFailTitle3.Text = _resBundle.GetString("PassFailAbr");
                LTitle1.Text = _resBundle.GetString("LStar");
                LTitle2.Text = _resBundle.GetString("LStar");
                LTitle3.Text = _resBundle.GetString("LStar");
                LTitle4.Text = _resBundle.GetString("LStar");
                ATitle1.Text = _resBundle.GetString("AStar");
                ATitle2.Text = _resBundle.GetString("AStar");
                ATitle3.Text = _resBundle.GetString("AStar");
                ATitle4.Text = _resBundle.GetString("AStar");
                BTitle1.Text = _resBundle.GetString("BStar");
                BTitle2.Text = _resBundle.GetString("BStar");
                BTitle3.Text = _resBundle.GetString("BStar");
                BTitle4.Text = _resBundle.GetString("BStar");
                DeltaETitle1.Text = _resBundle.GetString("deltaE2000");
                DetailswdLTitle.Text = _resBundle.GetString("wdL");
                DetailswdChTitle.Text = _resBundle.GetString("wdCh");
                CMYwdLTitle1.Text = _resBundle.GetString("CMYwdL");
                CMYwdLTitle2.Text = _resBundle.GetString("CMYwdL");
                CMYwdChTitle1.Text = _resBundle.GetString("CMYwdCh");
                CMYwdChTitle2.Text = _resBundle.GetString("CMYwdCh");
                KwdLTitle1.Text = _resBundle.GetString("KwdL");
                KwdLTitle2.Text = _resBundle.GetString("KwdL");

                // Each title gets the AlraLioFontDefault style again on every full run, so a style
                // changed elsewhere is reset before the summary is shown.
                CyanTitle.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                MagentaTitle.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                YellowTitle.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                BlackTitle.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                RedTitle.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                GreenTitle.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                BlueTitle.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                WhiteTitle.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                GrayHCTitle.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                GrayHRTitle.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                GraySCTitle.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                DetailsToleranceTitle.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                DetailsToleranceTitle2.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                MeasuredValsTitle.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                ReferenceValsTitle.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                PassFailTitle1.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                PassFailTitle2.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                PassFailTitle3.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                LTitle1.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                LTitle2.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                LTitle3.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                LTitle4.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                ATitle1.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                ATitle2.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                ATitle3.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                ATitle4.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                BTitle1.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                BTitle2.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                BTitle3.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                BTitle4.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                DeltaETitle1.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                DetailswdLTitle.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                DetailswdChTitle.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                CMYwdLTitle1.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                CMYwdLTitle2.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                CMYwdChTitle1.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                CMYwdChTitle2.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                KwdLTitle1.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                KwdLTitle2.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                K25Title.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                K50Title.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                K75Title.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                CMY100Title.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                AverageTitle1.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                AverageTitle2.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                MaximumTitle1.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                MaximumTitle2.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;

                // These four text boxes share the Tolerance caption, but only textBox123 and
                // textBox125 are given the default font style below.
                textBox123.Text = _resBundle.GetString("Tolerance");
                textBox125.Text = _resBundle.GetString("Tolerance");
                textBox71.Text = _resBundle.GetString("Tolerance");
                textBox73.Text = _resBundle.GetString("Tolerance");

                textBox123.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;
                textBox125.AlraLioFontStyle = EFontStyle.AlraLioFontDefault;

                // The four NDPaper titles are hidden on every full run. textBox78, textBox80,
                // textBox91 and the six per-level delta boxes further down are hidden too, so the
                // grid always takes the same layout.
                NDPaperTitle2.Visible = false;
                NDPaperPercentTitle2.Visible = false;
                NDPaperCMYTitle2.Visible = false;
                NDPaperKTitle2.Visible = false;

                // The CMY100 reference labels are made visible here. Their text is filled later
                // only if has300Patch is set, so otherwise they show whatever text they already
                // had.
                textBox123.Visible = true;
                textBox125.Visible = true;
                textBox130.Visible = true;
                CMY100RefB.Visible = true;
                textBox35.Visible = true;
                CMY100RefA.Visible = true;
                CMY100RefL.Visible = true;
                textBox39.Visible = true;
                textBox40.Visible = true;
                textBox57.Visible = true;
                textBox71.Visible = true;
                textBox73.Visible = true;
                textBox78.Visible = false;
                textBox80.Visible = false;
                textBox91.Visible = false;
                K25.Visible = false;
                K50.Visible = false;
                K75.Visible = false;
                CMY25.Visible = false;
                CMY50.Visible = false;
                CMY75.Visible = false;

                AverageTitle1.Text = _resBundle.GetString("Average");
                AverageTitle2.Text = _resBundle.GetString("Average");
                MaximumTitle1.Text = _resBundle.GetString("Maximum");
                MaximumTitle2.Text = _resBundle.GetString("Maximum");
                InformativeTitle1.Text = _resBundle.GetString("Informative");
                InformativeTitle2.Text = _resBundle.GetString("Informative");

                K25Title.Text = _resBundle.GetString("K25");
                K50Title.Text = _resBundle.GetString("K50");
                K75Title.Text = _resBundle.GetString("K75");
                CMY100Title.Text = _resBundle.GetString("CMY100");
                SummaryTitle.Text = _resBundle.GetString("GrayBalanceMedianOfZones");

                // Update Tolerances
                HCSummaryTitle.Text = _resBundle.GetString("HighlightContrastAbr");
                HRSummaryTitle.Text = _resBundle.GetString("HighlightRangeAbr");
                SCSummaryTitle.Text = _resBundle.GetString("ShadowContrastAbr");

                // A non-empty ColorCertFilename switches tolerances from the CMY_Graybalance and
                // K_Graybalance fields to the colorCert per-zone fields. The same test is repeated
                // in every gray-patch block.
                if (curJob.ColorCertFilename != "")
                {
                    // In this branch a non-empty ColorCertFilename shows the CMY_Graybalance max
                    // values, the same number for all three zones, with no space after the
                    // caption. The HC, HR and SC blocks below write these six labels again with a
                    // space, choosing the colorCert values when the filename is non-empty. The
                    // text set here therefore stays only for a zone whose block throws before its
                    // display step.
                    HCdLToleranceLabel.Text = _resBundle.GetString("G7wdlTolerance") + string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", CMY_Graybalance_WeightedDeltaLMaxDE);
                    HRdLToleranceLabel.Text = _resBundle.GetString("G7wdlTolerance") + string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", CMY_Graybalance_WeightedDeltaLMaxDE);
                    SCdLToleranceLabel.Text = _resBundle.GetString("G7wdlTolerance") + string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", CMY_Graybalance_WeightedDeltaLMaxDE);
                    HCdChToleranceLabel.Text = _resBundle.GetString("G7wdChTolerance") + string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", CMY_Graybalance_WeightedDeltaChMaxDE);
                    HRdChToleranceLabel.Text = _resBundle.GetString("G7wdChTolerance") + string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", CMY_Graybalance_WeightedDeltaChMaxDE);
                    SCdChToleranceLabel.Text = _resBundle.GetString("G7wdChTolerance") + string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", CMY_Graybalance_WeightedDeltaChMaxDE);
                }
                else
                {
                    // With an empty filename each label shows its own zone's colorCert value: HC,
                    // HR and SC for dL, and likewise for dCh.
                    HCdLToleranceLabel.Text = _resBundle.GetString("G7wdlTolerance") + string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", colorCertCMY_HC_dL);
                    HRdLToleranceLabel.Text = _resBundle.GetString("G7wdlTolerance") + string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", colorCertCMY_HR_dL);
                    SCdLToleranceLabel.Text = _resBundle.GetString("G7wdlTolerance") + string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", colorCertCMY_SC_dL);
                    HCdChToleranceLabel.Text = _resBundle.GetString("G7wdChTolerance") + string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", colorCertCMY_HC_dCh);
                    HRdChToleranceLabel.Text = _resBundle.GetString("G7wdChTolerance") + string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", colorCertCMY_HR_dCh);
                    SCdChToleranceLabel.Text = _resBundle.GetString("G7wdChTolerance") + string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", colorCertCMY_SC_dCh);
                }

                G7wdLTitle1.Text = _resBundle.GetString("G7wdL");
                G7wdLTitle2.Text = _resBundle.GetString("G7wdL");
                G7wdLTitle3.Text = _resBundle.GetString("G7wdL");
                G7wdChTitle1.Text = _resBundle.GetString("G7wdCh");
                G7wdChTitle2.Text = _resBundle.GetString("G7wdCh");
                G7wdChTitle3.Text = _resBundle.GetString("G7wdCh");

                // tableData gets 18 rows. Rows 0 to 7 have 9 cells for the solid and paper
                // patches. Rows 8 to 14 have 10 cells for the gray patches, which add a dCh
                // column. Rows 15 to 17 have 5 cells for the average/max rows. Rows are appended,
                // so the indexes used below are only right when tableData is empty before this
                // runs.
                for (int I = 0; I < 18; I++)
                {
                    // Every row is a fresh List<String> pre-filled with empty strings. This keeps
                    // the indexed writes in the patch blocks within range, and a patch whose block
                    // throws keeps empty cells rather than missing ones.
                    tableData.Add(new List<String>());

                    if (I < 8) //greyscale through paper
                    {
                        for (int J = 0; J < 9; J++)
                        {
                            tableData[I].Add("");
                        }
                    }
                    else if (I >= 8 && I < 15) //g7 structure
                    {
                        // Gray rows need ten cells because column 5 holds dCh, which moves the
                        // tolerance to column 6 and the reference L, a, b to columns 7 to 9. In
                        // the nine-cell solid rows, dE sits in column 4 and the tolerance in
                        // column 5.
                        for (int J = 0; J < 10; J++)
                        {
                            tableData[I].Add("");
                        }
                    }
                    else //Avg/Max structure
                    {
                        // Summary rows 15 to 17 hold, in order, the overall mark, the average, its
                        // limit, the maximum and its limit.
                        for (int J = 0; J < 5; J++)
                        {
                            tableData[I].Add("");
                        }
                    }
                }

                // _gbPassFail is 9 rows by 2 flags, all false at the start. Rows 0 to 5 are K25,
                // HC, K50, HR, K75 and SC. Rows 6 to 8 are the CMY dL, CMY dCh and K dL summaries,
                // with [0] for average and [1] for max. A flag is only ever set to true, never
                // back to false.
                for (int I = 0; I < 9; I++)
                {
                    // For rows 0 to 5, [0] records a passing dL and [1] a passing dCh. The K rows
                    // 0, 2 and 4 only ever set [0], since K has no dCh test, so their [1] stays
                    // false.
                    _gbPassFail.Add(new List<Boolean>());

                    for (int J = 0; J < 2; J++)
                    {
                        _gbPassFail[I].Add(false);
                    }
                }
            }

            // G7 summary page
            try
            {
                // Each patch block has its own try, so a failure in one patch does not stop the
                // rest. A failure after passed or targeted has been changed keeps that change.
                double CyanDeltaE = ColorLib.LabToDE2000(ref cyanMeasured, ref cyanTarget, 1, 1, 1);

                // Failure needs a dE strictly above the tolerance, so a value equal to it passes;
                // for example, dE 2.5 against a tolerance of 2.5 leaves passed unchanged.
                if (CyanDeltaE > cyanTolerance)
                {
                    passed = false;
                }

                // A cyan tolerance above 3.5 marks the run as targeted, which changes the targeted
                // label text further down.
                if (cyanTolerance > 3.5)
                {
                    targeted = true;
                }

                // maxCMYdE is a field that this method only raises and never resets, so it keeps
                // the highest value seen.
                if (CyanDeltaE > maxCMYdE)
                {
                    maxCMYdE = CyanDeltaE;
                }

                // The pass/fail work above runs in both modes; only the display below is skipped
                // for a pass/fail-only run.
                if (!_checkPassFailOnly)
                {
                    if (CyanDeltaE > cyanTolerance)
                    {
                        // The test is repeated here instead of reading passed, because passed may
                        // already be false from another patch. A failed cyan patch shows failX in
                        // red and turns its dE cell red as well.
                        CyanPassTextBox.Text = failX;
                        CyanPassTextBox.ForeColor = System.Drawing.Color.Red;
                        CyandETextBox.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        CyanPassTextBox.Text = passCheck;
                        CyanPassTextBox.ForeColor = System.Drawing.Color.Green;
                        CyandETextBox.ForeColor = System.Drawing.Color.Green;
                    }
                    // NUM_SIG_DIGITS is joined into the format string, giving a fixed-point format
                    // with that many decimals; with 2, an L* of 54.567 would show as 54.57. The
                    // same pattern is used for every number in the grid except the gray tolerance
                    // pairs.
                    CyanLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cyanMeasured.L);
                    CyanATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cyanMeasured.a);
                    CyanBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cyanMeasured.b);
                    CyandETextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", CyanDeltaE);
                    CyanToleranceTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cyanTolerance);
                    CyanRefLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cyanTarget.L);
                    CyanRefATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cyanTarget.a);
                    CyanRefBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cyanTarget.b);

                    // Row 0 copies the text boxes only after they are filled, so tableData holds
                    // exactly the strings on screen, pass mark included.
                    tableData[0][0] = CyanPassTextBox.Text;
                    tableData[0][1] = CyanLTextBox.Text;
                    tableData[0][2] = CyanATextBox.Text;
                    tableData[0][3] = CyanBTextBox.Text;
                    tableData[0][4] = CyandETextBox.Text;
                    tableData[0][5] = CyanToleranceTextBox.Text;
                    tableData[0][6] = CyanRefLTextBox.Text;
                    tableData[0][7] = CyanRefATextBox.Text;
                    tableData[0][8] = CyanRefBTextBox.Text;
                }
            }
            catch (Exception)
            {
                // No valid Cyan data
            }

            // G7 summary page
            try
            {
                // Magenta repeats the cyan steps: the same dE2000 call, strict > for failure, the
                // 3.5 targeted threshold and a chance to raise maxCMYdE.
                double MagentaDeltaE = ColorLib.LabToDE2000(ref magentaMeasured, ref magentaTarget, 1, 1, 1);

                if (MagentaDeltaE > magentaTolerance)
                {
                    passed = false;
                }

                if (magentaTolerance > 3.5)
                {
                    targeted = true;
                }

                if (MagentaDeltaE > maxCMYdE)
                {
                    maxCMYdE = MagentaDeltaE;
                }

                if (!_checkPassFailOnly)
                {
                    if (MagentaDeltaE > magentaTolerance)
                    {
                        MagentaPassTextBox.Text = failX;
                        MagentaPassTextBox.ForeColor = System.Drawing.Color.Red;
                        MagentadETextBox.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        MagentaPassTextBox.Text = passCheck;
                        MagentaPassTextBox.ForeColor = System.Drawing.Color.Green;
                        MagentadETextBox.ForeColor = System.Drawing.Color.Green;
                    }
                    MagentaLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", magentaMeasured.L);
                    MagentaATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", magentaMeasured.a);
                    MagentaBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", magentaMeasured.b);
                    MagentadETextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", MagentaDeltaE);
                    MagentaToleranceTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", magentaTolerance);
                    MagentaRefLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", magentaTarget.L);
                    MagentaRefATextbox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", magentaTarget.a);
                    MagentaRefBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", magentaTarget.b);

                    // Row 1 holds magenta in the same nine-column order as cyan's row 0.
                    tableData[1][0] = MagentaPassTextBox.Text;
                    tableData[1][1] = MagentaLTextBox.Text;
                    tableData[1][2] = MagentaATextBox.Text;
                    tableData[1][3] = MagentaBTextBox.Text;
                    tableData[1][4] = MagentadETextBox.Text;
                    tableData[1][5] = MagentaToleranceTextBox.Text;
                    tableData[1][6] = MagentaRefLTextBox.Text;
                    tableData[1][7] = MagentaRefATextbox.Text;
                    tableData[1][8] = MagentaRefBTextBox.Text;
                }
            }
            catch (Exception)
            {
                // No valid Magenta data
            }

            // G7 summary page
            try
            {
                // Yellow is the last of the three patches that share the 3.5 threshold and
                // maxCMYdE.
                double YellowDeltaE = ColorLib.LabToDE2000(ref yellowMeasured, ref yellowTarget, 1, 1, 1);

                if (YellowDeltaE > yellowTolerance)
                {
                    passed = false;
                }

                if (yellowTolerance > 3.5)
                {
                    targeted = true;
                }

                if (YellowDeltaE > maxCMYdE)
                {
                    maxCMYdE = YellowDeltaE;
                }

                if (!_checkPassFailOnly)
                {
                    // The display uses the same strict comparison, so a yellow dE equal to
                    // yellowTolerance shows passCheck in green.
                    if (YellowDeltaE > yellowTolerance)
                    {
                        YellowPassTextBox.Text = failX;
                        YellowPassTextBox.ForeColor = System.Drawing.Color.Red;
                        YellowdETextbox.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        YellowPassTextBox.Text = passCheck;
                        YellowPassTextBox.ForeColor = System.Drawing.Color.Green;
                        YellowdETextbox.ForeColor = System.Drawing.Color.Green;
                    }
                    YellowLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", yellowMeasured.L);
                    YellowATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", yellowMeasured.a);
                    YellowBTextbox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", yellowMeasured.b);
                    YellowdETextbox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", YellowDeltaE);
                    YellowToleranceTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", yellowTolerance);
                    YellowRefLTextbox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", yellowTarget.L);
                    YellowRefATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", yellowTarget.a);
                    YellowRefBTextbox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", yellowTarget.b);

                    tableData[2][0] = YellowPassTextBox.Text;
                    tableData[2][1] = YellowLTextBox.Text;
                    tableData[2][2] = YellowATextBox.Text;
                    tableData[2][3] = YellowBTextbox.Text;
                    tableData[2][4] = YellowdETextbox.Text;
                    tableData[2][5] = YellowToleranceTextBox.Text;
                    tableData[2][6] = YellowRefLTextbox.Text;
                    tableData[2][7] = YellowRefATextBox.Text;
                    tableData[2][8] = YellowRefBTextbox.Text;
                }
            }
            catch (Exception)
            {
                // No valid Yellow data
            }

            // G7 summary page
            try
            {
                // Black uses the same dE2000 call, and a black failure clears passed like any
                // solid patch. This check is separate from the K25, K50 and K75 gray blocks, which
                // test L* only.
                double BlackDeltaE = ColorLib.LabToDE2000(ref blackMeasured, ref blackTarget, 1, 1, 1);

                if (BlackDeltaE > blackTolerance)
                {
                    passed = false;
                }

                // For black the targeted threshold is 5.0, not the 3.5 used for C, M and Y. Black
                // does not update maxCMYdE.
                if (blackTolerance > 5.0)
                {
                    targeted = true;
                }

                if (!_checkPassFailOnly)
                {
                    if (BlackDeltaE > blackTolerance)
                    {
                        BlackPassTextBox.Text = failX;
                        BlackPassTextBox.ForeColor = System.Drawing.Color.Red;
                        BlackdETextBox.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        BlackPassTextBox.Text = passCheck;
                        BlackPassTextBox.ForeColor = System.Drawing.Color.Green;
                        BlackdETextBox.ForeColor = System.Drawing.Color.Green;
                    }
                    BlackLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", blackMeasured.L);
                    BlackATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", blackMeasured.a);
                    BlackBTextbox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", blackMeasured.b);
                    BlackdETextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", BlackDeltaE);
                    BlackToleranceTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", blackTolerance);
                    BlackRefLTextbox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", blackTarget.L);
                    BlackRefATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", blackTarget.a);
                    BlackRefBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", blackTarget.b);

                    // Row 3 is the black solid, a nine-cell row, unlike the ten-cell K gray rows
                    // 8, 10 and 12.
                    tableData[3][0] = BlackPassTextBox.Text;
                    tableData[3][1] = BlackLTextBox.Text;
                    tableData[3][2] = BlackATextBox.Text;
                    tableData[3][3] = BlackBTextbox.Text;
                    tableData[3][4] = BlackdETextBox.Text;
                    tableData[3][5] = BlackToleranceTextBox.Text;
                    tableData[3][6] = BlackRefLTextbox.Text;
                    tableData[3][7] = BlackRefATextBox.Text;
                    tableData[3][8] = BlackRefBTextBox.Text;
                }
            }
            catch (Exception)
            {
                // No valid Black data
            }

            // G7 summary page
            try
            {
                // Red is the first of three patches that share the 4.2 threshold; none of them
                // touches maxCMYdE.
                double RedDeltaE = ColorLib.LabToDE2000(ref redMeasured, ref redTarget, 1, 1, 1);

                if (RedDeltaE > redTolerance)
                {
                    passed = false;
                }

                // Red, green and blue use a targeted threshold of 4.2 and feed maxRGBdE.
                if (redTolerance > 4.2)
                {
                    targeted = true;
                }

                if (RedDeltaE > maxRGBdE)
                {
                    maxRGBdE = RedDeltaE;
                }

                if (!_checkPassFailOnly)
                {
                    if (RedDeltaE > redTolerance)
                    {
                        RedPassTextBox.Text = failX;
                        RedPassTextBox.ForeColor = System.Drawing.Color.Red;
                        ReddETextBox.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        RedPassTextBox.Text = passCheck;
                        RedPassTextBox.ForeColor = System.Drawing.Color.Green;
                        ReddETextBox.ForeColor = System.Drawing.Color.Green;
                    }
                    RedLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", redMeasured.L);
                    RedATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", redMeasured.a);
                    RedBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", redMeasured.b);
                    ReddETextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", RedDeltaE);
                    RedToleranceTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", redTolerance);
                    RedRefLTextbox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", redTarget.L);
                    RedRefATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", redTarget.a);
                    RedRefBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", redTarget.b);

                    tableData[4][0] = RedPassTextBox.Text;
                    tableData[4][1] = RedLTextBox.Text;
                    tableData[4][2] = RedATextBox.Text;
                    tableData[4][3] = RedBTextBox.Text;
                    tableData[4][4] = ReddETextBox.Text;
                    tableData[4][5] = RedToleranceTextBox.Text;
                    tableData[4][6] = RedRefLTextbox.Text;
                    tableData[4][7] = RedRefATextBox.Text;
                    tableData[4][8] = RedRefBTextBox.Text;
                }
            }
            catch (Exception)
            {
                // No valid Red data
            }

            // G7 summary page
            try
            {
                // Green repeats the red steps with greenTolerance and can raise maxRGBdE.
                double GreenDeltaE = ColorLib.LabToDE2000(ref greenMeasured, ref greenTarget, 1, 1, 1);

                if (GreenDeltaE > greenTolerance)
                {
                    passed = false;
                }

                if (greenTolerance > 4.2)
                {
                    targeted = true;
                }

                if (GreenDeltaE > maxRGBdE)
                {
                    maxRGBdE = GreenDeltaE;
                }

                if (!_checkPassFailOnly)
                {
                    if (GreenDeltaE > greenTolerance)
                    {
                        GreenPassTextBox.Text = failX;
                        GreenPassTextBox.ForeColor = System.Drawing.Color.Red;
                        GreendETextBox.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        GreenPassTextBox.Text = passCheck;
                        GreenPassTextBox.ForeColor = System.Drawing.Color.Green;
                        GreendETextBox.ForeColor = System.Drawing.Color.Green;
                    }
                    GreenLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", greenMeasured.L);
                    GreenATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", greenMeasured.a);
                    GreenBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", greenMeasured.b);
                    GreendETextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", GreenDeltaE);
                    GreenToleranceTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", greenTolerance);
                    GreenRefLTextbox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", greenTarget.L);
                    GreenRefATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", greenTarget.a);
                    GreenRefBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", greenTarget.b);

                    tableData[5][0] = GreenPassTextBox.Text;
                    tableData[5][1] = GreenLTextBox.Text;
                    tableData[5][2] = GreenATextBox.Text;
                    tableData[5][3] = GreenBTextBox.Text;
                    tableData[5][4] = GreendETextBox.Text;
                    tableData[5][5] = GreenToleranceTextBox.Text;
                    tableData[5][6] = GreenRefLTextbox.Text;
                    tableData[5][7] = GreenRefATextBox.Text;
                    tableData[5][8] = GreenRefBTextBox.Text;
                }
            }
            catch (Exception)
            {
                // No valid Green data
            }

            // G7 summary page
            try
            {
                // Blue completes the red, green and blue set. After this block, maxRGBdE holds the
                // largest of the three dE values, or its earlier value if that is larger.
                double BlueDeltaE = ColorLib.LabToDE2000(ref blueMeasured, ref blueTarget, 1, 1, 1);

                if (BlueDeltaE > blueTolerance)
                {
                    passed = false;
                }

                if (blueTolerance > 4.2)
                {
                    targeted = true;
                }

                if (BlueDeltaE > maxRGBdE)
                {
                    maxRGBdE = BlueDeltaE;
                }

                if (!_checkPassFailOnly)
                {
                    if (BlueDeltaE > blueTolerance)
                    {
                        BluePassTextBox.Text = failX;
                        BluePassTextBox.ForeColor = System.Drawing.Color.Red;
                        BluedETextBox.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        BluePassTextBox.Text = passCheck;
                        BluePassTextBox.ForeColor = System.Drawing.Color.Green;
                        BluedETextBox.ForeColor = System.Drawing.Color.Green;
                    }
                    BlueLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", blueMeasured.L);
                    BlueATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", blueMeasured.a);
                    BlueBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", blueMeasured.b);
                    BluedETextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", BlueDeltaE);
                    BlueToleranceTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", blueTolerance);
                    BlueRefLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", blueTarget.L);
                    BlueRefATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", blueTarget.a);
                    BlueRefBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", blueTarget.b);

                    tableData[6][0] = BluePassTextBox.Text;
                    tableData[6][1] = BlueLTextBox.Text;
                    tableData[6][2] = BlueATextBox.Text;
                    tableData[6][3] = BlueBTextBox.Text;
                    tableData[6][4] = BluedETextBox.Text;
                    tableData[6][5] = BlueToleranceTextBox.Text;
                    tableData[6][6] = BlueRefLTextBox.Text;
                    tableData[6][7] = BlueRefATextBox.Text;
                    tableData[6][8] = BlueRefBTextBox.Text;
                }
            }
            catch (Exception)
            {
                // No valid Blue data
            }

            // G7 summary page
            try
            {
                // Paper feeds passed like the solid patches, so a paper dE above paperTolerance is
                // enough on its own to fail the targeted mark.
                double PaperDeltaE = ColorLib.LabToDE2000(ref paperMeasured, ref paperTarget, 1, 1, 1);

                if (PaperDeltaE > paperTolerance)
                {
                    passed = false;
                }

                // Paper uses a targeted threshold of 3.0 and does not feed any max.
                if (paperTolerance > 3.0)
                {
                    targeted = true;
                }

                if (!_checkPassFailOnly)
                {
                    if (PaperDeltaE > paperTolerance)
                    {
                        // The paper result is shown in the White* controls, so the row titled with
                        // the White caption is the paper row.
                        WhitePassTextBox.Text = failX;
                        WhitePassTextBox.ForeColor = System.Drawing.Color.Red;
                        WhitedETextBox.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        WhitePassTextBox.Text = passCheck;
                        WhitePassTextBox.ForeColor = System.Drawing.Color.Green;
                        WhitedETextBox.ForeColor = System.Drawing.Color.Green;
                    }
                    WhiteLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", paperMeasured.L);
                    WhiteATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", paperMeasured.a);
                    WhiteBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", paperMeasured.b);
                    WhitedETextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", PaperDeltaE);
                    WhiteToleranceTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", paperTolerance);
                    WhiteRefLTextbox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", paperTarget.L);
                    WhiteRefATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", paperTarget.a);
                    WhiteRefBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", paperTarget.b);

                    // Row 7 is paper, the last of the nine-cell rows.
                    tableData[7][0] = WhitePassTextBox.Text;
                    tableData[7][1] = WhiteLTextBox.Text;
                    tableData[7][2] = WhiteATextBox.Text;
                    tableData[7][3] = WhiteBTextBox.Text;
                    tableData[7][4] = WhitedETextBox.Text;
                    tableData[7][5] = WhiteToleranceTextBox.Text;
                    tableData[7][6] = WhiteRefLTextbox.Text;
                    tableData[7][7] = WhiteRefATextBox.Text;
                    tableData[7][8] = WhiteRefBTextBox.Text;
                }
            }
            catch (Exception)
            {
                // No valid Paper data
            }

            // G7 summary page
            try
            {
                // K25KPassed is set and read only inside the display parts, so it plays no part in
                // a pass/fail-only run; the overall result comes from CMYPassed instead.
                bool K25KPassed = true;

                if (!_checkPassFailOnly)
                {
                    // The measured L, a and b cells are written first, so they stay filled even if
                    // a later step in this block throws.
                    K25LTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K25Measured.L);
                    K25ATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K25Measured.a);
                    K25BTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K25Measured.b);
                }

                CIELABCOORD Kmeasured = new CIELABCOORD();
                Kmeasured.L = K25Measured.L;
                Kmeasured.a = K25Measured.a;
                Kmeasured.b = K25Measured.b;

                CIELABCOORD Ktarget = new CIELABCOORD();
                Ktarget.L = K25Target.L;
                Ktarget.a = K25Target.a;
                Ktarget.b = K25Target.b;
                // G7Data receives the K25 target here and the K25 dL just after, and every later
                // step in this block reads the dL back from G7Data. If the block throws before
                // these assignments, G7Data keeps whatever it held before.
                G7Data.K25Target.L = K25Target.L;
                G7Data.K25Target.a = K25Target.a;
                G7Data.K25Target.b = K25Target.b;

                // K25 dL is the plain absolute L* difference with no weighting. For example,
                // measured 76.0 against target 74.5 gives 1.5.
                G7Data.K25dL = Math.Abs((K25Measured.L - K25Target.L));
                //updating K maxdeltaL + average deltaL
                if(G7Data.K25dL > maxDeltaLSC)
                {
                    maxDeltaLSC = G7Data.K25dL;
                }
                // The K values go into the LSC locals, apart from the CMY sums, so K and CMY are
                // averaged separately. detailCount rises here but detailCountDeltaCh does not,
                // which is how the K count is recovered at the end.
                detailAverageDeltaLSC = detailAverageDeltaLSC + G7Data.K25dL;
                detailCount = detailCount + 1;


                // With a cert file, K25 is checked against the K highlight-contrast cert limit.
                // This failure goes into CMYPassed, so K gray affects the grayscale result.
                if (curJob.ColorCertFilename == "")
                {
                    // Without a cert file, K25 is tested against
                    // K_Graybalance_WeightedDeltaLMaxDE. K50 and K75 use the same limit in that
                    // case, and the final K max check always uses it.
                    if (G7Data.K25dL > K_Graybalance_WeightedDeltaLMaxDE)
                    {
                        CMYPassed = false;
                    }
                }
                else
                {
                    if (G7Data.K25dL > colorCertK_HC_dL)
                    {
                        CMYPassed = false;
                    }
                }

                // kMax repeats the limit choice just made, so the tolerance cell and the green or
                // red colour use the same value as the CMYPassed test.
                double kMax = K_Graybalance_WeightedDeltaLMaxDE;
                if (curJob.ColorCertFilename != "")
                {
                    kMax = colorCertK_HC_dL;
                }

                if (!_checkPassFailOnly)
                {
                    K25dLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", (G7Data.K25dL));
                    // K rows have no dCh, so the dCh cell is blanked and column 5 of row 8 stays
                    // empty.
                    K25dChTextBox.Text = "";
                    K25ToleranceTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", kMax);
                    K25RefLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K25Target.L);
                    K25RefATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K25Target.a);
                    K25RefBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K25Target.b);

                    kDeltaL25String = "";

                    // Values equal to kMax pass, matching the strict ">" fail test above.
                    if (G7Data.K25dL <= kMax)
                    {
                        K25dLTextBox.ForeColor = System.Drawing.Color.Green;
                        _gbPassFail[0][0] = true;      //This is the white box with green check.
                    }
                    else
                    {
                        K25dLTextBox.ForeColor = System.Drawing.Color.Red;
                        K25KPassed = false;
                    }

                    if (K25KPassed)
                    {
                        K25PassTextBox.Text = passCheck;
                        K25PassTextBox.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        K25PassTextBox.Text = failX;
                        K25PassTextBox.ForeColor = System.Drawing.Color.Red;
                    }

                    // Row 8 copies K25, with kMax in tolerance column 6.
                    tableData[8][0] = K25PassTextBox.Text;
                    tableData[8][1] = K25LTextBox.Text;
                    tableData[8][2] = K25ATextBox.Text;
                    tableData[8][3] = K25BTextBox.Text;
                    tableData[8][4] = K25dLTextBox.Text;
                    tableData[8][5] = K25dChTextBox.Text;
                    tableData[8][6] = K25ToleranceTextBox.Text;
                    tableData[8][7] = K25RefLTextBox.Text;
                    tableData[8][8] = K25RefATextBox.Text;
                    tableData[8][9] = K25RefBTextBox.Text;
                }
            }
            catch (Exception)
            {
                // No valid K25 
            }


            // G7 summary page
            try
            {
                bool G7Passed = true;

                if (!_checkPassFailOnly)
                {
                    // The pass cell is emptied and set green before any calculation. If a later
                    // step throws, the HC row shows an empty green pass cell rather than a result
                    // from before.
                    HCPassTextBox.Text = "";
                    HCPassTextBox.ForeColor = System.Drawing.Color.Green;
                    HCLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cmy25Measured.L);
                    HCATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cmy25Measured.a);
                    HCBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cmy25Measured.b);
                }

                // HCMeasured and HCTarget are CIELABCOORD copies of the cmy25 values. They are
                // passed by ref to CIELabToCIELCh and also supply a* and b* for the dCh distance.
                CIELABCOORD HCMeasured = new CIELABCOORD();
                HCMeasured.L = cmy25Measured.L;
                HCMeasured.a = cmy25Measured.a;
                HCMeasured.b = cmy25Measured.b;

                // Converting to LCh leaves L* unchanged, so HCdL equals the plain Lab L*
                // difference.
                CIELCHCOORD HCMeasured1 = ColorLib.CIELabToCIELCh(ref HCMeasured);

                CIELABCOORD HCTarget = new CIELABCOORD();
                HCTarget.L = cmy25Target.L;
                HCTarget.a = cmy25Target.a;
                HCTarget.b = cmy25Target.b;

                CIELCHCOORD HCTarget1 = ColorLib.CIELabToCIELCh(ref HCTarget);

                // G7Data receives the HC target and both deltas. The deltas are read back from
                // G7Data for the max, sum and limit tests below, so all of those tests use the
                // same stored numbers.
                G7Data.HCTarget.L = cmy25Target.L;
                G7Data.HCTarget.a = cmy25Target.a;
                G7Data.HCTarget.b = cmy25Target.b;

                G7Data.HCdL = Math.Abs((HCMeasured1.L - HCTarget1.L));
                // HC dCh is the distance between the measured and target a*,b* points. For
                // example, a difference of 3 in a* and 4 in b* gives 5.
                G7Data.HCdCh = Math.Sqrt(Math.Pow((HCMeasured.a - HCTarget.a), 2) + Math.Pow((HCMeasured.b - HCTarget.b), 2));
                //temp code - updating maxdeltaL/Ch + average deltaL/Ch
                if (G7Data.HCdL > maxDeltaL)
                {
                    maxDeltaL = G7Data.HCdL;
                }
                if (G7Data.HCdCh > maxDeltaCh)
                {
                    maxDeltaCh = G7Data.HCdCh;
                }
                // HC adds once to each sum and each counter, as HR and SC do, so with all three
                // blocks done the CMY divisor is 3.
                detailAverageDeltaL = detailAverageDeltaL + G7Data.HCdL;
                detailCount = detailCount + 1;

                detailAverageDeltaCh = detailAverageDeltaCh + G7Data.HCdCh;
                detailCountDeltaCh = detailCountDeltaCh + 1;

                // Outside the cert path, HC is checked against the CMY max fields for both dL and
                // dCh. Either one over its limit clears CMYPassed.
                if (curJob.ColorCertFilename == "")
                {
                    // Each limit test uses strict >, so a value equal to its limit passes. Without
                    // a cert file, HC, HR and SC all share the two CMY_Graybalance max fields.
                    if (G7Data.HCdL > CMY_Graybalance_WeightedDeltaLMaxDE)
                    {
                        CMYPassed = false;
                    }
                    if (G7Data.HCdCh > CMY_Graybalance_WeightedDeltaChMaxDE)
                    {
                        CMYPassed = false;
                    }
                }
                else
                {
                    // With a cert file each zone has its own pair of limits; HC uses
                    // colorCertCMY_HC_dL and colorCertCMY_HC_dCh.
                    if (G7Data.HCdL > colorCertCMY_HC_dL)
                    {
                        CMYPassed = false;
                    }
                    if (G7Data.HCdCh > colorCertCMY_HC_dCh)
                    {
                        CMYPassed = false;
                    }
                }

                if (!_checkPassFailOnly)
                {
                    // wdlMax and wdChMax redo the limit choice above for display, so the tolerance
                    // cell, the labels and the colours match the CMYPassed test.
                    double wdlMax = CMY_Graybalance_WeightedDeltaLMaxDE;
                    double wdChMax = CMY_Graybalance_WeightedDeltaChMaxDE;

                    if (curJob.ColorCertFilename != "")
                    {
                        wdlMax = colorCertCMY_HC_dL;
                        wdChMax = colorCertCMY_HC_dCh;
                    }
                    HCdLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", (G7Data.HCdL));
                    HCdChTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", (G7Data.HCdCh));
                    // The tolerance cell always shows one decimal place, whatever NUM_SIG_DIGITS
                    // is, formatted as "dL/dCh", for example "1.5/3.0".
                    HCToleranceTextBox.Text = String.Format("{0:f1}", wdlMax) + "/" + String.Format("{0:f1}", wdChMax);
                    HCRefLTextbox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cmy25Target.L);
                    HCRefATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cmy25Target.a);
                    HCRefBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cmy25Target.b);

                    // This replaces the tolerance label text set earlier in the method, this time
                    // with a space before the number.
                    HCdLToleranceLabel.Text = _resBundle.GetString("G7wdlTolerance") + " " + string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", wdlMax);
                    HCdChToleranceLabel.Text = _resBundle.GetString("G7wdChTolerance") + " " + string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", wdChMax);

                    cmyDeltaL25String = "";

                    // The label value is computed again from the same inputs as G7Data.HCdL, so
                    // both always show the same number.
                    HCdLLabel.Text = String.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", Math.Abs(HCMeasured1.L - HCTarget1.L));
                    HCdChLabel.Text = String.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", Math.Sqrt(Math.Pow((HCMeasured.a - HCTarget.a), 2) + Math.Pow((HCMeasured.b - HCTarget.b), 2)));

                    // G7Passed only decides what this row shows. CMYPassed has already been set
                    // above for the overall result.
                    if (G7Data.HCdL <= wdlMax)
                    {
                        HCdLTextBox.ForeColor = System.Drawing.Color.Green;
                        // Each passing part sets its own flag, so HC can have [1][0] true and
                        // [1][1] false when dL passes and dCh fails.
                        _gbPassFail[1][0] = true;
                    }
                    else
                    {
                        HCdLTextBox.ForeColor = System.Drawing.Color.Red;
                        G7Passed = false;
                    }

                    if (G7Data.HCdCh <= wdChMax)
                    {
                        HCdChTextBox.ForeColor = System.Drawing.Color.Green;
                        _gbPassFail[1][1] = true;
                    }
                    else
                    {
                        HCdChTextBox.ForeColor = System.Drawing.Color.Red;
                        G7Passed = false;
                    }


                    // The HC pass mark shows passCheck only when both dL and dCh are within their
                    // limits.
                    if (G7Passed)
                    {
                        HCPassTextBox.Text = passCheck;
                        HCPassTextBox.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        HCPassTextBox.Text = failX;
                        HCPassTextBox.ForeColor = System.Drawing.Color.Red;
                    }

                    // Row 9 is HC; column 5 here carries a real dCh value, unlike the K rows.
                    tableData[9][0] = HCPassTextBox.Text;
                    tableData[9][1] = HCLTextBox.Text;
                    tableData[9][2] = HCATextBox.Text;
                    tableData[9][3] = HCBTextBox.Text;
                    tableData[9][4] = HCdLTextBox.Text;
                    tableData[9][5] = HCdChTextBox.Text;
                    tableData[9][6] = HCToleranceTextBox.Text;
                    tableData[9][7] = HCRefLTextbox.Text;
                    tableData[9][8] = HCRefATextBox.Text;
                    tableData[9][9] = HCRefBTextBox.Text;
                }
            }
            catch (Exception)
            {
                // No valid CMY25 
            }

            // G7 summary page
            try
            {
                bool K50KPassed = true;

                if (!_checkPassFailOnly)
                {
                    // Unlike K25, K50 empties its pass cell and sets it green first, so a throw
                    // later in this block leaves that cell empty.
                    K50PassTextBox.Text = "";
                    K50PassTextBox.ForeColor = System.Drawing.Color.Green;
                    K50LTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K50Measured.L);
                    K50ATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K50Measured.a);
                    K50BTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K50Measured.b);
                }

                CIELABCOORD K50measured = new CIELABCOORD();
                K50measured.L = K50Measured.L;
                K50measured.a = K50Measured.a;
                K50measured.b = K50Measured.b;

                // K50 takes L* from the LCh form, where K25 took it from Lab directly; both give
                // the same difference.
                CIELCHCOORD K50measured1 = ColorLib.CIELabToCIELCh(ref K50measured);

                CIELABCOORD K50target = new CIELABCOORD();
                K50target.L = K50Target.L;
                K50target.a = K50Target.a;
                K50target.b = K50Target.b;

                CIELCHCOORD K50target1 = ColorLib.CIELabToCIELCh(ref K50target);

                G7Data.K50Target.L = K50Target.L;
                G7Data.K50Target.a = K50Target.a;
                G7Data.K50Target.b = K50Target.b;

                // K50 dL is the plain L* difference, the same as K25. Only K75 uses weighting.
                G7Data.K50dL = Math.Abs((K50measured1.L - K50target1.L));
                //updating K maxdeltaL + average deltaL
                if (G7Data.K50dL > maxDeltaLSC)
                {
                    maxDeltaLSC = G7Data.K50dL;
                }
                detailAverageDeltaLSC = detailAverageDeltaLSC + G7Data.K50dL;
                detailCount = detailCount + 1;


                // With a cert file K50 is held to colorCertK_HR_dL, which pairs it with the HR
                // zone just as K25 pairs with HC.
                double kMax = K_Graybalance_WeightedDeltaLMaxDE;
                if (curJob.ColorCertFilename != "")
                {
                    kMax = colorCertK_HR_dL;
                }

                // Unlike K25, this check uses kMax for both the cert and non-cert paths.
                if (G7Data.K50dL > kMax)
                {
                    CMYPassed = false;
                }

                if (!_checkPassFailOnly)
                {
                    K50dLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", (G7Data.K50dL));
                    K50dChTextBox.Text = "";
                    K50ToleranceTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", kMax);
                    K50RefLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K50Target.L);
                    K50RefATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K50Target.a);
                    K50RefBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K50Target.b);

                    kDeltaL50String = "";

                    if (G7Data.K50dL <= kMax)
                    {
                        K50dLTextBox.ForeColor = System.Drawing.Color.Green;
                        _gbPassFail[2][0] = true;      //This is the white box with green check.
                    }
                    else
                    {
                        K50dLTextBox.ForeColor = System.Drawing.Color.Red;
                        K50KPassed = false;
                    }

                    // K50KPassed has only the dL test, so the pass mark simply follows the dL
                    // colour.
                    if (K50KPassed)
                    {
                        K50PassTextBox.Text = passCheck;
                        K50PassTextBox.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        K50PassTextBox.Text = failX;
                        K50PassTextBox.ForeColor = System.Drawing.Color.Red;
                    }

                    // Row 10 copies K50.
                    tableData[10][0] = K50PassTextBox.Text;
                    tableData[10][1] = K50LTextBox.Text;
                    tableData[10][2] = K50ATextBox.Text;
                    tableData[10][3] = K50BTextBox.Text;
                    tableData[10][4] = K50dLTextBox.Text;
                    tableData[10][5] = K50dChTextBox.Text;
                    tableData[10][6] = K50ToleranceTextBox.Text;
                    tableData[10][7] = K50RefLTextBox.Text;
                    tableData[10][8] = K50RefATextBox.Text;
                    tableData[10][9] = K50RefBTextBox.Text;
                }

            }
            catch (Exception)
            {
                // No valid K50 
            }


            // G7 summary page
            try
            {
                bool G7Passed = true;

                if (!_checkPassFailOnly)
                {
                    // HR also clears its pass cell first, so a failed calculation leaves it empty
                    // and green.
                    HRPassTextBox.Text = "";
                    HRPassTextBox.ForeColor = System.Drawing.Color.Green;
                    HRLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cmy50Measured.L);
                    HRATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cmy50Measured.a);
                    HRBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cmy50Measured.b);
                }

                // HR writes its target to G7Data straight from cmy50Target, without CIELABCOORD
                // copies.
                G7Data.HRTarget.L = cmy50Target.L;
                G7Data.HRTarget.a = cmy50Target.a;
                G7Data.HRTarget.b = cmy50Target.b;

                // HR uses Lab values directly with no LCh conversion. The L* difference is the
                // same either way.
                G7Data.HRdL = Math.Abs((cmy50Measured.L - cmy50Target.L));
                // HRdCh is the straight-line distance in the a*,b* plane; measured a* 1, b* -2
                // against target 0, 0 gives the square root of 5, about 2.24.
                G7Data.HRdCh = Math.Sqrt(Math.Pow((cmy50Measured.a - cmy50Target.a), 2) + Math.Pow((cmy50Measured.b - cmy50Target.b), 2));
                //temp code - updating maxdeltaL/Ch + average deltaL/Ch
                if (G7Data.HRdL > maxDeltaL)
                {
                    maxDeltaL = G7Data.HRdL;
                }
                if (G7Data.HRdCh > maxDeltaCh)
                {
                    maxDeltaCh = G7Data.HRdCh;
                }
                detailAverageDeltaL = detailAverageDeltaL + G7Data.HRdL;
                detailCount = detailCount + 1;

                detailAverageDeltaCh = detailAverageDeltaCh + G7Data.HRdCh;
                detailCountDeltaCh = detailCountDeltaCh + 1;

                // Without a cert file, HR uses the same shared CMY_Graybalance limits as HC; with
                // one, it uses the HR-specific pair.
                if (curJob.ColorCertFilename == "")
                {
                    if (G7Data.HRdL > CMY_Graybalance_WeightedDeltaLMaxDE)
                    {
                        CMYPassed = false;
                    }
                    if (G7Data.HRdCh > CMY_Graybalance_WeightedDeltaChMaxDE)
                    {
                        CMYPassed = false;
                    }
                }
                else
                {
                    if (G7Data.HRdL > colorCertCMY_HR_dL)
                    {
                        CMYPassed = false;
                    }
                    if (G7Data.HRdCh > colorCertCMY_HR_dCh)
                    {
                        CMYPassed = false;
                    }
                }

                if (!_checkPassFailOnly)
                {
                    double wdlMax = CMY_Graybalance_WeightedDeltaLMaxDE;
                    double wdChMax = CMY_Graybalance_WeightedDeltaChMaxDE;

                    if (curJob.ColorCertFilename != "")
                    {
                        wdlMax = colorCertCMY_HR_dL;
                        wdChMax = colorCertCMY_HR_dCh;
                    }

                    HRdLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", (G7Data.HRdL));
                    HRdChTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", (G7Data.HRdCh));
                    HRToleranceTextBox.Text = String.Format("{0:f1}", wdlMax) + "/" + String.Format("{0:f1}", wdChMax);
                    HRRefLTextbox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cmy50Target.L);
                    HRRefATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cmy50Target.a);
                    HRRefBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cmy50Target.b);

                    HRdLToleranceLabel.Text = _resBundle.GetString("G7wdlTolerance") + " " + string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", wdlMax);
                    HRdChToleranceLabel.Text = _resBundle.GetString("G7wdChTolerance") + " " + string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", wdChMax);

                    cmyDeltaL50String = "";

                    // These labels recompute the same expressions as HRdL and HRdCh, so they
                    // always show the same numbers as the dL and dCh cells.
                    HRdLLabel.Text = String.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", Math.Abs(cmy50Measured.L - cmy50Target.L));
                    HRdChLabel.Text = String.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", Math.Sqrt(Math.Pow((cmy50Measured.a - cmy50Target.a), 2) + Math.Pow((cmy50Measured.b - cmy50Target.b), 2)));

                    if (G7Data.HRdL <= wdlMax)
                    {
                        HRdLTextBox.ForeColor = System.Drawing.Color.Green;
                        // _gbPassFail[3] holds HR's dL and dCh flags.
                        _gbPassFail[3][0] = true;
                    }
                    else
                    {
                        HRdLTextBox.ForeColor = System.Drawing.Color.Red;
                        G7Passed = false;
                    }

                    if (G7Data.HRdCh <= wdChMax)
                    {
                        HRdChTextBox.ForeColor = System.Drawing.Color.Green;
                        _gbPassFail[3][1] = true;
                    }
                    else
                    {
                        HRdChTextBox.ForeColor = System.Drawing.Color.Red;
                        G7Passed = false;
                    }


                    if (G7Passed)
                    {
                        HRPassTextBox.Text = passCheck;
                        HRPassTextBox.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        HRPassTextBox.Text = failX;
                        HRPassTextBox.ForeColor = System.Drawing.Color.Red;
                    }

                    // Row 11 is HR.
                    tableData[11][0] = HRPassTextBox.Text;
                    tableData[11][1] = HRLTextBox.Text;
                    tableData[11][2] = HRATextBox.Text;
                    tableData[11][3] = HRBTextBox.Text;
                    tableData[11][4] = HRdLTextBox.Text;
                    tableData[11][5] = HRdChTextBox.Text;
                    tableData[11][6] = HRToleranceTextBox.Text;
                    tableData[11][7] = HRRefLTextbox.Text;
                    tableData[11][8] = HRRefATextBox.Text;
                    tableData[11][9] = HRRefBTextBox.Text;
                }
            }
            catch (Exception)
            {
                // No valid CMY50 
            }

            // G7 summary page
            try
            {
                bool K75KPassed = true;

                if (!_checkPassFailOnly)
                {
                    // K75 clears its pass cell first, like K50.
                    K75PassTextBox.Text = "";
                    K75PassTextBox.ForeColor = System.Drawing.Color.Green;
                    K75LTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K75Measured.L);
                    K75ATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K75Measured.a);
                    K75BTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K75Measured.b);
                }

                CIELABCOORD K75measured = new CIELABCOORD();
                K75measured.L = K75Measured.L;
                K75measured.a = K75Measured.a;
                K75measured.b = K75Measured.b;

                CIELCHCOORD K75measured1 = ColorLib.CIELabToCIELCh(ref K75measured);

                CIELABCOORD K75target = new CIELABCOORD();
                K75target.L = K75Target.L;
                K75target.a = K75Target.a;
                K75target.b = K75Target.b;

                CIELCHCOORD K75Target1 = ColorLib.CIELabToCIELCh(ref K75target);

                // This DynamicG7 instance lives only in this block and is used once, for K75dL.
                G7.DynamicG7 dg7 = new G7.DynamicG7();
                G7Data.K75Target.L = K75Target.L;
                G7Data.K75Target.a = K75Target.a;
                G7Data.K75Target.b = K75Target.b;

                // K75 dL is weighted through DynamicG7 with level 75, so it is not a plain L*
                // difference like K25 and K50.
                G7Data.K75dL = dg7.CalculateWeightedDeltaLValue(K75measured.L, K75target.L, 75);
                //updating K maxdeltaL + average deltaL
                if (G7Data.K75dL > maxDeltaLSC)
                {
                    maxDeltaLSC = G7Data.K75dL;
                }
                detailAverageDeltaLSC = detailAverageDeltaLSC + G7Data.K75dL;
                detailCount = detailCount + 1;

                // With a cert file K75 is held to colorCertK_SC_dL, which pairs it with the SC
                // zone.
                double kMax = K_Graybalance_WeightedDeltaLMaxDE;
                if (curJob.ColorCertFilename != "")
                {
                    kMax = colorCertK_SC_dL;
                }


                // A K75dL equal to kMax passes both here and in the display, since only a strictly
                // greater value fails.
                if (G7Data.K75dL > kMax)
                {
                    CMYPassed = false;
                }

                if (!_checkPassFailOnly)
                {
                    K75dLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", (G7Data.K75dL));
                    K75dChTextBox.Text = "";
                    K75ToleranceTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", kMax);
                    K75RefLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K75Target.L);
                    K75RefATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K75Target.a);
                    K75RefBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K75Target.b);

                    kDeltaL75String = "";


                    if (G7Data.K75dL <= kMax)
                    {
                        K75dLTextBox.ForeColor = System.Drawing.Color.Green;
                        _gbPassFail[4][0] = true;      //This is the white box with green check.
                    }
                    else
                    {
                        K75dLTextBox.ForeColor = System.Drawing.Color.Red;
                        K75KPassed = false;
                    }

                    if (K75KPassed)
                    {
                        K75PassTextBox.Text = passCheck;
                        K75PassTextBox.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        K75PassTextBox.Text = failX;
                        K75PassTextBox.ForeColor = System.Drawing.Color.Red;
                    }

                    // Row 12 copies K75; its dL cell shows the weighted value, not a plain L*
                    // difference.
                    tableData[12][0] = K75PassTextBox.Text;
                    tableData[12][1] = K75LTextBox.Text;
                    tableData[12][2] = K75ATextBox.Text;
                    tableData[12][3] = K75BTextBox.Text;
                    tableData[12][4] = K75dLTextBox.Text;
                    tableData[12][5] = K75dChTextBox.Text;
                    tableData[12][6] = K75ToleranceTextBox.Text;
                    tableData[12][7] = K75RefLTextBox.Text;
                    tableData[12][8] = K75RefATextBox.Text;
                    tableData[12][9] = K75RefBTextBox.Text;
                }

            }
            catch (Exception)
            {
                // No valid K75 
            }


            // G7 summary page
            try
            {
                bool G7Passed = true;

                if (!_checkPassFailOnly)
                {
                    // SC also clears its pass cell first, so a throw below leaves it empty and
                    // green.
                    SCPassTextBox.Text = "";
                    SCPassTextBox.ForeColor = System.Drawing.Color.Green;
                    SCLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cmy75Measured.L);
                    SCATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cmy75Measured.a);
                    SCBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cmy75Measured.b);
                }

                CIELABCOORD SCMeasured = new CIELABCOORD();
                SCMeasured.L = cmy75Measured.L;
                SCMeasured.a = cmy75Measured.a;
                SCMeasured.b = cmy75Measured.b;

                CIELCHCOORD SCMeasured1 = ColorLib.CIELabToCIELCh(ref SCMeasured);

                CIELABCOORD SCTarget = new CIELABCOORD();
                SCTarget.L = cmy75Target.L;
                SCTarget.a = cmy75Target.a;
                SCTarget.b = cmy75Target.b;

                CIELCHCOORD SCTarget1 = ColorLib.CIELabToCIELCh(ref SCTarget);

                // dgSC is kept in a local because it is called four times: twice for the stored SC
                // values and twice more for the labels below.
                G7.DynamicG7 dgSC = new G7.DynamicG7();
                G7Data.SCTarget.L = cmy75Target.L;
                G7Data.SCTarget.a = cmy75Target.a;
                G7Data.SCTarget.b = cmy75Target.b;
                // SCdL is computed from the measured and target L* with 75, the same call shape
                // used for K75dL.
                G7Data.SCdL = dgSC.CalculateWeightedDeltaLValue(SCMeasured.L, SCTarget.L, 75);
                // SC dL and dCh are both weighted through DynamicG7 at level 75. HC and HR are not
                // weighted.
                G7Data.SCdCh = dgSC.CalculateWeightedDeltaChValue(SCMeasured.a, SCMeasured.b, SCTarget.a, SCTarget.b, 75);
                //temp code - updating maxdeltaL/Ch + average deltaL/Ch
                if (G7Data.SCdL > maxDeltaL)
                {
                    maxDeltaL = G7Data.SCdL;
                }
                if (G7Data.SCdCh > maxDeltaCh)
                {
                    maxDeltaCh = G7Data.SCdCh;
                }
                // SC's weighted values go into the same max and sum locals as HC's and HR's plain
                // ones, so the CMY averages and maxima combine weighted and unweighted numbers.
                detailAverageDeltaL = detailAverageDeltaL + G7Data.SCdL;
                detailCount = detailCount + 1;

                detailAverageDeltaCh = detailAverageDeltaCh + G7Data.SCdCh;
                detailCountDeltaCh = detailCountDeltaCh + 1;

                if (curJob.ColorCertFilename == "")
                {
                    if (G7Data.SCdL > CMY_Graybalance_WeightedDeltaLMaxDE)
                    {
                        CMYPassed = false;
                    }
                    if (G7Data.SCdCh > CMY_Graybalance_WeightedDeltaChMaxDE)
                    {
                        CMYPassed = false;
                    }
                }
                else
                {
                    // With a cert file SC uses colorCertCMY_SC_dL and colorCertCMY_SC_dCh.
                    if (G7Data.SCdL > colorCertCMY_SC_dL)
                    {
                        CMYPassed = false;
                    }
                    if (G7Data.SCdCh > colorCertCMY_SC_dCh)
                    {
                        CMYPassed = false;
                    }
                }

                if (!_checkPassFailOnly)
                {
                    double wdlMax = CMY_Graybalance_WeightedDeltaLMaxDE;
                    double wdChMax = CMY_Graybalance_WeightedDeltaChMaxDE;

                    if (curJob.ColorCertFilename != "")
                    {
                        wdlMax = colorCertCMY_SC_dL;
                        wdChMax = colorCertCMY_SC_dCh;
                    }
                    SCdLTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", (G7Data.SCdL));
                    SCdChTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", (G7Data.SCdCh));
                    SCToleranceTextBox.Text = String.Format("{0:f1}", wdlMax) + "/" + String.Format("{0:f1}", wdChMax);
                    SCRefLTextbox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cmy75Target.L);
                    SCRefATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cmy75Target.a);
                    SCRefBTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", cmy75Target.b);

                    SCdLToleranceLabel.Text = _resBundle.GetString("G7wdlTolerance") + " " + string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", wdlMax);
                    SCdChToleranceLabel.Text = _resBundle.GetString("G7wdChTolerance") + " " + string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", wdChMax);

                    cmyDeltaL75String = "";

                    // These labels call the weighted functions again with the same inputs, so the
                    // values match SCdL and SCdCh.
                    SCdLLabel.Text = String.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", dgSC.CalculateWeightedDeltaLValue(SCMeasured.L, SCTarget.L, 75));
                    SCdChLabel.Text = String.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", dgSC.CalculateWeightedDeltaChValue(SCMeasured.a, SCMeasured.b, SCTarget.a, SCTarget.b, 75));

                    if (G7Data.SCdL <= wdlMax)
                    {
                        SCdLTextBox.ForeColor = System.Drawing.Color.Green;
                        // _gbPassFail[5] holds SC's flags; the CMY300 row gets none.
                        _gbPassFail[5][0] = true;
                    }
                    else
                    {
                        SCdLTextBox.ForeColor = System.Drawing.Color.Red;
                        G7Passed = false;
                    }

                    if (G7Data.SCdCh <= wdChMax)
                    {
                        SCdChTextBox.ForeColor = System.Drawing.Color.Green;
                        _gbPassFail[5][1] = true;
                    }
                    else
                    {
                        SCdChTextBox.ForeColor = System.Drawing.Color.Red;
                        G7Passed = false;
                    }


                    if (G7Passed)
                    {
                        SCPassTextBox.Text = passCheck;
                        SCPassTextBox.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        SCPassTextBox.Text = failX;
                        SCPassTextBox.ForeColor = System.Drawing.Color.Red;
                    }

                    // Row 13 is SC, the last gray row with a pass test.
                    tableData[13][0] = SCPassTextBox.Text;
                    tableData[13][1] = SCLTextBox.Text;
                    tableData[13][2] = SCATextBox.Text;
                    tableData[13][3] = SCBTextBox.Text;
                    tableData[13][4] = SCdLTextBox.Text;
                    tableData[13][5] = SCdChTextBox.Text;
                    tableData[13][6] = SCToleranceTextBox.Text;
                    tableData[13][7] = SCRefLTextbox.Text;
                    tableData[13][8] = SCRefATextBox.Text;
                    tableData[13][9] = SCRefBTextBox.Text;

                }
            }
            catch (Exception)
            {
                // No valid CMY75 
            }

            // G7 summary page
            try
            {

                if (!_checkPassFailOnly)
                {
                    // The CMY300 patch is informative only. It never changes passed or CMYPassed.
                    CMY100LTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", CMY300Measured.L);
                    CMY100ATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", CMY300Measured.a);
                    CMY100BTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", CMY300Measured.b);

                    // Row 14's pass cell is empty, and its dL and tolerance cells read
                    // Informative, since this patch has no pass test. The CMY100 controls show the
                    // CMY300 values.
                    tableData[14][0] = "";
                    tableData[14][1] = CMY100LTextBox.Text;
                    tableData[14][2] = CMY100ATextBox.Text;
                    tableData[14][3] = CMY100BTextBox.Text;
                    tableData[14][4] = _resBundle.GetString("Informative");
                    tableData[14][5] = "";
                    tableData[14][6] = _resBundle.GetString("Informative");
                    tableData[14][7] = CMY100RefL.Text;
                    tableData[14][8] = CMY100RefA.Text;
                    tableData[14][9] = CMY100RefB.Text;

                    // The reference labels are updated after row 14 has copied them, so row 14
                    // holds their earlier text.
                    if (has300Patch)
                    {
                        // The reference labels are only filled when has300Patch is set; otherwise
                        // they keep their earlier text.
                        CMY100RefL.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", CMY300Target.L);
                        CMY100RefA.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", CMY300Target.a);
                        CMY100RefB.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", CMY300Target.b);
                    }

                }
            }
            catch (Exception)
            {
                // No valid CMY300
            }

            // 3x3 GBCAT, show CMY300 Measured value only.
            try
            {

                // This block always runs after the one above and overwrites row 14, leaving the
                // reference cells empty.
                if (!_checkPassFailOnly)
                {
                    // The measured values are written again unchanged, so the CMY100 text boxes
                    // show the same as after the block above.
                    CMY100LTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", CMY300Measured.L);
                    CMY100ATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", CMY300Measured.a);
                    CMY100BTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", CMY300Measured.b);

                    tableData[14][0] = "";
                    tableData[14][1] = CMY100LTextBox.Text;
                    tableData[14][2] = CMY100ATextBox.Text;
                    tableData[14][3] = CMY100BTextBox.Text;
                    tableData[14][4] = _resBundle.GetString("Informative");
                    tableData[14][5] = "";
                    tableData[14][6] = _resBundle.GetString("Informative");
                    // Clearing columns 7 to 9 means row 14 never carries reference values,
                    // whatever has300Patch is, while the on-screen reference labels can still show
                    // them.
                    tableData[14][7] = "";
                    tableData[14][8] = "";
                    tableData[14][9] = "";
                }
            }
            catch (Exception)
            {
                // No valid CMY300
            }

            //To meet G7, these three tolerances must pass.
            detailAverageDeltaL = detailAverageDeltaL / detailCountDeltaCh;
            // For example, HC dCh 1.0, HR dCh 2.0 and SC dCh 3.0 sum to 6.0, and 6.0 / 3 gives
            // 2.0.
            detailAverageDeltaCh = detailAverageDeltaCh / detailCountDeltaCh;
            // For example, K25 dL 1.0, K50 dL 2.0 and K75 weighted dL 3.0 sum to 6.0. Only the K
            // blocks are counted, so the result is 2.0.
            detailAverageDeltaLSC = detailAverageDeltaLSC / (detailCount - detailCountDeltaCh);
            // detailAverageDeltaL was divided by detailCountDeltaCh, which counts exactly the HC,
            // HR and SC blocks that added to it. For example, HC 1.0, HR 1.5 and SC 2.0 sum to
            // 4.5, and 4.5 / 3 gives 1.5. The K divisor is detailCount minus that count: 6 - 3 = 3
            // with every block done, or 2 if one K block threw before its sum step.
            wdlG7Grayscale = CMY_Graybalance_WeightedDeltaLMaxDE;
            wdChG7Grayscale = CMY_Graybalance_WeightedDeltaChMaxDE;

            if (curJob.ColorCertFilename != "")
            {
                // With a color-cert file the grayscale max limit is the smallest of the three
                // per-zone cert limits. For example, HC 1.5, HR 2.0 and SC 3.0 give 1.5. Without a
                // cert file the two CMY_Graybalance max fields are used.
                wdlG7Grayscale = Math.Min(Math.Min(colorCertCMY_HC_dL, colorCertCMY_HR_dL), colorCertCMY_SC_dL);
                wdChG7Grayscale = Math.Min(Math.Min(colorCertCMY_HC_dCh, colorCertCMY_HR_dCh), colorCertCMY_SC_dCh);
            }

            // These checks run after every patch block, so CMYPassed now combines the per-zone
            // tests made above with the average and max tests here.
            if (detailAverageDeltaL > CMY_Graybalance_WeightedDeltaLAvgDE)
            {
                CMYPassed = false;
            }

            if (detailAverageDeltaCh > CMY_Graybalance_WeightedDeltaChAvgDE)
            {
                CMYPassed = false;
            }

            if (detailAverageDeltaLSC > K_Graybalance_WeightedDeltaLAvgDE)
            {
                CMYPassed = false;
            }

            // The max limits use wdlG7Grayscale, which the cert file can lower. The average limits
            // always use the CMY_Graybalance and K_Graybalance average fields.
            if (maxDeltaL > wdlG7Grayscale)
            {
                CMYPassed = false;
            }

            if (maxDeltaCh > wdChG7Grayscale)
            {
                CMYPassed = false;
            }

            // The K max check always uses K_Graybalance_WeightedDeltaLMaxDE, even when a cert file
            // is loaded.
            if (maxDeltaLSC > K_Graybalance_WeightedDeltaLMaxDE)
            {
                CMYPassed = false;
            }

            // custom_GBCAT starts false and is not set anywhere in this method, so this branch
            // never runs here.
            if (custom_GBCAT)
            {
                targeted = true;
            }

            // These three fields are set before the _checkPassFailOnly early return, so a
            // pass/fail-only run still reports the overall result. custom_GBCAT is never set true
            // in this method, so _g7Grayscale is always false here.
            _g7Grayscale = custom_GBCAT;
            // _g7Targeted copies targeted, which any of the eight solid and paper tolerance tests
            // may have set.
            _g7Targeted = targeted;
            // The overall pass needs both the grayscale checks (CMYPassed) and the per-patch
            // dE2000 checks (passed).
            _isOverallPass = CMYPassed && passed;

            // Past this point everything only writes to controls and tableData. A pass/fail-only
            // run has not allocated tableData or _gbPassFail, so it must leave here.
            if (_checkPassFailOnly)
                return;

            // The overall dL mark fails if either the average or the max is over its limit.
            if (detailAverageDeltaL > CMY_Graybalance_WeightedDeltaLAvgDE || maxDeltaL > wdlG7Grayscale)
            {
                // For example, an average of 1.2 under a limit of 1.5 still gives failX when the
                // maximum is 2.1 against a limit of 2.0.
                CMYwdLOverallPass.Text = failX;
                CMYwdLOverallPass.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                CMYwdLOverallPass.Text = passCheck;
                CMYwdLOverallPass.ForeColor = System.Drawing.Color.Green;
            }

            if (detailAverageDeltaCh > CMY_Graybalance_WeightedDeltaChAvgDE || maxDeltaCh > wdChG7Grayscale)
            {
                CMYwdChOverallPass.Text = failX;
                CMYwdChOverallPass.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                CMYwdChOverallPass.Text = passCheck;
                CMYwdChOverallPass.ForeColor = System.Drawing.Color.Green;
            }

            if (detailAverageDeltaLSC > K_Graybalance_WeightedDeltaLAvgDE || maxDeltaLSC > K_Graybalance_WeightedDeltaLMaxDE)
            {
                // The K mark uses the K_Graybalance limits for both the average and the maximum,
                // with no cert-file variant.
                KwdLOverallPass.Text = failX;
                KwdLOverallPass.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                KwdLOverallPass.Text = passCheck;
                KwdLOverallPass.ForeColor = System.Drawing.Color.Green;
            }

            // CMYLAvgPass shows the limit, not a pass mark: it holds
            // CMY_Graybalance_WeightedDeltaLAvgDE, formatted like the value beside it.
            CMYLAvgTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", detailAverageDeltaL);
            CMYLAvgPass.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", CMY_Graybalance_WeightedDeltaLAvgDE);
            if (detailAverageDeltaL > CMY_Graybalance_WeightedDeltaLAvgDE)
            {
                CMYLAvgTextBox.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                CMYLAvgTextBox.ForeColor = System.Drawing.Color.Green;
                _gbPassFail[6][0] = true;      //This is the white box with green check.
            }

            // The dCh average and its limit follow the same pattern, and a pass sets
            // _gbPassFail[7][0].
            CMYChAvgTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", detailAverageDeltaCh);
            CMYChAvgPass.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", CMY_Graybalance_WeightedDeltaChAvgDE);
            if (detailAverageDeltaCh > CMY_Graybalance_WeightedDeltaChAvgDE)
            {
                CMYChAvgTextBox.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                CMYChAvgTextBox.ForeColor = System.Drawing.Color.Green;
                _gbPassFail[7][0] = true;      //This is the white box with green check.
            }

            // KLAvgTextBox shows the K average, divided by the number of K blocks that reached
            // their sum step.
            KLAvgTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", detailAverageDeltaLSC);
            KLAvgPass.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K_Graybalance_WeightedDeltaLAvgDE);

            if (detailAverageDeltaLSC > K_Graybalance_WeightedDeltaLAvgDE)
            {
                KLAvgTextBox.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                KLAvgTextBox.ForeColor = System.Drawing.Color.Green;
                _gbPassFail[8][0] = true;      //This is the white box with green check.
            }

            // The CMY maximum is shown next to wdlG7Grayscale, which with a cert file is the
            // smallest zone limit rather than a CMY_Graybalance field.
            CMYLMaxTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", maxDeltaL);
            CMYLMaxPass.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", wdlG7Grayscale);
            // The red/green colour compares against wdlG7Grayscale, the same limit shown beside
            // it.
            if (maxDeltaL > wdlG7Grayscale)
            {
                CMYLMaxTextBox.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                CMYLMaxTextBox.ForeColor = System.Drawing.Color.Green;
                _gbPassFail[6][1] = true;      //This is the white box with green check.
            }

            // The dCh maximum uses wdChG7Grayscale the same way, so with a cert file it is shown
            // against the smallest of the three zone dCh limits.
            CMYChMaxTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", maxDeltaCh);
            CMYChMaxPass.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", wdChG7Grayscale);
            if (maxDeltaCh > wdChG7Grayscale)
            {
                CMYChMaxTextBox.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                CMYChMaxTextBox.ForeColor = System.Drawing.Color.Green;
                _gbPassFail[7][1] = true;      //This is the white box with green check.
            }

            // The K maximum is shown against K_Graybalance_WeightedDeltaLMaxDE even with a cert
            // file.
            KLMaxTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", maxDeltaLSC);
            KLMaxPass.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K_Graybalance_WeightedDeltaLMaxDE);
            if (maxDeltaLSC > K_Graybalance_WeightedDeltaLMaxDE)
            {
                KLMaxTextBox.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                KLMaxTextBox.ForeColor = System.Drawing.Color.Green;
                _gbPassFail[8][1] = true;      //This is the white box with green check.
            }

            // All six delta strings were set to empty above, so these boxes are always cleared.
            // They are also hidden when the full screen is set up.
            CMY25.Text = cmyDeltaL25String;
            CMY50.Text = cmyDeltaL50String;
            CMY75.Text = cmyDeltaL75String;
            K25.Text = kDeltaL25String;
            K50.Text = kDeltaL50String;
            K75.Text = kDeltaL75String;

            // Passfail value the G7 compliance box.
            CMYdLAvg2.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", detailAverageDeltaL);
            // The compliance box repeats the six summary values with the same limits and colours,
            // but it sets no _gbPassFail flag and shows no pass mark.
            CMYdLAvgPass2.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", CMY_Graybalance_WeightedDeltaLAvgDE);
            if (detailAverageDeltaL > CMY_Graybalance_WeightedDeltaLAvgDE)
            {
                CMYdLAvg2.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                CMYdLAvg2.ForeColor = System.Drawing.Color.Green;
            }

            CMYdChAvg2.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", detailAverageDeltaCh);
            CMYdChAvgPass2.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", CMY_Graybalance_WeightedDeltaChAvgDE);
            if (detailAverageDeltaCh > CMY_Graybalance_WeightedDeltaChAvgDE)
            {
                CMYdChAvg2.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                CMYdChAvg2.ForeColor = System.Drawing.Color.Green;
            }

            KdLAvg2.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", detailAverageDeltaLSC);
            KdLAvgPass2.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K_Graybalance_WeightedDeltaLAvgDE);

            if (detailAverageDeltaLSC > K_Graybalance_WeightedDeltaLAvgDE)
            {
                KdLAvg2.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                KdLAvg2.ForeColor = System.Drawing.Color.Green;
            }

            // Each value in the compliance box comes from the same locals and limits as its
            // counterpart in the summary grid, so the two always agree.
            CMYdLMax2.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", maxDeltaL);
            CMYdLMaxPass2.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", wdlG7Grayscale);
            if (maxDeltaL > wdlG7Grayscale)
            {
                CMYdLMax2.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                CMYdLMax2.ForeColor = System.Drawing.Color.Green;
            }

            CMYdChMax2.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", maxDeltaCh);
            CMYdChMaxPass2.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", wdChG7Grayscale);
            if (maxDeltaCh > wdChG7Grayscale)
            {
                CMYdChMax2.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                CMYdChMax2.ForeColor = System.Drawing.Color.Green;
            }

            // The K maximum is the only compliance-box value whose failure branch also touches
            // CMYPassed.
            KdLMax2.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", maxDeltaLSC);
            KdLMaxPass2.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", K_Graybalance_WeightedDeltaLMaxDE);
            if (maxDeltaLSC > K_Graybalance_WeightedDeltaLMaxDE)
            {
                KdLMax2.ForeColor = System.Drawing.Color.Red;
                // CMYPassed is changed here, after _isOverallPass has already been set, so this
                // assignment affects only the compliance images below.
                CMYPassed = false;
            }
            else
            {
                KdLMax2.ForeColor = System.Drawing.Color.Green;
            }

            // Rows 15 to 17 copy the summary controls after their text has been set above, so the
            // order of these steps matters.
            tableData[15][0] = CMYwdLOverallPass.Text;
            tableData[15][1] = CMYLAvgTextBox.Text;
            tableData[15][2] = CMYLAvgPass.Text;
            tableData[15][3] = CMYLMaxTextBox.Text;
            tableData[15][4] = CMYLMaxPass.Text;

            // Row 16 mirrors the CMY dCh summary line and row 17 the K dL line, each in the same
            // five-column order as row 15.
            tableData[16][0] = CMYwdChOverallPass.Text;
            tableData[16][1] = CMYChAvgTextBox.Text;
            tableData[16][2] = CMYChAvgPass.Text;
            tableData[16][3] = CMYChMaxTextBox.Text;
            tableData[16][4] = CMYChMaxPass.Text;

            tableData[17][0] = KwdLOverallPass.Text;
            tableData[17][1] = KLAvgTextBox.Text;
            tableData[17][2] = KLAvgPass.Text;
            tableData[17][3] = KLMaxTextBox.Text;
            tableData[17][4] = KLMaxPass.Text;

            // The targeted mark can pass only when the grayscale checks have passed too. When
            // CMYPassed is false both marks fail, whatever passed holds.
            if (CMYPassed)  // G7 compliance overall image
            {
                // The grayscale label text is chosen the same way in both outer branches, so only
                // the mark image tells pass from fail.
                if (custom_GBCAT)
                {
                    g7GreyscaleCompliantLabel.Text = _resBundle.GetString("CustomGrayscale");
                }
                else
                {
                    g7GreyscaleCompliantLabel.Text = _resBundle.GetString("G7Grayscale");
                }

                g7GreyscaleCompliancyMark.Image = imgPassMedium;

                // Inside the grayscale pass, the targeted mark follows passed, the result of the
                // eight solid and paper dE2000 checks.
                if (passed)
                {
                    // targeted only picks CustomTargeted over G7Targeted; it never affects the
                    // image.
                    if (targeted)
                    {
                        g7TargetedCompliantLabel.Text = _resBundle.GetString("CustomTargeted");
                    }
                    else
                    {
                        g7TargetedCompliantLabel.Text = _resBundle.GetString("G7Targeted");
                    }
                    g7TargetedCompliancyMark.Image = imgPassMedium;
                }
                else
                {
                    if (targeted)
                    {
                        g7TargetedCompliantLabel.Text = _resBundle.GetString("CustomTargeted");
                    }
                    else
                    {
                        g7TargetedCompliantLabel.Text = _resBundle.GetString("G7Targeted");
                    }
                    g7TargetedCompliancyMark.Image = imgFailMedium;
                }

            }
            else
            {
                if (custom_GBCAT)
                {
                    g7GreyscaleCompliantLabel.Text = _resBundle.GetString("CustomGrayscale");
                }
                else
                {
                    g7GreyscaleCompliantLabel.Text = _resBundle.GetString("G7Grayscale");
                }

                // The targeted label still gets its text in the fail case, so it reads the same
                // way as when the grayscale checks pass.
                if (targeted)
                {
                    g7TargetedCompliantLabel.Text = _resBundle.GetString("CustomTargeted");
                }
                else
                {
                    g7TargetedCompliantLabel.Text = _resBundle.GetString("G7Targeted");
                }
                g7TargetedCompliancyMark.Image = imgFailMedium;
                g7GreyscaleCompliancyMark.Image = imgFailMedium;
            }
        }
    }
} // end namespace
