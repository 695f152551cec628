using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ATSII.View.JobSetup;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// Reports and exports (print: PrintJobs), through the running program.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class ReportJobs
    {
        /// <summary>
        /// Two scans: a.csv the sample sheet, b.csv the same with the left half of the bar (patches
        /// 1-97 of 195) at 0.8 times the reflectance, so its cyan solid is denser there.
        /// </summary>
        internal static string WriteScans()
        {
            string folder = Path.Combine(Path.GetTempPath(), "jt-reports-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vsf", "sheet-nominal.csv"));
            File.WriteAllLines(Path.Combine(folder, "a.csv"), lines);
            File.WriteAllLines(Path.Combine(folder, "b.csv"), lines.Select(line =>
            {
                var cells = line.Split(',');
                int patch;
                if (cells.Length < 34 || !int.TryParse(cells[1], out patch) || patch > 97)
                    return line;
                return string.Join(",", cells.Take(3).Concat(cells.Skip(3).Select(c =>
                    (double.Parse(c, CultureInfo.InvariantCulture) * 0.8).ToString("R", CultureInfo.InvariantCulture))));
            }));
            return folder;
        }

        /// <summary>The cells of the report's rows under the columns whose header starts with the ink's name.</summary>
        private static string[][] InkCells(ProgramDriver program, ListView sheets, string ink)
        {
            return program.OnUi(() =>
            {
                var columns = sheets.Columns.Cast<ColumnHeader>().Where(c => c.Text.StartsWith(ink)).Select(c => c.Index).ToArray();
                return sheets.Items.Cast<ListViewItem>().Select(i => columns.Select(c => i.SubItems[c].Text).ToArray()).ToArray();
            });
        }

        [Test]
        public void SheetReportGivesEachSheetsDensityTargetAndDeltaEPerInk()
        {
            string scans = WriteScans();
            string file = Path.Combine(scans, "report.csv");
            try
            {
                using (var program = ProgramDriver.Start("IntelliTrax", false, scans))
                {
                    string job = program.NewJob();
                    program.Measure();
                    program.Measure();
                    var options = Steps.ClickOption(program, "_btnSheetReport");
                    var report = program.WaitForForm(f => f.Text.StartsWith("Sheet Report"));
                    StringAssert.Contains("/ " + job + " (front)", program.OnUi(() => report.Text));
                    var sheets = program.FindControl<ListView>(report);
                    Assert.AreEqual(new[] { "1|Make Ready", "2|Make Ready" }, program.OnUi(() => sheets.Items.Cast<ListViewItem>()
                        .Select(i => i.SubItems[0].Text + "|" + i.SubItems[1].Text).ToArray()));
                    // Cyan: density, target, dE; the sample's solid is near 1.47 against 1.44 and about
                    // 13.8 off; the second scan's left half is log10(1.25) denser, the sheet 0.05.
                    var cyan = InkCells(program, sheets, "Cyan").Select(r => r.Select(c => double.Parse(c, CultureInfo.CurrentCulture)).ToArray()).ToArray();
                    Assert.AreEqual(1.47, cyan[0][0], 0.015);
                    Assert.AreEqual(1.44, cyan[0][1], 0.005);
                    Assert.AreEqual(13.8, cyan[0][2], 0.5);
                    Assert.AreEqual(0.05, cyan[1][0] - cyan[0][0], 0.015);
                    Assert.AreEqual(cyan[0][1], cyan[1][1]);
                    // The report of the checked (last) sheet is saved.
                    program.Click(program.FindControl<Button>(report, b => b.Text == "Save..."));
                    var save = program.WaitForForm(f => f != report && program.FindControl<Button>(f, b => b.Text.Replace("&", "") == "Save") != null);
                    program.OnUi(() => program.FindControl<ComboBox>(save, c => c.Text.EndsWith("_SheetReport.csv")).Text = file);
                    program.Click(program.FindControl<Button>(save, b => b.Text.Replace("&", "") == "Save"));
                    program.WaitUntil(() => !report.Visible && options.IsDisposed);
                    var cyanLine = File.ReadAllLines(file).Single(l => l.Contains(",Cyan")).Split(',');
                    Assert.AreEqual("2", cyanLine[3]);
                    Assert.AreEqual(cyan[1][0], double.Parse(cyanLine[9], CultureInfo.InvariantCulture), 0.005);
                    Assert.AreEqual(cyan[1][1], double.Parse(cyanLine[10], CultureInfo.InvariantCulture), 0.005);
                    Assert.AreEqual(cyan[1][2], double.Parse(cyanLine[11], CultureInfo.InvariantCulture), 0.005);
                }
            }
            finally
            {
                Directory.Delete(scans, true);
            }
        }

        /// <summary>
        /// Jobs 44 and 50: each scan writes the CLC file (named as README's example, relative to the
        /// program's folder) with its XML and SVF files, and runs the converter, kept outside the
        /// program's folder, on it: the converter copies the file it is given.
        /// </summary>
        [Test]
        public void ScanWritesTheClcXmlAndSvfFilesOfTheScanWhenThePostScanSettingsAskForIt()
        {
            string scans = WriteScans();
            string clcFile = "CLF/" + Path.GetFileName(scans) + ".clf", converter = Path.Combine(scans, "send.sh"), sent = Path.Combine(scans, "sent.clf");
            File.WriteAllText(converter, "#!/bin/sh\ncp \"$1\" '" + sent + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + converter).WaitForExit();
            try
            {
                using (Steps.IniValues("Pdcs32.ini", "Post Scan Files", "ProduceCLCFile=1", "CLCFile=" + clcFile, "CLCPath=" + converter))
                using (var program = ProgramDriver.Start("IntelliTrax", false, scans))
                {
                    string job = program.NewJob();
                    program.Measure();
                    program.Measure();
                    // The files of the second scan: the cyan solid's sheet average as the graphs have it.
                    string cyanDensity = program.OnUi(() =>
                    {
                        var sheet = (ATSIICore.Sheets.Sheet)JobContainer.GetInstance().SheetController.GetCurrentElement();
                        var zones = Enumerable.Range(sheet.GetMinPrintedZone(), sheet.GetMaxPrintedZone() - sheet.GetMinPrintedZone() + 1)
                            .SelectMany(z => sheet.ZoneAverages.GetHashtableForZoneNumber(z))
                            .Where(a => a.Key.ColorKey.ColorName.StartsWith("Cyan(") && a.Key.AttrType == ATSIICore.EAttributeType.Density);
                        return zones.Average(a => a.Value.ActualValue.DValue1).ToString("0.000", CultureInfo.InvariantCulture);
                    });
                    // The files are written again once the scan is verified, with the sheet's averages
                    // (the SVF last); they are read once that write is over.
                    string svfFile = Path.ChangeExtension(clcFile, ".svf");
                    program.WaitUntil(() => File.Exists(svfFile) && File.ReadAllLines(clcFile).Contains("Cyan(1.1).Density=" + cyanDensity)
                        && File.GetLastWriteTimeUtc(svfFile) >= File.GetLastWriteTimeUtc(clcFile));
                    System.Threading.Thread.Sleep(1000);
                    string clc = File.ReadAllText(clcFile);
                    StringAssert.Contains("Job=" + job, clc);
                    StringAssert.Contains("[Ink 1]", clc);
                    var xml = System.Xml.Linq.XDocument.Load(Path.ChangeExtension(clcFile, ".xml"));
                    Assert.AreEqual(cyanDensity, xml.Root.Element("Sheet").Elements("Average")
                        .Single(a => (string)a.Attribute("Color") == "Cyan(1.1)" && (string)a.Attribute("Attribute") == "Density").Attribute("Values").Value);
                    // The SVF's first patch (black solid, zone 2) has b.csv's reflectances of patch 1.
                    string[] svf = File.ReadAllLines(svfFile);
                    Assert.AreEqual(196, svf.Length);
                    var patch1 = File.ReadAllLines(Path.Combine(scans, "b.csv")).First(l => l.StartsWith("1,1,M0,")).Split(',').Skip(3)
                        .Select(c => double.Parse(c, CultureInfo.InvariantCulture).ToString("0.000", CultureInfo.InvariantCulture));
                    StringAssert.EndsWith("," + string.Join(",", patch1), svf[1]);
                    program.WaitUntil(() => File.Exists(sent) && File.ReadAllText(sent) == clc);
                }
            }
            finally
            {
                Directory.Delete(scans, true);
                Directory.Delete("CLF", true);
            }
        }

        /// <summary>
        /// Job 44: the CLC file's best-match section gives each dot-gain zone the ΔE of its ink
        /// in the same zone (NaN, written as an empty field, before).
        /// </summary>
        [Test]
        public void ScanWritesEachZonesBestMatchDeltaEToTheClcFile()
        {
            string scans = WriteScans();
            string clcFile = "CLF/" + Path.GetFileName(scans) + ".clf", converter = Path.Combine(scans, "send.sh");
            File.WriteAllText(converter, "#!/bin/sh\n");
            System.Diagnostics.Process.Start("chmod", "+x " + converter).WaitForExit();
            try
            {
                using (Steps.IniValues("Pdcs32.ini", "Post Scan Files", "ProduceCLCFile=1", "CLCFile=" + clcFile, "CLCPath=" + converter))
                using (var program = ProgramDriver.Start("IntelliTrax", false, scans))
                {
                    program.NewJob();
                    program.Measure();
                    program.WaitUntil(() => File.Exists(clcFile) && File.ReadAllLines(clcFile).Contains("[BestMatch]"));
                    var zones = File.ReadAllLines(clcFile).SkipWhile(l => l != "[BestMatch]").Skip(1).TakeWhile(l => l.Length > 0).ToArray();
                    Assert.IsNotEmpty(zones);
                    foreach (string zone in zones)
                    {
                        string deltaE = zone.Split(';')[3];
                        Assert.IsNotEmpty(deltaE, zone);
                        Assert.GreaterOrEqual(double.Parse(deltaE, CultureInfo.InvariantCulture), 0.0, zone);
                    }
                }
            }
            finally
            {
                Directory.Delete(scans, true);
                Directory.Delete("CLF", true);
            }
        }

        /// <summary>
        /// Job 44 after Manage Keys (closed with x, then OK): each scan (a.csv, b.csv, a.csv) runs
        /// the converter once, on a file with its own sheet's cyan.
        /// </summary>
        [Test]
        public void AfterManageKeysEachScanRunsTheConverterOnceOnItsValues()
        {
            string scans = WriteScans();
            string converter = Path.Combine(scans, "send.sh"), sent = Path.Combine(scans, "sent.txt");
            File.WriteAllText(converter, "#!/bin/sh\ngrep '^Cyan(1.1).Density=' \"$1\" >> '" + sent + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + converter).WaitForExit();
            try
            {
                using (Steps.IniValues("Pdcs32.ini", "Post Scan Files", "ProduceCLCFile=1", "CLCFile=" + Path.Combine(scans, "post.clf"), "CLCPath=" + converter))
                using (var program = ProgramDriver.Start("IntelliTrax", false, scans))
                {
                    program.NewJob();
                    program.Measure();
                    foreach (bool ok in new[] { false, true })
                    {
                        var options = Steps.ClickOption(program, "_btnManageKeys");
                        var keys = program.WaitForForm<ATSII.KeysOnOff.UI.DlgKeysOnOff>();
                        if (ok)
                            program.Click(program.FindControl<Control>(keys, c => c.Name == "m_btnOK"));
                        else
                            Steps.ClickClose(program, keys);
                        program.WaitUntil(() => !keys.Visible && options.IsDisposed);
                        program.WaitForLoopOf(program.MainWindow);
                        program.Measure();
                    }
                    program.WaitUntil(() => File.Exists(sent) && File.ReadAllLines(sent).Length >= 3);
                    // One line a run; a file of the previous sheet would repeat the line before it.
                    var runs = File.ReadAllLines(sent);
                    Assert.AreEqual(new[] { runs[0], runs[1], runs[0] }, runs);
                    Assert.AreNotEqual(runs[0], runs[1]);
                }
            }
            finally
            {
                Directory.Delete(scans, true);
            }
        }

        [Test]
        public void ManageKeysOffForExistingScansTakesTheZonesOffTheMeasuredSheets()
        {
            string scans = WriteScans();
            try
            {
                using (Steps.IniValues("PressTool.ini", "Run To Numbers", "ManageKeysPasswordProtected=1"))
                using (Steps.IniValues("ATS2.ini", "Options", "Password=secret"))
                using (var program = ProgramDriver.Start("IntelliTrax", false, scans))
                {
                    program.NewJob();
                    program.Measure();
                    program.Measure();
                    var options = Steps.ClickOption(program, "_btnManageKeys");
                    // A wrong password is said so and asked again.
                    program.Enter("wrong");
                    Assert.AreEqual("The password is not correct.", program.AnswerMessageBox("OK"));
                    program.Enter("secret");
                    var keys = program.WaitForForm<ATSII.KeysOnOff.UI.DlgKeysOnOff>();
                    var zones = program.FindControl<Control>(keys, c => c.Name == "m_pnlKeysViewDetailed");
                    foreach (int index in new[] { 2, 3 })
                    {
                        var zone = program.FindControl<AlraLio.UI.SeriesHolder.PanelObjectContainer>(zones, c => c.Index == index);
                        program.OnUi(() => typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(zone, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) }));
                    }
                    program.Click(program.FindControl<Control>(keys, c => c.Name == "m_btnTurnOff"));
                    program.Click(program.FindControl<Control>(keys, c => c.Name == "_ckbxApplyChangesToExistingScans"));
                    program.Click(program.FindControl<Control>(keys, c => c.Name == "m_btnOK"));
                    program.WaitUntil(() => !keys.Visible && options.IsDisposed);
                    // The keys are applied after the dialog's loop has ended.
                    program.WaitForLoopOf(program.MainWindow);
                    // Sheet 1, shown again: the first graph (cyan density) has no bar in zones 3 and 4 (as
                    // a scan with the keys off), one in zone 5; the sheet's averages leave them out too.
                    program.Click(program.FindControl<Control>((Control)program.MainWindow.BottomToolbar, c => c.Name == "_btnScrollLeft"));
                    program.WaitUntil(() => JobContainer.GetInstance().SheetController.GetCurrentIndex() == 0);
                    Func<int, bool> hasBar = zone => program.OnUi(() => !((ATSII.Graphs.GraphModel)typeof(ATSII.Graphs.UI.PnlGraph)
                        .GetField("m_graphModel", BindingFlags.Instance | BindingFlags.NonPublic)
                        .GetValue(JobContainer.GetInstance().GraphManager.GetVisibleGraphs()[0]))[zone - 1].IsEmpty());
                    Func<int, bool> hasCyan = zone => program.OnUi(() =>
                        ((ATSIICore.Sheets.Sheet)JobContainer.GetInstance().SheetController.GetCurrentElement()).ZoneAverages
                            .GetHashtableForZoneNumber(zone).Keys.Any(k => k.ColorKey.ColorName.StartsWith("Cyan(") && k.AttrType == ATSIICore.EAttributeType.Density));
                    program.WaitUntil(() => hasBar(5) && hasCyan(5));
                    Assert.IsFalse(hasBar(3) || hasBar(4), "a bar in zone 3 or 4");
                    Assert.IsFalse(hasCyan(3) || hasCyan(4), "an average in zone 3 or 4");
                }
            }
            finally
            {
                Directory.Delete(scans, true);
            }
        }

        [Test]
        public void JobLoadAndMakeOkWriteTheTvfFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), "jt-reports-tvf");
            string tvf = Path.Combine(folder, "Tvf_Tvf_Front.tvf");
            File.Delete(tvf);
            using (Steps.IniValues("ATS2.ini", "Post Scan", "TVFPath=" + folder))
            using (var program = ProgramDriver.Start())
            {
                Steps.NewJob(program, "Tvf", "Tvf");
                StringAssert.Contains("Activity=InitialJobLoad", File.ReadAllText(tvf));
                Steps.Measure(program, 1);
                program.Click(program.FindControl<Control>(program.MainWindow, c => c.Name == "_btnMakeOk"));
                var retarget = program.WaitForForm(f => f.Name == "DlgRetargetView");
                var ok = program.FindControl<Control>(retarget, c => c.Name == "m_btnOK");
                program.WaitUntil(() => ok.Enabled);
                program.Click(ok);
                program.WaitUntil(() => File.ReadAllText(tvf).Contains("Activity=SIRetarget"));
                StringAssert.Contains("SheetMode=", File.ReadAllText(tvf));
            }
        }
    }

    /// <summary>The user's steps that several job tests take before their own.</summary>
    internal static class Steps
    {
        /// <summary>
        /// Job Info (open since the start) → New Job → template → New project → project name →
        /// job name; waits for the job bar to show the job.
        /// </summary>
        public static void NewJob(ProgramDriver program, string job, string project = "Jobs")
        {
            var jobInfo = program.WaitForForm<FrmJobInfo>();
            program.Click(program.FindControl<Control>(jobInfo, c => c.Name == "_btnNewJob"));
            program.ClickItem(program.FindControl<Control>(jobInfo, c => c.Name == "_lstbxProjects"), "CMYK Sheetfed");
            program.ChooseProject(project);
            program.Enter(job);
            var jobName = program.FindControl<Control>(program.MainWindow.JobToolsToolbar, c => c.Name == "_lblJobName");
            program.WaitUntil(() => jobName.Text == job && !jobInfo.Visible, 60000);
        }

        /// <summary>Bottom-bar Measure; waits for "SHEET n OF n".</summary>
        public static void Measure(ProgramDriver program, int sheets)
        {
            // The user clicks Measure once it is enabled (a side or job just loaded enables it last).
            var measure = program.FindControl<Control>(program.MainWindow, c => c.Name == "_btnMeasure");
            program.WaitUntil(() => measure.Enabled);
            program.Click(measure);
            var label = program.FindControl<Control>(program.MainWindow, c => c.Name == "_lblSheetNumber");
            var exit = program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnExit");
            program.WaitUntil(() => label.Text == string.Format("SHEET {0} OF {0}", sheets) && exit.Enabled, 60000);
            // The scan's last steps (scores, post-scan files, the bars' final state) run on the
            // instrument's thread after the bars come back: the program takes no new request
            // until that thread has ended.
            program.WaitUntilReadyToMeasure();
        }

        /// <summary>Shows the graph bar (the job bar's right slider) when the job bar shows.</summary>
        public static void ShowTopBar(ProgramDriver program)
        {
            if (!program.OnUi(() => program.MainWindow.TopToolbar.Visible))
                program.Click(program.FindControl<Control>(program.MainWindow.JobToolsToolbar, c => c.Name == "_btnRightSlider"));
            program.WaitUntil(() => program.MainWindow.TopToolbar.Visible);
        }

        /// <summary>Top-bar Options, then the button of that name on the pop-up.</summary>
        public static Form ClickOption(ProgramDriver program, string button)
        {
            ShowTopBar(program);
            // A scan that has just ended enables the bar's buttons last.
            var optionsButton = program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnOptions");
            program.WaitUntil(() => optionsButton.Enabled);
            program.Click(optionsButton);
            var options = program.WaitForForm<FrmOptionsTopBar>();
            program.Click(program.FindControl<Control>(options, c => c.Name == button));
            return options;
        }

        /// <summary>The user's click on the x of a dialog's frame (FrmTemplate), which closes it.</summary>
        public static void ClickClose(ProgramDriver program, Form dialog)
        {
            program.Click((Control)typeof(AlraLio.UI.TigerStudio.FrmTemplate)
                .GetField("m_btnClose", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog));
        }

        /// <summary>
        /// Sets the keys of a section in an ini file of the program's ini folder until disposed, when
        /// the file is put back as it was.
        /// </summary>
        public static IDisposable IniValues(string file, string section, params string[] keyValues)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ini", file);
            string saved = File.Exists(path) ? File.ReadAllText(path) : null;
            var ini = new AlraLio.Utility.IniFile.INIFile(path, System.Text.Encoding.Default);
            foreach (string keyValue in keyValues)
                ini.SetValue(section, keyValue.Substring(0, keyValue.IndexOf('=')), keyValue.Substring(keyValue.IndexOf('=') + 1));
            return new Restore(() =>
            {
                if (saved == null)
                    File.Delete(path);
                else
                    File.WriteAllText(path, saved);
            });
        }

        private sealed class Restore : IDisposable
        {
            private readonly Action m_action;

            public Restore(Action action)
            {
                m_action = action;
            }

            public void Dispose()
            {
                m_action();
            }
        }
    }
}
