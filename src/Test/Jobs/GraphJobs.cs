/*
 * Drives the program's graphs and results through its windows as a user would, then reads the
 * graph models to check what they plot. A test starts the program through StartWithSheets, or
 * ProgramDriver.Start directly, and keeps the driver in m_driver; Job34 also keeps its scan folder
 * in m_scanFolder, and TearDown disposes and deletes both after each test. Program state is read
 * through m_driver.OnUi and awaited with WaitUntil, because clicks change the windows later.
 * Plotted and Model take a PnlGraph's private graph model by reflection to get its values zone by
 * zone; Targets reads each zone's target the same way.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlraLio.ATSII.UI;
using AlraLio.Help.UI;
using ATSII.BottomToolBar;
using ATSII.Graphs;
using ATSII.Graphs.UI;
using ATSII.Retarget;
using ATSII.UI;
using ATSII.View.SheetInformation;
using ATSIICore;
using ATSIICore.Sheets;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// Jobs 31-38 of the graphs and results: a job made from the template "CMYK Sheetfed" (or
    /// "CMYK Perfecting"), sheets measured from the sample scan, then the top and bottom bars as
    /// the user clicks them.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class GraphJobs
    {
        /// <summary>
        /// The running program; null between tests, and set back to null by any test that disposes
        /// it itself, so TearDown does not dispose it twice.
        /// </summary>
        private ProgramDriver m_driver;
        /// <summary>
        /// Only Job34 sets this, to the folder of its own scans; in every other test it stays null
        /// and TearDown deletes nothing.
        /// </summary>
        private string m_scanFolder;

        /// <summary>
        /// NUnit keeps one fixture instance for all its tests, so the fields are reset here;
        /// otherwise the next test would find the last one's driver and folder.
        /// </summary>
        [TearDown]
        public void TearDown()
        {
            if (m_driver != null)
                m_driver.Dispose();
            m_driver = null;
            if (m_scanFolder != null)
                System.IO.Directory.Delete(m_scanFolder, true);
            m_scanFolder = null;
        }

        /// <summary>The program with a new job of the template and that many sheets measured.</summary>
        private void StartWithSheets(int sheets, string template = "CMYK Sheetfed")
        {
            m_driver = ProgramDriver.Start();
            // Only the default template goes through Steps.NewJob; any other is picked by hand in
            // the job info dialog.
            if (template == "CMYK Sheetfed")
            {
                Steps.NewJob(m_driver, "Graphs");
            }
            else
            {
                // Steps.NewJob with another template.
                var jobInfo = m_driver.WaitForForm<View.JobSetup.FrmJobInfo>();
                // New Job, then the template in the project list, the project "Jobs" and the name
                // "Graphs"; the dialog closes once the job is made, which may take up to the 60000
                // given.
                m_driver.Click(m_driver.FindControl<Control>(jobInfo, c => c.Name == "_btnNewJob"));
                m_driver.ClickItem(m_driver.FindControl<Control>(jobInfo, c => c.Name == "_lstbxProjects"), template);
                m_driver.ChooseProject("Jobs");
                m_driver.Enter("Graphs");
                m_driver.WaitUntil(() => !jobInfo.Visible, 60000);
            }
            // Each Measure works out the number of its sheet itself, so the loop passes none.
            for (int i = 0; i < sheets; i++)
                Measure();
        }

        private void Measure()
        {
            bool bFront = m_driver.OnUi(() => JobContainer.GetInstance().GetJobDefinition().IsSheetFront());
            // The new sheet's number is the count of non-empty sheets of the side shown, plus one:
            // with one sheet measured on the front, Steps.Measure gets 2. Empty sheets are left
            // out because GetSheets returns them too.
            Steps.Measure(m_driver, m_driver.OnUi(() => SheetsOfSide(bFront).Count(s => !s.IsEmpty())) + 1);
        }

        /// <summary>
        /// Read again at each use, so lambdas run by OnUi or WaitUntil always see the job's current
        /// graph manager.
        /// </summary>
        private static GraphManager Graphs
        {
            get { return JobContainer.GetInstance().GraphManager; }
        }

        private Control TopBar(string name)
        {
            // Only a visible control of that name counts.
            return m_driver.FindControl<Control>(m_driver.MainWindow.TopToolbar, c => c.Name == name && c.Visible);
        }

        private Control BottomBar(string name)
        {
            // Unlike TopBar, the bottom bar's controls are found whether visible or not.
            return m_driver.FindControl<Control>((Control)m_driver.MainWindow.BottomToolbar, c => c.Name == name);
        }

        private Control In(Form form, string name)
        {
            // Matches by name or by text, so a tint button is found as "50" and a form's button as
            // "_btnJumpToFirst".
            return m_driver.FindControl<Control>(form, c => c.Name == name || c.Text == name);
        }

        private string SheetLabel()
        {
            // Text such as "SHEET 2 OF 3", read on the UI thread.
            return m_driver.OnUi(() => BottomBar("_lblSheetNumber").Text);
        }

        private static Sheet[] SheetsOfSide(bool bFront)
        {
            var job = JobContainer.GetInstance().GetJobDefinition();
            // Every sheet of one side, empty ones included: Job35 counts them all.
            return job.GetSheetsModelVisitor().GetSheets(bFront).Cast<Sheet>().ToArray();
        }

        /// <summary>What a graph plots, zone by zone (null where a zone has no value).</summary>
        internal static double?[] Plotted(PnlGraph graph)
        {
            var model = Model(graph);
            // A zone that is empty or marked dud gives null; any other gives the first value of
            // GetValuesForMode, so the same graph plots densities in Actual and differences from
            // the target in Difference.
            return model.GetValuesForAllZones()
                .Select(v => v.IsEmpty() || v.bDud ? (double?)null : model.GetValuesForMode(v)[0]).ToArray();
        }

        private static GraphModel Model(PnlGraph graph)
        {
            // The model sits in the private field m_graphModel; if that field is renamed, GetField
            // returns null and this line throws.
            return (GraphModel)typeof(PnlGraph).GetField("m_graphModel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(graph);
        }

        [Test]
        public void Job31_DotGain50_ShowsEachTintsDotGainFromTheScan()
        {
            StartWithSheets(1);
            // The template's side prints the G7 patches: its strip's More... holds the dot gain (TVI).
            m_driver.Click(TopBar("_btnMore"));
            // More opens a button collection; the tint percentages open in a second one, told
            // apart below because it is not this form.
            var more = m_driver.WaitForForm<FrmButtonCollection>();
            m_driver.Click(m_driver.FindControl<View.TopToolbar.BtnTVI>(more));
            var percents = m_driver.WaitForForm(f => f is FrmButtonCollection && f != more);
            m_driver.Click(In(percents, "50"));
            // The view changes only after the tint is picked, so the graphs are read after the
            // wait.
            m_driver.WaitUntil(() => Graphs.CurrentGraphSetView == EGraphView.DotGain);

            var graphs = m_driver.OnUi(() => Graphs.GetVisibleGraphs());
            // The bar prints a 50 % tint of each of the four inks; the sample's tints print
            // darker than their dot, so each shows a dot gain, not a dot area less 100 %.
            Assert.AreEqual(4, graphs.Length);
            // Every one of the four graphs must be a dot gain graph with at least one value, each
            // between 5 and 40.
            foreach (var graph in graphs)
            {
                Assert.AreEqual(EAttributeType.DotGain, graph.GraphAttribute);
                var gains = m_driver.OnUi(() => Plotted(graph)).Where(v => v.HasValue).Select(v => v.Value).ToArray();
                Assert.IsNotEmpty(gains);
                Assert.That(gains, Is.All.InRange(5.0, 40.0));
            }

            // The tint picked closes the pop-ups, from More -> CTV too; More opens one copy again.
            Func<int> popUps = () => m_driver.OnUi(() => Application.OpenForms.OfType<FrmButtonCollection>().Count(f => f.Visible));
            // Picking the tint has closed both pop-ups, so none stays visible.
            Assert.AreEqual(0, popUps());
            m_driver.Click(TopBar("_btnMore"));
            more = m_driver.WaitForForm<FrmButtonCollection>();
            m_driver.Click(m_driver.FindControl<View.TopToolbar.BtnSCTV>(more));
            percents = m_driver.WaitForForm(f => f is FrmButtonCollection && f != more);
            m_driver.Click(In(percents, "50"));
            m_driver.WaitUntil(() => Graphs.CurrentGraphSetView == EGraphView.CTV);
            Assert.AreEqual(0, popUps());
            // A fresh press on More opens exactly one pop-up, not a second copy.
            m_driver.Click(TopBar("_btnMore"));
            m_driver.WaitForForm<FrmButtonCollection>();
            Assert.AreEqual(1, popUps());
        }

        [Test]
        public void Job32_ActualValuesAndDifference_SwitchWhatTheGraphsPlot()
        {
            StartWithSheets(1);
            // The graph starts in Difference (Job32_ALoadedJob checks it lit), so these values are
            // differences.
            var cyan = m_driver.OnUi(() => Graphs.GetVisibleGraphs()[0]);
            var differences = m_driver.OnUi(() => Plotted(cyan));
            // The program keeps the Values choice in its defaults file: the test turns it and back.
            bool bValues = m_driver.OnUi(() => Graphs.ShowGraphValues);

            m_driver.Click(TopBar("_btnActual"));
            m_driver.WaitUntil(() => Graphs.GraphMode == EGraphMode.Actual);
            var actuals = m_driver.OnUi(() => Plotted(cyan));
            m_driver.Click(TopBar("_btnValues"));
            // The wait checks both the manager's setting and the graph's own NumberMode, so the
            // graph has taken the change too.
            m_driver.WaitUntil(() => Graphs.ShowGraphValues != bValues && cyan.NumberMode != bValues);
            m_driver.Click(TopBar("_btnValues"));
            m_driver.WaitUntil(() => Graphs.ShowGraphValues == bValues && cyan.NumberMode == bValues);
            m_driver.Click(TopBar("_btnDifference"));
            m_driver.WaitUntil(() => Graphs.GraphMode != EGraphMode.Actual);

            // Actual plots the solid's density (about 1.5), difference the same less its target.
            double target = actuals.First(v => v.HasValue).Value - differences.First(v => v.HasValue).Value;
            Assert.That(actuals.Where(v => v.HasValue), Is.All.InRange(1.3, 1.7));
            for (int i = 0; i < actuals.Length; i++)
            {
                if (actuals[i].HasValue)
                    Assert.AreEqual(actuals[i].Value - target, differences[i].Value, 0.011);
            }
            // Back in Difference the graph plots the same values it did before Actual.
            Assert.AreEqual(differences, m_driver.OnUi(() => Plotted(cyan)));
        }

        /// <summary>Job 32: the expanded view of a graph keeps Difference, chosen before, lit and plotted.</summary>
        [Test]
        public void Job32_ExpandedView_KeepsDifference()
        {
            StartWithSheets(1);
            // Cast to read Selected, which shows whether the button is lit.
            var difference = (AlraLio.UI.Scalable.Control.ScalableButton)TopBar("_btnDifference");
            m_driver.Click(difference);
            m_driver.WaitUntil(() => difference.Selected);
            var cyan = m_driver.OnUi(() => Graphs.GetVisibleGraphs()[0]);
            var differences = m_driver.OnUi(() => Plotted(cyan));

            // The calculation label expands the graph into a PnlGraphBestMatch.
            m_driver.Click(m_driver.FindControl<Control>(cyan, c => c.Name == "m_lblCalculation"));
            m_driver.WaitUntil(() => Graphs.GetVisibleGraphs().Any(g => g is PnlGraphBestMatch));
            Assert.AreEqual(EGraphMode.Difference, m_driver.OnUi(() => Graphs.GraphMode));
            Assert.IsTrue(m_driver.OnUi(() => difference.Selected && !((AlraLio.UI.Scalable.Control.ScalableButton)TopBar("_btnActual")).Selected));
            Assert.AreEqual(differences, m_driver.OnUi(() => Plotted(Graphs.GetVisibleGraphs()[0])));

            // Its arrow takes the graphs back to the graph set.
            m_driver.Click(m_driver.FindControl<Control>(m_driver.OnUi(() => Graphs.GetVisibleGraphs()[0]), c => c.Name == "m_pnlExpandArrow"));
            // Back in the graph set no best-match graph remains.
            m_driver.WaitUntil(() => !Graphs.GetVisibleGraphs().Any(g => g is PnlGraphBestMatch));
        }

        /// <summary>
        /// Job 32: a job loaded shows as many graphs at once as PressTool.ini's NumberOfVisibleGraphs
        /// says, with Difference lit: a sheetfed job, then a perfecting job on both sides, in Actual too.
        /// </summary>
        [Test]
        public void Job32_ALoadedJob_ShowsTheIniNumberOfGraphsAtOnce()
        {
            // NumberOfVisibleGraphs is 3 for the whole block, across both jobs and both sides.
            using (Steps.IniValues("PressTool.ini", "General", "NumberOfVisibleGraphs=3"))
            {
                m_driver = ProgramDriver.Start();
                var scroll = m_driver.MainWindow.ScalablePanelScroll;
                // A graph counts only when its bounds lie wholly within the scroll panel's client
                // area, so a graph partly scrolled out does not add to the three.
                Func<bool> threeShown = () => scroll.Controls.Cast<Control>().Count(g => scroll.ClientRectangle.Contains(g.Bounds)) == 3;
                m_driver.NewJob();
                m_driver.WaitUntil(threeShown);
                m_driver.NewJob("CMYK Perfecting");
                m_driver.WaitUntil(threeShown);
                // The bottom side of the perfecting job must show three graphs as well.
                m_driver.Click(BottomBar("_btnPerfectingBottom"));
                m_driver.WaitUntil(() => !JobContainer.GetInstance().GetJobDefinition().IsSheetFront() && threeShown());

                Steps.ShowTopBar(m_driver);
                Assert.IsTrue(m_driver.OnUi(() => ((AlraLio.UI.Scalable.Control.ScalableButton)TopBar("_btnDifference")).Selected));
                m_driver.Click(TopBar("_btnActual"));
                m_driver.WaitUntil(() => Graphs.GraphMode == EGraphMode.Actual && threeShown());
            }
        }

        [Test]
        public void Job33_Production_TheNextSheetIsAProductionSheet()
        {
            // Production changes the sheet measured next: the first stays make-ready, the second
            // is production.
            StartWithSheets(1);
            m_driver.Click(TopBar("_btnProduction"));
            Measure();

            var states = m_driver.OnUi(() => SheetsOfSide(true).Select(s => s.GetState()).ToArray());
            Assert.AreEqual(new[] { ESheetState.eSS_MakeReady, ESheetState.eSS_Production }, states);
        }

        /// <summary>
        /// Job 34: sheets 1 and 3 from the sample, sheet 2 from its copy with the bar's left half
        /// darker; sheet 2 shown again plots the Color@EquivENS (Best Match) values it plotted
        /// when it was measured.
        /// </summary>
        [Test]
        public void Job34_SheetNavigation_LoadsThePreviousFirstAndTypedSheet()
        {
            // The folder holds the scans of sheets 1, 2 and 3 described above; TearDown deletes
            // it.
            m_scanFolder = ReportJobs.WriteScans();
            m_driver = ProgramDriver.Start("IntelliTrax", false, m_scanFolder);
            Steps.NewJob(m_driver, "Graphs");
            Measure();
            Measure();
            m_driver.Click(TopBar("_btnBestMatch"));
            // Waits until every graph has a value, so the values of sheet 2 are read whole.
            m_driver.WaitUntil(() => Graphs.CurrentGraphSetView == EGraphView.BestMatch && Graphs.GetVisibleGraphs().All(g => Plotted(g).Any(v => v.HasValue)));
            var sheet2 = m_driver.OnUi(() => Graphs.GetVisibleGraphs().Select(Plotted).ToArray());
            Measure();
            Assert.AreEqual("SHEET 3 OF 3", SheetLabel());

            m_driver.Click(BottomBar("_btnScrollLeft"));
            m_driver.WaitUntil(() => SheetLabel() == "SHEET 2 OF 3");
            // Sheet 2, loaded again, plots exactly the Best Match values it had when measured.
            Assert.AreEqual(sheet2, m_driver.OnUi(() => Graphs.GetVisibleGraphs().Select(Plotted).ToArray()));
            m_driver.Click(BottomBar("_btnNavigateSheet"));
            m_driver.Click(In(m_driver.WaitForForm<FrmOkSheetAndSheetNavigation>(), "_btnJumpToFirst"));
            m_driver.WaitUntil(() => SheetLabel() == "SHEET 1 OF 3");
            m_driver.Click(BottomBar("_btnNavigateSheet"));
            m_driver.Click(In(m_driver.WaitForForm<FrmOkSheetAndSheetNavigation>(), "_btnJumpToSheetNumber"));
            var keyPad = m_driver.WaitForForm<DlgNumericKeyPad>();
            // C clears the keypad's text first, so only 3 is entered.
            foreach (var key in new[] { "C", "3", "Enter" })
                m_driver.Click(m_driver.FindControl<Button>(keyPad, b => b.Text == key));
            m_driver.WaitUntil(() => SheetLabel() == "SHEET 3 OF 3");
            // The index counts from 0, so sheet 3 is index 2.
            Assert.AreEqual(2, m_driver.OnUi(() => JobContainer.GetInstance().SheetController.GetCurrentIndex()));
        }

        [Test]
        public void Job35_PerfectingSidesAndPages_ShowTheBackSideAndScrollTheGraphs()
        {
            // Two graphs at once: the side's four density graphs take two pages.
            using (Steps.IniValues("PressTool.ini", "General", "NumberOfVisibleGraphs=2"))
                StartWithSheets(1, "CMYK Perfecting");
            // With two graphs at once, the side's four density graphs fill two pages.
            var scroll = m_driver.MainWindow.ScalablePanelScroll;
            m_driver.WaitUntil(() => scroll.CanPageDown());
            m_driver.Click(BottomBar("_btnScrollDown"));
            m_driver.WaitUntil(() => scroll.CanPageUp());
            m_driver.Click(BottomBar("_btnScrollUp"));
            // Up returns to the first page, where no page lies above.
            m_driver.WaitUntil(() => !scroll.CanPageUp());

            m_driver.Click(BottomBar("_btnPerfectingBottom"));
            m_driver.WaitUntil(() => !JobContainer.GetInstance().GetJobDefinition().IsSheetFront());
            // The back side has no sheet yet.
            Assert.AreEqual("SHEET 0 OF 0", SheetLabel());
            // IsSheetFront is now false, so Measure counts and measures the back side's sheets.
            Measure();
            m_driver.Click(BottomBar("_btnPerfectingTop"));
            m_driver.WaitUntil(() => JobContainer.GetInstance().GetJobDefinition().IsSheetFront());

            // The front shows its own single sheet, and the back holds the one just measured.
            Assert.AreEqual("SHEET 1 OF 1", SheetLabel());
            Assert.AreEqual(1, m_driver.OnUi(() => SheetsOfSide(false).Length));
        }

        [Test]
        public void Job36_TargetOnTheGraph_TheTypedTargetIsTheInksTarget()
        {
            StartWithSheets(1);
            var cyan = m_driver.OnUi(() => Graphs.GetVisibleGraphs()[0]);
            // The raw first value of each zone, the measured density, whatever the graph mode.
            var actuals = m_driver.OnUi(() => Model(cyan).GetValuesForAllZones()
                .Select(v => v.IsEmpty() || v.bDud ? (double?)null : v.dValues[0]).ToArray());

            // The target line opens the keypad; 1.6 is typed.
            m_driver.Click(m_driver.FindControl<Control>(cyan, c => c.Name == "m_lblTargetLine"));
            var keyPad = m_driver.WaitForForm<DlgNumericKeyPad>();
            foreach (var key in new[] { "C", "1", ".", "6", "Enter" })
                m_driver.Click(m_driver.FindControl<Button>(keyPad, b => b.Text == key));
            m_driver.WaitUntil(() => !keyPad.Visible);
            // One click, one keypad: none opens after it.
            System.Threading.Thread.Sleep(1000);
            Assert.IsFalse(m_driver.OnUi(() => Application.OpenForms.OfType<DlgNumericKeyPad>().Any(f => f.Visible)));

            // The graph now runs the scan's densities against 1.6.
            m_driver.WaitUntil(() => Plotted(cyan).Zip(actuals, (d, a) => !a.HasValue || Math.Abs(d.Value - (a.Value - 1.6)) < 0.011).All(ok => ok));
            // The target reads back with two decimals.
            Assert.AreEqual("1.60", m_driver.OnUi(() => Model(cyan).GetTarget()));
        }

        /// <summary>A measured sheet in the Best Match view: its cyan (first) graph and that graph's model.</summary>
        private PnlGraph BestMatchOfCyan(out GraphModelBestMatch model)
        {
            StartWithSheets(1);
            m_driver.Click(TopBar("_btnBestMatch"));
            m_driver.WaitUntil(() => Graphs.CurrentGraphSetView == EGraphView.BestMatch);
            var cyan = m_driver.OnUi(() => Graphs.GetVisibleGraphs()[0]);
            // In the Best Match view the graph's model is a GraphModelBestMatch.
            model = (GraphModelBestMatch)m_driver.OnUi(() => Model(cyan));
            return cyan;
        }

        /// <summary>Job 36: the retarget button of the Closest Colorimetric Match graph makes the best match the ink's density target.</summary>
        [Test]
        public void Job36_BestMatchRetarget_TheBestMatchIsTheInksTarget()
        {
            GraphModelBestMatch model;
            var cyan = BestMatchOfCyan(out model);
            var retarget = m_driver.FindControl<Control>(cyan, c => c.Name == "_btnRetarget");
            // The retarget is pressed only once it is enabled and the best match data is there.
            m_driver.WaitUntil(() => retarget.Enabled && model.HasBestMatchData());
            string target = m_driver.OnUi(() => model.GetTarget());
            // The value at the top left of the graph is the best match, before the retarget too.
            var label = m_driver.FindControl<Control>(cyan, c => c.Name == "m_lblTargetValue");
            string shown = m_driver.OnUi(() => label.Text);

            m_driver.Click(retarget);
            m_driver.WaitUntil(() => model.GetTarget() != target);
            // The new target equals the text the label showed before the press.
            Assert.AreEqual(shown, m_driver.OnUi(() => model.GetTarget()));
            // The job keeps it: its density record in Data/TarTols.xml holds the new target.
            var stored = System.Xml.Linq.XDocument.Load(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "TarTols.xml"))
                .Root.Elements("Record").Select(r => r.Elements("Field").ToDictionary(f => (string)f.Attribute("name"), f => f.Value))
                .Single(r => r["ColorName"] == "Cyan(1.1)" && (EAttributeType)Enum.Parse(typeof(EAttributeType), r["Attribute"]) == EAttributeType.Density);
            // The stored target, formatted to two decimals (1.4567 gives "1.46"), must equal the
            // model's target text.
            Assert.AreEqual(model.GetTarget(), double.Parse(stored["Target"], System.Globalization.CultureInfo.InvariantCulture).ToString("F2"));
        }

        /// <summary>Job 36: in Actual the Closest Colorimetric Match graph shows the best match, in the Best Match view and expanded.</summary>
        [Test]
        public void Job36_BestMatchInActual_ShowsTheBestMatch()
        {
            GraphModelBestMatch model;
            var cyan = BestMatchOfCyan(out model);
            Func<PnlGraph, string> shown = g => m_driver.OnUi(() => m_driver.FindControl<Control>(g, c => c.Name == "m_lblTargetValue").Text);
            // Waits until the label shows the best match's optimal density.
            m_driver.WaitUntil(() => model.HasBestMatchData() && shown(cyan) == model.GetBestMatchOptimalDensity());
            string best = shown(cyan);

            m_driver.Click(TopBar("_btnActual"));
            m_driver.WaitUntil(() => Graphs.GraphMode == EGraphMode.Actual);
            // Actual changes what the graph plots but not the best match shown.
            Assert.AreEqual(best, shown(cyan));
            m_driver.Click(m_driver.FindControl<Control>(cyan, c => c.Name == "m_lblCalculation"));
            m_driver.WaitUntil(() => Graphs.GetVisibleGraphs().Any(g => !(g is PnlGraphBestMatch)));
            // In the expanded view the best-match graph still shows the same value.
            Assert.AreEqual(best, shown(m_driver.OnUi(() => Graphs.GetVisibleGraphs().OfType<PnlGraphBestMatch>().First())));
        }

        /// <summary>
        /// Job 36: a press on a zone of a density graph opens the keypad; the typed target is that
        /// zone's alone, also after Exit, a start and Continue Job.
        /// </summary>
        [Test]
        public void Job36_TargetForAKey_IsThatZonesTargetAfterARestart()
        {
            double[] typed, continued;
            // Keeps the job's data across the program's restart inside the block.
            using (ProgramDriver.KeepData())
            {
                StartWithSheets(1);
                var cyan = m_driver.OnUi(() => Graphs.GetVisibleGraphs()[0]);
                var zones = m_driver.FindControl<PnlInsightGraph>(cyan);
                // OnMouseDown is protected and is called by reflection in the middle of the zone
                // panel; BeginInvoke queues the call, so OnUi returns while the keypad it opens
                // stays up.
                m_driver.OnUi(() => zones.BeginInvoke((MethodInvoker)(() => typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(zones, new object[] { new MouseEventArgs(MouseButtons.Left, 1, zones.Width / 2, zones.Height / 2, 0) }))));
                var keyPad = m_driver.WaitForForm<DlgNumericKeyPad>();
                foreach (var key in new[] { "C", "1", ".", "6", "Enter" })
                    m_driver.Click(m_driver.FindControl<Button>(keyPad, b => b.Text == key));
                // Waits until the keypad has closed and some zone's target is 1.6.
                m_driver.WaitUntil(() => !keyPad.Visible && Targets(cyan).Contains(1.6));
                typed = m_driver.OnUi(() => Targets(cyan));

                // Exit, then a fresh start that continues the saved job.
                m_driver.Dispose();
                m_driver = ProgramDriver.Start();
                var jobInfo = m_driver.WaitForForm<View.JobSetup.FrmJobInfo>();
                m_driver.Click(In(jobInfo, "_btnContinueJob"));
                // Each entry is "list:item"; the item is clicked once it has appeared in its list.
                foreach (var item in new[] { "_lstbxProjects:Jobs", "_lstbxJobs:Graphs" })
                {
                    var list = In(jobInfo, item.Split(':')[0]);
                    m_driver.WaitUntil(() => m_driver.ItemsOf(list).Contains(item.Split(':')[1]));
                    m_driver.ClickItem(list, item.Split(':')[1]);
                }
                m_driver.WaitForJob(jobInfo, "Graphs");
                continued = m_driver.OnUi(() => Targets(Graphs.GetVisibleGraphs()[0]));
                m_driver.Dispose();
                // Already disposed here, so TearDown must not dispose it again.
                m_driver = null;
            }
            // Exactly one zone, the pressed one, has 1.6; the restart must keep every zone's
            // target.
            Assert.AreEqual(1, typed.Count(t => t == 1.6));
            Assert.AreEqual(typed, continued);
        }

        /// <summary>The target of each zone of a graph.</summary>
        private static double[] Targets(PnlGraph graph)
        {
            // Zones count from 1: with 10 zones the targets of zones 1 to 10 are read.
            return Enumerable.Range(1, Model(graph).Zones).Select(Model(graph).GetActualTarget).ToArray();
        }

        [Test]
        public void Job37_ScannedSheetInfo_SavesTheMemoAndTheState()
        {
            StartWithSheets(2);
            m_driver.Click(BottomBar("_pnlScanInfo"));
            var info = m_driver.WaitForForm<FrmScannedSheetInfo>();
            // The info shows the sheet shown, the second of the two.
            Assert.AreEqual("2", m_driver.OnUi(() => In(info, "_lblSheetNumberValue").Text));
            m_driver.Click(In(info, "_btnProduction"));
            m_driver.Click(In(info, "_sheetMemoButton"));
            m_driver.Enter("Ink film thin at the gripper");
            m_driver.WaitUntil(() => info.SheetMemo == "Ink film thin at the gripper");
            m_driver.Click(In(info, "_btnSave"));
            // The sheet shown (the second) takes the state and the memo.
            m_driver.WaitUntil(() => !info.Visible && CurrentSheet().GetState() == ESheetState.eSS_Production);
            Assert.AreEqual("Ink film thin at the gripper", m_driver.OnUi(() => CurrentSheet().SheetMemo));
            // The sheet shown is still the second, index 1 counting from 0.
            Assert.AreEqual(1, m_driver.OnUi(() => JobContainer.GetInstance().SheetController.GetCurrentIndex()));
        }

        private static Sheet CurrentSheet()
        {
            return (Sheet)JobContainer.GetInstance().SheetController.GetCurrentElement();
        }

        [Test]
        public void Job38_MakeOk_TheSheetIsOkAndTheGraphsRunToIt()
        {
            StartWithSheets(2);
            // Make OK asks in the retarget dialog; its OK makes the second front sheet the OK
            // sheet.
            m_driver.Click(BottomBar("_btnMakeOk"));
            m_driver.Click(In(m_driver.WaitForForm<DlgRetargetView>(), "m_btnOK"));
            m_driver.WaitUntil(() => SheetsOfSide(true)[1].GetState() == ESheetState.eSS_OK);

            // Every ink runs to the OK sheet: its densities are the targets now.
            foreach (var graph in m_driver.OnUi(() => Graphs.GetVisibleGraphs()))
                Assert.That(m_driver.OnUi(() => Plotted(graph)).Where(v => v.HasValue), Is.All.EqualTo(0.0).Within(0.011));
        }
    }
}
