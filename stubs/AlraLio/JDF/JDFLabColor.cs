// Replacement for the maker's AlraLio.JDF.JDFLabColor, written from this program's calls.
namespace AlraLio.JDF
{
    /// <summary>A JDF LabColor (L, a, b).</summary>
    public class JDFLabColor
    {
        private readonly double[] m_values;

        internal JDFLabColor(double[] values)
        {
            m_values = values;
        }

        /// <summary>True when no L*a*b* was given.</summary>
        public bool IsNull()
        {
            return m_values.Length < 3;
        }

        /// <summary>L (0), a (1) or b (2).</summary>
        public double at(int index)
        {
            return m_values[index];
        }
    }
}
