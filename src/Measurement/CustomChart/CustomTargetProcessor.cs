/*
 * Scans a custom chart and writes the results as CGATS files. After a scan that succeeded and was
 * not cancelled, the measured data in the shared data holder is paired with the chart's patches,
 * and a chart with no patches or a count mismatch counts as a failed scan. The M0 file is written
 * first, and its name is returned with _M0 replaced by _Mx. Then M3 is written, and M2 only when
 * three chosen M3 reflectance values are all non-zero.
 */
using ATSII.Profile.Data;
using AlraLio.ColorEnumerations;

namespace ATSII.Measurement.CustomChart
{
	public class CustomTargetProcessor : ICustomTargetProcessor
	{
		private readonly ICustomTargetScan _customTargetScanModel;
		private readonly MeasuredProfileDataHolder _customTargetDataHolder;
		private readonly ICustomTargetCgatsWriter _cgatsWriter;
		private readonly MeasuredPatchIteratorFactory _measuredPatchIteratorFactory;

		public CustomTargetProcessor(ICustomTargetScan customTargetScanModel, MeasuredProfileDataHolder customTargetDataHolder,
			ICustomTargetCgatsWriter cgatsWriter, MeasuredPatchIteratorFactory measuredPatchIteratorFactory)
		{
			_customTargetScanModel = customTargetScanModel;
			_customTargetDataHolder = customTargetDataHolder;
			_cgatsWriter = cgatsWriter;
			_measuredPatchIteratorFactory = measuredPatchIteratorFactory;
		}

		public string Process(ICustomTargetInputInformation info)
		{
			bool userClickedCancel = false;
			// The scan sets userClickedCancel through the ref argument. A cancel and a failure
			// both throw with the current page count, which the caller uses to decide whether to
			// report an error.
			bool success = _customTargetScanModel.RequestCustomTargetScan(info, ref userClickedCancel);
			if (userClickedCancel || !success)
				throw new CustomChartScanException(_customTargetDataHolder.NumberOfPages);
			MeasuredPatchIterator measuredPatches = _measuredPatchIteratorFactory.CreateMeasuredPatchIterator(_customTargetDataHolder.ProfiledData, info.CustomTargetPatches);
			// A chart without patches (nothing is scanned) or a scan of another chart (more or fewer
			// patches than this one has) is a failed scan.
			int chartPatches = info.NumberOfPatches;
			if (chartPatches == 0 || measuredPatches.NumberOfPatches != chartPatches)
				throw new CustomChartScanException(_customTargetDataHolder.NumberOfPages);
			string name = _cgatsWriter.Write(info.TargetName, DeviceMeasurementCondition.M0,
												  measuredPatches, info.OutputSpectralData).Replace("_M0", "_Mx");
			// Each write reads the iterator through, so it is reset before the next write and
			// again before M3Refls is read.
			measuredPatches.Reset();
			_cgatsWriter.Write(info.TargetName, DeviceMeasurementCondition.M3, measuredPatches, info.OutputSpectralData);
			measuredPatches.Reset();
			double[] m3refls = measuredPatches.M3Refls;
			// The array must hold at least 22 values, or this indexing throws, which
			// StartMeasurement reports as a general error.
			if(m3refls[5] !=0 && m3refls[13] != 0 && m3refls[21] != 0)
				_cgatsWriter.Write(info.TargetName, DeviceMeasurementCondition.M2, measuredPatches, info.OutputSpectralData);			
			return name;
		}
	}
}
