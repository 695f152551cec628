// Replacement for the maker's
// AlraLio.UI.Scalable.Control.ColorRegion.ColorRegionWeightedObjectArrayList, written from this
// program's calls: the regions of a colour bar in order.
using System.Collections;

namespace AlraLio.UI.Scalable.Control.ColorRegion
{
    public class ColorRegionWeightedObjectArrayList
    {
        private readonly ArrayList m_regions = new ArrayList();

        public void Add(ColorRegionWeightedObject region)
        {
            m_regions.Add(region);
        }

        /// <summary>The regions, each a ColorRegionWeightedObject.</summary>
        public ArrayList GetArrayList()
        {
            return m_regions;
        }
    }
}
