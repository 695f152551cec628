/*
 * Builds the G7 summary form for one sheet of a job and, through GetPassFailInfo, decides the same
 * sheet's pass/fail status without showing anything. The constructor branches on
 * _checkPassFailOnly. In full mode it sets up controls, fills job labels and tables, builds a
 * G7PrintableReport from the table data and compliancy marks, draws every chart, and wires two
 * PrintDocuments. In pass/fail-only mode it stops right after PopulateTables and rethrows any
 * failure. The wait dialog and its timer share isDone: the constructor sets it at the end, and the
 * timer callback then disposes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using ATSIICore.Calculations;
using GenericGUI;
using AlraLio.UI.TigerStudio;
using ChartDirector;
using System.Windows.Forms;
using System.Drawing;


namespace ATSII
{
    public partial class FrmG7Summary : FrmTemplate
    {
        string passCheck = "✓";
        string failX = "✖";

        private List<List<XYPoint>> spiderChartLabLines = new List<List<XYPoint>>();

        private Image imgPass = PressToolStrings.imgPass;
        private Image imgFail = PressToolStrings.imgFail;
        private Image imgPassMedium = PressToolStrings.imgPassMedium;
        private Image imgFailMedium = PressToolStrings.imgFailMedium;

        System.IFormatProvider provider = System.Globalization.CultureInfo.InvariantCulture;
        /// <summary>
        /// Filled before the report is built and then handed to G7PrintableReport, so the printed
        /// tables show whatever this holds when the constructor creates the report.
        /// </summary>
        private List<List<String>> tableData = new List<List<String>>();
        /// <summary>
        /// Passed to G7PrintableReport together with tableData; it holds one list of results per
        /// row.
        /// </summary>
        private List<List<bool>> _gbPassFail = new List<List<bool>>();
        private bool _g7Grayscale = true;
        private bool _g7Targeted = true;

        public FrmG7Summary(ATSIICore.Jobs.Job job, ATSIICore.Util.PressToolOptionsFromIniFile pressToolOptionsFromINIFile, Shower shower, int sheetNumber, AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD _sccaPaperTarget, bool checkPassFailOnly = false)
        {
            // Set first because every later step, including the catch block, branches on this
            // flag.
            _checkPassFailOnly = checkPassFailOnly;
            sccaPaperTarget = _sccaPaperTarget;
            has300Patch = false;

            // In pass/fail-only mode no controls are created, and no shower or resource bundle is
            // assigned here, so only the data-building steps below may run.
            if (!_checkPassFailOnly)
            {
                InitializeComponent();
                AdjustFormToUsersResolution();
                _shower = shower;
                _resBundle = ResourceBundlePressTool.GetResourceBundlePressTool();
            }

            // Sheet numbers are 1-based: SetG7JobData reads GetSheet(sheetNum - 1), so sheet 1
            // maps to index 0.
            sheetNum = sheetNumber;
            curJob = job;
            _pressToolOptionsFromINIFile = pressToolOptionsFromINIFile;

            g7Calculations = new DynamicG7();

            CenterPanelVisible = true;
            HelpVisible = false;
            InfoVisible = false;
            CloseVisible = true;

            if (!_checkPassFailOnly)
            {
                // Summary is added first, so SelectedTabIndex 0 opens the form on the Summary
                // page.
                scalableTabControl1.AddTabPage(_resBundle.GetString("Summary"), tabPage2);
                scalableTabControl1.AddTabPage(_resBundle.GetString("Details"), tabPage1);
                scalableTabControl1.SelectedTabIndex = 0;

                ClearAllUIData();
            }

            // Runs outside the try, so an exception here reaches the caller in both modes instead
            // of turning into the message box.
            InitGrayBalanceTargets();
            try
            {
                // SetG7JobData catches its own exceptions, so label failures never reach the catch
                // below.
                SetG7JobData();
                PopulateTables();
                if (_checkPassFailOnly)
                {
                    // Returning here also skips the isDone assignment at the end, along with the
                    // report, the charts and the print setup.
                    return;
                }
                // The check is by reference: only the exact imgPassMedium instance on the mark
                // maps to imgPass. Any other image, including an equal copy, maps to imgFail.
                Image greyCompliancy = g7GreyscaleCompliancyMark.Image == imgPassMedium ?  imgPass : imgFail;
                Image targetedCompliancy = g7TargetedCompliancyMark.Image == imgPassMedium ? imgPass : imgFail;
                // The report has to exist before the charts are drawn, because CreateSpiderChart
                // passes its lines to printReport.SetSpiderChartData.
                printReport = new G7PrintableReport(this, tableData, g7TargetedCompliantLabel.Text, g7GreyscaleCompliantLabel.Text, targetedCompliancy, greyCompliancy, _gbPassFail);
                labelReport = new G7LabelReport();
                printReport.SetJobName(curJob.GetJobName());
                printReport.SetColorCal(curJob.GetPaperColorLibraryName());

                ChartDirector.Chart.setLicenseCode("CHARTDIRECTOR-LICENSE-CODE");

                // The chart methods size their charts from viewer.Width and viewer.Height, so the
                // resolution adjustment runs before them.
                AdjustFormToUsersResolution();
                CreateSpiderChart(SpiderChart.GetChartViewer(), 0);
                CreateGrayBalancePlot(GrayBalancePlot.GetChartViewer(), 0);
                CreateCMYwChChart(CMYwdCHChart.GetChartViewer(), 0);
                CreatedAdBChart(dAdBChart.GetChartViewer(), 0);
                CreateCMYKdLChart(CMYKdLChart.GetChartViewer(), 0);
                CreateTVIChart(TVIChart.GetChartViewer(), 0);

                // The same method draws all three median-of-zones plots, which differ only in the
                // last argument (25, 50 or 75).
                CreateMedianOfZonesChart(HCMedianOfZonesPlot.GetChartViewer(), 0, 25);
                CreateMedianOfZonesChart(HRMedianOfZonesPlot.GetChartViewer(), 0, 50);
                CreateMedianOfZonesChart(SCMedianOfZonesPlot.GetChartViewer(), 0, 75);

                printDoc = new PrintDocument();
                // Printing is drawn by the report's handler, not by the form, and the zero margins
                // let that handler use the whole page.
                printDoc.PrintPage += new PrintPageEventHandler(printReport.FrmG7Summary_PrintPage);
                printDoc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

                labelDoc = new PrintDocument();
                labelDoc.PrintPage += new PrintPageEventHandler(labelReport.OnPrintingLabel);

                AdjustFormToUsersResolution();
            }
            catch (Exception)
            {
                // Pass/fail-only callers (ToolBarTopController) take the throw for a sheet
                // without the G7 patches; this mode has no shower to report it.
                if (_checkPassFailOnly)
                {
                    // Rethrows the original exception unchanged, so GetPassFailInfo's caller gets
                    // the failure instead of a status.
                    throw;
                }
                // The form stays open with whatever was built before the throw. If printDoc was
                // never created, a later print click fails inside that handler's own try and does
                // nothing.
                _shower.PopupMessageBox(_resBundle.GetString("NoDataGeneratedForG7Report"));
            }
            // Tells OnTimerCallback to dispose the wait dialog on its next tick.
            isDone = true;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The reports are null when the constructor failed before creating them or ran in
            // pass/fail-only mode, hence the checks.
            base.OnFormClosing(e);
            if (labelReport != null)
            {
                labelReport.Close();
            }

            if (printReport != null)
            {
                printReport.Close();
            }
        }

        private void DoShowWaitDialog(string titleText)
        {
            // Cleared before the timer starts, so a stale true from an earlier run cannot close
            // the new dialog at once.
            isDone = false;
            m_DlgWait = null;
            m_DlgWait = new DlgWait();
            m_DlgWait.ShowInTaskbar = false;
            m_DlgWait.TitleText = titleText;
            // The first tick is immediate, then one every 250 ms, which is about four progress
            // steps a second until isDone is set. The callback runs on a thread-pool thread.
            m_timer = new System.Threading.Timer(OnTimerCallback, null, 0, 250);
            Shower.ShowSafeDlg(m_DlgWait);
        }

        private void OnTimerCallback(object state)
        {
            if (m_DlgWait != null)
            {
                // Once isDone is true, the timer and the dialog are both disposed. Until then each
                // tick advances the progress bar.
                if (isDone)
                {
                    m_timer.Dispose();
                    m_DlgWait.Dispose();
                }
                else
                {
                    m_DlgWait.IncrementProgressBar();
                }
            }
        }

        public bool SubmitVisible
        {
            set { _btnSubmit.Visible = value; }
        }
        public bool PrintVisible
        {
            set { _btnPrint.Visible = value; }
        }

        public static ATSIICore.TargetTolerance.EToleranceStatus GetPassFailInfo(ATSIICore.Jobs.Job job, ATSIICore.Util.PressToolOptionsFromIniFile pressToolOptionsFromINIFile,int sheetNumber, AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD sccaPaperTarget)
        {
            // Builds a throwaway form in pass/fail-only mode with no shower, so any exception from
            // the constructor propagates to this method's caller.
            FrmG7Summary frm = new FrmG7Summary(job, pressToolOptionsFromINIFile, null, sheetNumber, sccaPaperTarget, true);
            // The boolean result is mapped to one of exactly two statuses: true gives ToleranceOK
            // and false gives ToleranceFail.
            return frm.GetPassFailStatus() ? ATSIICore.TargetTolerance.EToleranceStatus.ToleranceOK : ATSIICore.TargetTolerance.EToleranceStatus.ToleranceFail;
        }

#region EVENT HANDLERS

        private void _btnSubmit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void _btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The INI printer name is tried first. Only when it is non-null and the printer
                // settings report valid does it print with no dialog; otherwise the user picks a
                // printer.
                printDoc.PrinterSettings.PrinterName = _pressToolOptionsFromINIFile.PrinterName;
                if (printDoc.PrinterSettings.IsValid && _pressToolOptionsFromINIFile.PrinterName != null)
                {
                    printDoc.Print();
                }
                else
                {
                    PrintDialog dlg = new PrintDialog();
                    dlg.Document = this.printDoc;
                    if (dlg.ShowDialog()== DialogResult.OK)
                        printDoc.Print();
                }
            }
            catch (Exception)
            {
            }
            // Runs whether printing succeeded, was cancelled or threw, because every exception
            // above is swallowed.
            _btnPrint.Selected = false;
        }
        /// <summary>
        /// User wants to cancel this dialog box and return to the previous dialog box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }


#endregion//end of EVENT HANDLERS

        public void SetG7JobData()
        {
            try
            {
                JobName.Text = _resBundle.GetString("JobName") + ": " + curJob.GetJobName();
                // If any of these lookups throws, the labels after it keep their previous text,
                // since one catch covers the whole method.
                RunDate.Text = _resBundle.GetString("RunDate") + ": " + curJob.GetSheetsModelVisitor().GetSheet(sheetNum - 1).CreationTime;
                Tolerance.Text = _resBundle.GetString("Tolerance") + ": " + _resBundle.GetString("G7Qualification");
                ColorAim.Text = _resBundle.GetString("ColorAim") + ": " + curJob.GetPaperColorLibraryName();
                // The SCCA and Dynamic G7 settings are read from the INI file on each call, not
                // from the job.
                SCCA.Text = _resBundle.GetString("SCCA") + ": " +
                            (ATSIICore.ATSIIAppsHelper.GetATS2IniFile().GetSCCA() ? _resBundle.GetString("On") : _resBundle.GetString("Off"));

                DynamicG7.Text = _resBundle.GetString("DynamicG7") + ": " +
                                                    (ATSIICore.ATSIIAppsHelper.GetATS2IniFile().GetDynamicG7() ? _resBundle.GetString("On") : _resBundle.GetString("Off"));
            }
            catch (Exception)
            {
            }
        }

#region CHARTING METHODS
        public void CreateSpiderChart(WinChartViewer viewer, int chartIndex)
        {
            // Holds one polyline per ink or overprint, each followed by its tolerance ellipse.
            // Every colour block has its own try, so a failing colour drops only its own entries,
            // and the count and order of lines vary with the data present.
            List<System.Collections.Generic.List<XYPoint>> lines = new List<System.Collections.Generic.List<XYPoint>>();
            XYPoint mPoint = new XYPoint();
            try
            {
                // If reading the paper point throws, mPoint keeps its constructed values and still
                // starts every colour's path.
                mPoint.x = paperMeasured.a;
                mPoint.y = paperMeasured.b;
            }
            catch (Exception) { }

            //calculate cyan delta chart
            try
            {
                List<XYPoint> cyanList = new List<XYPoint>();
                cyanList.Add(mPoint);
                // Cyan, magenta and yellow paths run from paper through each tint, in
                // sortedXTintPercents order, to the solid. Red, green and blue have only paper and
                // solid.
                for (int i = 0; i < sortedCyanTintPercents.Count; i++)
                {
                    XYPoint cPoint = new XYPoint();
                    cPoint.x = cyanTintLAB[sortedCyanTintPercents[i]].a;
                    cPoint.y = cyanTintLAB[sortedCyanTintPercents[i]].b;
                    // Only the last point's colour sets a line's colour. So magenta's tints
                    // carrying 0x00ffff do not matter: its solid's 0xff00ff colours the whole
                    // line.
                    cPoint.color = 0x00ffff;
                    cyanList.Add(cPoint);
                }
                XYPoint cPointM = new XYPoint();
                cPointM.x = cyanMeasured.a;
                cPointM.y = cyanMeasured.b;
                cPointM.color = 0x00ffff;
                cyanList.Add(cPointM);

                lines.Add(cyanList);

                // Built around the target's a, b with the colour's tolerance. The line is added to
                // lines even if this call throws, because it was added just before.
                List<XYPoint> outerCyanEllipse = GetEllipsePoints(cyanTarget.L, cyanTarget.a, cyanTarget.b, cyanTolerance, 5.0);
                lines.Add(outerCyanEllipse);
            }
            catch (Exception) { }

            //calculate magenta delta chart
            try
            {
                List<XYPoint> magentaList = new List<XYPoint>();
                magentaList.Add(mPoint);
                for (int i = 0; i < sortedMagentaTintPercents.Count; i++)
                {
                    XYPoint cPoint = new XYPoint();
                    cPoint.x = magentaTintLAB[sortedMagentaTintPercents[i]].a;
                    cPoint.y = magentaTintLAB[sortedMagentaTintPercents[i]].b;
                    cPoint.color = 0x00ffff;
                    magentaList.Add(cPoint);
                }
                XYPoint cPointM = new XYPoint();
                cPointM.x = magentaMeasured.a;
                cPointM.y = magentaMeasured.b;
                cPointM.color = 0xff00ff;
                magentaList.Add(cPointM);

                lines.Add(magentaList);

                List<XYPoint> outerMagentaEllipse = GetEllipsePoints(magentaTarget.L, magentaTarget.a, magentaTarget.b, magentaTolerance, 5.0);
                lines.Add(outerMagentaEllipse);
            }
            catch (Exception) { }

            //calculate yellow delta chart
            try
            {
                List<XYPoint> yellowList = new List<XYPoint>();
                yellowList.Add(mPoint);
                for (int i = 0; i < sortedYellowTintPercents.Count; i++)
                {
                    XYPoint cPoint = new XYPoint();
                    cPoint.x = yellowTintLAB[sortedYellowTintPercents[i]].a;
                    cPoint.y = yellowTintLAB[sortedYellowTintPercents[i]].b;
                    cPoint.color = 0x00ffff;
                    yellowList.Add(cPoint);
                }
                XYPoint cPointM = new XYPoint();
                cPointM.x = yellowMeasured.a;
                cPointM.y = yellowMeasured.b;
                cPointM.color = 0xffff00;
                yellowList.Add(cPointM);

                lines.Add(yellowList);

                List<XYPoint> outerYellowEllipse = GetEllipsePoints(yellowTarget.L, yellowTarget.a, yellowTarget.b, yellowTolerance, 5.0);
                lines.Add(outerYellowEllipse);
            }
            catch (Exception) { }

            //calculate red delta chart
            try
            {
                List<XYPoint> redList = new List<XYPoint>();
                redList.Add(mPoint);
                XYPoint cPointM = new XYPoint();
                cPointM.x = redMeasured.a;
                cPointM.y = redMeasured.b;
                cPointM.color = 0xff0000;
                redList.Add(cPointM);

                lines.Add(redList);

                List<XYPoint> outerRedEllipse = GetEllipsePoints(redTarget.L, redTarget.a, redTarget.b, redTolerance, 5.0);
                lines.Add(outerRedEllipse);
            }
            catch (Exception) { }

            //calculate green delta chart
            try
            {
                List<XYPoint> greenList = new List<XYPoint>();
                greenList.Add(mPoint);
                XYPoint cPointM = new XYPoint();
                cPointM.x = greenMeasured.a;
                cPointM.y = greenMeasured.b;
                cPointM.color = 0x00ff00;
                greenList.Add(cPointM);
                lines.Add(greenList);

                List<XYPoint> outerGreenEllipse = GetEllipsePoints(greenTarget.L, greenTarget.a, greenTarget.b, greenTolerance, 5.0);
                lines.Add(outerGreenEllipse);
            }
            catch (Exception) { }

            //calculate blue delta chart
            try
            {
                List<XYPoint> blueList = new List<XYPoint>();
                blueList.Add(mPoint);
                XYPoint cPointM = new XYPoint();
                cPointM.x = blueMeasured.a;
                cPointM.y = blueMeasured.b;
                cPointM.color = 0x0000ff;
                blueList.Add(cPointM);
                lines.Add(blueList);

                List<XYPoint> outerBlueEllipse = GetEllipsePoints(blueTarget.L, blueTarget.a, blueTarget.b, blueTolerance, 5.0);
                lines.Add(outerBlueEllipse);
            }

            catch (Exception) { }
            XYChart chart = new XYChart(viewer.Width, viewer.Height);
            chart.setBackground(0xc4ccd2);
            // Puts the axes through the origin, symmetric about zero, so a = 0 and b = 0 cross at
            // the chart centre.
            chart.setAxisAtOrigin(Chart.XYAxisAtOrigin, Chart.XYAxisSymmetric);
            chart.addTitle(Chart.TopCenter, _resBundle.GetString("SolidInksAndOverprints"), "Times New Roman", 10.0, 0, 0xffffff);
            // Set the plotarea at (10, 20) with width 20 pixels less than chart width, and
            // height 25 pixels less than chart height. Use transparent background.
            chart.setPlotArea(10, 20, viewer.Width - 20, viewer.Height - 25, Chart.Transparent, -1, -1, 0xcccccc, 0xcccccc)
            .setBackground2(AppDomain.CurrentDomain.BaseDirectory + @"\SpiderGraphGamutFull.png", Chart.Center);

            // Both axes are fixed at -120 to 120 in steps of 20, so the scale does not change with
            // the data.
            chart.xAxis().setLinearScale(-120.0, 120.0, 20.0);
            chart.yAxis().setLinearScale(-120.0, 120.0, 20.0);
            chart.xAxis().setLabelStyle("Times New Roman", 6.0);
            chart.yAxis().setLabelStyle("Times New Roman", 6.0);
            chart.xAxis().setLabelStep(1);

            if (lines.Count > 0)
            {
                for (int cIdx = 0; cIdx < lines.Count; cIdx++)
                {
                    // Create the arrays
                    double[] dataPointX = new double[lines[cIdx].Count];
                    double[] dataPointY = new double[lines[cIdx].Count];
                    // Overwritten in the loop, so each layer ends with the colour of its line's
                    // last point. The starting red is kept only when a line has no points.
                    int pointColor = 0xff0000;
                    for (int i = 0; i < lines[cIdx].Count; i++)
                    {
                        dataPointX[i] = lines[cIdx][i].x;
                        dataPointY[i] = lines[cIdx][i].y;
                        pointColor = lines[cIdx][i].color;
                    }
                    // Add a line layer to the chart

                    LineLayer lineLayer1 = chart.addLineLayer(dataPointY, pointColor);
                    lineLayer1.setXData(dataPointX);
                    lineLayer1.setLineWidth(2);

                    // Add a line layer to the chart
                    LineLayer lineShadowLayer1 = chart.addLineLayer(dataPointY, 0x9e9e9e);
                    lineShadowLayer1.setXData(dataPointX);
                    lineShadowLayer1.setLineWidth(4);
                }
            }
            // The printed report gets the same list of lines. printReport must already exist,
            // which the constructor ensures by creating it before any chart.
            printReport.SetSpiderChartData(lines);
            viewer.Chart = chart;
        }
#endregion
    }
}
