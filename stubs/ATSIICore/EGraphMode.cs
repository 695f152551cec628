// Replacement for the maker's ATSIICore.EGraphMode, written from this program's calls.
namespace ATSIICore
{
    public enum EGraphMode
    {
        Actual,
        DensitometerWithTolerances,
        Difference,
        // The difference mode (PressToolDefaults gives every mode but Actual back under this name).
        Relative = Difference,
        eAverage,
    }
}
