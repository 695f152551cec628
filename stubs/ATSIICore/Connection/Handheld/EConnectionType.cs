// Replacement for the maker's ATSIICore.Connection.Handheld.EConnectionType, written from this program's calls.
namespace ATSIICore.Connection.Handheld
{
    /// <summary>
    /// What the instrument button of the bottom bar connects: the handheld (through the handheld
    /// services), the scanning instrument, or a handheld for profiling.
    /// </summary>
    public enum EConnectionType
    {
        Unknown,
        HandheldServices,
        IntelliTrax,
        MODEL1PROFILE,
    }
}
