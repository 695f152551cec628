// Replacement for the maker's ATSIICore.CustomProcess, written from this program's calls.
namespace ATSIICore
{
    /// <summary>An external program the ATS2 ini file names to run after a measurement, and the folder it starts in.</summary>
    public class CustomProcess
    {
        public CustomProcess(string strApplicationSpec, string strStartInPath)
        {
            ApplicationSpec = strApplicationSpec;
            StartInPath = strStartInPath;
        }

        public string ApplicationSpec { get; private set; }

        public string StartInPath { get; private set; }
    }
}
