// Replacement for the maker's ColorRegionViewer.ColorRegionViewerDudFinderModel, written from this program's calls.
namespace ColorRegionViewer
{
    /// <summary>
    /// Finds the next measured patch marked as a dud.
    /// </summary>
    public class ColorRegionViewerDudFinderModel : IDudFinderModel
    {
        public bool FindsDuds
        {
            get { return true; }
        }

        public int FindNextDud(IColorRegionViewerModel model, int iMeasuredCount, int iAfterIndex)
        {
            for (int step = 1; step <= iMeasuredCount; step++)
            {
                int index = (iAfterIndex + step) % iMeasuredCount;
                if (index < 0)
                    index += iMeasuredCount;
                if (model.IsMeasuredDud(index))
                    return index;
            }
            return -1;
        }
    }
}
