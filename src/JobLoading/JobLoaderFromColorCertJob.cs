using System;
using System.IO;
using ATSII.JobLoading;
using ATSIICore.ColorLibrary;
using ATSIICore.JobLoading;
using ATSIICore.Jobs;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Util;
using JobData;

namespace ATSIICore.ColorCert
{
    /// <summary>
    /// Loads a job for a ColorCert job file: the job is built from the project's template and
    /// named after the file, and it keeps the file name, which switches the G7 report and the
    /// ColorCert upload to the ColorCert rules.
    /// </summary>
    public class JobLoaderFromColorCertJob : JobLoaderFromFile
    {
        private readonly ColorDataSourceFactory _colorDataSourceFactory;
        private readonly IDefaultSystemCalSpaceType _defaultSystemCalSpace;
        private readonly bool _bIsDensityOnlyApp;
        private string _lastColorCertFilePath;

        public JobLoaderFromColorCertJob(ColorDataSourceFactory colorDataSourceFactory, bool bIsDensityOnlyApp, IDefaultSystemCalSpaceType defaultSystemCalSpace)
        {
            _colorDataSourceFactory = colorDataSourceFactory;
            _bIsDensityOnlyApp = bIsDensityOnlyApp;
            _defaultSystemCalSpace = defaultSystemCalSpace;
        }

        public override Job LoadJobFromFile(string fName, string strProjectName, IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
        {
            if (fName == null)
            {
                throw new ArgumentNullException(nameof(fName));
            }

            _lastColorCertFilePath = fName;
            Job job = new ProjectDataSourceFactory()
                .CreateTemplateProjectDataSource(configurationSettings, pressToolIniFile, ats2INIFile, _colorDataSourceFactory, _defaultSystemCalSpace)
                .CreateJobFromProject(strProjectName, strProjectName, new DBTemplatePressLoader(), LoadUseDensityOnlyDuringMakeReady(strProjectName), _bIsDensityOnlyApp, true, ApplicationOptions.ApplicationType, opticsType);
            job.SetJobName(Path.GetFileNameWithoutExtension(fName));
            job.ColorCertFilename = fName;
            return job;
        }

        public override string GetLastJobFullFilePath()
        {
            return _lastColorCertFilePath;
        }

        /// <summary>
        /// Gives the job read back from the data store what the ColorCert file adds to it: the
        /// file name it came from.
        /// </summary>
        public void ModifyJob(Job job)
        {
            job.ColorCertFilename = _lastColorCertFilePath ?? string.Empty;
        }
    }
}
