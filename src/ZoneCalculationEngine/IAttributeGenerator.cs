/*
 * Exposes the attributes generated for one patch signature, both as a map and as doubles. It also
 * gives an overall tolerance status and a colour container. It averages values over measured
 * colour bar segments from a minimum printed zone.
 */
using ATSIICore;
using ATSIICore.TargetTolerance;
using ColorBar;

namespace ATSII.ZoneCalculationEngine
{
    public interface IAttributeGenerator
    {
        EToleranceStatus GetOverAllStatus();

        IntToObjectMap GetAttributesAsDoubles();

        AlraLio.ColorContainer.IColorContainer ColorContainer { get; }

        System.Collections.Hashtable CalculateAverageValues(MeasuredColorBarSegment[] zones, int iMinPrintedZone);

        IntToObjectMap Attributes { get; }

        TPatchSignature TPatchSignature { get; }
    }
}
