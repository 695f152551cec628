// Replacement for the maker's AlraLio.Utility.FileIO.IFileUtility, written from this program's calls.
namespace AlraLio.Utility.FileIO
{
    /// <summary>File system operations behind an interface, so code that uses them can be tested.</summary>
    public interface IFileUtility
    {
        bool DirectoryExists(string path);

        void CreateDirectory(string path);

        void DeleteFile(string path);

        string CombinePath(string path1, string path2);
    }
}
