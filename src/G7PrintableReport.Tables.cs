using System;
using System.Drawing;
using System.Windows.Forms;
using XRC = AlraLio.ColorEnumerations;                // Color space enumerations namespace
using ATSIICore;

namespace ATSII
{
    /// <summary>
    /// This class contains all the printable G7 report UI elements and is used 
    /// for previewing, printing or exporting the printable Form to a PDF.
    /// @class G7PrintableReport
    /// @see System.Windows.Forms.Form
    /// @ingroup RPT_GROUPING
    /// </summary>
    public partial class G7PrintableReport : System.Windows.Forms.Form
    {
        /// <summary>
        /// This method will call the spider chart plotting function to create
        /// the spider control chart.
        /// </summary>
        /// <param name="viewer"> ChartDirector viewer </param>
        /// <param name="chartIndex"> axis to plot </param>
        public void CreateSpiderChart(ChartDirector.WinChartViewer viewer, int chartIndex)
        {
            _g7Summary.CreateSpiderChart(viewer, chartIndex);
        }

        /// <summary>
        /// This method will call the CMKYdL chart plotting function to create the 
        /// CMYKdL control chart.
        /// </summary>
        /// <param name="viewer"> ChartDirector viewer </param>
        /// <param name="chartIndex"> axis to plot </param>
        public void CreateCMYKdLChart(ChartDirector.WinChartViewer viewer, int chartIndex)
        {
            _g7Summary.CreateCMYKdLChart(viewer, chartIndex);
        }

        /// <summary>
        /// This function will calculate the dAB from the measured reflectivity.
        /// </summary>
        /// <param name="paperAB"> Paper AB's </param>
        /// <param name="tv"> Tone value</param>
        /// <returns></returns>
        public double GetdABFromTVandPaper(double paperAB, double tv)
        {
            // Scales the paper value linearly down to zero as tone value rises: paperAB 4.0 with
            // tv 25 gives 4.0 * 0.75 = 3.0, tv 100 gives 0, and tv above 100 turns the sign
            // negative. Tone value is taken as a percentage, hence the division by 100.0 in
            // floating point.
            return paperAB * (1 - (tv / 100.0));
        }

        /// <summary>
        /// This function calls the CMKYdAB chart plotting function to create the 
        /// CMYKdAB control chart.
        /// </summary>
        /// <param name="viewer"> ChartDirector viewer </param>
        /// <param name="chartIndex"> axis to plot </param>
        public void CreatedAdBChart(ChartDirector.WinChartViewer viewer, int chartIndex)
        {
            _g7Summary.CreatedAdBChart(viewer, chartIndex);
        }

        /// <summary>
        /// This method will call the TVI spider chart plotting function to create
        /// the TVI spider control chart.
        /// </summary>
        /// <param name="viewer"> ChartDirector viewer </param>
        /// <param name="chartIndex"> axis to plot </param>
        public void CreateTVIChart(ChartDirector.WinChartViewer viewer, int chartIndex)
        {
            _g7Summary.CreateTVIChart(viewer, chartIndex);
        }

        /// <summary>
        /// This method will call the Gray deviation plotting function to create
        /// the Gray deviation control chart.
        /// </summary>
        /// <param name="viewer"> ChartDirector viewer </param>
        /// <param name="chartIndex"> container on UI </param>
        public void CreatePrintableGrayDeviationChart(ChartDirector.WinChartViewer viewer, int x, int y)
        {
            // The x and y arguments are not used; the plot is always drawn with index 0 on the
            // summary screen, whatever position the caller passes.
            _g7Summary.CreateGrayBalancePlot(viewer, 0);
        }

        /// <summary>
        /// This method will call the CMKYwCh chart plotting function to create the 
        /// CMYKwCh control chart.
        /// </summary>
        /// <param name="viewer"> ChartDirector viewer </param>
        /// <param name="chartIndex"> axis to plot </param>
        public void CreateCMYwChChart(ChartDirector.WinChartViewer viewer, int chartIndex)
        {
            _g7Summary.CreateCMYwChChart(viewer, chartIndex);
        }

