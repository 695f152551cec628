/*
 * Turns each zone's spot readings into one measured colour bar patch by averaging only the middle
 * share of that zone's readings. SetReceiverParam must supply the colour bars and the EIllumObs
 * and EDensityStatus values before AverageSpotMeasurementsIntoMeasuredPatches runs, because patch
 * lookup and colour data creation read them.
 */
using System;
using System.Collections.Generic;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.SpotMeasurement;

namespace ATSII.Measurement.Capricorn
{
	public class SolidColorSpotMeasurementToMeasuredPatchConverter
	{
		private readonly AveragerTCapricornSpotMeasurement _spotMeasurementAverager;
		private readonly IInstrumentOpticsType _instrumentOpticsType;
		private readonly bool _isDensityOnly;
		private readonly ICapricornColorDataHelper _colorDataHelper;
		private readonly ColorBar.PatchMeasuredFactory _measuredPatchFactory;
		private ColorBar.ColorBarDefinition[] _colorbars;
		private AlraLio.ColorEnumerations.EIllumObs _illumObs;
		private AlraLio.ColorEnumerations.EDensityStatus _densityStatus;
		/// <summary>
		/// Share of a zone's readings kept for the average, taken from the middle of the list.
		/// </summary>
		private const double PERCENT_READINGS_WITHIN_KEY = .60;

		/// <summary>
		/// Lets a test mock subclass this class and override its virtual members.
		/// </summary>
		protected SolidColorSpotMeasurementToMeasuredPatchConverter() { }

		public SolidColorSpotMeasurementToMeasuredPatchConverter( //
			AveragerTCapricornSpotMeasurement spotMeasurementAverager, //
			IInstrumentOpticsType instrumentOpticsType, //
			bool isDensityOnly, //
			ICapricornColorDataHelper colorDataHelper, //
			ColorBar.PatchMeasuredFactory measuredPatchFactory)
		{
			_spotMeasurementAverager = spotMeasurementAverager;
			_instrumentOpticsType = instrumentOpticsType;
			_isDensityOnly = isDensityOnly;
			_colorDataHelper = colorDataHelper;
			_measuredPatchFactory = measuredPatchFactory;
		}

		public virtual List<ColorBar.PatchMeasured> AverageSpotMeasurementsIntoMeasuredPatches( //
			Dictionary<int, List<TCapricornSpotMeasurement>> zoneToSpotMeasurements)
		{
			var averagedPatches = new List<ColorBar.PatchMeasured>();

			foreach (var zoneNumber in zoneToSpotMeasurements.Keys)
			{
				var readingsForZone = zoneToSpotMeasurements[zoneNumber];
				// Example: 10 readings keep floor(6.0)=6 starting at floor(4/2.0)=2, so indices 2
				// to 7. Three readings keep floor(1.8)=1 at index 1, the middle one. One reading
				// gives floor(0.6)=0, raised to 1, at index 0.
				int numberReadingsWithinKey = (int) Math.Max(Math.Floor(readingsForZone.Count * PERCENT_READINGS_WITHIN_KEY), 1);
				int startingReadingIndex = (int) Math.Floor((readingsForZone.Count - numberReadingsWithinKey) / 2.0);

				// Zone numbers count from 1 and patch indices from 0, and only the first colour
				// bar definition is used. Output order follows the dictionary's key enumeration.
				averagedPatches.Add(CreateMeasuredPatch(readingsForZone, startingReadingIndex, numberReadingsWithinKey, zoneNumber, _colorbars[0].GetPatch(zoneNumber - 1)));
			}

			return averagedPatches;
		}

		public virtual void SetReceiverParam(ColorBar.ColorBarDefinition[] colorBarDefinitions, AlraLio.ColorEnumerations.EIllumObs illumObs, AlraLio.ColorEnumerations.EDensityStatus densityStatus) //
		{
			_colorbars = colorBarDefinitions;
			_illumObs = illumObs;
			_densityStatus = densityStatus;
		}

		private ColorBar.PatchMeasured CreateMeasuredPatch( //
			List<TCapricornSpotMeasurement> readings, //
			int startingReadingIndex, //
			int numberReadings, //
			int zoneNumber, //
			ColorBar.Patch expectedPatch) //
		{
			var numberReadingsInKey = numberReadings;
			var averageMeasurementReturnValue = _spotMeasurementAverager.AverageSpotMeasurements(readings.GetRange(startingReadingIndex, numberReadingsInKey));
			var readingColorData = _colorDataHelper.CreateColorDataFromSpotMeasurement( //
				averageMeasurementReturnValue, //
				_isDensityOnly, //
				_instrumentOpticsType.InstrumentOpticsType, //
				_densityStatus, //
				_illumObs);
			
			// Position is the first kept reading's XPosMM, and width is the span to the last kept
			// reading; with 10 readings that is reading 7's position minus reading 2's.
			return _measuredPatchFactory.Create( //
				expectedPatch, //
				readingColorData, //
				readings[startingReadingIndex].XPosMM, //
				readings[startingReadingIndex + numberReadingsInKey - 1].XPosMM - readings[startingReadingIndex].XPosMM, //
				false, //
				zoneNumber);
		}
	}
}
