// Replacement for the maker's ProxyPort.CMgImexTools, written from this program's calls.
using System.IO;

namespace ProxyPort
{
    /// <summary>
    /// Reads and writes the text files of the profiling library (CGATS charts and data).
    /// </summary>
    public static class CMgImexTools
    {
        public static string ReadFile(string strPath)
        {
            return File.ReadAllText(strPath);
        }

        public static void WriteFile(string strPath, string strText)
        {
            File.WriteAllText(strPath, strText);
        }
    }
}
