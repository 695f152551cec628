/*
 * Checks, with strict Rhino Mocks, that the Solrerex job loader gets the project and press from
 * the customizer, has a template project data source create the job, then names it, disables
 * unmanaged ink keys and adds ink density targets. The loader is built in SetupImpl from seven
 * mocked collaborators. The test records every expected call and then runs CreateNewJob inside
 * ReplayAndVerify. Because the mocks are strict, any call the loader makes that is not recorded
 * here fails the test.
 */
using System.Collections.Generic;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.DefaultSettings;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using ATSIICore.Util;
using ColorBar;
using JobData;
using PressInterface;

namespace ATSII.PELTETIX
{
	[TestFixture]
	public class TestJobLoaderFromSolrerexFile : AlraLio.Utility.Rhino.MockTestClass
	{
		private JobLoaderFromSolrerexFile _target;

		private ProjectDataSourceFactory _projectDataSourceFactory;
		private IApplicationTypeSettings _applicationTypeSettings;
		private JobLoading.IJobNameUtility _jobNameUtility;
		private JobLoading.IJobCustomizer _jobCustomizer;
		private ColorDataSourceFactory _colorDataSourceFactoryMock;
		private IDBDefaultSettingsDataSource _defaultSettingsDataSourceMock;
		private IDefaultSystemCalSpaceType _defaultSystemCalSpaceTypeMock;

		protected override void SetupImpl()
		{
			_projectDataSourceFactory = Mocks.CreateMock<ProjectDataSourceFactory>();
			_applicationTypeSettings = Mocks.CreateMock<IApplicationTypeSettings>();
			_jobNameUtility = Mocks.CreateMock<JobLoading.IJobNameUtility>();
			_jobCustomizer = Mocks.CreateMock<JobLoading.IJobCustomizer>();
			_colorDataSourceFactoryMock = Mocks.CreateMock<ColorDataSourceFactory>();
			_defaultSettingsDataSourceMock = Mocks.CreateMock<IDBDefaultSettingsDataSource>();
			_defaultSystemCalSpaceTypeMock = Mocks.CreateMock<IDefaultSystemCalSpaceType>();

			// The colour data source factory and default system cal space type mock passed here
			// are the same instances that the template data source call later expects, so the
			// loader must forward them unchanged.
			_target = new JobLoaderFromSolrerexFile(_projectDataSourceFactory, _applicationTypeSettings,
				_jobNameUtility, _jobCustomizer,
				_colorDataSourceFactoryMock, _defaultSettingsDataSourceMock, _defaultSystemCalSpaceTypeMock);
		}

