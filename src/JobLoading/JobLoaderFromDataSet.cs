using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.JobLoading;
using ATSIICore.Jobs;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Util;
using InstrumentDriver;
using AlraLio.Utility.Application;

namespace ATSII.JobLoading
{
    /// <summary>
    /// Builds jobs only from the project template; upload does nothing, and loading existing or
    /// run-again jobs returns null.
    /// </summary>
    public class JobLoaderFromDataSet : JobLoader
    {
        public override Job CreateJob(string strProject, string strNewProjectName, string strJobName, bool bIsAppDensityOnlyMode, EApplicationType applicationType, IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
        {
            // Passes true and the mock calibration-space type; the density-only-during-make-ready
            // flag is read from the source project.
            Job job = new JobData.ProjectDataSourceFactory()
                .CreateTemplateProjectDataSource(configurationSettings, pressToolIniFile, ats2INIFile, new ColorDataSourceFactory(), new DefaultSystemCalSpaceTypeMock())
                .CreateJobFromProject(strProject, strNewProjectName, new DBTemplatePressLoader(), LoadUseDensityOnlyDuringMakeReady(strProject), bIsAppDensityOnlyMode, true, applicationType, opticsType);
            // The template job takes the requested name after creation.
            job.SetJobName(strJobName);
            return job;
        }

        public override void UploadJob(Job templateJob, IConfigurationSettings configurationSettings, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
        {
        }

        public override Job LoadExistingJob(string strProject, string strJobName, bool bIsAppDensityOnlyMode, EApplicationType applicationType, IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
        {
            return null;
        }

        public override Job LoadRunAgainJob(string strProject, string strJobName, string strRunAgainInProjectName, string strRunAgainJobName, bool bIsAppDensityOnlyMode, EApplicationType applicationType, IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
        {
            return null;
        }

    }
}
