/*
 * Creates a new job from a job definition, using configuration settings, the instrument optics
 * type, press tool options and the main INI file.
 */
using ATSII.JobLoading;
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Util;

namespace ATSII.PELTETIX
{
	public interface IJobLoaderFromSolrerexFile
	{
		Job CreateNewJob(
			IJobDefinition jobDefinition,
			IConfigurationSettings configurationSettings,
			IInstrumentOpticsType opticsType,
			PressToolOptionsFromIniFile pressToolIniFile,
			ATS2IniFile ats2INIFile);
	}
}
