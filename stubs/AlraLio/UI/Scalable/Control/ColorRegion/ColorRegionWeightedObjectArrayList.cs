// Replacement for the maker's
// AlraLio.UI.Scalable.Control.ColorRegion.ColorRegionWeightedObjectArrayList, written from this
// program's calls: the regions of a colour bar in order (ColorRegionWeightedObject each).
using System.Collections;

namespace AlraLio.UI.Scalable.Control.ColorRegion
{
    public class ColorRegionWeightedObjectArrayList
    {
        private readonly ArrayList m_regions = new ArrayList();

        public ArrayList GetArrayList()
        {
            return m_regions;
        }
    }
}
