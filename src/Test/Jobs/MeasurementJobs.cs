using System;
using System.IO;
using System.Linq;
using ATSIICore.Sheets;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// Job 17 (Measure a sheet) on each application type, through the running program: the
    /// instrument stand-in of the type measures the scan files of a folder in turn, so two scan
    /// files give two sheets whose patches hold each file's values.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class MeasurementJobs
    {
        private const double Darker = 0.8;
        private string m_scanFolder;

        [SetUp]
        public void WriteScanFiles()
        {
            // a.csv: the sample sheet; b.csv: the same sheet with every reflectance 0.8 times as high.
            m_scanFolder = Path.Combine(Path.GetTempPath(), "jt-start-scans-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_scanFolder);
            var lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vsf", "sheet-nominal.csv"));
            File.WriteAllLines(Path.Combine(m_scanFolder, "a.csv"), lines);
            File.WriteAllLines(Path.Combine(m_scanFolder, "b.csv"), lines.Select(ScaleReflectances));
        }

        [TearDown]
        public void DeleteScanFiles()
        {
            Directory.Delete(m_scanFolder, true);
        }

        private static string ScaleReflectances(string line)
        {
            var cells = line.Split(',');
            if (line.StartsWith("#") || cells.Length < 34 || cells[0] == "Strip")
                return line;
            for (int i = 3; i < cells.Length; i++)
                cells[i] = (double.Parse(cells[i], System.Globalization.CultureInfo.InvariantCulture) * Darker)
                    .ToString("R", System.Globalization.CultureInfo.InvariantCulture);
            return string.Join(",", cells);
        }

        [TestCase("IntelliTrax")]
        [TestCase("Capricorn")]
        [TestCase("ZoneControl")]
        public void MeasureAddsASheetWithTheScanFilesValues(string applicationType)
        {
            using (var program = ProgramDriver.Start(applicationType, false, m_scanFolder))
            {
                program.NewJob();
                Assert.AreEqual(1, program.Measure());
                double[] first = program.OnUi(() => CyanSolidRefls());
                Assert.AreEqual(2, program.Measure());
                double[] second = program.OnUi(() => CyanSolidRefls());
                Assert.AreEqual(31, second.Length);
                for (int i = 0; i < first.Length; i++)
                    Assert.AreEqual(first[i] * Darker, second[i], 1e-6 * first[i], "reflectance " + i);
            }
        }

        /// <summary>ATS2.ini [Custom Processes]: each Measure runs Application1 once, in the folder StartIn1 names.</summary>
        [Test]
        public void MeasureRunsTheCustomProcessInItsFolder()
        {
            string folder = Path.Combine(m_scanFolder, "start in");
            string lines = Path.Combine(m_scanFolder, "lines");
            string script = Path.Combine(m_scanFolder, "append.sh");
            Directory.CreateDirectory(folder);
            File.WriteAllText(script, "#!/bin/sh\npwd >> '" + lines + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x '" + script + "'").WaitForExit();
            using (Steps.IniValues("ATS2.ini", "Custom Processes", "Application1=" + script, "StartIn1=" + folder))
            using (var program = ProgramDriver.Start("IntelliTrax", false, m_scanFolder))
            {
                program.NewJob();
                program.Measure();
                program.WaitUntil(() => File.Exists(lines));
                program.Measure();
                program.WaitUntil(() => File.ReadAllLines(lines).Length == 2);
                CollectionAssert.AreEqual(new[] { folder, folder }, File.ReadAllLines(lines));
            }
        }

        /// <summary>True when the graph plots a value for some zone.</summary>
        internal static bool Plotted(ATSII.Graphs.UI.PnlGraph graph)
        {
            var model = (ATSII.Graphs.GraphModel)typeof(ATSII.Graphs.UI.PnlGraph).GetField("m_graphModel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(graph);
            return model.GetValuesForAllZones().Any(v => !v.IsEmpty());
        }

        /// <summary>The reflectances of the current sheet's first cyan solid (ink well 1).</summary>
        internal static double[] CyanSolidRefls()
        {
            var sheet = (Sheet)JobContainer.GetInstance().SheetController.GetCurrentElement();
            var patches = sheet.GetAllZones()[0];
            for (int i = 0; i < patches.Count; i++)
            {
                if (patches[i].ToString().Contains("Cp_Solid [1,"))
                    return (double[])patches[i].MeasuredColorData.GetRefls().Clone();
            }
            throw new AssertionException("no cyan solid on the sheet");
        }
    }

    /// <summary>
    /// Job 17's error path, in a process of its own (.ci/test runs each fixture in its own): started
    /// after the three measuring runs of MeasurementJobs in one process, it now and then found error
    /// boxes of their programs' windows in its way.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class ScanFileJobs
    {
        /// <summary>
        /// A first scan the program refuses (Sheet Info: not centred at key 5 and a half, so the
        /// bar reaches past the press): after its message the bar reads SHEET 0 OF 0 and the graph
        /// shows none of the scan's bars, nor their tolerance status (its dot).
        /// </summary>
        [Test]
        public void RefusedFirstScanLeavesTheGraphsEmpty()
        {
            using (var program = ProgramDriver.Start())
            {
                program.NewJob();
                JobSetupJobs.OpenFromJobBar(program, "_pnlJobSetupSheetInfo");
                var sheetInfo = program.WaitForForm<ATSII.View.JobSetup.SheetInfo.FrmSheetInfo>();
                program.Click(program.FindControl<System.Windows.Forms.Control>(sheetInfo, c => c.Name == "_btnSheetNonCentered"));
                // Key 5 takes a touch once Not Centered has enabled the keys; the touch selects it.
                var key5 = program.FindControl<AlraLio.UI.SeriesHolder.PanelObjectContainer>(sheetInfo, c => c.Index == 4);
                program.WaitUntil(() => key5.Enabled);
                program.Touch(key5);
                var keys = program.FindControl<AlraLio.UI.SeriesHolder.UI.SeriesHolderUserControl>(sheetInfo);
                program.WaitUntil(() => ((ATSIICore.UI.Keys.SelectorBusinessLogic)typeof(AlraLio.UI.SeriesHolder.UI.SeriesHolderUserControl)
                    .GetField("m_selector", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(keys)).GetStartSelection() == 4);
                program.Click(program.FindControl<System.Windows.Forms.Control>(sheetInfo, c => c.Name == "_btnKeyHalf"));
                program.SaveAndWaitForReload(delegate
                {
                    program.Click(program.FindControl<System.Windows.Forms.Control>(sheetInfo, c => c.Name == "_btnSave"));
                    program.Click(program.FindControl<System.Windows.Forms.Button>(program.WaitForForm(f => f.Text == "Save Sheet Information"), b => b.Text == "Save"));
                });
                var measure = program.FindControl<System.Windows.Forms.Control>((System.Windows.Forms.Control)program.MainWindow.BottomToolbar, c => c.Name == "_btnMeasure");
                program.WaitUntilReadyToMeasure();
                program.Click(measure);
                StringAssert.Contains("smaller than the sheet", program.AnswerMessageBox("OK"));
                program.WaitUntilReadyToMeasure();
                var label = program.FindControl<System.Windows.Forms.Control>(program.MainWindow, c => c.Name == "_lblSheetNumber");
                Assert.AreEqual("SHEET 0 OF 0", program.OnUi(() => label.Text));
                Assert.IsFalse(program.OnUi(() => MeasurementJobs.Plotted(JobContainer.GetInstance().GraphManager.GetVisibleGraphs()[0])));
                // The graph's tolerance dot (left panel) shows the status its ink information holds: none for an empty sheet.
                var info = typeof(ATSII.Graphs.UI.PnlGraph).GetField("m_pnlInkInformation", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(program.OnUi(() => JobContainer.GetInstance().GraphManager.GetVisibleGraphs()[0]));
                Assert.AreEqual(ATSIICore.TargetTolerance.EToleranceStatus.eUnknown, program.OnUi(() => typeof(ATSII.Graphs.UI.PnlInsightInkInformation).GetField("m_toleranceStatus", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(info)));
            }
        }

        /// <summary>No job (Job Info closed at start: "No job loaded"): Measure is disabled; a job loaded enables it.</summary>
        [Test]
        public void MeasureWaitsForAJob()
        {
            using (var program = ProgramDriver.Start())
            {
                Steps.ClickClose(program, program.WaitForForm<ATSII.View.JobSetup.FrmJobInfo>());
                var measure = program.FindControl<System.Windows.Forms.Control>(program.MainWindow, c => c.Name == "_btnMeasure");
                program.WaitUntilReadyToMeasure();
                Assert.IsFalse(program.OnUi(() => measure.Enabled));
                program.NewJob();
                Assert.AreEqual(1, program.Measure());
            }
        }

        /// <summary>
        /// A scan file that is no scan file after a good one: Measure ends in the program's
        /// instrument error, shown once, no sheet is added and the graph still shows the sheet.
        /// </summary>
        [Test]
        public void ScanFileBrokenShowsTheInstrumentError()
        {
            string scanFolder = Path.Combine(Path.GetTempPath(), "jt-broken-scan-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(scanFolder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vsf", "sheet-nominal.csv"), Path.Combine(scanFolder, "a.csv"));
            File.WriteAllText(Path.Combine(scanFolder, "b.csv"), "Strip,Patch,Set,400\n1,1,M1,not a number\n");
            try
            {
                using (var program = ProgramDriver.Start("Capricorn", false, scanFolder))
                {
                    program.NewJob();
                    Assert.AreEqual(1, program.Measure());
                    program.WaitUntilReadyToMeasure();
                    var measure = program.FindControl<System.Windows.Forms.Control>((System.Windows.Forms.Control)program.MainWindow.BottomToolbar, c => c.Name == "_btnMeasure");
                    program.Click(measure);
                    string message = program.AnswerMessageBox("OK");
                    StringAssert.Contains("16647", message);
                    program.WaitUntil(() => measure.Enabled);
                    System.Threading.Thread.Sleep(2000);
                    Assert.Throws<TimeoutException>(() => program.AnswerMessageBox("OK", 1000));
                    Assert.AreEqual(1, program.OnUi(() => JobContainer.GetInstance().SheetController.GetNumberOfElement()));
                    Assert.IsTrue(program.OnUi(() => MeasurementJobs.Plotted(JobContainer.GetInstance().GraphManager.GetVisibleGraphs()[0])));
                }
            }
            finally
            {
                Directory.Delete(scanFolder, true);
            }
        }

        /// <summary>ZoneControl: Measure, the strip scanned, Cancel and the answer to "Cancel the scan?"; the strip's dialog.</summary>
        private static System.Windows.Forms.Form CancelAtTheStrip(ProgramDriver program, string answer)
        {
            program.Click(program.FindControl<System.Windows.Forms.Control>((System.Windows.Forms.Control)program.MainWindow.BottomToolbar, c => c.Name == "_btnMeasure"));
            var strip = program.WaitForForm<ATSII.Measurement.ZoneControl.DlgMeasurementInProgress>();
            program.WaitUntil(() => strip.Controls.Find("_scanCompleteCheck", true).All(c => c.Visible));
            program.Click(program.FindControl<System.Windows.Forms.Control>(strip, c => c.Name == "_btnCancel"));
            program.AnswerMessageBox(answer);
            return strip;
        }

        /// <summary>ZoneControl: a scan cancelled at its strip (Cancel, Yes) leaves the bar and the graph on the sheet shown before.</summary>
        [Test]
        public void CancelledScanShowsTheSheetAgain()
        {
            using (var program = ProgramDriver.Start("ZoneControl"))
            {
                program.NewJob();
                Assert.AreEqual(1, program.Measure());
                program.WaitUntilReadyToMeasure();
                var strip = CancelAtTheStrip(program, "Yes");
                var label = program.FindControl<System.Windows.Forms.Control>(program.MainWindow, c => c.Name == "_lblSheetNumber");
                program.WaitUntil(() => !strip.Visible && label.Text == "SHEET 1 OF 1");
                Assert.IsTrue(program.OnUi(() => MeasurementJobs.Plotted(JobContainer.GetInstance().GraphManager.GetVisibleGraphs()[0])));
            }
        }

        /// <summary>ZoneControl: a cancel declined at the strip (Cancel, No) keeps the scan, whose Accept gives the sheet.</summary>
        [Test]
        public void DeclinedCancelKeepsTheScan()
        {
            using (var program = ProgramDriver.Start("ZoneControl"))
            {
                program.NewJob();
                var strip = CancelAtTheStrip(program, "No");
                program.TypeStartingZones(strip);
                var accept = program.FindControl<System.Windows.Forms.Control>(strip, c => c.Name == "_btnAcceptMeasurement");
                program.WaitUntil(() => accept.Enabled);
                program.Click(accept);
                var label = program.FindControl<System.Windows.Forms.Control>(program.MainWindow, c => c.Name == "_lblSheetNumber");
                program.WaitUntil(() => !strip.Visible && label.Text == "SHEET 1 OF 1");
            }
        }
    }
}
