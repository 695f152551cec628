// Replacement for the maker's AlraLio.Utility.IniFile.IProfileDirectoryHelper, written from this program's calls.
namespace AlraLio.Utility.IniFile
{
    public interface IProfileDirectoryHelper
    {
        /// <summary>The folder the measured custom charts are written to.</summary>
        string GetCustomTargetsOutputDirectory();
    }
}
