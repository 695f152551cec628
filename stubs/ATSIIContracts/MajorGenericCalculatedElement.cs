// Replacement for the maker's ATSIIContracts.MajorGenericCalculatedElement, written from this program's calls.
namespace ATSIIContracts
{
    /// <summary>
    /// A value measured in an ink key zone at a position along the bar (mm): the major element a
    /// calculation pairs with the nearest minor value.
    /// </summary>
    public class MajorGenericCalculatedElement<T>
    {
        private readonly int m_iZoneNumber;
        private readonly T m_val;
        private readonly double m_dPos;

        public MajorGenericCalculatedElement(int iZoneNumber, T val, double dPos)
        {
            m_iZoneNumber = iZoneNumber;
            m_val = val;
            m_dPos = dPos;
        }

        public T GetVal()
        {
            return m_val;
        }

        public int GetZoneNumber()
        {
            return m_iZoneNumber;
        }

        internal double Pos
        {
            get { return m_dPos; }
        }
    }
}
