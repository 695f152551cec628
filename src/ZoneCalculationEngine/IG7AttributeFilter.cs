using System.Collections.Generic;

namespace ATSII.ZoneCalculationEngine
{
    /// <summary>
    /// Picks the attribute generators that the G7 calculations work on out of all of a job's.
    /// </summary>
    public interface IG7AttributeFilter
    {
        List<IAttributeGeneratorTrackerCollectionItem> Filter(List<IAttributeGeneratorTrackerCollectionItem> masterList);
        List<IAttributeGeneratorTrackerCollectionItem> FilterOverprints(List<IAttributeGeneratorTrackerCollectionItem> masterList);
        List<IAttributeGeneratorTrackerCollectionItem> FilterSingle(List<IAttributeGeneratorTrackerCollectionItem> masterList);
    }
}
