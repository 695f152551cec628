using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ATSII.View.JobSetup;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// Imported jobs and the closed loop (ColorCert and JDF, KMS, scores,
    /// closed loop, Run CLC, locked job, the Solrerex inbox), through the running program.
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

        /// <summary>The density target of the loaded job's colour (front), as the Targets bar shows it.</summary>
        private static double DensityTarget(ProgramDriver program, string color)
        {
            return program.OnUi(() => JobContainer.GetInstance().GetJobDefinition().GetTarTolsWrapper().GetTarTol(color, ATSIICore.EAttributeType.Density, true)
                .GetRunningToNumbersTarget(JobContainer.GetInstance().GetJobDefinition().DensitometricMeasurementCondition));
        }

        /// <summary>Job Info → the external job button (or the one named) → CMYK Sheetfed → the job of the inbox of that name.</summary>
        private static void ImportExternalJob(ProgramDriver program, string job, string button = "_btnExternalJob")
        {
            var jobInfo = program.WaitForForm<FrmJobInfo>();
            program.Click(program.FindControl<Control>(jobInfo, c => c.Name == button));
            var projects = program.FindControl<Control>(jobInfo, c => c.Name == "_lstbxProjects");
            program.WaitUntil(() => program.ItemsOf(projects).Contains("CMYK Sheetfed"));
            program.ClickItem(projects, "CMYK Sheetfed");
            var jobs = program.FindControl<Control>(jobInfo, c => c.Name == "_lstbxJobs");
            program.WaitUntil(() => program.ItemsOf(jobs).Contains(job));
            program.ClickItem(jobs, job);
        }

        /// <summary>Job Info (or the panel named) from the job bar, as the driver's NewJob opens it.</summary>
        private static void ShowJobInfo(ProgramDriver program, string panelName = "_pnlJobSetupJobInfo")
        {
            if (!program.OnUi(() => program.MainWindow.JobToolsToolbar.Visible))
                program.Click(program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnLeftSlider"));
            program.WaitUntil(() => program.MainWindow.JobToolsToolbar.Visible);
            var panel = program.FindControl<Control>(program.MainWindow.JobToolsToolbar, c => c.Name == panelName);
            var header = program.FindControl<Control>(panel, c => c.Name == "_lblHeader");
            program.WaitUntil(() => header.Enabled);
            program.Click(header);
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
            using (Steps.IniValues("PressTool.ini", "External Jobs", "ExternalJobType=None"))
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
        /// measured; the same job a second time asks what to do with the job of that name, and its x cancels.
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
                Steps.ClickClose(program, prompt);
                program.WaitUntil(() => !prompt.Visible);
                // Its x cancels: the job keeps its measured sheet.
                System.Threading.Thread.Sleep(2000);
                var sheetLabel = program.FindControl<Control>(program.MainWindow, c => c.Name == "_lblSheetNumber");
                Assert.AreEqual("SHEET 1 OF 1", program.OnUi(() => sheetLabel.Text));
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
        /// Job 9 with the JDF ticket the KMS job file names: each key is off where the ticket's
        /// zone has no ink and on where it has, up to the last zone.
        /// </summary>
        [Test]
        public void KmsJobTakesTheKeysOfItsJdfTicket()
        {
            string job = "Order " + Stamp();
            string inbox = Inbox("BelreroInbox");
            string zones = "0 " + string.Concat(Enumerable.Repeat("0.5 ", 29)) + "0 0";
            File.WriteAllText(Path.Combine(inbox, "ticket.jdf"), "<?xml version=\"1.0\"?><JDF xmlns=\"http://www.CIP4.org/JDFSchema_1_1\" Type=\"ConventionalPrinting\" JobID=\"" + job + "\">" +
                "<ResourcePool><Media Dimension=\"2551 2891\"/><ConventionalPrintingParams WorkStyle=\"Simplex\"/><InkZoneProfile ZoneSettingsX=\"" + zones + "\"/></ResourcePool></JDF>");
            File.WriteAllText(Path.Combine(inbox, "Press42.job"), KmsJob(job) + "[Job Identification]\r\nJDFFilePath=" + Path.Combine(inbox, "ticket") + "\r\n");
            using (var program = ProgramDriver.Start("IntelliTrax", true, null))
            {
                var kms = program.FindControl<Control>(program.WaitForForm<FrmJobInfo>(), c => c.Name == "_btnSolraRa");
                program.WaitUntil(() => kms.Enabled);
                program.Click(kms);
                WaitForJob(program, job);
                CollectionAssert.AreEqual(zones.Split(' ').Select(zone => zone == "0" ? ATSIICore.EPatchManagedStatus.Disabled : ATSIICore.EPatchManagedStatus.Enabled),
                    program.OnUi(() => JobContainer.GetInstance().GetJobDefinition().GetInkWellKeyStatusTracker().GetInkKeyStatus()[0]));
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
                Steps.ClickClose(program, jobInfo);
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
                program.NewJob(jobName: "Closed loop " + Stamp());
                Steps.ShowTopBar(program);
                program.Click(program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnClosedLoop"));
                program.WaitUntil(() => File.ReadAllText(pdcs).Contains("ProduceCLCFile=1"));
                Steps.Measure(program, 1);
                program.WaitUntil(() => File.Exists(clcFile));
                StringAssert.Contains("Job=Closed loop ", File.ReadAllText(clcFile));
                Steps.ClickOption(program, "_btnClosedLoopSet");
                program.WaitUntil(() => File.Exists(converted));
            }
        }

        /// <summary>A ColorCert job file: a spot ink of its own colour and target in ink well 4.</summary>
        private const string LabelCcj = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<ColorCertJob Name=\"Label\">\n" +
            "  <Ink Number=\"1\" Name=\"Cyan\" ColorType=\"Cyan\"/>\n  <Ink Number=\"2\" Name=\"Magenta\" ColorType=\"Magenta\"/>\n" +
            "  <Ink Number=\"3\" Name=\"Yellow\" ColorType=\"Yellow\"/>\n" +
            "  <Ink Number=\"4\" Name=\"Reflex Blue\" ColorType=\"Spot\" L=\"25\" a=\"20\" b=\"-60\">\n" +
            "    <TarTol Attribute=\"Density\" Target=\"1.60\" Action=\"0.10\" Control=\"0.15\"/>\n  </Ink>\n</ColorCertJob>\n";

        /// <summary>
        /// Jobs 8 and 43: the ColorCert inbox lists its jobs; the one picked loads with the file's
        /// inks, colour and targets and is measured; its sheet score (after the scan and from the
        /// Sheet Score button) and, with a production sheet, its job score (after the scan and from
        /// the Job Score button) go up to the scorecard service, which answers that it is not
        /// available; Submit of a kept job score whose CxF is gone says so and ends its wait. Job 54:
        /// the job locked by its scorecard shows the lock, whose click tells so.
        /// After a restart, Continue Job loads the job with the file's targets and its score buttons.
        /// </summary>
        [Test]
        public void ColorCertJobLoadsTheFilesInksAndTargetsAndIsScored()
        {
            string inbox = Inbox("ColorCertInbox"), job = "Label " + Stamp();
            File.WriteAllText(Path.Combine(inbox, job + ".ccj"), LabelCcj.Replace("Name=\"Label\"", "Name=\"Label\" ScorecardURL=\"https://scorecard.example\""));
            File.WriteAllText(Path.Combine(inbox, "Brochure.ccj"), LabelCcj.Replace("Reflex Blue", "Black").Replace("Spot", "Black"));
            using (Steps.IniValues("PressTool.ini", "External Jobs", "ExternalJobType=ColorCert"))
            using (var program = ProgramDriver.Start())
            {
                ImportExternalJob(program, job);
                WaitForJob(program, job);
                CollectionAssert.AreEqual(new[] { "Cyan", "Magenta", "Yellow", "Reflex Blue" }, Inks(program));
                Assert.AreEqual(1.60, program.OnUi(() => JobContainer.GetInstance().GetJobDefinition().GetTarTolsWrapper()
                    .GetTarTol("Reflex Blue(1.4)", ATSIICore.EAttributeType.Density, true)
                    .GetRunningToNumbersTarget(AlraLio.ColorEnumerations.DeviceMeasurementCondition.M0)), 1e-9);
                var measure = program.FindControl<Control>(program.MainWindow, c => c.Name == "_btnMeasure");
                program.WaitUntil(() => measure.Enabled);
                program.Click(measure);
                StringAssert.Contains("not available", program.AnswerMessageBox("OK", 60000));
                program.WaitUntil(() => program.MainWindow.Enabled);
                Steps.ShowTopBar(program);
                var sheetScore = program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnSheetScore");
                program.WaitUntil(() => sheetScore.Visible && sheetScore.Enabled, 60000);
                program.Click(sheetScore);
                // The service's answer shows once the wait for it has ended.
                program.WaitUntil(() => Application.OpenForms.Cast<Form>().Any(f => f.Visible && !(f is GenericGUI.DlgWait)
                    && f.Controls.Cast<Control>().Any(c => c is Button && c.Visible && c.Text.Replace("&", "") == "OK")), 60000);
                StringAssert.Contains("not available", program.AnswerMessageBox("OK", 60000));

                // A production sheet: its scan scores the sheet, then the job; so does Job Score.
                program.WaitUntil(() => program.MainWindow.Enabled);
                program.Click(program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnProduction" && c.Visible));
                program.WaitUntilReadyToMeasure();
                program.Click(measure);
                StringAssert.Contains("_002.cxf", program.AnswerMessageBox("OK", 60000));
                StringAssert.Contains(job + "_CMYK Sheetfed.cxf", program.AnswerMessageBox("OK", 60000));
                var jobScore = program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnJobScore");
                program.WaitUntil(() => program.MainWindow.Enabled && jobScore.Enabled, 60000);
                program.Click(jobScore);
                StringAssert.Contains("not available", program.AnswerMessageBox("OK", 60000));
                program.WaitUntil(() => program.MainWindow.Enabled && jobScore.Enabled);
                Assert.IsTrue(File.Exists(Path.Combine(ProgramFolder, "ini", "WIP CCJs", job + "_CMYK Sheetfed.cxf")));

                // A job score kept with its PDF, but the job's CxF gone: Submit says so, and its wait ends.
                program.OnUi(() => JobContainer.GetInstance().JobScoresJson = "{\"roll_types\":[{\"score\":\"87\",\"result\":\"Pass\"}]}");
                File.WriteAllText(Path.Combine(ProgramFolder, "ini", "WIP CCJs", "Scorecard", job + "_CMYK Sheetfed.pdf"), "%PDF-1.4");
                File.Delete(Path.Combine(ProgramFolder, "ini", "WIP CCJs", job + "_CMYK Sheetfed.cxf"));
                program.Click(jobScore);
                program.Click(program.FindControl<Control>(program.WaitForForm<FrmJobScore>(), c => c.Name == "_btnSubmit"));
                StringAssert.Contains("could not be written", program.AnswerMessageBox("OK"));
                program.AnswerMessageBox("OK");
                program.WaitUntil(() => program.MainWindow.Enabled && !Application.OpenForms.OfType<GenericGUI.DlgWait>().Any());

                program.WaitUntil(() => program.MainWindow.Enabled);
                program.OnUi(() =>
                {
                    JobContainer.GetInstance().SCSLockJob();
                    JobContainer.GetInstance().LoadJob(JobContainer.GetInstance().GetJobDefinition());
                });
                var locked = program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnLocked");
                program.WaitUntil(() => locked.Visible);
                program.Click(locked);
                StringAssert.Contains("This job is locked", program.AnswerMessageBox("OK"));

                // After a restart, Continue Job gives the job back with the file's targets and rules (its score buttons).
                program.Exit();
                using (var again = ProgramDriver.Start())
                {
                    ImportExternalJob(again, job, "_btnContinueJob");
                    WaitForJob(again, job);
                    Assert.AreEqual(1.60, DensityTarget(again, "Reflex Blue(1.4)"), 1e-9);
                    Steps.ShowTopBar(again);
                    again.WaitUntil(() => again.FindControl<Control>(again.MainWindow.TopToolbar, c => c.Name == "_btnSheetScore").Visible);
                }
            }
        }

        /// <summary>Job 8 with a malformed ColorCert file: the program's error names the file and loads nothing.</summary>
        [Test]
        public void MalformedColorCertJobGivesTheProgramsError()
        {
            File.WriteAllText(Path.Combine(Inbox("ColorCertInbox"), "Broken.ccj"), LabelCcj.Substring(0, 120));
            using (Steps.IniValues("PressTool.ini", "External Jobs", "ExternalJobType=ColorCert"))
            using (var program = ProgramDriver.Start())
            {
                ImportExternalJob(program, "Broken");
                StringAssert.Contains("Broken.ccj is not a colour-certification job", program.AnswerMessageBox("OK"));
                program.WaitForForm<FrmJobInfo>();
            }
        }

        /// <summary>
        /// Job 8 with a CIP4 JDF job ticket: the job takes the ticket's job id, its colorants (with
        /// their L*a*b*) and its sheet's colour bar, and is measured.
        /// </summary>
        [Test]
        public void JdfJobLoadsTheTicketsJobAndInks()
        {
            string job = "Poster " + Stamp();
            string colors = string.Concat(new[] { "Cyan|56 -38 -48", "Magenta|47 73 -4", "Yellow|88 -6 92", "Black|17 0 1" }
                .Select(c => "<Color Name=\"" + c.Split('|')[0] + "\" ColorBook=\"ISO 12647-2 Process\" Labs=\"" + c.Split('|')[1] + "\"/>"));
            string strip = "<ColorControlStrip Center=\"1275 2850\" StripType=\"CMYK Standard Bar\"/>";
            // The JDF inbox is beside the program's executable, here the test runner's, which every test run
            // on the machine shares: the test adds its job and takes it out after, and leaves the other runs' jobs.
            string file = Path.Combine(Directory.CreateDirectory(Path.Combine(Application.StartupPath, "JDFInbox")).FullName, job + ".jdf");
            File.WriteAllText(file,
                "<?xml version=\"1.0\"?><JDF xmlns=\"http://www.CIP4.org/JDFSchema_1_1\" Type=\"ConventionalPrinting\" JobID=\"" + job + "\">" +
                "<ResourcePool><Media Dimension=\"2551 2891\"/><ConventionalPrintingParams WorkStyle=\"Simplex\"/>" +
                "<ColorantControl><ColorantOrder><SeparationSpec Name=\"Cyan\"/><SeparationSpec Name=\"Magenta\"/>" +
                "<SeparationSpec Name=\"Yellow\"/><SeparationSpec Name=\"Black\"/></ColorantOrder></ColorantControl>" +
                "<ColorPool>" + colors + "</ColorPool><Layout><Sheet SurfaceContentsBox=\"0 0 2551 2891\">" +
                "<Surface Side=\"Front\">" + strip + "</Surface><Surface Side=\"Back\">" + strip + "</Surface></Sheet></Layout>" +
                "</ResourcePool></JDF>");
            try
            {
                using (Steps.IniValues("PressTool.ini", "External Jobs", "ExternalJobType=CIP4"))
                using (var program = ProgramDriver.Start())
                {
                    ImportExternalJob(program, job);
                    WaitForJob(program, job);
                    CollectionAssert.AreEqual(new[] { "Cyan", "Magenta", "Yellow", "Black" }, Inks(program));
                    Assert.AreEqual(56, program.OnUi(() => JobContainer.GetInstance().GetJobDefinition().GetInkWellsInterface(true).GetInk(1).GetInkColor().GetLab().L), 1e-6);
                    Steps.Measure(program, 1);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>A Solrerex job request for the template CMYK Sheetfed.</summary>
        private static string SolrerexRequest(string job)
        {
            return "[Status]\r\nValue=1\r\n[SheetInformation]\r\nOrderNo=Solrerex Orders\r\nJobNo=" + job +
                "\r\nProjectTemplate=CMYK Sheetfed\r\n[InkInformation]\r\n1=Cyan,1.23,C,0\r\n2=Magenta,1.48,M,0\r\n3=Yellow,1.02,Y,0\r\n4=Black,1.80,K,0\r\n";
        }

        /// <summary>
        /// Job 60: with the closed loop on, a job request dropped into the Solrerex inbox is taken
        /// (and deleted) and its job loads once, with the request's project, name and inks, with no
        /// box after it (the file's created and changed were two requests), and is measured.
        /// </summary>
        [Test]
        public void SolrerexInboxJobLoadsByItself()
        {
            string inbox = Inbox("SolrerexInbox"), job = "Order " + Stamp();
            using (Steps.IniValues("PressTool.ini", "External Jobs", "ClosedLoopEnabled=1", "SolrerexInboxDirectory=SolrerexInbox"))
            using (var program = ProgramDriver.Start())
            {
                int loads = 0;
                program.OnUi(() => JobContainer.GetInstance().JobLoadedEvent += () => loads++);
                string request = Path.Combine(inbox, "request.txt");
                // Made, then written: the watcher tells of the file as created, then changed.
                File.WriteAllText(request, "");
                System.Threading.Thread.Sleep(100);
                File.WriteAllText(request, SolrerexRequest(job));
                // The job's name is set before its load ends.
                program.WaitUntil(() => loads > 0 && JobContainer.GetInstance().GetJobDefinition().GetJobName() == job, 60000);
                Assert.IsFalse(File.Exists(request));
                System.Threading.Thread.Sleep(3000);
                Assert.AreEqual(1, program.OnUi(() => loads));
                Assert.IsFalse(program.OnUi(() => Application.OpenForms.Cast<Form>().Any(f => f.Visible && f != program.MainWindow)));
                CollectionAssert.AreEqual(new[] { "Cyan", "Magenta", "Yellow", "Black" }, Inks(program));
                Assert.AreEqual(1.23, DensityTarget(program, "Cyan(1.1)"), 1e-9);
                Steps.Measure(program, 1);
            }
        }

        /// <summary>
        /// Job 60 behind a dialog: a request dropped while Press &amp; Inks of the loaded job is open
        /// waits, and the program says so; the dialog's Save stores the change on its own job
        /// and reloads it, and then the request's job loads.
        /// </summary>
        [Test]
        public void SolrerexInboxJobWaitsForTheOpenDialog()
        {
            string inbox = Inbox("SolrerexInbox"), night1 = "Night 1 " + Stamp(), night2 = "Night 2 " + Stamp();
            using (Steps.IniValues("PressTool.ini", "External Jobs", "ClosedLoopEnabled=1", "SolrerexInboxDirectory=SolrerexInbox"))
            using (var program = ProgramDriver.Start())
            {
                File.WriteAllText(Path.Combine(inbox, "night1.txt"), SolrerexRequest(night1));
                WaitForJob(program, night1);
                ShowJobInfo(program, "_pnlJobSetupPressInks");
                var pressInks = program.WaitForForm<View.JobSetup.PressInks.FrmPressInks>();
                program.Click(program.FindControl<Control>(pressInks, c => c.GetType().Name == "InkWellButton"
                    && (int)c.GetType().GetProperty("InkWellNumber").GetValue(c) == 5));
                program.ClickItem(program.FindControl<Control>(pressInks, c => c.Name == "_lstBoxTargets"), "Cyan");
                File.WriteAllText(Path.Combine(inbox, "night2.txt"), SolrerexRequest(night2));
                StringAssert.Contains("Closed Loop", program.AnswerMessageBox("OK", 60000));
                Assert.IsTrue(program.OnUi(() => pressInks.Visible));
                Assert.AreEqual(night1, program.OnUi(() => JobContainer.GetInstance().GetJobDefinition().GetJobName()));
                var loads = new System.Collections.Generic.List<string>();
                // Each job loaded, with the ink of its front ink well 5 (which the Save below fills).
                program.OnUi(() => JobContainer.GetInstance().JobLoadedEvent += delegate
                {
                    var job = JobContainer.GetInstance().GetJobDefinition();
                    var ink = job.GetInkWellsInterface(true).GetInk(5);
                    loads.Add(job.GetJobName() + ": " + (ink == null ? "" : ink.GetColorName()));
                });
                program.SaveAndWaitForReload(delegate
                {
                    program.Click(program.FindControl<Control>(pressInks, c => c.Name == "_btnSave"));
                    var warning = program.WaitForForm(f => f.Text == "Save Press and Inks Information");
                    program.Click(program.FindControl<Button>(warning, b => b.Text == "Save"));
                });
                WaitForJob(program, night2);
                System.Threading.Thread.Sleep(3000);
                // The reload after the Save loads the job twice (its targets are fixed after the ink change).
                CollectionAssert.AreEqual(new[] { night1 + ": Cyan", night2 + ": " }, program.OnUi(() => loads.Distinct().ToArray()));
                // No wait box is left.
                Assert.IsFalse(program.OnUi(() => Application.OpenForms.Cast<Form>().Any(f => f != program.MainWindow)));
            }
        }
    }
}
