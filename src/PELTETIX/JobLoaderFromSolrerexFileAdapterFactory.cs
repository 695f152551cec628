/*
 * Wraps a Solrerex job loader and one job definition in an adapter the job manager can load
 * through.
 */
using ATSII.JobLoading;

namespace ATSII.PELTETIX
{
    public class JobLoaderFromSolrerexFileAdapterFactory : IJobLoaderFromSolrerexFileAdapterFactory
    {
        public JobLoaderFromFile Create(IJobLoaderFromSolrerexFile jobLoaderFromSolrerexFile, IJobDefinition jobDefinition)
        {
            return new JobLoaderFromSolrerexFileAdapter(jobLoaderFromSolrerexFile, jobDefinition);
        }
    }
}
