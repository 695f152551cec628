// Replacement for the maker's ColorRegionViewer.IDudFinderModel, written from this program's calls.
namespace ColorRegionViewer
{
    /// <summary>
    /// Finds the measured patches that are duds, for the viewer's "next dud" button.
    /// </summary>
    public interface IDudFinderModel
    {
        /// <summary>Whether this finder looks for duds at all.</summary>
        bool FindsDuds { get; }

        /// <summary>
        /// Index of the first dud after iAfterIndex (from the start again past the end), or -1.
        /// </summary>
        int FindNextDud(IColorRegionViewerModel model, int iMeasuredCount, int iAfterIndex);
    }
}
