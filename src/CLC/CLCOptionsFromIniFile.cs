/*
 * Keeps the settings for the CLC post-scan step in the "Post Scan Files" section of Pdcs32.ini.
 * Every property reads from or writes to that INI file through the reader made by Init, so Init
 * must run before any property is used. Booleans are stored as "1" or "0". The executable path
 * falls back to clc.exe next to the running assembly.
 */
using System.IO;
using System.Reflection;
using AlraLio.Utility.IniFile;

namespace ATSII.CLC
{
    public class CLCOptionsFromIniFile : ICLCOptions, ATSIICore.OutputGenerator.ICLCOutputOptions
    {
        private IFormattedINIFile _iniFileReader;

        private const string PostScanFilesHeader = @"Post Scan Files";
        private const string CLCFileKey = @"CLCFile";
        private const string ProduceCLCFileKey = @"ProduceCLCFile";
        private const string CLCExecutablePathKey = @"CLCPath";

        /// <summary>
        /// Creates the INI reader only on the first call; later calls keep the first reader and
        /// ignore the factory passed in.
        /// </summary>
        public void Init(AlraLio.Utility.IniFile.INIFileFactory iniFileFactory)
        {
            if (_iniFileReader == null)
            {
                _iniFileReader = iniFileFactory.CreateINIFile(@"Pdcs32.ini");
            }
        }
        
        public virtual string CLCFile
        {
            get
            {
                return _iniFileReader.GetString(PostScanFilesHeader, CLCFileKey, string.Empty);
            }

            set
            {
                _iniFileReader.SetValue(PostScanFilesHeader, CLCFileKey, value);
            }
        }

        public virtual bool ProduceCLCFile
        {
            get
            {
                return _iniFileReader.GetBool(PostScanFilesHeader, ProduceCLCFileKey, false);
            }

            set
            {
                // GetBool reads the value written here, so true is stored as "1" and false as "0".
                _iniFileReader.SetValue(PostScanFilesHeader, ProduceCLCFileKey, value ? @"1" : @"0");
            }
        }

        public virtual string CLCExecutablePath
        {
            get
            {
                // When the key is missing, the default path is used. The assignment that follows
                // writes the returned value back, so even a plain read stores the path in the INI
                // file.
                var path = _iniFileReader.GetString(PostScanFilesHeader, CLCExecutablePathKey, GetDefaultCLCProcessPath());
                CLCExecutablePath = path;
                return path;
            }

            set
            {
                _iniFileReader.SetValue(PostScanFilesHeader, CLCExecutablePathKey, value);
            }
        }

        private string GetDefaultCLCProcessPath()
        {
            string executingBinaryPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            const string cstrCLCExeName = "clc.exe";

            // When no directory can be taken from the assembly location, the bare "clc.exe" is
            // returned so that it resolves against the working directory or search path.
            if (executingBinaryPath == null)
                return cstrCLCExeName;

            return Path.Combine(executingBinaryPath, cstrCLCExeName);
        }
    }
}
