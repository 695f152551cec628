/*
 * Builds a plotted tolerance ring around a CIELAB colour and prints a summary label from the
 * form's result controls. GetEllipsePoints lays out a fixed-radius circle in the a/b plane and
 * rescales each point until its CIEDE2000 distance from the centre is about the tolerance. It
 * relies on ConvertDegreesToRadians for its angles. The print handler copies on-screen texts and
 * pass/fail marks into labelReport, picks the printer, sizes the report to its printable area,
 * then prints directly or through a dialog.
 */
using ATSII;
using ATSIICore;
using ATSIICore.Util;
using PressTool;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;
using AlraLio.Localization;
using AlraLio.PressTool.Messaging;
using AlraLio.UI;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.Buttons;
using AlraLio.UI.TigerStudio.Dialogs;
using AlraLio.Utility;
using static AlraLio.PressTool.Messaging.XI3Messenger;

namespace ATSII
{
    public partial class FrmG7Summary : FrmTemplate
    {
        public static List<XYPoint> GetEllipsePoints(double l, double a, double b,
            double tolerance, double degreeStep)
        {
            List<CIELABCOORD> boundaryOrig = new List<CIELABCOORD>();
            List<CIELABCOORD> boundaryPost = new List<CIELABCOORD>();
            CIELABCOORD labOrig;
            CIELABCOORD labPost;
            // The step and radius are set to 10 degrees and 4 whatever the caller passes, so
            // thetaStep is 36 and the ring has 36 points.
            degreeStep = 10;
            tolerance = 4;
            double thetaStep = 360.0 / degreeStep;

            for (int i = 0; i < thetaStep; i++)
            {

                labOrig.L = 0;
                // The circle is centred on zero with L at 0, so it can later be scaled and offset;
                // e.g. i = 9 gives 90 degrees, a = 4, b = 0.
                labOrig.a = tolerance * Math.Sin(ConvertDegreesToRadians(i * degreeStep));
                labOrig.b = tolerance * Math.Cos(ConvertDegreesToRadians(i * degreeStep));
                boundaryOrig.Add(labOrig);

            }

            for (int i = 0; i < thetaStep; i++)
            {

                // Same angles as boundaryOrig but shifted onto the centre colour, used only to
                // measure how far a radius-4 step lands in CIEDE2000 terms.
                labPost.L = 0 + l;
                labPost.a = tolerance * Math.Sin(ConvertDegreesToRadians(i * degreeStep)) + a;
                labPost.b = tolerance * Math.Cos(ConvertDegreesToRadians(i * degreeStep)) + b;
                boundaryPost.Add(labPost);

            }

            List<CIELABCOORD> boundaryScaled = new List<CIELABCOORD>();
            List<CIELABCOORD> boundaryScaled2 = new List<CIELABCOORD>();
            // For each angle, scales the zero-centred point by tolerance / dE so that its DE2000
            // distance from the centre lands near the tolerance.
            for (int i = 0; i < boundaryPost.Count; i++)
            {
                CIELABCOORD temp1 = new CIELABCOORD(l, a, b);
                CIELABCOORD temp2 = new CIELABCOORD(boundaryPost[i].L, boundaryPost[i].a, boundaryPost[i].b);
                var dEE2000Orig = ColorLib.LabToDE2000(ref temp1, ref temp2);
                var match = true;
                var loopcount = 0;
                boundaryScaled.Add(new CIELABCOORD());
                boundaryScaled2.Add(new CIELABCOORD());
                while (match)
                {
                    if (dEE2000Orig > 0)
                    {
                        // Scaling boundaryOrig keeps L at 0, so after the offset below the point
                        // sits at the centre's L and only a and b move.
                        boundaryScaled[i] = new CIELABCOORD(boundaryOrig[i].L * (tolerance / dEE2000Orig),
                                                            boundaryOrig[i].a * (tolerance / dEE2000Orig),
                                                            boundaryOrig[i].b * (tolerance / dEE2000Orig));
                        boundaryScaled2[i] = new CIELABCOORD(boundaryScaled[i].L + l,
                                                            boundaryScaled[i].a + a,
                                                            boundaryScaled[i].b + b);
                    }
                    else
                    {
                        // A zero distance would divide by zero, so the point collapses onto the
                        // centre colour instead.
                        boundaryScaled[i] = new CIELABCOORD(0, 0, 0);
                        boundaryScaled2[i] = new CIELABCOORD(boundaryScaled[i].L + l,
                                                            boundaryScaled[i].a + a,
                                                            boundaryScaled[i].b + b);

                    }
                    CIELABCOORD temp3 = new CIELABCOORD(boundaryScaled2[i].L, boundaryScaled2[i].a, boundaryScaled2[i].b);
                    // Stops once the distance is within 0.05 of the tolerance or after 1000
                    // passes.
                    if (Math.Abs(ColorLib.LabToDE2000(ref temp1, ref temp3) - tolerance) <= .05 || loopcount >= 1000)
                    {
                        match = false;
                    }
                    if (dEE2000Orig > 0)
                    {
                        // Raising dE shrinks the next scale factor slightly; over 1000 passes dE
                        // moves by at most 0.01, so the result stays close to the first estimate.
                        dEE2000Orig += .00001;
                    }
                    else
                    {
                        dEE2000Orig -= .00001;
                    }
                    loopcount++;
                }
            }
            List<XYPoint> points = new List<XYPoint>();

            // Only a and b are plotted, as x and y.
            for (int i = 0; i < thetaStep; i++)
            {
                XYPoint xy = new XYPoint();
                xy.color = 130816;
                xy.x = boundaryScaled2[i].a;
                xy.y = boundaryScaled2[i].b;
                points.Add(xy);
            }
            // Repeating the first point closes the ring, giving 37 points.
            points.Add(points[0]);
            return points;
        }

