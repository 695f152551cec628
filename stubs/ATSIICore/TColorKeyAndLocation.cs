// Replacement for the maker's ATSIICore.TColorKeyAndLocation, written from this program's calls.
namespace ATSIICore
{
    /// <summary>A colour and where it sits: sheet side and (one-based) unit number, 0 for "any unit" (paper).</summary>
    public class TColorKeyAndLocation
    {
        private readonly ColorKey m_colorKey;
        private readonly bool m_bIsOnFront;
        private readonly int m_iUnit;

        public TColorKeyAndLocation(ColorKey colorKey, bool bIsOnFront)
            : this(colorKey, bIsOnFront, 0)
        {
        }

        public TColorKeyAndLocation(ColorKey colorKey, bool bIsOnFront, int iUnit)
        {
            m_colorKey = colorKey;
            m_bIsOnFront = bIsOnFront;
            m_iUnit = iUnit;
        }

        public override bool Equals(object obj)
        {
            TColorKeyAndLocation other = obj as TColorKeyAndLocation;
            return other != null && Equals(other.m_colorKey, m_colorKey) && other.m_bIsOnFront == m_bIsOnFront && other.m_iUnit == m_iUnit;
        }

        public override int GetHashCode()
        {
            return (m_colorKey == null ? 0 : m_colorKey.GetHashCode()) ^ (m_bIsOnFront ? 1 : 0) ^ (m_iUnit << 1);
        }
    }
}
