// Replacement for the maker's ATSIICore.JobUpdater.JobDataSourceFactory, written from this program's calls.
namespace ATSIICore.JobUpdater
{
    /// <summary>Makes the data source of the stored jobs.</summary>
    public class JobDataSourceFactory
    {
        public JobDataSourceFactory()
        {
        }

        public JobDataSource CreateJobDataSource()
        {
            return new JobDataSource();
        }

        /// <summary>The same data source: the jobs are kept in the one data store.</summary>
        public JobDataSource CreateDBJobDataSource()
        {
            return new JobDataSource();
        }
    }
}
