// Replacement for the maker's AlraLio.Utility.FileIO.FileUtility, written from this program's calls.
using System.IO;

namespace AlraLio.Utility.FileIO
{
    /// <summary>IFileUtility on the real file system.</summary>
    public class FileUtility : IFileUtility
    {
        public bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>Deletes the file; a file that is not there is no error.</summary>
        public void DeleteFile(string path)
        {
            System.IO.File.Delete(path);
        }

        public string CombinePath(string path1, string path2)
        {
            return Path.Combine(path1, path2);
        }
    }
}
