// Replacement for the maker's ATSIICore.JobUpdater.IPageUpDown, written from this program's calls.
namespace ATSIICore.JobUpdater
{
    /// <summary>
    /// Something that pages (up and down): whether it can page each way now, and listeners told
    /// whenever that changes.
    /// </summary>
    public interface IPageUpDown
    {
        bool CanPageUp();
        bool CanPageDown();
        void AddPageUpDelegate(PageUpDelegate del);
        void RemovePageUpDelegate(PageUpDelegate del);
        void AddPageDownDelegate(PageDownDelegate del);
        void RemovePageDownDelegate(PageDownDelegate del);
    }
}
