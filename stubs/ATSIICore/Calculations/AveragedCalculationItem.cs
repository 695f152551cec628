// Replacement for the maker's ATSIICore.Calculations.AveragedCalculationItem, written from this program's calls.
using System.Collections.Generic;
using ATSIICore.Sheets;

namespace ATSIICore.Calculations
{
    /// <summary>
    /// The averaged values one attribute of one colour has calculated on the sheet, zone by zone:
    /// each value an attribute generator calculates for a zone replaces the zone's previous one,
    /// and a zone the generator found nothing for is dropped.
    /// </summary>
    public class AveragedCalculationItem
    {
        private readonly EAttributeType m_eAttributeType;
        private readonly ColorKey m_colorKey;
        private readonly SortedDictionary<int, AverageCalculatedValue> m_zoneValues = new SortedDictionary<int, AverageCalculatedValue>();

        public AveragedCalculationItem(EAttributeType eAttributeType, ColorKey colorKey)
        {
            m_eAttributeType = eAttributeType;
            m_colorKey = colorKey;
        }

        public void NewCalculatedZoneEvent(int iZoneNumber, AverageCalculatedValue averageCalculatedValue)
        {
            m_zoneValues[iZoneNumber] = averageCalculatedValue;
        }

        public void NewCalculatedNullZoneEvent(int iZoneNumber)
        {
            m_zoneValues.Remove(iZoneNumber);
        }

        /// <summary>Drops every zone's value (before a sheet's averages are calculated anew).</summary>
        public void Clear()
        {
            m_zoneValues.Clear();
        }

        /// <summary>
        /// The attribute, colour and zone values, for the sheets model that keeps the averages.
        /// </summary>
        internal EAttributeType AttributeType
        {
            get { return m_eAttributeType; }
        }

        internal ColorKey ColorKey
        {
            get { return m_colorKey; }
        }

        internal IDictionary<int, AverageCalculatedValue> ZoneValues
        {
            get { return m_zoneValues; }
        }
    }
}
