// Replacement for the maker's AlraLio.Utility.Application.IApplicationInformation, written from this program's calls.
namespace AlraLio.Utility.Application
{
    public interface IApplicationInformation
    {
        /// <summary>The program's version, "major.minor.build.revision".</summary>
        string ApplicationVersion { get; }
    }
}
