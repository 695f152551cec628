// Replacement for the maker's AlraLio.Utility.IniFile.IniLibraryLoadedDelegate, written from this program's calls.
namespace AlraLio.Utility.IniFile
{
    /// <summary>Raised when an INI file has been (re)loaded from disk.</summary>
    public delegate void IniLibraryLoadedDelegate();
}
