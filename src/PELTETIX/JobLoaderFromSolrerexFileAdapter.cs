/*
 * Lets the job manager's file-loading path create a job from a job definition that was already
 * parsed. The definition is fixed at construction. LoadJobFromFile ignores the file name and
 * project name it is given and passes only the settings through to CreateNewJob.
 */
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.DefaultSettings;
using ATSIICore.JobLoading;
using ATSIICore.Jobs;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.TargetTolerance;
using ATSIICore.Util;
using Handheld;
using JobData;
using ATSII.JobLoading;
using PressInterface;
using PressLibrary.Data;

namespace ATSII.PELTETIX
{
    public class JobLoaderFromSolrerexFileAdapter : JobLoaderFromFile
    {
        private readonly IJobLoaderFromSolrerexFile m_jobLoader;
        private readonly IJobDefinition m_jobDefinition;

        public JobLoaderFromSolrerexFileAdapter(IJobLoaderFromSolrerexFile jobLoader, IJobDefinition jobDefinition)
        {
            m_jobLoader = jobLoader;
            m_jobDefinition = jobDefinition;
        }

        public override Job LoadJobFromFile(string fName, string strProjectName, IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
        {
            return m_jobLoader.CreateNewJob(m_jobDefinition, configurationSettings, opticsType, pressToolIniFile, ats2INIFile);
        }

        /// <summary>
        /// No file path is kept for these jobs, so an empty path is returned.
        /// </summary>
        public override string GetLastJobFullFilePath()
        {
            return "";
        }
    }
}
