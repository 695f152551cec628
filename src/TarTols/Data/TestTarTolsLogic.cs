/*
 * Rhino Mocks tests for TarTolsLogic, built around a mocked JobContainer, post-scan options, data
 * source factory and targets tool bar controller. Each test records its expected calls through
 * small Setup helpers and then runs one TarTolsLogic method inside ReplayAndVerify.
 * test_UpdateApplicationTarTolDataValueForCurrentSide stacks all of these helpers. That spells out
 * everything a single target and tolerance change for the current side is expected to touch:
 * storing the values and updating the job, reloading the tool bar targets, resetting the TVF side,
 * refreshing the graphs, and writing the CLF file and the TVF change-target file.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;
using ATSIICore;
using ATSIICore.TargetTolerance;
using ATSIICore.Jobs;
using AlraLio.ColorEnumerations;
using ATSIICore.OutputGenerator;
using ATSIICore.Sheets;
using ATSII.UI;

namespace ATSII.TarTols.Data
{
    [TestFixture]
    public class TestTarTolsLogic : MockTestClass
    {
        private TarTolsLogic m_target;
        private JobContainer m_container;
        private IPostScanOptions m_options;
        private TarTolDataSourceFactory m_factory;
        private IToolBarTargetsController m_toolBarTargetsController;
        private GenericGUI.Shower m_showerMock;

        #region Setup / Teardown

        /// <summary> setup gets called before each test. </summary>
        protected override void SetupImpl()
        {
            m_container = Mocks.CreateMock<JobContainer>();
            m_options = Mocks.CreateMock<IPostScanOptions>();
            m_factory = Mocks.CreateMock<TarTolDataSourceFactory>();
            m_toolBarTargetsController = Mocks.CreateMock<IToolBarTargetsController>();

            m_target = new TarTolsLogic(m_container, m_options, m_factory, m_toolBarTargetsController);

            // The shower is a strict mock too, so any error popup that TarTolsLogic raises must be
            // an expected call.
            m_showerMock = Mocks.CreateMock<GenericGUI.Shower>();
            m_target.SetShower(m_showerMock);
        }
        
        #endregion

        #region Tests
        [Test]
        public void test_StoreTarTolAndUpdateJob()
        {
            const string name = "boo";
            const string groupName = "ya";
            var attr = EAttributeType.Spot;
            bool bSheetFront = true;

            var Dens = Mocks.CreateMock<TarTolData>();
            // PropertyBehavior makes these mocked properties hold whatever is assigned, so the
            // values 1.00, .05 and .10 set below read back as plain values.
            SetupResult.For(Dens.Target).PropertyBehavior();
            SetupResult.For(Dens.ActionTolerance).PropertyBehavior();
            SetupResult.For(Dens.ControlTolerance).PropertyBehavior();

            Dens.Target = 1.00;
            Dens.ActionTolerance = .05;
            Dens.ControlTolerance = .10;

            var list = Dens.PutIntoList();

            // The same three numbers are what UpdateExistingTarTol must receive, so the logic is
            // expected to copy them unchanged from the list entry.
            SetupStoreTarTolsAndUpdateJob(name, groupName, attr, bSheetFront, list, 1.00, .05, .10);

            ReplayAndVerify(() => m_target.StoreTarTolAndUpdateJob(name, groupName, attr, bSheetFront, list));
        }

        /// <summary>
        /// Records the store path. The job is fetched from the container, and its two measurement
        /// conditions and the first entry's condition are read, all M3 here. The existing target
        /// and tolerance is then updated with that condition, and the job ID 15 selects the data
        /// source that stores the whole list.
        /// </summary>
        private void SetupStoreTarTolsAndUpdateJob(string name, string groupName, EAttributeType attr, bool bSheetFront, List<TarTolData> ttd, double target, double action, double control)
        {
            var mockJob = Mocks.CreateMock<Job>();
            Expect.Call(m_container.GetJobDefinition()).Return(mockJob);

            var mockWrapper = Mocks.CreateMock<TarTolsWrapper>();
            Expect.Call(mockJob.GetTarTolsWrapper()).Return(mockWrapper);

            const int jobId = 15;

            Expect.Call(mockJob.ColorimetricMeasurementCondition).Return(DeviceMeasurementCondition.M3);
            Expect.Call(mockJob.DensitometricMeasurementCondition).Return(DeviceMeasurementCondition.M3);
            
            // The condition expectation is set on the first list entry only, so callers of this
            // helper must pass at least one item.
            Expect.Call(ttd[0].MeasurementCondition).Return(DeviceMeasurementCondition.M3);

            // In record mode this void call, like the later ones, becomes an expected call with
            // exactly these arguments.
            mockWrapper.UpdateExistingTarTol(name, attr, target, action, control, bSheetFront, DeviceMeasurementCondition.M3);

            Expect.Call(mockJob.JobID).Return(jobId);

            // mockFactory holds the DBTarTolDataSource returned for job 15, and StoreTarTolData on
            // it receives the whole list.
            var mockFactory = Mocks.CreateMock<DBTarTolDataSource>();
            Expect.Call(m_factory.CreateCurrentTarTolDataSource(jobId)).Return(mockFactory);
            mockFactory.StoreTarTolData(ttd, name, groupName, attr);
        }

        [Test]
        public void test_ResetSideForTVF()
        {
            bool sheetSideFront = true;

            SetupResetSideForTVF(sheetSideFront);

            ReplayAndVerify(() => m_target.ResetSideForTVF(sheetSideFront));
        }

        /// <summary>
        /// ResetSideForTVF is expected to go through the container's TVF handler and pass the side
        /// flag straight on.
        /// </summary>
        private void SetupResetSideForTVF(bool sheetSideFront)
        {
            var mockTVF = Mocks.CreateMock<TVFFileHandler>();
            Expect.Call(m_container.GetTVFFileHandler()).Return(mockTVF);
            mockTVF.ResetSide(sheetSideFront);
        }

        [Test]
        public void test_UpdateUIGraphs_ReloadSuccess()
        {
            SetupUpdateUIGraphs(true);

            ReplayAndVerify(() => m_target.UpdateUIGraphs());
        }

        [Test]
        public void test_UpdateUIGraphs_ReloadFail()
        {
            SetupUpdateUIGraphs(false);

            ReplayAndVerify(() => m_target.UpdateUIGraphs());
        }

        /// <summary>
        /// ReCalculateAllGraphRanges is always expected, and UpdateAllGraphRanges is added only
        /// when ReloadCurrent returns false. With false, for example, the logic must make three
        /// calls on the two mocks beyond the property reads: recalculate, reload and update.
        /// </summary>
        private void SetupUpdateUIGraphs(bool reloadSheetResult)
        {
            var mockGraphManager = Mocks.CreateMock<GraphManager>();
            Expect.Call(m_container.GraphManager).Return(mockGraphManager);
            mockGraphManager.ReCalculateAllGraphRanges();

            var iter = Mocks.CreateMock<IteratorLoaderController>();
            Expect.Call(m_container.SheetController).Return(iter);
            Expect.Call(iter.ReloadCurrent()).Return(reloadSheetResult);

            if (!reloadSheetResult)
            {
                mockGraphManager.UpdateAllGraphRanges();
            }
        }

        [Test]
        public void test_WriteCLFFile()
        {
            SetupWriteCLFFile();

            ReplayAndVerify(() => m_target.WriteCLFFile());
        }
        
        [Test]
        public void test_WriteCLFFile_Throws()
        {
            SetupWriteCLFFile();
            Exception expectedException = new Exception("boom");
            // LastCall applies to the most recently recorded call, WriteCLFFileIfEnabled, so that
            // write throws. The expected PopupErrorMessageBoxAsync call with the same exception
            // means the error has to be reported through the shower.
            LastCall.Throw(expectedException);

            m_showerMock.PopupErrorMessageBoxAsync(expectedException);

            ReplayAndVerify(() => m_target.WriteCLFFile());
        }

        /// <summary>
        /// The option result true is expected to be forwarded as one of the two arguments to
        /// WriteCLFFileIfEnabled. Because both arguments are true, the test cannot tell which one
        /// it is.
        /// </summary>
        private void SetupWriteCLFFile()
        {
            var mockCLFFFH = Mocks.CreateMock<CLFFileWriterContainer>();
            Expect.Call(m_container.GetCLFFileWriterContainer()).Return(mockCLFFFH);
            Expect.Call(m_options.LaunchCLCAfterTarTolChange()).Return(true);
            mockCLFFFH.WriteCLFFileIfEnabled(true, true);
        }
        
        [Test]
        public void test_UpdateApplicationTarTolDataValueForCurrentSide()
        {
            string name = "boo";
            string groupName = "ya";
            var attr = EAttributeType.Spot;
            var ttd = Mocks.CreateMock<TarTolData>();
            SetupResult.For(ttd.Target).PropertyBehavior();
            SetupResult.For(ttd.ActionTolerance).PropertyBehavior();
            SetupResult.For(ttd.ControlTolerance).PropertyBehavior();
            ttd.Target = 1.00;
            ttd.ActionTolerance = .05;
            ttd.ControlTolerance = .10;

            var mockJob = Mocks.CreateMock<Job>();
            Expect.Call(m_container.GetJobDefinition()).Return(mockJob);
            // IsSheetFront returning true is what makes every later side-specific expectation use
            // the front side.
            Expect.Call(mockJob.IsSheetFront()).Return(true);
            var list = ttd.PutIntoList();
            SetupStoreTarTolsAndUpdateJob(name, groupName, attr, true, list, 1.00, .05, .10);

            expectUpdateTargetsToolBar();
            SetupResetSideForTVF(true);
            SetupUpdateUIGraphs(true);
            SetupWriteCLFFile();
            SetupWriteTVFChangeTargetFile(true, true);

            ReplayAndVerify(() => m_target.UpdateApplicationTarTolDataValueForCurrentSide(name, groupName, attr, ttd));
        }

        /// <summary>
        /// When the TVF-after-scan option is off, only the option read is expected. When it is on,
        /// the handler must receive ChangeTarget for the given side and return true.
        /// </summary>
        private void SetupWriteTVFChangeTargetFile(bool enabled, bool side)
        {
            Expect.Call(m_options.GetIsTVFOnAfterScan()).Return(enabled);
            if (enabled)
            {
                var mockTVF = Mocks.CreateMock<TVFFileHandler>();
                Expect.Call(m_container.GetTVFFileHandler()).Return(mockTVF);
                Expect.Call(mockTVF.Handle(ETVFStartActivity.ChangeTarget, side)).Return(true);
            }
        }

        [Test]
        public void test_GetTarTolDataForCurrentSide()
        {
            var mockJob = Mocks.CreateMock<Job>();
            Expect.Call(m_container.GetJobDefinition()).Return(mockJob);

            var mockWrapper = Mocks.CreateMock<TarTolsWrapper>();
            Expect.Call(mockJob.GetTarTolsWrapper()).Return(mockWrapper);

            var mockTol = Mocks.CreateMock<TarTol>();
            Expect.Call(mockWrapper.GetTarTol("name", EAttributeType.Process)).Return(mockTol);

            // GetTarTolForCurrentSide must return the wrapper's object itself, which AreSame
            // checks by reference.
            ReplayAndVerify(() => Assert.AreSame(mockTol, m_target.GetTarTolForCurrentSide("name", EAttributeType.Process)));
        }

        [Test]
        public void test_UpdateTargetsToolBar_nonPerfecting()
        {
            expectUpdateTargetsToolBar();

            ReplayAndVerify(() => m_target.UpdateTargetsToolBar());
        }

        [Test]
        public void test_UpdateTargetsToolBar_perfectingJob()
        {
            // Returning true from IsPerfecting switches the expected path. Separate front (true)
            // and back (false) target colour maps are fetched, and both go to the three-argument
            // LoadTargets.
            var mockJob = Mocks.CreateMock<JobPerfecting>();
            Expect.Call(m_container.GetJobDefinition()).Return(mockJob);
            Expect.Call(mockJob.IsPerfecting()).Return(true);

            var mockWrapper = Mocks.CreateMock<TarTolsWrapper>();
            Expect.Call(mockJob.GetTarTolsWrapper()).Return(mockWrapper);
            var frontMap = new Dictionary<ColorBar.TPatchSignature, ATSIICore.Targets.TargetColor>();
            Expect.Call(mockJob.GetTargetColorMap(true)).Return(frontMap);
            var backMap = new Dictionary<ColorBar.TPatchSignature, ATSIICore.Targets.TargetColor>();
            Expect.Call(mockJob.GetTargetColorMap(false)).Return(backMap);

            m_toolBarTargetsController.LoadTargets(mockWrapper, frontMap, backMap);

            ReplayAndVerify(() => m_target.UpdateTargetsToolBar());
        }

        /// <summary>
        /// Non-perfecting path: one map from the parameterless GetTargetColorMap goes to the
        /// two-argument LoadTargets.
        /// </summary>
        private void expectUpdateTargetsToolBar()
        {
            var mockJob = Mocks.CreateMock<Job>();
            Expect.Call(m_container.GetJobDefinition()).Return(mockJob);
            Expect.Call(mockJob.IsPerfecting()).Return(false);

            var mockWrapper = Mocks.CreateMock<TarTolsWrapper>();
            Expect.Call(mockJob.GetTarTolsWrapper()).Return(mockWrapper);
            var map = new Dictionary<ColorBar.TPatchSignature, ATSIICore.Targets.TargetColor>();
            Expect.Call(mockJob.GetTargetColorMap()).Return(map);

            m_toolBarTargetsController.LoadTargets(mockWrapper, map);
        }

        #endregion
    }
}
