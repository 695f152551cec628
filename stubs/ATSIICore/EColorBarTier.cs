// Replacement for the maker's ATSIICore.EColorBarTier, written from this program's calls.
namespace ATSIICore
{
    public enum EColorBarTier
    {
        TIER_ONE,
    }
}
