// Replacement for the maker's AlraLio.Utility.Application.PressUtility, written from this program's calls.
using ATSIICore;
using PressInterface;

namespace AlraLio.Utility.Application
{
    /// <summary>
    /// The ink wells of a press side by side: a single press has all its units on the top (front)
    /// side; a perfecting press has its units up to the tumbler on the top and the rest on the
    /// bottom (half and half without a tumbler position). A tandem press numbers its bottom wells
    /// from 1 again. Each side holds at most the number of ink wells the program supports.
    /// </summary>
    public class PressUtility
    {
        private readonly Press m_press;
        private readonly int m_maximumInkWells;

        public PressUtility(Press press, int maximumInkWells, bool isDensityOnly, IApplicationOptions applicationOptions)
        {
            m_press = press;
            m_maximumInkWells = maximumInkWells;
        }

        public bool IsPerfecting()
        {
            return Press.IsPerfectedPress(m_press.GetPressType());
        }

        public int GetNumTopInkWells()
        {
            return Limit(IsPerfecting() ? TopUnits() : m_press.GetInkUnits());
        }

        public int GetNumBottomInkWells()
        {
            return IsPerfecting() ? Limit(m_press.GetInkUnits() - TopUnits()) : 0;
        }

        /// <summary>The unit number of the side's first ink well.</summary>
        public int GetStartLocationForInkWells(bool isTop)
        {
            if (isTop || m_press.GetPressType() == EPressType.Tandem)
            {
                return 1;
            }
            return TopUnits() + 1;
        }

        private int TopUnits()
        {
            PressPerfected perfected = m_press as PressPerfected;
            if (perfected != null && perfected.TumblerLocation > 0 && perfected.TumblerLocation <= m_press.GetInkUnits())
            {
                return perfected.TumblerLocation;
            }
            return (m_press.GetInkUnits() + 1) / 2;
        }

        private int Limit(int inkWells)
        {
            return m_maximumInkWells > 0 && inkWells > m_maximumInkWells ? m_maximumInkWells : inkWells;
        }
    }
}
