/*
 * Unit tests for SolrerexJobCustomizer using Rhino Mocks, covering its three entry points:
 * LoadProject, LoadPress and UpdateProjectInks. Setup builds the customizer from eight mocks. The
 * project tests check that the settings, ini-file and color objects given to the constructor reach
 * the project data source factory unchanged. LoadProject tests cover the template name lookup, the
 * fallback template and the sheet overrides, and LoadPress tests cover the choice of press name
 * and the ink unit, zone count and zone width overrides. The ink tests check which side gets the
 * tumbler offset. StubLoadProject and StubLoadPress turn the loading path into catch-all stubs, so
 * a test can record only the override it checks.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;
using ATSII.JobLoading;
using ATSIICore;
using ATSII.PELTETIX;
using PressLibrary.Data;
using JobData;
using ATSIICore.ColorLibrary;
using ATSIICore.Util;

#endregion

namespace ATSII.PELTETIX
{
    /// <summary>
    /// Tests for SolrerexJobCustomizer. Each test records expectations on the mocks, then
    /// ReplayAndVerify runs the call and checks that every recorded expectation was met.
    /// </summary>
    [TestFixture]
    public class TestSolrerexJobCustomizer : MockTestClass
    {
        private SolrerexJobCustomizer _target;
        private PressDataSourceFactory _pressDataSourceFactory;
        private ProjectDataSourceFactory _projectDataSourceFactory;
        private IProjectInkUpdater _projectInkUpdater;
        private IConfigurationSettings _configurationSettings;
        private PressToolOptionsFromIniFile _pressToolIniFile;
        private ATS2IniFile _ats2INIFile;
        private ColorDataSourceFactory _colorDataSourceFactoryMock;
        private IDefaultSystemCalSpaceType _defaultSystemCalSpaceTypeMock;

        /// <summary>
        /// CreateMock yields strict mocks, so a call the test has not recorded fails it. A test
        /// that records nothing on the project factory, for example, proves that LoadPress never
        /// touches it.
        /// </summary>
        protected override void SetupImpl()
        {
            _pressDataSourceFactory = Mocks.CreateMock<PressDataSourceFactory>();
            _projectDataSourceFactory = Mocks.CreateMock<ProjectDataSourceFactory>();
            _projectInkUpdater = Mocks.CreateMock<IProjectInkUpdater>();
            _configurationSettings = Mocks.CreateMock<IConfigurationSettings>();
            _pressToolIniFile = Mocks.CreateMock<PressToolOptionsFromIniFile>();
            _ats2INIFile = Mocks.CreateMock<ATS2IniFile>();
            _colorDataSourceFactoryMock = Mocks.CreateMock<ColorDataSourceFactory>();
            _defaultSystemCalSpaceTypeMock = Mocks.CreateMock<IDefaultSystemCalSpaceType>();
            // The project factory comes before the press factory here, the reverse of the field
            // order above, so keep this argument order in step with the constructor.
            _target = new SolrerexJobCustomizer(
                _projectDataSourceFactory,
                _pressDataSourceFactory,
                _projectInkUpdater,
                _configurationSettings,
                _pressToolIniFile,
                _ats2INIFile,
                _colorDataSourceFactoryMock, 
                _defaultSystemCalSpaceTypeMock
            );
        }

        [Test]
        public void LoadsTheSpecifiedProjectFromTheDatabase()
        {
            // jobDefinition is dynamic, so getters the test does not record return defaults, such
            // as null from GetSheetLength. IgnoresSheetLengthIfNotSpecified shows that null leaves
            // the sheet length alone.
            IJobDefinition jobDefinition = Mocks.DynamicMock<IJobDefinition>();
            Project project = new Project(true);
            // The data source is strict, so LoadProject may call it only with the template name
            // that the job definition returned.
            ProjectDataSource dataSource = Mocks.CreateMock<ProjectDataSource>();
            Expect.Call(jobDefinition.GetProjectTemplateName()).Return("proj name");
            // The factory must receive the very objects passed to the constructor; Rhino Mocks
            // matches these arguments, so forwarding any other instance breaks the expectation.
            Expect.Call(_projectDataSourceFactory.CreateTemplateProjectDataSource(_configurationSettings, _pressToolIniFile, _ats2INIFile, _colorDataSourceFactoryMock, _defaultSystemCalSpaceTypeMock)).Return(dataSource);
            Expect.Call(dataSource.LoadProject("proj name")).Return(project);

            ReplayAndVerify(() =>
            {
                Assert.AreSame(project, _target.LoadProject(jobDefinition));
            });
        }

		 [Test]
        public void LoadsTheDefaultJobProjectTemplateIfCantFindTheSpecifiedTemplate()
        {
            IJobDefinition jobDefinition = Mocks.DynamicMock<IJobDefinition>();
            Project project = new Project(true);
            ProjectDataSource dataSource = Mocks.CreateMock<ProjectDataSource>();
            Expect.Call(jobDefinition.GetProjectTemplateName()).Return("proj template name");
            Expect.Call(_projectDataSourceFactory.CreateTemplateProjectDataSource(_configurationSettings, _pressToolIniFile, _ats2INIFile, _colorDataSourceFactoryMock, _defaultSystemCalSpaceTypeMock)).Return(dataSource);
            // A plain Exception from the named template must trigger the fallback, so LoadProject
            // has to catch general exceptions. It then retries with "Default Job" on the same data
            // source, because the strict factory is expected to be called only once.
            Expect.Call(dataSource.LoadProject("proj template name")).Throw(new Exception());
            Expect.Call(dataSource.LoadProject("Default Job")).Return(project);

            ReplayAndVerify(() =>
            {
                Assert.AreSame(project, _target.LoadProject(jobDefinition));
            });
        }

        [Test]
        public void SetsTheSheetAlignmentDefaults()
        {
            IJobDefinition jobDefinition = Mocks.DynamicMock<IJobDefinition>();
            Project project = new Project(true);
            StubLoadProject(project);

            // Nothing is recorded for alignment, so LoadProject sets LeftLead and a zero offset
            // itself whatever the template held.
            ReplayAndVerify(() =>
            {
                Project actual = _target.LoadProject(jobDefinition);
                Assert.AreEqual(ESheetAlignment.LeftLead, actual.eSheetAlignment);
                Assert.AreEqual(0D, actual.dAlignmentOffsetMM);
            });
        }

        [Test]
        public void OverridesTheSheetLengthIfSpecified()
        {
            IJobDefinition jobDefinition = Mocks.DynamicMock<IJobDefinition>();
            Project project = new Project(true);
            // Seed a different length so the assertion can tell the override from the template
            // value: 1 must become 187.1, within 0.001.
            project.DSheetLength = 1D;
            StubLoadProject(project);
            Expect.Call(jobDefinition.GetSheetLength()).Return(187.1D);

            ReplayAndVerify(() =>
            {
                Assert.AreEqual(187.1D, _target.LoadProject(jobDefinition).DSheetLength, 0.001);
            });
        }

        [Test]
        public void IgnoresSheetLengthIfNotSpecified()
        {
            IJobDefinition jobDefinition = Mocks.DynamicMock<IJobDefinition>();
            Project project = new Project(true);
            project.DSheetLength = 1D;
            StubLoadProject(project);
            // Null means the job did not specify a length, so the template's 1 must survive.
            Expect.Call(jobDefinition.GetSheetLength()).Return(null);

            ReplayAndVerify(() =>
            {
                Assert.AreEqual(1D, _target.LoadProject(jobDefinition).DSheetLength, 0.001);
            });
        }
        
        /// <summary>
        /// SetupResult sets a return value without making the call an expectation, and
        /// IgnoreArguments returns this project for any template name. Tests that use this helper
        /// therefore verify only the override they record.
        /// </summary>
        private void StubLoadProject(Project project)
        {
            ProjectDataSource dataSource = Mocks.DynamicMock<ProjectDataSource>();
            SetupResult.For(_projectDataSourceFactory.CreateTemplateProjectDataSource(_configurationSettings, _pressToolIniFile, _ats2INIFile, _colorDataSourceFactoryMock, _defaultSystemCalSpaceTypeMock)).Return(dataSource);
            SetupResult.For(dataSource.LoadProject(null)).IgnoreArguments().Return(project);
        }

        [Test]
        public void LoadsTheBasePressSpecifiedInTheJobInfo()
        {
            IJobDefinition jobDefinition = Mocks.DynamicMock<IJobDefinition>();
            // expected is strict with nothing recorded, so any member LoadPress called on it, such
            // as an override setter, would fail the test. This shows that the dynamic job
            // definition's default ink unit, zone count and zone width values trigger no override.
            PressInterface.Press expected = Mocks.CreateMock<PressInterface.Press>();
            PressDataSource dataSource = Mocks.DynamicMock<PressDataSource>();
            // The name from the job definition wins; the second argument to LoadPress is not used
            // in this case.
            Expect.Call(jobDefinition.GetPressName()).Return("Big Big Press");
            Expect.Call(_pressDataSourceFactory.CreateTemplatePressDataSource()).Return(dataSource);
            Expect.Call(dataSource.LoadPress("Big Big Press")).Return(expected);

            ReplayAndVerify(() =>
            {
                Assert.AreSame(expected, _target.LoadPress(jobDefinition, "default press name"));
            });
        }

        [Test]
        public void LoadsTheBasePressSpecifiedInTheArguments()
        {
            IJobDefinition jobDefinition = Mocks.DynamicMock<IJobDefinition>();
            PressInterface.Press expected = Mocks.CreateMock<PressInterface.Press>();
            PressDataSource dataSource = Mocks.DynamicMock<PressDataSource>();
            // GetPressName is not recorded, so the dynamic mock returns null and LoadPress falls
            // back to the name passed in.
            Expect.Call(_pressDataSourceFactory.CreateTemplatePressDataSource()).Return(dataSource);
            Expect.Call(dataSource.LoadPress("the default press name")).Return(expected);

            ReplayAndVerify(() =>
            {
                Assert.AreSame(expected, _target.LoadPress(jobDefinition, "the default press name"));
            });
        }

        [Test]
        public void OverridesInkUnitsIfSpecified()
        {
            IJobDefinition jobDefinition = Mocks.DynamicMock<IJobDefinition>();
            PressInterface.Press press = Mocks.CreateMock<PressInterface.Press>();
            StubLoadPress(press);
            Expect.Call(jobDefinition.GetPressInkUnits()).Return(6);
            // Calling the setter on the strict press while recording registers it as an
            // expectation, so verification fails unless LoadPress calls SetInkUnits with 6.
            press.SetInkUnits(6);

            ReplayAndVerify(() =>
            {
                Assert.AreSame(press, _target.LoadPress(jobDefinition, "name"));
            });
        }

        [Test]
        public void OverridesZoneCountIfSpecified()
        {
            IJobDefinition jobDefinition = Mocks.DynamicMock<IJobDefinition>();
            PressInterface.Press press = Mocks.CreateMock<PressInterface.Press>();
            StubLoadPress(press);
            Expect.Call(jobDefinition.GetPressZoneCount()).Return(42);
            // The property assignment is recorded the same way, so LoadPress must set ZoneCount to
            // 42.
            press.ZoneCount = 42;

            ReplayAndVerify(() =>
            {
                Assert.AreSame(press, _target.LoadPress(jobDefinition, "name"));
            });
        }
        
        [Test]
        public void OverridesZoneWidthSpecified()
        {
            IJobDefinition jobDefinition = Mocks.DynamicMock<IJobDefinition>();
            PressInterface.Press press = Mocks.CreateMock<PressInterface.Press>();
            StubLoadPress(press);
            Expect.Call(jobDefinition.GetPressZoneWidth()).Return(35.5);
            // Same pattern for ZoneWidth: the 35.5 from the job definition must reach the press
            // unchanged.
            press.ZoneWidth = 35.5;

            ReplayAndVerify(() =>
            {
                Assert.AreSame(press, _target.LoadPress(jobDefinition, "name"));
            });
        }

        /// <summary>
        /// Counterpart of StubLoadPress's project twin: any press name yields the given press, and
        /// neither the factory call nor the LoadPress call is required.
        /// </summary>
        private void StubLoadPress(PressInterface.Press press)
        {
            PressDataSource dataSource = Mocks.DynamicMock<PressDataSource>();
            SetupResult.For(_pressDataSourceFactory.CreateTemplatePressDataSource()).Return(dataSource);
            SetupResult.For(dataSource.LoadPress(null)).IgnoreArguments().Return(press);
        }
        
        [Test]
        public void OverridesTheInkNamesForNonPerfectedPress()
        {
            IJobDefinition jobDefinition = Mocks.DynamicMock<IJobDefinition>();
            PressInterface.Press press = Mocks.DynamicMock<PressInterface.Press>();
            Project project = new Project(false);
            project.ArrStrFrontInkColorNames[0] = "White";
            project.ArrStrFrontColorLibraryNames[0] = "Colors";
            List<SolrerexInkInformation> frontInkInformation = new List<SolrerexInkInformation>();
            // The updater is strict and only the front update is recorded, so an extra back-side
            // update for a Simplex press would fail the test.
            Expect.Call(press.GetPressType()).Return(PressInterface.EPressType.Simplex);
            Expect.Call(jobDefinition.GetFrontInkInformation()).Return(frontInkInformation);
            // A void call on a strict mock during recording becomes an expectation: the front
            // names, front libraries, front ink list and an offset of 0.
            _projectInkUpdater.UpdateInks(project, project.ArrStrFrontInkColorNames, project.ArrStrFrontColorLibraryNames, frontInkInformation, 0);

            ReplayAndVerify(() =>
            {
                _target.UpdateProjectInks(project, press, jobDefinition);
            });
        }
        
        [Test]
        public void OverridesTheFrontAndBackForPerfectedPress()
        {
            IJobDefinition jobDefinition = Mocks.DynamicMock<IJobDefinition>();
            PressInterface.PressPerfected press = Mocks.DynamicMock<PressInterface.PressPerfected>();
            Project project = new Project(false);
            project.ArrStrFrontInkColorNames[0] = "White";
            project.ArrStrFrontColorLibraryNames[0] = "Colors";
            project.ArrStrBackInkColorNames[0] = "Green";
            project.ArrStrBackColorLibraryNames[0] = "Other Colors";
            List<SolrerexInkInformation> backInkInformation = new List<SolrerexInkInformation>();
            List<SolrerexInkInformation> frontInkInformation = new List<SolrerexInkInformation>();
            // GetPressType is recorded three separate times, each expected once, so
            // UpdateProjectInks must read the press type at least three times to pass
            // verification.
            Expect.Call(press.GetPressType()).Return(PressInterface.EPressType.Perfector);
            Expect.Call(jobDefinition.GetBackInkInformation()).Return(backInkInformation);
            Expect.Call(press.GetPressType()).Return(PressInterface.EPressType.Perfector);
            // For a normal perfector, the front inks get offset 0 and the back inks get the
            // TumblerLocation value, here 4.
            _projectInkUpdater.UpdateInks(project, project.ArrStrFrontInkColorNames, project.ArrStrFrontColorLibraryNames, frontInkInformation, 0);
            Expect.Call(jobDefinition.GetFrontInkInformation()).Return(frontInkInformation);
            Expect.Call(press.GetPressType()).Return(PressInterface.EPressType.Perfector);
            Expect.Call(press.TumblerLocation).Return(4);
            _projectInkUpdater.UpdateInks(project, project.ArrStrBackInkColorNames, project.ArrStrBackColorLibraryNames, backInkInformation, 4);
            
            ReplayAndVerify(() =>
            {
                _target.UpdateProjectInks(project, press, jobDefinition);
            });
        }
        
        [Test]
        public void OverridesTheFrontAndBackForReversePerfectedPress()
        {
            IJobDefinition jobDefinition = Mocks.DynamicMock<IJobDefinition>();
            PressInterface.PressPerfected press = Mocks.DynamicMock<PressInterface.PressPerfected>();
            Project project = new Project(false);
            project.ArrStrFrontInkColorNames[0] = "White";
            project.ArrStrFrontColorLibraryNames[0] = "Colors";
            project.ArrStrBackInkColorNames[0] = "Green";
            project.ArrStrBackColorLibraryNames[0] = "Other Colors";
            List<SolrerexInkInformation> backInkInformation = new List<SolrerexInkInformation>();
            List<SolrerexInkInformation> frontInkInformation = new List<SolrerexInkInformation>();
            // A reverse perfector swaps the offsets: the front gets TumblerLocation (5) and the
            // back gets 0, the mirror of the previous test.
            Expect.Call(press.GetPressType()).Return(PressInterface.EPressType.PerfectorReverse);
            Expect.Call(jobDefinition.GetBackInkInformation()).Return(backInkInformation);
            Expect.Call(press.GetPressType()).Return(PressInterface.EPressType.PerfectorReverse);
            Expect.Call(press.TumblerLocation).Return(5);
            _projectInkUpdater.UpdateInks(project, project.ArrStrFrontInkColorNames, project.ArrStrFrontColorLibraryNames, frontInkInformation, 5);
            Expect.Call(jobDefinition.GetFrontInkInformation()).Return(frontInkInformation);
            Expect.Call(press.GetPressType()).Return(PressInterface.EPressType.PerfectorReverse);
            _projectInkUpdater.UpdateInks(project, project.ArrStrBackInkColorNames, project.ArrStrBackColorLibraryNames, backInkInformation, 0);
            
            ReplayAndVerify(() =>
            {
                _target.UpdateProjectInks(project, press, jobDefinition);
            });
        }
    }
}
