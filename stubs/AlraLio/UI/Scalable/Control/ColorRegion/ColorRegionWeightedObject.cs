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
        private readonly object m_data;

        /// <param name="color">the colour the region is shown in</param>
        /// <param name="dWeight">its width along the bar (mm)</param>
        /// <param name="data">what the region stands for (a patch, its measurement or colour)</param>
        public ColorRegionWeightedObject(Color color, double dWeight, object data)
        {
            m_color = color;
            m_dWeight = dWeight;
            m_data = data;
        }

        public Color Color
        {
            get { return m_color; }
        }

        public double Weight
        {
            get { return m_dWeight; }
        }

        public object Data
        {
            get { return m_data; }
        }
    }
}
