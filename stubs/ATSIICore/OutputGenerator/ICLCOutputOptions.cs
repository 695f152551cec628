// Replacement for the maker's ATSIICore.OutputGenerator.ICLCOutputOptions, written from this program's calls.
namespace ATSIICore.OutputGenerator
{
    /// <summary>
    /// The settings of the CLC output that follows a measurement (implemented by the program's
    /// CLCOptionsFromIniFile; the job's file writer and CLCProcess read them too).
    /// </summary>
    public interface ICLCOutputOptions
    {
        /// <summary>Whether the CLC file is written after a measurement.</summary>
        bool ProduceCLCFile { get; }

        /// <summary>Where the CLC file is written.</summary>
        string CLCFile { get; }

        /// <summary>The program run on the CLC file.</summary>
        string CLCExecutablePath { get; }
    }
}
