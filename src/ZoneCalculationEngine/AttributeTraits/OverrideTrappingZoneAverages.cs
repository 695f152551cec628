using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Sheets;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
    /// <summary>
    /// Gives the trapping graphs the sheet's original trap data: in every zone of the sheet, each
    /// colour's trap average is also stored as that colour's apparent density average, which the
    /// graph manager then sends to the apparent density graphs.
    /// </summary>
    public class OverrideTrappingZoneAverages
    {
        public void ChangeTrappingZoneAverages(Sheet sheet)
        {
            if (sheet == null || !sheet.HasZoneAverages)
            {
                return;
            }

            ZoneAverages zoneAverages = sheet.ZoneAverages;
            for (int iZone = sheet.GetMinPrintedZone(); iZone <= sheet.GetMaxPrintedZone(); iZone++)
            {
                // A copy, because the zone's averages change below.
                var averages = new List<KeyValuePair<TColorKeyAndEAttribute, AverageCalculatedValue>>(
                    zoneAverages.GetHashtableForZoneNumber(iZone));
                foreach (KeyValuePair<TColorKeyAndEAttribute, AverageCalculatedValue> average in averages)
                {
                    if (average.Key.AttrType == EAttributeType.Trap)
                    {
                        zoneAverages.Set(iZone, new TColorKeyAndEAttribute(average.Key.ColorKey, EAttributeType.eApparentDensity), average.Value);
                    }
                }
            }
        }
    }
}
