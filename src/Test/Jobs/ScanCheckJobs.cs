/*
 * Runs the program through a driver against scan files built from the sample sheet, one set of
 * files per test. Each test gets a fresh temporary folder from SetUp, writes its scans there with
 * WriteScan, and starts the program on that folder. The private Measure only clicks the button, so
 * the test can answer the prompt that the scan raises. Ready waits until the program takes a new
 * request, and most tests call it before the program is disposed. TearDown removes the folder and
 * everything written into it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ATSII.Measurement.Capricorn;
using ATSII.Measurement.ZoneControl.TaskVerification;
using ATSII.View.SheetInformation;
using ATSIICore.Sheets;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// The checks around a scan (jobs 21, 23, 26, 27), through the running
    /// program, with scan files made from the sample sheet (15 repeats of 13 patches): a short bar
    /// (5 repeats), duds on the edges (first and last repeat paper), a 13-patch chart, a darker
    /// sheet (0.8 times the reflectances).
    /// </summary>
    [TestFixture, NonParallelizable]
    public class ScanCheckJobs
    {
        /// <summary>
        /// Scan folder of the running test; it is passed to ProgramDriver.Start as the folder the
        /// program reads its scans from.
        /// </summary>
        private string m_folder;
        /// <summary>
        /// Lines of the sample sheet, read again before each test; WriteScan and the tests'
        /// expected values are derived from them.
        /// </summary>
        private string[] m_sample;

        [SetUp]
        public void ReadSample()
        {
            // The GUID makes a new folder for each test, so scan files written by an earlier test
            // are never found by a later one.
            m_folder = Path.Combine(Path.GetTempPath(), "jt-scancheck-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_folder);
            m_sample = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vsf", "sheet-nominal.csv"));
        }

        [TearDown]
        public void DeleteScans()
        {
            // Recursive delete, because the folder holds the scan files the test wrote.
            Directory.Delete(m_folder, true);
        }

        /// <summary>Writes a scan file of the sample's rows, each row changed by the function (null drops it).</summary>
        private void WriteScan(string name, Func<string[], string[]> row)
        {
            // Rows that the function maps to null are removed by the Where below, so a scan can be
            // shorter than the sample.
            File.WriteAllLines(Path.Combine(m_folder, name), m_sample.Select(line =>
            {
                var cells = line.Split(',');
                // Comment lines, rows with fewer than 34 cells and the "Strip" header row are
                // copied as they are; only patch rows reach the function.
                if (line.StartsWith("#") || cells.Length < 34 || cells[0] == "Strip")
                    return line;
                // The function may return the same array, a new one, or null to drop the row.
                cells = row(cells);
                return cells == null ? null : string.Join(",", cells);
            }).Where(line => line != null));
        }

        /// <summary>
        /// Zero-based repeat of a patch row, taken from its 1-based patch number in the second
        /// cell: patch 1 and patch 13 give 0, patch 14 gives 1, patch 195 gives 14.
        /// </summary>
        private static int Repeat(string[] cells)
        {
            return (int.Parse(cells[1]) - 1) / 13;
        }

        /// <summary>Measure on the bottom bar, once the program takes a request, without waiting for the scan's end.</summary>
        private static Control Measure(ProgramDriver program)
        {
            // Does not wait for the scan to end; callers wait for the dialog or sheet count that
            // the scan should produce.
            var measure = Ready(program);
            program.Click(measure);
            return measure;
        }

        /// <summary>
        /// Waits until the program takes a request (as the driver's Measure does): the scan before
        /// has ended, also on the instrument's thread, so Exit finds the program idle.
        /// </summary>
        private static Control Ready(ProgramDriver program)
        {
            var measure = program.FindControl<Control>((Control)program.MainWindow.BottomToolbar, c => c.Name == "_btnMeasure");
            // IsReadyToMeasure is non-public on the driver, so it is found by reflection and
            // called on every poll together with the button's Enabled state.
            var ready = typeof(ProgramDriver).GetMethod("IsReadyToMeasure", BindingFlags.Instance | BindingFlags.NonPublic);
            program.WaitUntil(() => measure.Enabled && (bool)ready.Invoke(program, null), 60000);
            return measure;
        }

        private static int Sheets(ProgramDriver program)
        {
            // The job's sheet count, read on the UI thread; tests poll it to see whether a scan
            // was stored or dropped.
            return program.OnUi(() => JobContainer.GetInstance().SheetController.GetNumberOfElement());
        }

        /// <summary>
        /// Job 21 on Capricorn: a short bar after a whole one is caught; Delete drops the scan, Keep
        /// keeps it, and Keep with "don't warn me again" ticked turns the check off for make-ready.
        /// </summary>
        [Test]
        public void CapricornShortBarAsksWhetherToKeepTheScan()
        {
            // a.csv is the whole bar; b.csv and c.csv keep repeats 0 to 4 only, patches 1 to 65,
            // which makes a short bar after a whole one.
            WriteScan("a.csv", c => c);
            WriteScan("b.csv", c => Repeat(c) < 5 ? c : null);
            WriteScan("c.csv", c => Repeat(c) < 5 ? c : null);
            using (var program = ProgramDriver.Start("Capricorn", false, m_folder))
            {
                program.NewJob();
                // The first scan is the whole bar and gives sheet 1 without a prompt.
                Assert.AreEqual(1, program.Measure());
                // Two short scans: the first is answered with Delete, the second with Keep.
                foreach (string answer in new[] { "m_btnDelete", "m_btnKeep" })
                {
                    var measure = Measure(program);
                    var prompt = program.WaitForForm<DlgCapricornMisAlignmentDetectionView>();
                    StringAssert.Contains("zones 2 through 11", program.OnUi(() =>
                        prompt.Controls.Find("m_lblDetailMessage", true).Single().Text));
                    if (answer == "m_btnKeep")
                        program.Click(program.FindControl<Control>(prompt, c => c.Name == "m_btnCheckIgnore"));
                    program.Click(program.FindControl<Control>(prompt, c => c.Name == answer));
                    program.WaitUntil(() => !prompt.Visible && measure.Enabled);
                }
                // Whole sheet plus the kept short one make 2; the deleted scan adds none. The kept
                // sheet has 5 repeats of 13 patches, so its first zone list holds 65.
                program.WaitUntil(() => Sheets(program) == 2);
                Assert.AreEqual(65, program.OnUi(() =>
                    ((Sheet)JobContainer.GetInstance().SheetController.GetCurrentElement()).GetAllZones()[0].Count));
                Assert.IsFalse(program.OnUi(() => JobContainer.GetInstance().VerifyAlignmentInMakeReadyMode));
                // Waits until the scan has also ended on the instrument's thread before the
                // program is disposed.
                Ready(program);
            }
        }

        /// <summary>ZoneControl's task check catches paper on the bar's edges; Delete drops the strip's scan, Keep stores it.</summary>
        [Test]
        public void ZoneControlDudsOnTheEdgesAskWhetherToKeepTheScan()
        {
            // Patch 7's rows keyed by their third cell; ToDictionary throws if two patch-7 rows
            // share that cell.
            var paper = m_sample.Select(l => l.Split(',')).Where(c => c.Length > 33 && c[1] == "7").ToDictionary(c => c[2]);
            // The first repeat (patches 1 to 13) and the last (183 to 195) keep their own three
            // leading cells but take patch 7's values.
            WriteScan("a.csv", c => Repeat(c) == 0 || Repeat(c) == 14 ? c.Take(3).Concat(paper[c[2]].Skip(3)).ToArray() : c);
            using (var program = ProgramDriver.Start("ZoneControl", false, m_folder))
            {
                program.NewJob();
                // The same scan twice: Delete on the first prompt, Keep on the second.
                foreach (string answer in new[] { "m_btnDelete", "m_btnKeep" })
                {
                    Measure(program);
                    var prompt = program.WaitForForm<DlgTaskScanErrorDetectedView>();
                    program.Click(program.FindControl<Control>(prompt, c => c.Name == answer));
                    program.WaitUntil(() => !prompt.Visible);
                }
                // After Keep, the strip dialog opens; starting zones must be typed before Accept
                // is enabled.
                var strip = program.WaitForForm<ATSII.Measurement.ZoneControl.DlgMeasurementInProgress>();
                program.TypeStartingZones(strip);
                var accept = program.FindControl<Control>(strip, c => c.Name == "_btnAcceptMeasurement");
                program.WaitUntil(() => accept.Enabled);
                program.Click(accept);
                program.WaitUntil(() => Sheets(program) == 1);
                var duds = program.OnUi(() => ((Sheet)JobContainer.GetInstance().SheetController.GetCurrentElement())
                    .GetAllZones()[0].Cast<ColorBar.PatchMeasured>().Where(p => p.IsDud).Select(p => p.ToString()).ToList());
                // At least one repeat's worth of patches, 13, is stored flagged as duds.
                Assert.GreaterOrEqual(duds.Count, 13);
                Ready(program);
            }
        }

        /// <summary>
        /// Job 26: a 13-patch chart measured from a scan of it writes the scan's values; a scan of
        /// the whole sheet is a failed scan of that chart; a chart without patches or without a
        /// name is not saved.
        /// </summary>
        [Test]
        public void CustomChartIsMeasuredFromAScanOfTheChart()
        {
            // a.csv holds only patches 1 to 13, the chart's 13 patches; b.csv is the whole sheet.
            WriteScan("a.csv", c => int.Parse(c[1]) <= 13 ? c : null);
            WriteScan("b.csv", c => c);
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ini");
            string chart = Path.Combine(ini, "Custom Charts", "JtScanCheck13.txt");
            string measured = Path.Combine(ini, "Measured Custom Charts", "JtScanCheck13_M0.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(chart));
            // The measured file is removed first, so the rows read below come from this run.
            File.Delete(measured);
            // A 13-patch chart of 5 by 6 patches; its width of 65 is 13 times the patch width.
            File.WriteAllText(chart, "[CustomTarget]\r\nPaperDensity_V=0.00\r\nPaperDensity_C=0.00\r\nPaperDensity_M=0.00\r\nPaperDensity_Y=0.00\r\n" +
                "Illuminant=D50\r\nObserver=2\r\nDensityStatus=T\r\nPatchHeight=6.00\r\nPatchWidth=5.00\r\nNumberOfPatches=13\r\n" +
                "TargetWidth=65\r\nTargetHeight=6\r\nOutputSpectralData=True\r\n");
            try
            {
                using (var program = ProgramDriver.Start("IntelliTrax", false, m_folder))
                {
                    program.NewJob();
                    // A good measurement closes the dialog and the main window answers again (the next
                    // round's Options); after a failed one the dialog's x closes it. The pop-up is gone.
                    foreach (string expected in new[] { "successfully measured", "Failed to scan custom chart JtScanCheck13" })
                    {
                        var options = Steps.ClickOption(program, "_btnCustomChartScan");
                        var charts = program.WaitForForm(f => f.Name == "DlgCustomChartSelection");
                        program.ClickItem(program.FindControl<Control>(charts, c => c.Name == "m_ctrListCustomTargets"), "JtScanCheck13");
                        var measure = program.FindControl<Control>(charts, c => c.Name == "m_btnMeasureTarget");
                        program.WaitUntil(() => measure.Enabled);
                        program.Click(measure);
                        StringAssert.Contains(expected, program.AnswerMessageBox("OK", 60000));
                        if (expected.StartsWith("Failed"))
                        {
                            // The chart dialog is disabled while it measures; it is closed with
                            // its x only once it is enabled again.
                            program.WaitUntil(() => charts.Enabled);
                            Steps.ClickClose(program, charts);
                        }
                        program.WaitUntil(() => !charts.Visible && options.IsDisposed);
                    }
                    // The data rows lie between the BEGIN_DATA and END_DATA lines and are
                    // tab-separated.
                    var rows = File.ReadAllLines(measured).SkipWhile(l => l != "BEGIN_DATA").Skip(1).TakeWhile(l => l != "END_DATA").ToArray();
                    Assert.AreEqual(13, rows.Length);
                    // The expected value is the first value of patch 2's M0 row in the sample,
                    // divided by 100: a scan value of 50 must be written as 0.5.
                    var scanned = m_sample.Select(l => l.Split(',')).First(c => c.Length > 33 && c[1] == "2" && c[2] == "M0");
                    Assert.AreEqual(double.Parse(scanned[3], CultureInfo.InvariantCulture) / 100,
                        double.Parse(rows[1].Split('\t')[4], CultureInfo.InvariantCulture), 1e-4);

                    var options2 = Steps.ClickOption(program, "_btnCustomChartScan");
                    var charts2 = program.WaitForForm(f => f.Name == "DlgCustomChartSelection");
                    program.Click(program.FindControl<Control>(charts2, c => c.Name == "_btnCreate"));
                    // An empty name is entered for the new chart.
                    program.Enter("");
                    var editor = program.WaitForForm(f => f.Name == "DlgCustomChartEditor");
                    var save = program.FindControl<Control>(editor, c => c.Name == "btnSave");
                    program.Click(save);
                    // A first save with no sizes set is rejected as invalid, before the name is
                    // checked.
                    Assert.AreEqual("Invalid Chart Definition", program.AnswerMessageBox("OK"));
                    // The same sizes as the chart above are typed in, so that only the blank name
                    // is left wrong.
                    foreach (var box in new[] { "btnPatchWidth=5", "btnPatchHeight=6", "btnNumberOfPatches=13", "btnChartWidth=65", "btnChartHeight=6" })
                    {
                        var edit = (AlraLio.UI.TigerStudio.NumericEditBox)program.FindControl<Control>(editor, c => c.Name == box.Split('=')[0]);
                        program.Touch(program.FindControl<TextBox>(edit));
                        program.Type(box.Split('=')[1]);
                        // Waits until the box holds the typed number before the next box is
                        // touched.
                        program.WaitUntil(() => edit.GetValue() == double.Parse(box.Split('=')[1]));
                    }
                    program.Click(save);
                    Assert.AreEqual("Chart name cannot be blank", program.AnswerMessageBox("OK"));
                    // No chart file named only by its extension is written.
                    Assert.IsFalse(File.Exists(Path.Combine(ini, "Custom Charts", ".txt")));
                    Steps.ClickClose(program, charts2);
                    program.WaitUntil(() => !charts2.Visible && options2.IsDisposed);
                }
            }
            finally
            {
                // Only the chart definition is removed here; the measured file is deleted at the
                // start of the next run.
                File.Delete(chart);
            }
        }

        /// <summary>Job 23: with the barcode required, the scanned barcode is kept on the sheet and shown in its info; none, no scan.</summary>
        [Test]
        public void BarcodeGateKeepsTheBarcodeOrAbortsTheScan()
        {
            WriteScan("a.csv", c => c);
            // The barcode requirement is set in PressTool.ini only for the time of this test and
            // is put back on dispose.
            using (Steps.IniValues("PressTool.ini", "General", "BarcodeRequired=1"))
            using (var program = ProgramDriver.Start("IntelliTrax", false, m_folder))
            {
                program.NewJob();
                var measure = Measure(program);
                var barcode = program.WaitForForm<DlgScanBarcode>();
                // The barcode is set directly in the edit box instead of being typed.
                program.OnUi(() => barcode.Controls.Find("measuredBarcodeEditBox", true).Single().Text = "4006381333931");
                program.Click(program.FindControl<Control>(barcode, c => c.Name == "measureButton"));
                program.WaitUntil(() => Sheets(program) == 1 && measure.Enabled, 60000);
                Assert.AreEqual("4006381333931", program.OnUi(() => ((Sheet)JobContainer.GetInstance().SheetController.GetCurrentElement()).Barcode));

                object bar = program.MainWindow.BottomToolbar;
                // Posted with BeginInvoke, so the OnUi call returns before the handler runs, and
                // WaitForForm then finds the info form.
                program.OnUi(() => ((Control)bar).BeginInvoke((MethodInvoker)(() => bar.GetType()
                    .GetMethod("OnScanInfoClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bar, null))));
                var info = program.WaitForForm<FrmScannedSheetInfo>();
                Assert.AreEqual("4006381333931", program.OnUi(() => info.Controls.Find("_lblBarcodeValue", true).Single().Text));
                Steps.ClickClose(program, info);

                Measure(program);
                barcode = program.WaitForForm<DlgScanBarcode>();
                // Closing the barcode dialog with its x aborts the scan, so the sheet count stays
                // at 1.
                Steps.ClickClose(program, barcode);
                program.WaitUntil(() => !barcode.Visible);
                Ready(program);
                Assert.AreEqual(1, Sheets(program));
            }
        }

        /// <summary>Job 27: continuous measurement on "CMYK Perfecting": front, flip prompt, back, one sheet.</summary>
        [Test]
        public void ContinuousMeasurementScansFrontThenBackOfOneSheet()
        {
            WriteScan("a.csv", c => c);
            // b.csv has every value of every patch at 0.8 times the sample's.
            WriteScan("b.csv", c => c.Take(3).Concat(c.Skip(3).Select(v =>
                (double.Parse(v, CultureInfo.InvariantCulture) * 0.8).ToString("R", CultureInfo.InvariantCulture))).ToArray());
            using (var program = ProgramDriver.Start("IntelliTrax", false, m_folder))
            {
                program.NewJob("CMYK Perfecting");
                // Continuous measurement is turned on from the Options pop-up before the first
                // scan.
                Steps.ClickOption(program, "_btnContinuousMeasurement");
                Measure(program);
                StringAssert.Contains("Flip over the sheet", program.AnswerMessageBox("OK", 60000));
                var exit = program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnExit");
                // The back side is shown and measured once the flip prompt has been answered;
                // front and back still count as one sheet.
                program.WaitUntil(() => !JobContainer.GetInstance().IsSheetFront() && Measured() && exit.Enabled, 60000);
                Assert.AreEqual(1, Sheets(program));
                double[] back = program.OnUi(() => BlackSolid());
                // Top, once the back side's scan has ended (also on the instrument's thread).
                Ready(program);
                // The Top button shows the front side of the same sheet again.
                program.Click(program.FindControl<Control>(program.MainWindow, c => c.Name == "_btnPerfectingTop"));
                program.WaitUntil(() => JobContainer.GetInstance().IsSheetFront() && Measured());
                Assert.AreEqual(1, Sheets(program));
                double[] front = program.OnUi(() => BlackSolid());
                for (int i = 0; i < front.Length; i++)
                    Assert.AreEqual(front[i] * 0.8, back[i], 1e-6 * front[i], "reflectance " + i);
            }
        }

        private static bool Measured()
        {
            var sheet = (Sheet)JobContainer.GetInstance().SheetController.GetCurrentElement();
            // A missing or empty current sheet counts as not yet measured.
            return sheet != null && !sheet.IsEmpty();
        }

        /// <summary>The black solids' reflectances summed (the back side numbers its zones the other way).</summary>
        private static double[] BlackSolid()
        {
            var sheet = (Sheet)JobContainer.GetInstance().SheetController.GetCurrentElement();
            // Black solids are found by their text; summing them below makes the zone order, which
            // is reversed on the back, irrelevant.
            var solids = sheet.GetAllZones()[0].Cast<ColorBar.PatchMeasured>().Where(p => p.ToString().Contains("Cp_Solid [4,")).ToList();
            // One sum for each of the 31 reflectance indices, taken over all black solids.
            return Enumerable.Range(0, 31).Select(i => solids.Sum(p => p.MeasuredColorData.GetRefls()[i])).ToArray();
        }
    }
}
