using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ATSII.View.JobSetup;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// Reports, exports and print (jobs.md §3, 40, 41, 44, 45), through the running program.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class ReportJobs
    {
        [Test]
        public void PrintFromOptionsPrintsTheGraphsOrSaysThereIsNoPrinter()
        {
            using (var program = ProgramDriver.Start())
            {
                Steps.NewJob(program, "Print");
                var options = Steps.ClickOption(program, "_btnPrint");
                if (PrinterSettings.InstalledPrinters.Count == 0)
                    Assert.AreEqual("INVALID_PRINTER", program.AnswerMessageBox("OK"));
                else
                    program.WaitUntil(() => program.MainWindow.TopToolbar.Visible && !program.MainWindow.UseWaitCursor);
                Steps.LoseFocus(program, options);
            }
        }

        [Test]
        public void SheetReportListsTheMeasuredSheetsOfTheSide()
        {
            using (var program = ProgramDriver.Start())
            {
                Steps.NewJob(program, "Report");
                Steps.Measure(program, 1);
                var options = Steps.ClickOption(program, "_btnSheetReport");
                var report = program.WaitForForm(f => f.Text.StartsWith("Sheet Report"));
                StringAssert.Contains("/ Report (front)", program.OnUi(() => report.Text));
                var sheets = program.FindControl<ListView>(report);
                Assert.AreEqual(new[] { "1", "Make Ready" },
                    program.OnUi(() => sheets.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + "|" + i.SubItems[1].Text)
                        .Single().Split('|')));
                program.Click(program.FindControl<Button>(report, b => b.Text == "Cancel"));
                program.WaitUntil(() => !report.Visible);
                Steps.LoseFocus(program, options);
            }
        }

        [Test]
        public void ScanWritesTheClcFileWhenThePostScanSettingsAskForIt()
        {
            string clcFile = Path.Combine(Path.GetTempPath(), "jt-reports-post.clf");
            File.Delete(clcFile);
            using (Steps.IniValues("Pdcs32.ini", "Post Scan Files", "ProduceCLCFile=1", "CLCFile=" + clcFile, "CLCPath=" + clcFile + ".none"))
            using (var program = ProgramDriver.Start())
            {
                Steps.NewJob(program, "PostScan");
                Steps.Measure(program, 1);
                program.WaitUntil(() => File.Exists(clcFile));
                string text = File.ReadAllText(clcFile);
                StringAssert.Contains("Job=PostScan", text);
                StringAssert.Contains("[Ink 1]", text);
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
            // instrument's thread after the bars come back.
            System.Threading.Thread.Sleep(2000);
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
            program.Click(program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnOptions"));
            var options = program.WaitForForm<FrmOptionsTopBar>();
            program.Click(program.FindControl<Control>(options, c => c.Name == button));
            return options;
        }

        /// <summary>
        /// The pop-up loses the focus, as when the user touches the main window again (a window
        /// manager tells the pop-up so; Xvfb has none): it closes.
        /// </summary>
        public static void LoseFocus(ProgramDriver program, Form popup)
        {
            program.OnUi(() => typeof(Form).GetMethod("OnDeactivate", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(popup, new object[] { EventArgs.Empty }));
            program.WaitUntil(() => popup.IsDisposed);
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
