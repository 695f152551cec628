// Replacement for the maker's ATSIICore.OutputGenerator.ICLCOutputOptions, written from this program's calls.
namespace ATSIICore.OutputGenerator
{
    /// <summary>
    /// The settings of the CLC output that follows a measurement (implemented by the program's
    /// CLCOptionsFromIniFile).
    /// </summary>
    public interface ICLCOutputOptions
    {
    }
}
