// Replacement for the maker's ATSIICore.Sheets.TColorKeyAndEAttribute, written from this program's calls.
namespace ATSIICore.Sheets
{
    /// <summary>A colour and an attribute type: the key of an average.</summary>
    public class TColorKeyAndEAttribute
    {
        private readonly ColorKey m_colorKey;
        private readonly EAttributeType m_eAttrType;

        public TColorKeyAndEAttribute(ColorKey colorKey, EAttributeType eAttrType)
        {
            m_colorKey = colorKey;
            m_eAttrType = eAttrType;
        }

        public EAttributeType AttrType
        {
            get { return m_eAttrType; }
        }

        internal ColorKey ColorKey
        {
            get { return m_colorKey; }
        }

        public override bool Equals(object obj)
        {
            TColorKeyAndEAttribute other = obj as TColorKeyAndEAttribute;
            return other != null && other.m_eAttrType == m_eAttrType && Equals(other.m_colorKey, m_colorKey);
        }

        public override int GetHashCode()
        {
            return (m_colorKey == null ? 0 : m_colorKey.GetHashCode()) ^ ((int)m_eAttrType << 20);
        }
    }
}
