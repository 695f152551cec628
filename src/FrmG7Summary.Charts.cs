/*
 * Builds summary charts on ChartDirector WinChartViewer controls from measured and target Lab
 * values held in the form's fields, and provides a static helper that averages a sheet's actual
 * dot gain for one tint across its printed zones. Most chart methods follow the same path. They
 * collect XYPoint values into a list, often inside separate try blocks so that a point which fails
 * to build is dropped and the rest are kept. They then copy the list into parallel x and y arrays,
 * track the largest absolute y to choose between a fixed symmetric y range and auto scaling, and
 * add layers before handing the finished chart to viewer.Chart as the last step. The gray balance
 * plot switches to auto scaling only when a point leaves a fixed ±15 square, and the tone value
 * chart always auto scales its y axis. CreateCMYKdLChart also replaces the CMYdLData and KdLData
 * fields, so after it runs they hold the points it plotted.
 */
namespace ATSII
{
    using ATSIICore;
    using ATSIICore.Calculations;
    using ATSIICore.Sheets;
    using ChartDirector;
    using AlraLio.ColorEnumerations.ColorStructs;
    using AlraLio.UI.TigerStudio;
    using System;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FrmG7Summary : FrmTemplate
    {
        /// <summary>
        /// Returns the mean of the actual dot gain (DValue1 of eaDotGainActual) for one tint, taken
        /// over printed zones from GetMinPrintedZone to GetMaxPrintedZone inclusive. Only zones
        /// whose table holds the key count toward the mean. Example: zones 1 to 3, with values 10
        /// in zone 1 and 14 in zone 3 and no entry in zone 2, gives (10 + 14) / 2 = 12. The result
        /// is 0.0 when the zone range is empty, when no zone holds the key, when the sheet has no
        /// zone averages, or when anything throws, so a caller cannot tell these cases apart from a
        /// real zero gain.
        /// </summary>
        private static double AverageDotGain(Sheet sheet, string colorName, string colorGroupName, int tintPercent)
        {
            double result = 0;
            int nResults = 0;
            try
            {
                int nMinZone = sheet.GetMinPrintedZone();
                int nMaxZone = sheet.GetMaxPrintedZone();
                for (int zone = nMinZone; zone <= nMaxZone; zone++)
                {
                    // The key depends only on the arguments, not on the zone, so every zone is
                    // searched for the same patch and gain attribute: the job's name of the tint,
                    // "Cyan 50%(1.1)" for the solid "Cyan(1.1)".
                    string sInk = AlraLio.Utility.TargetColorNamer.RemoveSheetSideInkWellStringFromColorName(colorName);
                    // The suffix is cut from colorName by the length of the ink name alone. If the
                    // ink name were longer than colorName, Substring would throw, and the catch
                    // below would turn that into 0.0.
                    string sColorKey = string.Format("{0} {1}%{2}", sInk, tintPercent, colorName.Substring(sInk.Length));
                    ColorKey sheetKey = new ColorKey(sColorKey, colorGroupName);
                    TColorKeyAndEAttribute hKey = new TColorKeyAndEAttribute(sheetKey, EAttributeType.eaDotGainActual);
                    // This check sits inside the loop, so it is reached only when the zone range
                    // holds at least one zone. It returns 0.0 before any table lookup is
                    // attempted.
                    if (!sheet.HasZoneAverages)
                    {
                        return 0.0;
                    }
                    System.Collections.Generic.IDictionary<TColorKeyAndEAttribute, AverageCalculatedValue> hTable = sheet.ZoneAverages.GetHashtableForZoneNumber(zone);
                    // A zone without this patch is skipped rather than counted as zero, so it does
                    // not pull the mean down.
                    if (hTable.ContainsKey(hKey))
                    {
                        result += hTable[hKey].ActualValue.DValue1;
                        ++nResults;
                    }
                }
                // If no zone matched, nResults is 0 and result is still its starting 0, so 0 is
                // returned without dividing.
                return ((nResults > 0) ? (result / (double)nResults) : result);
            }
            catch (Exception)
            {
                // Every exception maps to the same 0.0 as the no-data cases above.
                return 0.0;
            }
        }

        /// <summary>
        /// Plots one scatter point per tone on axes that cross at the origin. For the 25, 50 and 75
        /// tones, each point is the measured a and b minus the target a and b. For example,
        /// measured (1.5, -2) against target (0.5, -1) plots at (1.0, -1.0). The CMY300Measured
        /// point uses its raw a and b with no target subtracted.
        /// </summary>
        public void CreateGrayBalancePlot(WinChartViewer viewer, int chartIndex)
        {
            System.Collections.Generic.List<XYPoint> pointSet = new System.Collections.Generic.List<XYPoint>();
            // One try covers all four points, so if building one throws, that point and every
            // later one are left out while the earlier ones stay.
            try
            {
                var append = new XYPoint
                {
                    x = cmy25Measured.a - cmy25Target.a,
                    y = cmy25Measured.b - cmy25Target.b,
                    color = 0xc4c4c4
                };
                pointSet.Add(append);
                append = new XYPoint
                {
                    x = cmy50Measured.a - cmy50Target.a,
                    y = cmy50Measured.b - cmy50Target.b,
                    color = 0x828282
                };
                pointSet.Add(append);
                append = new XYPoint
                {
                    x = cmy75Measured.a - cmy75Target.a,
                    y = cmy75Measured.b - cmy75Target.b,
                    color = 0x5e5e5e
                };
                pointSet.Add(append);
                append = new XYPoint
                {
                    x = CMY300Measured.a,
                    y = CMY300Measured.b,
                    color = 0x000000
                };
                pointSet.Add(append);
            }
            catch (Exception) {  }

            XYChart c = new XYChart(viewer.Width, viewer.Height);
            c.setBackground(0xc4ccd2);
            // XYAxisSymmetric keeps the origin at the centre, so positive and negative deviations
            // get equal room.
            c.setAxisAtOrigin(Chart.XYAxisAtOrigin,
            Chart.XYAxisSymmetric);

            c.addTitle(Chart.TopCenter, _resBundle.GetString("GrayDeviation"), "Times New Roman", 10, 0x000000, 0xffffff);
            PlotArea plotArea = c.setPlotArea(10, 20, viewer.Width - 20, viewer.Height - 25, Chart.Transparent, -1, -1, 0xcccccc, 0xcccccc);
            // The background image is read from the application's base directory, so the file must
            // ship next to the executable for the backdrop to show.
            plotArea.setBackground2(System.AppDomain.CurrentDomain.BaseDirectory + "\\SpiderGraphGamutFull.png", Chart.Center);
            // The fixed range is ±15 with ticks every 5. It is kept only while every point fits
            // inside it.
            int minScale = -15;
            int maxScale = 15;
            c.xAxis().setLinearScale(minScale, maxScale, 5);
            c.yAxis().setLinearScale(minScale, maxScale, 5);

            c.xAxis().setLabelStyle("Times New Roman", 6);
            c.yAxis().setLabelStyle("Times New Roman", 6);
            c.xAxis().setLabelStep(1);

            double[] xValues = null;
            double[] yValues = null;

            xValues = new double[pointSet.Count];
            yValues = new double[pointSet.Count];

            var needsScaling = false;
            for (int i = 0; i < pointSet.Count; i++)
            {
                xValues[i] = pointSet[i].x;
                yValues[i] = pointSet[i].y;
                // A single coordinate outside ±15 on either axis, for example a point at (16, 2),
                // sets the flag, and both axes then switch to auto scaling.
                if (xValues[i] > maxScale || xValues[i] < minScale || yValues[i] > maxScale || yValues[i] < minScale)
                    needsScaling = true;
                // Each point gets its own scatter layer so it can carry its own color. Every one
                // of these layers uses the same GrayBalance name.
                c.addScatterLayer(new double[] { xValues[i] }, new double[] { yValues[i] }, _resBundle.GetString("GrayBalance"), Chart.CircleSymbol, 7, pointSet[i].color);
            }

            if (needsScaling)
            {
                c.xAxis().setAutoScale();
                c.yAxis().setAutoScale();
            }

            viewer.Chart = c;
        }

        /// <summary>
        /// Plots a distance per tone, starting from a fixed (0, 0) point. The points at 25, 50 and
        /// 75 come from measured and target values converted to LCh. The point at 100 is added only
        /// when has300Patch is set.
        /// </summary>
        public void CreateCMYwChChart(WinChartViewer viewer, int chartIndex)
        {
            // Create the list to hold the points
            System.Collections.Generic.List<XYPoint> pointSet = new System.Collections.Generic.List<XYPoint>();

            XYPoint append = new XYPoint
            {
                x = 0,
                y = 0
            };
            pointSet.Add(append);

            //CMY Chroma Weighted DeltaE
            try
            {
                CIELABCOORD myCMY25 = new CIELABCOORD
                {
                    L = cmy25Measured.L,
                    a = cmy25Measured.a,
                    b = cmy25Measured.b
                };
                // The conversion works in place through ref. The distance below is computed from
                // the a and b members as the conversion leaves them, not from the original Lab
                // values.
                AlraLio.ColorMath.ColorLib.CIELabToCIELCh(ref myCMY25);
                CIELABCOORD myCMY25Ref = new CIELABCOORD
                {
                    L = cmy25Target.L,
                    a = cmy25Target.a,
                    b = cmy25Target.b
                };
                AlraLio.ColorMath.ColorLib.CIELabToCIELCh(ref myCMY25Ref);

                XYPoint appendCMY25 = new XYPoint
                {
                    x = 25,
                    y = System.Math.Sqrt(System.Math.Pow(myCMY25.a - myCMY25Ref.a, 2.0) + System.Math.Pow(myCMY25.b - myCMY25Ref.b, 2.0))
                };
                pointSet.Add(appendCMY25);

                CIELABCOORD myCMY50 = new CIELABCOORD
                {
                    L = cmy50Measured.L,
                    a = cmy50Measured.a,
                    b = cmy50Measured.b
                };
                AlraLio.ColorMath.ColorLib.CIELabToCIELCh(ref myCMY50);
                CIELABCOORD myCMY50Ref = new CIELABCOORD
                {
                    L = cmy50Target.L,
                    a = cmy50Target.a,
                    b = cmy50Target.b
                };
                AlraLio.ColorMath.ColorLib.CIELabToCIELCh(ref myCMY50Ref);

                XYPoint appendCMY50 = new XYPoint
                {
                    x = 50,
                    y = System.Math.Sqrt(System.Math.Pow(myCMY50.a - myCMY50Ref.a, 2.0) + System.Math.Pow(myCMY50.b - myCMY50Ref.b, 2.0))
                };
                pointSet.Add(appendCMY50);

                CIELABCOORD myCMY75 = new CIELABCOORD
                {
                    L = cmy75Measured.L,
                    a = cmy75Measured.a,
                    b = cmy75Measured.b
                };
                AlraLio.ColorMath.ColorLib.CIELabToCIELCh(ref myCMY75);
                CIELABCOORD myCMY75Ref = new CIELABCOORD
                {
                    L = cmy75Target.L,
                    a = cmy75Target.a,
                    b = cmy75Target.b
                };
                AlraLio.ColorMath.ColorLib.CIELabToCIELCh(ref myCMY75Ref);

                // Math.Max(0.0, 0) is 0, so the factor is 1 and the 75 value equals the plain
                // distance used for 25 and 50.
                XYPoint appendCMY75 = new XYPoint
                {
                    x = 75,
                    y = System.Math.Sqrt(System.Math.Pow(myCMY75.a - myCMY75Ref.a, 2.0) + System.Math.Pow(myCMY75.b - myCMY75Ref.b, 2.0)) * (1.0 - System.Math.Max(0.0, 0))
                };
                pointSet.Add(appendCMY75);

                double.Parse(HRToleranceTextBox.Text, System.Globalization.NumberStyles.Any, provider);

                // The point at 100 comes from a fresh DynamicG7 instance fed with paper a and b
                // adjusted by the g7Calculations field. Without the 300 patch, the curve ends at
                // 75.
                if (has300Patch)
                {
                    var g7Calc = new ATSIICore.Calculations.DynamicG7();
                    // Both adjusted values are computed with the same second argument, 100, as the
                    // weighted delta call below.
                    var k = g7Calculations.CalculateAdjustedABValForCMY(paperMeasured.a, 100);
                    var l = g7Calculations.CalculateAdjustedABValForCMY(paperMeasured.b, 100);
                    var delta300E = g7Calc.CalculateWeightedDeltaChValue(CMY300Measured.a, CMY300Measured.b, k, l, 100);

                    XYPoint append300E = new XYPoint
                    {
                        x = 100,
                        y = delta300E
                    };

                    pointSet.Add(append300E);
                }
            }
            catch (Exception) { }

            // calculate the required axis scale based on the max value of data
            double[] xValues = new double[pointSet.Count];
            double[] yValues = new double[pointSet.Count];
            // Only the magnitude of y matters here. A value of -12 forces auto scaling just as 12
            // would.
            var maxScaleVal = 0.0;
            for (int i = 0; i < pointSet.Count; i++)
            {
                xValues[i] = pointSet[i].x;
                yValues[i] = pointSet[i].y;
                if (System.Math.Abs(yValues[i]) > maxScaleVal)
                    maxScaleVal = System.Math.Abs(yValues[i]);
            }

            // Create the data plots...
            double[] dy1 = new double[2];
            double[] dy2 = new double[2];

            double[] dx = new double[2];
            dx[0] = 0;
            dx[1] = 100;

            dy1[0] = 3;
            dy1[1] = 3;

            dy2[0] = -3;
            dy2[1] = -3;

            XYChart c = new XYChart(viewer.Width, viewer.Height);

            c.setBackground(0xc4ccd2);

            System.Drawing.Color LegendColor = System.Drawing.Color.FromArgb(126, 139, 143, 140);
            // Color.FromArgb with a first argument of 126 sets the alpha component, and ToArgb
            // packs that alpha into the high byte of the integer handed to ChartDirector.
            c.addLegend(30, 20, false, "Times New Roman Bold Italic", 8).setBackground(LegendColor.ToArgb());
            c.getLegend().setLineStyleKey(true);

            // The plot area leaves 30 pixels on the left and 10 at the top. Its gradient runs
            // vertically from y = 10 to y = 130 in chart pixels.
            c.setPlotArea(30, 10, viewer.Width - 60, viewer.Height - 35, c.linearGradientColor(0, 10, 0, 130, 0xf9e2db, 0xddf7f5), -1, -1, 0xcccccc, 0xcccccc);

            // Add a spline chart layer to chart using the given x and y data
            SplineLayer layer = c.addSplineLayer(yValues, 0x009135, _resBundle.GetString("CMYwdCh")); // CMY
            layer.setXData(xValues);
            layer.setLineWidth(3);
            layer.getDataSet(0).setDataSymbol(Chart.CircleSymbol, 7);

            // Add a spline chart layer to chart using the given x and y data
            SplineLayer line = c.addSplineLayer(dy1, 0xff0000);
            line.setXData(dx);
            line.setLineWidth(1);

            // Add a spline chart layer to chart using the given x and y data
            line = c.addSplineLayer(dy2, 0xff0000);
            line.setXData(dx);
            line.setLineWidth(1);

            c.xAxis().setLinearScale(0, 100, 5);
            // The fixed range is -10 to 10 in steps of 2 while every |y| is below 10. For example,
            // a largest magnitude of 7.2 keeps the fixed range, and 12 switches to auto scaling.
            if (maxScaleVal < 10.0)
                c.yAxis().setLinearScale(-10, 10, 2);
            else
                c.yAxis().setAutoScale();
            c.xAxis().setLabelStep(1);
            //Output the chart
            viewer.Chart = c;
        }

        /// <summary>
        /// Plots the L difference, measured minus target, for the CMY and K tones on one chart. It
        /// stores the two point lists in the CMYdLData and KdLData fields, which it replaces with
        /// new lists on every call. The CMY series reaches x = 100 only when the 300 patch exists,
        /// while the K series always ends at a fixed (100, 0).
        /// </summary>
        public void CreateCMYKdLChart(WinChartViewer viewer, int chartIndex)
        {
            CMYdLData = new System.Collections.Generic.List<XYPoint>();
            double maxScaleVal = 0.0;
            //Cyan Magenta Yellow Diff      
            try
            {
                XYPoint add = new XYPoint()
                {
                    x = 0,
                    y = 0
                };
                CMYdLData.Add(add);
            }
            catch (Exception) { }
            try
            {
                XYPoint add = new XYPoint()
                {
                    x = 25,
                    y = cmy25Measured.L - cmy25Target.L
                };
                CMYdLData.Add(add);
            }
            catch (Exception) { }
            try
            {
                XYPoint add = new XYPoint()
                {
                    x = 50,
                    y = cmy50Measured.L - cmy50Target.L
                };
                CMYdLData.Add(add);
            }
            catch (Exception) { }
            try
            {
                XYPoint add = new XYPoint()
                {
                    x = 75,
                    y = cmy75Measured.L - cmy75Target.L
                };
                CMYdLData.Add(add);
            }
            catch (Exception) { }

            //CMY 300 DeltaE
            try
            {
                if (has300Patch)
                {
                    var g7Calc = new ATSIICore.Calculations.DynamicG7();
                    // The adjusted value depends on both the paper L and the 300 patch L. The
                    // weighted delta is then taken against it with the same 100 argument.
                    var k = g7Calculations.CalculateAdjustedLValForCMY(paperMeasured.L, CMY300Measured.L, 100);
                    var delta300E = g7Calc.CalculateWeightedDeltaLValue(CMY300Measured.L, k, 100);

                    XYPoint append300 = new XYPoint
                    {
                        x = 100,
                        y = delta300E
                    };

                    CMYdLData.Add(append300);
                }
            }
            catch (Exception) { }

            // Create the list of calculated values to plot
            double[] dataX0 = new double[CMYdLData.Count];
            double[] dataY0 = new double[CMYdLData.Count];

            // maxScaleVal starts here with the CMY values and continues through the K loop below,
            // so the larger magnitude of either series decides the y scale.
            for (int i = 0; i < CMYdLData.Count; i++)
            {
                dataX0[i] = CMYdLData[i].x;
                dataY0[i] = CMYdLData[i].y;
                if (System.Math.Abs(dataY0[i]) > maxScaleVal)
                    maxScaleVal = System.Math.Abs(dataY0[i]);
            }

            //K dLab Data
            KdLData = new System.Collections.Generic.List<XYPoint>();
            try
            {
                XYPoint add = new XYPoint()
                {
                    x = 0,
                    y = 0
                };
                KdLData.Add(add);
            }
            catch (Exception) { }
            try
            {
                XYPoint add = new XYPoint()
                {
                    x = 25,
                    y = K25Measured.L - K25Target.L
                };
                KdLData.Add(add);
            }
            catch (Exception) { }
            try
            {
                XYPoint add = new XYPoint()
                {
                    x = 50,
                    y = K50Measured.L - K50Target.L
                };
                KdLData.Add(add);
            }
            catch (Exception) { }
            try
            {
                XYPoint add = new XYPoint()
                {
                    x = 75,
                    y = K75Measured.L - K75Target.L
                };
                KdLData.Add(add);
            }
            catch (Exception) { }
            // This fixed end point keeps the K curve spanning 0 to 100 even though no 100 value is
            // computed.
            try
            {
                XYPoint add = new XYPoint()
                {
                    x = 100,
                    y = 0
                };
                KdLData.Add(add);
            }
            catch (Exception) { }

            // Create the list of calculated values to plot
            double[] dataX1 = new double[KdLData.Count];
            double[] dataY1 = new double[KdLData.Count];

            for (int i = 0; i < KdLData.Count; i++)
            {
                dataX1[i] = KdLData[i].x;
                dataY1[i] = KdLData[i].y;
                if (System.Math.Abs(dataY1[i]) > maxScaleVal)
                    maxScaleVal = System.Math.Abs(dataY1[i]);
            }

            // Create the data plots...
            double[] dy1 = new double[2];
            double[] dy2 = new double[2];

            double[] dx = new double[2];
            dx[0] = 0;
            dx[1] = 100;

            dy1[0] = 3;
            dy1[1] = 3;

            dy2[0] = -3;
            dy2[1] = -3;

            XYChart c = new XYChart(viewer.Width, viewer.Height);

            System.Drawing.Color LegendColor = System.Drawing.Color.FromArgb(126, 139, 143, 140);
            c.addLegend(30, 20, false, "Times New Roman Bold Italic", 8).setBackground(LegendColor.ToArgb());
            c.getLegend().setLineStyleKey(true);

            c.setBackground(0xc4ccd2);

            c.setPlotArea(30, 10, viewer.Width - 60, viewer.Height - 30, c.linearGradientColor(0, 10, 0, 130, 0xffffff, 0xababab), -1, -1, 0xcccccc, 0xcccccc);
            // Add a spline chart layer to chart using the given x and y data
            SplineLayer layer0 = c.addSplineLayer(dataY0, 0xffb900, _resBundle.GetString("CMYdL")); // CMY
            layer0.setXData(dataX0);
            layer0.setLineWidth(3);
            layer0.getDataSet(0).setDataSymbol(Chart.CircleSymbol, 7);

            // Add a spline chart layer to chart using the given x and y data
            SplineLayer layer1 = c.addSplineLayer(dataY1, 0x3d488f, _resBundle.GetString("KdL")); // K
            layer1.setXData(dataX1);
            layer1.setLineWidth(3);
            layer1.getDataSet(0).setDataSymbol(Chart.CircleSymbol, 7);

            // Add a spline chart layer to chart using the given x and y data
            SplineLayer line = c.addSplineLayer(dy1, 0xff0000);
            line.setXData(dx);
            line.setLineWidth(1);

            // Add a spline chart layer to chart using the given x and y data
            line = c.addSplineLayer(dy2, 0xff0000);
            line.setXData(dx);
            line.setLineWidth(1);

            // While every |y| in both series is below 8, the y axis is fixed at -8 to 8 in steps
            // of 2. Otherwise it auto scales.
            if (maxScaleVal < 8.0)
                c.yAxis().setLinearScale(-8, 8, 2);
            else
                c.yAxis().setAutoScale();
            c.xAxis().setLinearScale(0, 100, 5);
            c.xAxis().setLabelStep(1);
            //Output the chart
            viewer.Chart = c;
        }

        /// <summary>
        /// Scales the paper a or b value linearly by the fraction of tone left uncovered. For
        /// example, paper b of -4 at tv 25 gives -4 × 0.75 = -3. A tv of 0 returns the paper value
        /// unchanged, and a tv of 100 returns 0.
        /// </summary>
        public double GetdABFromTVandPaper(double paperAB, double tv)
        {
            return paperAB * (1.0 - tv / 100.0);
        }

        /// <summary>
        /// Plots absolute measured a values (the cyAverages list, labelled a*) and b values (the
        /// maAverages list, labelled b*) against tone, not differences from a target. Each series
        /// starts with the paper at x = 0, followed by the 25, 50 and 75 tones and CMY300Measured
        /// at 100.
        /// </summary>
        public void CreatedAdBChart(WinChartViewer viewer, int chartIndex)
        {
            var cyAverages = new System.Collections.Generic.List<XYPoint>();
            var maAverages = new System.Collections.Generic.List<XYPoint>();
            double paperAVal = 0, paperBVal = 0;
            double maxScaleVal = 0;
            try
            {
                // Both points are built before either is added, and both are added together, so a
                // failure leaves the two series with matching lengths and matching x positions.
                XYPoint add = new XYPoint()
                {
                    x = 0,
                    y = 0
                };                
                XYPoint add2 = new XYPoint()
                {
                    x = 0,
                    y = 0
                };
                paperAVal = paperMeasured.a;
                paperBVal = paperMeasured.b;               
                add.y = paperAVal;
                add2.y = paperBVal;
                cyAverages.Add(add);
                maAverages.Add(add2);
            }
            catch (Exception) { }
            try
            {
                XYPoint add = new XYPoint()
                {
                    x = 25,
                    y = cmy25Measured.a
                };
                XYPoint add2 = new XYPoint()
                {
                    x = 25,
                    y = cmy25Measured.b
                };
                cyAverages.Add(add);
                maAverages.Add(add2);
            }
            catch (Exception) { }
            try
            {
                XYPoint add = new XYPoint()
                {
                    x = 50,
                    y = cmy50Measured.a
                };
                XYPoint add2 = new XYPoint()
                {
                    x = 50,
                    y = cmy50Measured.b
                };
                cyAverages.Add(add);
                maAverages.Add(add2);
            }
            catch (Exception) { }
            try
            {
                XYPoint add = new XYPoint()
                {
                    x = 75,
                    y = cmy75Measured.a
                };
                XYPoint add2 = new XYPoint()
                {
                    x = 75,
                    y = cmy75Measured.b
                };
                cyAverages.Add(add);
                maAverages.Add(add2);
            }
            catch (Exception) { }
            try
            {
                XYPoint add = new XYPoint()
                {
                    x = 100,
                    y = CMY300Measured.a
                };
                XYPoint add2 = new XYPoint()
                {
                    x = 100,
                    y = CMY300Measured.b
                };
                cyAverages.Add(add);
                maAverages.Add(add2);
            }
            catch (Exception) { }

            // Create the list of calculated values to plot
            double[] dataX0 = new double[cyAverages.Count];
            double[] dataX1 = new double[maAverages.Count];
            double[] dataY0 = new double[cyAverages.Count];
            double[] dataY1 = new double[maAverages.Count];

            // One maxScaleVal covers both series, so the larger magnitude of a or b picks the y
            // range.
            for (int i = 0; i < cyAverages.Count; i++)
            {
                dataX0[i] = cyAverages[i].x;               
                dataY0[i] = cyAverages[i].y;
                if (System.Math.Abs(dataY0[i]) > maxScaleVal)
                    maxScaleVal = System.Math.Abs(dataY0[i]);
            }
            for (int i = 0; i < maAverages.Count; i++)
            {
                dataX1[i] = maAverages[i].x;
                dataY1[i] = maAverages[i].y;
                if (System.Math.Abs(dataY1[i]) > maxScaleVal)
                    maxScaleVal = System.Math.Abs(dataY1[i]);
            }

            // Create the data plots...
            double[] dy1 = new double[2];

            double[] dx = new double[2];
            dx[0] = 0;
            dx[1] = 100;

            // dy1 with dx draws a flat line at y = 0 across 0 to 100 as a reference for both
            // curves.
            dy1[0] = 0;
            dy1[1] = 0;

            XYChart c = new XYChart(viewer.Width, viewer.Height);

            c.setBackground(0xc4ccd2);

            System.Drawing.Color LegendColor = System.Drawing.Color.FromArgb(126, 139, 143, 140);
            c.addLegend(30, 20, false, "Times New Roman Bold Italic", 8).setBackground(LegendColor.ToArgb());
            c.getLegend().setLineStyleKey(true);

            c.setPlotArea(30, 10, viewer.Width - 60, viewer.Height - 30, c.linearGradientColor(0, 10, 0, 130, 0xf9e2db, 0xddf7f5), -1, -1, 0xcccccc, 0xcccccc);
            // Add a spline chart layer to chart using the given x and y data
            SplineLayer line = c.addSplineLayer(dy1, 0x000000);
            line.setXData(dx);
            line.setLineWidth(1);
            //Add a spline chart layer to chart using the given x and y data
            SplineLayer layer0 = c.addSplineLayer(dataY0, 0xff30ff, "a*");
            layer0.setXData(dataX0);
            layer0.setLineWidth(3);
            layer0.getDataSet(0).setDataSymbol(Chart.CircleSymbol, 7);

            // Add a spline chart layer to chart using the given x and y data
            SplineLayer layer1 = c.addSplineLayer(dataY1, 0x1c3aff, "b*");
            layer1.setXData(dataX1);
            layer1.setLineWidth(3);
            layer1.getDataSet(0).setDataSymbol(Chart.CircleSymbol, 7);

            c.xAxis().setLinearScale(0, 100, 5);

            // Below 5, the y axis is fixed at -5 to 5 in steps of 1. For example, a paper b of -6
            // pushes the chart to auto scaling.
            if (maxScaleVal < 5.0)
                c.yAxis().setLinearScale(-5, 5, 1);
            else
                c.yAxis().setAutoScale();
            c.xAxis().setLabelStep(1);
            //Output the chart
            viewer.Chart = c;
        }

        /// <summary>
        /// Draws one curve per ink from the cyanTints, magentaTints, yellowTints and blackTints
        /// dictionaries, with keys as x and values as y. Each curve is wrapped between fixed (0, 0)
        /// and (100, 0) end points. It also reports the spread between the highest and lowest value
        /// at the 50 key across all four inks.
        /// </summary>
        public void CreateTVIChart(WinChartViewer viewer, int chartIndex)
        {
            System.Collections.Generic.List<XYPoint> cyan_SeriesA = new System.Collections.Generic.List<XYPoint>();
            System.Collections.Generic.List<XYPoint> magenta_SeriesB = new System.Collections.Generic.List<XYPoint>();
            System.Collections.Generic.List<XYPoint> yellow_SeriesA = new System.Collections.Generic.List<XYPoint>();
            System.Collections.Generic.List<XYPoint> black_SeriesB = new System.Collections.Generic.List<XYPoint>();

            var max50 = -1000000.0;
            var min50 = 10000000.0;

            var a = new XYPoint()
            {
                x = 0,
                y = 0 // This is the paper value
            };
            cyan_SeriesA.Add(a);
            // The points follow the dictionary's key enumeration order. Each index pairs a key
            // with its value through the indexer, and Keys.ToList() is rebuilt on every access.
            for (int i = 0; i < cyanTints.Keys.ToList().Count; i++)
            {
                XYPoint add = new XYPoint()
                {
                    x = cyanTints.Keys.ToList()[i],
                    y = cyanTints[cyanTints.Keys.ToList()[i]]
                };

                // Negative values are clamped to 0 before the 50 check, so a negative value takes
                // part in the spread as 0.
                if (add.y < 0)
                {
                    add.y = 0;
                }

                cyan_SeriesA.Add(add);
                // Only a key exactly equal to 50 takes part in the spread.
                if (add.x == 50)
                {
                    if (add.y > max50)
                        max50 = add.y;
                    if (add.y < min50)
                        min50 = add.y;
                }

            }

            var a2 = new XYPoint()
            {
                x = 100,
                y = 0
            };
            cyan_SeriesA.Add(a2);
            var b = new XYPoint()
            {
                x = 0,
                y = 0 // This is the paper value
            };
            magenta_SeriesB.Add(b);
            for (int i = 0; i < magentaTints.Keys.ToList().Count; i++)
            {
                XYPoint add = new XYPoint()
                {
                    x = magentaTints.Keys.ToList()[i],
                    y = magentaTints[magentaTints.Keys.ToList()[i]]
                };
                if (add.y < 0)
                {
                    add.y = 0;
                }
                magenta_SeriesB.Add(add);

                if (add.x == 50)
                {
                    if (add.y > max50)
                        max50 = add.y;
                    if (add.y < min50)
                        min50 = add.y;
                }
            }
            var b2 = new XYPoint()
            {
                x = 100,
                y = 0
            };
            magenta_SeriesB.Add(b2);

            var yellowStart = new XYPoint()
            {
                x = 0,
                y = 0 // This is the paper value
            };
            yellow_SeriesA.Add(yellowStart);
            for (int i = 0; i < yellowTints.Keys.ToList().Count; i++)
            {
                XYPoint add = new XYPoint()
                {
                    x = yellowTints.Keys.ToList()[i],
                    y = yellowTints[yellowTints.Keys.ToList()[i]]
                };
                if (add.y < 0)
                {
                    add.y = 0;
                }
                yellow_SeriesA.Add(add);
                if (add.x == 50)
                {
                    if (add.y > max50)
                        max50 = add.y;
                    if (add.y < min50)
                        min50 = add.y;
                }
            }
            var yellowEnd = new XYPoint()
            {
                x = 100,
                y = 0
            };
            yellow_SeriesA.Add(yellowEnd);

            var d = new XYPoint()
            {
                x = 0,
                y = 0 // This is the paper value
            };
            black_SeriesB.Add(d);
            for (int i = 0; i < blackTints.Keys.ToList().Count; i++)
            {
                XYPoint add = new XYPoint()
                {
                    x = blackTints.Keys.ToList()[i],
                    y = blackTints[blackTints.Keys.ToList()[i]]
                };

                if (add.y < 0)
                {
                    add.y = 0;
                }
                black_SeriesB.Add(add);

                if (add.x == 50)
                {
                    if (add.y > max50)
                        max50 = add.y;
                    if (add.y < min50)
                        min50 = add.y;
                }
            }
            var d2 = new XYPoint()
            {
                x = 100,
                y = 0
            };
            black_SeriesB.Add(d2);

            // If no ink has a 50 key, max50 stays -1000000 and min50 stays 10000000, so the
            // difference is negative and is clamped to 0. For example, 50 values of 14, 16, 12 and
            // 17 give 17 - 12 = 5.
            var delta50 = max50 - min50;
            if (delta50 < 0.0)
                delta50 = 0.0;

            // Create the list of calculated values to plot
            double[] dataX0 = new double[cyan_SeriesA.Count];
            double[] dataY0 = new double[cyan_SeriesA.Count];
            for (int i = 0; i < cyan_SeriesA.Count; i++)
            {
                dataX0[i] = cyan_SeriesA[i].x;
                dataY0[i] = cyan_SeriesA[i].y;
            }

            double[] dataX1 = new double[magenta_SeriesB.Count];
            double[] dataY1 = new double[magenta_SeriesB.Count];
            for (int i = 0; i < magenta_SeriesB.Count; i++)
            {
                dataX1[i] = magenta_SeriesB[i].x;
                dataY1[i] = magenta_SeriesB[i].y;
            }

            double[] dataX2 = new double[yellow_SeriesA.Count];
            double[] dataY2 = new double[yellow_SeriesA.Count];
            for (int i = 0; i < yellow_SeriesA.Count; i++)
            {
                dataX2[i] = yellow_SeriesA[i].x;
                dataY2[i] = yellow_SeriesA[i].y;
            }

            double[] dataX3 = new double[black_SeriesB.Count];
            double[] dataY3 = new double[black_SeriesB.Count];
            for (int i = 0; i < black_SeriesB.Count; i++)
            {
                dataX3[i] = black_SeriesB[i].x;
                dataY3[i] = black_SeriesB[i].y;
            }

            XYChart c = new XYChart(viewer.Width, viewer.Height);

            c.setBackground(0xc4ccd2);

            c.setPlotArea(30, 10, viewer.Width - 60, viewer.Height - 30, 0xffffff, -1, -1, 0xcccccc, 0xcccccc);
            // Each ink's layer is added in its own try, so a failure in one ink leaves the other
            // curves on the chart.
            try
            {
                // Add a spline chart layer to chart using the given x and y data
                SplineLayer layer3 = c.addSplineLayer(dataY0, 0x00ffff, _resBundle.GetString("Cyan"));
                layer3.setXData(dataX0);
                layer3.setLineWidth(2);
                layer3.getDataSet(0).setDataSymbol(Chart.CircleSymbol, 7);
            } catch(Exception) {}
            try
            {
                // Add a spline chart layer to chart using the given x and y data
                SplineLayer layer0 = c.addSplineLayer(dataY1, 0xff00ff, _resBundle.GetString("Magenta"));
                layer0.setXData(dataX1);
                layer0.setLineWidth(2);
                layer0.getDataSet(0).setDataSymbol(Chart.CircleSymbol, 7);
            } catch(Exception) {}
            try
            {
                // Add a spline chart layer to chart using the given x and y data
                SplineLayer layer1 = c.addSplineLayer(dataY2, 0xffff00, _resBundle.GetString("Yellow"));
                layer1.setXData(dataX2);
                layer1.setLineWidth(2);
                layer1.getDataSet(0).setDataSymbol(Chart.CircleSymbol, 7);
            } catch(Exception) {}
            try
            {
                // Add a spline chart layer to chart using the given x and y data
                SplineLayer layer2 = c.addSplineLayer(dataY3, 0x000000, _resBundle.GetString("Black"));
                layer2.setXData(dataX3);
                layer2.setLineWidth(2);
                layer2.getDataSet(0).setDataSymbol(Chart.CircleSymbol, 7);
            }
            catch (Exception) { }
            // The "f" format gives NUM_SIG_DIGITS digits after the decimal point. With a value of
            // 2, a spread of 5 prints as 5.00.
            c.addText(50, 30, _resBundle.GetString("TVISpreadPercent") + "\n" + _resBundle.GetString("Actual") + ": " + string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", delta50));

            c.xAxis().setLinearScale(0, 100, 10);
            // Unlike the other charts, this one always auto scales its y axis. Its x axis is fixed
            // at 0 to 100 with ticks every 10.
            c.yAxis().setAutoScale();
            c.xAxis().setLabelStep(1);
            //Output the chart
            viewer.Chart = c;
        }
    }
}
