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
        private static readonly string ProgramFolder = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>A KMS job file as the press system writes it, for the template CMYK Sheetfed.</summary>
        private static string KmsJob(string job)
        {
            return "[Job Information]\r\nProjectName=KMS Orders\r\nJobName=" + job + "\r\nJobStatus=Started\r\n" +
                "[Paper Information]\r\nLength=1000\r\n[Ink Information]\r\nNumInks=4\r\n" +
                "Ink1=Cyan\r\nInk1SearchLibrary=STD\r\nInk2=Magenta\r\nInk2SearchLibrary=STD\r\n" +
                "Ink3=Yellow\r\nInk3SearchLibrary=STD\r\nInk4=Black\r\nInk4SearchLibrary=STD\r\n" +
                "[Colorbar Information]\r\nNumColorbars=1\r\nCBR1=CMYK Standard Bar\r\nCBR1Location=1\r\n" +
                "[Project Template]\r\nName=CMYK Sheetfed\r\n";
        }

        /// <summary>An empty inbox folder beside the program (made when missing).</summary>
        private static string Inbox(string name)
        {
            string folder = Path.Combine(ProgramFolder, name);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static string Stamp()
        {
            return DateTime.Now.ToString("HHmmssfff");
        }

        /// <summary>The inks of the job's front ink wells, as the Press &amp; Inks bar lists them.</summary>
        private static string[] Inks(ProgramDriver program)
        {
            return program.OnUi(() => Enumerable.Range(1, 4)
                .Select(well => JobContainer.GetInstance().GetJobDefinition().GetInkWellsInterface(true).GetInk(well))
                .Select(ink => ink == null ? null : ink.GetColorName()).ToArray());
        }

        /// <summary>Job Info → the external job button → CMYK Sheetfed → the job of the inbox of that name.</summary>
        private static void ImportExternalJob(ProgramDriver program, string job)
        {
            var jobInfo = program.WaitForForm<FrmJobInfo>();
            program.Click(program.FindControl<Control>(jobInfo, c => c.Name == "_btnExternalJob"));
            program.ClickItem(program.FindControl<Control>(jobInfo, c => c.Name == "_lstbxProjects"), "CMYK Sheetfed");
            var jobs = program.FindControl<Control>(jobInfo, c => c.Name == "_lstbxJobs");
            program.WaitUntil(() => program.ItemsOf(jobs).Contains(job));
            program.ClickItem(jobs, job);
        }

        /// <summary>Job Info from the job bar (its left panel), as the driver's NewJob opens it.</summary>
        private static void ShowJobInfo(ProgramDriver program)
        {
            if (!program.OnUi(() => program.MainWindow.JobToolsToolbar.Visible))
                program.Click(program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnLeftSlider"));
            program.WaitUntil(() => program.MainWindow.JobToolsToolbar.Visible);
            var panel = program.FindControl<Control>(program.MainWindow.JobToolsToolbar, c => c.Name == "_pnlJobSetupJobInfo");
            program.Click(program.FindControl<Control>(panel, c => c.Name == "_lblHeader"));
        }

        /// <summary>
        /// Job Info → New Job → CMYK Sheetfed → (the project chooser's New, when it lists stored
        /// projects) → project "Imports" → the job's name; waits for the job.
        /// </summary>
        private static void NewJob(ProgramDriver program, string job)
        {
            var jobInfo = program.WaitForForm<FrmJobInfo>();
            var newJob = program.FindControl<Control>(jobInfo, c => c.Name == "_btnNewJob");
            program.WaitUntil(() => newJob.Enabled);
            program.Click(newJob);
            program.ClickItem(program.FindControl<Control>(jobInfo, c => c.Name == "_lstbxProjects"), "CMYK Sheetfed");
            var next = program.WaitForForm(f => f is FrmProjectChooser || f.Text == "Enter Project Name" || f.Controls.Cast<Control>().Any(c => c.Text == "Enter Project Name"));
            if (next is FrmProjectChooser)
                program.Click(program.FindControl<Control>(next, c => c.Name == "_btnNew"));
            program.Enter("Imports");
            program.Enter(job);
            WaitForJob(program, job);
        }

        private static void WaitForJob(ProgramDriver program, string job)
        {
            program.WaitUntil(() => JobContainer.GetInstance().GetJobDefinition().GetJobName() == job
                && !program.MainWindow.JobToolsToolbar.Controls.Find("_lblJobName", true).Single().Text.Contains("Mock"), 60000);
        }

        /// <summary>
        /// The Belrero edition starts into Job Info (its inbox is made beside the program): KMS
        /// Job (disabled while the inbox holds no job), New Job, Run Again, Continue Job, and no
        /// other external job button.
        /// </summary>
        [Test]
        public void BelreroEditionStartsIntoJobInfoWithTheKmsButton()
        {
            string inbox = Path.Combine(ProgramFolder, "BelreroInbox");
            if (Directory.Exists(inbox))
                Directory.Delete(inbox, true);
            using (var program = ProgramDriver.Start("IntelliTrax", true, null))
            {
                var jobInfo = program.WaitForForm<FrmJobInfo>();
                var kms = program.FindControl<Control>(jobInfo, c => c.Name == "_btnSolraRa");
                Assert.IsTrue(program.OnUi(() => kms.Visible && !kms.Enabled));
                Assert.IsFalse(program.OnUi(() => program.FindControl<Control>(jobInfo, c => c.Name == "_btnExternalJob").Visible));
                Assert.IsTrue(Directory.Exists(inbox));
            }
        }

        /// <summary>
        /// Job 9: the job of the KMS inbox loads with the file's project, name and inks and is
        /// measured; the same job a second time asks what to do with the job of that name.
        /// </summary>
        [Test]
        public void KmsJobLoadsTheInboxJobAndAsksWhenItIsTakenAgain()
        {
            string job = "Order " + Stamp();
            File.WriteAllText(Path.Combine(Inbox("BelreroInbox"), "Press42.job"), KmsJob(job));
            using (var program = ProgramDriver.Start("IntelliTrax", true, null))
            {
                var jobInfo = program.WaitForForm<FrmJobInfo>();
                var kms = program.FindControl<Control>(jobInfo, c => c.Name == "_btnSolraRa");
                program.WaitUntil(() => kms.Enabled);
                program.Click(kms);
                WaitForJob(program, job);
                Assert.AreEqual("KMS Orders", program.OnUi(() => JobContainer.GetInstance().GetJobDefinition().GetProjectName()));
                CollectionAssert.AreEqual(new[] { "Cyan", "Magenta", "Yellow", "Black" }, Inks(program));
                Steps.Measure(program, 1);

                ShowJobInfo(program);
                jobInfo = program.WaitForForm<FrmJobInfo>();
                program.Click(program.FindControl<Control>(jobInfo, c => c.Name == "_btnSolraRa"));
                var prompt = program.WaitForForm(f => f.Name == "DlgDuplicateJobOptionsPrompt");
                foreach (string button in new[] { "m_btnOverwriteJob", "m_btnRenameJob", "m_btnContinueJob", "m_btnRunAgainJob" })
                    Assert.IsTrue(program.OnUi(() => prompt.Controls.Find(button, true).Single().Visible), button);
                program.OnUi(() => prompt.Close());
                program.WaitUntil(() => !prompt.Visible);
            }
        }

        /// <summary>Job 9 with two jobs in the inbox: the program says it found more than one.</summary>
        [Test]
        public void KmsJobWithTwoInboxJobsSaysThereIsMoreThanOne()
        {
            string inbox = Inbox("BelreroInbox");
            File.WriteAllText(Path.Combine(inbox, "Press42.job"), KmsJob("Order A" + Stamp()));
            File.WriteAllText(Path.Combine(inbox, "Press43.job"), KmsJob("Order B" + Stamp()));
            using (var program = ProgramDriver.Start("IntelliTrax", true, null))
            {
                var jobInfo = program.WaitForForm<FrmJobInfo>();
                var kms = program.FindControl<Control>(jobInfo, c => c.Name == "_btnSolraRa");
                program.WaitUntil(() => kms.Enabled);
                program.Click(kms);
                StringAssert.Contains("KMS", program.AnswerMessageBox("OK"));
            }
        }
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
                NewJob(program, "Closed loop " + Stamp());
                Steps.ShowTopBar(program);
                program.Click(program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnClosedLoop"));
                program.WaitUntil(() => File.ReadAllText(pdcs).Contains("ProduceCLCFile=1"));
                Steps.Measure(program, 1);
                program.WaitUntil(() => File.Exists(clcFile));
                StringAssert.Contains("Job=Closed loop ", File.ReadAllText(clcFile));
                var options = Steps.ClickOption(program, "_btnClosedLoopSet");
                program.WaitUntil(() => File.Exists(converted));
                Steps.LoseFocus(program, options);
            }
        }
    }
}
