// Replacement for the maker's AlraLio.UI.SeriesHolder.IdenticalWeightedObjectArrayList, written
// from this program's calls.
using System.Collections;

namespace AlraLio.UI.SeriesHolder
{
    /// <summary>
    /// A series of equal elements, one WeightedObjectWithIndex for each index from 0, in order or
    /// (bReverse) from the last index down.
    /// </summary>
    public class IdenticalWeightedObjectArrayList : ArrayList
    {
        public IdenticalWeightedObjectArrayList(int iNumberOfElements)
            : this(iNumberOfElements, false)
        {
        }

        public IdenticalWeightedObjectArrayList(int iNumberOfElements, bool bReverse)
        {
            for (int i = 0; i < iNumberOfElements; i++)
            {
                Add(new WeightedObjectWithIndex(bReverse ? iNumberOfElements - 1 - i : i));
            }
        }
    }
}
