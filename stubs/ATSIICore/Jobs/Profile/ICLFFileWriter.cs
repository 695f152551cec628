// Replacement for the maker's ATSIICore.Jobs.Profile.ICLFFileWriter, written from this program's calls.
namespace ATSIICore.Jobs.Profile
{
    /// <summary>
    /// Writes the CLC file of the job side shown now (the file the press console link reads), and
    /// runs the CLC program on it when asked.
    /// </summary>
    public interface ICLFFileWriter
    {
        void WriteCLFFile(bool bLaunchCLC);
    }
}
