/*
 * Wraps a Solrerex loader and a job definition as a file-based job loader.
 */
using ATSII.JobLoading;

namespace ATSII.PELTETIX
{
	public interface IJobLoaderFromSolrerexFileAdapterFactory
	{
		JobLoaderFromFile Create(IJobLoaderFromSolrerexFile jobLoaderFromSolrerexFile, IJobDefinition jobDefinition);
	}
}
