/*
 * Builds a three-bar chart of how far measured gray-patch densities sit from their aim, reads a
 * report object from an XML file, and blanks the summary form's fields. The chart path takes
 * patches from the last sheet of the current job and averages the cyan, magenta and yellow
 * densities of the matching gray patches. GetTargetDensities turns the gray target's Lab aim into
 * densities, and the chart plots measured minus aim. Both chart methods read the shared curJob for
 * sheets, target colors, tolerances, illuminant/observer and density status. ClearAllUIData and
 * ReadXmlFile stand apart from the chart code and from each other.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ChartDirector;
using ColorBar;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.UI.TigerStudio;
using System.Xml;

namespace ATSII
{
    public partial class FrmG7Summary : FrmTemplate
    {
        #region Create Charts for G7 Summary

        /// <summary>
        /// Puts a side-by-side bar chart into viewer with one bar per channel: averaged measured
        /// density minus aim density for gray tone toneValue. chartIndex is not read here. Throws
        /// ApplicationException when the job has no gray target at that tint, even if matching
        /// patches were measured.
        /// </summary>
        public void CreateMedianOfZonesChart(WinChartViewer viewer, int chartIndex, int toneValue)
        {
            // densities holds running per-channel sums, which become means once the count is
            // known.
            var densities = new DENSITYSTRUCT();
            var numberOfValidMeasurements = 0;
            ATSIICore.Targets.TargetColor grayTargetColor;

            try
            {
                var sheetsModel = curJob.GetSheetsModelVisitor();
                // The index is the last sheet of GetSheets(true), so one less than its count. Any
                // exception from these lookups or the scan lands in the catch below, leaving the
                // count as it stood when the throw happened.
                var jobMaxSheetAllZonesSkipCritDuds = sheetsModel.GetSheets(true).Count-1;
                var zonesForMaxSheetAllZonesSkipCritDuds = sheetsModel.GetSheet(jobMaxSheetAllZonesSkipCritDuds).GetAllZones();

                // Only the first zone list, index 0, is scanned.
                for (var meas = 0; meas < zonesForMaxSheetAllZonesSkipCritDuds[0].Count; meas++)
                {
                    // A patch counts only when it is not a dud, is a gray patch, and its first
                    // tint percent equals toneValue; with toneValue 50, only 50% gray patches are
                    // summed.
                    if ((zonesForMaxSheetAllZonesSkipCritDuds[0][meas].IsDud == false) &&
                        (zonesForMaxSheetAllZonesSkipCritDuds[0][meas].GetTPatchSignature().PatchType ==
                         ColorBar.EPatchType.Gray) &&
                        (zonesForMaxSheetAllZonesSkipCritDuds[0][meas].GetTPatchSignature().ITintPercent1 == toneValue))
                    {
                        // Each channel adds that patch's measured density, so the three sums
                        // always cover the same set of patches.
                        densities.c += zonesForMaxSheetAllZonesSkipCritDuds[0][meas].MeasuredColorData.GetDensity().c;
                        densities.m += zonesForMaxSheetAllZonesSkipCritDuds[0][meas].MeasuredColorData.GetDensity().m;
                        densities.y += zonesForMaxSheetAllZonesSkipCritDuds[0][meas].MeasuredColorData.GetDensity().y;
                        numberOfValidMeasurements++;
                    }
                }
            }
            catch (Exception)
            {
                // no important catch code here, this is only for initialization of charts with 0.0's.
            }

            // Mean of each channel over the counted patches. If nothing matched or the lookup
            // threw, numberOfValidMeasurements is zero here and the bars below chart as 0.0.
            if (numberOfValidMeasurements > 0)
            {
                // Example: three matching patches whose cyan densities sum to 1.20 give a cyan
                // mean of 0.40.
                densities.c = densities.c / numberOfValidMeasurements;
                densities.m = densities.m / numberOfValidMeasurements;
                densities.y = densities.y / numberOfValidMeasurements;
            }

            var ttWrapper = curJob.GetTarTolsWrapper();

            // When several gray targets share the tint, FirstOrDefault takes the first in the
            // sequence's order; null means none matched.
            grayTargetColor =
               curJob.GetTargetColors()
                            .Where(tc => tc.ColorType == ColorBar.EPatchType.Gray)
                            .Where(tc => tc.TintPercent1 == toneValue)
                            .FirstOrDefault();

            if (grayTargetColor == null)
            {
                throw new ApplicationException("Gray tint not found.");
            }
            // The aim densities come from the target's Lab values, not from a stored density, so
            // they follow the job's current illuminant/observer and density status.
            var aimDensities = GetTargetDensities(ttWrapper, grayTargetColor.ColorName);

            // With no counted patches each bar is forced to 0.0, so the chart shows no offset
            // rather than the negated aim. Example: a cyan mean of 0.42 against an aim of 0.40
            // gives a bar of +0.02.
            var cDensity = numberOfValidMeasurements > 0 ? densities.c - aimDensities.c : 0.0;
            var mDensity = numberOfValidMeasurements > 0 ? densities.m - aimDensities.m : 0.0;
            var yDensity = numberOfValidMeasurements > 0 ? densities.y - aimDensities.y : 0.0;

            // The chart matches the viewer's size. The plot area starts 30 px from the left and 10
            // px from the top, leaving 30 px on the right and 10 px at the bottom.
            XYChart c = new XYChart(viewer.Width, viewer.Height);
            c.setBackground(0xc4ccd2);
            c.setPlotArea(30, 10, viewer.Width - 60, viewer.Height - 20, 0xffffff, -1, -1, 0xcccccc, 0xcccccc);

            // With side-by-side bars, each data set is non-zero only at its own x position (cyan
            // at 0, magenta at 1, yellow at 2), so each position shows a single colored bar.
            var layer = c.addBarLayer2(Chart.Side);
            layer.addDataSet(new[] { cDensity, 0, 0 }, 0x00ffff);
            layer.addDataSet(new[] { 0, mDensity, 0 }, 0xff00ff);
            layer.addDataSet(new[] { 0, 0, yDensity }, 0xffff00);
            c.yAxis().setLabelStyle("Arial Bold");
            // The default fixed scale runs from -0.1 to 0.1 in 0.05 steps, so small offsets share
            // one scale across charts.
            c.yAxis().setLinearScale(-0.1, 0.1, 0.05);

            var fixYAxis = false;

            // Any bar at or beyond ±0.1 reaches the fixed limits; a value of exactly 0.1 also
            // switches the axis. Example: a magenta offset of -0.13 triggers auto scaling.
            if (((cDensity >= 0.1) || (cDensity <= -0.1)) ||
                ((mDensity >= 0.1) || (mDensity <= -0.1)) ||
                ((yDensity >= 0.1) || (yDensity <= -0.1)))
            {
                fixYAxis = true;
            }

            if (fixYAxis == true)
                c.yAxis().setAutoScale();

            // Assigning the chart hands it to the viewer for display.
            viewer.Chart = c;
        }

        /// <summary>
        /// Reads the named target's L, a and b aims for the job's densitometric measurement
        /// condition and converts them to reflectance under the job's illuminant/observer. That
        /// reflectance then goes to densities under the job's density status, with null passed as
        /// the second argument. Because this static method reads curJob, curJob is a static member
        /// shared by every form instance.
        /// </summary>
        private static DENSITYSTRUCT GetTargetDensities(ATSIICore.TargetTolerance.TarTolsWrapper ttWrapper, string targetColorName)
        {
            var lTar = ttWrapper.GetTarTol(targetColorName, ATSIICore.EAttributeType.L).TarTolDataForMeasurementCondition(curJob.DensitometricMeasurementCondition).Target;
            var aTar = ttWrapper.GetTarTol(targetColorName, ATSIICore.EAttributeType.a).TarTolDataForMeasurementCondition(curJob.DensitometricMeasurementCondition).Target;
            var bTar = ttWrapper.GetTarTol(targetColorName, ATSIICore.EAttributeType.b).TarTolDataForMeasurementCondition(curJob.DensitometricMeasurementCondition).Target;

            return AlraLio.ColorMath.ColorLib.ReflToDensities(ATSIICore.ColorLibIIIEx.LabToRefl(new CIELABCOORD(lTar, aTar, bTar), curJob.GetIllumOBS()), null, curJob.GetDensityStatus());
        }

        #endregion

        #region XML Methods
        /// <summary>
        /// Read report XML file.
        /// </summary>
        /// <param name="fileName">the file Name to read</param>
        /// <returns>a report XML</returns>
        public ReportXML ReadXmlFile(String fileName)
        {
            // Create an instance of the XmlSerializer specifying type and root.
            System.Xml.Serialization.XmlSerializer serializer =
                        new System.Xml.Serialization.XmlSerializer(typeof(ReportXML),
                        new System.Xml.Serialization.XmlRootAttribute("Report"));

            // A FileStream is needed to read the XML document.
            ReportXML report;

            // FileMode.Open requires the file to exist already. The using block disposes the
            // stream even when Deserialize throws, and the XML root element must be named Report
            // to match the serializer.
            using (System.IO.Stream reader = new System.IO.FileStream(fileName, System.IO.FileMode.Open))
            {
                report = (ReportXML)serializer.Deserialize(reader);
                // Call the Deserialize method to restore the object's state.
            }
            return report;
        }
        #endregion XML Methods

        #region Clear Fields
        /// <summary>
        /// Blanks the text of the summary fields and sets each pass box's fore color, green for
        /// some patches and red for others. Charts and anything other than these text and color
        /// properties are left as they are.
        /// </summary>
        public void ClearAllUIData()
        {
            JobName.Text = "";
            RunDate.Text = "";
            Tolerance.Text = "";

            ColorAim.Text = "";
            SCCA.Text = "";
            DynamicG7.Text = "";

            BluePassTextBox.Text = "";
            BlueLTextBox.Text = "";
            BlueATextBox.Text = "";
            BlueBTextBox.Text = "";
            BluedETextBox.Text = "";
            BlueToleranceTextBox.Text = "";
            BlueRefLTextBox.Text = "";
            BlueRefATextBox.Text = "";
            BlueRefBTextBox.Text = "";

            MagentaPassTextBox.Text = "";
            MagentaPassTextBox.ForeColor = System.Drawing.Color.Green;
            MagentaLTextBox.Text = "";
            MagentaATextBox.Text = "";
            MagentaBTextBox.Text = "";
            MagentadETextBox.Text = "";
            MagentaToleranceTextBox.Text = "";
            MagentaRefLTextBox.Text = "";
            MagentaRefATextbox.Text = "";
            MagentaRefBTextBox.Text = "";

            YellowPassTextBox.Text = "";
            YellowPassTextBox.ForeColor = System.Drawing.Color.Red;
            YellowLTextBox.Text = "";
            YellowATextBox.Text = "";
            YellowBTextbox.Text = "";
            YellowdETextbox.Text = "";
            YellowToleranceTextBox.Text = "";
            YellowRefLTextbox.Text = "";
            YellowRefATextBox.Text = "";
            YellowRefBTextbox.Text = "";

            BlackPassTextBox.Text = "";
            BlackPassTextBox.ForeColor = System.Drawing.Color.Red;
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
            RedPassTextBox.ForeColor = System.Drawing.Color.Green;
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
            GreenPassTextBox.ForeColor = System.Drawing.Color.Green;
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
            BluePassTextBox.ForeColor = System.Drawing.Color.Green;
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
            WhitePassTextBox.ForeColor = System.Drawing.Color.Green;
            WhiteLTextBox.Text = "";
            WhiteATextBox.Text = "";
            WhiteBTextBox.Text = "";
            WhitedETextBox.Text = "";
            WhiteToleranceTextBox.Text = "";
            WhiteRefLTextbox.Text = "";
            WhiteRefLTextbox.Text = "";
            WhiteRefATextBox.Text = "";
            WhiteRefBTextBox.Text = "";

            // The tone-patch groups below carry lightness and chroma difference boxes (dL, dCh) in
            // place of the single dE box used by the solid colors above.
            K25PassTextBox.Text = "";
            K25PassTextBox.ForeColor = System.Drawing.Color.Green;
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
            HCPassTextBox.ForeColor = System.Drawing.Color.Green;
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
            K50PassTextBox.ForeColor = System.Drawing.Color.Green;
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
            HRPassTextBox.ForeColor = System.Drawing.Color.Red;
            HRLTextBox.Text = "";
            HRATextBox.Text = "";
            HRBTextBox.Text = "";
            HRdLTextBox.Text = "";
            HRdChTextBox.Text = "";
            HCToleranceTextBox.Text = "";
            HRRefLTextbox.Text = "";
            HRRefLTextbox.Text = "";
            HRRefATextBox.Text = "";
            HRRefBTextBox.Text = "";

            K75PassTextBox.Text = "";
            K75PassTextBox.ForeColor = System.Drawing.Color.Green;
            K75LTextBox.Text = "";
            K75ATextBox.Text = "";
            K75BTextBox.Text = "";
            K75dLTextBox.Text = "";
            K75dChTextBox.Text = "";
            K75ToleranceTextBox.Text = "";
            K75RefLTextBox.Text = "";
            K75RefATextBox.Text = "";
            K75RefBTextBox.Text = "";

            SCPassTextBox.ForeColor = System.Drawing.Color.Red;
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

            // The CMY overprint values have only L, a and b boxes and no pass box to recolor.
            CMY100LTextBox.Text = "";
            CMY100ATextBox.Text = "";
            CMY100BTextBox.Text = "";

            // Each average or maximum value box is paired with a pass label, and both are blanked
            // together.
            CMYLAvgTextBox.Text = "";
            CMYLAvgPass.Text = "";
            CMYChAvgTextBox.Text = "";
            CMYChAvgPass.Text = "";
            KLAvgTextBox.Text = "";
            KLAvgPass.Text = "";
            CMYLMaxTextBox.Text = "";
            CMYLMaxPass.Text = "";
            CMYChMaxTextBox.Text = "";
            CMYChMaxPass.Text = "";
            KLMaxTextBox.Text = "";
            KLMaxPass.Text = "";
            CMY25.Text = "";
            CMY50.Text = "";
            CMY75.Text = "";
            K25.Text = "";
            K50.Text = "";
            K75.Text = "";

            // The second group repeats the average and maximum value/pass pairs for the dL and dCh
            // figures, and all of them are blanked as well.
            CMYdLAvg2.Text = "";
            CMYdLAvgPass2.Text = "";
            CMYdChAvg2.Text = "";
            CMYdChAvgPass2.Text = "";
            KdLAvg2.Text = "";
            KdLAvgPass2.Text = "";
            CMYdLMax2.Text = "";
            CMYdLMaxPass2.Text = "";
            CMYdChMax2.Text = "";
            CMYdChMaxPass2.Text = "";
            KdLMax2.Text = "";
            KdLMaxPass2.Text = "";
        }
        #endregion Clear Fields
    }
}
