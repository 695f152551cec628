/*
 * Checks the G7 behaviour of the running program end to end. Each test starts the program through
 * ProgramDriver and builds a job. Most tests use Steps to measure one sheet, then read the
 * program's state on the UI thread through OnUi, often through private fields by reflection. One
 * test measures from a G7 sample scan folder and switches Dynamic G7 and SCCA back and forth
 * through the Options buttons. The tests check the targets, the graph sets, the G7 summary form
 * and the PDFs that the printer writes. Every test disposes its program so that the next one
 * starts fresh.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ATSII.Graphs;
using ATSII.Graphs.UI;
using ATSII.UI;
using ATSII.ZoneCalculationEngine;
using ATSIICore;
using ATSIICore.Targets;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// The G7 jobs (the G7 scoring behind the graph sets, Dynamic G7 and SCCA, and the G7 summary) through the running program, on a job
    /// made from the default template "CMYK Sheetfed": its colour bar prints the G7 gray balance
    /// patches (HR, HC, SC) with the four process inks, which makes its side a G7 side.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class G7Jobs
    {
        /// <summary>
        /// The job's side must already be typed G7 and show the G7 summary button before the scan.
        /// After one measured sheet, each of the two G7 attribute types must have exactly three
        /// generator trackers, and each tracker must hold at least one calculated attribute with
        /// values.
        /// </summary>
        [Test]
        public void AScanOfAG7SideScoresItsGrayBalanceAndNeutralTintPatches()
        {
            using (var program = ProgramDriver.Start())
            {
                Steps.NewJob(program, "G7 scan", "G7");
                Steps.ShowTopBar(program);
                // These preconditions are checked before measuring, so a failure here points at
                // the template or job setup and not at the scoring.
                Assert.AreEqual(EStandardType.G7, program.OnUi(() => JobContainer.GetInstance().GetJobDefinition().CurrentSideStandardType));
                Assert.IsTrue(program.OnUi(() => program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnG7Summary").Visible));

                Steps.Measure(program, 1);

                // JobContainer offers no accessor for the tracker list, so the private ArrayList
                // is read by reflection on the UI thread and copied into a List. It must be read
                // after the sheet is measured.
                var generators = program.OnUi(() => ((ArrayList)typeof(JobContainer)
                    .GetField("m_attributeGeneratorsTrackerCollection", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(JobContainer.GetInstance())).Cast<AttributeGeneratorTrackerCollectionItem>().ToList());
                foreach (var type in new[] { EAttributeType.eG7GrayBalancePatches, EAttributeType.eNeutralTintDensity })
                {
                    var scored = generators.Where(g => g.GetAttributeType() == type).ToList();
                    // The attribute type is the failure message, so a miscount names the attribute
                    // that failed.
                    Assert.AreEqual(3, scored.Count, type.ToString());
                    Assert.IsTrue(scored.All(g => g.GetAttributeGenerator().Attributes.Values.OfType<CalculatedAttribute>()
                        .Any(a => a.ActualValues != null && a.ActualValues.Length > 0)), type + " has no values");
                }
            }
        }

        [Test]
        public void TheG7SummaryOfTheScanScoresItPrintsItsReportAndLabelAndSubmitClosesIt()
        {
            using (var program = ProgramDriver.Start())
            {
                Steps.NewJob(program, "G7 summary", "G7");
                Steps.Measure(program, 1);

                program.Click(program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnG7Summary"));
                var summary = program.WaitForForm<FrmG7Summary>();
                // Looks up a control by name anywhere inside the summary form and reads its text
                // on the UI thread. Single throws if the name matches no control or more than one.
                Func<string, string> text = name => program.OnUi(() => summary.Controls.Find(name, true).Single().Text);
                // The K tints are scored against their own G7 targets (not the black solid's), and
                // the TVI spread comes from the tints' dot gains.
                Assert.Less(double.Parse(text("KdLMax2"), CultureInfo.InvariantCulture), 10.0);
                // The K dL average is the mean of the three K dL values (the CMY blocks are not
                // counted in it).
                double kMean = new[] { "K25dLTextBox", "K50dLTextBox", "K75dLTextBox" }.Average(n => double.Parse(text(n), CultureInfo.InvariantCulture));
                // The 0.011 tolerance lets the average shown on the form differ from the mean of
                // the three values shown by about one unit in the second decimal.
                Assert.AreEqual(kMean, double.Parse(text("KdLAvg2"), CultureInfo.InvariantCulture), 0.011);
                // The TVI figure exists only as a text drawn on the chart, so the chart's private
                // m_texts list is read. It must hold exactly one entry.
                var tviChart = program.OnUi(() => ((AlraLio.UI.Scalable.Control.ScalableGraph)summary.Controls.Find("TVIChart", true).Single()).GetChartViewer().Chart);
                string tvi = program.OnUi(() => ((System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Drawing.Point, string>>)
                    tviChart.GetType().GetField("m_texts", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tviChart)).Single().Value);
                // The number after the last space of that text must be positive. For example, a
                // text ending in " 4.2" parses to 4.2. The whole text is the failure message.
                Assert.Greater(double.Parse(tvi.Substring(tvi.LastIndexOf(' ') + 1), CultureInfo.InvariantCulture), 0.0, tvi);

                // The PrintedPdfs snapshot is taken before the click, so that only the PDFs
                // written after it are counted.
                var printed = new PrintedPdfs();
                program.Click(program.FindControl<Control>(summary, c => c.Name == "_btnPrint"));
                AcceptPrintDialog(program);
                Assert.AreEqual(1, PrintedPdfs.PageCount(printed.WaitFor(1).Single()));

                // A fresh snapshot is taken, so the report PDF that was just printed is not taken
                // for the label.
                printed = new PrintedPdfs();
                program.Click(program.FindControl<Control>(summary, c => c.Name == "btnPrintLabel"));
                AcceptPrintDialog(program);
                string label = PrintedPdfs.Text(printed.WaitFor(1).Single());
                StringAssert.Contains("G7 summary", label);
                // Average and maximum are compared as the form shows them, joined by " / ", so the
                // label must use the same formatting.
                StringAssert.Contains(text("KdLAvg2") + " / " + text("KdLMax2"), label);

                // Submit must hide the summary and leave DialogResult.OK.
                program.Click(program.FindControl<Control>(summary, c => c.Name == "_btnSubmit"));
                program.WaitUntil(() => !summary.Visible);
                Assert.AreEqual(DialogResult.OK, program.OnUi(() => summary.DialogResult));
            }
        }

        /// <summary>OK on the print dialog (the default printer is chosen).</summary>
        private static void AcceptPrintDialog(ProgramDriver program)
        {
            // The print dialog is found as a form whose type is nested in CommonDialog. Waiting
            // until it is hidden keeps the next step from racing the dialog.
            var dialog = program.WaitForForm(f => f.GetType().DeclaringType == typeof(CommonDialog));
            program.Click(program.FindControl<Button>(dialog, b => b.Text == "OK"));
            program.WaitUntil(() => !dialog.Visible);
        }

        /// <summary>
        /// Job 39 on a job of the template "G7 Sheetfed", whose bar prints the 3-colour solids and
        /// the paper zone, measured from the G7 sample scan (vsf/g7).
        /// </summary>
        [Test]
        public void OnASheetOfTheG7TemplateDynamicG7AndSCCAChangeTheTargetsAndTheIniKeepsThem()
        {
            // The program reads its scans from the vsf/g7 folder next to the test binaries, so the
            // measured values are those of the G7 sample.
            using (var program = ProgramDriver.Start("IntelliTrax", false, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vsf", "g7")))
            {
                program.NewJob("G7 Sheetfed");
                var job = program.OnUi(() => JobContainer.GetInstance().GetJobDefinition());
                var cond = program.OnUi(() => job.ColorimetricMeasurementCondition);
                // Picks the single gray balance target at 50 % tint. Single throws if the template
                // has none or several.
                string gray = program.OnUi(() => job.GetTargetColors().Single(t => t.ColorType == ColorBar.EPatchType.GrayBalance && t.TintPercent1 == 50).ColorName);
                string paper = program.OnUi(() => job.GetPaper(true).ColorName);
                // The target value at index 0 under the job's measurement condition. It is read
                // again after every toggle, so it always shows the current state.
                Func<string, EAttributeType, double> target = (name, attr) =>
                    program.OnUi(() => job.GetTarTolsWrapper().GetTarTol(name, attr, true).GetTarget(0, cond));
                // These values are taken before any measurement and serve as the static baseline
                // for all later comparisons.
                double staticN = target(gray, EAttributeType.eTransN), staticPaperL = target(paper, EAttributeType.eTransL);
                Assert.That(staticN, Is.GreaterThan(0.3).And.LessThan(0.8));

                // A G7 job without a colour-cert file measures with both on.
                program.Measure();
                Func<bool> dynamicG7 = () => ATSIIAppsHelper.GetATS2IniFile().GetDynamicG7();
                Func<bool> scca = () => ATSIIAppsHelper.GetATS2IniFile().GetSCCA();
                // The measurement turns both ini flags on. The comparisons below wait for that,
                // because the change reaches the ini asynchronously.
                program.WaitUntil(() => dynamicG7() && scca());
                double dynamicN = target(gray, EAttributeType.eTransN), sccaPaperL = target(paper, EAttributeType.eTransL);
                // Dynamic G7 must move the gray N by more than 0.005, and SCCA must move the paper
                // L by more than 0.2.
                Assert.Greater(Math.Abs(dynamicN - staticN), 0.005);
                Assert.Greater(Math.Abs(sccaPaperL - staticPaperL), 0.2);

                // Switching off must restore the static value exactly (within 1e-9), and switching
                // on again must give back the same dynamic value. This shows that the computation
                // repeats and that it depends only on the flag.
                Steps.ClickOption(program, "btnG7DynamicToggle");
                program.WaitUntil(() => !dynamicG7());
                Assert.AreEqual(staticN, target(gray, EAttributeType.eTransN), 1e-9);
                Steps.ClickOption(program, "btnG7DynamicToggle");
                program.WaitUntil(dynamicG7);
                Assert.AreEqual(dynamicN, target(gray, EAttributeType.eTransN), 1e-9);

                // The same off and on round for SCCA, checked on the paper's L target.
                Steps.ClickOption(program, "btnSCCAToggle");
                program.WaitUntil(() => !scca());
                Assert.AreEqual(staticPaperL, target(paper, EAttributeType.eTransL), 1e-9);
                Steps.ClickOption(program, "btnSCCAToggle");
                program.WaitUntil(scca);
                Assert.AreEqual(sccaPaperL, target(paper, EAttributeType.eTransL), 1e-9);
            }
        }

        /// <summary>
        /// The default template's bar lacks the patches Dynamic G7 needs, so switching it on must
        /// show the resource's error text and leave the ini flag off.
        /// </summary>
        [Test]
        public void DynamicG7OnASheetWithoutPaperAndOvertonePatchesSaysSoAndStaysStatic()
        {
            using (var program = ProgramDriver.Start())
            {
                Steps.NewJob(program, "G7 dynamic", "G7");
                Steps.Measure(program, 1);

                Steps.ClickOption(program, "btnG7DynamicToggle");
                // The message box is answered OK, and its text is kept for the check below.
                string message = program.AnswerMessageBox("OK");

                StringAssert.Contains(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("DynamicG7MissingDataError"), message);
                Assert.IsFalse(program.OnUi(() => ATSIIAppsHelper.GetATS2IniFile().GetDynamicG7()));
            }
        }

        /// <summary>
        /// Job 31 on a G7 side: the G7 page plots the gray balance patches and the black neutral
        /// tints, the G7 Gray page the middle gray (HC, 50/40/40), each as the patch's neutral
        /// density (from L*, relative to the paper) against its G7 target; More... captions its
        /// graph sets.
        /// </summary>
        [Test]
        public void TheG7PagesPlotTheScansNeutralDensitiesAgainstTheirG7TargetsAndMoreCaptionsItsGraphSets()
        {
            using (var program = ProgramDriver.Start())
            {
                Steps.NewJob(program, "G7 pages", "G7");
                Steps.Measure(program, 1);
                Steps.ShowTopBar(program);
                // Clicks the visible toolbar button of that name and waits until the graph manager
                // reports the view. It then returns the graphs on show.
                Func<string, EGraphView, PnlGraph[]> page = (button, view) =>
                {
                    program.Click(program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == button && c.Visible));
                    program.WaitUntil(() => JobContainer.GetInstance().GraphManager.CurrentGraphSetView == view);
                    return program.OnUi(() => JobContainer.GetInstance().GraphManager.GetVisibleGraphs());
                };
                // Counts the graphs per plotted attribute. The indexer throws if either G7
                // attribute has no graph at all.
                var g7 = page("_btnG7", EGraphView.G7_Full).GroupBy(g => g.GraphAttribute).ToDictionary(g => g.Key, g => g.Count());
                Assert.AreEqual(3, g7[EAttributeType.eG7GrayBalancePatches]);
                Assert.AreEqual(3, g7[EAttributeType.eNeutralTintDensity]);

                // The G7 Gray page must show exactly one graph. Its private m_graphModel holds the
                // plotted values.
                var hc = page("_btnG7Gray", EGraphView.G7_Gray).Single();
                var model = (GraphModel)typeof(PnlGraph).GetField("m_graphModel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(hc);
                var job = program.OnUi(() => JobContainer.GetInstance().GetJobDefinition());
                double target = program.OnUi(() => job.GetTarTolsWrapper().GetTarTol(job.GetTargetColors()
                    .Single(t => t.ColorType == ColorBar.EPatchType.GrayBalance && t.TintPercent1 == 50).ColorName, EAttributeType.eTransN)
                    .GetTarget(0, job.ColorimetricMeasurementCondition));
                Assert.That(target, Is.GreaterThan(0.3).And.LessThan(0.8));
                // The neutral densities of the sheet's HC patches, from their L* and the paper's.
                Func<double, double> y = l => Math.Pow((l + 16) / 116, 3);
                // Takes every patch of sheet 0 across all zones, keeps the gray balance patches at
                // 50 % that are not duds, and turns each into a neutral density relative to the
                // job's paper.
                var scanned = program.OnUi(() => JobContainer.GetInstance().SheetsModel.GetSheet(0).GetAllZones()
                    .SelectMany(z => Enumerable.Range(0, z.Count).Select(k => z[k]))
                    .Where(p => !p.IsDud && p.GetTPatchSignature().PatchType == ColorBar.EPatchType.GrayBalance && p.GetTPatchSignature().ITintPercent1 == 50)
                    .Select(p => -Math.Log10(y(p.MeasuredColorData.GetLab().L) / y(job.GetPaperColorData().GetLab().L))).ToArray());
                // Empty and dud values are dropped. At least one value must remain.
                var plotted = program.OnUi(() => model.GetValuesForAllZones().Where(v => !v.IsEmpty() && !v.bDud).ToArray());
                Assert.IsNotEmpty(plotted);
                foreach (var value in plotted)
                {
                    // Each plotted value must lie in the range of the scanned densities widened by
                    // 0.011, and its difference must equal value minus the G7 target.
                    Assert.That(value.dValues[0], Is.InRange(scanned.Min() - 0.011, scanned.Max() + 0.011));
                    Assert.AreEqual(value.dValues[0] - target, value.dDiffValues[0], 0.011);
                }

                // More... opens a button collection. Each of its captions must be non-empty, and
                // one of them must be "Paper".
                program.Click(program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnMore" && c.Visible));
                var more = program.WaitForForm<AlraLio.Help.UI.FrmButtonCollection>();
                var captions = program.OnUi(() => more.Controls.Cast<Control>().Select(c => c.Text).ToArray());
                Assert.IsNotEmpty(captions);
                Assert.That(captions, Is.All.Not.Empty);
                CollectionAssert.Contains(captions, "Paper");
            }
        }
    }
}
