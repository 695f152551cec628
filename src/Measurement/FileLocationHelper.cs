// P8: the program's own type, written from this program's calls (skeleton; P8 fills it in).
using System;
using System.IO;
using AlraLio.Utility.Application;

namespace ATSII.Measurement
{
    /// <summary>
    /// Where the program keeps its files: the settings (INI) folder lies under the program's own
    /// folder.
    /// </summary>
    public class FileLocationHelper
    {
        private readonly string m_baseDirectory;

        public FileLocationHelper(bool isBelrero, EApplicationType applicationType, bool isDensityOnly)
        {
            m_baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>The folder of the program's INI files ("ini" beside the program).</summary>
        public virtual string GetIniFileDirectory()
        {
            return Path.Combine(m_baseDirectory, "ini");
        }
    }
}
