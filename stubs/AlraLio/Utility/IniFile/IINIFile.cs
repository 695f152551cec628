// Replacement for the maker's AlraLio.Utility.IniFile.IINIFile, written from this program's calls.
namespace AlraLio.Utility.IniFile
{
    /// <summary>
    /// A settings file in INI form: [section] lines, then key=value lines. Section and key names
    /// match without regard to case. A value that is absent (or unreadable as the asked type)
    /// reads as the default given.
    /// </summary>
    public interface IINIFile
    {
        /// <summary>The value, or null when the key is absent.</summary>
        string GetIniValue(string appName, string keyName);

        string GetIniValue(string appName, string keyName, string defaultValue);

        string GetString(string strSectionName, string strKeyName, string defaultValue);

        bool GetBool(string appName, string keyName, bool defaultValue);

        bool IsTrue(string appName, string keyName, bool defaultValue);

        double GetDouble(string appName, string keyName, double defaultValue);

        int GetInt(string section, string key, int defaultValue);

        void SetValue(string appName, string keyName, string value);

        void SetValue(string appName, string keyName, double value);

        void SetValue(string appName, string keyName, int value);

        void SetValue(string appName, string keyName, bool value);

        void SetBool(string appName, string keyName, bool value);

        /// <summary>Reads the file from disk again.</summary>
        void ReloadIniFile();

        /// <summary>The full path of the file.</summary>
        string INIFileName { get; }

        event IniLibraryLoadedDelegate IniLibraryLoaded;
    }
}