        /// <summary>
        /// This method populates the G7 printable report with the various
        /// G7 parameters from the g7 summary report.
        /// /// </summary>
        public void PopulateTables()
        {
            //green parameters
            //Tone value based table

            try
            {
                // Each row block sits in its own try so that a missing or short row for one patch
                // stops only that block; later blocks still run. A failure partway leaves the
                // fields set before it filled and the rest holding whatever they had.
                CyanPassTextBox.Text = _tableData[0][0];
                // String equality against passCheck decides the colour; any other text, including
                // null or a different case, is shown as a fail in red.
                if (_tableData[0][0] == passCheck)
                {
                    CyanPassTextBox.ForeColor = Color.Green;
                    CyandETextBox.ForeColor = Color.Green;
                }
                else
                {
                    CyanPassTextBox.ForeColor = Color.Red;
                    CyandETextBox.ForeColor = Color.Red;
                }

                // Solid and overprint rows hold nine entries: result, measured L, a, b, dE,
                // tolerance, then reference L, a, b. Reading index 8 from a shorter row throws and
                // lands in the catch.
                CyanLTextBox.Text = _tableData[0][1];
                CyanATextBox.Text = _tableData[0][2];
                CyanBTextBox.Text = _tableData[0][3];
                CyandETextBox.Text = _tableData[0][4];
                CyanToleranceTextBox.Text = _tableData[0][5];
                CyanRefLTextBox.Text = _tableData[0][6];
                CyanRefATextBox.Text = _tableData[0][7];
                CyanRefBTextBox.Text = _tableData[0][8];
            }
            catch (Exception)
            {
                //no solid tone value measurements detected for active test
                //do nothing, assumes that the rest of the tests have had null entries
            }

            try
            {
                MagentaPassTextBox.Text = _tableData[1][0];
                if (_tableData[1][0] == passCheck)
                {
                    MagentaPassTextBox.ForeColor = Color.Green;
                    MagentadETextBox.ForeColor = Color.Green;
                }
                else
                {
                    MagentaPassTextBox.ForeColor = Color.Red;
                    MagentadETextBox.ForeColor = Color.Red;
                }

                MagentaLTextBox.Text = _tableData[1][1];
                MagentaATextBox.Text = _tableData[1][2];
                MagentaBTextBox.Text = _tableData[1][3];
                MagentadETextBox.Text = _tableData[1][4];
                MagentaToleranceTextBox.Text = _tableData[1][5];
                MagentaRefLTextBox.Text = _tableData[1][6];
                MagentaRefATextbox.Text = _tableData[1][7];
                MagentaRefBTextBox.Text = _tableData[1][8];
            }
            catch (Exception)
            {
                //no solid tone value measurements detected for active test
                //do nothing, assumes that the rest of the tests have had null entries
            }

            try
            {
                YellowPassTextBox.Text = _tableData[2][0];
                if (_tableData[2][0] == passCheck)
                {
                    YellowPassTextBox.ForeColor = Color.Green;
                    YellowdETextbox.ForeColor = Color.Green;
                }
                else
                {
                    YellowPassTextBox.ForeColor = Color.Red;
                    YellowdETextbox.ForeColor = Color.Red;
                }

                YellowLTextBox.Text = _tableData[2][1];
                YellowATextBox.Text = _tableData[2][2];
                YellowBTextbox.Text = _tableData[2][3];
                YellowdETextbox.Text = _tableData[2][4];
                YellowToleranceTextBox.Text = _tableData[2][5];
                YellowRefLTextbox.Text = _tableData[2][6];
                YellowRefATextBox.Text = _tableData[2][7];
                YellowRefBTextbox.Text = _tableData[2][8];
            }
            catch (Exception)
            {
                //no solid tone value measurements detected for active test
                //do nothing, assumes that the rest of the tests have had null entries
            }

            try
            {
                BlackPassTextBox.Text = _tableData[3][0];
                if (_tableData[3][0] == passCheck)
                {
                    BlackPassTextBox.ForeColor = Color.Green;
                    BlackdETextBox.ForeColor = Color.Green;
                }
                else
                {
                    BlackPassTextBox.ForeColor = Color.Red;
                    BlackdETextBox.ForeColor = Color.Red;
                }

                BlackLTextBox.Text = _tableData[3][1];
                BlackATextBox.Text = _tableData[3][2];
                BlackBTextbox.Text = _tableData[3][3];
                BlackdETextBox.Text = _tableData[3][4];
                BlackToleranceTextBox.Text = _tableData[3][5];
                BlackRefLTextbox.Text = _tableData[3][6];
                BlackRefATextBox.Text = _tableData[3][7];
                BlackRefBTextBox.Text = _tableData[3][8];
            }
            catch (Exception)
            {
                //no solid tone value measurements detected for active test
                //do nothing, assumes that the rest of the tests have had null entries
            }

            try
            {
                RedPassTextBox.Text = _tableData[4][0];
                if (_tableData[4][0] == passCheck)
                {
                    RedPassTextBox.ForeColor = Color.Green;
                    ReddETextBox.ForeColor = Color.Green;
                }
                else
                {
                    RedPassTextBox.ForeColor = Color.Red;
                    ReddETextBox.ForeColor = Color.Red;
                }

                RedLTextBox.Text = _tableData[4][1];
                RedATextBox.Text = _tableData[4][2];
                RedBTextBox.Text = _tableData[4][3];
                ReddETextBox.Text = _tableData[4][4];
                RedToleranceTextBox.Text = _tableData[4][5];
                RedRefLTextbox.Text = _tableData[4][6];
                RedRefATextBox.Text = _tableData[4][7];
                RedRefBTextBox.Text = _tableData[4][8];
            }
            catch (Exception)
            {
                //no solid tone value measurements detected for active test
                //do nothing, assumes that the rest of the tests have had null entries
            }

            try
            {
                GreenPassTextBox.Text = _tableData[5][0];
                if (_tableData[5][0] == passCheck)
                {
                    GreenPassTextBox.ForeColor = Color.Green;
                    GreendETextBox.ForeColor = Color.Green;
                }
                else
                {
                    GreenPassTextBox.ForeColor = Color.Red;
                    GreendETextBox.ForeColor = Color.Red;
                }

                GreenLTextBox.Text = _tableData[5][1];
                GreenATextBox.Text = _tableData[5][2];
                GreenBTextBox.Text = _tableData[5][3];
                GreendETextBox.Text = _tableData[5][4];
                GreenToleranceTextBox.Text = _tableData[5][5];
                GreenRefLTextbox.Text = _tableData[5][6];
                GreenRefATextBox.Text = _tableData[5][7];
                GreenRefBTextBox.Text = _tableData[5][8];
            }
            catch (Exception)
            {
                //no solid tone value measurements detected for active test
                //do nothing, assumes that the rest of the tests have had null entries
            }


            try
            {
                BluePassTextBox.Text = _tableData[6][0];
                if (_tableData[6][0] == passCheck)
                {
                    BluePassTextBox.ForeColor = Color.Green;
                    BluedETextBox.ForeColor = Color.Green;
                }
                else
                {
                    BluePassTextBox.ForeColor = Color.Red;
                    BluedETextBox.ForeColor = Color.Red;
                }

                BlueLTextBox.Text = _tableData[6][1];
                BlueATextBox.Text = _tableData[6][2];
                BlueBTextBox.Text = _tableData[6][3];
                BluedETextBox.Text = _tableData[6][4];
                BlueToleranceTextBox.Text = _tableData[6][5];
                BlueRefLTextBox.Text = _tableData[6][6];
                BlueRefATextBox.Text = _tableData[6][7];
                BlueRefBTextBox.Text = _tableData[6][8];
            }
            catch (Exception)
            {
                //no solid tone value measurements detected for active test
                //do nothing, assumes that the rest of the tests have had null entries
            }

            try
            {
                WhitePassTextBox.Text = _tableData[7][0];
                if (_tableData[7][0] == passCheck)
                {
                    WhitePassTextBox.ForeColor = Color.Green;
                    WhitedETextBox.ForeColor = Color.Green;
                }
                else
                {
                    WhitePassTextBox.ForeColor = Color.Red;
                    WhitedETextBox.ForeColor = Color.Red;
                }

                WhiteLTextBox.Text = _tableData[7][1];
                WhiteATextBox.Text = _tableData[7][2];
                WhiteBTextBox.Text = _tableData[7][3];
                WhitedETextBox.Text = _tableData[7][4];
                WhiteToleranceTextBox.Text = _tableData[7][5];
                WhiteRefLTextbox.Text = _tableData[7][6];
                WhiteRefATextBox.Text = _tableData[7][7];
                WhiteRefBTextBox.Text = _tableData[7][8];
            }
            catch (Exception)
            {
                //no solid tone value measurements detected for active test
                //do nothing, assumes that the rest of the tests have had null entries
            }

            //K25
            try
            {
                // Gray patch rows (indices 8 to 13) hold ten entries, one more than the solid
                // rows, because dCh sits after dL; their tolerance is at 6 and reference L, a, b
                // at 7, 8, 9.
                K25PassTextBox.Text = _tableData[8][0];
                if (_tableData[8][0] == passCheck)
                {
                    K25PassTextBox.ForeColor = Color.Green;
                }
                else
                {
                    K25PassTextBox.ForeColor = Color.Red;
                }

                // The dL colour comes from _gbPassFail, not from the row text, so the result text
                // and the dL colour can disagree. _gbPassFail rows 0 to 5 follow _tableData rows 8
                // to 13 in order.
                if (_gbPassFail[0][0])
                {
                    K25dLTextBox.ForeColor = Color.Green;
                }
                else
                {
                    K25dLTextBox.ForeColor = Color.Red;
                }

                K25LTextBox.Text = _tableData[8][1];
                K25ATextBox.Text = _tableData[8][2];
                K25BTextBox.Text = _tableData[8][3];
                K25dLTextBox.Text = _tableData[8][4];
                // K25, K50 and K75 colour dCh with nothing, so that box keeps whatever ForeColor
                // it had before.
                K25dChTextBox.Text = _tableData[8][5];
                K25ToleranceTextBox.Text = _tableData[8][6];
                K25RefLTextBox.Text = _tableData[8][7];
                K25RefATextBox.Text = _tableData[8][8];
                K25RefBTextBox.Text = _tableData[8][9];
            }
            catch (Exception)
            {
                //no solid tone value measurements detected for active test
                //do nothing, assumes that the rest of the tests have had null entries
            }

            //HC
            try
            {
                HCPassTextBox.Text = _tableData[9][0];
                if (_tableData[9][0] == passCheck)
                {
                    HCPassTextBox.ForeColor = Color.Green;
                }
                else
                {
                    HCPassTextBox.ForeColor = Color.Red;
                }

                // Only the HC, HR and SC rows read a second flag for dCh, so their _gbPassFail
                // rows need at least two entries.
                if(_gbPassFail[1][0])
                {
                    HCdLTextBox.ForeColor = Color.Green;
                }
                else
                {
                    HCdLTextBox.ForeColor = Color.Red;
                }
                if (_gbPassFail[1][1])
                {
                    HCdChTextBox.ForeColor = Color.Green;
                }
                else
                {
                    HCdChTextBox.ForeColor = Color.Red;
                }

                HCLTextBox.Text = _tableData[9][1];
                HCATextBox.Text = _tableData[9][2];
                HCBTextBox.Text = _tableData[9][3];
                HCdLTextBox.Text = _tableData[9][4];
                HCdChTextBox.Text = _tableData[9][5];
                HCToleranceTextBox.Text = _tableData[9][6];
                HCRefLTextbox.Text = _tableData[9][7];
                HCRefATextBox.Text = _tableData[9][8];
                HCRefBTextBox.Text = _tableData[9][9];
            }
            catch (Exception)
            {
                //no solid tone value measurements detected for active test
                //do nothing, assumes that the rest of the tests have had null entries
            }

            //K50
            try
            {
                K50PassTextBox.Text = _tableData[10][0];
                if (_tableData[10][0] == passCheck)
                {
                    K50PassTextBox.ForeColor = Color.Green;
                }
                else
                {
                    K50PassTextBox.ForeColor = Color.Red;
                }
                if (_gbPassFail[2][0])
                {
                    K50dLTextBox.ForeColor = Color.Green;
                }
                else
                {
                    K50dLTextBox.ForeColor = Color.Red;
                }
                
                K50LTextBox.Text = _tableData[10][1];
                K50ATextBox.Text = _tableData[10][2];
                K50BTextBox.Text = _tableData[10][3];
                K50dLTextBox.Text = _tableData[10][4];
                K50dChTextBox.Text = _tableData[10][5];
                K50ToleranceTextBox.Text = _tableData[10][6];
                K50RefLTextBox.Text = _tableData[10][7];
                K50RefATextBox.Text = _tableData[10][8];
                K50RefBTextBox.Text = _tableData[10][9];
            }
            catch (Exception)
            {
                //no solid tone value measurements detected for active test
                //do nothing, assumes that the rest of the tests have had null entries
            }

            //HR
            try
            {
                HRPassTextBox.Text = _tableData[11][0];
                if (_tableData[11][0] == passCheck)
                {
                    HRPassTextBox.ForeColor = Color.Green;
                }
                else
                {
                    HRPassTextBox.ForeColor = Color.Red;
                }

                if (_gbPassFail[3][0])
                {
                    HRdLTextBox.ForeColor = Color.Green;
                }
                else
                {
                    HRdLTextBox.ForeColor = Color.Red;
                }
                if (_gbPassFail[3][1])
                {
                    HRdChTextBox.ForeColor = Color.Green;
                }
                else
                {
                    HRdChTextBox.ForeColor = Color.Red;
                }

                HRLTextBox.Text = _tableData[11][1];
                HRATextBox.Text = _tableData[11][2];
                HRBTextBox.Text = _tableData[11][3];
                HRdLTextBox.Text = _tableData[11][4];
                HRdChTextBox.Text = _tableData[11][5];
                HRToleranceTextBox.Text = _tableData[11][6];
                HRRefLTextbox.Text = _tableData[11][7];
                HRRefATextBox.Text = _tableData[11][8];
                HRRefBTextBox.Text = _tableData[11][9];
            }
            catch (Exception)
            {
                //no solid tone value measurements detected for active test
                //do nothing, assumes that the rest of the tests have had null entries
            }

            //K75
            try
            {
                K75PassTextBox.Text = _tableData[12][0];
                if (_tableData[12][0] == passCheck)
                {
                    K75PassTextBox.ForeColor = Color.Green;
                }
                else
                {
                    K75PassTextBox.ForeColor = Color.Red;
                }
                if (_gbPassFail[4][0])
                {
                    K75dLTextBox.ForeColor = Color.Green;
                }
                else
                {
                    K75dLTextBox.ForeColor = Color.Red;
                }

                K75LTextBox.Text = _tableData[12][1];
                K75ATextBox.Text = _tableData[12][2];
                K75BTextBox.Text = _tableData[12][3];
                K75dLTextBox.Text = _tableData[12][4];
                K75dChTextBox.Text = _tableData[12][5];
                K75ToleranceTextBox.Text = _tableData[12][6];
                K75RefLTextBox.Text = _tableData[12][7];
                K75RefATextBox.Text = _tableData[12][8];
                K75RefBTextBox.Text = _tableData[12][9];
            }
            catch (Exception)
            {
                //no solid tone value measurements detected for active test
                //do nothing, assumes that the rest of the tests have had null entries
            }

            //SC
            try
            {
                SCPassTextBox.Text = _tableData[13][0];
                if (_tableData[13][0] == passCheck)
                {
                    SCPassTextBox.ForeColor = Color.Green;
                }
                else
                {
                    SCPassTextBox.ForeColor = Color.Red;
                }

                if (_gbPassFail[5][0])
                {
                    SCdLTextBox.ForeColor = Color.Green;
                }
                else
                {
                    SCdLTextBox.ForeColor = Color.Red;
                }
                if (_gbPassFail[5][1])
                {
                    SCdChTextBox.ForeColor = Color.Green;
                }
                else
                {
                    SCdChTextBox.ForeColor = Color.Red;
                }

                SCLTextBox.Text = _tableData[13][1];
                SCATextBox.Text = _tableData[13][2];
                SCBTextBox.Text = _tableData[13][3];
                SCdLTextBox.Text = _tableData[13][4];
                SCdChTextBox.Text = _tableData[13][5];
                SCToleranceTextBox.Text = _tableData[13][6];
                SCRefLTextbox.Text = _tableData[13][7];
                SCRefATextBox.Text = _tableData[13][8];
                SCRefBTextBox.Text = _tableData[13][9];
            }
            catch (Exception)
            {
                //no solid tone value measurements detected for active test
                //do nothing, assumes that the rest of the tests have had null entries
            }

            //CMY100 
            try
            {
                // The three values share one format of NUM_SIG_DIGITS fixed decimals, e.g.
                // "{0:f2}" turns 45.678 into "45.68". The try keeps this block from stopping the
                // gray balance tables below.
                CMY100LTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}",FrmG7Summary.CMY300Measured.L);
                CMY100ATextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", FrmG7Summary.CMY300Measured.a);
                CMY100BTextBox.Text = string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", FrmG7Summary.CMY300Measured.b);
            }
            catch (Exception)
            {
                //no CMY solid data measured for active test 
                //do nothing, assumes that the rest of the tests have had null entries
            }

