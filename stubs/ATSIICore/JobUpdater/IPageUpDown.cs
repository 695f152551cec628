// Replacement for the maker's ATSIICore.JobUpdater.IPageUpDown, written from this program's calls.
namespace ATSIICore.JobUpdater
{
    /// <summary>Something that pages through sheets (up and down).</summary>
    public interface IPageUpDown
    {
    }
}
