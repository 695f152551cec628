// Replacement for the maker's AlraLio.Utility.Collections.Iterator, written from this program's calls.
namespace AlraLio.Utility.Collections
{
    /// <summary>Steps through the whole numbers from a start up to an end, the end not included
    /// (ZoneGenerator broadcasts the zones from the one it was filling up to the zone a new patch
    /// opened, which is still being filled), counting down when the end lies below the start.</summary>
    public class Iterator
    {
        private readonly int m_start;
        private readonly int m_end;
        private readonly int m_step;
        private int m_value;

        private Iterator(int start, int end)
        {
            m_start = start;
            m_end = end;
            m_step = end >= start ? 1 : -1;
            m_value = start;
        }

        public static Iterator Create(int start, int end)
        {
            return new Iterator(start, end);
        }

        /// <summary>Back to the first value.</summary>
        public void Start()
        {
            m_value = m_start;
        }

        public void Next()
        {
            m_value += m_step;
        }

        /// <summary>True once every value before the end has been visited.</summary>
        public bool IsEnd()
        {
            return m_step > 0 ? m_value >= m_end : m_value <= m_end;
        }

        public int GetVal()
        {
            return m_value;
        }
    }
}
