using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlraLio.UI.TigerStudio.ListBox;
using ATSII.View;
using ATSII.View.JobSetup;
using ATSII.View.JobSetup.Colorbars;
using ATSII.View.JobSetup.PressInks;
using ATSII.View.JobSetup.SheetInfo;
using ATSII.XYPosition.UI;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.VirtualKeyboard;
using ATSIICore;
using ColorBar.UI;
using ATSIICore.Jobs;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// Job setup: Job Info and the job bar's dialogs, through the running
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
        /// Job 6 through the project chooser: an existing project (of a job made before), picked
        /// from the list, takes the job made from another project's template.
        /// </summary>
        [Test]
        public void ProjectChooserPutsTheNewJobIntoTheChosenProject()
        {
            using (var program = ProgramDriver.Start())
            {
                string project = NewJob(program, "CMYK Sheetfed", null, "Acme", "Job 1");
                OpenFromJobBar(program, "_pnlJobSetupJobInfo");
                NewJob(program, "CMYK Perfecting", project, null, "Job 2");

                Job job = program.OnUi(() => JobContainer.GetInstance().GetJobDefinition());
                Assert.AreEqual(project, job.GetProjectName());
                Assert.IsTrue(job.IsPerfecting());
            }
        }

        /// <summary>Job 12: the dialog with the job's press and the library's inks; an ink chosen for a well shows on it.</summary>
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

                // Cyan chosen from the library for the empty well 5 shows on well 5, not on well 4.
                program.Click(program.OnUi(() => InkWell(pressInks, 5)));
                ClickItem(program, pressInks, "_lstBoxTargets", "Cyan");
                program.WaitUntil(() => InkOf(InkWell(pressInks, 5)) == "Cyan");
                Assert.AreEqual("Black", program.OnUi(() => InkOf(InkWell(pressInks, 4))));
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
            using (var program = ProgramDriver.Start())
            {
                NewJob(program, "CMYK Sheetfed", null, "Acme", "Job 1");
                OpenFromJobBar(program, "_pnlJobSetupPressInks");
                var pressInks = program.WaitForForm<FrmPressInks>();
                program.Click(program.OnUi(() => Descendants(Named(pressInks, "_pnlPressInkWells")).First(c => c.GetType().Name == "InkWellButton")));
                program.WaitUntil(() => Named(pressInks, "_btnSaveTarget").Enabled);

                program.Click(Named(program, pressInks, "_btnSaveTarget"));
                var libraries = program.WaitForForm<FrmProjectChooser>();
                // A new library with a blank name is refused: the keyboard asks again (its x
                // cancels), the program goes on.
                program.Click(Named(program, libraries, "_btnNew"));
                program.Enter("");
                var keyboard = program.WaitForForm<DlgVirtualKeyboard>();
                program.Click(program.OnUi(() => (Control)keyboard.CancelButton));
                program.WaitUntil(() => !keyboard.Visible && libraries.Visible);
                ClickItem(program, libraries, "_lstbxProjects", "ISO 12647-2 Process");
                program.Enter("House Cyan");

                program.WaitUntil(() => ItemNamesOf(pressInks, "_lstBoxTargets").Contains("House Cyan"));
                CloseWithCancel(program, pressInks);
            }
        }

        /// <summary>Job 14: the bar shown, its shift, Tail and XY manual tracking, kept with the job by Save.</summary>
        [Test]
        public void ColorBarsShowTheJobsBarAndSaveItsLocationAndYPosition()
        {
            // The XY positions saved become the next defaults, in the press tool settings.
            string settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ini", "PressTool.ini");
            byte[] saved = File.ReadAllBytes(settings);
            try
            {
                using (var program = ProgramDriver.Start())
                {
                    NewJob(program, "CMYK Sheetfed", null, "Acme", "Job 1");
                    OpenFromJobBar(program, "_pnlJobSetupColorbars");
                    var colorBars = program.WaitForForm<FrmPressToolColorbars>();

                    Assert.IsTrue(program.OnUi(() => Descendants(colorBars).OfType<ScalableListBox>().Where(l => l.Name == "_lstbxColorbars")
                        .Any(l => Descendants(l).OfType<ListBox>().First().Items.Cast<ListBoxItem>().Any(i => i.Selected && i.Name == "CMYK Standard Bar"))));

                    // The shift ">" shows the bar's patches from the next one on; Tail shows as chosen.
                    var views = program.FindControl<ColorBarViewsControl>(colorBars, v => v.Visible);
                    program.Click(program.FindControl<Button>(views, b => b.Text == ">"));
                    program.WaitUntil(() => (int)typeof(ColorBarViewsControl).GetField("m_iFirstVisible", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(views) == 1);
                    var tail = program.FindControl<ScalableButton>(colorBars, b => b.Visible && b.Text == "Tail");
                    var gripper = program.FindControl<ScalableButton>(colorBars, b => b.Visible && b.Text == "Gripper");
                    program.Click(tail);
                    program.WaitUntil(() => tail.Selected && !gripper.Selected);

                    // XY manual tracking: Use Y Position asks for the bar's positions; Save (which
                    // deletes the sheets) reloads the job with Tail, the Y position and the positions.
                    program.SaveAndWaitForReload(delegate
                    {
                        UseYPositionAndSave(program, colorBars);
                        program.AnswerMessageBox("Yes");
                    });
                    program.WaitUntil(() => !colorBars.Visible && JobContainer.GetInstance().GetJobDefinition().GetXYManualEnabled(), 60000);
                    Job job = program.OnUi(() => JobContainer.GetInstance().GetJobDefinition());
                    Assert.AreEqual(EColorbarLocation.Tail, job.GetColorbarLocation());
                    Assert.AreEqual(300, job.GetColorBarDefinitions()[0].X2Position, 1e-9);
                }
            }
            finally
            {
                File.WriteAllBytes(settings, saved);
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

                // Import G7 Tolerances, on Cyan's page, sets Cyan's ΔE tolerances to the G7 ones
                // (by default 5, action at half of it), shown at once.
                var import = program.FindControl<Button>(targets, b => b.Visible && b.Text == "Import G7 Tolerances");
                Assert.IsTrue(program.OnUi(() => import.Parent.Parent.ClientRectangle.Contains(import.Parent.Parent.RectangleToClient(import.RectangleToScreen(import.ClientRectangle)))),
                    "the button lies outside its page");
                CollectionAssert.Contains(DeltaETolerances(program, targets), "3.00/5.00");
                program.Click(import);
                program.WaitUntil(() => DeltaETolerances(program, targets).All(t => t == "2.50/5.00"));

                var wideTolerance = (NumericEditBox)Named(program, targets, "_edtbxWideToleranceTop");
                program.Touch(program.FindControl<TextBox>(wideTolerance));
                program.Type("1.5");
                program.WaitUntil(() => wideTolerance.GetValue() == 1.5);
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
        /// Jobs 12, 14, 16: Save after a change, again and again in Press &amp; Inks, Colour bars
        /// and Sheet Info, reloads the job each time behind the "Loading the job..." box, which
        /// closes, and the main window takes clicks again.
        /// </summary>
        [Test]
        public void SavesInTheSetupDialogsEachReloadTheJobAndLeaveTheMainWindowAnswering()
        {
            // Mono's window system drops the clicks on a window a modal box has disabled there.
            var takesClicks = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("IsEnabled", BindingFlags.Static | BindingFlags.NonPublic);
            using (var program = ProgramDriver.Start())
            {
                NewJob(program, "CMYK Sheetfed", null, "Acme", "Job 1");
                for (int save = 0; save < 21; save++)
                {
                    Job before = program.OnUi(() => JobContainer.GetInstance().GetJobDefinition());
                    Form dialog;
                    string warning = null;
                    if (save % 3 == 0)
                    {
                        OpenFromJobBar(program, "_pnlJobSetupPressInks");
                        dialog = program.WaitForForm<FrmPressInks>();
                        program.Click(program.OnUi(() => InkWell(dialog, 5)));
                        ClickItem(program, dialog, "_lstBoxTargets", save % 2 == 0 ? "Cyan" : "Magenta");
                        warning = "Save Press and Inks Information";
                    }
                    else if (save % 3 == 1)
                    {
                        OpenFromJobBar(program, "_pnlJobSetupColorbars");
                        dialog = program.WaitForForm<FrmPressToolColorbars>();
                        program.Click(Named(program, dialog, "_btnFlop"));
                    }
                    else
                    {
                        OpenFromJobBar(program, "_pnlJobSetupSheetInfo");
                        dialog = program.WaitForForm<FrmSheetInfo>();
                        program.Click(Named(program, dialog, save % 2 == 0 ? "_btnSheetNonCentered" : "_btnSheetCentered"));
                        warning = "Save Sheet Information";
                    }
                    program.SaveAndWaitForReload(delegate
                    {
                        program.Click(Named(program, dialog, "_btnSave"));
                        if (warning == null)
                            program.AnswerMessageBox("Yes");
                        else
                            program.Click(program.FindControl<Button>(program.WaitForForm(f => f.Text == warning), b => b.Text == "Save"));
                    });
                    program.WaitUntil(() => !dialog.Visible && JobContainer.GetInstance().GetJobDefinition() != before
                        && (bool)takesClicks.Invoke(null, new object[] { program.MainWindow.Handle }), 30000);
                }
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
                    Steps.ClickClose(program, jobInfo);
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

        /// <summary>
        /// The job bar's Job Info shows the loaded job's flags: the XRGA logo for a job of that
        /// calibration space only (the placeholder job takes PressTool.ini's, a template's job the
        /// instrument's XRGA), no PantoneLive box, the G7 icon on a G7 side (the templates' bars
        /// print the G7 gray balance patches) and a perfecting job's side: Bottom shows the back.
        /// </summary>
        [Test]
        public void JobBarsJobInfoShowsTheLoadedJobsFlags()
        {
            // A system of another calibration space, whose user has taken XRGA's notice at a start before.
            using (Steps.IniValues("PressTool.ini", "Measurement", "CalSpaceType=eGTO"))
            using (Steps.IniValues("ATS2.ini", "XRGA", "EnableXRGAMessageAccepted=1"))
            using (var program = ProgramDriver.Start())
            {
                var panel = program.MainWindow.JobToolsToolbar.PnlJobInfo;
                Func<string> shown = () => string.Join(" ", Descendants(panel).Where(c => c.Visible && !(c is Label)).Select(c => c.Name));
                Action<string> expect = flags =>
                {
                    try { program.WaitUntil(() => shown() == flags); }
                    catch (TimeoutException) { Assert.AreEqual(flags, program.OnUi(shown)); }
                };
                expect("");
                foreach (string template in new[] { "CMYK Sheetfed", "G7 Sheetfed", "CMYK Perfecting" })
                {
                    program.NewJob(template);
                    expect((template == "CMYK Perfecting" ? "_pctrbxTop " : "") + "_pctrbxG7Job _xrgaLogoSmall");
                }
                program.Click(program.FindControl<Control>((Control)program.MainWindow.BottomToolbar, c => c.Name == "_btnPerfectingBottom"));
                expect("_pctrbxBottom _pctrbxG7Job _xrgaLogoSmall");
            }
        }

        /// <summary>New Job from the template, into the existing project or a new one of that name (and the time); gives back the project.</summary>
        private static string NewJob(ProgramDriver program, string template, string existingProject, string newProject, string jobName)
        {
            var jobInfo = program.WaitForForm<FrmJobInfo>();
            var newJob = Named(program, jobInfo, "_btnNewJob");
            program.WaitUntil(() => newJob.Enabled);
            program.Click(newJob);
            program.WaitUntil(() => ItemNamesOf(jobInfo, "_lstbxProjects").Contains(template));
            ClickItem(program, jobInfo, "_lstbxProjects", template);
            if (existingProject != null)
            {
                var chooser = program.WaitForForm<FrmProjectChooser>();
                // The chooser asks for the job's project; the user starts a new project and changes
                // their mind: the keyboard's x leaves the chooser open, with no message.
                StringAssert.DoesNotContain("template", program.OnUi(() => Named(chooser, "m_lblInstructions").Text));
                program.Click(Named(program, chooser, "_btnNew"));
                var keyboard = program.WaitForForm<DlgVirtualKeyboard>();
                program.Click(program.OnUi(() => (Control)keyboard.CancelButton));
                program.WaitUntil(() => !keyboard.Visible);
                Assert.IsFalse(program.OnUi(() => Application.OpenForms.Cast<Form>().Any(f => f.Visible && !(f is FrmPressTool || f is FrmJobInfo || f is FrmProjectChooser))));
                ClickItem(program, chooser, "_lstbxProjects", existingProject);
            }
            else
            {
                // A project of its own for each run (the data store keeps the projects of earlier runs).
                existingProject = newProject + DateTime.Now.ToString(" MMdd-HHmmss-fff", CultureInfo.InvariantCulture);
                program.ChooseProject(existingProject);
            }
            program.Enter(jobName);
            program.WaitUntil(() => !jobInfo.Visible, 60000);
            return existingProject;
        }

        /// <summary>The ink well button of that number (the ink well panels' InkWellButton).</summary>
        private static Control InkWell(Control form, int number)
        {
            return Descendants(form).First(c => c.GetType().Name == "InkWellButton" && (int)c.GetType().GetProperty("InkWellNumber").GetValue(c) == number);
        }

        private static string InkOf(Control inkWell)
        {
            var ink = (AlraLio.ColorContainer.IColorContainer)inkWell.GetType().GetProperty("Ink").GetValue(inkWell);
            return ink == null ? null : ink.GetColorName();
        }

        /// <summary>"action/control" of each ΔE (CIE-L*ab) row of the page shown in Targets.</summary>
        private static List<string> DeltaETolerances(ProgramDriver program, Control targets)
        {
            return program.OnUi(() => Descendants(targets).OfType<DataGridView>().First(g => g.Visible).Rows.Cast<DataGridViewRow>()
                .Where(r => (string)r.Cells[0].Value == "Delta e to Target (CIE-L*ab)")
                .Select(r => r.Cells[3].Value + "/" + r.Cells[4].Value).ToList());
        }

        /// <summary>A click on the job bar's panel (its header); the top bar's slider brings the job bar up first.</summary>
        internal static void OpenFromJobBar(ProgramDriver program, string panel)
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

        /// <summary>
        /// Colour bars: Use Y Position, the bar's X1/Y1/X2/Y2 (10, 5, 300, 6 mm) saved, then the
        /// dialog's Save.
        /// </summary>
        public static void UseYPositionAndSave(ProgramDriver program, Form colorBars)
        {
            program.Click(program.FindControl<CheckBox>(colorBars, c => c.Visible && c.Text == "Use Y Position"));
            var xy = program.WaitForForm<DlgXYPosition>();
            program.OnUi(delegate { xy.X1Position = 10; xy.Y1Position = 5; xy.X2Position = 300; xy.Y2Position = 6; });
            program.Click(Named(program, xy, "m_btnSave"));
            program.WaitUntil(() => !xy.Visible);
            program.WaitForLoopOf(colorBars);
            program.Click(Named(program, colorBars, "_btnSave"));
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
