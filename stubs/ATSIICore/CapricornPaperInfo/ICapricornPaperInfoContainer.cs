// Replacement for the maker's ATSIICore.CapricornPaperInfo.ICapricornPaperInfoContainer, written from this program's calls.
namespace ATSIICore.CapricornPaperInfo
{
    /// <summary>The current job's paper state: whether its paper must be measured and whether it has been.</summary>
    public interface ICapricornPaperInfoContainer
    {
        bool IsCapricornPaperInfoAvailable();

        bool IsCapricornPaperInfoAvailable(bool frontSide);

        bool IsPaperMeasurementRequired();
    }
}
