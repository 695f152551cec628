using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ATSII.ZoneCalculationEngine;
using ATSIICore;
using ATSIICore.Targets;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// The G7 jobs (jobs.md §3: G7 scoring behind 31, 39, 42) through the running program, on a job
    /// made from the default template "CMYK Sheetfed": its colour bar prints the G7 gray balance
    /// patches (HR, HC, SC) with the four process inks, which makes its side a G7 side.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class G7Jobs
    {
        [Test]
        public void AScanOfAG7SideScoresItsGrayBalanceAndNeutralTintPatches()
        {
            using (var program = ProgramDriver.Start())
            {
                Steps.NewJob(program, "G7 scan", "G7");
                Steps.ShowTopBar(program);
                Assert.AreEqual(EStandardType.G7, program.OnUi(() => JobContainer.GetInstance().GetJobDefinition().CurrentSideStandardType));
                Assert.IsTrue(program.OnUi(() => program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnG7Summary").Visible));

                Steps.Measure(program, 1);

                var generators = program.OnUi(() => ((ArrayList)typeof(JobContainer)
                    .GetField("m_attributeGeneratorsTrackerCollection", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(JobContainer.GetInstance())).Cast<AttributeGeneratorTrackerCollectionItem>().ToList());
                foreach (var type in new[] { EAttributeType.eG7GrayBalancePatches, EAttributeType.eNeutralTintDensity })
                {
                    var scored = generators.Where(g => g.GetAttributeType() == type).ToList();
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
                Func<string, string> text = name => program.OnUi(() => summary.Controls.Find(name, true).Single().Text);
                // The K tints are scored against their own G7 targets (not the black solid's), and
                // the TVI spread comes from the tints' dot gains.
                Assert.Less(double.Parse(text("KdLMax2"), CultureInfo.InvariantCulture), 10.0);
                var tviChart = program.OnUi(() => ((AlraLio.UI.Scalable.Control.ScalableGraph)summary.Controls.Find("TVIChart", true).Single()).GetChartViewer().Chart);
                string tvi = program.OnUi(() => ((System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Drawing.Point, string>>)
                    tviChart.GetType().GetField("m_texts", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tviChart)).Single().Value);
                Assert.Greater(double.Parse(tvi.Substring(tvi.LastIndexOf(' ') + 1), CultureInfo.InvariantCulture), 0.0, tvi);

                var printed = new PrintedPdfs();
                program.Click(program.FindControl<Control>(summary, c => c.Name == "_btnPrint"));
                AcceptPrintDialog(program);
                Assert.AreEqual(1, PrintedPdfs.PageCount(printed.WaitFor(1).Single()));

                printed = new PrintedPdfs();
                program.Click(program.FindControl<Control>(summary, c => c.Name == "btnPrintLabel"));
                AcceptPrintDialog(program);
                string label = PrintedPdfs.Text(printed.WaitFor(1).Single());
                StringAssert.Contains("G7 summary", label);
                StringAssert.Contains(text("KdLAvg2") + " / " + text("KdLMax2"), label);

                program.Click(program.FindControl<Control>(summary, c => c.Name == "_btnSubmit"));
                program.WaitUntil(() => !summary.Visible);
                Assert.AreEqual(DialogResult.OK, program.OnUi(() => summary.DialogResult));
            }
        }

        /// <summary>OK on the print dialog (the default printer is chosen).</summary>
        private static void AcceptPrintDialog(ProgramDriver program)
        {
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
            using (var program = ProgramDriver.Start("IntelliTrax", false, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vsf", "g7")))
            {
                program.NewJob("G7 Sheetfed");
                var job = program.OnUi(() => JobContainer.GetInstance().GetJobDefinition());
                var cond = program.OnUi(() => job.ColorimetricMeasurementCondition);
                string gray = program.OnUi(() => job.GetTargetColors().Single(t => t.ColorType == ColorBar.EPatchType.GrayBalance && t.TintPercent1 == 50).ColorName);
                string paper = program.OnUi(() => job.GetPaper(true).ColorName);
                Func<string, EAttributeType, double> target = (name, attr) =>
                    program.OnUi(() => job.GetTarTolsWrapper().GetTarTol(name, attr, true).GetTarget(0, cond));
                double staticN = target(gray, EAttributeType.eTransN), staticPaperL = target(paper, EAttributeType.eTransL);
                Assert.That(staticN, Is.GreaterThan(0.3).And.LessThan(0.8));

                // A G7 job without a colour-cert file measures with both on.
                program.Measure();
                Func<bool> dynamicG7 = () => ATSIIAppsHelper.GetATS2IniFile().GetDynamicG7();
                Func<bool> scca = () => ATSIIAppsHelper.GetATS2IniFile().GetSCCA();
                program.WaitUntil(() => dynamicG7() && scca());
                double dynamicN = target(gray, EAttributeType.eTransN), sccaPaperL = target(paper, EAttributeType.eTransL);
                Assert.Greater(Math.Abs(dynamicN - staticN), 0.005);
                Assert.Greater(Math.Abs(sccaPaperL - staticPaperL), 0.2);

                Steps.ClickOption(program, "btnG7DynamicToggle");
                program.WaitUntil(() => !dynamicG7());
                Assert.AreEqual(staticN, target(gray, EAttributeType.eTransN), 1e-9);
                Steps.ClickOption(program, "btnG7DynamicToggle");
                program.WaitUntil(dynamicG7);
                Assert.AreEqual(dynamicN, target(gray, EAttributeType.eTransN), 1e-9);

                Steps.ClickOption(program, "btnSCCAToggle");
                program.WaitUntil(() => !scca());
                Assert.AreEqual(staticPaperL, target(paper, EAttributeType.eTransL), 1e-9);
                Steps.ClickOption(program, "btnSCCAToggle");
                program.WaitUntil(scca);
                Assert.AreEqual(sccaPaperL, target(paper, EAttributeType.eTransL), 1e-9);
            }
        }

        [Test]
        public void DynamicG7OnASheetWithoutPaperAndOvertonePatchesSaysSoAndStaysStatic()
        {
            using (var program = ProgramDriver.Start())
            {
                Steps.NewJob(program, "G7 dynamic", "G7");
                Steps.Measure(program, 1);

                Steps.ClickOption(program, "btnG7DynamicToggle");
                string message = program.AnswerMessageBox("OK");

                StringAssert.Contains(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("DynamicG7MissingDataError"), message);
                Assert.IsFalse(program.OnUi(() => ATSIIAppsHelper.GetATS2IniFile().GetDynamicG7()));
            }
        }
    }
}
