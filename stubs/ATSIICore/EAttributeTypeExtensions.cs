// Replacement for the maker's extension methods on ATSIICore.EAttributeType, written from this program's calls.
namespace ATSIICore
{
    public static class EAttributeTypeExtensions
    {
        /// <summary>True for the attributes that are a colour difference (ΔE of any formula).</summary>
        public static bool IsDeltaEAttributeType(this EAttributeType attributeType)
        {
            return AttributeTracker.IsDeltaEAttributeType(attributeType);
        }
    }
}
