// Replacement for the maker's ATSIICore.CapricornPaperInfo.IMeasureCapricornPaperInfoLauncher, written from this program's calls.
namespace ATSIICore.CapricornPaperInfo
{
    /// <summary>Starts the paper measurement the job asks for.</summary>
    public interface IMeasureCapricornPaperInfoLauncher
    {
        void Launch();
    }
}
