// Replacement for the maker's ATSIICore.Density.DensityCollector, written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using DENSITYSTRUCT = AlraLio.ColorEnumerations.ColorStructs.DENSITYSTRUCT;
using DENSITYSTRUCT_NS = AlraLio.ColorEnumerations.ColorStructs.DENSITYSTRUCT_NS;

namespace ATSIICore.Density
{
    /// <summary>
    /// The densities of one patch signature collected over a sheet, zone by zone: several values
    /// in a zone (e.g. from two colour bar tiers) are averaged.
    /// </summary>
    public class DensityCollector
    {
        /// <summary>Below this share of the strongest filter's density, a colour counts as neutral (read visually).</summary>
        private const double NEUTRAL_SPREAD = 0.25;

        private readonly SortedDictionary<int, Sum> m_zones = new SortedDictionary<int, Sum>();
        private EDensityResponse? m_setResponse;

        public DensityCollector()
        {
        }

        public virtual void AddValue(int iZoneNumber, DENSITYSTRUCT_NS densities)
        {
            Sum sum;
            if (!m_zones.TryGetValue(iZoneNumber, out sum))
            {
                sum = new Sum();
                m_zones.Add(iZoneNumber, sum);
            }
            sum.Add(densities);
        }

        /// <summary>The average densities of a zone (all zero when the zone has none).</summary>
        public virtual DENSITYSTRUCT GetValue(int iZoneNumber)
        {
            Sum sum;
            return m_zones.TryGetValue(iZoneNumber, out sum) ? sum.Average() : new DENSITYSTRUCT();
        }

        /// <summary>The zones that have values, in order.</summary>
        public virtual List<int> GetZoneList()
        {
            return new List<int>(m_zones.Keys);
        }

        public virtual ICollection GetZones()
        {
            return GetZoneList();
        }

        /// <summary>
        /// The filter the collected colour is read through: the one the owner set (the density
        /// and grey balance traits set their job's response), else the one of cyan, magenta and
        /// yellow in which it is densest, or visual when the three are close (a neutral colour) or
        /// nothing was collected.
        /// </summary>
        public virtual EDensityResponse DominantResponse
        {
            get
            {
                if (m_setResponse.HasValue)
                {
                    return m_setResponse.Value;
                }
                double c = 0, m = 0, y = 0;
                foreach (Sum sum in m_zones.Values)
                {
                    DENSITYSTRUCT average = sum.Average();
                    c += average.c;
                    m += average.m;
                    y += average.y;
                }
                double max = Math.Max(c, Math.Max(m, y));
                double min = Math.Min(c, Math.Min(m, y));
                if (max <= 0 || max - min < NEUTRAL_SPREAD * max)
                {
                    return EDensityResponse.Visual;
                }
                if (max == c)
                {
                    return EDensityResponse.Cyan;
                }
                return max == m ? EDensityResponse.Magenta : EDensityResponse.Yellow;
            }
            set { m_setResponse = value; }
        }

        internal void ClearValues()
        {
            m_zones.Clear();
        }

        private class Sum
        {
            private DENSITYSTRUCT m_total;
            private int m_iCount;

            public void Add(DENSITYSTRUCT_NS d)
            {
                m_total.v += d.v;
                m_total.c += d.c;
                m_total.m += d.m;
                m_total.y += d.y;
                m_total.r += d.r;
                m_total.g += d.g;
                m_total.b += d.b;
                m_total.h1 += d.h1;
                m_total.h2 += d.h2;
                m_iCount++;
            }

            public DENSITYSTRUCT Average()
            {
                if (m_iCount == 0)
                {
                    return new DENSITYSTRUCT();
                }
                double n = m_iCount;
                return new DENSITYSTRUCT(m_total.v / n, m_total.c / n, m_total.m / n, m_total.y / n, m_total.r / n,
                                         m_total.g / n, m_total.b / n, m_total.h1 / n, m_total.h2 / n);
            }
        }
    }
}
