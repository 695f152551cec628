using System.Linq;
using System.Windows.Forms;
using ATSII.Retarget;
using ATSII.View.SheetInformation;
using ATSIICore;
using ATSIICore.Sheets;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// Jobs 37 and 38 on a job of two measured sheets: the state Scanned Sheet Info gives a sheet
    /// (and its diagnostic view), and the ink wells Make OK sets the OK sheet for.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class SheetStateJobs
    {
        private ProgramDriver m_driver;

        [SetUp]
        public void SetUp()
        {
            m_driver = ProgramDriver.Start();
            Steps.NewJob(m_driver, "Sheet states");
            Steps.Measure(m_driver, 1);
            Steps.Measure(m_driver, 2);
        }

        [TearDown]
        public void TearDown()
        {
            m_driver.Dispose();
        }

        private Control Named(Control root, string name)
        {
            return m_driver.FindControl<Control>(root, c => c.Name == name);
        }

        private static Sheet CurrentSheet()
        {
            return (Sheet)JobContainer.GetInstance().SheetController.GetCurrentElement();
        }

        [Test]
        public void Job37_ScannedSheetInfo_TheViewShowsLabAndTheStateIsStored()
        {
            m_driver.Click(Named((Control)m_driver.MainWindow.BottomToolbar, "_pnlScanInfo"));
            var info = m_driver.WaitForForm<FrmScannedSheetInfo>();
            m_driver.Click(Named(info, "_btnView"));
            var view = m_driver.WaitForForm<FrmScanMeasurementView>();
            // The rows of the measured patch hold its L*, a*, b*, C* and h and are named so.
            var titles = Enumerable.Range(1, 5).Select(i => Named(view, "_lblMeasuredTitle" + i)).ToArray();
            Assert.AreEqual(new[] { "L*", "a*", "b*", "C*", "h*" }, m_driver.OnUi(() => titles.Select(t => t.Text).ToArray()));
            m_driver.Click(Named(view, "_btnCancel"));
            m_driver.WaitUntil(() => !view.Visible);

            m_driver.Click(Named(info, "_btnProduction"));
            m_driver.Click(Named(info, "_btnSave"));
            // The sheet shown (the second) takes the state, and the data store keeps it.
            m_driver.WaitUntil(() => !info.Visible && CurrentSheet().GetState() == ESheetState.eSS_Production);
            var stored = m_driver.OnUi(delegate
            {
                var job = JobContainer.GetInstance().GetJobDefinition();
                return new SheetsDataSource().LoadSheets(job.GetJobID(), job.GetSheetSideIDs()[0]).Select(s => s.GetState()).ToArray();
            });
            Assert.AreEqual(new[] { ESheetState.eSS_MakeReady, ESheetState.eSS_Production }, stored);
        }

        [Test]
        public void Job38_MakeOk_AnInkWellLeftOutRunsToItsTarget()
        {
            m_driver.Click(Named((Control)m_driver.MainWindow.BottomToolbar, "_btnMakeOk"));
            var retarget = m_driver.WaitForForm<DlgRetargetView>();
            m_driver.Click(m_driver.FindControl<Control>(retarget, c => c.GetType().Name == "InkWellButton"
                && (int)c.GetType().GetProperty("InkWellNumber").GetValue(c) == 2));
            m_driver.Click(Named(retarget, "m_btnOK"));
            m_driver.WaitUntil(() => !retarget.Visible);

            // Cyan (well 1) runs to the OK sheet, magenta (well 2) to its target still.
            var tarTols = m_driver.OnUi(() => JobContainer.GetInstance().GetJobDefinition().GetTarTolsWrapper());
            m_driver.WaitUntil(() => tarTols.GetTarTol("Cyan(1.1)", EAttributeType.ATTR_TYPE_INK_DENSITY).RunningToOKSheet);
            Assert.IsFalse(tarTols.GetTarTol("Magenta(1.2)", EAttributeType.ATTR_TYPE_INK_DENSITY).RunningToOKSheet);
        }
    }

    /// <summary>
    /// Job 7: Continue Job shows the job's own sheets: a perfecting job measured on the front its
    /// last front sheet and its graphs (the back has none), an unmeasured job no sheet average.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class ContinueJobSheetJobs
    {
        [Test]
        public void ContinueJob_ShowsTheJobsLastSheetOrNone()
        {
            using (var program = ProgramDriver.Start())
            {
                string empty = program.NewJob();
                string job = program.NewJob("CMYK Perfecting");
                Steps.Measure(program, 1);
                Steps.Measure(program, 2);
                ContinueJob(program, "CMYK Perfecting", job, "SHEET 2 OF 2");
                Assert.IsTrue(program.OnUi(() => MeasurementJobs.Plotted(JobContainer.GetInstance().GraphManager.GetVisibleGraphs()[0])));
                ContinueJob(program, "CMYK Sheetfed", empty, "SHEET 0 OF 0");
                var average = program.FindControl<Control>(program.OnUi(() => JobContainer.GetInstance().GraphManager.GetVisibleGraphs()[0]), c => c.Name == "m_lblAverageValue");
                Assert.IsFalse(program.OnUi(() => average.Visible));
            }
        }

        /// <summary>Job Info (from the job bar) → Continue Job → the project → the job; waits for the sheet label.</summary>
        private static void ContinueJob(ProgramDriver program, string project, string job, string sheetLabel)
        {
            JobSetupJobs.OpenFromJobBar(program, "_pnlJobSetupJobInfo");
            var jobInfo = program.WaitForForm<View.JobSetup.FrmJobInfo>();
            program.Click(program.FindControl<Control>(jobInfo, c => c.Name == "_btnContinueJob"));
            foreach (var pick in new[] { new[] { "_lstbxProjects", project }, new[] { "_lstbxJobs", job } })
            {
                var list = program.FindControl<Control>(jobInfo, c => c.Name == pick[0]);
                program.WaitUntil(() => program.ItemsOf(list).Contains(pick[1]));
                program.ClickItem(list, pick[1]);
            }
            var label = program.FindControl<Control>(program.MainWindow, c => c.Name == "_lblSheetNumber");
            program.WaitForJob(jobInfo, job);
            program.WaitUntil(() => label.Text == sheetLabel);
        }
    }
}
