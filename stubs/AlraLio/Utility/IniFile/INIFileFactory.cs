// Replacement for the maker's AlraLio.Utility.IniFile.INIFileFactory, written from this program's calls.
using System.IO;
using System.Text;
using ATSII.Measurement;

namespace AlraLio.Utility.IniFile
{
    /// <summary>
    /// Opens the program's INI files: by name in the settings folder the FileLocationHelper names,
    /// or at a given place. A file that does not exist yet reads as empty and is created by the
    /// first value written.
    /// </summary>
    public class INIFileFactory
    {
        private readonly FileLocationHelper m_fileLocationHelper;

        public INIFileFactory(FileLocationHelper fileLocationHelper)
        {
            m_fileLocationHelper = fileLocationHelper;
        }

        public virtual FileLocationHelper GetFileLocationHelper()
        {
            return m_fileLocationHelper;
        }

        /// <summary>The INI file of that name in the settings folder.</summary>
        public virtual IFormattedINIFile CreateINIFile(string fileName)
        {
            return new INIFile(Path.Combine(GetIniFileDirectory(), fileName), Encoding.Default);
        }

        /// <summary>The INI file at directory/fileName (fileName may be a full path when the
        /// directory is empty).</summary>
        public virtual IFormattedINIFile CreateINIFileWithSpecifiedDirectory(string directory, string fileName)
        {
            return CreateSpecifiedDirectoryINIFile(directory, fileName);
        }

        /// <summary>The INI file at directory/fileName, read in the given encoding.</summary>
        public virtual IINIFile CreateLoadedINIFile(string directory, string fileName, Encoding encoding)
        {
            return CreateSpecifiedDirectoryINIFile(directory, fileName, encoding);
        }

        public static IFormattedINIFile CreateSpecifiedDirectoryINIFile(string directory, string fileName)
        {
            return CreateSpecifiedDirectoryINIFile(directory, fileName, Encoding.Default);
        }

        public static IFormattedINIFile CreateSpecifiedDirectoryINIFile(string directory, string fileName, Encoding encoding)
        {
            return new INIFile(Path.Combine(directory ?? string.Empty, fileName), encoding);
        }

        /// <summary>The settings folder.</summary>
        protected virtual string GetIniFileDirectory()
        {
            return m_fileLocationHelper.GetIniFileDirectory();
        }
    }
}
