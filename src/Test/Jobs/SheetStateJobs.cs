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
}
