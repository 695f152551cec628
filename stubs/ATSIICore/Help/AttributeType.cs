// Replacement for the maker's ATSIICore.Help.AttributeType, written from this program's calls.
namespace ATSIICore.Help
{
    /// <summary>
    /// An attribute as a key of its localized name (ResourceBundleEAttributeType); made from the
    /// attribute type.
    /// </summary>
    public sealed class AttributeType
    {
        private AttributeType(EAttributeType value)
        {
            Value = value;
        }

        public EAttributeType Value { get; private set; }

        public static implicit operator AttributeType(EAttributeType value)
        {
            return new AttributeType(value);
        }
    }
}
