/*
 * Builds one BestMatchDataForZone for each calculated zone of every DotGain attribute generator in
 * the tracker collection. The color name and color-group name of each such generator pick the
 * matching delta-E generator in the same collection. That generator's attribute for the same zone
 * supplies the delta-E value. All results are appended to one shared list in collection order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ATSIICore;
using ATSIICore.FileWriters;
using ATSII.ZoneCalculationEngine;

namespace ATSII.BestMatch
{
    public class BestMatchUtil
    {
        public static List<BestMatchDataForZone> GatherBestMatchZoneData(ArrayList attributeGeneratorsTrackerCollection)
        {
            var bestMatchForZones = new List<BestMatchDataForZone>();
            // A null collection makes Cast throw ArgumentNullException, and any item that is not
            // an AttributeGeneratorTrackerCollectionItem makes it throw InvalidCastException when
            // the list is built.
            var attrTrackerCollection = attributeGeneratorsTrackerCollection.Cast<AttributeGeneratorTrackerCollectionItem>().ToList();
            foreach (var item in attrTrackerCollection.Where(attr => attr.GetAttributeType() == EAttributeType.DotGain))
            {          
                string colorName = item.GetAttributeGenerator().ColorContainer.GetColorName();
                string colorGroupName = item.GetAttributeGenerator().ColorContainer.GetColorGroupName();
            
                GatherZoneValuesForColor(item, attrTrackerCollection, colorName, colorGroupName, bestMatchForZones);
            }
            return bestMatchForZones;
        }

        private static void GatherZoneValuesForColor(AttributeGeneratorTrackerCollectionItem item,
            IEnumerable<AttributeGeneratorTrackerCollectionItem> typedAttrTrackerCollection, 
            string colorName, 
            string colorGroupName,
            List<BestMatchDataForZone> bestMatchForZones)
                {
            foreach (NullAttribute nullattr in item.GetAttributeGenerator().Attributes.Values)
                    {
                // Entries whose runtime type is exactly NullAttribute are skipped; every other
                // entry is cast to CalculatedAttribute.
                if (nullattr.GetType() != typeof(NullAttribute))
                        {
                    CalculatedAttribute calcAttr = (CalculatedAttribute)(object)nullattr;
                    // With ActualValues[0] = 20 and DifferenceValues[0] = 5, the modified patch is
                    // 15 and percentPaper is (1 - 15/20) * 100 = 25.
                    double percentPaper = (1 - (calcAttr.ActualValues[0] - calcAttr.DifferenceValues[0]) / calcAttr.ActualValues[0]) *100;
                    double modifiedPatch = calcAttr.ActualValues[0] - calcAttr.DifferenceValues[0];
                    double sourcePatch = calcAttr.ActualValues[1];

                    double deltaE = GetDeltaE(typedAttrTrackerCollection, colorName, colorGroupName, calcAttr);

                    bestMatchForZones.Add(
                        new BestMatchDataForZone(colorName, colorGroupName, nullattr.Zone, deltaE, percentPaper, modifiedPatch, sourcePatch));

                }
                    }
                }

        private static double GetDeltaE(IEnumerable<AttributeGeneratorTrackerCollectionItem> typedAttrTrackerCollection, string colorName,
            string colorGroupName, CalculatedAttribute attr)
                    {
            // First throws InvalidOperationException when no delta-E generator matches both names.
            // The matched generator's Attributes is then indexed by the zone of the dot-gain
            // attribute.
            object deltaEAttribute = typedAttrTrackerCollection.First(
                deltaEAttr => deltaEAttr.GetAttributeType().IsDeltaEAttributeType() && deltaEAttr.GetAttributeGenerator().ColorContainer.GetColorName() == colorName 
                && deltaEAttr.GetAttributeGenerator().ColorContainer.GetColorGroupName() == colorGroupName).GetAttributeGenerator().Attributes[attr.Zone];

            // A plain NullAttribute for that zone yields NaN instead of a delta-E value.
            if (deltaEAttribute is NullAttribute && !(deltaEAttribute is CalculatedAttribute))
                        {
                return double.NaN;
            }
            return ((CalculatedAttribute)deltaEAttribute).ActualValues[0];
        }
    }
}
