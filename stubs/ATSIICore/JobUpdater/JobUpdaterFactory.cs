// Replacement for the maker's ATSIICore.JobUpdater.JobUpdaterFactory, written from this program's calls.
namespace ATSIICore.JobUpdater
{
    /// <summary>Makes the updater that saves changes of the open job.</summary>
    public class JobUpdaterFactory
    {
        public JobUpdaterFactory()
        {
        }

        public virtual IJobUpdater CreateJobUpdater()
        {
            return new DBJobUpdater();
        }
    }
}
