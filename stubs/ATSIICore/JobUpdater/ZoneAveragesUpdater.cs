// Replacement for the maker's ATSIICore.JobUpdater.ZoneAveragesUpdater, written from this program's calls.
using System.Collections.Generic;
using ATSIICore.Calculations;
using ATSIICore.Sheets;

namespace ATSIICore.JobUpdater
{
    /// <summary>
    /// Fills a sheet's zone averages from the averaged items of the attribute generators: for each
    /// printed zone, the average each colour/attribute item holds for it.
    /// </summary>
    public class ZoneAveragesUpdater : IZoneAveragesUpdater
    {
        private readonly List<AveragedCalculationItem> m_items = new List<AveragedCalculationItem>();
        private Sheet m_sheet;

        public ZoneAveragesUpdater()
        {
        }

        public void SetSheet(Sheet sheet)
        {
            m_sheet = sheet;
        }

        /// <summary>Replaces the sheet's zone averages with those of the zones from iMinPrintedZone to iMaxPrintedZone.</summary>
        public void UpdateZoneAverages(int iMinPrintedZone, int iMaxPrintedZone)
        {
            if (m_sheet == null)
            {
                return;
            }
            ZoneAverages zoneAverages = m_sheet.ZoneAverages;
            zoneAverages.Clear();
            if (iMinPrintedZone < 0 || iMaxPrintedZone < iMinPrintedZone)
            {
                return;
            }
            foreach (AveragedCalculationItem item in m_items)
            {
                TColorKeyAndEAttribute key = new TColorKeyAndEAttribute(item.ColorKey, item.AttributeType);
                foreach (KeyValuePair<int, AverageCalculatedValue> zoneValue in item.ZoneValues)
                {
                    if (zoneValue.Key >= iMinPrintedZone && zoneValue.Key <= iMaxPrintedZone && zoneValue.Value != null)
                    {
                        zoneAverages.Set(zoneValue.Key, key, zoneValue.Value);
                    }
                }
            }
        }

        internal void SetAveragedCalculationItems(IEnumerable<AveragedCalculationItem> items)
        {
            m_items.Clear();
            if (items != null)
            {
                m_items.AddRange(items);
            }
        }
    }
}
