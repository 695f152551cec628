using System.Linq;
using System.Windows.Forms;
using ATSII.View.JobSetup;
using ATSII.View.JobSetup.SheetInfo;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// The jobs of the data store (jobs.md §3, 7 and the Save of 16), through the running program.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class JobStoreJobs
    {
        /// <summary>Job 7: a job made and measured, then Continue Job in the next run lists it and loads it with its sheet.</summary>
        [Test]
        public void ContinueJobListsTheStoredJobAndLoadsItWithItsSheet()
        {
            using (ProgramDriver.KeepData())
            {
                using (var program = ProgramDriver.Start())
                {
                    Steps.NewJob(program, "Stored", "Store");
                    Steps.Measure(program, 1);
                }
                using (var program = ProgramDriver.Start())
                {
                    var jobInfo = program.WaitForForm<FrmJobInfo>();
                    program.Click(Named(program, jobInfo, "_btnContinueJob"));
                    var projects = Named(program, jobInfo, "_lstbxProjects");
                    program.WaitUntil(() => Items(projects).Contains("Store"));
                    Steps.ClickItem(program, projects, "Store");
                    var jobs = Named(program, jobInfo, "_lstbxJobs");
                    program.WaitUntil(() => Items(jobs).Contains("Stored"));
                    Steps.ClickItem(program, jobs, "Stored");

                    var jobName = Named(program, program.MainWindow.JobToolsToolbar, "_lblJobName");
                    var sheetNumber = Named(program, program.MainWindow, "_lblSheetNumber");
                    program.WaitUntil(() => jobName.Text == "Stored" && !jobInfo.Visible && sheetNumber.Text == "SHEET 1 OF 1", 60000);
                }
            }
        }

        /// <summary>Job 16's Save: Sheet Info's Save stores the job and reloads it, and the program keeps the job.</summary>
        [Test]
        public void SheetInfoSaveReloadsTheJob()
        {
            using (var program = ProgramDriver.Start())
            {
                Steps.NewJob(program, "Sheet info", "Store");
                int id = program.OnUi(() => JobContainer.GetInstance().GetJobDefinition().GetJobID());
                if (!program.OnUi(() => program.MainWindow.JobToolsToolbar.Visible))
                    program.Click(Named(program, program.MainWindow.TopToolbar, "_btnLeftSlider"));
                var header = Named(program, Named(program, program.MainWindow.JobToolsToolbar, "_pnlJobSetupSheetInfo"), "_lblHeader");
                program.WaitUntil(() => header.Visible && header.Enabled);
                program.Click(header);
                var sheetInfo = program.WaitForForm<FrmSheetInfo>();
                program.Click(Named(program, sheetInfo, "_btnSave"));

                program.WaitUntil(() => !sheetInfo.Visible && !program.MainWindow.UseWaitCursor, 60000);
                program.WaitUntil(() => JobContainer.GetInstance().GetJobDefinition() != null, 60000);
                Assert.AreNotEqual(0, id);
                Assert.AreEqual(id, program.OnUi(() => JobContainer.GetInstance().GetJobDefinition().GetJobID()));
                Assert.AreEqual("Sheet info", program.OnUi(() => JobContainer.GetInstance().GetJobDefinition().GetJobName()));
            }
        }

        private static Control Named(ProgramDriver program, Control root, string name)
        {
            return program.FindControl<Control>(root, c => c.Name == name);
        }

        private static string[] Items(Control listBox)
        {
            var list = listBox as ListBox ?? listBox.Controls.Cast<Control>().SelectMany(Descendants).OfType<ListBox>().First();
            return list.Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(Descendants));
        }
    }
}
