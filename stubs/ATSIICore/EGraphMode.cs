// Replacement for the maker's ATSIICore.EGraphMode, written from this program's calls.
namespace ATSIICore
{
    public enum EGraphMode
    {
        Actual,
        DensitometerWithTolerances,
        Difference,
        Relative,
        eAverage,
    }
}
