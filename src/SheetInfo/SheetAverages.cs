using System.Collections;
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using ATSIICore.TargetTolerance;

namespace ATSII.SheetInfo
{
	/// <summary>
	/// Averages a sheet's zone averages over its printed zones: for each colour and attribute, the
	/// mean of each of its values over the zones from the first to the last printed zone that hold
	/// one. Values that are not numbers (e.g. the unused values of a density) are left out of
	/// the mean; a value no zone holds stays not a number.
	/// </summary>
	public class SheetAverages
	{
		/// <summary>
		/// Returns the averages keyed by TColorKeyAndEAttribute, each an AverageCalculatedValue.
		/// The targets, tolerances and measurement condition are those the zone values were
		/// scored with; the mean of the zone values needs none of them.
		/// </summary>
		public virtual Hashtable GetSheetAverages(TarTolsWrapper tarTolsWrapper, DeviceMeasurementCondition measurementCondition,
			ZoneAverages zoneAverages, int iMinPrintedZone, int iMaxPrintedZone, Job job)
		{
			Hashtable sheetAverages = new Hashtable();
			if (zoneAverages == null)
			{
				return sheetAverages;
			}

			// For each key: the sums and counts of its four values, in the order the zones came.
			Dictionary<TColorKeyAndEAttribute, double[]> sums = new Dictionary<TColorKeyAndEAttribute, double[]>();
			Dictionary<TColorKeyAndEAttribute, int[]> counts = new Dictionary<TColorKeyAndEAttribute, int[]>();
			List<TColorKeyAndEAttribute> keys = new List<TColorKeyAndEAttribute>();
			for (int iZone = iMinPrintedZone; iZone <= iMaxPrintedZone; iZone++)
			{
				foreach (KeyValuePair<TColorKeyAndEAttribute, AverageCalculatedValue> zoneValue in zoneAverages.GetHashtableForZoneNumber(iZone))
				{
					if (zoneValue.Value == null)
					{
						continue;
					}
					if (!sums.ContainsKey(zoneValue.Key))
					{
						sums.Add(zoneValue.Key, new double[4]);
						counts.Add(zoneValue.Key, new int[4]);
						keys.Add(zoneValue.Key);
					}
					AverageCalculatedValue.Values values = zoneValue.Value.ActualValue;
					Add(sums[zoneValue.Key], counts[zoneValue.Key], 0, values.DValue1);
					Add(sums[zoneValue.Key], counts[zoneValue.Key], 1, values.DValue2);
					Add(sums[zoneValue.Key], counts[zoneValue.Key], 2, values.DValue3);
					Add(sums[zoneValue.Key], counts[zoneValue.Key], 3, values.DValue4);
				}
			}

			foreach (TColorKeyAndEAttribute key in keys)
			{
				double[] sum = sums[key];
				int[] count = counts[key];
				sheetAverages[key] = new AverageCalculatedValue(Mean(sum, count, 0), Mean(sum, count, 1),
					Mean(sum, count, 2), Mean(sum, count, 3));
			}
			return sheetAverages;
		}

		private static void Add(double[] sum, int[] count, int index, double value)
		{
			if (!double.IsNaN(value) && !double.IsInfinity(value))
			{
				sum[index] += value;
				count[index]++;
			}
		}

		private static double Mean(double[] sum, int[] count, int index)
		{
			return count[index] == 0 ? double.NaN : sum[index] / count[index];
		}
	}
}
