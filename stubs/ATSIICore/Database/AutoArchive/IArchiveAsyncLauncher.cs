// Replacement for the maker's ATSIICore.Database.AutoArchive.IArchiveAsyncLauncher, written from this program's calls.
namespace ATSIICore.Database.AutoArchive
{
    public interface IArchiveAsyncLauncher
    {
        /// <summary>Starts an archive run in the background when one is due; returns at once.</summary>
        void StartAutoArchiveIfNeeded();
    }
}
