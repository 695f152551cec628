// Replacement for the maker's ATSIICore.IATS2IniFile, written from this program's calls.
using System.Collections.Generic;

namespace ATSIICore
{
    /// <summary>The part of the ATS2 ini file that lists the custom measurement processes.</summary>
    public interface IATS2IniFile
    {
        List<CustomProcess> GetCustomProcesses();
    }
}
