// Replacement for the maker's ATSIICore.Targets.IValidPrintContrast, written from this program's calls.
namespace ATSIICore.Targets
{
    /// <summary>
    /// The dot (tint percent) print contrast is scored on.
    /// </summary>
    public interface IValidPrintContrast
    {
        int GetValidPrintContrast();
    }
}
