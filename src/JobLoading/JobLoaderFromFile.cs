/*
 * Base for loaders that read a job from a file. Subclasses load a job from a file name into a
 * project and report the full path of the last job file they used.
 */
using ATSIICore;
using ATSIICore.JobLoading;
using ATSIICore.Jobs;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Util;

namespace ATSII.JobLoading
{
    public abstract class JobLoaderFromFile : JobLoaderBase
    {
        public abstract Job LoadJobFromFile(string fName, string strProjectName, IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile);

        public abstract string GetLastJobFullFilePath();
    }
}
