/*
 * Averages calculated attributes by zone, using a target tolerance and an attribute trait, with
 * the values held in ArrayLists.
 */
using System.Collections;
using ATSII.ZoneCalculationEngine.AttributeTraits;
using ATSIICore.TargetTolerance;

namespace ATSII.ZoneCalculationEngine
{
    public interface IAttributeAverager
    {
        ArrayList AverageAttributesByZone(ArrayList CalculatedAttributes, TarTol tarTol, 
            AttributeTrait attrTrait);
    }
}
