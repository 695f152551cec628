// Replacement for the maker's ATSIICore.Standards.G7.EG7GrayBalancePatch, written from this program's calls.
namespace ATSIICore.Standards.G7
{
    /// <summary>
    /// The gray balance patches of the G7 method: highlight range (25/19/19 CMY), half tone
    /// (50/40/40) and shadow contrast (75/66/66), or none.
    /// </summary>
    public enum EG7GrayBalancePatch
    {
        None = 0,
        HR = 1,
        HC = 2,
        SC = 3,
    }
}
