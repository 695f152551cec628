// Replacement for the maker's ATSIICore.Jobs.IJobDensityInformation, written from this program's calls.
namespace ATSIICore.Jobs
{
    public interface IJobDensityInformation
    {
        /// <summary>
        /// True when the job is scored on densities alone.
        /// </summary>
        bool DensityOnlyJob { get; }
    }
}
