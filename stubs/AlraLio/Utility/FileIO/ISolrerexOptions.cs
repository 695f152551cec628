// Replacement for the maker's AlraLio.Utility.FileIO.ISolrerexOptions, written from this program's calls.
namespace AlraLio.Utility.FileIO
{
    /// <summary>The settings of the Solrerex closed loop link: its inbox folder and whether the
    /// loop is on.</summary>
    public interface ISolrerexOptions
    {
        string GetSolrerexInboxDirectory();

        bool IsClosedLoopEnabled();

        void SetClosedLoopEnabled(bool enabled);
    }
}