            //Gray balance dL gray balance results
            CMYwdLOverallPass.Text = _tableData[15][0];
            // From here to the end of the method nothing is wrapped in a try, so a missing row 15,
            // 16 or 17, or a short _gbPassFail, throws out of PopulateTables to the caller. Row 14
            // of _tableData is not read here.
            CMYLAvgTextBox.Text = _tableData[15][1];
            CMYLAvgPass.Text = _tableData[15][2];
            CMYLMaxTextBox.Text = _tableData[15][3];
            CMYLMaxPass.Text = _tableData[15][4];

            //Gray balance CH gray balance result
            CMYwdChOverallPass.Text = _tableData[16][0];
            CMYChAvgTextBox.Text = _tableData[16][1];
            CMYChAvgPass.Text = _tableData[16][2];
            CMYChMaxTextBox.Text = _tableData[16][3];
            CMYChMaxPass.Text = _tableData[16][4];

            //K25
            KwdLOverallPass.Text = _tableData[17][0];
            KLAvgTextBox.Text = _tableData[17][1];
            KLAvgPass.Text = _tableData[17][2];
            KLMaxTextBox.Text = _tableData[17][3];
            KLMaxPass.Text = _tableData[17][4];

            //Gray balance overall dl gray balance result
            if (CMYwdLOverallPass.Text == passCheck)
            {
                CMYwdLOverallPass.ForeColor = Color.Green;
            }
            else
            {
                CMYwdLOverallPass.ForeColor = Color.Red;
            }
            //gray balance overall ch gray balance result
            if (CMYwdChOverallPass.Text == passCheck)
            {
                CMYwdChOverallPass.ForeColor = Color.Green;
            }
            else
            {
                CMYwdChOverallPass.ForeColor = Color.Red;
            }
            //K25
            if (KwdLOverallPass.Text == passCheck)
            {
                KwdLOverallPass.ForeColor = Color.Green;
            }
            else
            {
                KwdLOverallPass.ForeColor = Color.Red;
            }
            // _gbPassFail rows 6, 7 and 8 line up with _tableData rows 15, 16 and 17; column 0
            // colours the average box and column 1 the max box. The Pass text boxes beside them
            // keep the colour set by ClearAllUIData.
            if (_gbPassFail[6][0] == false)
            {
                CMYLAvgTextBox.ForeColor = Color.Red;
            }
            else
            {
                CMYLAvgTextBox.ForeColor = Color.Green;
            }
            if (_gbPassFail[7][0] == false)
            {
                CMYChAvgTextBox.ForeColor = Color.Red;
            }
            else
            {
                CMYChAvgTextBox.ForeColor = Color.Green;
            }
            if (_gbPassFail[8][0] == false)
            {
                KLAvgTextBox.ForeColor = Color.Red;
            }
            else
            {
                KLAvgTextBox.ForeColor = Color.Green;
            }
            if (_gbPassFail[6][1] == false)
            {
                CMYLMaxTextBox.ForeColor = Color.Red;
            }
            else
            {
                CMYLMaxTextBox.ForeColor = Color.Green;
            }
            if (_gbPassFail[7][1] == false)
            {
                CMYChMaxTextBox.ForeColor = Color.Red;
            }
            else
            {
                CMYChMaxTextBox.ForeColor = Color.Green;
            }
            if (_gbPassFail[8][1] == false)
            {
                KLMaxTextBox.ForeColor = Color.Red;
            }
            else
            {
                KLMaxTextBox.ForeColor = Color.Green;
            }
        }

