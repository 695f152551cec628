// Replacement for the maker's ATSIICore.IShowableAttributes, written from this program's calls.
using ColorBar;

namespace ATSIICore
{
    /// <summary>Which attributes the job shows, per patch type and for the paper.</summary>
    public interface IShowableAttributes
    {
        bool IsAttributeShow(EAttributeType attributeType, EPatchType patchType);
        EAttributeType[] GetShowableAttributeTypesForPaper(EDeltaECalculation deltaECalculation);
    }
}
