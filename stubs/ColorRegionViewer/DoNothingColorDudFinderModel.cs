// Replacement for the maker's ColorRegionViewer.DoNothingColorDudFinderModel, written from this program's calls.
namespace ColorRegionViewer
{
    /// <summary>
    /// The dud finder of viewers that only show a bar: it looks for none.
    /// </summary>
    public class DoNothingColorDudFinderModel : IDudFinderModel
    {
        public bool FindsDuds
        {
            get { return false; }
        }

        public int FindNextDud(IColorRegionViewerModel model, int iMeasuredCount, int iAfterIndex)
        {
            return -1;
        }
    }
}
