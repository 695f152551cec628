using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlraLio.UI.TigerStudio.ListBox;
using ATSII.View.JobSetup;
using ATSII.View.JobSetup.Colorbars;
using ATSII.View.JobSetup.PressInks;
using ATSII.View.JobSetup.SheetInfo;
using AlraLio.UI.TigerStudio;
using ATSIICore;
using ATSIICore.Jobs;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// Job setup (jobs.md §3, 6–16): Job Info and the job bar's dialogs, through the running
    /// program, as the user reaches them.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class JobSetupJobs
    {
        [Test]
        public void NewJobFromTemplateLoadsTheTemplatesPressAndInks()
        {
            using (var program = ProgramDriver.Start())
            {
                NewJob(program, "CMYK Sheetfed", null, "Acme", "Job 1");

                Job job = program.OnUi(() => JobContainer.GetInstance().GetJobDefinition());
                Assert.AreEqual("Job 1", job.GetJobName());
                StringAssert.StartsWith("Acme ", job.GetProjectName());
                Assert.AreEqual("4-Unit Sheetfed", job.Press.GetPressName());
                Assert.AreEqual("Black", job.GetInkWellsInterface().GetInk(4).GetColorName());
            }
        }

        /// <summary>
        /// Job 6 through the project chooser: an existing project, picked from the list, takes
        /// the job made from another project's template.
        /// </summary>
        [Test]
        public void ProjectChooserPutsTheNewJobIntoTheChosenProject()
        {
            using (var program = ProgramDriver.Start())
            {
                NewJob(program, "CMYK Perfecting", "CMYK Sheetfed", null, "Job 2");

                Job job = program.OnUi(() => JobContainer.GetInstance().GetJobDefinition());
                Assert.AreEqual("CMYK Sheetfed", job.GetProjectName());
                Assert.IsTrue(job.IsPerfecting());
            }
        }

        /// <summary>
        /// Job 12 up to its Save: Save reloads the job through the job loader, whose
        /// LoadExistingJob gives null (see the report), so only the dialog with the job's inks is
        /// tested.
        /// </summary>
        [Test]
        public void PressAndInksShowsTheJobsPressAndTheLibrarysColours()
        {
            using (var program = ProgramDriver.Start())
            {
                NewJob(program, "CMYK Sheetfed", null, "Acme", "Job 1");
                OpenFromJobBar(program, "_pnlJobSetupPressInks");
                var pressInks = program.WaitForForm<FrmPressInks>();

                Assert.AreEqual("4-Unit Sheetfed", program.OnUi(() => Named(pressInks, "_lblNameOfPressLabel").Text));
                CollectionAssert.IsSubsetOf(new[] { "Cyan", "Magenta", "Yellow", "Black" }, ItemNames(program, pressInks, "_lstBoxTargets"));
                CloseWithCancel(program, pressInks);
            }
        }

        /// <summary>
        /// Job 13: Press &amp; Inks' Save Target puts the chosen well's ink into the library the
        /// user picks, under the name typed, and the dialog lists it there.
        /// </summary>
        [Test]
        public void SaveTargetPutsTheInkIntoTheChosenLibrary()
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            var saved = Directory.GetFiles(data).ToDictionary(f => f, File.ReadAllBytes);
            try
            {
                using (var program = ProgramDriver.Start())
                {
                    NewJob(program, "CMYK Sheetfed", null, "Acme", "Job 1");
                    OpenFromJobBar(program, "_pnlJobSetupPressInks");
                    var pressInks = program.WaitForForm<FrmPressInks>();
                    program.Click(program.OnUi(() => Descendants(Named(pressInks, "_pnlPressInkWells")).First(c => c.GetType().Name == "InkWellButton")));
                    program.WaitUntil(() => Named(pressInks, "_btnSaveTarget").Enabled);

                    program.Click(Named(program, pressInks, "_btnSaveTarget"));
                    var libraries = program.WaitForForm<FrmProjectChooser>();
                    ClickItem(program, libraries, "_lstbxProjects", "ISO 12647-2 Process");
                    program.Enter("House Cyan");

                    program.WaitUntil(() => ItemNamesOf(pressInks, "_lstBoxTargets").Contains("House Cyan"));
                    CloseWithCancel(program, pressInks);
                }
            }
            finally
            {
                foreach (string file in Directory.GetFiles(data).Where(f => !saved.ContainsKey(f)))
                    File.Delete(file);
                foreach (var file in saved)
                    File.WriteAllBytes(file.Key, file.Value);
            }
        }

        /// <summary>Job 14 up to its Save (which reloads the job, as Press &amp; Inks does).</summary>
        [Test]
        public void ColorBarsShowTheJobsBar()
        {
            using (var program = ProgramDriver.Start())
            {
                NewJob(program, "CMYK Sheetfed", null, "Acme", "Job 1");
                OpenFromJobBar(program, "_pnlJobSetupColorbars");
                var colorBars = program.WaitForForm<FrmPressToolColorbars>();

                Assert.IsTrue(program.OnUi(() => Descendants(colorBars).OfType<ScalableListBox>().Where(l => l.Name == "_lstbxColorbars")
                    .Any(l => Descendants(l).OfType<ListBox>().First().Items.Cast<ListBoxItem>().Any(i => i.Selected && i.Name == "CMYK Standard Bar"))));
                CloseWithCancel(program, colorBars);
            }
        }

        [Test]
        public void TargetsShowTheInksTintsAndSaveTheWideTolerance()
        {
            using (var program = ProgramDriver.Start())
            {
                NewJob(program, "CMYK Sheetfed", null, "Acme", "Job 1");
                OpenFromJobBar(program, "_pnlJobSetupTargets");
                var targets = program.WaitForForm<FrmTargetsTolerances>();
                // Cyan's page and one for each of its tints (25, 50, 75 %), with their targets.
                program.WaitUntil(() => Named(targets, "_pnlTarTolData").Controls.Count == 4);

                var wideTolerance = (NumericEditBox)Named(program, targets, "_edtbxWideToleranceTop");
                program.OnUi(delegate
                {
                    var text = Descendants(wideTolerance).OfType<TextBox>().First();
                    text.Text = "1.5";
                    typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(text, new object[] { EventArgs.Empty });
                });
                program.Click(Named(program, targets, "_btnSave"));
                program.WaitUntil(() => !targets.Visible);

                Assert.AreEqual(1.5, program.OnUi(() => JobContainer.GetInstance().GetJobDefinition().GetWideToleranceFactor().GetWideTolerance()), 1e-9);
            }
        }

        /// <summary>Job 16 up to its Save (which reloads the job, as Press &amp; Inks does): the papers of a library.</summary>
        [Test]
        public void SheetInfoListsTheLibrarysPapers()
        {
            using (var program = ProgramDriver.Start())
            {
                NewJob(program, "CMYK Sheetfed", null, "Acme", "Job 1");
                OpenFromJobBar(program, "_pnlJobSetupSheetInfo");
                var sheetInfo = program.WaitForForm<FrmSheetInfo>();
                ClickItem(program, sheetInfo, "_lstBoxLibrary", "ISO 12647-2 Process");

                program.WaitUntil(() => ItemNamesOf(sheetInfo, "_lstBoxTargets").Count > 0);
                CollectionAssert.Contains(ItemNames(program, sheetInfo, "_lstBoxTargets"), "Paper (PT1)");
                CloseWithCancel(program, sheetInfo);
            }
        }

        /// <summary>
        /// Job 61: opening Job Info (the program opens it at the start) archives the jobs not
        /// changed for a year, with their sheets, when the archive is due (AutoArchive.ini).
        /// </summary>
        [Test]
        public void JobInfoArchivesOldJobsWithTheirSheets()
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ini", "AutoArchive.ini");
            string[] files = { Path.Combine(data, "Jobs.xml"), Path.Combine(data, "Sheets.xml"), Path.Combine(data, "JobsArchive.xml"), Path.Combine(data, "SheetsArchive.xml"), ini };
            var saved = files.ToDictionary(f => f, f => File.Exists(f) ? File.ReadAllBytes(f) : null);
            try
            {
                string old = DateTime.Now.AddYears(-2).ToString("o", CultureInfo.InvariantCulture);
                string recent = DateTime.Now.ToString("o", CultureInfo.InvariantCulture);
                File.WriteAllText(files[0], "<Table name=\"Jobs\"><Record id=\"901\"><Field name=\"Modified\">" + old + "</Field><Field name=\"Project\">Old</Field><Field name=\"Name\">Old job</Field></Record>" +
                    "<Record id=\"902\"><Field name=\"Modified\">" + recent + "</Field><Field name=\"Project\">New</Field><Field name=\"Name\">New job</Field></Record></Table>");
                File.WriteAllText(files[1], "<Table name=\"Sheets\"><Record id=\"1\"><Field name=\"Modified\">" + recent + "</Field><Field name=\"JobID\">901</Field></Record></Table>");
                File.Delete(files[2]);
                File.Delete(files[3]);
                File.WriteAllText(ini, "[AutoArchive]\r\nEnabled=1\r\n");

                using (var program = ProgramDriver.Start())
                {
                    var jobInfo = program.WaitForForm<FrmJobInfo>();
                    program.WaitUntil(() => File.Exists(files[3]) && File.ReadAllText(files[3]).Contains(">901<"));
                    StringAssert.Contains("id=\"901\"", File.ReadAllText(files[2]));
                    StringAssert.DoesNotContain("id=\"901\"", File.ReadAllText(files[0]));
                    StringAssert.Contains("id=\"902\"", File.ReadAllText(files[0]));
                    program.OnUi(() => jobInfo.Close());
                }
            }
            finally
            {
                foreach (var file in saved)
                {
                    if (file.Value == null)
                        File.Delete(file.Key);
                    else
                        File.WriteAllBytes(file.Key, file.Value);
                }
            }
        }

        private static void NewJob(ProgramDriver program, string template, string existingProject, string newProject, string jobName)
        {
            var jobInfo = program.WaitForForm<FrmJobInfo>();
            var newJob = Named(program, jobInfo, "_btnNewJob");
            program.WaitUntil(() => newJob.Enabled);
            program.Click(newJob);
            program.WaitUntil(() => ItemNamesOf(jobInfo, "_lstbxProjects").Contains(template));
            ClickItem(program, jobInfo, "_lstbxProjects", template);
            if (existingProject != null)
            {
                program.ChooseProject(existingProject);
            }
            else
            {
                // A project of its own for each run (the data store keeps the projects of earlier runs).
                program.ChooseProject(newProject + DateTime.Now.ToString(" MMdd-HHmmss-fff", CultureInfo.InvariantCulture));
            }
            program.Enter(jobName);
            program.WaitUntil(() => !jobInfo.Visible, 60000);
        }

        /// <summary>A click on the job bar's panel (its header); the top bar's slider brings the job bar up first.</summary>
        private static void OpenFromJobBar(ProgramDriver program, string panel)
        {
            if (!program.OnUi(() => program.MainWindow.JobToolsToolbar.Visible))
                program.Click(Named(program, program.MainWindow.TopToolbar, "_btnLeftSlider"));
            Control header = Named(program, Named(program, program.MainWindow.JobToolsToolbar, panel), "_lblHeader");
            program.WaitUntil(() => header.Visible && header.Enabled);
            program.Click(header);
        }

        private static void CloseWithCancel(ProgramDriver program, Form dialog)
        {
            program.Click(Named(program, dialog, "_btnCancel"));
            program.WaitUntil(() => !dialog.Visible);
        }

        /// <summary>The user's touch on the item of a list box (ScalableListBox) of that name.</summary>
        private static void ClickItem(ProgramDriver program, Control form, string list, string item)
        {
            program.ClickItem(Named(program, form, list), item);
        }

        private static List<string> ItemNames(ProgramDriver program, Control form, string list)
        {
            return program.ItemsOf(Named(program, form, list)).ToList();
        }

        private static List<string> ItemNamesOf(Control form, string list)
        {
            return Descendants(Named(form, list)).OfType<ListBox>().First().Items.Cast<object>().Select(o => o.ToString()).ToList();
        }

        private static Control Named(ProgramDriver program, Control root, string name)
        {
            return program.OnUi(() => Named(root, name));
        }

        private static Control Named(Control root, string name)
        {
            Control found = Descendants(root).FirstOrDefault(c => c.Name == name);
            Assert.IsNotNull(found, name + " is not on " + root.Name);
            return found;
        }

        private static IEnumerable<Control> Descendants(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                    yield return grandChild;
            }
        }
    }
}