        /// <summary>
        /// This method clears all printable report data from all UI elements.
        /// Provided so that changes elsewhere in the application will flush up
        /// stale data in the printable report. 
        /// </summary>
        public void ClearAllUIData()
        {
            //clear out header data
            ReportTitle.Text = "";
            // Clears only text and a few foreground colours; the charts and the dE, dL and dCh box
            // colours are left as PopulateTables set them.
            ColorCalibration.Text = "";

            //clear out tone value based g7 analysis
            CyanPassTextBox.Text = "";
            CyanLTextBox.Text = "";
            CyanATextBox.Text = "";
            CyanBTextBox.Text = "";
            CyandETextBox.Text = "";
            CyanToleranceTextBox.Text = "";
            CyanRefLTextBox.Text = "";
            CyanRefATextBox.Text = "";
            CyanRefBTextBox.Text = "";

            MagentaPassTextBox.Text = "";
            MagentaPassTextBox.ForeColor = Color.Green;
            MagentaLTextBox.Text = "";
            MagentaATextBox.Text = "";
            MagentaBTextBox.Text = "";
            MagentadETextBox.Text = "";
            MagentaToleranceTextBox.Text = "";
            MagentaRefLTextBox.Text = "";
            MagentaRefATextbox.Text = "";
            MagentaRefBTextBox.Text = "";

            YellowPassTextBox.Text = "";
            YellowPassTextBox.ForeColor = Color.Red;
            YellowLTextBox.Text = "";
            YellowATextBox.Text = "";
            YellowBTextbox.Text = "";
            YellowdETextbox.Text = "";
            YellowToleranceTextBox.Text = "";
            YellowRefLTextbox.Text = "";
            YellowRefATextBox.Text = "";
            YellowRefBTextbox.Text = "";

            BlackPassTextBox.Text = "";
            BlackPassTextBox.ForeColor = Color.Red;
            BlackLTextBox.Text = "";
            BlackATextBox.Text = "";
            BlackBTextbox.Text = "";
            BlackdETextBox.Text = "";
            BlackToleranceTextBox.Text = "";
            BlackRefLTextbox.Text = "";
            BlackRefLTextbox.Text = "";
            BlackRefATextBox.Text = "";
            BlackRefBTextBox.Text = "";

            RedPassTextBox.Text = "";
            RedPassTextBox.ForeColor = Color.Green;
            RedLTextBox.Text = "";
            RedATextBox.Text = "";
            RedBTextBox.Text = "";
            ReddETextBox.Text = "";
            RedToleranceTextBox.Text = "";
            RedRefLTextbox.Text = "";
            RedRefLTextbox.Text = "";
            RedRefATextBox.Text = "";
            RedRefBTextBox.Text = "";

            GreenPassTextBox.Text = "";
            GreenPassTextBox.ForeColor = Color.Green;
            GreenLTextBox.Text = "";
            GreenATextBox.Text = "";
            GreenBTextBox.Text = "";
            GreendETextBox.Text = "";
            GreenToleranceTextBox.Text = "";
            GreenRefLTextbox.Text = "";
            GreenRefLTextbox.Text = "";
            GreenRefATextBox.Text = "";
            GreenRefBTextBox.Text = "";

            BluePassTextBox.Text = "";
            BluePassTextBox.ForeColor = Color.Green;
            BlueLTextBox.Text = "";
            BlueATextBox.Text = "";
            BlueBTextBox.Text = "";
            BluedETextBox.Text = "";
            BlueToleranceTextBox.Text = "";
            BlueRefLTextBox.Text = "";
            BlueRefLTextBox.Text = "";
            BlueRefATextBox.Text = "";
            BlueRefBTextBox.Text = "";

            WhitePassTextBox.Text = "";
            WhitePassTextBox.ForeColor = Color.Green;
            WhiteLTextBox.Text = "";
            WhiteATextBox.Text = "";
            WhiteBTextBox.Text = "";
            WhitedETextBox.Text = "";
            WhiteToleranceTextBox.Text = "";
            WhiteRefLTextbox.Text = "";
            WhiteRefLTextbox.Text = "";
            WhiteRefATextBox.Text = "";
            WhiteRefBTextBox.Text = "";

            K25PassTextBox.Text = "";
            K25PassTextBox.ForeColor = Color.Green;
            K25LTextBox.Text = "";
            K25ATextBox.Text = "";
            K25BTextBox.Text = "";
            K25dLTextBox.Text = "";
            K25dChTextBox.Text = "";
            K25ToleranceTextBox.Text = "";
            K25RefLTextBox.Text = "";
            K25RefATextBox.Text = "";
            K25RefBTextBox.Text = "";

            HCPassTextBox.Text = "";
            HCPassTextBox.ForeColor = Color.Green;
            HCLTextBox.Text = "";
            HCATextBox.Text = "";
            HCBTextBox.Text = "";
            HCdLTextBox.Text = "";
            HCdChTextBox.Text = "";
            HCToleranceTextBox.Text = "";
            HCRefLTextbox.Text = "";
            HCRefLTextbox.Text = "";
            HCRefATextBox.Text = "";
            HCRefBTextBox.Text = "";

            K50PassTextBox.Text = "";
            K50PassTextBox.ForeColor = Color.Green;
            K50LTextBox.Text = "";
            K50ATextBox.Text = "";
            K50BTextBox.Text = "";
            K50dLTextBox.Text = "";
            K50dChTextBox.Text = "";
            K50ToleranceTextBox.Text = "";
            K50RefLTextBox.Text = "";
            K50RefATextBox.Text = "";
            K50RefBTextBox.Text = "";

            HRPassTextBox.Text = "";
            HRPassTextBox.ForeColor = Color.Red;
            HRLTextBox.Text = "";
            HRATextBox.Text = "";
            HRBTextBox.Text = "";
            HRdLTextBox.Text = "";
            HRdChTextBox.Text = "";
            HRToleranceTextBox.Text = "";
            HRRefLTextbox.Text = "";
            HRRefLTextbox.Text = "";
            HRRefATextBox.Text = "";
            HRRefBTextBox.Text = "";

            K75PassTextBox.Text = "";
            K75PassTextBox.ForeColor = Color.Green;
            K75LTextBox.Text = "";
            K75ATextBox.Text = "";
            K75BTextBox.Text = "";
            K75dLTextBox.Text = "";
            K75dChTextBox.Text = "";
            K75ToleranceTextBox.Text = "";
            K75RefLTextBox.Text = "";
            K75RefATextBox.Text = "";
            K75RefBTextBox.Text = "";


            SCPassTextBox.ForeColor = Color.Red;
            SCPassTextBox.Text = "";
            SCLTextBox.Text = "";
            SCATextBox.Text = "";
            SCBTextBox.Text = "";
            SCdLTextBox.Text = "";
            SCdChTextBox.Text = "";
            SCToleranceTextBox.Text = "";
            SCRefLTextbox.Text = "";
            SCRefLTextbox.Text = "";
            SCRefATextBox.Text = "";
            SCRefBTextBox.Text = "";

            CMY100LTextBox.Text = "";
            CMY100ATextBox.Text = "";
            CMY100BTextBox.Text = "";

            //Gray balance dL gray balance results
            CMYLAvgTextBox.Text = "";
            CMYLAvgPass.Text = "";
            // Black is the neutral colour for these boxes until PopulateTables fills them again;
            // PopulateTables does not recolour them.
            CMYLAvgPass.ForeColor = Color.Black;

            //Gray balance CH gray balance result
            CMYChAvgTextBox.Text = "";
            CMYChAvgPass.Text = "";
            CMYChAvgPass.ForeColor = Color.Black;

            //K25
            KLAvgTextBox.Text = "";
            KLAvgPass.Text = "";
            KLAvgPass.ForeColor = Color.Black;

            CMYLMaxTextBox.Text = "";
            CMYLMaxPass.Text = "";
            CMYLMaxPass.ForeColor = Color.Black;

            CMYChMaxTextBox.Text = "";
            CMYChMaxPass.Text = "";
            CMYChMaxPass.ForeColor = Color.Black;

            KLMaxTextBox.Text = "";
            KLMaxPass.Text = "";
            KLMaxPass.ForeColor = Color.Black;

            //clear out sorted avg/max for spider chart
            CMY25.Text = "";
            CMY50.Text = "";
            CMY75.Text = "";
            K25.Text = "";
            K50.Text = "";
            K75.Text = "";  
        }

        /// <summary>
        /// Container cleanup
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components may be null when the designer added no components, so it is checked
            // before Dispose; base.Dispose must still run in every case to release the form's
            // handle.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
           
            base.Dispose(disposing);
        }
    }
}
