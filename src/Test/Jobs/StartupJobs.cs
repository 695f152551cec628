using ATSII.View.JobSetup;
using ATSIICore;
using AlraLio.Utility.Application;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// Jobs of the program's start and shell (start, exit, toolbar swap),
    /// through the running program.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class StartupJobs
    {
        /// <summary>Job 1 on each application type: the main window shows, Job Info opens on the first idle.</summary>
        [TestCase("IntelliTrax", EApplicationType.IntelliTrax)]
        [TestCase("Capricorn", EApplicationType.eAT_Capricorn)]
        [TestCase("ZoneControl", EApplicationType.eAT_ZoneControl)]
        public void StartShowsMainWindowAndJobInfo(string applicationType, EApplicationType expected)
        {
            using (var program = ProgramDriver.Start(applicationType))
            {
                program.WaitForForm<FrmJobInfo>();
                Assert.AreEqual(expected, ApplicationOptions.ApplicationType);
                Assert.IsTrue(program.OnUi(() => program.MainWindow.Visible && program.MainWindow.BottomToolbar != null));
            }
        }

        /// <summary>Job 5, then job 4: the sliders swap the top bar and the job bar; Exit and Yes end the program.</summary>
        [Test]
        public void SlidersSwapToolbarsAndExitEndsTheProgram()
        {
            using (var program = ProgramDriver.Start())
            {
                var jobInfo = program.WaitForForm<FrmJobInfo>();
                Steps.ClickClose(program, jobInfo);
                var main = program.MainWindow;
                program.Click(program.FindControl<System.Windows.Forms.Control>(main.TopToolbar, c => c.Name == "_btnLeftSlider"));
                program.WaitUntil(() => main.JobToolsToolbar.Visible && !main.TopToolbar.Visible);
                program.Click(program.FindControl<System.Windows.Forms.Control>(main.JobToolsToolbar, c => c.Name == "_btnRightSlider"));
                program.WaitUntil(() => main.TopToolbar.Visible && !main.JobToolsToolbar.Visible);

                program.Exit();
                Assert.IsFalse(program.IsRunning);
            }
        }
    }
}