        /// <summary>
        /// Adds 360 once to a negative angle, so -90 becomes 270 and returns 3π/2; angles below
        /// -360 stay negative.
        /// </summary>
        public static double ConvertDegreesToRadians(double degrees)
        {
            if (degrees < 0)
            {
                degrees += 360;
            }
            return (Math.PI / 180) * degrees;
        }

        /// <summary>
        /// Fills labelReport from the form's current values, then prints the label.
        /// </summary>
        private void btnPrintLabel_Click(object sender, EventArgs e)
        {
            try
            {
              
                // update the label

                labelReport.JobNameValue = JobName.Text;
                labelReport.RunDateValue = RunDate.Text;
                labelReport.G7TargetedValue = g7TargetedCompliantLabel.Text;
                labelReport.G7GrayscaleValue = g7GreyscaleCompliantLabel.Text;
                labelReport.DynamicG7Value = DynamicG7.Text;
                labelReport.SCCAValue = SCCA.Text;
                labelReport.SubstrateActualValue = WhitedETextBox.Text;
                labelReport.SubstratePassFail = WhitePassTextBox.Text;
                // The format string is assembled from NUM_SIG_DIGITS, e.g. a value of 2 yields
                // "{0:f2}".
                labelReport.CMYPrimariesActualValue = String.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", maxCMYdE);
                // The CMY result is judged against the cyan tolerance alone.
                if (maxCMYdE > cyanTolerance)
                {
                    labelReport.CMYPrimariesPassFail = failX;
                }
                else
                {
                    labelReport.CMYPrimariesPassFail = passCheck;
                }
                labelReport.RGBPrimariesActualValue = String.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", maxRGBdE);
                // RGB fails if the largest RGB difference exceeds any one of the red, green or
                // blue tolerances.
                if (maxRGBdE > redTolerance || maxRGBdE > greenTolerance || maxRGBdE > blueTolerance)
                {
                    labelReport.RGBPrimariesPassFail = failX;
                }
                else
                {
                    labelReport.RGBPrimariesPassFail = passCheck;
                }
                labelReport.KActualValue = BlackdETextBox.Text;
                labelReport.KPassFail = BlackPassTextBox.Text;
                labelReport.CMYdChPassFail = CMYwdChOverallPass.Text;
                labelReport.CMYdChAvgActualValue = CMYdChAvg2.Text;
                labelReport.CMYdChMaxActualValue = CMYdChMax2.Text;
                labelReport.CMYdLPassFail = CMYwdLOverallPass.Text;
                labelReport.CMYKdLAvgActualValue = CMYLAvgTextBox.Text;
                labelReport.CMYKdLMaxActualValue = CMYLMaxTextBox.Text;
                labelReport.KdLPassFail = KwdLOverallPass.Text;
                labelReport.KdLAvgValueText = KdLAvg2.Text;
                labelReport.KdLMaxValueText = KdLMax2.Text;
                // Pass or fail is read from which image the mark shows, compared by reference to
                // imgFailMedium.
                if (g7TargetedCompliancyMark.Image == imgFailMedium)
                {
                    labelReport.G7TargetedPassFail = failX;
                }
                else
                {
                    labelReport.G7TargetedPassFail = passCheck;
                }
                if (g7GreyscaleCompliancyMark.Image == imgFailMedium)
                {
                    labelReport.G7GrayscalePassFail = failX;
                }
                else
                {
                    labelReport.G7GrayscalePassFail = passCheck;
                }
                // No label printer named: the default printer (Mono keeps a null name, which the
                // test for "dymo" below can't read).
                labelDoc.PrinterSettings.PrinterName = _pressToolOptionsFromINIFile.LabelPrinterName ?? new PrinterSettings().PrinterName;
                PrintDialog pd = new PrintDialog();
                pd.Document = labelDoc;
                // Printers whose name contains "dymo", in any case, print in landscape.
                if(labelDoc.PrinterSettings.PrinterName.ToLower().Contains("dymo"))
                {
                    pd.Document.DefaultPageSettings.Landscape = true;
                }
                // The report is sized to the printer's printable area, truncated to whole units.
                labelReport.Size = new Size((int)labelDoc.PrinterSettings.DefaultPageSettings.PrintableArea.Width,
                    (int)labelDoc.PrinterSettings.DefaultPageSettings.PrintableArea.Height);

                // The dialog is shown when the printer is invalid or no label printer is
                // configured; otherwise the label prints without asking.
                if (pd.PrinterSettings.IsValid == false || _pressToolOptionsFromINIFile.LabelPrinterName == null)
                {
                    if (pd.ShowDialog() == DialogResult.OK)
                    {
                        labelDoc.Print();
                    }
                }
                else
                {
                    labelDoc.Print();
                }
            }
            catch (Exception)
            {
            }
            // Runs after the try block on every path, so the button is deselected whether printing
            // succeeded, was cancelled or failed.
            btnPrintLabel.Selected = false;
        }

        private void GrayBalancePlot_Click(object sender, EventArgs e)
        {

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            
        }

    }
}
