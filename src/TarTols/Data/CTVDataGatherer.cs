using System.Collections;
using ATSIICore;
using ATSII.ZoneCalculationEngine;

namespace ATSII.TarTols.Data
{
    /// <summary>
    /// Collects the calculated CTV (colorimetric tone value) of every zone for the job file: one
    /// row per CTV attribute and zone, { colour name, colour group name, zone, actual CTV,
    /// difference from the target }. Zones holding only a NullAttribute had nothing calculated
    /// and are left out.
    /// </summary>
    public static class CTVDataGatherer
    {
        public static ArrayList GatherCTVZoneData(ArrayList attributeGeneratorsTrackerCollection)
        {
            ArrayList ctvZoneData = new ArrayList();
            foreach (AttributeGeneratorTrackerCollectionItem item in attributeGeneratorsTrackerCollection)
            {
                if (item.GetAttributeType() != EAttributeType.CTV)
                {
                    continue;
                }

                IAttributeGenerator attributeGenerator = item.GetAttributeGenerator();
                string colorName = attributeGenerator.ColorContainer.GetColorName();
                string colorGroupName = attributeGenerator.ColorContainer.GetColorGroupName();
                foreach (NullAttribute attribute in attributeGenerator.Attributes.Values)
                {
                    CalculatedAttribute calculatedAttribute = attribute as CalculatedAttribute;
                    if (calculatedAttribute == null || calculatedAttribute.ActualValues == null || calculatedAttribute.ActualValues.Length == 0)
                    {
                        continue;
                    }
                    double difference = calculatedAttribute.DifferenceValues != null && calculatedAttribute.DifferenceValues.Length > 0
                        ? calculatedAttribute.DifferenceValues[0]
                        : double.NaN;
                    ctvZoneData.Add(new object[] { colorName, colorGroupName, calculatedAttribute.Zone, calculatedAttribute.ActualValues[0], difference });
                }
            }
            return ctvZoneData;
        }
    }
}
