// Replacement for the maker's AlraLio.Help.EVideoHelp, written from this program's calls.
namespace AlraLio.Help
{
    /// <summary>The video tutorials the program can play.</summary>
    public enum EVideoHelp
    {
        eAutoFindLaser,
        eSpotMeasurement,
        eSkew,
    }
}
