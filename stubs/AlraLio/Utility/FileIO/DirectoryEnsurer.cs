// Replacement for the maker's AlraLio.Utility.FileIO.DirectoryEnsurer, written from this program's calls.
using System.IO;

namespace AlraLio.Utility.FileIO
{
    /// <summary>Makes sure folders exist before files are written into them.</summary>
    public class DirectoryEnsurer
    {
        private readonly DirectoryInfo m_baseDirectory;

        public DirectoryEnsurer(DirectoryInfo baseDirectory)
        {
            m_baseDirectory = baseDirectory;
        }

        /// <summary>Creates the folder the file will go in.</summary>
        public static void EnsureDirectory(string fileName)
        {
            string directory = Path.GetDirectoryName(Path.GetFullPath(fileName));
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
        }

        /// <summary>The base folder, created if it is not there.</summary>
        public string GetBaseDirectory()
        {
            m_baseDirectory.Create();
            return m_baseDirectory.FullName;
        }

        /// <summary>The sub folder of that name in the base folder, created if it is not there.</summary>
        public string EnsureSubDirectory(string name)
        {
            return Directory.CreateDirectory(Path.Combine(GetBaseDirectory(), name)).FullName;
        }
    }
}
