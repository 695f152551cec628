using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ATSII.JobLoading;
using ATSII.JobLoading.CCJ;
using ATSIICore.ColorLibrary;
using ATSIICore.JobLoading;
using ATSIICore.Jobs;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Util;
using JobData;

namespace ATSIICore.ColorCert
{
    /// <summary>
    /// Loads a job for a ColorCert job file (.ccj, read by CCJParser): the job is built from the
    /// project's template and named after the file; each ink the file names takes its ink well,
    /// with the file's colour (kept in a colour library of the job's name) and the file's targets
    /// and tolerances; a file that names no inks keeps the template's. The job keeps the file,
    /// which switches the G7 report and the ColorCert upload to the ColorCert rules.
    /// </summary>
    public class JobLoaderFromColorCertJob : JobLoaderFromFile
    {
        private readonly ColorDataSourceFactory _colorDataSourceFactory;
        private readonly IDefaultSystemCalSpaceType _defaultSystemCalSpace;
        private readonly bool _bIsDensityOnlyApp;
        private string _lastColorCertFilePath;
        private CCJJob _lastColorCertJob;

        public JobLoaderFromColorCertJob(ColorDataSourceFactory colorDataSourceFactory, bool bIsDensityOnlyApp, IDefaultSystemCalSpaceType defaultSystemCalSpace)
        {
            _colorDataSourceFactory = colorDataSourceFactory;
            _bIsDensityOnlyApp = bIsDensityOnlyApp;
            _defaultSystemCalSpace = defaultSystemCalSpace;
        }

        /// <summary>
        /// fName is the name of the file in the ColorCert inbox, without .ccj.
        /// </summary>
        public override Job LoadJobFromFile(string fName, string strProjectName, IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
        {
            if (fName == null)
            {
                throw new ArgumentNullException(nameof(fName));
            }

            string strJobName = fName;
            _lastColorCertFilePath = Path.Combine(pressToolIniFile.GetColorCertExternalJobDirectory(), strJobName + ".ccj");
            _lastColorCertJob = ((CCJParser)new ColorCertParserFactory(pressToolIniFile).ParseColorCertFile(strJobName)).JobData;

            ProjectDataSource projects = new ProjectDataSourceFactory()
                .CreateTemplateProjectDataSource(configurationSettings, pressToolIniFile, ats2INIFile, _colorDataSourceFactory, _defaultSystemCalSpace);
            Project project = projects.LoadProject(strProjectName);
            string strTemplateLibrary = project.ArrStrFrontColorLibraryNames.FirstOrDefault(name => !string.IsNullOrEmpty(name)) ?? string.Empty;
            var inkToCC = new Dictionary<string, string>();
            List<Ink> inks = _lastColorCertJob.Inks.Where(ink => !string.IsNullOrEmpty(ink.Name) && ink.InkNumber >= 1
                && ink.InkNumber <= project.ArrStrFrontInkColorNames.Length).ToList();
            if (inks.Count > 0)
            {
                string strLibrary = "ColorCert " + strJobName;
                ColorDataSource colors = _colorDataSourceFactory.CreateTemplateColorDataSource(project.EIllObs, project.EDensityStatus, ApplicationOptions.ApplicationType);
                project.ArrStrFrontInkColorNames = new string[project.ArrStrFrontInkColorNames.Length];
                project.ArrStrFrontColorLibraryNames = new string[project.ArrStrFrontColorLibraryNames.Length];
                foreach (Ink ink in inks)
                {
                    string strInkLibrary = strTemplateLibrary;
                    ColorData color = ink.Refls != null && ink.Refls.Length > 0
                        ? new ColorData(ink.Refls, project.EIllObs, project.EDensityStatus, ink.CalSpaceType)
                        : ink.Lab.L != 0 || ink.Lab.a != 0 || ink.Lab.b != 0
                            ? new ColorData(ink.Lab, project.EIllObs, project.EDensityStatus, ink.CalSpaceType)
                            : null;
                    // An ink the file gives a colour goes into the job's library; one it gives
                    // none is the template library's ink of that name.
                    if (color != null)
                    {
                        strInkLibrary = strLibrary;
                        var libraryInk = new ATSIICore.Inks.Ink(ink.Name, new TemplateColorGroup { Name = strLibrary }, 0, ink.Name,
                            ColorLibIIIEx.DetermineDensityResponse(color), new List<ColorData> { color });
                        if (colors.HasTargetColor(ink.Name, strLibrary))
                            colors.UpdateInk(strLibrary, libraryInk, ink.Name);
                        else
                            colors.AddColor(strLibrary, libraryInk);
                    }
                    project.ArrStrFrontInkColorNames[ink.InkNumber - 1] = ink.Name;
                    project.ArrStrFrontColorLibraryNames[ink.InkNumber - 1] = strInkLibrary;
                    inkToCC[ink.Name] = ink.Name;
                }
            }

            Job job = projects.CreateJobFromProject(project, strProjectName, new DBTemplatePressLoader(), LoadUseDensityOnlyDuringMakeReady(strProjectName), _bIsDensityOnlyApp, true, ApplicationOptions.ApplicationType, opticsType);
            job.SetJobName(strJobName);
            job.OriginalInkToCCMap = inkToCC;
            job.OriginalProjectLibraryName = strTemplateLibrary;
            ModifyJob(job);
            return job;
        }

        public override string GetLastJobFullFilePath()
        {
            return _lastColorCertFilePath;
        }

        /// <summary>
        /// Gives the job (the one read back from the data store too) what the ColorCert file adds
        /// to it: the file and its contents, and the targets and tolerances of its inks' solids
        /// (under the condition the job measures the attribute in).
        /// </summary>
        public void ModifyJob(Job job)
        {
            job.ColorCertFilename = _lastColorCertFilePath ?? string.Empty;
            if (_lastColorCertJob == null)
            {
                return;
            }
            job.ColorCertFile = _lastColorCertJob.CCJBytes;
            foreach (Ink ink in _lastColorCertJob.Inks.Where(ink => !string.IsNullOrEmpty(ink.Name)))
            {
                string strColorName = AlraLio.Utility.TargetColorNamer.CreateSheetSideInkWellSolidColorName(ink.Name, true, ink.InkNumber);
                foreach (KeyValuePair<EAttributeType, CCJTarTol> tarTol in ink.TarTols)
                {
                    job.GetTarTolsWrapper().AddTarTol(strColorName, tarTol.Key, tarTol.Value.Target, tarTol.Value.ActionTolerance,
                        tarTol.Value.ControlTolerance, ColorBar.EPatchType.Solid, ink.InkNumber, true,
                        global::Handheld.MeasurementConditionUtility.GetMeasurementConditionForAttributeType(tarTol.Key,
                            job.ColorimetricMeasurementCondition, job.DensitometricMeasurementCondition));
                }
            }
        }
    }
}
