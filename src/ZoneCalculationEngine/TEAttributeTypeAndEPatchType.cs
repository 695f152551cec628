using ATSIICore;
using ColorBar;

namespace ATSII.ZoneCalculationEngine
{
    /// <summary>
    /// An attribute type and a patch type taken together, as a key: two of them are equal when
    /// both parts are (the graphs share one range per attribute and patch type).
    /// </summary>
    public class TEAttributeTypeAndEPatchType
    {
        private readonly EAttributeType m_eAttributeType;
        private readonly EPatchType m_ePatchType;

        public TEAttributeTypeAndEPatchType(EAttributeType eAttributeType, EPatchType ePatchType)
        {
            m_eAttributeType = eAttributeType;
            m_ePatchType = ePatchType;
        }

        public override bool Equals(object obj)
        {
            TEAttributeTypeAndEPatchType other = obj as TEAttributeTypeAndEPatchType;
            return other != null && other.m_eAttributeType == m_eAttributeType && other.m_ePatchType == m_ePatchType;
        }

        public override int GetHashCode()
        {
            return ((int)m_eAttributeType * 397) ^ (int)m_ePatchType;
        }
    }
}
