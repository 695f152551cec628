// Replacement for the maker's atsIII.Utilities.RegistrationMarkCorrector, written from this program's calls.
using AlraLio.Utility.IniFile;

namespace atsIII.Utilities
{
    /// <summary>
    /// Ink names in job files carry the registered mark (as in "PANTONE® 185 C"). Files written
    /// with another code page hold it as "Â®", or spelled "(R)"; Correct turns such an entry back
    /// into the mark and writes it back to the file, so the name matches the colour libraries.
    /// </summary>
    public static class RegistrationMarkCorrector
    {
        private const string REGISTERED = "\u00AE";

        public static void Correct(IINIFile iniFile, string strSection, string strKey)
        {
            string value = iniFile.GetIniValue(strSection, strKey);
            if (value == null)
                return;
            string corrected = value.Replace("\u00C2\u00AE", REGISTERED).Replace("(R)", REGISTERED).Replace("\uFFFD", REGISTERED);
            if (corrected != value)
                iniFile.SetValue(strSection, strKey, corrected);
        }
    }
}
