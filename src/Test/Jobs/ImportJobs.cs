using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ATSII.View.JobSetup;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// Imported jobs and the closed loop (jobs.md §3: 8 ColorCert and JDF, 9 KMS, 43 scores,
    /// 49 closed loop, 50 Run CLC, 54 locked job, 60 the Solrerex inbox), through the running program.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class ImportJobs
    {
        /// <summary>
        /// Job 49 in the normal edition: the closed-loop button shows the Solrerex closed loop's
        /// state (off), even when the CLC file is produced after each scan; a click turns it on.
        /// </summary>
        [Test]
        public void ClosedLoopButtonShowsTheSolrerexClosedLoopsState()
        {
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SolrerexInbox"));
            using (Steps.IniValues("PressTool.ini", "External Jobs", "ClosedLoopEnabled=0"))
            using (Steps.IniValues("Pdcs32.ini", "Post Scan Files", "ProduceCLCFile=1"))
            using (var program = ProgramDriver.Start())
            {
                var jobInfo = program.WaitForForm<FrmJobInfo>();
                program.OnUi(() => jobInfo.Close());
                Steps.ShowTopBar(program);
                var closedLoop = program.FindControl<AlraLio.UI.Scalable.Control.ScalableButton>(program.MainWindow.TopToolbar, c => c.Name == "_btnClosedLoop");
                Assert.IsFalse(program.OnUi(() => closedLoop.Selected));
                program.Click(closedLoop);
                program.WaitUntil(() => closedLoop.Selected);
                StringAssert.Contains("ClosedLoopEnabled=1", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ini", "PressTool.ini")));
            }
        }

        /// <summary>
        /// Jobs 49 and 50 in the Belrero edition: the closed-loop button turns the CLC file on, a
        /// scan writes it, and Options' Run CLC runs the converter set in Pdcs32.ini on it.
        /// </summary>
        [Test]
        public void BelreroClosedLoopWritesTheClcFileAndRunClcConvertsIt()
        {
            string folder = Path.Combine(Path.GetTempPath(), "jt-import-clc");
            Directory.CreateDirectory(folder);
            string clcFile = Path.Combine(folder, "press.clf"), converted = clcFile + ".sent", converter = Path.Combine(folder, "send.sh");
            File.Delete(clcFile);
            File.Delete(converted);
            File.WriteAllText(converter, "#!/bin/sh\ncp \"$1\" '" + converted + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + converter).WaitForExit();
            string pdcs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ini", "Pdcs32.ini");
            using (Steps.IniValues("Pdcs32.ini", "Post Scan Files", "ProduceCLCFile=0", "CLCFile=" + clcFile, "CLCPath=" + converter))
            using (var program = ProgramDriver.Start("IntelliTrax", true, null))
            {
                Steps.NewJob(program, "Closed loop", "Belrero");
                Steps.ShowTopBar(program);
                program.Click(program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnClosedLoop"));
                program.WaitUntil(() => File.ReadAllText(pdcs).Contains("ProduceCLCFile=1"));
                Steps.Measure(program, 1);
                program.WaitUntil(() => File.Exists(clcFile));
                StringAssert.Contains("Job=Closed loop", File.ReadAllText(clcFile));
                var options = Steps.ClickOption(program, "_btnClosedLoopSet");
                program.WaitUntil(() => File.Exists(converted));
                Steps.LoseFocus(program, options);
            }
        }
    }
}
