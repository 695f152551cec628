// Replacement for the maker's ATSIICore.JobLoading.JobLoader, written from this program's calls.
using System.IO;
using AlraLio.Utility.Application;
using ATSIICore.Database;
using ATSIICore.Exceptions;
using ATSIICore.Jobs;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Targets;
using ATSIICore.Util;

namespace ATSIICore.JobLoading
{
    /// <summary>
    /// A job loader working on the jobs of the data store. Making one checks the jobs table
    /// (Jobs.xml): when the file is corrupted it is kept as OldJobs.xml, a new empty table with
    /// the right layout is written, and ExceptionDataSetProcessing tells the caller (who can then
    /// make the loader again).
    /// </summary>
    public abstract class JobLoader : JobLoaderBase
    {
        public const string JOBS_TABLE = "Jobs";
        public const string OLD_JOBS_FILE = "OldJobs.xml";

        /// <summary>The sheet length (mm) a job gets when its definition gives none.</summary>
        public const double DEFAULT_SHEET_LENGTH = 380.0;

        protected JobLoader()
        {
            RecordTable jobs = DataStore.Current.GetTable(JOBS_TABLE);
            try
            {
                // Reading the count loads the file.
                int iJobs = jobs.Count;
            }
            catch (ExceptionInvalidData)
            {
                string strOldJobs = Path.Combine(Path.GetDirectoryName(jobs.FilePath) ?? string.Empty, OLD_JOBS_FILE);
                if (File.Exists(strOldJobs))
                {
                    File.Delete(strOldJobs);
                }
                File.Move(jobs.FilePath, strOldJobs);
                jobs.Reload();
                jobs.Save();
                throw new ExceptionDataSetProcessing();
            }
        }

        public abstract Job CreateJob(string strProject, string strNewProjectName, string strJobName, bool bIsAppDensityOnlyMode,
                                      EApplicationType applicationType, IConfigurationSettings configurationSettings,
                                      IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile);

        public abstract void UploadJob(Job templateJob, IConfigurationSettings configurationSettings,
                                       PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile);

        public abstract Job LoadExistingJob(string strProject, string strJobName, bool bIsAppDensityOnlyMode,
                                            EApplicationType applicationType, IConfigurationSettings configurationSettings,
                                            IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile);

        public abstract Job LoadRunAgainJob(string strProject, string strJobName, string strRunAgainInProjectName, string strRunAgainJobName,
                                            bool bIsAppDensityOnlyMode, EApplicationType applicationType,
                                            IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType,
                                            PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile);

        /// <summary>The paper a job gets when none is defined: the default paper in the system's illuminant/observer and density status.</summary>
        protected TargetColor GetMockDefaultPaper()
        {
            return TargetColor.CreateDefaultPaper(ATSIIConstants.ILLUMOBS, ATSIIConstants.EDENSITYSTATUS);
        }
    }
}
