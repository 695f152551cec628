using ATSII.View.JobSetup;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// Jobs of the program's start and shell (jobs.md §3, 1–5), through the running program.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class StartupJobs
    {
        [Test]
        public void StartShowsMainWindowAndJobInfo()
        {
            using (var program = ProgramDriver.Start())
            {
                var jobInfo = program.WaitForForm<FrmJobInfo>();
                Assert.IsTrue(program.OnUi(() => program.MainWindow.Visible));
                program.OnUi(() => jobInfo.Close());
            }
        }
    }
}
