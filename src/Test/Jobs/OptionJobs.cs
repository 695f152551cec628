/*
 * Drives the Options pop-up, the info and help buttons, the external program launcher, the custom
 * chart list and the closed-loop switch on the running program. Some tests set up outside state
 * first: a shell script standing in for the browser or the external program, an ini section set
 * through Steps.IniValues, or a chart file. They then watch a file, a form or the ini on disk for
 * the result. Any environment variable or file a test changes is restored or deleted in a finally
 * block or a using block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// Options, settings and tools, through the running program.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class OptionJobs
    {
        /// <summary>
        /// On a new default job, the Options buttons must show the fixed mix of enabled, disabled
        /// and hidden states listed below.
        /// </summary>
        [Test]
        public void OptionsOfferWhatTheLoadedJobAllows()
        {
            using (var program = ProgramDriver.Start())
            {
                Steps.NewJob(program, "Options");
                Steps.ShowTopBar(program);
                program.Click(program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnOptions"));
                var options = program.WaitForForm<FrmOptionsTopBar>();
                // Visible is checked before Enabled, so a hidden button counts as "hidden"
                // whatever its Enabled flag.
                Func<string, string> state = name => program.OnUi(() =>
                {
                    var button = options.Controls.Find(name, true).Single();
                    return button.Visible ? (button.Enabled ? "enabled" : "disabled") : "hidden";
                });
                Assert.AreEqual(new[] { "enabled", "enabled", "disabled", "enabled", "hidden", "hidden" },
                    new[] { "_btnPrint", "_btnManageKeys", "_btnSheetReport", "_btnCustomChartScan", "_btnClosedLoopSet", "_btnContinuousMeasurement" }
                        .Select(state).ToArray());
            }
        }

        [Test]
        public void InfoShowsTheProgramAndItsVersion()
        {
            using (var program = ProgramDriver.Start())
            {
                Steps.NewJob(program, "Info");
                // ClickOption gives back the Options form. Info opens a plain ScalableForm, whose
                // label must contain the version of the assembly that holds ATS2App.
                var options = Steps.ClickOption(program, "_btnInfo");
                var about = program.WaitForForm(f => f.GetType() == typeof(AlraLio.UI.Scalable.Form.ScalableForm));
                StringAssert.Contains(typeof(ATS2App).Assembly.GetName().Version.ToString(),
                    program.OnUi(() => program.FindControl<Label>(about).Text));
                program.Click(program.FindControl<Button>(about));
                // Closing the info form must also dispose the Options pop-up.
                program.WaitUntil(() => !about.Visible && options.IsDisposed);
            }
        }

        [Test]
        public void HelpOpensTheProgramsHelpPageAsTheDesktopOpensAPage()
        {
            // xdg-open opens a page with the desktop's browser, else with $BROWSER: here a script
            // that notes the page.
            string opened = Path.Combine(Path.GetTempPath(), "jt-options-help.txt");
            // The script writes its first argument, the page, into the opened file.
            string browser = Path.Combine(Path.GetTempPath(), "jt-options-browser.sh");
            // The old file is deleted, so a page noted by an earlier run cannot pass the test.
            File.Delete(opened);
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > '" + opened + "'\n");
            // The script is made executable, since xdg-open runs it directly.
            System.Diagnostics.Process.Start("chmod", "+x " + browser).WaitForExit();
            // The old BROWSER value is kept and put back in the finally block, even when the test
            // fails.
            string savedBrowser = Environment.GetEnvironmentVariable("BROWSER");
            Environment.SetEnvironmentVariable("BROWSER", browser);
            try
            {
                using (var program = ProgramDriver.Start())
                {
                    // The job info form shown at start is closed first, so that the main window's
                    // toolbar can be reached.
                    var jobInfo = program.WaitForForm<ATSII.View.JobSetup.FrmJobInfo>();
                    Steps.ClickClose(program, jobInfo);
                    Steps.ShowTopBar(program);
                    program.Click(program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnHelp"));
                    // The test waits for content, not just for the file, because the file can
                    // exist before the script has written to it.
                    program.WaitUntil(() => File.Exists(opened) && File.ReadAllText(opened).Trim().Length > 0);
                    string page = File.ReadAllText(opened).Trim();
                    Assert.AreEqual(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", "ATSII", "PT.htm"), page);
                    Assert.IsTrue(File.Exists(page));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("BROWSER", savedBrowser);
            }
        }

        /// <summary>
        /// With this program variant, Help opens the video tutorial form instead of a page. A touch
        /// on the main window must dispose it.
        /// </summary>
        [Test]
        public void HelpOnCapricornOpensTheVideoTutorials()
        {
            using (var program = ProgramDriver.Start("Capricorn"))
            {
                var jobInfo = program.WaitForForm<ATSII.View.JobSetup.FrmJobInfo>();
                Steps.ClickClose(program, jobInfo);
                Steps.ShowTopBar(program);
                program.Click(program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnHelp"));
                var videos = program.WaitForForm<FrmVideoTutorials>();
                program.Touch(program.MainWindow);
                program.WaitUntil(() => videos.IsDisposed);
            }
        }

        [Test]
        public void LaunchExternalApplicationStartsTheConfiguredProgram()
        {
            // The script only creates the .done file, so its existence proves that the program ran
            // it. The file is deleted first, so a leftover cannot pass.
            string script = Path.Combine(Path.GetTempPath(), "jt-reports-external.sh");
            string done = script + ".done";
            File.Delete(done);
            File.WriteAllText(script, "#!/bin/sh\ntouch '" + done + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            // IniValues sets these keys in PressTool.ini for the length of the using block. The
            // program must start inside that block to read them.
            using (Steps.IniValues("PressTool.ini", "External Application", "Enabled=1", "FilePath=" + script, "Label=Press log"))
            using (var program = ProgramDriver.Start())
            {
                var jobInfo = program.WaitForForm<ATSII.View.JobSetup.FrmJobInfo>();
                Steps.ClickClose(program, jobInfo);
                // The launch button sits on the main window itself, not on the top toolbar.
                program.Click(program.FindControl<Control>(program.MainWindow, c => c.Name == "_btnLaunchExe"));
                program.WaitUntil(() => File.Exists(done));
            }
        }

        [Test]
        public void CustomChartListsTheChartsOfTheChartFolder()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ini", "Custom Charts");
            string chart = Path.Combine(folder, "JtReports Chart.txt");
            Directory.CreateDirectory(folder);
            // A two-patch chart definition is enough for the list. The list entry is the file name
            // without ".txt".
            File.WriteAllText(chart, "[CustomTarget]\r\nNumberOfPatches=2\r\n");
            try
            {
                using (var program = ProgramDriver.Start())
                {
                    Steps.NewJob(program, "Chart");
                    var options = Steps.ClickOption(program, "_btnCustomChartScan");
                    var charts = program.WaitForForm(f => f.Name == "DlgCustomChartSelection");
                    var list = program.FindControl<ListBox>(charts);
                    CollectionAssert.Contains(program.OnUi(() => list.Items.Cast<object>().Select(i => i.ToString()).ToArray()), "JtReports Chart");
                    Steps.ClickClose(program, charts);
                    program.WaitUntil(() => !charts.Visible && options.IsDisposed);
                }
            }
            finally
            {
                // Only the chart file is deleted. The folder stays, since it may have existed
                // before the test.
                File.Delete(chart);
            }
        }

        [Test]
        public void ClosedLoopButtonTurnsTheSolrerexClosedLoopOnAndOff()
        {
            // The inbox directory has to exist before the program reads the ini that points at it.
            string inbox = Path.Combine(Path.GetTempPath(), "jt-reports-solrerex");
            Directory.CreateDirectory(inbox);
            string pressToolIni = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ini", "PressTool.ini");
            // The setting starts at 0, so the first click has to turn it on.
            using (Steps.IniValues("PressTool.ini", "External Jobs", "SolrerexInboxDirectory=" + inbox, "ClosedLoopEnabled=0"))
            using (var program = ProgramDriver.Start())
            {
                var jobInfo = program.WaitForForm<ATSII.View.JobSetup.FrmJobInfo>();
                Steps.ClickClose(program, jobInfo);
                Steps.ShowTopBar(program);
                var closedLoop = program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnClosedLoop");
                program.Click(closedLoop);
                // Each click has to rewrite the key in PressTool.ini on disk, which is read
                // directly here.
                program.WaitUntil(() => File.ReadAllText(pressToolIni).Contains("ClosedLoopEnabled=1"));
                program.Click(closedLoop);
                program.WaitUntil(() => File.ReadAllText(pressToolIni).Contains("ClosedLoopEnabled=0"));
            }
        }
    }
}
