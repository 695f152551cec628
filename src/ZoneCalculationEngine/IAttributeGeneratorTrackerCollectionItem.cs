/*
 * Describes one tracked entry pairing an attribute generator with its attribute type, patch
 * signature, visibility, and out-of-tolerance or warning state.
 */
using ColorBar;

namespace ATSII.ZoneCalculationEngine
{
    public interface IAttributeGeneratorTrackerCollectionItem
    {
        IAttributeGenerator GetAttributeGenerator();
        ATSIICore.EAttributeType GetAttributeType();
        bool IsVisible();
        TPatchSignature GetTPatchSignature();
        bool IsOutOfTolerance();
        bool IsWarning();
    }
}
