using System.Collections;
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
        public void TheG7SummaryButtonOpensTheSummaryOfTheScannedSheet()
        {
            using (var program = ProgramDriver.Start())
            {
                Steps.NewJob(program, "G7 summary", "G7");
                Steps.Measure(program, 1);

                program.Click(program.FindControl<Control>(program.MainWindow.TopToolbar, c => c.Name == "_btnG7Summary"));
                var summary = program.WaitForForm<FrmG7Summary>();

                program.OnUi(() => summary.Close());
                program.WaitUntil(() => !summary.Visible);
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
