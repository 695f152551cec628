/*
 * Builds a job definition from the file at the given full path.
 */
namespace ATSII.JobLoading
{
	public interface IJobDefinitionBuilder
	{
		IJobDefinition BuildJobDefinition(string fullPath);
	}
}
