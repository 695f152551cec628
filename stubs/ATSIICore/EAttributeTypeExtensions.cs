// Replacement for the maker's extension methods on ATSIICore.EAttributeType, written from this program's calls.
namespace ATSIICore
{
    public static class EAttributeTypeExtensions
    {
        /// <summary>The same as AttributeTracker.IsDeltaEAttributeType, as an extension method.</summary>
        public static bool IsDeltaEAttributeType(this EAttributeType attributeType)
        {
            return AttributeTracker.IsDeltaEAttributeType(attributeType);
        }
    }
}
