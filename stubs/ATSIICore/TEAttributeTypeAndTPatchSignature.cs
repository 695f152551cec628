// Replacement for the maker's ATSIICore.TEAttributeTypeAndTPatchSignature, written from this program's calls.
using ColorBar;

namespace ATSIICore
{
    /// <summary>An attribute type together with the patch signature it is computed for (what one graph shows).</summary>
    public class TEAttributeTypeAndTPatchSignature
    {
        public EAttributeType m_EAttributeType;
        public TPatchSignature m_TPS;

        public TEAttributeTypeAndTPatchSignature(EAttributeType eAttributeType, TPatchSignature tps)
        {
            m_EAttributeType = eAttributeType;
            m_TPS = tps;
        }

        public override bool Equals(object obj)
        {
            TEAttributeTypeAndTPatchSignature other = obj as TEAttributeTypeAndTPatchSignature;
            return other != null && other.m_EAttributeType == m_EAttributeType && Equals(other.m_TPS, m_TPS);
        }

        public override int GetHashCode()
        {
            return m_EAttributeType.GetHashCode() ^ (m_TPS == null ? 0 : m_TPS.GetHashCode());
        }
    }
}
