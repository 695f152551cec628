// Replacement for the maker's AlraLio.UI.SeriesHolder.WeightedObjectWithIndex, written from this
// program's calls: an element of a series that stands for its index (a key, an ink well).
namespace AlraLio.UI.SeriesHolder
{
    public class WeightedObjectWithIndex
    {
        private readonly int m_iIndex;

        public WeightedObjectWithIndex(int iIndex)
        {
            m_iIndex = iIndex;
        }

        public int GetIndex()
        {
            return m_iIndex;
        }
    }
}
