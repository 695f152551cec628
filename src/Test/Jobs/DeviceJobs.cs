using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ATSII.Measurement;
using ATSIICore.Connection.Handheld;
using ATSIICore.Measurement;
using ATSIICore.Sheets;
using AlraLio.Utility.IniFile;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// The jobs the instrument stand-ins let the program run:
    /// paper measurement, calibration check, the lost instrument and the
    /// ZoneControl startup connection, the station button, F3 and the vacuum's idle shutdown. The
    /// instruments measure the scan files of a folder of the test's: a.csv (the sample sheet) and
    /// b.csv (the same, every reflectance 0.8 times as high).
    /// </summary>
    [TestFixture, NonParallelizable]
    public class DeviceJobs
    {
        private static readonly string ProgramFolder = AppDomain.CurrentDomain.BaseDirectory;
        private string m_scanFolder;

        [SetUp]
        public void WriteScanFiles()
        {
            m_scanFolder = Path.Combine(Path.GetTempPath(), "jt-devices-" + Guid.NewGuid().ToString("N"));
            WriteScanFiles(m_scanFolder);
        }

        [TearDown]
        public void DeleteScanFiles()
        {
            if (Directory.Exists(m_scanFolder))
                Directory.Delete(m_scanFolder, true);
        }

        internal static void WriteScanFiles(string folder)
        {
            Directory.CreateDirectory(folder);
            var lines = File.ReadAllLines(Path.Combine(ProgramFolder, "vsf", "sheet-nominal.csv"));
            File.WriteAllLines(Path.Combine(folder, "a.csv"), lines);
            File.WriteAllLines(Path.Combine(folder, "b.csv"), lines.Select(line =>
            {
                var cells = line.Split(',');
                if (line.StartsWith("#") || cells.Length < 34 || cells[0] == "Strip")
                    return line;
                for (int i = 3; i < cells.Length; i++)
                    cells[i] = (double.Parse(cells[i], CultureInfo.InvariantCulture) * 0.8).ToString("R", CultureInfo.InvariantCulture);
                return string.Join(",", cells);
            }));
        }

        /// <summary>The M0 reflectances of a patch of strip 1 of a scan file.</summary>
        private static double[] M0Of(string scanFile, int patch)
        {
            return File.ReadAllLines(scanFile).First(l => l.StartsWith("1," + patch + ",M0,"))
                .Split(',').Skip(3).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>Sets a key of an ini file of the program's (ini folder), as the user edits it.</summary>
        internal static void SetIni(string file, string section, string key, string value)
        {
            new INIFile(Path.Combine(ProgramFolder, "ini", file), System.Text.Encoding.UTF8).SetValue(section, key, value);
        }

        /// <summary>The bottom bar's Connection (the scanning instrument's connection dialog).</summary>
        private static Form OpenInstrumentConnection(ProgramDriver program)
        {
            var panel = program.FindControl<Control>((Control)program.MainWindow.BottomToolbar, c => c.Name == "_pnlInstrumentConnection");
            // The connection pictures swap while the program shows a changed connection: the one
            // shown is clicked at once.
            program.WaitUntil(() =>
            {
                var picture = panel.Controls.OfType<PictureBox>().FirstOrDefault(p => p.Visible);
                if (picture != null)
                    program.Click(picture);
                return picture != null;
            });
            return program.WaitForForm(f => f.Text == "Instrument Connection");
        }

        private static void Press(ProgramDriver program, Form form, string button)
        {
            var control = program.FindControl<Button>(form, b => b.Text == button);
            program.WaitUntil(() => control.Enabled);
            program.Click(control);
        }

        internal static bool HasStoredSheet()
        {
            var sheet = (Sheet)JobContainer.GetInstance().SheetController.GetCurrentElement();
            return sheet != null && !sheet.IsEmpty();
        }

        /// <summary>
        /// Job 22: Connection → Measure Paper. From a broken scan file its error is shown once: the
        /// next Measure shows none and stores its sheet. From b.csv the job's paper is the scan's
        /// paper patch (its lightest), and the shown sheet's CTV graphs (relative to the paper) change.
        /// </summary>
        [Test]
        public void Job22_MeasurePaper_ShowsAFailureOnceAndTheMeasuredPaperInTheGraphs()
        {
            File.WriteAllText(Path.Combine(m_scanFolder, "0.csv"), "broken\n");
            using (var program = ProgramDriver.Start("IntelliTrax", false, m_scanFolder))
            {
                program.NewJob();
                var connection = OpenInstrumentConnection(program);
                Press(program, connection, "Measure Paper");
                // OK on the prompt, then on the error (the prompt may still be closing).
                while (!program.AnswerMessageBox("OK").Contains("[16647]"))
                {
                }
                Press(program, connection, "Close");
                Assert.AreEqual(1, program.Measure(20000));
                Steps.ShowTopBar(program);
                var moreButton = program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnMore" && c.Visible);
                program.WaitUntil(() => moreButton.Enabled);
                program.Click(moreButton);
                var more = program.WaitForForm<AlraLio.Help.UI.FrmButtonCollection>();
                program.Click(program.FindControl<ATSII.View.TopToolbar.BtnSCTV>(more));
                var percents = program.WaitForForm(f => f is AlraLio.Help.UI.FrmButtonCollection && f != more);
                program.Click(program.FindControl<Control>(percents, c => c.Text == "50"));
                var graphs = JobContainer.GetInstance().GraphManager;
                program.WaitUntil(() => graphs.CurrentGraphSetView == ATSII.UI.EGraphView.CTV);
                Func<double?[]> ctv = () => graphs.GetVisibleGraphs().SelectMany(GraphJobs.Plotted).ToArray();
                var before = program.OnUi(ctv);
                Assert.IsTrue(before.Any(v => v.HasValue));
                Press(program, OpenInstrumentConnection(program), "Measure Paper");
                program.AnswerMessageBox("OK");
                double[] paper = M0Of(Path.Combine(m_scanFolder, "b.csv"), 7);
                program.WaitUntil(() =>
                {
                    var refls = JobContainer.GetInstance().GetJobDefinition().GetPaperColorData().GetRefls();
                    return refls != null && refls.Zip(paper, (a, b) => Math.Abs(a - b)).All(d => d < 1e-9) && !ctv().SequenceEqual(before);
                });
            }
        }

        /// <summary>Job 28: Calibration Check → a check file of CCV Files: the report of the next scan (a.csv) against it is written.</summary>
        [Test]
        public void Job28_CalibrationCheck_WritesTheReportOfTheScanAgainstTheCheckFile()
        {
            string name = "check-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string checkFile = Path.Combine(Directory.GetCurrentDirectory(), "CCV Files", name + ".ccv");
            Directory.CreateDirectory(Path.GetDirectoryName(checkFile));
            File.WriteAllLines(checkFile, File.ReadAllLines(Path.Combine(m_scanFolder, "b.csv")).Where(l => !l.StartsWith("1,") || int.Parse(l.Split(',')[1]) <= 13));
            string report = null;
            try
            {
                using (var program = ProgramDriver.Start("IntelliTrax", false, m_scanFolder))
                {
                    program.NewJob();
                    Press(program, OpenInstrumentConnection(program), "Calibration Check");
                    var chooser = program.WaitForForm<ATSII.CalibrationCheckFile.DlgCalibrationCheckFileDeterminer>();
                    program.ClickItem(chooser, name);
                    string message = program.AnswerMessageBox("OK");
                    report = message.Substring(message.LastIndexOf('\n') + 1).Trim();
                    StringAssert.StartsWith(Path.Combine(ProgramFolder, "Logs", "CalibrationCheck_"), report);
                    var lines = File.ReadAllLines(report);
                    Assert.AreEqual("Tiles,a.csv", lines[1]);
                    // The check file is the tiles 0.8 times as light: every tile differs.
                    Assert.Greater(double.Parse(lines[2].Split(',')[1], CultureInfo.InvariantCulture), 1.0);
                    Assert.AreEqual(13 + 5, lines.Length);
                }
            }
            finally
            {
                File.Delete(checkFile);
                if (report != null)
                    File.Delete(report);
            }
        }

        /// <summary>Job 3: the scan folder (the instrument) goes: the lost notice; it comes back: Connect reconnects and Measure measures.</summary>
        [Test]
        public void Job3_InstrumentLost_ShowsTheNoticeAndReconnects()
        {
            using (var program = ProgramDriver.Start("IntelliTrax", false, m_scanFolder))
            {
                program.NewJob();
                Directory.Move(m_scanFolder, m_scanFolder + "-away");
                StringAssert.Contains("Connection failed", program.AnswerMessageBox("OK", 10000));
                Directory.Move(m_scanFolder + "-away", m_scanFolder);
                var dialog = OpenInstrumentConnection(program);
                Press(program, dialog, "Connect");
                program.WaitUntil(() => program.FindControl<Label>(dialog, l => l.Text == "Connected.") != null);
                Press(program, dialog, "Close");
                Assert.AreEqual(1, program.Measure());
            }
        }

        /// <summary>
        /// Job 2: ZoneControl starts without its eXact (no scan folder): the error, then the startup
        /// connection dialog; the device is plugged in (the folder made) and Connect connects.
        /// </summary>
        [Test]
        public void Job2_ZoneControlStartup_ConnectsOnceTheDeviceIsThere()
        {
            Directory.Delete(m_scanFolder, true);
            string error = null;
            var user = new Thread(() =>
            {
                error = ClickWhenShown(f => MessageOf(f).Contains("Unable to connect"), "OK");
                ClickWhenShown(f => f is FrmHandheldConnection, "Connect", () => WriteScanFiles(m_scanFolder));
            }) { IsBackground = true };
            user.Start();
            using (var program = ProgramDriver.Start("ZoneControl", false, m_scanFolder))
            {
                Assert.IsTrue(user.Join(10000));
                StringAssert.Contains("No eXact answers at localhost", error);
                program.NewJob();
                Assert.AreEqual(1, program.Measure());
            }
        }

        /// <summary>Before the main window shows: waits for a form of the program's, then clicks its button of that text; gives back the form's texts.</summary>
        private static string ClickWhenShown(Func<Form, bool> match, string button, Action before = null)
        {
            for (var deadline = DateTime.Now.AddSeconds(60); DateTime.Now < deadline; Thread.Sleep(200))
            {
                Form form;
                try
                {
                    form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                }
                catch (InvalidOperationException)
                {
                    continue;
                }
                if (form == null)
                    continue;
                string texts = MessageOf(form);
                if (before != null)
                    before();
                form.BeginInvoke((MethodInvoker)(() => form.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick()));
                return texts;
            }
            return null;
        }

        private static string MessageOf(Form form)
        {
            var message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return message == null ? form.Text : (string)message.GetValue(form);
        }

        /// <summary>
        /// Job 63: the station button's file appears in the scan folder: the instrument takes it and
        /// the program measures, a job that Measure would measure: not the start's "No job loaded".
        /// </summary>
        [Test]
        public void Job63_StationButton_MeasuresWhenItsFileAppears()
        {
            using (var program = ProgramDriver.Start("IntelliTrax", false, m_scanFolder))
            {
                Steps.ClickClose(program, program.WaitForForm<ATSII.View.JobSetup.FrmJobInfo>());
                string button = Path.Combine(m_scanFolder, "station-button");
                File.WriteAllText(button, string.Empty);
                program.WaitUntil(() => !File.Exists(button));
                program.NewJob();
                File.WriteAllText(button, string.Empty);
                program.WaitUntil(() => HasStoredSheet(), 30000);
                Assert.IsFalse(File.Exists(button));
                program.WaitUntilReadyToMeasure();
                Assert.AreEqual(1, program.OnUi(() => JobContainer.GetInstance().SheetController.GetNumberOfElement()));
            }
        }

        /// <summary>Jobs 29 and 62: F3 (after a dialog has closed) switches the vacuum on, after a scan (the firmware has switched it off: the scan log) and with the program's idle shutdown, which switches it off the ini's milliseconds later.</summary>
        [Test]
        public void Job29_62_F3SwitchesTheVacuumOnAndTheIdleShutdownOff()
        {
            string log = Path.Combine(ProgramFolder, "Logs", "LogFile_Front_001.log");
            Func<int> ons = () => File.ReadLines(log).Count(l => l.EndsWith("The instrument's vacuum is on."));
            using (var program = ProgramDriver.Start("IntelliTrax", false, m_scanFolder))
            {
                program.NewJob();
                program.Measure();
                program.WaitUntilReadyToMeasure();
                int before = ons();
                program.Key(Keys.F3);
                program.WaitUntil(() => ons() > before);
            }
            string pressTool = Path.Combine(ProgramFolder, "ini", "PressTool.ini");
            string saved = File.ReadAllText(pressTool);
            SetIni("PressTool.ini", "Vacuum", "AutoVacuumShutdownModeEnabled", "1");
            SetIni("PressTool.ini", "Vacuum", "AutoVacuumShutdownMilliSeconds", "1500");
            try
            {
                using (var program = ProgramDriver.Start("IntelliTrax", false, m_scanFolder))
                {
                    program.NewJob();
                    var vacuum = (Instrument4400)ThreadSafeInstrument.LastConnected;
                    Assert.IsFalse(vacuum.IsVacuumEnabled());
                    var on = DateTime.Now;
                    // The job name's prompt has closed: F3 goes where Mono's keyboard sends it.
                    program.Key(Keys.F3);
                    program.WaitUntil(() => vacuum.IsVacuumEnabled());
                    program.WaitUntil(() => !vacuum.IsVacuumEnabled(), 10000);
                    Assert.GreaterOrEqual((DateTime.Now - on).TotalMilliseconds, 1400);
                }
            }
            finally
            {
                File.WriteAllText(pressTool, saved);
            }
        }

        /// <summary>Job 46: with the logs on, a scan's packet dump, scan file and colour bar log are written from the scan.</summary>
        [Test]
        public void Job46_ScanLogs_HoldTheScan()
        {
            string instrumentSettings = Path.Combine(ProgramFolder, "ini", "ATSIIInst.ini");
            string saved = File.ReadAllText(instrumentSettings);
            SetIni("ATSIIInst.ini", "Logging", "CreateBinFiles", "1");
            SetIni("ATSIIInst.ini", "Logging", "CreateScanFile", "1");
            var started = DateTime.Now.AddSeconds(-1);
            try
            {
                string logs = Path.Combine(ProgramFolder, "Logs");
                var dump = new FileInfo(Path.Combine(logs, "Measurement_Front_001.805A"));
                using (var program = ProgramDriver.Start("IntelliTrax", false, m_scanFolder))
                {
                    program.NewJob();
                    Assert.AreEqual(1, program.Measure());
                    // The dump is written when the instrument's thread ends the scan.
                    program.WaitUntil(() => { dump.Refresh(); return dump.Exists && dump.LastWriteTime >= started; });
                }
                Assert.Greater(dump.Length, 0, "packet dump");
                Assert.IsTrue(new FileInfo(Path.Combine(logs, "CBRLog_Front_001.csv")).LastWriteTime >= started, "colour bar log");
                string scanLog = Path.Combine(logs, "ScanFile_Front_001.csv");
                Assert.IsTrue(File.GetLastWriteTime(scanLog) >= started);
                CollectionAssert.AreEqual(M0Of(Path.Combine(m_scanFolder, "a.csv"), 2), M0Of(scanLog, 2));
            }
            finally
            {
                File.WriteAllText(instrumentSettings, saved);
            }
        }
    }

    /// <summary>
    /// Job 19 in a process of its own: a Capricorn program now and then leaves an error box at its
    /// exit (the measurement conductor's finished event), which the next programs of the
    /// process would find in their way.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class CapricornCancelJobs
    {
        /// <summary>Job 19: Capricorn Measure, then Cancel while the head moves: the scan stops, no sheet is stored.</summary>
        [Test]
        public void Job19_CapricornCancel_StopsTheScanAndStoresNoSheet()
        {
            string scanFolder = Path.Combine(Path.GetTempPath(), "jt-cancel-" + Guid.NewGuid().ToString("N"));
            DeviceJobs.WriteScanFiles(scanFolder);
            try
            {
                using (var program = ProgramDriver.Start("Capricorn", false, scanFolder))
                {
                    program.NewJob();
                    DeviceJobs.SetIni("ATSIIInst.ini", "Virtual Scanning Instrument", "PausePerRepeatMs", "3000");
                    var measure = program.FindControl<Control>((Control)program.MainWindow.BottomToolbar, c => c.Name == "_btnMeasure");
                    program.WaitUntil(() => measure.Enabled);
                    var started = DateTime.Now;
                    program.Click(measure);
                    program.WaitUntil(() => program.FindControl<Label>((Control)program.MainWindow.BottomToolbar, l => l.Visible && l.Text == "Cancel") != null);
                    // The user sees the head move, then presses Cancel: the instrument reports the cancel (its code 8198).
                    Thread.Sleep(1000);
                    program.Click(measure);
                    string message = program.AnswerMessageBox("OK");
                    StringAssert.Contains("cancelled", message);
                    StringAssert.Contains("8198", message);
                    Assert.Less((DateTime.Now - started).TotalSeconds, 9, "the scan of 4 repeats of 3 s each ran on");
                    Assert.IsFalse(program.OnUi(() => DeviceJobs.HasStoredSheet()));
                }
            }
            finally
            {
                Directory.Delete(scanFolder, true);
            }
        }
    }

    /// <summary>
    /// Job 20 in a process of its own (the AutoScan mode, once set at a ZoneControl start, stays
    /// for the process): the Laser button keeps the laser on until the scan; Measure measures the
    /// sheet without the strip dialog, sheet after sheet.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class AutoScanJobs
    {
        private string m_scanFolder;
        private IDisposable m_autoScan;

        [SetUp]
        public void SetAutoScan()
        {
            m_scanFolder = Path.Combine(Path.GetTempPath(), "jt-autoscan-" + Guid.NewGuid().ToString("N"));
            DeviceJobs.WriteScanFiles(m_scanFolder);
            m_autoScan = Steps.IniValues("PressTool.ini", "Measurement", "ScanningDeviceType=eST_AutoScan");
        }

        [TearDown]
        public void PutBack()
        {
            m_autoScan.Dispose();
            Directory.Delete(m_scanFolder, true);
        }

        [Test]
        public void Job20_AutoScan_LaserAndMeasure()
        {
            using (var program = ProgramDriver.Start("ZoneControl", false, m_scanFolder))
            {
                program.NewJob();
                var laser = program.FindControl<ATSII.View.Controls.BtnLaser>((Control)program.MainWindow.BottomToolbar);
                program.Click(laser);
                // The bar asks the scanner every 500 ms whether its laser is on: it stays on.
                program.WaitUntil(() => laser.Selected);
                Thread.Sleep(1200);
                Assert.IsTrue(program.OnUi(() => laser.Selected));
                // The auto scanner measures the sheet with no strip to accept.
                Steps.Measure(program, 1);
                // The scan switched the laser off; the bar's next question shows it.
                program.WaitUntil(() => !laser.Selected);
            }
        }

        /// <summary>
        /// Job 20: three Measures in a row (a.csv, b.csv, a.csv): the scans after the first (which
        /// recognises the bar) give sheets 2 and 3, each with its file's values.
        /// </summary>
        [Test]
        public void Job20_AutoScan_MeasuresSheetAfterSheet()
        {
            using (var program = ProgramDriver.Start("ZoneControl", false, m_scanFolder))
            {
                program.NewJob();
                Steps.Measure(program, 1);
                double[] first = program.OnUi(() => MeasurementJobs.CyanSolidRefls());
                Steps.Measure(program, 2);
                double[] second = program.OnUi(() => MeasurementJobs.CyanSolidRefls());
                Steps.Measure(program, 3);
                CollectionAssert.AreEqual(first, program.OnUi(() => MeasurementJobs.CyanSolidRefls()));
                for (int i = 0; i < first.Length; i++)
                    Assert.AreEqual(first[i] * 0.8, second[i], 1e-6 * first[i], "reflectance " + i);
            }
        }
    }
}
