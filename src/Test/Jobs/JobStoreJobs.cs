using System.Linq;
using System.Windows.Forms;
using ATSII.View.JobSetup;
using ATSII.View.JobSetup.Colorbars;
using ATSII.View.JobSetup.SheetInfo;
using ATSIICore;
using ATSIICore.Jobs;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// The jobs kept in the data store (jobs.md §3: 7, 10 and the Save of 14 and 16), through
    /// the running program.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class JobStoreJobs
    {
        /// <summary>
        /// Job 7: a job made and measured is listed after a restart (under its project; the
        /// templates are not projects) and Continue Job loads it with its sheet.
        /// </summary>
        [Test]
        public void ContinueJob_AfterARestart_LoadsTheStoredJobWithItsSheet()
        {
            using (ProgramDriver.KeepData())
            {
                int id;
                using (var program = ProgramDriver.Start())
                {
                    Steps.NewJob(program, "Stored", "Store");
                    Steps.Measure(program, 1);
                    id = Job(program).GetJobID();
                }
                using (var program = ProgramDriver.Start())
                {
                    var jobInfo = program.WaitForForm<FrmJobInfo>();
                    program.Click(Named(program, jobInfo, "_btnContinueJob"));
                    CollectionAssert.DoesNotContain(Pick(program, jobInfo, "_lstbxProjects", "Store"), "CMYK Sheetfed");
                    Pick(program, jobInfo, "_lstbxJobs", "Stored");
                    var sheet = Named(program, program.MainWindow, "_lblSheetNumber");
                    program.WaitUntil(() => !jobInfo.Visible && sheet.Text == "SHEET 1 OF 1", 60000);
                    Assert.AreNotEqual(0, id);
                    Assert.AreEqual(id, Job(program).GetJobID());
                    Assert.AreEqual("Stored", Job(program).GetJobName());
                }
            }
        }

        /// <summary>Job 7's Run Again: a new job, with an id of its own and no sheets, from a stored job.</summary>
        [Test]
        public void RunAgain_MakesANewJobFromTheStoredJob()
        {
            using (var program = ProgramDriver.Start())
            {
                Steps.NewJob(program, "First", "Store");
                Steps.Measure(program, 1);
                Job first = Job(program);
                var jobInfo = OpenJobInfo(program);
                program.Click(Named(program, jobInfo, "_btnRunAgainJob"));
                Pick(program, jobInfo, "_lstbxProjects", "Store");
                Pick(program, jobInfo, "_lstbxJobs", "First");
                program.ChooseProject("Store");
                program.Enter("Again");
                var sheet = Named(program, program.MainWindow, "_lblSheetNumber");
                program.WaitUntil(() => !jobInfo.Visible && Job(program).GetJobName() == "Again" && sheet.Text == "SHEET 0 OF 0", 60000);
                Assert.AreNotEqual(first.GetJobID(), Job(program).GetJobID());
                Assert.AreEqual(first.GetProjectName(), Job(program).GetProjectName());
            }
        }

        /// <summary>
        /// Job 16's Save: the job is reloaded with the sheet not centred at the key offset chosen,
        /// and keeps them after a restart.
        /// </summary>
        [Test]
        public void SheetInfoSave_ReloadsTheJobAndKeepsItsAlignment()
        {
            using (ProgramDriver.KeepData())
            {
                double offset;
                using (var program = ProgramDriver.Start())
                {
                    Steps.NewJob(program, "Sheet info", "Store");
                    Job before = Job(program);
                    var sheetInfo = Open<FrmSheetInfo>(program, "_pnlJobSetupSheetInfo");
                    program.Click(Named(program, sheetInfo, "_btnSheetNonCentered"));
                    program.Click(Named(program, sheetInfo, "_btnKeyHalf"));
                    Save(program, sheetInfo, before, () =>
                    {
                        var warning = program.WaitForForm(f => f.Text == "Save Sheet Information");
                        program.Click(program.FindControl<Button>(warning, b => b.Text == "Save"));
                    });
                    Assert.AreEqual(ESheetAlignment.Offset, Job(program).GetPressSheet().GetPressSheetAlignment());
                    offset = Job(program).GetPressSheet().GetAlignmentOffsetMM();
                    Assert.Greater(offset, 0.0);
                }
                using (var program = ProgramDriver.Start())
                {
                    var jobInfo = program.WaitForForm<FrmJobInfo>();
                    program.Click(Named(program, jobInfo, "_btnContinueJob"));
                    Pick(program, jobInfo, "_lstbxProjects", "Store");
                    Pick(program, jobInfo, "_lstbxJobs", "Sheet info");
                    program.WaitUntil(() => !jobInfo.Visible && Job(program).GetJobName() == "Sheet info", 60000);
                    Assert.AreEqual(ESheetAlignment.Offset, Job(program).GetPressSheet().GetPressSheetAlignment());
                    Assert.AreEqual(offset, Job(program).GetPressSheet().GetAlignmentOffsetMM(), 1e-9);
                }
            }
        }

        /// <summary>Job 14's Save: the colour bar flopped, the job is reloaded (the same job, read again from the store).</summary>
        [Test]
        public void ColourBarsSave_ReloadsTheJob()
        {
            using (var program = ProgramDriver.Start())
            {
                Steps.NewJob(program, "Setup", "Store");
                Job before = Job(program);
                var colourBars = Open<FrmPressToolColorbars>(program, "_pnlJobSetupColorbars");
                program.Click(Named(program, colourBars, "_btnFlop"));
                Save(program, colourBars, before, () => program.AnswerMessageBox("Yes"));
                Assert.AreEqual("Setup", Job(program).GetJobName());
            }
        }

        /// <summary>Job 10: a job renamed in Job Info shows its new name there at once.</summary>
        [Test]
        public void RenameJob_ShowsInJobInfoAtOnce()
        {
            using (var program = ProgramDriver.Start())
            {
                program.NewJob("CMYK Sheetfed", "Old name");
                program.NewJob("CMYK Sheetfed", "Other");
                var jobInfo = OpenJobInfo(program);
                program.Click(Named(program, jobInfo, "_btnContinueJob"));
                Pick(program, jobInfo, "_lstbxProjects", "CMYK Sheetfed");
                program.Click(Named(program, jobInfo, "_btnRenameJob"));
                Pick(program, jobInfo, "_lstbxJobs", "Old name");
                program.Enter("New name");
                var jobs = Named(program, jobInfo, "_lstbxJobs");
                program.WaitUntil(() => program.ItemsOf(jobs).Contains("New name"));
                CollectionAssert.DoesNotContain(program.ItemsOf(jobs), "Old name");
            }
        }

        private static Job Job(ProgramDriver program)
        {
            return program.OnUi(() => JobContainer.GetInstance().GetJobDefinition());
        }

        /// <summary>Picks the item of the list once it shows; gives back the items listed.</summary>
        private static string[] Pick(ProgramDriver program, Form form, string list, string item)
        {
            var control = Named(program, form, list);
            program.WaitUntil(() => program.ItemsOf(control).Contains(item));
            program.ClickItem(control, item);
            return program.ItemsOf(control);
        }

        private static FrmJobInfo OpenJobInfo(ProgramDriver program)
        {
            return Open<FrmJobInfo>(program, "_pnlJobSetupJobInfo");
        }

        /// <summary>A click on the job bar's panel (its header); the top bar's slider brings the job bar up first.</summary>
        private static T Open<T>(ProgramDriver program, string panel) where T : Form
        {
            if (!program.OnUi(() => program.MainWindow.JobToolsToolbar.Visible))
                program.Click(Named(program, program.MainWindow.TopToolbar, "_btnLeftSlider"));
            var header = Named(program, Named(program, program.MainWindow.JobToolsToolbar, panel), "_lblHeader");
            program.WaitUntil(() => header.Visible && header.Enabled);
            program.Click(header);
            return program.WaitForForm<T>();
        }

        /// <summary>
        /// The dialog's Save and the answer to its warning; waits for the job to be loaded again
        /// (a new job object of the same id) and the main window to take clicks again.
        /// </summary>
        private static void Save(ProgramDriver program, Form dialog, Job before, System.Action answer)
        {
            program.Click(Named(program, dialog, "_btnSave"));
            answer();
            program.WaitUntil(() => !dialog.Visible && Job(program) != before && program.MainWindow.Enabled, 60000);
            Assert.AreEqual(before.GetJobID(), Job(program).GetJobID());
        }

        private static Control Named(ProgramDriver program, Control root, string name)
        {
            return program.FindControl<Control>(root, c => c.Name == name);
        }
    }
}
