// Replacement for the maker's ATSIICore.Inks.IApplicationTypeSettings, written from this program's calls.
using AlraLio.Utility.Application;

namespace ATSIICore.Inks
{
    /// <summary>The application type and whether it measures density only.</summary>
    public interface IApplicationTypeSettings
    {
        EApplicationType ApplicationType { get; }
        bool IsDensityOnly { get; }
    }
}
