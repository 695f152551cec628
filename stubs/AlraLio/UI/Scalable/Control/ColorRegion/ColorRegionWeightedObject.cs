// Replacement for the maker's AlraLio.UI.Scalable.Control.ColorRegion.ColorRegionWeightedObject,
// written from this program's calls: one region of a measured or expected colour bar as the colour
// region views show it.
using System.Drawing;

namespace AlraLio.UI.Scalable.Control.ColorRegion
{
    public class ColorRegionWeightedObject
    {
        private readonly Color m_color;
        private readonly double m_dWeight;

        /// <param name="color">the colour the region is shown in</param>
        /// <param name="dWeight">its width along the bar</param>
        public ColorRegionWeightedObject(Color color, double dWeight)
        {
            m_color = color;
            m_dWeight = dWeight;
        }

        public Color Color
        {
            get { return m_color; }
        }

        public double Weight
        {
            get { return m_dWeight; }
        }
    }
}
