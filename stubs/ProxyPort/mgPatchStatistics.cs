// Replacement for the maker's ProxyPort.mgPatchStatistics, written from this program's calls.
namespace ProxyPort
{
    /// <summary>
    /// How far a profile's prediction of a chart patch lies from its measurement (ΔE*ab).
    /// </summary>
    public class mgPatchStatistics
    {
        public mgPatchStatistics(double dDE)
        {
            DE = dDE;
        }

        public double DE { get; private set; }
    }
}
