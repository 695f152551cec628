using System;
using ATSII.TarTols.Data;
using ATSIICore;
using ATSIICore.Database;
using ATSIICore.JobList;
using ATSIICore.JobUpdater;
using ATSIICore.Sheets;
using ATSIICore.TargetTolerance;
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
    /// The jobs of the data store's job data source: a new job is made from its project template
    /// and stored (project, name, template) under an id of its own; a stored job is made again
    /// from its template with what its record keeps of its setup, and with its sheets; upload
    /// stores a job read from a job file; run again makes a new stored job from a stored one.
    /// </summary>
    public class JobLoaderFromDataSet : JobLoader
    {
        public override Job CreateJob(string strProject, string strNewProjectName, string strJobName, bool bIsAppDensityOnlyMode, EApplicationType applicationType, IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
        {
            int iJobID = new JobDataSource().AddJob(strNewProjectName, strJobName, strProject);
            return CreateJob(strProject, strNewProjectName, strJobName, iJobID, bIsAppDensityOnlyMode, applicationType, configurationSettings, opticsType, pressToolIniFile, ats2INIFile);
        }

        /// <summary>
        /// Passes true and the mock calibration-space type; the density-only-during-make-ready
        /// flag is read from the source project.
        /// </summary>
        private Job CreateJob(string strProject, string strNewProjectName, string strJobName, int iJobID, bool bIsAppDensityOnlyMode, EApplicationType applicationType, IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
        {
            JobData.ProjectDataSource projects = new JobData.ProjectDataSourceFactory()
                .CreateTemplateProjectDataSource(configurationSettings, pressToolIniFile, ats2INIFile, new ColorDataSourceFactory(), new DefaultSystemCalSpaceTypeMock());
            Job job = projects.CreateJobFromProject(projects.LoadProject(strProject), strNewProjectName, new DBTemplatePressLoader(), LoadUseDensityOnlyDuringMakeReady(strProject), bIsAppDensityOnlyMode, true, applicationType, opticsType, iJobID);
            // The template job takes the requested name after creation.
            job.SetJobName(strJobName);
            return job;
        }

        /// <summary>A job read from a job file is stored with its setup and its targets under an id of its own, made from the template it names (else its project).</summary>
        public override void UploadJob(Job templateJob, IConfigurationSettings configurationSettings, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
        {
            var jobDataSource = new JobDataSource();
            int iJobID = new JobListFromDB().GetJobIDForJobName(templateJob.GetJobName(), templateJob.GetProjectName());
            if (iJobID != -1)
            {
                jobDataSource.DeleteJob(iJobID);
            }
            iJobID = jobDataSource.AddJob(templateJob.GetProjectName(), templateJob.GetJobName(), templateJob.ProjectTemplateName ?? templateJob.GetProjectName());
            jobDataSource.StoreJobSetup(iJobID, templateJob);
            // The job's targets and tolerances that differ from those it is read back with are stored as the targets dialog stores them.
            Job storedJob = CreateJob(jobDataSource.GetTemplateProject(iJobID), templateJob.GetProjectName(), templateJob.GetJobName(), iJobID, templateJob.DensityOnlyJob, ApplicationOptions.ApplicationType, configurationSettings, null, pressToolIniFile, ats2INIFile);
            DBTarTolDataSource tarTols = new TarTolDataSourceFactory().CreateCurrentTarTolDataSource(iJobID);
            for (int iSide = 0; iSide < (templateJob.IsPerfecting() ? 2 : 1); iSide++)
            {
                foreach (var tarTol in templateJob.GetTarTolsWrapper().GetAll(iSide == 0))
                {
                    TarTol storedTarTol = storedJob.GetTarTolsWrapper().FindTarTol(tarTol.Key.Key, tarTol.Key.Value, iSide == 0);
                    if (storedTarTol == null || !storedTarTol.GetTarTolDataClone().Equals(tarTol.Value.GetTarTolDataClone()))
                    {
                        tarTols.StoreTarTolData(tarTol.Value.GetTarTolDataClone().PutIntoList(), tarTol.Key.Key, string.Empty, tarTol.Key.Value);
                    }
                }
            }
        }

        public override Job LoadExistingJob(string strProject, string strJobName, bool bIsAppDensityOnlyMode, EApplicationType applicationType, IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
        {
            int iJobID = GetJobID(strProject, strJobName);
            Job job = CreateJob(new JobDataSource().GetTemplateProject(iJobID), strProject, strJobName, iJobID, bIsAppDensityOnlyMode, applicationType, configurationSettings, opticsType, pressToolIniFile, ats2INIFile);
            int[] sideIDs = job.GetSheetSideIDs();
            for (int i = 0; i < sideIDs.Length; i++)
            {
                foreach (Sheet sheet in new SheetsDataSource().LoadSheets(iJobID, sideIDs[i]))
                {
                    job.GetSheetsModelVisitor().AddStoredSheet(i == 0, sheet);
                }
            }
            return job;
        }

        /// <summary>A new stored job with the setup and the targets of the stored job, without its sheets.</summary>
        public override Job LoadRunAgainJob(string strProject, string strJobName, string strRunAgainInProjectName, string strRunAgainJobName, bool bIsAppDensityOnlyMode, EApplicationType applicationType, IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
        {
            var jobDataSource = new JobDataSource();
            int iJobID = GetJobID(strProject, strJobName);
            string strTemplate = jobDataSource.GetTemplateProject(iJobID);
            int iNewJobID = jobDataSource.AddJob(strRunAgainInProjectName, strRunAgainJobName, strTemplate);
            jobDataSource.StoreJobSetup(iNewJobID, CreateJob(strTemplate, strProject, strJobName, iJobID, bIsAppDensityOnlyMode, applicationType, configurationSettings, opticsType, pressToolIniFile, ats2INIFile));
            RecordTable tarTols = DataStore.Current.GetTable(DBTarTolDataSource.TABLE);
            foreach (Record tarTol in tarTols.FindAll(r => r.GetInt("JobID", -1) == iJobID))
            {
                Record copy = tarTol.Clone(iNewJobID + tarTol.Id.Substring(tarTol.Id.IndexOf('|')));
                copy.Set("JobID", iNewJobID);
                tarTols.Put(copy);
            }
            tarTols.Save();
            return CreateJob(strTemplate, strRunAgainInProjectName, strRunAgainJobName, iNewJobID, bIsAppDensityOnlyMode, applicationType, configurationSettings, opticsType, pressToolIniFile, ats2INIFile);
        }

        private static int GetJobID(string strProject, string strJobName)
        {
            int iJobID = new JobListFromDB().GetJobIDForJobName(strJobName, strProject);
            if (iJobID == -1)
            {
                throw new ApplicationException(string.Format("The job \"{0}\" of project \"{1}\" is not in the data store.", strJobName, strProject));
            }
            return iJobID;
        }
    }
}
