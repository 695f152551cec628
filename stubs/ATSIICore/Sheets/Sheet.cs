// Replacement for the maker's ATSIICore.Sheets.Sheet, written from this program's calls.
using System;
using System.Collections.Generic;
using ColorBar;

namespace ATSIICore.Sheets
{
    /// <summary>
    /// One measured sheet of one side: the measured colour bar segments of each zone (one segment
    /// per colour bar tier), its state (make-ready, OK, production…), when it was measured, its
    /// barcode, memo and scores, and the zone averages computed for it.
    /// </summary>
    public class Sheet : IIsEmptyObject
    {
        private readonly SortedDictionary<int, MeasuredColorBarSegment[]> m_zones = new SortedDictionary<int, MeasuredColorBarSegment[]>();
        private readonly ZoneAverages m_zoneAverages = new ZoneAverages();
        private readonly DateTime m_creationTime;
        private ESheetState m_eState = ESheetState.eUNDEFINED;
        private string m_strBarcode = string.Empty;
        private string m_strSheetMemo = string.Empty;

        /// <summary>A new, empty sheet measured now.</summary>
        public Sheet()
            : this(DateTime.Now)
        {
        }

        public Sheet(DateTime creationTime)
        {
            m_creationTime = creationTime;
        }

        public virtual DateTime CreationTime
        {
            get { return m_creationTime; }
        }

        public virtual string Barcode
        {
            get { return m_strBarcode; }
            set { m_strBarcode = value; }
        }

        public virtual string SheetMemo
        {
            get { return m_strSheetMemo; }
            set { m_strSheetMemo = value; }
        }

        /// <summary>The sheet's scores, as JSON.</summary>
        public virtual string JsonString { get; set; }

        /// <summary>The scores the user gave the sheet by eye, as JSON.</summary>
        public virtual string VisualScoresJson { get; set; }

        public virtual ZoneAverages ZoneAverages
        {
            get { return m_zoneAverages; }
        }

        public virtual bool HasZoneAverages
        {
            get { return !m_zoneAverages.IsEmpty; }
        }

        public virtual ESheetState GetState()
        {
            return m_eState;
        }

        public virtual void SetState(ESheetState eState)
        {
            m_eState = eState;
        }

        /// <summary>True while no zone has been measured.</summary>
        public virtual bool IsEmpty()
        {
            return m_zones.Count == 0;
        }

        /// <summary>True when a measured patch holds reflectances.</summary>
        public virtual bool IsReflsAvailable()
        {
            foreach (MeasuredColorBarSegment[] segments in m_zones.Values)
            {
                foreach (MeasuredColorBarSegment segment in segments)
                {
                    if (segment == null)
                    {
                        continue;
                    }
                    for (int i = 0; i < segment.Count; i++)
                    {
                        if (segment[i] != null && segment[i].IsReflsAvailable())
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>The first zone with a measured patch, or -1.</summary>
        public virtual int GetMinPrintedZone()
        {
            foreach (KeyValuePair<int, MeasuredColorBarSegment[]> zone in m_zones)
            {
                if (HasPatches(zone.Value))
                {
                    return zone.Key;
                }
            }
            return -1;
        }

        /// <summary>The last zone with a measured patch, or -1.</summary>
        public virtual int GetMaxPrintedZone()
        {
            int iMax = -1;
            foreach (KeyValuePair<int, MeasuredColorBarSegment[]> zone in m_zones)
            {
                if (HasPatches(zone.Value))
                {
                    iMax = zone.Key;
                }
            }
            return iMax;
        }

        /// <summary>
        /// The whole measured colour bar, one segment per tier, its patches in zone order; a patch
        /// whose ink key was switched off afterwards is left out, as a scan leaves it out.
        /// </summary>
        public virtual MeasuredColorBarSegment[] GetAllZones()
        {
            int iTiers = 0;
            foreach (MeasuredColorBarSegment[] segments in m_zones.Values)
            {
                iTiers = Math.Max(iTiers, segments.Length);
            }
            MeasuredColorBarSegment[] all = new MeasuredColorBarSegment[Math.Max(iTiers, 1)];
            for (int iTier = 0; iTier < all.Length; iTier++)
            {
                all[iTier] = new MeasuredColorBarSegment();
            }
            foreach (MeasuredColorBarSegment[] segments in m_zones.Values)
            {
                for (int iTier = 0; iTier < segments.Length; iTier++)
                {
                    MeasuredColorBarSegment segment = segments[iTier];
                    if (segment == null)
                    {
                        continue;
                    }
                    for (int i = 0; i < segment.Count; i++)
                    {
                        if (segment[i] == null || segment[i].Enabled)
                        {
                            all[iTier].AddPatchMeasured(segment[i]);
                        }
                    }
                }
            }
            return all;
        }

        /// <summary>The measured zones, in zone order: zone number and the segments of its tiers.</summary>
        internal IEnumerable<KeyValuePair<int, MeasuredColorBarSegment[]>> Zones
        {
            get { return m_zones; }
        }

        /// <summary>Keeps the segments measured in a zone (a zone measured again replaces the earlier ones).</summary>
        internal void AddZone(int iZoneNumber, MeasuredColorBarSegment[] segments)
        {
            m_zones[iZoneNumber] = segments;
        }

        /// <summary>The segments of a zone with the patches that count (those whose ink key is on).</summary>
        internal static MeasuredColorBarSegment[] GetEnabledPatches(MeasuredColorBarSegment[] segments)
        {
            MeasuredColorBarSegment[] enabled = new MeasuredColorBarSegment[segments.Length];
            for (int iTier = 0; iTier < segments.Length; iTier++)
            {
                if (segments[iTier] == null)
                {
                    continue;
                }
                enabled[iTier] = new MeasuredColorBarSegment();
                for (int i = 0; i < segments[iTier].Count; i++)
                {
                    if (segments[iTier][i] == null || segments[iTier][i].Enabled)
                    {
                        enabled[iTier].AddPatchMeasured(segments[iTier][i]);
                    }
                }
            }
            return enabled;
        }

        private static bool HasPatches(MeasuredColorBarSegment[] segments)
        {
            foreach (MeasuredColorBarSegment segment in segments)
            {
                if (segment != null && segment.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
