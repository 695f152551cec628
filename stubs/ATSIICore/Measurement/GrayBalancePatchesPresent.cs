// Replacement for the maker's ATSIICore.Measurement.GrayBalancePatchesPresent, written from this program's calls.
namespace ATSIICore.Measurement
{
    /// <summary>Which grey balance patches a job's colour bar has: highlight (HC), midtone (HR), shadow (SC) and solid.</summary>
    public class GrayBalancePatchesPresent
    {
        public bool HC;
        public bool HR;
        public bool SC;
        public bool solid;
    }
}
