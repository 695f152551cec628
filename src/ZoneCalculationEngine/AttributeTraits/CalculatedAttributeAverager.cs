using AlraLio.ColorEnumerations.ColorStructs;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
    /// <summary>
    /// Adjusts the values of a zone after the attribute averager has averaged them. Delta E
    /// traits hold delta E, L*, a*, b*: averaging the delta Es of several patches is not the delta
    /// E of the zone's average colour, so the delta E is worked out again from the averaged
    /// L*, a*, b* against the zone's target. The values of other traits are kept as averaged.
    /// </summary>
    public class CalculatedAttributeAverager
    {
        public virtual double[] ProcessAveragedValues(double[] darrAveragedValues, int iZone, AttributeTrait attrTrait)
        {
            AttributeTraitDeltaE deltaETrait = attrTrait as AttributeTraitDeltaE;
            if (deltaETrait != null && darrAveragedValues.Length >= 4)
            {
                CIELABCOORD averageLab = new CIELABCOORD(darrAveragedValues[1], darrAveragedValues[2], darrAveragedValues[3]);
                darrAveragedValues[0] = deltaETrait.CalculateDeltaE(averageLab, iZone);
            }
            return darrAveragedValues;
        }
    }
}
