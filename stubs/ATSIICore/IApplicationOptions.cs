// Replacement for the maker's ATSIICore.IApplicationOptions, written from this program's calls.
using PressInterface;

namespace ATSIICore
{
    /// <summary>Limits of the running application.</summary>
    public interface IApplicationOptions
    {
        int MaximumNumberOfSupportedInkwells(EPressType pressType);
    }
}
