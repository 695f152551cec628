/*
 * Makes a job load task for a job definition and an INI file path.
 */
using ATSII.JobLoading;

namespace ATSII.PELTETIX
{
	public interface IJobLoadTaskDeterminer
	{
		IJobLoadTask MakeTask(IJobDefinition jobDefinition, string iniFilePath);
	}
}
