// Replacement for the maker's ATSIICore.CapricornPaperInfo.ICapricornPaperInfoHolder, written from this program's calls.
namespace ATSIICore.CapricornPaperInfo
{
    /// <summary>Paper info for one sheet side, if there is any.</summary>
    public interface ICapricornPaperInfoHolder
    {
        bool HasPaperInfo();

        TCapricornPaperInfo PaperInfo { get; }
    }
}
