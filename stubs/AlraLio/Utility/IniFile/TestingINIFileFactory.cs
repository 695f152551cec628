// Replacement for the maker's AlraLio.Utility.IniFile.TestingINIFileFactory (a test helper), written from this program's calls.
using System.Diagnostics;
using System.IO;

namespace AlraLio.Utility.IniFile
{
    /// <summary>
    /// An INIFileFactory for the tests: its settings folder is a folder of its own under the
    /// temporary folder, emptied when the factory is made, so the settings read are the defaults
    /// and nothing the tests write reaches the program's own INI files.
    /// </summary>
    public class TestingINIFileFactory : INIFileFactory
    {
        private readonly string m_directory;

        public TestingINIFileFactory()
            : base(null)
        {
            m_directory = Path.Combine(Path.GetTempPath(), "ATSIITestIni" + Process.GetCurrentProcess().Id);
            if (Directory.Exists(m_directory))
            {
                Directory.Delete(m_directory, true);
            }
            Directory.CreateDirectory(m_directory);
        }

        protected override string GetIniFileDirectory()
        {
            return m_directory;
        }
    }
}
