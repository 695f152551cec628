// Replacement for the maker's AlraLio.Utility.IniFile.IFormattedINIFile, written from this program's calls.
namespace AlraLio.Utility.IniFile
{
    /// <summary>An INI file whose layout the writer controls: keys stay in the order written, and
    /// empty lines can separate groups of keys.</summary>
    public interface IFormattedINIFile : IINIFile
    {
        /// <summary>Empties the file.</summary>
        void Clear();

        /// <summary>Appends an empty line to the section.</summary>
        void InsertEmptyLineInSection(string section);
    }
}
