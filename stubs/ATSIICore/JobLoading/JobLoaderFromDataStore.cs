// Replacement for the maker's job loader on the data store (a JobLoader that stores jobs), written from this program's calls.
using System;
using AlraLio.Utility.Application;
using ATSIICore.ColorLibrary;
using ATSIICore.Database;
using ATSIICore.Jobs;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Sheets;
using ATSIICore.Util;

namespace ATSIICore.JobLoading
{
    /// <summary>
    /// The jobs of the data store: a job is a record of the "Jobs" table (id = job id, fields
    /// Project, Name and TemplateProject, the project template it was made from). A job is built
    /// from its template with its id and name; loading a stored job reads back what is kept by
    /// its id (the sheet length in its record, its sheets in the "Sheets" table).
    /// </summary>
    public class JobLoaderFromDataStore : JobLoader
    {
        private const string FIELD_PROJECT = "Project";
        private const string FIELD_NAME = "Name";
        private const string FIELD_TEMPLATE_PROJECT = "TemplateProject";
        private const string FIELD_SHEET_LENGTH = "SheetLength";

        private readonly IDefaultSystemCalSpaceType m_defaultSystemCalSpaceType;

        public JobLoaderFromDataStore(IDefaultSystemCalSpaceType defaultSystemCalSpaceType)
        {
            m_defaultSystemCalSpaceType = defaultSystemCalSpaceType;
        }

        /// <summary>A new job from the project template strProject, stored under the next free id.</summary>
        public override Job CreateJob(string strProject, string strNewProjectName, string strJobName, bool bIsAppDensityOnlyMode, EApplicationType applicationType,
                                      IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
        {
            Job job = CreateFromTemplate(strProject, strNewProjectName, strJobName, Jobs.NextId(), bIsAppDensityOnlyMode, applicationType,
                                         configurationSettings, opticsType, pressToolIniFile, ats2INIFile);
            WriteJobRecord(job.GetJobID(), job, strProject);
            return job;
        }

        /// <summary>
        /// Stores a job read from a job file: under its own id when it has one, else under the id
        /// of the stored job of that project and name (an overwrite), else the next free id. Its
        /// project is its template.
        /// </summary>
        public override void UploadJob(Job templateJob, IConfigurationSettings configurationSettings, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
        {
            Record record = FindJob(templateJob.GetProjectName(), templateJob.GetJobName());
            int iJobID = templateJob.GetJobID() != 0 ? templateJob.GetJobID() : record != null ? int.Parse(record.Id) : Jobs.NextId();
            WriteJobRecord(iJobID, templateJob, templateJob.GetProjectName());
        }

        /// <summary>The stored job of that project and name, built again from its template with what is kept by its id.</summary>
        public override Job LoadExistingJob(string strProject, string strJobName, bool bIsAppDensityOnlyMode, EApplicationType applicationType,
                                            IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
        {
            Record record = GetJob(strProject, strJobName);
            int iJobID = int.Parse(record.Id);
            Job job = CreateFromTemplate(record.GetString(FIELD_TEMPLATE_PROJECT, strProject), record.GetString(FIELD_PROJECT), record.GetString(FIELD_NAME),
                                         iJobID, bIsAppDensityOnlyMode, applicationType, configurationSettings, opticsType, pressToolIniFile, ats2INIFile);
            if (record.Has(FIELD_SHEET_LENGTH))
            {
                job.SetSheetLength(record.GetDouble(FIELD_SHEET_LENGTH));
            }
            SheetsDataSource sheetsDataSource = new SheetsDataSource();
            int[] sideIDs = job.GetSheetSideIDs();
            for (int i = 0; i < sideIDs.Length; i++)
            {
                foreach (Sheet sheet in sheetsDataSource.LoadSheets(iJobID, sideIDs[i]))
                {
                    job.GetSheetsModelVisitor().AddStoredSheet(i == 0, sheet);
                }
            }
            return job;
        }

        /// <summary>
        /// The stored job strProject/strJobName run again: a new job, stored under the next free id
        /// as strRunAgainJobName in strRunAgainInProjectName, from the stored job's template.
        /// </summary>
        public override Job LoadRunAgainJob(string strProject, string strJobName, string strRunAgainInProjectName, string strRunAgainJobName,
                                            bool bIsAppDensityOnlyMode, EApplicationType applicationType, IConfigurationSettings configurationSettings,
                                            IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
        {
            return CreateJob(GetJob(strProject, strJobName).GetString(FIELD_TEMPLATE_PROJECT, strProject), strRunAgainInProjectName, strRunAgainJobName,
                             bIsAppDensityOnlyMode, applicationType, configurationSettings, opticsType, pressToolIniFile, ats2INIFile);
        }

        private Job CreateFromTemplate(string strTemplateProject, string strProject, string strJobName, int iJobID, bool bIsAppDensityOnlyMode,
                                       EApplicationType applicationType, IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType,
                                       PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
        {
            Job job = new JobData.ProjectDataSourceFactory()
                .CreateTemplateProjectDataSource(configurationSettings, pressToolIniFile, ats2INIFile, new ColorDataSourceFactory(), m_defaultSystemCalSpaceType)
                .CreateJobFromProject(strTemplateProject, strProject, new DBTemplatePressLoader(), LoadUseDensityOnlyDuringMakeReady(strTemplateProject),
                                      bIsAppDensityOnlyMode, true, applicationType, opticsType, iJobID);
            job.SetJobName(strJobName);
            return job;
        }

        private static void WriteJobRecord(int iJobID, Job job, string strTemplateProject)
        {
            RecordTable jobs = Jobs;
            Record record = jobs.GetOrAdd(iJobID.ToString());
            record.Set(FIELD_PROJECT, job.GetProjectName());
            record.Set(FIELD_NAME, job.GetJobName());
            record.Set(FIELD_TEMPLATE_PROJECT, strTemplateProject);
            jobs.Save();
        }

        private static Record GetJob(string strProject, string strJobName)
        {
            Record record = FindJob(strProject, strJobName);
            if (record == null)
            {
                throw new ApplicationException(string.Format("The job \"{0}\" of project \"{1}\" is not in the data store.", strJobName, strProject));
            }
            return record;
        }

        private static Record FindJob(string strProject, string strJobName)
        {
            return Jobs.FindFirst(r => string.Equals(r.GetString(FIELD_PROJECT), strProject, StringComparison.OrdinalIgnoreCase) &&
                                       string.Equals(r.GetString(FIELD_NAME), strJobName, StringComparison.OrdinalIgnoreCase));
        }

        private static RecordTable Jobs
        {
            get { return DataStore.Current.GetTable(JOBS_TABLE); }
        }
    }
}
