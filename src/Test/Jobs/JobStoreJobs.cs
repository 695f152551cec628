using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ATSII.JobLoading;
using ATSII.Retarget;
using ATSII.View.JobSetup;
using ATSII.View.JobSetup.Colorbars;
using ATSII.View.JobSetup.PressInks;
using ATSII.View.JobSetup.SheetInfo;
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.JobLoading;
using ATSIICore.Jobs;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Util;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.SeriesHolder;
using AlraLio.Utility;
using InstrumentDriver;
using ColorBar;
using NUnit.Framework;
using PressInterface;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// The jobs kept in the data store (Continue Job and Run Again, the KMS job's upload, renaming and
    /// deleting, the Save of Press & Inks, Colour bars and Sheet Info; what a job keeps of Make OK and its lock), through the running program.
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
        /// Job 16's Save: the job is reloaded with the sheet not centred at the key offset chosen
        /// (key 20 and a half, key 20 reached with ">"), without its sheet (as Save warns), and
        /// keeps them after a restart.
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
                    Steps.Measure(program, 1);
                    Job before = Job(program);
                    var sheetInfo = Open<FrmSheetInfo>(program, "_pnlJobSetupSheetInfo");
                    // Centred, the offset buttons are off.
                    var half = program.FindControl<ScalableButton>(sheetInfo, b => b.Name == "_btnKeyHalf");
                    Assert.IsFalse(program.OnUi(() => half.Enabled));
                    program.Click(Named(program, sheetInfo, "_btnSheetNonCentered"));
                    // ">" as the user finds it: the click goes to the control on top where it shows.
                    var right = program.FindControl<ScalableButton>(sheetInfo, b => b.Text == ">");
                    var atRight = program.OnUi(() => right.Parent.GetChildAtPoint(new Point(right.Left + right.Width / 2, right.Top + right.Height / 2)));
                    for (int i = 0; i < 6; i++)
                        program.Click(atRight);
                    program.Touch(program.FindControl<PanelObjectContainer>(sheetInfo, c => c.Index == 19));
                    program.Touch(half);
                    program.WaitUntil(() => half.Selected);
                    Save(program, sheetInfo, before, () =>
                    {
                        var warning = program.WaitForForm(f => f.Text == "Save Sheet Information");
                        program.Click(program.FindControl<Button>(warning, b => b.Text == "Save"));
                    });
                    Assert.AreEqual(ESheetAlignment.Offset, Job(program).GetPressSheet().GetPressSheetAlignment());
                    offset = Job(program).GetPressSheet().GetAlignmentOffsetMM();
                    Assert.AreEqual(Job(program).Press.AlleyZoneWidth + 18.5 * Job(program).Press.ZoneWidth, offset, 1e-9);
                }
                using (var program = ProgramDriver.Start())
                {
                    ContinueJob(program, "Store", "Sheet info");
                    Assert.AreEqual(ESheetAlignment.Offset, Job(program).GetPressSheet().GetPressSheetAlignment());
                    Assert.AreEqual(offset, Job(program).GetPressSheet().GetAlignmentOffsetMM(), 1e-9);
                }
            }
        }

        /// <summary>
        /// Job 14's Save: the colour bar flopped, the job is reloaded (the same job, read again
        /// from the store) with the bar flopped and without its sheet, and keeps the bar so after
        /// a restart.
        /// </summary>
        [Test]
        public void ColourBarsSave_ReloadsTheJobWithTheBarFlopped()
        {
            using (ProgramDriver.KeepData())
            {
                string[] bar;
                using (var program = ProgramDriver.Start())
                {
                    Steps.NewJob(program, "Setup", "Store");
                    Steps.Measure(program, 1);
                    Job before = Job(program);
                    bar = Bar(before).Reverse().ToArray();
                    var colourBars = Open<FrmPressToolColorbars>(program, "_pnlJobSetupColorbars");
                    program.Click(Named(program, colourBars, "_btnFlop"));
                    Save(program, colourBars, before, () => program.AnswerMessageBox("Yes"));
                    CollectionAssert.AreEqual(bar, Bar(Job(program)));
                }
                using (var program = ProgramDriver.Start())
                {
                    ContinueJob(program, "Store", "Setup");
                    CollectionAssert.AreEqual(bar, Bar(Job(program)));
                }
            }
        }

        /// <summary>
        /// Job 12's Save: Cyan moved right (it changes places with Magenta, and the bar's patches
        /// follow it), the library's Cyan chosen for well 4 and its Magenta for the empty well 5
        /// (which the bar doesn't print); the job is reloaded with those inks, the new one with its
        /// targets shown in the top bar, and without its sheet; it measures, and keeps the inks
        /// after a restart.
        /// </summary>
        [Test]
        public void PressAndInksSave_ReloadsTheJobWithTheInksChosen()
        {
            using (ProgramDriver.KeepData())
            {
                var inks = new[] { "Magenta", "Cyan", "Yellow", "Cyan", "Magenta" };
                string[] bar;
                using (var program = ProgramDriver.Start())
                {
                    Steps.NewJob(program, "Inks", "Store");
                    Steps.Measure(program, 1);
                    Job before = Job(program);
                    bar = Bar(before).Select(p => p.Replace(" 1 ", " 0 ").Replace(" 2 ", " 1 ").Replace(" 0 ", " 2 ")).ToArray();
                    var pressInks = Open<FrmPressInks>(program, "_pnlJobSetupPressInks");
                    program.Click(Well(program, pressInks, 1));
                    program.WaitUntil(() => Named(program, pressInks, "_btnMoveRight").Enabled);
                    program.Click(Named(program, pressInks, "_btnMoveRight"));
                    program.Click(Well(program, pressInks, 4));
                    program.ClickItem(Named(program, pressInks, "_lstBoxTargets"), "Cyan");
                    program.Click(Well(program, pressInks, 5));
                    program.ClickItem(Named(program, pressInks, "_lstBoxTargets"), "Magenta");
                    SavePressAndInks(program, pressInks);
                    CollectionAssert.AreEqual(inks, Inks(program));
                    CollectionAssert.AreEqual(bar, Bar(Job(program)));
                    string added = Job(program).GetInkWellsInterface(true).GetInk(5).InkUniqueName;
                    Assert.IsNotNull(Job(program).GetTarTolsWrapper().GetTarTol(added, EAttributeType.DENSITY_ABSOLUTE, true));
                    program.WaitUntil(() => Named(program, program.MainWindow.JobToolsToolbar, "_lblTarget5").Visible);
                    Steps.Measure(program, 1);
                }
                using (var program = ProgramDriver.Start())
                {
                    ContinueJob(program, "Store", "Inks");
                    CollectionAssert.AreEqual(inks, Inks(program));
                    CollectionAssert.AreEqual(bar, Bar(Job(program)));
                }
            }
        }

        /// <summary>
        /// Job 12's Save with one ink in two wells: Cyan put in well 5 too, well 1's density target
        /// edited, then well 5's Cyan moved to well 6: each well keeps its own targets.
        /// </summary>
        [Test]
        public void PressAndInksSave_KeepsTheTargetsOfEachWellOfAnInk()
        {
            using (var program = ProgramDriver.Start())
            {
                Steps.NewJob(program, "Two wells", "Store");
                var pressInks = Open<FrmPressInks>(program, "_pnlJobSetupPressInks");
                program.Click(Well(program, pressInks, 5));
                program.ClickItem(Named(program, pressInks, "_lstBoxTargets"), "Cyan");
                SavePressAndInks(program, pressInks);
                var targets = Open<FrmTargetsTolerances>(program, "_pnlJobSetupTargets");
                // Cyan(1.1)'s page shows first, its density first; the user types 1.50 into its target.
                var grid = program.FindControl<DataGridView>(targets, g => g.Visible);
                program.OnUi(delegate
                {
                    grid.CurrentCell = grid.Rows[0].Cells[2];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = "1.50";
                    grid.EndEdit();
                });
                program.Click(Named(program, targets, "_btnSave"));
                program.WaitUntil(() => !targets.Visible);
                double moved = DensityTarget(program, "Cyan(1.5)");
                pressInks = Open<FrmPressInks>(program, "_pnlJobSetupPressInks");
                program.Click(Well(program, pressInks, 5));
                program.WaitUntil(() => Named(program, pressInks, "_btnMoveRight").Enabled);
                program.Click(Named(program, pressInks, "_btnMoveRight"));
                SavePressAndInks(program, pressInks);
                Assert.AreEqual(1.50, DensityTarget(program, "Cyan(1.1)"), 1e-9);
                Assert.AreEqual(moved, DensityTarget(program, "Cyan(1.6)"), 1e-9);
            }
        }

        /// <summary>
        /// What a job keeps over a restart: the ink wells left out of Make OK (job 38: the next Make
        /// OK leaves magenta to its target) and Use Y Position set with no other change (job 14);
        /// and a job locked by its scorecard shows the lock icon, which tells so (job 54).
        /// </summary>
        [Test]
        public void AfterARestart_JobsKeepTheirMakeOkWellsYPositionAndLock()
        {
            using (ProgramDriver.KeepData())
            using (Steps.IniValues("PressTool.ini", "Manual Tracking"))
            {
                using (var program = ProgramDriver.Start())
                {
                    Steps.NewJob(program, "Locked", "Store");
                    // What the program does on the scorecard's lock (the scorecard stand-in never locks).
                    program.OnUi(() => JobContainer.GetInstance().SCSLockJob());
                    OpenJobInfo(program);
                    Steps.NewJob(program, "Kept", "Store");
                    var colourBars = Open<FrmPressToolColorbars>(program, "_pnlJobSetupColorbars");
                    JobSetupJobs.UseYPositionAndSave(program, colourBars);
                    program.WaitUntil(() => !colourBars.Visible);
                    Steps.Measure(program, 1);
                    MakeOk(program, 2);
                }
                using (var program = ProgramDriver.Start())
                {
                    ContinueJob(program, "Store", "Kept");
                    Assert.IsTrue(program.OnUi(() => Job(program).GetXYManualEnabled()));
                    Assert.AreEqual(300, program.OnUi(() => Job(program).GetColorBarDefinitions()[0].X2Position), 1e-9);
                    Steps.Measure(program, 2);
                    MakeOk(program);
                    var tarTols = program.OnUi(() => Job(program).GetTarTolsWrapper());
                    program.WaitUntil(() => tarTols.GetTarTol("Cyan(1.1)", EAttributeType.ATTR_TYPE_INK_DENSITY).RunningToOKSheet);
                    Assert.IsFalse(tarTols.GetTarTol("Magenta(1.2)", EAttributeType.ATTR_TYPE_INK_DENSITY).RunningToOKSheet);

                    OpenJobInfo(program);
                    ContinueJob(program, "Store", "Locked");
                    Steps.ShowTopBar(program);
                    var locked = Named(program, program.MainWindow.TopToolbar, "_btnLocked");
                    program.WaitUntil(() => locked.Visible);
                    program.Click(locked);
                    StringAssert.Contains("This job is locked", program.AnswerMessageBox("OK"));
                }
            }
        }

        /// <summary>
        /// Job 9's upload: a job read from a job file on a press of its own (a KMS job's JDF gives
        /// the press its zones and units, and turns off the keys that print nothing) is stored
        /// with that press and its keys, and Continue Job gives it back so after a restart.
        /// </summary>
        [Test]
        public void ImportedJob_KeepsThePressOfItsJobFile()
        {
            using (ProgramDriver.KeepData())
            {
                using (var program = ProgramDriver.Start())
                {
                    program.WaitForForm<FrmJobInfo>();
                    program.OnUi(delegate
                    {
                        JobChooserBusinessLogic jobChooser = null;
                        GenericEventWithArgumentHandler<JobChooserBusinessLogic> take = logic => jobChooser = logic;
                        ATS2App._jobSetupController.JobChooserBusinessLogicCreated += take;
                        ATS2App._jobSetupController.FireJobChooserBusinessLogicCreated();
                        ATS2App._jobSetupController.JobChooserBusinessLogicCreated -= take;
                        jobChooser.LoadJobFromFile(new JobFileOnAPressOfItsOwn(), "Order.job", "CMYK Sheetfed", "Order 1");
                    });
                    Assert.AreEqual(40, Job(program).Press.ZoneCount);
                }
                using (var program = ProgramDriver.Start())
                {
                    ContinueJob(program, "CMYK Sheetfed", "Order 1");
                    Assert.AreEqual(40, Job(program).Press.ZoneCount);
                    Assert.AreEqual(30.0, Job(program).Press.ZoneWidth);
                    var keys = Job(program).GetInkWellKeyStatusTracker(true).GetInkKeyStatus();
                    Assert.AreEqual(new[] { EPatchManagedStatus.Enabled, EPatchManagedStatus.Disabled }, keys[0].Skip(3).Take(2).ToArray());
                }
            }
        }

        /// <summary>A job file's job: the template's, on a press of 40 zones of 30 mm, key 5 off.</summary>
        private class JobFileOnAPressOfItsOwn : JobLoaderFromFile
        {
            public override Job LoadJobFromFile(string fName, string strProjectName, IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
            {
                Job job = new JobData.ProjectDataSourceFactory()
                    .CreateTemplateProjectDataSource(configurationSettings, pressToolIniFile, ats2INIFile, new ColorDataSourceFactory(), new DefaultSystemCalSpaceTypeMock())
                    .CreateJobFromProject(strProjectName, strProjectName, new PressLoaderFromMemory(PressFactory.Create("KMS press", "", EPressType.Single, 4, 30.0, 30.0, 40, true, true, -1)),
                                          false, false, true, ApplicationOptions.ApplicationType, opticsType);
                job.GetInkWellKeyStatusTracker(true).SetAllInksEnabled(5, EPatchManagedStatus.Disabled);
                return job;
            }

            public override string GetLastJobFullFilePath()
            {
                return "";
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

        /// <summary>The front bar's patches: kind and ink wells.</summary>
        private static string[] Bar(Job job)
        {
            return job.GetColorBarDefinitions(true)[0].ColorBarSegment.Patches.Cast<Patch>().Select(p => p.GetTPatchSignature())
                .Select(t => t.PatchType + " " + t.IInkWell1 + " " + t.IInkWell2 + " " + t.IInkWell3 + " ").ToArray();
        }

        /// <summary>The inks of the job's front ink wells 1 to 5.</summary>
        private static string[] Inks(ProgramDriver program)
        {
            return program.OnUi(() => Enumerable.Range(1, 5).Select(well => Job(program).GetInkWellsInterface(true).GetInk(well).GetColorName()).ToArray());
        }

        private static Control Well(ProgramDriver program, Form pressInks, int number)
        {
            return program.FindControl<Control>(pressInks, c => c.GetType().Name == "InkWellButton"
                && (int)c.GetType().GetProperty("InkWellNumber").GetValue(c) == number);
        }

        /// <summary>Make OK on the sheet shown, the ink wells given clicked (left out) first, and OK.</summary>
        private static void MakeOk(ProgramDriver program, params int[] leftOut)
        {
            program.Click(Named(program, (Control)program.MainWindow.BottomToolbar, "_btnMakeOk"));
            var retarget = program.WaitForForm<DlgRetargetView>();
            foreach (int well in leftOut)
                program.Click(Well(program, retarget, well));
            program.Click(Named(program, retarget, "m_btnOK"));
            program.WaitUntil(() => !retarget.Visible);
        }

        /// <summary>Press &amp; Inks' Save and Save on its warning; waits for the job to be loaded again.</summary>
        private static void SavePressAndInks(ProgramDriver program, Form pressInks)
        {
            program.WaitUntil(() => Named(program, pressInks, "_btnSave").Enabled);
            Save(program, pressInks, Job(program), () =>
            {
                var warning = program.WaitForForm(f => f.Text == "Save Press and Inks Information");
                program.Click(program.FindControl<Button>(warning, b => b.Text == "Save"));
            });
        }

        private static double DensityTarget(ProgramDriver program, string color)
        {
            return program.OnUi(() => Job(program).GetTarTolsWrapper().GetTarTol(color, EAttributeType.ATTR_TYPE_INK_DENSITY).RunningToNumbersTarget);
        }

        /// <summary>Job Info (open since the start) → Continue Job → the project → the job; waits for it to load.</summary>
        private static void ContinueJob(ProgramDriver program, string project, string job)
        {
            var jobInfo = program.WaitForForm<FrmJobInfo>();
            program.Click(Named(program, jobInfo, "_btnContinueJob"));
            Pick(program, jobInfo, "_lstbxProjects", project);
            Pick(program, jobInfo, "_lstbxJobs", job);
            program.WaitForJob(jobInfo, job);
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
        /// (the wait box gone, a new job object of the same id) without the sheets its warning says it removes, and
        /// the main window to take clicks again.
        /// </summary>
        private static void Save(ProgramDriver program, Form dialog, Job before, System.Action answer)
        {
            program.SaveAndWaitForReload(delegate
            {
                program.Click(Named(program, dialog, "_btnSave"));
                answer();
            });
            var sheet = Named(program, program.MainWindow, "_lblSheetNumber");
            program.WaitUntil(() => !dialog.Visible && Job(program) != before && program.MainWindow.Enabled, 60000);
            Assert.AreEqual(before.GetJobID(), Job(program).GetJobID());
            program.WaitUntil(() => sheet.Text == "SHEET 0 OF 0");
        }

        private static Control Named(ProgramDriver program, Control root, string name)
        {
            return program.FindControl<Control>(root, c => c.Name == name);
        }
    }
}
