// Replacement for the maker's ATSIICore.Jobs.IPaperRefls, written from this program's calls.
namespace ATSIICore.Jobs
{
    /// <summary>
    /// The paper colour of the current side, and the paper measured before the first patch.
    /// </summary>
    public interface IPaperRefls
    {
        ColorData GetPaperColorData();
        void SetPaperColorDataFromBeforeColorBar(ColorData paperColorData);
        bool UsePaperBeforeFirstPatch();
    }
}