		[Test]
		public void CreatesNewJobFromTheGivenJobInfo()
		{
			Job job = Mocks.CreateMock<Job>();
			JobLoading.IJobDefinition job_definition = Mocks.CreateMock<JobLoading.IJobDefinition>();
			ProjectDataSource project_ds = Mocks.CreateMock<ProjectDataSource>();
			// This is a real project rather than a mock. Its press name is the only source of the
			// "default press name" that LoadPress must receive, so the loader reads it from the
			// project that LoadProject returns.
			Project project = new Project(true);
			project.StrPress = "default press name";
			Press press_loaded = Mocks.CreateMock<Press>();
			TargetColor paper_loaded = Mocks.CreateMock<TargetColor>();
			InkWellKeyStatusTracker key_status = Mocks.CreateMock<InkWellKeyStatusTracker>();
			TarTolsWrapper target_tols = Mocks.CreateMock<TarTolsWrapper>();

			/* Data to create the job */
			IConfigurationSettings configuration_settings = Mocks.CreateMock<IConfigurationSettings>();
			IInstrumentOpticsType optics_type =
				Mocks.CreateMock<IInstrumentOpticsType>();
			PressToolOptionsFromIniFile press_tool_ini = Mocks.CreateMock<PressToolOptionsFromIniFile>();
			ATS2IniFile ats2_ini_file = Mocks.CreateMock<ATS2IniFile>();

			/* Jam press in project, update selected inks */
			Expect.Call(_jobCustomizer.LoadPress(job_definition, "default press name")).Return(press_loaded);
			Expect.Call(_jobCustomizer.LoadProject(job_definition)).Return(project);
			_jobCustomizer.UpdateProjectInks(project, press_loaded, job_definition);

			/* Job creation */
			Expect.Call(_projectDataSourceFactory.CreateTemplateProjectDataSource(configuration_settings, press_tool_ini, ats2_ini_file,
					_colorDataSourceFactoryMock, _defaultSystemCalSpaceTypeMock)).Return(project_ds);

			Expect.Call(job_definition.GetProjectName()).Return("proj name").Repeat.AtLeastOnce();

			Expect.Call(_applicationTypeSettings.IsDensityOnly).Return(true).Repeat.AtLeastOnce();
			Expect.Call(_applicationTypeSettings.ApplicationType).Return(AlraLio.Utility.Application.EApplicationType.NotSet);
			CaptureConstraint<ATSIICore.JobLoading.PressLoader> captured_press_loader = new CaptureConstraint<ATSIICore.JobLoading.PressLoader>();
			// IgnoreArguments drops the placeholders written here, and Constraints checks each
			// position instead: this same project, the name "proj name", the captured press
			// loader, true, true, false, NotSet and the optics type given to CreateNewJob.
			Expect.Call(project_ds.CreateJobFromProject(project, null, null, false, false, false,
					AlraLio.Utility.Application.EApplicationType.NotSet, null))
				.IgnoreArguments().Constraints(Rhino.Mocks.Constraints.Is.Same(project), Rhino.Mocks.Constraints.Is.Equal("proj name"), captured_press_loader,
					Rhino.Mocks.Constraints.Is.Equal(true), Rhino.Mocks.Constraints.Is.Equal(true), Rhino.Mocks.Constraints.Is.Equal(false),
					Rhino.Mocks.Constraints.Is.Equal(AlraLio.Utility.Application.EApplicationType.NotSet),
					Rhino.Mocks.Constraints.Is.Equal(optics_type))
				.Return(job);

			/* Job name */
			Expect.Call(job_definition.GetJobName()).Return("job name");
			Expect.Call(_jobNameUtility.FormatJobName("job name")).Return("formatted job name");
			// This is an expected void call: the job must be given the formatted name, not the raw
			// one from the definition.
			job.SetJobName("formatted job name");

			/* Manage keys */
			Expect.Call(job.GetInkWellKeyStatusTracker(true)).Return(key_status);
			// Keys 2 to 10 are managed, so the tracker should see every key outside that range
			// disabled, which is 1, 11 and 12 on a press with 12 keys.
			Expect.Call(job_definition.GetManageKeyInformation()).Return(new SolrerexManageKeys(2, 10));
			key_status.SetAllInksEnabled(1, EPatchManagedStatus.eManagedDisabled);
			Expect.Call(key_status.GetNumberOfKeys()).Return(12).Repeat.Any();
			key_status.SetAllInksEnabled(11, EPatchManagedStatus.eManagedDisabled);
			key_status.SetAllInksEnabled(12, EPatchManagedStatus.eManagedDisabled);

			/* Populate target tols */
			Expect.Call(job.IsPerfecting()).Return(false);
			Expect.Call(job.GetTarTolsWrapper()).Return(target_tols);
			Expect.Call(job.IsPerfecting()).Return(false);

			/* - Inks */
			List<SolrerexInkInformation> front_inks = new List<SolrerexInkInformation>();
			// Of these wells, only Color A at 1.3 and Color C at 1.5 become targets below. The
			// empty inkwell 2 and Color B, whose density is -1, must yield no AddTarTol call.
			front_inks.Add(SolrerexInkInformation.CreateInkInformation(1, "Color A", "Library 1", 1.3, true, -1));
			front_inks.Add(SolrerexInkInformation.CreateEmptyInkwell(2, true));
			front_inks.Add(SolrerexInkInformation.CreateInkInformation(3, "Color B", "Library 1", -1, true, -1));
			front_inks.Add(SolrerexInkInformation.CreateInkInformation(4, "Color C", "Library 1", 1.5, true, -1));

			Expect.Call(job_definition.GetFrontInkInformation()).Return(front_inks);
			Expect.Call(job_definition.GetBackInkInformation()).Return(new List<SolrerexInkInformation>());

			/* - Paper */
			Expect.Call(job.GetPaperFront()).Return(paper_loaded);
			// The paper's name is read, but no AddTarTol is recorded for it, so the paper gets no
			// density target.
			Expect.Call(paper_loaded.ColorName).Return("Paper");
			Expect.Call(job.GetPaperBack()).Return(null);

			/* Add target tols */
			Expect.Call(press_loaded.GetPressType()).Return(EPressType.eLithographicSheetFed).Repeat.AtLeastOnce();
			// The tolerance name adds to the colour name a well number that is one higher on the
			// front side, as with Color A in well 1 becoming "Color A(1.1)" and Color C in well 4
			// becoming "Color C(1.4)". The last argument is the ink well.
			// The ink density targets go on the front side under the default tolerance's
			// measurement condition.
			target_tols.AddTarTol("Color A(1.1)", EAttributeType.ATTR_TYPE_INK_DENSITY, 1.3, 1, 2, EPatchType.eGamutPatch, 1, true, 0);
			target_tols.AddTarTol("Color C(1.4)", EAttributeType.ATTR_TYPE_INK_DENSITY, 1.5, 1, 2, EPatchType.eGamutPatch, 4, true, 0);

			/* - Ink wells */
			Expect.Call(job_definition.GetFrontInkInformation()).Return(front_inks);
			Expect.Call(job_definition.GetBackInkInformation()).Return(new List<SolrerexInkInformation>());
			Expect.Call(job.GetInkWellsInterface()).Return(new InkWellsInterface());
			Expect.Call(job.GetColorBarDefinitions()).Return(new ColorBarDefinition[0]);
			Expect.Call(job.IsPerfecting()).Return(false);

			/* - Layout */
			Expect.Call(job.ColorimetricMeasurementCondition).Return(0);
			Expect.Call(job.DensitometricMeasurementCondition).Return(0);
			// Condition 0 is the value that both measurement condition properties return just
			// above.
			Expect.Call(_defaultSettingsDataSourceMock.LoadDefaultTargetTolerance(EAttributeType.ATTR_TYPE_INK_DENSITY, EPatchType.eGamutPatch, 0))
				.Return(new TarTolData(1, 2, 0, 0));

			ReplayAndVerify(delegate
			{
				Assert.AreEqual(_target.CreateNewJob(job_definition, configuration_settings, optics_type,
					press_tool_ini, ats2_ini_file), job);
				// Calling the captured press loader with null must hand back the press that
				// LoadPress returned, so the job is created around the press the customizer
				// already loaded.
				Assert.AreEqual(press_loaded, captured_press_loader.GetParameterObject().LoadPress(null));
			});

		}
	}
}
