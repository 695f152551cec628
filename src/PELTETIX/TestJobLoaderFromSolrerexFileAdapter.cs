/*
 * Checks that the adapter ignores the job and project name strings it is given and loads through
 * the wrapped Solrerex loader. It uses the job definition passed to its constructor and returns
 * that loader's job unchanged.
 */
using ATSIICore.Jobs;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;
using ATSIICore;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Util;

using ATSII.JobLoading;

namespace ATSII.PELTETIX
{
	[TestFixture]
	public class TestJobLoaderFromSolrerexFileAdapter : AlraLio.Utility.Rhino.MockTestClass
	{
		private JobLoaderFromSolrerexFileAdapter m_target;
		private IJobLoaderFromSolrerexFile m_jobLoader;
		private JobLoading.IJobDefinition m_jobDefinition;

		protected override void SetupImpl()
		{
			m_jobLoader = Mocks.CreateMock<IJobLoaderFromSolrerexFile>();
			m_jobDefinition = Mocks.CreateMock<JobLoading.IJobDefinition>();
			m_target = new JobLoaderFromSolrerexFileAdapter(m_jobLoader, m_jobDefinition);
		}

		[Test]
		public void IgnoresThePassedStringsAndLoadsTheJobFromTheJobInfo()
		{
			IConfigurationSettings configuration_settings = Mocks.CreateMock<IConfigurationSettings>();
			IInstrumentOpticsType optics_type = Mocks.CreateMock<IInstrumentOpticsType>();
			PressToolOptionsFromIniFile press_tool_ini = Mocks.CreateMock<PressToolOptionsFromIniFile>();
			ATS2IniFile ats2_ini_file = Mocks.CreateMock<ATS2IniFile>();
			Job returned_job = Mocks.CreateMock<Job>();

			Expect.Call(m_jobLoader.CreateNewJob(m_jobDefinition, configuration_settings, optics_type,
				press_tool_ini, ats2_ini_file)).Return(returned_job);

			ReplayAndVerify(delegate
				{
					// The strings "job name" and "proj name" appear in no expectation, so the
					// adapter must not forward them. Only the stored definition and the four
					// settings objects reach CreateNewJob.
					Assert.AreEqual(returned_job, m_target.LoadJobFromFile("job name", "proj name",
						configuration_settings, optics_type, press_tool_ini, ats2_ini_file));
				});
		}
	}
}
