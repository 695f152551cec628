using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ATSIICore.Connection.Handheld;
using Handheld;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// Jobs 55-57 of the handheld: the connection dialog of the bottom bar, and a reading taken
    /// with the virtual handheld (F9 in a window that listens to it measures the next spot file of
    /// the scan folder's "handheld" folder).
    /// </summary>
    [TestFixture, NonParallelizable]
    public class HandheldJobs
    {
        private ProgramDriver m_driver;

        [SetUp]
        public void SetUp()
        {
            // The virtual handheld reads the spot the build ships (vsf/handheld/magenta.csv: the
            // magenta solid of the sample sheet).
            m_driver = ProgramDriver.Start();
            Steps.NewJob(m_driver, "Handheld");
        }

        [TearDown]
        public void TearDown()
        {
            m_driver.Dispose();
        }

        private void PressHandheldButton()
        {
            // The handheld's measure button: F9, which the window in front listens to.
            m_driver.Key(Keys.F9);
        }

        private T OpenFromJobBar<T>(string panelName) where T : Form
        {
            JobSetupJobs.OpenFromJobBar(m_driver, panelName);
            return m_driver.WaitForForm<T>();
        }

        private FrmHandheldConnection OpenConnectionDialog()
        {
            var panel = m_driver.FindControl<Control>((Control)m_driver.MainWindow.BottomToolbar, c => c.Name == "_pnlHandheldConnection");
            m_driver.Click(m_driver.FindControl<PictureBox>(panel, p => p.Visible));
            return m_driver.WaitForForm<FrmHandheldConnection>();
        }

        private void Press(FrmHandheldConnection dialog, string button)
        {
            m_driver.Click(m_driver.FindControl<Button>(dialog, b => b.Text == button));
        }

        [Test]
        public void Job55_HandheldConnection_DisconnectsAndConnectsTheHandheld()
        {
            var devices = HandheldDeviceManager.GetInstance();
            var dialog = OpenConnectionDialog();
            Press(dialog, "Disconnect");
            m_driver.WaitUntil(() => !devices.IsDeviceConnected);
            Press(dialog, "Connect");
            m_driver.WaitUntil(() => devices.IsDeviceConnected && !dialog.Visible);
        }

        [Test]
        public void Job56_HandheldReading_ShowsTheSpotsLabAndDifferencesAndClosesWithTheX()
        {
            PressHandheldButton();
            var dialog = m_driver.WaitForForm(f => f.GetType().Name == "FrmHandheldMeasurement");

            // The trial is the spot's L*a*b* (D50/2°), as the sample's magenta solid measures.
            Func<string, double> shown = name => double.Parse(m_driver.FindControl<Control>(dialog, c => c.Name == name).Text);
            Assert.AreEqual(53.75, m_driver.OnUi(() => shown("m_LblTrialLValue")), 0.5);
            Assert.AreEqual(73.88, m_driver.OnUi(() => shown("m_LblTrialAValue")), 0.5);
            Assert.AreEqual(-41.88, m_driver.OnUi(() => shown("m_LblTrialBValue")), 0.5);

            // Set Standard shows the differences to it, each under its own name.
            m_driver.Click(m_driver.FindControl<Control>(dialog, c => c.Name == "m_BtnSetStandard"));
            var deltaE = m_driver.FindControl<Control>(dialog, c => c.Name == "m_LblStandardDE");
            m_driver.WaitUntil(() => deltaE.Visible);
            Assert.AreEqual("ΔE", m_driver.OnUi(() => deltaE.Text));
            Assert.AreEqual(0.0, m_driver.OnUi(() => shown("m_LblStandardDEValue")), 0.001);

            // The frame's close button (x) closes the dialog.
            var close = (Control)typeof(AlraLio.UI.TigerStudio.FrmTemplate)
                .GetField("m_btnClose", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
            m_driver.Click(close);
            m_driver.WaitUntil(() => !dialog.Visible);
        }

        /// <summary>
        /// Job 56's Auto Standard: the job's nearest ink (a library colour of Lab only) becomes the
        /// standard, after the magenta spot and after a cyan one (the sample sheet's cyan solid,
        /// the handheld folder's only spot then); the standard column shows the differences and ΔE
        /// to it and follows the next reading.
        /// </summary>
        [Test]
        public void Job56_AutoStandard_TakesTheNearestInkForEachReading()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vsf", "handheld");
            string magenta = Path.Combine(folder, "magenta.csv"), cyan = Path.Combine(folder, "cyan.csv");
            string[] sheet = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vsf", "sheet-nominal.csv"));
            byte[] magentaSpot = File.ReadAllBytes(magenta);
            try
            {
                PressHandheldButton();
                var dialog = m_driver.WaitForForm(f => f.GetType().Name == "FrmHandheldMeasurement");
                Func<string, double> shown = name => double.Parse(m_driver.FindControl<Control>(dialog, c => c.Name == name).Text);
                var autoStandard = m_driver.FindControl<Control>(dialog, c => c.Name == "m_BtnAutoStandard");
                var deltaE = m_driver.FindControl<Control>(dialog, c => c.Name == "m_LblStandardDEValue");

                // Magenta (53.75, 73.88, -41.88) against the library's magenta (48, 74, -3).
                m_driver.Click(autoStandard);
                m_driver.WaitUntil(() => deltaE.Visible);
                Assert.AreEqual(-38.88, m_driver.OnUi(() => shown("m_LblStandardBValue")), 0.01);
                Assert.AreEqual(39.30, m_driver.OnUi(() => shown("m_LblStandardDEValue")), 0.01);

                // The cyan spot against magenta, then against the library's cyan (55, -37, -50).
                File.WriteAllLines(cyan, sheet.Where(l => l.StartsWith("Strip,") || l.StartsWith("1,2,")));
                File.Delete(magenta);
                PressHandheldButton();
                m_driver.WaitUntil(() => shown("m_LblTrialAValue") < 0);
                Assert.AreEqual(-120.02, m_driver.OnUi(() => shown("m_LblStandardAValue")), 0.01);
                m_driver.Click(autoStandard);
                m_driver.WaitUntil(() => shown("m_LblStandardDEValue") < 39);
                Assert.AreEqual(-9.02, m_driver.OnUi(() => shown("m_LblStandardAValue")), 0.01);
                Assert.AreEqual(13.46, m_driver.OnUi(() => shown("m_LblStandardDEValue")), 0.01);
                Steps.ClickClose(m_driver, dialog);
                m_driver.WaitUntil(() => !dialog.Visible);
            }
            finally
            {
                File.Delete(cyan);
                File.WriteAllBytes(magenta, magentaSpot);
            }
        }
    

        /// <summary>
        /// Job 57 in Sheet Info: the reading (the magenta solid, taken by mistake as the paper)
        /// becomes the paper; Save reloads the job with it, its targets computed from it, and
        /// Measure measures.
        /// </summary>
        [Test]
        public void Job57_HandheldInSheetInfo_TheSpotBecomesThePaper()
        {
            var sheetInfo = OpenFromJobBar<View.JobSetup.SheetInfo.FrmSheetInfo>("_pnlJobSetupSheetInfo");
            var paperName = m_driver.FindControl<Control>(sheetInfo, c => c.Name == "_lblColorNameLibrary" && c.Visible);
            Assert.IsFalse(m_driver.OnUi(() => paperName.Text.Contains("Handheld")));

            PressHandheldButton();
            // Renaming is allowed (PressTool.ini): the offered name is kept.
            m_driver.AnswerMessageBox("OK");
            m_driver.WaitUntil(() => paperName.Text.StartsWith("Handheld"));
            m_driver.SaveAndWaitForReload(delegate
            {
                m_driver.Click(m_driver.FindControl<Control>(sheetInfo, c => c.Name == "_btnSave"));
                m_driver.Click(m_driver.FindControl<Button>(m_driver.WaitForForm(f => f.Text == "Save Sheet Information"), b => b.Text == "Save"));
            });
            var job = m_driver.OnUi(() => ATSII.JobContainer.GetInstance().GetJobDefinition());
            string paper = m_driver.OnUi(() => job.GetPaper(true).ColorName);
            StringAssert.StartsWith("Handheld", paper);
            Assert.AreEqual(53.75, m_driver.OnUi(() => job.GetTarTolsWrapper().GetTarTol(paper, ATSIICore.EAttributeType.L_LIGHTNESS, true)
                .GetTarget(0, job.ColorimetricMeasurementCondition)), 0.5);
            Assert.AreEqual(1, m_driver.Measure());
        }

        /// <summary>Job 57 in Press &amp; Inks, up to its Save (as above): the spot becomes the ink of the chosen well.</summary>
        [Test]
        public void Job57_HandheldInPressAndInks_TheSpotBecomesTheWellsInk()
        {
            var pressInks = OpenFromJobBar<View.JobSetup.PressInks.FrmPressInks>("_pnlJobSetupPressInks");
            Func<int, Control> well = number => m_driver.FindControl<Control>(pressInks, c => c.GetType().Name == "InkWellButton"
                && (int)c.GetType().GetProperty("InkWellNumber").GetValue(c) == number);
            var inkName = m_driver.FindControl<Control>(pressInks, c => c.Name == "_lblColorNameLibrary");
            m_driver.Click(well(5));
            m_driver.WaitUntil(() => inkName.Text == "");

            PressHandheldButton();
            m_driver.Enter("Spot magenta");
            // The reading filled well 5 and selected the next one; well 5 now holds the spot.
            m_driver.WaitUntil(() => inkName.Text == "");
            m_driver.Click(well(5));
            m_driver.WaitUntil(() => inkName.Text.EndsWith("Spot magenta"));
            m_driver.Click(m_driver.FindControl<Control>(pressInks, c => c.Name == "_btnCancel"));
            m_driver.WaitUntil(() => !pressInks.Visible);
        }

        /// <summary>Job 57 in a target editor: the spot's L*a*b* become the ink's L*, a*, b* targets.</summary>
        [Test]
        public void Job57_HandheldInTheTargetEditor_TheSpotsLabBecomesTheTarget()
        {
            var targets = OpenFromJobBar<View.JobSetup.FrmTargetsTolerances>("_pnlJobSetupTargets");
            m_driver.Click(m_driver.FindControl<Button>(targets, b => b.Text == "Modify Target" && b.Visible));
            var editor = m_driver.WaitForForm<View.JobSetup.TargetsTolerances.FrmPressToolTargetEditor>();
            var grid = m_driver.FindControl<DataGridView>(editor);
            Func<string, string> target = attribute => grid.Rows.Cast<DataGridViewRow>()
                .First(r => (string)r.Cells[0].Value == "Cyan(1.1)" && (string)r.Cells[1].Value == attribute).Cells[3].Value.ToString();

            PressHandheldButton();
            m_driver.WaitUntil(() => target("L1") == "53.75");
            Assert.AreEqual("73.88", m_driver.OnUi(() => target("A_1")));
            Assert.AreEqual("-41.88", m_driver.OnUi(() => target("B1")));
            m_driver.Click(m_driver.FindControl<Control>(editor, c => c.Name == "_btnSave"));
            m_driver.WaitUntil(() => !editor.Visible);
            m_driver.Click(m_driver.FindControl<Control>(targets, c => c.Name == "_btnCancel"));
            m_driver.WaitUntil(() => !targets.Visible);
        }
    }
}
