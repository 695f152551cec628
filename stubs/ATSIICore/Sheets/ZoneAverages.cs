// Part of the replacement for the maker's ATSIICore.Sheets: the per-zone averages a Sheet holds (Sheet.ZoneAverages), written from this program's calls.
using System.Collections.Generic;

namespace ATSIICore.Sheets
{
    /// <summary>The averages of a sheet, per zone, by colour and attribute.</summary>
    public class ZoneAverages
    {
        private readonly SortedDictionary<int, Dictionary<TColorKeyAndEAttribute, AverageCalculatedValue>> m_zones =
            new SortedDictionary<int, Dictionary<TColorKeyAndEAttribute, AverageCalculatedValue>>();

        /// <summary>The averages of one zone (empty when the zone has none).</summary>
        public IDictionary<TColorKeyAndEAttribute, AverageCalculatedValue> GetHashtableForZoneNumber(int iZoneNumber)
        {
            Dictionary<TColorKeyAndEAttribute, AverageCalculatedValue> zone;
            if (!m_zones.TryGetValue(iZoneNumber, out zone))
            {
                zone = new Dictionary<TColorKeyAndEAttribute, AverageCalculatedValue>();
            }
            return zone;
        }

        /// <summary>The averages of every zone, in zone order (the data store keeps them with the sheet).</summary>
        internal IEnumerable<KeyValuePair<int, Dictionary<TColorKeyAndEAttribute, AverageCalculatedValue>>> Zones
        {
            get { return m_zones; }
        }

        internal bool IsEmpty
        {
            get { return m_zones.Count == 0; }
        }

        internal void Set(int iZoneNumber, TColorKeyAndEAttribute key, AverageCalculatedValue value)
        {
            Dictionary<TColorKeyAndEAttribute, AverageCalculatedValue> zone;
            if (!m_zones.TryGetValue(iZoneNumber, out zone))
            {
                zone = new Dictionary<TColorKeyAndEAttribute, AverageCalculatedValue>();
                m_zones.Add(iZoneNumber, zone);
            }
            zone[key] = value;
        }

        internal void Clear()
        {
            m_zones.Clear();
        }
    }
}
