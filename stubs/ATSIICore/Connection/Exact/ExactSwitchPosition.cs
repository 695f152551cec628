// Replacement for the maker's ATSIICore.Connection.Exact.ExactSwitchPosition, written from this program's calls.
namespace ATSIICore.Connection.Exact
{
    /// <summary>
    /// Position of the eXact's backing switch: position 0 measures one spectral set (M1), the
    /// filter position measures M0, M1, M2 and M3. The filter is the default: the auto scanner,
    /// which has no switch, measures all four (the program reads its scans with the default).
    /// </summary>
    public enum ExactSwitchPosition
    {
        Filter = 0,
        ESwitchZero = 1,
    }
}
