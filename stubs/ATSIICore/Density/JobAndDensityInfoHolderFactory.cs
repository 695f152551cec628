// Replacement for the maker's ATSIICore.Density.JobAndDensityInfoHolderFactory, written from this program's calls.
namespace ATSIICore.Density
{
    /// <summary>Makes the holders of job and density information the output file writers use.</summary>
    public class JobAndDensityInfoHolderFactory
    {
        public JobAndDensityInfoHolderFactory()
        {
        }
    }
}
