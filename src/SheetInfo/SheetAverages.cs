using System;
using System.Collections;
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using ATSIICore.Standards.G7;
using ATSIICore.TargetTolerance;

namespace ATSII.SheetInfo
{
    /// <summary>
    /// The averages of a whole sheet, for the graphs' average lines and the job file: for each
    /// colour and attribute, the mean of its zone averages over the printed zones. Each of the
    /// four values is averaged on its own, leaving out zones where it is not a number; a value no
    /// zone has stays NaN. The targets, measurement condition and job the caller passes are not
    /// needed for plain means.
    /// </summary>
    public class SheetAverages
    {
        /// <summary>
        /// A table from TColorKeyAndEAttribute to AverageCalculatedValue; zones from iMinZone to
        /// iMaxZone (both included) are averaged.
        /// </summary>
        public virtual Hashtable GetSheetAverages(TarTolsWrapper tarTolsWrapper, DeviceMeasurementCondition measurementCondition,
                                                  ZoneAverages zoneAverages, int iMinZone, int iMaxZone, Job job)
        {
            Hashtable sheetAverages = new Hashtable();
            if (zoneAverages == null)
            {
                return sheetAverages;
            }

            Dictionary<TColorKeyAndEAttribute, ValueSums> sums = new Dictionary<TColorKeyAndEAttribute, ValueSums>();
            for (int iZone = iMinZone; iZone <= iMaxZone; iZone++)
            {
                foreach (KeyValuePair<TColorKeyAndEAttribute, AverageCalculatedValue> zoneAverage in zoneAverages.GetHashtableForZoneNumber(iZone))
                {
                    if (zoneAverage.Value == null || zoneAverage.Value.ActualValue.EValueType != EAverageCalculatedValueType.eValue)
                    {
                        continue;
                    }
                    ValueSums valueSums;
                    if (!sums.TryGetValue(zoneAverage.Key, out valueSums))
                    {
                        valueSums = new ValueSums();
                        sums.Add(zoneAverage.Key, valueSums);
                    }
                    valueSums.Add(zoneAverage.Value.ActualValue);
                }
            }

            foreach (KeyValuePair<TColorKeyAndEAttribute, ValueSums> sum in sums)
            {
                sheetAverages[sum.Key] = sum.Value.GetAverage();
            }
            return sheetAverages;
        }

        private class ValueSums
        {
            private readonly double[] m_sums = new double[4];
            private readonly int[] m_counts = new int[4];

            public void Add(AverageCalculatedValue.Values values)
            {
                Add(0, values.DValue1);
                Add(1, values.DValue2);
                Add(2, values.DValue3);
                Add(3, values.DValue4);
            }

            private void Add(int index, double value)
            {
                if (double.IsNaN(value) || double.IsInfinity(value))
                {
                    return;
                }
                m_sums[index] += value;
                m_counts[index]++;
            }

            public AverageCalculatedValue GetAverage()
            {
                return new AverageCalculatedValue(Mean(0), Mean(1), Mean(2), Mean(3));
            }

            private double Mean(int index)
            {
                return m_counts[index] == 0 ? double.NaN : m_sums[index] / m_counts[index];
            }
        }
    }
}
